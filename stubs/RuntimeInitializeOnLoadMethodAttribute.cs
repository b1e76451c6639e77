// Stand-in for the Unity engine's RuntimeInitializeOnLoadMethod attribute: marks the static method
// that the engine calls before the first scene. Outside the engine the host program calls it.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Method)]
    public class RuntimeInitializeOnLoadMethodAttribute : Attribute
    {
    }
}
