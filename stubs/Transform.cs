// Stand-in for the Unity engine, which can't run here: an object's place in the hierarchy.
namespace UnityEngine
{
    public class Transform : Component
    {
        public Transform parent;
    }
}
