/*
 * Runs one battle unit's fighting loop: queued common-attack hits, timed active-skill casts,
 * break-ins that cancel them, and a passive that reacts to HP changes. PlayAttack queues one
 * pooled Hiter per common-skill entry, and each FixedUpdate counts those hits down in
 * Attack_IE_Update, starts the attack animation, then lands the head hit through AttackCallBack_IE
 * or the common addition skill. UseSkill_Unit checks the cast, plays its action and starts one
 * delayed coroutine per skill entry and target, keeping the handles in m_skillHiteList so
 * BreakInSkill, UseCooperateSkill or a forced recast can stop them. iActionSkilling is the shared
 * busy flag: casts set it, and end coroutines and break-ins clear it. Awake must run before init,
 * because init calls ReSetData, which clears collections that only Awake creates.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

namespace LuaFramework {
    public partial class CTauren : CUnit {
        /// <summary>
        /// Only forwards the id. Per-battle state is created in Awake and reset in init.
        /// </summary>
        public CTauren(uint id) : base(id) {
        }

        /// <summary>
        /// Creates every collection the unit uses and zeroes the attack and cast state.
        /// mCurSkillSelectTroop is only created when absent, so an existing instance is kept.
        /// </summary>
        public override void Awake() {
            base.Awake();
            // Scratch maps passed by ref into the skill logic to collect affected units and
            // troops. They are shared by every hit and skill this unit resolves.
            _dictObj = new Dictionary<uint, CUnit>();
            _dictTroop = new Dictionary<uint, CTroop>();
            // Pending common-attack hits in creation order. Attack_IE_Update resolves only the
            // head of the list.
            m_hiterList = new List<Hiter>();
            // Coroutine handles of the current cast. Break-ins and forced recasts stop and clear
            // them.
            m_skillHiteList = new List<Coroutine>();
            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0;
            m_iAttack = false;
            // psid of the HP-reduce-listen passive found in init. A value of 0 means none was
            // found, and HpChangeCallback then looks up psid 0.
            m_PSkillAddATKFunction = 0;
            m_PSkillAddATKFunctionRidDic = new Dictionary<int, int>();
            m_PSkillAddATKValue = 0;
            if (mCurSkillSelectTroop == null) {
                mCurSkillSelectTroop = new Dictionary<uint, CTroop>();
            }
            m_CooperateDic=new Dictionary<uint, CUnit>();
        }

        /// <summary>
        /// Clears collections instead of reallocating them. m_CooperateDic is cleared without a
        /// null check, so Awake must already have run.
        /// </summary>
        void ReSetData() {
            _dictObj.Clear();
            _dictTroop.Clear();
            m_hiterList.Clear();
            m_skillHiteList.Clear();
            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0;
            m_iAttack = false;
            m_PSkillAddATKFunction = 0;
            m_PSkillAddATKValue = 0;
            // Null-checked because JudgeStructDownFunction takes this map by ref and may create
            // it.
            if (m_PSkillAddATKFunctionRidDic == null) {
                m_PSkillAddATKFunctionRidDic = new Dictionary<int, int>();
            }
            else {
                m_PSkillAddATKFunctionRidDic.Clear();
            }
            if (mCurSkillSelectTroop == null) {
                mCurSkillSelectTroop = new Dictionary<uint, CTroop>();
            }
            else {
                mCurSkillSelectTroop.Clear();
            }
            m_CooperateDic.Clear();
        }

        /// <summary>
        /// Does nothing here. Skill resources are released in uninit instead.
        /// </summary>
        public override void OnDestroy() {

        }

        /// <summary>
        /// After base.Start, resets the attack and cast flags and empties the hit, coroutine and
        /// cooperate lists. Unlike ReSetData, it leaves the scratch maps, the troop-selection map
        /// and the passive rid map untouched.
        /// </summary>
        public override void Start() {
            base.Start();
            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0;
            m_iAttack = false;
            m_hiterList.Clear();
            m_skillHiteList.Clear();
            m_CooperateDic.Clear();
        }

        /// <summary>
        /// Does nothing while paused or unless the battle is ready, started and not over. The
        /// unit's own fight-info update runs first, then the base one. The base call is explicit
        /// because this class overrides UpdateFightInfo with an empty body.
        /// </summary>
        public override void UpdateExt() {
            if (GetAttributeManager().GetPause()) {
                return;
            }
            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_battleManager.GetBattlefieldLodgic().OverFight) {
                return;
            }
            UpdateFightInfoExt();
            base.UpdateFightInfo();
            base.UpdateExt();
        }

        /// <summary>
        /// Empty override, so nothing happens here for this unit.
        /// </summary>
        public override void TakeBackHand() {

        }

        /// <summary>
        /// Runs every fixed tick. All pending hits count down together, clamped at zero, but only
        /// the head is acted on. The head goes through two phases: the first tick with iAction
        /// false starts the animation, and a later tick with iAction true and zero delay lands it.
        /// Example: a 0.5 s delay with a 0.02 s step plays the animation on tick 1 and lands on
        /// tick 25. An addition hit with delay 0 starts on tick 1 and lands on tick 2.
        /// </summary>
        private void Attack_IE_Update() {
            if (m_hiterList == null || m_hiterList.Count <= 0 || UnitIsDead()) {
                return;
            }
            for (var i = 0; i < m_hiterList.Count; i++) {
                var hit = m_hiterList[i];
                // Called from FixedUpdate, where Unity's Time.deltaTime returns the fixed
                // timestep.
                hit._delayTime -= Time.deltaTime;
                hit._delayTime = ((hit._delayTime > 0) ? hit._delayTime : 0);
            }
            // Only one hit resolves per tick, so two hits that fall due together land on
            // consecutive ticks.
            var _Hiter = m_hiterList[0];
            if (_Hiter._delayTime <= 0) {
                if (_Hiter.iAction) {
                    if (!_Hiter._iBreakin) {
                        // A negative _additionID marks a plain common attack (nSelect < 0 in
                        // PlayAttack). A non-negative one casts the common addition skill, with
                        // the id passed as the selection.
                        if (_Hiter._additionID < 0) {
                            // Set so that AttackCallBack_IE applies only the skill entry this hit
                            // was created for.
                            m_curHitSkillInfo = _Hiter._battleSkillInfo;
                            AttackCallBack_IE(ref _Hiter._hiter, _Hiter._hiter.gameObject.transform.position);
                        }
                        else {
                            int sid = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                            UseSkill_Unit(sid, _Hiter._hiter, _Hiter._additionID);
                        }
                    }
                    else {
                        // A broken-in hit deals nothing and also ends the common-attack cooldown
                        // wait, so Common_Attack_Callback will not later switch to idle for it.
                        m_iAttack = false;
                        m_countDowm_Atk = 0;
                    }
                    // The hit goes back to the pool before it leaves the list. It must not be
                    // touched after this.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref _Hiter);
                    m_hiterList.Remove(_Hiter);
                }
                else {
                    // The delay reached zero before the animation started, for example a
                    // zero-delay addition hit. The animation starts now and the hit lands on the
                    // next tick.
                    _Hiter.iAction = true;

                    if (_Hiter._additionID < 0 && !_Hiter._iBreakin) {
                        PlayAttackRandom(_Hiter._hiter, true, _Hiter._additionID, "Attack", "Attack_1");
                    }
                }
            }
            else {
                // First tick for a delayed head hit: start its animation once while the delay
                // keeps counting down.
                if (_Hiter.iAction == false) {
                    _Hiter.iAction = true;
                    if (_Hiter._additionID < 0 && !_Hiter._iBreakin) {
                        PlayAttackRandom(_Hiter._hiter, true, _Hiter._additionID, "Attack", "Attack_1");
                    }
                }
            }
        }

        /// <summary>
        /// Counts seconds while m_iAttack is set and compares them with the common-attack CD, which
        /// is in milliseconds. Example: with an 800 ms CD and 0.02 s ticks, about 40 ticks pass
        /// before the unit is freed and sent back to idle.
        /// </summary>
        public void Common_Attack_Callback() {
            if (m_iAttack) {
                m_countDowm_Atk += Time.deltaTime;
                int nAtkGap = GetInitiativenessManager().GetCommonAtkCD();
                if (m_countDowm_Atk * 1000.0f >= nAtkGap) {
                    m_iAttack = false;
                    m_countDowm_Atk = 0;
                    iActionSkilling = false;
                    // Common_Atk_Callback in this class only plays the fight idle, unless the unit
                    // is dead or the battle is over.
                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, this.gameObject);
                }
            }
        }

        /// <summary>
        /// Does nothing when paused or not compelled. The idle pose plays even when no hit is
        /// queued. Only the hit whose id matches the id most recently issued in PlayAttack is
        /// marked, so earlier queued hits still land.
        /// </summary>
        public override void BreakInCommonAttack(string message, bool isCompel) {
            if (GetAttributeManager().GetPause()) {
                return;
            }
            if (!isCompel) {
                return;
            }
            if (!UnitIsDead()) {
                if (!m_battleManager.GetBattlefieldLodgic().OverFight) {
                    GetStatusManager().PlayFightIdle(true);
                }
            }

            if (m_hiterList == null || m_hiterList.Count <= 0) {
                return;
            }
            // GetHiterID returns the counter after PlayAttack's last UpdateHiterID call, which
            // belongs to the newest hit.
            int hiterID = GetInitiativenessManager().GetHiterID();
            for (int i = 0; i < m_hiterList.Count; i++) {
                if (hiterID == m_hiterList[i]._hiterID) {
                    m_hiterList[i]._iBreakin = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Does nothing when paused or not compelled. Stops only the coroutines recorded in
        /// m_skillHiteList, so coroutines started without storing the handle keep running. These
        /// include the Logic_IE calls nested inside a hit, morale casts, and UseSkill_Unit_Useing
        /// casts.
        /// </summary>
        public override void BreakInSkill(string message, bool isCompel) {
            if (GetAttributeManager().GetPause()) {
                return;
            }
            if (!isCompel) {
                return;
            }
            if (m_skillHiteList != null && m_skillHiteList.Count > 0) {
                for (int index = 0; index < m_skillHiteList.Count; index++) {
                    var _coroutine = m_skillHiteList[index];
                    StopCoroutine(_coroutine);
                }
                m_skillHiteList.Clear();
            }

            if (!UnitIsDead()) {
                if (!m_battleManager.GetBattlefieldLodgic().OverFight) {
                    GetStatusManager().PlayFightIdle(true);
                }
            }
            iActionSkilling = false;
            _skillTime = 0;
            // Resetting the current skill id makes a later UnitDeadCallback stop early in
            // BreakInCooperateSkill, because the id is then 0.
            GetInitiativenessManager().SetSkillIDCur(0);
        }

        void UpdateSkillCD() {
            GetInitiativenessManager().UpdateSkillCD();
        }

        /// <summary>
        /// Same pause and battle-phase gate as UpdateExt. The per-tick order is: base update, skill
        /// timer, attack timer, pending hits, common-attack cooldown, skill cooldowns.
        /// </summary>
        public override void FixedUpdate() {
            if (GetAttributeManager().GetPause()) {
                return;
            }
            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_battleManager.GetBattlefieldLodgic().OverFight) {
                return;
            }
            base.FixedUpdate();
            // Snaps to 0 once the value is at or below 1e-6. The value can be negative for one
            // tick: 0.01 minus a 0.02 step gives -0.01, and the next tick sets it to 0.
            _skillTime = (_skillTime <= 0.000001f) ? 0 : (_skillTime - Time.deltaTime);

            GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);

            Attack_IE_Update();
            Common_Attack_Callback();

            UpdateSkillCD();
        }

        /// <summary>
        /// ReSetData runs right after base.init so a reused unit starts clean. The passive tree is
        /// built before the common and active skill trees. Then the 40 skill resource sets are
        /// loaded, the AI is created from the script name, and the HP-listen passive is located.
        /// </summary>
        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info) {
            base.init(tid, id, name, mid, script, gameMgr, info);
            ReSetData();
            m_battleManager = gameMgr;
            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());

            for (int i = 0; i < 40; i++) {
                // Loads the ids 50020000 through 50020039, the same range UseSkill_Unit_Morale
                // builds its skill ids from.
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }

            AI = HeroAIFactory.Inst.CreateAI(this, script);

            // Fills the rid map with every matching passive result. The returned psid is the one
            // HpChangeCallback later looks up.
            m_PSkillAddATKFunction = JudgeStructDownFunction(ref m_PSkillAddATKFunctionRidDic, PassiveResultsType.Result_HpReduceListen);
        }

        public override void uninit() {
            // Undoes init: clears the attack timer, tears down the skill and passive trees, then
            // releases the same 40 resource ids by passing false.
            GetInitiativenessManager().SetAtkCurTime(0);
            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());
            //uninit物件移除场景时,全部释放技能资源
            for (int i = 0; i < 40; i++) {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, false, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }
        }

        public override void SetPause(bool iPause) {
            base.SetPause(iPause);
        }

        /// <summary>
        /// Reports true whatever the base call returns.
        /// </summary>
        public override bool ShowVictory() {
            base.ShowVictory();
            return true;
        }

        public override void MoveAgent(Vector3 targetPosition, MoveType moveType) {
            base.MoveAgent(targetPosition, moveType);
        }

        /// <summary>
        /// Animation-event handler. intParameter carries the skill id, and events with ids of 0 or
        /// below, or ids not in this unit's skills map, are ignored.
        /// </summary>
        public void OnShakeCallBack(AnimationEvent nAnimationEvent) {
            int nSkill = nAnimationEvent.intParameter;
            if (nSkill <= 0) {
                return;
            }
            string nStrName = nAnimationEvent.stringParameter;
            bool iExist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(nSkill)) {
                iExist = true;
            }

            if (!iExist) {
                return;
            }
            float shake = !iExist ? GetInitiativenessManager().GetCommonSkill_Addition()._shake : GetInitiativenessManager().GetSkillsMapContainsKey(nSkill)._shake;
            float delay_shakeTime = !iExist ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : GetInitiativenessManager().GetSkillsMapContainsKey(nSkill)._delay_shakeTime;
            // Only skills whose shake value is at least 1, cast by a unit whose leader value is at
            // least 1, trigger a shake.
            if (shake >= 1.000f && GetAttributeManager().GetLeader() >= 1) {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(shake, this, nSkill);
            }
        }

        /// <summary>
        /// Animation-event handler. intParameter is the skill id and floatParameter the time handed
        /// to SetSkillName. Ids not in the skills map fall back to the common addition skill's
        /// data.
        /// </summary>
        public void OnSkillName(AnimationEvent nAnimationEvent) {
            //技能氛围氛围
            int nSkillID = nAnimationEvent.intParameter;
            if (nSkillID <= 0) {
                return;
            }
            bool iExist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(nSkillID)) {
                iExist = true;
            }
            string nStrName = nAnimationEvent.stringParameter;
            float time = nAnimationEvent.floatParameter;
            SetSkillName(!iExist ? GetInitiativenessManager().GetCommonSkill_Addition() : GetInitiativenessManager().GetSkillsMap()[nSkillID], time);
        }

        /// <summary>
        /// The entry the landing hit was built for, set in Attack_IE_Update just before
        /// AttackCallBack_IE. A null value means every common-skill entry is applied.
        /// </summary>
        private BattleSkillInfo m_curHitSkillInfo;

        /// <summary>
        /// Applies the landing hit's common-skill entry to the target. Single-target entries go
        /// straight to damage; the rest run area logic with the scratch dictionaries cleared first.
        /// </summary>
        void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition) {
            // Nothing is applied if the initiativeness data is absent.
            if (!GetInitiativenessManager().IsInitiativenessExist()) {
                return;
            }
            List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for (int count = 0; count < battleSkillInfoVec.Count; count++) {
                // Skips every entry except the one tied to the current hit.
                if (m_curHitSkillInfo != null && battleSkillInfoVec[count] != m_curHitSkillInfo) {
                    continue;
                }
                if (battleSkillInfoVec[count]._scope == (int) ScopeType.Single || battleSkillInfoVec[count]._scope == (int) ScopeType.MultipleSingle) {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, battleSkillInfoVec[count], true, targetPosition, 0);
                }
                else {
                    // Cleared before each area entry so units gathered by an earlier entry do not
                    // carry over.
                    _dictObj.Clear();
                    _dictTroop.Clear();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, battleSkillInfoVec[count], this, ref _dictObj, ref _dictTroop, 0);
                }
            }
        }

        /// <summary>
        /// Refuses when paused, dead, unmovable, mid-skill or when iCase is false. It returns true
        /// once these checks pass, even with a null unit. In that case no hit is queued and no
        /// cooldown wait starts, but the attack timer and current skill id are still reset.
        /// </summary>
        public override bool PlayAttack(CUnit unit, bool iCase, int nSelect) {
            if (GetAttributeManager().GetPause()) {
                return false;
            }
            if (UnitIsDead()) {
                return false;
            }
            if (Unmovable()) {
                return false;
            }
            if (iActionSkilling) {
                return false;
            }
            if (!iCase) {
                return false;
            }

            // Done before the null check, so even a targetless call clears the attack timer and
            // the current skill id.
            GetInitiativenessManager().SetAtkCurTime(0);
            GetInitiativenessManager().SetSkillIDCur(0);
            if (unit != null) {
                m_countDowm_Atk = 0;
                m_iAttack = true;
                float speed = GetAttributeManager().GetActionSpeed();
                float delay_logic = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                // The delay shrinks with action speed. Example: a 0.6 s delay_logic at speed 1.5
                // becomes 0.4 s.
                delay_logic /= speed;
                List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                for (int count = 0; count < battleSkillInfoVec.Count; count++) {
                    BattleSkillInfo _battleSkill = battleSkillInfoVec[count];
                    Hiter _hiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                    _hiter._hiter = unit;
                    _hiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                    _hiter._additionID = nSelect;
                    
                    // The counter is bumped once per entry, so each hit gets its own id, and the
                    // last one equals GetHiterID for later break-ins.
                    GetInitiativenessManager().UpdateHiterID(1);
                    _hiter._hiterID = GetInitiativenessManager().GetHiterID();
                    _hiter._iBreakin = false;
                    _hiter.iAction = false;
                    // Addition hits (nSelect >= 0) are due at once. Plain attacks wait the
                    // speed-scaled delay.
                    _hiter._delayTime = ((nSelect < 0) ? delay_logic : 0);
                    _hiter._battleSkillInfo = _battleSkill;
                    m_hiterList.Add(_hiter);
                }
            }
            return true;
        }

        /// <summary>
        /// Uses action_1 when the roll is 0 or the leader value is 0, and action_2 otherwise. A
        /// unit whose leader value is 0 therefore always gets action_1.
        /// </summary>
        public void PlayAttackRandom(CUnit unit, bool iCase, int nSelect, string action_1, string action_2) {
            int nRandom = Util.Random(0, 2);
            if (nRandom == 0 || GetAttributeManager().GetLeader() == 0) {
                base.PlayAttack(unit, iCase, nSelect, action_1);
            }
            else {
                base.PlayAttack(unit, iCase, nSelect, action_2);
            }
        }

        public override Dictionary<int, BattleSequenceSkillInfo> Skill_Unit_List() {
            return GetInitiativenessManager().GetSkillsMap();
        }

        public override int Get_Unit_CD_Time(int sid) {
            return GetInitiativenessManager().Get_Unit_CD_Time(sid);
        }

        public override int Get_Unit_CD_Time_Cur(int sid) {
            return GetInitiativenessManager().Get_Unit_CD_Time_Cur(sid);
        }

        /// <summary>
        /// Maps value to an id in the preloaded range and always returns true, even if that id has
        /// no skill. Examples: value 3 gives 50020003; value -2 with nCount 10 gives 50020012;
        /// value 0 gives 50020000. The cast targets this unit, and nUnit is ignored.
        /// </summary>
        public override bool UseSkill_Unit_Morale(CUnit nUnit, int value, int nCount) {
            if (value > 0) {
                UseSkill_Unit_Morale(50020000 + value, this);
            }
            else if (value < 0) {
                UseSkill_Unit_Morale(50020000 + nCount + Math.Abs(value), this);
            }
            else {
                UseSkill_Unit_Morale(50020000, this);
            }
            return true;
        }

        /// <summary>
        /// Reads the skill from the global sequence table, not this unit's skills map. It makes no
        /// pause, busy or cooldown check, and only Initiative-type skills schedule anything. The
        /// handles are not stored, so break-ins do not stop these coroutines.
        /// </summary>
        public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit) {
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid)) {
                return false;
            }

            SkillsType nUType = (SkillsType) BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;

            int nSkillCD = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int nSkillCDType = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;

            float nInterTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
            List<BattleSkillInfo> nListBattleinfo = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
            float delay_logic = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;

            int nEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;

            List<float> nIntervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;

            // The position is captured once, so every delayed entry lands where the target stood
            // at cast time.
            Vector3 targetPosition = nUnit.transform.position;

            if (nUType == SkillsType.Initiative) {
                for (int i = 0; i < nListBattleinfo.Count; i++) {
                    BattleSkillInfo nBattleSkillInfo = nListBattleinfo[i];
                    // The per-entry time list is used only when it has at least one value per
                    // entry. Otherwise entries are spaced evenly. Example: interval 0.3,
                    // delay_logic 0.1 and three entries give delays 0.1, 0.4 and 0.7. With
                    // nEffectTime 0, only entry 0 plays its effect.
                    if (nIntervalTimeList != null && nIntervalTimeList.Count > 0 && nListBattleinfo.Count <= nIntervalTimeList.Count) {
                        StartCoroutine(UseSkill__Base_IE(nBattleSkillInfo, nUnit, targetPosition, nIntervalTimeList[i] + delay_logic, i, (i <= nEffectTime) ? true : false));
                    }
                    else {
                        StartCoroutine(UseSkill__Base_IE(nBattleSkillInfo, nUnit, targetPosition, i * nInterTime + delay_logic, i, (i <= nEffectTime) ? true : false));
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Gate order: pause, disabled skill, unmovable, already casting, dead. ForceConjure lets a
        /// skill past the unmovable and busy checks. A skill id missing from the skills map uses
        /// the common addition skill's data throughout. Once the gates pass, the method returns
        /// true even when the cooldown check stops the cast.
        /// </summary>
        public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null) {
            if (GetAttributeManager().GetPause()) {
                return false;
            }
            bool iExist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid)) {
                iExist = true;
            }
            if (iExist) {
                // The enable flag only exists for skills in the map, so fallback casts never hit
                // this check.
                if (!GetInitiativenessManager().GetSkillsMap()[_sid]._enable) {
                    Debug.Log("Skill is Disenable<------------------------");
                    return false;
                }
            }
            if (Unmovable() && !GetInitiativenessManager().ForceConjure(_sid)) {
                return false;
            }
            if (iActionSkilling && !GetInitiativenessManager().ForceConjure(_sid)) {
                Debug.Log("Skill is playing<------------------------" + " uid = " + GetAttributeManager().GetUID() + ",_sid = " + _sid);
                return false;
            }
            if (UnitIsDead()) {
                Debug.Log("unit is dead<------------------------");
                return false;
            }


            SkillsType nUType = (SkillsType) (!iExist ? GetInitiativenessManager().GetCommonSkill_Addition()._utype : GetInitiativenessManager().GetSkillsMap()[_sid]._utype);

            int nSkillCD = (!iExist ? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager().GetSkillsMap()[_sid]._cd);
            int nSkillCDType = (!iExist ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype);
            // An Independent cooldown type is replaced by the skill id, giving the skill its own
            // cooldown slot. Other types are slot keys shared by every skill of that type.
            nSkillCDType = (nSkillCDType != (int) SkkillCDType.Independent) ? nSkillCDType : _sid;

            string nActionName_1 = (!iExist ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName);

            float nInterTime = (!iExist ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime);
            List<BattleSkillInfo> nListBattleinfo = (!iExist ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec);
            float delay_logic = (!iExist ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic);
            float nActionTime_1 = (!iExist ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1);
            float nActionTime_2 = (!iExist ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2);
            float nActionTime_3 = (!iExist ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3);

            int nEffectTime = (!iExist ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime);

            string nImmuneBufInfo = (!iExist ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo);
            int nImmuneBufInfoAction = (!iExist ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction);
            List<float> nIntervalTimeList = (!iExist ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList);

            int nMovementType = (!iExist ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType);
            int destinationCount = (!iExist ? GetInitiativenessManager().GetCommonSkill_Addition()._destinationCount : GetInitiativenessManager().GetSkillsMap()[_sid]._destinationCount);

            CDStruct nCd = null;
            // The cast goes ahead when the slot key is 0, or when the slot exists, holds a
            // non-null entry, and its curTime is 0 or less. A missing nonzero slot blocks the
            // cast.
            if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(nSkillCDType) || nSkillCDType == 0) {
                // The assignment to nCd inside the condition only happens when the slot exists.
                if ((GetInitiativenessManager().GetSkillsCDMap().ContainsKey(nSkillCDType) ? (nCd = GetInitiativenessManager().GetSkillsCDMap()[nSkillCDType]) != null && nCd.curTime <= 0 : true) || nSkillCDType == 0) {
                    // A cast forced over a skill still playing stops that skill's coroutines
                    // first; a finished cast's coroutine handles are only dropped.
                    if (iActionSkilling) {
                        for (int c = 0; c < m_skillHiteList.Count; c++) {
                            StopCoroutine(m_skillHiteList[c]);
                        }
                    }
                    m_skillHiteList.Clear();
                    float speed;
                    // Only Initiative_Addition timings scale with action speed. Example: a 0.9 s
                    // action at speed 1.5 becomes 0.6 s.
                    if (nUType == SkillsType.Initiative_Addition) {
                        speed = GetAttributeManager().GetActionSpeed();
                        nActionTime_1 = nActionTime_1 / GetAttributeManager().GetActionSpeed();
                        nActionTime_2 = nActionTime_2 / GetAttributeManager().GetActionSpeed();
                        nActionTime_3 = nActionTime_3 / GetAttributeManager().GetActionSpeed();

                        delay_logic = delay_logic / GetAttributeManager().GetActionSpeed();
                        nInterTime = nInterTime / GetAttributeManager().GetActionSpeed();
                    }

                    // The literal string "null" counts as no immune buff. With action flag 1, or
                    // no first action time, the buff is applied at once for the second action
                    // time. Otherwise it is applied after the first action through a stored
                    // coroutine, which a break-in can cancel.
                    if (nImmuneBufInfo != null && !nImmuneBufInfo.Equals("null")) {
                        if ((nImmuneBufInfoAction == 1 || nActionTime_1 <= 0)) {
                            SetImmuneBuf(nImmuneBufInfo, true, nActionTime_2, _sid);
                        }
                        else {
                            var __coroutine = StartCoroutine(SetImmuneBuf(nImmuneBufInfo, true, nActionTime_1, _sid, nActionTime_2));
                            m_skillHiteList.Add(__coroutine);
                        }
                    }

                    // The busy flag is set here. It is cleared right away when iAction is false,
                    // or when there is no action name and moveType is 0 for these skill types.
                    // Otherwise UseSkill_Unit_Callback_Action clears it after action 1 + action 2
                    // time. For MoveWithoutCollisionFront skills, the end callback path clears it
                    // instead.
                    iActionSkilling = true;
                    if (iAction) {
                        GetInitiativenessManager().SetSkillIDCur(_sid);
                        if (nActionName_1 != null && !nActionName_1.Equals("null")) {
                            if (nUType == SkillsType.Initiative_Addition) {
                                // For addition skills, the animation length becomes the
                                // common-attack CD in seconds, for example 1200 ms becomes 1.2 s.
                                // This replaces the speed-scaled value.
                                nActionTime_1 = GetInitiativenessManager().GetCommonAtkCD() * 1.000f / 1000;
                            }
                            GetStatusManager().ChangeAnimation(nActionName_1, nActionTime_1);
                            // MoveWithoutCollisionFront skills schedule no end here. Their end
                            // comes from UseSkill_Unit_Callback with operation true.
                            if (nMovementType != (int) SkillsMoveType.MoveWithoutCollisionFront) {
                                if (nUType == SkillsType.Initiative || nUType == SkillsType.Summon_Skill || nUType == SkillsType.forcibly) {
                                    var __coroutine = StartCoroutine(UseSkill_Unit_Callback_Action(nActionName_1, nActionTime_1 + nActionTime_2, _sid));
                                    m_skillHiteList.Add(__coroutine);
                                }
                            }
                        }
                        else if (nMovementType == 0 && (nUType == SkillsType.Initiative || nUType == SkillsType.Summon_Skill || nUType == SkillsType.forcibly)) {
                            iActionSkilling = false;
                        }
                    }
                    else {
                        iActionSkilling = false;
                    }
                    // At least one target is always attempted.
                    if (destinationCount <= 0) {
                        destinationCount = 1;
                    }
                    // Records every troop targeted by this cast. It is passed into the troop
                    // search for the extra targets.
                    if (mCurSkillSelectTroop == null) {
                        mCurSkillSelectTroop = new Dictionary<uint, CTroop>();
                    }
                    else {
                        mCurSkillSelectTroop.Clear();
                    }
                    // Index 0 always targets nUnit, so a null nUnit skips every index and nothing
                    // is scheduled. Each further index searches the opposing camp's troops and
                    // takes any active unit from the chosen troop.
                    for (int index = 0; index < destinationCount; index++) {
                        CUnit _Target = nUnit;
                        if (_Target == null) {
                            continue;
                        }
                        if (index != 0) {
                            uint _uid = 0;
                            // Picks the opposite camp: Front when this unit is not Front, Rear
                            // otherwise.
                            int camp = (GetAttributeManager().GetCamp() != (uint) Camp.Front) ? (int) Camp.Front : (int) Camp.Rear;
                            BattleToolkits.Demanded_Troop_Max_Atk(out _uid, camp, m_battleManager.GetBattlefieldLodgic().TroopObjDic, mCurSkillSelectTroop, 0);
                            // If the search yields no known troop id, _Target stays nUnit, and the
                            // primary target is scheduled again.
                            if (m_battleManager.GetBattlefieldLodgic().TroopObjDic.ContainsKey(_uid)) {
                                Dictionary<uint, CUnit> _UnitList = m_battleManager.GetBattlefieldLodgic().TroopObjDic[_uid].UnitsMap;
                                _Target = BattleToolkits.FindAnyActiveUnitByTroop(_UnitList);
                            }
                        }
                        if (_Target == null) {
                            continue;
                        }
                        Vector3 targetPosition = _Target.transform.position;
                        // Keyed by troop id, so a troop hit twice is recorded once.
                        if (mCurSkillSelectTroop.ContainsKey(_Target.tID)) {
                            mCurSkillSelectTroop[_Target.tID] = _Target.m_Troop;
                        }
                        else {
                            mCurSkillSelectTroop.Add(_Target.tID, _Target.m_Troop);
                        }
                        // Caps _skillTime at entries times interval and never raises it. Example:
                        // 4 entries at 0.25 s cap it at 1.0, so a value of 3 drops to 1.0 while
                        // 0.5 stays 0.5.
                        float humLockTime = nListBattleinfo.Count * nInterTime;
                        _skillTime = ( _skillTime <= humLockTime) ?  _skillTime: humLockTime;
                        // One coroutine per entry per target, each stored so break-ins can stop
                        // it. Delays follow the same list-or-even-spacing rule as morale casts,
                        // with the speed-scaled values.
                        for (int count = 0; count < nListBattleinfo.Count; count++) {
                            BattleSkillInfo nBattleSkillInfo = nListBattleinfo[count];
                            if (nIntervalTimeList != null && nIntervalTimeList.Count > 0 && nListBattleinfo.Count <= nIntervalTimeList.Count) {
                                var __coroutine = StartCoroutine(UseSkill__Base_IE(nBattleSkillInfo, _Target, targetPosition, nIntervalTimeList[count] + delay_logic, count, (count <= nEffectTime) ? true : false));
                                m_skillHiteList.Add(__coroutine);
                            }
                            else {
                                var __coroutine = StartCoroutine(UseSkill__Base_IE(nBattleSkillInfo, _Target, targetPosition, count * nInterTime + delay_logic, count, (count <= nEffectTime) ? true : false));
                                m_skillHiteList.Add(__coroutine);
                            }
                        }
                    }

                    Dictionary<int, BattleSequenceSkillInfo> nDictionary = GetInitiativenessManager().GetSkillsMap();
                    // Runs after scheduling. The attack flag and cooldown timer are passed by ref,
                    // so the skill logic may change them before the cooldown update below.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(iExist, ref nDictionary, _sid, ref m_iAttack, ref m_countDowm_Atk, this);
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(iExist, ref nDictionary, _sid, this);
                    // Called with zeros after the cast is set up, as the last step of a successful
                    // cast.
                    GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0, 0);
                }
            }
            return true;
        }

        /// <summary>
        /// Does nothing and reports success.
        /// </summary>
        public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos) {
            return true;
        }

        /// <summary>
        /// Ignores the id and target. It only plays the fight idle with the skip flag, unless the
        /// unit is dead or the battle is over.
        /// </summary>
        public override bool Common_Atk_Callback(int id, GameObject target) {
            if (!UnitIsDead()) {
                if (!m_battleManager.GetBattlefieldLodgic().OverFight) {
                    GetStatusManager().PlayFightIdle(GetAttributeManager().GetSkip());
                }
            }
            return true;
        }

        /// <summary>
        /// Runs the base update, then always marks the result enabled and returns true.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results) {
            base.Update_Unit_Skill_Passiveness_Status(ref results);
            bool i = false;

            i = true;

            results._enable = i;
            return i;
        }

        /// <summary>
        /// Requires passive flag data. Adding needs the key to be absent and the result enabled,
        /// which the call below always sets, so a duplicate key returns false. Removing needs the
        /// key to be present and returns Remove's result. Each change updates the flag map, the
        /// affected skill, the passiveness and the manager's own flag in that order.
        /// </summary>
        public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, ulong key, PassiveResults result, bool operation,bool isShowEffect) {
            if (!GetPassivenessManager().IsPassivenessFlagExist()) {
                return false;
            }
            Update_Unit_Skill_Passiveness_Status(ref result);

            if (operation) {
                if (!GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key) && result._enable) {
                    GetPassivenessManager().GetpassivenessFlagDic().Add(key, result._rid);
                    GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, true);
                    GetPassivenessManager().SetPassiveness(key, result, true);
                    GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, true,isShowEffect);
                    return true;
                }
            }
            else {
                if (GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key)) {
                    bool bret = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);
                    GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, false);
                    GetPassivenessManager().SetPassiveness(key, result, false);
                    GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false,isShowEffect);
                    return bret;
                }
            }
            return false;
        }

        public override bool UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo, CUnit m_target, Vector3 m_targetPos, int nIndex) {
            return true;
        }

        public override void PlayHit() {
            base.PlayHit();
        }

        /// <summary>
        /// Pause blocks this stop; otherwise the base handles it.
        /// </summary>
        public override void StopAction(string message, bool isCompel = false) {
            if (GetAttributeManager().GetPause()) {
                return;
            }
            base.StopAction(message, isCompel);
        }

        /// <summary>
        /// Pause also blocks death handling.
        /// </summary>
        public override void UnitDead() {
            if (GetAttributeManager().GetPause()) {
                return;
            }
            
            base.UnitDead();
        }

        /// <summary>
        /// Empty on purpose for this unit. Callers that need the base version call
        /// base.UpdateFightInfo directly.
        /// </summary>
        public override void UpdateFightInfo() {
        }

        /// <summary>
        /// Returns false only when no countdown data exists. Otherwise it visits every nested
        /// countdown, and the detail handler does nothing but return true.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness() {
            if (!GetPassivenessManager().IsPassivitySkillCountDownExist()) {
                return false;
            }
            foreach (var _countDown in GetPassivenessManager().GetPassivitySkillCountDownDic()) {
                foreach (var countDown in _countDown.Value.Values) {
                    Update_Unit_Skill_PassivenessDetail(countDown);
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true without acting on the result.
        /// </summary>
        public bool Update_Unit_Skill_PassivenessDetail(PassiveResults info) {
            return true;
        }

        public override bool UnitIsDead() {
            bool iBret = base.UnitIsDead();
            return iBret;
        }

        /// <summary>
        /// 查询周围的兵
        /// </summary>
        /// <param name="radius"></param>
        /// <param name="_dictObj"></param>
        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj) {

            // Gathers units within radius of this unit's x/z position into the caller's map. The
            // map is not cleared here first.
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(transform.position.x, transform.position.z, radius, ref _dictObj, 0);

        }

        #region 技能公用方法
        /// <summary>
        /// The delay is turned into a count of fixed steps. Afterwards idle plays only if the unit
        /// is alive and still busy, so a cast already broken in does not replay idle. The busy flag
        /// is cleared in every case.
        /// </summary>
        IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay, int sid) {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++) {
                yield return Yielders.FixedUpdate;;
            }
            if (!UnitIsDead() && iActionSkilling) {
                if (!m_battleManager.GetBattlefieldLodgic().OverFight) {
                    GetStatusManager().PlayFightIdle(true);
                }
            }
            iActionSkilling = false;
        }

        /// <summary>
        /// After the delay, the entry is dropped when it needs a single target and the unit is
        /// null, or when the caster is dead. A dead caster also clears the busy flag and skill
        /// timer. Only the Common trajectory acts: it starts Logic_IE after take-hand plus hit-hand
        /// time. That nested coroutine is not stored, so stopping this one afterwards leaves it
        /// running.
        /// </summary>
        IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay, int nIndex,bool iPlayEffect) {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++) {
                yield return Yielders.FixedUpdate;;
            }
            string nameStr = battleSkillInfo._modeName;
            string projectileStr = battleSkillInfo._projectile;
            STarget _target = (STarget)battleSkillInfo._sTarget;
            Trajectory _trajectory = (Trajectory)battleSkillInfo._trajectory;
            float _takeHandTime = battleSkillInfo._sDelay_takeHand;
            float _hithandTime = battleSkillInfo._sDelay_hithand;
            ScopeType _scope = (ScopeType) battleSkillInfo._scope;
            bool iContinue = true;
            if (_scope == ScopeType.Single || _scope == ScopeType.MultipleSingle) {
                if (unit == null) {
                    iContinue = false;
                }
            }
            if (UnitIsDead()) {
                iContinue = false;
                iActionSkilling = false;
                _skillTime = 0;
            }

            if (iContinue) {
                switch (_trajectory) {
                    case Trajectory.Common:
                        StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime,nIndex));
                        break;
                    case Trajectory.Bullet:
                        break;
                    case Trajectory.Link:
                        break;
                    case Trajectory.Disperse:
                        break;
                }
            }
        }

        /// <summary>
        /// Waits the delay in fixed steps, then applies the entry through the skill logic. It is
        /// skipped when the unit is null or the skill logic is missing. The shared scratch maps are
        /// passed in as they are.
        /// </summary>
        IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay,int nIndex) {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++) {
                yield return Yielders.FixedUpdate;;
            }
            if (unit != null && m_battleManager.GetBattlefieldLodgic().m_skillLogic != null) {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
            }
        }

        /// <summary>
        /// Requires a known skill and a non-null target. For each entry's child entries of ext type
        /// 1, it schedules child j at j times the interval, and only the first child plays its
        /// effect. The handles are not stored, so break-ins do not stop them.
        /// </summary>
        public override bool UseSkill_Unit_Useing(int _sid, CUnit target, Vector3 targetPosition, int nSelect, bool iAction = true) {
            if (GetAttributeManager().GetPause()) {
                return false;
            }
            bool iExist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid)) {
                iExist = true;
            }
            if (!iExist) {
                Debug.Log(" skill id " + _sid + " is not exist");
                return false;
            }
            if (target == null) {
                Debug.Log(" target is  null");
                return false;
            }

            float nInterTime = GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            float nSustainTime = GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
            if (GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0) {
                for (int i = 0; i < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; i++) {
                    BattleSkillInfo _BattleSkillInfo = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[i];
                    if (_BattleSkillInfo._uidExtData != null && _BattleSkillInfo._uidExtData.Count > 0) {
                        for (int j = 0; j < _BattleSkillInfo._uidExtData.Count; j++) {
                            BattleSkillInfo _BattleSkillInfoChild = _BattleSkillInfo._uidExtData[j];
                            if (_BattleSkillInfoChild._uidExtType == 1) {
                                StartCoroutine(UseSkill__Base_IE(_BattleSkillInfoChild, target, targetPosition, j * nInterTime, j, (j == 0) ? true : false));
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The base callback runs before the pause check, so it runs even when paused. With
        /// operation true, it ends MoveWithoutCollisionFront skills and schedules child entries of
        /// ext type 0. With operation false, it ends the cast one frame later.
        /// </summary>
        public override bool UseSkill_Unit_Callback(int _sid, CUnit nCUnit, Vector3 targetPosition, int nSelect, bool operation) {
            base.UseSkill_Unit_Callback(_sid, nCUnit, targetPosition, nSelect, operation);
            if (GetAttributeManager().GetPause()) {
                return false;
            }
            bool iExist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid)) {
                iExist = true;
            }
            if (!iExist) {
                Debug.Log(" skill id " + _sid + " is not exist");
                return false;
            }
            string nImmuneBufInfo = (!iExist ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo);
            if (operation) {
                int nMovementType = (!iExist ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType);
                float nActionTime_3 = (!iExist ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3);

                if (nMovementType == (int) SkillsMoveType.MoveWithoutCollisionFront) {
                    string nActionName = GetStatusManager().GetActionName();
                    // Skill maps to Skill_End. Skill_1 and any other action map to Skill_1_End.
                    if (nActionName.Equals(HUNTER_STATE.Skill.ToString())) {
                        GetStatusManager().PlayAction(HUNTER_STATE.Skill_End.ToString());
                    }
                    else if (nActionName.Equals(HUNTER_STATE.Skill_1.ToString())) {
                        GetStatusManager().PlayAction(HUNTER_STATE.Skill_1_End.ToString());
                    }
                    else {
                        GetStatusManager().PlayAction(HUNTER_STATE.Skill_1_End.ToString());
                    }
                    
                    // GetActionName is read after PlayAction, so the end coroutine receives the
                    // end action's name and waits the third action time.
                    StartCoroutine(UseSkill_End_Callback_Action(GetStatusManager().GetActionName(), nActionTime_3, _sid));
                }


                float nInterTime = GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
                float nSustainTime = GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
                if (GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0) {
                    for (int i = 0; i < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; i++) {
                        BattleSkillInfo _BattleSkillInfo = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[i];
                        if (_BattleSkillInfo._uidExtData != null && _BattleSkillInfo._uidExtData.Count > 0) {
                            for (int j = 0; j < _BattleSkillInfo._uidExtData.Count; j++) {
                                BattleSkillInfo _BattleSkillInfoChild = _BattleSkillInfo._uidExtData[j];
                                if (_BattleSkillInfoChild._uidExtType == 0) {
                                    // Child j is due at j times the interval on the given target.
                                    // Only the first child plays its effect.
                                    StartCoroutine(UseSkill__Base_IE(_BattleSkillInfoChild, nCUnit, targetPosition, j * nInterTime, j, (j == 0) ? true : false));
                                }
                            }
                        }
                    }
                }
            }
            else {
                StartCoroutine(UseSkill_End_Callback_Action_EndOfFrame());
            }
            return true;
        }

        /// <summary>
        /// After the delay, the immune buff is removed by passing false. An unknown skill id falls
        /// back to the common addition skill's buff data. Idle plays only if alive and still busy,
        /// and the busy flag and skill timer are always cleared.
        /// </summary>
        IEnumerator UseSkill_End_Callback_Action(string actionName, float delay, int _sid) {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++) {
                yield return Yielders.FixedUpdate;;
            }
            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid)) {
                iexist = true;
            }
            if (!iexist) {
                Debug.Log(" skill id " + _sid + " is not exist");
            }
            string _immuneBufInfo = (!iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo);
            SetImmuneBuf(_immuneBufInfo, false, 0, _sid);
            if (!UnitIsDead() && iActionSkilling) {
                if (!m_battleManager.GetBattlefieldLodgic().OverFight) {
                    GetStatusManager().ChangeAnimation(GetStatusManager().GetActionName(ROLE_STATE.FightIdle), 0);
                }
            }
            iActionSkilling = false;
            _skillTime = 0;
        }

        /// <summary>
        /// 虚拟技能结束callBack方法，等待一帧做结束
        /// </summary>
        /// <returns></returns>
        IEnumerator UseSkill_End_Callback_Action_EndOfFrame() {
            // Waits until the end of the frame, then clears the cast state. A living unit returns
            // to idle and its body effects stop.
            yield return Yielders.EndOfFrame;
            
            iActionSkilling = false;
            _skillTime = 0;
            if (!UnitIsDead()) {
                GetStatusManager().PlayFightIdle(true);
                GetEffectManager().StopAllEffectByType(EffectType.EBodyEffect);
            }
        }

        /// <summary>
        /// Empties the map first, then fills it with objects within radius of this unit's position.
        /// </summary>
        void DetectionRoundObject(Camp nCamp, float radius, ref Dictionary<uint, CUnit> nDictObj) {
            nDictObj.Clear();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(transform.position, 0, radius, ref nDictObj, gameObject, 0, 0, CollectionAnchors.Front);
        }
        #endregion
        
        /// <summary>
        /// Scans every passive for results of the given type. Each matching rid is recorded once
        /// with value 1, and repeats are skipped. Returns the psid of the last matching passive in
        /// iteration order, or 0 when there is no passive data or no match. The map is created if
        /// null.
        /// </summary>
        public int JudgeStructDownFunction(ref Dictionary<int, int> functionRidDic, PassiveResultsType nPassiveResultsType) {
            int psid = 0;
            if (!GetPassivenessManager().IsPassivityExist()) {
                return 0;
            }
            foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> kp in GetPassivenessManager().GetPassivitySkillTreeDic()) {

                BattleSequenceSkillInfo_Pas sequenceSkillInfoPas = kp.Value;
                if (sequenceSkillInfoPas._passiveResultsList != null && sequenceSkillInfoPas._passiveResultsList.Count > 0) {
                    for (int i = 0; i < sequenceSkillInfoPas._passiveResultsList.Count; i++) {
                        PassiveResults singlePse = sequenceSkillInfoPas._passiveResultsList[i];
                        if (singlePse._prType == (int)nPassiveResultsType) {
                            psid = sequenceSkillInfoPas._psid;
                            if (functionRidDic == null) {
                                functionRidDic = new Dictionary<int, int>();
                            }
                            if (!functionRidDic.ContainsKey(singlePse._rid)) {
                                functionRidDic.Add(singlePse._rid, 1);
                            }
                        }
                    }
                }
            }
            return psid;
        }
        
        
        /// <summary>
        /// 执行 战斗技能逻辑
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="targetPositon"></param>
        /// <param name="iCommon"></param>
        /// <param name="uid"></param>
        /// <param name="delay"></param>
        /// <param name="nIndex"></param>
        public override void AddOneBattleSkill_Pre(CUnit unit, Vector3 targetPositon, bool iCommon, int uid, float delay, int nIndex) {
            if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null) {
                // Looks the uid up in the global skill table. The indexer throws
                // KeyNotFoundException for an unknown uid.
                BattleSkillInfo battleSkillInfo = BattleSkillsManager.Instance.BattleSkillInfoDic[uid];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
            }
            // Runs even when the skill logic is missing.
            base.UpdateFightInfo();
        }
        #region 打断协战
        /// <summary>
        /// 硬直
        /// </summary>
        /// <param name="message"></param>
        /// <param name="isCompel"></param>
        public override void UseCooperateSkill(string message, bool isCompel)
        {
            // Combines both break-ins: does nothing when paused or not compelled, plays idle, ends
            // the common-attack cooldown wait, stops stored cast coroutines, marks the newest
            // queued hit as broken and clears the busy state.
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            if (!isCompel)
            {
                return;
            }
            if (!UnitIsDead())
            {
                if (!m_battleManager.GetBattlefieldLodgic().OverFight)
                {
                    GetStatusManager().PlayFightIdle(true);
                }
            }
            m_iAttack = false;
            m_countDowm_Atk = 0;
            if (m_skillHiteList != null && m_skillHiteList.Count > 0)
            {
                for (int index = 0; index < m_skillHiteList.Count; index++)
                {
                    var _coroutine = m_skillHiteList[index];
                    StopCoroutine(_coroutine);
                }
                m_skillHiteList.Clear();
            }
            if (m_hiterList != null && m_hiterList.Count > 0)
            {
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
            iActionSkilling = false;
            _skillTime = 0;
            GetInitiativenessManager().SetSkillIDCur(0);
        }
        #endregion
        #region 受伤被动技增加攻击力
        /// <summary>
        /// 官方被动技事件
        /// 受伤
        /// </summary>
        public override void HpChangeCallback()
        {
            // After the base handling, looks up the passive found in init. For each result whose
            // rid was recorded and whose HP condition holds, it checks the identifier rules and
            // starts that result's extra skill with no delay.
            base.HpChangeCallback();
            BattleSequenceSkillInfo_Pas infoPas;
            infoPas = GetPassivenessManager().PassivityContainsKey(m_PSkillAddATKFunction);
            if (infoPas == null)
            {
                return;
            }
            for (int count = 0; count < infoPas._passiveResultsList.Count; count++)
            {
                PassiveResults result = infoPas._passiveResultsList[count];
                if (m_PSkillAddATKFunctionRidDic.ContainsKey(result._rid) && CheckCurHpCondition(result._percent_c,result._compare_c))
                {
                    bool needNo = false;
                    bool need = true;
                    // ALL means no requirement. A matching forbidden identifier blocks the skill,
                    // while need stays true unless a required identifier is missing.
                    if (result._needNoIdentifiers != (int)PRIdentifiers.ALL)
                    {
                        needNo = IsHaveAttributeType(result._needNoIdentifiers);
                    }
                    if (result._needIdentifiers != (int)PRIdentifiers.ALL)
                    {
                        need = IsHaveAttributeType(result._needIdentifiers);
                    }
                    if (!needNo && need)
                    {
                        StartCoroutine(UsePSkill(result._uidExtData, 0));
                    }
                }
            }
        }

        /// <summary>
        /// Applies the passive's skill entry at this unit's own position, with this unit as both
        /// target and caster.
        /// </summary>
        IEnumerator UsePSkill(BattleSkillInfo battleSkillInfo, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;;
            }
            if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(this, transform.position, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop, 0);
            }
        }
        /// <summary>
        /// //检测属性变化 buff
        /// </summary>
        /// <param name="nProportion"></param>
        /// <param name="nFlag"></param>
        /// <returns></returns>
        public virtual bool CheckCurHpCondition(float nProportion, int nFlag)
        {
            // The threshold is max HP times the proportion, truncated to an int. The sign of nFlag
            // chooses below, above or equal. Example: max 1000 and 0.3 give 300, so nFlag -1 holds
            // at 299 HP or less, and nFlag 0 holds only at exactly 300.
            bool iTrue = false;
            int iMaxHp = GetAttributeManager().GetMaxHp();
            int iDnom = (int)(iMaxHp * nProportion);
            if (nFlag < 0)
            {
                iTrue = GetAttributeManager().GetCurHp() < iDnom;
            }
            else if (nFlag > 0)
            {
                iTrue = GetAttributeManager().GetCurHp() > iDnom;
            }
            else
            {
                iTrue = GetAttributeManager().GetCurHp() == iDnom;
            }
            return iTrue;
        }
        #endregion
        #region 被击中单位
        /// <summary>
        /// After the base death handling, breaks any cooperate skill this unit was casting. If a
        /// break-in already reset the current skill id to 0, nothing happens.
        /// </summary>
        public override void UnitDeadCallback()
        {
            base.UnitDeadCallback();
            BreakInCooperateSkill(GetInitiativenessManager().GetSkillIDCur());
        }

        /// <summary>
        /// Needs no pause, a positive skill id and a cooperate-type skill. It then gathers fetter
        /// partners from the unit's own troop. Only when at least two are found does each get a
        /// compelled BreakInSkill and have its body and action-event effects stopped. Past the type
        /// check, it returns true however many partners were found.
        /// </summary>
        public bool BreakInCooperateSkill(int nSkillID)
        {
            if (GetAttributeManager().GetPause())
            {
                return false;
            }
            if (nSkillID<=0)
            {
                return false;
            }
            bool checkTrue = GetInitiativenessManager().iCooperateType(nSkillID);
            if (!checkTrue)
            {
                return false;
            }
            m_CooperateDic.Clear();
            bool beenFind = BattleToolkits.FindUnit_With_Fetter(ref m_CooperateDic, GetAttributeManager().GetTroop().UnitsMap, GetAttributeManager().GetFetter(), false);
            int findNumber = 2;
            if (m_CooperateDic != null && m_CooperateDic.Count >= findNumber)
            {
                foreach (var i in m_CooperateDic)
                {
                    i.Value.BreakInSkill("BreakInCooperateSkill-2", true);
                    i.Value.GetEffectManager().StopAllEffectByType(EffectType.EBodyEffect);
                    i.Value.GetEffectManager().StopAllActionEventEffect();
                }
            }
            return true;
        }
        #endregion
    }
}
