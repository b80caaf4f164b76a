/*
 * Tree condition that reads the move type of either the addition skill or the current skill,
 * stores the matching SkillTreeChangeType on the unit, and succeeds unless that type is None. It
 * fails without changing the stored type when the chosen skill data is missing.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

namespace LuaFramework
{
    public partial class HeroIsSkillChangeType : BehaviorDesigner.Runtime.Tasks.Conditional
    {
        /// <summary>
        /// When true, the addition skill from the initiativeness manager is read, and it must have
        /// a skill-info list. When false, the skill under CurSkillId in the unit's skill list is
        /// read.
        /// </summary>
        public bool m_IsAdditionSkill;
        public HeroIsSkillChangeType()
        {

        }

        public override void OnAwake()
        {
            m_unit = gameObject.GetComponent<CUnit>();
        }


        public override TaskStatus OnUpdate()
        {
            if (null == m_unit)
            { return TaskStatus.Failure; }

            MoveType moveType = MoveType.Normal_Move;

            if (m_IsAdditionSkill)
            {
                //追加技能
                if (m_unit.GetInitiativenessManager().GetCommonSkill_Addition() != null && m_unit.GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec != null)
                {
                    moveType = (MoveType)m_unit.GetInitiativenessManager().GetCommonSkill_Addition()._moveType;
                }
                else
                {
                    return TaskStatus.Failure;
                }

            }
            else
            {
                //当前技能
                if (m_unit.Skill_Unit_List().ContainsKey(m_unit.CurSkillId) == false)
                {
                    return TaskStatus.Failure;
                }
                moveType = (MoveType)m_unit.Skill_Unit_List()[m_unit.CurSkillId]._moveType;
            }
            // The three jump move types all map to SkillJump, while Normal_Move or any unlisted
            // value gives None. Example: a current skill with move type Skill_Assault stores
            // DragonKnight and returns Success, while Normal_Move stores None and returns Failure.
            switch (moveType)
            {
                case MoveType.Normal_Move: m_unit.UnitSkillTreeChangeType = SkillTreeChangeType.None; break;
                case MoveType.Skill_Move: m_unit.UnitSkillTreeChangeType = SkillTreeChangeType.Sword; break;
                case MoveType.Skill_Assault: m_unit.UnitSkillTreeChangeType = SkillTreeChangeType.DragonKnight; break;
                case MoveType.Skill_Jump: m_unit.UnitSkillTreeChangeType = SkillTreeChangeType.SkillJump; break;
                case MoveType.Skill_Jump_Behind: m_unit.UnitSkillTreeChangeType = SkillTreeChangeType.SkillJump; break;
                case MoveType.Skill_Jump_Front: m_unit.UnitSkillTreeChangeType = SkillTreeChangeType.SkillJump; break;
                case MoveType.SuddenStrike: m_unit.UnitSkillTreeChangeType = SkillTreeChangeType.SuddenStrike; break;
                case MoveType.ChannelSkill: m_unit.UnitSkillTreeChangeType = SkillTreeChangeType.ChannelSkill; break;
                case MoveType.Skill_Raid: m_unit.UnitSkillTreeChangeType = SkillTreeChangeType.SkillRaid; break;
                default: m_unit.UnitSkillTreeChangeType = SkillTreeChangeType.None; break;
            }

            if (m_unit.UnitSkillTreeChangeType != SkillTreeChangeType.None)
            { return TaskStatus.Success; }

            return TaskStatus.Failure;
        }
    }
}
