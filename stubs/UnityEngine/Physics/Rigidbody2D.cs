// Stand-in for Unity's Rigidbody2D, its enums and HingeJoint2D (plain engine stand-in, not Unity's code).
using System;

namespace UnityEngine
{
    [Flags]
    public enum RigidbodyConstraints2D
    {
        None = 0,
        FreezePositionX = 1,
        FreezePositionY = 2,
        FreezePosition = 3,
        FreezeRotation = 4,
        FreezeAll = 7
    }

    public enum RigidbodyType2D { Dynamic = 0, Kinematic = 1, Static = 2 }

    public enum ForceMode2D { Force = 0, Impulse = 1 }

    // Moved by Physics2D.InternalStep: gravity times gravityScale and the forces added since the last
    // step change velocity, velocity moves the transform; frozen axes keep no velocity.
    public sealed class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f;
        public float mass = 1f;
        public RigidbodyConstraints2D constraints;
        public RigidbodyType2D bodyType;
        public bool simulated = true;
        internal Vector2 force;

        public bool isKinematic
        {
            get { return bodyType == RigidbodyType2D.Kinematic; }
            set { bodyType = value ? RigidbodyType2D.Kinematic : RigidbodyType2D.Dynamic; }
        }

        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            if (bodyType != RigidbodyType2D.Dynamic) return;
            if (mode == ForceMode2D.Impulse) velocity += force / mass;
            else this.force += force;
        }

        internal bool Frozen(RigidbodyConstraints2D axis) { return (constraints & axis) != 0; }

        internal override void EngineAttached() { Physics2D.bodies.Add(this); }
        internal override void EngineDetached() { Physics2D.bodies.Remove(this); }
    }

    // Holds the pin only: each step its body is placed so that anchor meets connectedAnchor on
    // connectedBody (or in the world), with the connected body's velocity; it does not swing.
    public class HingeJoint2D : Behaviour
    {
        public Rigidbody2D connectedBody;
        public Vector2 anchor;
        public Vector2 connectedAnchor;
        public bool autoConfigureConnectedAnchor = true;
        bool configured;

        internal void Pin(Rigidbody2D body)
        {
            Vector3 here = transform.TransformPoint(anchor);
            Transform other = connectedBody != null ? connectedBody.transform : null;
            if (autoConfigureConnectedAnchor && !configured)
                connectedAnchor = other != null ? other.InverseTransformPoint(here) : here;
            configured = true;
            Vector3 target = other != null ? other.TransformPoint(connectedAnchor) : (Vector3)connectedAnchor;
            target.z = here.z;
            transform.position += target - here;
            body.velocity = connectedBody != null ? connectedBody.velocity : Vector2.zero;
        }
    }
}
