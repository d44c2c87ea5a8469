// Stand-in for the Unity engine, which can't run here: its asset store. Prefabs are engine assets
// and are not written; the prefab at a path is made as a GameObject named after the path's last
// part, carrying the MonoBehaviour of that name.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            string name = path.Substring(path.LastIndexOf('/') + 1);
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(name);
                if (type != null && type.IsSubclassOf(typeof(MonoBehaviour)))
                {
                    GameObject prefab = new GameObject(name);
                    prefab.AddComponent(type);
                    return prefab as T;
                }
            }
            return null;
        }
    }
}
