/*
 * Drives a hero toward its current target for an assault-type skill as a behaviour-tree action,
 * then fires the unit's skill callback on contact or when the approach is cut short. OnAwake
 * caches the unit, the battlefield logic reached through the scene's battle root and the
 * path-finding provider. OnStart resets a 4-second budget and snapshots the goal. OnUpdate checks
 * the animation state, the unit's own condition, the budget and the distance, in that order, and
 * each exit that returns Success first closes path-finding if it is open.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

namespace LuaFramework
{
    public partial class HeroFindPathTargetDragonKnight : BehaviorDesigner.Runtime.Tasks.Action
    {
        MoveType m_moveType;
        Vector3 m_targetPos;
        /// <summary>
        /// Seconds left for the approach: 4 after OnAwake, OnStart or a timeout, and reduced by the
        /// frame time in OnUpdate.
        /// </summary>
        float m_MaxTime;

        public HeroFindPathTargetDragonKnight()
        {
        }

        public override void OnAwake()
        {
            m_MaxTime = 4.0f;

            m_unit = gameObject.GetComponent<CUnit>();
            m_moveType = MoveType.Skill_Assault;
            m_targetPos = gameObject.transform.position;

            m_battleManager = GameObject.Find("EnvironmentRoot/BattleRoot").GetComponent<BattleManager>();
            if (m_battleManager) { m_battlefieldLogic = m_battleManager.GetBattlefieldLodgic(); }

            if (m_unit != null) { mUniAiFindPath = m_unit.ProviderMgr.Get<UnitAiFindPath>(); }
        }

        public override void OnStart()
        {
            m_MaxTime = 4.0f;
            if (null == m_unit || null == m_unit.CurTargetUnit ||
                null == m_battlefieldLogic)
            {
                return;
            }

            if (m_unit != null && mUniAiFindPath == null)
            {
                mUniAiFindPath = m_unit.ProviderMgr.Get<UnitAiFindPath>();
            }

            // A dead or void target falls back to the unit's own spot. Otherwise the target's
            // position is used with its height replaced by the unit's, so distances are measured
            // on the horizontal plane.
            if (m_unit.CurTargetUnit.UnitIsDead() || m_unit.CurTargetUnit.Unit_Void())
            {
                m_targetPos = m_unit.transform.position;
            }
            else
            {
                m_targetPos = m_unit.CurTargetUnit.transform.position;
                m_targetPos.y = m_unit.transform.position.y;
            }
        }
        public override TaskStatus OnUpdate()
        {
            if (null == m_unit || null == m_unit.CurTargetUnit)
            {
                Debug.LogWarning("null == m_unit || null == m_unit.CurTargetUnit ");
                if (mUniAiFindPath.GetIsOpenAIFind())
                {
                    mUniAiFindPath.CloseAIFindPath();
                }
                m_unit.UseSkill_Unit_Callback(m_unit.CurSkillId, m_unit.CurTargetUnit, m_targetPos, -1, false);
                return TaskStatus.Success;
            }

            // During these transition and skill-end clips the task waits with path-finding closed
            // and returns Running without spending the time budget.
            if (m_unit.GetStatusManager().GetActionName() == "Transition" ||
                m_unit.GetStatusManager().GetActionName() == "Transition_1" ||
                m_unit.GetStatusManager().GetActionName() == "Transition_2" ||
                m_unit.GetStatusManager().GetActionName() == "Skill_1_End" ||
                m_unit.GetStatusManager().GetActionName() == "Skill_2_End")
            {
                if (mUniAiFindPath.GetIsOpenAIFind())
                { mUniAiFindPath.CloseAIFindPath(); }
                return TaskStatus.Running;
            }

            // Any clip other than Skill or Skill_1 ends the task, with the callback's last flag
            // false and the goal as position.
            if (m_unit.GetStatusManager().GetActionName() != "Skill" &&
                m_unit.GetStatusManager().GetActionName() != "Skill_1")
            {
                Debug.LogWarning("HerJumpTo  Updatte m_unit.GetActionName() = " + m_unit.GetStatusManager().GetActionName());
                if (mUniAiFindPath.GetIsOpenAIFind())
                {
                    mUniAiFindPath.CloseAIFindPath();
                }

                m_unit.UseSkill_Unit_Callback(m_unit.CurSkillId, m_unit.CurTargetUnit, m_targetPos, -1, false);

                return TaskStatus.Success;
            }

            if (m_unit.GetStatusManager().GetActionName() == "Fightidle" ||
                m_unit.GetStatusManager().GetActionName() == "Idle" ||
                m_unit.GetStatusManager().GetActionName() == "Walk" ||
                m_unit.GetStatusManager().GetActionName() == "Run")
            {

                Debug.LogWarning("HerJumpTo  Updatte m_unit.GetActionName() = " + m_unit.GetStatusManager().GetActionName());
                if (mUniAiFindPath.GetIsOpenAIFind())
                {
                    mUniAiFindPath.CloseAIFindPath();
                }

                m_unit.UseSkill_Unit_Callback(m_unit.CurSkillId, m_unit.CurTargetUnit, m_targetPos, -1, false);

                return TaskStatus.Success;
            }

            // When the unit itself is dead or cannot move or cast, the callback is aimed at the
            // unit and its own position instead of the target.
            if (m_unit.UnitIsDead() || m_unit.Unmovable() || m_unit.Forbidden_magic() || m_unit.Immobilize())
            {
                if (mUniAiFindPath != null && mUniAiFindPath.GetIsOpenAIFind())
                {
                    mUniAiFindPath.CloseAIFindPath();
                }

                m_unit.UseSkill_Unit_Callback(m_unit.CurSkillId, m_unit, m_unit.transform.position, -1, true);
                return TaskStatus.Success;
            }


            // Example: at 0.02 s per frame the 4 seconds run out after about 200 frames that reach
            // this point. The callback then fires at the unit's own position and the budget is
            // refilled.
            m_MaxTime -= Time.deltaTime;
            if (m_MaxTime < 0.0f)
            {
                if (mUniAiFindPath.GetIsOpenAIFind())
                {
                    mUniAiFindPath.CloseAIFindPath();
                }
                m_MaxTime = 4.0f;
                m_unit.UseSkill_Unit_Callback(m_unit.CurSkillId, m_unit.CurTargetUnit, m_unit.transform.position, -1, true);
                return TaskStatus.Success;
            }

            if (!m_unit.CurTargetUnit.UnitIsDead() || !m_unit.CurTargetUnit.Unit_Void())
            {
                m_targetPos = m_unit.CurTargetUnit.transform.position;
                m_targetPos.y = m_unit.transform.position.y;
            }

            float distance = Vector3.Distance(m_unit.transform.position, m_targetPos);
            // Contact means being within both collision radii plus 0.2. Example: radii 0.5 and 0.7
            // give 1.4, so at distance 2.0 the task keeps Running with path-finding in
            // Skill_Assault mode, and at 1.3 it closes path-finding, fires the callback and
            // succeeds.
            if (distance > m_unit.GetAttributeManager().GetCollisionRadius() +
                           m_unit.CurTargetUnit.GetAttributeManager().GetCollisionRadius() + 0.2f)
            {
                if (mUniAiFindPath != null)
                {
                    // Path-finding is reopened when it is closed or running another move type. If
                    // opening fails, the callback fires at once, yet this frame still returns
                    // Running.
                    if (!mUniAiFindPath.GetIsOpenAIFind() || !mUniAiFindPath.GetIsCurMoveType(MoveType.Skill_Assault))
                    {
                        bool resultIsOpenAIFind = mUniAiFindPath.OpenAIFindPath(MoveType.Skill_Assault);
                        if (!resultIsOpenAIFind)
                        { m_unit.UseSkill_Unit_Callback(m_unit.CurSkillId, m_unit.CurTargetUnit, m_targetPos, -1, true); }
                    }
                }
                return TaskStatus.Running;
            }
            else
            {
                if (mUniAiFindPath != null && mUniAiFindPath.GetIsOpenAIFind())
                {
                    mUniAiFindPath.CloseAIFindPath();
                }
                m_unit.UseSkill_Unit_Callback(m_unit.CurSkillId, m_unit.CurTargetUnit, m_targetPos, -1, true);
                return TaskStatus.Success;
            }
        }

    }
}
