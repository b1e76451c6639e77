// Stand-in for the Unity engine's Resources: assets are JSON files in a Resources folder beside the
// running program. Each names its class in "m_Script"; the rest is read with JsonUtility's rules.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        private static string Root => Path.Combine(AppContext.BaseDirectory, "Resources");

        public static T Load<T>(string path) where T : Object
        {
            string file = Path.Combine(Root, path + ".json");
            // Each call reads the file again and builds a new object. Unity instead returns the
            // same loaded asset on every call.
            return File.Exists(file) ? LoadFile(file) as T : null;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            string folder = Path.Combine(Root, path);
            if (!Directory.Exists(folder))
            {
                return new T[0];
            }
            return Directory.GetFiles(folder, "*.json", SearchOption.AllDirectories).OrderBy(file => file, StringComparer.Ordinal).Select(LoadFile).OfType<T>().ToArray();
        }

        private static Object LoadFile(string file)
        {
            string json = File.ReadAllText(file);
            string script = (string) JObject.Parse(json)["m_Script"];
            Type type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(assembly => assembly.GetTypes())
                .FirstOrDefault(candidate => candidate.Name == script && typeof(Object).IsAssignableFrom(candidate));
            if (type == null)
            {
                return null;
            }
            Object asset = (Object) JsonUtility.FromJson(json, type);
            asset.name = Path.GetFileNameWithoutExtension(file);
            return asset;
        }
    }
}
