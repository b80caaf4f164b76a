// Stand-in for UnityEngine.AI (NavMesh, NavMeshAgent, NavMeshObstacle, paths, hits, build sources): no navigation mesh is baked; every point counts as on the mesh and paths are straight lines.
using System.Collections.Generic;

namespace UnityEngine.AI
{
    public enum ObstacleAvoidanceType
    {
        NoObstacleAvoidance = 0,
        LowQualityObstacleAvoidance = 1,
        MedQualityObstacleAvoidance = 2,
        GoodQualityObstacleAvoidance = 3,
        HighQualityObstacleAvoidance = 4
    }

    public enum NavMeshObstacleShape { Capsule = 0, Box = 1 }

    public enum NavMeshPathStatus { PathComplete = 0, PathPartial = 1, PathInvalid = 2 }

    public enum NavMeshBuildSourceShape { Mesh = 0, Terrain = 1, Box = 2, Sphere = 3, Capsule = 4, ModifierBox = 5 }

    public struct NavMeshHit
    {
        public Vector3 position { get; set; }
        public float distance { get; set; }
        public int mask { get; set; }
        public bool hit { get; set; }
    }

    public struct NavMeshTriangulation
    {
        public Vector3[] vertices;
        public int[] indices;
        public int[] areas;
    }

    public struct NavMeshBuildSource
    {
        public Matrix4x4 transform { get; set; }
        public NavMeshBuildSourceShape shape { get; set; }
        public int area { get; set; }
        public Object sourceObject { get; set; }
    }

    public sealed class NavMeshPath
    {
        internal Vector3[] m_corners = new Vector3[0];

        public Vector3[] corners { get { return (Vector3[])m_corners.Clone(); } }
        public NavMeshPathStatus status { get; internal set; } = NavMeshPathStatus.PathInvalid;
    }

    public static class NavMesh
    {
        public const int AllAreas = -1;

        // With no mesh baked, the nearest point on the mesh is the point itself.
        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            hit = new NavMeshHit();
            hit.position = sourcePosition;
            hit.distance = 0f;
            hit.mask = areaMask;
            hit.hit = true;
            return true;
        }

        public static bool CalculatePath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask, NavMeshPath path)
        {
            path.m_corners = new Vector3[] { sourcePosition, targetPosition };
            path.status = NavMeshPathStatus.PathComplete;
            return true;
        }

        public static NavMeshTriangulation CalculateTriangulation()
        {
            NavMeshTriangulation t = new NavMeshTriangulation();
            t.vertices = new Vector3[0];
            t.indices = new int[0];
            t.areas = new int[0];
            return t;
        }
    }

    public sealed class NavMeshObstacle : Behaviour
    {
        public NavMeshObstacleShape shape { get; set; }
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public bool carving { get; set; }
    }

    // Walks straight toward its destination at its speed each frame, turning at its angular speed.
    public sealed class NavMeshAgent : Behaviour
    {
        Vector3 m_destination;

        public float radius { get; set; } = 0.5f;
        public int avoidancePriority { get; set; } = 50;
        public float speed { get; set; } = 3.5f;
        public float angularSpeed { get; set; } = 120f;
        public float acceleration { get; set; } = 8f;
        public float stoppingDistance { get; set; }
        public bool autoBraking { get; set; } = true;
        public ObstacleAvoidanceType obstacleAvoidanceType { get; set; } = ObstacleAvoidanceType.HighQualityObstacleAvoidance;
        public int areaMask { get; set; } = NavMesh.AllAreas;
        public bool isStopped { get; set; }
        public bool updatePosition { get; set; } = true;
        public bool updateRotation { get; set; } = true;
        public bool isOnNavMesh { get { return isActiveAndEnabled; } }
        public bool hasPath { get; private set; }
        public Vector3 velocity { get; private set; }

        public NavMeshPath path
        {
            get
            {
                NavMeshPath p = new NavMeshPath();
                if (hasPath) NavMesh.CalculatePath(transform.position, m_destination, areaMask, p);
                return p;
            }
        }

        // Straight-line distance left to the destination (0 without a path, as in Unity once it arrives).
        public float remainingDistance
        {
            get { return hasPath ? Vector3.Distance(transform.position, m_destination) : 0f; }
        }

        public Vector3 nextPosition
        {
            get { return transform.position; }
            set { transform.position = value; }
        }

        public bool SetDestination(Vector3 target)
        {
            if (!isActiveAndEnabled) return false;
            m_destination = target;
            hasPath = true;
            return true;
        }

        public bool CalculatePath(Vector3 targetPosition, NavMeshPath path)
        {
            return NavMesh.CalculatePath(transform.position, targetPosition, areaMask, path);
        }

        // Nothing bounds the mesh, so a trace along it always reaches the target.
        public bool Raycast(Vector3 targetPosition, out NavMeshHit hit)
        {
            hit = new NavMeshHit();
            hit.position = targetPosition;
            hit.distance = Vector3.Distance(transform.position, targetPosition);
            hit.mask = areaMask;
            hit.hit = false;
            return false;
        }

        public void ResetPath()
        {
            hasPath = false;
            velocity = Vector3.zero;
        }

        public void Stop() { isStopped = true; }
        public void Resume() { isStopped = false; }

        // No off-mesh links exist.
        public void ActivateCurrentOffMeshLink(bool activated) { }

        void OnDisable() { ResetPath(); }

        void Update()
        {
            if (!hasPath || isStopped)
            {
                velocity = Vector3.zero;
                return;
            }
            float dt = Time.deltaTime;
            Vector3 pos = transform.position;
            Vector3 to = m_destination - pos;
            float dist = to.magnitude;
            if (dist <= stoppingDistance || dist < 1e-4f)
            {
                ResetPath();
                return;
            }
            float step = Mathf.Min(speed * dt, dist - stoppingDistance);
            Vector3 dir = to / dist;
            velocity = dt > 0f ? dir * (step / dt) : Vector3.zero;
            if (updatePosition) transform.position = pos + dir * step;
            Vector3 flat = new Vector3(dir.x, 0f, dir.z);
            if (updateRotation && flat.sqrMagnitude > 1e-8f)
            {
                Quaternion want = Quaternion.LookRotation(flat);
                Quaternion cur = transform.rotation;
                float angle = Quaternion.Angle(cur, want);
                float turn = angularSpeed * dt;
                transform.rotation = angle <= turn ? want : Quaternion.Slerp(cur, want, turn / angle);
            }
            if (dist - step <= stoppingDistance + 1e-4f) ResetPath();
        }
    }
}
