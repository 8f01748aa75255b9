/// <summary>
/// Raised by ItemManager.AddItem after a count changes, carrying that item's id.
/// </summary>
public class ItemCountChangeEvent : GameEvent
{
    public int itemId;

    public ItemCountChangeEvent(int itemId)
    {
        this.itemId = itemId;
    }
}
