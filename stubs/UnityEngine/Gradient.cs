// Stand-in for the engine (UnityEngine): colors along 0..1, blended between keys.
namespace UnityEngine
{
    public class Gradient
    {
        // Keys in order of time.
        public GradientColorKey[] colorKeys;

        // Before the first key and after the last, their colors hold.
        public Color Evaluate(float time)
        {
            GradientColorKey prev=colorKeys[0];
            foreach (GradientColorKey key in colorKeys)
            {
                if (time <= key.time)
                    return key.time == prev.time ? key.color : Color.Lerp(prev.color, key.color, (time - prev.time) / (key.time - prev.time));
                prev = key;
            }
            return prev.color;
        }
    }
}
