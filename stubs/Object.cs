// Stand-in for the Unity engine, which can't run here: the base of every engine object.
namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// False for null, as Unity's own bool check is.
        /// </summary>
        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null);
        }

        /// <summary>
        /// Makes a copy named "name(Clone)" with the same component types, under parent.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            foreach (Component component in original.m_Components)
            {
                copy.AddComponent(component.GetType());
            }
            copy.transform.parent = parent;
            return copy;
        }
    }
}
