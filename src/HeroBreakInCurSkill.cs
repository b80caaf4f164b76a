/*
 * Action that interrupts the unit's own skill when the status manager reports one in progress,
 * then fails whether or not anything was interrupted.
 */
using LuaFramework;
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

//打断当前自己正在执行的技能
public partial class HeroBreakInCurSkill : Action
{
    public HeroBreakInCurSkill()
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
        bool bIsInSkilling = m_unit.GetStatusManager().isInSkilling();
		if(bIsInSkilling)
        {
            m_unit.AI.BreakInSelfCurSkill();
        }
        //这个任务节点的目的是打断技能，所以这个任务节点应该只会Update一帧，然后就直接返回Failure了
        return TaskStatus.Failure;
	}
}
