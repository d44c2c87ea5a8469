// Stand-in for the Unity engine, which can't run here: player preferences, kept in memory.
using System.Collections.Generic;

namespace UnityEngine
{
    public class PlayerPrefs
    {
        static Dictionary<string, int> m_Ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            m_Ints.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            m_Ints[key] = value;
        }
    }
}
