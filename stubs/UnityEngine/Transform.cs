// Stand-in for the engine (UnityEngine): position and rotation, with the engine's left-handed
// axes (right +x, up +y, forward +z).
namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
        }

        public Vector3 right
        {
            get { return rotation * Vector3.right; }
        }

        // Self turns about the local axes, World about the scene's.
        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
        {
            Quaternion turn=Quaternion.Euler(eulers);
            rotation = relativeTo == Space.Self ? rotation * turn : turn * rotation;
        }
    }
}
