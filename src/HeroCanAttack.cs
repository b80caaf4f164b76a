/*
 * Condition that succeeds only when the unit can start a normal attack on its current target. Both
 * units must be valid and able to act, no sequence skill may be running, the target must match the
 * common skill's destination and damage types, and it must lie within attack distance. On success
 * it stops any active pathfinding and sets the status manager's can-attack flag; only the distance
 * check clears that flag on failure.
 */
using LuaFramework;
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

//是否能释放攻击
public partial class HeroCanAttack : Conditional
{
    private float m_sqrAttDistance;
    private float m_targetDistance;
    public HeroCanAttack()
    {
     
    }

    public override void OnAwake()
    {
        m_unit = gameObject.GetComponent<CUnit>();
        if (m_unit != null)
        {
            mUniAiFindPath = m_unit.ProviderMgr.Get<UnitAiFindPath>();
        }
    }

    public override void OnStart()
    {
        if (null == m_unit || null == m_unit.CurTargetUnit)
        {
            return;
        }
        // Reach is the attack distance plus both radii, for example 3 + 0.5 + 1 = 4.5, also stored
        // squared as 20.25. It is computed once per start, so a target change during the run does
        // not update it.
        float fRange = m_unit.GetAttributeManager().GetAttackDistance() + m_unit.GetAttributeManager().GetRadius() + m_unit.CurTargetUnit.GetAttributeManager().GetRadius();
        m_sqrAttDistance = fRange*fRange;
        m_targetDistance = fRange;
    }

    public override TaskStatus OnUpdate()
    {
        if (null == m_unit || null == m_unit.CurTargetUnit || m_unit.CurTargetUnit.Unit_Void())
        {
            return TaskStatus.Failure;
        }

        //  单位死亡不再寻路
        if (m_unit.CurTargetUnit.UnitIsDead() || m_unit.Unmovable() || m_unit.UnAffect() || m_unit.Cooperate() || m_unit.Unit_Void())
        {
            return TaskStatus.Failure;
        }
        //  主动技正在施法中，不检测普通攻击的距离
        bool bIsInSkilling = m_unit.GetStatusManager().isInSequenceSkill();
        if (bIsInSkilling)
        {
            return TaskStatus.Failure;
        }

        //  优先检测目标的筛选类型是否匹配
        if (!m_unit.CurTargetUnit.IsFindDestType((DesType)m_unit.GetInitiativenessManager().GetCommonSkill()._destinationType))
        {
            return TaskStatus.Failure;
        }

        //  其次检测伤害类型是否匹配
        if (!m_unit.AI.CheckTargetAndSkillNocuity(m_unit.GetInitiativenessManager().GetCommonSkill()))
        {
            return TaskStatus.Failure;
        }

        //  走均没有结束条件检查攻击距离
        bool bIsIn = m_unit.AI.IsInAttackDistance(true);
        //  缩放单位和目标单位的距离在攻击范围内
        if (!bIsIn)
        {
            m_unit.GetStatusManager().SetIsCanAttack(false);
            return TaskStatus.Failure;
        }
        //  如果在寻路中，则取消寻路..
        if (null != mUniAiFindPath && mUniAiFindPath.GetIsOpenAIFind())
        {
            mUniAiFindPath.CloseAIFindPath();
        }
        m_unit.GetStatusManager().SetIsCanAttack(true);
        return TaskStatus.Success;
    }
}
