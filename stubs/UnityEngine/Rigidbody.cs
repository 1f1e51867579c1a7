// Stand-in for the Unity engine (see README): a body that forces move. Each fixed step moves the
// transform by its velocity; there are no collisions, gravity or drag.
namespace UnityEngine
{
    public sealed class Rigidbody : Component
    {
        public float mass = 1;
        public float drag;
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public Vector3 centerOfMass;

        /// <summary>Changes velocity by force / mass over one fixed step.</summary>
        public void AddForce(Vector3 force)
        {
            velocity += force / mass * Time.fixedDeltaTime;
        }

        public void AddTorque(Vector3 torque)
        {
            angularVelocity += torque / mass * Time.fixedDeltaTime;
        }
    }
}
