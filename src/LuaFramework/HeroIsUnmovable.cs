/*
 * Tree condition that succeeds when the unit cannot move, is in Cooperate state or is not active.
 * It fails otherwise, or when the unit component is missing.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

namespace LuaFramework
{
    public partial class HeroIsUnmovable : BehaviorDesigner.Runtime.Tasks.Conditional
    {
        public HeroIsUnmovable()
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

            if (m_unit.Unmovable() || m_unit.Cooperate() || !m_unit.Activate())
            { return TaskStatus.Success; }
            return TaskStatus.Failure;
        }
    }
}
