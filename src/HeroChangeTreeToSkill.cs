/*
 * Action that switches the unit to its skill behavior tree and succeeds; without a CUnit component
 * it fails and changes nothing.
 */
using LuaFramework;
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

//切换到技能行为树
public partial class HeroChangeTreeToSkill : Action
{
    public HeroChangeTreeToSkill()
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

        m_unit.ChangeBehaviorTree(BehaviorTreeType.Skill);

        return TaskStatus.Success;
    }
}
