// Stand-in for the engine (UnityEngine): random numbers.
namespace UnityEngine
{
    public static class Random
    {
        // Between min and max, both included.
        public static float Range(float min, float max)
        {
            return min + (float)System.Random.Shared.NextDouble() * (max - min);
        }

        // The maximum is excluded.
        public static int Range(int min, int max)
        {
            return System.Random.Shared.Next(min, max);
        }
    }
}
