/*
 * Action that drops the unit's current target and succeeds; it fails only when no CUnit component
 * was found.
 */
using LuaFramework;
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

//清除目标

public partial class HeroClearTarget : Action
{
    public HeroClearTarget()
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
        if (null == m_unit)
        {
            return TaskStatus.Failure;
        }

        // With no target there is nothing to clear, and the task still succeeds.
        if (m_unit.CurTargetUnit)
        {
            m_unit.CurTargetUnit = null;
        }

        return TaskStatus.Success;
    }
}
