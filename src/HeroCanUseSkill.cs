/*
 * Condition that succeeds when the AI finds an active skill ready to cast and the unit is not
 * already acting or in a sequence skill. Before succeeding, it halts the current action, except
 * for skill ids in the 50000000 block, and closes any open pathfinding.
 */
using LuaFramework;
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

//是否能释放技能
public partial class HeroCanUseSkill : Conditional
{
    public HeroCanUseSkill()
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
    }

    public override TaskStatus OnUpdate()
    {
        if (null == m_unit)
        {
            return TaskStatus.Failure;
        }
        //  如果相应的技能正在施法过程中，则不需要反复释放
        bool bIsInAction = m_unit.GetStatusManager().isInAction();
        bool bIsInSequenceSkill = m_unit.GetStatusManager().isInSequenceSkill();
        if (bIsInAction || bIsInSequenceSkill)
        {
            return TaskStatus.Failure;
        }

        //  查找主动技能..
        int nSkillId = m_unit.AI.CanUseSkill();
        if (nSkillId > 0)
        {
            // Truncates the id to its leading block: 50123456 yields 50000000, so such ids keep
            // the running action; 30123456 yields 30000000 and stops it.
            int buffId = nSkillId / 10000000 * 10000000;
            if (buffId != 50000000)
            {
                m_unit.StopAction("m_unit.AI.CanUseSkill()", false);
            }

            //  如果在寻路中，则取消寻路..
            if (null != mUniAiFindPath && mUniAiFindPath.GetIsOpenAIFind())
            {
                mUniAiFindPath.CloseAIFindPath();
            }
            return TaskStatus.Success;
        }
        return TaskStatus.Failure;
    }
}
