/*
 * A conditional that succeeds while the unit's current target exists and is neither dead nor void.
 * Otherwise it clears CurTargetUnit, so later tasks see no target, and fails.
 */
using BehaviorDesigner.Runtime.Tasks;
using LuaFramework;
using UnityEngine;

public partial class HeroTargetIsAlive : Conditional
{
	public override void OnAwake()
	{
		m_unit = gameObject.GetComponent<CUnit>();
	}

	public override void OnStart()
	{
		if (null == m_unit || null == m_unit.CurTargetUnit)
		{
			return;
		}
	}

	public override TaskStatus OnUpdate()
	{
		if (null == m_unit.CurTargetUnit || m_unit.CurTargetUnit.UnitIsDead() || m_unit.CurTargetUnit.Unit_Void())
		{
			m_unit.CurTargetUnit = null;
			return TaskStatus.Failure;
		}

		return TaskStatus.Success;
	}
}
