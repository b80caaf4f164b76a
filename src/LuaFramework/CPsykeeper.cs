/*
 * Runs one unit type's combat behaviour: queued normal attacks, skill casts, summons, projectiles,
 * screen shake on animation events, and passive skill flags, all held back while paused or outside
 * an active battle. Each fixed tick, FixedUpdate runs down the skill timer, advances the attack
 * timer, works through the head of the hit queue that PlayAttack fills, runs the normal attack
 * cooldown and updates skill cooldowns. UseSkill_Unit checks the gates and the cooldown, then
 * starts coroutines that wait a number of fixed updates before dealing hits, spawning effects or
 * firing bullets. It keeps their handles in m_skillHiteList so BreakInSkill can stop them.
 * iActionSkilling, m_iAttack and m_countDowm_Atk are flags shared by all these paths. init must
 * run before combat to build the skill trees and load skill resources, and uninit releases them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CPsykeeper : CUnit
    {
        /// <summary>
        /// Only passes the id on to CUnit; the collections are created in Awake, so nothing that
        /// touches the hit queue or target buffers may run before Awake.
        /// </summary>
        public CPsykeeper(uint id) : base(id) { }

        /// <summary>
        /// Awake is the only place in this class that allocates the lists and dictionaries.
        /// ReSetData and Start only Clear them, so they depend on Awake having run first.
        /// </summary>
        public override void Awake()
        {
            base.Awake();
            _dictObj = new Dictionary<uint, CUnit>();
            _dictTroop = new Dictionary<uint, CTroop>();
            m_hiterList = new List<Hiter>();
            m_hiterList_Remove = new List<Hiter>();
            m_skillHiteList = new List<Coroutine>();
            iActionSkilling = false;
            _skillTime = 0.0f;
            m_countDowm_Atk = 0.0f;
            m_iAttack = false;
            // Speed and angle are handed to CreateOneBullet by both Shoot_IE_Update_IE and
            // Shoot_Skill_IE, so they apply to normal attack and skill bullets alike.
            m_bulletSpeed = 60.0f;
            m_bulletAngle = 2.0f;
            //容器
            m_multipleTargetDic = new Dictionary<uint, CUnit>();
        }

        // 重置数据
        private void ReSetData()
        {
            // Called from init right after base.init, so a unit set up for a new battle starts
            // with empty queues, no pending coroutine handles, and the attack and skill flags
            // cleared.
            _dictObj.Clear();
            _dictTroop.Clear();
            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            m_skillHiteList.Clear();
            iActionSkilling = false;
            _skillTime = 0.0f;
            m_countDowm_Atk = 0.0f;
            m_iAttack = false;
            m_bulletSpeed = 60.0f;
            m_bulletAngle = 0.0f;
            //容器
            m_multipleTargetDic.Clear();
        }

        /// <summary>
        /// The override is empty and does not call base.OnDestroy, so CUnit's destroy handling does
        /// not run for this unit.
        /// </summary>
        public override void OnDestroy()
        {
        }

        /// <summary>
        /// Repeats the per-battle reset after base.Start. Start leaves the unit with no queued
        /// hits, no tracked skill coroutines and the normal attack cooldown off.
        /// </summary>
        public override void Start()
        {
            base.Start();
            m_countDowm_Atk = 0.0f;
            m_bulletSpeed = 60.0f;
            m_bulletAngle = 0.0f;
            m_iAttack = false;
            iActionSkilling = false;
            _skillTime = 0.0f;   
            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            m_skillHiteList.Clear();
            //容器
            m_multipleTargetDic.Clear();
        }

        /// <summary>
        /// Per-frame update. It returns early while paused and until the battle is ready and
        /// started, and stops once the battle is over.
        /// </summary>
        public override void UpdateExt()
        {
            if (GetAttributeManager().GetPause())
                return;

            // All three battlefield flags are checked: ready and started must both be true and
            // over must be false. FixedUpdate repeats the same test.
            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool ||
                !m_battleManager.GetBattlefieldLodgic().StartFight_Bool ||
                m_battleManager.GetBattlefieldLodgic().OverFight)
                return;

            // Calling base.UpdateFightInfo directly reaches CUnit's version, which skips this
            // class's empty UpdateFightInfo override.
            UpdateFightInfoExt();
            base.UpdateFightInfo();
            base.UpdateExt();
        }

        //攻击延迟回调
        void AttackCallBack_IE(ref CUnit nUnit,Vector3 targetPosition)
        {
            // Without active skill data there is no common skill to read, so no damage is applied.
            if (!GetInitiativenessManager().IsInitiativenessExist())
                return;
            List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for(int i = 0; i < battleSkillInfoVec.Count; i++)
            {
                if (battleSkillInfoVec[i]._scope == (int)ScopeType.Single || battleSkillInfoVec[i]._scope == (int)ScopeType.MultipleSingle)  //单体 
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, battleSkillInfoVec[i], true, targetPosition);
                }
                else
                {
                    // _dictObj and _dictTroop are shared buffers that Skill_Logic_IE fills by ref,
                    // and Logic_IE passes the same ones. Clearing them before each area entry
                    // keeps targets from an earlier entry out of this pass.
                    _dictObj.Clear();
                    _dictTroop.Clear();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, battleSkillInfoVec[i], this, ref _dictObj, ref _dictTroop, 0);
                }
            }
        }

        //射击播放动作
        void Attack_IE_Update()
        {
            // Handles only the head of the hit queue, in two ticks or more. On the first tick the
            // head is marked as acting and its attack animation starts. On a later tick, once its
            // delay has reached zero, it fires and leaves the queue. Meanwhile every queued delay
            // counts down together. Example: a delay of 0.4 with a step of 0.02 reaches zero after
            // 20 ticks.
            if (m_hiterList == null || m_hiterList.Count <= 0)
                return;

            // A dead unit stops working the queue; its entries stay in the list.
            if (UnitIsDead())
                return;
            for (int i = 0; i < m_hiterList.Count; i++)
            {
                // Inside FixedUpdate, Unity's Time.deltaTime returns the fixed time step, so this
                // counts down in fixed-step seconds.
                m_hiterList[i]._delayTime -= Time.deltaTime;
                // Clamped at zero, so the later test `_delayTime <= 0.0f` becomes true exactly
                // once the time has run out.
                m_hiterList[i]._delayTime = (m_hiterList[i]._delayTime > 0.0f) ? m_hiterList[i]._delayTime : 0.0f;
            }

            // Only index 0 is acted on. The entries one PlayAttack call queues, one per
            // BattleSkillInfo, therefore fire one after another and not on the same tick.
            Hiter hiter = m_hiterList[0];
            if (!hiter.iAction)
            {
                hiter.iAction = true;
                // Animation plays only for normal attacks, which have a negative _additionID, and
                // only if the entry has not been interrupted.
                if (hiter._additionID < 0 && !hiter._iBreakin)  //暂时只处理普攻
                {
                    PlayAttackRandom(hiter._hiter, true, hiter._additionID, "Attack", "Attack");
                }
            }
            else if (hiter._delayTime <= 0.0f)
            {
                if (!hiter._iBreakin)
                {
                    // A negative _additionID fires a bullet with this entry's own BattleSkillInfo.
                    // Any other value casts the common addition skill through UseSkill_Unit and
                    // passes the addition ID as nSelect.
                    if (hiter._additionID < 0)
                    {
                        Shoot_IE_Update_IE(hiter._hiter, hiter._additionID, 0.0f, hiter._battleSkillInfo);
                    }
                    else
                    {
                        int sid = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                        UseSkill_Unit(sid, hiter._hiter, hiter._additionID, true);
                    }
                }
                else
                {
                    // An interrupted entry does not fire. Clearing the cooldown state lets the
                    // next normal attack start at once instead of waiting in
                    // Common_Attack_Callback.
                    m_iAttack = false;
                    m_countDowm_Atk = 0.0f;
                }

                // The entry goes back to the shared pool and leaves the queue both when it fired
                // and when it was interrupted.
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref hiter);
                m_hiterList.Remove(hiter);
            }
        }

        /// <summary>
        /// Empty override; CUnit's TakeBackHand is not called for this unit.
        /// </summary>
        public override void TakeBackHand()
        {
            
        }

        //普通攻击cd
        public void Common_Attack_Callback()
        {
            // Runs only after PlayAttack has set m_iAttack. It adds up seconds and compares them
            // in milliseconds with the common attack cooldown.
            if (m_iAttack)
            {
                m_countDowm_Atk += Time.deltaTime;
                int commonAtkCD = GetInitiativenessManager().GetCommonAtkCD();
                // Example: a cooldown of 1000 with a 0.02 step is reached on the 50th tick,
                // because 1.0 × 1000 >= 1000. The flags then reset and the unit returns to fight
                // idle.
                if ((m_countDowm_Atk * 1000.0f) >= (commonAtkCD))
                {
                    m_iAttack = false;
                    m_countDowm_Atk = 0.0f;
                    iActionSkilling = false;
                    // Also clears iActionSkilling. A normal attack cast through UseSkill_Unit with
                    // an action name leaves that flag set, and this is where it is released.
                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, this.gameObject);
                }
            }
        }

        public override void BreakInCommonAttack(string message, bool isCompel)
        {
            // Interrupts are ignored while paused, and when isCompel is false.
            if (GetAttributeManager().GetPause())
                return;

            if (!isCompel)
                return;
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }

            if (m_hiterList == null || m_hiterList.Count <= 0)
                return;

            // PlayAttack increments the hit ID before giving it to each new entry, so this ID
            // matches the most recently queued entry. Only that one entry is flagged, and the loop
            // stops at the first match.
            int hisid = GetInitiativenessManager().GetHiterID();
            for (int i = 0; i < m_hiterList.Count; i++)
            {
                if (hisid == m_hiterList[i]._hiterID)
                {
                    m_hiterList[i]._iBreakin = true;
                    break;
                }
            }
        }

        public override void BreakInSkill(string message, bool isCompel)
        {
            if (GetAttributeManager().GetPause())
                return;

            if (!isCompel)
                return;

            // Stops every coroutine handle UseSkill_Unit kept: hit timers, the end-of-action
            // callback, summons and delayed immunity. Coroutines that UseSkill__Base_IE starts
            // itself are not in this list, so any already past their delay keep running.
            if (m_skillHiteList != null && m_skillHiteList.Count > 0)
            {
                for (int i = 0; i < m_skillHiteList.Count; i++)
                {
                    Coroutine coroutine = m_skillHiteList[i];
                    StopCoroutine(coroutine);
                }
                m_skillHiteList.Clear();
            }

            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }
            // Clearing the skill timer and the playing flag lets PlayAttack and UseSkill_Unit
            // accept a new action right away.
            iActionSkilling = false;
            _skillTime = 0.0f;

            // Current skill ID 0 is the same value PlayAttack sets before a normal attack.
            GetInitiativenessManager().SetSkillIDCur(0);
        }

        void UpdateSkillCD()
        {
            GetInitiativenessManager().UpdateSkillCD();
        }

        /// <summary>
        /// Fixed-step driver. The order is base update, skill timer, attack timer, hit queue,
        /// normal attack cooldown, then skill cooldowns.
        /// </summary>
        public override void FixedUpdate()
        {
            if (GetAttributeManager().GetPause())
                return;

            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool ||
                !m_battleManager.GetBattlefieldLodgic().StartFight_Bool ||
                m_battleManager.GetBattlefieldLodgic().OverFight)
                return;

            base.FixedUpdate();
            // The timer is reduced while it is above a tiny epsilon. It may dip below zero for one
            // tick and is then snapped to zero. Example: 0.01 minus a 0.02 step gives -0.01, and
            // the next tick sets it to 0.
            _skillTime = (_skillTime > 0.000001f) ? _skillTime - Time.deltaTime : 0.0f;

            GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);


            // The queue runs before the cooldown check, so an interrupted entry clears m_iAttack
            // on the same tick, before Common_Attack_Callback tests it.
            Attack_IE_Update();
            Common_Attack_Callback();
            UpdateSkillCD();
        }

        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
        {
            // base.init comes first so the attribute manager used below already holds this unit's
            // leader and camp values.
            base.init(tid, id, name, mid, script, gameMgr, info);
            // Reset comes before the skill trees are built, so state from a previous battle cannot
            // leak into the new setup.
            ReSetData();
            m_battleManager = gameMgr;
            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());

            // Loads resource data for the 40 consecutive skill IDs from 50020000 up, the block
            // that UseSkill_Unit_Morale builds its IDs in. uninit walks the same range with false.
            for (int i = 50020000; i < (50020000 + 40); i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(i, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }
            // The AI is created last, once the skill trees it may query exist.
            AI = HeroAIFactory.Inst.CreateAI(this, script);
        }

        public override void uninit()
        {
            // Teardown goes in the reverse direction of init: attack timer first, then the common,
            // active and passive skill trees, then the resource block loaded for the morale skill
            // IDs.
            GetInitiativenessManager().SetAtkCurTime(0.0f);
            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());

            // Must cover exactly the same ID range as init, or resources loaded there would stay
            // registered.
            for (int i = 50020000; i < (50020000 + 40); i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(i, false, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }
        }

        public override void SetPause(bool iPause)
        {
            base.SetPause(iPause);
        }

        public override bool ShowVictory()
        {
            // Returns true whatever the base call reports.
            base.ShowVictory();
            return true;
        }

        public override void MoveAgent(Vector3 targetPosition, MoveType moveType)
        {
            base.MoveAgent(targetPosition, moveType);
        }

        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            // Handler for an animation event. The event's int parameter carries a skill ID, and
            // zero or negative values do nothing. The skill is found by that int ID in the skills
            // map first, then by the string parameter parsed as an ID, and otherwise the common
            // addition skill is used. Example: int 7 not in the map and string "12" present in the
            // map selects skill 12.
            int customSID = nAnimationEvent.intParameter;
            if (customSID <= 0)
                return;
            string customStr = nAnimationEvent.stringParameter;

            bool iSkillExist = false;
            int skillSID = customSID;
            // Only skills present in the unit's own skills map count as existing here.
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(customSID))
            {
                iSkillExist = true;
            }
            if (!iSkillExist)
            {
                int customStrSID;
                // TryParse failing, or a parsed ID missing from the map, falls through to the
                // common addition skill.
                if (int.TryParse(customStr, out customStrSID) && GetInitiativenessManager().GetSkillsMap().ContainsKey(customStrSID))
                {
                    iSkillExist = true;
                    skillSID = customStrSID;
                }
            }

            float shake = 0.0f; 
            if (!iSkillExist)
            {
                // Shake strength comes from the same skill the lookup above selected.
                shake = GetInitiativenessManager().GetCommonSkill_Addition()._shake;
            }
            else
            {
                // The values are read by whichever ID matched in the skill map.
                shake = GetInitiativenessManager().GetSkillsMapContainsKey(skillSID)._shake;
            }

            float shakeDelayTime = 0.0f;
            if (!iSkillExist)
            {
                shakeDelayTime = GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime;      //抖屏的实际表现时间
            }
            else
            {
                shakeDelayTime = GetInitiativenessManager().GetSkillsMapContainsKey(skillSID)._delay_shakeTime;   //抖屏的实际表现时间
            }

            // Shake fires only for a strength of 1 or more and a leader value of at least 1. It
            // passes the event's original int ID, not the ID resolved from the string.
            if (shake >= 1.0f && GetAttributeManager().GetLeader() >= 1)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(shake, this, customSID);
            }
        }

        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            // Same int-ID test as OnShakeCallBack but without the string fallback. The event's
            // float parameter sets how long the name is shown.
            int customSID = nAnimationEvent.intParameter;
            if (customSID <= 0)
                return;

            bool iSkillExist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(customSID))
            {
                iSkillExist = true;
            }

            string customStr = nAnimationEvent.stringParameter;
            float showTime = nAnimationEvent.floatParameter;
            // Indexing the map is safe here because iSkillExist was just confirmed with
            // ContainsKey for the same ID.
            SetSkillName((!iSkillExist) ? GetInitiativenessManager().GetCommonSkill_Addition() : GetInitiativenessManager().GetSkillsMap()[customSID], showTime);
        }

        public override bool PlayAttack(CUnit unit,bool iCase, int nSelect)
        {
            // The rejections come in order: paused, dead, unable to act, mid-skill, or iCase
            // false. Each returns false and queues nothing.
            if (GetAttributeManager().GetPause())
                return false;

            if (UnitIsDead())
                return false;

            if (Unmovable())
                return false;

            if (iActionSkilling)
                return false;

            if (!iCase)
                return false;

            // The attack timer and current skill ID are reset even when unit is null. In that case
            // nothing is queued but true is still returned.
            GetInitiativenessManager().SetAtkCurTime(0.0f);
            GetInitiativenessManager().SetSkillIDCur(0);

            float actionSpeed = GetAttributeManager().GetActionSpeed();
            // Setting m_iAttack starts Common_Attack_Callback's cooldown count from zero.
            if (unit != null)
            {
                {
                    m_countDowm_Atk = 0.0f;
                    m_iAttack = true;
                    // The common skill's logic delay is divided by action speed. Example: 0.6 at
                    // speed 1.5 becomes 0.4 seconds.
                    float delayTime = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                    delayTime = delayTime / (actionSpeed * 1f);

                    // One pooled hit entry per BattleSkillInfo of the common skill, all aimed at
                    // the same target unit.
                    List<BattleSkillInfo> battleSkillInfo = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                    for (int i = 0; i < battleSkillInfo.Count; i++)
                    {
                        BattleSkillInfo innerBSIF = battleSkillInfo[i];
                        Hiter hiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                        hiter._hiter = unit;
                        hiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                        hiter._additionID = nSelect;
                        // Incrementing before reading gives each entry a new, rising ID.
                        // BreakInCommonAttack compares against the latest one.
                        GetInitiativenessManager().UpdateHiterID(1);
                        hiter._hiterID = GetInitiativenessManager().GetHiterID();
                        hiter._iBreakin = false;
                        hiter.iAction = false;

                        // Only normal attacks, where nSelect is negative, wait the scaled delay.
                        // Addition casts get zero delay and fire on the tick after their marking
                        // tick.
                        hiter._delayTime = nSelect < 0 ? delayTime : 0;
                        hiter._battleSkillInfo = innerBSIF;
                        m_hiterList.Add(hiter);
                    }
                }
            }
            return true;
        }

        public void PlayAttackRandom(CUnit unit, bool iCase, int nSelect, string action_1, string action_2)
        {
            // A Flag of 0, or a leader value of 0, picks action_1; anything else picks action_2.
            // Attack_IE_Update passes "Attack" for both, so its animation name is the same either
            // way.
            int Flag = Util.Random(0, 2);
            if (Flag == 0 || GetAttributeManager().GetLeader() == 0)
            {
                base.PlayAttack(unit, iCase, nSelect, action_1);
            }
            else
            {
                base.PlayAttack(unit, iCase, nSelect, action_2);
            }
        }

        //技能
        public override Dictionary<int, BattleSequenceSkillInfo> Skill_Unit_List()
        {
            // Other methods index this map with a skill ID. A Dictionary indexer throws
            // KeyNotFoundException when that ID is absent.
            return GetInitiativenessManager().GetSkillsMap();
        }

        public override int Get_Unit_CD_Time(int sid)
        {
            return GetInitiativenessManager().Get_Unit_CD_Time(sid);
        }

        public override int Get_Unit_CD_Time_Cur(int sid)
        {
            return GetInitiativenessManager().Get_Unit_CD_Time_Cur(sid);
        }

        //士气触发
        public override bool UseSkill_Unit_Morale(CUnit nUnit,int value,int nCount)
        {
            // Maps the morale value into the 50020000 block. A positive v gives base + v, a
            // negative v gives base + nCount + |v|, and zero gives base. Example: value -3 with
            // nCount 10 gives 50020013. The passed unit is not used, the skill is always cast on
            // this unit, and true is returned whatever the inner call returns.
            if (value > 0)  //我方
                UseSkill_Unit_Morale(50020000 + value, this);
            else if(value < 0)//敌方
                UseSkill_Unit_Morale(50020000 + nCount + Math.Abs(value), this);
            else
                UseSkill_Unit_Morale(50020000 + 0, this);
            return true;
        }

        //新表结构 与普攻 技能统一使用
        public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit)
        {
            // Reads the global skill table, not the unit's own skills map, and returns false for
            // an ID it does not hold.
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
                return false;

            // Only the Initiative type does anything below. Any other type returns true with no
            // effect. No cooldown is checked here.
            SkillsType uType =
                (SkillsType)(BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype);               //0普通攻击 1普通技能2主动技能3被动技能 4援护'技能 5群体技能单体化
            int cd = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;                                     //cd时间
            int cdType = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;                             //0无 1单体2群体3部队 4编队 5全军 6技能
            float intervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;               //间隔时间
            List<BattleSkillInfo> battleSkillInfoVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
            float delayTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
            List<float> intervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;

            Vector3 targetPosition = nUnit.transform.position;
            // Handles from these coroutines are not added to m_skillHiteList, so BreakInSkill
            // cannot stop morale skills.
            if (uType == SkillsType.Initiative)  //主动技能
            {
                for (int i = 0; i < battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo innerBSIF = battleSkillInfoVec[i];
                    // An explicit interval list is used only if it has at least one value per
                    // entry; otherwise entries are spaced evenly. Example: interval 0.2 and delay
                    // 0.1 start three entries at 0.1, 0.3 and 0.5 seconds. Effects play for the
                    // first sEffectTime + 1 entries.
                    if (intervalTimeList != null && intervalTimeList.Count > 0 && battleSkillInfoVec.Count <= intervalTimeList.Count)
                    {
                        StartCoroutine(UseSkill__Base_IE(innerBSIF, nUnit, targetPosition,
                            intervalTimeList[i] + delayTime,
                            i, i <= sEffectTime));
                    }
                    else
                    {
                        StartCoroutine(UseSkill__Base_IE(innerBSIF, nUnit, targetPosition, i * intervalTime + delayTime, i, i <= sEffectTime));
                    }

                }
            }
            return true;
        }

        public override bool UseSkill_Unit(int _sid, CUnit nUnit,int nSelect,bool iAction = true, string nActionName = null)
        {
            // Checks run in order: pause, disabled skill, being unable to act or already casting
            // (both overridable by ForceConjure), then death. An ID missing from the skills map
            // falls back to the common addition skill, which is how Attack_IE_Update casts with
            // the common addition ID. True is returned even when the cooldown check below blocks
            // the cast, so false only reports these gate rejections.
            if (GetAttributeManager().GetPause())
                return false;

            bool iSkillExist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iSkillExist = true;
            }
            if (iSkillExist)
            {
                // The enabled flag can only be checked for skills in the map; fallback casts skip
                // this test.
                if (!GetInitiativenessManager().GetSkillsMap()[_sid]._enable)
                {
                    Debug.Log("Skill is Disenable<------------------------");
                    return false;
                }
            }

            // ForceConjure decides per skill whether it may be cast while the unit cannot act, or
            // over a skill still playing.
            if (Unmovable())
            {
                if (!GetInitiativenessManager().ForceConjure(_sid))
                {
                    return false;
                }
            }

            if (iActionSkilling)
            {
                if (!GetInitiativenessManager().ForceConjure(_sid))
                {
                    Debug.Log("Skill is playing<------------------------");
                    return false;
                }
            }

            if (UnitIsDead())
            {
                Debug.Log("unit is dead<------------------------");
                return false;               
            }


            // Each parameter below is read from the map entry when the skill exists, and from the
            // common addition skill otherwise.
            SkillsType uType = (SkillsType)((!iSkillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._utype : GetInitiativenessManager().GetSkillsMap()[_sid]._utype);
            int cd = (!iSkillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager().GetSkillsMap()[_sid]._cd;
            int cdType = (!iSkillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
            // A withOneself cooldown type is replaced by the skill's own ID, giving it a private
            // cooldown key. Other types stay as a key shared by a group. Example: withOneself with
            // _sid 1001 uses key 1001.
            cdType = (cdType != (int)CDType.withOneself) ? cdType : _sid;

            string actionName = (!iSkillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;
            float intervalTime = (!iSkillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            List<BattleSkillInfo> battleSkillInfoVec = (!iSkillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;
            float delayTime = (!iSkillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
            float actionTime_1 = (!iSkillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
            float actionTime_2 = (!iSkillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
            float actionTime_3 = (!iSkillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
            int sEffectTime = (!iSkillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;
            string immuneBufInfo = (!iSkillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            int immuneBufInfoAction = (!iSkillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;
            List<float> intervalTimeList = (!iSkillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
            int moveType = (!iSkillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;

            float sustainTime = (!iSkillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._sustainTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
            int summonCount = (!iSkillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._summonCount : GetInitiativenessManager().GetSkillsMap()[_sid]._summonCount;


            // The cast goes ahead only when cdType is 0, or when the key is in the cooldown map
            // and its current time is at or below zero. A nonzero key that is missing from the map
            // blocks the cast without any message.
            if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(cdType) || cdType == 0)
            {
                bool iCDExist = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(cdType);
                CDStruct cdStruct = null;
                if (iCDExist)
                {
                    cdStruct = GetInitiativenessManager().GetSkillsCDMap()[cdType];
                }
                if ((cdStruct != null && cdStruct.curTime <= 0) || cdType == 0)
                {
                    // A cast forced over a skill still playing stops that skill's coroutines
                    // first, so its end callback cannot clear iActionSkilling mid-cast. Otherwise
                    // handles from a finished skill are dropped here, so a later BreakInSkill can
                    // no longer stop those coroutines.
                    if (iActionSkilling)
                    {
                        for (int c = 0; c < m_skillHiteList.Count; c++)
                        {
                            StopCoroutine(m_skillHiteList[c]);
                        }
                    }
                    m_skillHiteList.Clear();

                    //j技能攻击一段时间内的状态是根据技能的动作变化的，所以会乘以这个倍数获得时间需要调整，普攻用cd时间所以不需要调整
                    if (uType == SkillsType.Initiative_Addition)
                    {
                        float actionSpeed = GetAttributeManager().GetActionSpeed();
                        // Example: actionTime_1 of 0.8 at action speed 2 becomes 0.4 seconds. The
                        // delay and interval are scaled the same way.
                        actionTime_1 /= GetAttributeManager().GetActionSpeed();
                        actionTime_2 /= GetAttributeManager().GetActionSpeed();
                        actionTime_3 /= GetAttributeManager().GetActionSpeed();
                        delayTime /= GetAttributeManager().GetActionSpeed();
                        intervalTime /= GetAttributeManager().GetActionSpeed();
                    }
                    // Table text "null" is treated the same as no value. The same test is used for
                    // actionName here and for effect and projectile names further down.
                    if (immuneBufInfo != null && !immuneBufInfo.Equals("null"))
                    {
                        // With action flag 1, or no first action phase, SetImmuneBuf is called
                        // directly with actionTime_2. Otherwise its coroutine form is started with
                        // actionTime_1 and actionTime_2, and that handle is kept so BreakInSkill
                        // can cancel it.
                        if (immuneBufInfoAction == 1 || actionTime_1 <= 0.0f)
                        {
                            SetImmuneBuf(immuneBufInfo, true, actionTime_2, _sid, 0, 0.0f);
                        }
                        else
                        {
                            Coroutine sc = (StartCoroutine(SetImmuneBuf(immuneBufInfo, true, actionTime_1, _sid, actionTime_2)));
                            m_skillHiteList.Add(sc);
                        }
                    }

                    // The flag is set before the animation starts. It is cleared at once when
                    // iAction is false, or when there is no action name and moveType is 0.
                    // Otherwise it stays set until the end callback, BreakInSkill or
                    // Common_Attack_Callback clears it.
                    iActionSkilling = true;
                    if (iAction)
                    {
                        GetInitiativenessManager().SetSkillIDCur(_sid);
                        if (actionName != null && !actionName.Equals("null"))
                        {
                            // A normal attack's animation is stretched to the common attack
                            // cooldown in seconds. Example: 1200 becomes 1.2, and the `* 1f` keeps
                            // the division in floating point.
                            if (uType == SkillsType.Initiative_Addition)
                                actionTime_1 = GetInitiativenessManager().GetCommonAtkCD() * 1f / 1000;

                            GetStatusManager().ChangeAnimation(actionName, actionTime_1);
                            if (uType == SkillsType.Initiative || uType == SkillsType.Summon_Skill || uType == SkillsType.forcibly)
                            {
                                // The end callback waits through both action phases, and is
                                // started only for Initiative, Summon_Skill and forcibly types.
                                Coroutine sc = (StartCoroutine(UseSkill_Unit_Callback_Action(actionName, actionTime_1 + actionTime_2, _sid)));
                                m_skillHiteList.Add(sc);
                            }
                        }
                        else if (moveType == 0)
                        {
                            // With no action to play and moveType 0, nothing would ever clear the
                            // flag later, so it is released here.
                            iActionSkilling = false;
                        }
                    }
                    else
                    {
                        iActionSkilling = false;
                    }

                    // The target position is taken once, at cast time. Delayed hits and skill
                    // bullets use this stored position even if the target moves.
                    Vector3 targetPosition = nUnit.transform.position;

                    // No hit coroutines start here for Initiative_Addition. Its damage comes
                    // through the hit queue and the bullets fired there.
                    if (uType == SkillsType.Initiative_Addition)  //普攻
                    {
                    }
                    else if (uType == SkillsType.Summon_Skill)                      //召唤
                    {
                        // Reads the skills map entry for _sid directly, and passes the cast's
                        // sustain time as the summon's life time.
                        Coroutine sc = (StartCoroutine(CreateSummom(summonCount, this, GetInitiativenessManager().GetSkillsMap()[_sid],
                            nUnit, targetPosition, sustainTime, delayTime)));
                        m_skillHiteList.Add(sc);
                    }
                    else
                    {
                        // The skill timer is raised to entry count × interval when that is larger
                        // than its current value. Example: 3 entries × 0.25 gives 0.75 seconds.
                        // The explicit interval list is not taken into account.
                        float delayTimeByInter = (battleSkillInfoVec.Count - 0) * intervalTime;
                        _skillTime = _skillTime > delayTimeByInter ? _skillTime : delayTimeByInter;   //取最大值计算
                        for (int i = 0; i < battleSkillInfoVec.Count; i++)
                        {
                            BattleSkillInfo innerBSIF = battleSkillInfoVec[i];
                            // Same timing rules as the morale path, but every handle is kept for
                            // BreakInSkill.
                            if (intervalTimeList != null && intervalTimeList.Count > 0 && battleSkillInfoVec.Count <= intervalTimeList.Count)
                            {
                                Coroutine su = StartCoroutine(UseSkill__Base_IE(innerBSIF, nUnit, targetPosition,
                                    intervalTimeList[i] + delayTime,
                                    i, i <= sEffectTime));
                                m_skillHiteList.Add(su);
                            }
                            else
                            {
                                Coroutine su = StartCoroutine(UseSkill__Base_IE(innerBSIF, nUnit, targetPosition, i * intervalTime + delayTime, i, i <= sEffectTime));
                                m_skillHiteList.Add(su);
                            }

                        }
                    }

                    Dictionary<int, BattleSequenceSkillInfo> sequenceSkillInfo = GetInitiativenessManager().GetSkillsMap();

                    //传BattleSequenceSkillInfoDic 和技能ID，用于筛选出触发类的 技能 ，然后 添加到状态类  
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(iSkillExist, ref sequenceSkillInfo, _sid, ref m_iAttack, ref m_countDowm_Atk, this);

                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(iSkillExist, ref sequenceSkillInfo, _sid, this);

                    // Runs only once the cast has passed the cooldown check and its coroutines
                    // have been started.
                    GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0.0f, 0.0f);
                }
            }
            return true;
        }

        /// <summary>
        /// Waits out the delay, summons at the main target, then summons at extra enemies within
        /// the collection radius until count summons exist in total. Example: count 3 gives the
        /// main summon plus up to two extras; count 1 or less gives no extras.
        /// </summary>
        IEnumerator CreateSummom(int count, CUnit nParent, BattleSequenceSkillInfo nBattleSequenceSkillInfo, CUnit nTargetUnit, Vector3 targetPosition,
            float lifeTime,float delay)
        {
            int delayFixedCount = 0;
            // Yielders turns the delay into a count of fixed updates; the loop then yields that
            // many times.
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);

            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            var skip = GetAttributeManager().GetSkip();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this, nBattleSequenceSkillInfo, nTargetUnit, targetPosition, lifeTime, skip);

            //召唤额外目标

            m_multipleTargetDic.Clear();
            // Example: a skill radius of 5 plus this unit's radius of 1 collects within 6.
            float collectionRadius = GetMultipleSkillRadius(nBattleSequenceSkillInfo._sid) + GetAttributeManager().GetRadius();
            DetectionRoundObject(collectionRadius, ref m_multipleTargetDic);
            // curCount starts at 1 because the summon at the main target already counts.
            int curCount = 1;

            // Indexes the skills map with the summon skill's ID, so that skill must be present in
            // the map.
            DesType desType = (DesType)Skill_Unit_List()[nBattleSequenceSkillInfo._sid]._destinationType;
            if (m_multipleTargetDic != null && m_multipleTargetDic.Count > 0)
            {
                foreach (var kvp in m_multipleTargetDic)
                {
                    var unit = kvp.Value;
                    // An extra target must be alive, in another camp, not the main target
                    // (compared by UID), and of the skill's destination type. Which units qualify
                    // first follows the dictionary's enumeration order.
                    if (!unit.UnitIsDead()
                       && unit.GetAttributeManager().GetCamp() != this.GetAttributeManager().GetCamp()
                       && unit.GetAttributeManager().GetUID() != nTargetUnit.GetAttributeManager().GetUID()
                       && unit.IsFindDestType(desType))
                    {
                        // Stops at the first qualifying unit once the total has reached count.
                        if (curCount < count)
                        {
                            curCount++;
                            m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this, nBattleSequenceSkillInfo,
                                unit, unit.transform.position, lifeTime, skip);
                        }
                        else break;

                    }

                }
            }
        }

        //获取多目标技能的收集半径
        public float GetMultipleSkillRadius(int _skillId)
        {
            float radius;
            // Uses the skills map, so an ID missing from it throws.
            radius = Skill_Unit_List()[_skillId]._radius;
            // Any radius of 9999 or more is replaced by this unit's attack distance.
            if (radius >= 9999f)
                radius = GetAttributeManager().GetAttackDistance(); 

            return radius;
        }

        //收集 获取多目标
        void DetectionRoundObject(float radius, ref Dictionary<uint, CUnit> nDictObj)
        {
            // Clears the caller's buffer, then has the skill logic fill it with enemies around
            // this unit's position inside the radius, using the front anchor.
            nDictObj.Clear();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(this.transform.position,
                (int)DesType.enemy, radius, ref nDictObj, this.gameObject, (int)LockType.InDestinationBuff, 0, CollectionAnchors.Front);
        }

        public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos)
        {
            // Returns at most one entry per call, the oldest, from the removal list to the pool;
            // true is returned either way.
            if(m_hiterList_Remove != null && m_hiterList_Remove.Count > 0)
            {
                Hiter hiter = m_hiterList_Remove[0];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref hiter);
                m_hiterList_Remove.Remove(hiter);
            }
            return true;
        }

        public override bool Common_Atk_Callback(int id, GameObject target)
        {
            // Plays fight idle, passing the skip flag, unless the unit is dead or the battle is
            // over. The id and target arguments are not read.
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(GetAttributeManager().GetSkip());
            }
            return true;
        }

        //-----------------------------------------------被动技能-------------------------------------------------

        //更新被动技能状态
        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
        {
            // The base status update runs first; its enable result is then replaced.
            base.Update_Unit_Skill_Passiveness_Status(ref results);

            bool iEnable = true;

            // Always reports enabled, so Mark_Unit_Skill_Passiveness_Flag's add branch depends
            // only on operation and on whether the key exists.
            results._enable = iEnable;
            return iEnable;
        }

        //标记被动技能
        public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, ulong key, PassiveResults result, bool operation, bool isShowEffect)
        {
            // Adds a flag when operation is true and the key is new; removes it when operation is
            // false and the key exists. Adding a key already present, or removing one that is
            // absent, returns false and changes nothing.
            if (!GetPassivenessManager().IsPassivenessFlagExist())
                return false;

            Update_Unit_Skill_Passiveness_Status(ref result);//更新状态

            //添加
            if (operation && !GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key) && result._enable)
            {
                // The flag dictionary is updated before the skill update, the passive state and
                // the manager's own flag call, which run in the same order for adding and for
                // removing.
                GetPassivenessManager().GetpassivenessFlagDic().Add(key, result._rid);

                GetPassivenessManager().UpdateOneSkill_By_Passiveness(
                    key,
                    result, 
                    true);
                GetPassivenessManager().SetPassiveness(key, result, true);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, true, isShowEffect);
                return true;
            }//移除
            else if (!operation && GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key))
            {
                // The result of Remove is what this branch returns.
                bool b = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(
                    key,
                    result,
                    false);
                GetPassivenessManager().SetPassiveness(key, result, false);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false, isShowEffect);
                return b;
            }
            return false;
        }

        //投射物设置当前技能ID
        public override bool UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo,CUnit m_target, Vector3 m_targetPos,int nIndex)
        {
            // Accepts every projectile callback without acting on it.
            return true;
        }

        public override void PlayHit()
        {
            base.PlayHit();
        }

        public override void StopAction(string message, bool isCompel = false)
        {
            // While paused, stop requests are dropped and not queued.
            if (GetAttributeManager().GetPause())
                return;
            base.StopAction(message, isCompel);
        }

        public override void UnitDead()
        {
            // While paused, death handling is skipped entirely, and this call does not repeat it
            // later.
            if (GetAttributeManager().GetPause())
                return;
            base.UnitDead();
        }

        /// <summary>
        /// Empty on purpose of this override's callers here: UpdateExt calls base.UpdateFightInfo
        /// directly.
        /// </summary>
        public override void UpdateFightInfo()
        {

        }


        public override bool Update_Unit_Skill_Passiveness()
        {
            // Returns false only when there is no countdown data. Otherwise it walks every inner
            // entry of every outer entry.
            if (!GetPassivenessManager().IsPassivitySkillCountDownExist())
                return false;

            // The enumerators are used directly instead of foreach; the behaviour is the same.
            var result = GetPassivenessManager().GetPassivitySkillCountDownDic().GetEnumerator();
            while (result.MoveNext())
            {
                var count = result.Current.Value;

                var passivenessFlag = count.GetEnumerator();
                while (passivenessFlag.MoveNext())
                {
                    // The detail method below returns true without doing anything, so this loop
                    // has no effect on state.
                    Update_Unit_Skill_PassivenessDetail(passivenessFlag.Current.Value);
                }
            }
            return true;
        }

        //被动刷新函数
        public bool Update_Unit_Skill_PassivenessDetail(PassiveResults info)
        {
            // Refreshes nothing and always returns true.
            return true;
        }

        //--------------------------单位状态 begin-----------------------------
        public override bool UnitIsDead()
        {
            // Gives the same result as base.UnitIsDead.
            bool iDead = base.UnitIsDead();
            if (iDead)
                return true;
            return false;
        }

        //为了下一步伤害计算  获取我方的 周围的 敌方目标
        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {
            //相交 = 自身半径 + 目标半径 = radius
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(this.transform.position.x, this.transform.position.z, radius,
                ref _dictObj, (int)enmCollectType.HeroMonster);
        }

        #region 公共协程
        //动作播放结束
        IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay,int sid)
        {
            // Waits through the skill's action time in fixed updates, then ends the cast.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);

            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            // Fight idle plays only if the cast is still marked as playing, which skips it once
            // BreakInSkill or a reset has already ended the cast.
            if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }
            // Cleared even when the unit is dead or the battle is over, so a new action can start.
            iActionSkilling = false;
        }

        IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo,CUnit unit, Vector3 targetPositon, float delay,int nIndex,bool iPlayEffect)
        {
            // Waits the entry's scheduled delay. Then it checks that single-target scopes have a
            // unit and dispatches by trajectory: Common schedules logic and effect, Bullet
            // schedules a shot, and Link and Disperse do nothing.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);

            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            string nameStr = battleSkillInfo._modeName;
            string projectileStr = battleSkillInfo._projectile;
            STarget _target = (STarget)battleSkillInfo._sTarget;
            Trajectory _trajectory = (Trajectory)battleSkillInfo._trajectory;
            float _takeHandTime = battleSkillInfo._sDelay_takeHand;
            float _hithandTime = battleSkillInfo._sDelay_hithand;
            ScopeType _scope = (ScopeType)battleSkillInfo._scope;



            bool iContinue = true;
            // Single and multiple-single scopes need a target unit; without one this entry is
            // skipped.
            if (_scope == ScopeType.Single || _scope == ScopeType.MultipleSingle)  //单体  需要有目标 才能释放
            {
                if (unit == null)
                {
                    iContinue = false;
                }
            }

            // A dead caster releases the playing flag, but the entry still goes on to the
            // trajectory switch below.
            if (UnitIsDead())
                iActionSkilling = false;

            if (iContinue)
            {

                switch (_trajectory)
                {
                    case Trajectory.Common:
                        {
                            // The logic waits for take-hand plus hit-hand time. Example: 0.2 + 0.3
                            // applies the hit 0.5 seconds after this point.
                            StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex));
                            var skip = GetAttributeManager().GetSkip();
                            // The effect is skipped when the name is missing, when this entry is
                            // past the effect count, or while skip is on.
                            if (nameStr != null && !nameStr.Equals("null") && iPlayEffect && skip == false)
                                StartCoroutine(PlaySkill_TakeHand_Course_IE(unit,  targetPositon, _target, nameStr, battleSkillInfo, _takeHandTime));
                            break;
                        }
                    case Trajectory.Bullet:
                        {
                            // The projectile name is passed as modeName, so Shoot_Skill_IE uses it
                            // unless it is "null".
                            StartCoroutine(Shoot_Skill_IE(this,unit,  targetPositon, _takeHandTime, battleSkillInfo, projectileStr, nIndex));
                            break;
                        }
                    // Link and Disperse trajectories do nothing after the delay.
                    case Trajectory.Link:
                        {

                            break;
                        }
                    case Trajectory.Disperse:
                        {
                            break;
                        }
                    default:
                        break;
                }
            }
        }

        void PlaySkill_TakeHand_Course(CUnit unit,  Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo,float delay)
        {

            {
                // Takes a pooled effect. Where it is placed depends on the target mode, and it is
                // always returned to the pool after the entry's sustain time.
                GameObject obj = BattlePrefabManager.Instance.GetBattlePoolObject(nameStr);
                if (obj != null)
                {
                    // Other: the effect becomes a sibling of this unit and is placed at the
                    // target's x and z, keeping the pooled object's current height.
                    if (_target == STarget.Other)
                    {

                        obj.transform.parent = this.transform.parent;

                        Vector3 init = obj.transform.position.y * Vector3.up;

                        // Multiplying y by Vector3.zero drops the target's height, so only x and z
                        // come from the target position.
                        Vector3 target = targetPositon.x * Vector3.right + targetPositon.y * Vector3.zero + targetPositon.z * Vector3.forward;

                        obj.transform.position = target + init;
                    }
                    else if (_target == STarget.Target && unit != null)
                    {
                        // Target: the effect is put under the target's parent, and its local
                        // position is set to the target's world position.
                        Vector3 target = unit.transform.position;
                        obj.transform.parent = unit.gameObject.transform.parent;
                        obj.transform.localPosition = target;
                    }
                    else
                    {
                        // Otherwise the effect is attached under this unit's child named "Bip" at
                        // its origin; that child must exist.
                        obj.transform.parent = this.transform.Find("Bip").transform;
                        obj.transform.localPosition = Vector3.zero;
                    }

                    // Sustain time is counted from when the effect appears, not from the start of
                    // the cast.
                    float destoryTime = battleSkillInfo._sustainTime;    //施法动作持续时间
                    StartCoroutine(ReturnSkill_IE(obj, nameStr, destoryTime));
                }
            }
        }

        IEnumerator PlaySkill_TakeHand_Course_IE(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            // Delays the effect by the take-hand time, in fixed updates.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);

            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            PlaySkill_TakeHand_Course(unit, targetPositon, _target, nameStr, battleSkillInfo, delay);
        }
        /// <summary>
        /// Keeps a pooled effect visible for the given time, then hands it back to the pool under
        /// the same name.
        /// </summary>
        IEnumerator ReturnSkill_IE(GameObject obj, string nameStr, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);

            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            BattlePrefabManager.Instance.ReturnBattleObjectToPool(nameStr, obj);
        }

        void Shoot_IE_Update_IE(CUnit objUnit,int _additionID, float delay, BattleSkillInfo hitSkillInfo)
        {
            // Fires one normal-attack bullet from the pool at the target's current position.
            // Nothing is fired when the common skill has no entries.
            List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            if (battleSkillInfoVec == null || battleSkillInfoVec.Count <= 0)
                return;
            BattleSkillInfo battleSkillInfo = hitSkillInfo;
            string projectileStr = battleSkillInfo._projectile;

            CUnit unit = this;
            bool skip = GetAttributeManager().GetSkip();
            // Launch offset built from the entry's x, y and z sender values.
            Vector3 senderPoint = Vector3.right * battleSkillInfo._senderPointX + Vector3.up * battleSkillInfo._senderPointY + Vector3.forward * battleSkillInfo._senderPointZ;
            CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(projectileStr);
            // The bullet index is the entry's position in the common skill list, and IndexOf gives
            // -1 if it is not there. Unlike Shoot_Skill_IE, this passes the common skill and
            // false.
            projectile.CreateOneBullet(unit, objUnit, objUnit.gameObject.transform.position, m_bulletAngle, m_bulletSpeed, projectileStr, m_battleManager, battleSkillInfo, GetInitiativenessManager().GetCommonSkill(), false, battleSkillInfoVec.IndexOf(battleSkillInfo),  senderPoint, skip);
            projectile.SetAdditionID(_additionID);
            projectile.SetDelegate(this, "CPsykeeper");
            // The projectile is registered with battlefield logic only when BFLogic tests true.
            if (BFLogic)
            {
                BFLogic.AddOneCProjectile(projectile);
            }
        }

        /// <summary>
        /// Waits the take-hand time, then fires a skill bullet at the position stored when the cast
        /// began, not at the target's current position.
        /// </summary>
        IEnumerator Shoot_Skill_IE(CUnit unit, CUnit obj, Vector3 targetPositon, float delay, BattleSkillInfo nBattleSkillInfo, string modeName ,int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);

            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            string projectileStr = nBattleSkillInfo._projectile;
            // A mode name other than "null" overrides the entry's own projectile name.
            if (!modeName.Equals("null"))
            {
                projectileStr = modeName;
            }
            var skip = GetAttributeManager().GetSkip();
            Vector3 senderPoint = Vector3.right * nBattleSkillInfo._senderPointX + Vector3.up * nBattleSkillInfo._senderPointY + Vector3.forward * nBattleSkillInfo._senderPointZ;
            CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(projectileStr);
            // Passes no common skill and true, which marks this as a skill bullet rather than a
            // normal attack.
            projectile.CreateOneBullet(unit, obj, targetPositon, m_bulletAngle, m_bulletSpeed, projectileStr, m_battleManager, nBattleSkillInfo, null, true, nIndex, senderPoint, skip);
            projectile.SetDelegate(this, "CPsykeeper");
            if (BFLogic)
            {
                BFLogic.AddOneCProjectile(projectile);
            }
        }

        /// <summary>
        /// After the delay, applies the entry's logic through Skill_Logic_IE with this unit as
        /// caster and the shared target buffers. Nothing is applied when the target unit is null or
        /// the skill logic is missing.
        /// </summary>
        IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay,int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);

            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            // A null target skips the logic even when the scope needs no target.
            if (unit != null)
            {
                if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
                }
            }
        }
        #endregion
    }
}
