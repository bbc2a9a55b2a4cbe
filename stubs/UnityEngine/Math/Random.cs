// Stand-in for Unity's Random (plain engine stand-in, not Unity's code).
namespace UnityEngine
{
    public static class Random
    {
        static System.Random rng = new System.Random();

        public static void InitState(int seed)
        {
            rng = new System.Random(seed);
        }

        // The upper bound is excluded; with max below min the result lies in (max, min].
        public static int Range(int min, int max)
        {
            if (min < max)
            {
                return min + rng.Next(max - min);
            }
            if (min > max)
            {
                return min - rng.Next(min - max);
            }
            return min;
        }

        // Both bounds are included.
        public static float Range(float min, float max)
        {
            return min + (max - min) * value;
        }

        public static float value
        {
            get { return (float)(rng.Next(0x1000001) / (double)0x1000000); }
        }
    }
}
