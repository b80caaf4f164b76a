/*
 * Tree condition that looks only at the sequence-skill state: outside it the result is Failure,
 * and inside it Success, or Running when mIsRunning is set.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

namespace LuaFramework
{
    public partial class HeroIsSkillAction : BehaviorDesigner.Runtime.Tasks.Conditional
    {
        /// <summary>
        /// Public so it can be set on the task; when true, the check returns Running instead of
        /// Success for as long as the sequence skill lasts.
        /// </summary>
        public bool mIsRunning;

        public HeroIsSkillAction()
        {

        }

        public override void OnAwake()
        {
            m_unit = gameObject.GetComponent<CUnit>();
        }


        public override TaskStatus OnUpdate()
        {
            if (null == m_unit)
            { return TaskStatus.Failure; }

            bool sequenceSkillState = m_unit.GetStatusManager().isInSequenceSkill();
            if (sequenceSkillState)
            {
                if (mIsRunning)
                { return TaskStatus.Running; }

                return TaskStatus.Success;
            }
            return TaskStatus.Failure;
        }
    }
}
