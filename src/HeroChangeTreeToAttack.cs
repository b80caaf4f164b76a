/*
 * Action that switches the unit to its attack behavior tree and succeeds, failing only when no
 * CUnit was found.
 */
using LuaFramework;
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

//切换到攻击行为树
public partial class HeroChangeTreeToAttack : Action
{
    public HeroChangeTreeToAttack()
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
        // A unit targeting itself has that target cleared before the switch, so the attack tree
        // begins without a self-target.
        if(m_unit.CurTargetUnit == m_unit)
        {
            m_unit.CurTargetUnit = null;
        }
        m_unit.ChangeBehaviorTree(BehaviorTreeType.Attack);
        return TaskStatus.Success;
    }
}
