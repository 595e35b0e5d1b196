// Stand-in for the engine (UnityEngine): a component that GameObject.AddComponent adds along with
// the class when the object lacks it.
namespace UnityEngine
{
    [System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : System.Attribute
    {
        public readonly System.Type type;

        public RequireComponent(System.Type type)
        {
            this.type = type;
        }
    }
}
