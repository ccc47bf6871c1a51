// Stand-in for Unity's physics (Collider, Rigidbody, Collision, RaycastHit, Physics): not Unity.
// A collider is a sphere around its object's position, its radius scaled by the object's scale;
// a rigidbody moves by its velocity each frame (gravity only where the host turns it on).
using System;

namespace UnityEngine
{
    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public float radius = 0.5f;

        internal float WorldRadius
        {
            get { Vector3 s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); }
        }

        internal bool Overlaps(Collider other)
        {
            float r = WorldRadius + other.WorldRadius;
            return (transform.position - other.transform.position).sqrMagnitude <= r * r;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;
        public bool useGravity;
        public bool isKinematic;

        public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }

        public void AddForce(Vector3 force, ForceMode mode)
        {
            if (mode == ForceMode.Force || mode == ForceMode.Impulse) force /= mass;
            velocity += mode == ForceMode.Force || mode == ForceMode.Acceleration ? force * Time.fixedDeltaTime : force;
        }

        public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
    }

    public class Collision
    {
        public readonly Collider collider;
        internal Collision(Collider other) { collider = other; }
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
        public Rigidbody rigidbody { get { return collider.rigidbody; } }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
        public Vector3 point;
        /// <summary>
        /// This stub always gives the collider's transform, while Unity gives the transform of the
        /// attached Rigidbody when the collider has one.
        /// </summary>
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);

        internal static void Step(float dt)
        {
            foreach (GameObject go in Scene.objects.ToArray())
            {
                if (!go.active || !go.InScene) continue;
                Rigidbody body = go.rigidbody;
                if (body == null || body.isKinematic) continue;
                if (body.useGravity) body.velocity += gravity * dt;
                go.transform.position += body.velocity * dt;
            }
        }

        // True when the ray meets an enabled collider that does not already hold its origin.
        public static bool Raycast(Vector3 origin, Vector3 direction, float distance)
        {
            Vector3 d = direction.normalized;
            foreach (GameObject go in Scene.objects)
            {
                Collider c = go.collider;
                if (c == null || !c.enabled || !go.active || !go.InScene) continue;
                Vector3 toCenter = c.transform.position - origin;
                float r = c.WorldRadius, along = Vector3.Dot(toCenter, d);
                if (toCenter.sqrMagnitude <= r * r) continue;
                float miss = toCenter.sqrMagnitude - along * along;
                if (along > 0 && miss <= r * r && along - (float)Math.Sqrt(r * r - miss) <= distance) return true;
            }
            return false;
        }
    }
}
