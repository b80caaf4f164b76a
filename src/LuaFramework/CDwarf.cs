/*
 * CDwarf is a battle unit that drives its common attack, active skills, counterattack and death
 * skill from Unity's frame callbacks. PlayAttack queues one pooled Hiter per entry of the common
 * skill. Attack_IE_Update then releases the hits from the head of that queue, and
 * Common_Attack_Callback ends the attack once the common-attack cooldown has run out.
 * UseSkill_Unit schedules each skill entry as a coroutine and keeps it in m_skillHiteList, so that
 * BreakInSkill can stop it. The AOE collection dictionaries _dictObj and _dictTroop are shared by
 * every hit path, and init must run before the unit fights, because it resolves the passive
 * counterattack and death-skill data.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace LuaFramework{
public partial class CDwarf : CUnit
{
    /// <summary>
    /// Takes only the id and hands it to CUnit; all per-battle state is built in Awake and reset in
    /// init.
    /// </summary>
    public CDwarf(UInt32 id):base(id){
    }

    /// <summary>
    /// Allocates every collection this class uses, so later code (ReSetData, Start, the update
    /// loop) can call Clear and Add on them without null checks. The scalar defaults here match
    /// those that ReSetData restores.
    /// </summary>
    public override void Awake()
    {
        base.Awake();
        _dictObj = new Dictionary<uint, CUnit>();
        _dictTroop = new Dictionary<uint, CTroop>();
        m_hiterList = new List<Hiter>();
        m_skillHiteList = new List<Coroutine>();
        iActionSkilling = false;
        _skillTime = 0.0f;
        m_countDowm_Atk = 0.0f;
        m_iAttack = false;
        standardRadius = 0.25f;
        m_CounterattackFunction = 0;
        m_CounterattackFunction_rid = 0;
        m_CounterAttackCD = 0;
        m_CounterAttackCdDic = new Dictionary<uint, float>();
        m_CounterAttackCdDicKey = new List<uint>();
        m_DeadSkillFunction = 0;
        m_DeadSkillFunction_rid = new List<int>();
        m_DeadSkillCount = 0;
        mCSummonDic = new Dictionary<int, CSummon>();
    }

    /// <summary>
    /// Restores the same fields that Awake set, but reuses the collections rather than reallocating
    /// them. init calls it before resolving passives, so m_DeadSkillFunction_rid starts empty and
    /// does not collect rids from an earlier init of this unit.
    /// </summary>
    private void ReSetData()
    {
        _dictObj.Clear();
        _dictTroop.Clear();
        m_hiterList.Clear();
        m_skillHiteList.Clear();
        iActionSkilling=false;
        _skillTime = 0.0f;
        m_countDowm_Atk = 0.0f;
        m_iAttack = false;
        standardRadius = 0.25f;
        m_CounterattackFunction = 0;
        m_CounterattackFunction_rid = 0;
        m_CounterAttackCD = 0;
        m_CounterAttackCdDic.Clear();
        m_CounterAttackCdDicKey.Clear();
        m_DeadSkillFunction = 0;
        m_DeadSkillFunction_rid.Clear();
        m_DeadSkillCount = 0;
        mCSummonDic.Clear();
    }

    public override void OnDestroy()
    {
        
    }

    /// <summary>
    /// Clears the attack and skill timing state again after base.Start, so a unit that was reused
    /// starts with no queued hits, no running counterattack cooldowns and no tracked skill
    /// coroutines.
    /// </summary>
    public override void Start()
    {
        base.Start();

        iActionSkilling=false;
        _skillTime = 0.0f;
        m_countDowm_Atk = 0.0f;
        m_iAttack = false;
        m_hiterList.Clear ();
        m_CounterAttackCdDic.Clear();
        m_CounterAttackCdDicKey.Clear();
        m_skillHiteList.Clear();
    }

    /// <summary>
    /// Per-frame work runs only while the battle is ready and started and not over, and the unit is
    /// not paused. The fight-info updates come from the base class, because this class overrides
    /// UpdateFightInfo with an empty body.
    /// </summary>
    public override void UpdateExt()
    { 
        if (GetAttributeManager().GetPause()) return;
        if(!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_battleManager.GetBattlefieldLodgic().OverFight)
        {
            return;
        }
        base.UpdateFightInfoExt();

        base.UpdateFightInfo();

        base.UpdateExt();
    }

    public override void TakeBackHand(){
        
    }

    /// <summary>
    /// Counts down the delay of every queued hit, floored at zero, but acts only on the head of the
    /// list each frame. So hits are released strictly in queue order, at most one per step.
    /// </summary>
    private void Attack_IE_Update(){
        if(m_hiterList == null || m_hiterList.Count <=0 || UnitIsDead()){
            return;
        }
        
        // Every hiter's delay is reduced, not only the head's. Hits queued behind the head
        // therefore keep counting and fire on the next steps after the head leaves.
        for(int i=0;i<m_hiterList.Count;i++){
            Hiter hiter = m_hiterList[i];
            hiter._delayTime -= Time.deltaTime;
            hiter._delayTime = (hiter._delayTime > 0.0f) ? hiter._delayTime : 0.0f;
        }
        // The guard above ensures the list is non-empty here, and the unit is alive.
        Hiter _hiter =m_hiterList[0];
        // A head whose delay has expired takes two steps if it has not yet acted: the first step
        // only marks iAction and starts the animation, and the next step applies the hit. With
        // nSelect >= 0, PlayAttack gives a delay of 0, so the hit lands one step after it is
        // queued.
        if(_hiter._delayTime <= 0.0f){
            if(_hiter.iAction){
                if(!_hiter._iBreakin){
                    if(_hiter._additionID < 0 ){
                        m_curHitSkillInfo = _hiter._battleSkillInfo;
                        AttackCallBack_IE(ref _hiter._hiter,_hiter._hiter.gameObject.transform.position);
                    }else{
                        int sid = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                        UseSkill_Unit(sid,_hiter._hiter,_hiter._additionID);
                    }
                }else{
                    // A hit broken in by BreakInCommonAttack deals nothing and also cancels the
                    // pending common-attack cooldown, so Common_Attack_Callback will not fire
                    // Common_Atk_Callback for this attack.
                    m_iAttack = false;
                    m_countDowm_Atk = 0;
                }
                // Whichever way the hit resolved, the hiter goes back to the skill logic's pool
                // and leaves the queue, so it is never processed twice.
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref _hiter);
                m_hiterList.Remove(_hiter);
                
            }else{
                // The attack animation plays only for a plain common attack (_additionID < 0) that
                // was not broken in. An additional-skill hit plays its own action through
                // UseSkill_Unit.
                _hiter.iAction = true;
                if(_hiter._additionID<0 && !_hiter._iBreakin){
                    PlayAttackRandom(_hiter._hiter,true,_hiter._additionID,"Attack","Attack");
                }
            }
        }else{
            // Marks the head as started while it is still waiting, so the animation begins at once
            // rather than when the delay runs out. The hit itself waits for the delay.
            if(!_hiter.iAction){
                _hiter.iAction = true;
                if(_hiter._additionID<0 && !_hiter._iBreakin){
                    PlayAttackRandom(_hiter._hiter,true,_hiter._additionID,"Attack","Attack");
                }
            }
        }
    }

    /// <summary>
    /// m_countDowm_Atk counts seconds, while GetCommonAtkCD is compared after multiplying by 1000,
    /// so the cooldown is treated as milliseconds. For example, a cooldown of 800 with a fixed step
    /// of 0.02 s fires on the 40th step, when 0.8 s * 1000 reaches 800.
    /// </summary>
    public void Common_Attack_Callback(){
        if(m_iAttack){
            m_countDowm_Atk += Time.deltaTime;
            float attackTime = GetInitiativenessManager().GetCommonAtkCD();
            // Reaching the cooldown clears iActionSkilling as well, so a skill can be cast again
            // once the common attack finishes.
            if(m_countDowm_Atk*1000>=attackTime){
                m_iAttack = false;
                m_countDowm_Atk = 0.0f;
                iActionSkilling = false;
                Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid,base.gameObject);
            }
        }
    }

    /// <summary>
    /// Only a compelled break-in acts; a non-compelled call returns with no effect. The unit
    /// returns to its fight idle pose even when no hit is queued.
    /// </summary>
    public override void BreakInCommonAttack(string message, bool isCompel){
        if (GetAttributeManager().GetPause()) return;
        if(!isCompel){
            return ;
        }
        if(!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight){
            GetStatusManager().PlayFightIdle(true);
        }

        if(m_hiterList == null || m_hiterList.Count <=0){
            return;
        }


        // Marks only the first queued hiter whose _hiterID equals the manager's current hiter ID.
        // Other queued hits still land.
        int _hiterID = GetInitiativenessManager().GetHiterID();
		for (int i = 0; i < m_hiterList.Count; i++) {
            if(_hiterID ==m_hiterList[i]._hiterID){
                m_hiterList[i]._iBreakin = true;
                break;
            }
        }
    }

    /// <summary>
    /// Only a compelled break-in acts. It stops every coroutine that UseSkill_Unit tracked: the
    /// entry schedules, the delayed immune buff and the end-of-action callback. Logic_IE coroutines
    /// that a schedule has already started are not in the list and still run.
    /// </summary>
    public override void BreakInSkill(string message, bool isCompel){
        if (GetAttributeManager().GetPause()) return;
        if(!isCompel){
            return ;
        }
        
        // The list is cleared after it is stopped, so the same Coroutine handles are not stopped
        // again on a later break-in.
        if(m_skillHiteList != null && m_skillHiteList.Count > 0){
            for(int i=0;i<m_skillHiteList.Count;i++){
                Coroutine ie = m_skillHiteList[i];
                base.StopCoroutine(ie);
            }
            m_skillHiteList.Clear();
        }

        if(!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight){
            GetStatusManager().PlayFightIdle(true);
        }
        
        iActionSkilling=false;
        _skillTime = 0.0f;

        // Sets the current skill id on the manager to 0, as PlayAttack does, after the skill flags
        // above are reset.
        GetInitiativenessManager().SetSkillIDCur(0);
    }

    private void UpdateSkillCD(){
        GetInitiativenessManager().UpdateSkillCD();
    }

    /// <summary>
    /// Runs the battle timers at the fixed rate under the same pause and fight-phase gates as
    /// UpdateExt. Inside FixedUpdate, Unity's Time.deltaTime returns the fixed step.
    /// </summary>
    public override void FixedUpdate()
    {
        if (GetAttributeManager().GetPause()) return;
        if(!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_battleManager.GetBattlefieldLodgic().OverFight)
        {
            return;
        }
        base.FixedUpdate();

        // _skillTime counts down and snaps to 0 once it falls to a millionth or less. For example,
        // 0.01 minus a step of 0.02 gives -0.01 for one step, and the next step sets it to 0.
        _skillTime = (_skillTime <= 0.000001f) ? 0.0f : _skillTime - Time.deltaTime;
        GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);

        // The hit queue is advanced before the common-attack cooldown is checked. So a broken-in
        // hit clears m_iAttack within the same step, before the cooldown can fire.
        Attack_IE_Update();
        Common_Attack_Callback();
        UpdateSkillCD();
        UpdateCounterAttackCD();

    }

    /// <summary>
    /// Order matters here: base.init sets up the managers, and ReSetData clears this unit's state.
    /// The skill trees load next: passive first, then common, active and professional. Only after
    /// that can the passive lookups at the end find the counterattack and death-skill results.
    /// </summary>
    public override void init(UInt32 tid,UInt32 id, string name, int mid, string script, BattleManager gameMgr,UnitInfo info)
    {
        base.init(tid,id, name, mid, script, gameMgr,info);
        // m_battleManager is assigned after base.init and ReSetData and before any call below that
        // reads it.
        ReSetData();
        m_battleManager = gameMgr;
        GetPassivenessManager ().InitPassivitySkillTree (info, GetAttributeManager ().GetLeader ());
        GetInitiativenessManager().InitCommonSkillTree(info,GetAttributeManager().GetLeader());
        GetInitiativenessManager().InitSkillTree(info,GetAttributeManager().GetLeader());
        GetInitiativenessManager().InitProfessionalSkill(info,GetAttributeManager().GetLeader());
        
        // Loads the battle-skill data for the 40 consecutive ids 50020000 to 50020039, which the
        // first UseSkill_Unit_Morale overload computes its ids from. uninit makes the same calls
        // with false.
        for (int j =0; j < 40; j++) {
            BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + j, true,GetAttributeManager (). GetLeader (),GetAttributeManager().GetCamp(),null);
        }
        this.AI = HeroAIFactory.Inst.CreateAI(this, script);

        // Stores the psid of the counterattack passive and fills in its rid and m_CounterAttackCD.
        // A result of 0 means none was found, and UpdateCounterattack then finds no passive to
        // roll.
        m_CounterattackFunction = JudgeStructDownFunction(ref m_CounterattackFunction_rid,PassiveResultsType.Result_Skill_Counterattack);
        // Sets iResurgence and a use count of 1 when any death-skill passive exists, so UnitDead
        // can fire the death skill once per init.
        m_DeadSkillFunction = JudgeStructDownFunction(ref iResurgence, ref m_DeadSkillCount, PassiveResultsType.Result_Dead_Skill);
    }

    /// <summary>
    /// Reverses init for the common, active and passive skill trees, and unloads the same 40
    /// battle-skill ids that init loaded.
    /// </summary>
    public override void uninit()
    {
        GetInitiativenessManager().SetAtkCurTime(0.0f);
        GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
        GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
        GetPassivenessManager().UnInitPassivitySkillTree (GetAttributeManager ().GetLeader ());
        for (int j =0; j < 40; j++) {
            BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + j, false,GetAttributeManager (). GetLeader (),GetAttributeManager().GetCamp(),null);
        }
    }

    public override void SetPause(bool iPause)
    {
        base.SetPause(iPause);
    }

    public override bool ShowVictory(){
        base.ShowVictory();
        return true;
    }

    public override void MoveAgent(Vector3 targetPosition, MoveType moveType)
    {
        base.MoveAgent(targetPosition, moveType);
    }
    
    /// <summary>
    /// Animation event handler. The int parameter is the skill ID. If that ID is not in the skills
    /// map, the string parameter is parsed as a fallback ID, and a match reads the values of that
    /// skill. A string parameter that is not numeric is no match.
    /// </summary>
    public void OnShakeCallBack(AnimationEvent nAnimationEvent){
        int sid = nAnimationEvent.intParameter;
        if(sid <= 0 ) return;
        string pStr = nAnimationEvent.stringParameter;
        bool iFlag = false;
        if(GetInitiativenessManager().GetSkillsMap().ContainsKey(sid)){
            iFlag = true;
        }
        int skillKey = sid;
        if(!iFlag){
            int pSid;
            if (int.TryParse(pStr, out pSid) && GetInitiativenessManager().GetSkillsMap().ContainsKey(pSid))
            {
                iFlag = true;
                skillKey = pSid;
            }
        }
        // Falls back to the common additional skill's shake delay and strength when neither the
        // int nor the string parameter names a skill in the map. diff is read here but not used
        // below.
        float diff = (iFlag) ? GetInitiativenessManager().GetSkillsMapContainsKey(skillKey)._delay_shakeTime : GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime;
        float shakeDiff = (iFlag) ? GetInitiativenessManager().GetSkillsMapContainsKey(skillKey)._shake : GetInitiativenessManager().GetCommonSkill_Addition()._shake;
        // The shake is sent only when its strength is at least 1 and the leader value is at least
        // 1. It passes the event's int id even when the match came from the string parameter.
        if(shakeDiff >= 1.0f && GetAttributeManager().GetLeader() >= 1){
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(shakeDiff,this,sid);
        }
    }
    
    /// <summary>
    /// Shows the name of the skill given by the event's int parameter, or of the common additional
    /// skill when that id is not in the skills map. The event's float parameter is passed along as
    /// the display time.
    /// </summary>
    public void OnSkillName(AnimationEvent nAnimationEvent){
        int sid = nAnimationEvent.intParameter;
        if(sid <= 0 ) return;
        bool iFlag = false;
        if(GetInitiativenessManager().GetSkillsMap().ContainsKey(sid)){
            iFlag = true;
        }

        string pStr = nAnimationEvent.stringParameter;
        float sTime = nAnimationEvent.floatParameter;

        SetSkillName((iFlag) ? GetInitiativenessManager().GetSkillsMap()[sid] : GetInitiativenessManager().GetCommonSkill_Addition(), sTime);
    }
    
    /// <summary>
    /// The common-skill entry the current head hit belongs to. Attack_IE_Update sets it just before
    /// AttackCallBack_IE, so each queued hit applies only its own entry. When it is null, every
    /// entry applies.
    /// </summary>
    private BattleSkillInfo m_curHitSkillInfo;

    /// <summary>
    /// Applies the landing hit's entry of the common skill directly. Scope values 1 and 8 go
    /// through HarmFunction on the single target. Any other scope runs the area logic, with the
    /// shared collection dictionaries cleared before each entry.
    /// </summary>
    private void AttackCallBack_IE(ref CUnit nUnit,Vector3 targetPosition){
        if(!GetInitiativenessManager().IsInitiativenessExist()){
            return;
        }

        List<BattleSkillInfo> _list = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;

        for(Int32 i=0;i<_list.Count;i++){
            if(m_curHitSkillInfo != null && _list[i] != m_curHitSkillInfo){
                continue;
            }
            if(_list[i]._scope == 1 || _list[i]._scope == 8){
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, _list[i], true, targetPosition, 0, null,null,null,null);
            }else{
                _dictObj.Clear ();
                _dictTroop.Clear ();
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit,targetPosition,true,_list[i],this,ref _dictObj,ref _dictTroop,0,null);
            }
        }
    }
    
    /// <summary>
    /// Queues the common attack rather than playing it at once. It refuses while paused, dead,
    /// unmovable or already casting a skill, and when iCase is false. Every path returns false; a
    /// queued attack shows only through m_hiterList and m_iAttack.
    /// </summary>
    public override bool PlayAttack(CUnit unit,bool iCase,int nSelect){
        if (GetAttributeManager().GetPause()) return false;
        if(UnitIsDead())
        {
            return false;    
        }
        
        if(Unmovable()){
            return false;
        }

        if(iActionSkilling){
            return false;
        }

        if(!iCase){
            return false;
        }

        // The attack and skill timers on the manager are reset even when unit is null and nothing
        // gets queued.
        GetInitiativenessManager().SetAtkCurTime(0);

        GetInitiativenessManager().SetSkillIDCur(0);
        // Arms Common_Attack_Callback by setting m_iAttack and zeroing its counter. The cooldown
        // then runs while the hits below wait in m_hiterList.
        if(unit != null){
            
            
            m_countDowm_Atk=0.0f;
            m_iAttack = true;

            float speed = GetAttributeManager().GetActionSpeed();
            

            float delay = GetInitiativenessManager().GetCommonSkill()._delay_logic;

            // The logic delay is divided by action speed. For example, a delay of 0.6 at speed 1.5
            // waits 0.4 s.
            delay = delay/speed;
            List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for(int i = 0;i < battleSkillInfoVec.Count;i++){
                BattleSkillInfo battleSkillInfo = battleSkillInfoVec[i];
                Hiter hiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                hiter._hiter = unit;
                hiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                hiter._additionID = nSelect;
                GetInitiativenessManager().UpdateHiterID(1);
                hiter._hiterID = GetInitiativenessManager().GetHiterID();
                hiter._iBreakin = false;
                hiter.iAction = false;
                // Each entry takes a fresh hiter ID from the manager. A plain common attack
                // (nSelect < 0) waits the scaled delay, while an additional-skill selection waits
                // 0, which still fires one step later through Attack_IE_Update.
                hiter._delayTime = (nSelect < 0) ? delay : 0.0f;
                hiter._battleSkillInfo = battleSkillInfo;

                m_hiterList.Add(hiter);
            }
        }
        return false;
    }

    /// <summary>
    /// Chooses between two animation names. action_1 is used when the random value is 0 or when the
    /// unit has leader value 0. Attack_IE_Update passes the same name for both, so there the choice
    /// makes no difference.
    /// </summary>
    public void PlayAttackRandom(CUnit unit,bool iCase,int nSelect,string action_1,string action_2)
    {
        int value = Util.Random (0, 2);
        if (0 == value || GetAttributeManager().GetLeader ()== 0) {
            base.PlayAttack(unit,iCase,nSelect,action_1);       
        } else {
            base.PlayAttack(unit,iCase,nSelect,action_2);
        }
    }

    public override Dictionary<int,BattleSequenceSkillInfo> Skill_Unit_List(){
        return GetInitiativenessManager().GetSkillsMap();
    }

    public override Int32 Get_Unit_CD_Time(Int32 sid){
        return GetInitiativenessManager().Get_Unit_CD_Time(sid);
    }

    public override Int32 Get_Unit_CD_Time_Cur(Int32 sid){
        return GetInitiativenessManager().Get_Unit_CD_Time_Cur(sid);
    }


    /// <summary>
    /// Maps the value to one of the preloaded battle-skill ids and casts it on this unit. A
    /// positive value adds directly, a negative value adds nCount plus its magnitude, and 0 uses
    /// the base id. For example, value -3 with nCount 20 gives 50020023.
    /// </summary>
    public override bool UseSkill_Unit_Morale(CUnit nUnit,int value,int nCount){
        if(value>0){
            UseSkill_Unit_Morale(50020000+value,(CUnit)this);
        }else if(value < 0){
            UseSkill_Unit_Morale(50020000+nCount+Math.Abs(value),(CUnit)this);
        }else{
            UseSkill_Unit_Morale(50020000,(CUnit)this);
        }
        return true;
    }

    /// <summary>
    /// Casts straight from the global skill table, with no cooldown, pause or busy checks. It
    /// returns false only when the id is missing; for a non-Initiative type it schedules nothing
    /// but still returns true.
    /// </summary>
    public override bool UseSkill_Unit_Morale(int _sid,CUnit nUnit){
        if(!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid)){
			return false;
		}
        SkillsType nSkillsType = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
        Int32 cd = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
        Int32 cdType = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
        float nIntervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
       
        List<BattleSkillInfo> list = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
        float delay = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
		int sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
        List<float> intervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;
     

        Vector3 position = nUnit.transform.position;
        // These coroutines are not added to m_skillHiteList, so BreakInSkill does not stop them.
        if(nSkillsType == SkillsType.Initiative			
        ){
			for(int i = 0;i < list.Count;i++){
                BattleSkillInfo _battleSkillInfo = list[i];
				// The per-entry timing list is used only when it has at least one value per entry.
				// Otherwise the entries are spaced evenly. For example, with 3 entries, a spacing
				// of 0.2 and a delay of 0.5, they fire at 0.5, 0.7 and 0.9 s. Entries with an
				// index up to sEffectTime get iPlayEffect true.
				if(intervalTimeList!= null && intervalTimeList.Count > 0 && list.Count <= intervalTimeList.Count){
					StartCoroutine(UseSkill__Base_IE(_battleSkillInfo,nUnit,position,intervalTimeList[i]+delay,i,(i <= sEffectTime) ? true : false));
				}else{
					StartCoroutine(UseSkill__Base_IE(_battleSkillInfo,nUnit,position,i*nIntervalTime+delay,i,(i <= sEffectTime) ? true : false));
				}
			}
		}
        return true;
    }

    /// <summary>
    /// Casts an active skill from this unit's skills map. When _sid is not in the map, it uses the
    /// common additional skill's data instead. A disabled map skill, a dead unit, or an unmovable
    /// or busy unit is refused. ForceConjure lets a skill through the unmovable and busy checks.
    /// </summary>
    public override bool UseSkill_Unit(int _sid,CUnit nUnit,int nSelect, bool iAction = true,string nActionName = null){
        if (GetAttributeManager().GetPause()) return false;
        bool iFlag = false;
        if(GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid)){
            iFlag = true;
        }
        if(iFlag && !GetInitiativenessManager().GetSkillsMap()[_sid]._enable){
            Debug.Log ("Skill is Disenable<------------------------");
            return false;
		}
        
        if(Unmovable() && !GetInitiativenessManager().ForceConjure(_sid)){
			return false;
		}

        if(iActionSkilling && !GetInitiativenessManager().ForceConjure(_sid))
        {
            Debug.Log ("Skill is playing<------------------------");
            return false;
        }
        if(UnitIsDead()){
            Debug.Log("unit is dead<------------------------");
            return false;
        }

		// Every property below is read from the same source that iFlag picked, so a cast never
		// mixes map data with the common additional skill's data.
		SkillsType nSkillsType = (SkillsType)((!iFlag) ? GetInitiativenessManager().GetCommonSkill_Addition()._utype : GetInitiativenessManager().GetSkillsMap()[_sid]._utype);

        Int32 cd = (!iFlag) ? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager().GetSkillsMap()[_sid]._cd;
        Int32 _cdType = (!iFlag) ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
        // A cooldown type of 6 is replaced by the skill's own id, so the cooldown lookup below
        // uses _sid as its key.
        _cdType=(_cdType == 6) ? _sid :  _cdType;
        string nActionNameSelf = (!iFlag) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;
        float nIntervalTime = (!iFlag) ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;       
        List<BattleSkillInfo> list = (!iFlag) ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;
        float delay = (!iFlag) ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic :GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
        float moraleActionTime_1 = (!iFlag) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
        float moraleActionTime_2 = (!iFlag) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
        float moraleActionTime_3 = (!iFlag) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
        int sEffectTime = (!iFlag) ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;
		string immuneBufInfo = (!iFlag) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
		int immuneBufInfoAction = (!iFlag) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;
        List<float> intervalTimeList = (!iFlag) ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
        int moveType = (!iFlag) ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;

        // The cast goes ahead only for cooldown type 0, or when the cooldown entry exists and its
        // curTime has reached 0. If neither holds, nothing is cast, and the method still returns
        // true.
        if(GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_cdType) || _cdType == 0){
            Boolean iSkillsCDContain = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_cdType);
            CDStruct _cdStruct = null;
            if(iSkillsCDContain){
                _cdStruct = GetInitiativenessManager().GetSkillsCDMap()[_cdType];
            }
            if((_cdStruct != null && _cdStruct.curTime <= 0)|| _cdType == 0){
                // A cast forced over a skill still playing stops that skill's coroutines first, so
                // its end callback cannot clear iActionSkilling mid-cast. Otherwise tracking for the
                // previous cast is dropped without stopping those coroutines.
                if(iActionSkilling){
                    for(int c=0;c<m_skillHiteList.Count;c++){
                        base.StopCoroutine(m_skillHiteList[c]);
                    }
                }
                m_skillHiteList.Clear();
                float nAnimationSpeed = 0.0f;
                // Only additional skills scale their timings by action speed. For example, at
                // speed 2 an action time of 1.0 becomes 0.5 and a delay of 0.4 becomes 0.2. Other
                // skill types keep the times from their data, and nAnimationSpeed is set but not
                // read.
                if(nSkillsType == SkillsType.Initiative_Addition){
                    nAnimationSpeed = GetAttributeManager().GetActionSpeed();
                    moraleActionTime_1 = moraleActionTime_1/GetAttributeManager().GetActionSpeed();
                    moraleActionTime_2 = moraleActionTime_2/GetAttributeManager().GetActionSpeed();
                    moraleActionTime_3 = moraleActionTime_3/GetAttributeManager().GetActionSpeed();
                    delay = delay/GetAttributeManager().GetActionSpeed();
                    nIntervalTime = nIntervalTime/GetAttributeManager().GetActionSpeed();
                }
                // The literal string "null" counts as no immune buff. The buff is applied at once
                // for action mode 1 or when there is no first action phase. Otherwise it is
                // delayed by actionTime_1 through a tracked coroutine that BreakInSkill can stop.
                if (immuneBufInfo != null && !immuneBufInfo.Equals("null"))
                {
                    if(immuneBufInfoAction == 1 || moraleActionTime_1 <= 0){
                        SetImmuneBuf(immuneBufInfo,true, moraleActionTime_2,(_sid),0,0f);
                    }else{
                        Coroutine CR = StartCoroutine(SetImmuneBuf(immuneBufInfo,true, moraleActionTime_1,(_sid),moraleActionTime_2));
                        m_skillHiteList.Add(CR);
                    }
                }
                // From here on, the unit counts as casting. iActionSkilling is cleared by
                // UseSkill_Unit_Callback_Action after both action phases, or at once when there is
                // no action name, or when iAction is false. With an action name and a moveType of
                // 3, or a type outside the three listed, no callback is started here to clear it.
                iActionSkilling = true;
                if(iAction){
                    base.UseSkill_Unit(_sid,nUnit,nSelect);
                    if(nActionNameSelf != null && !nActionNameSelf.Equals("null")){
                        GetStatusManager().ChangeAnimation(nActionNameSelf,moraleActionTime_1);
                        if(moveType != 3){
                            if(nSkillsType == SkillsType.Initiative || nSkillsType == SkillsType.Summon_Skill || nSkillsType == SkillsType.forcibly)
                            {
                                
                                Coroutine CR = StartCoroutine(UseSkill_Unit_Callback_Action(nActionNameSelf,moraleActionTime_1 + moraleActionTime_2,_sid));
                                m_skillHiteList.Add(CR);
                            }
                        }
                    }else if(moveType == 0 && (nSkillsType == SkillsType.Initiative || nSkillsType == SkillsType.Summon_Skill || nSkillsType == SkillsType.forcibly)){
                        // For these skill types with moveType 0 and no action animation, the cast
                        // does not hold the unit busy at all.
                        iActionSkilling = false;
                    }
                }else{
                    iActionSkilling = false;
                }

                
                
                // The target position is taken once, at cast time, and every entry is aimed there,
                // even if the target moves before its delay ends.
                Vector3 position = nUnit.transform.position;
                if(nSkillsType == SkillsType.Initiative_Addition
			    ){
                    // _skillTime is raised to the skill's total spacing (entries times interval)
                    // but never lowered, so a longer skill still running keeps its remaining time.
                    float diff = list.Count * nIntervalTime;
                    _skillTime = (_skillTime <= diff) ? diff : _skillTime;
                    for(int i = 0;i < list.Count;i++){
                        BattleSkillInfo _battleSkillInfo = list[i];
                        if(intervalTimeList!= null && intervalTimeList.Count > 0 && list.Count <= intervalTimeList.Count){
                            Coroutine CR = StartCoroutine(UseSkill__Base_IE(_battleSkillInfo,nUnit,position,intervalTimeList[i]+delay,i,(i <= sEffectTime) ? true : false));
                            m_skillHiteList.Add(CR);
                        }else{
                            Coroutine CR = StartCoroutine(UseSkill__Base_IE(_battleSkillInfo,nUnit,position,i*nIntervalTime+delay,i,(i <= sEffectTime) ? true : false));
                            m_skillHiteList.Add(CR);
                        }
                    }
                }else{
                    float diff = list.Count * nIntervalTime;
                    _skillTime = (_skillTime <= diff) ? diff : _skillTime;
                    for(int i = 0;i < list.Count;i++){
                        BattleSkillInfo _battleSkillInfo = list[i];
                        if (intervalTimeList != null && intervalTimeList.Count > 0 && list.Count <= intervalTimeList.Count)
                        {
                            Coroutine CR = StartCoroutine(UseSkill__Base_IE(_battleSkillInfo,nUnit,position,intervalTimeList[i]+delay,i,(i <= sEffectTime) ? true : false));
                            m_skillHiteList.Add(CR);
                        }else
                        {
                            Coroutine CR = StartCoroutine(UseSkill__Base_IE(_battleSkillInfo,nUnit,position,i*nIntervalTime+delay,i,(i <= sEffectTime) ? true : false));
                            m_skillHiteList.Add(CR);
                        }
                    }
                    
                }
                // Once all entries are scheduled, the skill logic applies the cast conditions and
                // effects. It receives m_iAttack and m_countDowm_Atk by reference, so it can
                // change the common-attack state.
                Dictionary<int, BattleSequenceSkillInfo> sDic = GetInitiativenessManager().GetSkillsMap();
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition (iFlag, ref sDic, _sid, ref m_iAttack, ref m_countDowm_Atk,this);
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang (iFlag, ref sDic, _sid, this);
                GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0, 0);
                
            }
            
        }

        return true;
    }

   

    public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos)
    {
        return true;
	}

    /// <summary>
    /// Common_Attack_Callback calls this when the common-attack cooldown expires. It only returns
    /// the living unit to its fight idle pose, and the target is not used.
    /// </summary>
    public override bool Common_Atk_Callback(int id,GameObject target){
        if(!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight){
            GetStatusManager().PlayFightIdle(false);
        }

        return true;
    }

    /// <summary>
    /// The base update runs first, and then _enable is set to true for every result.
    /// Mark_Unit_Skill_Passiveness_Flag relies on this, so its enabled check never blocks an add.
    /// </summary>
    public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
    {
		base.Update_Unit_Skill_Passiveness_Status(ref results);
    	bool state = false;
				state = true;
		results._enable = state;

		return state;
	}

    /// <summary>
    /// Adding needs operation true and a key that is not yet recorded, so a duplicate add returns
    /// false with no side effects. Removing needs operation false and a recorded key. In both cases
    /// the skill update, the passive state and the manager's own flag are changed in that order.
    /// </summary>
    public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, ulong key, PassiveResults result, bool operation, bool isShowEffect)
    {

		if (!GetPassivenessManager ().IsPassivenessFlagExist ()) {
			return false;	
		}
           

		Update_Unit_Skill_Passiveness_Status(ref result);
		
		if (operation && !GetPassivenessManager ().GetpassivenessFlagDic().ContainsKey (key) && result._enable) {
			GetPassivenessManager ().GetpassivenessFlagDic().Add(key, result._rid);
			GetPassivenessManager().UpdateOneSkill_By_Passiveness (key, result, true);
			GetPassivenessManager ().SetPassiveness (key, result, true);
			GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag (psid, key, result, true, isShowEffect);
			
			return true;
		}else if (!operation && GetPassivenessManager ().GetpassivenessFlagDic().ContainsKey (key)) {
			bool iRemove = GetPassivenessManager ().GetpassivenessFlagDic().Remove (key);
			GetPassivenessManager().UpdateOneSkill_By_Passiveness (key, result, false);
			GetPassivenessManager ().SetPassiveness (key, result, false);
			GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag (psid, key, result, false, isShowEffect);
			
			return iRemove;
		}
		
		return false;
    }


    public override bool UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo,CUnit m_target,Vector3 m_targetPos,int nIndex){
        return true;
    }

    public override void PlayHit()
    {
        base.PlayHit();
    }

    public override void StopAction(string message, bool isCompel = false)
    {
        if (GetAttributeManager().GetPause()) return;
        base.StopAction(message,isCompel);
    }

    /// <summary>
    /// A dead unit with its death skill still unused casts it once at its own position before the
    /// base death handling runs. m_DeadSkillCount is 1 after init, so this happens at most once per
    /// init.
    /// </summary>
    public override void UnitDead()
    {
        if (GetAttributeManager().GetPause()) return;
        if (iResurgence && m_DeadSkillCount > 0)
        {
            m_DeadSkillCount--;
            UpdateSenderStatus(this);
        }
        base.UnitDead();
    }

    public override void UpdateFightInfo(){
    }

    /// <summary>
    /// Visits every countdown result of every passive result type.
    /// Update_Unit_Skill_PassivenessDetail changes nothing and returns true, so this only reports
    /// whether a countdown table exists.
    /// </summary>
    public override bool Update_Unit_Skill_Passiveness()
    {
        
        if (!GetPassivenessManager ().IsPassivitySkillCountDownExist ())
        {
            return false;
        }

        Dictionary<PassiveResultsType,Dictionary<ulong, PassiveResults>>.Enumerator passivitySkillCountDownDicEnum = GetPassivenessManager ().GetPassivitySkillCountDownDic().GetEnumerator ();
        while(passivitySkillCountDownDicEnum.MoveNext ()){
			
			Dictionary<ulong, PassiveResults> pskill = passivitySkillCountDownDicEnum.Current.Value;
            Dictionary<ulong, PassiveResults>.Enumerator pskillDicEnum = pskill.GetEnumerator ();
			while(pskillDicEnum.MoveNext ()){
				Update_Unit_Skill_PassivenessDetail(pskillDicEnum.Current.Value);
			}
		}
		return true;
    }

    public bool Update_Unit_Skill_PassivenessDetail(PassiveResults info){
        return true;
    }

    
    public override bool UnitIsDead()
    {
        bool ret = base.UnitIsDead();
        
        
        return ret;
    }

    /// <summary>
    /// Only the x and z of the unit's position are used, so the collection is a circle on the
    /// ground plane. It fills whatever dictionary the caller passes in.
    /// </summary>
    public override void CollectRoundAsObject(float radius,ref Dictionary<uint, CUnit> _dictObj)
    {
        m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(transform.position.x,transform.position.z,radius,ref _dictObj);
    }
    /// <summary>
    /// Waits for the number of fixed steps that Yielders.GetFixedUpdateCount gives for the delay,
    /// then ends the cast. The idle pose is replayed only when the unit is still marked as casting,
    /// alive and in battle, but iActionSkilling is cleared in every case.
    /// </summary>
    IEnumerator UseSkill_Unit_Callback_Action(string actionName,float delay,int sid){
        int delayFixedCount = 0;
        Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
        for(int i = 0; i < delayFixedCount; i++)
        {
            yield return Yielders.FixedUpdate;
        }
        
        if(!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight){
            GetStatusManager().PlayFightIdle(true);
        }
        
        iActionSkilling = false;
    }

    /// <summary>
    /// Runs one skill entry after its scheduled delay. Single and MultipleSingle scopes are dropped
    /// when the target is null. A unit that died during the wait also clears its casting state and
    /// _skillTime.
    /// </summary>
    IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo,CUnit unit,Vector3 targetPositon,float delay,int nIndex,bool iPlayEffect){
        int delayFixedCount = 0;
        Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
        for(int i = 0; i < delayFixedCount; i++)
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
        Boolean iContinue = true;
        // Area scopes still go ahead with a null unit, because they only need targetPositon.
        if(_scope == ScopeType.Single || _scope == ScopeType.MultipleSingle){
            if(unit == null){
                iContinue = false;
            }
        }

        if(UnitIsDead())
        {
            iContinue = false;
            iActionSkilling = false;
            _skillTime = 0.0f;    
        }

        if(iContinue){
            // Only the Common trajectory does anything here. It applies the entry after a further
            // wait of the take-hand plus hit-hand delays. Bullet, Link and Disperse entries are
            // not applied by this coroutine.
            switch(_trajectory){
                case Trajectory.Common:
                    if(iPlayEffect && nameStr != null && !nameStr.Equals("")){
                        StartCoroutine(Logic_IE(unit,targetPositon,false,battleSkillInfo,_takeHandTime+_hithandTime,nIndex));
                    }else{
                        StartCoroutine(Logic_IE(unit,targetPositon,false,battleSkillInfo,_takeHandTime+_hithandTime,nIndex));
                    }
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
    /// Applies one skill entry after the delay, as long as the target still exists and the skill
    /// logic is set. It uses the shared _dictObj and _dictTroop, so it reuses the same collections
    /// as every other hit path of this unit.
    /// </summary>
    IEnumerator Logic_IE(CUnit unit,Vector3 targetPositon,bool iCommon,BattleSkillInfo battleSkillInfo,float delay,int nIndex){
        int delayFixedCount = 0;
        Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
        for(int i = 0; i < delayFixedCount; i++)
        {
            yield return Yielders.FixedUpdate;
        }
        
        if (unit != null && m_battleManager.GetBattlefieldLodgic ().m_skillLogic != null) {
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE (unit, targetPositon, iCommon, battleSkillInfo,(CUnit)this, ref _dictObj, ref _dictTroop,nIndex,null);
        }
    }

    /// <summary>
    /// Tries a counterattack against a unit of the other camp. Each attacker has its own cooldown,
    /// keyed by its UID, so while that cooldown is above 0 the attacker triggers nothing, not even
    /// the base handling.
    /// </summary>
    public override void UpdateCounterattack(CUnit victim)
    {
        CUnit nUnit = this;
        
        if(victim.GetAttributeManager().GetCamp() == nUnit.GetAttributeManager().GetCamp()){
            return;
        }
        if(m_CounterAttackCdDic == null){
            m_CounterAttackCdDic = new Dictionary<uint, float>();
        }
        
        if (m_CounterAttackCdDic.ContainsKey(victim.GetAttributeManager().GetUID()) && m_CounterAttackCdDic[victim.GetAttributeManager().GetUID()] > 0.0f)
        {
            return;
            
        }else
        {
            base.UpdateCounterattack(victim);
            // m_CounterattackFunction is the psid that init found. When it is 0 or unknown, this
            // lookup returns null and nothing is rolled.
            BattleSequenceSkillInfo_Pas battleSequenceSkillInfo_Pas = GetPassivenessManager().PassivityContainsKey(m_CounterattackFunction);
            if (battleSequenceSkillInfo_Pas == null) return;
            for(int i=0;i<battleSequenceSkillInfo_Pas._passiveResultsList.Count;i++){
                PassiveResults pResults = battleSequenceSkillInfo_Pas._passiveResultsList[i];
                // Only results with the rid recorded by init are rolled. Each one casts its own
                // skill when a uniform value in [0, 1) falls below its probability; for example,
                // 0.25 succeeds about one time in four.
                if(pResults._rid == m_CounterattackFunction_rid){
                    float nProbability = pResults._uidExtData._probability;
                    float random = UnityEngine.Random.value;
                    if(random < nProbability){
                        StartCoroutine(UseCounteraSkill(victim,pResults._uidExtData,0.01f));
                    }
                }
            }
        }
    }
    /// <summary>
    /// Casts the counterattack on the attacker's current position after a short delay, and only
    /// after that starts this attacker's cooldown. So several hits from the same attacker within
    /// that delay can each pass the check in UpdateCounterattack.
    /// </summary>
    IEnumerator UseCounteraSkill(CUnit victim,BattleSkillInfo battleSkillInfo, float delay){
        int delayFixedCount = 0;
        Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
        for(int i = 0; i < delayFixedCount; i++)
        {
            yield return Yielders.FixedUpdate;
        }
        
        if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null) {
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE (victim, victim.transform.position, false, battleSkillInfo,(CUnit)this, ref _dictObj, ref _dictTroop,0,null);
            // Re-arms the cooldown whether or not this attacker was already in the table, always
            // with the single m_CounterAttackCD value that init found.
            if (m_CounterAttackCdDic.ContainsKey(victim.GetAttributeManager().GetUID()))
            {
                m_CounterAttackCdDic[victim.GetAttributeManager().GetUID()] = m_CounterAttackCD;
            }else
            {
                m_CounterAttackCdDic.Add(victim.GetAttributeManager().GetUID(),m_CounterAttackCD);
            }
        }
    }

    /// <summary>
    /// Runs each fixed step and lowers every positive counterattack cooldown by the step length.
    /// Entries are never removed, and a value may end slightly below 0. For example, a cooldown of
    /// 3 with a step of 0.02 allows a new counterattack after 150 steps.
    /// </summary>
    void UpdateCounterAttackCD()
    {
        if (m_CounterAttackCdDic != null && m_CounterAttackCdDic.Count > 0 && m_CounterAttackCdDicKey != null)
        {
            m_CounterAttackCdDicKey.Clear();
            
            // The keys are copied into a reused list first because the loop writes values back
            // through the indexer. In .NET, writing through the indexer invalidates an enumerator
            // of the same dictionary.
            m_CounterAttackCdDicKey.AddRange(m_CounterAttackCdDic.Keys);
             foreach(uint key  in m_CounterAttackCdDicKey)
            {
                if (m_CounterAttackCdDic.ContainsKey(key))
                {
                    if ( m_CounterAttackCdDic[key] > 0)
                    {
                        m_CounterAttackCdDic[key] -= Time.deltaTime;
                    }
                }       
            }
        }
    }

    /// <summary>
    /// Finds the counterattack passive. Within one passive only the first matching result counts,
    /// because break leaves only the inner loop. Across passives the last one that matches wins,
    /// and its psid, rid and cooldown overwrite those of any earlier match. It returns 0 when no
    /// passive matches.
    /// </summary>
    public int JudgeStructDownFunction(ref int function_rid, PassiveResultsType nPassiveResultsType)
    {
        Int32 count = 0;
        
        if (!GetPassivenessManager ().IsPassivityExist()) return 0;

        foreach (KeyValuePair<Int32, BattleSequenceSkillInfo_Pas> kv in GetPassivenessManager ().GetPassivitySkillTreeDic()) {
            
            BattleSequenceSkillInfo_Pas ps = kv.Value;
            if (ps._passiveResultsList != null && ps._passiveResultsList.Count > 0)
            {
                for (int i = 0; i < ps._passiveResultsList.Count; i++)
                {
                    PassiveResults results = ps._passiveResultsList[i];
                    if(results._prType == (int)nPassiveResultsType)
                    {
                        // The opponent effect plays for every passive that matches, not only for
                        // the last one, whose values are kept.
                        count = ps._psid;
                        function_rid = results._rid;
                        m_CounterAttackCD = results._pskillCD;
                        if (results._effectMode_Opp != null && results._effectMode_Opp != string.Empty)
                        {
                            bool iSkip = GetAttributeManager().GetSkip();
                            GetEffectManager().onEffectLinkRotation(results._effectMode_Opp, 999, 1,iSkip);
                        }
                        break;
                    }
                }
            }
        }
        
        return count;
    }

    /// <summary>
    /// Every matching result's rid is collected in order, but the returned psid is the last match.
    /// UpdateSenderStatus casts that passive's results whose rid is collected. The use count is
    /// always 1, no matter how many matches there are.
    /// </summary>
    public int JudgeStructDownFunction(ref bool resurgence, ref int useCount, PassiveResultsType nPassiveResultsType)
    {
        Int32 count = 0;

        if (!GetPassivenessManager().IsPassivityExist()) return 0;

        foreach (KeyValuePair<Int32, BattleSequenceSkillInfo_Pas> kv in GetPassivenessManager().GetPassivitySkillTreeDic())
        {

            BattleSequenceSkillInfo_Pas ps = kv.Value;
            if (ps._passiveResultsList != null && ps._passiveResultsList.Count > 0)
            {
                for (int i = 0; i < ps._passiveResultsList.Count; i++)
                {
                    PassiveResults results = ps._passiveResultsList[i];
                    if (results._prType == (int)nPassiveResultsType)
                    {
                        count = ps._psid;
                        m_DeadSkillFunction_rid.Add(results._rid);
                        resurgence = true;
                        useCount = 1;
                    }
                }
            }
        }

        return count;
    }

    /// <summary>
    /// Runs the base status update for the victim and then looks up the death-skill passive that
    /// init stored. If that lookup returns null, only the base update happens.
    /// </summary>
    public override void UpdateSenderStatus(CUnit victim)
    {
        CUnit nUnit = this;
        base.UpdateSenderStatus(victim);

        BattleSequenceSkillInfo_Pas battleSequenceSkillInfo_Pas = GetPassivenessManager().PassivityContainsKey(m_DeadSkillFunction);
        if (battleSequenceSkillInfo_Pas == null) return;
        // Results whose rid is among the collected rids cast, and no others.
        for (int i = 0; i < battleSequenceSkillInfo_Pas._passiveResultsList.Count; i++)
        {
            PassiveResults pResults = battleSequenceSkillInfo_Pas._passiveResultsList[i];
            if (m_DeadSkillFunction_rid.Contains(pResults._rid))
            {
                StartCoroutine(UnitDeadSkill(victim, pResults._uidExtData, pResults._delayTime, 0));
            }
        }
    }

    /// <summary>
    /// lifeTime is the result's _delayTime and goes to the summon, while the wait itself is 0 as
    /// UpdateSenderStatus passes it. Summoning clears iResurgence, so UnitDead will not cast the
    /// death skill again until the next init.
    /// </summary>
    IEnumerator UnitDeadSkill(CUnit victim, BattleSkillInfo battleSkillInfo, float lifeTime, float delay)
    {
        int delayFixedCount = 0;
        Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
        for (int i = 0; i < delayFixedCount; i++)
        {
            yield return Yielders.FixedUpdate;
        }

        if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
        {
            bool iSkip = GetAttributeManager().GetSkip();    

            // The summon is placed at the victim's position. When the call comes from UnitDead,
            // the victim is this unit.
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this, battleSkillInfo, victim, victim.transform.position, lifeTime,iSkip);

            iResurgence = false;
        }
    }

    /// <summary>
    /// With nFlag true the summon is stored under id, replacing any earlier one. With nFlag false
    /// the id is removed, and a missing id is ignored.
    /// </summary>
    public override void SetSummomInfo(int id, CSummon summon, bool nFlag)
    {
        if (mCSummonDic == null)
        {
            return;
        }
        if (nFlag)
        {
            if (mCSummonDic.ContainsKey(id))
            {
                mCSummonDic.Remove(id);
                mCSummonDic.Add(id, summon);
            }else
            {
                mCSummonDic.Add(id, summon);
            }
        }
        else
        {
            if (mCSummonDic.ContainsKey(id))
            {
                mCSummonDic.Remove(id);
            }
        }

    }

    /// <summary>
    /// Returns null both when the table has not been created and when no summon is stored under id.
    /// </summary>
    public override CSummon GetSummomInfo(int id)
    {
        if (mCSummonDic == null)
        {
            return null;
        }
        if (mCSummonDic.ContainsKey(id))
        {
            return mCSummonDic[id];
        }
        return null;
    }
}
}
