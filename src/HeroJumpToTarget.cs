/*
 * Moves the unit in a straight line toward a point next to its current target over the skill's
 * action time, then reports the skill result. OnAwake caches the unit, the battle manager, the
 * battlefield logic and the path-finding provider. OnStart reads the current skill's move type and
 * duration, picks the landing point and derives a constant speed. OnUpdate steps the position each
 * frame while the unit's action name is a Skill state and ends through UseSkill_Unit_Callback.
 * Transition and skill-end actions keep the task Running, and other actions end it with a false
 * callback.
 */
using BehaviorDesigner.Runtime.Tasks;
using LuaFramework;
using UnityEngine;

public partial class HeroJumpToTarget : Action
{
	/// <summary>
	/// Distance from the unit to the landing point, measured in OnStart and divided by m_JumpTime
	/// to give m_JumpSpeed.
	/// </summary>
	public float m_curDistance;


	private float m_findTime;

	private MoveType m_moveType;
	private Vector3  m_targetPos;
	private bool     beginRun;
	/// <summary>
	/// Jump duration in seconds, read from the current skill's _actionTime_2; the jump completes
	/// when m_CurJumpTime reaches it.
	/// </summary>
	public  float    m_JumpTime;
	public  float    m_AllTime;
	private bool     m_IsCallback;

	private float m_JumpSpeed;
	private float m_CurJumpTime;

	public override void OnAwake()
	{
		m_curDistance = 0;
		m_unit        = gameObject.GetComponent<CUnit>();
		m_moveType    = MoveType.Skill_Jump;
		m_targetPos   = gameObject.transform.position;
		m_battleManager = GameObject.Find("EnvironmentRoot/BattleRoot")
		                            .GetComponent<BattleManager>();

		if (m_battleManager)
		{
			m_battlefieldLogic = m_battleManager.GetBattlefieldLodgic();
		}

		if (m_unit)
		{
			// OnStart repeats this read, so the jump uses the value for the skill that is current
			// when the task starts, not at awake.
			m_JumpTime = m_unit.GetInitiativenessManager()
			                   .GetSkillsMap()[m_unit.CurSkillId]._actionTime_2;
			mUniAiFindPath = m_unit.ProviderMgr.Get<UnitAiFindPath>();
		}

		m_curDistance = 0;
		m_IsCallback  = false;
		m_JumpSpeed   = 0;
		m_CurJumpTime = 0;
	}

	public override void OnStart()
	{
		m_findTime = 0f;
		beginRun   = false;

		// Without a unit, a target or battlefield logic, OnStart leaves the landing point and
		// speed as they were and lets OnUpdate decide what to do.
		if (null  == m_unit                 ||
		    null  == m_unit.CurTargetUnit   ||
		    null  == m_battlefieldLogic)
		{
			return;
		}

		m_IsCallback = false;

		// Path following is switched off so it does not move the unit at the same time as the
		// manual jump movement.
		if (mUniAiFindPath != null && mUniAiFindPath.GetIsOpenAIFind())
			mUniAiFindPath.CloseAIFindPath();

		m_JumpTime = m_unit.GetInitiativenessManager()
		                   .GetSkillsMap()[m_unit.CurSkillId]._actionTime_2;
		m_moveType = (MoveType)m_unit.GetInitiativenessManager()
		                             .GetSkillsMap()[m_unit.CurSkillId]._moveType;

		// A dead or void target makes the unit's own position the landing point.
		if (m_unit.CurTargetUnit.UnitIsDead() || m_unit.CurTargetUnit.Unit_Void())
		{
			m_targetPos = transform.position;
		}
		else
		{
			if (m_moveType == MoveType.Skill_Jump)
			{
				var t = m_unit.CurTargetUnit.transform.rotation;
				m_targetPos   = m_unit.CurTargetUnit.transform.position;
				// The height is taken from the jumping unit, so the motion stays horizontal.
				m_targetPos.y = transform.position.y;
			}
			else if (m_moveType == MoveType.Skill_Jump_Behind)
			{
				var t = m_unit.CurTargetUnit.transform.rotation;
				// The target's rotation turns Vector3.back into the direction behind it, scaled by
				// the jumping unit's radius; e.g. a target at (0,0,5) facing +Z with radius 1
				// gives (0,0,4).
				m_targetPos = m_unit.CurTargetUnit.transform.position +
				              (t * Vector3.back * m_unit.GetAttributeManager()
				                                       .GetRadius());
				m_targetPos.y = transform.position.y;
			}
			else if (m_moveType == MoveType.Skill_Jump_Front)
			{
				var t = m_unit.CurTargetUnit.transform.rotation;
				m_targetPos = m_unit.CurTargetUnit.transform.position +
				              (t * Vector3.forward * m_unit.GetAttributeManager()
				                                          .GetRadius());
				m_targetPos.y = transform.position.y;
			}
			else
			{
				var t = m_unit.CurTargetUnit.transform.rotation;
				m_targetPos   = m_unit.CurTargetUnit.transform.position;
				m_targetPos.y = transform.position.y;
			}

			m_curDistance = Vector3.Distance(m_targetPos,
			                                 gameObject.transform.position);
			// Constant speed that covers the distance in m_JumpTime; e.g. 6 units over 0.5 s gives
			// 12 units per second.
			m_JumpSpeed   = m_curDistance / m_JumpTime;
			m_CurJumpTime = 0;
		}
	}

