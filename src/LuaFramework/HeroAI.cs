/*
 * Decides, for one battle unit, whether it may basic-attack this tick and which configured skill
 * it may cast, and picks that skill's target as a side effect. Init must run first: it stores the
 * unit and its skill map and creates the scratch dictionaries that the checks clear and refill on
 * every call. CanUseSkill and CanUseForciblySkill walk the skill map, drop skills that fail
 * cooldown, unit-state, condition, binding and cooperation filters, and pass survivors to
 * CanUseSkillId. CanUseSkillId branches on the skill's nocuity into the Opposite, Friendly or Both
 * pickers, which write CurTargetUnit and m_curTargetPos on the unit. Summon skills are also capped
 * against the battlefield's SupportDic counts before they are allowed.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.SceneManagement;

namespace LuaFramework
{
    public partial class HeroAI
    {
        /// <summary>
        /// Skill id to sequence skill info, taken from the unit in Init. Every Is...Type helper and
        /// the summon check return false while this is null, so before Init they report no
        /// condition types.
        /// </summary>
        protected Dictionary<int, BattleSequenceSkillInfo> m_skillMap;
        /// <summary>
        /// Scratch map from summoned model id to the total count one summon skill would add.
        /// IsSummonAndMaxCount clears and refills it on every call, so it never carries data
        /// between skills.
        /// </summary>
        private Dictionary<int, int> m_NewSummonCountDic;
        /// <summary>
        /// Scratch map from summoned model id to its cap, summed as loadMaxCount times count over
        /// every slot naming that model. It is filled in step with m_NewSummonCountDic and cleared
        /// at the same time.
        /// </summary>
        private Dictionary<int, int> m_NewSummonMaxCountDic;
        /// <summary>
        /// The constructor sets nothing; every other method dereferences m_unit or the
        /// dictionaries, so Init must be called before any of them.
        /// </summary>
        public HeroAI()
        {

        }

        /// <summary>
        /// Returns false and leaves all fields untouched for a null unit. Otherwise it binds the
        /// unit, stores the map Skill_Unit_List returns at this moment, and creates fresh
        /// cooperation, target and summon dictionaries, so a second call replaces all of them.
        /// </summary>
        public virtual bool Init(CUnit _unit)//该单位的行为策略
        {
            if (null == _unit)
            {
                return false;
            }

            m_CooperateDic = new Dictionary<uint, CUnit>();

            m_unit = _unit;

            m_skillMap = m_unit.Skill_Unit_List();

            m_NewSummonCountDic = new Dictionary<int, int>();
            m_NewSummonMaxCountDic = new Dictionary<int, int>();

            dicTarget = new Dictionary<uint, CUnit>();

            return true;
        }

        /// <summary>
        /// Returns true only when the unit is alive, free of the four blocking states, not in the
        /// middle of a skill action, its common attack cooldown has elapsed, and ChangeTarget did
        /// not ask for a new target. The ref target may come back null.
        /// </summary>
        public virtual bool CanAttack(ref CUnit nTarget)// 返回是否要求改变目标
        {
            if (m_unit.UnitIsDead()) //当前单位是否是死亡状态 
            {
                return false;
            }

            // Any one of these states blocks the basic attack outright, before the target is
            // looked at.
            if (m_unit.Unmovable() || m_unit.UnAffect() || m_unit.Cooperate() || m_unit.Unit_Void())
            {
                return false;
            }

            if (m_unit.iActionSkilling)
            {
                return false;
            }

            // ChangeTarget runs before the cooldown test, so a void target is cleared through the
            // ref even on ticks when the cooldown is not ready yet.
            bool changeTarget = ChangeTarget(ref nTarget);

            // Cooldown value and elapsed time are read from the same initiative manager; the
            // elapsed time is scaled by 1000 before the comparison below.
            int ncd = m_unit.GetInitiativenessManager().GetCommonAtkCD();
            float ncurTime = m_unit.GetInitiativenessManager().GetAtkCurTime();
            // Example: cd 1500 and elapsed 1.2 gives 1200 < 1500, so no attack; elapsed 1.6 gives
            // 1600 >= 1500, so it attacks unless the target had to change.
            if (ncurTime * 1000 >= ncd)
            {
                // Same as !changeTarget: a ready attack is still refused on the tick when a new
                // target is needed.
                return (true && (!changeTarget));
            }

            return false;
        }

        /// <summary>
        /// Returns true when the caller has to find a new target: for a null target, or for a void
        /// target, which is also set to null through the ref so the caller stops holding it.
        /// </summary>
        public virtual bool ChangeTarget(ref CUnit nTarget)//改变目标策略
        {
            if (null == nTarget)
            {
                return true;
            }

            if (nTarget.Unit_Void())
            {
                nTarget = null;
                return true;
            }

            return false;
        }
        #region doTargetAndSkillJudge

        /// <summary>
        /// Null info gives false. Only Friendly and Opposite compare the caster's camp with
        /// CurTargetUnit's camp; Both, Self, the half-assist kind and any other value pass
        /// unchanged.
        /// </summary>
        public virtual bool CheckTargetAndSkillNocuity(BattleSequenceSkillInfo battleSequenceSkillInfo)
        {
            if (battleSequenceSkillInfo == null)
            {
                return false;
            }

            bool isCheckOk = true;
            // The stored int is cast to the Nocuity enum; values outside the enum fall to the
            // default branch and pass.
            Nocuity nocuity = (Nocuity)battleSequenceSkillInfo._nocuity;
            Impacts des = (Impacts)battleSequenceSkillInfo._destinationType;
            switch (nocuity)
            {
                case Nocuity.Friendly:
                    {
                        // Friendly needs CurTargetUnit to be non-null here, since its attribute
                        // manager is read with no null test.
                        isCheckOk = m_unit.GetAttributeManager().GetCamp() == m_unit.CurTargetUnit.GetAttributeManager().GetCamp() ? true : false;
                        break;
                    }
                case Nocuity.Opposite:
                    {
                        isCheckOk = (m_unit.GetAttributeManager().GetCamp() != m_unit.CurTargetUnit.GetAttributeManager().GetCamp() ? true : false);
                        break;
                    }
                case Nocuity.Both:
                    {
                        break;
                    }
                case Nocuity.Self:
                    {
                        break;
                    }
                case Nocuity.Opposite_Harm_Friendly_Assist_Half:
                    {
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            return isCheckOk;
        }

        /// <summary>
        /// True when the current target lies within reach on the horizontal plane. A null or void
        /// target gives false.
        /// </summary>
        public virtual bool IsInAttackDistance(bool operation = true)
        {
            if (m_unit.CurTargetUnit == null || m_unit.CurTargetUnit.Unit_Void())
            {
                return false;
            }
            // Both positions are read from the transforms on every call, so the answer follows
            // live movement.
            Vector3 myPos = m_unit.transform.position;
            Vector3 tagPos = m_unit.CurTargetUnit.transform.position;
            // With matching heights, Distance below measures only the x and z gap, so a raised or
            // lowered target is not pushed out of range.
            tagPos.y = myPos.y;//特殊处理 忽略y轴差距

            float tagdis = Vector3.Distance(myPos, tagPos);

            //敌方或我方范围
            float radius = 0;
            // Example with attack distance 3 and radii 0.5 for each unit: operation true gives 3 +
            // 0.5 + 0.5 = 4, while false gives 3.5.
            if (operation == true)
            {
                //敌方和我方一起算范围
                radius = m_unit.GetAttributeManager().GetAttackDistance() + m_unit.GetAttributeManager().GetRadius() + m_unit.CurTargetUnit.GetAttributeManager().GetRadius();
            }
            else
            {
                //只算敌方范围,无我方单位半径
                radius = m_unit.GetAttributeManager().GetAttackDistance() + m_unit.CurTargetUnit.GetAttributeManager().GetRadius();
            }

            // The test is strict greater-than, so a target exactly at the limit, such as distance
            // 4 against range 4, still counts as in range.
            if (tagdis > radius)//待检测单位超过我们的攻击距离  
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same flattened distance test as IsInAttackDistance, but the reach is the skill radius
        /// from GetSkillRadius plus both unit radii. A null or void current target gives false.
        /// </summary>
        public virtual bool IsInSkillDistance(int nSkillID)
        {
            if ((m_unit.CurTargetUnit == null) || (m_unit.CurTargetUnit.Unit_Void()))
            {
                return false;
            }


            Vector3 myPos = m_unit.transform.position;
            Vector3 tagPos = m_unit.CurTargetUnit.transform.position;
            tagPos.y = myPos.y;//特殊处理 忽略y轴差距

            float tagdis = Vector3.Distance(myPos, tagPos);

            //敌方或我方范围
            float radius = 0;
            // GetSkillRadius indexes the skill list directly, so nSkillID must be a key there.
            float skillRadius = GetSkillRadius(nSkillID);

            //我方和敌方一起算范围
            radius = skillRadius + m_unit.GetAttributeManager().GetRadius() + m_unit.CurTargetUnit.GetAttributeManager().GetRadius();

            if (tagdis > radius)//待检测单位超过我们的攻击距离  
            {
                return false;
            }

            return true;
        }
        #endregion
        #region doSkillJudge
        /// <summary>
        /// Returns the id of the highest-priority active skill usable now, or 0 when none is usable
        /// or the map is null or empty. m_unit.CurSkillId is set with each accepted candidate, so
        /// it ends equal to the result when the result is non-zero. CanUseSkillId runs once for
        /// each candidate that passes the earlier filters, and it writes the unit's target fields.
        /// </summary>
        public virtual int CanUseSkill()//得到可用的主动技能id
        {

            int ret = 0;

            if (m_skillMap == null)
            {
                return ret;
            }

            if (m_skillMap.Count < 1)
            {
                return ret;
            }

            // -1 means nothing has been accepted yet; it is raised to each accepted skill's
            // _skillPriority.
            int iPriority = -1;
            foreach (KeyValuePair<int, BattleSequenceSkillInfo> item in this.m_skillMap)
            {
                int nSkillID = item.Key;
                BattleSequenceSkillInfo battleSequenceSkillInfo = item.Value;
                // After a first pick, a later skill whose priority is not above the best so far is
                // skipped without checks. Example in enumeration order A(2), B(1), C(3): A is
                // taken, B is skipped since 2 >= 1, and C replaces A if it is usable. Ties keep
                // the earlier skill.
                if (ret != 0 &&
                     iPriority != -1 &&
                       iPriority >= battleSequenceSkillInfo._skillPriority
                    )
                {
                    continue;
                }

                // Any remaining cooldown above zero rules the skill out for this pass.
                int cdTime = m_unit.Get_Unit_CD_Time_Cur(nSkillID);
                if (cdTime > 0)
                {
                    continue;
                }

                // A unit in the cooperate state, or one that is not activated, can pick no skill
                // at all; the loop keeps running but skips every entry.
                if (m_unit.Cooperate() || !m_unit.Activate())
                {
                    continue;
                }

                // Mailed-tag skills bypass these four control states; every other skill tag is
                // blocked by any of them.
                if ((
                   m_unit.Unmovable() || m_unit.Forbidden_magic() || m_unit.UnAffect() || m_unit.UnUseSkill()
                ) && battleSequenceSkillInfo._utype != (int)SkillTag.Mailed)
                {
                    continue;
                }

                // Condition rules such as death trigger, counters, HP thresholds and summon caps
                // come from CheckSkillCondition. It also rebuilds the summon scratch maps.
                if (!CheckSkillCondition(battleSequenceSkillInfo, nSkillID))
                {
                    continue;
                }

                // A skill with any move type other than NoMove is refused while the unit's binding
                // flag is set.
                if (IsHaveMoveType(nSkillID) && m_unit.GetAttributeManager().GetBinding())
                {
                    continue;
                }

                bool isCooperate = IsCooperateType(nSkillID);
                bool isZoarium = IsZoariumType(nSkillID);
                // Cooperation and zoarium skills need at least this many fetter partners, counted
                // in m_CooperateDic.
                int cooperateCount = 2; //需要两个单位参与合击
                // m_CooperateDic is shared scratch. It is cleared and refilled from the troop's
                // UnitsMap for the unit's fetter value on every candidate, even for skills that
                // are neither cooperate nor zoarium.
                m_CooperateDic.Clear();
                bool checkRet = BattleToolkits.FindUnit_With_Fetter(ref m_CooperateDic, m_unit.GetAttributeManager().GetTroop().UnitsMap, m_unit.GetAttributeManager().GetFetter(), false);

                // Too few partners found skips only the cooperate and zoarium skills; other skills
                // go on.
                if (isCooperate || isZoarium)
                {
                    if (m_CooperateDic.Count < cooperateCount)
                    {
                        continue;
                    }
                }

                // With enough partners, one dead partner is enough to reject the skill.
                if (isCooperate || isZoarium)
                {
                    if (m_CooperateDic.Count >= cooperateCount)
                    {
                        bool isCheckOk = true;

                        for (Dictionary<uint, CUnit>.Enumerator itor = m_CooperateDic.GetEnumerator(); itor.MoveNext();)
                        {
                            CUnit fettedUnit = itor.Current.Value;
                            if (fettedUnit.UnitIsDead())
                            {
                                isCheckOk = false; //合击目标中有死亡单位
                                break;
                            }
                        }

                        if (!isCheckOk)
                        {
                            continue;
                        }
                    }
                }

                // The final gate; it repeats cooldown and state checks, then tries to find a
                // target that fits the skill's nocuity and destination type.
                bool isCanUseSkill = CanUseSkillId(nSkillID);
                if (isCanUseSkill)
                {
                    m_unit.CurSkillId = nSkillID;
                    ret = nSkillID;
                   
                    // Accepted skills always beat iPriority, because of the skip rule above, so
                    // this keeps the best priority for the next comparisons.
                    if (iPriority < battleSequenceSkillInfo._skillPriority)
                    {
                        iPriority = battleSequenceSkillInfo._skillPriority;
                    }
                }

            }

            return ret;
        }

        /// <summary>
        /// Same selection as CanUseSkill, restricted to skills tagged Mailed, so these can be
        /// chosen while the unit is under the control states that block normal skills. Returns 0
        /// when none qualifies or the map is null or empty, and sets CurSkillId and target fields
        /// the same way.
        /// </summary>
        public virtual int CanUseForciblySkill()//得到可用的强制技能id
        {

            int ret = 0;

            if (m_skillMap == null)
            {
                return ret;
            }

            if (m_skillMap.Count < 1)
            {
                return ret;
            }

            int iPriority = -1;
            foreach (KeyValuePair<int, BattleSequenceSkillInfo> item in m_skillMap)
            {
                int nSkillID = item.Key;
                BattleSequenceSkillInfo battleSequenceSkillInfo = item.Value;
                // Every non-Mailed skill is dropped first, before the priority and cooldown
                // checks.
                if ((int)SkillTag.Mailed != battleSequenceSkillInfo._utype)
                {
                    continue;
                }

                // Same priority skip as CanUseSkill: later skills need a strictly higher
                // _skillPriority to replace an earlier pick.
                if (ret != 0 &&
                     iPriority != -1 &&
                       iPriority >= battleSequenceSkillInfo._skillPriority
                    )
                {
                    continue;
                }

                int cdTime = m_unit.Get_Unit_CD_Time_Cur(nSkillID);
                if (cdTime > 0)
                {
                    continue;
                }

                if (m_unit.Cooperate() || !m_unit.Activate())
                {
                    continue;
                }

                if ((
                   m_unit.Unmovable() || m_unit.Forbidden_magic() || m_unit.UnAffect() || m_unit.UnUseSkill()
                ) && battleSequenceSkillInfo._utype != (int)SkillTag.Mailed)
                {
                    continue;
                }

                // Here the binding test comes before CheckSkillCondition, the reverse of
                // CanUseSkill, so a bound unit skips the condition checks for moving skills.
                if (IsHaveMoveType(nSkillID) && m_unit.GetAttributeManager().GetBinding())
                {
                    // A log line is written each time a moving Mailed skill is refused for
                    // binding.
                    Debug.Log("IsHaveMoveType and isBinding");
                    continue;
                }

                if (!CheckSkillCondition(battleSequenceSkillInfo, nSkillID))
                {
                    continue;
                }

                bool isCooperate = IsCooperateType(nSkillID);
                bool isZoarium = IsZoariumType(nSkillID);
                int cooperateCount = 2; //需要两个单位参与合击
                // The fetter partner lookup repeats for each candidate, as in CanUseSkill, and
                // overwrites m_CooperateDic.
                m_CooperateDic.Clear();
                bool checkRet = BattleToolkits.FindUnit_With_Fetter(ref m_CooperateDic, m_unit.GetAttributeManager().GetTroop().UnitsMap, m_unit.GetAttributeManager().GetFetter(), false);

                if (isCooperate || isZoarium)
                {
                    if (m_CooperateDic.Count < cooperateCount)
                    {
                        continue;
                    }
                }

                if (isCooperate || isZoarium)
                {
                    if (m_CooperateDic.Count >= cooperateCount)
                    {
                        bool isCheckOk = true;

                        for (Dictionary<uint, CUnit>.Enumerator itor = m_CooperateDic.GetEnumerator(); itor.MoveNext();)
                        {
                            CUnit fettedUnit = itor.Current.Value;
                            if (fettedUnit.UnitIsDead())
                            {
                                isCheckOk = false; //合击目标中有死亡单位
                                break;
                            }
                        }

                        if (!isCheckOk)
                        {
                            continue;
                        }
                    }
                }

                // A candidate that passes here becomes the result; CanUseSkillId may already have
                // changed the target fields.
                if (CanUseSkillId(nSkillID))
                {
                    m_unit.CurSkillId = nSkillID;
                    ret = nSkillID;
                    if (iPriority < battleSequenceSkillInfo._skillPriority)
                    {
                        iPriority = battleSequenceSkillInfo._skillPriority;
                    }
                }

            }

            return ret;
        }

        /// <summary>
        /// Returns false as soon as one configured condition fails. The counter and HP checks each
        /// apply only when the skill's _conditionType matches that kind, while the summon cap check
        /// is run for every skill id.
        /// </summary>
        public virtual bool CheckSkillCondition(BattleSequenceSkillInfo skillInfo, int skillId)//技能条件检测
        {
            // Death-trigger skills are usable only after the unit has died and while their _enable
            // flag is set.
            if (IsDeathTrigger(skillId))
            {
                if (!m_unit.UnitIsDead() || !skillInfo._enable)
                {
                    return false;
                }
            }

            if (IsSkillCountType(skillId))
            {
                // A threshold of 0 or below turns this check off. Example: threshold 3 with the
                // unit's skill frequency at 2 fails; at 3 it passes.
                int skillFrequency = skillInfo._skillFrequency;
                if (skillFrequency > 0)
                {
                    if (m_unit.GetAttributeManager().GetSkillFrequency() < skillFrequency)
                    {
                        return false;
                    }
                }
            }

            if (IsAttackCountType(skillId))
            {
                // Same rule as the skill count, using the unit's attack count: the skill waits
                // until that count reaches _atkFrequency.
                int atkFrequency = skillInfo._atkFrequency;
                if (atkFrequency > 0)
                {
                    if (m_unit.GetAttributeManager().GetAttackCount() < atkFrequency)
                    {
                        return false;
                    }
                }
            }

            if (IsDefenceCountType(skillId))
            {
                // The defence counter is compared with GetHarm_Phy; a threshold of 0 or below is
                // ignored.
                int defFrequency = skillInfo._defFrequency;
                if (defFrequency > 0)
                {
                    if (m_unit.GetAttributeManager().GetHarm_Phy() < defFrequency)
                    {
                        return false;
                    }
                }
            }

            // For this condition type, the skill's _enable flag must be set.
            if (IsLimitOneType(skillId) && !skillInfo._enable)
            {
                return false;
            }

            if (IsHpChangeSelf(skillId))
            {
                // _hpChange is a percentage. Example: _hpChange -30 and max HP 1000 need at least
                // 300 HP lost; at current HP 800 only 200 is lost, so 300 > 200 fails, while
                // current HP 650 (350 lost) passes. A positive _hpChange makes the left side
                // negative, so this check passes.
                float thresholdHpScale = skillInfo._hpChange;
                thresholdHpScale = thresholdHpScale / 100.0f; //转换为比率
                int fullHp = m_unit.GetAttributeManager().GetMaxHp();
                if (m_unit.GetAttributeManager().GetMaxHp() * -thresholdHpScale >
                      (fullHp - m_unit.GetAttributeManager().GetCurHp()))
                {
                    return false;
                }
            }

            if (IsHpReduceRate(skillId))
            {
                // Same percentage rule, compared with the negated GetHpReduce. Example: _hpChange
                // -20 and max HP 1000 pass only once -GetHpReduce() reaches 200, that is when
                // GetHpReduce() is -200 or lower.
                float thresholdHpScale = skillInfo._hpChange;
                thresholdHpScale = thresholdHpScale / 100.0f; //转换为比率
                int fullHp = m_unit.GetAttributeManager().GetMaxHp();
                if (m_unit.GetAttributeManager().GetMaxHp() * -thresholdHpScale >
                      -m_unit.GetAttributeManager().GetHpReduce())
                {
                    return false;
                }
            }

            // Runs for every skill; non-summon skills pass. It returns false only when the map or
            // scratch dictionaries are null, or when the summon caps would be exceeded.
            if (!IsSummonAndMaxCount(skillId))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Decides whether one skill can be cast now and, through the nocuity-specific helper,
        /// chooses its target. The cooldown and state checks repeat those of the selection loops,
        /// so it also works when called alone. Nocuity values other than Opposite, Friendly and
        /// Both return false.
        /// </summary>
        public virtual bool CanUseSkillId(int _skillId)//检查是否可以使用该技能
        {
            bool ret = false;

            int cdTime = m_unit.Get_Unit_CD_Time_Cur(_skillId);
            if (cdTime > 0)
            {
                return false;
            }

            // The skill is read straight from Skill_Unit_List by indexer, so _skillId must be a
            // key there. The cast is to Nocuity_Sequence, not to the Nocuity enum used by
            // CheckTargetAndSkillNocuity.
            Nocuity_Sequence nocuity = (Nocuity_Sequence)m_unit.Skill_Unit_List()[_skillId]._nocuity;

            if (m_unit.Cooperate() || !m_unit.Activate())// 如果被诅咒也不能用技能
            {
                return false; //单位解除激活状态不能使用技能 ，合击式技能需要满足合击单位条件
            }

            // Same exemption as in the loops: only Mailed skills ignore these four control states.
            if ((
            m_unit.Unmovable() || m_unit.Forbidden_magic() || m_unit.UnAffect() || m_unit.UnUseSkill()
            ) && m_unit.Skill_Unit_List()[_skillId]._utype !=  (int)SkillTag.Mailed)
            {
                return false;
            }

            // The helpers chosen here write CurTargetUnit or m_curTargetPos on the unit, so the
            // result of this call has side effects on targeting.
            switch (nocuity)//处理特定条件主动技能的释放
            {
                case Nocuity_Sequence.Opposite:
                    {
                        ret = CanUseSkillId_Opposite(_skillId);   
                        break;
                    }
                case Nocuity_Sequence.Friendly:
                    {
                        ret = CanUseSkillId_Friendly(_skillId);
                        break;
                    }
                case Nocuity_Sequence.Both:
                    {
                        ret = CanUseSkillId_Both(_skillId);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

            return ret;
        }


        /// <summary>
        /// Handles skills aimed at the opposing side. Each destination type sets CurTargetUnit,
        /// m_curTargetPos or both, and returns whether a target was settled. Friend and any
        /// unlisted type return false and change nothing.
        /// </summary>
        public virtual bool CanUseSkillId_Opposite(int _skillId)//检查是否可以使用该技能 检查目标单位与本单位阵营
        {
            bool ret = false;
            // This indexer runs before any ContainsKey test below, so the id must already be in
            // the skill list at this point.
            DesType destinationType = (DesType)m_unit.Skill_Unit_List()[_skillId]._destinationType;
            switch (destinationType)
            {
                case DesType.All:
                    {
                        ret = true;
                        break;
                    }
                case DesType.Self:
                    {
                        // Self-targeting skills point the current target back at the caster.
                        m_unit.CurTargetUnit = m_unit;
                        ret = true;
                        break;
                    }
                case DesType.Friend:
                    {
                        break;
                    }
                case DesType.Friend_Troop_Center:
                    {
                        if (!m_unit.Skill_Unit_List().ContainsKey(_skillId))
                        {
                            break;
                        }

                        // The skill aims at the caster's own troop center. CurTargetUnit is
                        // cleared so the position is used, and the height is taken from the
                        // caster.
                        Vector3 centerPos = m_unit.GetAttributeManager().GetTroop().GetTroopPosition_Center();
                        m_unit.CurTargetUnit = null;
                        m_unit.m_curTargetPos.x = centerPos.x;
                        m_unit.m_curTargetPos.z = centerPos.z;
                        m_unit.m_curTargetPos.y = m_unit.transform.position.y;
                        ret = true;
                        break;
                    }
                case DesType.Opposite_Troop_Max_Amount_Unit_Max_Hp:
                    {
                        // Enemy camp: camp 1 maps to 2 and any other camp maps to 1, so camp 2
                        // maps to 1 and so does camp 3.
                        int tagCamp = m_unit.GetAttributeManager().GetCamp() == 1 ? 2 : 1;
                        uint tagTrooID = 0;
                        // Looks up the enemy troop with the largest amount; tagTrooID is 0 when
                        // the helper reports no troop.
                        BattleToolkits.Demanded_Troop_Max_Amount(out tagTrooID, tagCamp, m_unit.BFLogic.TroopObjDic, null);
                        // For a uint, <= 0 means exactly 0; the fallback picks a random enemy-camp
                        // unit, and ret is set true whatever unit that pick leaves.
                        if (tagTrooID <= 0)
                        {
                            CUnit resultUnit = null;
                            BattleToolkits.Demanded_Troop_Camp_Random_Unit(ref resultUnit, tagCamp, m_unit.BFLogic.TroopObjDic);
                            m_unit.CurTargetUnit = resultUnit;
                            ret = true;
                        }
                        else if (m_unit.BFLogic.TroopObjDic.ContainsKey(tagTrooID))
                        {
                            CTroop tagTroop = m_unit.BFLogic.TroopObjDic[tagTrooID];
                            // If this lookup in the chosen troop yields no unit, a random
                            // enemy-camp unit is used instead, again with ret true.
                            CUnit resultUnit = BattleToolkits.FindUnit_With_Hp(tagTroop.UnitsMap, 0);
                            if (resultUnit != null)
                            {
                                m_unit.CurTargetUnit = resultUnit;
                                ret = true;
                            }
                            else
                            {
                                CUnit casualUnit = null;
                                BattleToolkits.Demanded_Troop_Camp_Random_Unit(ref casualUnit, tagCamp, m_unit.BFLogic.TroopObjDic);
                                m_unit.CurTargetUnit = casualUnit;
                                ret = true;
                            }
                        }
                        break;
                    }
                // Both destination types share one finder, and the destination type is passed
                // through. The search range is the caster's radius plus the skill radius, and the
                // target count comes from _destinationCount.
                case DesType.Enemy:
                case DesType.Opposite_Troop_Unit_Require_Leader:
                    {
                        if (!m_unit.Skill_Unit_List().ContainsKey(_skillId))
                        {
                            break;
                        }

                        int destinationCount = m_unit.Skill_Unit_List()[_skillId]._destinationCount;
                        // GetSkillRadius swaps any radius above 9000 for the caster's attack
                        // distance.
                        float radius = GetSkillRadius(_skillId);
                        int rect = m_unit.Skill_Unit_List()[_skillId]._rect;
                        int tagCamp = m_unit.GetAttributeManager().GetCamp() == 1 ? 2 : 1;

                        // The Unity object truth test below treats a null or destroyed unit as not
                        // found, which leaves ret false.
                        CUnit dirUnit = m_unit.FindSkillTarget(_skillId, m_unit.GetAttributeManager().GetRadius() + radius, destinationType, tagCamp, destinationCount);
                        if (dirUnit)
                        {
                            m_unit.CurTargetUnit = dirUnit;
                            ret = true;
                        }
                        break;
                    }
                case DesType.Opposite_Troop_Unit_Require_LittleArmor:
                    {
                        if (!m_unit.Skill_Unit_List().ContainsKey(_skillId))
                        {
                            break;
                        }

                        float radius = GetSkillRadius(_skillId);
                        int rect = m_unit.Skill_Unit_List()[_skillId]._rect;
                        int tagCamp = m_unit.GetAttributeManager().GetCamp() == 1 ? 2 : 1;

                        // The same finder asks for a single target here.
                        CUnit dirUnit = m_unit.FindSkillTarget(_skillId, m_unit.GetAttributeManager().GetRadius() + radius, destinationType, tagCamp, 1);//朝目标单位方向发射
                        if (dirUnit)
                        {
                            m_unit.CurTargetUnit = dirUnit;
                            ret = true;
                        }
                        break;
                    }
                case DesType.Enemy_LittleArmor_Leader:
                    {
                        if (!m_unit.Skill_Unit_List().ContainsKey(_skillId))
                        {
                            break;
                        }

                        float radius = GetSkillRadius(_skillId);
                        int rect = m_unit.Skill_Unit_List()[_skillId]._rect;
                        int tagCamp = m_unit.GetAttributeManager().GetCamp() == 1 ? 2 : 1;

                        // Same single-target search, with the finder's extra boolean argument set
                        // to true.
                        CUnit dirUnit = m_unit.FindSkillTarget(_skillId, m_unit.GetAttributeManager().GetRadius() + radius, destinationType, tagCamp, 1, true);
                        if (dirUnit)
                        {
                            m_unit.CurTargetUnit = dirUnit;
                            ret = true;
                        }
                        break;
                    }
                // Walks the caster's harm records, keyed by unit id, and targets the living unit
                // whose recorded value is lowest. Example: {A:50, B:20, C:80} picks B. Ties keep
                // the entry met first.
                case DesType.Enemy_MaxHarmer:
                    {
                        if (!m_unit.Skill_Unit_List().ContainsKey(_skillId))
                        {
                            break;
                        }

                        CUnit Maxiinjured = null;
                        int harm = 0;
                        foreach (KeyValuePair<uint, int> pair in m_unit.GetAttributeManager().GetHarmValueDic())
                        {
                            // Entries whose id resolves to no unit or to a dead unit are skipped.
                            // If the caster itself is void, every entry is skipped and ret stays
                            // false.
                            if (null == m_unit.BFLogic.FindUnit_By_ID(pair.Key) || m_unit.BFLogic.FindUnit_By_ID(pair.Key).UnitIsDead() || m_unit.Unit_Void())
                            {
                                continue;
                            }                            

                            if (null == Maxiinjured)
                            {        
                                Maxiinjured = m_unit.BFLogic.FindUnit_By_ID(pair.Key);
                                harm = pair.Value;
                                continue;
                            }                            
                            // Strict less-than, so an equal later value does not replace the
                            // current choice.
                            if (pair.Value < harm)
                            {                             
                                Maxiinjured = m_unit.BFLogic.FindUnit_By_ID(pair.Key);//替换最小值
                                harm = pair.Value;
                            }
                        }              
                        // Leaves ret false when the records are empty or no recorded unit is
                        // alive.
                        if (Maxiinjured)
                        {
                            m_unit.CurTargetUnit = Maxiinjured;
                            ret = true;
                        }
                        break;
                    }
                // Finds one enemy, then places the aim point at skill-radius distance from the
                // caster along the line toward that enemy on the x-z plane.
                case DesType.Enemy_DIR:
                    {
                        if (!m_unit.Skill_Unit_List().ContainsKey(_skillId))
                        {
                            break;
                        }

                        float radius = GetSkillRadius(_skillId);//获取技能半径
                        int rect = m_unit.Skill_Unit_List()[_skillId]._rect;//获取技能覆盖率
                        int tagCamp = m_unit.GetAttributeManager().GetCamp() == 1 ? 2 : 1;

                        CUnit dirUnit = m_unit.FindSkillTarget(_skillId, m_unit.GetAttributeManager().GetRadius() + radius, destinationType, tagCamp, 1);//朝目标单位方向发射
                        if (dirUnit)
                        {
                            m_unit.CurTargetUnit = dirUnit;//找到对方单位

                            // x and y hold the x and z offsets from the caster to the target.
                            float x, y;
                            x = m_unit.CurTargetUnit.transform.position.x - m_unit.transform.position.x;//带入计算公式
                            y = m_unit.CurTargetUnit.transform.position.z - m_unit.transform.position.z;
                            // Example: caster at (0,0), target at (3,4), radius 10: length 5, so
                            // the point is (0 + 3*10/5, 0 + 4*10/5) = (6,8). When both units share
                            // x and z, the divisor is zero and the float result is NaN. The
                            // point's y is not set here.
                            m_unit.m_curTargetPos.x = m_unit.transform.position.x + x * radius / Mathf.Sqrt(x * x + y * y);
                            m_unit.m_curTargetPos.z = m_unit.transform.position.z + y * radius / Mathf.Sqrt(x * x + y * y);
                            ret = true;
                        }
                        break;
                    }
                // Two passes over the units gathered around the caster. The first takes the
                // lowest-HP enemy with a leader value above zero; only if none is found does the
                // second take the lowest-HP enemy of any kind.
                case DesType.Opposite_MinimumHp_Unit_Require_Leader:
                    {
                        if (!m_unit.Skill_Unit_List().ContainsKey(_skillId))
                        {
                            break;
                        }

                        float radius = GetSkillRadius(_skillId);//获取技能半径
                        int rect = m_unit.Skill_Unit_List()[_skillId]._rect;//获取技能覆盖率
                        CollectionAnchors _type = (CollectionAnchors)m_unit.Skill_Unit_List()[_skillId]._collectionAnchors;

                        // dicTarget is a buffer shared by several cases; it must be cleared before
                        // GetDestinationObjects adds to it.
                        dicTarget.Clear();

                        // Enemy camp by the same rule: camp 1 maps to 2, and every other camp maps
                        // to 1.
                        int tagCamp = 0;
                        tagCamp = m_unit.GetAttributeManager().GetCamp() == 1 ? 2 : 1;
                        //获取目标 
                        m_unit.m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(
                            m_unit.transform.position, rect, m_unit.GetAttributeManager().GetRadius() + radius,
                            ref dicTarget, m_unit.gameObject, tagCamp, 0, _type);

                        // Example: enemies with HP 300 and leader 0, and HP 500 and leader 1, give
                        // the 500 HP unit in the first pass, since the second pass is skipped once
                        // ret is true.
                        int curHp = 0;
                        int camp = 0;
                        int leader = 0;
                        int minHp = int.MaxValue;
                        
                        foreach (var item in dicTarget)
                        {                            
                            CUnit myUnit = item.Value;
                            curHp = myUnit.GetAttributeManager().GetCurHp();
                            camp = myUnit.GetAttributeManager().GetCamp();
                            leader = myUnit.GetAttributeManager().GetLeader();
                            // The camp test is repeated here, so units of the caster's own camp
                            // are never taken even if the gathering returns them.
                            if (curHp < minHp && camp != m_unit.GetAttributeManager().GetCamp() && leader > 0)
                            {
                                m_unit.CurTargetUnit = myUnit;   
                                minHp = curHp;
                                ret = true;
                            }
                        }
                        // The reset lets the fallback pass start a fresh minimum search after the
                        // first pass.
                        minHp = int.MaxValue;
                        if (!ret)
                        {
                            foreach (var item in dicTarget)
                            {
                                CUnit myUnit = item.Value;
                                curHp = myUnit.GetAttributeManager().GetCurHp();
                                camp = myUnit.GetAttributeManager().GetCamp();
                                if (curHp < minHp && camp != m_unit.GetAttributeManager().GetCamp())
                                {
                                    m_unit.CurTargetUnit = myUnit;
                                    minHp = curHp;
                                    ret = true;
                                }
                            }
                        }
                        break;
                    }
                // A single pass that picks the lowest current HP among opposing units in the
                // gathered area. Ties keep the first unit met, and an empty area leaves ret false.
                case DesType.Enemy_MinHp:
                    {
                        if (!m_unit.Skill_Unit_List().ContainsKey(_skillId))
                        {
                            break;
                        }

                        float radius = GetSkillRadius(_skillId);//获取技能半径
                        int rect = m_unit.Skill_Unit_List()[_skillId]._rect;//获取技能覆盖率
                        CollectionAnchors _type = (CollectionAnchors)m_unit.Skill_Unit_List()[_skillId]._collectionAnchors;

                        // The shared buffer is cleared before it is refilled, as in the other area
                        // cases.
                        dicTarget.Clear();

                        int tagCamp = 0;
                        tagCamp = m_unit.GetAttributeManager().GetCamp() == 1 ? 2 : 1;
                        //获取目标 
                        m_unit.m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(
                            m_unit.transform.position, rect, m_unit.GetAttributeManager().GetRadius() + radius,
                            ref dicTarget, m_unit.gameObject, tagCamp, 0, _type);

                        int curHp = 0;
                        int camp = 0;
                        int minHp = int.MaxValue;                   
                        foreach (var item in dicTarget)
                        {
                            CUnit myUnit = item.Value;
                            curHp = myUnit.GetAttributeManager().GetCurHp();
                            camp = myUnit.GetAttributeManager().GetCamp();
                            if (curHp < minHp && camp != m_unit.GetAttributeManager().GetCamp())
                            {
                                m_unit.CurTargetUnit = myUnit;
                                minHp = curHp;
                                ret = true;
                            }
                        }                       
                        break;
                    }
                // The search radius here is the skill radius alone, without the caster's radius
                // added. The first opposing unit with numbering 4 or 5 is preferred; otherwise the
                // first opposing unit found is taken.
                case DesType.Enemy_Dis:
                    {
                        if (!m_unit.Skill_Unit_List().ContainsKey(_skillId))
                        {
                            break;
                        }

                        float radius = GetSkillRadius(_skillId);//获取技能半径
                        int rect = m_unit.Skill_Unit_List()[_skillId]._rect;//获取技能覆盖率
                        CollectionAnchors _type = (CollectionAnchors)m_unit.Skill_Unit_List()[_skillId]._collectionAnchors;

                        dicTarget.Clear();

                        int tagCamp = 0;
                        tagCamp = m_unit.GetAttributeManager().GetCamp() == 1 ? 2 : 1;
                        //获取目标 
                        m_unit.m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(
                            m_unit.transform.position, rect, radius,
                            ref dicTarget, m_unit.gameObject, tagCamp, 0, _type);

                        // The choice depends on dictionary enumeration order, since both passes
                        // break on the first match.
                        foreach (KeyValuePair<uint, CUnit> unitPair in dicTarget)
                        {
                            CUnit myUnit = unitPair.Value;
                            if (myUnit.GetAttributeManager().GetNumbering() == 4 || myUnit.GetAttributeManager().GetNumbering() == 5)
                            {
                                if (myUnit.GetAttributeManager().GetCamp() != m_unit.GetAttributeManager().GetCamp())
                                {
                                    m_unit.CurTargetUnit = myUnit;
                                    ret = true;
                                    break;
                                }
                            }
                        }
                        // The fallback runs only when no numbered enemy matched in the first pass.
                        if(!ret)
                        {
                            foreach (KeyValuePair<uint, CUnit> unitPair in dicTarget)
                            {
                                CUnit myUnit = unitPair.Value;
                                if (myUnit.GetAttributeManager().GetCamp() != m_unit.GetAttributeManager().GetCamp())
                                {
                                    m_unit.CurTargetUnit = myUnit;
                                    ret = true;
                                    break;
                                }
                            }
                        }
                        break;
                    }

                // Targets the caster's own side within the skill radius alone. The first same-camp
                // unit with numbering 2 is preferred; otherwise the first same-camp unit is taken.
                case DesType.Friend_Defensive_Troop:
                    {
                        if (!m_unit.Skill_Unit_List().ContainsKey(_skillId))
                        {
                            break;
                        }

                        float radius = GetSkillRadius(_skillId);//获取技能半径
                        int rect = m_unit.Skill_Unit_List()[_skillId]._rect;//获取技能覆盖率
                        CollectionAnchors _type = (CollectionAnchors)m_unit.Skill_Unit_List()[_skillId]._collectionAnchors;

                        dicTarget.Clear();

                        // This mapping keeps camp 1 as 1 and turns any other camp into 2, so it is
                        // the caster's own camp for camps 1 and 2.
                        int tagCamp = 0;
                        //得到友方阵营
                        tagCamp =  m_unit.GetAttributeManager().GetCamp() == 1 ? 1 : 2;
                        //获取目标 
                        m_unit.m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(
                            m_unit.transform.position, rect, radius,
                            ref dicTarget, m_unit.gameObject, tagCamp, 0, _type);

                        foreach (KeyValuePair<uint, CUnit> unitPair in dicTarget)
                        {
                            CUnit myUnit = unitPair.Value;
                            if (myUnit.GetAttributeManager().GetNumbering() == 2 && myUnit.GetAttributeManager().GetCamp() == m_unit.GetAttributeManager().GetCamp())
                            {
                                m_unit.CurTargetUnit = myUnit;
                                ret = true;
                                break;
                            }
                        }
                        // Fallback to any same-camp unit in the area when none has numbering 2.
                        if (!ret)
                        {
                            foreach (KeyValuePair<uint, CUnit> unitPair in dicTarget)
                            {
                                CUnit myUnit = unitPair.Value;
                                if (myUnit.GetAttributeManager().GetCamp() == m_unit.GetAttributeManager().GetCamp())
                                {
                                    m_unit.CurTargetUnit = myUnit;
                                    ret = true;
                                    break;
                                }
                            }
                        }
                        break;
                    }
                case DesType.Enemy_Farthest_Troop://最远的敌方整编单位
                    {
                        if (!m_unit.Skill_Unit_List().ContainsKey(_skillId))
                        {
                            break;
                        }

                        // The farthest enemy troop is chosen from the whole battlefield unit map,
                        // measured against the caster.
                        Dictionary<uint, CUnit> battleUnitMap = m_unit.m_battleManager.GetBattlefieldLodgic().GetBattleUnitMap();

                        uint _destinationID = 0;
                        BattleToolkits.Demanded_Farthest_Troop(out _destinationID, battleUnitMap, m_unit);

                        // ret is set true once the troop id exists, whatever unit the leader-first
                        // farthest search returns.
                        if (m_unit.m_battleManager.GetBattlefieldLodgic().TroopObjDic.ContainsKey(_destinationID))
                        {
                            m_unit.CurTargetUnit = BattleToolkits.FindUnit_Farthest_Priority_leader( m_unit.m_battleManager.GetBattlefieldLodgic().TroopObjDic[_destinationID].UnitsMap, m_unit);
                            ret = true;
                        }
                        break;
                    }
                case DesType.Enemy_MaxATK_Troop://最高攻击的整编单位
                    {
                        if (!m_unit.Skill_Unit_List().ContainsKey(_skillId))
                        {
                            break;
                        }

                        //得到敌方阵营
                        int tagCamp = m_unit.GetAttributeManager().GetCamp() == 1 ? 2 : 1;
                        // Enemy camp is derived as in the other cases; the max-attack lookup scans
                        // TroopObjDic for that camp.
                        uint _destinationID = 0;
                        BattleToolkits.Demanded_Troop_Max_Atk(out _destinationID, tagCamp, m_unit.m_battleManager.GetBattlefieldLodgic().TroopObjDic);

                        if (m_unit.m_battleManager.GetBattlefieldLodgic().TroopObjDic.ContainsKey(_destinationID))
                        {
                            Dictionary<uint, CUnit> _destinationUnits = m_unit.m_battleManager.GetBattlefieldLodgic().TroopObjDic[_destinationID].UnitsMap;

                            //对获取到的单位列表进行存活单位过滤，随机返回过滤后的单位
                            CUnit casualtyUnit = BattleToolkits.FindAnyActiveUnitByTroop(_destinationUnits);
                            // Only a non-null pick counts, so a troop with no active units leaves
                            // ret false.
                            if (casualtyUnit != null)
                            {
                                m_unit.CurTargetUnit = casualtyUnit;
                                ret = true;
                            }
                        }
                        break;
                    }
                case DesType.Enemy_SecondATK_Troop://最高攻击的整编单位的次高攻击整编组
                    {
                        if (!m_unit.Skill_Unit_List().ContainsKey(_skillId))
                        {
                            break;
                        }

                        //得到敌方阵营
                        int tagCamp = m_unit.GetAttributeManager().GetCamp() == 1 ? 2 : 1;
                        // First call finds the top-attack enemy troop; that id is then passed to
                        // the second call below.
                        uint _destinationID = 0;
                        BattleToolkits.Demanded_Troop_Max_Atk(out _destinationID, tagCamp, m_unit.m_battleManager.GetBattlefieldLodgic().TroopObjDic);

                        if (m_unit.m_battleManager.GetBattlefieldLodgic().TroopObjDic.ContainsKey(_destinationID))
                        {
                            // Both the first and the second troop ids must be present in
                            // TroopObjDic before any unit is chosen.
                            uint _destinationDupICateID = 0;
                            
                            //获取敌方最高攻击的整编组后，再取出次高攻击的整编组
                            BattleToolkits.Demanded_Troop_Max_Atk(out _destinationDupICateID, tagCamp, m_unit.m_battleManager.GetBattlefieldLodgic().TroopObjDic, null, _destinationID);
                            if (m_unit.m_battleManager.GetBattlefieldLodgic().TroopObjDic.ContainsKey(_destinationDupICateID))
                            {
                                //选择的整编
                                Dictionary<uint, CUnit> _destinationUnits = m_unit.m_battleManager.GetBattlefieldLodgic().TroopObjDic[_destinationDupICateID].UnitsMap;

                                //对获取到的单位列表进行存活单位过滤，随机返回过滤后的单位
                                CUnit casualtyUnit = BattleToolkits.FindAnyActiveUnitByTroop(_destinationUnits);
                                if (casualtyUnit != null)
                                {
                                    m_unit.CurTargetUnit = casualtyUnit;
                                    ret = true;
                                }
                            }
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

            return ret;
        }

        /// <summary>
        /// Handles skills with friendly nocuity. Self and Friend succeed without writing any
        /// target. Troop center aims at the caster's own troop center, and the enemy-typed
        /// destinations still search the opposing camp.
        /// </summary>
        public virtual bool CanUseSkillId_Friendly(int _skillId)//检查是否可以使用该技能 检查目标单位与本单位阵营
        {
            bool ret = false;
            DesType destinationType = (DesType)m_unit.Skill_Unit_List()[_skillId]._destinationType;
            switch (destinationType)
            {
                case DesType.Self:
                    {
                        ret = true;
                        break;
                    }
                case DesType.Friend_Troop_Center:
                    {
                        if (!m_unit.Skill_Unit_List().ContainsKey(_skillId))
                        {
                            break;
                        }

                        // Same troop-center aim as the Opposite branch: the unit target is cleared
                        // and the caster's height is kept.
                        Vector3 centerPos = m_unit.GetAttributeManager().GetTroop().GetTroopPosition_Center();
                        m_unit.CurTargetUnit = null;
                        m_unit.m_curTargetPos.x = centerPos.x;
                        m_unit.m_curTargetPos.z = centerPos.z;
                        m_unit.m_curTargetPos.y = m_unit.transform.position.y;
                        ret = true;
                        break;
                    }
                case DesType.Friend:
                    {
                        ret = true;
                        break;
                    }
                case DesType.Enemy:
                case DesType.Opposite_Troop_Unit_Require_Leader:
                    {
                        if (!m_unit.Skill_Unit_List().ContainsKey(_skillId))
                        {
                            break;
                        }

                        // Target count, radius and finder call are the same as in the Opposite
                        // branch, so the result is the same for these destination types.
                        int destinationCount = m_unit.Skill_Unit_List()[_skillId]._destinationCount;
                        float radius = GetSkillRadius(_skillId);
                        int rect = m_unit.Skill_Unit_List()[_skillId]._rect;

                        //获取敌方阵营
                        int tagCamp = m_unit.GetAttributeManager().GetCamp() == 1 ? 2 : 1;

                        
                        // Search range is the caster's radius plus the skill radius; a missing or
                        // destroyed unit leaves ret false.
                        CUnit dirUnit = m_unit.FindSkillTarget(_skillId, m_unit.GetAttributeManager().GetRadius() + radius, destinationType, tagCamp, destinationCount);
                        if (dirUnit)
                        {
                            m_unit.CurTargetUnit = dirUnit;
                            ret = true;
                        }
                        break;
                    }

                case DesType.Opposite_Troop_Unit_Require_LittleArmor:
                    {
                        if (!m_unit.Skill_Unit_List().ContainsKey(_skillId))
                        {
                            break;
                        }

                        float radius = GetSkillRadius(_skillId);
                        int rect = m_unit.Skill_Unit_List()[_skillId]._rect;

                        //获取敌方阵营
                        int tagCamp = m_unit.GetAttributeManager().GetCamp() == 1 ? 2 : 1;

                        // Single-target search, as in the Opposite branch.
                        CUnit dirUnit = m_unit.FindSkillTarget(_skillId, m_unit.GetAttributeManager().GetRadius() + radius, destinationType, tagCamp, 1);
                        if (dirUnit)
                        {
                            m_unit.CurTargetUnit = dirUnit;
                            ret = true;
                        }
                        break;
                    }

                case DesType.Enemy_LittleArmor_Leader:
                    {
                        if (!m_unit.Skill_Unit_List().ContainsKey(_skillId))
                        {
                            break;
                        }

                        float radius = GetSkillRadius(_skillId);
                        int rect = m_unit.Skill_Unit_List()[_skillId]._rect;

                        //获取敌方阵营
                        int tagCamp = m_unit.GetAttributeManager().GetCamp() == 1 ? 2 : 1;

                        // Single-target search with the finder's extra flag set to true.
                        CUnit dirUnit = m_unit.FindSkillTarget(_skillId, m_unit.GetAttributeManager().GetRadius() + radius, destinationType, tagCamp, 1, true);
                        if (dirUnit)
                        {
                            m_unit.CurTargetUnit = dirUnit;
                            ret = true;
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

            return ret;
        }

        /// <summary>
        /// For both-sides nocuity, only the Enemy destination type can succeed, and it reports only
        /// whether an enemy exists in range. The found unit is not stored in CurTargetUnit.
        /// </summary>
        public virtual bool CanUseSkillId_Both(int _skillId)//检查是否可以使用该技能 检查目标单位与本单位阵营
        {
            bool ret = false;
            // The key is checked before the indexer below, so an unknown id returns false here
            // without throwing.
            if (!m_unit.Skill_Unit_List().ContainsKey(_skillId))
            {
                return false;
            }

            DesType destinationType = (DesType)m_unit.Skill_Unit_List()[_skillId]._destinationType;
            if (destinationType == DesType.Enemy)
            {
                int destinationCount = m_unit.Skill_Unit_List()[_skillId]._destinationCount;
                float radius = GetSkillRadius(_skillId);
                int rect = m_unit.Skill_Unit_List()[_skillId]._rect;

                //得到敌方阵营
                int tagCamp = m_unit.GetAttributeManager().GetCamp() == 1 ? 2 : 1;

                // The finder is called only to learn whether a target exists; its result is
                // dropped after the test.
                CUnit dirUnit = m_unit.FindSkillTarget(_skillId, m_unit.GetAttributeManager().GetRadius() + radius, destinationType, tagCamp, destinationCount);

                if (dirUnit)
                {
                    ret = true;
                }
            }

            return ret;
        }
        #endregion

        #region skillCondition

        /// <summary>
        /// Each condition helper below follows one pattern: false for a null map or unknown id,
        /// otherwise a compare of _conditionType with one Battle_SequenceSkillTimingType value.
        /// This one matches SkillCount.
        /// </summary>
        public bool IsSkillCountType(int _skillId)
        {
            if (m_skillMap == null)
            {
                return false;
            }

            if (m_skillMap.ContainsKey(_skillId))
            {
                BattleSequenceSkillInfo _battleSequenceSkillInfo = null;
                if (m_skillMap.TryGetValue(_skillId, out _battleSequenceSkillInfo))
                {
                    return (int)Battle_SequenceSkillTimingType.SkillCount == _battleSequenceSkillInfo._conditionType;
                }
            }

            return false;
        }

        /// <summary>
        /// True when the skill's condition is AttackTimes; CheckSkillCondition then compares the
        /// attack count with _atkFrequency.
        /// </summary>
        public bool IsAttackCountType(int _skillId)
        {
            if (m_skillMap == null)
            {
                return false;
            }

            if (m_skillMap.ContainsKey(_skillId))
            {
                BattleSequenceSkillInfo _battleSequenceSkillInfo = null;
                if (m_skillMap.TryGetValue(_skillId, out _battleSequenceSkillInfo))
                {
                    return (int)Battle_SequenceSkillTimingType.AttackTimes == _battleSequenceSkillInfo._conditionType;
                }
            }

            return false;
        }

        /// <summary>
        /// True for the zoarium cooperation condition, which makes the selection loops need at
        /// least two living fetter partners.
        /// </summary>
        public bool IsZoariumType(int _skillId)
        {
            if (m_skillMap == null)
            {
                return false;
            }

            if (m_skillMap.ContainsKey(_skillId))
            {
                BattleSequenceSkillInfo _battleSequenceSkillInfo = null;
                if (m_skillMap.TryGetValue(_skillId, out _battleSequenceSkillInfo))
                {
                    return (int)Battle_SequenceSkillTimingType.ZoariumTimeCooperator == _battleSequenceSkillInfo._conditionType;
                }
            }

            return false;
        }

        /// <summary>
        /// True for the cooperate condition; the selection loops treat it the same as the zoarium
        /// condition.
        /// </summary>
        public bool IsCooperateType(int _skillId)
        {
            if (m_skillMap == null)
            {
                return false;
            }

            if (m_skillMap.ContainsKey(_skillId))
            {
                BattleSequenceSkillInfo _battleSequenceSkillInfo = null;
                if (m_skillMap.TryGetValue(_skillId, out _battleSequenceSkillInfo))
                {
                    return (int)Battle_SequenceSkillTimingType.CooperateTimeCooperator == _battleSequenceSkillInfo._conditionType;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the _sid field of the first skill met in map enumeration order whose condition
        /// is cooperate, not the dictionary key. Returns 0 for a null map or when no skill matches.
        /// </summary>
        public int GetCooperateSkillID()
        {
            if (m_skillMap == null)
            {
                return 0;
            }

            int coSkillID = 0;
            foreach (KeyValuePair<int, BattleSequenceSkillInfo> item in m_skillMap)
            {
                BattleSequenceSkillInfo battleSequenceActiveSkillInfo = item.Value;
                if (battleSequenceActiveSkillInfo._conditionType == (int)Battle_SequenceSkillTimingType.CooperateTimeCooperator)
                {
                    coSkillID = battleSequenceActiveSkillInfo._sid;
                    break;
                }
            }

            return coSkillID;
        }

        /// <summary>
        /// Same search as GetCooperateSkillID, for the zoarium condition: the first match's _sid,
        /// or 0.
        /// </summary>
        public int GetZoariumSkillID()
        {
            if (m_skillMap == null)
            {
                return 0;
            }

            int zoSkillID = 0;
            foreach (KeyValuePair<int, BattleSequenceSkillInfo> item in m_skillMap)
            {
                BattleSequenceSkillInfo battleSequenceActiveSkillInfo = item.Value;
                if (battleSequenceActiveSkillInfo._conditionType == (int)Battle_SequenceSkillTimingType.ZoariumTimeCooperator)
                {
                    zoSkillID = battleSequenceActiveSkillInfo._sid;
                    break;
                }
            }

            return zoSkillID;
        }

        /// <summary>
        /// True for death-triggered skills, which CheckSkillCondition allows only after the unit
        /// has died.
        /// </summary>
        public bool IsDeathTrigger(int _skillId)
        {
            if (m_skillMap == null)
            {
                return false;
            }

            if (m_skillMap.ContainsKey(_skillId))
            {
                BattleSequenceSkillInfo _battleSequenceSkillInfo = null;
                if (m_skillMap.TryGetValue(_skillId, out _battleSequenceSkillInfo))
                {
                    return (int)Battle_SequenceSkillTimingType.Death == _battleSequenceSkillInfo._conditionType;
                }
            }

            return false;
        }

        /// <summary>
        /// True for DefenceTimes; the matching check in CheckSkillCondition reads the unit's
        /// GetHarm_Phy counter.
        /// </summary>
        public bool IsDefenceCountType(int _skillId)
        {
            if (m_skillMap == null)
            {
                return false;
            }

            if (m_skillMap.ContainsKey(_skillId))
            {
                BattleSequenceSkillInfo _battleSequenceSkillInfo = null;
                if (m_skillMap.TryGetValue(_skillId, out _battleSequenceSkillInfo))
                {
                    return (int)Battle_SequenceSkillTimingType.DefenceTimes == _battleSequenceSkillInfo._conditionType;
                }
            }

            return false;
        }

        /// <summary>
        /// True for HpChangeSelf, the condition based on how far current HP is below max HP.
        /// </summary>
        public bool IsHpChangeSelf(int _skillId)
        {
            if (m_skillMap == null)
            {
                return false;
            }

            if (m_skillMap.ContainsKey(_skillId))
            {
                BattleSequenceSkillInfo _battleSequenceSkillInfo = null;
                if (m_skillMap.TryGetValue(_skillId, out _battleSequenceSkillInfo))
                {
                    return (int)Battle_SequenceSkillTimingType.HpChangeSelf == _battleSequenceSkillInfo._conditionType;
                }
            }

            return false;
        }

        /// <summary>
        /// True for HpReduceRate, the condition that reads the unit's GetHpReduce value.
        /// </summary>
        public bool IsHpReduceRate(int _skillId)
        {
            if (m_skillMap == null)
            {
                return false;
            }

            if (m_skillMap.ContainsKey(_skillId))
            {
                BattleSequenceSkillInfo _battleSequenceSkillInfo = null;
                if (m_skillMap.TryGetValue(_skillId, out _battleSequenceSkillInfo))
                {
                    return (int)Battle_SequenceSkillTimingType.HpReduceRate == _battleSequenceSkillInfo._conditionType;
                }
            }

            return false;
        }

        /// <summary>
        /// Every move type except NoMove counts, so any moving skill is blocked by binding in the
        /// selection loops.
        /// </summary>
        public bool IsHaveMoveType(int _skillId)  //拥有位移技能
        {
            if (m_skillMap == null)
            {
                return false;
            }

            if (m_skillMap.ContainsKey(_skillId))
            {
                BattleSequenceSkillInfo _battleSequenceSkillInfo = null;
                if (m_skillMap.TryGetValue(_skillId, out _battleSequenceSkillInfo))
                {
                    return (int)Battle_SequenceSkillMoveType.NoMove != _battleSequenceSkillInfo._moveType;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns false only for a null map or null scratch maps, or when a summon skill would
        /// exceed its caps. Summon skills are those with _utypeMini 1; they add up the models their
        /// summoned corps would add and hand the totals to IsCanUseSummonSkill. Non-summon skills,
        /// unknown ids and summon skills with no skill info entries all return true.
        /// </summary>
        public bool IsSummonAndMaxCount(int _skillId)
        {
            if (m_skillMap == null || m_NewSummonCountDic == null || m_NewSummonMaxCountDic == null)
            {
                return false;
            }
            // Both scratch maps are cleared at the start, so totals from an earlier skill never
            // leak into this one.
            m_NewSummonCountDic.Clear();
            m_NewSummonMaxCountDic.Clear();
            if (m_skillMap.ContainsKey(_skillId))
            {
                BattleSequenceSkillInfo _battleSequenceSkillInfo = null;
                if (m_skillMap.TryGetValue(_skillId, out _battleSequenceSkillInfo))
                {
                    if (_battleSequenceSkillInfo._utypeMini == 1)//召唤技能
                    {
                        // A summon skill with a null or empty _battleSkillInfoVec skips the cap
                        // test and reaches the final return true.
                        if (_battleSequenceSkillInfo._battleSkillInfoVec != null && _battleSequenceSkillInfo._battleSkillInfoVec.Count > 0)
                        {
                            for (int i = 0; i < _battleSequenceSkillInfo._battleSkillInfoVec.Count; i++)
                            {
                                BattleSkillInfo battleSkillInfo = _battleSequenceSkillInfo._battleSkillInfoVec[i];
                                if (battleSkillInfo._summonedObjectData != null && battleSkillInfo._summonedObjectData.Count > 0)
                                {
                                    for (int j = 0; j < battleSkillInfo._summonedObjectData.Count; j++)
                                    {
                                        SummonedObject summonedObject = battleSkillInfo._summonedObjectData[j];
                                        // The corps config returned here is read with no null
                                        // test, so each _baseCorpsID must resolve to a config.
                                        BaseCorpsInfo baseCorpsInfo = m_unit.m_battleManager.m_ConfigManager.getBaseCorpsConfigId(summonedObject._baseCorpsID);
                                        // Six model and count slots are read from the corps
                                        // config. Slots with a zero model, count or load cap are
                                        // ignored. Example: loadMaxCount 3, with slot one holding
                                        // model M count 2 and slot two holding M count 1, gives
                                        // count[M] = 3 and cap[M] = 3*2 + 3*1 = 9.
                                        SetNewSummonCountAndMaxCount(baseCorpsInfo._soldier1,baseCorpsInfo._value1,summonedObject._loadMaxCount);
                                        SetNewSummonCountAndMaxCount(baseCorpsInfo._soldier2, baseCorpsInfo._value2, summonedObject._loadMaxCount);
                                        SetNewSummonCountAndMaxCount(baseCorpsInfo._soldier3, baseCorpsInfo._value3, summonedObject._loadMaxCount);
                                        SetNewSummonCountAndMaxCount(baseCorpsInfo._soldier4, baseCorpsInfo._value4, summonedObject._loadMaxCount);
                                        SetNewSummonCountAndMaxCount(baseCorpsInfo._soldier5, baseCorpsInfo._value5, summonedObject._loadMaxCount);
                                        SetNewSummonCountAndMaxCount(baseCorpsInfo._summonSoldier,baseCorpsInfo._summonSoldierNum,summonedObject._loadMaxCount);
                                    }
                                }
                            }
                            // The cap test runs once, after every summoned object of every skill
                            // info entry has been added.
                            return IsCanUseSummonSkill();
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true when any argument is 0 or below, when SupportDic is null or empty, or when
        /// the model is absent from it. Otherwise true only when the current count is at most
        /// loadMaxCount times nCount. Example: current 6, load 3, count 2 gives 6 &lt;= 6, true;
        /// current 7 gives false.
        /// </summary>
        private bool JudgeEnoughPerfabs(int modeID, int nCount, int loadMaxCount)
        {
            if (modeID <= 0 || nCount <= 0 || loadMaxCount <= 0)
            {
                return true;
            }

            bool isEnough = false;
            if (m_unit.m_battleManager.GetBattlefieldLodgic().SupportDic != null && m_unit.m_battleManager.GetBattlefieldLodgic().SupportDic.Count > 0)
            {
                if (!m_unit.m_battleManager.GetBattlefieldLodgic().SupportDic.ContainsKey(modeID))
                {
                    isEnough = true;
                }
                else
                {
                    int NumCount = m_unit.m_battleManager.GetBattlefieldLodgic().SupportDic[modeID];
                    // The bound is inclusive, so a count exactly at loadMaxCount times nCount is
                    // still enough.
                    if (NumCount <= loadMaxCount * nCount)
                    {
                        isEnough = true;
                    }
                    else
                    {
                        isEnough = false;
                    }
                }
            }
            else
            {
                return true;
            }

            return isEnough;

        }

        /// <summary>
        /// Adds one slot's count to the model's running total, and loadMaxtCount times that count
        /// to its cap. Zero in any argument makes it return early; negative values are added as
        /// given.
        /// </summary>
        private void SetNewSummonCountAndMaxCount(int modeID, int Count, int loadMaxtCount)
        {
            if (modeID == 0 || Count == 0 || loadMaxtCount == 0)
            {
                return;
            }

            if (m_NewSummonCountDic == null || m_NewSummonMaxCountDic == null)
            {
                return;
            }

            // A model named in several slots or objects adds up in both maps, instead of the later
            // slot replacing the earlier one.
            if (m_NewSummonCountDic.ContainsKey(modeID))
            {
                m_NewSummonCountDic[modeID] += Count;
            }
            else
            {
                m_NewSummonCountDic.Add(modeID, Count);
            }

            if (m_NewSummonMaxCountDic.ContainsKey(modeID))
            {
                m_NewSummonMaxCountDic[modeID] += loadMaxtCount * Count;
            }
            else
            {
                m_NewSummonMaxCountDic.Add(modeID, loadMaxtCount * Count);
            }

        }

        /// <summary>
        /// True when, for every model the current summon skill would add, new count plus the count
        /// already in SupportDic stays within the summed cap. A null SupportDic gives false; an
        /// empty count map gives true.
        /// </summary>
        private bool IsCanUseSummonSkill()
        {
            bool ret = true;
            if (m_unit.m_battleManager.GetBattlefieldLodgic().SupportDic != null)
            {
                foreach (KeyValuePair<int, int> item in m_NewSummonCountDic)
                {
                    // Both scratch maps receive their keys in the same call of
                    // SetNewSummonCountAndMaxCount, so this test matches the two maps' keys.
                    if (!m_NewSummonMaxCountDic.ContainsKey(item.Key))
                    {
                        ret = false;
                        break;
                    }

                    int curCount = 0;
                    int maxCount = m_NewSummonMaxCountDic[item.Key];
                    int newCount = item.Value;
                    // A model not yet in SupportDic counts as 0 already present.
                    if (m_unit.m_battleManager.GetBattlefieldLodgic().SupportDic.ContainsKey(item.Key))
                    {
                        curCount = m_unit.m_battleManager.GetBattlefieldLodgic().SupportDic[item.Key];
                    }

                    // Example with the totals count 3 and cap 9: a current count of 6 gives 9,
                    // allowed; 7 gives 10 > 9, which refuses the skill.
                    if (newCount + curCount > maxCount)
                    {
                        ret = false;
                        break;
                    }

                }
            }
            else
            {
                ret = false;
            }

            return ret;

        }

        /// <summary>
        /// True for the HpLessThanLimitOne condition, which CheckSkillCondition gates on the
        /// skill's _enable flag.
        /// </summary>
        public bool IsLimitOneType(int _skillId)
        {
            if (m_skillMap == null)
            {
                return false;
            }

            if (m_skillMap.ContainsKey(_skillId))
            {
                BattleSequenceSkillInfo _battleSequenceSkillInfo = null;
                if (m_skillMap.TryGetValue(_skillId, out _battleSequenceSkillInfo))
                {
                    return (int)Battle_SequenceSkillTimingType.HpLessThanLimitOne == _battleSequenceSkillInfo._conditionType;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the configured skill radius, except that any value above 9000 is replaced by the
        /// caster's attack distance. Example: 9999 gives the attack distance, while 8 stays 8. The
        /// indexer requires the id to be in Skill_Unit_List.
        /// </summary>
        public float GetSkillRadius(int _skillId)
        {
            float ret = m_unit.Skill_Unit_List()[_skillId]._radius;
            if (ret > 9000.0f)
            {
                ret = m_unit.GetAttributeManager().GetAttackDistance();
            }
            return ret;
        }
        #endregion

        #region skillPerform

        


        /// <summary>
        /// Interrupts the caster's current skill, then stops its body effects, its action-event
        /// effects and the 3D sound tied to CurSkillId. It always returns true.
        /// </summary>
        public bool BreakInSelfCurSkill()
        {
            m_unit.BreakInSkill("BreakInSelfCurSkill", true);
            m_unit.GetEffectManager().StopAllEffectByType(EffectType.EBodyEffect);
            m_unit.GetEffectManager().StopAllActionEventEffect();
            // The sound to stop is looked up by CurSkillId as it stands after BreakInSkill has
            // run.
            m_unit.GetUnitSoundManager().OnAnimatorSoundStop3D(m_unit.CurSkillId);
            return true;
        }

        #endregion
    }
}
