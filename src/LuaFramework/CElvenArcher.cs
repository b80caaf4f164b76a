/*
 * Drives one archer-type battle unit. Every frame it checks the pause flag and the fight state,
 * and in FixedUpdate it counts down the skill timer, advances a queue of pending common-attack
 * hits, runs the common-attack cooldown and ticks skill cooldowns. PlayAttack fills m_hiterList
 * with pooled Hiter entries, Attack_IE_Update plays the attack animation and later fires either a
 * plain arrow or an addition skill through UseSkill_Unit, and the projectile callbacks return
 * spent Hiter entries to the pool. UseSkill_Unit reads a skill's timing from this unit's skill map
 * or from the common addition skill, then starts one delayed coroutine per BattleSkillInfo entry,
 * each of which dispatches by trajectory to damage logic, effects or projectiles. The interrupt
 * methods use the cancellable coroutines that UseSkill_Unit records in m_skillHiteList, and these
 * paths share the flags iActionSkilling and m_iAttack, so init must run first because it builds
 * the skill trees and resets this state.
 */
using System;
using System.Collections;
using UnityEngine;
using LuaFramework;
using DG.Tweening;
using System.Collections.Generic;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

namespace LuaFramework
{
    public partial class CElvenArcher : CUnit
    {
        public CElvenArcher(uint id)
			: base(id)
        {

        }
        /// <summary>
        /// Allocates every collection the unit reuses; the other methods only Clear them, so Awake
        /// must run before Start, init or any attack. Bullet speed 40 and angle 2 are handed to
        /// every projectile this unit creates.
        /// </summary>
        public override void Awake()
        {
            base.Awake();
            m_hiterList = new List<Hiter>();
            m_hiterList_Remove = new List<Hiter>();
            _dictObj = new Dictionary<uint, CUnit>();
            _dictTroop = new Dictionary<uint, CTroop>();
            m_skillHiteList = new List<Coroutine>();
            m_CooperateDic = new Dictionary<uint, CUnit>();

            iActionSkilling       = false;
            _skillTime      = 0.0f;
            m_countDowm_Atk = 0.0f;
            m_iAttack = false;

            m_bulletSpeed = 40.0f;
            m_bulletAngle = 2;
        }
		/// <summary>
		/// Restores the state Awake set up without reallocating, so the collections stay the same
		/// instances. init calls it right after base.init, so a unit starts a battle with no queued
		/// hits, no tracked coroutines and no leftover skill flags.
		/// </summary>
		private void ReSetData()
		{
			m_hiterList.Clear();
			m_hiterList_Remove.Clear();
			m_skillHiteList.Clear();
			_dictObj.Clear();
			_dictTroop.Clear();
			m_CooperateDic.Clear();

			iActionSkilling = false;
			_skillTime      = 0.0f;
			m_countDowm_Atk = 0.0f;
			m_iAttack       = false;

			m_bulletSpeed = 40.0f;
			m_bulletAngle = 2;
		}
        public override void OnDestroy()
        {
        }
        public override void Start()
        {
            base.Start();

            m_countDowm_Atk = 0.0f;
            m_bulletSpeed = 40.0f;
            m_bulletAngle = 2;
            m_iAttack = false;
            iActionSkilling = false;
            _skillTime = 0.0f;
            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            m_skillHiteList.Clear();
            m_CooperateDic.Clear();
        }
		/// <summary>
		/// Runs the base per-frame updates only while the unit is not paused and the battlefield
		/// reports ready and started but not over; outside that window nothing here advances.
		/// </summary>
		public override void UpdateExt () {

			if (GetAttributeManager().GetPause ()) {
				return;
			}

            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic ().StartFight_Bool || m_battleManager.GetBattlefieldLodgic ().OverFight) {
                return;
            }

            base.UpdateFightInfoExt();
            base.UpdateFightInfo();
            base.UpdateExt();
		}

