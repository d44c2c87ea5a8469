// Stand-in for the Unity engine, which can't run here: a scene object and its components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps components and the active flag in memory, and lists every object ever made for Find to
    /// search.
    /// </summary>
    public class GameObject : Object
    {
        static List<GameObject> m_AllObjects = new List<GameObject>();

        internal List<Component> m_Components = new List<Component>();
        private Transform m_Transform;
        private bool m_Active = true;

        public GameObject(string name)
        {
            this.name = name;
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_AllObjects.Add(this);
        }

        public Transform transform
        {
            get { return m_Transform; }
        }

        public bool activeSelf
        {
            get { return m_Active; }
        }

        public void SetActive(bool value)
        {
            m_Active = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        internal Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.m_GameObject = this;
            m_Components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in m_Components)
            {
                if (component is T)
                    return (T)component;
            }
            return null;
        }

        /// <summary>
        /// Follows a path such as "UI Root/Camera/UI" up the parent links of the objects made so far.
        /// </summary>
        public static GameObject Find(string path)
        {
            // Unlike Unity's GameObject.Find, which returns only active objects, this stub also
            // returns inactive ones.
            string[] names = path.Split('/');
            foreach (GameObject obj in m_AllObjects)
            {
                Transform current = obj.transform;
                int i = names.Length - 1;
                while (i >= 0 && current != null && current.gameObject.name == names[i])
                {
                    current = current.parent;
                    i--;
                }
                if (i < 0)
                    return obj;
            }
            return null;
        }
    }
}
