/*
 * Runs one battle unit's combat on top of CUnit. On each FixedUpdate, if the unit is not paused
 * and the battle is ready, started and not over, it counts down skill time, ages the queued
 * basic-attack hits, fires projectiles or addition skills, and ticks skill cooldowns. PlayAttack
 * queues one Hiter per common-skill entry, Attack_IE_Update consumes them from the front, and
 * BreakInCommonAttack marks one as interrupted. UseSkill_Unit passes enable, control, busy and
 * cooldown gates, then schedules per-entry coroutines whose delays are counted in fixed steps, and
 * keeps them in m_skillHiteList so BreakInSkill can stop them. iActionSkilling, m_iAttack and
 * m_countDowm_Atk are shared by these paths and by the coroutine that ends a cast.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CFireMage : CUnit
    {
        /// <summary>
        /// The id is passed to CUnit unchanged, and the appearance resource path is set after the
        /// base constructor has run.
        /// </summary>
        public CFireMage(uint id)
            : base(id)
        { 
            this.m_AppearancePath = "Model/Monster/Materials";
        }
        /// <summary>
        /// Allocates every collection and sets combat values to their defaults. ReSetData and Start
        /// clear these same objects rather than creating them, so both rely on Awake having run
        /// first.
        /// </summary>
        public override void Awake()
        {
            base.Awake();

            this._dictObj = new Dictionary<uint, CUnit>();
            this._dictTroop = new Dictionary<uint, CTroop>();
            m_hiterList = new List<Hiter>();
            m_hiterList_Remove = new List<Hiter>();
            m_skillHiteList = new List<Coroutine>();
            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0.0f;
            // Basic-attack projectiles use speed 20 and angle 20. Skill projectiles use the same
            // speed with m_SkillBulletAngle, which is 0, as seen in Shoot_IE_Update_IE and
            // Shoot_Skill_IE.
            this.m_bulletSpeed = 20;
            this.m_bulletAngle = 20;
            this.m_SkillBulletAngle = 0;
            this.m_iAttack = false;
            this.m_multipleTargetDic = new Dictionary<uint, CUnit>();
        }

        /// <summary>
        /// Brings the unit back to the state Awake produces by clearing instead of reallocating.
        /// init calls it right after base.init, so hits, coroutine handles and targets left over
        /// from an earlier fight are dropped from the lists. The coroutines themselves are not
        /// stopped here.
        /// </summary>
        void ReSetData()
        {
            this._dictObj.Clear();
            this._dictTroop.Clear();
            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            m_skillHiteList.Clear();
            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0.0f;
            this.m_bulletSpeed = 20;
            this.m_bulletAngle = 20;
            this.m_SkillBulletAngle = 0;
            this.m_iAttack = false;
            this.m_multipleTargetDic.Clear();
        }
        /// <summary>
        /// Empty override, so no base OnDestroy logic runs for this unit.
        /// </summary>
        public override void OnDestroy(){
        }
        /// <summary>
        /// Repeats the combat resets after base.Start, so any of these values changed between Awake
        /// and Start are discarded.
        /// </summary>
        public override void Start()
        {
            base.Start();

            m_countDowm_Atk = 0.0f;
            this.m_bulletSpeed = 20;
            this.m_bulletAngle = 20;
            this.m_SkillBulletAngle = 0;
            this.m_iAttack = false;

            iActionSkilling = false;
            _skillTime = 0;
            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            m_skillHiteList.Clear();

            this.m_multipleTargetDic.Clear();
        }


        /// <summary>
        /// 每帧更新调用
        /// </summary>
        public override void UpdateExt()
        {
            // Per-frame work is skipped while the unit is paused, and also whenever the battle is
            // not ready, not started, or already over.
            if (GetAttributeManager().GetPause()) return;
            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_battleManager.GetBattlefieldLodgic().OverFight)
                return;

            // Fight info is updated before base.UpdateExt. UpdateFightInfo is overridden with an
            // empty body in this class, so the explicit base.UpdateFightInfo call is the only way
            // the base version runs here.
            base.UpdateFightInfoExt();

            base.UpdateFightInfo();

            base.UpdateExt();
        }

        /// <summary>
        /// Applies every entry of the common skill to nUnit at targetPosition. Entries with single
        /// or multiple-single scope go straight to HarmFunction. Any other scope goes through
        /// Skill_Logic_IE with the shared target dictionaries. Returns without doing anything when
        /// there is no initiative data.
        /// </summary>
        private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
        {
            if (!GetInitiativenessManager().IsInitiativenessExist()) return;

            List<BattleSkillInfo> skillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for (int k = 0; k < skillInfoVec.Count; k++)
            {
                if (skillInfoVec[k]._scope == (int)ScopeType.Single || skillInfoVec[k]._scope == (int)ScopeType.MultipleSingle)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, skillInfoVec[k], true, targetPosition);
                }
                else
                {
                    // The shared scratch dictionaries are cleared for each area entry, so targets
                    // collected for one entry do not carry into the next.
                    _dictObj.Clear();
                    _dictTroop.Clear();

                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, skillInfoVec[k], this, ref _dictObj, ref _dictTroop);
                }
            }
        }

        #region 普攻
        /// <summary>
        /// Runs once per FixedUpdate. Every queued hit ages by deltaTime, clamped at zero, but only
        /// the head of m_hiterList acts, so hits resolve strictly in queue order. A head needs two
        /// passes. First it is marked active, and a plain, uninterrupted attack plays its
        /// animation. On a later step, once it is active and its delay has reached zero, it fires
        /// and goes back to the pool.
        /// </summary>
        private void Attack_IE_Update()
        {
            // An empty queue or a dead unit means nothing happens. While the unit is dead, queued
            // hits keep their remaining delay.
            if (m_hiterList == null || m_hiterList.Count <= 0 || UnitIsDead()) return;
            for (int i = 0; i < m_hiterList.Count; i++)
            {
                Hiter _hiterInfo = m_hiterList[i];
                // Example: a hit queued with a 0.3 second delay and a 0.02 second step reaches
                // zero after about 15 steps. The clamp keeps it from going negative.
                _hiterInfo._delayTime -= Time.deltaTime;
                _hiterInfo._delayTime = (_hiterInfo._delayTime > 0) ? _hiterInfo._delayTime : 0;
            }
            Hiter nHiterInfo = m_hiterList[0];
            if (nHiterInfo._delayTime <= 0)
            {
                if (nHiterInfo.iAction)
                {
                    if (!nHiterInfo._iBreakin)
                    {
                        // _additionID holds the nSelect given to PlayAttack. A negative value is a
                        // plain basic attack, fired as a projectile. Zero or more picks an entry
                        // of the addition skill, which is cast through UseSkill_Unit, where it
                        // indexes that skill's entries.
                        if (nHiterInfo._additionID < 0)
                        {
                            Shoot_IE_Update_IE(nHiterInfo._hiter, nHiterInfo._additionID, 0, nHiterInfo._battleSkillInfo);
                        }
                        else
                        {
                            // The addition skill's ID is read from the manager at fire time, not
                            // taken from the hit's stored _sid.
                            int nSid = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                            UseSkill_Unit(nSid, nHiterInfo._hiter, nHiterInfo._additionID);
                        }
                    }
                    else
                    {
                        // An interrupted hit fires nothing. It also ends the basic-attack wait
                        // that Common_Attack_Callback is counting, so that callback will not
                        // return the unit to idle for this attack.
                        m_iAttack = false;
                        m_countDowm_Atk = 0.0f;
                    }
                    // Whether fired or interrupted, the head goes back to the pool and is removed,
                    // and the next hit becomes the head on the following step.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref nHiterInfo);
                    m_hiterList.Remove(nHiterInfo);
                }
                else
                {
                    // This is the first time this hit is seen, and its delay has already run out.
                    // It only becomes active here and fires on the next step, one step after any
                    // animation starts.
                    nHiterInfo.iAction = true;
                    if (nHiterInfo._additionID < 0 && !nHiterInfo._iBreakin)
                    {
                        PlayAttackRandom(nHiterInfo._hiter, true, nHiterInfo._additionID, "Attack", "Attack");
                    }

                }
            }
            else
            {
                // The hit is still counting down. It becomes active early, so the attack animation
                // starts during the delay and the hit fires when the delay ends.
                if (nHiterInfo.iAction == false)
                {
                    nHiterInfo.iAction = true;
                    if (nHiterInfo._additionID < 0 && !nHiterInfo._iBreakin)
                    {
                        PlayAttackRandom(nHiterInfo._hiter, true, nHiterInfo._additionID, "Attack", "Attack");
                    }
                }
            }
        }

        public override void TakeBackHand()
        {

        }
        //普攻能量积攒、技能释放
        public void Common_Attack_Callback()
        {
            // While a basic attack is in progress, this adds up seconds and compares them with the
            // common attack CD, which is in milliseconds. Example: with a CD of 1500 and 0.02
            // second steps, it completes after about 75 steps, once 1.5 * 1000 >= 1500. The flags
            // then reset, including the skill-busy flag, and Common_Atk_Callback returns the unit
            // to fight idle.
            if (m_iAttack)
            {
                m_countDowm_Atk += Time.deltaTime;
                int nCommonAtkCD = GetInitiativenessManager().GetCommonAtkCD();
                if (m_countDowm_Atk * 1000 >= nCommonAtkCD)
                {
                    m_iAttack = false;
                    m_countDowm_Atk = 0;
                    iActionSkilling = false;
                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, this.gameObject);
                }
            }
        }
        /// <summary>
        /// Only forced interrupts do anything. It returns the unit to fight idle, then marks the
        /// queued hit whose _hiterID equals the manager's current hiter ID, and Attack_IE_Update
        /// then discards that hit without firing it. In PlayAttack that current value is the one
        /// stamped on the last hit queued, so earlier hits in the queue are not marked.
        /// </summary>
        public override void BreakInCommonAttack(string message, bool isCompel)
        {
            if (GetAttributeManager().GetPause()) return;
            if (!isCompel)
            {
                return;
            }
            if ((!UnitIsDead()) && (!m_battleManager.GetBattlefieldLodgic().OverFight))
            {
                this.GetStatusManager().PlayFightIdle(true);
            }
            // The change to idle above happens even when no hit is queued.
            if (m_hiterList == null || m_hiterList.Count <= 0) return;
            int nHitterID = GetInitiativenessManager().GetHiterID();
            for (var i = 0; i < m_hiterList.Count; i++)
            {
                if (nHitterID == m_hiterList[i]._hiterID)
                {
                    m_hiterList[i]._iBreakin = true;
                    break;
                }
            }
        }
        /// <summary>
        /// On a forced interrupt, this stops every tracked skill coroutine: pending entry hits,
        /// delayed immune buffs and the end-of-cast callback. It then returns to fight idle and
        /// clears the casting flag, the remaining skill time and the current skill ID, so a new
        /// cast is not blocked. Coroutines that UseSkill__Base_IE has already started, such as
        /// Logic_IE, are not in the list and keep running.
        /// </summary>
        public override void BreakInSkill(string message, bool isCompel)
        {
            if (GetAttributeManager().GetPause()) return;
            if (!isCompel)
            {
                return;
            }
            if (m_skillHiteList != null && m_skillHiteList.Count > 0)
            {
                for (int i = 0; i < m_skillHiteList.Count; i++)
                {
                    Coroutine m_skillHiteItem = m_skillHiteList[i];
                    StopCoroutine(m_skillHiteItem);
                }
                m_skillHiteList.Clear();
            }
            if ((!UnitIsDead()) && (!m_battleManager.GetBattlefieldLodgic().OverFight))
            {
                this.GetStatusManager().PlayFightIdle(true);
            }
            iActionSkilling = false;
            _skillTime = 0;
            GetInitiativenessManager().SetSkillIDCur(0);
        }
        #endregion
        #region 技能
        //技能CD
        void UpdateSkillCD()
        {
            GetInitiativenessManager().UpdateSkillCD();
        }



        #endregion
        /// <summary>
        /// 每帧更新调用
        /// </summary>
        public override void FixedUpdate()
        {
            // Uses the same pause and battle-state gate as UpdateExt.
            if (GetAttributeManager().GetPause()) return;
            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                return;
            }

            base.FixedUpdate();

            // _skillTime counts down toward zero. Once it is at or below 0.000001 it snaps to 0
            // instead of being reduced further, so it can be slightly negative only on the step
            // where it crosses zero.
            _skillTime = (_skillTime > 0.000001f) ? (_skillTime - Time.deltaTime) : 0;
            GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);

            // Hits resolve before the basic-attack timer runs. If a hit is interrupted and clears
            // m_iAttack, Common_Attack_Callback sees that change in the same step and skips its
            // idle callback.
            Attack_IE_Update();
            Common_Attack_Callback();
            //技能CD
            UpdateSkillCD();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
        {
            // base.init runs first, then ReSetData clears local state, then the battle manager is
            // stored before the skill trees are built. The passive, common and active skill trees
            // are each initialized against the leader value. Next, battle skill resource data is
            // initialized for IDs 50020000 through 50020039 with this leader and camp. The AI is
            // created last, from the script name. uninit releases the same ID range.
            base.init(tid, id, name, mid, script, gameMgr, info);

            ReSetData();
            m_battleManager = gameMgr;

                GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
                GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
                GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());
             // UseSkill_Unit_Morale builds its skill IDs from this same 50020000 base plus an
             // offset.
             for (int d = 0; d < 40; d++)
             {
                 BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + d, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
             }

            this.AI = HeroAIFactory.Inst.CreateAI(this, script);
        }

        /// <summary>
        /// 析构
        /// </summary>
        public override void uninit()
        {
            // Reverses the skill setup from init. It zeroes the attack timer, tears down the
            // common, active and passive skill trees, and calls the same initialization for the 40
            // IDs with false.
            GetInitiativenessManager().SetAtkCurTime(0);
            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());
            for (int d = 0; d < 40; d++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + d, false, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }
        }

        public override void SetPause(bool iPause)
        {
            base.SetPause(iPause);
        }
        /// <summary>
        /// 双方死亡的计算处理
        /// </summary>
        public override bool ShowVictory()
        {
            // Always reports true, whatever the base implementation did.
            base.ShowVictory();
            return true;
        }

        public override void MoveAgent(Vector3 targetPosition, MoveType moveType)
        {
            base.MoveAgent(targetPosition, moveType);
        }

        #region 动画接口、特效、技能
        //动画接口
        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            // Animation event handler. intParameter carries a skill ID, and non-positive IDs are
            // ignored. The skills map is searched first with that ID, then with the number in
            // stringParameter. If neither matches, the addition skill's shake data is used
            // instead.
            int nSkillID = nAnimationEvent.intParameter;
            if (nSkillID <= 0) return;
            string nRobotID = nAnimationEvent.stringParameter;
            bool bValid = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(nSkillID))
            {
                bValid = true;
            }
            int nLookupID = nSkillID;
            int nRobotSkillID;
            // Falls back to the skill ID in the event's string parameter. A string that is not a
            // number is treated as no match.
            if(!bValid && int.TryParse(nRobotID, out nRobotSkillID) && GetInitiativenessManager().GetSkillsMap().ContainsKey(nRobotSkillID))
            {
                bValid = true;
                nLookupID = nRobotSkillID;
            }
            // When valid, the shake values are read from the skill that matched, whether through
            // intParameter or through the string ID.
            float nShakeTime = (!bValid) ? GetInitiativenessManager().GetCommonSkill_Addition()._shake : GetInitiativenessManager().GetSkillsMapContainsKey(nLookupID)._shake;
            float nDelayTime = (!bValid) ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : GetInitiativenessManager().GetSkillsMapContainsKey(nLookupID)._delay_shakeTime;
            // Example: a shake value of 2 with a leader value of 1 triggers a shake, while a shake
            // value of 0.5 or a leader value of 0 does not.
            if (nShakeTime >= 1 && GetAttributeManager().GetLeader() >= 1)
            {
                // OnShakeNow is given the intParameter ID even when the shake value came from the
                // skill matched through the string.
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(nShakeTime, this, nSkillID);
            }
        }
        //动画接口
        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            // Animation event handler. Non-positive IDs are ignored. SetSkillName receives the
            // skill found by intParameter in the skills map, or the addition skill when that ID is
            // not in the map, together with floatParameter.
            int nSkillID = nAnimationEvent.intParameter;
            if (nSkillID <= 0) return;
            bool bValid = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(nSkillID))
            {
                bValid = true;
            }
            string strName = nAnimationEvent.stringParameter;
            float time = nAnimationEvent.floatParameter;

            SetSkillName(!bValid ? GetInitiativenessManager().GetCommonSkill_Addition() : GetInitiativenessManager().GetSkillsMap()[nSkillID], time);
        }
        /// <summary>
        /// Starts a basic attack. It is rejected while paused, dead, Unmovable, casting a skill, or
        /// when iCase is false. It resets the attack timer and the current skill ID. If a target is
        /// given, it also starts the cooldown count and queues one pooled Hiter per common-skill
        /// entry for Attack_IE_Update. It returns true even when unit is null and nothing is
        /// queued.
        /// </summary>
        public override bool PlayAttack(CUnit unit, bool iCase, int nSelect)
        {
            if (GetAttributeManager().GetPause()) return false;
            if (UnitIsDead()) return false;
            if (Unmovable()) return false;
            if (iActionSkilling) return false;
            if (!iCase) return false;

            GetInitiativenessManager().SetAtkCurTime(0);
            GetInitiativenessManager().SetSkillIDCur(0);

            if (unit != null)
            {
                m_countDowm_Atk = 0;
                m_iAttack = true;
                float nActionSpeed = GetAttributeManager().GetActionSpeed();
                float nDelayLogic = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                // Action speed shortens the logic delay. Example: 0.6 seconds at speed 1.5 becomes
                // 0.4 seconds.
                nDelayLogic /= nActionSpeed;

                //逻辑：命中
                List<BattleSkillInfo> skillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                for (int k = 0; k < skillInfoVec.Count; k++)
                {
                    BattleSkillInfo nBattleSkillInfo = skillInfoVec[k];
                    Hiter newHiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                    newHiter._hiter = unit;
                    newHiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                    newHiter._additionID = nSelect;
                    // Each hit takes the manager's hiter ID right after UpdateHiterID(1) is
                    // called, which lets BreakInCommonAttack find the most recently stamped hit.
                    GetInitiativenessManager().UpdateHiterID(1);
                    newHiter._hiterID = GetInitiativenessManager().GetHiterID();
                    newHiter._iBreakin = false;
                    newHiter.iAction = false;
                    // Plain attacks (nSelect < 0) wait the scaled delay. Addition-skill hits are
                    // due at once, so Attack_IE_Update fires them one step after it activates
                    // them.
                    newHiter._delayTime = nSelect < 0 ? nDelayLogic : 0;
                    newHiter._battleSkillInfo = nBattleSkillInfo;
                    m_hiterList.Add(newHiter);
                }
            }
            return true;
        }
        /// <summary>
        /// Plays action_1 when Util.Random(0, 2) returns 0 or when the leader value is 0, and
        /// action_2 otherwise. Within this class, both names passed in are "Attack".
        /// </summary>
        public void PlayAttackRandom(CUnit unit, bool iCase, int nSelect, string action_1, string action_2)
        {
            int nRan = LuaFramework.Util.Random(0, 2);
            if (nRan == 0 || GetAttributeManager().GetLeader() == 0)
            {
                base.PlayAttack(unit, iCase, nSelect, action_1);
            }
            else
            {
                base.PlayAttack(unit, iCase, nSelect, action_2);
            }
        }

        /// <summary>
        /// This override and the two below hand back the initiative manager's skill map and
        /// cooldown values unchanged.
        /// </summary>
        public override Dictionary<int, BattleSequenceSkillInfo> Skill_Unit_List()
        {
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

        /// <summary>
        /// Turns a signed value into a morale skill ID offset from 50020000 and casts it with this
        /// unit as the target. A positive v gives base + v. A negative v gives base + nCount + |v|,
        /// which places those IDs after the first nCount. Zero gives the base itself. Example:
        /// value -2 with nCount 5 gives 50020007. It always returns true, whatever the inner call
        /// returns.
        /// </summary>
        public override bool UseSkill_Unit_Morale(CUnit nUnit, int value, int nCount)
        {
            if (value > 0)
            {
                UseSkill_Unit_Morale(50020000 + value, this);
            }else if (value < 0)
            {
                UseSkill_Unit_Morale(50020000 + nCount + Math.Abs(value), this);
            }
            else
            {
                UseSkill_Unit_Morale(50020000, this);
            }
            return true;
        }

        /// <summary>
        /// Casts a skill from the shared BattleSkillsManager table instead of this unit's skills
        /// map, so the enable, busy and cooldown checks of UseSkill_Unit are not applied. An
        /// unknown ID returns false. Only Initiative-type skills schedule anything, with one
        /// UseSkill__Base_IE per entry. These coroutines are not added to m_skillHiteList, so
        /// BreakInSkill does not stop them.
        /// </summary>
        public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit)
        {
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
                return false;

            SkillsType t_utype = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;//技能类型
            int t_cd = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;//cd
            int t_cdtype = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;//cd
            float t_intervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;//技能间隔时间
            List<BattleSkillInfo> t_battleSkillInfoVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;//技能数据
            float t_delay_logic = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;//技能逻辑处理
            int t_sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;//技能生效（0永久/1一次）
            List<float> t_intervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;//技能列表时延
            // The target position is captured now, and later entries use this point even if nUnit
            // moves afterward.
            Vector3 nPosition = nUnit.transform.position;
            if (t_utype == SkillsType.Initiative)
            {
                for (int m = 0; m < t_battleSkillInfoVec.Count; m++)
                {
                    BattleSkillInfo t_battleSkillInfo = t_battleSkillInfoVec[m];
                    // Delays come from the interval list only when it holds at least one value per
                    // entry. Otherwise entry m waits m * interval. In both cases _delay_logic is
                    // added. Example: an interval of 0.5 and a delay of 0.2 fire three entries at
                    // 0.2, 0.7 and 1.2 seconds. Entries with an index up to and including
                    // _sEffectTime get effect playback.
                    if (t_intervalTimeList != null && t_intervalTimeList.Count > 0 && t_battleSkillInfoVec.Count <= t_intervalTimeList.Count)
                    {
                        StartCoroutine(UseSkill__Base_IE(t_battleSkillInfo, nUnit, nPosition, t_intervalTimeList[m] + t_delay_logic, m, m <= t_sEffectTime));
                    }
                    else
                    {
                        StartCoroutine(UseSkill__Base_IE(t_battleSkillInfo, nUnit, nPosition, m * t_intervalTime + t_delay_logic, m, m <= t_sEffectTime));
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Casts a skill by ID. An ID found in the skills map uses its own data, and any other ID
        /// takes all of its data from the common addition skill. The checks run in this order:
        /// pause, disabled skill, Unmovable and busy (ForceConjure can bypass both), then death.
        /// Only these early checks return false. A cooldown that is not ready skips the cast but
        /// still returns true.
        /// </summary>
        public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null)
        {
            if (GetAttributeManager().GetPause()) return false;
            bool bIsInitiative = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                bIsInitiative = true;
            }
            if (bIsInitiative && (!GetInitiativenessManager().GetSkillsMap()[_sid]._enable))
            {
                Debug.Log("Skill is Disenable<------------------------");
                return false;
            }

            if (Unmovable() && !GetInitiativenessManager().ForceConjure(_sid)) return false;
            if (iActionSkilling && !GetInitiativenessManager().ForceConjure(_sid)) {
                Debug.Log("Skill is playing<------------------------");
                return false;
            }
            if (UnitIsDead()) {
                Debug.Log("unit is dead<------------------------");
                return false;
            }

            // Every value below is read from the source chosen by bIsInitiative, so an ID outside
            // the map takes every field from the addition skill.
            SkillsType nSkillsType = (SkillsType)(!bIsInitiative ? GetInitiativenessManager().GetCommonSkill_Addition()._utype : GetInitiativenessManager().GetSkillsMap()[_sid]._utype);
            int nCD = !bIsInitiative ? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager().GetSkillsMap()[_sid]._cd;
            int nCDType = !bIsInitiative ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
            // A ForceCD type is replaced by the skill's own ID, so that skill is checked against a
            // cooldown entry keyed by its ID. Any other type uses the entry keyed by the type
            // value.
            nCDType = nCDType != (int)CDCommonSkillsType.ForceCD ? nCDType : _sid;
            string nActionName_Cur = !bIsInitiative ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;
            float nIntervalTime_Cur = !bIsInitiative ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            List<BattleSkillInfo> skillInfoVec_Cur = !bIsInitiative ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;
            float delay_logic_Cur = !bIsInitiative ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
            float t_actionTime_1_Cur = !bIsInitiative ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;//动作CD
            float t_actionTime_2_Cur = !bIsInitiative ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;//动作CD
            float t_actionTime_3_Cur = !bIsInitiative ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;//动作CD
            int t_sEffectTime_Cur = !bIsInitiative ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;//技能生效（0永久/1一次）
            string nImmuneBufInfo_Cur = !bIsInitiative ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            int nImmuneBufInfoAction_Cur = !bIsInitiative ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;
            List<float> t_intervalTimeList_Cur = !bIsInitiative ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
            int nMoveType_Cur = !bIsInitiative ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;
            float nSustainTime_Cur = !bIsInitiative ? GetInitiativenessManager().GetCommonSkill_Addition()._sustainTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
            int summonCount = !bIsInitiative ? GetInitiativenessManager().GetCommonSkill_Addition()._summonCount : GetInitiativenessManager().GetSkillsMap()[_sid]._summonCount;

            // Cooldown type 0 means there is no cooldown. A non-zero type casts only when its
            // entry exists and its curTime has reached zero. A missing entry blocks the cast.
            if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(nCDType) || nCDType == 0)
            {
                bool bInvalid = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(nCDType);
                CDStruct nCD_S = null;
                if (bInvalid)
                {
                    nCD_S = GetInitiativenessManager().GetSkillsCDMap()[nCDType];
                }
                //没有冷却时间 或者 冷却时间到了
                if ((nCD_S != null && nCD_S.curTime <= 0) || nCDType == 0)
                {
                    // A cast forced over a skill still playing stops that skill's pending
                    // coroutines before the list is cleared, so its end callback cannot clear
                    // iActionSkilling mid-cast. A finished skill's late hits still land.
                    if (iActionSkilling)
                    {
                        for (int c = 0; c < m_skillHiteList.Count; c++)
                        {
                            StopCoroutine(m_skillHiteList[c]);
                        }
                    }
                    m_skillHiteList.Clear();

                    if (nSkillsType == SkillsType.Initiative_Addition)
                    {
                        // Addition casts divide their action, logic and interval times by action
                        // speed, as PlayAttack does. Example: at speed 2, a 0.4 second logic delay
                        // becomes 0.2 seconds.
                        float nActionSpeed = GetAttributeManager().GetActionSpeed();
                        t_actionTime_1_Cur /= GetAttributeManager().GetActionSpeed();
                        t_actionTime_2_Cur /= GetAttributeManager().GetActionSpeed();
                        t_actionTime_3_Cur /= GetAttributeManager().GetActionSpeed();
                        delay_logic_Cur /= GetAttributeManager().GetActionSpeed();
                        nIntervalTime_Cur /= GetAttributeManager().GetActionSpeed();
                    }
                    // In skill data, the string "null" is treated like a missing value. The same
                    // rule applies to action, effect and projectile names elsewhere in this class.
                    if (nImmuneBufInfo_Cur != null && !nImmuneBufInfo_Cur.Equals("null"))
                    {
                        // The immune buff is applied at once when _immuneBufInfoAction is 1 or
                        // when there is no first action time. Otherwise it waits the first action
                        // time and is tracked, so BreakInSkill can cancel it.
                        if (nImmuneBufInfoAction_Cur == 1 || t_actionTime_1_Cur <= 0)
                        {
                            SetImmuneBuf(nImmuneBufInfo_Cur, true, t_actionTime_2_Cur, _sid, 0);
                        }
                        else
                        {
                            Coroutine m_skillHiteItem = StartCoroutine(SetImmuneBuf(nImmuneBufInfo_Cur, true, t_actionTime_1_Cur, _sid, t_actionTime_2_Cur));
                            m_skillHiteList.Add(m_skillHiteItem);
                        }
                    }

                    if (iAction)
                    {
                        // The cast becomes the current skill only when iAction is true.
                        // iActionSkilling is then set only if the skill has an action name.
                        GetInitiativenessManager().SetSkillIDCur(_sid);
                        if (nActionName_Cur != null && !nActionName_Cur.Equals("null"))
                        {
                            iActionSkilling = true;
                            if (nSkillsType == SkillsType.Initiative_Addition)
                            {
                                // For addition casts, the animation length is the common attack CD
                                // converted from milliseconds. Example: 1200 becomes 1.2 seconds.
                                t_actionTime_1_Cur = GetInitiativenessManager().GetCommonAtkCD() / 1000f;
                            }
                            GetStatusManager().ChangeAnimation(nActionName_Cur, t_actionTime_1_Cur);
                            // Initiative, summon and forcibly casts schedule the end-of-cast
                            // callback after both action times, and that callback clears
                            // iActionSkilling. Addition casts leave the flag set here, and
                            // Common_Attack_Callback clears it when the basic-attack timer
                            // completes.
                            if (nSkillsType == SkillsType.Initiative || nSkillsType == SkillsType.Summon_Skill || nSkillsType == SkillsType.forcibly)
                            {
                                Coroutine m_skillHiteItem = StartCoroutine(UseSkill_Unit_Callback_Action(nActionName_Cur, t_actionTime_1_Cur + t_actionTime_2_Cur, _sid));
                                m_skillHiteList.Add(m_skillHiteItem);
                            }
                        }
                        else
                        {
                            iActionSkilling = false;
                        }
                    }
                    else
                    {
                        iActionSkilling = false;
                    }

                    #region 技能流程
                    // This position is fixed at cast time and is shared by every scheduled entry.
                    Vector3 nPosition = nUnit.transform.position;
                    if (nSkillsType == SkillsType.Initiative_Addition)
                    {
                        // Addition casts fire only the entry chosen by nSelect. An index outside
                        // the entries schedules nothing, but the condition and cooldown calls
                        // further down still run.
                        if (nSelect < skillInfoVec_Cur.Count && nSelect >= 0)
                        {
                            BattleSkillInfo _battleSkillInfo = skillInfoVec_Cur[nSelect];
                            Coroutine m_skillHiteItem = StartCoroutine(UseSkill__Base_IE(_battleSkillInfo, nUnit, nPosition, delay_logic_Cur, nSelect, true));
                            this.m_skillHiteList.Add(m_skillHiteItem);
                        }
                    }
                    else if (nSkillsType == SkillsType.Summon_Skill)
                    {
                        Coroutine m_skillHiteItem = StartCoroutine(CreateSummom(summonCount, this, GetInitiativenessManager().GetSkillsMap()[_sid], nUnit, nPosition, nSustainTime_Cur, delay_logic_Cur));
                        this.m_skillHiteList.Add(m_skillHiteItem);
                    }
                    else
                    {
                        // _skillTime becomes the larger of the time still left and entry count
                        // times interval. Example: four entries at 0.25 seconds give 1 second,
                        // which FixedUpdate then counts down. An interval list, if present, is not
                        // part of this total.
                        float delayTime = skillInfoVec_Cur.Count * nIntervalTime_Cur;
                        _skillTime = (_skillTime > delayTime) ? _skillTime : delayTime;
                        for (int i = 0; i < skillInfoVec_Cur.Count; i++)
                        {
                            BattleSkillInfo _battleSkillInfo = skillInfoVec_Cur[i];
                            // Scheduling follows the same rule as UseSkill_Unit_Morale: per-entry
                            // list delays when the list covers every entry, otherwise index times
                            // interval, plus the logic delay in both cases.
                            if (t_intervalTimeList_Cur != null && t_intervalTimeList_Cur.Count > 0 && skillInfoVec_Cur.Count <= t_intervalTimeList_Cur.Count)
                            {
                                Coroutine m_skillHiteItem = StartCoroutine(UseSkill__Base_IE(_battleSkillInfo, nUnit, nPosition, t_intervalTimeList_Cur[i] + delay_logic_Cur, i, i <= t_sEffectTime_Cur));
                                this.m_skillHiteList.Add(m_skillHiteItem);
                            }
                            else
                            {
                                Coroutine m_skillHiteItem = StartCoroutine(UseSkill__Base_IE(_battleSkillInfo, nUnit, nPosition, i * nIntervalTime_Cur + delay_logic_Cur, i, i <= t_sEffectTime_Cur));
                                this.m_skillHiteList.Add(m_skillHiteItem);
                            }
                        }
                    }
                    // After scheduling, the skill logic applies the cast conditions and the
                    // strengthening step. m_iAttack and m_countDowm_Atk are passed by ref, so
                    // these calls can change the basic-attack state.
                    Dictionary<int, BattleSequenceSkillInfo> skillsMap = GetInitiativenessManager().GetSkillsMap();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(bIsInitiative, ref skillsMap, _sid,
                        ref this.m_iAttack, ref this.m_countDowm_Atk, this);
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(bIsInitiative, ref skillsMap, _sid, this);

                    GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0, 0);
                    #endregion
                }
            }
            return true;
        }

        //创建召唤物
        private IEnumerator CreateSummom(int count, CUnit nParent, BattleSequenceSkillInfo nBattleSequenceSkillInfo, CUnit nTargetUnit, Vector3 targetPosition, float lifeTime, float delay)
        {
            // Waits the delay in fixed steps, then summons at the main target. Next, it scans
            // within the skill radius plus this unit's own radius. It summons at each living unit
            // of a different camp that is not the main target and matches the skill's destination
            // type, until count summons exist in total. Example: count 3 gives the main summon
            // plus at most two more, and count 1 or less gives only the main one.
            int delayFixedCount = 0;
            // Yielders turns the delay in seconds into a number of FixedUpdate waits, so the wait
            // advances with the physics step.
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++) yield return Yielders.FixedUpdate;

            // Skip mode is read once here and passed to every summon this call creates.
            bool nSkip = GetAttributeManager().GetSkip();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this, nBattleSequenceSkillInfo, nTargetUnit, targetPosition, lifeTime, nSkip);


            m_multipleTargetDic.Clear();
            float collectionRadius = GetMultipleSkillRadius(nBattleSequenceSkillInfo._sid) + GetAttributeManager().GetRadius();
            DetectionRoundObject(collectionRadius, ref m_multipleTargetDic);
            int curCount = 1;
            // The destination filter, like the radius, is read from this unit's skills map with
            // the summon skill's ID.
            DesType desType = (DesType)Skill_Unit_List()[nBattleSequenceSkillInfo._sid]._destinationType;
            if (m_multipleTargetDic != null && m_multipleTargetDic.Count > 0)
            {
                foreach (KeyValuePair<uint, CUnit> kvp in m_multipleTargetDic)
                {
                    CUnit ungUnit = kvp.Value;
                    if (ungUnit.UnitIsDead()) continue;
                    if (ungUnit.GetAttributeManager().GetCamp() == this.GetAttributeManager().GetCamp()) continue;
                    if (ungUnit.GetAttributeManager().GetUID() == nTargetUnit.GetAttributeManager().GetUID()) continue;
                    if (!ungUnit.IsFindDestType(desType)) continue;
                    if(curCount < count)
                    {
                        curCount++;
                        m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this, nBattleSequenceSkillInfo, ungUnit, ungUnit.transform.position, lifeTime, nSkip);
                    }
                    else
                    {
                        break;
                    }

                }
            }
        }

        /// <summary>
        /// Reads the radius for the given skill from this unit's skills map, so the ID must be
        /// present there. A radius of 9999 or more is replaced by this unit's attack distance.
        /// </summary>
        public float GetMultipleSkillRadius(int _skillId)
        {
            //跟普通攻击一样
            float radius = Skill_Unit_List()[_skillId]._radius;
            if (radius >= 9999)
            {
                radius = GetAttributeManager().GetAttackDistance();
            }
            return radius;
        }
        /// <summary>
        /// Clears nDictObj, then fills it with the destination objects that GetDestinationObjects
        /// finds within radius of this unit's position, using the Front anchor.
        /// </summary>
        private void DetectionRoundObject(float radius, ref Dictionary<uint, CUnit> nDictObj)
        {
            nDictObj.Clear();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(this.transform.position, 0, radius, ref nDictObj, this.gameObject, 0, 0, CollectionAnchors.Front);
        }
        #endregion
        /// <summary>
        /// Basic-attack projectile callback. Each call returns at most one Hiter from
        /// m_hiterList_Remove to the pool, the first in the list, and the method always returns
        /// true.
        /// </summary>
        public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos)
        {
            if (m_hiterList_Remove != null && m_hiterList_Remove.Count > 0)
            {
                Hiter nHiterInfoRemove = m_hiterList_Remove[0];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref nHiterInfoRemove);
                m_hiterList_Remove.Remove(nHiterInfoRemove);
            }
            return true;
        }
        /// <summary>
        /// Called from Common_Attack_Callback when the basic-attack timer expires. It returns the
        /// unit to fight idle unless the unit is dead or the fight is over.
        /// </summary>
        public override bool Common_Atk_Callback(int id, GameObject target)//伤害回调
        {
            if ((!UnitIsDead()) && (!m_battleManager.GetBattlefieldLodgic().OverFight))
            {
                this.GetStatusManager().PlayFightIdle(GetAttributeManager().GetSkip());
            }
            return true;
        }
        /// <summary>
        /// Runs the base status update, then sets results._enable to true, so every passive is
        /// treated as enabled for this unit.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
        {
            base.Update_Unit_Skill_Passiveness_Status(ref results);
            bool iStatus = false;
            iStatus = true;
            results._enable = iStatus;
            return iStatus;
        }
        /// <summary>
        /// Adds or removes a passive flag keyed by key. An add happens only when operation is true,
        /// the key is new, and _enable is true after the status update, which for this unit it
        /// always is. A removal happens only when operation is false and the key exists. In both
        /// cases the manager updates the affected skill, sets or clears the passive, and marks the
        /// flag, in that order. A duplicate add or the removal of a missing key returns false
        /// without changes.
        /// </summary>
        public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, ulong key, PassiveResults result, bool operation, bool isShowEffect)
        {
            if (!GetPassivenessManager().IsPassivenessFlagExist()) return false;
            this.Update_Unit_Skill_Passiveness_Status(ref result);
            if (operation && !GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key) && result._enable)
            {
                GetPassivenessManager().GetpassivenessFlagDic().Add(key, result._rid);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, true);
                GetPassivenessManager().SetPassiveness(key, result, true);

                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, true, isShowEffect);
                return true;
            }
            else if (!operation && GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key))
            {
                bool boolResult = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, false);
                GetPassivenessManager().SetPassiveness(key, result, false);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false, isShowEffect);
                return boolResult;
            }
            return false;
        }
        /// <summary>
        /// Skill projectile arrival callback. It applies the skill logic at the target through the
        /// shared scratch dictionaries and returns one pending hiter to the pool. It then plays the
        /// effect named by _modeName unless that name is missing, "null", or skip mode is on.
        /// </summary>
        public override bool UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo, CUnit m_target, Vector3 m_targetPos, int nIndex)
        {
            base.UseSkill_Projectile_Callback(battleSkillInfo, m_target, m_targetPos, nIndex);
            string nameStr = battleSkillInfo._modeName;
            // 生效目标
            STarget _targetLock = (STarget)battleSkillInfo._sTarget;

            if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(m_target, m_targetPos, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
            }

            if (m_hiterList_Remove != null && m_hiterList_Remove.Count > 0)
            {
                Hiter nHiterInfoRemove = m_hiterList_Remove[0];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref nHiterInfoRemove);
                m_hiterList_Remove.Remove(nHiterInfoRemove);
            }
            bool nSkip = GetAttributeManager().GetSkip();
            // The skill logic and the hiter return above happen even when no effect is played.
            if (nameStr == null || nameStr.Equals("null") || nSkip) return true;
            PlaySkill_TakeHand_Course(m_target, m_targetPos, _targetLock, nameStr, battleSkillInfo, 0);
            return true;
        }
        public override void PlayHit()
        {
            base.PlayHit();
        }


        /// <summary>
        /// 停止行动
        /// </summary>
        /// <param name="message"></param>
        public override void StopAction(string message, bool isCompel = false)
        {
            // Stop requests are ignored while the unit is paused.
            if (GetAttributeManager().GetPause()) return;
            base.StopAction(message, isCompel);
        }

        public override void UnitDead()
        {
            // Death handling is skipped entirely while the unit is paused.
            if (GetAttributeManager().GetPause()) return;
            base.UnitDead();
        }

        /// <summary>
        /// Empty override, so calls to UpdateFightInfo on this unit do nothing. UpdateExt reaches
        /// the base version through base.UpdateFightInfo.
        /// </summary>
        public override void UpdateFightInfo()
        {
        }
        public override bool Update_Unit_Skill_Passiveness()
        {
            // Walks every countdown entry, grouped by result type, and hands each to
            // Update_Unit_Skill_PassivenessDetail, which returns true without changing anything.
            // Returns false only when no countdown store exists.
            if (!GetPassivenessManager().IsPassivitySkillCountDownExist()) return false;
            Dictionary<PassiveResultsType, Dictionary<ulong, PassiveResults>>.Enumerator itt = GetPassivenessManager().GetPassivitySkillCountDownDic().GetEnumerator();
            while (itt.MoveNext())
            {
                Dictionary<ulong, PassiveResults> otherData = itt.Current.Value;
                var item = otherData.GetEnumerator();
                while (item.MoveNext())
                {
                    Update_Unit_Skill_PassivenessDetail(item.Current.Value);
                }
            }
            return true;
        }
        public bool Update_Unit_Skill_PassivenessDetail(PassiveResults info)
        {
            return true;
        }
        public override bool UnitIsDead()
        {
            bool iVar = base.UnitIsDead();
            return iVar;
        }


        /// <summary>
        /// Collects units on the battle grid within radius of this unit's x and z coordinates into
        /// the given dictionary. Height plays no part in the search.
        /// </summary>
        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(this.transform.position.x, this.transform.position.z, radius, ref _dictObj);
        }
        #region 远程攻击
        /// <summary>
        /// End-of-cast callback that UseSkill_Unit schedules after both action times. It returns
        /// the unit to fight idle only if the unit is alive, still casting, and the fight is not
        /// over, and then it clears iActionSkilling. It sits in m_skillHiteList, so BreakInSkill or
        /// a forced recast can stop it. That is why those paths set the flag themselves.
        /// </summary>
        private IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay, int sid)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++) yield return Yielders.FixedUpdate;
            //因攻击结束而待机/胜利待机   
            if ((!UnitIsDead()) && (iActionSkilling) && (!m_battleManager.GetBattlefieldLodgic().OverFight))
            {
                this.GetStatusManager().PlayFightIdle(true);
            }
            iActionSkilling = false;
        }
        /// <summary>
        /// Fires one skill entry after a delay counted in fixed steps. Single and multiple-single
        /// scopes need a target and do nothing when unit is null. The trajectory then decides the
        /// path. Common, multiple-bullet and unlisted values run the hit logic after the take-hand
        /// plus hit delay, and may also play the hand effect after the take-hand delay. Bullet
        /// launches a projectile. Horizontal-embattle hits units grouped with this one by place ID.
        /// Link and disperse start nothing.
        /// </summary>
        private IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay, int nIndex, bool iPlayEffect)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++) yield return Yielders.FixedUpdate;

            string nameStr = battleSkillInfo._modeName;
            string projectileStr = battleSkillInfo._projectile;
            // 生效目标
            STarget _target = (STarget)battleSkillInfo._sTarget;
            //弹道
            Trajectory _trajectory = (Trajectory)battleSkillInfo._trajectory;
            // 手持技能生效延迟
            float _takeHandTime = battleSkillInfo._sDelay_takeHand;
            // 命中延迟（飞行延迟）
            float _hithandTime = battleSkillInfo._sDelay_hithand;

            ScopeType _scope = (ScopeType)battleSkillInfo._scope;
#region 相关逻辑
            bool iContinue = true;
            if (_scope == ScopeType.Single || _scope == ScopeType.MultipleSingle)
            {
                if (unit == null)
                {
                    iContinue = false;
                }
            }
            // The guard has no braces, so a skipped entry ends the coroutine without starting
            // anything.
            if (iContinue)
            switch (_trajectory)
            {
                case Trajectory.Common:
                case Trajectory.MultipleBullet:
                default:
                    StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex));
                    bool nSkip = GetAttributeManager().GetSkip();
                    // The effect is skipped when its name is missing or "null", when iPlayEffect
                    // is false (entries past _sEffectTime), or in skip mode. The hit logic started
                    // above runs regardless.
                    if (nameStr == null || nameStr.Equals("null") || !iPlayEffect || nSkip) break;
                    StartCoroutine(PlaySkill_TakeHand_Course_IE(unit, targetPositon, _target, nameStr, battleSkillInfo, _takeHandTime));
                    break;
                case Trajectory.Bullet:
                    // Only the take-hand delay is waited here. For this trajectory the hit logic
                    // lives in UseSkill_Projectile_Callback instead of being scheduled with the
                    // hit delay.
                    StartCoroutine(Shoot_Skill_IE(this, unit, targetPositon, _takeHandTime, battleSkillInfo, projectileStr, nIndex));
                    break;
                case Trajectory.Link:
                    break;
                case Trajectory.Disperse:
                    break;
                case Trajectory.HorizontalEmbattle:
                    StartCoroutine(CollectHorizontalEmbattleUnit_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex));
                    break;
            }
#endregion
        }

         //手持技能
        void PlaySkill_TakeHand_Course(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            // Takes a pooled effect, places it according to the target kind, and returns it to the
            // pool after the entry's sustain time. For Other, it goes under this unit's parent at
            // the target's x and z, keeping its own current height. For Target with a non-null
            // unit, it goes under the target's parent, and the target's world position is used as
            // its local position. Otherwise it attaches at the origin of this unit's child named
            // "Bip", which must exist. Nothing happens when the pool returns null.
            GameObject skill_Take = BattlePrefabManager.Instance.GetBattlePoolObject(nameStr);
            if (skill_Take != null)
            {
                if (_target == STarget.Other)
                {
                    skill_Take.transform.parent = this.transform.parent;
                    // Example: a target at (4, 1, 7) and an effect at height 0.5 end up at (4,
                    // 0.5, 7). The target's y is dropped because it is multiplied by Vector3.zero.
                    Vector3 offset = skill_Take.transform.position.y * Vector3.up;

                    Vector3 targetPosition = targetPositon.x * Vector3.right
                      + targetPositon.y * Vector3.zero
                      + targetPositon.z * Vector3.forward;

                    skill_Take.transform.position = targetPosition + offset;
                }
                else if (_target == STarget.Target && unit != null)
                {
                    Vector3 targetPosition = unit.transform.position;
                    skill_Take.transform.parent = unit.gameObject.transform.parent;
                    skill_Take.transform.localPosition = targetPosition;
                }
                else
                {
                    skill_Take.transform.parent = this.transform.Find("Bip").transform;
                    skill_Take.transform.localPosition = Vector3.zero;
                }
                float _sustainTime = battleSkillInfo._sustainTime;
                StartCoroutine(ReturnSkill_IE(skill_Take, nameStr, _sustainTime));
            }
        }
        private IEnumerator PlaySkill_TakeHand_Course_IE(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            // Waits through Yielders.GetWaitForSeconds instead of counting fixed steps like the
            // hit coroutines do.
            yield return Yielders.GetWaitForSeconds(delay);

            PlaySkill_TakeHand_Course(unit, targetPositon, _target, nameStr, battleSkillInfo, delay);
        }
        //技能生效状态
        private IEnumerator UpdateAnimationStatus(GameObject obj, float delay, bool status)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            obj.SetActive(status);
        }
        //回收技能
        private IEnumerator ReturnSkill_IE(GameObject obj, string nameStr, float delay)
        {
            // After the delay, the object goes back to the pool under the same name it was taken
            // with.
            yield return Yielders.GetWaitForSeconds(delay);
            BattlePrefabManager.Instance.ReturnBattleObjectToPool(nameStr, obj);
        }
        /// <summary>
        /// 远程单锁定
        /// </summary>
        public void Shoot_IE_Update_IE(CUnit objUnit, int _additionID, float delay, BattleSkillInfo hitSkillInfo)
        {
            // Launches a basic-attack projectile for Attack_IE_Update at the target's current
            // position, so objUnit must be non-null. The projectile index is the hit entry's
            // position in the common skill list. The sender offset is built from the entry's three
            // fields, and the addition ID is stored on the projectile. The projectile gets this
            // unit and its class name as its delegate, and BFLogic registers it when that is set.
            // Returns without firing when the common skill has no entries.
            List<BattleSkillInfo> skillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            if (skillInfoVec == null || skillInfoVec.Count <= 0) return;
            BattleSkillInfo battleSkillInfo = hitSkillInfo;

            string projectileStr = battleSkillInfo._projectile;
            CUnit nThis = this;
            bool nSkip = GetAttributeManager().GetSkip();
            Vector3 senderPoint = Vector3.right * battleSkillInfo._senderPointX + Vector3.up * battleSkillInfo._senderPointY + Vector3.forward * battleSkillInfo._senderPointZ;

            CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(projectileStr);
            projectile.CreateOneMagicBall(nThis, objUnit, objUnit.gameObject.transform.position, m_bulletAngle, m_bulletSpeed, projectileStr, m_battleManager, battleSkillInfo, GetInitiativenessManager().GetCommonSkill(), false, skillInfoVec.IndexOf(battleSkillInfo), senderPoint, true, nSkip);
            projectile.SetAdditionID(_additionID);
            projectile.SetDelegate(this, "CFireMage");
            if (BFLogic)
            {
                BFLogic.AddOneCProjectile(projectile);
            }
        }
        /// <summary>
        /// Skill version of the projectile launch. It waits the take-hand delay in fixed steps and
        /// uses modeName as the prefab name unless that is "null". It uses the skill angle, passes
        /// no common-skill data, and aims at the position captured when the skill was cast.
        /// </summary>
        private IEnumerator Shoot_Skill_IE(CUnit unit, CUnit obj, Vector3 targetPositon, float delay, BattleSkillInfo nBattleSkillInfo, string modeName, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++) yield return Yielders.FixedUpdate;

            string projectileStr = nBattleSkillInfo._projectile;
            if (!modeName.Equals("null"))
            {
                projectileStr = modeName;
            }
            bool nSkip = GetAttributeManager().GetSkip();            

            Vector3 senderPoint = Vector3.right * nBattleSkillInfo._senderPointX + Vector3.up * nBattleSkillInfo._senderPointY + Vector3.forward * nBattleSkillInfo._senderPointZ;

            CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(projectileStr);
            projectile.CreateOneMagicBall(unit, obj, targetPositon, m_SkillBulletAngle, m_bulletSpeed, projectileStr, m_battleManager, nBattleSkillInfo, null, true, nIndex, senderPoint, false, nSkip);
            projectile.SetDelegate(this, "CFireMage");
            if (BFLogic)
            {
                BFLogic.AddOneCProjectile(projectile);
            }
        }
        #endregion

        //逻辑
        private IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon,bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
        {
            // Applies the skill logic to unit after the delay in fixed steps. It is skipped when
            // the unit is null or the skill logic is gone. Every call shares _dictObj and
            // _dictTroop, so overlapping hits reuse the same dictionaries.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++) yield return Yielders.FixedUpdate;
            if (unit != null && m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
            }
            
        }
        /// <summary>
        /// After the delay, if this unit is alive, applies the skill to every living unit on the
        /// field whose place ID is in the same group of four as this unit's. The group includes
        /// this unit and units of either camp. Each unit is hit through Logic_IE with zero delay at
        /// its own current position.
        /// </summary>
        private IEnumerator CollectHorizontalEmbattleUnit_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++) yield return Yielders.FixedUpdate;
            if (!UnitIsDead())
            {
                int placeID = GetAttributeManager().GetPlaceID();
                int createPlaceID = (placeID - 1) / 4;

                Dictionary<uint, CUnit> battleUnitMap = m_battleManager.GetBattlefieldLodgic().GetBattleUnitMap();

                foreach (KeyValuePair<uint, CUnit> kvp in battleUnitMap)
                {
                    CUnit ungUnit = kvp.Value;
                    if (ungUnit.UnitIsDead()) continue;
                    int ungUnitplaceID = ungUnit.GetAttributeManager().GetPlaceID();
                    int _datecreatePlaceID = (ungUnitplaceID - 1) / 4;
                    // Example: place IDs 5 to 8 give (id - 1) / 4 = 1 and share a group. Place IDs
                    // 0 and -2 truncate to 0 and join group 0 with place IDs 1 to 4. Place IDs -3
                    // and below give a negative group, which this check excludes.
                    if (createPlaceID == _datecreatePlaceID && _datecreatePlaceID >= 0)
                    {
                        StartCoroutine(Logic_IE(ungUnit, ungUnit.transform.position, false, battleSkillInfo, 0f, nIndex));
                    }
                }
            }
        }
    }
}
