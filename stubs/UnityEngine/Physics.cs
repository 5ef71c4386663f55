// Stand-in for Unity's physics queries: sphere and box colliders, Physics.Raycast(All), and the per-frame trigger pass (OnTriggerEnter/Stay/Exit).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger { get; set; }

        // World-space centre and the radius of a sphere around the collider (for the broad test).
        internal virtual Vector3 worldCenter => transform.position;
        internal virtual float boundingRadius => 0;

        internal bool Live => !destroyed && gameObject != null && gameObject.activeInHierarchy;
    }

    public class SphereCollider : Collider
    {
        public float radius { get; set; } = 0.5f;
        public Vector3 center { get; set; }

        internal override Vector3 worldCenter => transform.TransformPoint(center);

        internal override float boundingRadius
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
            }
        }
    }

    public struct RaycastHit
    {
        internal Collider m_collider;
        internal float distance;

        public Collider collider => m_collider;
    }

    public class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            RaycastHit[] hits = RaycastAll(ray, maxDistance);
            if (hits.Length == 0) return false;
            hitInfo = hits[0];
            return true;
        }

        public static RaycastHit[] RaycastAll(Ray ray) => RaycastAll(ray, float.PositiveInfinity);

        // Hits nearest first.
        static RaycastHit[] RaycastAll(Ray ray, float maxDistance)
        {
            var hits = new List<RaycastHit>();
            foreach (Collider c in LiveColliders())
            {
                float d = Intersect(ray, c);
                if (d >= 0 && d <= maxDistance) hits.Add(new RaycastHit { m_collider = c, distance = d });
            }
            // Unity returns RaycastAll hits in no set order; this stub sorts them nearest first.
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }

        // Distance along the ray to the collider, or -1.
        static float Intersect(Ray ray, Collider c)
        {
            if (c is SphereCollider s)
            {
                Vector3 oc = ray.origin - s.worldCenter;
                float r = s.boundingRadius, b = Vector3.Dot(oc, ray.direction), q = Vector3.Dot(oc, oc) - r * r;
                float disc = b * b - q;
                if (disc < 0) return -1;
                float t = -b - (float)Math.Sqrt(disc);
                // A ray that starts inside the sphere hits its far side here, unlike Unity, which
                // skips colliders the ray starts in.
                if (t < 0) t = -b + (float)Math.Sqrt(disc);
                return t < 0 ? -1 : t;
            }
            // Colliders other than spheres are never hit in this stub, unlike Unity.
            return -1;
        }

        static List<Collider> LiveColliders()
        {
            var list = new List<Collider>();
            foreach (GameObject go in Engine.AllObjects())
                foreach (Component c in go.components)
                    if (c is Collider col && col.Live) list.Add(col);
            return list;
        }

        static bool Overlap(Collider a, Collider b)
        {
            // Only two sphere colliders can overlap here; Unity tests every pair of shapes.
            return a is SphereCollider sa && b is SphereCollider sb
                && Vector3.Distance(sa.worldCenter, sb.worldCenter) <= sa.boundingRadius + sb.boundingRadius;
        }

        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        // Pairs where one collider is a trigger: Enter when they start to overlap, Stay while they do, Exit when they part.
        internal static void TriggerPass()
        {
            List<Collider> colliders = LiveColliders();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    // No Rigidbody is needed for trigger messages here, unlike Unity.
                    if (!a.isTrigger && !b.isTrigger) continue;
                    if (a.gameObject == b.gameObject) continue;
                    if (Vector3.Distance(a.worldCenter, b.worldCenter) > a.boundingRadius + b.boundingRadius) continue;
                    if (Overlap(a, b)) now.Add((a, b));
                }
            foreach (var pair in now)
                Send(pair, touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
            foreach (var pair in touching)
                if (!now.Contains(pair) && pair.Item1.Live && pair.Item2.Live) Send(pair, "OnTriggerExit");
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Send((Collider a, Collider b) pair, string message)
        {
            SendTo(pair.a, pair.b, message);
            SendTo(pair.b, pair.a, message);
        }

        static void SendTo(Collider self, Collider other, string message)
        {
            if (!self.Live || !other.Live) return;
            foreach (Component c in self.gameObject.components.ToArray())
                if (c is MonoBehaviour b && b.isActiveAndEnabled) Engine.Call(b, message, other);
        }
    }
}
