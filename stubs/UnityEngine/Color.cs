// Stand-in for the engine (UnityEngine): an RGBA color.
namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's Color, this stub lacks == and all presets but red and white.
    /// </summary>
    public struct Color
    {
        public float r, g, b, a;

        public static readonly Color red = new Color(1f, 0f, 0f);
        public static readonly Color white = new Color(1f, 1f, 1f);

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        // t is clamped to 0..1.
        public static Color Lerp(Color from, Color to, float t)
        {
            t = t < 0f ? 0f : t > 1f ? 1f : t;
            return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t,
                from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
        }

        public override string ToString()
        {
            return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }
}
