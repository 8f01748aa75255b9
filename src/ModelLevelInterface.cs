/// <summary>
/// Empty interface that declares no members, so implementers take on nothing.
/// </summary>
public interface ModelLevelInterface
{
}
