/*
 * Runs one battle unit's combat loop while the battlefield reports the fight as ready, started and
 * not over. Each FixedUpdate counts down the skill time, fires the head of the queue of pending
 * common-attack hits, closes the common-attack window once it times out, and ticks the active and
 * passive cooldowns. PlayAttack queues hits as pooled Hiter records. UseSkill_Unit casts active
 * skills: it checks cooldown and state, starts the animation, and schedules each skill entry as a
 * fixed-step coroutine tracked in m_skillHiteList so the break-in methods can stop it.
 * iActionSkilling marks a cast in progress. init must run before fighting because it rebuilds the
 * skill trees and resolves which passive skills feed the timed, kill and death triggers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

namespace LuaFramework{

	public partial class CNocturne : CUnit {
		
		/// <summary>
		/// Only forwards the id. Every collection is created in Awake, so ReSetData, Start and the
		/// per-frame methods need Awake to have run first or their Clear and Add calls meet null.
		/// </summary>
		public CNocturne(uint id) : base(id) {}
		/// <summary>
		/// Allocates the collections that the rest of the class only clears and refills, and zeroes
		/// the cast, attack-window and passive-trigger state.
		/// </summary>
		public override void Awake() {
			base.Awake();
			
			// _dictObj and _dictTroop are scratch buffers handed by ref to the skill logic. They
			// are cleared before each area hit of a common attack, and Logic_IE, UsePSkill and the
			// projectile callback share them.
			this._dictObj = new Dictionary<uint, CUnit>();
			this._dictTroop = new Dictionary<uint, CTroop> ();

			iActionSkilling = false;
			_skillTime = 0f;

			// m_countDowm_Atk counts seconds since the last common attack while m_iAttack is set.
			// Common_Attack_Callback compares it, in milliseconds, against the common attack
			// cooldown.
			m_countDowm_Atk = 0f;
			m_iAttack = false;
			// m_hiterList is the FIFO of queued common-attack hits; only its head is acted on.
			// m_skillHiteList holds the coroutines of the current cast that BreakInSkill and
			// UseCooperateSkill can stop.
			m_hiterList = new List<Hiter>();
			m_skillHiteList = new List<Coroutine>();

			m_ResurgenceFunction_Count = 0;
			
			// Reused buffer for the units found around this one by CreateSummom and
			// multiple_Skill_IE. Each of them clears it before collecting.
			m_multipleTargetDic = new Dictionary<uint, CUnit> ();
			
			// The timed-attribute passive is held as its passive skill id, its result id, its
			// reload time and its remaining time. All stay 0 when no passive of that type exists,
			// and a reload of 0 disables UpdatePSkillCD.
			m_AddAttributeFunction = 0;
			m_AddAttributeFunction_rid = 0;
			m_AddAttributeFunction_cd = 0f;
			m_AddAttributeFunction_curCd = 0f;
			
			// The kill-trigger passive is held as passive id and result id. UnitDeadCallback(int,
			// int, Vector3) and UpdateStructDown read them.
			m_UnitDeadPSkillFunction = 0;
			m_UnitDeadPSkillFunction_rid = 0;
			
			// The death-skill passive is held as its passive id, a set of result ids (every value
			// added here is 1) and the number of death casts left, which UnitDead spends.
			m_DeadSkillFunction = 0;
			m_DeadSkillFunction_rid = new Dictionary<int, int>();
			m_DeadSkillCount = 0;
			
			// Buffer of the fetter teammates collected by BreakInCooperateSkill.
			m_CooperateDic = new Dictionary<uint, CUnit>();
		}
		
		/// <summary>
		/// Clears instead of reallocating, so it depends on Awake. init calls it so a unit
		/// initialised again starts with no queued hits, no tracked coroutines and no resolved
		/// passive triggers. Clearing m_skillHiteList only forgets those coroutines; it does not
		/// stop them.
		/// </summary>
		private void ReSetData(){
			m_hiterList.Clear();
			m_skillHiteList.Clear();
			this._dictObj.Clear();
			this._dictTroop.Clear();

			iActionSkilling = false;
			_skillTime = 0f;
			
			m_countDowm_Atk = 0f;
			m_iAttack = false;
			
			m_ResurgenceFunction_Count = 0;
			
			m_multipleTargetDic.Clear();
			
			m_AddAttributeFunction = 0;
			m_AddAttributeFunction_rid = 0;
			m_AddAttributeFunction_cd = 0f;
			m_AddAttributeFunction_curCd = 0f;
			
			m_UnitDeadPSkillFunction = 0;
			m_UnitDeadPSkillFunction_rid = 0;
			
			m_DeadSkillFunction = 0;
			m_DeadSkillFunction_rid.Clear();
			m_DeadSkillCount = 0;
			
			m_CooperateDic.Clear();
		}
		
		/// <summary>
		/// The empty body replaces the base OnDestroy, so the base version is not run for this
		/// unit.
		/// </summary>
		public override void OnDestroy(){
			
		}
		
		// Use this for initialization
		public override void Start () {
			// Resets the cast and attack-window state and the hit queues but keeps the passive
			// trigger ids, which only init resolves.
			base.Start();
			iActionSkilling = false;
			_skillTime = 0f;
			m_countDowm_Atk = 0f;
			m_iAttack = false;
			m_hiterList.Clear ();
			m_skillHiteList.Clear ();
			m_multipleTargetDic.Clear ();

			m_CooperateDic.Clear();
		}
		
		/// <summary>
		/// Pause and fight-state gates run first, so a paused unit or one outside an active fight
		/// gets no fight-info or base update. This class overrides UpdateFightInfo with an empty
		/// body, so the explicit base.UpdateFightInfo call is what runs the inherited version.
		/// UpdateFightInfoExt runs before it.
		/// </summary>
		public override void UpdateExt () {
			if (GetAttributeManager().GetPause()) {
				return;
			}
			
			// The frame runs only when ReadyFight_Bool and StartFight_Bool are both true and
			// OverFight is false. Any other combination skips it.
			if(!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_battleManager.GetBattlefieldLodgic().OverFight){
				return;
			}
            UpdateFightInfoExt();
            base.UpdateFightInfo();
            base.UpdateExt();
		}
		
		public override void TakeBackHand() {

		}
		
		// FixedUpdate is calculation time loop
		public override void FixedUpdate() {
			// Same gate as UpdateExt. While it holds, skill time, queued hits, the attack window
			// and cooldowns all stay frozen.
			if (GetAttributeManager().GetPause()) {
				return;
			}

			if(!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_battleManager.GetBattlefieldLodgic().OverFight){
				return;
			}
			
            base.FixedUpdate();
			
			// Snaps to zero once the value is at or below 1e-6, so it overshoots below zero by at
			// most one step. For example, 0.01 minus a 0.02 step gives -0.01, and the next step
			// sets 0.
			if (this._skillTime <= 1e-06f)
				this._skillTime = 0.0f;
			else
				this._skillTime = this._skillTime - Time.deltaTime;
			
			// Advances the manager's attack timer by the frame step. PlayAttack and uninit reset
			// it to 0.
			GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);
			
			// Due hits fire before the attack window is checked, so a hit landing on the same step
			// the window closes still applies. Cooldowns tick last.
			Attack_IE_Update ();
			Common_Attack_Callback();
			
			UpdateSkillCD();
			UpdatePSkillCD();
		}
		
		/// <summary>
		/// Order matters here. The base is initialised first. ReSetData clears leftovers.
		/// m_battleManager is set before any battle call. The passive tree is built before
		/// JudgeStructDownFunction reads it, and the skill trees are built with this unit's leader
		/// value.
		/// </summary>
		public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info){
			base.init(tid, id, name, mid, script, gameMgr, info);
			
			ReSetData();
			m_battleManager = gameMgr;
			this.GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
			this.GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
			this.GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());
			this.GetInitiativenessManager().InitProfessionalSkill(info, this.GetAttributeManager().GetLeader());
			//Initial battle sequence data of skills
			for(int i = 0 ; i < 40; i++){
				// Registers the 40 consecutive sequence-skill ids 50020000 to 50020039 for this
				// leader and camp. uninit calls the same range with false, and
				// UseSkill_Unit_Morale draws its ids from this base.
				BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i , true,GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
			}

			AI = HeroAIFactory.Inst.CreateAI(this, script);
			
			// Each lookup returns the psid of a passive skill holding a result of the given type,
			// or 0 when none does, and writes the matching result id through the ref argument.
			m_AddAttributeFunction = JudgeStructDownFunction(ref m_AddAttributeFunction_rid, PassiveResultsType.Result_Time_ADD_Attribute);
			m_UnitDeadPSkillFunction = JudgeStructDownFunction(ref m_UnitDeadPSkillFunction_rid, PassiveResultsType.Result_Add_Attribute_By_Unit_Dead);
			// This overload also sets iResurgence to true and m_DeadSkillCount to 1 when a
			// death-skill result exists. It records every matching result id in
			// m_DeadSkillFunction_rid.
			m_DeadSkillFunction = JudgeStructDownFunction(ref iResurgence, ref m_DeadSkillCount, PassiveResultsType.Result_Dead_Skill_By_Buff_Layers);
		}

		/// <summary>
		/// Undoes init's skill registration for the same leader and the same 40 ids. Queued hits,
		/// coroutines and passive trigger ids are left as they are until the next init clears them.
		/// </summary>
		public override void uninit(){
			this.GetInitiativenessManager().SetAtkCurTime(0f);
			this.GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
			this.GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
			this.GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());
			//Reset unmger battle sequence data of skills
			for(int i = 0 ; i < 40; i++){
				BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i , false,GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
			}
		}

		public override void SetPause(bool iPause){
			base.SetPause(iPause);
		}
		
		private void AttackCallBack_IE(ref Hiter nHiter){
			if (!this.GetInitiativenessManager().IsInitiativenessExist()) {
				return;
			}
			
			List<BattleSkillInfo> infoList = this.GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
			for (int i = 0; i < infoList.Count; i++) {
				if(infoList[i]._scope == (int)ScopeType.Single || infoList[i]._scope == (int)ScopeType.MultipleSingle){
					m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nHiter._hiter, infoList[i], true, nHiter._hiter.gameObject.transform.position, 0, null);
				}else{
					_dictObj.Clear();
					_dictTroop.Clear ();
					m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nHiter._hiter, nHiter._hiter.gameObject.transform.position,true, infoList[i], this, ref _dictObj, ref _dictTroop, 0, null);
				}
			}
			
		}
		
		/// <summary>
		/// Refuses while paused, dead, immobile, already casting, or when iCase is false. Otherwise
		/// it zeroes the attack timer and the current skill id. With a target it opens the attack
		/// window and queues one Hiter per common-skill entry. It still returns true when unit is
		/// null, and then only resets.
		/// </summary>
		public override bool PlayAttack(CUnit unit, bool iCase, int nSelect){
			if (GetAttributeManager().GetPause()) {
				return false;
			}
			
			if(this.UnitIsDead()){
				return false;
			}
			if(this.Unmovable()){
				return false;
			}
			if(iActionSkilling){
				return false;
			}
			if(!iCase){
				return false;
            }
            
            this.GetInitiativenessManager().SetAtkCurTime(0f);
            this.GetInitiativenessManager().SetSkillIDCur(0);
            if (unit != null)
            {
                m_countDowm_Atk = 0f;
                m_iAttack = true;
                // The logic delay shrinks with action speed. For example, _delay_logic 0.6 at
                // speed 1.5 gives each plain hit a 0.4 s delay.
                float speed = GetAttributeManager().GetActionSpeed();
                float delayTime = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                delayTime /= speed;
                List<BattleSkillInfo> infoList = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                for (int i = 0; i < infoList.Count; i++)
                {
                    BattleSkillInfo tmpInfo = infoList[i];
                    Hiter hiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                    hiter._hiter = unit;
                    hiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                    hiter._additionID = nSelect;
                    // Each queued hit is stamped with the manager's hiter id right after
                    // UpdateHiterID(1). BreakInCommonAttack and UseCooperateSkill match the
                    // manager's current id, which is the one stamped last here.
                    GetInitiativenessManager().UpdateHiterID(1);
                    hiter._hiterID = GetInitiativenessManager().GetHiterID();
                    hiter._iBreakin = false;
                    hiter.iAction = false;
                    // A non-negative nSelect marks a hit that casts the common-addition skill in
                    // Attack_IE_Update, so it gets no delay. Plain hits use the scaled delay.
                    hiter._delayTime = (nSelect >= 0) ? 0f : delayTime;
                    hiter._battleSkillInfo = tmpInfo;
                    m_hiterList.Add(hiter);
                }
            }

			return true;
		}
		
		public override Dictionary<int, BattleSequenceSkillInfo> Skill_Unit_List() {
			return this.GetInitiativenessManager().GetSkillsMap();
		}
		
		public override int Get_Unit_CD_Time(int sid){
			return this.GetInitiativenessManager().Get_Unit_CD_Time(sid);
		}
		
		public override int Get_Unit_CD_Time_Cur(int sid){
			return this.GetInitiativenessManager().Get_Unit_CD_Time_Cur(sid);
		}
		
		/// <summary>
		/// Maps value to a sequence id above 50020000. A positive value adds itself (3 gives
		/// 50020003). A negative value adds nCount plus its magnitude (-2 with nCount 10 gives
		/// 50020012). Zero uses 50020000. nUnit is ignored, and the skill always targets this unit.
		/// </summary>
		public override bool UseSkill_Unit_Morale(CUnit nUnit ,int value, int nCount){
			if(value > 0){
				UseSkill_Unit_Morale(50020000 + value, this);
			}else if(value < 0){
				UseSkill_Unit_Morale(50020000 + nCount + Math.Abs(value), this);
			}else{
				UseSkill_Unit_Morale(50020000, this);
			}
			return true;
		}
		
		/// <summary>
		/// Looks the id up in the global sequence table instead of this unit's skill map, and
		/// returns false for an unknown id. Only Initiative skills are scheduled. There is no
		/// cooldown check and no animation, and the coroutines are not added to m_skillHiteList, so
		/// BreakInSkill does not stop them.
		/// </summary>
		public override bool UseSkill_Unit_Morale(int _sid , CUnit nUnit){
			if(!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid)){
				return false;
			}
			
			SkillsType _utype = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
			int _CD = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
			int _CDType = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
			float _intervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
			List<BattleSkillInfo> _infoList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
			float _delay_logic = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
			int _sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
			List<float> _intervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic [_sid]._intervalTimeList;
			
			// The position is captured once here, so every entry aims at where the target stood
			// when the cast began.
			Vector3 nPosition = nUnit.transform.position;
			
			if(_utype == SkillsType.Initiative){
				for (int i = 0; i < _infoList.Count; i++) {
					BattleSkillInfo curInfo = _infoList[i];
					// Uses the per-entry time list only when it has at least as many times as
					// there are entries. Otherwise entries are spaced evenly. With interval 0.2
					// and delay 0.5, three entries start at 0.5, 0.7 and 0.9 s. Effects play for
					// indices 0 through _sEffectTime inclusive.
					if(_intervalTimeList != null && _intervalTimeList.Count > 0 && _infoList.Count <= _intervalTimeList.Count){
						StartCoroutine(UseSkill__Base_IE(curInfo, nUnit,nPosition, _intervalTimeList [i] + _delay_logic, i,(i <= _sEffectTime)));
					}else{
						StartCoroutine(UseSkill__Base_IE(curInfo, nUnit,nPosition, i*_intervalTime + _delay_logic, i,(i <= _sEffectTime)));
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Central active-skill cast. An id missing from this unit's skill map falls back to the
		/// common-addition skill for every field. It returns false only when a gate rejects the
		/// call. A cast blocked by cooldown still returns true, so true does not mean the skill was
		/// cast.
		/// </summary>
		public override bool UseSkill_Unit(int _sid , CUnit nUnit , int nSelect, bool iAction = true, string nActionName = null)
        {
			if (GetAttributeManager().GetPause()) {
				return false;
			}
			bool iexist = false;
			if(this.GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
				iexist = true;
			}
			
			// The enable flag is checked only for skills in the map; the common-addition fallback
			// is never treated as disabled.
			if(iexist && !this.GetInitiativenessManager().GetSkillsMap()[_sid]._enable){
				
				Debug.Log("Skill is Disenable<------------------------");
				return false;
			}
			// player block the move is not play the attack 
			if(this.Unmovable() && !this.GetInitiativenessManager().ForceConjure(_sid)){
				return false;
			}

            if (this.iActionSkilling && !this.GetInitiativenessManager().ForceConjure(_sid)){

                Debug.Log("Skill is playing<------------------------");
				return false;
			}
			if(this.UnitIsDead()){

                Debug.Log("unit is dead<------------------------");
				return false;
			}
			
			SkillsType _utype = (SkillsType)((!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._utype : GetInitiativenessManager().GetSkillsMap()[_sid]._utype);
			int _CD = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager().GetSkillsMap()[_sid]._cd;
			int _CDType = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
			// A cooldown type of 6 is replaced by the skill id, so that skill has its own cooldown
			// entry. For example, sid 3001 with type 6 uses key 3001, while type 2 stays 2.
			_CDType = (_CDType != 6) ? _CDType : _sid;
			string _actionName = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;
			float _intervalTime = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
			List<BattleSkillInfo> _infoList = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;
			float _delay_logic = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
			float _actionTime_1 = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
			float _actionTime_2 = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
			float _actionTime_3 = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
			int _sEffectTime = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;
			string _immuneBufInfo = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
			int _immuneBufInfoAction = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;
			List<float> _intervalTimeList = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
			int _moveType = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;
			float _sustainTime = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._sustainTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
			int _summonCount = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._summonCount : GetInitiativenessManager().GetSkillsMap()[_sid]._summonCount;
			
            // Key 0 means no cooldown, and the skill casts at once. Any other key must exist in
            // the cooldown map with curTime at or below zero. A missing key or a running cooldown
            // skips the whole cast body.
            if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_CDType) || _CDType == 0)
            {
				bool iExist = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_CDType);
				CDStruct tmpCD = null;
				if(iExist){
					tmpCD = GetInitiativenessManager().GetSkillsCDMap() [_CDType];
				}
                if ((tmpCD != null && tmpCD.curTime <= 0) || _CDType == 0)
                {
					
					// A cast forced over a skill still playing stops that skill's coroutines first,
					// so its end callback cannot clear iActionSkilling mid-cast. Otherwise coroutines
					// of the previous cast are forgotten here, so a later BreakInSkill can only stop
					// those of this cast.
					if(iActionSkilling){
						for (int c = 0; c < m_skillHiteList.Count; c++) {
							StopCoroutine(m_skillHiteList[c]);
						}
					}
                    m_skillHiteList.Clear();
					// Only common-addition casts scale their timings by action speed. For example,
					// 0.9 s at speed 1.5 becomes 0.6 s. Other skill types use the configured times
					// as they are.
					if(_utype == SkillsType.Initiative_Addition){
						float actionSpeed = GetAttributeManager().GetActionSpeed();
						_actionTime_1 /= actionSpeed;
						_actionTime_2 /= actionSpeed;
						_actionTime_3 /= actionSpeed;
						_delay_logic /= actionSpeed;
						_intervalTime /= actionSpeed;
					}
					// The literal text "null" counts as no immune buff. The buff is applied at
					// once for actionTime_2 when configured so or when there is no first action
					// phase. Otherwise the coroutine overload takes both times and is tracked so
					// BreakInSkill can stop it.
					if(_immuneBufInfo != null && !_immuneBufInfo.Equals("null")){
						if(_immuneBufInfoAction == 1 || _actionTime_1 <= 0f){
							SetImmuneBuf(_immuneBufInfo, true, _actionTime_2, _sid, 0, 0f);
						}else{
							Coroutine tmpCoroutine = StartCoroutine(SetImmuneBuf(_immuneBufInfo, true, _actionTime_1, _sid, _actionTime_2));
							m_skillHiteList.Add(tmpCoroutine);
						}
					}
					
					// Set before the animation branches, some of which clear it again when nothing
					// will end the cast later.
					iActionSkilling = true;

					// With iAction false the cast holds no action state, and its entries below are
					// still scheduled.
					if(iAction){
                        GetInitiativenessManager().SetSkillIDCur(_sid);
                        if(_actionName != null && !_actionName.Equals("null")){
							if(_utype == SkillsType.Initiative_Addition){
								// For common-addition casts the first action time becomes the
								// common attack cooldown in seconds, replacing the speed-scaled
								// value above. For example, 1200 ms gives 1.2 s.
								_actionTime_1 = GetInitiativenessManager().GetCommonAtkCD() * 1f / 1000;
							}
							GetStatusManager().ChangeAnimation(_actionName, _actionTime_1);
							// Under the three immobilized or disposable move types no timer is
							// started here to end the cast, so iActionSkilling stays set until
							// another path clears it.
							if(
									_moveType != (int)PlayMoveSpeedType.ImmobilizeRun  &&
									_moveType != (int)PlayMoveSpeedType.ImmobilizeWalk &&
									_moveType != (int)PlayMoveSpeedType.DisposableRun
								){
								if(_utype == SkillsType.Initiative || _utype == SkillsType.Summon_Skill || _utype == SkillsType.forcibly){
									// Clears iActionSkilling after the first two action phases
									// together, for example 0.5 + 0.7 = 1.2 s.
									Coroutine tmpCoroutine = StartCoroutine(UseSkill_Unit_Callback_Action(_actionName, _actionTime_1 + _actionTime_2, _sid));
									m_skillHiteList.Add(tmpCoroutine);
								}
							}
						}else if(_moveType == 0 && (_utype == SkillsType.Initiative || _utype == SkillsType.Summon_Skill || _utype == SkillsType.forcibly)){
							iActionSkilling = false;
						}
					}else{
						iActionSkilling = false;
					}

					Vector3 nPosition = nUnit.transform.position;
					
					
					// Common-addition casts schedule no entries here; only the animation, immune
					// buff and cooldown steps apply to them.
					if(_utype == SkillsType.Initiative_Addition){

					}else if(_utype == SkillsType.Summon_Skill){
						// The summons start after the logic delay and are tracked, so a break-in
						// before then cancels them.
						Coroutine tmpCoroutine = StartCoroutine (CreateSummom (_summonCount,this, this.GetInitiativenessManager ().GetSkillsMap()[_sid],nUnit, nPosition, _sustainTime, _delay_logic));
						m_skillHiteList.Add(tmpCoroutine);
					}else {
						// Skill time is raised to at least entries times interval and never
						// lowered. For example, four entries at 0.25 s give 1.0 s, and a remaining
						// 1.5 s stays 1.5 s.
						float timeMax = _infoList.Count * _intervalTime;
						_skillTime = (_skillTime <= timeMax) ? timeMax : _skillTime;
						
						for (int i = 0; i < _infoList.Count; i++) {
							BattleSkillInfo curInfo = _infoList[i];
							// Same spacing rule as the sequence-skill path, except these
							// coroutines are tracked for break-in.
							if((_intervalTimeList != null && _intervalTimeList.Count > 0 && _infoList.Count <= _intervalTimeList.Count)){
								Coroutine tmpCoroutine = StartCoroutine(UseSkill__Base_IE(curInfo, nUnit, nPosition, _intervalTimeList [i] + _delay_logic, i,(i <= _sEffectTime)));
								m_skillHiteList.Add(tmpCoroutine);
							}else{
								Coroutine tmpCoroutine = StartCoroutine(UseSkill__Base_IE(curInfo, nUnit, nPosition, i*_intervalTime + _delay_logic, i,(i <= _sEffectTime)));
								m_skillHiteList.Add(tmpCoroutine);
							}
						}
					}
					// Plays a fixed hit sound only for the DisposableWalk move type, and only when
					// a sound manager exists.
					if(_moveType == (int)PlayMoveSpeedType.DisposableWalk && GetUnitSoundManager() != null){
						this.GetUnitSoundManager().onHitSoundPlay3D("20028500", 1);
					}
                    Dictionary<int, BattleSequenceSkillInfo> infoMap = GetInitiativenessManager().GetSkillsMap();
					// Both calls get whether the id came from the skill map. The first may change
					// the attack window through the two ref fields.
					m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(iexist, ref infoMap, _sid ,ref m_iAttack, ref m_countDowm_Atk, this);
					m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(iexist ,ref infoMap, _sid ,this);
					
					GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0, 0f);
					
                }

			}
			return true;
		}

		/// <summary>
		/// Returns false only while paused. Otherwise it makes the same Update_Unit_CD_Time_Cur
		/// call that ends a cast in UseSkill_Unit.
		/// </summary>
		public override bool SkillEnd_Callback(int skillId){
			if (GetAttributeManager().GetPause()) {
				return false;
			}
			bool iexist = false;
			if(this.GetInitiativenessManager().GetSkillsMap().ContainsKey(skillId)){
				iexist = true;
			}
			int _CDType = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[skillId]._cdtype;
			
			GetInitiativenessManager().Update_Unit_CD_Time_Cur(skillId, 0, 0f);
			
			return true;
		}
		
		public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos){
			return true;
		}
		
		/// <summary>
		/// Both arguments are ignored. The unit returns to fight idle unless it is dead or the
		/// fight is over, and the skip flag from the attribute manager is passed along.
		/// </summary>
		public override bool Common_Atk_Callback(int id, GameObject target){
			
			if (UnitIsDead() == false && !m_battleManager.GetBattlefieldLodgic().OverFight) {
				this.GetStatusManager().PlayFightIdle(GetAttributeManager().GetSkip());
			}
			return true;
		}
		
		/// <summary>
		/// After the base update, every result is marked enabled and the method returns true.
		/// </summary>
		public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results){
			base.Update_Unit_Skill_Passiveness_Status(ref results);
			bool tag = false;
			
			tag = true;
			results._enable = tag;
			return tag;
		}
		
		/// <summary>
		/// Adds a flag only when operation is true, the key is absent and the result is enabled, so
		/// a second add for the same key returns false. Removal needs the key to be present. Both
		/// paths record or drop the flag, update the affected skill, set the passiveness, then
		/// forward to the manager's own marker.
		/// </summary>
		public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, ulong key, PassiveResults result, bool operation, bool isShowEffect){
			
			if (!this.GetPassivenessManager().IsPassivenessFlagExist()) {
				return false;
			}

			Update_Unit_Skill_Passiveness_Status(ref result);
			
			if(operation && !this.GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key) && result._enable){
				
				this.GetPassivenessManager().GetpassivenessFlagDic().Add(key, result._rid);
				this.GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, true);
				this.GetPassivenessManager().SetPassiveness(key, result, true);
				this.GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, true, isShowEffect);
				return true;

			}else if(!operation && this.GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key)){
				
				bool tag = this.GetPassivenessManager().GetpassivenessFlagDic().Remove(key);
				this.GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, false);
				this.GetPassivenessManager().SetPassiveness(key, result, false);
				this.GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false, isShowEffect);
				return tag;
			}
			return false;
			
		}

		/// <summary>
		/// Damage is applied whenever the skill logic exists. The visual effect is additionally
		/// skipped when the mode name is missing or "null" or the skip flag is set.
		/// </summary>
		public override bool UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo, CUnit m_target, Vector3 m_targetPos, int nIndex){
			base.UseSkill_Projectile_Callback(battleSkillInfo, m_target, m_targetPos, nIndex);
			string nameStr 		= battleSkillInfo._modeName;
			STarget _target 	= (STarget)battleSkillInfo._sTarget;
			
			//	伤害逻辑
			if(m_battleManager.GetBattlefieldLodgic().m_skillLogic != null){
				m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(m_target, m_targetPos,false ,battleSkillInfo, this ,ref this._dictObj, ref this._dictTroop, nIndex, null);
			}
			bool nSkip = GetAttributeManager().GetSkip();
			
			// attack effect
			if(nameStr == null|| nameStr.Equals("null") || nSkip)
			{
				return true;
			}
			
			PlaySkill_TakeHand_Course(m_target,  m_targetPos,_target, nameStr, battleSkillInfo, 0f);
			
			return true;
		}
		
		/// <summary>
		/// Does nothing when the pool has no object for the name. Otherwise the effect is placed in
		/// one of three ways and returned to the pool after the entry's sustain time.
		/// </summary>
		private void PlaySkill_TakeHand_Course(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay){
			GameObject obj = BattlePrefabManager.Instance.GetBattlePoolObject(nameStr);
			if(obj != null)
			{
				if(_target == STarget.Other){
					obj.transform.parent = base.transform.parent;
					// Other-targeted effects keep their own height and take x and z from the
					// target point, since the y term is multiplied by Vector3.zero. For example,
					// target (3,5,7) and effect height 1 give (3,1,7).
					Vector3 posY = obj.transform.position.y * Vector3.up;
					Vector3 Horizontal = targetPositon.x * Vector3.right + targetPositon.y * Vector3.zero + targetPositon.z * Vector3.forward;
					obj.transform.position = Horizontal + posY;
				}else if(_target == STarget.Target && unit != null){
					Vector3 targetPosition = unit.transform.position;
					obj.transform.parent = unit.gameObject.transform.parent;
					obj.transform.localPosition = targetPosition;
				}else{
					// Effects for any other target kind, or for Target with no unit, attach to
					// this unit's child named "Bip" at its origin.
					obj.transform.parent = base.transform.Find("Bip").transform;
					obj.transform.localPosition = Vector3.zero;
				}
				float _sustainTime = battleSkillInfo._sustainTime;
				StartCoroutine(ReturnSkill_IE(obj, nameStr, _sustainTime));
			}
		}
		
		/// <summary>
		/// Converts the delay into a count of FixedUpdate waits via Yielders.GetFixedUpdateCount,
		/// so the delay advances only with physics steps. Then it places the effect.
		/// </summary>
		private IEnumerator PlaySkill_TakeHand_Course_IE(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay){
			int delayFixedCount = 0;
			
			Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; i++)
				yield return Yielders.FixedUpdate;

			PlaySkill_TakeHand_Course(unit, targetPositon, _target, nameStr, battleSkillInfo, delay);
		}
		
		/// <summary>
		/// Waits the sustain time in fixed steps, then hands the object back to the pool under the
		/// same name it was taken with.
		/// </summary>
		private IEnumerator ReturnSkill_IE(GameObject obj, string nameStr, float delay){
			int delayFixedCount = 0;
			
			Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; i++)
				yield return Yielders.FixedUpdate;

			BattlePrefabManager.Instance.ReturnBattleObjectToPool(nameStr, obj);
		}
		
		public override void PlayHit(){
			base.PlayHit();
		}
		
		/// <summary>
		/// Stop requests are ignored while paused.
		/// </summary>
		public override void StopAction(string message, bool isCompel = false){
			if(GetAttributeManager().GetPause()){
				return;
			}
			base.StopAction(message, isCompel);
		}

		/// <summary>
		/// With resurgence active and casts left, one cast is spent and the death skill fires
		/// through UpdateSenderStatus(this) before the base handles death. For example, a count of
		/// 1 drops to 0, so a later death fires nothing here.
		/// </summary>
		public override void UnitDead()
		{
			if(GetAttributeManager().GetPause()){
				return;
			}
			if(this.iResurgence && m_DeadSkillCount > 0){
				m_DeadSkillCount--;
				UpdateSenderStatus(this);
			}
			base.UnitDead();
		}
		
		public override void UpdateFightInfo()
		{
		}
		
		/// <summary>
		/// Returns false when the manager reports no countdown passives. Otherwise it hands each
		/// countdown result, grouped by result type, to Update_Unit_Skill_PassivenessDetail.
		/// </summary>
		public override bool Update_Unit_Skill_Passiveness(){
			if(!GetPassivenessManager().IsPassivitySkillCountDownExist()){
				return false;
			}
			foreach(KeyValuePair<PassiveResultsType, Dictionary<ulong, PassiveResults>> infoMap in GetPassivenessManager().GetPassivitySkillCountDownDic()){
				Dictionary<ulong, PassiveResults> resultsMap = infoMap.Value;
				foreach(KeyValuePair<ulong, PassiveResults> info in resultsMap){
					Update_Unit_Skill_PassivenessDetail(info.Value);
				}
			}
			return true;
		}
		
		public bool Update_Unit_Skill_PassivenessDetail(PassiveResults info){
			return true;
		}
		
		public override bool UnitIsDead(){
			bool ret = base.UnitIsDead();
			return ret;
		}
		
		/// <summary>
		/// Collects units within the radius of this unit's x and z on the battle grid into the
		/// caller's dictionary.
		/// </summary>
		public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {
			m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(transform.position.x, transform.position.z, radius, ref _dictObj);
		}
		
		/// <summary>
		/// After the action time, the unit returns to fight idle only if it is alive, still casting
		/// and the fight is not over. The cast flag is cleared in every case.
		/// </summary>
		private IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay, int sid){
			int delayFixedCount = 0;
			
			Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; i++)
				yield return Yielders.FixedUpdate;
			
			if(!this.UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight){
				GetStatusManager().PlayFightIdle(true);
			}
			iActionSkilling = false;
		}
		
		/// <summary>
		/// Waits the entry delay in fixed steps, then dispatches on trajectory. Single-target
		/// scopes are dropped when there is no unit. A dead caster cancels the entry and clears the
		/// cast state. Bullet, Link and Disperse do nothing here.
		/// </summary>
		private IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay, int nIndex, bool iPlayEffect){
			int delayFixedCount = 0;
			
			Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; i++)
				yield return Yielders.FixedUpdate;
			
			string nameStr 		= battleSkillInfo._modeName;
			string projectileStr 		= battleSkillInfo._projectile;
			STarget _target 	= (STarget)battleSkillInfo._sTarget;
			Trajectory _trajectory 	= (Trajectory)battleSkillInfo._trajectory;
			float _takeHandTime	= battleSkillInfo._sDelay_takeHand;
			float _hithandTime	= battleSkillInfo._sDelay_hithand;
			
			ScopeType _scope	= (ScopeType)battleSkillInfo._scope;
			bool iContinue = true;
			
			if(_scope == ScopeType.Single || _scope == ScopeType.MultipleSingle){
				if(unit == null){
					iContinue = false;
				}
			}
			
			if(this.UnitIsDead()){
				iContinue = false;
				iActionSkilling = false;
				_skillTime = 0f;
			}
			
			if(iContinue){
				switch(_trajectory){
				case Trajectory.Common:
				case Trajectory.MultipleBullet:
				case Trajectory.HorizontalEmbattle:
				default:
					// Damage lands after take-hand plus hit-hand time, while the effect starts
					// after take-hand alone. For example, 0.2 and 0.3 s give the effect at 0.2 s
					// and the damage at 0.5 s after this entry starts.
					StartCoroutine(Logic_IE(unit, targetPositon,false, battleSkillInfo, _takeHandTime + _hithandTime ,nIndex));
					
					bool nSkipa = GetAttributeManager().GetSkip();
					
					// attack effect
					if(nameStr == null|| nameStr.Equals("null") || !iPlayEffect || nSkipa)
					{
						// Ends only this coroutine; the Logic_IE started above keeps running and
						// still applies damage.
						yield break;
					}
					StartCoroutine(PlaySkill_TakeHand_Course_IE(unit, targetPositon,_target, nameStr, battleSkillInfo, _takeHandTime));
					break;
				case Trajectory.Bullet:
					break;
				case Trajectory.Link:
					break;
				case Trajectory.Disperse:
					break;
				case Trajectory.MultipleTarget:
					// Passing "null" as the mode name suppresses the effects of entries past
					// _sEffectTime inside the multi-target coroutine.
					StartCoroutine(multiple_Skill_IE(unit ,targetPositon, _takeHandTime + _hithandTime, battleSkillInfo, ((!iPlayEffect)? "null" : nameStr), nIndex));
					break;	
				}
			}
			
		}
		
		/// <summary>
		/// The untracked damage step of an entry. It waits in fixed steps and runs the skill logic
		/// only if the unit is still non-null and the skill logic exists.
		/// </summary>
		private IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay , int nIndex){
			int delayFixedCount = 0;
			
			Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; i++)
				yield return Yielders.FixedUpdate;

			if(unit != null && m_battleManager.GetBattlefieldLodgic().m_skillLogic != null){
				m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this ,ref this._dictObj, ref this._dictTroop, nIndex, null);
			}
		}
		
		// Create summom who would be able to active in moments
		private IEnumerator CreateSummom(int count, CUnit nParent, BattleSequenceSkillInfo nBattleSequenceSkillInfo, CUnit nTargetUnit, Vector3 targetPosition, float lifeTime, float delay){
			int delayFixedCount = 0;
			
			Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; i++)
				yield return Yielders.FixedUpdate;

			bool nSkip = GetAttributeManager().GetSkip();
			m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this, nBattleSequenceSkillInfo, nTargetUnit,targetPosition, lifeTime, nSkip);
			m_multipleTargetDic.Clear ();
			float collectionRadius = GetMultipleSkillRadius(nBattleSequenceSkillInfo._sid) + GetAttributeManager().GetRadius();
			DetectionRoundObject (collectionRadius, ref m_multipleTargetDic);
			int curCount = 1;
			DesType desType = (DesType)Skill_Unit_List () [nBattleSequenceSkillInfo._sid]._destinationType;
			if (m_multipleTargetDic != null && m_multipleTargetDic.Count > 0) {
				foreach(var item in m_multipleTargetDic){
					CUnit tmpUnit = item.Value;
					if(!tmpUnit.UnitIsDead() && tmpUnit.GetAttributeManager().GetCamp() != this.GetAttributeManager().GetCamp() && tmpUnit.GetAttributeManager().GetUID() != nTargetUnit.GetAttributeManager().GetUID() && tmpUnit.IsFindDestType(desType)){
						if(curCount < count){
							curCount ++;
							m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this, nBattleSequenceSkillInfo, tmpUnit,tmpUnit.transform.position, lifeTime, nSkip);
						}else{
							break;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Hits the main target at once, then collects units of the opposing camp around this unit,
		/// excluding the main target. It repeatedly takes one unit from FindUnit_With_Hp and hits
		/// it after curCount times the hit-hand delay, removing each picked unit so it is not
		/// picked again. Radius and destination type come from m_curSkillId, not from the entry.
		/// </summary>
		private IEnumerator multiple_Skill_IE(CUnit unit, Vector3 targetPositon, float delay, BattleSkillInfo battleSkillInfo, string modeName, int nIndex){
			int delayFixedCount = 0;
			
			Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; i++)
				yield return Yielders.FixedUpdate;
			
			// hit function,just be used at once of the loop
			StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, 0f ,nIndex));
			//take action effect
			if(modeName != null && !modeName.Equals("null")){
				StartCoroutine(PlaySkill_TakeHand_Course_IE(unit, targetPositon ,(STarget)battleSkillInfo._sTarget, modeName, battleSkillInfo, 0f));
			}
			
			m_multipleTargetDic.Clear ();
			float collectionRadius = GetMultipleSkillRadius(m_curSkillId) + GetAttributeManager().GetRadius();
			// Camp 1 searches camp 2, and every other camp searches camp 1. For example, camp 2
			// and camp 3 both search camp 1.
			int tmpCamp = (GetAttributeManager().GetCamp() != 1) ? 1 : 2;
			DetectionRoundObject (collectionRadius, ref m_multipleTargetDic, tmpCamp);
			if(m_multipleTargetDic.ContainsKey(unit.GetAttributeManager().GetUID())){
				m_multipleTargetDic.Remove(unit.GetAttributeManager().GetUID());
			}
			
			int curCount = 1;
			DesType desType = (DesType)Skill_Unit_List () [m_curSkillId]._destinationType;
			if(m_multipleTargetDic != null && m_multipleTargetDic.Count > 0){
				// An exception in the picking loop is logged with the current count and ends the
				// loop; targets already scheduled still fire.
				try{
					while(curCount < battleSkillInfo._multipleCount && (m_multipleTargetDic != null && m_multipleTargetDic.Count > 0)){
						CUnit m_target = BattleToolkits.FindUnit_With_Hp(m_multipleTargetDic, 1, null);
						if(m_target != null){
							StartCoroutine(Logic_IE(m_target, m_target.gameObject.transform.position, false, battleSkillInfo, curCount * battleSkillInfo._sDelay_hithand ,nIndex));
							//take action effect
							if(modeName != null && !modeName.Equals("null")){
								StartCoroutine(PlaySkill_TakeHand_Course_IE(m_target, m_target.gameObject.transform.position ,(STarget)battleSkillInfo._sTarget, modeName, battleSkillInfo, curCount * battleSkillInfo._sDelay_hithand));
							}
							curCount ++;
							if(m_multipleTargetDic.ContainsKey(m_target.GetAttributeManager().GetUID())){
								m_multipleTargetDic.Remove(m_target.GetAttributeManager().GetUID());
							}
						}
						curCount ++;
					}
				}catch{
					Debug.LogError("multiple_Skill_IE  error !!!!!!!!!!!   curCount = " + curCount);
				}
			}
		}
		
		/// <summary>
		/// A configured radius of 9999 or more uses the unit's attack distance instead. For
		/// example, 9999 becomes the attack distance, and 4 stays 4.
		/// </summary>
		public float GetMultipleSkillRadius(int _skillId){
			float radius = Skill_Unit_List()[_skillId]._radius;
			if (radius >= 9999) {
				radius = GetAttributeManager().GetAttackDistance();
			}
			return radius;
		}
		
		// Judge the button can be shwon or not or have monster in radius
		private void DetectionRoundObject(float radius , ref Dictionary<uint, CUnit> nDictObj, int nCamp = 0){
			nDictObj.Clear();
			m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(transform.position, (int)DesType.All, radius, ref nDictObj, gameObject, nCamp, (int)STarget.Extent, CollectionAnchors.Front);
		}
		
		/// <summary>
		/// Animation event. A non-positive int parameter is ignored. The skill is looked up by the
		/// int parameter, or by the string parameter parsed as a skill id when the int id is
		/// unknown, and otherwise the common-addition skill is used. For example, int 7 with string
		/// "3005", where 3005 is in the map, uses skill 3005's shake.
		/// </summary>
		public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            if (nAnimationEvent.intParameter <= 0)
            {
                return;
            }
			int nValue = nAnimationEvent.intParameter;
			string stringPara = nAnimationEvent.stringParameter;
			bool iexist = false;
			int nLookup = nValue;
			if(this.GetInitiativenessManager().GetSkillsMap().ContainsKey(nValue)){
				iexist = true;
			}
			// Special judgment
			int nStrValue;
			if(!iexist && int.TryParse(stringPara, out nStrValue) && this.GetInitiativenessManager().GetSkillsMap().ContainsKey(nStrValue)){
				iexist = true;
				nLookup = nStrValue;
			}
			
			float _shake = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._shake : GetInitiativenessManager().GetSkillsMapContainsKey(nLookup)._shake;
			float _delay_shakeTime = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : GetInitiativenessManager().GetSkillsMapContainsKey(nLookup)._delay_shakeTime;

			// Shakes only for a shake of 1 or more on a leader. The original int parameter is
			// passed on, not the id resolved above.
			if(_shake >= 1 && GetAttributeManager().GetLeader() >= 1){
				m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(_shake, this, nValue);
			}
		}
		
		/// <summary>
		/// Animation event that shows a skill name. A non-positive int parameter is ignored, an
		/// unknown id falls back to the common-addition skill, and the float parameter is passed
		/// through. Unlike OnShakeCallBack, there is no string fallback here.
		/// </summary>
		public void OnSkillName(AnimationEvent nAnimationEvent)
        {
			// SKILL Name
            if (nAnimationEvent.intParameter <= 0)
            {
                return;
            }
			int nValue = nAnimationEvent.intParameter;
			bool iexist = false;
			if(this.GetInitiativenessManager().GetSkillsMap().ContainsKey(nValue)){
				iexist = true;
			}
			// SKILL Name
			string stringPara = nAnimationEvent.stringParameter;
			float floatPara = nAnimationEvent.floatParameter;
			
			SetSkillName((!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition():GetInitiativenessManager().GetSkillsMap()[nValue], floatPara);
		}
		
		#region --------------------------------------Attack--------------------------------------
		
		/// <summary>
		/// Every queued hit's delay is counted down and clamped at zero, but only the head is
		/// handled each step, in two phases. First the head is armed and its attack animation
		/// starts. On a later step with zero delay it fires, goes back to the pool and leaves the
		/// queue, so each hit takes at least two steps. A dead caster freezes the queue.
		/// </summary>
		private void Attack_IE_Update(){//Attack sb
			
			if (m_hiterList == null || m_hiterList.Count <= 0) {
				return;
			}
			
			if((UnitIsDead())){
				return;
			}
			
			for (int i = 0; i < m_hiterList.Count; i++) {
				Hiter tmpHiter = m_hiterList[i];
				tmpHiter._delayTime -= Time.deltaTime;
				tmpHiter._delayTime = (tmpHiter._delayTime <= 0f) ? 0f : tmpHiter._delayTime;
			}
			Hiter nHiter = m_hiterList[0];
			if (nHiter._delayTime <= 0f) {
				if(nHiter.iAction){
					if(!nHiter._iBreakin){
						// A negative addition id is a plain common hit that applies only its own
						// entry. Any other id casts the common-addition skill with that id as the
						// selection.
						if(nHiter._additionID < 0){
							m_curHitSkillInfo = nHiter._battleSkillInfo;
							AttackCallBack_IE(ref nHiter._hiter, nHiter._hiter.gameObject.transform.position);
						}else{
							int sid = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
							UseSkill_Unit(sid, nHiter._hiter, nHiter._additionID, true, null);
						}
					}else{
						// A broken-in hit does no damage and also closes the attack window.
						m_iAttack = false;
						m_countDowm_Atk = 0f;
					}
					m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref nHiter);
					m_hiterList.Remove(nHiter);
				}else{
					nHiter.iAction = true;
					if(nHiter._additionID < 0 && !nHiter._iBreakin){
						PlayAttackRandom(nHiter._hiter, true, nHiter._additionID, "Attack", "Attack_1");
					}
				}
			}else{
				if(!nHiter.iAction){
					nHiter.iAction = true;
					if(nHiter._additionID < 0 && !nHiter._iBreakin){
						PlayAttackRandom(nHiter._hiter, true, nHiter._additionID, "Attack", "Attack_1");
					}
				}
			}
		}
		
		/// <summary>
		/// A roll of 0, or a unit whose leader value is 0, plays action_1; any other roll plays
		/// action_2.
		/// </summary>
		public void PlayAttackRandom(CUnit unit, bool iCase, int nSelect, string action_1, string action_2){
			int tmp = Util.Random(0, 2);
			if(tmp == 0 || GetAttributeManager().GetLeader() == 0){
				base.PlayAttack(unit, iCase, nSelect, action_1);
			}else{
				base.PlayAttack(unit, iCase, nSelect, action_2);
			}
		}
		
		// The landing hit's entry of the common skill; each queued hit applies only its own entry.
		private BattleSkillInfo m_curHitSkillInfo;

		/// <summary>
		/// When a landing hit is recorded, only that entry of the common skill is applied. Single
		/// and multiple-single scopes deal damage directly at the position, and other scopes go
		/// through the area logic with freshly cleared buffers. The common skill's listed passives
		/// are then checked for add-uid results to schedule.
		/// </summary>
		private void AttackCallBack_IE(ref CUnit nUnit , Vector3 targetPosition){
			if (!this.GetInitiativenessManager().IsInitiativenessExist()) {
				return;
			}
			List<BattleSkillInfo> infoList = this.GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
			for (int i = 0; i < infoList.Count; i++) {
				if(m_curHitSkillInfo != null && infoList[i] != m_curHitSkillInfo){
					continue;
				}
				if(infoList[i]._scope == (int)ScopeType.Single || infoList[i]._scope == (int)ScopeType.MultipleSingle){
					BattleSkillInfo tmpInfo = infoList[i];
					tmpInfo._mainTargetUnitId = nUnit.GetAttributeManager().GetUID();
					m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit , tmpInfo, true, targetPosition, 0, null);
				}else{
					_dictObj.Clear();
					_dictTroop.Clear ();
					m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition ,true, infoList[i], this,ref _dictObj, ref _dictTroop, 0, null);
				}
			}
			
			List<int> passivityList = this.GetInitiativenessManager().GetCommonSkill()._battlePassivenessVec;
			if(passivityList != null && passivityList.Count > 0){
				for (int i = 0; i < passivityList.Count; i++) {
					int psid = passivityList[i];
					if(!this.GetPassivenessManager().IsPassivityContainsKey(psid)){
						continue;
					}
					List<PassiveResults> resultList = this.GetPassivenessManager().PassivityContainsKey(psid)._passiveResultsList;
					if(resultList != null && resultList.Count > 0){
						for (int k = 0; k < resultList.Count; k++) {
							PassiveResults info = resultList[k];
							PassiveResultsType prType = (PassiveResultsType)info._prType;
							if(prType != PassiveResultsType.Result_ADD_UID){
								continue;
							}
							bool iMop = true;
							// A required identifier of 0 means no condition. Otherwise the unit
							// must carry that attribute type.
							if (info._needIdentifiers != 0) {
								iMop = IsHaveAttributeType(info._needIdentifiers);
							}
							if(info._uidExtData != null){
								if(iMop){
									BattleSkillInfo tmpInfo = info._uidExtData;
									tmpInfo._mainTargetUnitId = nUnit.GetAttributeManager().GetUID();
									// Each qualifying result schedules its extra entry after its
									// own delay, with its list index and no effect. The entry is
									// tracked so BreakInSkill can stop it.
									Coroutine tmpHit = StartCoroutine(UseSkill__Base_IE(tmpInfo, nUnit , targetPosition
									, info._delayTime, k, false));
									m_skillHiteList.Add(tmpHit);
								}
							}
						}
                    }
				}
			}
		}
		
		/// <summary>
		/// The window closes once elapsed seconds times 1000 reach the common attack cooldown in
		/// milliseconds. For example, a cooldown of 800 closes after 0.8 s, which also clears the
		/// cast flag and returns the unit to idle.
		/// </summary>
		public void Common_Attack_Callback(){
			if (m_iAttack) {
				m_countDowm_Atk = m_countDowm_Atk + Time.deltaTime;
				int m_cd = GetInitiativenessManager().GetCommonAtkCD();
				if (m_countDowm_Atk*1000 >= m_cd) {
					m_iAttack = false;
					m_countDowm_Atk = 0f;
					iActionSkilling = false;
					Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, this.gameObject);
                }
            }
        }
		
		/// <summary>
		/// Acts only when compelled and not paused. The unit goes back to idle at once, and the
		/// newest queued hit is marked so Attack_IE_Update drops it without damage. Older hits in
		/// the queue still fire.
		/// </summary>
		public override void BreakInCommonAttack(string message, bool isCompel)
		{
			if (GetAttributeManager().GetPause()) {
				return;
			}
			if(!isCompel){
				return;
			}
			if (UnitIsDead() == false && !m_battleManager.GetBattlefieldLodgic().OverFight) {
				this.GetStatusManager().PlayFightIdle(true);
			}
			if(m_hiterList == null || m_hiterList.Count <= 0){
				return;
			}
			int tag = this.GetInitiativenessManager().GetHiterID();
			for (int i = 0; i < m_hiterList.Count; i++) {
				if(tag == m_hiterList[i]._hiterID){
					m_hiterList[i]._iBreakin = true;
					break;
				}
			}
		}
		
		/// <summary>
		/// Stops only the coroutines recorded in m_skillHiteList. Coroutines started without being
		/// recorded, such as effect placement, the Logic_IE damage steps and sequence-skill
		/// entries, keep running. Then the cast state and current skill id are cleared.
		/// </summary>
		public override void BreakInSkill(string message, bool isCompel){
			if (GetAttributeManager().GetPause()) {
				return;
			}
			if(!isCompel){
				return;
			}
			if(m_skillHiteList != null && m_skillHiteList.Count > 0){
				for (int i = 0; i < m_skillHiteList.Count; i++) {
					Coroutine hit = m_skillHiteList[i];
					StopCoroutine(hit);
				}
				m_skillHiteList.Clear();
			}
			if (UnitIsDead() == false && !m_battleManager.GetBattlefieldLodgic().OverFight) {
				this.GetStatusManager().PlayFightIdle(true);
			}
			iActionSkilling = false;
			_skillTime = 0f;
			GetInitiativenessManager().SetSkillIDCur(0);
		}
		#endregion
		
		/*
		 * Whether can trigger skill again
		 */
		private void UpdateSkillCD(){
			this.GetInitiativenessManager().UpdateSkillCD();
		}
		#region --------------------------------被动技能攻击--------------------------------
		
		
		/// <summary>
		/// Scans every passive skill and every result in it without stopping. The psid of the last
		/// match is returned, and every matching result id is recorded. resurgence and useCount are
		/// written only when some result matches, and 0 is returned when the manager reports no
		/// passives.
		/// </summary>
		public int JudgeStructDownFunction(ref bool resurgence,ref int useCount, PassiveResultsType nPassiveResultsType){
			int psid = 0;
			if(!this.GetPassivenessManager().IsPassivityExist())
			{
				return 0;
			}
			foreach(KeyValuePair<int, BattleSequenceSkillInfo_Pas> BSSInfoDic in GetPassivenessManager().GetPassivitySkillTreeDic()){
				BattleSequenceSkillInfo_Pas PSkillInfo = BSSInfoDic.Value;
				if(PSkillInfo._passiveResultsList != null && PSkillInfo._passiveResultsList.Count > 0){
					for (int i = 0; i < PSkillInfo._passiveResultsList.Count; i++) {
						PassiveResults info = PSkillInfo._passiveResultsList[i];
						if(info._prType == (int)nPassiveResultsType){
							psid = PSkillInfo._psid;
							m_DeadSkillFunction_rid.Add(info._rid, 1);
							resurgence = true;
							useCount = 1;
						}
					}
				}
			}
			return psid;
		}
		
		/// <summary>
		/// Stops at the first matching result within a passive skill but keeps scanning later
		/// skills, so the last skill in enumeration order that has a match supplies the psid and
		/// result id. For the timed-attribute type it also loads the reload time and zeroes the
		/// remaining time, so the first fire comes on the next tick.
		/// </summary>
		private int JudgeStructDownFunction(ref int structDownFunction_rid, PassiveResultsType nPassiveResultsType){
			int psid = 0;
			if(!this.GetPassivenessManager().IsPassivityExist())
			{
				return 0;
			}
			foreach(KeyValuePair<int, BattleSequenceSkillInfo_Pas> BSSInfoDic in GetPassivenessManager().GetPassivitySkillTreeDic()){
				BattleSequenceSkillInfo_Pas PSkillInfo = BSSInfoDic.Value;
				if(PSkillInfo._passiveResultsList != null && PSkillInfo._passiveResultsList.Count > 0){
					for (int i = 0; i < PSkillInfo._passiveResultsList.Count; i++) {
						PassiveResults info = PSkillInfo._passiveResultsList[i];
						if(info._prType == (int)nPassiveResultsType){
							psid = PSkillInfo._psid;
							structDownFunction_rid = info._rid;
							if(nPassiveResultsType == PassiveResultsType.Result_Time_ADD_Attribute){
								m_AddAttributeFunction_cd = info._pskillCD;
								m_AddAttributeFunction_curCd = 0f;
							}
							break;
						}
					}
				}
			}
			return psid;
		}
		
		/// <summary>
		/// A reload of 0 disables the trigger. Otherwise the remaining time counts down, and when
		/// it reaches zero every result with the stored id fires and the timer reloads. For
		/// example, a reload of 5 fires on the first tick and then roughly every 5 s.
		/// </summary>
		private void UpdatePSkillCD(){
			if(m_AddAttributeFunction_cd != 0f){
				if(m_AddAttributeFunction_curCd > 0f){
					m_AddAttributeFunction_curCd -= Time.deltaTime;
				}else{
					BattleSequenceSkillInfo_Pas PSkillInfo = GetPassivenessManager().PassivityContainsKey(m_AddAttributeFunction);
					if(PSkillInfo == null){
						return;
					}
					for (int i = 0; i < PSkillInfo._passiveResultsList.Count; i++) {
						PassiveResults info = PSkillInfo._passiveResultsList [i];
						if (info._rid == m_AddAttributeFunction_rid) {
							StartCoroutine (UsePSkill(info._uidExtData,0f));
						}
					}
					m_AddAttributeFunction_curCd = m_AddAttributeFunction_cd;
				}
			}
		}
		
		/// <summary>
		/// Waits in fixed steps, then runs the entry with this unit as both source and target at
		/// its own position, sharing the scratch buffers.
		/// </summary>
		private IEnumerator UsePSkill (BattleSkillInfo battleSkillInfo, float delay) {
			int delayFixedCount = 0;
			
			Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; i++)
				yield return Yielders.FixedUpdate;
			
			if(m_battleManager.GetBattlefieldLodgic().m_skillLogic != null){
				m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(this, transform.position, false, battleSkillInfo, this ,ref this._dictObj, ref this._dictTroop, 0, null);
			}
		}

		/// <summary>
		/// When this unit dies, its current skill is checked for a cooperation break after the base
		/// death handling.
		/// </summary>
		public override void UnitDeadCallback()
		{
			base.UnitDeadCallback();
			BreakInCooperateSkill(this.GetInitiativenessManager().GetSkillIDCur());
		}
		
		/// <summary>
		/// Returns false while paused, for a non-positive id, or for a skill that is not a
		/// cooperation type. Otherwise it gathers the troop members sharing this unit's fetter.
		/// When at least two are found, each is compelled to break its skill and its body and
		/// action-event effects are stopped. It returns true whether or not the break happened.
		/// </summary>
		public bool BreakInCooperateSkill(int nSkillID){
			if (GetAttributeManager().GetPause()) {
				return false;
			}

			if(nSkillID <= 0){
				return false;
			}
			
			bool iCheck = this.GetInitiativenessManager().iCooperateType(nSkillID);
			if(!iCheck){
				return false;
			}
			
			//Confirm the state of team members killed
			m_CooperateDic.Clear();
			bool iCooperateIfRoleDead = BattleToolkits.FindUnit_With_Fetter(ref m_CooperateDic,GetAttributeManager().GetTroop().UnitsMap, GetAttributeManager().GetFetter(), false);
			
			//Judge team member is alive if all is alive there will be break_in skill
			int count = 2;
			if(m_CooperateDic != null && (m_CooperateDic.Count >= count)){
				foreach(var cp in m_CooperateDic){
					cp.Value.BreakInSkill("BreakInCooperateSkill-2", true);
					cp.Value.GetEffectManager().StopAllEffectByType(EffectType.EBodyEffect);
					cp.Value.GetEffectManager().StopAllActionEventEffect();
				}
			}
			return true;
		}
		
		/// <summary>
		/// Another unit's death fires the kill-trigger passive only while this unit is alive. A
		/// result radius of 0 means no range limit. Otherwise the distance is measured with the
		/// dead unit's height set to this unit's, so for example a radius of 5 ignores a death 6
		/// units away.
		/// </summary>
		public override void UnitDeadCallback(int nCamp, int nRace, Vector3 nDeadPos)
		{
			base.UnitDeadCallback(nCamp, nRace, nDeadPos);
			if(this.UnitIsDead()){
				return;
			}
			BattleSequenceSkillInfo_Pas PSkillInfo = GetPassivenessManager().PassivityContainsKey(m_UnitDeadPSkillFunction);
			if(PSkillInfo == null){
				return;
			}
			for (int i = 0; i < PSkillInfo._passiveResultsList.Count; i++) {
				PassiveResults info = PSkillInfo._passiveResultsList [i];
				if (info._rid == m_UnitDeadPSkillFunction_rid) {
					if(info._radius != 0f){// The death of the monster outside the release range
						nDeadPos.y = transform.position.y;
						float tmpRadius = Vector3.Distance(this.transform.position, nDeadPos);
						if(tmpRadius > info._radius){
							continue;
						}
					}
					StartCoroutine (UsePSkill(info._uidExtData,0f));
				}
			}
		}

		public override void UpdateStructDown(CUnit victim, int sid = 0)
		{
			// The base always receives skill id 0, whatever sid was passed in.
			base.UpdateStructDown(victim, 0);
			if(m_UnitDeadPSkillFunction > 0){
				UpdatePSkillStruceDown(victim, m_UnitDeadPSkillFunction, m_UnitDeadPSkillFunction_rid);
			}
		}
		
		/// <summary>
		/// Fires on every Nth knockdown, where N is the result's knockdown count. For example, 3
		/// fires on the 3rd, 6th and 9th. The radius is measured on the horizontal plane as above,
		/// and only the first result that passes is used.
		/// </summary>
		private void UpdatePSkillStruceDown(CUnit victim, int psid, int rid){
			BattleSequenceSkillInfo_Pas PSkillInfo = GetPassivenessManager().PassivityContainsKey(psid);
			if(PSkillInfo == null){
				return;
			}
			for (int i = 0; i < PSkillInfo._passiveResultsList.Count; i++) {
				PassiveResults info = PSkillInfo._passiveResultsList [i];
				if (info._rid == rid && GetAttributeManager().GetStruckDownCount() % info._struckDownCount == 0) {	
					if(info._radius != 0f){
						Vector3 _targetPos = victim.gameObject.transform.position;
						_targetPos.y = transform.position.y;
						float tmpRadius = Vector3.Distance(this.transform.position, _targetPos);
						if(tmpRadius > info._radius){
							continue;
						}
					}
					if(info._rid != 0 && info._uidExtData != null){
						StartCoroutine (UsePSkill(info._uidExtData,0f));
					}
					break;
				}
			}
		}
		
		/// <summary>
		/// For each recorded death-skill result, the death skill fires once per stacked layer of
		/// its identifier's buff. For example, 3 layers start 3 casts. No layers clears iResurgence
		/// and fires nothing.
		/// </summary>
		public override void UpdateSenderStatus(CUnit victim)
		{
			CUnit tmpUnit = this;
			base.UpdateSenderStatus(victim);
			BattleSequenceSkillInfo_Pas PSkillInfo = GetPassivenessManager().PassivityContainsKey(m_DeadSkillFunction);
			if(PSkillInfo == null){
				return;
			}
			for (int i = 0; i < PSkillInfo._passiveResultsList.Count; i++) {
				PassiveResults info = PSkillInfo._passiveResultsList [i];
				if(m_DeadSkillFunction_rid.ContainsKey(info._rid)){
					int sendCount = GetBufferManager().GetAttribute_Additive_Num(info._needIdentifiers);
					if(sendCount <= 0){
						iResurgence = false;
					}
					//Play skill for multi time
					for (int j = 0; j < sendCount; j++) {
						StartCoroutine(UnitDeadSkill(victim, info._uidExtData, info._delayTime, 0f));
					}
				}
			}
		}
		
		/// <summary>
		/// The wait uses the last argument, which UpdateSenderStatus passes as 0. The first cast
		/// that runs clears iResurgence, so UnitDead's check fails on later deaths.
		/// </summary>
		private IEnumerator UnitDeadSkill(CUnit victim, BattleSkillInfo battleSkillInfo, float lifeTime, float delay){
			int delayFixedCount = 0;
			
			Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; i++)
				yield return Yielders.FixedUpdate;
			if(m_battleManager.GetBattlefieldLodgic().m_skillLogic != null){
				bool nSkip = GetAttributeManager().GetSkip();
				StartCoroutine (UsePSkill(battleSkillInfo,0f));
				iResurgence = false;
			}
		}

		#endregion

		#region Critical skill animation
		/// <summary>
		/// Acts only when compelled and not paused. It combines both break-ins: it returns the unit
		/// to idle, closes the attack window at once, stops the tracked skill coroutines, marks the
		/// newest queued hit as broken in, and clears the cast state.
		/// </summary>
		public override void UseCooperateSkill(string message, bool isCompel)
		{
			if (GetAttributeManager().GetPause()) {
				return;
			}
			if(!isCompel){
				return;
			}
			if (UnitIsDead() == false && !m_battleManager.GetBattlefieldLodgic().OverFight) {
				this.GetStatusManager().PlayFightIdle(true);
			}
			m_iAttack = false;
			m_countDowm_Atk = 0f;
			
			if(m_skillHiteList != null && m_skillHiteList.Count > 0){
				for (int i = 0; i < m_skillHiteList.Count; i++) {
					Coroutine hit = m_skillHiteList[i];
					StopCoroutine(hit);
				}
				m_skillHiteList.Clear();
			}
			
			if(m_hiterList != null && m_hiterList.Count > 0){
				int tag = this.GetInitiativenessManager().GetHiterID();
				for (int i = 0; i < m_hiterList.Count; i++) {
					if(tag == m_hiterList[i]._hiterID){
						m_hiterList[i]._iBreakin = true;
						break;
					}
				}
			}
			
			iActionSkilling = false;
			_skillTime = 0f;
			GetInitiativenessManager().SetSkillIDCur(0);
		}
		
		#endregion
		
		#region Superb attack
		public override bool SuddenStrikeCallbackSuccess(int _sid, CUnit nCUnit , Vector3 targetPosition, int nSelect, bool operation){
			// The base runs before the pause check, so it is notified even while paused.
			base.SuddenStrikeCallbackSuccess(_sid, nCUnit, targetPosition, nSelect, operation);
			if (GetAttributeManager().GetPause()) {
				return false;
			}
			bool iexist = false;
			if(this.GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid)){
				iexist = true;
			}
			
			if(!iexist){
				Debug.Log(" skill id " + _sid + " is not exist");
				return false;
			}
			
			string _immuneBufInfo = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
			
			// With operation false a known skill returns true and nothing else happens.
			if(operation){
				
				int _moveType = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;
				float _actionTime_3 = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
				if(_moveType == (int)PlayMoveSpeedType.DisposableWalk){
					string actionName = GetStatusManager().GetActionName();
					// Plays the end animation matching the current one: "Skill" gives "Skill_End",
					// "Skill_1" gives "Skill_1_End", and any other name gives "Skill_2_End". The
					// cast then ends after the third action time.
					if(actionName.Equals("Skill")){
						GetStatusManager().PlayAction("Skill_End");
					}else if(actionName.Equals("Skill_1")){
						GetStatusManager().PlayAction("Skill_1_End");
					}else{
						GetStatusManager().PlayAction("Skill_2_End");
					}
					StartCoroutine(SuddenStrikeEndCallbackAction(GetStatusManager().GetActionName(), _actionTime_3, _sid));
				}
				
				float _intervalTime = GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
				float _sustainTime = GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
				
				if(GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0){
					for (int i = 0; i < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; i++) {
						BattleSkillInfo tmpInfo = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[i];
						// Extra entries marked for success, or for both outcomes, are spaced by
						// the skill interval, with the effect only on the first. For example, an
						// interval of 0.3 starts them at 0, 0.3 and 0.6 s. None of them are
						// tracked for break-in.
						if(tmpInfo._uidExtData != null && tmpInfo._uidExtData.Count > 0){
							for (int j = 0; j < tmpInfo._uidExtData.Count; j++) {
								BattleSkillInfo tmpInfo_In = tmpInfo._uidExtData[j];
								if(tmpInfo_In._uidExtType == (int)SkillPassivenessTypeExt.SuddenStrikeCallbackSuccess || tmpInfo_In._uidExtType == (int)SkillPassivenessTypeExt.Both){
									StartCoroutine(UseSkill__Base_IE(tmpInfo_In, nCUnit, targetPosition,
									                                 j*_intervalTime, j, (j==0)));
								}
							}
						}
					}
				}
			}

			return true;
		}
		
		/// <summary>
		/// Unlike the success path, operation is not checked here. Failure and both-outcome extras
		/// always run. The cast then ends at the end of the frame, and the immune buff is left as
		/// it is.
		/// </summary>
		public override bool SuddenStrikeCallbackFaile(int _sid, CUnit nCUnit , Vector3 targetPosition, int nSelect, bool operation){
			base.SuddenStrikeCallbackFaile(_sid, nCUnit, targetPosition, nSelect, operation);
			if (GetAttributeManager().GetPause()) {
				return false;
			}
			bool iexist = false;
			if(this.GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid)){
				iexist = true;
			}
			
			if(!iexist){
				Debug.Log(" skill id " + _sid + " is not exist");
				return false;
			}
			
			string _immuneBufInfo = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
			
			float _intervalTime = GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
			float _sustainTime = GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
			
			if(GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0){
				for (int i = 0; i < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; i++) {
					BattleSkillInfo tmpInfo = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[i];
					if(tmpInfo._uidExtData != null && tmpInfo._uidExtData.Count > 0){
						for (int j = 0; j < tmpInfo._uidExtData.Count; j++) {
							BattleSkillInfo tmpInfo_In = tmpInfo._uidExtData[j];
							if(tmpInfo_In._uidExtType == (int)SkillPassivenessTypeExt.SuddenStrikeCallbackFaile || tmpInfo_In._uidExtType == (int)SkillPassivenessTypeExt.Both){
								StartCoroutine(UseSkill__Base_IE(tmpInfo_In, nCUnit, targetPosition,
								                                 j*_intervalTime, j, (j==0)));
							}
						}
					}
				}
			}

			StartCoroutine(SuddenStrikeEndCallbackActionEndOfFrame());
			return true;
		}
		
		/// <summary>
		/// After the third action time the immune buff is removed. An unknown id is logged and
		/// falls back to the common-addition skill. The unit goes idle only if it is alive, still
		/// casting and the fight is not over, and the cast state is cleared in every case.
		/// </summary>
		private IEnumerator SuddenStrikeEndCallbackAction(string actionName, float delay, int _sid){
			int delayFixedCount = 0;
			
			Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; i++)
				yield return Yielders.FixedUpdate;
			
			bool iexist = false;
			if(this.GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid)){
				iexist = true;
			}
			
			if(!iexist){
				Debug.Log(" skill id " + _sid + " is not exist");
			}
			
			string _immuneBufInfo = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
			
			SetImmuneBuf(_immuneBufInfo, false, 0f, _sid, 0, 0f);
			
			if(!this.UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight){
				GetStatusManager().PlayFightIdle(true);
			}
			iActionSkilling = false;
			_skillTime = 0f;
		}
		
		/// <summary>
		/// Waits for the end of the frame so the failure extras started on this frame are already
		/// scheduled. It then clears the cast state and, for a living unit, returns it to idle and
		/// stops its body effects, without checking whether the fight is over.
		/// </summary>
		private IEnumerator SuddenStrikeEndCallbackActionEndOfFrame() {
			yield return Yielders.EndOfFrame;
			iActionSkilling = false;
			_skillTime = 0f;
			if(!UnitIsDead()){
				GetStatusManager().PlayFightIdle(true);
				GetEffectManager().StopAllEffectByType(EffectType.EBodyEffect);
			}
		}
		
		#endregion
	}
}
