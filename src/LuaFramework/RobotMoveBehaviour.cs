/*
 * Moves a visible robot by mirroring a hidden puppet that carries the NavMeshAgent. While stopped,
 * the robot waits a random time between its minimum and maximum wait, then walks to a new random
 * point in the puppet area. While moving, it follows the puppet until the path ends and then
 * stops. A robot flagged BRemoveWhenWaiting instead fires OnRemoveRobotEvent with its guid when
 * its wait ends, and CopyRobotManager destroys it. InitByPuppetData and SetPuppetTrans must both
 * be called before Update does anything useful, since they set the living flag and the agent.
 */
using FairyGUI;
using UnityEngine;
using UnityEngine.AI;

namespace LuaFramework
{
    public partial class RobotMoveBehaviour : MonoBehaviour
    {
        public bool BRemoveWhenWaiting { get; set; }//等待被删除

        public void SetPuppetTrans(Transform trans)
        {
            m_puppetTrans = trans;

            // The agent lives on the puppet, not on this object.
            m_agent = m_puppetTrans.GetComponent<NavMeshAgent>();
            UpdateTransform();
        }

        public void InitByPuppetData(PuppetData puppetData)
        {
            m_guid = puppetData.guid;
            m_minWaitTime = puppetData.minWaitTime;
            m_maxWaitTime = puppetData.maxWaitTime;
            BRemoveWhenWaiting = false;
            m_isLiving = true;
        }

        public float GetBornTime()
        {
            return m_bornTime;
        }

        public void StopMove()
        {
            UpdateTransform();
            if (m_agent.isOnNavMesh)
                m_agent.isStopped = true;
            Animator animator = transform.GetComponent<Animator>();
            if (animator)
            {
                animator.SetInteger("state", 0);
            }
            m_moving = false;
        }

        public void SetDestination(Vector3 destPos)
        {
            NavMeshHit hit = new NavMeshHit();
            // Snaps the target to the nearest puppet-area nav mesh point within 2 units; if none
            // is found, the raw point is used.
            if(NavMesh.SamplePosition(destPos, out hit, 2.0f, CopyRobotManager.PuppetAreaMask))
            {
                destPos = hit.position;
            }

            m_agent.SetDestination(destPos);
            m_agent.isStopped = false;
            Animator animator = transform.GetComponent<Animator>();
            if (animator)
            {
                animator.SetInteger("state", 2);
            }
            m_moving = true;
        }

        private void Update()
        {
            if (!m_isLiving)
            {
                return;
            }
            m_bornTime += Time.deltaTime;
            if (!m_moving)
            {
                m_restWaitTime -= Time.deltaTime;
                if (m_restWaitTime <= 0)
                {
                    if(BRemoveWhenWaiting)
                    {
                        // Clearing m_isLiving stops all further updates, so the removal event
                        // fires only once.
                        m_isLiving = false;
                        Mina.Event.fireOut("OnRemoveRobotEvent", m_guid);
                    }
                    else
                    {
                        m_restWaitTime = Random.Range(m_minWaitTime, m_maxWaitTime);

                        //Random move robot
                        Vector3 destination = CopyRobotManager.GetRandomLocation();
                        SetDestination(destination);
                    }
                }
                return;
            }
            // Arrival means there is no path or less than 0.2 units are left.
            if (!m_agent.hasPath || Mathf.Abs(m_agent.remainingDistance) < 0.2f)
            {
                StopMove();
                return;
            }

            UpdateTransform();
        }

        private void UpdateTransform()
        {
            var pos = m_puppetTrans.localPosition;
            // The puppet's height is dropped, so the robot stays at local y 0 under the same root.
            transform.localPosition = new Vector3(pos.x, 0, pos.z);
            transform.localRotation = m_puppetTrans.localRotation;
        }

        public void GotoOnepiece()
        {
        }

        private void OnDestroy()
        {
            Debug.Log("OnDestroy");
        }
    }
}
