// Stand-in for the Unity engine's physics (Rigidbody, box colliders, triggers, Physics.Raycast):
// plain rigid bodies under forces and gravity, with collider boxes that hold them up; not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
        public Vector3 center;
        public Vector3 size = Vector3.one;

        // The box in world space that holds the turned and scaled box of the collider.
        internal void Bounds(out Vector3 min, out Vector3 max)
        {
            Quaternion r = transform.rotation;
            Vector3 half = Vector3.Scale(size, transform.localScale) / 2, extent = Vector3.zero;
            foreach (Vector3 axis in new[] { new Vector3(half.x, 0, 0), new Vector3(0, half.y, 0), new Vector3(0, 0, half.z) })
            {
                Vector3 a = r * axis;
                extent = extent + new Vector3(Math.Abs(a.x), Math.Abs(a.y), Math.Abs(a.z));
            }
            Vector3 mid = transform.position + r * Vector3.Scale(center, transform.localScale);
            min = mid - extent;
            max = mid + extent;
        }

        /// <summary>
        /// Compares world-axis boxes that enclose each turned box, so turned colliders overlap
        /// where their real shapes would not. Unity tests the turned boxes themselves.
        /// </summary>
        internal bool Overlaps(Collider other)
        {
            Vector3 a0, a1, b0, b1;
            Bounds(out a0, out a1);
            other.Bounds(out b0, out b1);
            return a0.x < b1.x && b0.x < a1.x && a0.y < b1.y && b0.y < a1.y && a0.z < b1.z && b0.z < a1.z;
        }
    }

    public class BoxCollider : Collider { }

    public struct RaycastHit
    {
        public float distance;
    }

    public class Rigidbody : Component
    {
        public float mass = 1;
        public float drag;
        public float angularDrag = 0.05f;
        public bool useGravity = true;
        public Vector3 velocity;
        public Vector3 angularVelocity;
        Vector3 force, torque;

        public void AddForce(float x, float y, float z) { force = force + new Vector3(x, y, z); }
        public void AddRelativeForce(float x, float y, float z) { force = force + transform.rotation * new Vector3(x, y, z); }
        public void AddTorque(float x, float y, float z) { torque = torque + new Vector3(x, y, z); }
        public void AddRelativeTorque(float x, float y, float z) { torque = torque + transform.rotation * new Vector3(x, y, z); }

        // One physics step: the forces and torques added since the last step move and turn the body.
        internal void Step(float dt, List<Collider> colliders)
        {
            Collider own = GetComponent<Collider>();
            Vector3 size = own == null ? Vector3.one : Vector3.Scale(own.size, transform.localScale);
            float m = Math.Max(mass, 1e-7f);
            Vector3 inertia = new Vector3(size.y * size.y + size.z * size.z, size.x * size.x + size.z * size.z, size.x * size.x + size.y * size.y) * (m / 12);
            velocity = velocity + (force / m + (useGravity ? Physics.gravity : Vector3.zero)) * dt;
            velocity = velocity * Mathf.Clamp01(1 - drag * dt);
            Quaternion r = transform.rotation, back = Quaternion.Inverse(r);
            Vector3 local_torque = back * torque, spin = back * angularVelocity;
            spin = spin + new Vector3(local_torque.x / inertia.x, local_torque.y / inertia.y, local_torque.z / inertia.z) * dt;
            angularVelocity = r * spin * Mathf.Clamp01(1 - angularDrag * dt);
            force = torque = Vector3.zero;
            float bottom = float.MaxValue;
            Vector3 min, max;
            if (own != null) { own.Bounds(out min, out max); bottom = min.y; }
            transform.position = transform.position + velocity * dt;
            float turn = angularVelocity.magnitude * Mathf.Rad2Deg * dt;
            if (turn > 0) transform.rotation = Quaternion.AngleAxis(turn, angularVelocity) * r;
            if (own == null || own.isTrigger) return;
            foreach (Collider c in colliders)
            {
                if (c.isTrigger || c.gameObject == gameObject || !own.Overlaps(c)) continue;
                c.Bounds(out min, out max);
                // Contact only lifts the body onto the top of a solid box, and only when its
                // bottom was no more than 0.1 below that top before the move. Sideways hits pass
                // through, unlike Unity, which pushes bodies apart in every direction.
                if (bottom < max.y - 0.1f) continue;
                Vector3 own_min, own_max;
                own.Bounds(out own_min, out own_max);
                transform.position = transform.position + new Vector3(0, max.y - own_min.y, 0);
                velocity = new Vector3(velocity.x * 0.9f, Math.Max(velocity.y, 0), velocity.z * 0.9f);
            }
        }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static List<Collider> Live()
        {
            List<Collider> list = new List<Collider>();
            foreach (GameObject o in GameObject.scene)
                if (o.activeInHierarchy)
                    foreach (Component c in o.components)
                        if (c is Collider) list.Add((Collider)c);
            return list;
        }

        // Moves every body, then tells the scripts of each trigger which bodies enter, stay in and leave it.
        internal static void Step(float dt)
        {
            List<Collider> colliders = Live();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            foreach (GameObject o in GameObject.scene)
                if (o.activeInHierarchy && o.GetComponent<Rigidbody>() != null) o.GetComponent<Rigidbody>().Step(dt, colliders);
            foreach (Collider trigger in colliders)
            {
                if (!trigger.isTrigger) continue;
                foreach (Collider c in colliders)
                    if (c.gameObject != trigger.gameObject && c.GetComponent<Rigidbody>() != null && trigger.Overlaps(c))
                    {
                        now.Add((trigger, c));
                        // Messages go only to the trigger's object, and only when the entering
                        // collider has a Rigidbody. Unity also sends them to the entering body's
                        // object and counts the pair when either side has a Rigidbody.
                        if (!touching.Contains((trigger, c))) Engine.Send(trigger.gameObject, "OnTriggerEnter", c);
                        Engine.Send(trigger.gameObject, "OnTriggerStay", c);
                    }
            }
            foreach ((Collider, Collider) pair in touching)
                if (!now.Contains(pair) && colliders.Contains(pair.Item1)) Engine.Send(pair.Item1.gameObject, "OnTriggerExit", pair.Item2);
            touching = now;
        }

        // The nearest solid collider box that the ray enters within the distance.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
        {
            hit = default(RaycastHit);
            Vector3 d = direction.normalized;
            bool found = false;
            if (d.magnitude == 0) return false;
            foreach (Collider c in Live())
            {
                // Skips trigger colliders and fills only distance; Unity's Raycast hits triggers
                // by default and also fills the point, normal and collider.
                if (c.isTrigger) continue;
                Vector3 min, max;
                c.Bounds(out min, out max);
                float enter = 0, leave = distance;
                float[] o = { origin.x, origin.y, origin.z }, dir = { d.x, d.y, d.z }, lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
                bool inside = true;
                for (int i = 0; i < 3; i++)
                {
                    inside &= o[i] > lo[i] && o[i] < hi[i];
                    if (Math.Abs(dir[i]) < 1e-6f) { if (o[i] < lo[i] || o[i] > hi[i]) leave = -1; continue; }
                    float t0 = (lo[i] - o[i]) / dir[i], t1 = (hi[i] - o[i]) / dir[i];
                    enter = Math.Max(enter, Math.Min(t0, t1));
                    leave = Math.Min(leave, Math.Max(t0, t1));
                }
                if (!inside && enter <= leave && (!found || enter < hit.distance)) { hit.distance = enter; found = true; }
            }
            return found;
        }
    }
}
