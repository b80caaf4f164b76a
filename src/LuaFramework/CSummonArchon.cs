/*
 * Runs one battle unit's combat on each physics tick. Normal attacks become Hiter records in
 * m_hiterList. Attack_IE_Update counts them down and resolves each one as immediate harm, a
 * projectile or an addition skill. Active skills cast through UseSkill_Unit start delayed
 * coroutines, which are kept in m_skillHiteList so BreakInSkill can stop them. The tick work only
 * runs while the unit is not paused and the battlefield logic reports the fight as ready, started
 * and not over. init must run before fighting: it resets state, builds the skill trees and
 * registers resources, and uninit undoes this. Bullet hits wait in m_hiterList_Remove until
 * Atk_Projectile_Callback returns them to the pool.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
namespace LuaFramework
{
	public partial class CSummonArchon:CUnit
	{
		public CSummonArchon (uint id):base (id)
		{           
			// Distance within which a normal attack counts as melee; PlayAttack compares the
			// target distance against it to decide whether each queued hit is a bullet.
			m_attackCloseDis = 2.0f;
		}
		/// <summary>
		/// Creates the collections that ReSetData and Start later call Clear on, so these must
		/// exist before either of those runs.
		/// </summary>
		public override void Awake ()
		{
			base.Awake ();
			_dictObj = new Dictionary<uint, CUnit> ();
			_dictTroop = new Dictionary<uint, CTroop> ();
			m_hiterList = new List<Hiter> ();
			m_hiterList_Remove=new List<Hiter>();
			m_skillHiteList = new List<Coroutine> ();
			iActionSkilling = false;
			_skillTime = 0.0f;

			m_countDowm_Atk = 0;
			// An angle and speed of 30 are handed to every projectile that Shoot_IE_Update_IE and
			// Shoot_Skill_IE create.
			m_bulletSpeed = 30;
			m_bulletAngle = 30;
			m_iAttack = false;
			m_partDictObj = new Dictionary<uint,CUnit>();
			m_DefFunction = 0;
			m_DefFunction_rid = 0;
			m_mCountDown = 0;
			// Awake and ReSetData set the aura interval to 0.5 s, while Start sets it to 1.0 s, so
			// the value UpdateAureole_Def sees depends on which of them ran last.
			m_intervalUpdateTime = 0.5f;
			m_multipleTargetDic = new Dictionary<uint, CUnit>();
		}
		/// <summary>
		/// Called from init to clear targets, queued hits and tracked coroutines and to restore the
		/// defaults. Coroutines held in m_skillHiteList are only forgotten here, not stopped.
		/// </summary>
		private void ReSetData()
		{
			_dictObj.Clear ();
			_dictTroop.Clear ();
			m_hiterList.Clear ();
			m_hiterList_Remove.Clear();
			m_skillHiteList.Clear ();
			iActionSkilling = false;
			_skillTime = 0.0f;
			m_countDowm_Atk = 0;
			m_bulletSpeed = 30;
			m_bulletAngle = 30;
			m_iAttack = false;
			m_partDictObj.Clear();
			m_DefFunction = 0;
			m_DefFunction_rid = 0;
			m_mCountDown = 0;
			m_intervalUpdateTime = 0.5f;
			m_multipleTargetDic.Clear();
		}
		public override void OnDestroy()
		{
			
		}
		/// <summary>
		/// Unlike ReSetData, Start leaves _dictObj, _dictTroop and the passive defence ids
		/// unchanged.
		/// </summary>
		public override void Start ()
		{
			base.Start ();
			m_countDowm_Atk = 0;
			m_bulletSpeed = 30;
			m_bulletAngle = 30;
			m_iAttack = false;
			iActionSkilling = false;
			_skillTime = 0.0f;
			m_hiterList.Clear ();
			m_hiterList_Remove.Clear();
			m_mCountDown = 0;
			m_intervalUpdateTime = 1.0f;
			m_partDictObj.Clear();
			m_skillHiteList.Clear ();
			m_multipleTargetDic.Clear();
		}

		/// <summary>
		/// Per-frame update with the same gate as FixedUpdate: nothing runs while paused, before
		/// the fight is both ready and started, or after it is over.
		/// </summary>
		public override void UpdateExt ()
		{
			if (GetAttributeManager ().GetPause ()) {
				return;
			}
			if (!m_battleManager.GetBattlefieldLodgic ().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic ().StartFight_Bool
				|| m_battleManager.GetBattlefieldLodgic ().OverFight) {
				return;
			}
			// base.UpdateFightInfo is called explicitly because this class overrides
			// UpdateFightInfo with an empty body.
			UpdateFightInfoExt ();
			base.UpdateFightInfo ();
			base.UpdateExt ();
		}
		/// <summary>
		/// Skill entry of the hit being resolved. Attack_IE_Update sets it so that
		/// AttackCallBack_IE and Shoot_IE_Update_IE act on that one entry; null disables the
		/// filter.
		/// </summary>
		private BattleSkillInfo m_curHitSkillInfo;
		/// <summary>
		/// Applies the selected common skill entry to the target. Scopes 1 and 8 go straight to
		/// HarmFunction, and every other scope goes through Skill_Logic_IE, which fills the area
		/// dictionaries. Nothing happens when the unit has no active skill data.
		/// </summary>
		private void AttackCallBack_IE(ref CUnit nUnit,Vector3 targetPosition)
		{


			if (!GetInitiativenessManager ().IsInitiativenessExist ()) {
				return;
			}
			List<BattleSkillInfo> nList=GetInitiativenessManager ().GetCommonSkill ()._battleSkillInfoVec;
			for(int i=0;i<nList.Count;i++) {    
				// When m_curHitSkillInfo is set, only that entry passes; when it is null, every
				// entry of the list is applied in turn.
				if(m_curHitSkillInfo!=null&&nList[i]!=m_curHitSkillInfo){
					continue;
				}
				if(nList[i]._scope==1||nList[i]._scope==8)
				{
					m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this,ref nUnit,nList[i],true,targetPosition,0,null,null,null,null);
				}
				else{
					// The shared area dictionaries are emptied so that targets gathered for an
					// earlier entry do not carry into this one.
					_dictObj.Clear ();
					_dictTroop.Clear ();
					m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit,targetPosition,true,nList[i],this,ref _dictObj,
					                                                                   ref _dictTroop,0,null);
				}
			}
		}
		/// <summary>
		/// Advances the normal-attack queue once per physics tick. Every delay ticks down and is
		/// floored at zero, but only the head of the list is acted on per call, so hits resolve in
		/// queue order with at most one per tick.
		/// </summary>
		private void Attack_IE_Update()
		{
			if (m_hiterList == null || m_hiterList.Count <= 0 || UnitIsDead()) {
				return;  
			}
			int count=m_hiterList.Count;
			for(int i=0;i<count;i++)
			{
				Hiter nHit=m_hiterList[i];
				// Example: a delay of 0.4 s with 0.02 s ticks reaches zero after 20 calls, and the
				// clamp keeps it from going negative.
				nHit._delayTime-=Time.deltaTime;
				nHit._delayTime=(nHit._delayTime>0)?nHit._delayTime:0;
			}
			// Each hit has two stages. The first call that reaches it sets iAction and starts the
			// animation, and a later call resolves it once the delay is zero. A hit queued with
			// delay 0 therefore animates on one tick and lands on the next.
			Hiter nHiter_First=m_hiterList[0];
			if (nHiter_First._delayTime <= 0.0f) {
				if (nHiter_First.iAction) {
					// A hit flagged by BreakInCommonAttack skips its effect and is only discarded
					// below.
					if(!nHiter_First._iBreakin){
						
						// A negative _additionID marks a plain normal attack; zero or above means
						// the hit triggers the addition skill through UseSkill_Unit.
						if(nHiter_First._additionID<0)
						{
							if(!nHiter_First.iBullet)
							{
								// Melee hit: damage is applied at once at the target's current
								// position, and the Hiter goes back to the pool.
								m_curHitSkillInfo=nHiter_First._battleSkillInfo;
								AttackCallBack_IE (ref nHiter_First._hiter, nHiter_First._hiter.gameObject.transform.position);
								
								m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref nHiter_First);
								m_hiterList.Remove(nHiter_First);
							}
							else
							{
								// Bullet hit: the Hiter leaves the queue but is held in
								// m_hiterList_Remove, and Atk_Projectile_Callback later returns it
								// to the pool.
								m_curHitSkillInfo=nHiter_First._battleSkillInfo;
								Shoot_IE_Update_IE (nHiter_First._hiter, nHiter_First._additionID, 0.0f);
								m_hiterList.Remove(nHiter_First);
								m_hiterList_Remove.Add(nHiter_First);
							}
							
						}
						else
						{
							// Casts the common addition skill id at the target and passes the
							// hit's _additionID as the selection.
							int _sid=GetInitiativenessManager ().GetCommonSkill_Addition()._sid;
							UseSkill_Unit(_sid,nHiter_First._hiter,nHiter_First._additionID);
							m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref nHiter_First);
							m_hiterList.Remove(nHiter_First);
						}
					}
					else
					{
						// Clearing m_iAttack stops Common_Attack_Callback from finishing the
						// interrupted attack's cooldown.
						m_iAttack = false;
						m_countDowm_Atk=0;
						if(!nHiter_First.iBullet)
						{
							m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref nHiter_First);
							m_hiterList.Remove(nHiter_First);
						}
						else
						{
							m_hiterList.Remove(nHiter_First);
							m_hiterList_Remove.Add(nHiter_First);
						}
					}
				} else {
					// First reach of a hit whose delay is already zero: the animation starts now,
					// and the hit is resolved on a later call.
					nHiter_First.iAction = true;
					if(nHiter_First._additionID<0)
					{
						if(!nHiter_First.iBullet)
						{
							if(!nHiter_First._iBreakin){
								// Melee hits choose randomly between Attack_2 and Attack_3, and
								// bullet hits use Attack. Addition hits and interrupted hits play
								// no animation.
								PlayAttackRandom(nHiter_First._hiter,true,nHiter_First._additionID,"Attack_2","Attack_3");
							}
						}
						else
						{
							if(!nHiter_First._iBreakin){
								PlayAttackRandom(nHiter_First._hiter,true,nHiter_First._additionID,"Attack","Attack");
							}
						}
					}
				}
			} 
			else 
			{
				// The delay is still running: the animation starts on the first call so that it
				// plays during the wind-up.
				if(!nHiter_First.iAction)
				{
					nHiter_First.iAction =true;
					if(nHiter_First._additionID<0)
					{
						if(!nHiter_First.iBullet)
						{
							if(!nHiter_First._iBreakin){
								PlayAttackRandom(nHiter_First._hiter,true,nHiter_First._additionID,"Attack_2","Attack_3");
							}
						}
						else
						{
							if(!nHiter_First._iBreakin){
								PlayAttackRandom(nHiter_First._hiter,true,nHiter_First._additionID,"Attack","Attack");
							}
						}
					}
				}
			}
		}

		public override void TakeBackHand()
		{
			
		}

		/// <summary>
		/// Times the common attack cooldown while m_iAttack is set. GetCommonAtkCD is in
		/// milliseconds, so the seconds counter is multiplied by 1000. Example: with 800, about 0.8
		/// s of accumulated deltaTime ends the attack, clears iActionSkilling and returns the unit
		/// to idle through Common_Atk_Callback.
		/// </summary>
		public void Common_Attack_Callback()
		{
			if (m_iAttack) {
				m_countDowm_Atk += Time.deltaTime;
				int atkCD=	GetInitiativenessManager ().GetCommonAtkCD();
				if(m_countDowm_Atk * 1000>=atkCD) {
					m_iAttack = false;
					m_countDowm_Atk=0;
					iActionSkilling = false;
					Common_Atk_Callback(GetInitiativenessManager ().GetCommonSkill()._sid,gameObject);
				}
			}  
		}
		/// <summary>
		/// Only forced breaks act. The unit returns to fight idle, and the queued hit whose
		/// _hiterID equals the current hit id is flagged, so Attack_IE_Update discards it without
		/// damage.
		/// </summary>
		public override void BreakInCommonAttack(string message,bool isCompel)
		{
			if(GetAttributeManager().GetPause()){
				return;
			}
			if (!isCompel) {
				return;
			}
			if (!UnitIsDead () && !m_battleManager.GetBattlefieldLodgic ().OverFight) {
				GetStatusManager ().PlayFightIdle (true);
			}
			
			if (m_hiterList == null || m_hiterList.Count <= 0) {
				return;
			}
			// PlayAttack stores GetHiterID in each Hiter right after UpdateHiterID, so this id
			// matches the hit it queued last. Earlier hits in the queue keep running.
			int _hiterID = GetInitiativenessManager ().GetHiterID ();
			for (int i = 0; i < m_hiterList.Count; i++) {
				if (_hiterID == m_hiterList [i]._hiterID) {
					m_hiterList [i]._iBreakin = true;
					break;
				}
			}

		}
		/// <summary>
		/// A forced interrupt stops each coroutine held in m_skillHiteList and returns the unit to
		/// idle. It clears the casting flag, the skill timer and the current skill id so a new cast
		/// or attack can start. Coroutines started from inside those coroutines are not in the
		/// list.
		/// </summary>
		public override void BreakInSkill(string message, bool isCompel)   
		{
			if(GetAttributeManager().GetPause()){
				return;
			}
			if (!isCompel) {
				return;
			}
			if (m_skillHiteList != null && m_skillHiteList.Count > 0) {
				for (int i = 0; i <  m_skillHiteList.Count; i++) {
					Coroutine skillCoroutine= m_skillHiteList [i];
					StopCoroutine(skillCoroutine);
				}
				m_skillHiteList.Clear ();
			}
			if (!UnitIsDead () && !m_battleManager.GetBattlefieldLodgic ().OverFight) {
				GetStatusManager ().PlayFightIdle (true);
			}
			iActionSkilling = false;
			_skillTime=0.0f; 
			GetInitiativenessManager ().SetSkillIDCur (0);
		}

		private void UpdateSkillCD()
		{
			GetInitiativenessManager ().UpdateSkillCD ();
		}
		/// <summary>
		/// Physics-tick driver. The order matters: the skill timer and attack clock advance first,
		/// then queued hits resolve, then the common attack cooldown is checked, and skill
		/// cooldowns tick last.
		/// </summary>
		public override void FixedUpdate ()
		{
			if (GetAttributeManager ().GetPause ()) {
				return;
			}
			if (!m_battleManager.GetBattlefieldLodgic ().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic ().StartFight_Bool
				|| m_battleManager.GetBattlefieldLodgic ().OverFight) {
				return;
			}
			base.FixedUpdate ();
			// Counts the skill timer down. It can dip below zero by at most one tick and snaps to
			// 0 on the next call once it is at or below 0.000001.
			_skillTime=(_skillTime>0.000001f)?_skillTime-Time.deltaTime:0.0f; 
			GetInitiativenessManager ().UpdateAtkCurTime (Time.deltaTime); 
			Attack_IE_Update ();
			Common_Attack_Callback ();
			UpdateSkillCD ();
		}
		/// <summary>
		/// Must run before the unit fights. It clears leftovers with ReSetData, stores the battle
		/// manager, builds the passive, common and active skill trees for the unit's leader value,
		/// loads resources for ids 50020000 to 50020039 and creates the AI from the script name.
		/// </summary>
		public override void init( uint tid,uint id,string name,int mid,string script,BattleManager gameMgr,UnitInfo info)
		{
			base.init(tid,id,name,mid,script,gameMgr,info);
			ReSetData ();
			m_battleManager = gameMgr;  
			GetPassivenessManager ().InitPassivitySkillTree (info, GetAttributeManager ().GetLeader ());
			GetInitiativenessManager ().InitCommonSkillTree (info, GetAttributeManager ().GetLeader ());
			GetInitiativenessManager ().InitSkillTree (info, GetAttributeManager ().GetLeader ());
			//preload skills prefab
			for(int i=0; i<40; ++i)
			{
				// The same 50020000 base is used by UseSkill_Unit_Morale, which builds skill ids
				// by adding an offset to it.
				BattleSkillsManager.Instance.initBattleSkillsResData(50020000+i,true,GetAttributeManager ().GetLeader (),GetAttributeManager ().GetCamp ());
			}
			AI = HeroAIFactory.Inst.CreateAI(this,script);
		  
			// Stores the id of the passive skill carrying an ADD_DEF result, together with that
			// result's id, for UpdateAureole_Def; 0 means none was found.
			m_DefFunction=JudgeStructDownFunction(ref m_DefFunction_rid, PassiveResultsType.Result_ADD_DEF);
		}
		/// <summary>
		/// Reverses init: resets the attack clock, tears down the three skill trees and releases
		/// the same 40 resource ids by passing false.
		/// </summary>
		public override void uninit()
		{
			GetInitiativenessManager ().SetAtkCurTime (0.0f);
			GetInitiativenessManager ().UnInitCommonSkillTree (GetAttributeManager ().GetLeader ());
			GetInitiativenessManager ().UnInitSkillTree (GetAttributeManager ().GetLeader ());
			GetPassivenessManager ().UnInitPassivitySkillTree (GetAttributeManager ().GetLeader ());
			
			for(int i=0; i<40; ++i)
			{
				BattleSkillsManager.Instance.initBattleSkillsResData(50020000+i,false,GetAttributeManager ().GetLeader (),GetAttributeManager ().GetCamp ());
			}
		}
		public override void SetPause(bool iPause)
		{
			base.SetPause (iPause);
		}
		public override bool ShowVictory()
		{
			// Returns true whatever the base call does.
			base.ShowVictory ();
			return true;
		}
		public override void MoveAgent(Vector3 targetPosition,MoveType moveType)
		{
			base.MoveAgent (targetPosition, moveType);
		}
		/// <summary>
		/// Animation event handler for camera shake. intParameter is looked up as the skill id
		/// first; if it is missing, stringParameter is tried as a numeric id; if both fail, the
		/// common addition skill supplies the values. Shake only fires at a strength of 1.0 or more
		/// and with a leader value of 1 or more.
		/// </summary>
		public void OnShakeCallBack(AnimationEvent nAnimationEvent)
		{
			int _sid=nAnimationEvent.intParameter;
			// An id of zero or below marks an event with no skill, so nothing shakes.
			if(_sid<=0)
			{
				return;
			}
			string actionName=nAnimationEvent.stringParameter;
			bool haveSkill=false;
			int _skillSid=_sid;
			if(GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
			{
				haveSkill=true;
			}
			int _actionSid;
			if(!haveSkill&&int.TryParse(actionName,out _actionSid)&&GetInitiativenessManager().GetSkillsMap().ContainsKey(_actionSid))
			{
				haveSkill=true;
				_skillSid=_actionSid;
			}
			// The values are read under whichever id matched; a non-numeric fallback matches none.
			float shake= (!haveSkill)? GetInitiativenessManager().GetCommonSkill_Addition()._shake : GetInitiativenessManager().GetSkillsMapContainsKey(_skillSid)._shake;
			float time=(!haveSkill)? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : GetInitiativenessManager ().GetSkillsMapContainsKey(_skillSid)._delay_shakeTime;
			if (shake >= 1.0f && GetAttributeManager().GetLeader()>=1) {
				
				// The event's intParameter id is passed on even when the shake values came from
				// the id parsed from the string.
				m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(shake,this,_sid);
			}
		}
		/// <summary>
		/// Animation event handler that shows a skill name. It takes the skill from the map by
		/// intParameter, falls back to the common addition skill, and passes floatParameter as the
		/// clip time. Unlike OnShakeCallBack, it does not try the string parameter.
		/// </summary>
		public void OnSkillName(AnimationEvent nAnimationEvent)
		{
			int _sid=nAnimationEvent.intParameter;
			if(_sid<=0)
			{
				return;
			}
			bool haveSkill=false;
			if(GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
			{
				haveSkill=true;
			}
			string actionName=nAnimationEvent.stringParameter;
			float clip_time=nAnimationEvent.floatParameter;
			BattleSequenceSkillInfo battleSkillInfo= (!haveSkill)? GetInitiativenessManager().GetCommonSkill_Addition(): GetInitiativenessManager ().GetSkillsMap () [_sid]; 
			SetSkillName(battleSkillInfo,clip_time);
		}



		/// <summary>
		/// Queues one normal attack. It refuses while paused, dead, unable to move or casting, and
		/// when iCase is false. Otherwise it resets the attack clock and the current skill id,
		/// starts the cooldown timer and adds one Hiter per common skill entry. It returns true
		/// even when unit is null and nothing is queued.
		/// </summary>
		public override bool PlayAttack( CUnit unit, bool iCase,int nSelect)
		{
			if (GetAttributeManager ().GetPause ()) {
				return false;
			}
			if(UnitIsDead()){
				return false;
			}
			if(Unmovable()){
				return false;
			}
			if(iActionSkilling){
				return false;
			}
			if (!iCase) {
				return false;
			}
			GetInitiativenessManager ().SetAtkCurTime (0.0f);
			GetInitiativenessManager ().SetSkillIDCur (0);
			if (unit != null) {
				
				m_countDowm_Atk = 0;
				m_iAttack = true;
				float speedR= GetAttributeManager ().GetActionSpeed ();
				// The wind-up is divided by action speed. Example: a _delay_logic of 0.6 at speed
				// 1.5 gives 0.4 s before the hit lands.
				float _takeHandTime = GetInitiativenessManager ().GetCommonSkill ()._delay_logic;
				_takeHandTime/=speedR;
				List<BattleSkillInfo> battleSkillInfo=GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
				for(int i=0;i<battleSkillInfo.Count;i++) {
					BattleSkillInfo nBattleSkillInfo=battleSkillInfo[i];
					Hiter h=m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
					h._hiter = unit; 
					h._sid = GetInitiativenessManager ().GetCommonSkill()._sid;
					h._additionID=nSelect;
					GetInitiativenessManager ().UpdateHiterID(1);
					h._hiterID = GetInitiativenessManager ().GetHiterID();
					h._iBreakin=false;
					h.iAction = false;    
					// Targets farther than m_attackCloseDis (2.0) are hit by a projectile instead
					// of melee.
					h.iBullet = !JudgeAttackDisFunction (unit, m_attackCloseDis);
					// Addition hits (nSelect of 0 or more) get no delay, so they act as soon as
					// they reach the head of the queue.
					h._delayTime = (nSelect < 0) ? _takeHandTime : 0;
					h._battleSkillInfo=nBattleSkillInfo;
					m_hiterList.Add (h);
				}
			}
			return true;
		}

		
		
		public void PlayAttackRandom( CUnit unit, bool iCase,int nSelect,string action_1,string action_2)
		{
			// A result of 0, or a leader value of 0, selects action_1; any other result selects
			// action_2.
			int nRandom = Util.Random (0, 2);
			if (nRandom==0||GetAttributeManager().GetLeader()==0) {
				base.PlayAttack (unit,iCase,nSelect,action_1);
			} else {
				base.PlayAttack (unit,iCase,nSelect,action_2);
			}
		}

		public override Dictionary<int,BattleSequenceSkillInfo> Skill_Unit_List()
		{
			return GetInitiativenessManager ().GetSkillsMap();
		}
		public override int Get_Unit_CD_Time(int sid)
		{
			return GetInitiativenessManager ().Get_Unit_CD_Time(sid);
		}
		public override int Get_Unit_CD_Time_Cur(int sid)
		{
			return GetInitiativenessManager ().Get_Unit_CD_Time_Cur(sid);
		}

		/// <summary>
		/// Maps a morale value to a skill id on the 50020000 base and casts it on this unit,
		/// ignoring nUnit. A positive value adds itself, a negative one adds nCount plus its
		/// magnitude, and zero uses the base. Example: value -2 with nCount 10 casts 50020012.
		/// Returns true even for an unknown id.
		/// </summary>
		public override bool UseSkill_Unit_Morale(CUnit nUnit,int value,int nCount )
		{
			if (value > 0) {
				UseSkill_Unit_Morale(50020000+value,(CUnit)this);
			}else if (value < 0) {
				UseSkill_Unit_Morale(50020000+nCount+System.Math.Abs(value),(CUnit)this);
			}else
			{
				UseSkill_Unit_Morale(50020000,(CUnit)this);

			}
			return true;
		}
		/// <summary>
		/// Casts from the global skill table with no cooldown or state checks. Only Initiative-type
		/// skills do anything, and their coroutines are not added to m_skillHiteList, so
		/// BreakInSkill does not stop them.
		/// </summary>
		public override bool UseSkill_Unit_Morale(int _sid,CUnit nUnit )  //Morale
		{
			if(!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
			{
				return false;
			}
			SkillsType _typeSkill  = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
			
			int _cd = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
			int _cdtype = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
			float _intervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
			
			List<BattleSkillInfo> battleSkillInfo=BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
			float  _takeHandTime= BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
			
			
			int _sEffectTime=BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
			List<float> nIntervalTimeList=BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;
			Vector3 targetPositon=(nUnit.transform).position;
			if (_typeSkill == SkillsType.Initiative) { 
				for(int i=0;i<battleSkillInfo.Count;i++) {
					BattleSkillInfo nBattleSkillInfo=battleSkillInfo[i];
					{
						// Per-entry times are used only when the list has at least one time per
						// entry; otherwise entries are spaced evenly. Example: an interval of 0.3
						// and a wind-up of 0.5 give 0.5, 0.8 and 1.1 s. Entries with an index up
						// to _sEffectTime play their effect.
						if(nIntervalTimeList!=null&&nIntervalTimeList.Count>0&&battleSkillInfo.Count<=nIntervalTimeList.Count)
						{
							StartCoroutine(UseSkill__Base_IE(nBattleSkillInfo,nUnit,targetPositon,nIntervalTimeList[i]+_takeHandTime,i,i<=_sEffectTime ));
						}
						else{
							StartCoroutine(UseSkill__Base_IE(nBattleSkillInfo,nUnit,targetPositon,i*_intervalTime+_takeHandTime,i,i<=_sEffectTime ));
						}    
					}
				}  
			}
			return true;
		}


		/// <summary>
		/// Casts skill _sid at nUnit. Ids missing from the skill map use the common addition
		/// skill's data instead. Returns false when paused, disabled, dead, or unable to move or
		/// already casting unless ForceConjure allows it. Otherwise it returns true, even if the
		/// cooldown then blocks the cast.
		/// </summary>
		public override bool UseSkill_Unit( int _sid,CUnit nUnit,int nSelect,bool iAction=true,string nActionName=null) //use target
		{		
			if (GetAttributeManager ().GetPause ()) {
				return false;
			}
			bool haveSkill=false;
			if(GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
			{
				haveSkill=true;
			}
			if (haveSkill && !GetInitiativenessManager ().GetSkillsMap () [_sid]._enable) {
				Debug.Log("Skill is Disenable<------------------------");
				return false;
			}
			if(Unmovable()&&!GetInitiativenessManager().ForceConjure(_sid)){ //push back
				return false;
			}
			if(iActionSkilling&&!GetInitiativenessManager().ForceConjure(_sid)){ //push back
				Debug.Log("Skill is playing<------------------------");
				return false;
			}
			
			if(UnitIsDead()){
				Debug.Log("unit is dead<------------------------");
				return false;
			}
			// Each parameter below comes from the same source: the skill map entry for _sid, or
			// the common addition skill when _sid is absent.
			SkillsType _typeSkill  = (SkillsType)((!haveSkill)? GetInitiativenessManager().GetCommonSkill_Addition()._utype :GetInitiativenessManager().GetSkillsMap()[_sid]._utype );
			int _cd = (!haveSkill)? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager ().GetSkillsMap () [_sid]._cd; //default _cd
			
			int _cdtype = (!haveSkill)? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype :GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype ; //universal cd type
			// A cooldown type of 6 is replaced by the skill id, so the cooldown entry is then
			// looked up per skill rather than per shared type.
			_cdtype=(_cdtype != 6) ? _cdtype : _sid;
			string _actionName =(!haveSkill)? GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager ().GetSkillsMap () [_sid]._actionName;
			float _intervalTime = (!haveSkill)? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager ().GetSkillsMap () [_sid]._intervalTime;
			List<BattleSkillInfo> battleSkillInfo= (!haveSkill)? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec:GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;
			float  _takeHandTime= (!haveSkill)? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic :GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
			float _actionTime_1 = (!haveSkill)? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager ().GetSkillsMap () [_sid]._actionTime_1;
			float _actionTime_2 = (!haveSkill)? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager ().GetSkillsMap () [_sid]._actionTime_2;
			float _actionTime_3 = (!haveSkill)? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager ().GetSkillsMap () [_sid]._actionTime_3;
			int  _sEffectTime= (!haveSkill)? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;
			string _immuneBufInfo = (!haveSkill)? GetInitiativenessManager().GetCommonSkill_Addition 	()._immuneBufInfo :  GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
			int _immuneBufInfoAction = (!haveSkill)? GetInitiativenessManager().GetCommonSkill_Addition	()._immuneBufInfoAction :  GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;
			List<float> nIntervalTimeList= (!haveSkill)? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList:GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
			int _moveType= (!haveSkill)? GetInitiativenessManager().GetCommonSkill_Addition()._moveType:GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;
			float _sustainTime= (!haveSkill)? GetInitiativenessManager().GetCommonSkill_Addition()._sustainTime:GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
			int _summonCount= (!haveSkill)? GetInitiativenessManager().GetCommonSkill_Addition()._summonCount:GetInitiativenessManager ().GetSkillsMap()[_sid]._summonCount;
			// The cast goes ahead only if the cooldown entry exists and has run out, or if the
			// type is 0, which skips the check.
			if ((GetInitiativenessManager ().GetSkillsCDMap ().ContainsKey(_cdtype)||_cdtype==0))  {
				bool _iContainBool=GetInitiativenessManager ().GetSkillsCDMap ().ContainsKey(_cdtype);
				CDStruct cdstruct=null;
				if(_iContainBool)
				{
					cdstruct = GetInitiativenessManager ().GetSkillsCDMap () [_cdtype];
				}
				if (cdstruct != null && cdstruct.curTime <= 0 ||_cdtype==0) { //cd check
					// A cast forced over a skill still playing stops that skill's coroutines
					// first; a finished cast's coroutines are only dropped from the list.
					if (iActionSkilling) {
						for (int c = 0; c < m_skillHiteList.Count; c++) {
							StopCoroutine(m_skillHiteList[c]);
						}
					}
					m_skillHiteList.Clear ();
					// Addition skills divide all their timings by action speed. Example: at speed
					// 2, a 1.0 s wind-up becomes 0.5 s.
					if(_typeSkill==SkillsType.Initiative_Addition)
					{
						float speedR = GetAttributeManager ().GetActionSpeed ();
						_actionTime_1 /= GetAttributeManager ().GetActionSpeed ();
						_actionTime_2 /= GetAttributeManager ().GetActionSpeed ();
						_actionTime_3 /= GetAttributeManager ().GetActionSpeed ();
						
						_takeHandTime/=GetAttributeManager ().GetActionSpeed();
						_intervalTime/=GetAttributeManager ().GetActionSpeed();
					}
					// The literal string "null" marks no immunity buff. With _immuneBufInfoAction
					// equal to 1 or no first action time, the buff is set at once with
					// _actionTime_2; otherwise a tracked coroutine is started with _actionTime_1
					// and _actionTime_2.
					if (_immuneBufInfo != null && !_immuneBufInfo.Equals ("null")) {
						if(_immuneBufInfoAction==1||_actionTime_1<=0)
						{
							SetImmuneBuf(_immuneBufInfo,true,_actionTime_2,_sid,0);
						}
						else{
							Coroutine skillCoroutine = StartCoroutine (SetImmuneBuf(_immuneBufInfo,true,_actionTime_1,_sid,_actionTime_2));   
							m_skillHiteList.Add (skillCoroutine);
						}
					}
					
					// While set, this blocks normal attacks and unforced casts.
					// UseSkill_Unit_Callback_Action, BreakInSkill or Common_Attack_Callback clear
					// it.
					iActionSkilling=true;
					if(iAction)
					{
						GetInitiativenessManager ().SetSkillIDCur (_sid);
						if(_actionName!=null&&!_actionName.Equals("null"))
						{
							if(_typeSkill==SkillsType.Initiative_Addition)
							{
								// Addition skills play their animation for the common attack
								// cooldown, converted from milliseconds to seconds.
								_actionTime_1=GetInitiativenessManager ().GetCommonAtkCD()*1.0f/1000;
							}
							GetStatusManager().ChangeAnimation(_actionName,_actionTime_1);
							switch(_typeSkill)
							{
							case SkillsType.Initiative:
							case SkillsType.Summon_Skill:
							case SkillsType.forcibly:
								
								// For these types, the cast ends after the first two action times,
								// when the callback returns the unit to idle.
								Coroutine skillCoroutine = StartCoroutine(UseSkill_Unit_Callback_Action(_actionName,_actionTime_1+_actionTime_2,_sid));
								m_skillHiteList.Add(skillCoroutine);
								break;
							}
						}
						else if(_moveType==0)
						{
							// With no animation, the cast ends at once unless the skill has a move
							// type.
							iActionSkilling=false;
						}
					}
					else
					{
						// When iAction is false, the effects are scheduled without an animation
						// and without keeping the casting lock.
						iActionSkilling=false;
					}
					Vector3 targetPositon=(nUnit.transform).position;
					if(_typeSkill==SkillsType.Initiative_Addition)
					{
						// _skillTime is raised to at least the entry count times the interval, and
						// never lowered. Example: 3 entries at 0.4 s give 1.2 s.
						float _timeAuditioning=battleSkillInfo.Count *_intervalTime;
						_skillTime=(_skillTime<=_timeAuditioning)?_timeAuditioning:_skillTime;
						for(int i=0;i<battleSkillInfo.Count;i++) {
							BattleSkillInfo nBattleSkillInfo=battleSkillInfo[i];
							{   
								if(nIntervalTimeList!=null&&nIntervalTimeList.Count>0&&battleSkillInfo.Count<=nIntervalTimeList.Count)
								{
									Coroutine skillCoroutine = StartCoroutine(UseSkill__Base_IE(nBattleSkillInfo,nUnit,targetPositon,nIntervalTimeList[i]+_takeHandTime,i,i<=_sEffectTime ));
									m_skillHiteList.Add (skillCoroutine);
								}
								else{
									Coroutine skillCoroutine = StartCoroutine(UseSkill__Base_IE(nBattleSkillInfo,nUnit,targetPositon,i*_intervalTime+_takeHandTime,i,i<=_sEffectTime ));
									m_skillHiteList.Add (skillCoroutine);
								}    
							}
						}
					}
					else if (_typeSkill == SkillsType.Summon_Skill) {
						// Summon skills run a single tracked coroutine instead of one per entry.
						Coroutine skillCoroutine = StartCoroutine (CreateSummom(_summonCount, 
						                                                        this,
						                                                        GetInitiativenessManager ().GetSkillsMap () [_sid], 
						                                                        nUnit, 
						                                                        targetPositon,
						                                                        _sustainTime, 
						                                                        _takeHandTime));
						m_skillHiteList.Add (skillCoroutine);
					}
					else{
						float _timeAuditioning=battleSkillInfo.Count *_intervalTime;
						_skillTime=(_skillTime<=_timeAuditioning)?_timeAuditioning:_skillTime;
						for(int i=0;i<battleSkillInfo.Count;i++) {
							BattleSkillInfo nBattleSkillInfo=battleSkillInfo[i];
							{   
								if(nIntervalTimeList!=null&&nIntervalTimeList.Count>0&&battleSkillInfo.Count<=nIntervalTimeList.Count)
								{
									Coroutine skillCoroutine =  StartCoroutine(UseSkill__Base_IE(nBattleSkillInfo,nUnit,targetPositon,nIntervalTimeList[i]+_takeHandTime,i,i<=_sEffectTime ));
									m_skillHiteList.Add (skillCoroutine);
								}
								else{
									Coroutine skillCoroutine= StartCoroutine(UseSkill__Base_IE(nBattleSkillInfo,nUnit,targetPositon,i*_intervalTime+_takeHandTime,i,i<=_sEffectTime ));
									m_skillHiteList.Add (skillCoroutine);
								}    
							}
						}
					}
					Dictionary<int,BattleSequenceSkillInfo> skillDic=GetInitiativenessManager ().GetSkillsMap ();
					// The skill logic then applies the cast conditions and side effects; it
					// receives m_iAttack and the attack timer by reference and may change them.
					// Update_Unit_CD_Time_Cur is then called with zeros for _sid.
					m_battleManager.GetBattlefieldLodgic().m_skillLogic. UseSkill_Unit_Condition(haveSkill,ref skillDic,_sid,ref m_iAttack,ref m_countDowm_Atk,this);
					m_battleManager.GetBattlefieldLodgic().m_skillLogic. UseSkill_Unit_Strang(haveSkill,ref skillDic,_sid,this);
					GetInitiativenessManager ().Update_Unit_CD_Time_Cur (_sid, 0, 0);
				}
			}
			return true;
		}

		
		
		/// <summary>
		/// Waits out the delay in fixed ticks and summons at the main target. It then scans a
		/// radius around this unit and summons on further living enemies of a matching destination
		/// type, skipping the main target, until count summons exist. Dictionary order decides
		/// which extra targets are chosen.
		/// </summary>
		private IEnumerator CreateSummom(int count,CUnit nParent,BattleSequenceSkillInfo nBattleSequenceSkillInfo,CUnit nTargetUnit,Vector3 targetPosition,float lifeTime,float delay)
		{
			int delayFixedCount=0; 
			Yielders.GetFixedUpdateCount (ref delayFixedCount, delay);
			for (int i=0; i<delayFixedCount; i++) {
				yield return Yielders.FixedUpdate;
			}
			bool nSkip=GetAttributeManager().GetSkip();
			m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this,nBattleSequenceSkillInfo,nTargetUnit,targetPosition,lifeTime,nSkip);
			m_multipleTargetDic.Clear();
			float radius= GetMultipleSkillRadius(nBattleSequenceSkillInfo._sid)+GetAttributeManager().GetRadius();
			DetectionRoundObject(radius,ref m_multipleTargetDic);
			// Starts at 1 because the main target already got a summon. Example: a count of 3
			// allows two more.
			int curCount=1;
			DesType nDesType =(DesType)Skill_Unit_List()[nBattleSequenceSkillInfo._sid]._destinationType;
			if (m_multipleTargetDic != null && m_multipleTargetDic.Count > 0) {
				foreach (var It in m_multipleTargetDic) {
					CUnit t= It.Value;
					if(!t.UnitIsDead()&&t.GetAttributeManager().GetCamp()!=GetAttributeManager().GetCamp()&&t.GetAttributeManager().GetUID()!=nTargetUnit.GetAttributeManager().GetUID()&&t.IsFindDestType(nDesType))
					{
						if(curCount<count)
						{
							curCount++;
							m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this,nBattleSequenceSkillInfo,t,t.transform.position,lifeTime,nSkip);
						}else{
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Applies an entry to the first target, then to up to _multipleCount minus one other
		/// living enemies in range. The radius and destination type come from m_curSkillId, not
		/// from battleSkillInfo.
		/// </summary>
		private IEnumerator multiple_Skill_IE(CUnit unit,CUnit obj,Vector3 targetPositon, float delay,BattleSkillInfo battleSkillInfo,string modeName,int nIndex) //multipleSkill
		{
			int delayFixedCount=0; 
			Yielders.GetFixedUpdateCount (ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; i++) {
				yield return Yielders.FixedUpdate;
			}
			StartCoroutine(Logic_IE(unit,targetPositon,false,battleSkillInfo,0,nIndex));
			m_multipleTargetDic.Clear();
			float radius= GetMultipleSkillRadius(m_curSkillId)+GetAttributeManager().GetRadius();
			DetectionRoundObject(radius,ref m_multipleTargetDic);
			int curCount=1;
			DesType nDesType =(DesType)Skill_Unit_List()[m_curSkillId]._destinationType;
			if (m_multipleTargetDic != null && m_multipleTargetDic.Count > 0) {
				foreach (var It in m_multipleTargetDic) {
					CUnit t= It.Value;
					if(!t.UnitIsDead()&&t.GetAttributeManager().GetCamp()!=GetAttributeManager().GetCamp()&&t.GetAttributeManager().GetUID()!=obj.GetAttributeManager().GetUID()&&t.IsFindDestType(nDesType))
					{
						if(curCount<battleSkillInfo._multipleCount)
						{
							curCount++;
							StartCoroutine(Logic_IE(t,(t.gameObject).transform.position,false,battleSkillInfo,0,nIndex));
						}else{
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// A radius of 9999 or more stands for the unit's attack distance. Example: a radius of
		/// 10000 with an attack distance of 6 gives 6.
		/// </summary>
		public float GetMultipleSkillRadius(int _skillId)
		{
			float radius = Skill_Unit_List () [_skillId]._radius;
			if (radius >= 9999) {
				radius = GetAttributeManager ().GetAttackDistance ();
			}
			return radius;
		}
		/// <summary>
		/// Empties the dictionary, then has the skill logic fill it with units within radius of
		/// this unit's position, anchored at the front.
		/// </summary>
		private void DetectionRoundObject(float radius,ref Dictionary<uint,CUnit> nDictObj)
		{
			nDictObj.Clear();
			m_battleManager.GetBattlefieldLodgic ().m_skillLogic.GetDestinationObjects (this.transform.position, 0,
			                                                                            radius, ref nDictObj, this.gameObject, 0, 0,
			                                                                            CollectionAnchors.Front);
		}


		/// <summary>
		/// Releases the oldest held bullet Hiter to the pool. Index 0 is always taken, so Hiters
		/// are released in the order they were fired, not matched to the projectile.
		/// </summary>
		public override bool Atk_Projectile_Callback(int sid,int nSelect,CUnit m_target,Vector3 targetPos)
		{
			if (m_hiterList_Remove != null && m_hiterList_Remove.Count > 0) {
				Hiter hiter= m_hiterList_Remove[0];
				m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref hiter);
				m_hiterList_Remove.Remove(hiter);
			}
			return true;
		}
		
		/// <summary>
		/// Returns the unit to fight idle at the end of a common attack unless it is dead or the
		/// fight is over; the skip flag is passed to the idle call.
		/// </summary>
		public override bool Common_Atk_Callback(int id,GameObject target){
			if (!UnitIsDead () && !m_battleManager.GetBattlefieldLodgic ().OverFight) {
				GetStatusManager ().PlayFightIdle (GetAttributeManager().GetSkip());
			}
			return true;
		}

		/// <summary>
		/// After the base update, every result is marked enabled, so
		/// Mark_Unit_Skill_Passiveness_Flag applies any result it is given.
		/// </summary>
		public override bool Update_Unit_Skill_Passiveness_Status (ref PassiveResults results)  
		{
			base.Update_Unit_Skill_Passiveness_Status (ref results);
			
			bool iResult=false;
			
			iResult = true;
			
			results._enable = iResult;
			
			return iResult;
		}
		/// <summary>
		/// Adds or removes a passive flag under key. Adding needs the key to be absent and the
		/// result enabled; removing needs it present. Both paths update the skill, store the
		/// passive state and forward to the manager, in that order. A repeated add or a missing
		/// remove returns false and changes nothing.
		/// </summary>
		public override bool Mark_Unit_Skill_Passiveness_Flag(int psid,ulong key,PassiveResults result,bool operation,bool isShowEffect)
		{
			if(!GetPassivenessManager ().IsPassivenessFlagExist()){
				return false;
			}
			
			Update_Unit_Skill_Passiveness_Status(ref result);
			if (operation&&!GetPassivenessManager ().GetpassivenessFlagDic().ContainsKey(key)&&result._enable)         {
				GetPassivenessManager ().GetpassivenessFlagDic().Add(key,result._rid);
				GetPassivenessManager().UpdateOneSkill_By_Passiveness(key,result,true);
				GetPassivenessManager().SetPassiveness(key,result,true);
				GetPassivenessManager ().Mark_Unit_Skill_Passiveness_Flag (psid,key,result,true,isShowEffect);
				return true;
			}else if (!operation&&GetPassivenessManager ().GetpassivenessFlagDic().ContainsKey(key)) {
				bool iResult= GetPassivenessManager ().GetpassivenessFlagDic().Remove(key);
				GetPassivenessManager().UpdateOneSkill_By_Passiveness(key,result,false);
				GetPassivenessManager().SetPassiveness(key,result,false);
				GetPassivenessManager ().Mark_Unit_Skill_Passiveness_Flag (psid,key,result,false,isShowEffect);
				return iResult;
			}else
			{
				return false;
			}
		}
		
		public override bool UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo,CUnit m_target,Vector3 m_targetPos,int nIndex)
		{
			
			return true;
		}

		public override void PlayHit()
		{
			base.PlayHit();
		}
		
		
		/// <summary>
		/// Stop requests are ignored while paused, so a paused unit keeps its current action.
		/// </summary>
		public override void StopAction(string message, bool isCompel=false)
		{   
			if (GetAttributeManager ().GetPause ()) {
				return;
			}
			base.StopAction(message,isCompel);
		}
		
		/// <summary>
		/// A paused unit does not run death handling from this call.
		/// </summary>
		public override void UnitDead()
		{
			if (GetAttributeManager ().GetPause ()) {
				return;
			}
			base.UnitDead ();
		}
		/// <summary>
		/// Empty; UpdateExt calls the base version directly instead.
		/// </summary>
		public override void UpdateFightInfo()
		{
		}
		/// <summary>
		/// Walks every countdown group of passive results. The detail handler only returns true, so
		/// no result changes. Returns false when there is no countdown data.
		/// </summary>
		public override bool Update_Unit_Skill_Passiveness()
		{
			if(!GetPassivenessManager().IsPassivitySkillCountDownExist()){
				return false;
			}
			foreach(var It in GetPassivenessManager().GetPassivitySkillCountDownDic()) {
				Dictionary <ulong,PassiveResults> listPassiveResults= It.Value;
				foreach(var _It in listPassiveResults) {
					Update_Unit_Skill_PassivenessDetail(_It.Value);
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
			bool result=base.UnitIsDead ();
			return result;
		}


		public override void CollectRoundAsObject( float radius,ref Dictionary<uint, CUnit> _dictObj )
		{
			// Collects units from the battle grid within radius of this unit's x and z position
			// into the caller's dictionary.
			m_battleManager.GetBattlefieldLodgic ().GetBattleGridManager ().CollectRound (transform.position.x,transform.position.z,radius,ref _dictObj,0);
		}
		/// <summary>
		/// Ends a cast after delay. It returns to idle only if the unit is still casting, alive and
		/// the fight continues, then clears iActionSkilling.
		/// </summary>
		private IEnumerator UseSkill_Unit_Callback_Action(string actionName,float delay,int sid)
		{

			int delayFixedCount=0; 
			// GetFixedUpdateCount turns the delay into a count of fixed ticks, and each iteration
			// waits one FixedUpdate.
			Yielders.GetFixedUpdateCount (ref delayFixedCount, delay);
			for (int i=0; i<delayFixedCount; i++) {
				yield return Yielders.FixedUpdate;
			}
			if (!UnitIsDead () && iActionSkilling && !m_battleManager.GetBattlefieldLodgic ().OverFight) {
				GetStatusManager ().PlayFightIdle (true);
			}
			iActionSkilling = false;
			
		}

		/// <summary>
		/// After delay, runs one skill entry according to its trajectory. Bullet fires a
		/// projectile, and VerticalEmbattle hits units in the same column. Link and Disperse do
		/// nothing here. Any other trajectory applies the logic directly and may show a wind-up
		/// effect.
		/// </summary>
		private IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo,CUnit unit, Vector3 targetPositon, float delay,int nIndex,bool iPlayEffect)
		{  
			int delayFixedCount=0; 
			Yielders.GetFixedUpdateCount (ref delayFixedCount, delay);
			for (int i=0; i<delayFixedCount; i++) {
				yield return Yielders.FixedUpdate;
			}
			string nameStr=battleSkillInfo._modeName;
			string projectileStr=battleSkillInfo._projectile;
			STarget _target=(STarget)battleSkillInfo._sTarget;          
			Trajectory _trajectory=(Trajectory)battleSkillInfo._trajectory;  
			float _takeHandTime= battleSkillInfo._sDelay_takeHand;
			float _hithandTime= battleSkillInfo._sDelay_hithand;
			
			ScopeType _scope=(ScopeType)battleSkillInfo._scope;
			bool iContinue =true;
			// Single-target scopes need a unit; area scopes run even when unit is null.
			if(_scope==ScopeType.Single||_scope==ScopeType.MultipleSingle)
			{
				if (unit == null) {
					iContinue = false;
				}
			}
			// A dead caster only drops the casting flag, and the entry still runs.
			if (UnitIsDead ()) {
				iActionSkilling =false;
			}
			if (iContinue) {
				switch(_trajectory)
				{
				case Trajectory. Link:
					
					break;
				case Trajectory.Disperse:

					break;
				case Trajectory.Bullet:
					StartCoroutine(Shoot_Skill_IE(this,unit,targetPositon,_takeHandTime,battleSkillInfo,projectileStr,nIndex));
				break;
				case Trajectory.VerticalEmbattle:
					StartCoroutine(CollectVerticalEmbattleUnit_IE(unit,targetPositon,false,battleSkillInfo,_takeHandTime+_hithandTime,nIndex));
					break;
				default:
					StartCoroutine(Logic_IE(unit,targetPositon,false,battleSkillInfo,_takeHandTime+_hithandTime,nIndex));
					bool nSkip=GetAttributeManager().GetSkip();
					// The effect plays only for entries flagged by iPlayEffect, with a real prefab
					// name and with skip mode off.
					if (nameStr != null && !nameStr.Equals("null")&&iPlayEffect&&!nSkip) {
						StartCoroutine (PlaySkill_TakeHand_Course_IE (unit,targetPositon,_target,nameStr,battleSkillInfo,_takeHandTime));
					}
					break;
				}
			}
		}
		
		/// <summary>
		/// Places a pooled effect prefab. Other puts it at the target's x and z, Target at the
		/// target unit's position, and anything else on this unit's Bip child at zero offset. It
		/// goes back to the pool after _sustainTime.
		/// </summary>
		private void PlaySkill_TakeHand_Course(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay)
		{
			GameObject playSkillTakeHand_Obj = BattlePrefabManager.Instance.GetBattlePoolObject (nameStr);
			if (playSkillTakeHand_Obj != null) {
				if(_target==STarget.Other)//other
				{
					playSkillTakeHand_Obj.transform.parent=(transform.parent).transform ;
					Vector3 offsetPosition= playSkillTakeHand_Obj.transform.position.y*Vector3.up;
					// The y term is multiplied by Vector3.zero, so the target's height is dropped
					// and the prefab keeps its own y through offsetPosition.
					Vector3 playSkillPosition=targetPositon.x * Vector3.right + targetPositon.y * Vector3.zero + targetPositon.z * Vector3.forward;
					playSkillTakeHand_Obj.transform.position=playSkillPosition+offsetPosition;
				}else if(_target==STarget.Target&&unit!=null)
				{
					Vector3 playSkillPosition=(unit.transform).position;
					playSkillTakeHand_Obj.transform.parent=(unit.gameObject.transform).parent;
					playSkillTakeHand_Obj.transform.localPosition=playSkillPosition;
				}
				else{
					playSkillTakeHand_Obj.transform.parent=(this.transform.Find("Bip")).transform ;
					playSkillTakeHand_Obj.transform.localPosition=Vector3.zero;
				}

				float _sustainTime=battleSkillInfo._sustainTime;
				StartCoroutine(ReturnSkill_IE(playSkillTakeHand_Obj,nameStr,_sustainTime));
			}
		}
		private IEnumerator PlaySkill_TakeHand_Course_IE(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay)
		{

			// Waits in seconds, unlike the fixed-tick waits elsewhere, then places the effect.
			yield return Yielders.GetWaitForSeconds(delay);
			PlaySkill_TakeHand_Course (unit, targetPositon, _target, nameStr, battleSkillInfo, delay);
		} 

		private IEnumerator UpdateAnimationStatus(GameObject obj, float delay, bool status)
		{
			yield return Yielders.GetWaitForSeconds(delay);
			obj.SetActive(status);
		}
		private IEnumerator ReturnSkill_IE(GameObject obj,string nameStr,float delay)
		{
			// The object is returned to the pool under the same name it was taken with.
			yield return Yielders.GetWaitForSeconds(delay);
			
			BattlePrefabManager.Instance.ReturnBattleObjectToPool (nameStr, obj);
		}

		/// <summary>
		/// Fires the normal-attack projectile of the queued hit's own entry of the common skill. It
		/// passes _additionID so the callback can tell addition shots apart.
		/// </summary>
		public void Shoot_IE_Update_IE(CUnit objUnit,int _additionID,float delay)
		{

    	  List<BattleSkillInfo> battleSkillInfo=GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
    	  // With no common skill entries, no projectile is fired.
    	  if (battleSkillInfo == null || battleSkillInfo.Count <= 0) {
    	  	return;
    	  }
    	  // Attack_IE_Update sets m_curHitSkillInfo just before this call. The entry's index in
    	  // the common list is passed to the projectile along with it.
    	  BattleSkillInfo nBattleSkillInfo=m_curHitSkillInfo;
    	  string projectileStr = nBattleSkillInfo._projectile;
    	  CUnit sender = this;
    	  bool nSkip = GetAttributeManager ().GetSkip ();
    	  // Combines the entry's X, Y and Z sender point values into one launch offset.
    	  Vector3 senderPoint = Vector3.right * nBattleSkillInfo._senderPointX + Vector3.up * nBattleSkillInfo._senderPointY + Vector3.forward * nBattleSkillInfo._senderPointZ;
    	  CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen (projectileStr);
    	  projectile.CreateOneMagicBall (sender, objUnit, objUnit.gameObject.transform.position, m_bulletAngle, m_bulletSpeed, projectileStr, m_battleManager, nBattleSkillInfo, GetInitiativenessManager ().GetCommonSkill(), false, battleSkillInfo.IndexOf(nBattleSkillInfo), senderPoint, true, nSkip);
    	  projectile.SetAdditionID (_additionID);
    	  projectile.SetDelegate(this,"CSummonArchon");
    	  // The projectile is added to the battlefield logic's list only when BFLogic is set.
    	  if (BFLogic) {
    	  	BFLogic.AddOneCProjectile (projectile);
    	  }
		}
		/// <summary>
		/// Fires a skill projectile after delay in fixed ticks. A modeName other than "null"
		/// replaces the entry's projectile prefab. Unlike the normal-attack shot, it passes no
		/// common skill and sets no addition id.
		/// </summary>
		private IEnumerator Shoot_Skill_IE(CUnit unit,CUnit obj,Vector3 targetPositon, float delay,BattleSkillInfo nBattleSkillInfo,string modeName,int nIndex ) {//subBullet
			int delayFixedCount=0; 
			Yielders.GetFixedUpdateCount (ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; i++) {
				yield return Yielders.FixedUpdate;
			}
			string projectileStr = nBattleSkillInfo._projectile;
			if (!modeName.Equals("null")) {
				projectileStr=modeName;
			}
			bool nSkip=GetAttributeManager().GetSkip();
			Vector3 senderPoint=Vector3.right*nBattleSkillInfo._senderPointX+Vector3.up*nBattleSkillInfo._senderPointY+Vector3.forward*nBattleSkillInfo._senderPointZ;
			CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen (projectileStr) ;
			projectile.CreateOneMagicBall(unit,obj, targetPositon, m_bulletAngle, m_bulletSpeed,projectileStr,m_battleManager,nBattleSkillInfo,null,true,nIndex,senderPoint,false,nSkip);
			projectile.SetDelegate(this,"CSummonArchon");
			if (BFLogic) {
				BFLogic.AddOneCProjectile (projectile);
			}
		} 
		/// <summary>
		/// After delay, runs the skill logic for one entry against unit, using the shared _dictObj
		/// and _dictTroop without clearing them first. It is skipped when unit is null or the skill
		/// logic is missing.
		/// </summary>
		private IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo,float delay,int nIndex)
		{
			int delayFixedCount=0; 
			Yielders.GetFixedUpdateCount (ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; i++) {
				yield return Yielders.FixedUpdate;
			}
			if (unit != null&&m_battleManager.GetBattlefieldLodgic().m_skillLogic!=null) {
				m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit,targetPositon,iCommon,battleSkillInfo,
				                                                                   this,ref _dictObj, ref _dictTroop,nIndex,null);
			}
		}

		/// <summary>
		/// The camp argument plays no part in the search, so callers such as UpdateAureole_Def
		/// filter by camp themselves.
		/// </summary>
		private void DetectionRoundObject(Camp nCamp,float radius,ref Dictionary<uint,CUnit> nDictObj)
		{
			nDictObj.Clear();
			m_battleManager.GetBattlefieldLodgic ().m_skillLogic.GetDestinationObjects (this.transform.position, 0,
			                                                                            radius, ref nDictObj, this.gameObject, 0, 0,
			                                                                            CollectionAnchors.Front);
		}
		/// <summary>
		/// True when the 3D distance between the two positions is at most radius. Example: a target
		/// 2.0 away with radius 2.0 counts as close.
		/// </summary>
		public bool JudgeAttackDisFunction(CUnit target,float radius)
		{
			bool flag = false;
            float distanceDestination = Vector3.Distance (transform.position, target.gameObject.transform.position);
            if (distanceDestination <= radius)
            {
				flag=true;
			}
			return flag;
		}

		/// <summary>
		/// Aura tick. Every m_intervalUpdateTime seconds it looks up the ADD_DEF passive found at
		/// init and collects units within the result's _percent_c radius. It then applies the
		/// result's extra skill data as assistance to each unit on this unit's side. It stops early
		/// when the passive is not found.
		/// </summary>
		public void UpdateAureole_Def()
		{
			m_mCountDown+=Time.deltaTime;
			if (m_mCountDown>=m_intervalUpdateTime) {
				// The counter resets to 0 and drops any leftover time. Example: with a 0.5 s
				// interval and 0.02 s ticks, the aura fires every 25 calls.
				m_mCountDown=0;
                CUnit _base = this;
				BattleSkillInfo nBattleSkillInfo=null;
				BattleSequenceSkillInfo_Pas nBattleSequenceSkillInfo=	GetPassivenessManager().PassivityContainsKey(m_DefFunction);
				if(nBattleSequenceSkillInfo==null){
					return;
				}
				for(int i = 0; i < nBattleSequenceSkillInfo._passiveResultsList.Count; i++) {
					PassiveResults nPassiveResults = nBattleSequenceSkillInfo._passiveResultsList[i];
					if(nPassiveResults._rid==m_DefFunction_rid){
						nBattleSkillInfo=nPassiveResults._uidExtData;
						// Camp 1 stays 1 and every other camp maps to 2, so the aura targets this
						// unit's own side.
						Camp camp=(Camp)((GetAttributeManager().GetCamp()!=1)?2:1);
						DetectionRoundObject(camp,nPassiveResults._percent_c,ref m_partDictObj);
						break;
					}
				}
				// m_partDictObj is refreshed only when a result matching m_DefFunction_rid was
				// found.
				foreach(var It in m_partDictObj){
					Camp camp=(Camp)((GetAttributeManager().GetCamp()!=1)?2:1);
					if((int)camp== It.Value.GetAttributeManager().GetCamp())
					{ 
                        Vector3 targetPositon = (It.Value).transform.position;
						m_battleManager.GetBattlefieldLodgic().m_skillLogic.AssistFuntion(It.Value,ref _base,nBattleSkillInfo,targetPositon,0,null,null,null);
					}
				}
				
			}
		}
		/// <summary>
		/// Searches every passive skill for a result of the given type. The break only leaves the
		/// inner list, so when several skills match, the last one visited sets both the returned id
		/// and defFunction_rid. Returns 0 and leaves defFunction_rid unchanged when nothing
		/// matches.
		/// </summary>
		public int JudgeStructDownFunction(ref int defFunction_rid,PassiveResultsType nPassiveResultsType)
		{
			int nID = 0;
			if(!GetPassivenessManager().IsPassivityExist()){
				return 0;
			}
			foreach(var It in GetPassivenessManager().GetPassivitySkillTreeDic()) {
				BattleSequenceSkillInfo_Pas nBattleSequenceSkillInfo = It.Value;
				if(nBattleSequenceSkillInfo._passiveResultsList!=null&&nBattleSequenceSkillInfo._passiveResultsList.Count>0) {
					for(int i = 0; i < nBattleSequenceSkillInfo._passiveResultsList.Count; i++) {
						PassiveResults nPassiveResults = nBattleSequenceSkillInfo._passiveResultsList[i];
						if(nPassiveResults._prType==((int)nPassiveResultsType)) {
							nID = nBattleSequenceSkillInfo._psid;
							defFunction_rid=nPassiveResults._rid;
							break;
						}
					}
				}
			}
			return nID;
		}
		/// <summary>
		/// After delay, applies the entry to every living unit in this unit's column, meaning the
		/// same (PlaceID - 1) mod 4, with no camp check here. Example: place ids 2, 6 and 10 all
		/// give index 1.
		/// </summary>
		private IEnumerator CollectVerticalEmbattleUnit_IE (CUnit unit,Vector3 targetPositon,bool iCommon,BattleSkillInfo battleSkillInfo,float delay,int nIndex)
		{
			int delayFixedCount=0; 
			Yielders.GetFixedUpdateCount (ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; i++) {
				yield return Yielders.FixedUpdate;
			}
			if (!UnitIsDead ()) {
				int index= (GetAttributeManager ().GetPlaceID () - 1) % 4;
				Dictionary<uint,CUnit> battleUnitMap= m_battleManager.GetBattlefieldLodgic().GetBattleUnitMap();
				foreach(var It in battleUnitMap){
					CUnit unit_t= It.Value;
					if(unit_t.UnitIsDead()){
						continue;
					}
					int index_t = (unit_t.GetAttributeManager ().GetPlaceID () - 1) % 4;
					// A place id of 0 or below gives a negative index, because the C# remainder
					// keeps the sign, and such units are skipped.
					if(index==index_t&&index_t>=0) {
						StartCoroutine(Logic_IE(unit_t,unit_t.transform.position,false,battleSkillInfo,0,nIndex));
					}
				}
			}
		}
	}
}
