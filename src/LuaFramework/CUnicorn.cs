/*
 * Runs one battle unit's combat. Every physics step it advances queued common-attack hits, the
 * auto-attack cooldown, skill cooldowns and the cooldown of a passive skill triggered by dodging.
 * Each of these steps is skipped while the unit is paused or the fight is not running. A skill
 * cast reads its data from the skills map, or from the common addition skill when the id is not in
 * the map, and checks its cooldown entry. It then starts coroutines that wait a number of fixed
 * steps before handing each skill entry to the shared skill logic. The iActionSkilling flag is
 * shared by all of these paths. A cast sets it, and end-of-action coroutines, the auto-attack
 * countdown or a compelled break-in clear it. Awake allocates the collections and init fills in
 * the battle manager and the skill trees, so both must run before FixedUpdate does any work.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace LuaFramework
{
    public partial class CUnicorn : CUnit
    {
        /// <summary>
        /// Only passes the id to the base. All per-battle state is set later in Awake, Start and
        /// init.
        /// </summary>
        public CUnicorn(uint id)
            : base(id)
        {
        }
        /// <summary>
        /// Creates the collections and the starting timer values. ReSetData and Start only clear
        /// these collections and never create them, so they expect this allocation to have happened
        /// first.
        /// </summary>
        public override void Awake()
        {
            base.Awake();
            m_mCountDown = 0;
            m_intervalUpdateTime = 0.1f;
            _dictObj = new Dictionary<uint, CUnit>();
            _dictTroop = new Dictionary<uint, CTroop>();

            iActionSkilling = false;
            _skillTime = 0.0f;

            m_countDowm_Atk = 0.0f;
            m_iAttack = false;
            m_hiterList = new List<Hiter>();
            m_hiterList_Remove = new List<Hiter>();
            m_skillHiteList = new List<Coroutine>();
            standardRadius = 0.25f;

            // The dodge-passive fields hold the passive skill id and result id that
            // JudgeStructDownFunction finds, its cooldown length and its remaining time. A
            // cooldown length of zero means DodgeCallback never fires.
            m_DodgePSkillFunction = 0;
            m_DodgePSkillFunction_rid = 0;
            m_PSkillCD = 0f;
            m_PSkillCurCD = 0f;

            
        }
        /// <summary>
        /// Brings this unit back to the values Awake sets, but clears the existing collections
        /// instead of allocating new ones. init calls it so a unit that is initialised again starts
        /// with no queued hits, no stored coroutine handles and no dodge passive. Clearing
        /// m_skillHiteList only forgets the handles; coroutines that are already running keep
        /// going.
        /// </summary>
        private void ReSetData()
        {
            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            m_skillHiteList.Clear();
            m_mCountDown = 0;
            m_intervalUpdateTime = 0.1f;
            _dictObj.Clear();
            _dictTroop.Clear();

            iActionSkilling = false;
            _skillTime = 0.0f;

            m_countDowm_Atk = 0.0f;
            m_iAttack = false;
            standardRadius = 0.25f;

            m_DodgePSkillFunction = 0;
            m_DodgePSkillFunction_rid = 0;
            m_PSkillCD = 0f;
            m_PSkillCurCD = 0f;
        }
        public override void OnDestroy()
        {
            
        }

        /// <summary>
        /// Resets the timers and the action flag, and empties the hit queues and the coroutine
        /// handle list. The target dictionaries and the dodge-passive fields are left as they are.
        /// </summary>
        public override void Start()
        {
            base.Start();
            m_mCountDown = 0;
            m_intervalUpdateTime = 0.1f;

            iActionSkilling = false;
            _skillTime = 0.0f;

            m_countDowm_Atk = 0.0f;
            m_iAttack = false;
            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            m_skillHiteList.Clear();
        }

        /// <summary>
        /// Does nothing while paused, or unless the battlefield reports the fight as ready, started
        /// and not over. The calls go explicitly to the base methods. This class overrides
        /// UpdateFightInfo with an empty body, so only the base call reaches the real update.
        /// </summary>
        public override void UpdateExt()
        {
            if (GetAttributeManager().GetPause())
                return;
            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_battleManager.GetBattlefieldLodgic().OverFight)
                return;
            
            base.UpdateFightInfoExt();
            base.UpdateFightInfo();
            base.UpdateExt();
        }

        public override void TakeBackHand()
        {

        }

        /// <summary>
        /// Uses the same pause and fight-state gates as UpdateExt. Inside FixedUpdate, Unity's
        /// Time.deltaTime returns the fixed step, so every timer below advances by the physics step
        /// length.
        /// </summary>
        public override void FixedUpdate()
        {
            if (GetAttributeManager().GetPause())
                return; 
            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_battleManager.GetBattlefieldLodgic().OverFight)
                return;
            // _skillTime counts down by the step and is snapped to 0 once it is no longer above
            // 0.000001. For example, 0.05 with a 0.02 step goes 0.03, then 0.01, then -0.01 for
            // one step, then 0.
            base.FixedUpdate();
            //init TakeBackTime
            _skillTime = _skillTime > 0.000001f ? (_skillTime - Time.deltaTime) : 0.0f;
            //attackcdupdate
            GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);
            // The hit queue runs before the auto-attack countdown. A hit that is broken in this
            // step therefore clears m_iAttack before Common_Attack_Callback can fire its idle
            // callback. After that, the skill and dodge-passive cooldowns tick.
            Attack_IE_Update();
            Common_Attack_Callback();
            UpdateSkillCD();
            UpdatePSkillCD();
        }
        //battle manager
        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
        {
            // The base init runs first, then ReSetData, then the battle manager is stored so later
            // steps can reach the battlefield. The skill trees are built for the unit's leader
            // value. The loop registers the 40 skill ids from 50020000 to 50020039, the range
            // UseSkill_Unit_Morale casts from. The dodge passive is looked up last so that it
            // scans the passive tree as InitPassivitySkillTree left it.
            base.init(tid, id, name, mid, script, gameMgr, info);

            ReSetData();   
            //init gameMgr
            m_battleManager = gameMgr;
            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitProfessionalSkill(info, GetAttributeManager().GetLeader());
            for (int i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000+i, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp(), null);
            }
            AI = HeroAIFactory.Inst.CreateAI(this, script);
            m_DodgePSkillFunction = JudgeStructDownFunction(ref m_DodgePSkillFunction_rid , PassiveResultsType.Result_ADD_UseSkill_With_Dodge);
        }

        /// <summary>
        /// Undoes what init set up. It zeroes the attack timer, tears down the passive, common and
        /// skill trees, and unregisters the same 40 ids with false. The hit queues are not touched
        /// here; the next init clears them through ReSetData.
        /// </summary>
        public override void uninit()
        {
            GetInitiativenessManager().SetAtkCurTime(0);
            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
            for (int i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, false, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp(), null);
            }
        }

        public override void SetPause(bool iPause)
        {
            base.SetPause(iPause);
        }

        /// <summary>
        /// Set by Attack_IE_Update just before AttackCallBack_IE runs, so that only the skill entry
        /// carried by the hit being resolved is applied. While it is null, every common skill entry
        /// applies.
        /// </summary>
        private BattleSkillInfo m_curHitSkillInfo;

        /// <summary>
        /// Returns without effect until the initiativeness data exists. For each common skill entry
        /// that passes the m_curHitSkillInfo filter, single and multiple-single scopes go straight
        /// to HarmFunction against nUnit. Every other scope runs the area logic around
        /// targetPosition.
        /// </summary>
        private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
        {
            //if unit init finish
            if (!GetInitiativenessManager().IsInitiativenessExist())
                return;
            //logic
            List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for (int i = 0; i < battleSkillInfoVec.Count; i++)
            {
                if (m_curHitSkillInfo != null && battleSkillInfoVec[i] != m_curHitSkillInfo)
                    continue;
                if (battleSkillInfoVec[i]._scope == (int)ScopeType.Single || battleSkillInfoVec[i]._scope == (int)ScopeType.MultipleSingle)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, battleSkillInfoVec[i], true, targetPosition, 0, null, null, null, null);
                }
                else
                {
                    // The shared target dictionaries are emptied before each area pass, so units
                    // gathered for a previous entry are not counted again.
                    _dictObj.Clear();
                    _dictTroop.Clear();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, battleSkillInfoVec[i], this, ref _dictObj, ref _dictTroop,0,null);
                }
            }
        }

        /// <summary>
        /// Refuses when paused, dead, unable to move, already casting or when iCase is false. The
        /// attack timer and current skill id are zeroed before the target is checked. A null unit
        /// therefore still resets them and returns true without queuing anything.
        /// </summary>
        public override bool PlayAttack(CUnit unit, bool iCase, int nSelect)
        {
            if (GetAttributeManager().GetPause())
                return false;
            if (UnitIsDead())
                return false;
            if (Unmovable())
                return false;
            if (iActionSkilling)
                return false;
            if (!iCase)
                return false;

            GetInitiativenessManager().SetAtkCurTime(0);
            GetInitiativenessManager().SetSkillIDCur(0);

            if (unit != null)
            {
                // Starts the auto-attack countdown that Common_Attack_Callback checks against the
                // common attack cooldown.
                m_countDowm_Atk = 0.0f;
                m_iAttack = true;
                float actionSpeed = GetAttributeManager().GetActionSpeed();
                float _delay_logic = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                // Scales the hit delay by action speed. For example, a delay of 0.6 at speed 1.5
                // becomes 0.4 seconds.
                _delay_logic /= actionSpeed;

                List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                for (int i = 0; i < battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo battleSkillInfo = battleSkillInfoVec[i];
                    //hanging of animation     
                    Hiter m_skillHiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                    m_skillHiter._hiter = unit;
                    m_skillHiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                    m_skillHiter._additionID = nSelect;
                    GetInitiativenessManager().UpdateHiterID(1);
                    m_skillHiter._hiterID = GetInitiativenessManager().GetHiterID();
                    m_skillHiter._iBreakin = false;
                    m_skillHiter.iAction = false;
                    // Only a plain common attack (nSelect below zero) waits for the scaled delay.
                    // An addition attack with nSelect of zero or more is ready on the next step
                    // and later casts the common addition skill with nSelect.
                    m_skillHiter._delayTime = (nSelect < 0) ? _delay_logic : 0.0f;
                    m_skillHiter._battleSkillInfo = battleSkillInfo;
                    m_hiterList.Add(m_skillHiter);
                }
            }
            return true;
        }

        public override Dictionary<int, BattleSequenceSkillInfo> Skill_Unit_List()
        {
            return GetInitiativenessManager().GetSkillsMap();
        }

        /// <summary>
        /// Skill list and cooldown queries are passed straight to the initiativeness manager.
        /// </summary>
        public override int Get_Unit_CD_Time(int sid)
        {
            return GetInitiativenessManager().Get_Unit_CD_Time(sid);
        }

        public override int Get_Unit_CD_Time_Cur(int sid)
        {
            return GetInitiativenessManager().Get_Unit_CD_Time_Cur(sid);
        }

        /// <summary>
        /// Turns value into an id offset from 50020000 and always casts that id on this unit, not
        /// on nUnit. For example, value 3 gives 50020003. Value -2 with nCount 20 gives 50020022.
        /// Value 0 gives the base id. The result of the inner cast is ignored and true is returned.
        /// </summary>
        public override bool UseSkill_Unit_Morale(CUnit nUnit,int value,int nCount)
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
        /// Reads the skill from the global sequence dictionary and returns false when the id is
        /// missing. Only Initiative skills start anything; other types return true with no effect.
        /// These coroutines are not stored in m_skillHiteList, so BreakInSkill cannot stop them.
        /// </summary>
        public override bool UseSkill_Unit_Morale(int _sid,  CUnit nUnit)
        {
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
            {
                return false;
            }

            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
            {
                return false;
            }
            SkillsType nType = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
            int _cd = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int _cdtype = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
            float _intervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
            List<BattleSkillInfo> _battleSkillInfoVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
            float _delay_logic = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int _skillInfo = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
            List<float> _intervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;
            // The target position is taken once here. Entries that fire later still aim at where
            // nUnit stood at cast time.
            Vector3 targetPositon = nUnit.transform.position;
                               
            if (nType == SkillsType.Initiative)
            {
                for (int i = 0; i < _battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo battleSkillInfo = _battleSkillInfoVec[i];
                    // The per-entry time list is used only when it has at least as many values as
                    // there are entries; otherwise evenly spaced intervals are used. For example,
                    // an interval of 0.5 with a logic delay of 0.2 fires three entries at 0.2, 0.7
                    // and 1.2 seconds. Entries whose index is at most _sEffectTime play their
                    // effect.
                    if (_intervalTimeList != null && _intervalTimeList.Count>0 &&_battleSkillInfoVec.Count<= _intervalTimeList.Count)                    
                        StartCoroutine(UseSkill__Base_IE(_battleSkillInfoVec[i], nUnit, targetPositon, _intervalTimeList[i]+ _delay_logic, i, i <= _skillInfo));
                    else
                        StartCoroutine(UseSkill__Base_IE(_battleSkillInfoVec[i], nUnit, targetPositon, i * _intervalTime+_delay_logic, i, i <= _skillInfo));
                }
            }
            return true;
        }
        /// <summary>
        /// Casts a skill by id on nUnit. Ids that are not in the unit's skills map are served from
        /// the common addition skill for every value read below. The return value only reports
        /// whether the early gates passed; a cast blocked by cooldown still returns true.
        /// </summary>
        public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, String nActionName = null)
        {
            if (GetAttributeManager().GetPause())
                return false;
            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iexist = true;
            }
            // A known skill that is disabled is refused. Unknown ids skip this check because they
            // use the common addition data.
            if (iexist && !GetInitiativenessManager().GetSkillsMap()[_sid]._enable)
            {
                Debug.Log("Skill is Disenable<------------------------");
                return false;
            }

            // ForceConjure lets a skill through even when the unit cannot move or another skill is
            // still playing. Death always blocks the cast.
            if (Unmovable()&&!GetInitiativenessManager().ForceConjure(_sid))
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

            //exist use skill
            SkillsType nType = (SkillsType)(iexist? GetInitiativenessManager().GetSkillsMap()[_sid]._utype: GetInitiativenessManager().GetCommonSkill_Addition()._utype);            
            int _cd = iexist ? GetInitiativenessManager().GetSkillsMap()[_sid]._cd : GetInitiativenessManager().GetCommonSkill_Addition()._cd;
            int _cdtype = iexist ? GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype :  GetInitiativenessManager().GetCommonSkill_Addition()._cdtype;
            // A cooldown type of 6 is replaced by the skill's own id, so that skill is keyed by
            // sid in the cooldown map. Other nonzero types are looked up as they are, and 0 skips
            // the cooldown lookup entirely.
            _cdtype = _cdtype == 6 ? _sid : _cdtype;
            String _actionName = iexist ? GetInitiativenessManager().GetSkillsMap()[_sid]._actionName : GetInitiativenessManager().GetCommonSkill_Addition()._actionName;
            float _intervalTime = iexist ? GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime : GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime;
            List<BattleSkillInfo> _battleSkillInfoVec = iexist ? GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec : GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec;
            float _delay_logic = iexist ? GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic : GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic;
            float _actionTime_1 = iexist ? GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1 : GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1;
            float _actionTime_2 = iexist ? GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2 : GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2;
            float _actionTime_3 = iexist ? GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3 : GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3;
            int _skillInfo = iexist ? GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime : GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime;
            String _immuneBufInfo = iexist ? GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo : GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo;
            int _immuneBufInfoAction = iexist ? GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction : GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction;
            List<float> _intervalTimeList = iexist ? GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList : GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList;
            int _moveType = iexist ? GetInitiativenessManager().GetSkillsMap()[_sid]._moveType : GetInitiativenessManager().GetCommonSkill_Addition()._moveType;


            //use skill
            //add Check
            //skill will not in cd time Or sid no sid 
            if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_cdtype)||_cdtype == 0)
            {
                // This point is reached only when the cooldown map has the key or the type is 0. A
                // nonzero type missing from the map makes the whole cast do nothing.
                bool iexist_ = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_cdtype);

                CDStruct cdStruct = null;
                if (iexist_)
                {
                    cdStruct = GetInitiativenessManager().GetSkillsCDMap()[_cdtype];
                }
                // The skill is ready when its cooldown entry has run down to zero or below, or
                // when it has no cooldown type.
                if ((cdStruct != null && cdStruct.curTime <= 0) || _cdtype == 0)
                {
                    // A cast forced over a skill still playing stops that skill's coroutines
                    // first; a finished cast's coroutines are only forgotten here.
                    if (iActionSkilling)
                    {
                        for (int c = 0; c < m_skillHiteList.Count; c++)
                        {
                            StopCoroutine(m_skillHiteList[c]);
                        }
                    }
                    m_skillHiteList.Clear();

                    // For addition skills every timing is divided by action speed. For example, an
                    // action time of 0.8 at speed 2 becomes 0.4 seconds.
                    if (nType == SkillsType.Initiative_Addition)
                    {
                        float actionSpeed = GetAttributeManager().GetActionSpeed();
                        _actionTime_1 /= GetAttributeManager().GetActionSpeed();
                        _actionTime_2 /= GetAttributeManager().GetActionSpeed();
                        _actionTime_3 /= GetAttributeManager().GetActionSpeed();
                        _delay_logic /= GetAttributeManager().GetActionSpeed();
                        _intervalTime /= GetAttributeManager().GetActionSpeed();
                    }
                    //Immune action start
                    Coroutine m_skillCoroutine;
                    // The literal string "null" counts as no immune buffer. The buffer is applied
                    // at once, with _actionTime_2, when its action flag is 1 or there is no first
                    // action time. Otherwise it goes through the coroutine overload, whose handle
                    // is stored so BreakInSkill can stop it.
                    if (_immuneBufInfo != null && !_immuneBufInfo.Equals("null"))
                    {
                        if (_immuneBufInfoAction == 1 || _actionTime_1 <= 0.0f)
                        {
                            SetImmuneBuf(_immuneBufInfo, true, _actionTime_2, _sid);
                        }
                        else
                        {
                            m_skillCoroutine = StartCoroutine(SetImmuneBuf(_immuneBufInfo, true, _actionTime_1, _sid, _actionTime_2));
                            m_skillHiteList.Add(m_skillCoroutine);
                        }
                    }
                    // From here the unit counts as casting. The branches below either clear the
                    // flag at once or leave it for an end coroutine, the auto-attack countdown or
                    // a break-in to clear.
                    iActionSkilling = true;
                    if (iAction)
                    {
                        GetInitiativenessManager().SetSkillIDCur(_sid);
                        if (_actionName != null && !_actionName.Equals("null"))
                        {
                            //special skillInfo
                            if (nType == SkillsType.Initiative_Addition)
                            {
                                // For addition skills the animation length becomes the common
                                // attack cooldown in milliseconds divided by 1000, replacing the
                                // speed-scaled value. For example, 1200 gives 1.2 seconds.
                                _actionTime_1 = GetInitiativenessManager().GetCommonAtkCD() * 1.0f / 1000;
                            }

                            GetStatusManager().ChangeAnimation(_actionName, _actionTime_1);
                            // Resurgence-status and recover-HP move types get no timed idle
                            // callback here. Their flag is cleared by the end coroutines started
                            // from UseSkill_Unit_Callback.
                            if (_moveType != (int)SkillMoveType.ResurgenceStatus && _moveType != (int)SkillMoveType.RecoverHP)
                            {
                                if (nType == SkillsType.Initiative || nType == SkillsType.Summon_Skill || nType == SkillsType.forcibly)
                                {
                                    // Returns the unit to idle and clears the flag after the first
                                    // and second action times together. For example, 0.5 plus 0.7
                                    // gives 1.2 seconds.
                                    m_skillCoroutine = StartCoroutine(UseSkill_Unit_Callback_Action(_actionName, _actionTime_1 + _actionTime_2, _sid));
                                    m_skillHiteList.Add(m_skillCoroutine);
                                }
                            }
                        }
                        else if (_moveType == 0 && (nType == SkillsType.Initiative || nType == SkillsType.Summon_Skill || nType == SkillsType.forcibly))
                        {
                            // A skill with no animation name and move type 0 does not lock the
                            // unit at all.
                            iActionSkilling = false;
                        }
                    }
                    else
                    {
                        // With iAction false the effects still run below, but the unit is not held
                        // in the casting state.
                        iActionSkilling = false;
                    }
                    Vector3 targetPositon = nUnit.transform.position;

                    if (nType == SkillsType.Initiative_Addition)
                    {
                        BattleSkillInfo BattleSkillInfo;
                        // An addition skill fires only the entry picked by nSelect, after the
                        // logic delay alone. An nSelect outside the list fires nothing, but the
                        // cooldown reset and the passive triggers below still run.
                        if (nSelect < _battleSkillInfoVec.Count && nSelect >= 0)
                        {
                            BattleSkillInfo = _battleSkillInfoVec[nSelect];
                            m_skillCoroutine = StartCoroutine(UseSkill__Base_IE(BattleSkillInfo, nUnit, targetPositon, 0 * _intervalTime + _delay_logic, nSelect, true));
                            m_skillHiteList.Add(m_skillCoroutine);
                        }
                    }
                    else
                    {
                        //init TakeBackTime
                        float last_ = _battleSkillInfoVec.Count * _intervalTime;
                        // _skillTime is raised to cover all entries and never shortened here. For
                        // example, four entries at a 0.3 interval give at least 1.2 seconds.
                        _skillTime = _skillTime > last_ ? _skillTime : last_;
                        for (int i = 0; i < _battleSkillInfoVec.Count; i++)
                        {
                            BattleSkillInfo BattleSkillInfo = _battleSkillInfoVec[i];                       
                            // Entry i fires after i intervals plus the logic delay. With a 0.25
                            // interval and a 0.1 delay, the entries go at 0.1, 0.35 and 0.6
                            // seconds. Each handle is stored so BreakInSkill can stop entries that
                            // have not fired yet.
                            m_skillCoroutine = StartCoroutine(UseSkill__Base_IE(BattleSkillInfo, nUnit, targetPositon, i * _intervalTime + _delay_logic, i, i <= _skillInfo));
                            m_skillHiteList.Add(m_skillCoroutine);
                        }
                    }

                    //trigger passiveness skillInfo                    
                    Dictionary<int, BattleSequenceSkillInfo> skill_Unit_List = GetInitiativenessManager().GetSkillsMap();
                    // The auto-attack flag and countdown are passed by reference, so the skill
                    // logic can change the unit's auto-attack state as part of the cast.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(iexist, ref skill_Unit_List, _sid, ref m_iAttack, ref m_countDowm_Atk, this);
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(iexist, ref skill_Unit_List, _sid, this);


                    //reset CD
                    GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0f, 0f);
                    //Pull sound effects in the special skillInfo
                    if (_moveType == (int)SkillMoveType.PushAndPull && GetUnitSoundManager() != null)
                    {
                        // After the cooldown entry for sid is updated with zeros, push-and-pull
                        // skills play a fixed 3D hit sound, but only when the unit has a sound
                        // manager.
                        GetUnitSoundManager().onHitSoundPlay3D("20017500", 1);
                    }
                }

            }
            return true;
        }

        public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos)
        {
            return true;
        }

        /// <summary>
        /// Called when the auto-attack countdown finishes. It returns a living unit to its fight
        /// idle, passing the skip flag, unless the fight has ended.
        /// </summary>
        public override bool Common_Atk_Callback(int id, GameObject target)
        {
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(GetAttributeManager().GetSkip());
            }
            return true;
        }

        
        //Passiveness
        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
        {
            // The base update runs first, then every result is marked enabled whatever the base
            // decided. Mark_Unit_Skill_Passiveness_Flag therefore never refuses a result because
            // it is disabled.
            base.Update_Unit_Skill_Passiveness_Status(ref results);
            bool iResult = false;
            iResult = true;
            results._enable = iResult;
            return iResult;
        }
        //In the passiveness that are not active to forced updates to activate
        public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, ulong key, PassiveResults result, bool operation, bool isShowEffect)
        {
            // Turns a passive flag on or off by key. Adding a key that is already present and
            // removing a key that is absent both return false and change nothing. On a change, the
            // flag dictionary is updated first, then the skill values, then the stored
            // passiveness, and finally the manager's own mark call with the same arguments.
            if (!GetPassivenessManager().IsPassivenessFlagExist())
                return false;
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


                // The remove result becomes the return value, so true means the key was there and
                // was taken out.
                bool result_ = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);

                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, false);
                GetPassivenessManager().SetPassiveness(key, result, false);

                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false, isShowEffect);

                return result_;
            }
            return false;
        }



        #region UseSkill_Projectile_Callback
        //direct effect
        public override bool UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo, CUnit m_target, Vector3 m_targetPos, int nIndex)
        {
            // The base callback runs first, then the skill logic is applied to the target and
            // position with the shared target dictionaries. At most one pooled hiter from
            // m_hiterList_Remove is returned to the pool on each call.
            base.UseSkill_Projectile_Callback(battleSkillInfo, m_target, m_targetPos, nIndex);

            String nameStr = battleSkillInfo._modeName;
            STarget _target = (STarget)battleSkillInfo._sTarget;

            //logic
            if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(m_target, m_targetPos, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex,null);
            //hanging of animation     
            if (m_hiterList_Remove != null && m_hiterList_Remove.Count > 0)
            {
                Hiter m_skillHiter = m_hiterList_Remove[0];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref m_skillHiter);
                m_hiterList_Remove.Remove(m_skillHiter);
            }
            // When effects are skipped or the entry has no effect name, the game logic has still
            // been applied; only the visual effect is left out.
            bool iSkip = GetAttributeManager().GetSkip();

            ////view
            if (nameStr == null || nameStr.Equals("null") || iSkip)
                return true;
            PlaySkill_TakeHand_Course(m_target, m_targetPos, _target, nameStr, battleSkillInfo, 0);
            return true;
        }
        #region PlaySkill_TakeHand_IE
        /// <summary>
        /// Takes a pooled effect and places it by target kind. Other puts it beside this unit at
        /// the target position. Target, with a unit present, puts it under the target's parent at
        /// the target's position. Anything else attaches it to this unit's Bip child at its origin.
        /// The effect goes back to the pool after the entry's sustain time.
        /// </summary>
        private void PlaySkill_TakeHand_Course(CUnit unit, Vector3 targetPositon, STarget _target, String nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            ModeEffect m_ModeEffect = BattlePrefabManager.Instance.GetModeEffectToOutScreen(nameStr);
            if (m_ModeEffect != null)
            {
                GameObject obj = m_ModeEffect.gameObject;
                if (_target == STarget.Other)
                {
                    //it will be hand target position。It is also possible to place on a particular bone
                    obj.transform.parent =this.transform.parent;
                    obj.transform.position = targetPositon;                 
                }
                else if (_target == STarget.Target && unit != null)
                {
                    Vector3 pos_ = unit.transform.position;
                    obj.transform.parent = unit.gameObject.transform.parent;
                    obj.transform.localPosition = pos_;
                }
                else
                {
                    obj.transform.parent = ((Transform)transform.Find("Bip")).transform; ;
                    obj.transform.localPosition = Vector3.zero;
                }
                m_ModeEffect.PlayEffect();
                float iTime = battleSkillInfo._sustainTime;
                StartCoroutine(ReturnSkill_IE(obj, nameStr, iTime));
            }
        }
        

        /// <summary>
        /// The delay in seconds is turned into a count of fixed steps, and the coroutine waits that
        /// many FixedUpdate yields. When the count is zero the loop never yields, so the pool
        /// return happens inside the StartCoroutine call itself. The other delayed coroutines in
        /// this class wait the same way.
        /// </summary>
        private IEnumerator ReturnSkill_IE(GameObject obj, string nameStr, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            BattlePrefabManager.Instance.ReturnBattleObjectToPool(nameStr, obj);
        }
        #endregion

        #endregion

        public override void PlayHit()
        {
            base.PlayHit();
        }

        /// <summary>
        /// Stop requests are ignored while the unit is paused.
        /// </summary>
        public override void StopAction(String message, bool isCompel = false)
        {
            if (GetAttributeManager().GetPause())
                return;
            base.StopAction(message, isCompel);
        }

        /// <summary>
        /// Death is ignored while paused. Otherwise the base handles death and then the roaming AI
        /// radius is set to 1.
        /// </summary>
        public override void UnitDead()
        {
            if (GetAttributeManager().GetPause())
                return;
            base.UnitDead();
            SetRovAIRadius(1f);
        }

        /// <summary>
        /// Does nothing here; UpdateExt reaches the base version explicitly.
        /// </summary>
        public override void UpdateFightInfo()
        {

        }

        /// <summary>
        /// Walks every pending countdown result across all result types and updates each one.
        /// Returns false only when the passive manager has no countdown data.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness()
        {
            if (!GetPassivenessManager().IsPassivitySkillCountDownExist())
                return false;
            Dictionary<PassiveResultsType, Dictionary<ulong, PassiveResults>>.Enumerator pit = GetPassivenessManager().GetPassivitySkillCountDownDic().GetEnumerator();
            while (pit.MoveNext())
            {
                Dictionary<ulong, PassiveResults> value = pit.Current.Value;
                {
                    Dictionary<ulong, PassiveResults>.Enumerator it = value.GetEnumerator();
                    while (it.MoveNext())
                    {
                        Update_Unit_Skill_PassivenessDetail(it.Current.Value);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Only the recover-HP type does anything; the other cases are left empty.
        /// </summary>
        public bool Update_Unit_Skill_PassivenessDetail(PassiveResults info)
        {
            switch ((PassiveResultsType)info._prType)
            {
                case PassiveResultsType.Nothing:
                    {

                    }
                    break;
                case PassiveResultsType.Result_Recover_HP:
                    {
                        if (!info._enable)
                            break;
                        // The timer is reset to zero instead of reduced by the interval, so any
                        // overshoot past the interval is lost.
                        info._curTime += Time.deltaTime;
                        if (info._curTime >= info._intervalTime)
                        {
                            info._curTime = 0.0f;
                            int maxHp = GetAttributeManager().GetMaxHp();
                            int _recover = info._value;
                            // The heal is the flat value plus the given share of max HP, cut to an
                            // integer. For example, max HP 2000, percent 0.05 and value 30 give 30
                            // + 100 = 130, applied as real damage type with this unit as the
                            // source.
                            _recover += (int)((maxHp * info._percent) * 100 / 100);
                            GetAttributeManager().UpdateHp(0, 0, 0, ref _recover, maxHp, Harm_Type.Real, this);
                        }
                    }
                    break;
                case PassiveResultsType.Result_Recover_MP:
                    {
                    }
                    break;
            }

            return true;
        }



        public override bool UnitIsDead()
        {
            bool resul = base.UnitIsDead();
            return resul;
        }


        /// <summary>
        /// Fills the caller's dictionary from the battle grid with units within radius of this
        /// unit's x and z position.
        /// </summary>
        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(transform.position.x, transform.position.z, radius, ref _dictObj, 0);
        }

        /// <summary>
        /// After the action time, a living unit that is still casting goes back to fight idle,
        /// unless the fight is over. The flag is cleared in every case. If BreakInSkill stops this
        /// coroutine first, BreakInSkill clears the flag itself.
        /// </summary>
        private IEnumerator UseSkill_Unit_Callback_Action(String actionName, float delay, int sid)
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
        /// After the entry's delay, a single-target entry with no target is dropped. If the caster
        /// has died, the casting state and skill time are cleared and nothing fires. Only the
        /// Common trajectory does anything; the other trajectories are empty cases.
        /// </summary>
        private IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay, int nIndex, bool iPlayEffect)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }


            String nameStr = battleSkillInfo._modeName;
            String projectileStr = battleSkillInfo._projectile;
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
                _skillTime = 0.0f;
            }
            if (iContinue)
            {
                switch (_trajectory)
                {
                    case Trajectory.Common:
                        {
                            // The hit lands after the take-hand and hit-hand delays together. This
                            // inner coroutine's handle is not stored, so BreakInSkill cannot stop
                            // it once it has started.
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
        /// After the delay, the skill logic runs only if the target unit is still non-null. This
        /// holds for area entries as well.
        /// </summary>
        private IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            if (unit != null && m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex,null);
        }

        #region override
        public override void UpdateSenderStatus(CUnit victim)
        {
            
        }

        #region UnitIsDead
        /// <param type="PassiveResults" name="results">被动技能结构体</param>
        /// <param sender="Unit" name="sender">召唤者</param>
        /// <param script="string" name="script">生物脚本</param>
        /// <param delay="int" name="delay">延后阀值</param>
        /// <returns></returns>
        IEnumerator Resurgence(PassiveResults results, CUnit sender, string script, float delay)
        {
            // After the delay, a summon is made at this unit's current position from the result's
            // extra data, with sender passed as both summoner arguments. Then iResurgence is
            // cleared.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.SummonFunction_Unit(sender, sender, results._uidExtData, transform.gameObject.transform.position, script,0);
            iResurgence = false;
        }

        /// <summary>
        /// After the delay, the skill logic is centred on the victim, using its position at the
        /// moment the coroutine resumes.
        /// </summary>
        private IEnumerator UnitDeadSkill(CUnit victim, BattleSkillInfo battleSkillInfo, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            if(m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(victim, victim.transform.position, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop,0,null);
        }

        /// <summary>
        /// Sets iResurgence to the given state once the delay has passed.
        /// </summary>
        private IEnumerator ResurgenceStatus(bool iStatus, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            iResurgence = iStatus;
        }

        /// <summary>
        /// Scans every passive skill for a result of the requested type. When a match is found it
        /// stores the result id and restarts the dodge-passive cooldown fields from that result.
        /// The break only leaves the inner loop, so a match in a later passive skill overwrites an
        /// earlier one. With no passivity data or no match, it returns 0 and leaves function_rid
        /// and the cooldown fields as they were.
        /// </summary>
        public int JudgeStructDownFunction(ref int function_rid,PassiveResultsType nPassiveResultsType)
        {
            int functs = 0;
            if (!GetPassivenessManager().IsPassivityExist())
                return functs;
            //exist passsiveness
            foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> it in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas battleSequenceSkillInfo_Pas = it.Value;
                if (battleSequenceSkillInfo_Pas._passiveResultsList != null && battleSequenceSkillInfo_Pas._passiveResultsList.Count > 0)
                {
                    for (int i = 0; i < battleSequenceSkillInfo_Pas._passiveResultsList.Count; i++)
                    {
                        PassiveResults results = battleSequenceSkillInfo_Pas._passiveResultsList[i];
                        if (results._prType == (int)nPassiveResultsType)
                        {
                            functs = battleSequenceSkillInfo_Pas._psid;
                            function_rid = results._rid;
                            m_PSkillCD = results._pskillCD;
                            m_PSkillCurCD = 0;
                            break;
                        }
                    }
                }
            }
            return functs;
        }
        #endregion

        #endregion

        /// <summary>
        /// Empties the dictionary, then gathers objects around this unit using Camp.nothing for
        /// both camp arguments, the Domineering addition effect type and the front collection
        /// anchor.
        /// </summary>
        private void DetectionRoundObject(Camp nCamp, float radius, ref Dictionary<uint, CUnit> nDictObj)
        {
            nDictObj.Clear();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects
            (
                transform.position,
                (int)Camp.nothing,
                radius,
                ref nDictObj,
                gameObject,
                (int)Camp.nothing,
                (int)AdditionEffectType.AdditionEffectType_Domineering,
                CollectionAnchors.Front
            );
        }

        /// <summary>
        /// Handler for an animation event. The integer parameter carries the skill id, and zero or
        /// less is ignored. If that id is not in the skills map, the string parameter is parsed as
        /// an id. If neither is found, the common addition skill's shake values are used. The
        /// camera shake runs only when the shake value is at least 1 and the leader value is at
        /// least 1.
        /// </summary>
        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            int iSkill = nAnimationEvent.intParameter;

            if (iSkill <= 0)
                return;
            string skillInfoStr = nAnimationEvent.stringParameter;
            //shake function
            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(iSkill))
            {
                iexist = true;
            }
            if (!iexist)
            {
                int strSkill;
                if (int.TryParse(skillInfoStr, out strSkill) && GetInitiativenessManager().GetSkillsMap().ContainsKey(strSkill))
                {
                    iexist = true;
                    iSkill = strSkill;
                }
            }
            // A skill id found only through the string parameter takes the place of
            // intParameter, so its own shake values are read here.
            float _shake = iexist ? GetInitiativenessManager().GetSkillsMap()[iSkill]._shake : GetInitiativenessManager().GetCommonSkill_Addition()._shake;
            float _delay_shakeTime = iexist ? GetInitiativenessManager().GetSkillsMap()[iSkill]._delay_shakeTime : GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime;
            //shake
            if (_shake >= 1 && GetAttributeManager().GetLeader() >= 1)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(_shake, this, iSkill);
            }
        }  

        /// <summary>
        /// Shows the skill name for the event's skill id, with the float parameter passed as the
        /// display value. Unlike the shake handler, it has no string fallback; ids not in the map
        /// show the common addition skill.
        /// </summary>
        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            int iSkill = nAnimationEvent.intParameter;

            if (iSkill <= 0)
                return;
            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(iSkill))
            {
                iexist = true;
            }
            string skillInfoStr = nAnimationEvent.stringParameter;
            float ishow = nAnimationEvent.floatParameter;
            SetSkillName(iexist ? GetInitiativenessManager().GetSkillsMap()[iSkill] : GetInitiativenessManager().GetCommonSkill_Addition(), ishow);
        }  


        /// <summary>
        /// Each step, every queued hit's delay is reduced and held at zero or above, but only the
        /// head of the queue is acted on. The head is handled in two phases. On the first visit
        /// iAction is set and, for an unbroken plain common attack, the attack animation plays. On
        /// a later step, once the delay has reached zero, the hit resolves and is returned to the
        /// pool. A dead unit's queue is frozen.
        /// </summary>
        private void Attack_IE_Update()
        {
            if (m_hiterList == null || m_hiterList.Count <= 0 || UnitIsDead())
                return;
            for (int i = 0; i < m_hiterList.Count; i++)
            {
                Hiter m_skillHiter = m_hiterList[i];
                m_skillHiter._delayTime -= Time.deltaTime;
                m_skillHiter._delayTime = m_skillHiter._delayTime > 0 ? m_skillHiter._delayTime : 0f;
            }
            Hiter updateSkill = m_hiterList[0];
            if (updateSkill._delayTime <= 0)
            {//Callback
                if (updateSkill.iAction)
                {
                    if (!updateSkill._iBreakin)
                    {
                        if (updateSkill._additionID < 0)
                        {
                            // A plain common hit applies only its own skill entry, aimed at the
                            // target's current position rather than where it stood when queued.
                            m_curHitSkillInfo = updateSkill._battleSkillInfo;
                            AttackCallBack_IE(ref updateSkill._hiter, updateSkill._hiter.gameObject.transform.position);
                        }
                        else
                        {
                            int _skillIds = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                            // An addition hit casts the common addition skill with the queued
                            // index as nSelect, which UseSkill_Unit uses to pick the entry.
                            UseSkill_Unit(_skillIds, updateSkill._hiter, updateSkill._additionID);
                        }
                    }
                    else
                    {
                        // A broken-in hit does no damage and stops the auto-attack countdown, so
                        // Common_Attack_Callback does not fire its idle callback.
                        m_iAttack = false;
                        m_countDowm_Atk = 0.0f;
                    }
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref updateSkill);
                    
                    m_hiterList.Remove(updateSkill);
                }
                else
                {
                    updateSkill.iAction = true;
                    //Mixing command
                    if (updateSkill._additionID < 0 && !updateSkill._iBreakin)
                    {
                        // The base PlayAttack is called so the animation plays without running
                        // this class's override, which would queue a fresh set of hits. For
                        // example, a hit with zero delay is marked on one step and resolves on the
                        // next.
                        base.PlayAttack(updateSkill._hiter, true, updateSkill._additionID);
                    }
                }

            }
            else
            {
                //Mixing command
                if (!updateSkill.iAction)
                {
                    updateSkill.iAction = true;
                    if (updateSkill._additionID < 0 && !updateSkill._iBreakin)
                    {
                        base.PlayAttack(updateSkill._hiter, true, updateSkill._additionID);
                    }
                }
            }
        }

        /// <summary>
        /// Counts the auto-attack time in seconds against a cooldown given in milliseconds. For
        /// example, a cooldown of 1500 fires after 1.5 seconds. At that point the auto-attack and
        /// casting flags are cleared and the idle callback runs.
        /// </summary>
        public void Common_Attack_Callback()
        {
            //auto attack update
            if (m_iAttack)
            {
                m_countDowm_Atk += Time.deltaTime;
                int _attackCD = GetInitiativenessManager().GetCommonAtkCD();
                if (m_countDowm_Atk * 1000f >= _attackCD)
                {
                    m_iAttack = false;
                    m_countDowm_Atk = 0.0f;
                    iActionSkilling = false;
                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, gameObject);
                }
            }
        }

        /// <summary>
        /// Only compelled breaks count, and a paused unit ignores them. The unit goes back to idle,
        /// and then only the queued hit carrying the latest hiter id is marked as broken. Hits
        /// queued earlier still resolve.
        /// </summary>
        public override void BreakInCommonAttack(String message, bool isCompel)
        {
            if (GetAttributeManager().GetPause())
                return;
            if (!isCompel)
                return;
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }
            if (m_hiterList == null || m_hiterList.Count <= 0)
                return;
            int nIDs = GetInitiativenessManager().GetHiterID();
            for (int i = 0; i < m_hiterList.Count; i++)
            {
                if (nIDs == m_hiterList[i]._hiterID)
                {
                    m_hiterList[i]._iBreakin = true;
                    break;
                }
            }
        }

        /// <summary>
        /// A compelled break stops every stored cast coroutine and forgets their handles.
        /// Coroutines that were never stored keep running: hits already started by base entries,
        /// morale casts and the end-callback entries. The unit then goes back to idle, and its
        /// casting state, skill time and current skill id are cleared.
        /// </summary>
        public override void BreakInSkill(String message, bool isCompel)
        {
            if (GetAttributeManager().GetPause())
                return;
            if (!isCompel)
                return;
            if (m_skillHiteList != null && m_skillHiteList.Count > 0)
            {
                for (int i = 0; i < m_skillHiteList.Count; i++)
                {
                    Coroutine m_coroutine = (Coroutine)m_skillHiteList[i];
                    StopCoroutine(m_coroutine);
                }
                m_skillHiteList.Clear();
            }
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }
            iActionSkilling = false;
            _skillTime = 0;
            GetInitiativenessManager().SetSkillIDCur(0);
        }

        /// <summary>
        /// update skill cd
        /// </summary>
        private void UpdateSkillCD()
        {
            GetInitiativenessManager().UpdateSkillCD();

        }

        /// <summary>
        /// Trigger passive skills on dodge
        /// </summary>
        public override void DodgeCallback()
        {
            // Fires only when a dodge passive with a nonzero cooldown was found and its cooldown
            // has run out. Every result in that passive whose result id matches is cast at once.
            // The cooldown restarts afterwards, but not when the passive lookup returns null.
            base.DodgeCallback();
            if (m_PSkillCD != 0 && m_PSkillCurCD <= 0)
            {
                BattleSequenceSkillInfo_Pas results = GetPassivenessManager().PassivityContainsKey(m_DodgePSkillFunction);
                if (results == null)
                    return;
                for (int i = 0; i < results._passiveResultsList.Count; i++)
                {
                    PassiveResults result = results._passiveResultsList[i];
                    if (result._rid == m_DodgePSkillFunction_rid)
                    {
                        StartCoroutine(UsePSkill(result._uidExtData, 0.0f));
                    }
                }
                m_PSkillCurCD = m_PSkillCD;
            }
        }

        /// <summary>
        /// With a zero delay this runs inside the StartCoroutine call. It applies the passive's
        /// skill data centred on this unit's own position.
        /// </summary>
        IEnumerator UsePSkill(BattleSkillInfo battleSkillInfo, float delay)
        {

            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            if(m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(this, transform.position, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop,0,null);
        }

        /// <summary>
        /// Counts down only while a cooldown is set and time remains. The value may end slightly
        /// below zero, which DodgeCallback treats as ready.
        /// </summary>
        private void UpdatePSkillCD()
        {
            if (m_PSkillCD != 0 && m_PSkillCurCD > 0)
            {
                m_PSkillCurCD -= Time.deltaTime;
            }
        }

        /// <summary>
        /// The base callback runs even while paused; only this class's part is skipped. Unknown ids
        /// return false, so the fallback reads below always take the skills-map value.
        /// </summary>
        public override bool UseSkill_Unit_Callback(int _sid, CUnit nCUnit, Vector3 targetPosition, int nSelect, bool operation)
        {
            base.UseSkill_Unit_Callback(_sid, nCUnit, targetPosition, nSelect, operation);
            if (GetAttributeManager().GetPause())
                return false;
            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iexist = true;
            }
            if (!iexist)
            {
                Debug.Log(" skill id " + _sid + " is not exist");
                return false;
            }
            //Immune action
            String _immuneBufInfo = iexist ? GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo : GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo;

            if (operation)
            {              
                int _moveType = iexist ? GetInitiativenessManager().GetSkillsMap()[_sid]._moveType : GetInitiativenessManager().GetCommonSkill_Addition()._moveType;
                float _actionTime_3 = iexist ? GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3 : GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3;
                // For resurgence-status and recover-HP skills the matching end animation is
                // played. Skill becomes Skill_End, and any other action becomes Skill_1_End. The
                // end coroutine is timed by the third action time and is given the name of the
                // action now playing.
                if (_moveType == (int)SkillMoveType.ResurgenceStatus || _moveType == (int)SkillMoveType.RecoverHP)
                {//end action change
                    
                    String skillNameStr = GetStatusManager().GetActionName();
                    if (skillNameStr.Equals("Skill"))
                        GetStatusManager().PlayAction("Skill_End");
                    else if (skillNameStr.Equals("Skill_1"))
                        GetStatusManager().PlayAction("Skill_1_End");
                    else
                        GetStatusManager().PlayAction("Skill_1_End");

                    StartCoroutine(UseSkill_End_Callback_Action(GetStatusManager().GetActionName(), _actionTime_3, _sid));
                }

                float _intervalTime = GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
                float _sustainTime = GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
                List<BattleSkillInfo> _battleSkillInfoVec = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;

                if (_battleSkillInfoVec != null && _battleSkillInfoVec.Count > 0)
                {
                    //special skillInfo have more skill target but careless other condition, Therefore,imitatetime skilloperate

                    for (int n = 0; n < _battleSkillInfoVec.Count; n++)
                    {
                        BattleSkillInfo _battleSkillInfo = _battleSkillInfoVec[n];
                        if (_battleSkillInfo._uidExtData != null && _battleSkillInfo._uidExtData.Count > 0)
                        {
                            for (int i = 0; i < _battleSkillInfo._uidExtData.Count; i++)
                            {
                                BattleSkillInfo battleSkillInfoDetail = _battleSkillInfo._uidExtData[i];
                                if (battleSkillInfoDetail._uidExtType == (int)uidExt.End)
                                {
                                    // Every End-type sub-entry of each skill entry fires at its
                                    // index times the interval, using its index within its own
                                    // sub-list. Only index 0 plays an effect. For example, with a
                                    // 0.2 interval, End entries at indexes 0 and 2 fire at 0 and
                                    // 0.4 seconds.
                                    StartCoroutine(UseSkill__Base_IE(battleSkillInfoDetail, nCUnit, targetPosition, i * _intervalTime, i, i == 0));
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // When operation is false, the casting state is cleared at the end of the frame
                // instead of after a timed end animation.
                StartCoroutine(UseSkill_End_Callback_Action_EndOfFrame());
            }
            
            return true;
        }

        /// <summary>
        /// After the third action time, the skill's immune buffer is removed. A unit still casting
        /// goes back to idle unless it is dead or the fight is over, and the casting state and
        /// skill time are cleared. An id no longer in the map only logs a message and then uses the
        /// common addition skill's immune data.
        /// </summary>
        private IEnumerator UseSkill_End_Callback_Action(String actionName, float delay, int _sid)
        {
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
            if (!iexist)
            {
                Debug.Log(" skill id " + _sid + " is not exist");
            }
            //Immune action
            String _immuneBufInfo = iexist ? GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo : GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo;
            SetImmuneBuf(_immuneBufInfo, false, 0, _sid);

            if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }
            iActionSkilling = false;
            _skillTime = 0;
        }

        /// <summary>
        /// Waits for the end of the frame, then clears the casting state. A living unit also
        /// returns to idle and has its body effects stopped.
        /// </summary>
        private IEnumerator UseSkill_End_Callback_Action_EndOfFrame()
        {
            yield return Yielders.EndOfFrame;
            iActionSkilling = false;
            _skillTime = 0;

            if (!UnitIsDead())
            {
                GetStatusManager().PlayFightIdle(true);
                GetEffectManager().StopAllEffectByType(EffectType.EBodyEffect);
            }
        }

        #region SuddenStrike
        /// <summary>
        /// Follows the same path as UseSkill_Unit_Callback, with three differences. The end
        /// animation is played for push-and-pull skills, and an action other than Skill or Skill_1
        /// ends with Skill_2_End. Both End and Success sub-entries fire. When operation is false
        /// nothing is scheduled and true is still returned.
        /// </summary>
        public override bool SuddenStrikeCallbackSuccess(int _sid, CUnit nCUnit, Vector3 targetPosition, int nSelect, bool operation)
        {
            base.SuddenStrikeCallbackSuccess(_sid, nCUnit, targetPosition, nSelect, operation);
            if (GetAttributeManager().GetPause())
                return false;
            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iexist = true;
            }
            if (!iexist)
            {
                Debug.Log(" skill id " + _sid + " is not exist");
                return false;
            }
            //Immune action
            String _immuneBufInfo = iexist ? GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo : GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo;

            if (operation)
            {
                int _moveType = iexist ? GetInitiativenessManager().GetSkillsMap()[_sid]._moveType : GetInitiativenessManager().GetCommonSkill_Addition()._moveType;
                float _actionTime_3 = iexist ? GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3 : GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3;
                if (_moveType == (int)SkillMoveType.PushAndPull)
                {//end action change

                    String skillNameStr = GetStatusManager().GetActionName();
                    if (skillNameStr.Equals("Skill"))
                        GetStatusManager().PlayAction("Skill_End");
                    else if (skillNameStr.Equals("Skill_1"))
                        GetStatusManager().PlayAction("Skill_1_End");
                    else
                        GetStatusManager().PlayAction("Skill_2_End");

                    StartCoroutine(SuddenStrikeEndCallbackAction(GetStatusManager().GetActionName(), _actionTime_3, _sid));
                }

                float _intervalTime = GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
                float _sustainTime = GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
                List<BattleSkillInfo> _battleSkillInfoVec = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;


                if (_battleSkillInfoVec != null && _battleSkillInfoVec.Count > 0)
                {
                    //special skillInfo have more skill target but careless other condition, Therefore,imitatetime skilloperate

                    for (int n = 0; n < _battleSkillInfoVec.Count; n++)
                    {
                        BattleSkillInfo _battleSkillInfo = _battleSkillInfoVec[n];
                        if (_battleSkillInfo._uidExtData != null && _battleSkillInfo._uidExtData.Count > 0)
                        {
                            for (int i = 0; i < _battleSkillInfo._uidExtData.Count; i++)
                            {
                                BattleSkillInfo battleSkillInfoDetail = _battleSkillInfo._uidExtData[i];
                                if (battleSkillInfoDetail._uidExtType == (int)uidExt.End || battleSkillInfoDetail._uidExtType == (int)uidExt.Success)
                                {
                                    StartCoroutine(UseSkill__Base_IE(battleSkillInfoDetail, nCUnit, targetPosition, i * _intervalTime, i, i == 0));
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Runs whatever the value of operation. It fires only the End sub-entries, with the same
        /// index timing, and then clears the casting state at the end of the frame with no timed
        /// end animation.
        /// </summary>
        public override bool SuddenStrikeCallbackFaile(int _sid, CUnit nCUnit, Vector3 targetPosition, int nSelect, bool operation)
        {
            base.SuddenStrikeCallbackFaile(_sid, nCUnit, targetPosition, nSelect, operation);
            if (GetAttributeManager().GetPause())
                return false;
            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iexist = true;
            }
            if (!iexist)
            {
                Debug.Log(" skill id " + _sid + " is not exist");
                return false;
            }
            //Immune action
            String _immuneBufInfo = iexist ? GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo : GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo;


            float _intervalTime = GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            float _sustainTime = GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
            List<BattleSkillInfo> _battleSkillInfoVec = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;
            if (_battleSkillInfoVec != null && _battleSkillInfoVec.Count > 0)
            {
                //special skillInfo have more skill target but careless other condition, Therefore,imitatetime skilloperate

                for (int n = 0; n < _battleSkillInfoVec.Count; n++)
                {
                    BattleSkillInfo _battleSkillInfo = _battleSkillInfoVec[n];
                    if (_battleSkillInfo._uidExtData != null && _battleSkillInfo._uidExtData.Count > 0)
                    {
                        for (int i = 0; i < _battleSkillInfo._uidExtData.Count; i++)
                        {
                            BattleSkillInfo battleSkillInfoDetail = _battleSkillInfo._uidExtData[i];
                            if (battleSkillInfoDetail._uidExtType == (int)uidExt.End)
                            {
                                StartCoroutine(UseSkill__Base_IE(battleSkillInfoDetail, nCUnit, targetPosition, i * _intervalTime, i, i == 0));
                            }
                        }
                    }
                }
            }
            StartCoroutine(SuddenStrikeEndCallbackActionEndOfFrame());
            return true;
        }
        /// <summary>
        /// Same steps as UseSkill_End_Callback_Action, started from a successful sudden strike. It
        /// removes the immune buffer after the delay, returns a casting unit to idle and clears the
        /// casting state.
        /// </summary>
        private IEnumerator SuddenStrikeEndCallbackAction(String actionName, float delay, int _sid)
        {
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
            if (!iexist)
            {
                Debug.Log(" skill id " + _sid + " is not exist");
            }
            //Immune action
            String _immuneBufInfo = iexist ? GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo : GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo;
            SetImmuneBuf(_immuneBufInfo, false, 0, _sid);

            if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }
            iActionSkilling = false;
            _skillTime = 0;
        }

        /// <summary>
        /// Same end-of-frame cleanup as UseSkill_End_Callback_Action_EndOfFrame, started after a
        /// failed sudden strike.
        /// </summary>
        private IEnumerator SuddenStrikeEndCallbackActionEndOfFrame()
        {
            yield return Yielders.EndOfFrame;
            iActionSkilling = false;
            _skillTime = 0;

            if (!UnitIsDead())
            {
                GetStatusManager().PlayFightIdle(true);
                GetEffectManager().StopAllEffectByType(EffectType.EBodyEffect);
            }
        }
        #endregion
    }
}
