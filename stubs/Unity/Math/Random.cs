// Stand-in for UnityEngine.Random: a seeded pseudo-random source with Unity's ranges.
namespace UnityEngine
{
    public sealed class Random
    {
        private static System.Random s_Rng = new System.Random();


        // 0..1 inclusive of both ends, as in Unity.
        public static float value { get { return (float)(s_Rng.Next(0, 16777217) / 16777216.0); } }

        // Float range includes max.
        public static float Range(float minInclusive, float maxInclusive)
        {
            return minInclusive + (maxInclusive - minInclusive) * value;
        }

        // Int range excludes max; when max <= min the result is min.
        public static int Range(int minInclusive, int maxExclusive)
        {
            if (maxExclusive <= minInclusive) return minInclusive;
            return s_Rng.Next(minInclusive, maxExclusive);
        }
    }
}
