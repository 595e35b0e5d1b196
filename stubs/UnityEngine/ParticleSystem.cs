// Stand-in for the engine (UnityEngine): a particle effect. There is no renderer: Play starts the
// clock and marks it playing, nothing more.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        readonly System.Diagnostics.Stopwatch clock = new System.Diagnostics.Stopwatch();

        public bool isPlaying
        {
            get { return clock.IsRunning; }
        }

        // Seconds since Play.
        public float time
        {
            get { return (float)clock.Elapsed.TotalSeconds; }
        }

        public void Play()
        {
            clock.Restart();
        }
    }
}
