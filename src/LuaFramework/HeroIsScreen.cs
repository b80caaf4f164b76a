/*
 * Tree condition whose two paths both return Failure, with or without a unit component, so the
 * tree sees it fail on every tick.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

namespace LuaFramework
{
    public partial class HeroIsScreen : BehaviorDesigner.Runtime.Tasks.Conditional
    {
        public HeroIsScreen()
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

            return TaskStatus.Failure;

        }
    }
}
