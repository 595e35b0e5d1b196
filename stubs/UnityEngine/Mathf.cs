// Stand-in for the engine (UnityEngine): float math.
namespace UnityEngine
{
    public static class Mathf
    {
        public static float Abs(float f)
        {
            return System.Math.Abs(f);
        }

        public static float Max(float a, float b)
        {
            return System.Math.Max(a, b);
        }
    }
}
