// Stand-in for the Unity engine: the namespaces the game's files name and use nothing of.
// A namespace is only seen through a type in it, so each holds one internal placeholder.
namespace UnityEngine.SceneManagement
{
    internal class Placeholder { }
}

namespace DG.Tweening
{
    internal class Placeholder { }
}
