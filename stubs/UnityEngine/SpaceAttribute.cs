// Stand-in for the engine (UnityEngine): an editor gap before a field.
namespace UnityEngine
{
    public class SpaceAttribute : System.Attribute
    {
    }
}
