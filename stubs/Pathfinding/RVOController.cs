// Stand-in for the A* Pathfinding Project's local avoidance component (Pathfinding.RVO.RVOController), as SimpleRVOAI drives it.
using UnityEngine;

namespace Pathfinding.RVO
{
    public interface IAgent
    {
        bool DebugDraw { get; set; }
    }

    public class RVOController : MonoBehaviour
    {
        class Agent : IAgent
        {
            public bool DebugDraw { get; set; }
        }

        public float radius = 0.5f;
        public float agentTimeHorizon = 2f;
        public int maxNeighbours = 10;
        public bool locked;
        public float priority = 0.5f;
        public int forcePriority;
        public bool isNobodyCanMove;
        public bool isPass;

        readonly Agent m_agent = new Agent();

        public IAgent rvoAgent { get { return m_agent; } }

        /// <summary>Where the agent wants to go and at what speed, without avoidance: straight at the target.</summary>
        public Vector3 target { get; private set; }
        public float desiredSpeed { get; private set; }
        public float maxSpeed { get; private set; }

        public void SetTarget(Vector3 pos, float speed, float maxSpeed)
        {
            target = pos;
            desiredSpeed = speed;
            this.maxSpeed = maxSpeed;
        }
    }
}
