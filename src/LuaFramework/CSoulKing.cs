/*
 * Drives one battle unit through a fixed-step loop, which runs only while the unit is not paused
 * and the fight is ready, started and not yet over. Each step counts down skill time, advances a
 * queue of pending common-attack hits, checks the common-attack cooldown and ticks skill
 * cooldowns. PlayAttack fills m_hiterList with pooled Hiter records, one per entry in the common
 * skill's info list. Attack_IE_Update starts the attack animation for the record at the head of
 * that queue. Once the record's delay runs out, it applies damage (AttackCallBack_IE), fires a
 * shot (Shoot_IE_Update_IE) or casts the addition skill (UseSkill_Unit). UseSkill_Unit checks
 * state and cooldown, then starts delayed coroutines, kept in m_skillHiteList so BreakInSkill can
 * stop them, which launch projectiles, missiles, summons or direct skill logic; init must run
 * before any of this, since it resets state, stores the battle manager and builds the skill trees.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

namespace LuaFramework {
    public partial class CSoulKing : CUnit {
        /// <summary>
        /// Only forwards the id to the base; every collection and default used below is set up in
        /// Awake.
        /// </summary>
        public CSoulKing(uint id) : base(id) { }

        /// <summary>
        /// Allocates the containers that ReSetData and Start later only Clear, so both of those
        /// rely on Awake having run first.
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
            _skillTime = 0f;
            m_countDowm_Atk = 0;
            // These two values go into every projectile and missile this class creates
            // (CreateOneMagicBall and CreateOneMissile below).
            m_bulletSpeed = 80f;
            m_bulletAngle = 3f;
            m_iAttack = false;
            m_partDictObj = new Dictionary<uint, CUnit>();
            m_multipleTargetDic = new Dictionary<uint, CUnit>();
            // Index values into the common skill's info list: Shoot_IE_Update_IE requires the list
            // to hold at least m_CommonSkill_Num (2) entries and fires entry m_CommonSkill_Long
            // (1) as the ranged shot.
            m_CommonSkill_Near = 0;
            m_CommonSkill_Long = 1;
            m_CommonSkill_Num = 2;
            m_ProjectileParenct = null;
            m_Projectile = null;
        }

        /// <summary>
        /// Restores the defaults that Awake sets, but clears the containers instead of reallocating
        /// them; init calls this right after base.init so that no hits, coroutine handles or target
        /// sets remain from an earlier use of the unit.
        /// </summary>
        private void ReSetData()
        {
            _dictObj.Clear();
            _dictTroop.Clear();
            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            m_skillHiteList.Clear();
            iActionSkilling = false;
            _skillTime = 0f;
            m_countDowm_Atk = 0;
            m_bulletSpeed = 80f;
            m_bulletAngle = 3f;
            m_iAttack = false;
            m_partDictObj.Clear();
            m_multipleTargetDic.Clear();
            m_CommonSkill_Near = 0;
            m_CommonSkill_Long = 1;
            m_CommonSkill_Num = 2;
            m_ProjectileParenct = null;
            m_Projectile = null;
        }

        /// <summary>
        /// Does nothing and does not call the base OnDestroy.
        /// </summary>
        public override void OnDestroy() { }

        /// <summary>
        /// Resets per-fight attack and skill state after base.Start; unlike ReSetData it leaves
        /// _dictObj and _dictTroop as they are.
        /// </summary>
        public override void Start() {
            base.Start();
            m_countDowm_Atk = 0;
            m_bulletSpeed = 80f;
            m_bulletAngle = 3f;
            m_iAttack = false;
            iActionSkilling = false;
            _skillTime = 0f;
            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            m_partDictObj.Clear();
            m_skillHiteList.Clear();
            m_multipleTargetDic.Clear();
            m_CommonSkill_Near = 0;
            m_CommonSkill_Long = 1;
            m_CommonSkill_Num = 2;
            m_ProjectileParenct = null;
            m_Projectile = null;
        }

        /// <summary>
        /// Per-frame update, gated the same way as FixedUpdate. UpdateFightInfo is overridden below
        /// with an empty body, so the explicit base.UpdateFightInfo call here is what actually runs
        /// the base fight-info update.
        /// </summary>
        public override void UpdateExt()
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                return;
            }

            base.UpdateFightInfoExt();
            base.UpdateFightInfo();
            base.UpdateExt();
        }

        /// <summary>
        /// Set by Attack_IE_Update just before AttackCallBack_IE so that only the info entry
        /// carried by that hit deals damage; while it is null, every entry of the common skill
        /// passes the filter.
        /// </summary>
        private BattleSkillInfo m_curHitSkillInfo;

        /// <summary>
        /// Applies common-attack damage for the current hit and does nothing when the unit has no
        /// initiative skills. Single and multiple-single scopes go straight to HarmFunction against
        /// nUnit. Any other scope runs area logic through Skill_Logic_IE into the shared _dictObj
        /// and _dictTroop, then plays the entry's effect.
        /// </summary>
        private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
        {
            if (!GetInitiativenessManager().IsInitiativenessExist())
            {
                return;
            }
            List<BattleSkillInfo> mBattleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for (int i = 0; i < mBattleSkillInfoVec.Count; i++)
            {
                if (m_curHitSkillInfo != null && mBattleSkillInfoVec[i] != m_curHitSkillInfo)
                {
                    continue;
                }
                if (mBattleSkillInfoVec[i]._scope == (int)ScopeType.Single || mBattleSkillInfoVec[i]._scope == (int)ScopeType.MultipleSingle)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, mBattleSkillInfoVec[i], true, targetPosition, 0, null, null, null, null);
                }
                else
                {
                    // Both shared result dictionaries are emptied before the area query so that
                    // targets gathered by an earlier skill do not carry over into this one.
                    _dictObj.Clear();
                    _dictTroop.Clear();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, mBattleSkillInfoVec[i], this, ref _dictObj, ref _dictTroop, 0);
                    string nameStr = mBattleSkillInfoVec[i]._modeName;
                    // Mode names use the literal text "null" as an absent marker, in addition to a
                    // real null reference.
                    if (nameStr != null && !nameStr.Equals("null"))
                    {
                        STarget _target = (STarget)mBattleSkillInfoVec[i]._sTarget;
                        PlaySkill_TakeHand_Course(nUnit, targetPosition, _target, nameStr, mBattleSkillInfoVec[i], 0);
                    }
                }
            }
        }

        /// <summary>
        /// Called once per FixedUpdate. Every queued hit has its delay reduced, but only the head
        /// record m_hiterList[0] is acted on, so at most one hit resolves per step. Returns early
        /// when the queue is empty or the unit is dead, which freezes all delays.
        /// </summary>
        private void Attack_IE_Update()
        {
            if (m_hiterList == null || m_hiterList.Count <= 0 || UnitIsDead())
            {
                return;
            }
            for (int i = 0; i < m_hiterList.Count; i++)
            {
                Hiter hInfo = m_hiterList[i];
                // Delays tick down by the step time and are clamped at zero; for example, with a
                // 0.1 s delay and 0.02 s steps, the delay reaches 0 after about five steps.
                hInfo._delayTime -= Time.deltaTime;
                hInfo._delayTime = hInfo._delayTime > 0 ? hInfo._delayTime : 0;
            }
            Hiter hiter = m_hiterList[0];
            // Once the head's delay has expired, the hit resolves only if its animation has
            // already started (iAction). Otherwise this step only starts the animation, and the
            // hit resolves on the next step.
            if (hiter._delayTime <= 0)
            {
                if (hiter.iAction)
                {
                    // When not interrupted, a negative _additionID marks a plain common attack and
                    // a non-negative one triggers the common addition skill.
                    if (!hiter._iBreakin)
                    {
                        if (hiter._additionID < 0)
                        {
                            if (!hiter.iBullet)
                            {
                                // The filter must be set before the callback so that only this
                                // hit's own info entry is applied; the record is then returned to
                                // the pool and dequeued.
                                m_curHitSkillInfo = hiter._battleSkillInfo;
                                AttackCallBack_IE(ref hiter._hiter, hiter._hiter.gameObject.transform.position);
                                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref hiter);
                                m_hiterList.Remove(hiter);
                            }
                            else
                            {

                                // A bullet hit is not pooled yet: it is parked in
                                // m_hiterList_Remove, and Atk_Projectile_Callback or
                                // UseSkill_Projectile_Callback later pool the oldest parked record
                                // when a projectile reports back.
                                Shoot_IE_Update_IE(hiter._hiter, hiter._additionID, 0);
                                m_hiterList.Remove(hiter);
                                m_hiterList_Remove.Add(hiter);
                            }
                        }
                        else
                        {
                            // An addition hit casts the common addition skill at the stored target
                            // and passes _additionID on as nSelect.
                            int skillID = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                            UseSkill_Unit(skillID, hiter._hiter, hiter._additionID);
                            m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref hiter);
                            m_hiterList.Remove(hiter);
                        }
                    }
                    else
                    {
                        // An interrupted hit deals nothing and clears the common-attack flag and
                        // countdown, so Common_Attack_Callback stops counting. A bullet record is
                        // still parked rather than pooled, so it waits for the next projectile
                        // callback.
                        this.m_iAttack = false;
                        m_countDowm_Atk = 0;
                        if (!hiter.iBullet)
                        {
                            m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref hiter);
                            m_hiterList.Remove(hiter);
                        }
                        else
                        {
                            m_hiterList.Remove(hiter);
                            m_hiterList_Remove.Add(hiter);
                        }
                    }
                }
                else
                {
                    // The head expired before its animation had started: mark it started and, for
                    // a common hit that was not interrupted, play "Attack_1"; the bullet and melee
                    // branches play the same clip. Addition hits play nothing here.
                    hiter.iAction = true;
                    if (hiter._additionID < 0)
                    {
                        if (!hiter.iBullet)
                        {
                            if (!hiter._iBreakin)
                            {
                                PlayAttackRandom(hiter._hiter, true, hiter._additionID, "Attack_1", "Attack_1");
                            }
                        }
                        else
                        {
                            if (!hiter._iBreakin)
                            {
                                PlayAttackRandom(hiter._hiter, true, hiter._additionID, "Attack_1", "Attack_1");
                            }
                        }
                    }
                }
            }
            else
            {
                // The head is still waiting: its animation starts once during the delay window.
                // Since PlayAttack gives common hits a positive delay, this is usually where their
                // animation begins.
                if (!hiter.iAction)
                {
                    hiter.iAction = true;
                    if (hiter._additionID < 0)
                    {
                        if (!hiter._iBreakin)
                        {
                            PlayAttackRandom(hiter._hiter, true, hiter._additionID, "Attack_1", "Attack_1");
                        }
                    }
                }
            }
        }

        public override void TakeBackHand() { }

        /// <summary>
        /// While m_iAttack is set, this accumulates seconds and compares them with the common
        /// attack CD, which is in milliseconds. For example, with an 800 ms CD and 0.02 s steps,
        /// the check 0.8*1000 &gt;= 800 is met after about 40 steps. The unit is then returned to
        /// idle through Common_Atk_Callback.
        /// </summary>
        public void Common_Attack_Callback()
        {
            if (m_iAttack)
            {
                m_countDowm_Atk += Time.deltaTime;
                int commonCD = GetInitiativenessManager().GetCommonAtkCD();
                if (m_countDowm_Atk * 1000 >= commonCD)
                {
                    m_iAttack = false;
                    m_countDowm_Atk = 0;
                    iActionSkilling = false;
                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, gameObject);
                }
            }
        }

        /// <summary>
        /// Acts only when the unit is not paused and isCompel is true. It returns the unit to fight
        /// idle, then marks as interrupted the first queued hit whose _hiterID equals the manager's
        /// current hiter id, which PlayAttack reads right after UpdateHiterID. The mark takes
        /// effect when Attack_IE_Update reaches that record.
        /// </summary>
        public override void BreakInCommonAttack(string message, bool isCompel)
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            if (!isCompel)
            {
                return;
            }
            if (!UnitIsDead() && m_battleManager.GetBattlefieldLodgic().OverFight == false)
            {
                GetStatusManager().PlayFightIdle(true);
            }
            if (m_hiterList == null || m_hiterList.Count <= 0)
            {
                return;
            }
            int iHiterID = GetInitiativenessManager().GetHiterID();
            for (int i = 0; i < m_hiterList.Count; i++)
            {
                if (iHiterID == m_hiterList[i]._hiterID)
                {
                    m_hiterList[i]._iBreakin = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Acts only when the unit is not paused and isCompel is true. Stops every coroutine
        /// recorded in m_skillHiteList: delayed hits, pending immunity and the end-of-animation
        /// callback. Coroutines started without being recorded, such as those launched from inside
        /// UseSkill__Base_IE, keep running. It then clears the busy flag, the skill time and the
        /// current skill id.
        /// </summary>
        public override void BreakInSkill(string message, bool isCompel)
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            if (!isCompel)
            {
                return;
            }
            if (m_skillHiteList != null && m_skillHiteList.Count > 0)
            {
                for (int i = 0; i < m_skillHiteList.Count; i++)
                {
                    Coroutine iter = m_skillHiteList[i];
                    StopCoroutine(iter);
                }
                m_skillHiteList.Clear();
            }
            if (!UnitIsDead() && m_battleManager.GetBattlefieldLodgic().OverFight == false)
            {
                GetStatusManager().PlayFightIdle(true);
            }
            iActionSkilling = false;
            _skillTime = 0f;
            GetInitiativenessManager().SetSkillIDCur(0);
            // m_Projectile holds the last missile that UseSkill_Unit attached to the weapon point,
            // and Missile_Skill_IE nulls it on launch, so a non-null value means a missile is
            // still waiting to fire.
            if (this.m_Projectile != null)
            {
                this.m_Projectile.BreakIn();
            }
        }

        private void UpdateSkillCD()
        {
            GetInitiativenessManager().UpdateSkillCD();
        }

        /// <summary>
        /// The same gates as UpdateExt apply. The queue runs before the cooldown check, so an
        /// interrupted hit resets m_countDowm_Atk earlier in the same step.
        /// </summary>
        public override void FixedUpdate()
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                return;
            }

            base.FixedUpdate();
            // Counts skill time down and snaps anything at or below 0.000001 to zero. For example,
            // 0.01 with a 0.02 step becomes -0.01, then 0 on the next step.
            _skillTime = _skillTime > 0.000001f ? _skillTime - Time.deltaTime : 0f;
            GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);
            Attack_IE_Update();
            Common_Attack_Callback();
            UpdateSkillCD();
        }

        /// <summary>
        /// base.init comes first and ReSetData second, and the battle manager is stored before any
        /// skill tree is built, because the later calls depend on it. Passive, common and active
        /// skill trees are all built from the unit's leader value.
        /// </summary>
        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
        {
            base.init(tid, id, name, mid, script, gameMgr, info);
            ReSetData();
            // 注意逻辑位置
            m_battleManager = gameMgr;
            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());
            // Calls initBattleSkillsResData with true for each of the 40 ids from 50020000 to
            // 50020039, the range that UseSkill_Unit_Morale draws its ids from; uninit makes the
            // same 40 calls with false.
            for (int i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp(), null);
            }
            AI = HeroAIFactory.Inst.CreateAI(this, script);
            GetAttributeManager().SetBinding(true);

            string imune = "1003002";
            SetImmuneBuf(imune, true, 9999f, 9999, 0, 0f);
        }

        /// <summary>
        /// Returns the world position of the child found by "Bip/", or Vector3.zero when it is
        /// missing. Callers add only its y to a sender point.
        /// </summary>
        public Vector3 GetBipOffset()
        {
            Vector3 nOffset = Vector3.zero;
            string strBipName = "Bip/";
            Transform nTransform = gameObject.transform.Find(strBipName);
            if (nTransform != null)
            {
                nOffset = nTransform.transform.position;
            }
            return nOffset;
        }

        /// <summary>
        /// Undoes init: resets the attack timer, tears down the three skill trees and repeats the
        /// 40 resource calls with false. It does not call base.uninit.
        /// </summary>
        public override void uninit()
        {
            GetInitiativenessManager().SetAtkCurTime(0);
            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());
            for (int i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, false, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp(), null);
            }
        }

        public override void SetPause(bool iPause)
        {
            base.SetPause(iPause);
        }

        public override bool ShowVictory()
        {
            base.ShowVictory();
            return true;
        }

        public override void MoveAgent(Vector3 targetPosition, MoveType moveType)
        {
            base.MoveAgent(targetPosition, moveType);
        }

        /// <summary>
        /// Animation-event handler. intParameter carries a skill id, and values of zero or below
        /// are ignored. Shake values come from the skill-map entry when the id is found, otherwise
        /// from the common addition skill. OnShakeNow always receives the event's own id, even when
        /// the parsed id chose the values.
        /// </summary>
        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            int iSkillID = nAnimationEvent.intParameter;
            if (iSkillID <= 0)
            {
                return;
            }
            string modeName = nAnimationEvent.stringParameter;
            bool isExist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(iSkillID))
            {
                isExist = true;
            }
            // When the event's own id is not in the skills map, its string parameter is parsed as
            // a second skill id. A string that is not numeric is treated as no match. When this
            // lookup matches, the values below are read by the parsed id.
            int iParsedID;
            int iLookupID = iSkillID;
            if (!isExist && int.TryParse(modeName, out iParsedID) && GetInitiativenessManager().GetSkillsMap().ContainsKey(iParsedID))
            {
                isExist = true;
                iLookupID = iParsedID;
            }
            float shakeTime = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._shake : GetInitiativenessManager().GetSkillsMapContainsKey(iLookupID)._shake;
            float delay = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : GetInitiativenessManager().GetSkillsMapContainsKey(iLookupID)._delay_shakeTime;
            // A shake happens only when shakeTime is at least 1 and the leader value is Small_BOSS
            // or higher; for example, 0.5 never shakes and 1.0 shakes for such a unit.
            if (shakeTime >= 1f && GetAttributeManager().GetLeader() >= (int)UnitType.Small_BOSS)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(shakeTime, this, iSkillID);
            }
        }

        /// <summary>
        /// Animation-event handler that shows a skill name after the event's float delay; an id
        /// missing from the skill map falls back to the common addition skill, and ids of zero or
        /// below are ignored.
        /// </summary>
        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            int iSkillID = nAnimationEvent.intParameter;
            if (iSkillID <= 0)
            {
                return;
            }
            bool isExist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(iSkillID))
            {
                isExist = true;
            }
            string modeName = nAnimationEvent.stringParameter;
            float delay = nAnimationEvent.floatParameter;
            SetSkillName(!isExist ? GetInitiativenessManager().GetCommonSkill_Addition() : GetInitiativenessManager().GetSkillsMap()[iSkillID], delay);
        }

        /// <summary>
        /// Refuses while the unit is paused, dead, stunned, busy with a skill, or when iCase is
        /// false. It resets the attack timer and the current skill id even when unit is null. With
        /// a target, it starts the common-attack countdown and queues one pooled hit per info
        /// entry, always returning true.
        /// </summary>
        public override bool PlayAttack(CUnit unit, bool iCase, int nSelect)
        {
            if (GetAttributeManager().GetPause())
            {
                return false;
            }
            if (UnitIsDead())
            {
                return false;
            }
            if (Unmovable())
            {
                return false;     // 击晕
            }
            if (iActionSkilling)
            {
                return false;
            }
            if (!iCase)
            {
                return false;
            }

            GetInitiativenessManager().SetAtkCurTime(0f);
            GetInitiativenessManager().SetSkillIDCur(0);
            // 普通攻击打包数据加入容器
            if (unit != null)
            {
                m_countDowm_Atk = 0;
                m_iAttack = true;
                float speed = GetAttributeManager().GetActionSpeed();
                float delay = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                // The logic delay shrinks with action speed; for example, 0.6 at speed 1.5 gives
                // 0.4 s.
                delay /= speed;
                List<BattleSkillInfo> mBattleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                for (int m = 0; m < mBattleSkillInfoVec.Count; m++)
                {
                    BattleSkillInfo nBattleSkillInfo = mBattleSkillInfoVec[m];
                    Hiter hiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                    hiter._hiter = unit;
                    hiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                    hiter._additionID = nSelect;
                    // Each queued hit gets a fresh id from the manager, which BreakInCommonAttack
                    // uses to find the hit to interrupt.
                    GetInitiativenessManager().UpdateHiterID(1);
                    hiter._hiterID = GetInitiativenessManager().GetHiterID();
                    hiter._iBreakin = false;
                    hiter.iAction = false;
                    // Only plain common attacks (nSelect < 0) wait; addition hits start at zero.
                    // With two entries, both delays run down together. The first resolves at step
                    // N, the second starts its animation at N+1 and resolves at N+2.
                    hiter._delayTime = nSelect < 0 ? delay : 0;
                    hiter._battleSkillInfo = nBattleSkillInfo;
                    m_hiterList.Add(hiter);
                }
            }
            return true;
        }

        /// <summary>
        /// Uses action_1 when Util.Random(0, 2) returns 0 or when the leader value is 0, and
        /// action_2 otherwise; every call in this class passes "Attack_1" for both.
        /// </summary>
        public void PlayAttackRandom(CUnit unit, bool iCase, int nSelect, string action_1, string action_2)
        {
            int iRandom = Util.Random(0, 2);
            if (iRandom == 0 || GetAttributeManager().GetLeader() == 0)
            {
                base.PlayAttack(unit, iCase, nSelect, action_1);
            }
            else
            {
                base.PlayAttack(unit, iCase, nSelect, action_2);
            }
        }

        /// <summary>
        /// This and the two CD getters below only forward to the initiative manager.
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
        /// Maps a signed morale value to a skill id and casts it on this unit, not on nUnit.
        /// Positive 3 gives 50020003, -2 with nCount 10 gives 50020012, and 0 gives 50020000. It
        /// returns true whatever the inner call returns.
        /// </summary>
        public override bool UseSkill_Unit_Morale(CUnit nUnit, int value, int nCount)
        {
            if (value > 0)
            {
                UseSkill_Unit_Morale(50020000 + value, this);
            }
            else if (value < 0)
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
        /// Looks the id up in the global BattleSequenceSkillInfoDic, not the unit's skill map, and
        /// returns false when it is absent. Only the Initiative type schedules hits. No cooldown is
        /// checked and no animation is played. The coroutines are not recorded, so BreakInSkill
        /// does not stop them.
        /// </summary>
        public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit)
        {
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
            {
                return false;
            }
            SkillsType nSkillsType = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
            int CD = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int CDType = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
            float intervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
            List<BattleSkillInfo> nBattleSKllInfoVector = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
            float delay_logic = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int soundEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
            List<float> nIntervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;
            Vector3 targetPos = nUnit.transform.position;
            // 打包信息给技能
            if (nSkillsType == SkillsType.Initiative)
            {
                for (int i = 0; i < nBattleSKllInfoVector.Count; i++)
                {
                    BattleSkillInfo iBaseInfo = nBattleSKllInfoVector[i];
                    // When the interval list has an entry for every info, entry i waits list[i]
                    // plus delay_logic; otherwise it waits i*intervalTime plus delay_logic. For
                    // example, interval 0.2, delay 0.1 and three entries give 0.1, 0.3 and 0.5.
                    // Effects play only for i <= soundEffectTime.
                    if (nIntervalTimeList != null && nIntervalTimeList.Count > 0 && nBattleSKllInfoVector.Count <= nIntervalTimeList.Count)
                    {
                        StartCoroutine(UseSkill__Base_IE(iBaseInfo, nUnit, targetPos, nIntervalTimeList[i] + delay_logic, i, (i <= soundEffectTime)));
                    }
                    else
                    {
                        StartCoroutine(UseSkill__Base_IE(iBaseInfo, nUnit, targetPos, i * intervalTime + delay_logic, i, (i <= soundEffectTime)));
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Ids found in the skill map use that entry's values; any other id takes every value from
        /// the common addition skill. Returns false on pause, a disabled skill, stun or busy
        /// without force-conjure, or death. Past those checks it returns true, even when cooldown
        /// blocks the cast and nothing happens.
        /// </summary>
        public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null)
        {
            if (GetAttributeManager().GetPause())
            {
                return false;
            }
            bool isExist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                isExist = true;
            }
            if (isExist && GetInitiativenessManager().GetSkillsMap()[_sid]._enable == false)
            {
                Debug.Log("Skill is Disenable<------------------------");
                return false;
            }
            if (Unmovable() && !GetInitiativenessManager().ForceConjure(_sid))
            {
                return false;
            }
            if (iActionSkilling && !GetInitiativenessManager().ForceConjure(_sid))
            { // 判断是否正在执行动作中
                Debug.Log("Skill is playing<------------------------");
                return false;
            }
            if (UnitIsDead())
            {
                Debug.Log("unit is dead<------------------------");
                return false;
            }

            //获取当前的技能类型
            SkillsType nSkillsType = (SkillsType)(!isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._utype : GetInitiativenessManager().GetSkillsMap()[_sid]._utype);
            //获取当前的技能CD
            int CD = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager().GetSkillsMap()[_sid]._cd;
            //获取当前技能CD类型
            int CDType = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
            // A cooldown type equal to Skill_UID keys the cooldown by the skill's own id (cdtype
            // Skill_UID with sid 1201 uses key 1201). Other values act as a shared key, and 0
            // skips the cooldown check.
            CDType = CDType == (int)ForceType.Skill_UID ? _sid : CDType;
            //获取技能动作名称
            string actionName = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;
            //获取技能动作的间隔时间
            float intervalTime = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            //获取技能打包数据
            List<BattleSkillInfo> nBattleSKllInfoVector = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;
            //技能逻辑时间
            float delay_logic = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
            //获取技能动作延迟
            float actionTime_1 = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
            float actionTime_2 = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
            float actionTime_3 = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
            int soundEffectTime = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;
            //获取技能免疫buf
            string imBufInfo = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            int imBufInfoAction = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;
            List<float> nIntervalTimeList = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
            int movetype = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;
            float sustainTime = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._sustainTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
            int summonCount = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._summonCount : GetInitiativenessManager().GetSkillsMap()[_sid]._summonCount;

            // Casts only when the key is 0 or present in the CD map with curTime <= 0. A nonzero
            // key that is missing from the map does nothing.
            if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(CDType) || CDType == 0)
            {// 判断当前技能是否在冷却时间中,并且该技能不开启CD
                bool isCDExist = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(CDType);
                CDStruct nCDStruct = null;
                if (isCDExist)
                {
                    nCDStruct = GetInitiativenessManager().GetSkillsCDMap()[CDType];
                }
                if ((nCDStruct != null && nCDStruct.curTime <= 0) || CDType == 0)
                {
                    // A recast while busy, possible only through ForceConjure, stops the previous
                    // cast's recorded coroutines; the list is cleared in every case.
                    if (iActionSkilling)
                    {
                        for (int c = 0; c < m_skillHiteList.Count; c++)
                        {
                            StopCoroutine(m_skillHiteList[c]);
                        }
                    }
                    m_skillHiteList.Clear();
                    float gameSpeed;
                    // Only addition skills scale their timings by action speed; for example,
                    // actionTime_1 of 0.5 at speed 2 becomes 0.25.
                    if (nSkillsType == SkillsType.Initiative_Addition)
                    {
                        gameSpeed = GetAttributeManager().GetActionSpeed();
                        actionTime_1 /= GetAttributeManager().GetActionSpeed();
                        actionTime_2 /= GetAttributeManager().GetActionSpeed();
                        actionTime_3 /= GetAttributeManager().GetActionSpeed();
                        delay_logic /= GetAttributeManager().GetActionSpeed();
                        intervalTime /= GetAttributeManager().GetActionSpeed();
                    }
                    // Immunity applies at once for actionTime_2 when its action is Self or there
                    // is no lead time. Otherwise a recorded coroutine applies it after
                    // actionTime_1, so BreakInSkill can cancel it.
                    if (imBufInfo != null && !imBufInfo.Equals("null"))
                    {
                        if (imBufInfoAction == (int)ImmuneAction.Self || actionTime_1 <= 0)
                        {
                            SetImmuneBuf(imBufInfo, true, actionTime_2, _sid);
                        }
                        else
                        {
                            var immune = StartCoroutine(SetImmuneBuf(imBufInfo, true, actionTime_1, _sid, actionTime_2));
                            m_skillHiteList.Add(immune);
                        }
                    }
                    // The unit is marked busy before the animation. The flag is cleared at once
                    // when no animation plays; for Initiative, Summon_Skill and forcibly types,
                    // UseSkill_Unit_Callback_Action clears it after actionTime_1 plus
                    // actionTime_2.
                    iActionSkilling = true;
                    if (iAction)
                    {
                        GetInitiativenessManager().SetSkillIDCur(_sid);
                        if (actionName != null && !actionName.Equals("null"))
                        {
                            if (nSkillsType == SkillsType.Initiative_Addition)
                            {
                                // For addition skills, the animation length is replaced by the
                                // common attack CD in milliseconds over 1000, so 800 gives 0.8 s;
                                // this overrides the speed-scaled value.
                                actionTime_1 = GetInitiativenessManager().GetCommonAtkCD() * 1f / 1000; ;
                            }
                            GetStatusManager().ChangeAnimation(actionName, actionTime_1);
                            switch (nSkillsType)
                            {
                                case SkillsType.Initiative:
                                case SkillsType.Summon_Skill:
                                case SkillsType.forcibly:
                                    {
                                        var callBack_IE = StartCoroutine(UseSkill_Unit_Callback_Action(actionName, actionTime_1 + actionTime_2, _sid));
                                        m_skillHiteList.Add(callBack_IE);
                                        break;
                                    }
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
                    // The target's position is taken once here, so delayed hits aim at this
                    // snapshot rather than at where the target later moves.
                    Vector3 targetPos = nUnit.transform.position;
                    // 打包信息给技能
                    if (nSkillsType == SkillsType.Initiative_Addition)
                    {
                        // _skillTime keeps the larger of its remaining value and count*interval,
                        // for example four entries at 0.25 giving 1.0; it uses intervalTime even
                        // when per-entry list timings apply.
                        float iSkillPlayTime = nBattleSKllInfoVector.Count * intervalTime;
                        _skillTime = _skillTime > iSkillPlayTime ? _skillTime : iSkillPlayTime;
                        for (int i = 0; i < nBattleSKllInfoVector.Count; i++)
                        {
                            BattleSkillInfo iBaseInfo = nBattleSKllInfoVector[i];
                            if (nIntervalTimeList != null && nIntervalTimeList.Count > 0 && nBattleSKllInfoVector.Count <= nIntervalTimeList.Count)
                            {
                                var skill_IE = StartCoroutine(UseSkill__Base_IE(iBaseInfo, nUnit, targetPos, nIntervalTimeList[i] + delay_logic, i, (i <= soundEffectTime)));
                                m_skillHiteList.Add(skill_IE);
                            }
                            else
                            {
                                var skill_IE = StartCoroutine(UseSkill__Base_IE(iBaseInfo, nUnit, targetPos, i * intervalTime + delay_logic, i, (i <= soundEffectTime)));
                                m_skillHiteList.Add(skill_IE);
                            }
                        }
                    }
                    else if (nSkillsType == SkillsType.Summon_Skill)
                    {
                        // The summon path indexes the skill map by _sid directly, so a summon id
                        // must be in that map.
                        var skill_IE = StartCoroutine(CreateSummom(summonCount, this, GetInitiativenessManager().GetSkillsMap()[_sid], nUnit, targetPos, sustainTime, delay_logic));
                        m_skillHiteList.Add(skill_IE);
                    }
                    else
                    {
                        float iSkillPlayTime = nBattleSKllInfoVector.Count * intervalTime;
                        _skillTime = _skillTime > iSkillPlayTime ? _skillTime : iSkillPlayTime;
                        for (int i = 0; i < nBattleSKllInfoVector.Count; i++)
                        {
                            BattleSkillInfo iBaseInfo = nBattleSKllInfoVector[i];
                            // A missile is created and held on the weapon point for
                            // Missile-trajectory entries only, and is null for others;
                            // m_Projectile ends up holding the last entry's result.
                            CProjectile nProjectile = CreateOneMissile(iBaseInfo, ROLE_EFFECT_BIND.WeaponPoint);
                            m_Projectile = nProjectile;
                            if (nIntervalTimeList != null && nIntervalTimeList.Count > 0 && nBattleSKllInfoVector.Count <= nIntervalTimeList.Count)
                            {
                                var skill_IE = StartCoroutine(UseSkill__Base_IE(iBaseInfo, nUnit, targetPos, nIntervalTimeList[i] + delay_logic, i, (i <= soundEffectTime), nProjectile));
                                m_skillHiteList.Add(skill_IE);
                            }
                            else
                            {
                                var skill_IE = StartCoroutine(UseSkill__Base_IE(iBaseInfo, nUnit, targetPos, i * intervalTime + delay_logic, i, (i <= soundEffectTime), nProjectile));
                                m_skillHiteList.Add(skill_IE);
                            }
                        }
                    }
                    // Passes the common-attack flag and countdown by ref so the skill logic can
                    // change them, then resets this skill's current CD value through
                    // Update_Unit_CD_Time_Cur(_sid, 0, 0).
                    Dictionary<int, BattleSequenceSkillInfo> skillMap = GetInitiativenessManager().GetSkillsMap();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(isExist, ref skillMap, _sid, ref m_iAttack, ref m_countDowm_Atk, this);
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(isExist, ref skillMap, _sid, this);
                    GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0, 0);
                }
            }
            return true;
        }

        /// <summary>
        /// Returns null for any trajectory other than Missile. Otherwise it takes a pooled
        /// projectile, starts its effect and saves its current parent in m_ProjectileParenct. It
        /// then attaches the projectile at zero local offset to the bind point. Only one parent is
        /// saved, so each later call overwrites it.
        /// </summary>
        private CProjectile CreateOneMissile(BattleSkillInfo nBattleSkillInfo, ROLE_EFFECT_BIND nBind)
        {
            CProjectile iProjectile = null;
            if (nBattleSkillInfo._trajectory != (int)Trajectory.Missile)
            {
                return null;
            }
            string prefabName = nBattleSkillInfo._projectile;
            iProjectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(prefabName);
            iProjectile.PlayEffect(true);
            Transform m_bind = GetBind(nBind);
            m_ProjectileParenct = iProjectile.transform.parent.gameObject;
            iProjectile.transform.parent = m_bind;
            iProjectile.transform.localPosition = Vector3.zero;
            iProjectile.SetModeName(prefabName);
            return iProjectile;
        }

        /// <summary>
        /// Waits by yielding Yielders.FixedUpdate delayFixedCount times, with the count filled from
        /// delay, then summons at the primary target. curCount starts at 1 for that primary. Living
        /// foes of another camp and matching destination type, found within skill radius plus own
        /// radius, get summons until count is reached; count 3 gives the primary plus two more, in
        /// dictionary order.
        /// </summary>
        private IEnumerator CreateSummom(int count, CUnit nParent, BattleSequenceSkillInfo nBattleSequenceSkillInfo, CUnit nTargetUnit, Vector3 targetPosition, float lifeTime, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            bool nSkip = GetAttributeManager().GetSkip();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this, nBattleSequenceSkillInfo, nTargetUnit, targetPosition, lifeTime, nSkip);
            m_multipleTargetDic.Clear();
            float collectionRadius = GetMultipleSkillRadius(nBattleSequenceSkillInfo._sid) + GetAttributeManager().GetRadius();
            DetectionRoundObject(collectionRadius, ref m_multipleTargetDic);
            int curCount = 1;
            DesType desType = (DesType)Skill_Unit_List()[nBattleSequenceSkillInfo._sid]._destinationType;
            if (m_multipleTargetDic != null && m_multipleTargetDic.Count > 0)
            {
                foreach (var iterValue in m_multipleTargetDic)
                {
                    CUnit mUnit = iterValue.Value;
                    if (!mUnit.UnitIsDead() && mUnit.GetAttributeManager().GetCamp() != GetAttributeManager().GetCamp() && mUnit.GetAttributeManager().GetUID() != nTargetUnit.GetAttributeManager().GetUID() && mUnit.IsFindDestType(desType))
                    {
                        if (curCount < count)
                        {
                            curCount++;
                            m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this, nBattleSequenceSkillInfo, mUnit, mUnit.transform.position, lifeTime, nSkip);
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as CreateSummom for multi-target logic: the primary logic runs at unit,
        /// then up to _multipleCount-1 other foes are hit. Radius and destination type come from
        /// m_curSkillId, not from battleSkillInfo. It shares m_multipleTargetDic with CreateSummom,
        /// and both clear it before filling.
        /// </summary>
        private IEnumerator multiple_Skill_IE(CUnit unit, CUnit obj, Vector3 targetPositon, float delay, BattleSkillInfo battleSkillInfo, string modeName, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, 0f, nIndex));
            m_multipleTargetDic.Clear();
            float collectionRadius = GetMultipleSkillRadius(m_curSkillId) + GetAttributeManager().GetRadius();
            DetectionRoundObject(collectionRadius, ref m_multipleTargetDic);
            int curCount = 1;
            DesType desType = (DesType)Skill_Unit_List()[m_curSkillId]._destinationType;
            if (m_multipleTargetDic != null && m_multipleTargetDic.Count > 0)
            {
                foreach (var iterValue in m_multipleTargetDic)
                {
                    CUnit mUnit = iterValue.Value;
                    if (!mUnit.UnitIsDead() && mUnit.GetAttributeManager().GetCamp() != GetAttributeManager().GetCamp() && mUnit.GetAttributeManager().GetUID() != obj.GetAttributeManager().GetUID() && mUnit.IsFindDestType(desType))
                    {
                        if (curCount < battleSkillInfo._multipleCount)
                        {
                            curCount++;
                            StartCoroutine(Logic_IE(mUnit, mUnit.gameObject.transform.position, false, battleSkillInfo, 0f, nIndex));
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A configured radius of 9999 or more means the unit's attack distance; 10000 gives the
        /// attack distance, 5 stays 5. The id must be in the skill map.
        /// </summary>
        public float GetMultipleSkillRadius(int _skillId)
        {
            float mRadius = Skill_Unit_List()[_skillId]._radius;
            if (mRadius >= 9999)
            {
                mRadius = GetAttributeManager().GetAttackDistance();
            }
            return mRadius;
        }

        /// <summary>
        /// Clears the given dictionary, then fills it through the skill logic with Force.Foe
        /// objects around the unit's own position.
        /// </summary>
        private void DetectionRoundObject(float radius, ref Dictionary<uint, CUnit> nDictObj)
        {
            nDictObj.Clear();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(transform.position, (int)(Force.Foe), radius, ref nDictObj, gameObject);
        }

        /// <summary>
        /// Pools the oldest parked bullet record, whatever the sid or target, so records and
        /// projectile callbacks are paired by arrival order. An empty park list does nothing, and
        /// the method returns true.
        /// </summary>
        public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos)
        {
            if (m_hiterList_Remove != null && m_hiterList_Remove.Count > 0)
            {
                Hiter nHiter = m_hiterList_Remove[0];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref nHiter);
                m_hiterList_Remove.Remove(nHiter);
            }
            return true;
        }

        /// <summary>
        /// Returns the unit to fight idle unless it is dead or the fight is over, passing the skip
        /// flag.
        /// </summary>
        public override bool Common_Atk_Callback(int id, GameObject target)
        {
            if (!UnitIsDead() && m_battleManager.GetBattlefieldLodgic().OverFight == false)
            {
                GetStatusManager().PlayFightIdle(GetAttributeManager().GetSkip());
            }
            return true;
        }

        /// <summary>
        /// Runs the base, then always sets _enable to true and returns true, so the enable check in
        /// Mark_Unit_Skill_Passiveness_Flag always passes through this override.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
        {
            base.Update_Unit_Skill_Passiveness_Status(ref results);
            bool isRecords = false;
            isRecords = true;
            results._enable = isRecords;
            return isRecords;
        }

        /// <summary>
        /// With operation true and a new key, it records the result id, applies it to skills and
        /// passiveness, and forwards to the manager. With operation false and an existing key, it
        /// undoes all of this and returns the result of Remove. A duplicate add, removing an absent
        /// key, or no flag store returns false with no change.
        /// </summary>
        public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, ulong key, PassiveResults result, bool operation, bool isShowEffect)
        {
            if (!GetPassivenessManager().IsPassivenessFlagExist())
            {
                return false;
            }
            Update_Unit_Skill_Passiveness_Status(ref result);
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
                bool bRet = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, false);
                GetPassivenessManager().SetPassiveness(key, result, false);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false, isShowEffect);
                return bRet;
            }
            return false;
        }

        /// <summary>
        /// Projectile arrival: the base runs first, then skill logic at the hit point into the
        /// shared dictionaries, which are not cleared here. It then pools the oldest parked record
        /// and plays the effect unless skip is on.
        /// </summary>
        public override bool UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo, CUnit m_target, Vector3 m_targetPos, int nIndex)
        {
            base.UseSkill_Projectile_Callback(battleSkillInfo, m_target, m_targetPos, nIndex);
            string nameStr = battleSkillInfo._modeName;
            STarget _target = (STarget)battleSkillInfo._sTarget;
            if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(m_target, m_targetPos, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
            }
            if (m_hiterList_Remove != null && m_hiterList_Remove.Count > 0)
            {
                Hiter nHiter = m_hiterList_Remove[0];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref nHiter);
                m_hiterList_Remove.Remove(nHiter);
            }
            bool nSkip = GetAttributeManager().GetSkip();
            if (nameStr != null && !nameStr.Equals("null") && !nSkip)
            {
                PlaySkill_TakeHand_Course(m_target, m_targetPos, _target, nameStr, battleSkillInfo, 0);
            }
            return true;
        }

        public override void PlayHit()
        {
            base.PlayHit();
        }

        /// <summary>
        /// This and UnitDead below defer to the base only when the unit is not paused.
        /// </summary>
        public override void StopAction(string message, bool isCompel = false)
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            base.StopAction(message, isCompel);
        }

        public override void UnitDead()
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            base.UnitDead();
        }

        /// <summary>
        /// Empty, so nothing runs if this is called virtually; UpdateExt reaches the base version
        /// explicitly.
        /// </summary>
        public override void UpdateFightInfo()
        { }

        /// <summary>
        /// Walks the nested countdown dictionaries and hands each result to
        /// Update_Unit_Skill_PassivenessDetail, which here only returns true. Returns false only
        /// when no countdown store exists.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness()
        {
            if (!GetPassivenessManager().IsPassivitySkillCountDownExist())
            {
                return false;
            }
            var items = GetPassivenessManager().GetPassivitySkillCountDownDic().GetEnumerator();
            while (items.MoveNext())
            {
                var dicTmp = items.Current.Value;
                var itemsTmp = dicTmp.GetEnumerator();
                while (itemsTmp.MoveNext())
                {
                    var resultItem = itemsTmp.Current.Value;
                    Update_Unit_Skill_PassivenessDetail(resultItem);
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
            bool bRet = base.UnitIsDead();
            return bRet;
        }

        /// <summary>
        /// Uses the grid manager with the unit's x and z only, for Force.Foe. The parameter shadows
        /// the _dictObj field, so the caller's dictionary is filled, not the field.
        /// </summary>
        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(this.transform.position.x, this.transform.position.z, radius, ref _dictObj, (int)Force.Foe);
        }

        /// <summary>
        /// After the animation's fixed-step wait, it idles the unit only if it is still busy, since
        /// BreakInSkill or a recast may have cleared the flag. It then clears the flag.
        /// </summary>
        IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay, int sid)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            if (!UnitIsDead() && iActionSkilling && m_battleManager.GetBattlefieldLodgic().OverFight == false)
            {
                GetStatusManager().PlayFightIdle(true);
            }
            iActionSkilling = false;
        }

        /// <summary>
        /// After the delay, a single-scope hit with a null unit is dropped. A dead caster clears
        /// the busy flag but the hit still fires. Bullet and Missile trajectories hand off to their
        /// coroutines after the take-hand delay; any other trajectory runs Logic_IE and the effect.
        /// None of these inner coroutines are recorded in m_skillHiteList.
        /// </summary>
        IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay, int nIndex, bool iPlayEffect, CProjectile nProjectile = null)
        {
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
            if (_scope == ScopeType.Single || _scope == ScopeType.MultipleSingle)
            {
                if (unit == null)
                {
                    iContinue = false;
                }
            }
            if (UnitIsDead())
            {
                iActionSkilling = false;
            }
            if (iContinue)
            {
                // 处理逻辑业务
                if (_trajectory == Trajectory.Bullet)
                {//散弹
                    StartCoroutine(Shoot_Skill_IE(this, unit, targetPositon, _takeHandTime, battleSkillInfo, projectileStr, nIndex));
                }
                else if (_trajectory == Trajectory.Missile)
                {//导弹
                    StartCoroutine(Missile_Skill_IE(this, unit, targetPositon, _takeHandTime, battleSkillInfo, projectileStr, nIndex, nProjectile));
                }
                else
                {//普通
                    // The logic waits for take-hand plus hit-hand time while the effect waits for
                    // take-hand only; for example, 0.3 and 0.2 give logic at 0.5 and the effect at
                    // 0.3.
                    StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex));
                    bool nSkip = GetAttributeManager().GetSkip();
                    if (nameStr != null && !nameStr.Equals("null") && iPlayEffect && !nSkip)
                    {
                        StartCoroutine(PlaySkill_TakeHand_Course_IE(unit, targetPositon, _target, nameStr, battleSkillInfo, _takeHandTime));
                    }
                }
            }
        }

        /// <summary>
        /// Places a pooled effect by target kind and stops it after the entry's _sustainTime. Other
        /// puts it beside this unit at targetPositon in world space. Target with a unit puts it
        /// under the target's parent, assigning the target's world position to localPosition.
        /// Anything else attaches it to this unit's Bip child.
        /// </summary>
        private void PlaySkill_TakeHand_Course(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            ModeEffect mEffect = BattlePrefabManager.Instance.GetModeEffectToOutScreen(nameStr);
            if (mEffect != null)
            {
                GameObject obj = mEffect.gameObject;
                if (_target == STarget.Other)
                {
                    obj.transform.parent = transform.parent;
                    obj.transform.position = targetPositon;
                }
                else if (_target == STarget.Target && unit != null)
                {
                    Vector3 iPostion = unit.transform.position;
                    obj.transform.parent = unit.gameObject.transform.parent;
                    obj.transform.localPosition = iPostion;
                }
                else
                {
                    // Needs a child named "Bip"; transform.Find returns null when none exists.
                    obj.transform.parent = transform.Find("Bip").transform;
                    obj.transform.localPosition = Vector3.zero;
                }
                mEffect.PlayEffect();
                float sustainTime = battleSkillInfo._sustainTime;
                StartCoroutine(ReturnSkill_IE(mEffect, nameStr, sustainTime));
            }
        }

        /// <summary>
        /// Waits through Yielders.GetWaitForSeconds instead of counting fixed steps like the other
        /// delays in this class.
        /// </summary>
        IEnumerator PlaySkill_TakeHand_Course_IE(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            PlaySkill_TakeHand_Course(unit, targetPositon, _target, nameStr, battleSkillInfo, delay);
        }

        /// <summary>
        /// Sets the object's active state after the given wait.
        /// </summary>
        IEnumerator UpdateAnimationStatus(GameObject obj, float delay, bool status)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            obj.SetActive(status);
        }

        /// <summary>
        /// Calls StopEffect on the effect after its sustain time; this is what ends effects started
        /// by PlaySkill_TakeHand_Course.
        /// </summary>
        IEnumerator ReturnSkill_IE(ModeEffect nModeEffect, string nameStr, float delay)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            nModeEffect.StopEffect();
        }

        /// <summary>
        /// Fires the ranged common attack. It returns without firing when the common skill has
        /// fewer than two entries, and otherwise uses entry 1. The projectile carries the addition
        /// id and a delegate of this unit tagged "CSoulKing" so its callbacks come back here. It is
        /// registered with BFLogic only when that tests true.
        /// </summary>
        public void Shoot_IE_Update_IE(CUnit objUnit, int _additionID, float delay)
        {
            List<BattleSkillInfo> mBattleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            if (mBattleSkillInfoVec == null || mBattleSkillInfoVec.Count < m_CommonSkill_Num)
            {
                return;
            }
            BattleSkillInfo nBattleSkillInfo = mBattleSkillInfoVec[m_CommonSkill_Long];  // 远程攻击
            string iModeEfectName = nBattleSkillInfo._projectile;
            CSoulKing iSoulKing = this;
            bool iSkip = GetAttributeManager().GetSkip();
            // The sender point is built from the entry's x, y and z, then raised by the Bip
            // height; for example, (0, 1.2, 0.5) with Bip y 1.0 gives (0, 2.2, 0.5).
            Vector3 senderPoint = Vector3.right * nBattleSkillInfo._senderPointX + Vector3.up * nBattleSkillInfo._senderPointY + Vector3.forward * nBattleSkillInfo._senderPointZ;
            senderPoint.y += GetBipOffset().y;
            CProjectile iProjectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(iModeEfectName);
            iProjectile.CreateOneMagicBall(iSoulKing, objUnit, objUnit.gameObject.transform.position, m_bulletAngle, m_bulletSpeed, iModeEfectName, m_battleManager,
                nBattleSkillInfo, GetInitiativenessManager().GetCommonSkill(), false, m_CommonSkill_Long, senderPoint, true, iSkip);
            iProjectile.SetAdditionID(_additionID);
            iProjectile.SetDelegate(this, "CSoulKing");
            if (BFLogic)
            {
                BFLogic.AddOneCProjectile(iProjectile);
            }
        }

        /// <summary>
        /// After the take-hand wait, it returns a pre-made missile to its saved parent. It then
        /// clears the missile fields, so BreakInSkill no longer reaches it. When no missile was
        /// pre-made, it takes a pooled one by name; a modeName other than "null" replaces the
        /// info's prefab name.
        /// </summary>
        private IEnumerator Missile_Skill_IE(CUnit unit, CUnit obj, Vector3 targetPositon, float delay, BattleSkillInfo nBattleSkillInfo, string modeName, int nIndex, CProjectile nProjectile)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            // This must run before m_ProjectileParenct is nulled below. A null missile, or a
            // missing parent from an earlier launch, skips the re-parenting and falls through to
            // the null fallback further down.
            if (nProjectile != null && m_ProjectileParenct != null)
            {
                nProjectile.transform.parent = m_ProjectileParenct.transform;
            }
            bool nSkip = GetAttributeManager().GetSkip();
            Vector3 senderPoint = Vector3.right * nBattleSkillInfo._senderPointX + Vector3.up * nBattleSkillInfo._senderPointY + Vector3.forward * nBattleSkillInfo._senderPointZ;
            m_ProjectileParenct = null;
            m_Projectile = null;
            string projectileStr = nBattleSkillInfo._projectile;
            if (!modeName.Equals("null"))
            {
                projectileStr = modeName;
            }
            if (nProjectile == null)
            {
                nProjectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(projectileStr);
            }
            nProjectile.CreateOneMissile(unit, obj, targetPositon, m_bulletAngle, m_bulletSpeed, projectileStr, m_battleManager, nBattleSkillInfo, null, true, nIndex, senderPoint, true, nSkip);
            nProjectile.SetDelegate(this, "CSoulKing");
            if (BFLogic)
            {
                BFLogic.AddOneCProjectile(nProjectile);
            }
        }

        /// <summary>
        /// Like Missile_Skill_IE but always takes a fresh pooled object and adds the Bip height to
        /// the sender point; it passes false where Shoot_IE_Update_IE passes true in
        /// CreateOneMagicBall.
        /// </summary>
        private IEnumerator Shoot_Skill_IE(CUnit unit, CUnit obj, Vector3 targetPositon, float delay, BattleSkillInfo nBattleSkillInfo, string modeName, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            string projectileStr = nBattleSkillInfo._projectile;
            if (!modeName.Equals("null"))
            {
                projectileStr = modeName;
            }
            bool nSkip = GetAttributeManager().GetSkip();
            Vector3 senderPoint = Vector3.right * nBattleSkillInfo._senderPointX + Vector3.up * nBattleSkillInfo._senderPointY + Vector3.forward * nBattleSkillInfo._senderPointZ;
            senderPoint.y += GetBipOffset().y;
            CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(projectileStr);
            projectile.CreateOneMagicBall(unit, obj, targetPositon, m_bulletAngle, m_bulletSpeed, projectileStr, m_battleManager, nBattleSkillInfo, null, true, nIndex, senderPoint, false, nSkip);
            projectile.SetDelegate(this, "CSoulKing");
            if (BFLogic)
            {
                BFLogic.AddOneCProjectile(projectile);
            }
        }

        /// <summary>
        /// After the wait, it runs skill logic into the shared _dictObj and _dictTroop; a null unit
        /// or missing skill logic makes it do nothing.
        /// </summary>
        IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            if (unit != null && m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
            }
        }

        /// <summary>
        /// Runs the same Force.Foe query as the radius-only overload.
        /// </summary>
        private void DetectionRoundObject(Camp nCamp, float radius, ref Dictionary<uint, CUnit> nDictObj)
        {
            nDictObj.Clear();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(transform.position, (int)(Force.Foe), radius, ref nDictObj, gameObject);
        }

        /// <summary>
        /// Inclusive 3D distance between centres; a distance of 5 with radius 5 returns true.
        /// </summary>
        public bool JudgeAttackDisFunction(CUnit target, float radius)
        {
            bool iRult = false;
            float disValue = Vector3.Distance(this.transform.position, target.gameObject.transform.position);
            if (disValue <= radius)
            {
                iRult = true;
            }
            return iRult;
        }

        /// <summary>
        /// Returns 0 and leaves defFunction_rid unchanged when nothing matches. The break exits
        /// only the inner loop, so a later tree with a match overwrites the earlier one. The result
        /// is the last matching tree in enumeration order.
        /// </summary>
        public int JudgeStructDownFunction(ref int defFunction_rid, PassiveResultsType nPassiveResultsType)
        {
            int retPsid = 0;
            if (!GetPassivenessManager().IsPassivityExist())
            {
                return 0;
            }
            foreach (var item in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas passiveInfo = item.Value;
                if (passiveInfo._passiveResultsList != null && passiveInfo._passiveResultsList.Count > 0)
                {
                    for (int i = 0; i < passiveInfo._passiveResultsList.Count; i++)
                    {
                        PassiveResults mResult = passiveInfo._passiveResultsList[i];
                        if (mResult._prType == (int)nPassiveResultsType)
                        {
                            retPsid = passiveInfo._psid;
                            defFunction_rid = mResult._rid;
                            break;
                        }
                    }
                }
            }
            return retPsid;
        }

        /// <summary>
        /// Needs both a battle info for the stored uid and the status flag. Near warriors then take
        /// nearCount HarmFunction calls and long-range warriors take longCount; any other type
        /// takes none. For example, nearCount 2 gives two calls, and a count of zero or less gives
        /// none.
        /// </summary>
        public override void UpdateHiterCallback(CUnit victim, WarriorType nTypeS)
        {
            bool isStatus = GetAttributeManager().GetStrengthen_Flame_Status();
            int nearCount = GetAttributeManager().GetStrengthen_Flame_Multiple_Near();
            int longCount = GetAttributeManager().GetStrengthen_Flame_Multiple_Long();
            int battleUid = GetAttributeManager().GetStrengthen_Flame_BattleUid();
            BattleSkillInfo battleSkillInfo = null;
            if (BattleSkillsManager.Instance.BattleSkillInfoDic.ContainsKey(battleUid))
            {
                battleSkillInfo = BattleSkillsManager.Instance.BattleSkillInfoDic[battleUid];
            }
            if (battleSkillInfo == null)
            {
                return;
            }
            if (!isStatus)
            {
                return;
            }
            if (nTypeS == WarriorType.Near_Distance_Warrior)
            {
                for (int i = 0; i < nearCount; i++)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref victim, battleSkillInfo, false, victim.transform.position);
                }
            }
            else if (nTypeS == WarriorType.Long_Distance_Warrior)
            {
                for (int i = 0; i < longCount; i++)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref victim, battleSkillInfo, false, victim.transform.position);
                }
            }
        }

        /// <summary>
        /// The base runs before the null check. For a living unit whose broken shield came from a
        /// skill in its map, every Shield-type extra entry fires at its own position. Entry j waits
        /// j*interval, and only j == 0 plays its effect. These coroutines are not recorded in
        /// m_skillHiteList.
        /// </summary>
        public override void ShieldDestoryCallbakc(BattleFightInfo_Attribute attribute)
        {
            base.ShieldDestoryCallbakc(attribute);
            if (attribute == null)
            {
                return;
            }
            int sid = attribute._sid;
            CUnit obj = this;
            if (!UnitIsDead() && attribute != null && GetInitiativenessManager().GetSkillsMap().ContainsKey(sid) && GetInitiativenessManager().GetSkillsMap()[sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[sid]._battleSkillInfoVec.Count > 0)
            {
                float intervalTime = GetInitiativenessManager().GetSkillsMap()[sid]._intervalTime;
                for (int i = 0; i < GetInitiativenessManager().GetSkillsMap()[sid]._battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo battleSkillInfo = GetInitiativenessManager().GetSkillsMap()[sid]._battleSkillInfoVec[i];
                    if (battleSkillInfo._uidExtData != null && battleSkillInfo._uidExtData.Count > 0)
                    {
                        for (int j = 0; j < battleSkillInfo._uidExtData.Count; j++)
                        {
                            BattleSkillInfo nInfo = battleSkillInfo._uidExtData[j];
                            if (nInfo._uidExtType == (int)BattleSkillExtType.Shield)
                            {
                                StartCoroutine(UseSkill__Base_IE(nInfo, obj, obj.transform.position, j * intervalTime, j, (j == 0)));
                            }
                        }
                    }
                }
            }
        }
    }
}
