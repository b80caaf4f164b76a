/*
 * Runs one battle unit's combat behaviour on top of CUnit: per-step updates, a queued common
 * attack, timed skill casts and a kill-count passive that stacks attack. Awake allocates the
 * shared collections, init resets them and builds the skill trees, AI and passive lookup, and
 * uninit releases what init registered. Each update is skipped while the unit is paused or the
 * battlefield is not in active fight. PlayAttack fills m_hiterList with pooled Hiter entries, and
 * FixedUpdate drains that queue, applying hits and counting down the common attack cooldown.
 * UseSkill_Unit schedules per-entry skill coroutines and keeps their handles in m_skillHiteList so
 * that a newer cast or an interrupt can stop them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CTiger : CUnit
    {
        /// <summary>
        /// Only forwards the id to CUnit; every field this class owns is set up in Awake and reset
        /// again in init through ReSetData.
        /// </summary>
        public CTiger(uint id)
            : base(id)
        {
        }
        #region life time
        /// <summary>
        /// Allocates every collection this class uses and zeroes its combat state after the base
        /// Awake has run. ReSetData, Start and the hit and skill paths call Clear on these
        /// collections without null checks, so Awake must run before any of them.
        /// </summary>
        public override void Awake()
        {
            base.Awake();
            // _dictObj and _dictTroop are scratch result sets handed by ref to the skill logic;
            // the common attack path clears them before each area hit.
            _dictObj = new Dictionary<uint, CUnit>();
            _dictTroop = new Dictionary<uint, CTroop>();
            iActionSkilling = false;
            _skillTime = 0.0f;
            m_countDowm_Atk = 0.0f;
            m_iAttack = false;
            // Queue of pending common-attack hits: PlayAttack appends, and Attack_IE_Update
            // consumes only the head entry on each fixed step.
            m_hiterList = new List<Hiter>();
            // Handles of skill coroutines that a new cast or BreakInSkill must be able to stop;
            // coroutines started without being added here run to completion.
            m_skillHiteList = new List<Coroutine>();
            m_assaultHitDic = new Dictionary<uint, CUnit>();
            // Passive bookkeeping: the resurgence charge count, the kill-count passive skill id
            // and result id, and how many attack stacks that passive has added so far.
            m_ResurgenceFunction_Count = 0;
            m_structDownFunction = 0;
            m_structDownFunction_rid = 0;
            m_CurPassiveLayer = 0;
        }

        /// <summary>
        /// Returns the unit to a clean combat state when init runs, so a reused instance starts
        /// with no queued hits, no running-skill flag, no attack countdown and no passive stacks.
        /// The collections must already exist, which Awake ensures.
        /// </summary>
        void ReSetData()
        {
            m_hiterList.Clear();
            m_skillHiteList.Clear();
            _dictObj.Clear();
            _dictTroop.Clear();
            iActionSkilling = false;
            _skillTime = 0.0f;
            m_countDowm_Atk = 0.0f;
            m_iAttack = false;
            m_assaultHitDic.Clear();

            m_ResurgenceFunction_Count = 0;
            m_structDownFunction = 0;
            m_structDownFunction_rid = 0;
            m_CurPassiveLayer = 0;
        }

        /// <summary>
        /// Empty override: nothing is released here and the base OnDestroy is not called; skill
        /// teardown happens in uninit.
        /// </summary>
        public override void OnDestroy()
        {
        }
        #endregion

        /// <summary>
        /// Clears the casting flag, timers and queues again when Unity starts the object, so
        /// anything queued between Awake and Start is discarded.
        /// </summary>
        public override void Start()
        {
            base.Start();
            iActionSkilling = false;
            _skillTime = 0.0f;
            m_countDowm_Atk = 0.0f;
            m_iAttack = false;
            m_assaultHitDic.Clear();
            m_hiterList.Clear();
            m_skillHiteList.Clear();
        }

        //update logic each frame--------
        public override void UpdateExt()
        {
            // While paused, attribute and fight-info updates stop, so timers driven through them
            // freeze.
            if (GetAttributeManager().GetPause() == true)
            {
                return;
            }

            // Updates run only after the fight is both ready and started and before it is over;
            // outside that window the unit does nothing on this path.
            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                return;
            }

            //Update Unit pre-extended attribute
            base.UpdateFightInfoExt();

            //Update Unit attribute
            base.UpdateFightInfo();

            // The pre-extended attributes are refreshed before the regular fight info, and both
            // before the base per-frame update, which may read them.
            base.UpdateExt();
        }
        #region UnitControl
        /// <summary>
        /// Empty override, so the base hand-retraction behaviour never runs for this unit.
        /// </summary>
        public override void TakeBackHand()
        {
        }
        #endregion

        /// <summary>
        /// Time has passed.
        /// </summary>
        public override void FixedUpdate()
        {
            // Same pause gate as UpdateExt; skill cooldowns, the hit queue and the attack
            // countdown all freeze while paused because they advance only below.
            if (GetAttributeManager().GetPause() == true)
            {
                return;
            }

            // Same fight-window gate as UpdateExt, so queued hits wait while the fight is not
            // running.
            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                return;
            }

            base.FixedUpdate();

            // Inside FixedUpdate, Unity's Time.deltaTime returns the fixed step. With 0.05 left
            // and a 0.02 step the value goes 0.03, 0.01, -0.01, and on the next step it is clamped
            // to 0 by the first branch.
            _skillTime = (_skillTime <= 0.000001f) ? 0.0f : _skillTime -= Time.deltaTime;

            // Order matters here: the attack timer advances first, then queued hits resolve, then
            // the common-attack countdown may end the attack, and skill cooldowns tick last.
            GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);

            //Attack  sequence frame update
            Attack_IE_Update();

            //Common attack 
            Common_Attack_Callback();

            UpdateSkillCD();
        }

        /// <summary>
        /// init skill trees, skill resources and AI.
        /// </summary>
        /// <param name="tid">template id</param>
        /// <param name="id">Unit id</param>
        /// <param name="name">Unit name</param>
        /// <param name="mid">Model id</param>
        /// <param name="gameMgr">Scene manager</param>
        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
        {
            // The base init must run first, because the attribute, passive and initiative managers
            // used below come from it.
            base.init(tid, id, name, mid, script, gameMgr, info);

            // Clears state left over from any earlier use of this instance before new skills are
            // registered.
            ReSetData();

            // Set before the skill trees and AI are built, since the update gates, hit logic and
            // coroutines all read m_battleManager.
            m_battleManager = gameMgr;

            //initialization passivity skill--
            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());

            //initialization common skill
            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());

            //initialization skill
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());

            //initialization professional skill
            GetInitiativenessManager().InitProfessionalSkill(info, GetAttributeManager().GetLeader());

            // Registers resources for the forty consecutive item skill ids starting at 50020000,
            // the range UseSkill_Unit_Morale builds its ids in; uninit releases the same range
            // with false.
            for (int k = 0; k < 40; k++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + k, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }

            //Create AI
            AI = HeroAIFactory.Inst.CreateAI(this, script);

            #region Judge passiveness function
            //粉碎结构
            m_structDownFunction = JudgeStructDownFunction(ref m_structDownFunction_rid, PassiveResultsType.Result_ADD_Attribute_By_Kill_Count);
            #endregion
        }

        #region Tool function
        /// <summary>
        /// UnInit
        /// </summary>
        public override void uninit()
        {
            //Clear Value.
            GetInitiativenessManager().SetAtkCurTime(0.0f);

            // Tears down the common, regular and passive skill trees in the reverse order of init.
            // The professional skill set up in init has no matching call here.
            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());

            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());

            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());

            // Releases the same forty item skill ids that init registered, for the same leader and
            // camp.
            for (int k = 0; k < 40; k++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + k, false, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }
        }
        #endregion

        /// <summary>
        /// Passes straight to the base; the pause flag is then read back through
        /// GetAttributeManager().GetPause() by every gated method here.
        /// </summary>
        public override void SetPause(bool iPause)
        {
            base.SetPause(iPause);
        }

        #region Attack true function
        /// <summary>
        /// True Attack Hit Logic.
        /// </summary>
        /// <param name="nHiter">Hit target.</param>
        private void AttackCallBack_IE(ref Hiter nHiter)
        {
            // Applies every entry of the common skill to the Hiter's target: entries with scope 1
            // or 8 are single-target harm at the target's position, and all others go through the
            // area logic with freshly cleared result dictionaries.
            if (GetInitiativenessManager().IsInitiativenessExist() == false)
            {
                return;
            }

            List<BattleSkillInfo> battleSkillInfoDic = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for (int nIndex = 0; nIndex < battleSkillInfoDic.Count; nIndex++)
            {
                // Scope values 1 and 8 are treated as single-target, so HarmFunction hits just the
                // stored unit and the area collections are left alone.
                if (battleSkillInfoDic[nIndex]._scope == 1 || battleSkillInfoDic[nIndex]._scope == 8)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nHiter._hiter, battleSkillInfoDic[nIndex], true, nHiter._hiter.gameObject.transform.position);
                }
                else
                {
                    // The shared result dictionaries are emptied before each area entry so the
                    // skill logic collects a fresh set of units and troops.
                    _dictObj.Clear();
                    _dictTroop.Clear();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nHiter._hiter, nHiter._hiter.gameObject.transform.position, true, battleSkillInfoDic[nIndex], this, ref _dictObj, ref _dictTroop, 0);
                }
            }
        }

        /// <summary>
        /// Attack
        /// </summary>
        /// <param name="iCase">True judgment</param>
        /// <returns>true</returns>
        public override bool PlayAttack(CUnit unit, bool iCase, int nSelect)
        {
            // Each refusal returns false and queues nothing: paused, dead, unable to move,
            // mid-skill, or iCase false.
            if (GetAttributeManager().GetPause() == true)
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

            if (iActionSkilling == true)
            {
                return false;
            }

            if (iCase == false)
            {
                return false;
            }

            // Restarts the attack timer and marks the current skill as none (0) before the new
            // attack is queued.
            GetInitiativenessManager().SetAtkCurTime(0.0f);

            GetInitiativenessManager().SetSkillIDCur(0);

            // A null unit still resets the timers above and returns true, but queues no hits and
            // does not start the countdown.
            if (unit != null)
            {

                // Starts the common-attack countdown that Common_Attack_Callback advances each
                // fixed step until the common attack CD is reached.
                m_countDowm_Atk = 0.0f;

                m_iAttack = true;

                // The hit delay is scaled by action speed: a _delay_logic of 0.6 at speed 1.5
                // becomes 0.4 seconds. A speed of 0 would make the division produce infinity or
                // NaN.
                float atkSpeed = GetAttributeManager().GetActionSpeed();
                float haddelay = GetInitiativenessManager().GetCommonSkill()._delay_logic;

                haddelay /= atkSpeed;

                // One Hiter is queued for each entry of the common skill, all aimed at the same
                // unit and all carrying the same nSelect.
                List<BattleSkillInfo> battleSkillInfoDic = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                for (int nIndex = 0; nIndex < battleSkillInfoDic.Count; nIndex++)
                {
                    BattleSkillInfo battleInfo = battleSkillInfoDic[nIndex];

                    // Hiters come from the skill logic's pool and go back to it in
                    // Attack_IE_Update once their hit has resolved or been cancelled.
                    Hiter ntempHiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                    ntempHiter._hiter = unit;
                    ntempHiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                    ntempHiter._additionID = nSelect;
                    // The id is bumped before being read, so each queued Hiter receives the value
                    // that BreakInCommonAttack later compares against to cancel the newest hit.
                    GetInitiativenessManager().UpdateHiterID(1);
                    ntempHiter._hiterID = GetInitiativenessManager().GetHiterID();
                    ntempHiter._iBreakin = false;
                    ntempHiter.iAction = false;
                    // Only a negative nSelect, meaning a plain common attack, waits for the scaled
                    // delay; zero or positive values fire on the next queue step and are routed to
                    // the addition skill instead.
                    ntempHiter._delayTime = nSelect < 0f ? haddelay : 0f;
                    ntempHiter._battleSkillInfo = battleInfo;
                    m_hiterList.Add(ntempHiter);
                }
            }
            return true;
        }
        #endregion

        #region Skill System
        /// <summary>
        ///  get unit skill list
        /// </summary>
        /// <returns>skill dictionary</returns>
        public override Dictionary<int, BattleSequenceSkillInfo> Skill_Unit_List()
        {
            // Returns the initiative manager's own map rather than a copy, so callers that change
            // it change the unit's skills.
            return GetInitiativenessManager().GetSkillsMap();
        }

        /// <summary>
        /// Get current skill cd
        /// </summary>
        public override int Get_Unit_CD_Time(Int32 sid)
        {
            // Delegates to the initiative manager; this class keeps no cooldown state of its own.
            return GetInitiativenessManager().Get_Unit_CD_Time(sid);
        }

        /// <summary>
        /// Get current skill cd
        /// </summary>
        public override int Get_Unit_CD_Time_Cur(Int32 sid)
        {
            // Delegates to the initiative manager, which also owns the cooldown updates done in
            // UpdateSkillCD.
            return GetInitiativenessManager().Get_Unit_CD_Time_Cur(sid);
        }

        /// <summary>
        /// Use item skills, special processing
        /// </summary>
        public override bool UseSkill_Unit_Morale(CUnit nUnit, int value, int nCount)
        {
            // Maps the value to an item skill id: value 3 gives 50020003, value -2 with nCount 20
            // gives 50020022, and 0 gives 50020000. Ids beyond the forty registered in init are
            // rejected by the overload below, yet this method still returns true.
            if (value > 0f)
            {
                UseSkill_Unit_Morale(50020000 + value, this);
            }
            else if (value < 0f)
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
        /// Use item skills, special processing
        /// </summary>
        public override bool UseSkill_Unit_Morale(Int32 _sid, CUnit nUnit)
        {
            //get skill
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
            {
                return false;
            }
            // All fields come from the global skill table rather than this unit's own skill map,
            // so item skills need not be in the unit's tree.
            SkillsType utype = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
            int cd = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int cdtype = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
            float intervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
            List<BattleSkillInfo> battleSkillInfoVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
            float delay_logic = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
            List<float> _intervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;

            // The target position is captured at cast time, so every scheduled entry aims where
            // the unit stood when the skill was used.
            Vector3 targetPosition = nUnit.transform.position;

            // Only Initiative skills schedule anything; other types fall through and still return
            // true. These coroutines are not stored in m_skillHiteList, so BreakInSkill cannot
            // stop them.
            if (utype == SkillsType.Initiative)
            {
                for (int nIndex = 0; nIndex < battleSkillInfoVec.Count; nIndex++)
                {
                    BattleSkillInfo battleInfo = battleSkillInfoVec[nIndex];
                    // The per-entry interval list is used only when it has at least one value per
                    // entry; otherwise the uniform interval applies.
                    if (_intervalTimeList != null && _intervalTimeList.Count > 0 && battleSkillInfoVec.Count <= _intervalTimeList.Count)
                    {
                        StartCoroutine(UseSkill__Base_IE(battleInfo, nUnit, targetPosition, _intervalTimeList[nIndex] + delay_logic, nIndex, nIndex <= sEffectTime));
                    }
                    else
                    {
                        // Uniform spacing: with intervalTime 0.2 and delay_logic 0.1, three
                        // entries start at 0.1, 0.3 and 0.5 seconds. Only entries whose index is
                        // at most sEffectTime play effects.
                        StartCoroutine(UseSkill__Base_IE(battleInfo, nUnit, targetPosition, nIndex * intervalTime + delay_logic, nIndex, nIndex <= sEffectTime));
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Use skills
        /// </summary>
        /// <param name="_sid">skill id</param>
        /// <param name="iAction">play the skill action</param>
        public override bool UseSkill_Unit(Int32 _sid, CUnit nUnit, Int32 nSelect, bool iAction = true, string nActionName = null)
        {
            // Pause blocks every cast; the checks below stop a disabled, blocked, overlapping or
            // dead-unit cast.
            if (GetAttributeManager().GetPause() == true)
            {
                return false;
            }

            //get skill
            bool iexist = false;
            // An sid missing from the unit's skill map is not rejected; every field below then
            // comes from the common addition skill instead.
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iexist = true;
            }
            //Skill is disabled, return
            if (iexist == true)
            {
                if (GetInitiativenessManager().GetSkillsMap()[_sid]._enable == false)
                {
                    Debug.Log("Skill is Disenable<------------------------");
                    return false;
                }
            }

            // While the unit cannot move, and again while another skill is running, only skills
            // the manager reports as ForceConjure may go ahead.
            if (Unmovable() && !GetInitiativenessManager().ForceConjure(_sid))
                return false;

            if (iActionSkilling == true && !GetInitiativenessManager().ForceConjure(_sid))
            {
                Debug.Log("Skill is playing<------------------------");
                return false;
            }

            if (UnitIsDead())
            {
                Debug.Log("unit is dead<------------------------");
                return false;
            }

            //Get additional skill information
            SkillsType utype = (SkillsType)((iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._utype : GetInitiativenessManager().GetSkillsMap()[_sid]._utype);
            // Each field is read from the same source chosen by iexist, so a missing sid acts
            // entirely as the common addition skill.
            int cd = (iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager().GetSkillsMap()[_sid]._cd;
            int cdtype = (iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
            // A cooldown type of 6 means the skill cools down under its own id, so its entry in
            // the cooldown map is keyed by _sid.
            cdtype = cdtype == 6 ? _sid : cdtype;
            string actionName = (iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;
            float intervalTime = (iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            List<BattleSkillInfo> battleSkillInfoVec = (iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;
            float delay_logic = (iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
            float actionTime_1 = (iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
            float actionTime_2 = (iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
            float actionTime_3 = (iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
            int sEffectTime = (iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;
            string _immuneBufInfo = (iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            int _immuneBufInfoAction = (iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;
            List<float> _intervalTimeList = (iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
            Int32 _moveType = (iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;

            //After the cooling went to normal release skills
            if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(cdtype) || cdtype == 0)
            {
                // A cooldown type of 0 skips cooldown checks entirely; any other type must have an
                // entry in the cooldown map or the whole cast is skipped.
                bool icontain = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(cdtype);
                CDStruct gCDStruct = null;
                if (icontain)
                {
                    gCDStruct = GetInitiativenessManager().GetSkillsCDMap()[cdtype];
                }
                // && binds tighter than ||, so the cast proceeds when the cooldown entry exists
                // and has reached zero, or when the cooldown type is 0.
                if (gCDStruct != null && gCDStruct.curTime <= 0 || cdtype == 0)
                {
                    //Get common skill list
                    if (iActionSkilling)
                    {
                        // A newer cast cancels the pending hit, immune-buff and end coroutines of
                        // the skill still running, so the two casts' timings do not overlap.
                        for (int c = 0; c < m_skillHiteList.Count; c++)
                        {
                            StopCoroutine(m_skillHiteList[c]);
                        }
                    }
                    m_skillHiteList.Clear();

                    float atkSpeed;
                    // Addition skills scale with action speed: at speed 2 a delay_logic of 0.4
                    // becomes 0.2, and the action times and interval are halved the same way.
                    if (utype == SkillsType.Initiative_Addition)
                    {
                        atkSpeed = GetAttributeManager().GetActionSpeed();
                        actionTime_1 /= GetAttributeManager().GetActionSpeed();
                        actionTime_2 /= GetAttributeManager().GetActionSpeed();
                        actionTime_3 /= GetAttributeManager().GetActionSpeed();
                        delay_logic /= GetAttributeManager().GetActionSpeed();
                        intervalTime /= GetAttributeManager().GetActionSpeed();
                    }

                    //Immune BufInfo
                    if (_immuneBufInfo != null && !_immuneBufInfo.Equals("null"))
                    {
                        // The literal string "null" counts as no immune buff. The buff is applied
                        // at once for actionTime_2 when the action flag is 1 or there is no first
                        // action phase; otherwise a tracked coroutine applies it after
                        // actionTime_1.
                        if (_immuneBufInfoAction == 1 || actionTime_1 <= 0)
                        {
                            SetImmuneBuf(_immuneBufInfo, true, actionTime_2, _sid, 0, 0);
                        }
                        else
                        {
                            Coroutine nCoroutine = StartCoroutine(SetImmuneBuf(_immuneBufInfo, true, actionTime_1, _sid, actionTime_2));
                            m_skillHiteList.Add(nCoroutine);
                        }
                    }

                    // Marks the unit as casting; PlayAttack refuses and later casts need
                    // ForceConjure until one of the end paths clears this flag.
                    iActionSkilling = true;

                    //Logic realization point
                    if (iAction)
                    {
                        // Records the casting skill id only when an action is played; casts
                        // without an action leave the current id as it was.
                        GetInitiativenessManager().SetSkillIDCur(_sid);

                        if (actionName != null && !actionName.Equals("null"))
                        {
                            if (utype == SkillsType.Initiative_Addition)
                            {
                                // For addition skills the first action time becomes the common
                                // attack CD converted from milliseconds: 1200 gives 1.2 seconds,
                                // replacing the speed-scaled value computed above.
                                actionTime_1 = GetInitiativenessManager().GetCommonAtkCD() * 1.0f / 1000.0f;
                            }

                            GetStatusManager().ChangeAnimation(actionName, actionTime_1);

                            // Move types 4, 6 and 7 end through UseSkill_Unit_Callback, and move
                            // type 5 through the SuddenStrike callbacks, so only the default
                            // branch schedules the timed end here.
                            switch (_moveType)
                            {
                                case 4:
                                case 6:
                                case 7:
                                    break;
                                default:
                                    // For these skill types the casting flag is cleared after the
                                    // first two action phases; other types keep it set until
                                    // another path clears it.
                                    if (utype == SkillsType.Initiative || utype == SkillsType.Summon_Skill || utype == SkillsType.forcibly)
                                    {
                                        Coroutine nCoroutine = StartCoroutine(UseSkill_Unit_Callback_Action(actionName, actionTime_1 + actionTime_2, _sid));
                                        m_skillHiteList.Add(nCoroutine);
                                    }
                                    break;
                            }
                        }
                        else if (_moveType == 0 && (utype == SkillsType.Initiative || utype == SkillsType.Summon_Skill || utype == SkillsType.forcibly))
                        {
                            // A skill with no animation and move type 0 has no action to wait for,
                            // so casting ends at once.
                            iActionSkilling = false;
                        }
                    }
                    else
                    {
                        // When iAction is false no animation plays and the unit is free to act
                        // again at once, though the hit coroutines below still run.
                        iActionSkilling = false;
                    }

                    #region Attack logic

                    // Every scheduled entry aims at the target's position at this moment, even if
                    // the target moves later.
                    Vector3 targetPosition = nUnit.transform.position;

                    if (utype == SkillsType.Initiative_Addition)
                    {
                        // _skillTime is raised to at least entries × interval: four entries at
                        // 0.25 give 1.0 second, while a longer remaining time is kept.
                        float skillTime = battleSkillInfoVec.Count * intervalTime;
                        _skillTime = (_skillTime <= skillTime) ? skillTime : _skillTime;

                        for (int nIndex = 0; nIndex < battleSkillInfoVec.Count; nIndex++)
                        {
                            BattleSkillInfo battleInfo = battleSkillInfoVec[nIndex];
                            // Same scheduling as the Initiative_Addition branch, but the interval
                            // and delay here were not scaled by action speed.
                            if (_intervalTimeList != null && _intervalTimeList.Count > 0 && battleSkillInfoVec.Count <= _intervalTimeList.Count)
                            {
                                Coroutine nCoroutine = StartCoroutine(UseSkill__Base_IE(battleInfo, nUnit, targetPosition, _intervalTimeList[nIndex] + delay_logic, nIndex, nIndex <= sEffectTime));
                                m_skillHiteList.Add(nCoroutine);
                            }
                            else
                            {
                                Coroutine nCoroutine = StartCoroutine(UseSkill__Base_IE(battleInfo, nUnit, targetPosition, nIndex * intervalTime + delay_logic, nIndex, nIndex <= sEffectTime));
                                m_skillHiteList.Add(nCoroutine);
                            }
                        }
                    }
                    else
                    {
                        float skillTime = battleSkillInfoVec.Count * intervalTime;
                        _skillTime = (_skillTime <= skillTime) ? skillTime : _skillTime;

                        //Add attacking skill buff.
                        for (int nIndex = 0; nIndex < battleSkillInfoVec.Count; nIndex++)
                        {
                            BattleSkillInfo battleInfo = battleSkillInfoVec[nIndex];

                            if (_intervalTimeList != null && _intervalTimeList.Count > 0 && battleSkillInfoVec.Count <= _intervalTimeList.Count)
                            {
                                Coroutine nCoroutine = StartCoroutine(UseSkill__Base_IE(battleInfo, nUnit, targetPosition, _intervalTimeList[nIndex] + delay_logic, nIndex, nIndex <= sEffectTime));
                                m_skillHiteList.Add(nCoroutine);
                            }
                            else
                            {
                                Coroutine nCoroutine = StartCoroutine(UseSkill__Base_IE(battleInfo, nUnit, targetPosition, nIndex * intervalTime + delay_logic, nIndex, nIndex <= sEffectTime));
                                m_skillHiteList.Add(nCoroutine);
                            }
                        }
                    }
                    #endregion

                    #region Use skills from market shows condition useable
                    // The skill logic may change the skill map and the common-attack flag and
                    // countdown through these refs, so m_iAttack and m_countDowm_Atk can be reset
                    // by it.
                    Dictionary<Int32, BattleSequenceSkillInfo> skillsMap = GetInitiativenessManager().GetSkillsMap();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(iexist, ref skillsMap, _sid, ref m_iAttack, ref m_countDowm_Atk, this);
                    #endregion

                    #region Activate skills appearing states
                    // Passed the same map reference as the previous call, after that call has
                    // finished.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(iexist, ref skillsMap, _sid, this);
                    #endregion

                    #region Refresh skill cooling
                    // Resets the cooldown for this sid through the manager after all hits are
                    // scheduled.
                    GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0.0f, 0);
                    #endregion

                    #region Play sound
                    // Move type 5 also plays a fixed 3D hit sound when the unit has a sound
                    // manager.
                    if (_moveType == 5 && GetUnitSoundManager() != null)
                    {
                        GetUnitSoundManager().onHitSoundPlay3D(20030800.ToString(), 1);
                    }
                    #endregion
                }
            }
            // Also returns true when the cast was skipped for cooldown, so callers cannot tell a
            // cooldown skip from a cast.
            return true;
        }

        /// <summary>
        /// Skill end callback
        /// </summary>
        /// <param name="skillId">Skill id</param>
        /// <returns></returns>
        public override bool SkillEnd_Callback(int skillId)
        {
            // Refreshes the cooldown for the given skill id; the pause gate returns false and
            // leaves the cooldown unchanged.
            if (GetAttributeManager().GetPause() == true)
            {
                return false;
            }

            //get skill
            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(skillId))
            {
                iexist = true;
            }

            int cdtype = (iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[skillId]._cdtype;

            //Refresh skill cooling
            GetInitiativenessManager().Update_Unit_CD_Time_Cur(skillId, 0.0f, 0);

            // Returns true whether or not the id is in the skill map, since the cooldown refresh
            // is keyed by the id alone.
            return true;
        }
        /// <summary>
        /// some skills use projectile weapon will active  the projectile callback
        /// </summary>
        public override bool Atk_Projectile_Callback(Int32 sid, Int32 nSelect, CUnit m_target, Vector3 targetPos)
        {
            // Accepts every projectile callback without acting; projectile trajectories are also
            // skipped in UseSkill__Base_IE.
            return true;
        }

        public override bool Common_Atk_Callback(int id, GameObject target)
        {
            // Returns the unit to its fight idle pose after a common attack, unless it is dead or
            // the fight is over.
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(GetAttributeManager().GetSkip());
            }

            return true;
        }
        #endregion

        #region Passiveness System
        /// <summary>
        /// Update passiveness skill status.
        /// </summary>
        /// <param name="results">Result data</param>
        /// <returns>suc/fai</returns>
        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
        {
            //father excetue archive
            base.Update_Unit_Skill_Passiveness_Status(ref results);

            //set skill invalid
            bool enable = false;

            //perform
            enable = true;

            // After the base update the result is always marked enabled, so
            // Mark_Unit_Skill_Passiveness_Flag never refuses on that flag.
            results._enable = enable;
            return enable;
        }

        /// <summary>
        /// Mark passiveness skill into company flag list.
        /// </summary>
        /// <returns>suc/fai</returns>
        public override bool Mark_Unit_Skill_Passiveness_Flag(Int32 psid, ulong key, PassiveResults result, bool operation, bool isShowEffect)
        {
            // Nothing is marked while the passive manager has no flag collection.
            if (!GetPassivenessManager().IsPassivenessFlagExist())
            {
                return false;
            }

            // Called first so result._enable is set before the add branch tests it.
            Update_Unit_Skill_Passiveness_Status(ref result);

            //add
            if (operation && !GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key) && result._enable)
            {
                // Order: record the key, update the affected skill, apply the passive, then
                // forward the mark. A key already present makes an add return false without
                // reapplying.
                GetPassivenessManager().GetpassivenessFlagDic().Add(key, result._rid);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, true);
                GetPassivenessManager().SetPassiveness(key, result, true);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, true, isShowEffect);
                return true;
            }

            //delete
            else if (!operation && GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key))
            {
                // Removal mirrors the add and returns whether the key was removed; removing an
                // absent key falls through and returns false.
                bool ret = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, false);
                GetPassivenessManager().SetPassiveness(key, result, false);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false, isShowEffect);
                return ret;
            }
            return false;
        }
        #endregion

        #region Callback
        /// <summary>
        /// Skill launch relevant content callback
        /// </summary>
        /// <param name="battleSkillInfo">Skill object</param>
        public override bool UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo, CUnit m_target, Vector3 m_targetPos, int nIndex)
        {
            // Accepts every projectile launch callback without acting.
            return true;
        }
        #endregion

        #region state function
        public override void PlayHit()
        {
            // Passes straight to the base hit reaction.
            base.PlayHit();
        }
        /// <summary>
        /// turn to normal--
        /// </summary>
        public override void StopAction(string message, bool isCompel = false)
        {
            // While paused, stop requests are dropped rather than deferred.
            if (GetAttributeManager().GetPause() == true)
            {
                return;
            }

            base.StopAction(message, isCompel);
        }
        /// <summary>
        /// play unit dead animation.
        /// </summary>
        public override void UnitDead()
        {
            // While paused, death handling is skipped, so the base death runs only when this is
            // called again after unpausing.
            if (GetAttributeManager().GetPause() == true)
            {
                return;
            }

            // One resurgence charge is consumed and the sender status is refreshed before the base
            // death handling runs.
            if (iResurgence && m_ResurgenceFunction_Count > 0)
            {
                m_ResurgenceFunction_Count -= 1;
                UpdateSenderStatus(this);
            }

            base.UnitDead();
        }
        #endregion

        #region Update Unit status
        /// <summary>
        /// Refresh troops of state information
        /// </summary>
        public override void UpdateFightInfo()
        {
        }
        #endregion

        #region Timed passiveness function calls
        /// <summary>
        /// Update the count-down passive skills.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness()
        {
            // Returns false when there are no countdown passives; otherwise it visits every result
            // in every type group and returns true.
            if (!GetPassivenessManager().IsPassivitySkillCountDownExist())
            {
                return false;
            }
            // The dictionaries are walked with their enumerators directly;
            // UpdateSenderStatus-style changes to these dictionaries during the walk would make
            // MoveNext throw.
            Dictionary<PassiveResultsType, Dictionary<ulong, PassiveResults>>.Enumerator em = GetPassivenessManager().GetPassivitySkillCountDownDic().GetEnumerator();
            while (em.MoveNext())
            {
                Dictionary<UInt64, PassiveResults> passivitySkillCountDown = em.Current.Value;
                Dictionary<UInt64, PassiveResults>.Enumerator em1 = passivitySkillCountDown.GetEnumerator();
                while (em1.MoveNext())
                {
                    Update_Unit_Skill_PassivenessDetail(em1.Current.Value);
                }
            }
            return true;
        }
        /// <summary>
        /// Update and refresh the passive skills to determine
        /// </summary>
        /// <param name="info">Passive result</param>
        public bool Update_Unit_Skill_PassivenessDetail(PassiveResults info)
        {
            // Returns true for every result without changing it, so the walk above has no effect
            // in this class.
            return true;
        }
        #endregion
        #region state status
        /// <summary>
        /// Same result as the base; every dead check in this class goes through here.
        /// </summary>
        public override bool UnitIsDead()
        {
            bool isdie = base.UnitIsDead();
            return isdie;
        }
        #endregion
        #region Collect of surrounding objects
        /// <summary>
        /// Collecting around the object.
        /// </summary>
        /// <param name="radius">Around collecting radius</param>
        /// <param name="_dictObj">Collect Results</param>
        public override void CollectRoundAsObject(float radius, ref Dictionary<UInt32, CUnit> _dictObj)
        {
            // Collects units within radius on the x/z ground plane around this unit into the
            // caller's dictionary.
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(transform.position.x, transform.position.z, radius, ref _dictObj, 0);
        }
        #endregion
        #region Coroutines

        /// <summary>
        /// Waits the given delay in fixed steps, then returns the unit to fight idle if it is
        /// alive, still casting and the fight continues. The flag is cleared either way, so a
        /// cancelled coroutine leaves it to BreakInSkill or a new cast.
        /// </summary>
        IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay, int sid)
        {
            //Time
            int delayFixedCount = 0;
            // Converts the delay in seconds into a count of fixed steps to wait; a count of zero
            // means no wait.
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            //fight idle
            if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }

            iActionSkilling = false;
        }

        /// <summary>
        /// Waits the entry delay, then starts the hit logic after the entry's take-hand plus
        /// hit-hand delays; an interrupt only stops this outer coroutine if it was stored in
        /// m_skillHiteList before the inner one began.
        /// </summary>
        IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay, int nIndex, bool iPlayEffect)
        {
            //Time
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

            //Judge whether the current target is invalid
            if (_scope == ScopeType.Single || _scope == ScopeType.MultipleSingle)
            {
                if (unit == null)
                {
                    iContinue = false;
                }
            }

            // A caster that died during the delay cancels the hit and ends its casting state.
            if (UnitIsDead())
            {
                iContinue = false;
                iActionSkilling = false;
                _skillTime = 0.0f;
            }

            if (iContinue)
            {
                #region Logic
                // Bullet, Link and Disperse trajectories schedule nothing here; all other
                // trajectories run the delayed logic below.
                switch (_trajectory)
                {
                    case Trajectory.Bullet:
                        {
                            break;
                        }
                    case Trajectory.Link:
                        {
                            break;
                        }
                    case Trajectory.Disperse:
                        {
                            break;
                        }
                    default:
                        {
                            // The inner coroutine is not added to m_skillHiteList, so once started
                            // it runs even after BreakInSkill.
                            StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex));
                            break;
                        }
                }

                #endregion
            }
        }

        /// <summary>
        /// After the delay, hands one skill entry to the skill logic as a non-common hit, reusing
        /// the instance's shared result dictionaries without clearing them first.
        /// </summary>
        IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
        {
            //Time
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            // A target that was destroyed or died during the delay receives nothing.
            if (unit != null && !unit.UnitIsDead())
            {
                if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
                }
            }
        }

        #endregion
        /// <summary>
        /// Scans the passive tree for results of the given type. The break leaves only the inner
        /// loop, so a later matching skill overwrites the earlier one; on any match it sets the
        /// rid, sets resurgence to true and the charge count to 1, and returns that skill's psid,
        /// or 0 when nothing matches.
        /// </summary>
        public int JudgeStructDownFunction(ref int resurgenceFunction_rid, ref bool resurgence, ref int resurgenceFunction_Count, PassiveResultsType nPassiveResultsType)
        {
            int psid = 0;
            //Comrade or passive skill --
            if (!GetPassivenessManager().IsPassivityExist())
            {
                return 0;
            }

            //Judge trigger passiveness skill
            foreach (KeyValuePair<Int32, BattleSequenceSkillInfo_Pas> kvp in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas passiveitySkillInfo = kvp.Value;
                if (passiveitySkillInfo._passiveResultsList != null && passiveitySkillInfo._passiveResultsList.Count > 0)
                {
                    for (int nIndex = 0; nIndex < passiveitySkillInfo._passiveResultsList.Count; nIndex++)
                    {
                        PassiveResults result = passiveitySkillInfo._passiveResultsList[nIndex];
                        if (result._prType == (int)nPassiveResultsType)
                        {
                            psid = passiveitySkillInfo._psid;
                            resurgenceFunction_rid = result._rid;
                            resurgence = true;
                            resurgenceFunction_Count = 1;
                            break;
                        }
                    }
                }
            }
            return psid;
        }
        /// <summary>
        /// Clears the caller's dictionary and fills it with objects found within radius around this
        /// unit's position, anchored at the front. The camp argument is not passed on.
        /// </summary>
        private void DetectionRoundObject(Camp nCamp, float radius, ref Dictionary<UInt32, CUnit> nDictObj)
        {
            nDictObj.Clear();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(transform.position, 0, radius, ref nDictObj, gameObject, 0, 0, CollectionAnchors.Front);
        }

        #region Skill Active system
        /// <summary>
        /// Handles the start (operation true) or end (false) of a channelled skill and fires its
        /// extension entries of type 0. The base callback runs before the pause and existence
        /// checks.
        /// </summary>
        public override bool UseSkill_Unit_Callback(Int32 _sid, CUnit nCUnit, Vector3 targetPosition, Int32 nSelect, bool operation)
        {
            base.UseSkill_Unit_Callback(_sid, nCUnit, targetPosition, nSelect, operation);

            if (GetAttributeManager().GetPause() == true)
            {
                return false;
            }

            //get skill
            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iexist = true;
            }

            //Skill does not exist, return
            if (iexist == false)
            {
                // Unknown skills are rejected here, so the addition-skill fallbacks in the lines
                // below always take the skill map branch.
                Debug.Log(" skill id " + _sid + " is not exist");
                return false;
            }

            string _immuneBufInfo = (iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            // On start, move types 4, 6 and 7 switch to the matching end animation and schedule
            // the end callback after the third action time; other move types only fire the
            // extension entries.
            if (operation)
            {
                Int32 _moveType = (iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;
                float actionTime_3 = (iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
                switch (_moveType)
                {
                    case 4:
                    case 6:
                    case 7:
                        {
                            string actionName = GetStatusManager().GetActionName();
                            // "Skill" maps to "Skill_End" and "Skill_1" to "Skill_1_End"; any
                            // other current action falls back to "Skill_2_End".
                            if (actionName.Equals("Skill"))
                            {
                                GetStatusManager().PlayAction("Skill_End");
                            }
                            else if (actionName.Equals("Skill_1"))
                            {
                                GetStatusManager().PlayAction("Skill_1_End");
                            }
                            else
                            {
                                GetStatusManager().PlayAction("Skill_2_End");
                            }
                            // The action name is read after PlayAction, so the end coroutine
                            // receives the end animation's name. This coroutine is not tracked in
                            // m_skillHiteList.
                            StartCoroutine(UseSkill_End_Callback_Action(GetStatusManager().GetActionName(), actionTime_3, _sid));
                            // Clears the record of units already hit by the assault movement so
                            // the next charge can hit them again.
                            m_assaultHitDic.Clear();
                        }
                        break;
                    default:
                        break;
                }
                #region Attack logic
                float _intervalTime = GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
                float _sustainTime = GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
                if (GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0)
                {
                    // Every entry is checked for extension data; entries without it contribute
                    // nothing.
                    for (int nIndex = 0; nIndex < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; nIndex++)
                    {
                        BattleSkillInfo a_BattleSkillInfo = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[nIndex];
                        if (a_BattleSkillInfo._uidExtData != null && a_BattleSkillInfo._uidExtData.Count > 0)
                        {
                            for (int i = 0; i < a_BattleSkillInfo._uidExtData.Count; i++)
                            {
                                BattleSkillInfo battleInfo = a_BattleSkillInfo._uidExtData[i];
                                // Only type 0 extension entries fire here; UseSkill_Unit_Useing
                                // fires type 1 and the SuddenStrike success path fires types 0 and
                                // 2.
                                if (battleInfo._uidExtType == 0)
                                {
                                    // The extension index sets the timing: with an interval of 0.3
                                    // the entries start at 0, 0.3 and 0.6 seconds, and only the
                                    // first plays its effect. The index restarts at 0 for each
                                    // skill entry.
                                    StartCoroutine(UseSkill__Base_IE(battleInfo, nCUnit, targetPosition, i * _intervalTime, i, i == 0));
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            else
            {
                // On end, the assault hit record is cleared and the casting state is reset at the
                // end of the frame.
                m_assaultHitDic.Clear();
                StartCoroutine(UseSkill_End_Callback_Action_EndOfFrame());
            }

            return true;
        }

        /// <summary>
        /// After the end animation's delay, removes the skill's immune buff, returns to fight idle
        /// if the unit is still casting, alive and fighting, and then always clears the casting
        /// flag and skill time.
        /// </summary>
        IEnumerator UseSkill_End_Callback_Action(string actionName, float delay, int _sid)
        {
            //Time
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iexist = true;
            }
            //Skill does not exist
            if (iexist == false)
            {
                Debug.Log(" skill id " + _sid + " is not exist");
            }

            // If the sid has left the skill map, the addition skill's immune buff string is
            // removed instead, after the log above.
            string _immuneBufInfo = (iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            //Immune BufInfo
            SetImmuneBuf(_immuneBufInfo, false, 0.0f, _sid);

            //fight idle
            if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().ChangeAnimation(GetStatusManager().GetActionName(ROLE_STATE.FightIdle), 0.0f);
            }

            iActionSkilling = false;
            _skillTime = 0.0f;
        }

        IEnumerator UseSkill_End_Callback_Action_EndOfFrame()
        {
            // Waiting to the end of the frame lets the remaining updates of this frame still see
            // the unit as casting.
            yield return Yielders.EndOfFrame;

            iActionSkilling = false;
            _skillTime = 0.0f;

            // Unlike the timed end, this path returns to idle and stops body effects even when the
            // casting flag was already cleared.
            if (!UnitIsDead())
            {
                GetStatusManager().ChangeAnimation(GetStatusManager().GetActionName(ROLE_STATE.FightIdle), 0.0f);
                GetEffectManager().StopAllEffectByType(EffectType.EBodyEffect);
            }
        }

        /// <summary>
        /// Fires the type 1 extension entries of a skill during its use phase; unlike
        /// UseSkill_Unit_Callback it requires a non-null target.
        /// </summary>
        public override bool UseSkill_Unit_Useing(Int32 _sid, CUnit target, Vector3 targetPosition, Int32 nSelect, bool iAction = true)
        {
            if (GetAttributeManager().GetPause() == true)
            {
                return false;
            }

            //get skill
            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iexist = true;
            }

            //Skill does not exist, return
            if (iexist == false)
            {
                Debug.Log(" skill id " + _sid + " is not exist");
                return false;
            }
            // A null target is rejected before any scheduling, even for entries whose scope would
            // not need one.
            if (target == null)
            {
                Debug.Log(" target is  null");
                return false;
            }

            #region Attack logic
            float _intervalTime = GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            float _sustainTime = GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
            if (GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0)
            {
                for (int nIndex = 0; nIndex < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; nIndex++)
                {
                    BattleSkillInfo a_BattleSkillInfo = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[nIndex];
                    if (a_BattleSkillInfo._uidExtData != null && a_BattleSkillInfo._uidExtData.Count > 0)
                    {
                        for (int i = 0; i < a_BattleSkillInfo._uidExtData.Count; i++)
                        {
                            BattleSkillInfo battleInfo = a_BattleSkillInfo._uidExtData[i];
                            if (battleInfo._uidExtType == 1)
                            {
                                // Same timing as the callback path: i × interval from now, with
                                // only the first extension entry playing its effect.
                                StartCoroutine(UseSkill__Base_IE(battleInfo, target, targetPosition, i * _intervalTime, i, i == 0));
                            }
                        }
                    }
                }
            }
            #endregion
            return true;
        }
        #endregion

        #region Animation Callback
        /// <summary>
        /// Animation event handler: intParameter holds the skill id, and a value of 0 or less
        /// ignores the event.
        /// </summary>
        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            Int32 sid = nAnimationEvent.intParameter;
            if (sid <= 0)
            {
                return;
            }
            string actionName = nAnimationEvent.stringParameter;
            Int32 lookupSid = sid;

            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
            {
                iexist = true;
            }

            if (!iexist)
            {
                // Falls back to parsing the event's string as a skill id; a string that is not a
                // number counts as no match.
                int parsedSid;
                if (int.TryParse(actionName, out parsedSid) && GetInitiativenessManager().GetSkillsMap().ContainsKey(parsedSid))
                {
                    iexist = true;
                    lookupSid = parsedSid;
                }
            }

            // When only the parsed string id matched, the lookup uses the parsed id.
            float shake = (iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._shake : GetInitiativenessManager().GetSkillsMapContainsKey(lookupSid)._shake;
            float delay_shakeTime = (iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : GetInitiativenessManager().GetSkillsMapContainsKey(lookupSid)._delay_shakeTime;

            // A shake strength of at least 1 is required, and only units whose leader value is at
            // least 1 shake the view. The original event id is passed even when the parsed id was
            // used for the lookup.
            if (shake >= 1 && GetAttributeManager().GetLeader() >= 1)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(shake, this, sid);
            }
        }
        /// <summary>
        /// Animation event handler that shows the skill name for the event's skill id, using
        /// floatParameter as the display time; unknown ids show the addition skill.
        /// </summary>
        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            Int32 sid = nAnimationEvent.intParameter;
            if (sid <= 0)
            {
                return;
            }
            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
            {
                iexist = true;
            }

            string actionName = nAnimationEvent.stringParameter;
            float times = nAnimationEvent.floatParameter;

            SetSkillName((iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition() : GetInitiativenessManager().GetSkillsMap()[sid], times);
        }
        #endregion

        #region Attack logic
        /// <summary>
        /// Attack sequence frame update
        /// </summary>
        private void Attack_IE_Update()
        {
            // Nothing is processed while the queue is empty or the unit is dead, so a dead unit's
            // queued hits stay in the list.
            if (m_hiterList == null || m_hiterList.Count <= 0 || UnitIsDead())
                return;

            // Every queued Hiter's delay counts down each step and is clamped at zero, but only
            // the head of the queue can resolve this step.
            for (int nIndex = 0; nIndex < m_hiterList.Count; nIndex++)
            {
                Hiter nHiter = m_hiterList[nIndex];
                nHiter._delayTime -= Time.deltaTime;
                nHiter._delayTime = nHiter._delayTime <= 0f ? 0f : nHiter._delayTime;
            }

            // The head moves through two steps: first its action flag is set and an attack
            // animation plays, and on a later step, once its delay is zero, its hit resolves and
            // it leaves the queue.
            Hiter tmpHiter = m_hiterList[0];
            if (tmpHiter._delayTime <= 0f)
            {
                if (tmpHiter.iAction)
                {
                    if (!tmpHiter._iBreakin)
                    {
                        // Negative addition ids apply the common attack hit for this Hiter's skill
                        // entry; other ids cast the addition skill through UseSkill_Unit.
                        if (tmpHiter._additionID < 0)
                        {
                            // Narrows AttackCallBack_IE to this Hiter's entry, so each queued
                            // entry applies only its own part of the common skill.
                            m_curHitSkillInfo = tmpHiter._battleSkillInfo;
                            AttackCallBack_IE(ref tmpHiter._hiter, tmpHiter._hiter.gameObject.transform.position);
                        }
                        else
                        {
                            Int32 sid = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                            UseSkill_Unit(sid, tmpHiter._hiter, tmpHiter._additionID);
                        }
                    }
                    else
                    {
                        // An interrupted Hiter deals no damage and also stops the common-attack
                        // countdown.
                        m_iAttack = false;
                        m_countDowm_Atk = 0;
                    }
                    // The Hiter is returned to the pool before it is removed from the list; both
                    // happen whether it hit or was interrupted.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref tmpHiter);

                    m_hiterList.Remove(tmpHiter);
                }
                else
                {
                    // A Hiter whose delay is already zero plays its animation now and resolves on
                    // the next step, so even a zero-delay hit waits one step.
                    tmpHiter.iAction = true;
                    if (tmpHiter._additionID < 0 && !tmpHiter._iBreakin)
                        PlayAttackRandom(tmpHiter._hiter, true, tmpHiter._additionID, "Attack", "Attack_1");
                }
            }
            else if (!tmpHiter.iAction)
            {
                // A Hiter still waiting plays its attack animation once, the first time it reaches
                // the head of the queue.
                tmpHiter.iAction = true;
                if (tmpHiter._additionID < 0 && !tmpHiter._iBreakin)
                    PlayAttackRandom(tmpHiter._hiter, true, tmpHiter._additionID, "Attack", "Attack_1");
            }
        }
        /// <summary>
        /// Picks one of two attack animations at random; units whose leader value is 0 always use
        /// the first.
        /// </summary>
        public void PlayAttackRandom(CUnit unit, bool iCase, int nSelect, string action_1, string action_2)
        {
            int randomNumber = Util.Random(0, 2);
            if (randomNumber == 0 || GetAttributeManager().GetLeader() == 0)
            {
                base.PlayAttack(unit, iCase, nSelect, action_1);
            }
            else
            {
                base.PlayAttack(unit, iCase, nSelect, action_2);
            }
        }

        /// <summary>
        /// Skill entry of the Hiter being resolved; when set, AttackCallBack_IE skips every other
        /// common skill entry.
        /// </summary>
        private BattleSkillInfo m_curHitSkillInfo;

        /// <summary>
        /// True Attack Hit Logic.
        /// </summary>
        /// <param name="nUnit">Hit target.</param>
        /// <param name="targetPosition">Hit position</param>
        private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
        {
            if (GetInitiativenessManager().IsInitiativenessExist() == false)
            {
                return;
            }

            List<BattleSkillInfo> battleSkillInfoDic = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for (int nIndex = 0; nIndex < battleSkillInfoDic.Count; nIndex++)
            {
                // With no current entry set, every entry of the common skill applies.
                if (m_curHitSkillInfo != null && battleSkillInfoDic[nIndex] != m_curHitSkillInfo)
                {
                    continue;
                }
                if (battleSkillInfoDic[nIndex]._scope == 1 || battleSkillInfoDic[nIndex]._scope == 8)    //single
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, battleSkillInfoDic[nIndex], true, targetPosition);
                }
                else
                {
                    // Area entries start from empty result dictionaries so units collected by
                    // earlier hits are not counted again.
                    _dictObj.Clear();
                    _dictTroop.Clear();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, battleSkillInfoDic[nIndex], this, ref _dictObj, ref _dictTroop, 0);
                }
            }
        }

        /// <summary>
        /// Ends the common attack once the countdown reaches the common attack CD. Seconds are
        /// compared against milliseconds: with a CD of 1000 and a 0.02 step the attack ends after
        /// 50 steps.
        /// </summary>
        public void Common_Attack_Callback()
        {
            if (m_iAttack)
            {
                m_countDowm_Atk += Time.deltaTime;
                int nTime = GetInitiativenessManager().GetCommonAtkCD();
                if ((m_countDowm_Atk * 1000f) >= nTime)
                {
                    m_iAttack = false;
                    m_countDowm_Atk = 0;
                    iActionSkilling = false;
                    // Clears the casting flag as well, so a common attack also ends any casting
                    // state still set.
                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, gameObject);
                }
            }
        }

        /// <summary>
        /// Interrupt normal attack ------------------------------------------
        /// </summary>
        /// <param name="message"></param>
        /// <param name="isCompel"></param>
        public override void BreakInCommonAttack(string message, bool isCompel)
        {
            // Only compelled interrupts apply; a non-compelled one, or any while paused, changes
            // nothing.
            if (GetAttributeManager().GetPause() == true)
            {
                return;
            }

            if (isCompel == false)
            {
                return;
            }

            //Normal--
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }

            //update
            if (m_hiterList == null || m_hiterList.Count <= 0)
                return;

            // Only the Hiter carrying the current hiter id, the one PlayAttack assigned last, is
            // marked; earlier queued Hiters still resolve.
            int hitID = GetInitiativenessManager().GetHiterID();
            for (int k = 0; k < m_hiterList.Count; k++)
            {
                if (hitID == m_hiterList[k]._hiterID)
                {
                    m_hiterList[k]._iBreakin = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Interrupt Skills attack ------------------------------------------
        /// </summary>
        /// <param name="message"></param>
        /// <param name="isCompel"></param>
        public override void BreakInSkill(string message, bool isCompel)
        {
            // Compelled interrupts stop every tracked skill coroutine, return to idle and clear
            // the casting state and current skill id.
            if (GetAttributeManager().GetPause() == true)
            {
                return;
            }

            if (isCompel == false)
            {
                return;
            }

            //update hit
            if (m_skillHiteList != null && m_skillHiteList.Count > 0)
            {
                // Hit coroutines started by Logic_IE and the untracked callback coroutines are not
                // in this list and keep running.
                for (int nIndex = 0; nIndex < m_skillHiteList.Count; nIndex++)
                {
                    Coroutine nCoroutine = m_skillHiteList[nIndex];
                    StopCoroutine(nCoroutine);
                }
                m_skillHiteList.Clear();
            }

            //Normal--
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }
            // Cleared even for a dead unit, so the unit is never left marked as casting after an
            // interrupt.
            iActionSkilling = false;
            _skillTime = 0.0f;
            GetInitiativenessManager().SetSkillIDCur(0);
        }
        #endregion
        #region Update
        /// <summary>
        /// Update and refresh  skill CD
        /// </summary>
        private void UpdateSkillCD()
        {
            // Runs last in FixedUpdate, after hits and the common attack countdown have been
            // processed.
            GetInitiativenessManager().UpdateSkillCD();
        }
        #endregion
        #region update effect
        /// <summary>
        /// After the base clears attributes, the attack stacks added by the kill-count passive are
        /// removed as well.
        /// </summary>
        public override void CleanAllAttribute()
        {
            base.CleanAllAttribute();

            ClearAttribute_By_Passiveness_RavenMage();
        }
        #region raven mage violence passive
        /// <summary>
        /// Removes all kill-count attack stacks at once and resets the layer count.
        /// </summary>
        private void ClearAttribute_By_Passiveness_RavenMage()
        {
            //judge passiveness skill
            BattleSequenceSkillInfo_Pas passiveitySkillInfo = GetPassivenessManager().PassivityContainsKey(m_structDownFunction);
            if (passiveitySkillInfo != null)
            {
                for (int i = 0; i < passiveitySkillInfo._passiveResultsList.Count; i++)
                {
                    PassiveResults result = passiveitySkillInfo._passiveResultsList[i];
                    if (result._rid == m_structDownFunction_rid)
                    {
                        // Each stack is worth value + (int)(ATK × percent); with value 10, percent
                        // 0.05 and ATK 200 that is 20, so three layers remove 60.
                        int value = result._value_c;
                        float percent = result._percent_c;
                        int v = value;
                        int orig_v = value;

                        int _atk = GetAttributeManager().GetATK();
                        v += (int)(_atk * percent);
                        v *= -m_CurPassiveLayer;
                        GetAttributeManager().UpdateAttackExt(v);

                        // Reset only when a matching result is found; otherwise the layer count is
                        // kept.
                        m_CurPassiveLayer = 0;
                    }
                }
            }
        }

        /// <summary>
        /// The base is always told sid 0; the passive then gets a chance to add a stack on each
        /// kill.
        /// </summary>
        public override void UpdateStructDown(CUnit victim, int sid)
        {
            base.UpdateStructDown(victim, 0);
            // A psid of 0 means init found no matching passive, so no stacks are added.
            if (m_structDownFunction > 0)
            {
                UpdateAttribute_By_Passiveness_Tiger(m_structDownFunction, m_structDownFunction_rid);
            }
        }

        /// <summary>
        /// Adds one attack stack when the unit's kill count is a multiple of the result's required
        /// count and the stack cap has not been reached. Returns false only when the passive skill
        /// is missing.
        /// </summary>
        private bool UpdateAttribute_By_Passiveness_Tiger(int psid, int rid)
        {
            BattleSequenceSkillInfo_Pas passiveitySkillInfo = GetPassivenessManager().PassivityContainsKey(psid);

            if (passiveitySkillInfo == null)
            {
                return false;
            }

            for (int i = 0; i < passiveitySkillInfo._passiveResultsList.Count; i++)
            {
                PassiveResults result = passiveitySkillInfo._passiveResultsList[i];

                if (result._rid == rid)
                {
                    // With a required count of 3 and maxLayers 2, kills 3 and 6 each add a stack
                    // and kill 9 adds none. _struckDownCount is nonzero because
                    // JudgeStructDownFunction only picks results with a positive count.
                    if ((GetAttributeManager().GetStruckDownCount() % result._struckDownCount == 0) && result._maxLayers > m_CurPassiveLayer)
                    {
                        int value = result._value_c;
                        float percent = result._percent_c;

                        m_CurPassiveLayer += 1;

                        int v = value;
                        int orig_v = value;

                        int _atk = GetAttributeManager().GetATK();
                        // The stack is computed from ATK at the moment it is added, then applied
                        // as extra attack.
                        v += (int)(_atk * percent);
                        GetAttributeManager().UpdateAttackExt(v);
                        break;
                    }
                }
            }
            // Returns true even when no stack was added.
            return true;
        }

        /// <summary>
        /// Finds the kill-count passive used by UpdateStructDown. Results need a positive required
        /// kill count, which keeps the modulo there from dividing by zero.
        /// </summary>
        private int JudgeStructDownFunction(ref int structDownFunction_rid, PassiveResultsType nPassiveResultsType)
        {
            int psid = 0;
            //Comrade or passive skill --
            if (!GetPassivenessManager().IsPassivityExist())
            {
                return 0;
            }

            //Judge trigger passiveness skill
            foreach (KeyValuePair<Int32, BattleSequenceSkillInfo_Pas> kvp in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas passiveitySkillInfo = kvp.Value;
                if (passiveitySkillInfo._passiveResultsList != null && passiveitySkillInfo._passiveResultsList.Count > 0)
                {
                    for (int nIndex = 0; nIndex < passiveitySkillInfo._passiveResultsList.Count; nIndex++)
                    {
                        PassiveResults result = passiveitySkillInfo._passiveResultsList[nIndex];
                        if (result._prType == (int)nPassiveResultsType && result._struckDownCount > 0)
                        {
                            psid = passiveitySkillInfo._psid;
                            structDownFunction_rid = result._rid;
                            // The break leaves only the inner loop, so if several skills match,
                            // the last one in the tree's enumeration order wins.
                            break;
                        }
                    }
                }
            }
            return psid;
        }
        #endregion
        #endregion
        #region update SuddenStrike state
        /// <summary>
        /// Success path of a sudden strike: on start, move type 5 switches to its end animation,
        /// and extension entries of type 0 or 2 fire.
        /// </summary>
        public override bool SuddenStrikeCallbackSuccess(Int32 _sid, CUnit nCUnit, Vector3 targetPosition, Int32 nSelect, bool operation)
        {
            // The base runs before the pause and existence checks, so it sees the event even when
            // this override returns false.
            base.SuddenStrikeCallbackSuccess(_sid, nCUnit, targetPosition, nSelect, operation);

            if (GetAttributeManager().GetPause() == true)
            {
                return false;
            }

            //get skill
            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iexist = true;
            }

            //Skill does not exist, return
            if (iexist == false)
            {
                Debug.Log(" skill id " + _sid + " is not exist");
                return false;
            }

            string _immuneBufInfo = (iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;

            if (operation)
            {
                Int32 _moveType = (iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;
                float actionTime_3 = (iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;

                switch (_moveType)
                {
                    // Only move type 5 is handled; it uses the same end-animation mapping as
                    // UseSkill_Unit_Callback.
                    case 5:
                        {
                            string actionName = GetStatusManager().GetActionName();
                            if (actionName.Equals("Skill"))
                            {
                                GetStatusManager().PlayAction("Skill_End");
                            }
                            else if (actionName.Equals("Skill_1"))
                            {
                                GetStatusManager().PlayAction("Skill_1_End");
                            }
                            else
                            {
                                GetStatusManager().PlayAction("Skill_2_End");
                            }
                            // Schedules the end after the third action time; this coroutine is not
                            // tracked in m_skillHiteList.
                            StartCoroutine(SuddenStrikeEndCallbackAction(GetStatusManager().GetActionName(), actionTime_3, _sid));
                        }
                        break;
                    default:
                        break;
                }

                #region Attack logic
                float _intervalTime = GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
                float _sustainTime = GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
                if (GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0)
                {
                    for (int nIndex = 0; nIndex < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; nIndex++)
                    {
                        BattleSkillInfo a_BattleSkillInfo = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[nIndex];
                        if (a_BattleSkillInfo._uidExtData != null && a_BattleSkillInfo._uidExtData.Count > 0)
                        {
                            for (int i = 0; i < a_BattleSkillInfo._uidExtData.Count; i++)
                            {
                                BattleSkillInfo battleInfo = a_BattleSkillInfo._uidExtData[i];
                                // Types 0 and 2 fire on success; the failure path fires only type
                                // 0.
                                if (battleInfo._uidExtType == 0 || battleInfo._uidExtType == 2)
                                {
                                    StartCoroutine(UseSkill__Base_IE(battleInfo, nCUnit, targetPosition, i * _intervalTime, i, i == 0));
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            return true;
        }
        /// <summary>
        /// Failure path of a sudden strike: fires only the type 0 extension entries, without
        /// checking operation, and then ends the cast at the end of the frame.
        /// </summary>
        public override bool SuddenStrikeCallbackFaile(Int32 _sid, CUnit nCUnit, Vector3 targetPosition, Int32 nSelect, bool operation)
        {
            base.SuddenStrikeCallbackFaile(_sid, nCUnit, targetPosition, nSelect, operation);

            if (GetAttributeManager().GetPause() == true)
            {
                return false;
            }

            //get skill
            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iexist = true;
            }

            //Skill does not exist, return
            if (iexist == false)
            {
                Debug.Log(" skill id " + _sid + " is not exist");
                return false;
            }

            string _immuneBufInfo = (iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;

            #region Attack logic
            float _intervalTime = GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            float _sustainTime = GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
            if (GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0)
            {
                for (int nIndex = 0; nIndex < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; nIndex++)
                {
                    BattleSkillInfo a_BattleSkillInfo = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[nIndex];
                    if (a_BattleSkillInfo._uidExtData != null && a_BattleSkillInfo._uidExtData.Count > 0)
                    {
                        for (int i = 0; i < a_BattleSkillInfo._uidExtData.Count; i++)
                        {
                            BattleSkillInfo battleInfo = a_BattleSkillInfo._uidExtData[i];
                            if (battleInfo._uidExtType == 0)
                            {
                                StartCoroutine(UseSkill__Base_IE(battleInfo, nCUnit, targetPosition, i * _intervalTime, i, i == 0));
                            }
                        }
                    }
                }
            }
            #endregion

            // The end is queued after the hit coroutines start, so casting ends at the end of this
            // frame while those hits still fire on their own timers.
            StartCoroutine(SuddenStrikeEndCallbackActionEndOfFrame());

            return true;
        }
        /// <summary>
        /// Same as UseSkill_End_Callback_Action, except that idle is entered through PlayFightIdle
        /// rather than a direct animation change.
        /// </summary>
        IEnumerator SuddenStrikeEndCallbackAction(string actionName, float delay, int _sid)
        {
            //Time
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iexist = true;
            }
            //Skill does not exist
            if (iexist == false)
            {
                Debug.Log(" skill id " + _sid + " is not exist");
            }

            string _immuneBufInfo = (iexist == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            //Immune BufInfo
            SetImmuneBuf(_immuneBufInfo, false, 0.0f, _sid);

            //fight idle
            if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                // Idle is played only if the unit is still casting, alive and the fight is
                // running.
                GetStatusManager().PlayFightIdle(true);
            }

            iActionSkilling = false;
            _skillTime = 0.0f;
        }
        /// <summary>
        /// Clears the casting state at the end of the frame, then, if the unit is alive, returns it
        /// to idle and stops its body effects.
        /// </summary>
        IEnumerator SuddenStrikeEndCallbackActionEndOfFrame()
        {
            yield return Yielders.EndOfFrame;

            iActionSkilling = false;
            _skillTime = 0.0f;

            if (!UnitIsDead())
            {
                GetStatusManager().PlayFightIdle(true);
                GetEffectManager().StopAllEffectByType(EffectType.EBodyEffect);
            }
        }
        #endregion
    }
}
