// Stand-in for the engine (UnityEngine): the frame and physics step lengths, set by the host.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime = 0.02f;
        public static float fixedDeltaTime = 0.02f;
    }
}
