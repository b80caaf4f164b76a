/*
 * Caches the game object's CUnit on awake. OnStart does nothing, and every update reports Success
 * without using the unit.
 */
using BehaviorDesigner.Runtime.Tasks;
using LuaFramework;
using UnityEngine;

public partial class HeroSeekTarget : Action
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
		return TaskStatus.Success;
	}
}
