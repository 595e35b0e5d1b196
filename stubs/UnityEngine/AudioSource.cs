// Stand-in for the engine (UnityEngine): a sound player. There is no audio device: Play starts the
// clock and marks it playing, nothing more.
namespace UnityEngine
{
    public class AudioSource : Behaviour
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
