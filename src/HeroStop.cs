/*
 * On each update calls StopAction on the cached CUnit, passing the name HeroStop and false, then
 * succeeds. It fails when the game object has no CUnit.
 */
using BehaviorDesigner.Runtime.Tasks;
using LuaFramework;
using UnityEngine;

public partial class HeroStop : Action
{
	public override void OnAwake()
	{
		m_unit = gameObject.GetComponent<CUnit>();
	}

	public override TaskStatus OnUpdate()
	{
		if (null == m_unit)
		{
			return TaskStatus.Failure;
		}

		m_unit.StopAction("HeroStop", false);

		return TaskStatus.Success;
	}
}
