/// <summary>
/// 道具：道具ID和数量
/// </summary>
public class Item
{
    public int id;
    /// <summary>
    /// Changed in place by ItemManager.AddItem on the stored instance.
    /// </summary>
    public int Count;

    public Item(int id, int count)
    {
        this.id = id;
        Count = count;
    }
}
