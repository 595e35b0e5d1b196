// Stand-in for the engine (UnityEngine): the base of every engine object.
namespace UnityEngine
{
    public class Object
    {
        // A missing object is false, so behaviours test references with if (!x).
        public static implicit operator bool(Object o)
        {
            return o != null;
        }
    }
}
