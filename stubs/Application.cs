// Stand-in for the Unity engine's Application: where the saves go. The folder is the environment
// variable UNITY_PERSISTENT_DATA_PATH, else one under the system's temp folder; made on first use.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Path.GetTempPath(), "UnityPersistentData");
                }
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }
}
