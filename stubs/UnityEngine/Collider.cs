// Stand-in for the engine (UnityEngine): a trigger volume. There is no physics engine: a touch is
// an OnTrigger message that the host sends.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;

        public Rigidbody attachedRigidbody
        {
            get { return GetComponent<Rigidbody>(); }
        }
    }
}
