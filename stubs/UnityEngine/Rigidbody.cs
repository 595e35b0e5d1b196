// Stand-in for the engine (UnityEngine): a body with mass and velocity; forces change the velocity.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public float mass = 1f;
        public Vector3 velocity;

        // Force and Acceleration act over one physics step; Force and Impulse are divided by mass.
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            if (mode == ForceMode.Force || mode == ForceMode.Impulse)
                force = force * (1f / mass);
            if (mode == ForceMode.Force || mode == ForceMode.Acceleration)
                force = force * Time.fixedDeltaTime;
            velocity = velocity + force;
        }
    }
}
