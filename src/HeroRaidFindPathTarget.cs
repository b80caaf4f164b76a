/*
 * Chases the unit's current target for a raid skill using the path-finding provider. It finishes
 * when the unit gets within attack range or when a four-second budget runs out. OnAwake caches the
 * unit, the battle objects and the provider, and OnStart resets the budget and takes the target's
 * position at the unit's height. OnUpdate checks the action name, the unit's state and the budget
 * in turn. It then refreshes the target position and either keeps Skill_Raid path finding open and
 * returns Running, or closes it and reports through UseSkill_Unit_Callback with Success.
 */
using BehaviorDesigner.Runtime.Tasks;
using LuaFramework;
using UnityEngine;

public partial class HeroRaidFindPathTarget : Action
{
	private MoveType m_moveType;
	private Vector3  m_targetPos;
	/// <summary>
	/// Remaining chase time in seconds. It is set to 4 in OnAwake and OnStart and counted down by
	/// deltaTime on each update.
	/// </summary>
	private float    m_MaxTime;

	public override void OnAwake()
	{
		m_MaxTime       = 4.0f;
		m_unit          = gameObject.GetComponent<CUnit>();
		m_moveType      = MoveType.Skill_Raid;
		m_targetPos     = gameObject.transform.position;
		m_battleManager = GameObject.Find("EnvironmentRoot/BattleRoot")
		                            .GetComponent<BattleManager>();

		if (m_battleManager)
		{
			m_battlefieldLogic = m_battleManager.GetBattlefieldLodgic();
		}

		if (m_unit != null)
		{
			mUniAiFindPath = m_unit.ProviderMgr.Get<UnitAiFindPath>();
		}

	}

	public override void OnStart()
	{
		m_MaxTime = 4.0f;

		if (null    == m_unit                 ||
		    (null == m_unit.CurTargetUnit ||
		     null == m_battlefieldLogic))
		{
			return;
		}



		// Fetches the provider again if OnAwake did not obtain one.
		if (m_unit != null && null == mUniAiFindPath )
			mUniAiFindPath = m_unit.ProviderMgr.Get<UnitAiFindPath>();

		if (m_unit.CurTargetUnit.UnitIsDead() || m_unit.CurTargetUnit.Unit_Void())
		{
			m_targetPos = transform.position;
		}
		else
		{
			m_targetPos   = m_unit.CurTargetUnit.transform.position;
			m_targetPos.y = transform.position.y;
		}
	}

