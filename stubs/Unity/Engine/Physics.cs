// Stand-in for UnityEngine's colliders (Collider, BoxCollider, CapsuleCollider, TerrainCollider), Physics queries and RaycastHit: rays are tested against each enabled collider's world-space bounding box.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct RaycastHit
    {
        internal Collider m_Collider;

        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get { return m_Collider; } }
        /// <summary>
        /// Unity gives the attached Rigidbody's transform when the collider has one.
        /// </summary>
        public Transform transform { get { return m_Collider != null ? m_Collider.transform : null; } }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;

        // Corners of the collider's local box; the world bounds enclose them after the transform.
        internal virtual bool LocalBox(out Vector3 min, out Vector3 max)
        {
            min = max = Vector3.zero;
            return false;
        }

        /// <summary>
        /// A box turned 45° about Y with size 1 gets bounds about 1.41 wide in X and Z, so rays hit
        /// corners where Unity, testing the true shape, misses.
        /// </summary>
        internal bool WorldBounds(out Vector3 min, out Vector3 max)
        {
            Vector3 lmin, lmax;
            min = max = Vector3.zero;
            if (!LocalBox(out lmin, out lmax)) return false;
            for (int i = 0; i < 8; i++)
            {
                Vector3 c = new Vector3((i & 1) == 0 ? lmin.x : lmax.x, (i & 2) == 0 ? lmin.y : lmax.y, (i & 4) == 0 ? lmin.z : lmax.z);
                Vector3 w = WorldPoint(c);
                if (i == 0) { min = max = w; continue; }
                min = new Vector3(Mathf.Min(min.x, w.x), Mathf.Min(min.y, w.y), Mathf.Min(min.z, w.z));
                max = new Vector3(Mathf.Max(max.x, w.x), Mathf.Max(max.y, w.y), Mathf.Max(max.z, w.z));
            }
            return true;
        }

        internal virtual Vector3 WorldPoint(Vector3 local) { return transform.TransformPoint(local); }
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        internal override bool LocalBox(out Vector3 min, out Vector3 max)
        {
            min = center - size * 0.5f;
            max = center + size * 0.5f;
            return true;
        }
    }

    public sealed class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;

        internal override bool LocalBox(out Vector3 min, out Vector3 max)
        {
            // The capsule stands along its local Y axis.
            Vector3 half = new Vector3(radius, Mathf.Max(radius, height * 0.5f), radius);
            min = center - half;
            max = center + half;
            return true;
        }
    }

    public sealed class TerrainCollider : Collider
    {
        public TerrainData terrainData { get; set; }

        // Terrain only moves, it does not rotate or scale.
        internal override bool LocalBox(out Vector3 min, out Vector3 max)
        {
            min = Vector3.zero;
            // Unity follows the terrain's heightmap, but here the terrain is a solid box of the
            // data's size.
            max = terrainData != null ? terrainData.size : Vector3.zero;
            return terrainData != null;
        }

        internal override Vector3 WorldPoint(Vector3 local) { return transform.position + local; }
    }

    public class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);

        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, Mathf.Infinity, DefaultRaycastLayers);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, DefaultRaycastLayers);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            Vector3 dir = direction.normalized;
            if (dir == Vector3.zero) return false;
            bool found = false;
            foreach (Collider c in SceneComponents.All<Collider>())
            {
                if (!c.enabled || !c.gameObject.activeInHierarchy) continue;
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                Vector3 min, max, normal;
                float t;
                if (!c.WorldBounds(out min, out max)) continue;
                if (!RayBox(origin, dir, min, max, out t, out normal) || t > maxDistance) continue;
                if (found && t >= hitInfo.distance) continue;
                found = true;
                hitInfo.m_Collider = c;
                hitInfo.distance = t;
                hitInfo.point = origin + dir * t;
                hitInfo.normal = normal;
            }
            return found;
        }

        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask)
        {
            Vector3 d = end - start;
            return Raycast(start, d, out hitInfo, d.magnitude, layerMask);
        }

        // Slab test; a ray starting inside the box hits it at distance 0.
        static bool RayBox(Vector3 o, Vector3 d, Vector3 min, Vector3 max, out float tHit, out Vector3 normal)
        {
            float tNear = float.NegativeInfinity, tFar = float.PositiveInfinity;
            int axis = -1;
            float sign = 0f;
            tHit = 0f;
            normal = Vector3.zero;
            for (int i = 0; i < 3; i++)
            {
                if (Mathf.Abs(d[i]) < 1e-8f)
                {
                    if (o[i] < min[i] || o[i] > max[i]) return false;
                    continue;
                }
                float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
                float s = -1f;
                if (t1 > t2) { float tmp = t1; t1 = t2; t2 = tmp; s = 1f; }
                if (t1 > tNear) { tNear = t1; axis = i; sign = s; }
                if (t2 < tFar) tFar = t2;
                if (tNear > tFar || tFar < 0f) return false;
            }
            // Unity's Raycast skips colliders that contain the ray origin, but this stub reports
            // them at distance 0 with the normal pointing back along the ray.
            if (tNear < 0f || axis < 0)
            {
                tHit = 0f;
                normal = -d;
                return true;
            }
            tHit = tNear;
            // The normal here is always along a world axis, even for turned boxes and capsules,
            // where Unity gives the true surface normal.
            normal[axis] = sign;
            return true;
        }
    }
}
