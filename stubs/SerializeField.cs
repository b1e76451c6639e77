// Stand-in for the Unity engine's SerializeField attribute: marks a non-public field that
// JsonUtility (stand-in) saves.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
