// Stand-in for the Unity engine's Object: a name, and Instantiate as a copy of the serialized state.
using System;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static T Instantiate<T>(T original) where T : Object
        {
            if (original == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            T copy = (T) JsonUtility.FromJson(JsonUtility.ToJson(original), original.GetType());
            copy.name = original.name;
            return copy;
        }
    }
}
