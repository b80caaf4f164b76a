/*
 * Drives one battle unit's combat: gated update loops, a queued common attack, timed skill casts,
 * summons, kill-count passive stacks and animation-event hooks. PlayAttack queues one pooled Hiter
 * per common-skill entry in m_hiterList. FixedUpdate counts their delays down, and
 * Attack_IE_Update resolves only the head, either dealing the hit or casting the common-skill
 * addition through UseSkill_Unit. UseSkill_Unit checks state and cooldown, sets iActionSkilling,
 * plays the action and starts delayed coroutines, keeping their handles in m_skillHiteList so
 * BreakInSkill can stop them; end callbacks then clear iActionSkilling and _skillTime. init must
 * run before the updates, since it stores the battle manager and builds the skill trees and the
 * kill-count passive that the other methods read.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using LuaFramework;
using System.Linq;


namespace LuaFramework
{
    public partial class CPitFiend : CUnit
    {
        /// <summary>
        /// Passes the unit id straight to CUnit; every collection this class uses is created later,
        /// in Awake.
        /// </summary>
        public CPitFiend(uint id ) : base( id)
        {
		
        }
	

        public override void Awake()
        {
		    base.Awake ();

		    // Awake allocates every collection that ReSetData and Start later only clear, so it
		    // must run before either of them or they would work on null references.
		    _dictObj = new Dictionary<uint, CUnit>();		
		    _dictTroop = new Dictionary<uint, CTroop>();	

		    iActionSkilling = false;  

		    _skillTime = 0.0f;      //技能战技时间

		    m_countDowm_Atk = 0.0f;						//添加计算 后普通攻击时间
		    m_iAttack = false;	

		    m_hiterList = new List<Hiter>();
		    m_skillHiteList = new List<Coroutine> ();
		    // Cleared whenever a jump skill ends in UseSkill_Unit_Callback, and on a callback with
		    // operation false.
		    m_assaultHitDic = new Dictionary<uint, CUnit>();

		    m_ResurgenceFunction_Count = 0;
		    m_structDownFunction = 0;
		    m_structDownFunction_rid = 0;
		    m_CurPassiveLayer = 0;

		    // Scratch set shared by CreateSummom and multiple_Skill_IE; each clears it before its
		    // own search, so its contents only hold for one search.
		    m_multipleTargetDic = new Dictionary<uint, CUnit>();

		    // The path is relative to this object and must exist in the model hierarchy, because
		    // the next line calls GetComponent on whatever Find returns; onCloseWpEffectFunc later
		    // hides and restores this particle object.
		    string strBone = "Bip/Bone_WeaponRight_01/Bone_WeaponRight_02/FX_20024_WP";
		    Transform objTrans = gameObject.transform.Find (strBone);
		    m_wpEffect = objTrans.GetComponent<ParticleSystem>();
        }

	    /// <summary>
	    /// Returns all per-battle state to its starting values without reallocating; init calls it
	    /// right after base.init, so a reused unit starts its next fight with an empty hit queue,
	    /// no tracked coroutine handles and no kill-count stacks. Clearing m_skillHiteList only
	    /// drops the handles and does not stop those coroutines.
	    /// </summary>
	    private void ReSetData()
	    {
		    m_hiterList.Clear ();
		    m_skillHiteList.Clear ();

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

		    m_multipleTargetDic.Clear();
	    }
	
	    public override void OnDestroy()
	    {

	    }

        // Use this for initialization
        public override void Start()
        {
            base.Start();
		
		    // Unlike ReSetData, Start leaves _dictObj, _dictTroop, the resurgence counter and the
		    // kill-count passive fields as they are; it resets only the attack and skill state.
		    iActionSkilling = false;  
		    _skillTime = 0.0f;
		    m_countDowm_Atk = 0.0f;
		    m_iAttack = false;
		    m_assaultHitDic.Clear();
		    m_hiterList.Clear();
		    m_skillHiteList.Clear ();
		    m_multipleTargetDic.Clear();

        }
	
        /// <summary>
        /// Runs only when the unit is not paused and the battlefield reports the fight as ready,
        /// started and not over; then the two fight-info updates run, in that order, before
        /// CUnit.UpdateExt.
        /// </summary>
        public override void UpdateExt()
        {
		    if (GetAttributeManager().GetPause ())
			    return;


		    if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_battleManager.GetBattlefieldLodgic().OverFight)
			    return;

		    base.UpdateFightInfoExt();

		    // The base. qualifier matters here: this class overrides UpdateFightInfo with an empty
		    // body, so an unqualified call would do nothing.
		    base.UpdateFightInfo();

            base.UpdateExt();
		
        }
	
	    public override void TakeBackHand()
	    {

        }
	

	
        /// <summary>
        /// Fixed-step driver with the same pause and fight-state gate as UpdateExt. Inside
        /// FixedUpdate, Unity reports the fixed step through Time.deltaTime, so every countdown
        /// below advances by one physics step per call.
        /// </summary>
        public override void FixedUpdate()
        {
            if (GetAttributeManager().GetPause())
                return;

            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_battleManager.GetBattlefieldLodgic().OverFight)
                return;

		    base.FixedUpdate ();


            
            // _skillTime counts down and is clamped at 0. UseSkill_Unit raises it to the span of a
            // multi-entry skill, for example 4 entries 0.25 s apart give 1.0 s, and the end
            // callbacks and BreakInSkill set it back to zero.
            if (_skillTime > 0.000001)
               _skillTime = _skillTime - Time.deltaTime;
            else
                _skillTime = 0.0f;

		

		    GetInitiativenessManager().UpdateAtkCurTime (Time.deltaTime);		





            // Order matters: the hit queue resolves first, then the common-attack timer may end
            // the attack and release iActionSkilling, and only then are skill cooldowns advanced.
            Attack_IE_Update();
		    Common_Attack_Callback ();

		    UpdateSkillCD ();

        }
		
       

        /// <summary>
        /// Sets the unit up for one battle: base init, a full state reset, then the passive tree
        /// before the common, skill and professional trees, each given the unit info and the leader
        /// value.
        /// </summary>
        public override void init(uint tid, uint id, string name, int mid, string script, LuaFramework.BattleManager gameMgr, UnitInfo info)
        {
            base.init(tid, id, name, mid, script, gameMgr, info);
		    ReSetData ();	
		
		    // Stored after base.init; every override in this class reaches the battlefield logic
		    // through this field.
		    m_battleManager = gameMgr;

		    GetPassivenessManager().InitPassivitySkillTree(info,GetAttributeManager().GetLeader());
		    GetInitiativenessManager().InitCommonSkillTree (info,GetAttributeManager().GetLeader());
		    GetInitiativenessManager().InitSkillTree(info,GetAttributeManager().GetLeader());
		    GetInitiativenessManager().InitProfessionalSkill (info,GetAttributeManager().GetLeader());

            //加载战斗技能effect资源
		    for(int i = 0; i < 40; i++)
			    BattleSkillsManager.Instance.initBattleSkillsResData(50020000+i, true,GetAttributeManager().GetLeader(),GetAttributeManager().GetCamp());
		
            // The AI is built from the script name passed in. The loop above preloads effect
            // resources for the forty ids 50020000 to 50020039, the same block
            // UseSkill_Unit_Morale draws from, and uninit releases them with false.
            AI = HeroAIFactory.Inst.CreateAI(this, script);


		    // Looks for a passive result that adds attributes by kill count and keeps its skill id
		    // and result id. A return of 0 means no such result and turns off the stacking in
		    // UpdateStructDown; JudgeStructDownFunction decides which match wins when there are
		    // several.
		    m_structDownFunction = JudgeStructDownFunction (ref m_structDownFunction_rid,PassiveResultsType.Result_ADD_Attribute_By_Kill_Count);
		
        }

        /// <summary>
        /// Undoes init: zeroes the attack timer, tears down the common, skill and passive trees and
        /// releases the same forty effect resource ids that init loaded.
        /// </summary>
        public override void uninit()
        {

		    GetInitiativenessManager().SetAtkCurTime (0.0f);

		    GetInitiativenessManager ().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
		    GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
		    GetPassivenessManager().UnInitPassivitySkillTree (GetAttributeManager().GetLeader());

		    //加载战斗技能effect资源
		    for(int i = 0; i < 40; i++)
			    BattleSkillsManager.Instance.initBattleSkillsResData (50020000+i,false,GetAttributeManager().GetLeader(),GetAttributeManager().GetCamp());
		
        }

	    public override void SetPause(Boolean iPause)
	    {
		    base.SetPause (iPause);
	    }
		



		
	

	    /// <summary>
	    /// Applies every entry of the common skill to the hiter's unit: scope 1 or 8 goes straight
	    /// to HarmFunction, and any other scope runs the area skill logic with freshly cleared
	    /// object and troop dictionaries. Unlike the CUnit overload further down, it applies all
	    /// entries without filtering by m_curHitSkillInfo, and it sets no main target and starts no
	    /// passives.
	    /// </summary>
	    void AttackCallBack_IE(ref Hiter nHiter)
	    {
		    if(!GetInitiativenessManager ().IsInitiativenessExist())
			    return;
		
		    List<BattleSkillInfo> _battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
		    for(int i = 0; i < _battleSkillInfoVec.Count; i++)
		    {
			    if(_battleSkillInfoVec[i]._scope == 1 || _battleSkillInfoVec[i]._scope == 8)
			    {
				    m_battleManager.GetBattlefieldLodgic ().m_skillLogic.HarmFunction (this,ref nHiter._hiter, _battleSkillInfoVec [i], true,nHiter._hiter.gameObject.transform.position );
			    }
			    else
			    {
				    _dictObj.Clear ();
				    _dictTroop.Clear ();
				    m_battleManager.GetBattlefieldLodgic ().m_skillLogic.Skill_Logic_IE (nHiter._hiter,nHiter._hiter.gameObject.transform.position, true, _battleSkillInfoVec[i], this,ref _dictObj,ref _dictTroop);
			    }
		    }
	    }
		
		
	    /// <summary>
	    /// Queues a common attack against unit. It refuses while paused, dead, unmovable or
	    /// mid-skill, or when iCase is false. Otherwise it returns true, even when unit is null and
	    /// nothing is queued. Each common-skill entry becomes one pooled Hiter, which
	    /// Attack_IE_Update resolves later.
	    /// </summary>
	    public override Boolean PlayAttack(CUnit unit, Boolean iCase, int nSelect)
	    {
		    if (GetAttributeManager().GetPause())
			    return false;
		    if(UnitIsDead())
			    return false;
		    if (Unmovable())
			    return false;
		    if (iActionSkilling)
			    return false;
		    if (iCase == false)
			    return false;


		    // Zeroes the attack timer and the current skill id before queueing, so the common
		    // attack replaces whatever skill id was current.
		    GetInitiativenessManager ().SetAtkCurTime (0.0f);
		    GetInitiativenessManager ().SetSkillIDCur (0);

		    if (unit != null)
		    {
			    // Setting m_iAttack starts Common_Attack_Callback's cooldown timer from zero.
			    m_countDowm_Atk = 0.0f;						//添加计算 后普通攻击时间
			    m_iAttack = true;

			    float _action_speed 		= GetAttributeManager().GetActionSpeed();
			    float _delay_logic			= GetInitiativenessManager().GetCommonSkill()._delay_logic;
			    // A faster action speed shortens the wait: a _delay_logic of 0.6 s at speed 1.5
			    // gives 0.4 s.
			    _delay_logic = _delay_logic / _action_speed;	
					
			    List<BattleSkillInfo> _battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
			    for(int i = 0; i < _battleSkillInfoVec.Count; i++)
			    {
				    BattleSkillInfo battleSkillInfo = _battleSkillInfoVec[i];
				
				    Hiter _hiter = m_battleManager.GetBattlefieldLodgic ().m_skillLogic.GetHiterPrefabToPool ();
				    _hiter._hiter              = unit;
				

				    _hiter._sid          	   = GetInitiativenessManager().GetCommonSkill()._sid;
				    _hiter._additionID         = nSelect;
                    // Each hiter gets a fresh id from the manager's counter. BreakInCommonAttack
                    // marks the hiter whose id equals the counter's current value, which is the
                    // last one queued here.
                    GetInitiativenessManager().UpdateHiterID(1);
                    _hiter._hiterID = GetInitiativenessManager().GetHiterID();

				    // Both flags start false: Attack_IE_Update uses iAction to play the swing once
				    // before resolving, and _iBreakin to cancel the hit.
				    _hiter._iBreakin		   = false;
				    _hiter.iAction 			   = false;

				
				    // An nSelect of 0 or more marks an addition attack, which Attack_IE_Update
				    // turns into a UseSkill_Unit cast with no wait; a negative nSelect is a plain
				    // common attack that waits the scaled delay.
				    _hiter._delayTime          = nSelect>=0?0:_delay_logic;	
				    _hiter._battleSkillInfo    = battleSkillInfo;
				    m_hiterList.Add(_hiter);
			    }
		    }
		    return true;
	    }
	

	    /// <summary>
	    /// The initiative skill map, indexed by skill id in GetMultipleSkillRadius, CreateSummom
	    /// and multiple_Skill_IE.
	    /// </summary>
	    public override Dictionary<int,LuaFramework.BattleSequenceSkillInfo> Skill_Unit_List()
	    {	
		
		    return GetInitiativenessManager().GetSkillsMap ();
	    }

	    public override int Get_Unit_CD_Time(int sid)
	    {
		    return GetInitiativenessManager().Get_Unit_CD_Time (sid);
	    }

	    public override int Get_Unit_CD_Time_Cur(int sid)
	    {
		    return GetInitiativenessManager().Get_Unit_CD_Time_Cur (sid);
	    }

	    /// <summary>
	    /// Maps value to an id in the preloaded 50020000 block: value 3 gives 50020003, value -2
	    /// with nCount 5 gives 50020007, and 0 gives 50020000 itself. The cast always targets this
	    /// unit, and true is returned whatever the inner call returns.
	    /// </summary>
	    public override Boolean UseSkill_Unit_Morale(CUnit nUnit,int value,int nCount)
	    {
            
		    if(value > 0)
		    {
			    UseSkill_Unit_Morale(50020000 + value, this);
		    }
		    else if(value < 0)
		    {
			    UseSkill_Unit_Morale(50020000 + nCount +Math.Abs(value), this);
		    }
		    else
		    {
			    UseSkill_Unit_Morale(50020000, this);
		    }
		    return true;
	    }

	    /// <summary>
	    /// Casts straight from the global BattleSkillsManager table, bypassing this unit's skill
	    /// map, cooldowns and iActionSkilling. An unknown id returns false, and only Initiative
	    /// skills schedule anything. These coroutines are not kept in m_skillHiteList, so
	    /// BreakInSkill does not stop them.
	    /// </summary>
	    public override Boolean UseSkill_Unit_Morale(int _sid,CUnit nUnit)
	    {
		    if(!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
			    return false;
		    SkillsType _utype				    = (SkillsType)(BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype);
		    int _cd 						    = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
		    int _cdtype						    = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
		    float _intervalTime 			    = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
		    List<BattleSkillInfo>	_battleSkillInfoVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
		    float _delay_logic              	= BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
		    int _sEffectTime  				    = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
		    List<float> _intervalTimeList  		= BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;

		    // The position is captured once, so every scheduled entry aims at where nUnit stood at
		    // cast time, even if it moves.
		    Vector3  _targetPosition			= nUnit.transform.position;


		    if(_utype == SkillsType.Initiative)
		    {
			    for(int i = 0; i < _battleSkillInfoVec.Count; i++)
			    {
				
				    BattleSkillInfo battleSkillInfo = _battleSkillInfoVec[i];
				    // Per-entry times from _intervalTimeList are used only when the list covers
				    // every entry; otherwise entries are spaced evenly. With _intervalTime 0.2 and
				    // _delay_logic 0.5, three entries fire at 0.5, 0.7 and 0.9 s.
				    if(_intervalTimeList != null && _intervalTimeList.Count > 0 && _battleSkillInfoVec.Count <= _intervalTimeList.Count)
				    {
					    StartCoroutine (UseSkill__Base_IE(battleSkillInfo,nUnit,_targetPosition,_intervalTimeList[i] + _delay_logic,i,(i<=_sEffectTime)));
				    }
				    else
				    {
					    StartCoroutine (UseSkill__Base_IE(battleSkillInfo,nUnit,_targetPosition,i*_intervalTime + _delay_logic,i,(i<=_sEffectTime)));
				    }
			    }
		    }
		
		    return true;
	    }

	    /// <summary>
	    /// Main cast path. The gates run in this order: pause, a disabled skill, then unmovable or
	    /// already casting unless ForceConjure allows the skill, then death. An id missing from the
	    /// skill map is read from the common skill's addition config instead; Attack_IE_Update
	    /// casts additions this way.
	    /// </summary>
	    public override Boolean UseSkill_Unit(int _sid,CUnit nUnit,int nSelect,Boolean iAction = true,String nActionName = null)
	    {
		    if (GetAttributeManager().GetPause())
			    return false;

		    Boolean iexist = false;
		    if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
		    {
			    iexist = true;
		    }
		    if (iexist && !GetInitiativenessManager().GetSkillsMap()[_sid]._enable)
		    {
			    Debug.Log("Skill is Disenable<------------------------");
			    return false;
		    }

		
		    if(Unmovable() && !GetInitiativenessManager().ForceConjure (_sid))
			    return false;
		    if(iActionSkilling && !GetInitiativenessManager().ForceConjure (_sid))
		    {
			    Debug.Log("Skill is playing<------------------------");
			    return false;
		    }
		    if(UnitIsDead())
		    {
			    Debug.Log("unit is dead<------------------------");
			    return false;
		    }

		
		    // Every field below picks from the same source, so a missing id takes all of them from
		    // GetCommonSkill_Addition.
		    SkillsType _utype				    = (SkillsType)(!iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._utype  				    : GetInitiativenessManager().GetSkillsMap()[_sid]._utype);
		    int _cd 						    =  !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._cd							: GetInitiativenessManager().GetSkillsMap()[_sid]._cd; 
		    int _cdtype						    =  !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype		  				: GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
		    // A CD type of 6 is replaced by the skill id, so each such skill uses its own entry in
		    // the CD map instead of a shared type key.
		    _cdtype = _cdtype != 6 ? _cdtype : _sid;
		    String _actionName			        =  !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName		  			    : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;		  
		    float _intervalTime 		        =  !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime		  			: GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime; 
		    List<BattleSkillInfo> _battleSkillInfoVec	=  !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec		: GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;
		    float _delay_logic			        =  !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic		  			: GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
		
		    float _actionTime_1 		        =  !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1		 			: GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
		    float _actionTime_2 		        =  !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2					: GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
		    float _actionTime_3 		        =  !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3				    : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
		    int _sEffectTime  			        =  !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime			  		: GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;
		
		    String _immuneBufInfo		        =  !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo			    : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
		    int _immuneBufInfoAction	        =  !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction	  		: GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;
		    List<float> _intervalTimeList  		=  !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList  			: GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
		    int _moveType 				        =  !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType						: GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;    
		    float _sustainTime 			        =  !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._sustainTime                      : GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
		    int _summonCount 			        =  !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._summonCount                      : GetInitiativenessManager().GetSkillsMap()[_sid]._summonCount;
		    // A cast happens only when the CD key exists and its curTime is at most 0, or when the
		    // CD type is 0, which skips the cooldown check. While the cooldown still runs, nothing
		    // is started and the method still returns true.
		    if(GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_cdtype) || _cdtype == 0)
		    {
			    Boolean iExistenceCDStruct = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_cdtype);
			    CDStruct _curCD = null;
			    if(iExistenceCDStruct)
			    {				
				    _curCD = GetInitiativenessManager().GetSkillsCDMap()[_cdtype];
			    }		
			
			    // Because && binds tighter than ||, this reads as (entry present and curTime <= 0)
			    // or CD type 0.
			    if(_curCD != null && _curCD.curTime <= 0 || _cdtype == 0)
			    {
				    // A cast forced over a skill still playing stops that skill's coroutines first,
				    // so its end callback cannot clear iActionSkilling mid-cast. Otherwise starting
				    // a new skill forgets the coroutines of the previous one, so BreakInSkill can no
				    // longer stop those.
				    if(iActionSkilling)
				    {
					    for(int c = 0; c < m_skillHiteList.Count; c++)
					    {
						    StopCoroutine (m_skillHiteList [c]);
					    }
				    }
				    m_skillHiteList.Clear ();
				
				    // Addition casts scale all their timings by action speed; for example, an
				    // _actionTime_1 of 1.2 s at speed 2 becomes 0.6 s. Other skill types keep
				    // their configured times.
				    if(_utype == SkillsType.Initiative_Addition)
				    {
					    _actionTime_1 /= GetAttributeManager().GetActionSpeed();
					    _actionTime_2 /= GetAttributeManager().GetActionSpeed();
					    _actionTime_3 /= GetAttributeManager().GetActionSpeed();
					    _delay_logic /= GetAttributeManager().GetActionSpeed();
					    _intervalTime /= GetAttributeManager().GetActionSpeed();
				    }
				
				    // The text "null" is treated the same as a missing buff string.
				    if(_immuneBufInfo != null && !_immuneBufInfo.Equals("null"))
				    {
					    // With flag 1 or no lead-in time, the immune buff call is made at once
					    // with _actionTime_2. Otherwise the coroutine overload is started with
					    // _actionTime_1 and _actionTime_2 and tracked, so BreakInSkill also stops
					    // it.
					    if(_immuneBufInfoAction == 1 || _actionTime_1 <= 0)
					    {
						    SetImmuneBuf(_immuneBufInfo,true,_actionTime_2,_sid,0,0);
					    }
					    else
					    {
						    Coroutine _tCoroutine = StartCoroutine (SetImmuneBuf(_immuneBufInfo,true,_actionTime_1,_sid,_actionTime_2));
						    m_skillHiteList.Add (_tCoroutine);
					    }
				    }
				
				    // Marks the unit as busy. The branches below either clear the flag at once or
				    // leave it for an end callback, UseSkill_Unit_Callback_Action or
				    // UseSkill_End_Callback_Action, to clear.
				    iActionSkilling = true;
				
				    if(iAction)
				    {	
					    GetInitiativenessManager ().SetSkillIDCur (_sid);

					    if(_actionName != null && !_actionName.Equals("null"))
					    {					
						    if(_utype == SkillsType.Initiative_Addition)
						    {
							    // For additions, the animation length becomes the common attack CD
							    // converted from ms to s, so 1500 gives 1.5 s; this overrides the
							    // speed-scaled value from above.
							    _actionTime_1 = GetInitiativenessManager().GetCommonAtkCD()*1.0f/1000.0f;
						    }
						    GetStatusManager().ChangeAnimation(_actionName,_actionTime_1);
                            // Move types 4, 6 and 7 start no end timer here. Their end runs from
                            // UseSkill_Unit_Callback with operation true, which plays the matching
                            // _End clip and waits _actionTime_3.
                            switch (_moveType)
                            {
                                case 4://-------跳跃追击(无条件)--------
								
                                case 6://-------跳跃追击(有条件)--------
									
                                case 7://-------跳跃追击(多目标)--------
                                    break;
                                default:
                                    switch (_utype) 
                                    {
                                        case SkillsType.Initiative:
                                        case SkillsType.Summon_Skill:
                                        case SkillsType.forcibly:
                                            // Initiative, summon and forcibly casts return to idle
                                            // and clear iActionSkilling after _actionTime_1 +
                                            // _actionTime_2. Other skill types leave the flag set
                                            // at this point.
                                            Coroutine _tCoroutine2 = StartCoroutine (UseSkill_Unit_Callback_Action(_actionName,_actionTime_1 +_actionTime_2,_sid));
                                            m_skillHiteList.Add (_tCoroutine2);
                                            break;
                                        default:
                                            break;
                                    }
                                    break;
                            }


					    }
					    else if(_moveType == 0 && (_utype == SkillsType.Initiative || _utype == SkillsType.Summon_Skill || _utype == SkillsType.forcibly))
					    {
						    iActionSkilling = false;
					    }
				    }
				    else
				    {
					    // A cast with iAction false runs the skill logic without animation and
					    // does not leave the unit marked as casting.
					    iActionSkilling = false;
				    }
	
				    Vector3  _nU_Pos					= nUnit.transform.position;
				    if(_utype == SkillsType.Initiative_Addition)
				    {
				    
				    }
				    else if(_utype == SkillsType.Summon_Skill)
				    {
					    // CreateSummom waits _delay_logic, then summons at nUnit and at nearby
					    // extra enemies; its handle is tracked so a forced break cancels it.
					    Coroutine _tToken = StartCoroutine (CreateSummom(_summonCount,this,GetInitiativenessManager().GetSkillsMap()[_sid],nUnit,_nU_Pos,_sustainTime,_delay_logic));
					    m_skillHiteList.Add(_tToken);
				    }
				    else
				    {
					    // A new cast only raises _skillTime and never shortens it: 4 entries 0.25
					    // s apart give 1.0 s, which replaces a remaining 0.6 s but not a remaining
					    // 1.5 s.
					    float _maxDelayTime = _battleSkillInfoVec.Count*_intervalTime;
					    _skillTime = (_skillTime > _maxDelayTime)?_skillTime:_maxDelayTime;		//consume long time skill
					
					    for(int i = 0; i < _battleSkillInfoVec.Count; i++)
					    {			
						    BattleSkillInfo battleSkillInfo = _battleSkillInfoVec[i];	
						    // Same scheduling rule as in UseSkill_Unit_Morale, but here each
						    // handle is tracked for BreakInSkill.
						    if(_intervalTimeList != null && _intervalTimeList.Count > 0 && _battleSkillInfoVec.Count <= _intervalTimeList.Count)
						    {
							    Coroutine _tToken = StartCoroutine (UseSkill__Base_IE(battleSkillInfo,nUnit,_nU_Pos,_intervalTimeList[i] + _delay_logic,i,(i<=_sEffectTime)));
							    m_skillHiteList.Add(_tToken);
						    }
						    else
						    {
							    Coroutine _tToken = StartCoroutine (UseSkill__Base_IE(battleSkillInfo,nUnit,_nU_Pos,i*_intervalTime + _delay_logic,i,(i<=_sEffectTime)));
							    m_skillHiteList.Add(_tToken);
						    }
					    }    
				    }
				    // The skill logic gets the map and both attack-timer fields by ref, so it can
				    // change m_iAttack and m_countDowm_Atk for the common-attack timer.
				    Dictionary<int,LuaFramework.BattleSequenceSkillInfo> dictMap = GetInitiativenessManager().GetSkillsMap();
				    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(
					    iexist, ref dictMap, _sid, ref m_iAttack, ref m_countDowm_Atk,this);
				    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(
					    iexist, ref dictMap, _sid, this);
				    GetInitiativenessManager().Update_Unit_CD_Time_Cur (_sid,0.0f,0.0f);
			    }
		    }
		    return true;
	    }

	    /// <summary>
	    /// Looks the skill up the same way UseSkill_Unit does, then calls Update_Unit_CD_Time_Cur
	    /// for it with zero times. It returns false only while paused.
	    /// </summary>
	    public override Boolean SkillEnd_Callback(int skillId)
	    {
		    if (GetAttributeManager().GetPause())
			    return false;

		    Boolean iexist = false;
		    if (GetInitiativenessManager().GetSkillsMap().ContainsKey(skillId))
		    {
			    iexist = true;
		    }

		    int _cdtype						    =  !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype		  				: GetInitiativenessManager().GetSkillsMap()[skillId]._cdtype;
		    GetInitiativenessManager().Update_Unit_CD_Time_Cur (skillId,0.0f,0.0f);
		    return true;
	    }
	

	    public override Boolean Atk_Projectile_Callback(int sid,int nSelect,CUnit m_target,Vector3 targetPos)
	    {
	

		    return true;
	    }
	

	    /// <summary>
	    /// Returns the unit to the fight-idle pose, passing the skip flag, when it is alive and the
	    /// fight is still on. Common_Attack_Callback calls it once the common attack cooldown has
	    /// elapsed.
	    /// </summary>
	    public override Boolean Common_Atk_Callback(int id,GameObject target)
	    {	
		    if(!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic ().OverFight)
		    { 
			    GetStatusManager().PlayFightIdle (GetAttributeManager().GetSkip ());
		    }
		    return true;
	    }
	


	    /// <summary>
	    /// After the base update, _enable is set to true whatever the base decided, and true is
	    /// returned, so every passive result counts as enabled for this unit.
	    /// </summary>
	    public override Boolean Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
	    {
		    base.Update_Unit_Skill_Passiveness_Status (ref results);
		    Boolean iAction = false;

		    iAction = true;

		    results._enable = iAction;



		    return iAction;


	    }

	    /// <summary>
	    /// Adds or removes one passive effect by key. Adding needs operation true, a key not yet in
	    /// the flag dictionary and an enabled result; removing needs operation false and a key that
	    /// is present. Both paths then update the skill, the passiveness state and the manager's
	    /// own flag, in that order, with the matching true or false. A duplicate add, or a removal
	    /// of a missing key, changes nothing and returns false.
	    /// </summary>
	    public override Boolean Mark_Unit_Skill_Passiveness_Flag(int psid,ulong key, PassiveResults result,Boolean operation,Boolean isShowEffect)
	    {
		    if(!GetPassivenessManager().IsPassivenessFlagExist())
			    return false;
		    // result is passed by ref, so the forced _enable = true set there is what the add
		    // check below reads.
		    Update_Unit_Skill_Passiveness_Status (ref result);

		    if(operation && !GetPassivenessManager ().GetpassivenessFlagDic ().ContainsKey (key) && result._enable)
		    {
			    GetPassivenessManager ().GetpassivenessFlagDic ().Add (key,result._rid);
			    GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, true);
			    GetPassivenessManager().SetPassiveness(key, result, true);
			    GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag (psid,key,result,true,isShowEffect);


			    return true;
		    }
		    else if(!operation && GetPassivenessManager ().GetpassivenessFlagDic ().ContainsKey (key))
		    {
			    Boolean itr = GetPassivenessManager ().GetpassivenessFlagDic ().Remove (key);

			    GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, false);
			    GetPassivenessManager().SetPassiveness(key,result,false);
			    GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag (psid,key,result,false,isShowEffect);

			    return itr;
		    }

		    return false;

	    }




	    /// <summary>
	    /// Runs when a skill projectile lands: the base handling first, then the skill logic at the
	    /// hit with iCommon false, then the entry's effect model, unless the model name is null or
	    /// "null" or the unit is in skip mode.
	    /// </summary>
	    public override Boolean UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo,CUnit m_target,Vector3 m_targetPos,int nIndex)
	    {
		    base.UseSkill_Projectile_Callback (battleSkillInfo, m_target, m_targetPos, nIndex);

		    String nameStr = battleSkillInfo._modeName;
		    STarget _target = (STarget)battleSkillInfo._sTarget;

		    if(m_battleManager.GetBattlefieldLodgic ().m_skillLogic != null)
		    {
			    m_battleManager.GetBattlefieldLodgic ().m_skillLogic.Skill_Logic_IE (m_target, m_targetPos, false, battleSkillInfo, this,ref _dictObj,ref _dictTroop,nIndex);		
		    }

		    Boolean iSkip = GetAttributeManager().GetSkip();
		    if(nameStr == null || nameStr.Equals("null") || iSkip)
                return true;

		    PlaySkill_TakeHand_Course (m_target, m_targetPos, _target, nameStr,battleSkillInfo,0.0f);

		    return true;
	    }

	    /// <summary>
	    /// Takes the named effect from the battle pool, places it by target type and hands it back
	    /// after the entry's _sustainTime. When the pool returns null, nothing is placed and no
	    /// return is scheduled.
	    /// </summary>
	    private void PlaySkill_TakeHand_Course(CUnit unit,Vector3 targetPositon,STarget _target,String nameStr,BattleSkillInfo battleSkillInfo,float delay)
	    {
		    GameObject _ob = BattlePrefabManager.Instance.GetBattlePoolObject (nameStr);
		    if(_ob != null)
		    {
			    if(_target == STarget.Other)
			    {
				    _ob.transform.parent = this.transform.parent;
                    // For Other, the effect goes under the target point: x and z come from
                    // targetPositon, while its y is multiplied by Vector3.zero, so the effect
                    // keeps the height it had when taken from the pool.
                    Vector3 _y = _ob.transform.position.y * Vector3.up;
                    Vector3 _position = targetPositon.x * Vector3.right + targetPositon.y * Vector3.zero + targetPositon.z * Vector3.forward;
				   _ob.transform.position = _position + _y ;
			    }
			    else if(_target == STarget.Target && unit != null)
			    {
				    // For Target, the effect is parented to the target's parent, and the target's
				    // world position is set as its local position; a null unit falls through to
				    // the caster branch.
				    Vector3 _tpoint = unit.transform.position ;
				    _ob.transform.parent = unit.gameObject.transform.parent;
				    _ob.transform.localPosition = _tpoint;			
			    }
			    else
			    {
				    // Any other case attaches the effect to this unit's Bip bone, at that bone's
				    // origin.
				    _ob.transform.parent = this.transform.Find ("Bip").transform;
				    _ob.transform.localPosition = Vector3.zero;
			    }
			
			    float _sustainTime = battleSkillInfo._sustainTime;
			    StartCoroutine (ReturnSkill_IE(_ob,nameStr,_sustainTime));
			
		    }
	    }
	


	    /// <summary>
	    /// Delayed form of PlaySkill_TakeHand_Course: it waits the delay in fixed steps, then
	    /// places the effect.
	    /// </summary>
	    private IEnumerator PlaySkill_TakeHand_Course_IE (CUnit unit,Vector3 targetPositon,STarget _target,String nameStr,BattleSkillInfo battleSkillInfo,float delay)
	    {	
		    // Yielders.GetFixedUpdateCount turns the delay in seconds into a number of
		    // Yielders.FixedUpdate waits. Every coroutine in this class waits this way, so their
		    // timing follows the fixed step rather than frame time.
		    int delayFixedCount = 0;
		    Yielders.GetFixedUpdateCount (ref delayFixedCount, delay);
		    for(int i = 0; i < delayFixedCount; ++i)
			    yield return Yielders.FixedUpdate;

		    PlaySkill_TakeHand_Course (unit, targetPositon, _target, nameStr,battleSkillInfo,delay);

	    }

	    /// <summary>
	    /// Gives the effect object back to its named pool once the delay has passed; this coroutine
	    /// is not tracked, so a skill break does not stop it.
	    /// </summary>
	    private IEnumerator ReturnSkill_IE (GameObject obj,String nameStr,float delay)
	    {	
		
		    int delayFixedCount = 0;
		    Yielders.GetFixedUpdateCount (ref delayFixedCount, delay);
		    for(int i = 0; i < delayFixedCount; ++i)
			    yield return Yielders.FixedUpdate;
		
		    BattlePrefabManager.Instance.ReturnBattleObjectToPool (nameStr,obj);
	    }



	    public override void PlayHit()
	    {
		    base.PlayHit ();

        }



	    public override void StopAction(String message,Boolean isCompel = false)
        {
		    if (GetAttributeManager().GetPause())
			    return ;
		    base.StopAction (message, isCompel);
	    }
	    /// <summary>
	    /// While paused, a death is ignored entirely. With resurgence on and a charge left, one
	    /// charge is spent and UpdateSenderStatus runs before the base death handling.
	    /// </summary>
	    public override void UnitDead()
	    {
		    if(GetAttributeManager().GetPause())
			    return;            

		
		    if(iResurgence && m_ResurgenceFunction_Count >0)
		    {
			    m_ResurgenceFunction_Count--;
			    UpdateSenderStatus (this);
		    }
		    base.UnitDead ();
	    }
	

        /// <summary>
        /// Empty override; UpdateExt calls base.UpdateFightInfo explicitly, so the base logic still
        /// runs every frame from there.
        /// </summary>
        public override void UpdateFightInfo()
        {
        }



        /// <summary>
        /// Walks every countdown entry of every passive skill and hands each result to
        /// Update_Unit_Skill_PassivenessDetail, which returns true. Returns false only when there
        /// is no countdown table.
        /// </summary>
        public override Boolean Update_Unit_Skill_Passiveness()
        {
	        if(!GetPassivenessManager().IsPassivitySkillCountDownExist())
		        return false;

	        foreach (var item in GetPassivenessManager().GetPassivitySkillCountDownDic()) 
	        {
		        Dictionary<UInt64,PassiveResults> infos = item.Value;
		        foreach (var item2 in infos) 
		        {
			        PassiveResults info = item2.Value;

			        Update_Unit_Skill_PassivenessDetail(info);
			
		        }
	        }

	        return true;
        }

        public Boolean Update_Unit_Skill_PassivenessDetail(PassiveResults info)
        {
		        return true;
        }


	    public override Boolean UnitIsDead()
	    {
		    Boolean result = base.UnitIsDead();
		    return result;
	    }






	    /// <summary>
	    /// Fills _dictObj from the battle grid within radius of this unit's x and z. The height is
	    /// not part of the search, and the last argument is passed as 0.
	    /// </summary>
	    public override void CollectRoundAsObject(float radius ,ref Dictionary<uint,CUnit> _dictObj)
	    {
		    m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(transform.position.x,transform.position.z,radius, ref _dictObj,0);
	    }



	    /// <summary>
	    /// Ends a normally animated cast: after _actionTime_1 + _actionTime_2 it plays fight idle
	    /// if the unit is alive, still casting and the fight is on, then clears iActionSkilling in
	    /// every case. Its handle is tracked, so a forced break or a forced recast stops it first.
	    /// </summary>
	    private IEnumerator UseSkill_Unit_Callback_Action(String actionName, float delay,int sid)
	    {
		    int delayFixedCount = 0;
		    Yielders.GetFixedUpdateCount (ref delayFixedCount, delay);
		    for(int i = 0; i < delayFixedCount; ++i)
			    yield return Yielders.FixedUpdate;

		    if(!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic ().OverFight)
		    {
                GetStatusManager().PlayFightIdle(true);
		    }

		    iActionSkilling = false;

	    }

	    /// <summary>
	    /// Fires one skill entry after its delay. Single and MultipleSingle scopes need a non-null
	    /// unit. If this caster has died meanwhile, the entry is dropped and the casting flag and
	    /// _skillTime are cleared. Only Common trajectories act here: they start Logic_IE after the
	    /// entry's take-hand plus hit-hand delays, for example 0.2 + 0.15 gives 0.35 s.
	    /// </summary>
	    private IEnumerator UseSkill__Base_IE (BattleSkillInfo battleSkillInfo,CUnit unit,Vector3 targetPositon,float delay,int nIndex,Boolean iPlayEffect)
	    {
		    int delayFixedCount = 0;
		    Yielders.GetFixedUpdateCount (ref delayFixedCount, delay);
		    for(int i = 0; i < delayFixedCount; ++i)
			    yield return Yielders.FixedUpdate;
		
		    String nameStr = battleSkillInfo._modeName;
		
		    String projectileStr = battleSkillInfo._projectile;
		
		    STarget _target = (STarget)battleSkillInfo._sTarget;
		    Trajectory _trajectory = (Trajectory)battleSkillInfo._trajectory;
		    float _takeHandTime = battleSkillInfo._sDelay_takeHand;
		    float _hithandTime = battleSkillInfo._sDelay_hithand;
		    ScopeType _scope = (ScopeType)battleSkillInfo._scope;

		    Boolean iContinue = true;
		    if(_scope == ScopeType.Single|| _scope == ScopeType.MultipleSingle)
		    {
			    if(unit == null)
			    {
				    iContinue = false;
			    }
		    }
		    if(UnitIsDead())
		    {
			    iContinue = false;
                iActionSkilling = false;
			    _skillTime = 0.0f;
		    }

		    if(iContinue)
		    {		
			    switch(_trajectory)
			    {
			    case Trajectory.Common:
				    StartCoroutine(Logic_IE(unit, targetPositon,false, battleSkillInfo, _takeHandTime + _hithandTime,nIndex));
				    break;
			    case Trajectory.Bullet:
				    break;
			    case Trajectory.Link:
				    break;
			    case Trajectory.Disperse:
				    break;
			    default:
				    break;
			    }
		    }
	    }


	    /// <summary>
	    /// Applies an entry's skill logic to unit after the delay, collecting into the shared
	    /// _dictObj and _dictTroop. Nothing happens if unit is null or the battlefield has no skill
	    /// logic.
	    /// </summary>
	    private IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon,Boolean iCommon,BattleSkillInfo battleSkillInfo,float delay ,int nIndex)
	    {
		    int delayFixedCount = 0;
		    Yielders.GetFixedUpdateCount (ref delayFixedCount, delay);
		    for(int i = 0; i < delayFixedCount; ++i)
			    yield return Yielders.FixedUpdate;

		    if(unit != null && m_battleManager.GetBattlefieldLodgic ().m_skillLogic != null)
		    {
			    m_battleManager.GetBattlefieldLodgic ().m_skillLogic.Skill_Logic_IE (unit, targetPositon, iCommon, battleSkillInfo, this,ref _dictObj,ref _dictTroop,nIndex);		
		    }

	    }
	
	    /// <summary>
	    /// Four-argument variant: searches the whole passive tree for a result of the given type.
	    /// On a match it stores the result id, turns resurgence on and sets one charge. The break
	    /// ends only the inner loop, so when several skills match, the last one enumerated supplies
	    /// the returned skill id and result id. With no match it returns 0 and leaves the refs
	    /// untouched.
	    /// </summary>
	    public int JudgeStructDownFunction(ref int resurgenceFunction_rid,ref Boolean resurgence, ref int resurgenceFunction_Count,PassiveResultsType nPassiveResultsType)
	    {
		    int bUpdate = 0;
		    if(!GetPassivenessManager().IsPassivityExist())
			    return 0;
		    foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> pairData in GetPassivenessManager().GetPassivitySkillTreeDic())
		    {
			    BattleSequenceSkillInfo_Pas skillObj = pairData.Value;
			
			    if(skillObj._passiveResultsList != null && skillObj._passiveResultsList.Count > 0)
			    {
				    for(int i = 0; i < skillObj._passiveResultsList.Count; i++)
				    {				
					    PassiveResults info = skillObj._passiveResultsList[i];
					    if(info._prType == (Int32)nPassiveResultsType)
					    {
						    bUpdate = skillObj._psid;
						    resurgenceFunction_rid = info._rid;
						    resurgence = true;
						    resurgenceFunction_Count = 1;
						    break;					
					    }					    
				    }
			    }
		    }
		
		    return bUpdate;
	    }

	    /// <summary>
	    /// Summons at the primary target after the delay, then at other enemies near the caster.
	    /// The search radius is the skill radius, or the attack distance when that radius is 9999
	    /// or more, plus the unit's own radius. curCount starts at 1 for the primary, so a count of
	    /// 3 gives the primary plus at most two more, and a count of 1 or less summons only at the
	    /// primary. Dead units, same-camp units, the primary itself by UID and units failing the
	    /// destination type are skipped.
	    /// </summary>
	    private IEnumerator CreateSummom(int count,CUnit nParent,BattleSequenceSkillInfo nBattleSequenceSkillInfo,CUnit nTargetUnit,Vector3 targetPosition,float lifeTime,float delay)
	    {
		    int delayFixedCount = 0;
		    Yielders.GetFixedUpdateCount (ref delayFixedCount, delay);
		    for(int i = 0; i < delayFixedCount; ++i)
			    yield return Yielders.FixedUpdate;

		    // The skip flag is read once and used for every summon in this call.
		    Boolean nSkip = GetAttributeManager().GetSkip();
		    m_battleManager.GetBattlefieldLodgic ().m_skillLogic.UseSkill_Summon(this,nBattleSequenceSkillInfo,nTargetUnit,targetPosition,lifeTime,nSkip);

		    m_multipleTargetDic.Clear ();
		    float collectionRadius = GetMultipleSkillRadius (nBattleSequenceSkillInfo._sid)+GetAttributeManager().GetRadius();
		    DetectionRoundObject (collectionRadius,ref m_multipleTargetDic);
		    int curCount = 1;
		    DesType desType = (DesType)Skill_Unit_List ()[nBattleSequenceSkillInfo._sid]._destinationType;
		    if(m_multipleTargetDic != null && m_multipleTargetDic.Count > 0)
		    {
			    foreach (KeyValuePair<uint, CUnit> _pairObj in m_multipleTargetDic)
			    {	
				    CUnit _cUnit = _pairObj.Value;
				    if(!_cUnit.UnitIsDead() && _cUnit.GetAttributeManager().GetCamp() != GetAttributeManager().GetCamp() &&_cUnit.GetAttributeManager().GetUID() != nTargetUnit.GetAttributeManager().GetUID()&&
					    _cUnit.IsFindDestType (desType))
				    {
					    if(curCount < count)
					    {
						    curCount ++;
						    m_battleManager.GetBattlefieldLodgic ().m_skillLogic.UseSkill_Summon(this,nBattleSequenceSkillInfo,_cUnit,_cUnit.transform.position,lifeTime,nSkip);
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
	    /// Multi-target form of Logic_IE for m_curSkillId: it hits unit at targetPositon, then up
	    /// to _multipleCount - 1 other living enemies near the caster, excluding obj by UID, each
	    /// at its own current position.
	    /// </summary>
	    private IEnumerator multiple_Skill_IE(CUnit unit,CUnit obj, Vector3 targetPositon, float delay, BattleSkillInfo battleSkillInfo, String modeName,int nIndex)
	    {
		    int delayFixedCount = 0;
		    Yielders.GetFixedUpdateCount (ref delayFixedCount, delay);
		    for(int i = 0; i < delayFixedCount; ++i)
			    yield return Yielders.FixedUpdate;
		
		    StartCoroutine(Logic_IE(unit,targetPositon,false,battleSkillInfo,0.0f,nIndex));   
		    m_multipleTargetDic.Clear ();
		    float collectionRadius = GetMultipleSkillRadius (m_curSkillId)+GetAttributeManager().GetRadius();
		    DetectionRoundObject (collectionRadius,ref m_multipleTargetDic);	
		    int curCount = 1;
		    DesType desType = (DesType)Skill_Unit_List ()[m_curSkillId]._destinationType;
		    if(m_multipleTargetDic != null && m_multipleTargetDic.Count > 0)
		    {
			    foreach (KeyValuePair<uint, CUnit> _pairObj in m_multipleTargetDic)
			    {	
				    CUnit _cUnit = _pairObj.Value;
				    if(!_cUnit.UnitIsDead() && _cUnit.GetAttributeManager().GetCamp() != GetAttributeManager().GetCamp() &&_cUnit.GetAttributeManager().GetUID() != obj.GetAttributeManager().GetUID()&&
					    _cUnit.IsFindDestType (desType))
				    {
					    if(curCount < battleSkillInfo._multipleCount)
					    {
						    curCount ++;
						    StartCoroutine(Logic_IE(_cUnit,_cUnit.gameObject.transform.position,false,battleSkillInfo,0.0f,nIndex)); 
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
	    /// Radius for multi-target searches; 9999 or more means the attack distance is used, so
	    /// 9999 with an attack distance of 3.5 returns 3.5. The id must be in the skill map,
	    /// because the Dictionary indexer throws on a missing key.
	    /// </summary>
	    public float GetMultipleSkillRadius(int _skillId)
	    {
		    float _radius = Skill_Unit_List ()[_skillId]._radius;
		    if(_radius >= 9999.0f)
		    {
				_radius = GetAttributeManager().GetAttackDistance();
		    }
		    return _radius;		
	    }

	    /// <summary>
	    /// Clears nDictObj first, so callers get only this search's units. Then it asks the skill
	    /// logic for destination objects around this unit's position, using the front anchor.
	    /// </summary>
	    void DetectionRoundObject(float radius ,ref Dictionary<uint,CUnit> nDictObj)
	    {
		    nDictObj.Clear ();
		    m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(transform.position,0,radius,ref nDictObj,gameObject,0,0,CollectionAnchors.Front);
	    }
	
            /// <param name="operation">operation:true表名技能算作一次开启，false表名技能波及</param>
	    public override Boolean UseSkill_Unit_Callback(int _sid,CUnit nCUnit, Vector3 targetPosition,int nSelect, Boolean operation)
	    {
		    // The base callback runs before the pause check, so it runs even while paused. Unknown
		    // ids return false right after, so every later config read in this method takes the
		    // skill-map branch.
		    base.UseSkill_Unit_Callback (_sid, nCUnit, targetPosition,nSelect, operation);

            if (GetAttributeManager().GetPause())
                return false;

		    Boolean iexist = false;
		    if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
		    {
			    iexist = true;
		    }
		    if(!iexist)
		    {
			    Debug.Log(" skill id "+_sid+" is not exist");
			    return false;//无此技能配置
		    }

		    String _immuneBufInfo		        =  !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo			    : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;

		    if(operation)
		    {
				
                int _moveType = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;
                float _actionTime_3 = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;

                // Jump moves 4, 6 and 7 end here instead of in UseSkill_Unit. The current action
                // name picks the end clip: Skill plays Skill_End, Skill_1 plays Skill_1_End, and
                // any other name plays Skill_2_End. UseSkill_End_Callback_Action then finishes the
                // cast after _actionTime_3.
                switch (_moveType)
                {
                    case 4://-------跳跃追击(无条件)--------
			
                    case 6://-------跳跃追击(有条件)--------
			
                    case 7://-------跳跃追击(多目标)--------
			
						String _actionName = GetStatusManager().GetActionName();
						if (_actionName.Equals("Skill")) {
							GetStatusManager().PlayAction("Skill_End");
						} else if (_actionName.Equals("Skill_1")) {
							GetStatusManager().PlayAction("Skill_1_End");
						} else {
							GetStatusManager().PlayAction("Skill_2_End");
						}
                        StartCoroutine(UseSkill_End_Callback_Action(GetStatusManager().GetActionName(), _actionTime_3, _sid));
						Debug.Log ("--------跳跃技能结束-----------");
                        m_assaultHitDic.Clear();

                        break;
                }

		
			    float _intervalTime 		        =  !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime		  			: GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime; 
			    float _sustainTime 			        =  !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._sustainTime                      : GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime; 
			    // Extra entries with _uidExtType 0 fire on each callback with operation true,
			    // spaced j * _intervalTime apart from 0, so three entries at 0.3 fire at 0, 0.3
			    // and 0.6 s. Only the first of each list gets the effect flag, and these handles
			    // are not added to m_skillHiteList.
			    if(GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0)
			    {
				    for(int i = 0; i < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; i ++)
				    {
					    BattleSkillInfo battleSkillInfo = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[i];
					    if(battleSkillInfo._uidExtData != null && battleSkillInfo._uidExtData.Count > 0)
					    {
						    for(int j = 0; j < battleSkillInfo._uidExtData.Count; j ++)
						    {
							    BattleSkillInfo battleSkillInfo_uidExtData = battleSkillInfo._uidExtData[j];
							
							    if(battleSkillInfo_uidExtData._uidExtType == 0)
							    {
								    StartCoroutine (UseSkill__Base_IE(battleSkillInfo_uidExtData,nCUnit, targetPosition,j*_intervalTime,j,(j==0)));
							    }
						
						    }
					    }
				    }
			    }


		
		    }
		    else
		    {
                // A callback with operation false ends the cast after one end-of-frame yield
                // instead of a timed wait.
                m_assaultHitDic.Clear();
			    StartCoroutine (UseSkill_End_Callback_Action_EndOfFrame());
		    }
		    return true;
	    }



	    /// <summary>
	    /// Finishes a jump cast: clears the skill's immune buff, returns to fight idle if the unit
	    /// is alive, still casting and the fight is on, then clears the casting flag and
	    /// _skillTime. An id missing from the map is only logged, and the common addition's buff
	    /// string is used instead.
	    /// </summary>
	    private IEnumerator UseSkill_End_Callback_Action(String actionName, float delay,int _sid)
	    {		
		    int delayFixedCount = 0;
		    Yielders.GetFixedUpdateCount (ref delayFixedCount, delay);
		    for(int i = 0; i < delayFixedCount; ++i)
			    yield return Yielders.FixedUpdate;
			

		    Boolean iexist = false;
		    if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
		    {
			    iexist = true;
		    }
		    if(!iexist)
		    {
			    Debug.Log(" skill id "+_sid+" is not exist");
		    }
		    String _immuneBufInfo		        =  !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo			    : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
		    SetImmuneBuf(_immuneBufInfo,false,0.0f,_sid,0,0);
			
		    if(!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic ().OverFight)
		    {
                GetStatusManager().ChangeAnimation(GetStatusManager().GetActionName(ROLE_STATE.FightIdle), 0.0f);
		    }
		    iActionSkilling = false;
		    _skillTime = 0.0f;
	    }

	    /// <summary>
	    /// Ends a cast after one end-of-frame yield: clears both flags and, if alive, plays fight
	    /// idle and stops all body effects. Unlike the timed end, it does not check OverFight or
	    /// touch the immune buff.
	    /// </summary>
	    private IEnumerator UseSkill_End_Callback_Action_EndOfFrame()
	    {
		    yield return Yielders.EndOfFrame;
		    iActionSkilling = false;
		    _skillTime = 0.0f;
		    if(!UnitIsDead())
		    {
			    GetStatusManager().ChangeAnimation(GetStatusManager().GetActionName(ROLE_STATE.FightIdle), 0.0f);
			    GetEffectManager().StopAllEffectByType(EffectType.EBodyEffect);
		    }
	    }

	    /// <summary>
	    /// Counterpart to UseSkill_Unit_Callback for extra entries with _uidExtType 1. It needs a
	    /// known skill id and a non-null target, and schedules those entries on target with the
	    /// same j * _intervalTime spacing, untracked.
	    /// </summary>
	    public override Boolean UseSkill_Unit_Useing(int _sid, CUnit target, Vector3 targetPosition, int nSelect, Boolean iAction = true)
	    {
		    if (GetAttributeManager().GetPause())
			    return false;

		    Boolean iexist = false;
		    if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
		    {
			    iexist = true;
		    }
		    if(!iexist)
		    {
			    Debug.Log(" skill id "+_sid+" is not exist");
			    return false;//无此技能配置
		    }
		    if(target == null)
		    {
			    Debug.Log(" target is  null");
			    return false;
		    }

		    float _intervalTime 		        =  !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime		  			: GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime; 
		    float _sustainTime 			        =  !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._sustainTime                      : GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime; 
		    if(GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0)
		    {
			    for(int i = 0; i < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; i ++)
			    {
				    BattleSkillInfo battleSkillInfo = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[i];
				    if(battleSkillInfo._uidExtData != null && battleSkillInfo._uidExtData.Count > 0)
				    {
					    for(int j = 0; j < battleSkillInfo._uidExtData.Count; j ++)
					    {
						    BattleSkillInfo battleSkillInfo_uidExtData = battleSkillInfo._uidExtData[j];
						    if(battleSkillInfo_uidExtData._uidExtType == 1)
						    {
							    StartCoroutine (UseSkill__Base_IE(battleSkillInfo_uidExtData,target, targetPosition,j*_intervalTime,j,(j==0)));
						    }
                        
					    }
				    }
			    }
		    }

		    return true;
	    }


	    /// <summary>
	    /// Animation event: intParameter must be a positive id. Shake fires only when the
	    /// configured strength is at least 1 and the leader value is at least 1. OnShakeNow
	    /// receives the event's intParameter even when the values came from the string id.
	    /// </summary>
	    public void OnShakeCallBack(AnimationEvent nAnimationEvent)
	    {      
		    Int32 _sid = nAnimationEvent.intParameter;
		    if(_sid <= 0) 
			    return;
            String stringParameter = nAnimationEvent.stringParameter;
		    Boolean iexist = false;
		    if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
		    {
			    iexist = true;
		    }
			
		    // When intParameter is not a known skill, the string parameter is parsed as a skill
		    // id, and a non-numeric string is ignored. The shake values are read with the id
		    // that matched.
		    Int32 _lookupSid = _sid;
		    Int32 _strSid = 0;
		    if(!iexist && Int32.TryParse(stringParameter, out _strSid) && GetInitiativenessManager().GetSkillsMap().ContainsKey (_strSid))
		    {
			    iexist = true;
			    _lookupSid = _strSid;
		    }
		    float _shake = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._shake : GetInitiativenessManager().GetSkillsMapContainsKey(_lookupSid)._shake;						
		    float _delay_shakeTime = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : GetInitiativenessManager().GetSkillsMapContainsKey(_lookupSid)._delay_shakeTime;						
		
		    if(_shake >= 1.0f && GetAttributeManager().GetLeader() >= 1)
		    {
			    m_battleManager.GetBattlefieldLodgic ().m_skillLogic.OnShakeNow (_shake,this,_sid);
		    }
		
		
	    }

	    /// <summary>
	    /// Animation event: for a positive id, shows the skill name at the event's floatParameter
	    /// height, using the common addition config for ids not in the skill map.
	    /// </summary>
	    public void OnSkillName(AnimationEvent nAnimationEvent)
	    {      
		    int _sid = nAnimationEvent.intParameter;            
		    if(_sid <= 0) 
			    return;
		    Boolean iexist = false;
		    if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
		    {
			    iexist = true;
		    }          
		    String clickName = nAnimationEvent.stringParameter;
		    float skillNameHeight = nAnimationEvent.floatParameter;
		
		    SetSkillName(!iexist ? GetInitiativenessManager().GetCommonSkill_Addition() : GetInitiativenessManager().GetSkillsMap()[_sid],skillNameHeight);           
					 
		
	    }



	    /// <summary>
	    /// Advances the hit queue by one step. All queued delays drop by the step and are clamped
	    /// at 0, but only the head hiter can start or resolve, so later hiters wait their turn even
	    /// when their own delay is already 0.
	    /// </summary>
	    void Attack_IE_Update()
	    {
		    if(m_hiterList == null || m_hiterList.Count <= 0 || UnitIsDead())
			    return;
		    for(int i = 0; i < m_hiterList.Count; i++)
		    {
			    Hiter tHiter = m_hiterList[i];
			    tHiter._delayTime -=  Time.deltaTime;
			    tHiter._delayTime = (tHiter._delayTime > 0.0f)?tHiter._delayTime:0.0f;
		    }
	
		    // A head hiter takes at least two calls: the first sets iAction and plays the swing,
		    // and a later one with delay 0 resolves it. With a delay of 0.3 and a 0.1 step, the
		    // first call leaves 0.2 and swings, and the third call reaches 0 and hits. An addition
		    // hiter starts at 0, skips the swing and casts on its second call.
		    Hiter _hiter_0 =m_hiterList[0];
		    if(_hiter_0._delayTime <= 0)
		    {
                if (_hiter_0.iAction == true)
                {
				        if(!_hiter_0._iBreakin)
				        {
					        if(_hiter_0._additionID < 0)
					        {
						        // Restricts the private AttackCallBack_IE to this hiter's own
						        // entry of the common skill.
						        m_curHitSkillInfo = _hiter_0._battleSkillInfo;
						        AttackCallBack_IE(ref _hiter_0._hiter, _hiter_0._hiter.gameObject.transform.position);
					        }
					        else
					        {
						        int _sid = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
						        UseSkill_Unit(_sid,_hiter_0._hiter,_hiter_0._additionID);
					        }
				        }
				        else
				        {
					        // A broken-in hiter deals no damage and also stops the common-attack
					        // timer, so Common_Atk_Callback is not reached through it.
					        m_iAttack = false;
					        m_countDowm_Atk = 0.0f;
				        }
				        // The hiter goes back to the pool before removal; Remove drops the first
				        // matching entry, which is the head.
				        m_battleManager.GetBattlefieldLodgic ().m_skillLogic.ReturnHiterPrefabToPool(ref _hiter_0);				
				        m_hiterList.Remove(_hiter_0);
                }
                else {
                    _hiter_0.iAction = true;

                    if (_hiter_0._additionID < 0 && !_hiter_0._iBreakin)
                    {
                        PlayAttackRandom(_hiter_0._hiter, true, _hiter_0._additionID, "Attack", "Attack_1");
                    }
                }
		    }
		    else
		    {
			    if(!_hiter_0.iAction)
			    {
				    _hiter_0.iAction = true;
				
				    if(_hiter_0._additionID < 0 && !_hiter_0._iBreakin)
				    {
                        PlayAttackRandom(_hiter_0._hiter, true, _hiter_0._additionID, "Attack", "Attack_1");
				    }
			    }
		    }
	    }

        /// <summary>
        /// 随机掷筛子播一个动作
        /// </summary>
        public void PlayAttackRandom(CUnit unit, Boolean iCase, int nSelect, string action_1, string action_2)
        {
            // A roll of 0, or a unit whose leader value is 0, plays action_1; any other roll plays
            // action_2.
            int _random = Util.Random(0, 2);
            if (_random == 0 || GetAttributeManager().GetLeader() == 0)
            {
                base.PlayAttack(unit, iCase, nSelect, action_1);
            }
            else
            {
                base.PlayAttack(unit, iCase, nSelect, action_2);
            }
        }



	    // The landing hit's entry of the common skill; each queued hit applies only its own entry.
	    private BattleSkillInfo m_curHitSkillInfo;

	    /// <summary>
	    /// Resolves one landed common hit on nUnit. With m_curHitSkillInfo set, only that entry
	    /// applies; with null, every entry applies. Scope 1 or 8 harms nUnit directly, with nUnit
	    /// set as the main target; other scopes run the area logic with cleared object and troop
	    /// dictionaries.
	    /// </summary>
	    private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
	    {
		    if(!GetInitiativenessManager ().IsInitiativenessExist())
			    return;

		    List<BattleSkillInfo> _battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
		    for(int i = 0; i < _battleSkillInfoVec.Count; i++)
		    {
			    if(m_curHitSkillInfo != null && _battleSkillInfoVec[i] != m_curHitSkillInfo)
				    continue;

			    if(_battleSkillInfoVec[i]._scope == 1 || _battleSkillInfoVec[i]._scope == 8)
			    {
					BattleSkillInfo battleSkillInfo = _battleSkillInfoVec [i];
					battleSkillInfo._mainTargetUnitId = nUnit.GetAttributeManager ().GetUID ();
				    m_battleManager.GetBattlefieldLodgic ().m_skillLogic.HarmFunction (this,ref nUnit,battleSkillInfo , true, targetPosition,0,null);
			    }
			    else
			    {
				    _dictObj.Clear ();
				    _dictTroop.Clear ();
				    m_battleManager.GetBattlefieldLodgic ().m_skillLogic.Skill_Logic_IE (nUnit, targetPosition, true, _battleSkillInfoVec[i], this,ref _dictObj,ref _dictTroop);
			    }
		    }



		    // Passive ids listed on the common skill then run for each resolved hit, so a common
		    // skill with two entries triggers them twice per attack. Ids missing from the passive
		    // tree are skipped. A Result_ADD_UID result starts its extra entry after its
		    // _delayTime, tracked so BreakInSkill can stop it.
		    List<int> _battlePassivenessVec = GetInitiativenessManager().GetCommonSkill()._battlePassivenessVec;

		    if(_battlePassivenessVec != null && _battlePassivenessVec.Count > 0)
		    {
			    for(int i = 0; i < _battlePassivenessVec.Count; i++)
			    {
					int _psid = _battlePassivenessVec [i];
				    if(!GetPassivenessManager().IsPassivityContainsKey (_psid))
					    continue;

				    List<PassiveResults>  _passiveResultsList = GetPassivenessManager().PassivityContainsKey(_psid)._passiveResultsList;
				    if(_passiveResultsList != null && _passiveResultsList.Count > 0)
				    {
					    for(int j = 0; j < _passiveResultsList.Count; j++)
					    {
						    PassiveResults info = _passiveResultsList [j];
						    PassiveResultsType nPassiveResultsType = (PassiveResultsType)info._prType;
						    switch(nPassiveResultsType)
						    {
						    case PassiveResultsType.Result_ADD_UID:
							    if(info._uidExtData != null)
							    {
								    BattleSkillInfo battleSkillInfo = info._uidExtData;
								    battleSkillInfo._mainTargetUnitId = nUnit.GetAttributeManager ().GetUID ();
								    Coroutine _toke = StartCoroutine (UseSkill__Base_IE(info._uidExtData,nUnit,targetPosition,info._delayTime,j,false));
								    m_skillHiteList.Add(_toke);
							    }
							    break;
						    default:
							    break;
						    }
					    }
				    }
			    }
		    }
	    }



	    /// <summary>
	    /// Times the common attack. While m_iAttack is set, time accumulates each fixed step; once
	    /// it reaches the common attack CD in ms, the attack ends, iActionSkilling is cleared and
	    /// Common_Atk_Callback restores idle. A CD of 1200 therefore needs 1.2 s of accumulated
	    /// steps.
	    /// </summary>
	    public void Common_Attack_Callback()
	    {
		    if(m_iAttack)
		    {
			    m_countDowm_Atk += Time.deltaTime;
			    int  m_Skill_CD = GetInitiativenessManager().GetCommonAtkCD();
			    if(m_countDowm_Atk*1000 >= m_Skill_CD)
			    {
				    m_iAttack = false;
				    m_countDowm_Atk = 0.0f;
				    iActionSkilling = false;
				    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid,this.gameObject);
			    }
		    }
	    }



	    /// <summary>
	    /// Acts only on a compelled break while not paused. Idle is played even when the queue is
	    /// empty. Only the hiter whose id equals the manager's current id is marked, so hiters
	    /// queued earlier still land.
	    /// </summary>
	    public override void BreakInCommonAttack(String message,Boolean isCompel)
	    {
		    if (GetAttributeManager().GetPause())
			    return;

		    if (!isCompel)
			    return;

		    if(!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic ().OverFight)
		    {
                GetStatusManager().PlayFightIdle(true);
		    }
           
		    if(m_hiterList == null || m_hiterList.Count <= 0)
			    return;

		
		    int _hiterID = GetInitiativenessManager().GetHiterID();
		    for(int i = 0; i < m_hiterList.Count; i++)
		    {
			    if(_hiterID == m_hiterList[i]._hiterID)
			    {
				    m_hiterList[i]._iBreakin = true;
				    break;
			    }
		    }
	    }



        /// <summary>
        /// Compelled break of a skill: stops every tracked coroutine (timed entries, immune buff
        /// timer, end timer, summons) and forgets them, plays idle if alive and the fight is on,
        /// and clears the casting flag, _skillTime and the current skill id. Untracked coroutines,
        /// such as those from UseSkill_Unit_Morale, keep running.
        /// </summary>
        public override void BreakInSkill(String message, Boolean isCompel)
	    {
		    if (GetAttributeManager().GetPause())
			    return;

		    if (!isCompel)
			    return;
		    if(m_skillHiteList != null && m_skillHiteList.Count > 0)
		    {
			    for(int i = 0; i < m_skillHiteList.Count; i++)
			    {
				    Coroutine token = m_skillHiteList [i];
				    StopCoroutine (token);
			    }
			    m_skillHiteList.Clear ();
		    }

		    if(!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic ().OverFight)
		    {
                GetStatusManager().PlayFightIdle(true);
		    }
		    iActionSkilling = false;
		    _skillTime = 0.0f;
		    GetInitiativenessManager().SetSkillIDCur(0);
	    }

	    private void UpdateSkillCD()
	    {
		    GetInitiativenessManager().UpdateSkillCD ();
	    }

	    /// <summary>
	    /// Animation event: hides the weapon particle object and shows it again after the event's
	    /// floatParameter seconds, counted in fixed steps. A second event before the restore starts
	    /// another restore, and each one shows the effect when its own delay ends.
	    /// </summary>
	    public void onCloseWpEffectFunc(AnimationEvent nAnimationEvent)
	    {
		    float time = nAnimationEvent.floatParameter;
		    if(m_wpEffect != null)
		    {
			    m_wpEffect.gameObject.SetActive(false);
		    }

		    StartCoroutine (restoreWpEffectFunc(time));
	    }

	    private IEnumerator restoreWpEffectFunc (float delay)
	    {	
			
		    int delayFixedCount = 0;
		    Yielders.GetFixedUpdateCount (ref delayFixedCount, delay);
		    for(int i = 0; i < delayFixedCount; ++i)
			    yield return Yielders.FixedUpdate;
			
		    if(m_wpEffect != null)
		    {
			    m_wpEffect.gameObject.SetActive(true);
		    }
	    }

	    /// <summary>
	    /// After the base clear, takes back the attack bonus stacked by kills, so the next fight
	    /// starts without it.
	    /// </summary>
	    public override void CleanAllAttribute()
	    {
		    base.CleanAllAttribute ();

		    ClearAttribute_By_Passiveness_RavenMage ();
	    }

	    /// <summary>
	    /// Removes the kill-count stacks: it finds the stored passive result and adds -_value_c per
	    /// layer, so a _value_c of 20 with 3 layers gives -60. Then the layer count is reset to 0.
	    /// </summary>
	    void ClearAttribute_By_Passiveness_RavenMage()
	    {
		    BattleSequenceSkillInfo_Pas skillObj = GetPassivenessManager().PassivityContainsKey(m_structDownFunction);
		
		    if(skillObj != null)
		    {
			    for(int i = 0; i < skillObj._passiveResultsList.Count; i++)
			    {	
				    PassiveResults info = skillObj._passiveResultsList[i];
				    if(info._rid == m_structDownFunction_rid)
				    {
					    int	_value_c = info._value_c;
					    int value = _value_c*(-m_CurPassiveLayer);
				
					    GetAttributeManager().UpdateAttackExt(value);
				
					    m_CurPassiveLayer = 0;
				    }
			    }
		    }
	    }

	    /// <summary>
	    /// Called on a kill: the base handling is given skill id 0 in place of sid, then one
	    /// kill-count stack may be added when init found such a passive.
	    /// </summary>
	    public override void UpdateStructDown(CUnit victim,int sid)
	    {
		    base.UpdateStructDown (victim, 0);

		    if(m_structDownFunction > 0)
		    {
			    UpdateAttribute_By_Passiveness_Kill (m_structDownFunction,m_structDownFunction_rid);

		    }

	    }

	    /// <summary>
	    /// Adds one stack when the unit's struck-down count is a multiple of _struckDownCount and
	    /// fewer than _maxLayers stacks are held. With _struckDownCount 2 and _maxLayers 3, stacks
	    /// come at counts 2, 4 and 6, and reaching the third layer casts the result's extra entry
	    /// on this unit at once. Returns false only when the passive skill is missing.
	    /// </summary>
	    Boolean UpdateAttribute_By_Passiveness_Kill(int psid,int rid)
	    {
		    BattleSequenceSkillInfo_Pas skillObj = GetPassivenessManager().PassivityContainsKey(psid);

		    if(skillObj == null)
			    return false;

		    for(int i = 0; i < skillObj._passiveResultsList.Count; i++)
		    {
			    PassiveResults info = skillObj._passiveResultsList[i];

			    if(info._rid == rid)
			    {
				    // For the result id chosen in init, _struckDownCount is positive, because the
				    // two-argument JudgeStructDownFunction requires it, so this modulo has a
				    // non-zero divisor.
				    if (GetAttributeManager ().GetStruckDownCount () %info._struckDownCount == 0 && info._maxLayers > m_CurPassiveLayer)
				    {
					    int value = info._value_c;

					    m_CurPassiveLayer++;
					    int _value = value ;

					    GetAttributeManager ().UpdateAttackExt (_value);

					    if(m_CurPassiveLayer == info._maxLayers)
					    {
						    CUnit cUnit = this;
						    if(info._uidExtData != null)
						    {
							    StartCoroutine (UseSkill__Base_IE(info._uidExtData,cUnit,cUnit.transform.position,0,0,false));
						    }
					    }
					    break;
				    }
			    }
		    }
		    return true;
	    }

	    /// <summary>
	    /// Two-argument variant: finds a passive result of the given type with a positive
	    /// _struckDownCount, returns its skill id and stores its result id, or returns 0 when there
	    /// is none. As in the other variant, the break ends only the inner loop, so the last
	    /// matching skill enumerated wins.
	    /// </summary>
	    int JudgeStructDownFunction(ref int structDownFunction_rid,PassiveResultsType nPassiveResultsType)
	    {
		    int bUpdate = 0;
		    if(!GetPassivenessManager().IsPassivityExist())
			    return 0;
		    foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> pairData in GetPassivenessManager().GetPassivitySkillTreeDic())
		    {
			    BattleSequenceSkillInfo_Pas skillObj = pairData.Value;

			    if(skillObj._passiveResultsList != null && skillObj._passiveResultsList.Count > 0)
			    {
				    for(int i = 0; i < skillObj._passiveResultsList.Count; i++)
				    {


					    PassiveResults info = skillObj._passiveResultsList[i];
					    if(info._prType == (Int32)nPassiveResultsType && info._struckDownCount > 0)
					    {
						    bUpdate = skillObj._psid;
						    structDownFunction_rid = info._rid;
						    break;					
					    }					    
				    }
			    }
		    }

		    return bUpdate;
	    }
	
    }
}
