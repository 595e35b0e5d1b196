// Stand-in for the engine (UnityEngine): the axes a Transform turns about.
namespace UnityEngine
{
    public enum Space
    {
        World,
        Self
    }
}
