/*
 * Reports the current skill through UseSkill_Unit_Callback with no target, the unit's position and
 * a false result, then succeeds. It fails only when OnAwake found no CUnit.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using LuaFramework;

public partial class HeroSkillCallback : Action
{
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

	    m_unit.UseSkill_Unit_Callback(m_unit.CurSkillId, null,
	                                  m_unit.transform.position, -1, false);
		return TaskStatus.Success;
	}
}
