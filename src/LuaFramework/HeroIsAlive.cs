/*
 * Tree condition that succeeds only when all of these hold: the unit exists, is alive and not
 * void, has m_BehaviorTreeReady unset, is not in its birth or roar-name action, is not in
 * Cooperate state, and Activate returns true.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

namespace LuaFramework
{
    public partial class HeroIsAlive : BehaviorDesigner.Runtime.Tasks.Conditional
    {
        public HeroIsAlive()
        {

        }

        public override void OnAwake()
        {
            m_unit = gameObject.GetComponent<CUnit>();
        }

        public override void OnStart()
        {
            if (null == m_unit)
            { return; }
        }

        public override TaskStatus OnUpdate()
        {
            if (null == m_unit || m_unit.UnitIsDead() || m_unit.Unit_Void() || m_unit.m_BehaviorTreeReady)
            { return TaskStatus.Failure; }

            if (m_unit.GetStatusManager().isInBornAction() || m_unit.GetStatusManager().isRoarsNameAction() || m_unit.Cooperate() || !m_unit.Activate())
            { return TaskStatus.Failure; }
            return TaskStatus.Success;
        }
    }
}
