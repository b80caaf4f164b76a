/*
 * A battle unit whose common attack and active skills run on FixedUpdate timers and coroutines.
 * PlayAttack puts one pooled Hiter per common-skill entry into m_hiterList. Attack_IE_Update then
 * fires the head of that list as a projectile or an added skill once its delay runs out.
 * UseSkill_Unit checks the cooldown, starts the animation and schedules one UseSkill__Base_IE
 * coroutine per skill entry, which then runs area logic, an effect or a bullet. The flags
 * iActionSkilling and m_iAttack are shared with the break-in methods, and BreakInSkill can only
 * cancel coroutines that were stored in m_skillHiteList. Two passive results found at init drive a
 * timed self-cast and a cast that fires when a hit lands.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Collections.Generic;
using UnityEngine;
using Debugger = UnityEngine.Debug;
using Random = UnityEngine.Random;

namespace LuaFramework
{
	public partial class CRaccoon : CUnit
	{
		/// <summary>
		/// Only passes the id to CUnit; every list and counter is created later in Awake.
		/// </summary>
		public CRaccoon (System.UInt32 id)
		: base(id)
		{

		}

		public override void Awake()
		{
			// base.Awake runs first, and the collections are built after it, so nothing in the
			// base class can see them before they exist.
			base.Awake ();

			// The same List and Dictionary objects are kept for the unit's whole life; ReSetData
			// and Start only clear them.
			m_hiterList = new List<Hiter> ();
			m_hiterList_Remove = new List<Hiter> ();
			_dictObj = new Dictionary<uint, CUnit>();
			_dictTroop = new Dictionary<uint, CTroop>();
			m_skillHiteList = new List<Coroutine> ();

			iActionSkilling = false;
			_skillTime = 0;
			m_countDowm_Atk = 0.0f;
			m_iAttack = false;
			m_bulletSpeed = 40.0f;
			// Awake leaves the bullet angle at 0, while ReSetData and Start both set it to 2.
			m_bulletAngle = 0.0f;

			// The passive psid and rid fields start at 0, so UpdatePSkillCD and
			// UpdateHiterCallback do nothing until init finds matching passive results.
			m_AddAttributeFunction = 0;
			m_AddAttributeFunction_rid = 0;
			m_AddAttributeFunction_cd = 0.0f;
			m_AddAttributeFunction_curCd = 0;

			m_CleanAttributeFunction = 0;
			m_CleanAttributeFunction_rid = 0;
		}

		/// <summary>
		/// Brings the unit back to its first state when it is reused through init. Unlike Start, it
		/// also empties the two area-collection dictionaries and clears the passive function ids
		/// and cooldowns.
		/// </summary>
		private void ReSetData()
		{
			m_hiterList.Clear ();
			m_hiterList_Remove.Clear();
			_dictObj.Clear();
			_dictTroop.Clear();
			// Clearing this list only forgets the stored skill coroutines; it does not stop them.
			m_skillHiteList.Clear ();

			iActionSkilling = false;
			_skillTime = 0;
			m_countDowm_Atk = 0.0f;
			m_iAttack = false;
			m_bulletSpeed = 40.0f;
			m_bulletAngle = 2.0f;

			m_AddAttributeFunction = 0;
			m_AddAttributeFunction_rid = 0;
			m_AddAttributeFunction_cd = 0.0f;
			m_AddAttributeFunction_curCd = 0;

			m_CleanAttributeFunction = 0;
			m_CleanAttributeFunction_rid = 0;
		}

		public override void OnDestroy()
		{
			
		}

		/// <summary>
		/// Clears the timers and the hit queues but keeps _dictObj, _dictTroop and the passive
		/// function fields. Any pooled Hiter still in the queue is dropped here without being
		/// returned to the pool.
		/// </summary>
		public override void Start()
		{
			base.Start ();
			m_countDowm_Atk = 0.0f;
			m_bulletSpeed = 40.0f;
			m_bulletAngle = 2.0f;
			m_iAttack = false;
			iActionSkilling = false;
			_skillTime = 0;
			m_hiterList.Clear ();
			m_hiterList_Remove.Clear();
			m_skillHiteList.Clear ();
		}


		/// <summary>
		/// Runs only while the unit is not paused and the battle is ready, started and not over;
		/// any one of these checks stops the whole update.
		/// </summary>
		public override void UpdateExt()
		{
			if (this.GetAttributeManager ().GetPause ()) {
				return;
			}

			if (!m_battleManager.GetBattlefieldLodgic ().ReadyFight_Bool) {
				return;
			}
			if (!m_battleManager.GetBattlefieldLodgic ().StartFight_Bool) {
				return;
			}

			if (m_battleManager.GetBattlefieldLodgic ().OverFight) {
				return;
			}

			// The override of UpdateFightInfo in this class is empty, so the base version is
			// called directly, after UpdateFightInfoExt.
			UpdateFightInfoExt ();
			base.UpdateFightInfo ();
			base.UpdateExt();
		}

		/// <summary>
		/// Applies every common-skill entry to nUnit right away, with no queue and no delay. Single
		/// and MultipleSingle entries go straight to HarmFunction. Every other scope first clears
		/// the shared dictionaries so that the area logic starts from empty collections.
		/// </summary>
		private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
		{
			if (!GetInitiativenessManager ().IsInitiativenessExist ()) {
				return;
			}

			List<BattleSkillInfo> _tmpBattleSkillInfo = GetInitiativenessManager ().GetCommonSkill ()._battleSkillInfoVec;
			for (int i = 0; i < _tmpBattleSkillInfo.Count; i++) 
			{
				if(_tmpBattleSkillInfo[i]._scope == (int)ScopeType.Single || _tmpBattleSkillInfo[i]._scope == (int)ScopeType.MultipleSingle)
				{
					m_battleManager.GetBattlefieldLodgic ().m_skillLogic.HarmFunction (this, ref nUnit, _tmpBattleSkillInfo [i], true, targetPosition, 0, null, null,null,null);
				}
				else
				{
					_dictObj.Clear ();
					_dictTroop.Clear ();
					m_battleManager.GetBattlefieldLodgic ().m_skillLogic.Skill_Logic_IE (nUnit, targetPosition, true, _tmpBattleSkillInfo [i], this, ref _dictObj, ref _dictTroop, 0, null);
				}
			}
		}

		/// <summary>
		/// Runs on every FixedUpdate tick. All queued hits count down, but only the head of the
		/// queue is handled, so at most one hit fires per tick and the hits fire in the order they
		/// were queued.
		/// </summary>
		private void Attack_IE_Update()
		{
			if (m_hiterList == null || m_hiterList.Count <= 0)
			{
				return;
			}

			if (UnitIsDead ())
			{
				return;
			}

			int i = 0;
			Hiter _singleHiter;

			for (i = 0; i < m_hiterList.Count; i++) 
			{
				_singleHiter = m_hiterList [i];
				// Each delay is clamped at 0 so that later hits do not carry a negative time when
				// they reach the head.
				_singleHiter._delayTime -= Time.deltaTime;

				_singleHiter._delayTime = (_singleHiter._delayTime <= 0) ? 0 : _singleHiter._delayTime;
			}

			Hiter _tmpHiter = m_hiterList [0];

			// Each hit takes two stages. The first tick that sees the head only sets iAction and
			// plays the animation. A later tick whose delay is 0 fires the hit. So a hit queued
			// with a delay of 0 still fires one tick after it is first seen.
			if (_tmpHiter._delayTime <= 0) 
			{
				if (_tmpHiter.iAction) 
				{
					if (!_tmpHiter._iBreakin) 
					{
						// A negative additionID marks a plain common attack, which becomes a
						// bullet. Zero or above means one entry of the added common skill, which
						// goes through UseSkill_Unit.
						if (_tmpHiter._additionID < 0) 
						{
							Shoot_IE_Update_IE (_tmpHiter._hiter, _tmpHiter._additionID,0f,_tmpHiter._battleSkillInfo);
						}
						else
						{
							int sid = this.GetInitiativenessManager ().GetCommonSkill_Addition()._sid;
							this.UseSkill_Unit (sid, _tmpHiter._hiter, _tmpHiter._additionID);
						}
					}
					else
					{
						// A hit that was broken in fires nothing and resets the common-attack
						// timer, so Common_Attack_Callback will not call Common_Atk_Callback for
						// it.
						m_iAttack = false;
						m_countDowm_Atk = 0f;
					}

					// The Hiter goes back to the skill logic's pool before it leaves the list,
					// whether it fired or was broken in.
					m_battleManager.GetBattlefieldLodgic ().m_skillLogic.ReturnHiterPrefabToPool (ref _tmpHiter);
					m_hiterList.Remove (_tmpHiter);

				} 
				else
				{
					_tmpHiter.iAction = true;
					if (_tmpHiter._additionID < 0 && !_tmpHiter._iBreakin) 
					{
						PlayAttackRandom(_tmpHiter._hiter, true, _tmpHiter._additionID,"Attack","Attack");
					}
				}
			}
			else 
			{
				if (!_tmpHiter.iAction) 
				{
					_tmpHiter.iAction = true;
					if (_tmpHiter._additionID < 0 && !_tmpHiter._iBreakin) 
					{
						PlayAttackRandom(_tmpHiter._hiter, true, _tmpHiter._additionID,"Attack","Attack");
					}
				}
			}
		}

		/// <summary>
		/// Chooses between two animation names. action_1 is always used when the random draw is 0
		/// or the leader value is 0; otherwise action_2 is used. The callers in this class pass
		/// "Attack" for both.
		/// </summary>
		public void PlayAttackRandom(CUnit unit, bool iCase, int nSelect, string action_1, string action_2)
		{
			int _judgeCur = Util.Random (0, 2); 
			if (_judgeCur == 0 || this.GetAttributeManager ().GetLeader () == 0) 
			{
				this.PlayAttack (unit, iCase, nSelect, action_1);
			} 
			else 
			{
				this.PlayAttack (unit, iCase, nSelect, action_2);
			}
		}

		public override void TakeBackHand()
		{
			
		}

		/// <summary>
		/// Adds frame time in seconds and compares it against the common-attack CD in milliseconds.
		/// For example, with a CD of 1200, the callback fires on the first tick on which
		/// m_countDowm_Atk reaches 1.2.
		/// </summary>
		public void Common_Attack_Callback()
		{
			if (m_iAttack) 
			{
				m_countDowm_Atk += Time.deltaTime;
				int _curCD = GetInitiativenessManager ().GetCommonAtkCD ();
				if (m_countDowm_Atk * 1000 >= _curCD) 
				{
					m_iAttack = false;
					m_countDowm_Atk = 0.0f;
					iActionSkilling = false;
					// The flags are reset before the callback runs, so a new attack can start from
					// inside Common_Atk_Callback.
					this.Common_Atk_Callback (GetInitiativenessManager ().GetCommonSkill ()._sid, this.gameObject);
				}
			}
		}

		/// <summary>
		/// Calls without isCompel are ignored, and so are all calls while paused.
		/// </summary>
		public override void BreakInCommonAttack(string message, bool isCompel)
		{
			if (this.GetAttributeManager ().GetPause ()) {
				return;
			}

			if (!isCompel) {
				return;
			}

			if (!UnitIsDead ()) 
			{
				if (!m_battleManager.GetBattlefieldLodgic ().OverFight) {
					this.GetStatusManager ().PlayFightIdle (true);
				}
			}

			if (m_hiterList == null || m_hiterList.Count <= 0)
			{
				return;
			}

			// GetHiterID gives the id most recently handed out in PlayAttack, so only the newest
			// queued hit is marked. Older hits in the queue still fire.
			int id = this.GetInitiativenessManager ().GetHiterID ();
			for (int i = 0; i < m_hiterList.Count; i++) 
			{
				if (id == m_hiterList [i]._hiterID) 
				{
					m_hiterList [i]._iBreakin = true;
					break;
				}
			}
		}

		/// <summary>
		/// Stops every coroutine stored in m_skillHiteList. This covers the animation-end callback,
		/// the delayed immune buff and the per-entry skill coroutines. Coroutines started by
		/// UseSkill_Unit_Morale or Atk_Projectile_Callback are never stored there, so they keep
		/// running.
		/// </summary>
		public override void BreakInSkill(string message, bool isCompel)
		{
			if (this.GetAttributeManager ().GetPause ()) {
				return;
			}

			if (!isCompel) {
				return;
			}

			if (m_skillHiteList != null && m_skillHiteList.Count > 0) 
			{
				for (int i = 0; i < m_skillHiteList.Count; i++) 
				{
					Coroutine item = m_skillHiteList [i];
					StopCoroutine (item);
				}
				m_skillHiteList.Clear ();
			}

			if (!UnitIsDead ()) 
			{
				if (!m_battleManager.GetBattlefieldLodgic ().OverFight) {
					this.GetStatusManager ().PlayFightIdle (true);
				}
			}
			// Because the end-of-animation coroutine was stopped, the skilling flag has to be
			// cleared here, or every later skill and attack would be refused.
			iActionSkilling = false;
			_skillTime = 0;
			GetInitiativenessManager ().SetSkillIDCur (0);
		}

		private void UpdateSkillCD()
		{
			GetInitiativenessManager ().UpdateSkillCD ();
		}

		/// <summary>
		/// Runs the battle timers in a fixed order. The skill time decays first, then the attack
		/// timer, the hit queue, the common-attack CD, the active skill CDs and last the passive
		/// CD. All of them use the same gating as UpdateExt.
		/// </summary>
		public override void FixedUpdate()
		{
			if (this.GetAttributeManager ().GetPause ()) {
				return;
			}

			if (!m_battleManager.GetBattlefieldLodgic ().ReadyFight_Bool) {
				return;
			}
			if (!m_battleManager.GetBattlefieldLodgic ().StartFight_Bool) {
				return;
			}

			if (m_battleManager.GetBattlefieldLodgic ().OverFight) {
				return;
			}

			base.FixedUpdate ();

			// Subtracts the frame time while _skillTime is above 1e-6. A value pushed to or below
			// that threshold is set to exactly 0 on the next tick.
			_skillTime = (_skillTime <= 0.000001f) ? 0 : (_skillTime - Time.deltaTime);
			GetInitiativenessManager ().UpdateAtkCurTime (Time.deltaTime);
			Attack_IE_Update ();
			Common_Attack_Callback ();
			UpdateSkillCD ();

			this.UpdatePSkillCD ();
		}

		/// <summary>
		/// The order matters. ReSetData has to run after base.init, and the skill trees must be
		/// built before the passive lookups at the end, because those lookups read the passivity
		/// tree.
		/// </summary>
		public override void init(System.UInt32 tid,System.UInt32 id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
		{
			base.init (tid,id, name, mid, script, gameMgr, info);
			ReSetData ();
			m_battleManager = gameMgr;

			GetPassivenessManager ().InitPassivitySkillTree (info,GetAttributeManager().GetLeader());
			GetInitiativenessManager ().InitCommonSkillTree (info, GetAttributeManager().GetLeader());
			GetInitiativenessManager ().InitSkillTree (info,GetAttributeManager().GetLeader());

			// Loads resource data for skill ids 50020000 through 50020039, which is the range that
			// UseSkill_Unit_Morale builds its ids from.
			for(int i = 0; i < 40; i ++)
			{
				BattleSkillsManager.Instance.initBattleSkillsResData((50020000+i),true,GetAttributeManager().GetLeader(),GetAttributeManager().GetCamp(),null);
			}

			AI = HeroAIFactory.Inst.CreateAI (this, script);

			// Stores the psid and rid of the passive results of each type. A result of 0 means no
			// such passive, and the matching per-tick work then does nothing.
			m_AddAttributeFunction = JudgeStructDownFunction(ref m_AddAttributeFunction_rid, PassiveResultsType.Result_Time_ADD_Attribute);
			m_CleanAttributeFunction = CleanAttributeFunction (ref m_CleanAttributeFunction_rid, PassiveResultsType.Restul_ADD_CleanAttribute);
		}

		/// <summary>
		/// Undoes init in reverse. The skill trees are released using the leader value, and the
		/// same 40 morale ids are unloaded by passing false.
		/// </summary>
		public override void uninit()
		{
			GetInitiativenessManager ().SetAtkCurTime (0);
			GetInitiativenessManager ().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
			GetInitiativenessManager ().UnInitSkillTree (GetAttributeManager().GetLeader());
			GetPassivenessManager ().UnInitPassivitySkillTree (GetAttributeManager().GetLeader());
			for(int i = 0; i < 40; i ++)
			{
				BattleSkillsManager.Instance.initBattleSkillsResData((50020000+i),false,GetAttributeManager().GetLeader(),GetAttributeManager().GetCamp(),null);
			}
		}

		public override void SetPause(bool iPause)
		{
			base.SetPause (iPause);
		}

		public override bool ShowVictory()
		{
			base.ShowVictory ();
			return true;
		}

		public override void MoveAgent(UnityEngine.Vector3 targetPosition, MoveType moveType)
		{
			base.MoveAgent (targetPosition, moveType);
		}

		/// <summary>
		/// An animation event handler. The intParameter is the skill id and must be positive. If
		/// that id is not in the skill map, the stringParameter is tried as a numeric id before
		/// falling back to the added common skill.
		/// </summary>
		public void OnShakeCallBack(AnimationEvent nAnimationEvent)
		{
			int sid = nAnimationEvent.intParameter;
			if (sid <= 0) {
				return;
			}

			string actionName = nAnimationEvent.stringParameter;

			bool iCustomSkill = false;
			if (GetInitiativenessManager ().GetSkillsMap ().ContainsKey (sid)) {
				iCustomSkill = true;
			}

			int skillKey = sid;
			if (!iCustomSkill) {
				// Falls back to the skill id written in the event's string parameter. A string
				// that is not numeric is ignored.
				int strSid;
				if (int.TryParse(actionName, out strSid) && GetInitiativenessManager ().GetSkillsMap ().ContainsKey(strSid)) {
					iCustomSkill = true;
					skillKey = strSid;
				}
			}

			// When only the string id matched, the lookup below uses the string id.
			float shake = (iCustomSkill) ? GetInitiativenessManager().GetSkillsMapContainsKey(skillKey)._shake   : GetInitiativenessManager().GetCommonSkill_Addition()._shake;
			float delayTime = (iCustomSkill) ? GetInitiativenessManager().GetSkillsMapContainsKey(skillKey)._delay_shakeTime   : GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime;

			// Shake happens only for a strength of at least 1 and only when the unit is a leader
			// (value 1 or more). The id passed on is always the event's intParameter, even when
			// the string id was the one that matched.
			if (shake >= 1.0f && this.GetAttributeManager().GetLeader() >= 1)
			{
				m_battleManager.GetBattlefieldLodgic ().m_skillLogic.OnShakeNow (shake, this,sid);
			}
		}

		/// <summary>
		/// Passes to SetSkillName the matching custom skill, or the added common skill when the id
		/// is not in the map, together with the event's floatParameter as the action time.
		/// </summary>
		public void OnSkillName(AnimationEvent nAnimationEvent)
		{
			int sid = nAnimationEvent.intParameter;
			if (sid <= 0) {
				return;
			}

			bool iCustomSkill = false;
			if (GetInitiativenessManager ().GetSkillsMap ().ContainsKey (sid)) {
				iCustomSkill = true;
			}


			string skillName = nAnimationEvent.stringParameter;
			float actionTime = nAnimationEvent.floatParameter;

			// The map is indexed directly here, which is safe because of the ContainsKey check
			// above.
			this.SetSkillName ((iCustomSkill)? GetInitiativenessManager().GetSkillsMap()[sid]   : GetInitiativenessManager().GetCommonSkill_Addition(),actionTime);
		}

		/// <summary>
		/// Starts a common attack. It returns false while paused, dead, unmovable, casting a skill,
		/// or when iCase is false. A null unit still resets the attack timer and current skill id
		/// and returns true, but queues nothing.
		/// </summary>
		public override bool PlayAttack(CUnit unit, bool iCase, int nSelect)
		{
			if (this.GetAttributeManager ().GetPause ()) {
				return false;
			}

			if (UnitIsDead ()) {
				return false;
			}

			if (Unmovable ()) {
				return false;
			}

			if (iActionSkilling) 
			{
				return false;

			}
			if (!iCase) {
				return false;
			}

			GetInitiativenessManager ().SetAtkCurTime (0f);
			GetInitiativenessManager ().SetSkillIDCur (0);

			if (unit != null) 
			{
				m_countDowm_Atk = 0;
				m_iAttack = true;

				float _actionSpeed = GetAttributeManager ().GetActionSpeed ();

				// The hit delay shrinks as action speed grows. For example, _delay_logic 0.6 at
				// action speed 1.5 gives 0.4 seconds.
				float _hithandTime = GetInitiativenessManager ().GetCommonSkill ()._delay_logic;
				_hithandTime = _hithandTime / _actionSpeed;

				List<BattleSkillInfo> _tmpBattleSkillInfo = GetInitiativenessManager ().GetCommonSkill ()._battleSkillInfoVec;
				for (int i = 0; i < _tmpBattleSkillInfo.Count; i++) 
				{
					BattleSkillInfo _battleSkillInfo = _tmpBattleSkillInfo [i];

					Hiter _hiter = m_battleManager.GetBattlefieldLodgic ().m_skillLogic.GetHiterPrefabToPool ();
					_hiter._hiter = unit;
					_hiter._sid = GetInitiativenessManager ().GetCommonSkill ()._sid;
					_hiter._additionID = nSelect;
					// Each queued Hiter gets a new, increasing id. BreakInCommonAttack relies on
					// this to find the most recent one.
					GetInitiativenessManager ().UpdateHiterID (1);
					_hiter._hiterID = GetInitiativenessManager ().GetHiterID ();
					_hiter._iBreakin = false;
					_hiter.iAction = false;
					// An added-skill hit (nSelect 0 or more) has no wind-up delay; a plain attack
					// waits for the scaled hit time.
					_hiter._delayTime = (nSelect >= 0) ? 0 : _hithandTime;
					_hiter._battleSkillInfo = _battleSkillInfo;
					m_hiterList.Add (_hiter);
				}
			}
			return true;
		}

		public override Dictionary<int, BattleSequenceSkillInfo> Skill_Unit_List()
		{
			return GetInitiativenessManager ().GetSkillsMap ();
		}

		public override int Get_Unit_CD_Time(int sid){
			return GetInitiativenessManager ().Get_Unit_CD_Time (sid);
		}

		public override int Get_Unit_CD_Time_Cur(int sid){
			return GetInitiativenessManager ().Get_Unit_CD_Time_Cur (sid);
		}

		/// <summary>
		/// Builds a morale skill id from the offset 50020000. A positive value adds itself. A
		/// negative value adds nCount plus its size, so value -3 with nCount 20 gives 50020023.
		/// Zero gives 50020000. The caster is always its own target.
		/// </summary>
		public override bool UseSkill_Unit_Morale(CUnit nUnit, int value, int nCount)
		{
			if (value > 0) {
				this.UseSkill_Unit_Morale (50020000 + value, this);
			} else if (value < 0) {
				this.UseSkill_Unit_Morale (50020000 + nCount + Math.Abs (value), this);
			} else {
				this.UseSkill_Unit_Morale (50020000, this);
			}
			return true;
		}


		/// <summary>
		/// Returns false only when the id is not in the shared sequence dictionary. Only Initiative
		/// skills schedule anything, and every other type returns true having done nothing. There
		/// are no CD, pause or skilling checks.
		/// </summary>
		public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit)
		{
			if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey (_sid)) {
				return false;
			}

			SkillsType _utype = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic [_sid]._utype;
			int _cd = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic [_sid]._cd;
			int _cdtype = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic [_sid]._cdtype;
			float _intervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic [_sid]._intervalTime;
			List<BattleSkillInfo> _battleSkillInfo = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic [_sid]._battleSkillInfoVec;

			float _hithand = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic [_sid]._delay_logic;

			int _sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic [_sid]._sEffectTime;

			List<float> _intervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic [_sid]._intervalTimeList;

			Vector3 targetPositon = nUnit.transform.position;

			if (_utype == SkillsType.Initiative) 
			{
				for (int i = 0; i < _battleSkillInfo.Count; i++) 
				{
					BattleSkillInfo item = _battleSkillInfo [i];
					// The per-entry delay list is used only when it has at least one value per
					// entry. Otherwise the entries are spaced evenly: with interval 0.3 and hit
					// delay 0.2, three entries fire at 0.2, 0.5 and 0.8 seconds.
					if (_intervalTimeList != null && _intervalTimeList.Count > 0 && _battleSkillInfo.Count <= _intervalTimeList.Count) {
						StartCoroutine (UseSkill__Base_IE (item, nUnit,targetPositon, (_intervalTimeList [i] + _hithand), i, ((i <= _sEffectTime) ? true : false)));
					} else {
						StartCoroutine (UseSkill__Base_IE (item, nUnit,targetPositon, (i * _intervalTime + _hithand), i, ((i <= _sEffectTime) ? true : false)));
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Casts skill _sid from the unit's skill map, or the added common skill when the id is not
		/// in the map. It returns false when paused, disabled, unmovable or already casting (unless
		/// ForceConjure allows it) or dead. It returns true in every other case, even when the
		/// cooldown blocks the cast.
		/// </summary>
		public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null)
		{
			if (this.GetAttributeManager ().GetPause ()) {
				return false;
			}

			bool iCustomSkill = false;
			if (GetInitiativenessManager ().GetSkillsMap ().ContainsKey (_sid)) {
				iCustomSkill = true;
			}

			if (iCustomSkill) 
			{
				if (!GetInitiativenessManager ().GetSkillsMap () [_sid]._enable) 
				{
					UnityEngine.Debug.Log ("Skill is Disenable<------------------------");
					return false;
				}
			}

			if (Unmovable () && !GetInitiativenessManager ().ForceConjure (_sid)) {
				return false;
			}

			if (iActionSkilling && !GetInitiativenessManager ().ForceConjure (_sid)) 
			{
				UnityEngine.Debug.Log ("Skill is playing<------------------------");
				return false;
			}

			if (UnitIsDead ()) {
				UnityEngine.Debug.Log ("unit is dead<------------------------");
				return false;
			}

			SkillsType _utype = (SkillsType)((!iCustomSkill)? GetInitiativenessManager().GetCommonSkill_Addition()._utype : GetInitiativenessManager().GetSkillsMap()[_sid]._utype);
			int _cd = (!iCustomSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager().GetSkillsMap()[_sid]._cd;
			int _cdtype = (!iCustomSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
			// A cdtype of 6 makes the skill use its own id as its cooldown key, so it does not
			// share a timer with other skills.
			_cdtype = (_cdtype == 6) ? _sid : _cdtype;
			string _actionName = (!iCustomSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;
			float _intervalTime = (!iCustomSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
			List<BattleSkillInfo> _battleSkillInfo = (!iCustomSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;
			float _hithand = (!iCustomSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;

			float _actiontime_1 = (!iCustomSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
			float _actiontime_2 = (!iCustomSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
			float _actiontime_3 = (!iCustomSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;

			int _sEffectTime = (!iCustomSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;

			string _imuBuf = (!iCustomSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
			int _imuBufAction = (!iCustomSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;

			List<float> _intervalTimeList = (!iCustomSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;

			// A cdtype of 0 skips the cooldown check. Any other key must exist in the CD map with
			// curTime at or below 0; otherwise nothing is cast.
			if (GetInitiativenessManager ().GetSkillsCDMap ().ContainsKey (_cdtype) || _cdtype == 0) 
			{
				bool _heCdExist = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_cdtype);

				CDStruct _cdStruct = null;
				if (_heCdExist) {
					_cdStruct = GetInitiativenessManager().GetSkillsCDMap()[_cdtype];
				}
				if ((_cdStruct != null && _cdStruct.curTime <= 0) || _cdtype == 0) 
				{
					// A cast forced over a skill still playing stops that skill's coroutines first,
					// so its end callback cannot clear iActionSkilling mid-cast. Otherwise any
					// coroutines still stored from a finished skill are forgotten here without
					// being stopped, so a later break-in no longer cancels them.
					if (iActionSkilling) {
						for (int c = 0; c < m_skillHiteList.Count; c++) {
							StopCoroutine (m_skillHiteList [c]);
						}
					}
					m_skillHiteList.Clear ();

					// Added-skill timings are divided by action speed. For example, at speed 2 a
					// hit delay of 0.4 becomes 0.2 and an interval of 0.3 becomes 0.15.
					if (_utype == SkillsType.Initiative_Addition) { //Increased activeskill need recalculation delaytime
						float _actionSpeed = GetAttributeManager ().GetActionSpeed ();

						_actiontime_1 = _actiontime_1 / GetAttributeManager ().GetActionSpeed ();
						_actiontime_2 = _actiontime_2 / GetAttributeManager ().GetActionSpeed ();
						_actiontime_3 = _actiontime_3 / GetAttributeManager ().GetActionSpeed ();

						_hithand = _hithand / GetAttributeManager ().GetActionSpeed ();
						_intervalTime = _intervalTime / GetAttributeManager ().GetActionSpeed ();

					}


					// The literal "null" string means no immune buff. The buff is set at once when
					// _imuBufAction is 1 or there is no first action time; otherwise it is delayed
					// by _actiontime_1 and can be cancelled through m_skillHiteList.
					if (_imuBuf != null && !_imuBuf.Equals ("null")) 
					{
						if (_imuBufAction == 1 || _actiontime_1 <= 0) 
						{
							SetImmuneBuf (_imuBuf, true, _actiontime_2,_sid);
						} 
						else 
						{
							Coroutine _SetImmuneBuf = StartCoroutine (SetImmuneBuf (_imuBuf, true, _actiontime_1,_sid, _actiontime_2));
							m_skillHiteList.Add(_SetImmuneBuf);
						}
					}

					// Set before the animation branch, which then either leaves it on for a
					// coroutine to clear or clears it straight away.
					iActionSkilling = true;

					if (iAction) 
					{
						GetInitiativenessManager ().SetSkillIDCur (_sid);

						if (_actionName != null && !_actionName.Equals ("null")) 
						{
							if (_utype == SkillsType.Initiative_Addition) { //Increased activeskill need recalculation delaytime
								// For added skills the animation length follows the common-attack
								// CD in milliseconds. For example, 800 gives 0.8 seconds,
								// replacing the speed-scaled _actiontime_1.
								_actiontime_1 = GetInitiativenessManager().GetCommonAtkCD()  * 1.0f / 1000;
							}
							GetStatusManager ().ChangeAnimation (_actionName, _actiontime_1);

							// Only these types get the coroutine that clears the skilling flag
							// after _actiontime_1 + _actiontime_2. Other types with an action name
							// leave iActionSkilling set until a break-in or a dying
							// UseSkill__Base_IE clears it.
							if (_utype == SkillsType.Initiative || _utype == SkillsType.Summon_Skill || _utype == SkillsType.forcibly) {
								Coroutine _UseSkill_Unit_Callback_Action = StartCoroutine (UseSkill_Unit_Callback_Action (_actionName, (_actiontime_1 + _actiontime_2), _sid));
								m_skillHiteList.Add(_UseSkill_Unit_Callback_Action);
							}
						}
						else if (((!iCustomSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType) == 0)
						{
							iActionSkilling = false;
						}
					} else {
						iActionSkilling = false;
					}

					// The target position is read once here, so delayed entries hit where the
					// target stood at cast time.
					Vector3 targetPositon = nUnit.transform.position;

					if (_utype == SkillsType.Initiative_Addition) {
						// An added skill fires only the single entry chosen by nSelect, after the
						// hit delay. An index out of range schedules nothing but still runs the
						// hooks and the CD update below.
						if (nSelect < _battleSkillInfo.Count && nSelect >= 0) {
							BattleSkillInfo item = _battleSkillInfo [nSelect];
							Coroutine _tmp_StartCoroutine = StartCoroutine (UseSkill__Base_IE (item, nUnit,targetPositon, (0 * _intervalTime + _hithand), nSelect, true));
							m_skillHiteList.Add(_tmp_StartCoroutine);
						}

					} else {
						// _skillTime only grows here. For example, 4 entries at interval 0.25
						// raise it to 1.0 unless it is already longer.
						float _allSkillTime = _battleSkillInfo.Count * _intervalTime;
						_skillTime = (_skillTime <= _allSkillTime) ? _allSkillTime : _skillTime;

						for (int i = 0; i < _battleSkillInfo.Count; i++) {
							BattleSkillInfo item = _battleSkillInfo [i];
							// The per-entry delays are chosen the same way as in
							// UseSkill_Unit_Morale. Every entry with index up to _sEffectTime also
							// shows its effect.
							if (_intervalTimeList != null && _intervalTimeList.Count > 0 && _battleSkillInfo.Count <= _intervalTimeList.Count) {
								Coroutine _Use = StartCoroutine (UseSkill__Base_IE (item, nUnit,targetPositon, (_intervalTimeList [i] + _hithand), i, ((i <= _sEffectTime) ? true : false)));
								m_skillHiteList.Add(_Use);
							} else {
								Coroutine _Use = StartCoroutine (UseSkill__Base_IE (item, nUnit,targetPositon, (i * _intervalTime + _hithand), i, ((i <= _sEffectTime) ? true : false)));
								m_skillHiteList.Add(_Use);
							}
						}
					}
						
					Dictionary<int, BattleSequenceSkillInfo> dictList = GetInitiativenessManager().GetSkillsMap();
					// m_iAttack and m_countDowm_Atk are passed by ref, so the skill logic can
					// change this unit's common-attack state.
					m_battleManager.GetBattlefieldLodgic ().m_skillLogic.UseSkill_Unit_Condition (iCustomSkill,ref dictList,_sid, ref m_iAttack,ref m_countDowm_Atk,this);
					m_battleManager.GetBattlefieldLodgic ().m_skillLogic.UseSkill_Unit_Strang (iCustomSkill,ref dictList,_sid,this);
					GetInitiativenessManager ().Update_Unit_CD_Time_Cur (_sid, 0,0);
				}
			}
			return true;
		}

		/// <summary>
		/// Fires entry nSelect of the added common skill at once, with no delay. That coroutine is
		/// not stored, so BreakInSkill cannot stop it. Then, if m_hiterList_Remove holds a Hiter,
		/// the first one is returned to the pool.
		/// </summary>
		public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target,Vector3 targetPos)
		{
			if(this.GetInitiativenessManager().GetCommonSkill_Addition() != null && nSelect >= 0)
			{
				List<BattleSkillInfo> _tmpBattleSkillInfo = GetInitiativenessManager ().GetCommonSkill_Addition ()._battleSkillInfoVec;
				if (_tmpBattleSkillInfo != null && nSelect < _tmpBattleSkillInfo.Count && nSelect >= 0) {
					BattleSkillInfo item = _tmpBattleSkillInfo [nSelect];
					StartCoroutine (UseSkill__Base_IE (item, m_target,targetPos, 0, nSelect, true));
				}
			}

			if (m_hiterList_Remove != null && m_hiterList_Remove.Count > 0) 
			{
				Hiter _tmpHiter = m_hiterList_Remove [0];
				m_battleManager.GetBattlefieldLodgic ().m_skillLogic.ReturnHiterPrefabToPool (ref _tmpHiter);
				m_hiterList_Remove.Remove (_tmpHiter);
			}
			return true;
		}

		/// <summary>
		/// Returns the unit to fight idle unless it is dead or the battle is over. The skip flag is
		/// passed on to PlayFightIdle.
		/// </summary>
		public override bool Common_Atk_Callback (int id, GameObject target)
		{
			if (!UnitIsDead ()) {
				if (!m_battleManager.GetBattlefieldLodgic ().OverFight) {
					this.GetStatusManager ().PlayFightIdle (GetAttributeManager ().GetSkip ());
				}
			}

			return true;
		}

		/// <summary>
		/// After the base update, this always marks the result as enabled and returns true.
		/// </summary>
		public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
		{
			base.Update_Unit_Skill_Passiveness_Status (ref results);

			bool _iChange = false;

			_iChange = true;

			results._enable = _iChange;

			return _iChange;
		}

		/// <summary>
		/// Adds or removes one passive flag by key. An add needs the key to be absent, so a second
		/// add of the same key returns false and changes nothing. A removal needs the key to be
		/// present. The flag dictionary maps each key to its result's rid.
		/// </summary>
		public override bool Mark_Unit_Skill_Passiveness_Flag(int psid,UInt64 key, PassiveResults result, bool operation, bool isShowEffect)
		{
			if (!GetPassivenessManager ().IsPassivenessFlagExist()) {
				return false;
			}
			// Sets result._enable to true, which the add branch below checks.
			Update_Unit_Skill_Passiveness_Status(ref result);

			// The flag is recorded before the skill, passiveness and manager updates run, so those
			// calls already see the key as present.
			if (operation && !GetPassivenessManager ().GetpassivenessFlagDic ().ContainsKey (key) && result._enable) 
			{
				GetPassivenessManager ().GetpassivenessFlagDic().Add (key,result._rid);

				GetPassivenessManager ().UpdateOneSkill_By_Passiveness (key, result, true);
				GetPassivenessManager().SetPassiveness (key, result, true);
				GetPassivenessManager ().Mark_Unit_Skill_Passiveness_Flag (psid,key, result, true, isShowEffect);

				return true;
			} 
			else if (!operation && GetPassivenessManager ().GetpassivenessFlagDic ().ContainsKey (key))
			{
				// Returns the dictionary's own Remove result, which is true here because the key
				// was checked above.
				var _removed = GetPassivenessManager ().GetpassivenessFlagDic ().Remove (key);
				GetPassivenessManager ().UpdateOneSkill_By_Passiveness (key, result, false);
				GetPassivenessManager().SetPassiveness (key, result, false);
				GetPassivenessManager ().Mark_Unit_Skill_Passiveness_Flag (psid,key, result, false, isShowEffect);

				return _removed;
			}

			return false;
		}

		/// <summary>
		/// Runs the area logic at the projectile's target through the shared collection
		/// dictionaries, returns one pooled Hiter if any is waiting, and then shows the entry's
		/// effect. The effect is skipped when there is no mode name or when the skip flag is set.
		/// </summary>
		public override bool UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo, CUnit m_target,Vector3 m_targetPos, int nIndex)
		{
			base.UseSkill_Projectile_Callback (battleSkillInfo, m_target,m_targetPos,nIndex);


			string nameStr = battleSkillInfo._modeName;
			STarget _target = (STarget)battleSkillInfo._sTarget;

			if (m_battleManager.GetBattlefieldLodgic ().m_skillLogic != null) 
			{
				m_battleManager.GetBattlefieldLodgic ().m_skillLogic.Skill_Logic_IE (m_target,m_targetPos, false, battleSkillInfo, this, ref _dictObj,ref _dictTroop, nIndex, null);
			}

			if (m_hiterList_Remove != null && m_hiterList_Remove.Count > 0) 
			{
				Hiter _tmpHiter = m_hiterList_Remove [0];
				m_battleManager.GetBattlefieldLodgic ().m_skillLogic.ReturnHiterPrefabToPool (ref _tmpHiter);
				m_hiterList_Remove.Remove (_tmpHiter);
			}

			bool nSkip = this.GetAttributeManager().GetSkip();
			if (nameStr == null || nameStr.Equals ("null") || nSkip) {
				return true;
			}

			PlaySkill_TakeHand_Course (m_target,m_targetPos,_target, nameStr, battleSkillInfo, 0.0f);
			return true;
		}

		public override void PlayHit()
		{
			base.PlayHit ();
		}

		public override void StopAction(string message, bool isCompel=false)
		{
			if (this.GetAttributeManager ().GetPause ()) {
				return;
			}

			base.StopAction (message, isCompel);
		}

		public override void UnitDead()
		{
			if (this.GetAttributeManager ().GetPause ()) {
				return;
			}

			base.UnitDead ();
		}

		public override void UpdateFightInfo()
		{

		}

		/// <summary>
		/// Walks every passive result in the two-level countdown dictionary.
		/// Update_Unit_Skill_PassivenessDetail returns true and does nothing else, so this method
		/// only returns whether the countdown dictionary exists.
		/// </summary>
		public override bool Update_Unit_Skill_Passiveness()
		{
			if (!GetPassivenessManager ().IsPassivitySkillCountDownExist()) {
				return false;
			}

			Dictionary<PassiveResultsType, Dictionary<UInt64, PassiveResults>>.Enumerator _iterA = GetPassivenessManager ().GetPassivitySkillCountDownDic ().GetEnumerator ();
			while (_iterA.MoveNext ()) 
			{
				Dictionary<UInt64, PassiveResults> _dictPSTree_type = _iterA.Current.Value;
				{
					Dictionary<UInt64, PassiveResults>.Enumerator _iterB = _dictPSTree_type.GetEnumerator ();
					while (_iterB.MoveNext ())
					{
						Update_Unit_Skill_PassivenessDetail(_iterB.Current.Value);
					}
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
			bool ndead = base.UnitIsDead ();

			return ndead;
		}

		/// <summary>
		/// Collects the units within radius of the caster's x and z on the battle grid into the
		/// given dictionary.
		/// </summary>
		public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
		{
			m_battleManager.GetBattlefieldLodgic ().GetBattleGridManager ().CollectRound (this.transform.position.x, this.transform.position.z, radius, ref _dictObj, 0);
		}


		/// <summary>
		/// Waits a number of FixedUpdate steps that Yielders.GetFixedUpdateCount works out from
		/// delay, then ends the skill's animation.
		/// </summary>
		private IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay,int sid)
		{
			var delayFixedCount = 0;
			Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
			for(var i = 0; i < delayFixedCount; i++)
			{
				yield return Yielders.FixedUpdate;
			}

			if (!UnitIsDead ()) {
				// The unit goes back to idle only if nothing has already cleared the skilling
				// flag, but the flag is cleared in every case.
				if (iActionSkilling && !m_battleManager.GetBattlefieldLodgic ().OverFight) {
					this.GetStatusManager ().PlayFightIdle (true);
				}
			}

			iActionSkilling = false;
		}

		/// <summary>
		/// Runs one skill entry after its delay. Single and MultipleSingle entries need a non-null
		/// target. A dead caster also clears the skilling state and the skill time. After that, the
		/// work depends on the entry's trajectory.
		/// </summary>
		private IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo,CUnit unit,Vector3 targetPositon, float delay, int nIndex, bool iPlayEffect)
		{
			var delayFixedCount = 0;
			Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
			for(var i = 0; i < delayFixedCount; i++)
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
			if (_scope == ScopeType.Single || _scope == ScopeType.MultipleSingle) {
				if (unit == null) {
					iContinue = false;
				}
			}

			if (UnitIsDead ()) {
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
						// Common entries split their timing. The effect appears after
						// _sDelay_takeHand, and the logic runs after _sDelay_takeHand plus
						// _sDelay_hithand. For example, 0.2 and 0.3 give 0.2 and 0.5 seconds.
						StartCoroutine (Logic_IE (unit, targetPositon, false, battleSkillInfo, (_takeHandTime+_hithandTime), nIndex));
						bool nSkip = this.GetAttributeManager().GetSkip();
						if (nameStr == null || nameStr.Equals ("null") || !iPlayEffect || nSkip) {
						} else {
							StartCoroutine (PlaySkill_TakeHand_Course_IE (unit, targetPositon, _target, nameStr, battleSkillInfo, _takeHandTime));
						}
					}
					break;

				case Trajectory.Bullet:
					{
						// A bullet entry waits the take-hand delay, and its projectile name comes
						// from the entry's _projectile field.
						StartCoroutine (Shoot_Skill_IE (this, unit, targetPositon, _takeHandTime, battleSkillInfo, projectileStr, nIndex));
					}
					break;

				// Link and Disperse entries do nothing.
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
		/// Takes a pooled effect and places it by target kind, then schedules its return after
		/// _sustainTime. Other puts it beside the caster at the target's x and z, keeping the
		/// height the pooled effect already had. Target attaches it under the target's parent.
		/// Anything else, or a missing target, attaches it at the origin of the caster's "Bip"
		/// child.
		/// </summary>
		private void PlaySkill_TakeHand_Course(CUnit unit,Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay)
		{
			GameObject _effect = BattlePrefabManager.Instance.GetBattlePoolObject(nameStr);
			if (_effect != null) {
				if (_target == STarget.Other) {
					_effect.transform.parent = this.transform.parent;

					Vector3 _height = _effect.transform.position.y * Vector3.up;

					// The y term is multiplied by Vector3.zero and adds nothing, so only the
					// target's x and z are used.
					Vector3 _nextPosition = targetPositon.x * Vector3.right + targetPositon.y * Vector3.zero + targetPositon.z * Vector3.forward;
					_effect.transform.position = _nextPosition + _height;
				} else if (_target == STarget.Target) {
					if (unit != null) {
						Vector3 targetPosition = unit.transform.position;
						_effect.transform.parent = unit.gameObject.transform.parent;
						_effect.transform.localPosition = targetPosition;
					} else {
						_effect.transform.parent = transform.Find ("Bip").transform;
						_effect.transform.localPosition = Vector3.zero;
					}
				} else {
					_effect.transform.parent = transform.Find ("Bip").transform;
					_effect.transform.localPosition = Vector3.zero;
				}

				float t = battleSkillInfo._sustainTime;
				StartCoroutine (ReturnSkill_IE (_effect, nameStr, t));
			}
		}

		/// <summary>
		/// A delayed wrapper around PlaySkill_TakeHand_Course that waits in FixedUpdate steps.
		/// </summary>
		private IEnumerator PlaySkill_TakeHand_Course_IE(CUnit unit,Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay)
		{
			var delayFixedCount = 0;
			Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
			for(var i = 0; i < delayFixedCount; i++)
			{
				yield return Yielders.FixedUpdate;
			}

			PlaySkill_TakeHand_Course (unit, targetPositon, _target, nameStr, battleSkillInfo, delay);
		}


		/// <summary>
		/// Gives the effect back to the pool under its name after the wait. If nothing else returns
		/// it first, it is released exactly once.
		/// </summary>
		private IEnumerator ReturnSkill_IE(GameObject obj, string nameStr, float delay)
		{
			var delayFixedCount = 0;
			Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
			for(var i = 0; i < delayFixedCount; i++)
			{
				yield return Yielders.FixedUpdate;
			}
			BattlePrefabManager.Instance.ReturnBattleObjectToPool(nameStr, obj);
		}


		/// <summary>
		/// Fires the common-attack bullet for a queued hit. It returns early when the common skill
		/// has no entries. The bullet aims at where objUnit stands when it is fired, and it uses
		/// the current angle and speed fields.
		/// </summary>
		private void Shoot_IE_Update_IE(CUnit objUnit, int _additionID, float delay, BattleSkillInfo hitSkillInfo)
		{
			List<BattleSkillInfo> _tmpBattleSkillInfo = GetInitiativenessManager ().GetCommonSkill ()._battleSkillInfoVec;
			if (_tmpBattleSkillInfo == null || _tmpBattleSkillInfo.Count <= 0) {
				return;
			}

			// The queued hit's own common attack entry decides the projectile.
			BattleSkillInfo _battleSkillInfo = hitSkillInfo;
			string _projectile = _battleSkillInfo._projectile;

			CUnit _sender = this;

			bool nSkip = this.GetAttributeManager().GetSkip();
			Vector3 senderPoint = Vector3.right * _battleSkillInfo._senderPointX + Vector3.up * _battleSkillInfo._senderPointY + Vector3.forward * _battleSkillInfo._senderPointZ;
			CProjectile _Projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen (_projectile);
			// The entry's index in the common skill list goes with the bullet. An entry that is
			// not in that list gives -1.
			_Projectile.CreateOneBullet (_sender, objUnit, objUnit.gameObject.transform.position, m_bulletAngle, m_bulletSpeed, _projectile, m_battleManager, _battleSkillInfo, GetInitiativenessManager ().GetCommonSkill (), false,_tmpBattleSkillInfo.IndexOf (_battleSkillInfo), senderPoint,nSkip);
			_Projectile.SetAdditionID (_additionID);
			// Registers this unit for the bullet's callbacks, and the bullet is handed to BFLogic
			// only when that reference is set.
			_Projectile.SetDelegate (this,"CRaccoon");
			if (BFLogic) {
				BFLogic.AddOneCProjectile (_Projectile);
			}
		}

		/// <summary>
		/// Fires a skill bullet after the delay. modeName replaces the entry's _projectile unless
		/// it is the literal "null", and no common skill is attached to this bullet.
		/// </summary>
		private IEnumerator Shoot_Skill_IE(CUnit unit, CUnit obj, Vector3 targetPositon, float delay, BattleSkillInfo nBattleSkillInfo, string modeName, int nIndex)
		{
			var delayFixedCount = 0;
			Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
			for(var i = 0; i < delayFixedCount; i++)
			{
				yield return Yielders.FixedUpdate;
			}

			string projectileStr = nBattleSkillInfo._projectile;
			if (!modeName.Equals ("null")) {
				projectileStr = modeName;
			}

			bool nSkip = this.GetAttributeManager().GetSkip();
			Vector3 senderPoint = Vector3.right * nBattleSkillInfo._senderPointX + Vector3.up * nBattleSkillInfo._senderPointY + Vector3.forward * nBattleSkillInfo._senderPointZ;
			CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen (projectileStr);
			projectile.CreateOneBullet (unit, obj,targetPositon, m_bulletAngle, m_bulletSpeed, projectileStr, m_battleManager, nBattleSkillInfo,null, true, nIndex,senderPoint,nSkip);
			projectile.SetDelegate (this,"CRaccoon");
			if (BFLogic) {
				BFLogic.AddOneCProjectile (projectile);
			}
		}


		/// <summary>
		/// Runs the area logic through the shared collection dictionaries after the delay. Nothing
		/// runs if the target has gone null by then.
		/// </summary>
		private IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon,bool iCommon,BattleSkillInfo battleSkillInfo, float delay,int nIndex)
		{
			var delayFixedCount = 0;
			Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
			for(var i = 0; i < delayFixedCount; i++)
			{
				yield return Yielders.FixedUpdate;
			}

			if (unit != null && m_battleManager.GetBattlefieldLodgic ().m_skillLogic != null) 
			{
				m_battleManager.GetBattlefieldLodgic ().m_skillLogic.Skill_Logic_IE (unit,targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex, null);
			}
		}

		/// <summary>
		/// Searches every passive skill for results of the given type. When more than one matches,
		/// the last one in enumeration order wins. Finding one also loads the timed-cast cooldown
		/// and starts the countdown at a full period, so the first cast waits one whole cooldown.
		/// </summary>
		public int JudgeStructDownFunction(ref int function_rid, PassiveResultsType nPassiveResultsType)
		{
			int psid = 0;

			if (!GetPassivenessManager ().IsPassivityExist()) {
				return 0;
			}

			foreach (var item in GetPassivenessManager().GetPassivitySkillTreeDic()) 
			{
				BattleSequenceSkillInfo_Pas _battleSequenceSkillInfo_Pas = item.Value;
				if (_battleSequenceSkillInfo_Pas._passiveResultsList != null && _battleSequenceSkillInfo_Pas._passiveResultsList.Count > 0) 
				{
					for (int i = 0; i < _battleSequenceSkillInfo_Pas._passiveResultsList.Count; i++) 
					{
						PassiveResults _singlePassiveResults = _battleSequenceSkillInfo_Pas._passiveResultsList [i];
						if (_singlePassiveResults._prType == (int)nPassiveResultsType) {
							psid = _battleSequenceSkillInfo_Pas._psid;
							function_rid = _singlePassiveResults._rid;
							m_AddAttributeFunction_cd = _singlePassiveResults._pskillCD;
							m_AddAttributeFunction_curCd = m_AddAttributeFunction_cd; //Init firstTime
						}
					}
				}
			}

			return psid;
		}

		/// <summary>
		/// Uses the same search as JudgeStructDownFunction but does not touch the cooldown fields.
		/// It returns 0 when the unit has no passives or none match.
		/// </summary>
		public int CleanAttributeFunction(ref int function_rid, PassiveResultsType nPassiveResultsType)
		{
			int psid = 0;

			if (!GetPassivenessManager ().IsPassivityExist()) {
				return 0;
			}

			foreach (var item in GetPassivenessManager().GetPassivitySkillTreeDic()) 
			{
				BattleSequenceSkillInfo_Pas _battleSequenceSkillInfo_Pas = item.Value;
				if (_battleSequenceSkillInfo_Pas._passiveResultsList != null && _battleSequenceSkillInfo_Pas._passiveResultsList.Count > 0) 
				{
					for (int i = 0; i < _battleSequenceSkillInfo_Pas._passiveResultsList.Count; i++) 
					{
						PassiveResults _singlePassiveResults = _battleSequenceSkillInfo_Pas._passiveResultsList [i];
						if (_singlePassiveResults._prType == (int)nPassiveResultsType) {
							psid = _battleSequenceSkillInfo_Pas._psid;
							function_rid = _singlePassiveResults._rid;
						}
					}
				}
			}

			return psid;
		}

		/// <summary>
		/// The timed self-cast runs only when a cooldown was found. For example, with a cooldown of
		/// 5 it counts down each tick and fires about every 5 seconds, and every result whose rid
		/// matches is run.
		/// </summary>
		private void UpdatePSkillCD()
		{
			if (m_AddAttributeFunction_cd != 0) {

				if (m_AddAttributeFunction_curCd > 0) {
					m_AddAttributeFunction_curCd -= Time.deltaTime;
				} else {
					BattleSequenceSkillInfo_Pas _battleSequenceSkillInfo_Pas = GetPassivenessManager().PassivityContainsKey(m_AddAttributeFunction);

					if (_battleSequenceSkillInfo_Pas == null) {
						// A psid missing from the passivity tree returns before the countdown is
						// reset, so the lookup is tried again on every following tick.
						return;
					}

					for (int i = 0; i < _battleSequenceSkillInfo_Pas._passiveResultsList.Count; i++) 
					{
						PassiveResults _singlePassiveResults = _battleSequenceSkillInfo_Pas._passiveResultsList [i];
						if (_singlePassiveResults._rid == m_AddAttributeFunction_rid) {
							StartCoroutine(UsePSkill(_singlePassiveResults._uidExtData,0f));
						}
					}

					m_AddAttributeFunction_curCd = m_AddAttributeFunction_cd;
				}
			}
		}

		/// <summary>
		/// Runs a passive result's skill entry on the caster itself, centred on its current
		/// position, after the given delay.
		/// </summary>
		IEnumerator UsePSkill(BattleSkillInfo battleSkillInfo, float delay)
		{
			var delayFixedCount = 0;
			Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
			for(var i = 0; i < delayFixedCount; i++)
			{
				yield return Yielders.FixedUpdate;
			}


			if (m_battleManager.GetBattlefieldLodgic ().m_skillLogic != null) {
				m_battleManager.GetBattlefieldLodgic ().m_skillLogic.Skill_Logic_IE (this, this.transform.position, false, battleSkillInfo, this, ref _dictObj,ref _dictTroop, 0, null);
			}

		}

		/// <summary>
		/// On each hit this unit lands, it runs the clean-attribute passive result. It also
		/// restarts the timed self-cast countdown from a full period, which pushes back the next
		/// timed cast.
		/// </summary>
		public override void UpdateHiterCallback(CUnit victim, WarriorType nTypeS)
		{

			BattleSequenceSkillInfo_Pas _battleSequenceSkillInfo_Pas = GetPassivenessManager().PassivityContainsKey(m_CleanAttributeFunction);

			if (_battleSequenceSkillInfo_Pas == null) {
				return;
			}

			for (int i = 0; i < _battleSequenceSkillInfo_Pas._passiveResultsList.Count; i++) 
			{
				PassiveResults _singlePassiveResults = _battleSequenceSkillInfo_Pas._passiveResultsList [i];
				if (_singlePassiveResults._rid == m_CleanAttributeFunction_rid) {
					StartCoroutine(UsePSkill(_singlePassiveResults._uidExtData,0f));
					m_AddAttributeFunction_curCd = m_AddAttributeFunction_cd;
				}
			}
		}
	}
}
