/*
 * Tree condition that replaces the unit's current target with a fresh pick from all enemies on
 * every tick. It fails when there is no unit, or when no target is found, which leaves the target
 * null.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

namespace LuaFramework
{
    public partial class HeroFindTarget : BehaviorDesigner.Runtime.Tasks.Conditional
    {
        public HeroFindTarget()
        {

        }

        public override void OnAwake()
        {
            m_unit = gameObject.GetComponent<CUnit>();
        }

        public override TaskStatus OnUpdate()
        {
            if (null == m_unit) { return TaskStatus.Failure; }
            m_unit.CurTargetUnit = m_unit.FindTargetInAllEnemy();
            if (m_unit.CurTargetUnit == null) { return TaskStatus.Failure; }

            return TaskStatus.Success;
        }
    }
}
