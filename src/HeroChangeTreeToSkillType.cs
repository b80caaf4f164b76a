/*
 * Action that reads the unit's pending skill-tree change request, switches to the matching
 * behavior tree, clears the request and succeeds. Each request value maps to exactly one tree.
 * None, or any value without a case, switches nothing but still succeeds.
 */
using LuaFramework;
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

//根据技能类型切换行为树
public partial class HeroChangeTreeToSkillType : Action
{
    public HeroChangeTreeToSkillType()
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

        switch (m_unit.UnitSkillTreeChangeType)
        {
            case SkillTreeChangeType.None:
            {
                break;
            }
            case SkillTreeChangeType.Sword:
            {
                m_unit.ChangeBehaviorTree(BehaviorTreeType.SkillSword);
                break;
            }
            case SkillTreeChangeType.DragonKnight:
            {
                m_unit.ChangeBehaviorTree(BehaviorTreeType.SkillDragonKnight);
                break;
            }
            case SkillTreeChangeType.SkillJump:
            {
                m_unit.ChangeBehaviorTree(BehaviorTreeType.SkillJump);
                break;
            }
            case SkillTreeChangeType.SuddenStrike:
            {
                m_unit.ChangeBehaviorTree(BehaviorTreeType.SuddenStrike);
                break;
            }
            case SkillTreeChangeType.ChannelSkill:
            {
                m_unit.ChangeBehaviorTree(BehaviorTreeType.ChannelSkill);
                break;
            }
            case SkillTreeChangeType.SkillRaid:
            {
                m_unit.ChangeBehaviorTree(BehaviorTreeType.SkillRaid);
                break;
            }
        }

        // The request is consumed on every run, including None, so one request never causes the
        // same switch twice.
        m_unit.UnitSkillTreeChangeType = SkillTreeChangeType.None;
        return TaskStatus.Success;
    }
}
