// Stand-in for the Unity engine's Texture: a blank placeholder with no pixels.
namespace UnityEngine
{
    public class Texture : Object
    {
    }
}
