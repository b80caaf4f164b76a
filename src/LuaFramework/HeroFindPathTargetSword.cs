/*
 * Moves a hero by path-finding in Skill_Move mode until the unit's AI reports the current skill in
 * range, then stops path-finding and succeeds. OnAwake caches the unit, battlefield logic and
 * path-finding provider. OnStart may open path-finding early, and OnUpdate keeps it open while
 * polling the range.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

namespace LuaFramework
{
    public partial class HeroFindPathTargetSword : BehaviorDesigner.Runtime.Tasks.Action
    {
        MoveType m_moveType;
        Transform m_transform;

        public HeroFindPathTargetSword()
        {
        }

        public override void OnAwake()
        {
            m_unit = gameObject.GetComponent<CUnit>();
            m_moveType = MoveType.Skill_Move;

            m_battleManager = GameObject.Find("EnvironmentRoot/BattleRoot").GetComponent<BattleManager>();
            if (m_battleManager) { m_battlefieldLogic = m_battleManager.GetBattlefieldLodgic(); }

            if (m_unit != null) { mUniAiFindPath = m_unit.ProviderMgr.Get<UnitAiFindPath>(); }
        }

        public override void OnStart()
        {
            m_transform = gameObject.transform;
            if (null == m_unit || null == m_unit.CurTargetUnit ||
                null == m_battlefieldLogic)
            {
                return;
            }

            // Path-finding is opened here only when the status manager allows skill-move
            // path-finding and the provider was not cached at wake-up. With a cached provider,
            // opening waits for OnUpdate.
            if (m_unit.GetStatusManager().CanFindPathTargetSkillMove())
            {
                if (m_unit != null && mUniAiFindPath != null)
                {
                }
                else if (m_unit != null && mUniAiFindPath == null)
                {

                    mUniAiFindPath = m_unit.ProviderMgr.Get<UnitAiFindPath>();
                    if (mUniAiFindPath != null)
                    {
                        if (!mUniAiFindPath.GetIsOpenAIFind() || !mUniAiFindPath.GetIsCurMoveType(m_moveType))
                        {
                            bool resultIsOpenAIFind = mUniAiFindPath.OpenAIFindPath(m_moveType);
                        }
                    }
                }
            }
        }
        public override TaskStatus OnUpdate()
        {
            // 相关UnitCamp对象不存在寻路
            if (null == m_unit || null == m_unit.CurTargetUnit)
            {
                return TaskStatus.Failure;
            }

            // Path-finding is reopened only when it is closed; if it is already open in another
            // move type it is left as it is.
            if (mUniAiFindPath != null && mUniAiFindPath.GetIsOpenAIFind() == false)
            {
                mUniAiFindPath.OpenAIFindPath(m_moveType);
            }

            // Until the skill is in range the task stays Running, and reaching range is the only
            // way to Success.
            if (!m_unit.AI.IsInSkillDistance(m_unit.CurSkillId))
            {
                return TaskStatus.Running;
            }

            if (mUniAiFindPath != null && mUniAiFindPath.GetIsOpenAIFind())
            { mUniAiFindPath.CloseAIFindPath(); }
            return TaskStatus.Success;
        }

    }
}