	public override TaskStatus OnUpdate()
	{
		if (null == m_unit || null == m_unit.CurTargetUnit)
		{
			Debug.LogWarning("null == m_unit || null == m_unit.CurTargetUnit ");
			m_unit.UseSkill_Unit_Callback(m_unit.CurSkillId, m_unit.CurTargetUnit,
			                              m_targetPos, -1, false);
			return TaskStatus.Success;
		}

		// Transition and skill-end actions count as waiting: the task stays Running without moving
		// the unit or advancing the timer.
		if (m_unit.GetStatusManager()
		          .GetActionName() == "Transition" ||
		    m_unit.GetStatusManager()
		          .GetActionName() == "Transition_1" ||
		    m_unit.GetStatusManager()
		          .GetActionName() == "Transition_2" ||
		    m_unit.GetStatusManager()
		          .GetActionName() == "Skill_End" ||
		    m_unit.GetStatusManager()
		          .GetActionName() == "Skill_1_End" ||
		    m_unit.GetStatusManager()
		          .GetActionName() == "Skill_2_End")
		{
			return TaskStatus.Running;
		}

		// Any action name outside these Skill states ends the task with a callback that reports
		// false at the stored landing point.
		if (m_unit.GetStatusManager()
		          .GetActionName() != "Skill" &&
		    m_unit.GetStatusManager()
		          .GetActionName() != "Skill_1" &&
		    m_unit.GetStatusManager()
		          .GetActionName() != "Skill_2" &&
		    m_unit.GetStatusManager()
		          .GetActionName() != "Skill_4" &&
		    m_unit.GetStatusManager()
		          .GetActionName() != "Skill_5")
		{
			Debug.LogWarning("HerJumpTo  Updatte m_unit.GetActionName() = " + m_unit.GetStatusManager().GetActionName());
			m_unit.UseSkill_Unit_Callback(m_unit.CurSkillId, m_unit.CurTargetUnit,
			                              m_targetPos, -1, false);
			return TaskStatus.Success;
		}

		if (m_unit.GetStatusManager()
		          .GetActionName() == "Fightidle" ||
		    m_unit.GetStatusManager()
		          .GetActionName() == "Idle" ||
		    m_unit.GetStatusManager()
		          .GetActionName() == "Walk" ||
		    m_unit.GetStatusManager()
		          .GetActionName() == "Run")
		{
			Debug.LogWarning("HerJumpTo  Updatte m_unit.GetActionName() = " + m_unit.GetStatusManager().GetActionName());
			m_unit.UseSkill_Unit_Callback(m_unit.CurSkillId, m_unit.CurTargetUnit,
			                              m_targetPos, -1, false);
			return TaskStatus.Success;
		}

		if (mUniAiFindPath != null && mUniAiFindPath.GetIsOpenAIFind())
			mUniAiFindPath.CloseAIFindPath();

		// Each frame moves speed × deltaTime along the current direction to the landing point. If
		// the unit already stands on that point, Normalize yields a zero vector and the unit stays
		// put.
		m_CurJumpTime += Time.deltaTime;
		var effortVector = m_targetPos - gameObject.transform.position;
		effortVector.Normalize();
		gameObject.transform.position += effortVector * m_JumpSpeed * Time.deltaTime;
		// Completion depends on time, not distance: once the accumulated time reaches m_JumpTime,
		// the skill callback reports true and the skill-end callback follows.
		if (m_JumpTime <= m_CurJumpTime)
		{
			m_unit.UseSkill_Unit_Callback(m_unit.CurSkillId, m_unit.CurTargetUnit,
			                              m_targetPos, -1, true);
			m_unit.SkillEnd_Callback(m_unit.CurSkillId);
			return TaskStatus.Success;
		}

		return TaskStatus.Running;
	}
}
