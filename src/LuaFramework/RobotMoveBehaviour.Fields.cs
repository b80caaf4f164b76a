using UnityEngine;
using UnityEngine.AI;

namespace LuaFramework
{
    /// <summary>
    /// RobotMoveBehaviour's state: the puppet it follows, that puppet's agent, and the walk/pause timing.
    /// </summary>
    public partial class RobotMoveBehaviour
    {
        private Transform m_puppetTrans;
        private NavMeshAgent m_agent;
        private string m_guid;
        private float m_minWaitTime;
        private float m_maxWaitTime;
        private float m_restWaitTime;
        private float m_bornTime;
        private bool m_isLiving;
        private bool m_moving;
    }
}