		#region 攻击逻辑
        /// <summary>
        /// Applies every entry of the common skill to nUnit at once. Entries scoped Self or
        /// SelfAndBullet go straight to HarmFunction. Any other scope first empties the shared
        /// scratch maps _dictObj and _dictTroop, which Skill_Logic_IE fills by reference, so
        /// results from an earlier entry do not carry into the next. Nothing happens when the
        /// initiative manager reports no skill data.
        /// </summary>
        private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
        {
            if (!GetInitiativenessManager().IsInitiativenessExist())
            {
                return;
            }
            List<BattleSkillInfo> tmp = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for (int i = 0; i < tmp.Count; i++)
            {
                if (tmp[i]._scope == (int)ScopeType.Self || tmp[i]._scope == (int)ScopeType.SelfAndBullet)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, tmp[i], true, targetPosition, 0, null, null, null, null);
                    continue;
                }
                else
                {
                    _dictObj.Clear();
                    _dictTroop.Clear();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, tmp[i], this, ref _dictObj, ref _dictTroop, 0);
                    continue;
                }
            }
        }
        /// <summary>
        /// Advances the pending common-attack hits once per fixed step. Every entry's delay counts
        /// down and is clamped at zero, but only the head of the queue is acted on, so hits fire in
        /// the order PlayAttack queued them, at most one per step. A dead unit leaves the queue
        /// untouched.
        /// </summary>
        private void Attack_IE_Update()
        {
            if (m_hiterList == null || m_hiterList.Count <= 0 || UnitIsDead())
            {
                return;
            }

            int tmpi = 0;
            Hiter tmp;
            for (tmpi = 0; tmpi < m_hiterList.Count; tmpi++)
            {
                tmp = m_hiterList[tmpi];
                tmp._delayTime -= Time.deltaTime;
                tmp._delayTime = tmp._delayTime > 0 ? tmp._delayTime : 0.0f;
            }

            // Each head entry goes through two steps. The first step that sees it sets iAction
            // and, for a plain attack (negative _additionID) not broken in, plays the attack
            // animation. A later step that finds iAction set and the delay at zero fires it and
            // moves it to m_hiterList_Remove. Example: _delay_logic 0.5 at action speed 2 gives a
            // 0.25 s delay, so the animation starts on the first step and the shot follows roughly
            // 0.25 s after queuing.
            Hiter tmpHiter = m_hiterList[0];
            if (tmpHiter._delayTime <= 0)
            {
                if (tmpHiter.iAction)
                {
                    if (!tmpHiter._iBreakin)
                    {
                        // A negative _additionID means a plain arrow built from the entry's own
                        // BattleSkillInfo; zero or more selects that index of the common addition
                        // skill, cast through UseSkill_Unit with the addition skill's id.
                        if (tmpHiter._additionID < 0)
                        {
                            Shoot_IE_Update_IE(tmpHiter._hiter, tmpHiter._additionID, 0.0f, tmpHiter._battleSkillInfo);
                        }
                        else
                        {
                            int skillID = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                            UseSkill_Unit(skillID, tmpHiter._hiter, tmpHiter._additionID, true);
                        }
                    }
                    else
                    {
                        // An interrupted hit fires nothing but still ends the attack cycle,
                        // clearing m_iAttack and its countdown so Common_Attack_Callback does not
                        // run for it.
                        m_iAttack = false;
                        m_countDowm_Atk = 0.0f;
                    }

                    // The entry is not returned to the pool here; the projectile callbacks each
                    // return one entry from m_hiterList_Remove when they run.
                    m_hiterList.Remove(tmpHiter);
                    m_hiterList_Remove.Add(tmpHiter);
                }
                else
                {
                    tmpHiter.iAction = true;
                    if (tmpHiter._additionID < 0 && !tmpHiter._iBreakin)
                    {
                        PlayAttackRandom(tmpHiter._hiter, true, tmpHiter._additionID, "Attack", "Attack");
                    }
                }
            }
            else
            {
                if (!tmpHiter.iAction)
                {
                    tmpHiter.iAction = true;
                    if (tmpHiter._additionID < 0 && !tmpHiter._iBreakin)
                    {
                        PlayAttackRandom(tmpHiter._hiter, true, tmpHiter._additionID, "Attack", "Attack");
                    }
                }
            }
        }
        /// <summary>
        /// Chooses between two animation names: action_1 when the random result is 0 or GetLeader()
        /// is 0, otherwise action_2. Both callers in this class pass the same name for each.
        /// </summary>
        public void PlayAttackRandom(CUnit unit, bool iCase, int nSelect, string action_1, string action_2)
        {
            int tmpResult = Util.Random(0, 2);
            if (tmpResult == 0 || GetAttributeManager().GetLeader() == 0)
            {
                PlayAttack(unit, iCase, nSelect, action_1);
            }
            else
            {
                PlayAttack(unit, iCase, nSelect, action_2);
            }
        }
        public override void TakeBackHand()
        {

        }
        /// <summary>
        /// Runs the common-attack cooldown started by PlayAttack. m_countDowm_Atk accumulates
        /// seconds and is compared in milliseconds against GetCommonAtkCD. Once the cooldown is
        /// reached it clears m_iAttack and iActionSkilling and returns the unit to idle through
        /// Common_Atk_Callback. Example: with a 1200 ms cooldown and 0.02 s steps, the callback
        /// fires after about 60 steps.
        /// </summary>
        public void Common_Attack_Callback()
        {
            if (m_iAttack)
            {
                m_countDowm_Atk += Time.deltaTime;

                int nAtk_CD = GetInitiativenessManager().GetCommonAtkCD();
                if (m_countDowm_Atk * 1000.0f >= nAtk_CD)
                {
                    m_iAttack = false;
                    m_countDowm_Atk = 0.0f;
                    iActionSkilling = false;
                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, gameObject);
                }
            }
        }

        /// <summary>
        /// Interrupts a pending common attack only when forced: a non-compelled call or a paused
        /// unit changes nothing. A living unit in an unfinished fight goes back to fight idle. The
        /// first queued hit whose _hiterID equals the manager's current hiter id is flagged broken
        /// in, so Attack_IE_Update discards it instead of shooting.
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

            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }

            if (m_hiterList == null || m_hiterList.Count <= 0)
            {
                return;
            }

            int hid = GetInitiativenessManager().GetHiterID();
            for (int i = 0; i < m_hiterList.Count; i++)
            {
                if (hid == m_hiterList[i]._hiterID)
                {
                    m_hiterList[i]._iBreakin = true;
                    break;
                }
            }
        }
        /// <summary>
        /// Cancels a running active skill only when forced. Every coroutine recorded in
        /// m_skillHiteList is stopped and the list emptied; coroutines started without being
        /// recorded, such as Shoot_Skill_IE, PlayDisperse_IE or the delayed UseSkill_Unit_Morale,
        /// keep running. The skill flag, skill timer and current skill id are then reset.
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
                    Coroutine tmp = m_skillHiteList[i];
                    StopCoroutine(tmp);
                }
                m_skillHiteList.Clear();
            }

            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }

            iActionSkilling = false;
            _skillTime = 0.0f;
            GetInitiativenessManager().SetSkillIDCur(0);
        }
        /// <summary>
        /// Clears both kinds of pending action, only when forced: the common-attack cooldown is
        /// dropped, all recorded skill coroutines are stopped, and the queued hit matching the
        /// current hiter id is flagged broken in. BreakInCommonAttack and BreakInSkill do the same
        /// steps separately.
        /// </summary>
        public override void UseCooperateSkill(string message, bool isCompel)
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }

            if (!isCompel)
            {
                return;
            }

            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic ().OverFight) {
                GetStatusManager().PlayFightIdle(true);
            }

            m_iAttack = false;
            m_countDowm_Atk = 0.0f;

            if (m_skillHiteList != null && m_skillHiteList.Count > 0)
            {
                for (int i = 0; i < m_skillHiteList.Count; i++)
                {
                    Coroutine tmp = m_skillHiteList[i];
                    StopCoroutine(tmp);
                }
                m_skillHiteList.Clear();
            }

            if (m_hiterList != null && m_hiterList.Count > 0)
            {
                int hid = GetInitiativenessManager().GetHiterID();
                for (int i = 0; i < m_hiterList.Count; i++)
                {
                    if (hid == m_hiterList[i]._hiterID)
                    {
                        m_hiterList[i]._iBreakin = true;
                        break;
                    }
                }

            }

            iActionSkilling = false;
            _skillTime = 0.0f;
            GetInitiativenessManager().SetSkillIDCur(0);
        }
        /// <summary>
        /// Interrupts the partners of a cooperation skill. It returns false when paused, when
        /// nSkillID is zero or negative, or when the id is not a cooperation type; otherwise it
        /// returns true whether or not partners were found. Units matching this unit's fetter in
        /// its troop are gathered into m_CooperateDic, and only when at least CP of them are found
        /// is each one forced through BreakInSkill and stripped of body and action-event effects.
        /// </summary>
        public bool BreakInCooperateSkill(int nSkillID)
        {
            if (GetAttributeManager().GetPause())
            {
                return false;
            }

            if (nSkillID <= 0)
            {
                return false;
            }

            bool icp = GetInitiativenessManager().iCooperateType(nSkillID);
            if (!icp)
            {
                return false;
            }

            m_CooperateDic.Clear();
            bool isCp = BattleToolkits.FindUnit_With_Fetter(ref m_CooperateDic, GetAttributeManager().GetTroop().UnitsMap, GetAttributeManager().GetFetter(), false);
            const int CP = 2;
            if (m_CooperateDic != null && m_CooperateDic.Count >= CP)
            {
                foreach (KeyValuePair<uint, CUnit> kv in m_CooperateDic)
                {
                    kv.Value.BreakInSkill("BreakInCooperateSkill-2", true);
                    kv.Value.GetEffectManager().StopAllEffectByType(EffectType.EBodyEffect);
                    kv.Value.GetEffectManager().StopAllActionEventEffect();
                }
            }
            return true;
        }
        /// <summary>
        /// Runs last in FixedUpdate, after this step's queued hits may already have cast an
        /// addition skill.
        /// </summary>
        private void UpdateSkillCD()
        {
            GetInitiativenessManager().UpdateSkillCD();
        }
		#endregion
		#region Update
		/// <summary>
		/// Fixed-step driver, gated the same way as UpdateExt. The order matters: the skill timer
		/// and attack clock advance first, then the hit queue may fire shots or addition skills,
		/// then the common-attack cooldown is checked, and skill cooldowns tick last.
		/// </summary>
		public override void FixedUpdate()
		{
			if (GetAttributeManager().GetPause()) {
				return;
			}

            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                return;
            }

			base.FixedUpdate();

            // _skillTime counts down by the step length while it is above 0.000001; a value that
            // has dropped to or below that is set to zero on the next step.
            _skillTime = _skillTime > 0.000001f ? _skillTime -= Time.deltaTime : 0.0f;
            GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);

            Attack_IE_Update();
            Common_Attack_Callback();
            UpdateSkillCD();
		}
		#endregion
        /// <summary>
        /// After the base death handling, interrupts any cooperation partners of the skill this
        /// unit was casting; a current skill id of zero makes BreakInCooperateSkill return at once.
        /// </summary>
        public override void UnitDeadCallback()
        {
            base.UnitDeadCallback();
            BreakInCooperateSkill(GetInitiativenessManager().GetSkillIDCur());
        }
		#region init
        /// <summary>
        /// Sets the unit up for a battle. base.init runs first, then ReSetData clears leftovers and
        /// m_battleManager is stored, which every later fight-state check reads. The passive,
        /// common and active skill trees are built for this unit's GetLeader() value. Resource data
        /// is registered for the forty ids 50020000 through 50020039, the range
        /// UseSkill_Unit_Morale draws from, and the AI is created last from the script name.
        /// </summary>
        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
        {
            base.init(tid, id, name, mid, script, gameMgr, info);

            ReSetData ();
            m_battleManager = gameMgr;

            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
			GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
			GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());

			for(int i = 0; i < 40; i++)
			{
				BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
			}

			AI = HeroAIFactory.Inst.CreateAI(this, script);
        }
        /// <summary>
        /// Reverses init: the attack time is reset, the three skill trees are released and the same
        /// forty resource ids are passed with false for this unit's leader and camp. Queued hits
        /// and running coroutines are not touched here.
        /// </summary>
        public override void uninit()
        {
            GetInitiativenessManager().SetAtkCurTime(0.0f);
            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());

            for (int i = 0; i < 40; i++)
            {
				BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, false, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }
        }
        #endregion
        #region Skip
        public override void SetPause (bool iPause)
		{
			base.SetPause (iPause);
		}
		#endregion
        #region Victory
        /// <summary>
        /// Reports true regardless of what the base returns.
        /// </summary>
        public override bool ShowVictory()
        {
            base.ShowVictory();
            return true;
        }
        #endregion
        #region NGUI
        public override void MoveAgent(Vector3 targetPosition, MoveType moveType)
        {
            base.MoveAgent(targetPosition, moveType);
        }
        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            // An event with no positive int parameter is ignored. The string parameter is parsed
            // as a second skill id; a string that isn't numeric matches no skill.
            int sid = nAnimationEvent.intParameter;
            if (sid <= 0)
            {
                return;
            }

            string strSkillID = nAnimationEvent.stringParameter;
            bool iCondition = false;
            int skillSid = sid;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
            {
                iCondition = true;
            }
            if (!iCondition)
            {
                int strSid;
                if (int.TryParse(strSkillID, out strSid) && GetInitiativenessManager().GetSkillsMap().ContainsKey(strSid))
                {
                    iCondition = true;
                    skillSid = strSid;
                }
            }

            // When neither id is a known skill, the common addition skill's values are used;
            // otherwise the values are looked up by whichever id matched.
            float _shake = !iCondition ? GetInitiativenessManager().GetCommonSkill_Addition()._shake :
                                        GetInitiativenessManager().GetSkillsMapContainsKey(skillSid)._shake;
            float _delay_shakeTime = !iCondition ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime :
                                          GetInitiativenessManager().GetSkillsMapContainsKey(skillSid)._delay_shakeTime;
            // Shake is applied only when its strength is at least 1 and GetLeader() is at least 1;
            // the event's int id, not the id matched from the string, is passed on.
            if (_shake >= 1.0f && GetAttributeManager().GetLeader() >= 1)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(_shake, this, sid);
            }
        }
        /// <summary>
        /// Shows a skill name for an animation event whose int parameter is a positive id. An id in
        /// this unit's skill map uses that skill's data, any other positive id falls back to the
        /// common addition skill, and the float parameter is forwarded as the delay.
        /// </summary>
        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            int sid = nAnimationEvent.intParameter;
            if (sid <= 0)
            {
                return;
            }

            bool iSKILL = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
            {
                iSKILL = true;
            }

            string name = nAnimationEvent.stringParameter;
            float delay = nAnimationEvent.floatParameter;

            SetSkillName(!iSKILL ? GetInitiativenessManager().GetCommonSkill_Addition() : GetInitiativenessManager().GetSkillsMap()[sid], delay);
        }
        #endregion
        #region Unit_Atk
        /// <summary>
        /// Starts a common attack. It refuses, returning false, while paused, dead, Unmovable(),
        /// casting a skill or when iCase is false. Otherwise it resets the attack clock and current
        /// skill id. When a target exists it also starts the cooldown and queues one pooled Hiter
        /// per entry of the common skill. It returns true even when unit is null and nothing is
        /// queued.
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
                return false;
            }
            if (iActionSkilling)
            {
                return false;
            }
            if (!iCase)
            {
                return false;
            }
            GetInitiativenessManager().SetAtkCurTime(0.0f);
            GetInitiativenessManager().SetSkillIDCur(0);

            if (unit != null)
            {
                m_countDowm_Atk = 0.0f;
                m_iAttack = true;

                int nAtk_CD = GetInitiativenessManager().GetCommonAtkCD();
                float nAction_Speed = GetAttributeManager().GetActionSpeed();
                float nNormalSkill_Delay = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                // The logic delay shrinks as action speed grows; for example 0.6 s at speed 1.5
                // becomes 0.4 s.
                nNormalSkill_Delay = nNormalSkill_Delay / nAction_Speed;

                List<BattleSkillInfo> tmpList = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;

                for (int i = 0; i < tmpList.Count; i++)
                {
                    BattleSkillInfo skillInfo = tmpList[i];

                    Hiter tmpHiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                    tmpHiter._hiter = unit;
                    tmpHiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                    tmpHiter._additionID = nSelect;
                    // Each queued entry is stamped with the manager's id read right after
                    // UpdateHiterID(1); the interrupt methods compare against the manager's
                    // current id.
                    GetInitiativenessManager().UpdateHiterID(1);
                    tmpHiter._hiterID = GetInitiativenessManager().GetHiterID();
                    tmpHiter._iBreakin = false;
                    tmpHiter.iAction = false;
                    // Only plain attacks (negative nSelect) wait the scaled delay. Addition hits
                    // get zero and fire on the step after Attack_IE_Update first reaches them.
                    tmpHiter._delayTime = nSelect < 0 ? nNormalSkill_Delay : 0.0f;
                    tmpHiter._battleSkillInfo = skillInfo;
                    m_hiterList.Add(tmpHiter);
                }
            }
            return true;
        }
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
        #endregion
        /// <summary>
        /// Casts a UseSkill_Unit_Morale skill on this unit and defers it while Invincible() or
        /// Unit_Hide() holds. The longest remaining buff time (_time minus _timeCur) of the two is
        /// taken; a remaining time of zero or less leaves the cast immediate. Example: 1.5 s of
        /// invincibility left and 0.8 s of hiding give a delay of 1.5 + 0.25 = 1.75 s. Returns true
        /// in every case.
        /// </summary>
        public override bool UseSkill_Unit_Morale(CUnit nUnit, int value,int nCount)
        {
            bool iInv = Invincible();
            bool iHide = Unit_Hide();

            float tmpTime = 0f;

            if (iInv)
            {
                BattleFightInfo_Attribute tmpAttr = GetBufferManager().GetAttribute(SAttribute.Invincible);
                if (tmpAttr != null)
                {
                    float tmp = tmpAttr._time - tmpAttr._timeCur;
                    if (tmpTime <= tmp)
                    {
                        tmpTime = tmp;
                    }
                }
            }
            if (iHide)
            {
                BattleFightInfo_Attribute tmpAttr = GetBufferManager().GetAttribute(SAttribute.Unit_Hide);
                if (tmpAttr != null)
                {
                    float tmp = tmpAttr._time - tmpAttr._timeCur;
                    if (tmpTime <= tmp)
                    {
                        tmpTime = tmp;
                    }
                }
            }

            if (tmpTime > 0.0f)
            {
                tmpTime += 0.25f;
                // The skill id is chosen from value: a positive value is added to 50020000, a
                // negative one adds nCount plus its magnitude, and zero uses 50020000 itself.
                // Example: value -3 with nCount 10 gives 50020013.
                if (value > 0)
                {
                    StartCoroutine(UseSkill_Unit_Morale_IE(50020000 + value, this, tmpTime));
                }
                else if (value < 0)
                {
                    StartCoroutine(UseSkill_Unit_Morale_IE(50020000 + nCount + Math.Abs(value), this, tmpTime));
                }
                else
                {
                    StartCoroutine(UseSkill_Unit_Morale_IE(50020000, this, tmpTime));
                }
            }
            else
            {
                if (value > 0)
                {
                    UseSkill_Unit_Morale(50020000 + value, (CUnit)this);
                }
                else if (value < 0)
                {
                    UseSkill_Unit_Morale(50020000 + nCount + Math.Abs(value), (CUnit)this);
                }
                else
                {
                    UseSkill_Unit_Morale(50020000, (CUnit)this);
                }
            }
            return true;
        }
        /// <summary>
        /// Waits the number of fixed steps Yielders derives from delay, then casts. This coroutine
        /// is not recorded in m_skillHiteList, so BreakInSkill does not cancel it.
        /// </summary>
        private IEnumerator UseSkill_Unit_Morale_IE(int _sid, CUnit nUnit, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            UseSkill_Unit_Morale(_sid, nUnit);
        }
        /// <summary>
        /// Casts a skill looked up in the global BattleSequenceSkillInfoDic rather than this unit's
        /// map, with no pause, death, cooldown or skill-flag checks. Unknown ids return false and
        /// known ids return true, but only Initiative skills schedule anything. Each entry runs
        /// after its own delay and plays effects only while its index is at most _sEffectTime; none
        /// of these coroutines are recorded.
        /// </summary>
        public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit)
        {
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
            {
                return false;
            }
            SkillsType _utype = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
            int _cd = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int _cdtype = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
            float _intervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
            List<BattleSkillInfo> _battleSkillInfoVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
            float _delay_logic = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int _sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
            List<float> _intervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;

            Vector3 targetPositon = nUnit.transform.position;

            if (_utype == SkillsType.Initiative)
            {
                for (int i = 0; i < _battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo battleSkillInfo = _battleSkillInfoVec[i];

                    // A per-entry delay list is used only when it is non-empty and holds at least
                    // one value per entry; otherwise entries are evenly spaced. Example: interval
                    // 0.3 and logic delay 0.2 give 0.2, 0.5 and 0.8 s for three entries.
                    if (_intervalTimeList != null && _intervalTimeList.Count > 0 && _battleSkillInfoVec.Count <= _intervalTimeList.Count)
                    {
                        StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, targetPositon,
                                                       _intervalTimeList[i] + _delay_logic, i, i <= _sEffectTime ? true : false));
                    }
                    else
                    {
                        StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, targetPositon,
                                                      i * _intervalTime + _delay_logic, i, i <= _sEffectTime ? true : false));
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 使用主动技能
        /// </summary>
        public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null)
        {
            // Rejects the cast, returning false, when paused, when the id is in this unit's map
            // but disabled, when Unmovable() or already casting unless ForceConjure allows it, or
            // when dead.
            if (GetAttributeManager().GetPause())
            {
                return false;
            }

            // iInitiative_null is true when _sid is in this unit's skill map. When it is false,
            // every value below comes from the common addition skill, whatever _sid is.
            bool iInitiative_null = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iInitiative_null = true;
            }

            if (iInitiative_null && !GetInitiativenessManager().GetSkillsMap()[_sid]._enable)
            {
                Debug.Log("Skill is Disenable<------------------------");
                return false;
            }
            if (Unmovable() && !GetInitiativenessManager().ForceConjure(_sid))
            {
                return false;
            }
            if (iActionSkilling && !GetInitiativenessManager().ForceConjure(_sid))
            {
                Debug.Log("Skill is playing<------------------------");
                return false;
            }
            if (UnitIsDead())
            {
                Debug.Log("unit is dead<------------------------");
                return false;
            }
            SkillsType _utype = (SkillsType)(!iInitiative_null ? GetInitiativenessManager().GetCommonSkill_Addition()._utype :
                                             GetInitiativenessManager().GetSkillsMap()[_sid]._utype);
            int _cd = !iInitiative_null ? GetInitiativenessManager().GetCommonSkill_Addition()._cd :
                                               GetInitiativenessManager().GetSkillsMap()[_sid]._cd;
            int _cdtype = !iInitiative_null ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype :
                                               GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
            // A cooldown type of CT_OTHERCD makes the skill use its own id as its cooldown key.
            _cdtype = _cdtype != (int)CountDown.CT_OTHERCD ? _cdtype : _sid;
            string _actionName = !iInitiative_null ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName :
                                               GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;
            float _intervalTime = !iInitiative_null ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime :
                                               GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            List<BattleSkillInfo> _battleSkillInfoVec = !iInitiative_null ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec :
                                               GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;
            float _delay_logic = !iInitiative_null ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic :
                                               GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
            float _actionTime_1 = !iInitiative_null ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 :
                                               GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;

            float _actionTime_2 = !iInitiative_null ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 :
                                               GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
            float _actionTime_3 = !iInitiative_null ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 :
                                               GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
            int _sEffectTime = !iInitiative_null ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime :
                                               GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;
            string _immuneBufInfo = !iInitiative_null ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo :
                                               GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            int _immuneBufInfoAction = !iInitiative_null ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction :
                                               GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;

            List<float> _intervalTimeList = !iInitiative_null ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList :
                                               GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
			int _conditionType = !iInitiative_null ? GetInitiativenessManager().GetCommonSkill_Addition()._conditionType :
				GetInitiativenessManager().GetSkillsMap()[_sid]._conditionType;

            // Cooldown gate: the cast proceeds only when _cdtype is 0 or its CDStruct exists with
            // curTime at or below 0. A skill still cooling down, or a type missing from the map,
            // does nothing, yet the method still returns true.
            if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_cdtype) || _cdtype == 0)
            {
                bool containPer = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_cdtype);
                CDStruct tmp = null;
                if (containPer)
                {
                    tmp = GetInitiativenessManager().GetSkillsCDMap()[_cdtype];
                }
                if ((tmp != null && tmp.curTime <= 0) || _cdtype == 0)
                {
                    // A cast forced over a skill still playing stops that skill's coroutines
                    // first, so its end callback cannot clear iActionSkilling mid-cast. Otherwise
                    // the list is cleared without stopping its coroutines, so a finished cast's
                    // pending hits can no longer be cancelled through it.
                    if (iActionSkilling)
                    {
                        for (int c = 0; c < m_skillHiteList.Count; c++)
                        {
                            StopCoroutine(m_skillHiteList[c]);
                        }
                    }
                    m_skillHiteList.Clear();

                    // Addition skills play at action speed, so their times are divided by it; an
                    // action time of 0.8 s at speed 1.25 becomes 0.64 s.
                    if (_utype == SkillsType.Initiative_Addition)
                    {
                        float nAction_Speed = GetAttributeManager().GetActionSpeed();
                        _actionTime_1 = _actionTime_1 / GetAttributeManager().GetActionSpeed();
                        _actionTime_2 = _actionTime_2 / GetAttributeManager().GetActionSpeed();
                        _actionTime_3 = _actionTime_3 / GetAttributeManager().GetActionSpeed();
                        _delay_logic = _delay_logic / GetAttributeManager().GetActionSpeed();
                        _intervalTime = _intervalTime / GetAttributeManager().GetActionSpeed();
                    }

                    // The immunity buff applies at once when _immuneBufInfoAction is 1 or there is
                    // no first action phase. Otherwise it starts after _actionTime_1 and its
                    // coroutine is recorded, so an interrupt before then cancels it.
                    if (_immuneBufInfo != null && !_immuneBufInfo.Equals("null"))
                    {
                        if (_immuneBufInfoAction == 1 || _actionTime_1 <= 0.0f)
                        {
                            SetImmuneBuf(_immuneBufInfo, true, _actionTime_2, _sid, 0);
                        }
                        else
                        {
                            Coroutine tmpImmune = StartCoroutine(SetImmuneBuf(_immuneBufInfo, true, _actionTime_1, _sid, _actionTime_2));
                            m_skillHiteList.Add(tmpImmune);
                        }
                    }

                    // iActionSkilling blocks PlayAttack and further casts. It stays set only when
                    // an animation was started; a cast without an animation whose move type is 0,
                    // or a call with iAction false, clears it at once.
                    iActionSkilling = true;
                    if (iAction)
                    {
                        GetInitiativenessManager().SetSkillIDCur(_sid);
                        if (_actionName != null && !_actionName.Equals("null"))
                        {
                            if (_utype == SkillsType.Initiative_Addition)
                            {
                                // An addition skill's animation lasts one common-attack cooldown,
                                // converted from milliseconds; 1500 gives 1.5 s.
                                _actionTime_1 = GetInitiativenessManager().GetCommonAtkCD() * 1.0f / 1000;
                            }
                            GetStatusManager().ChangeAnimation(_actionName, _actionTime_1);

                            // Initiative, Summon_Skill and forcibly casts schedule
                            // UseSkill_Unit_Callback_Action to end the cast after both action
                            // phases. Other types, Initiative_Addition included, schedule nothing
                            // here. For them iActionSkilling is cleared by an interrupt, or by
                            // Common_Attack_Callback when the attack cooldown elapses while
                            // m_iAttack is set.
                            switch (_utype)
                            {
                                case SkillsType.Initiative:
                                case SkillsType.Summon_Skill:
                                case SkillsType.forcibly:
                                    {
                                        Coroutine tmpActionTime = StartCoroutine(UseSkill_Unit_Callback_Action(_actionName, _actionTime_1 + _actionTime_2, _sid));
                                        m_skillHiteList.Add(tmpActionTime);
                                    }
                                    break;
                                case SkillsType.Initiative_Addition:
                                default:
                                    break;
                            }

                        }
                        else if ((!iInitiative_null ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType) == 0)
                        {
                            iActionSkilling = false;
                        }
                    }
                    else
                    {
                        iActionSkilling = false;
                    }

                    // The target position is read once, so every delayed entry aims where nUnit
                    // stood at cast time even if it moves later.
                    Vector3 targetPositon = nUnit.transform.position;
                    // An addition skill runs only the entry at nSelect, after _delay_logic; an
                    // index outside the list runs nothing.
                    if (_utype == SkillsType.Initiative_Addition)
                    {
                        if (nSelect < _battleSkillInfoVec.Count && nSelect >= 0)
                        {
                            BattleSkillInfo tmpInfo = _battleSkillInfoVec[nSelect];
                            Coroutine tmpLogic = StartCoroutine(UseSkill__Base_IE(tmpInfo, nUnit, targetPositon, 0 * _intervalTime + _delay_logic, nSelect, true));
                            m_skillHiteList.Add(tmpLogic);
                        }
                    }
                    else
                    {
                        // _skillTime is raised, never lowered, to the entry count times the
                        // interval; 3 entries at 0.4 s make it at least 1.2 s.
                        float tmpTime = _battleSkillInfoVec.Count * _intervalTime;
                        _skillTime = _skillTime <= tmpTime ? tmpTime : _skillTime;
                        for (int i = 0; i < _battleSkillInfoVec.Count; i++)
                        {
                            BattleSkillInfo battleSkillInfo = _battleSkillInfoVec[i];

                            if (_intervalTimeList != null && _intervalTimeList.Count > 0 && _battleSkillInfoVec.Count <= _intervalTimeList.Count)
                            {
                                Coroutine tmpLogic = StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, targetPositon,
                                    _intervalTimeList[i] + _delay_logic, i, i <= _sEffectTime ? true : false));
                                m_skillHiteList.Add(tmpLogic);
                            }
                            else
                            {
                                Coroutine tmpLogic = StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, targetPositon,
                                    i * _intervalTime + _delay_logic, i, i <= _sEffectTime ? true : false));
                                m_skillHiteList.Add(tmpLogic);
                            }
                        }
                    }

					// After scheduling, the shared skill logic applies the cast's conditions and
					// passes the attack flag and countdown by reference, so it can change them;
					// then the current cooldown for _sid is updated.
					Dictionary<int, BattleSequenceSkillInfo> cdMap = GetInitiativenessManager().GetSkillsMap();
					m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(iInitiative_null, ref cdMap, _sid,ref m_iAttack,ref m_countDowm_Atk,this);
					m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(iInitiative_null, ref cdMap, _sid,this);

                    GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0.0f, 0.0f);
                }
            }
            return true;
        }
        /// <summary>
        /// 连接平A技能
        /// </summary>
        public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos)
        {
            // When a common-attack projectile lands with a valid nSelect, the matching addition
            // entry runs at once against the hit target and point, without being recorded for
            // interruption.
            if (GetInitiativenessManager().GetCommonSkill_Addition() != null && nSelect >= 0)
            {
                List<BattleSkillInfo> tmpList = GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec;
                if (tmpList != null && nSelect < tmpList.Count && nSelect >= 0)
                {
                    BattleSkillInfo tmpInfo = tmpList[nSelect];
                    
                    StartCoroutine(UseSkill__Base_IE(tmpInfo, m_target, targetPos, 0.0f, nSelect, true));
                }
            }

            // Returns the oldest spent Hiter to the pool; each call returns at most one.
            if (m_hiterList_Remove != null && m_hiterList_Remove.Count > 0)
            {
                Hiter tmp = m_hiterList_Remove[0];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref tmp);
                m_hiterList_Remove.Remove(tmp);
            }
            return true;
        }
        /// <summary>
        /// 回调处理
        /// </summary>
        public override bool Common_Atk_Callback(int id, GameObject target)
        {
            // Returns a living unit in an unfinished fight to idle, passing the skip flag; it
            // returns true in every case.
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(GetAttributeManager().GetSkip());
            }
            return true;
        }
		#region 被动状态的技能
		/// <summary>
		/// Marks the results enabled in every case after the base update, so the add path of
		/// Mark_Unit_Skill_Passiveness_Flag is decided by whether the key is already present.
		/// </summary>
		public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results){
			base.Update_Unit_Skill_Passiveness_Status (ref results);
			bool iRes = false;
			iRes = true;
			results._enable = iRes;	
			return iRes;
		}
		/// <summary>
		/// Adds or removes a passive flag under key. Adding needs the key absent and the results
		/// enabled; removing needs it present. Either change updates the flag dictionary first,
		/// then the affected skill, the passive state and the manager's own flag handling, in that
		/// order. Every other case, including a missing flag store, returns false with no change.
		/// </summary>
		public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, ulong key,PassiveResults result,bool operation,bool isShowEffect){
			if(!GetPassivenessManager().IsPassivenessFlagExist()){
				return false;
			}

			Update_Unit_Skill_Passiveness_Status(ref result);

			if(operation){
				if(!GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key)){
					if(result._enable){
						GetPassivenessManager().GetpassivenessFlagDic ().Add (key,result._rid);
						GetPassivenessManager().UpdateOneSkill_By_Passiveness(key,result,operation);
						GetPassivenessManager().SetPassiveness(key,result,operation);
						GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key,result,operation,isShowEffect);
						return true;
					}else{
						return false;
					}
				}else{
					return false;
				}
			}else{
				if(GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key)){
					bool _return_bool = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);
					GetPassivenessManager().UpdateOneSkill_By_Passiveness(key,result,operation);
					GetPassivenessManager().SetPassiveness(key,result,operation);
					GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key,result,operation,isShowEffect);
					return _return_bool;
				}else{
					return false;
				}
			}
		}
		#endregion
        /// <summary>
        /// Handles a landed skill projectile. It runs the damage logic for the entry as a
        /// non-common hit, returns one spent Hiter to the pool, and plays the entry's effect at the
        /// hit unless its name is null or "null" or skip is on.
        /// </summary>
        public override bool UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo, CUnit m_target, Vector3 m_targetPos, int nIndex)
        {
            base.UseSkill_Projectile_Callback(battleSkillInfo, m_target, m_targetPos, nIndex);
            string nameStr = battleSkillInfo._modeName;
            STarget _target = (STarget)battleSkillInfo._sTarget;

            if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(m_target, m_targetPos, false, battleSkillInfo, this,
                                                 ref _dictObj, ref _dictTroop, nIndex);
            }

            if (m_hiterList_Remove != null && m_hiterList_Remove.Count > 0)
            {
                Hiter tmp = m_hiterList_Remove[0];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref tmp);
                m_hiterList_Remove.Remove(tmp);
            }

            bool nSkip = GetAttributeManager().GetSkip();
            if (nameStr == null || nameStr.Equals("null") || nSkip)
            {
                return true;
            }

            PlaySkill_TakeHand_Course(m_target, m_targetPos, _target, nameStr, battleSkillInfo, 0.0f);

            return true;
        }
        public override void PlayHit()
        {
            base.PlayHit();
        }
        /// <summary>
        /// A paused unit ignores stop requests.
        /// </summary>
        public override void StopAction(string message, bool isCompel = false)
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }

            base.StopAction(message, isCompel);
        }
        /// <summary>
        /// A paused unit ignores death; the base handling runs only when unpaused.
        /// </summary>
        public override void UnitDead()
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }

            base.UnitDead();
        }
        public override void UpdateFightInfo()
        {

        }
		#region Update_Unit_Skill_Passiveness
		/// <summary>
		/// Visits every countdown entry across all result types; it returns false only when the
		/// countdown store does not exist.
		/// </summary>
		public override bool Update_Unit_Skill_Passiveness(){
			if(!GetPassivenessManager().IsPassivitySkillCountDownExist()){
				return false;
			}
			Dictionary<PassiveResultsType,Dictionary<ulong , PassiveResults>>.Enumerator m_et=GetPassivenessManager().GetPassivitySkillCountDownDic().GetEnumerator();
			while(m_et.MoveNext())
			{
				Dictionary<ulong , PassiveResults> m_td = m_et.Current.Value;
				Dictionary<ulong , PassiveResults>.Enumerator m_tdEnum = m_td.GetEnumerator();
				while(m_tdEnum.MoveNext()){
					Update_Unit_Skill_PassivenessDetail(m_tdEnum.Current.Value);
				}
			}
			return true;
		}
		public bool Update_Unit_Skill_PassivenessDetail(PassiveResults info){
		return true;
		}
		#endregion
        public override bool UnitIsDead()
        {
            bool iDead = base.UnitIsDead();
            return iDead;
        }
        /// <summary>
        /// Gathers the units within radius of this unit's x and z position from the battle grid
        /// into the caller's dictionary; height plays no part.
        /// </summary>
        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(transform.position.x, transform.position.z, radius, ref _dictObj);
        }
		#region Hiter
		/// <summary>
		/// Ends a cast after its animation time. After the fixed-step wait it returns a living unit
		/// to fight idle only if the cast is still marked as playing, then clears iActionSkilling
		/// either way.
		/// </summary>
		private IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay, int sid)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }

            iActionSkilling = false;
        }
        /// <summary>
        /// Runs one BattleSkillInfo entry after its delay. Single and MultipleSingle scopes are
        /// dropped when no target unit exists, and a dead caster drops the entry and clears the
        /// skill flag and timer. The checks run after the wait, so they see the state at firing
        /// time.
        /// </summary>
        private IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay, int nIndex, bool iPlayEffect)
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
                iContinue = false;
                iActionSkilling = false;
                _skillTime      = 0;
            }

            if (iContinue)
            {
                // Trajectory picks the delivery: Common runs delayed damage and a delayed effect,
                // both recorded for interruption; Bullet and Disperse spawn projectiles through
                // coroutines that are not recorded; Link and unknown values do nothing.
                switch (_trajectory)
            {
                    case Trajectory.Common:
                        {
                            Coroutine tmpHurt = StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime, _hithandTime, nIndex));
                            m_skillHiteList.Add(tmpHurt);

                            bool nSkip = GetAttributeManager().GetSkip();
                            // Damage still applies when the effect is skipped for a missing or
                            // "null" name, a disabled iPlayEffect or skip mode.
                            if (nameStr == null || nameStr.Equals("null") || !iPlayEffect || nSkip)
                            {
                                break;
                            }

                            Coroutine Skill_Effect = StartCoroutine(PlaySkill_TakeHand_Course_IE(unit, targetPositon, _target, nameStr, battleSkillInfo, _takeHandTime));
                            m_skillHiteList.Add(Skill_Effect);
                        }
                        break;
                    case Trajectory.Bullet:
                        {
                            StartCoroutine(Shoot_Skill_IE(this, unit, targetPositon, _takeHandTime, battleSkillInfo, projectileStr, nIndex));
                        }
                        break;
                    case Trajectory.Link:
                        break;
                    case Trajectory.Disperse:
                        {
                            StartCoroutine(PlayDisperse_IE(this, unit, targetPositon, _takeHandTime, battleSkillInfo, projectileStr, nIndex));
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Takes an effect from the pool and places it by target kind. Other puts it beside the
        /// caster at targetPositon. Target with a unit puts it under that unit's parent, using the
        /// unit's position as its local position. Anything else attaches it at the origin of this
        /// unit's child named Bip. The effect returns to the pool after _sustainTime, and nothing
        /// happens when the pool yields no effect.
        /// </summary>
        private void PlaySkill_TakeHand_Course(CUnit unit, Vector3 targetPositon, STarget _target,
                                               string nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            ModeEffect tmpEffect = BattlePrefabManager.Instance.GetModeEffectToOutScreen(nameStr);
            if (tmpEffect != null)
            {
                GameObject tmpInstance = tmpEffect.gameObject;
                if (_target == STarget.Other)
                {
                    tmpInstance.transform.parent = gameObject.transform.parent;
                    tmpInstance.transform.position = targetPositon;
                }
                else if (_target == STarget.Target && unit != null)
                {
                    Vector3 vec = unit.transform.position;
                    tmpInstance.transform.parent = unit.gameObject.transform.parent;
                    tmpInstance.transform.localPosition = vec;
                }
                else
                {
                    tmpInstance.transform.parent = transform.Find("Bip").transform;
                    tmpInstance.transform.localPosition = Vector3.zero;
                }
                tmpEffect.PlayEffect();

                float _sustainTime = battleSkillInfo._sustainTime;
                StartCoroutine(ReturnSkill_IE(tmpInstance, nameStr, _sustainTime));
            }
        }
        /// <summary>
        /// Delays PlaySkill_TakeHand_Course by the take-hand time so the effect starts together
        /// with the first damage stage.
        /// </summary>
        private IEnumerator PlaySkill_TakeHand_Course_IE(CUnit unit, Vector3 targetPositon, STarget _target,
                                                         string nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            PlaySkill_TakeHand_Course(unit, targetPositon, _target, nameStr, battleSkillInfo, delay);
        }
        /// <summary>
        /// 回收到道具池
        /// </summary>
        private IEnumerator ReturnSkill_IE(GameObject obj, string nameStr, float delay)
        {
            // The object goes back to the pool under the same name it was taken with.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            BattlePrefabManager.Instance.ReturnBattleObjectToPool(nameStr, obj);
        }
        /// <summary>
        /// Fires the plain arrow of a queued common attack at objUnit's position at firing time. It
        /// returns without shooting when the common skill has no entries. The entry's index in that
        /// list and the common skill itself are passed to CreateOneBullet, and the negative
        /// addition id is attached for the landing callback.
        /// </summary>
        private void Shoot_IE_Update_IE(CUnit objUnit, int _additionID, float delay, BattleSkillInfo hitSkillInfo)
        {
            List<BattleSkillInfo> tmpList = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            if (tmpList == null || tmpList.Count <= 0)
            {
                return;
            }

            // Plain arrows use the queued hit's own entry of the common skill for the projectile
            // and sender point.
            BattleSkillInfo tmpSkillInfo = hitSkillInfo;
            string projectileStr = tmpSkillInfo._projectile;
            CUnit unit = this;
            bool nSkip = GetAttributeManager().GetSkip();
            // The sender point combines the entry's X, Y and Z offsets into one vector.
            Vector3 senderPoint = (Vector3.right * tmpSkillInfo._senderPointX + Vector3.up * tmpSkillInfo._senderPointY + Vector3.forward * tmpSkillInfo._senderPointZ);
			CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(projectileStr);
			projectile.CreateOneBullet(unit, objUnit, objUnit.gameObject.transform.position, m_bulletAngle, m_bulletSpeed, projectileStr, m_battleManager, tmpSkillInfo, GetInitiativenessManager().GetCommonSkill(), false, tmpList.IndexOf(tmpSkillInfo), senderPoint, nSkip);
			projectile.SetAdditionID (_additionID);
			projectile.SetDelegate ( (CUnit)this,"CElvenArcher");
            if (BFLogic)
            {
                BFLogic.AddOneCProjectile(projectile);
            }
        }
        /// <summary>
        /// Fires a skill bullet after the take-hand delay, aimed at targetPositon rather than at
        /// obj's current position; a modeName other than "null" replaces the entry's projectile
        /// name.
        /// </summary>
        private IEnumerator Shoot_Skill_IE(CUnit unit, CUnit obj, Vector3 targetPositon, 
                                    float delay, BattleSkillInfo nBattleSkillInfo, string modeName, int nIndex)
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
            Vector3 senderPoint = (Vector3.right * nBattleSkillInfo._senderPointX + Vector3.up * nBattleSkillInfo._senderPointY + Vector3.forward * nBattleSkillInfo._senderPointZ);
			CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(projectileStr);
            projectile.CreateOneBullet(unit, obj, targetPositon, m_bulletAngle, m_bulletSpeed, projectileStr, m_battleManager, nBattleSkillInfo, 
                                       null, true, nIndex, senderPoint, nSkip);
			projectile.SetDelegate ( (CUnit)this,"CElvenArcher");
            if (BFLogic)
            {
                BFLogic.AddOneCProjectile(projectile);
            }
        }
        /// <summary>
        /// Works like Shoot_Skill_IE but spawns a dispersing volley whose count is the entry's
        /// _acount.
        /// </summary>
        private IEnumerator PlayDisperse_IE(CUnit unit, CUnit obj, Vector3 targetPositon, 
                                        float delay, BattleSkillInfo nBattleSkillInfo, string modeName, int nIndex)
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
            int nDisperseNum = nBattleSkillInfo._acount;
            bool nSkip = GetAttributeManager().GetSkip();
            Vector3 senderPoint = (Vector3.right * nBattleSkillInfo._senderPointX + Vector3.up * nBattleSkillInfo._senderPointY + Vector3.forward * nBattleSkillInfo._senderPointZ);
			CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(projectileStr);
			projectile.CreateOneBullet_Disperse(unit, obj, targetPositon, m_bulletAngle, m_bulletSpeed, projectileStr, m_battleManager, 
                                                nBattleSkillInfo, null, true, nIndex, senderPoint, true, nDisperseNum, nSkip);
			projectile.SetDelegate ( (CUnit)this,"CElvenArcher");
            if (BFLogic)
            {
                BFLogic.AddOneCProjectile(projectile);
            }
        }
        /// <summary>
        /// Applies damage in up to two delays: first delay, the take-hand time, then hithandTime if
        /// it is positive. Example: take-hand 0.3 s and hit-hand 0.2 s apply the hit 0.5 s after
        /// the entry fires. The second-stage coroutine is not recorded, so an interrupt after the
        /// first stage does not cancel it, and it runs with iCommon false.
        /// </summary>
        private IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, float hithandTime, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            if (hithandTime <= 0.0f)
            {
                Logic(unit, targetPositon, iCommon, battleSkillInfo, nIndex);
            }
            else
            {
                StartCoroutine(Logic_IE_1(unit, targetPositon, false, battleSkillInfo, hithandTime, nIndex));
            }
        }
        private IEnumerator Logic_IE_1(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            Logic(unit, targetPositon, iCommon, battleSkillInfo, nIndex);
        }
        /// <summary>
        /// Skips the hit when the target unit is gone or no skill logic exists; results go into the
        /// shared scratch maps.
        /// </summary>
        private void Logic(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, int nIndex)
        {
            if (unit != null && m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this, 
                                                 ref _dictObj, ref _dictTroop, nIndex);
            }
        }
        #endregion
        /// <summary>
        /// Applies the BattleSkillInfo with id uid at once; uid must be a key of BattleSkillInfoDic
        /// because the dictionary indexer throws otherwise. The base fight-info refresh runs
        /// whether or not skill logic exists.
        /// </summary>
        public override void AddOneBattleSkill_Pre(CUnit unit, Vector3 targetPositon, bool iCommon, int uid, float delay, int nIndex)
        {
            if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                BattleSkillInfo tmpBattleSkillInfo = BattleSkillsManager.Instance.BattleSkillInfoDic[uid];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, tmpBattleSkillInfo, this,
                                                  ref _dictObj, ref _dictTroop, nIndex);
            }
            base.UpdateFightInfo();
        }
    }
}
