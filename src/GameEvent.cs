/// <summary>
/// Base type for events; handlers cast it to the concrete event, e.g. ItemCountChangeEvent.
/// </summary>
public class GameEvent
{
}
