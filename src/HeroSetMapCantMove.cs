/*
 * Succeeds when the game object has a CUnit, cached in OnAwake, and fails otherwise. No other
 * state is touched.
 */
using BehaviorDesigner.Runtime.Tasks;
using LuaFramework;
using UnityEngine;

public partial class HeroSetMapCantMove : Action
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

		return TaskStatus.Success;
	}
}
