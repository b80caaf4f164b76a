/*
 * Tree condition that succeeds while the unit has a live, non-void target. The unit must already
 * hold a target before taunting is looked at. When the unit is taunted by a known taunter, the
 * target switches to that taunter, whose own dead or void state then decides the result.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

namespace LuaFramework
{
    public partial class HeroHaveTarget : BehaviorDesigner.Runtime.Tasks.Conditional
    {
        public HeroHaveTarget()
        {

        }

        public override void OnAwake()
        {
            m_unit = gameObject.GetComponent<CUnit>();
        }

        public override void OnStart()
        {
        }

        public override TaskStatus OnUpdate()
        {
            if (null == m_unit || null == m_unit.CurTargetUnit)
            { return TaskStatus.Failure; }

            TauntStruct mTaunt = m_unit.GetAttributeManager().GetTauntInfo();
            if (mTaunt.mIsTauntStatus)
            {
                TauntStruct mTauntStr = m_unit.GetAttributeManager().GetTauntInfo();
                if (mTauntStr.mTauntTarget != null)
                {
                    // The taunter replaces whatever target was set, so later tasks act on it.
                    m_unit.CurTargetUnit = m_unit.GetAttributeManager().GetTauntInfo().mTauntTarget;
                }
                else
                {
                    if (null == m_unit.CurTargetUnit)
                    { return TaskStatus.Failure; }
                }
            }
            else
            {
                if (null == m_unit.CurTargetUnit)
                { return TaskStatus.Failure; }
            }


            if (m_unit.CurTargetUnit.UnitIsDead() || m_unit.CurTargetUnit.Unit_Void())
            { return TaskStatus.Failure; }

            return TaskStatus.Success;
        }
    }
}
