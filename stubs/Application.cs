// Stand-in for the Unity engine, which can't run here: where the game's files lie.
using System;
using System.IO;

namespace UnityEngine
{
    public class Application
    {
        public static string streamingAssetsPath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); }
        }
    }
}
