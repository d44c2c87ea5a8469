// Stand-in for the Unity engine, which can't run here: the base of the game's scripts.
namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
    }
}
