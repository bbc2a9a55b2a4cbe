// Stand-in for Unity's 3D Physics.gravity and Rigidbody (plain state, no 3D simulation; not Unity's code).
namespace UnityEngine
{
    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f;

        public void AddForce(Vector3 force) { velocity += force * (Time.fixedDeltaTime / mass); }
        public void MovePosition(Vector3 position) { transform.position = position; }
    }
}
