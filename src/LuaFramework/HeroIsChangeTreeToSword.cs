/*
 * Tree condition with the same test as the attack-action check: it succeeds while the unit is in
 * an action or a sequence skill, and fails otherwise or without a unit component.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

namespace LuaFramework
{
    public partial class HeroIsChangeTreeToSword : BehaviorDesigner.Runtime.Tasks.Conditional
    {
        public HeroIsChangeTreeToSword()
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

            bool atkActionState = m_unit.GetStatusManager().isInAction();
            bool sequenceSkillState = m_unit.GetStatusManager().isInSequenceSkill();
            if (atkActionState || sequenceSkillState)
            { return TaskStatus.Success; }
            return TaskStatus.Failure;
        }
    }
}