	public override TaskStatus OnUpdate()
	{

		if (null == m_unit || null == m_unit.CurTargetUnit)
		{
			Debug.LogWarning("null == m_unit || null == m_unit.CurTargetUnit ");
			if(mUniAiFindPath.GetIsOpenAIFind()) mUniAiFindPath.CloseAIFindPath();
			m_unit.UseSkill_Unit_Callback(m_unit.CurSkillId, m_unit.CurTargetUnit, m_targetPos, -1, false);
			return TaskStatus.Success;
		}

		// During transition and skill-end actions, path finding is closed so the unit stops moving
		// while the task waits.
		if (m_unit.GetStatusManager().GetActionName() == "Transition" ||
		    m_unit.GetStatusManager().GetActionName() == "Transition_1" ||
		    m_unit.GetStatusManager().GetActionName() == "Transition_2" ||
		    m_unit.GetStatusManager().GetActionName() == "Skill_1_End" ||
		    m_unit.GetStatusManager().GetActionName() == "Skill_2_End")
		{
			if (mUniAiFindPath.GetIsOpenAIFind()) mUniAiFindPath.CloseAIFindPath();
			return TaskStatus.Running;
		}

		//拉人失败，技能结束动作。物理打击
		if (m_unit.GetStatusManager().GetActionName() != "Skill" &&
		    m_unit.GetStatusManager().GetActionName() != "Skill_1")
		{
			Debug.LogWarning("HerJumpTo  Updatte m_unit.GetActionName() = " + m_unit.GetStatusManager().GetActionName());
			if (mUniAiFindPath.GetIsOpenAIFind()) mUniAiFindPath.CloseAIFindPath();
			m_unit.UseSkill_Unit_Callback(m_unit.CurSkillId, m_unit.CurTargetUnit, m_targetPos, -1, false);
			return TaskStatus.Success;
		}

		if (m_unit.GetStatusManager().GetActionName() == "Fightidle" ||
		    m_unit.GetStatusManager().GetActionName() == "Idle" ||
		    m_unit.GetStatusManager().GetActionName() == "Walk" ||
		    m_unit.GetStatusManager().GetActionName() == "Run")
		{
			Debug.LogWarning("HerJumpTo  Updatte m_unit.GetActionName() = " + m_unit.GetStatusManager().GetActionName());
			if (mUniAiFindPath.GetIsOpenAIFind()) mUniAiFindPath.CloseAIFindPath();
			m_unit.UseSkill_Unit_Callback(m_unit.CurSkillId, m_unit.CurTargetUnit, m_targetPos, -1, false);
			return TaskStatus.Success;
		}

		// If the unit itself is dead or cannot move or cast, the callback passes the unit as the
		// target and its own position as the point, with a true result.
		if (m_unit.UnitIsDead() || m_unit.Unmovable() || m_unit.Forbidden_magic() || m_unit.Immobilize())
		{
			if (mUniAiFindPath != null && mUniAiFindPath.GetIsOpenAIFind()) mUniAiFindPath.CloseAIFindPath();
			m_unit.UseSkill_Unit_Callback(m_unit.CurSkillId, m_unit, m_unit.transform.position, -1, true);
			return TaskStatus.Success;
		}


		// At 60 fps deltaTime is about 0.0167, so roughly 240 updates pass before the budget drops
		// below zero.
		m_MaxTime -= Time.deltaTime;

		if (m_MaxTime < 0)
		{
			if (mUniAiFindPath.GetIsOpenAIFind()) mUniAiFindPath.CloseAIFindPath();
			m_MaxTime = 4.0f;
			// On timeout the callback uses the unit's current position rather than the target's,
			// and the budget is already back at 4 for the next run.
			m_unit.UseSkill_Unit_Callback(m_unit.CurSkillId, m_unit.CurTargetUnit, transform.position, -1, true);
			return TaskStatus.Success;
		}

		if (!m_unit.CurTargetUnit.UnitIsDead() || !m_unit.CurTargetUnit.Unit_Void())
		{
			m_targetPos   = m_unit.CurTargetUnit.transform.position;
			m_targetPos.y = transform.position.y;
		}

		var dis = Vector3.Distance(transform.position, m_targetPos);

		// The reach threshold is attack distance plus both radii; e.g. an attack distance of 2, an
		// own radius of 0.5 and a target radius of 1 give 3.5, so a gap of 4 keeps the chase
		// going.
		if (dis > m_unit.GetAttributeManager().GetAttackDistance() +
		    m_unit.GetAttributeManager().GetRadius() + m_unit.CurTargetUnit.GetAttributeManager().GetRadius())
		{
		    // Path finding is opened only when it is closed or running with another move type, so
		    // an active Skill_Raid search is not restarted every frame.
		    if (mUniAiFindPath != null && ( !mUniAiFindPath.GetIsOpenAIFind() || !mUniAiFindPath.GetIsCurMoveType(MoveType.Skill_Raid)))
		    {
		        // If opening fails, the callback reports true but the task still returns Running
		        // below.
		        if (!mUniAiFindPath.OpenAIFindPath(MoveType.Skill_Raid))
					m_unit.UseSkill_Unit_Callback(m_unit.CurSkillId, m_unit.CurTargetUnit, m_targetPos, -1, true);
		    }
		    return TaskStatus.Running;
		}
		else
		{
			// Once in range, path finding stops and success is reported at the last target
			// position.
			if (mUniAiFindPath != null && mUniAiFindPath.GetIsOpenAIFind())
				mUniAiFindPath.CloseAIFindPath();
			m_unit.UseSkill_Unit_Callback(m_unit.CurSkillId, m_unit.CurTargetUnit, m_targetPos, -1, true);
			return TaskStatus.Success;
		}
	}
}
