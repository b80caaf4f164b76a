/*
 * Runs one battle unit's fighting: queued common-attack hits, active skills, a counterattack
 * passive and a skill cast on death. While the fight is ready, started and not over, FixedUpdate
 * counts down timers, works the hit queue, ends the common attack after its cooldown, and ticks
 * skill and per-victim counterattack cooldowns. PlayAttack fills m_hiterList with pooled Hiter
 * entries, and Attack_IE_Update spends them from the head. UseSkill_Unit checks state and
 * cooldown, then starts delayed coroutines that hand damage entries to the battlefield skill
 * logic; BreakInSkill stops those kept in m_skillHiteList.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace LuaFramework
{
    public partial class CHellfire : CUnit
    {
        /// <summary>
        /// Only forwards the id to the base; the collections this class works on are created in
        /// Awake.
        /// </summary>
        public CHellfire(uint id) : base(id)
        {
        }

        public override void Awake()
        {
            base.Awake();

            // These instances are allocated once here; ReSetData and Start clear them in place
            // rather than replacing them, so both depend on Awake having run first.
            _dictObj = new Dictionary<uint, CUnit>();
            _dictTroop = new Dictionary<uint, CTroop>();
            m_hiterList = new List<Hiter>();
            m_skillHiteList = new List<Coroutine>();

            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0;
            m_iAttack = false;

            standardRadius = 0.25f;

            m_CounterattackFunction = 0;
            m_CounterattackFunction_rid = 0;
            m_CounterAttackCD = 0;
            // Seconds of counterattack cooldown left per victim uid. UpdateCounterAttackCD lowers
            // these values, and UseCounteraSkill resets a victim's value to m_CounterAttackCD
            // after each counterattack.
            m_CounterAttackCdDic = new Dictionary<uint, float>();
            // Scratch list reused every tick by UpdateCounterAttackCD to hold a snapshot of the
            // cooldown keys.
            m_CounterAttackCdDicKey = new List<uint>();

            m_DeadSkillFunction = 0;
            // Rids of death-skill results, filled by the three-argument JudgeStructDownFunction
            // and read by UpdateSenderStatus.
            m_DeadSkillFunction_rid = new List<int>();
            m_DeadSkillCount = 0;
        }

        /// <summary>
        /// Puts per-battle state back to the Awake defaults; init calls it after base.init, so that
        /// state and the death-skill rids from an earlier init don't carry over.
        /// </summary>
        private void ReSetData()
        {
            _dictObj.Clear();
            _dictTroop.Clear();
            m_hiterList.Clear();

            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0;
            m_iAttack = false;

            standardRadius = 0.25f;

            m_CounterattackFunction = 0;
            m_CounterattackFunction_rid = 0;
            m_CounterAttackCD = 0;
            m_CounterAttackCdDic.Clear();
            m_CounterAttackCdDicKey.Clear();

            m_skillHiteList.Clear();

            m_DeadSkillFunction = 0;
            m_DeadSkillFunction_rid.Clear();
            m_DeadSkillCount = 0;
        }

        /// <summary>
        /// The empty override means the base OnDestroy does not run for this unit.
        /// </summary>
        public override void OnDestroy()
        {
        }

        /// <summary>
        /// After the base Start, clears attack and skill flags, the hit queue, the counterattack
        /// cooldowns and the tracked skill coroutines; the search dictionaries and death-skill data
        /// are left as they are.
        /// </summary>
        public override void Start()
        {
            base.Start();

            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0;
            m_iAttack = false;

            m_hiterList.Clear();

            m_CounterAttackCdDic.Clear();
            m_CounterAttackCdDicKey.Clear();
            m_skillHiteList.Clear();
        }

        /// <summary>
        /// Per-frame update; it does nothing while paused or outside an active fight, the same gate
        /// FixedUpdate uses.
        /// </summary>
        public override void UpdateExt()
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }

            // Returns unless both ReadyFight_Bool and StartFight_Bool are set, and also whenever
            // OverFight is set, even if the other two are.
            if (!(m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool && m_battleManager.GetBattlefieldLodgic().StartFight_Bool) || m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                return;
            }

            base.UpdateFightInfoExt();

            // Called through base on purpose: this class overrides UpdateFightInfo with an empty
            // body, so an unqualified call would do nothing.
            base.UpdateFightInfo();

            base.UpdateExt();
        }

        /// <summary>
        /// Empty override, so the base TakeBackHand never runs for this unit.
        /// </summary>
        public override void TakeBackHand()
        {
        }

        /// <summary>
        /// Called once per FixedUpdate. Every queued entry's delay counts down, but only the head
        /// is acted on, in two phases: the first tick marks it active and may start the attack
        /// animation, and a later tick with zero delay applies it and returns it to the pool. With
        /// a 0.5 s delay and a 0.02 s step, the animation starts on tick 1 and the hit lands on
        /// about tick 25; a zero-delay entry still needs two ticks.
        /// </summary>
        private void Attack_IE_Update()
        {
            if (m_hiterList == null || m_hiterList.Count <= 0)
            {
                return;
            }

            if (UnitIsDead())
            {
                return;
            }

            // All entries count down together and are clamped at 0, so entries behind the head are
            // usually already at zero when they reach the front.
            for (int i = 0; i < m_hiterList.Count; i++)
            {
                Hiter hiter = m_hiterList[i];
                hiter._delayTime -= Time.deltaTime;
                hiter._delayTime = hiter._delayTime > 0 ? hiter._delayTime : 0;
            }

            // Only the head is looked at; the early return above guarantees it exists.
            Hiter _hiter = m_hiterList[0];
            if (_hiter._delayTime <= 0)
            {
                // An entry is applied only after a tick on which it was made active, so even a
                // zero-delay entry waits one tick after reaching the head.
                if (_hiter.iAction)
                {
                    if (!_hiter._iBreakin)
                    {
                        // A negative _additionID marks a plain common-attack hit; a value of 0 or
                        // more routes the entry through the common addition skill instead.
                        if (_hiter._additionID < 0)
                        {
                            // Narrows AttackCallBack_IE to this entry's own damage entry, so a
                            // skill with several entries doesn't deal all of them for each queued
                            // hit.
                            m_curHitSkillInfo = _hiter._battleSkillInfo;
                            AttackCallBack_IE(ref _hiter._hiter, _hiter._hiter.gameObject.transform.position);
                        }
                        else
                        {
                            // The addition skill id comes from the manager, and the entry's
                            // _additionID is passed on as nSelect.
                            int _sid = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                            UseSkill_Unit(_sid, _hiter._hiter, _hiter._additionID);
                        }
                    }
                    else
                    {
                        // A broken-in entry deals nothing and cancels the attack timer, so
                        // Common_Attack_Callback won't fire its end callback for this attack.
                        m_iAttack = false;
                        m_countDowm_Atk = 0;
                    }

                    // Applied and broken-in entries alike go back to the pool and leave the queue
                    // on this same tick.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref _hiter);
                    m_hiterList.Remove(_hiter);
                }
                else
                {
                    // Each entry, on reaching the head, replays the attack animation if it is a
                    // plain hit that wasn't broken in.
                    _hiter.iAction = true;
                    if ((_hiter._additionID < 0) && !_hiter._iBreakin)
                    {
                        PlayAttackRandom(_hiter._hiter, true, _hiter._additionID, "Attack", "Attack_1");
                    }
                }
            }
            else
            {
                if (!_hiter.iAction)
                {
                    _hiter.iAction = true;
                    if ((_hiter._additionID < 0) && !_hiter._iBreakin)
                    {
                        PlayAttackRandom(_hiter._hiter, true, _hiter._additionID, "Attack", "Attack_1");
                    }
                }
            }
        }

        // only for common attack
        public void Common_Attack_Callback()
        {
            // Ends the common attack once its cooldown has passed. Time accumulates in seconds and
            // is compared in milliseconds; with a 1000 ms cooldown and a 0.02 s step, the end
            // comes on about tick 50.
            if (m_iAttack)
            {
                m_countDowm_Atk += Time.deltaTime;

                int allTime = GetInitiativenessManager().GetCommonAtkCD();
                if (m_countDowm_Atk * 1000 >= allTime)
                {
                    m_iAttack = false;
                    m_countDowm_Atk = 0;
                    // Also clears iActionSkilling, so a skill blocked during the attack can start
                    // from the next tick.
                    iActionSkilling = false;
                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, this.gameObject);
                }
            }
        }

        // only for common attack
        public override void BreakInCommonAttack(string message, bool isCompel)
        {
            // A paused unit ignores the break entirely, and non-compelled breaks are ignored too.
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
                GetStatusManager().PlayFightIdle (true);
            }

            if (m_hiterList == null)
            {
                return;
            }

            if (m_hiterList.Count <= 0)
            {
                return;
            }

            // Only the entry whose id matches the manager's current hiter id is flagged, which
            // after a PlayAttack is the id given to the last entry it queued; earlier entries
            // still land.
            int hiterID = GetInitiativenessManager().GetHiterID();
            for (int i = 0; i < m_hiterList.Count; i++)
            {
                if (hiterID == m_hiterList[i]._hiterID)
                {
                    m_hiterList[i]._iBreakin = true;
                    break;
                }
            }
        }

        // only for skill
        public override void BreakInSkill(string message, bool isCompel)
        {
            // Stops every tracked skill coroutine and resets skill state; a paused unit or a
            // non-compelled break leaves everything running.
            if(GetAttributeManager().GetPause())
            {
                return;
            }

            if (!isCompel)
            {
                return;
            }

            // Only coroutines kept in m_skillHiteList stop here; Logic_IE runs already started by
            // a fired UseSkill__Base_IE, counterattacks and death skills go on.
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
                GetStatusManager().PlayFightIdle (true);
            }

            // Clearing these lets a new skill start at once, and zeroing the current skill id
            // matches what PlayAttack does.
            iActionSkilling = false;
            _skillTime = 0;

            GetInitiativenessManager().SetSkillIDCur(0);
        }

        private void UpdateSkillCD()
        {
            GetInitiativenessManager().UpdateSkillCD();
        }

        /// <summary>
        /// Fixed-step driver with the same pause and fight gate as UpdateExt. Attack_IE_Update runs
        /// before Common_Attack_Callback, so a broken-in entry clears m_iAttack before the end
        /// check on the same tick.
        /// </summary>
        public override void FixedUpdate()
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }

            if (!(m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool && m_battleManager.GetBattlefieldLodgic().StartFight_Bool) || m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                return;
            }

            base.FixedUpdate();

            // Counts _skillTime down by the step and snaps anything at or below 1e-6 to 0. A
            // remainder smaller than the step can dip below zero for one tick before the snap,
            // e.g. 0.01 - 0.02 = -0.01, then 0 on the next tick.
            _skillTime = _skillTime > 0.000001f ? _skillTime -= Time.deltaTime : 0;

            GetInitiativenessManager().UpdateAtkCurTime (Time.deltaTime);

            Attack_IE_Update();

            Common_Attack_Callback();

            UpdateSkillCD();

            UpdateCounterAttackCD();
        }

        /// <summary>
        /// Sets the unit up for a battle: base init, state reset, skill trees, the registered ids,
        /// AI, then the two passive lookups.
        /// </summary>
        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
        {
            base.init(tid, id, name, mid, script, gameMgr, info);
            // Runs after base.init, so whatever the base set in the fields reset here is
            // overwritten with the defaults.
            ReSetData();

            m_battleManager = gameMgr;

            // init passiveness skill tree
            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
            // init common skill
            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
            // init skill tree
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());
            // init professional skill
            GetInitiativenessManager().InitProfessionalSkill(info, GetAttributeManager().GetLeader());
            // init ai
            for (int i = 0; i < 40; i++)
            {
                // Registers ids 50020000 through 50020039; UseSkill_Unit_Morale builds its ids
                // from the same base and returns false for any id not present in
                // BattleSequenceSkillInfoDic.
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp(), null); // random skill datas
            }
            AI = HeroAIFactory.Inst.CreateAI(this, script);

            // Must follow InitPassivitySkillTree, since the lookup scans the passive tree; it also
            // sets m_CounterattackFunction_rid and m_CounterAttackCD as side effects.
            m_CounterattackFunction = JudgeStructDownFunction(ref m_CounterattackFunction_rid, PassiveResultsType.Result_Skill_Counterattack);
            // Sets iResurgence and m_DeadSkillCount only when a death-skill result exists;
            // otherwise they keep the values ReSetData left.
            m_DeadSkillFunction = JudgeStructDownFunction(ref iResurgence, ref m_DeadSkillCount, PassiveResultsType.Result_Dead_Skill);
        }

        /// <summary>
        /// Undoes init: resets the attack timer, removes the common, skill and passive trees, and
        /// unregisters the same 40 ids with a false flag.
        /// </summary>
        public override void uninit()
        {
            GetInitiativenessManager().SetAtkCurTime (0.0f);

            // uninit common skill
            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
            // uninit skill tree
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());
            for (int i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, false, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp(), null); // random skill datas
            }
        }

        public override void SetPause(bool iPause)
        {
            base.SetPause(iPause);
        }

        /// <summary>
        /// The base result is dropped; this unit always reports true.
        /// </summary>
        public override bool ShowVictory()
        {
            base.ShowVictory();
            return true;
        }

        public override void MoveAgent(Vector3 targetPosition, MoveType moveType)
        {
            base.MoveAgent(targetPosition, moveType);
        }

        // 摇屏回调
        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            // Animation-event handler for screen shake. A zero or negative intParameter stands for
            // a common attack and is ignored. Otherwise the skill is found by intParameter, or by
            // stringParameter parsed as an int; with neither in the skills map, the common
            // addition skill supplies the values. With int 7 missing and string "12" present,
            // skill 12 is used.
            int shake_nParam = nAnimationEvent.intParameter;
            if (shake_nParam <= 0)// 0:表示普攻 [1,999]没有技能，摇屏继续用默认0参
            {
                return;
            }

            // 摇屏统一用动作名 但是为了满足需求 动作名还同时设置了整数值 此处应用整数值[1,999]来识别技能据额对应普攻还是技能
            string shake_nParam_String = nAnimationEvent.stringParameter;

            bool iSkill = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(shake_nParam))
            {
                iSkill = true;
            }
            int shake_nParam_Parsed;
            int shake_nKey = shake_nParam;
            // The string is only tried when the int key failed; a string that isn't a valid int
            // leaves the common addition skill in use.
            if (!iSkill && int.TryParse(shake_nParam_String, out shake_nParam_Parsed) && GetInitiativenessManager().GetSkillsMap().ContainsKey(shake_nParam_Parsed))
            {
                iSkill = true;
                shake_nKey = shake_nParam_Parsed;
            }

            // The values are read from the skill that matched, by the int parameter or else by the
            // string parameter.
            float _shake = !iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._shake : GetInitiativenessManager().GetSkillsMapContainsKey(shake_nKey)._shake;
            float _delay_shakeTime = !iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : GetInitiativenessManager().GetSkillsMapContainsKey(shake_nKey)._delay_shakeTime;

            // Shakes only for a _shake of 1 or more and a leader value of at least 1; the original
            // intParameter is passed on, not the resolved key.
            if (_shake >= 1 && GetAttributeManager().GetLeader() >= 1)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(_shake, this, shake_nParam);
            }
        }

        /// <summary>
        /// Animation-event handler that shows a skill name. Unlike OnShakeCallBack, it resolves the
        /// skill only by intParameter, and any unknown id falls back to the common addition skill.
        /// </summary>
        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            int shake_nParam = nAnimationEvent.intParameter;
            if (shake_nParam <= 0)
            {
                return;
            }

            bool iSkill = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(shake_nParam))
            {
                iSkill = true;
            }

            string shake_nParam_String = nAnimationEvent.stringParameter;
            float cameLook = nAnimationEvent.floatParameter;

            // The event's floatParameter is passed through unchanged as the second argument.
            SetSkillName(!iSkill ? GetInitiativenessManager().GetCommonSkill_Addition() : GetInitiativenessManager().GetSkillsMap()[shake_nParam], cameLook);
        }

        // The landing hit's entry of the common skill; each queued hit applies only its own entry.
        private BattleSkillInfo m_curHitSkillInfo;

        /// <summary>
        /// Applies the landing hit's damage entry of the common skill to one target. Single and
        /// multiple-single scopes hit the unit directly. Every other scope does an area search,
        /// and the shared result dictionaries are cleared before each entry so no targets carry
        /// over from the last one.
        /// </summary>
        private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
        {
            // Without initiativeness data nothing is applied.
            if (!GetInitiativenessManager().IsInitiativenessExist())
            {
                return;
            }

            List<BattleSkillInfo> nBattleSkillInfoList = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for (int i = 0; i < nBattleSkillInfoList.Count; i++)
            {
                // When m_curHitSkillInfo is null every damage entry is applied; otherwise only the
                // entry queued with this hit passes.
                if (m_curHitSkillInfo != null && nBattleSkillInfoList[i] != m_curHitSkillInfo)
                {
                    continue;
                }
                // Single-target scopes damage the given unit directly, with no area search.
                if (nBattleSkillInfoList[i]._scope == (int)ScopeType.Single ||
                    nBattleSkillInfoList[i]._scope == (int)ScopeType.MultipleSingle)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, nBattleSkillInfoList[i], true, targetPosition, 0);
                }
                else
                {
                    // The dictionaries are shared with Logic_IE and the counterattack, so they are
                    // cleared before each area search.
                    _dictObj.Clear();
                    _dictTroop.Clear();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, nBattleSkillInfoList[i], this, ref _dictObj, ref _dictTroop, 0);
                }
            }
        }

        // 开始普通攻击
        public override bool PlayAttack(CUnit unit, bool iCase, int nSelect)
        {
            // Queues a common attack: each guard returns false and leaves the queue untouched. The
            // method returns false on every path, even after entries are queued, so its result
            // doesn't tell whether an attack started.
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

            // Both resets happen before the null check, so a call with a null unit still zeroes
            // the attack timer and the current skill id.
            GetInitiativenessManager().SetAtkCurTime (0.0f);
            GetInitiativenessManager().SetSkillIDCur(0);

            // With a null unit, nothing is queued and m_iAttack stays as it was.
            if (unit != null)
            {
                m_countDowm_Atk = 0;
                m_iAttack = true;

                // The logic delay shrinks with action speed: a _delay_logic of 0.6 at speed 1.5
                // gives 0.4 s. A speed of 0 gives an infinite delay.
                float skillActionSpeedF = GetAttributeManager().GetActionSpeed();
                float fDelay = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                fDelay /= skillActionSpeedF;

                List<BattleSkillInfo> nBattleSkillInfoList = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                for (int i = 0; i < nBattleSkillInfoList.Count; i++)
                {
                    BattleSkillInfo batteSkillInfo = nBattleSkillInfoList[i];

                    // One pooled Hiter per damage entry of the common skill; all share the same
                    // target, skill id and delay.
                    Hiter hiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();

                    hiter._hiter = unit;
                    hiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                    hiter._additionID = nSelect;

                    // Each entry gets its own id from the manager, which BreakInCommonAttack later
                    // matches against.
                    GetInitiativenessManager().UpdateHiterID (1);
                    hiter._hiterID = GetInitiativenessManager().GetHiterID();

                    hiter._iBreakin = false;
                    hiter.iAction = false;
                    // Only a plain attack (negative nSelect) waits the scaled delay; addition
                    // entries start at 0 and still take two ticks once at the head.
                    hiter._delayTime = nSelect < 0 ? fDelay : 0;
                    hiter._battleSkillInfo = batteSkillInfo;

                    m_hiterList.Add(hiter);
                }
            }

            return false;
        }

        /// <summary>
        /// Plays one of two attack animations through the base PlayAttack.
        /// </summary>
        public void PlayAttackRandom(CUnit unit, bool iCase, int nSelect, string action_1, string action_2)
        {
            // A leader value of 0 always gives action_1; otherwise action_1 is used when the
            // random index is 0 and action_2 in every other case.
            int nIndex = Util.Random(0,2);
            if (nIndex == 0 || GetAttributeManager().GetLeader() == 0)
            {
                base.PlayAttack(unit, iCase, nSelect, action_1);
            }
            else
            {
                base.PlayAttack(unit, iCase, nSelect, action_2);
            }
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

        // use skill
        public override bool UseSkill_Unit_Morale(CUnit nUnit, int value, int nCount)
        {
            // Maps value to a registered id. Positive values add directly, negative ones add
            // nCount plus the absolute value, and zero uses the base: value -2 with nCount 10
            // gives 50020012. The skill is always cast at this unit, not at nUnit, and true is
            // returned whatever the inner call returns.
            if (value > 0)
            {
                UseSkill_Unit_Morale(50020000 + value, this);
            }
            else if (value < 0)
            {
                // Math.Abs throws OverflowException for int.MinValue.
                UseSkill_Unit_Morale(50020000 + nCount + Math.Abs(value), this);
            }
            else
            {
                UseSkill_Unit_Morale(50020000, this);
            }

            return true;
        }
        /// <summary>
        /// Casts a registered skill straight from BattleSequenceSkillInfoDic, skipping the state
        /// and cooldown checks in UseSkill_Unit. An unknown id returns false; a known id of any
        /// type other than Initiative does nothing and returns true.
        /// </summary>
        public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit)
        {
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
            {
                return false;
            }

            SkillsType nSkillsType = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
            int _cd = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int _cdtype = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
            float _intervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
            List<BattleSkillInfo> nBattleSkillInfoList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
            float _delay_logic = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int _sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;

            List<float> _intervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;

            // The target position is read once, so a target that moves later is still hit where it
            // stood; nUnit must not be null.
            Vector3 targetPosition = nUnit.transform.position;

            if (nSkillsType == SkillsType.Initiative )
            {
                for (int i = 0; i < nBattleSkillInfoList.Count; i++)
                {
                    BattleSkillInfo nBattleSkillInfo = nBattleSkillInfoList[i];
                    // Per-entry delays come from _intervalTimeList when it covers every entry,
                    // otherwise from even steps. With an interval of 0.3, a delay of 0.2 and 3
                    // entries, hits start at 0.2, 0.5 and 0.8 s. These coroutines aren't tracked,
                    // so BreakInSkill doesn't stop them.
                    if (_intervalTimeList != null && _intervalTimeList.Count>0 && nBattleSkillInfoList.Count <= _intervalTimeList.Count)
                    {
                        base.StartCoroutine(UseSkill__Base_IE(nBattleSkillInfo, nUnit, targetPosition, _intervalTimeList[i] + _delay_logic, i, i <= _sEffectTime ? true : false));
                    }
                    else
                    {
                        base.StartCoroutine(UseSkill__Base_IE(nBattleSkillInfo, nUnit, targetPosition, i * _intervalTime + _delay_logic, i, i <= _sEffectTime ? true : false));
                    }
                }
            }

            return true;
        }
        /// <summary>
        /// Casts a skill from the unit's own skill map, or the common addition skill when _sid
        /// isn't in it. Guards return false; once past them the method returns true even when the
        /// cooldown blocks the cast.
        /// </summary>
        public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null)
        {
            if (GetAttributeManager().GetPause())
            {
                return false;
            }

            // If the map doesn't hold _sid, every value below is read from the common addition
            // skill, whatever _sid is.
            bool iSkill = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iSkill = true;
            }

            if (iSkill && !GetInitiativenessManager().GetSkillsMap()[_sid]._enable)
            {
                Debug.Log("Skill is Disenable<------------------------");
                return false;
            }

            // if in attacking or frozen , don't use skill when player controls
            if (Unmovable()&&!GetInitiativenessManager().ForceConjure(_sid))
            {
                return false;
            }

            // if skill is playing , don't use skill anymore
            if (iActionSkilling&&!GetInitiativenessManager().ForceConjure(_sid))
            {
                Debug.Log("Skill is playing<------------------------");
                return false;
            }

            // if hero is dead , don't use skill
            if (UnitIsDead())
            {
                Debug.Log("unit is dead<------------------------");
                return false;
            }

            // Each value is read separately from the same source that iSkill selects.
            SkillsType _utype = (SkillsType)(!iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._utype : GetInitiativenessManager().GetSkillsMap()[_sid]._utype);

            int _cd = !iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager().GetSkillsMap()[_sid]._cd;

            int _cdtype = !iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
            // A _cdtype of 6 is swapped for the skill id, so the cooldown slot is then looked up
            // by the skill's own id.
            if (_cdtype == 6)
            {
                _cdtype = _sid;
            }

            string _actionName = !iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;

            float _intervalTime = !iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;

            List<BattleSkillInfo> nBattleSkillInfoList = !iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;

            float _delay_logic = !iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;

            float _actionTime_1 = !iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
            float _actionTime_2 = !iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
            float _actionTime_3 = !iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;

            int _sEffectTime = !iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;

            string _immuneBufInfo = !iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            int _immuneBufInfoAction = !iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;

            List<float> _intervalTimeList = !iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;

            int _moveType = !iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;

            // A cast goes ahead only for _cdtype 0, which needs no slot, or for an existing slot
            // whose curTime is at or below 0; a nonzero type with no slot does nothing.
            if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_cdtype) || _cdtype == 0)
            {
                bool iContain = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_cdtype);
                CDStruct nCDStruct = null;
                if (iContain)
                {
                    nCDStruct = GetInitiativenessManager().GetSkillsCDMap()[_cdtype];
                }

                // A present slot with time left blocks the cast silently.
                if ((nCDStruct != null && nCDStruct.curTime <= 0) || _cdtype == 0)
                {
                    // A cast forced over a skill still playing stops that skill's coroutines first,
                    // so its end callback cannot clear iActionSkilling mid-cast. Otherwise the
                    // tracked coroutines are replaced without being stopped.
                    if (iActionSkilling)
                    {
                        for (int c = 0; c < m_skillHiteList.Count; c++)
                        {
                            StopCoroutine(m_skillHiteList[c]);
                        }
                    }
                    m_skillHiteList.Clear();

                    // 将技能拆开执行
                    if (_utype == SkillsType.Initiative_Addition)
                    {
                        // Addition-type timings are divided by action speed: an _actionTime_1 of
                        // 1.2 at speed 2 becomes 0.6.
                        float skillActionSpeedF = GetAttributeManager().GetActionSpeed();
                        _actionTime_1 /= GetAttributeManager().GetActionSpeed();
                        _actionTime_2 /= GetAttributeManager().GetActionSpeed();
                        _actionTime_3 /= GetAttributeManager().GetActionSpeed();
                        _delay_logic /= GetAttributeManager().GetActionSpeed();
                        _intervalTime /= GetAttributeManager().GetActionSpeed();
                    }

                    // The literal text "null" counts as no immunity, the same as a null reference.
                    if (_immuneBufInfo != null && !_immuneBufInfo.Equals("null"))
                    {
                        // Immunity starts at once when _immuneBufInfoAction is 1 or there is no
                        // wind-up time; otherwise the coroutine form waits _actionTime_1 and is
                        // tracked so BreakInSkill can stop it.
                        if (_immuneBufInfoAction == 1 || _actionTime_1 <= 0)
                        {
                            SetImmuneBuf(_immuneBufInfo, true, _actionTime_2, _sid);
                        }
                        else
                        {
                            Coroutine coroutine = base.StartCoroutine(SetImmuneBuf(_immuneBufInfo, true, _actionTime_1, _sid, _actionTime_2));
                            m_skillHiteList.Add(coroutine);
                        }
                    }

                    // Set before any animation so that, while it stays true, other casts are
                    // refused unless ForceConjure allows them.
                    iActionSkilling = true;

                    if (iAction)
                    {
                        GetInitiativenessManager().SetSkillIDCur(_sid);

                        if (_actionName != null && !_actionName.Equals("null"))
                        {
                            if (_utype == SkillsType.Initiative_Addition)
                            {
                                // For addition skills the animation length becomes the common
                                // attack cooldown in seconds, replacing the speed-scaled value:
                                // 800 ms gives 0.8 s.
                                _actionTime_1 = (GetInitiativenessManager().GetCommonAtkCD()) * 1.0f / 1000;// 附体攻击
                            }
                            GetStatusManager().ChangeAnimation(_actionName, _actionTime_1);

                            // With _moveType 3 no end callback is started, so iActionSkilling
                            // stays true until BreakInSkill, Common_Attack_Callback or a coroutine
                            // that finds the unit dead clears it.
                            if (_moveType != 3)
                            {
                                if (_utype == SkillsType.Initiative || _utype == SkillsType.Summon_Skill || _utype == SkillsType.forcibly)
                                {
                                    // The callback waits through both action phases, then returns
                                    // the unit to idle and clears iActionSkilling.
                                    Coroutine coroutine = base.StartCoroutine(UseSkill_Unit_Callback_Action(_actionName, _actionTime_1 + _actionTime_2, _sid));
                                    m_skillHiteList.Add(coroutine);
                                }
                            }
                        }
                        else if (_moveType == 0 && (_utype == SkillsType.Initiative || _utype == SkillsType.Summon_Skill || _utype == SkillsType.forcibly))
                        {
                            // No animation to wait for, so the busy flag is dropped at once and
                            // another skill may start.
                            iActionSkilling = false;
                        }
                    }
                    else
                    {
                        // Without an action the flag is cleared at once, and the current skill id
                        // is not set.
                        iActionSkilling = false;
                    }

                    // nUnit must not be null here, since its transform is read.
                    Vector3 targetPosition = nUnit.transform.position;

                    if (_utype == SkillsType.Initiative_Addition)
                    {
                        // 附体技能不应该执行到这里
                    }
                    else
                    {
                        // _skillTime is raised to at least entries × interval and never lowered: 4
                        // entries at 0.25 s give 1.0 s, and a longer remaining time is kept.
                        float skillLifeTime = nBattleSkillInfoList.Count * _intervalTime;
                        _skillTime = _skillTime > skillLifeTime ? _skillTime : skillLifeTime;

                        for (int i = 0; i < nBattleSkillInfoList.Count; i++)
                        {
                            BattleSkillInfo nBattleSkillInfo = nBattleSkillInfoList[i];
                            // Same delay rule as UseSkill_Unit_Morale, but each coroutine is
                            // tracked so BreakInSkill can stop it.
                            if (_intervalTimeList != null && _intervalTimeList.Count > 0 && nBattleSkillInfoList.Count <= _intervalTimeList.Count)
                            {
                                Coroutine coroutine = base.StartCoroutine(UseSkill__Base_IE(nBattleSkillInfo, nUnit, targetPosition, _intervalTimeList[i] + _delay_logic, i, i <= _sEffectTime ? true : false));
                                m_skillHiteList.Add(coroutine);
                            }
                            else
                            {
                                Coroutine coroutine = base.StartCoroutine(UseSkill__Base_IE(nBattleSkillInfo, nUnit, targetPosition, i * _intervalTime + _delay_logic, i, i <= _sEffectTime ? true : false));
                                m_skillHiteList.Add(coroutine);
                            }
                        }
                    }

                    // update cdInfo and use state
                    Dictionary<int, BattleSequenceSkillInfo> nSkillsMap = GetInitiativenessManager().GetSkillsMap();
                    // The attack flag and timer go in by ref, so the skill logic can change the
                    // common attack state as part of the cast.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(
                        iSkill,
                        ref nSkillsMap,
                        _sid,
                        ref m_iAttack,
                        ref m_countDowm_Atk,
                        this);

                    // if skill is strengthened , update...
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(iSkill, ref nSkillsMap, _sid, this);

                    GetInitiativenessManager().Update_Unit_CD_Time_Cur (_sid, 0, 0);
                }
            }

            return true;
        }

        public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos)
        {
            return true;
        }

        //*** 对外接口 can be called by other units***//
        public override bool Common_Atk_Callback(int id, GameObject target)
        {
            // The id and target are not used; this only returns a living unit to idle while the
            // fight is running, honouring the skip setting.
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(GetAttributeManager().GetSkip());
            }

            return true;
        }

        /// <summary>
        /// Whatever the base sets, _enable always ends up true, and so does the return value.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
        {
            base.Update_Unit_Skill_Passiveness_Status(ref results);

            bool enable = false;
            enable = true;
            results._enable = enable;

            return enable;
        }

        //Passiveness
        public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, ulong key, PassiveResults result, bool operation, bool isShowEffect)
        {
            // Without a flag store nothing is marked and false is returned.
            if (!GetPassivenessManager().IsPassivenessFlagExist())
            {
                return false;
            }

            // The override above forces _enable to true, so adding depends only on operation and
            // whether the key is already present.
            Update_Unit_Skill_Passiveness_Status(ref result);

            // Adding a key already present returns false without applying the passive again, and
            // so does removing an absent key.
            if (operation && !GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key) && result._enable)
            {
                GetPassivenessManager().GetpassivenessFlagDic().Add(key, result._rid);

                GetPassivenessManager().UpdateOneSkill_By_Passiveness (key, result, true);
                GetPassivenessManager().SetPassiveness(key, result, true);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, true, isShowEffect);

                return true;
            }
            else if (!operation && GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key))
            {
                // Removal reverses the three updates in the same order as adding, and returns the
                // Remove result.
                bool flag = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);

                GetPassivenessManager().UpdateOneSkill_By_Passiveness (key, result, false);
                GetPassivenessManager().SetPassiveness(key, result, false);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false, isShowEffect);

                return flag;
            }

            return false;
        }

        public override bool UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo, CUnit m_target, Vector3 m_targetPos, int nIndex)
        {
            return true;
        }

        public override void PlayHit()
        {
            base.PlayHit();
        }

        public override void StopAction(string message, bool isCompel = false)
        {
            // A paused unit ignores stop requests.
            if (GetAttributeManager().GetPause())
            {
                return;
            }

            base.StopAction(message, isCompel);
        }

		/// <summary>
		/// While paused, neither the death skill nor the base death handling runs.
		/// </summary>
		public override void UnitDead()
		{
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            // Consumes one death-skill use and casts with this unit as the victim: a count of 1
            // casts on the first death and is 0 afterwards.
            if (iResurgence && m_DeadSkillCount>0)
            {
                --m_DeadSkillCount;

                UpdateSenderStatus(this);
            }
			// Base death handling runs after the death skill coroutines have been started.
			base.UnitDead();
		}

		/// <summary>
		/// Empty override; UpdateExt reaches the base version through base.UpdateFightInfo.
		/// </summary>
		public override void UpdateFightInfo()
        {
        }

        /// <summary>
        /// Visits every countdown result of every type. Each is handed to
        /// Update_Unit_Skill_PassivenessDetail, which returns true and changes nothing; false is
        /// returned only when no countdown store exists.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness()
        {
            if (!GetPassivenessManager().IsPassivitySkillCountDownExist())
            {
                return false;
            }

            Dictionary<PassiveResultsType, Dictionary<ulong, PassiveResults>>.Enumerator enumerator = GetPassivenessManager().GetPassivitySkillCountDownDic().GetEnumerator();
            while (enumerator.MoveNext())
            {
                Dictionary<ulong, PassiveResults> nDicValue = enumerator.Current.Value;
                Dictionary<ulong, PassiveResults>.Enumerator enumerator_ = nDicValue.GetEnumerator();
                while (enumerator_.MoveNext())
                {
                    Update_Unit_Skill_PassivenessDetail(enumerator_.Current.Value);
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
            bool iDead = base.UnitIsDead();

            return iDead;
        }

        // 范围内搜寻Object并塞到Dic里
        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {
            // Searches the battle grid around this unit's x and z, ignoring height; the ref
            // parameter shadows the _dictObj field, so results go into whatever dictionary the
            // caller passes.
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(transform.position.x, transform.position.z, radius, ref _dictObj);
        }

        /// <summary>
        /// End-of-action callback for UseSkill_Unit; the delay in seconds is converted to a count
        /// of fixed updates by Yielders.
        /// </summary>
        private IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay, int sid)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            // Idle is played only if the skill is still marked as running, so a BreakInSkill or a
            // forced recast that cleared the flag isn't overridden.
            if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }
            // The flag is cleared even when the unit is dead or the fight is over.
            iActionSkilling = false;
        }

        // 使用技能 延迟一定时间后 执行逻辑
        private IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay, int nIndex, bool iPlayEffect)
        {
            // Waits the entry's delay in fixed updates, then starts the entry's logic unless it
            // can't apply.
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
            // Single-target scopes need a target; area scopes still run with a null unit.
            if (_scope == ScopeType.Single || _scope == ScopeType.MultipleSingle)
            {
                if (unit == null)
                {
                    iContinue = false;
                }
            }

            // A dead caster also resets skill state here, which can end a skill early.
            if (UnitIsDead())
            {
                iContinue = false;
                iActionSkilling = false;
                _skillTime = 0;
            }

            if (iContinue)
            {
                switch (_trajectory)
                {
                    case Trajectory.Common:
                        {
                            // Logic_IE waits the take-hand plus hit-hand delay, e.g. 0.1 + 0.2 =
                            // 0.3 s, and runs as a non-common hit; it isn't tracked in
                            // m_skillHiteList.
                            StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex));
                        }
                        break;
                    case Trajectory.Bullet:
                        {
                        }
                        break;
                    case Trajectory.Link:
                        {
                        }
                        break;
                    case Trajectory.Disperse:
                        {
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Runs one damage entry through the battlefield skill logic after a delay counted in fixed
        /// updates.
        /// </summary>
        private IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            // A null target or missing skill logic skips the entry without any notice.
            if (unit != null && m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
            }
        }

        /// <summary>
        /// Rolls the counterattack passive against a victim from the other camp. A victim still on
        /// cooldown is skipped before the base runs. The cooldown is set only after the delayed
        /// cast in UseCounteraSkill, so calls for the same victim before then still pass this
        /// check.
        /// </summary>
        public override void UpdateCounterattack(CUnit victim)
        {
            CUnit sender = this;

            if (victim.GetAttributeManager().GetCamp() == sender.GetAttributeManager().GetCamp())
            {
                return;
            }

            if (m_CounterAttackCdDic == null)
            {
                m_CounterAttackCdDic = new Dictionary<uint, float>();
            }

            // A victim counts as on cooldown only while its remaining time is above 0.
            if (m_CounterAttackCdDic.ContainsKey(victim.GetAttributeManager().GetUID()) && m_CounterAttackCdDic[victim.GetAttributeManager().GetUID()] > 0)
            {
                return;
            }

            base.UpdateCounterattack(victim);

            // Looks up the passive found at init; with no counterattack passive the id is 0, and a
            // null result ends the roll.
            BattleSequenceSkillInfo_Pas nos = (GetPassivenessManager().PassivityContainsKey(m_CounterattackFunction));
            if (nos == null)
            {
                return;
            }
            for (int i = 0; i < nos._passiveResultsList.Count; i++)
            {
                PassiveResults pints = nos._passiveResultsList[i];
                // Only the result matched at init is rolled, once per matching result in the list.
                if (pints._rid == m_CounterattackFunction_rid)
                {
                    float probability = pints._uidExtData._probability;
                    float randomN = UnityEngine.Random.value;
                    // Random.value lies between 0 and 1 inclusive, so a probability of 0.25 fires
                    // about one time in four and 0 never fires.
                    if (randomN < probability)
                    {
                        StartCoroutine(UseCounteraSkill(victim, pints._uidExtData, 0.01f));
                    }
                }
            }
        }

        /// <summary>
        /// Casts the counterattack entry at the victim after a short wait, then starts that
        /// victim's cooldown.
        /// </summary>
        private IEnumerator UseCounteraSkill(CUnit victim, BattleSkillInfo battleSkillInfo, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                // The victim's position is read after the wait, so the cast follows where it has
                // moved.
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(victim, victim.transform.position, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop, 0);

                // The cooldown starts only if the cast ran; a missing skill logic leaves the
                // victim off cooldown.
                if (m_CounterAttackCdDic.ContainsKey(victim.GetAttributeManager().GetUID()))
                {
                    m_CounterAttackCdDic[victim.GetAttributeManager().GetUID()] = m_CounterAttackCD;
                }
                else
                {
                    m_CounterAttackCdDic.Add(victim.GetAttributeManager().GetUID(), m_CounterAttackCD);
                }
            }
        }

        /// <summary>
        /// Lowers each victim's counterattack cooldown by the step; entries are never removed and
        /// stay at or slightly below 0.
        /// </summary>
        private void UpdateCounterAttackCD()
        {
            if (m_CounterAttackCdDic != null && m_CounterAttackCdDic.Count > 0 && m_CounterAttackCdDicKey != null)
            {
                // Keys are copied first because setting a value through the indexer while
                // enumerating Keys would throw InvalidOperationException.
                m_CounterAttackCdDicKey.Clear();
                m_CounterAttackCdDicKey.AddRange(m_CounterAttackCdDic.Keys);
                foreach (uint uid in m_CounterAttackCdDicKey)
                {
                    // With a 3 s cooldown and a 0.02 s step, a victim can be counterattacked again
                    // after about 150 ticks.
                    if (m_CounterAttackCdDic.ContainsKey(uid) && m_CounterAttackCdDic[uid] > 0)
                    {
                        m_CounterAttackCdDic[uid] -= Time.deltaTime;
                    }
                }
            }
        }

        /// <summary>
        /// Finds the passive carrying a result of the given type and returns its psid, or 0 when
        /// none matches; on no match function_rid and m_CounterAttackCD are left unchanged.
        /// </summary>
        public int JudgeStructDownFunction(ref int function_rid, PassiveResultsType nPassiveResultsType)
        {
            int funcID = 0;
            if (!GetPassivenessManager().IsPassivityExist())
            {
                return 0;
            }

            foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> skillInfo in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas psInfo = skillInfo.Value;
                if (psInfo._passiveResultsList != null && psInfo._passiveResultsList.Count > 0)
                {
                    for (int i = 0; i < psInfo._passiveResultsList.Count; i++)
                    {
                        PassiveResults result = psInfo._passiveResultsList[i];
                        // A match also overwrites m_CounterAttackCD, whatever type was asked for.
                        if (result._prType == (int)nPassiveResultsType)
                        {
                            funcID = psInfo._psid;
                            function_rid = result._rid;
                            m_CounterAttackCD = result._pskillCD;

                            // set AOE
                            if (result._effectMode_Opp != null && result._effectMode_Opp != string.Empty)
                            {
                                bool iSkip = GetAttributeManager().GetSkip();
                                GetEffectManager().onEffectLinkRotation(result._effectMode_Opp, 999, 1, iSkip);
                            }
                            // The break only ends the scan of this passive's results; later
                            // passives keep being scanned, so the last match in enumeration order
                            // wins.
                            break;
                        }
                    }
                }
            }

            return funcID;
        }

        /// <summary>
        /// Records every matching result's rid, so the list order follows the enumeration order.
        /// UpdateSenderStatus casts the results whose rid is in this list. A match sets a single
        /// use, and repeated matches do not add extra uses.
        /// </summary>
        public int JudgeStructDownFunction(ref bool resurgence, ref int useCount, PassiveResultsType nPassiveResultsType)
        {
            // Returns the psid of the last passive with a matching result, or 0 when there is
            // none.
            int funcID = 0;
            if (!GetPassivenessManager().IsPassivityExist())
            {
                return 0;
            }

            foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> skillInfo in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas psInfo = skillInfo.Value;
                if (psInfo._passiveResultsList != null && psInfo._passiveResultsList.Count > 0)
                {
                    for (int i = 0; i < psInfo._passiveResultsList.Count; i++)
                    {
                        PassiveResults result = psInfo._passiveResultsList[i];

                        // Rids from every matching passive are appended, but UpdateSenderStatus
                        // only reads results from the passive whose psid is returned.
                        if (result._prType == (int)nPassiveResultsType)
                        {
                            funcID = psInfo._psid;
                            m_DeadSkillFunction_rid.Add(result._rid);
                            resurgence = true;
                            useCount = 1;
                        }
                    }
                }
            }

            return funcID;
        }

        /// <summary>
        /// Casts the death skills, with the base status update running first.
        /// </summary>
        public override void UpdateSenderStatus(CUnit victim)
        {
            CUnit sender = this;

            base.UpdateSenderStatus(victim);

            // Looks up the death-skill passive chosen at init.
            BattleSequenceSkillInfo_Pas nos = (GetPassivenessManager().PassivityContainsKey(m_DeadSkillFunction));
            if (nos == null)
            {
                return;
            }
            // Results whose rid is among the stored rids cast, and no others.
            // Each casts with its configured lifetime.
            for (int i = 0; i < nos._passiveResultsList.Count; i++)
            {
                PassiveResults pints = nos._passiveResultsList[i];
                if (m_DeadSkillFunction_rid.Contains(pints._rid))
                {
                    StartCoroutine(UnitDeadSkill(victim, pints._uidExtData, pints._delayTime, 0f));
                }
            }
        }

        /// <summary>
        /// Summons the death skill at the victim after the delay, giving the summon lifeTime, and
        /// then clears iResurgence.
        /// </summary>
        private IEnumerator UnitDeadSkill(CUnit victim, BattleSkillInfo battleSkillInfo, float lifeTime, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            // If the skill logic is missing nothing is summoned and iResurgence stays set.
            if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                bool iSkip = GetAttributeManager().GetSkip();
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this, battleSkillInfo, victim, victim.transform.position, lifeTime, iSkip);
                // Cleared after the first cast, so later deaths skip the death skill even if a use
                // were somehow left.
                iResurgence = false;
            }
        }
    }
}
