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

    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;
        public Vector3 center { get; set; }

        internal override Vector3 worldCenter => transform.TransformPoint(center);

        internal override float boundingRadius => Vector3.Scale(size * 0.5f, transform.lossyScale).magnitude;

        // Nearest point of the box to a world point.
        internal Vector3 ClosestPoint(Vector3 world)
        {
            Vector3 p = transform.InverseTransformPoint(world) - center, h = size * 0.5f;
            p = new Vector3(Mathf.Clamp(p.x, -h.x, h.x), Mathf.Clamp(p.y, -h.y, h.y), Mathf.Clamp(p.z, -h.z, h.z));
            return transform.TransformPoint(p + center);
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
                if (t < 0) t = -b + (float)Math.Sqrt(disc);
                return t < 0 ? -1 : t;
            }
            if (c is BoxCollider box)
            {
                // Slab test in the box's local space (a point and a second point give the local direction).
                Vector3 o = box.transform.InverseTransformPoint(ray.origin) - box.center;
                Vector3 d = box.transform.InverseTransformPoint(ray.origin + ray.direction) - box.center - o;
                Vector3 h = box.size * 0.5f;
                float tMin = float.NegativeInfinity, tMax = float.PositiveInfinity;
                for (int i = 0; i < 3; i++)
                {
                    float oi = i == 0 ? o.x : i == 1 ? o.y : o.z, di = i == 0 ? d.x : i == 1 ? d.y : d.z, hi = i == 0 ? h.x : i == 1 ? h.y : h.z;
                    if (Math.Abs(di) < 1e-9f)
                    {
                        if (oi < -hi || oi > hi) return -1;
                        continue;
                    }
                    float t1 = (-hi - oi) / di, t2 = (hi - oi) / di;
                    tMin = Math.Max(tMin, Math.Min(t1, t2));
                    tMax = Math.Min(tMax, Math.Max(t1, t2));
                }
                if (tMax < Math.Max(tMin, 0)) return -1;
                // Local parameter equals world distance, since the local direction came from a unit world step.
                return tMin >= 0 ? tMin : tMax;
            }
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
            if (a is BoxCollider && b is SphereCollider) return Overlap(b, a);
            if (a is SphereCollider sa)
            {
                if (b is SphereCollider sb)
                    return Vector3.Distance(sa.worldCenter, sb.worldCenter) <= sa.boundingRadius + sb.boundingRadius;
                if (b is BoxCollider bb)
                    return Vector3.Distance(bb.ClosestPoint(sa.worldCenter), sa.worldCenter) <= sa.boundingRadius;
            }
            if (a is BoxCollider ba && b is BoxCollider bx)
            {
                // Alternating nearest points meet when the two boxes share a point.
                Vector3 p = bx.worldCenter;
                for (int k = 0; k < 8; k++)
                {
                    Vector3 pa = ba.ClosestPoint(p);
                    p = bx.ClosestPoint(pa);
                    if (Vector3.Distance(pa, p) < 1e-4f) return true;
                }
            }
            return false;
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
