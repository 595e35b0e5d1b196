// Stand-in for the engine (UnityEngine): the base of script behaviours, which receive messages.
namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
    }
}
