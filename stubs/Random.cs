// Stand-in for the Unity engine's Random: Range(int, int) leaves the upper bound out.
namespace UnityEngine
{
    public static class Random
    {
        public static int Range(int minInclusive, int maxExclusive)
        {
            return System.Random.Shared.Next(minInclusive, maxExclusive);
        }
    }
}
