/*
 * Runs one kind of battle unit through a fight, driven from FixedUpdate and UpdateExt and only
 * while the battlefield reports the fight as ready, started and not over. PlayAttack queues common
 * attacks as pooled Hiter entries in m_hiterList, and Attack_IE_Update animates and then resolves
 * them one at a time. UseSkill_Unit casts skills by starting delayed coroutines, UseSkill__Base_IE
 * followed by Logic_IE, and keeps their handles in m_skillHiteList so BreakInSkill can stop them.
 * init must run before the fight: it resets state, builds the skill trees and finds the dodge and
 * aura passives that the per-step updates read. The shared flags iActionSkilling and m_iAttack tie
 * attacks, casts and interruptions together.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{    
    public partial class CTreant : CUnit
    {
        /// <summary>
        /// Only forwards the id to CUnit; all per-unit state is set up in Awake.
        /// </summary>
        public CTreant(uint id) : base(id)
        {
        }

        /// <summary>
        /// Creates the collections the unit reuses for its whole life. ReSetData and Start only
        /// clear these instances and never create them.
        /// </summary>
        public override void Awake()
        {
            base.Awake();           

            m_mCountDown = 0;
            m_intervalUpdateTime = 0.1f;
            _dictObj = new Dictionary<uint, CUnit>();
            _dictTroop = new Dictionary<uint, CTroop>();
            iActionSkilling = false;
            _skillTime = 0f;

            m_countDowm_Atk = 0f;
            m_iAttack = false;
            m_hiterList = new List<Hiter>();
            m_hiterList_Remove = new List<Hiter>();
            m_skillHiteList = new List<Coroutine>();
            standardRadius = 0.25f;
            // A passive id of zero means no matching passive was found. UpdateAuraSkill tests
            // these zeros to skip the aura pulse.
            m_DodgePSkillFunction = 0;
            m_DodgePSkillFunction_rid = 0;
            m_AuraSkillFunction = 0;
            m_AuraSkillFunction_rid = 0;
            // Starting at zero makes the first aura pulse fire on the first eligible fixed step
            // after an aura passive is found.
            m_AuraUpdateTime = 0;
            m_PSkillCD = 0;
            m_PSkillCurCD = 0;
        }

        /// <summary>
        /// Restores the Awake values without reallocating anything. A reused unit that goes through
        /// init therefore starts with no queued hits, no skill handles and no passive lookups from
        /// its previous fight.
        /// </summary>
        private void ReSetData()
        { 
            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            // Clearing only forgets the handles; any coroutine still running keeps running.
            m_skillHiteList.Clear();

            m_mCountDown = 0;
            m_intervalUpdateTime = 0.1f;
            _dictObj.Clear();
            _dictTroop.Clear();
            iActionSkilling = false;
            _skillTime = 0f;

            m_countDowm_Atk = 0f;
            m_iAttack = false;
            standardRadius = 0.25f;
            m_DodgePSkillFunction = 0;
            m_DodgePSkillFunction_rid = 0;
            m_AuraSkillFunction = 0;
            m_AuraSkillFunction_rid = 0;
            m_AuraUpdateTime = 0;
            m_PSkillCD = 0;
            m_PSkillCurCD = 0;
        }

        public override void OnDestroy()
        {
        }

        /// <summary>
        /// Resets the timers, the action flags and the three lists. Unlike ReSetData it keeps
        /// _dictObj, _dictTroop, standardRadius and the passive lookups.
        /// </summary>
        public override void Start()
        {
            base.Start();           
           
            m_mCountDown = 0;
            m_intervalUpdateTime = 0.1f;
            iActionSkilling = false;
            _skillTime = 0f;

            m_countDowm_Atk = 0f;
            m_iAttack = false;
            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            m_skillHiteList.Clear();
        }

        public override void UpdateExt()
        {
            // While paused, no frame work runs at all, including the base update.
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            // The base frame work runs only in the window between fight start and fight end.
            // Before the start and after OverFight the unit stays frozen.
            if (m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool == true && m_battleManager.GetBattlefieldLodgic().StartFight_Bool == true && m_battleManager.GetBattlefieldLodgic().OverFight == false)
            {
                base.UpdateFightInfoExt();
                // The base prefix reaches CUnit's version; a plain call would reach the empty
                // UpdateFightInfo override further down.
                base.UpdateFightInfo();
                base.UpdateExt();
            }
        }

        public override void TakeBackHand()
        { }

        /// <summary>
        /// Each fixed step inside the fight window runs, in order: the base step, the skill timer,
        /// the attack timer, the Hiter queue, the common-attack timeout, the skill cooldowns and
        /// the aura pulse.
        /// </summary>
        public override void FixedUpdate()
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            if (m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool == true && m_battleManager.GetBattlefieldLodgic().StartFight_Bool == true && m_battleManager.GetBattlefieldLodgic().OverFight == false)
            {
                base.FixedUpdate();

                // Counts _skillTime down and snaps it to zero once it falls to 1e-6 or below. For
                // example, 0.05 with steps of 0.02 goes 0.03, 0.01, -0.01 and then 0, so one step
                // can dip below zero before the snap.
                _skillTime = _skillTime > 1e-06f ? _skillTime - Time.deltaTime : 0f;

                // Advances the initiativeness manager's attack time. PlayAttack and uninit set it
                // back to zero.
                GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);

                Attack_IE_Update();
                Common_Attack_Callback();

                UpdateSkillCD();
                
                UpdateAuraSkill();
            }
        }

        /// <summary>
        /// Order matters here. ReSetData wipes state left from earlier use. The passivity tree is
        /// built before JudgeStructDownFunction scans it, and the AI is created only after every
        /// skill tree exists.
        /// </summary>
        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
        {
            base.init(tid, id, name, mid, script, gameMgr, info);

            ReSetData();
            
            m_battleManager = gameMgr;          
            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitProfessionalSkill(info, GetAttributeManager().GetLeader());

            // Registers skill resources for ids 50020000 through 50020039 for this leader and
            // camp. uninit calls the same method with false for the same range, and
            // UseSkill_Unit_Morale builds its ids from this base.
            for (int k = 0; k < 40; k++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + k, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp(), null);
            }

            AI = HeroAIFactory.Inst.CreateAI(this, script);
            // Each lookup stores the matching passive's id in its own field and the result id
            // through ref. Both lookups write m_PSkillCD, so after both calls it holds the
            // cooldown from the aura lookup if that one matched.
            m_DodgePSkillFunction = JudgeStructDownFunction(ref m_DodgePSkillFunction_rid, PassiveResultsType.Result_ADD_UseSkill_With_Dodge);
            m_AuraSkillFunction = JudgeStructDownFunction(ref m_AuraSkillFunction_rid, PassiveResultsType.Result_AuraSkill);
           
        }

        /// <summary>
        /// Zeroes the attack time, then releases the passivity, common and skill trees for the
        /// leader and unregisters the same id range that init registered.
        /// </summary>
        public override void uninit()
        {
            //清空弱点的变化率
            GetInitiativenessManager().SetAtkCurTime(0f);

            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
            for (int k = 0; k < 40; k++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + k, false, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp(), null);
            }
        }

        public override void SetPause(bool iPause)
        {
            base.SetPause(iPause);
        }

        /// <summary>
        /// The skill entry of the Hiter being resolved. When it is set, AttackCallBack_IE applies
        /// only that entry of the common skill; when it is null, every entry applies.
        /// </summary>
        private BattleSkillInfo m_curHitSkillInfo;

        /// <summary>
        /// Resolves one common-attack hit against nUnit. Single and multiple-single scopes go
        /// straight to HarmFunction. Any other scope collects targets around targetPosition through
        /// Skill_Logic_IE. Nothing happens when the unit has no initiativeness data.
        /// </summary>
        private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
        {          
            if (GetInitiativenessManager().IsInitiativenessExist() == false)
            {
                return;
            }

            List<BattleSkillInfo> _SkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for (int i = 0; i < _SkillInfoVec.Count; i++)
            {
                if (m_curHitSkillInfo != null && _SkillInfoVec[i] != m_curHitSkillInfo) { continue; }
                if (_SkillInfoVec[i]._scope == (int)ScopeType.Single || _SkillInfoVec[i]._scope == (int)ScopeType.MultipleSingle)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, _SkillInfoVec[i], true, targetPosition);
                }
                else
                { 
                    // Both dictionaries are emptied before each area entry so targets collected
                    // for an earlier entry are not hit again.
                    _dictObj.Clear();
                    _dictTroop.Clear();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, _SkillInfoVec[i], this, ref _dictObj, ref _dictTroop, 0);                   
                }
            }
        }

        /// <summary>
        /// Refuses when the unit is paused, dead, unmovable, already casting, or when iCase is
        /// false. Otherwise it queues one Hiter per common-skill entry. It returns true even when
        /// unit is null, in which case only the attack time and the current skill id are reset.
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
            if (iCase == false)
            {
                return false;
            }
            //清空弱点的变化率
            GetInitiativenessManager().SetAtkCurTime(0f);
            GetInitiativenessManager().SetSkillIDCur(0);
            if (unit != null)
            {
                // Starts the common-attack timeout that Common_Attack_Callback counts up while
                // m_iAttack is set.
                m_countDowm_Atk = 0f;
                m_iAttack = true;

                float _speed = GetAttributeManager().GetActionSpeed();
                float _delayTime = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                // Faster units wait less: a _delay_logic of 0.6 at action speed 1.5 gives a 0.4 s
                // delay.
                _delayTime = _delayTime / _speed;

                List<BattleSkillInfo> _SkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                for (int i = 0; i < _SkillInfoVec.Count; i++)
                {
                    var _sInfo = _SkillInfoVec[i];
                    Hiter _hiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();

                    _hiter._hiter = unit;                  
                    _hiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                    _hiter._additionID = nSelect;
                    // The id is incremented before it is read, so each Hiter gets a fresh id.
                    // BreakInCommonAttack marks the Hiter whose id equals the latest one issued.
                    GetInitiativenessManager().UpdateHiterID(1);
                    _hiter._hiterID = (int)GetInitiativenessManager().GetHiterID();
                    _hiter._iBreakin = false;
                    _hiter.iAction = false;
                    // A non-negative nSelect sends the hit through the addition skill in
                    // Attack_IE_Update with no wait. A negative value uses the scaled delay and
                    // the normal damage path.
                    if (nSelect >= 0) { _hiter._delayTime = 0f; }
                    else
                    { _hiter._delayTime = _delayTime; }
                    _hiter._battleSkillInfo = _sInfo;
                    m_hiterList.Add(_hiter);
                }
            }           

            return true;
        }

        public override Dictionary<int, BattleSequenceSkillInfo> Skill_Unit_List()
        {
            return GetInitiativenessManager().GetSkillsMap();
        }

        /// <summary>
        /// These two getters and Skill_Unit_List only forward to the initiativeness manager.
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
        /// Maps value to a skill id and always casts on this unit; nUnit is not used. A positive
        /// value gives 50020000 + value, a negative one gives 50020000 + nCount + |value|, and zero
        /// gives 50020000. For example, value -2 with nCount 10 gives 50020012.
        /// </summary>
        public override bool UseSkill_Unit_Morale(CUnit nUnit, int value, int nCount)
        {
            if (value > 0)
            {
                UseSkill_Unit_Morale(50020000 + value, this);
            }
            else if (value < 0)
            {
                UseSkill_Unit_Morale(50020000 + nCount + System.Math.Abs(value), this);
            }
            else
            {
                UseSkill_Unit_Morale(50020000, this);
            }

            return true;
        }

        /// <summary>
        /// Casts a sequence skill found in BattleSkillsManager and returns false if the id is
        /// unknown. Only the Initiative type starts anything; other types return true with no
        /// effect. There is no cooldown check, and the coroutine handles are not kept in
        /// m_skillHiteList, so BreakInSkill cannot stop these casts.
        /// </summary>
        public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit)
        {
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
            {
                return false;
            }
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
            {
                return false;
            }

            SkillsType _uType = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
            int _cdTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int _cdType = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
            float _fIntervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
            List<BattleSkillInfo> _BattleSkillInfoVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
            float _delay = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int _dEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
            List<float> _fIntervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;
            // The position is captured once, so every entry aims where nUnit stood at cast time
            // even if it moves.
            Vector3 _sPosition = nUnit.transform.position;

            if (_uType == SkillsType.Initiative)
            {
                for (int i = 0; i < _BattleSkillInfoVec.Count; i++)
                {
                    var _sInfo = _BattleSkillInfoVec[i];

                    // The per-entry interval list is used only when it has at least as many values
                    // as there are entries. Otherwise entries are spaced evenly: interval 0.2 with
                    // delay 0.5 fires at 0.5, 0.7 and 0.9.
                    if (_fIntervalTimeList != null && _fIntervalTimeList.Count > 0 && _BattleSkillInfoVec.Count <= _fIntervalTimeList.Count)
                    {
                        // The last argument is true for indices up to and including _sEffectTime.
                        StartCoroutine(UseSkill__Base_IE(_sInfo, nUnit, _sPosition, _fIntervalTimeList[i] + _delay, i, i <= _dEffectTime));
                    }
                    else
                    {
                        StartCoroutine(UseSkill__Base_IE(_sInfo, nUnit, _sPosition, i * _fIntervalTime + _delay, i, i <= _dEffectTime));
                    }
                }
            }
           
            return true;
        }

        /// <summary>
        /// A sid found in the skills map reads its settings from that entry; any other sid reads
        /// from the common-skill addition. Being unmovable or already casting blocks the cast
        /// unless ForceConjure allows it. After the checks pass, the method returns true even if
        /// the cooldown stopped the cast, so true does not mean the skill fired.
        /// </summary>
        public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null)
        {
            if (GetAttributeManager().GetPause())
            { 
                return false;
            }

            bool _normal = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                _normal = true;
            }

            if (_normal)
            {
                if (!GetInitiativenessManager().GetSkillsMap()[_sid]._enable)
                {
                    Debug.Log("Skill is Disenable<------------------------" + _sid);
                    return false;
                }
            }

            if (Unmovable())
            {
                if (!GetInitiativenessManager().ForceConjure(_sid))
                { return false; }
            }
            if (iActionSkilling)
            {
                if (!GetInitiativenessManager().ForceConjure(_sid))
                { 
                    Debug.Log("Skill is playing<------------------------");
                    return false;
                }
            }
            if (UnitIsDead())
            {
                Debug.Log("unit is dead<------------------------");
                return false;
            }


            // Each setting below comes from the same source chosen by _normal, so a sid outside
            // the map always casts with the addition's data.
            SkillsType _uType =(SkillsType) (_normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._utype : GetInitiativenessManager().GetCommonSkill_Addition()._utype);
            int _cdTime = _normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._cd : GetInitiativenessManager().GetCommonSkill_Addition()._cd;
            int _cdType = _normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype : GetInitiativenessManager().GetCommonSkill_Addition()._cdtype;
            // A cooldown type of 6 is replaced by the skill's own id, so the cooldown lookup is
            // keyed by that id.
            _cdType = _cdType == 6 ? _sid : _cdType;
            string _actionStr =_normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._actionName : GetInitiativenessManager().GetCommonSkill_Addition()._actionName;
            float _fIntervalTime =_normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime : GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime;
            List<BattleSkillInfo> _BattleSkillInfoVec =_normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec : GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec;
            float _delay = _normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic : GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic;
            float _delayTime = _normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1 : GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1;
            float _dAnimSpeed = _normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2 : GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2;
            float _sAnimSpeed = _normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3 : GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3;
            int _dEffectTime = _normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime : GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime;
            string _immuneInfo = _normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo : GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo;
            int _comboCount = _normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction : GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction;
            List<float> _fIntervalTimeList = _normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList : GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList;
            int _moveVe = _normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._moveType : GetInitiativenessManager().GetCommonSkill_Addition()._moveType;

            // The cast proceeds when the cooldown type is zero, or when its cooldown entry exists
            // and curTime has reached zero or less. A non-zero type with no entry does nothing.
            if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_cdType) || _cdType == 0) //如果找到这个技能
            {
                bool iHaveCDStruct = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_cdType); //是否弱点该类型的技能结构
                CDStruct _cdStruct = null;
                if (iHaveCDStruct == true) { _cdStruct = GetInitiativenessManager().GetSkillsCDMap()[_cdType]; } //这种类型的技能存在的话
                if ((_cdStruct != null && _cdStruct.curTime <= 0) || _cdType == 0)  //如果这个结构体不为空 并且CD已经清空 或者技能类型为零
                {
                    // A cast forced over a skill still playing stops that skill's coroutines
                    // first; a finished cast's coroutines are only dropped from the list.
                    if (iActionSkilling)
                    {
                        for (int c = 0; c < m_skillHiteList.Count; c++) { StopCoroutine(m_skillHiteList[c]); }
                    }
                    m_skillHiteList.Clear();

                    //技能立即消除上一个技能CD，消除动作
                    if (_uType == SkillsType.Initiative_Addition)
                    {
                        float d_speed = GetAttributeManager().GetActionSpeed();
                        _delayTime = _delayTime / GetAttributeManager().GetActionSpeed();
                        _dAnimSpeed = _dAnimSpeed / GetAttributeManager().GetActionSpeed();
                        _sAnimSpeed = _sAnimSpeed / GetAttributeManager().GetActionSpeed();
                         _delay = _delay / GetAttributeManager().GetActionSpeed();
                        _fIntervalTime = _fIntervalTime / GetAttributeManager().GetActionSpeed();
                    }
                    //判断技能免疫
                    if (_immuneInfo != null && !_immuneInfo.Equals("null"))
                    {
                        if (_comboCount == 1 || _delayTime <= 0) { SetImmuneBuf(_immuneInfo, true, _dAnimSpeed, _sid); }
                        else
                        {
                            var _immuneCoru = StartCoroutine(SetImmuneBuf(_immuneInfo, true, _delayTime, _sid, _dAnimSpeed));
                            m_skillHiteList.Add(_immuneCoru);
                        }
                    }

                    //判断施法时的动作持续时间
                    if (iAction)
                    {
                        GetInitiativenessManager().SetSkillIDCur(_sid);
                        //判断技能的 动作 设置
                        if (_actionStr != null && !_actionStr.Equals("null"))
                        {
                            // The flag stays set until UseSkill_Unit_Callback_Action,
                            // BreakInSkill, Common_Attack_Callback or a dead-caster check in
                            // UseSkill__Base_IE clears it, and while set it blocks PlayAttack and
                            // most casts.
                            iActionSkilling = true;
                            GetStatusManager().ChangeAnimation(_actionStr, _delayTime);
                            if (_moveVe != (int)ASMoveType.ToWard_DD || _moveVe!= (int)ASMoveType.ToTarget_WaitSkill)
                            {
                                // Only these four types schedule the return to idle after
                                // _delayTime + _dAnimSpeed.
                                if (_uType == SkillsType.Initiative || _uType == SkillsType.Summon_Skill || _uType == SkillsType.forcibly || _uType == SkillsType.Initiative_Addition)
                                {
                                    var _actionCoru = StartCoroutine(UseSkill_Unit_Callback_Action(_actionStr, _delayTime + _dAnimSpeed, _sid));
                                    m_skillHiteList.Add(_actionCoru);
                                }
                            }
                        }
                        else //判断是否继续上一个动作 设置
                        {
                            // With no action name, nothing waits on an animation, so the unit is
                            // not marked as casting.
                            iActionSkilling = false;
                        }
                    }

                    //创建效果逻辑
                    Vector3 _sPosition = nUnit.transform.position;
                    // Takes the smaller of the current value and count × interval, so this line
                    // can lower _skillTime but never raise it. For example, 3 entries at 0.2 cap
                    // it at 0.6.
                    float _time = _BattleSkillInfoVec.Count * _fIntervalTime;
                    _skillTime = _skillTime <= _time ? _skillTime : _time;
                    for (int i = 0; i < _BattleSkillInfoVec.Count; i++)
                    {
                        var _sInfo = _BattleSkillInfoVec[i];

                        // Entry i starts after i × interval + delay: interval 0.25 with delay 0.4
                        // fires at 0.4, 0.65 and 0.9.
                        var _skillCoru = StartCoroutine(UseSkill__Base_IE(_sInfo, nUnit, _sPosition, i * _fIntervalTime + _delay, i, i <= _dEffectTime));
                        m_skillHiteList.Add(_skillCoru);
                    }

                    var functionInfo = GetInitiativenessManager().GetSkillsMap();
                    // The condition hook receives m_iAttack and m_countDowm_Atk by ref, so it can
                    // change the common-attack timeout directly.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(_normal, ref functionInfo, _sid, ref m_iAttack, ref m_countDowm_Atk, this);
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(_normal, ref functionInfo, _sid, this);

                    GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0, 0);

                    // Move type 5 plays an extra 3D sound, but only when the unit has a sound
                    // manager.
                    if (_moveVe == 5 && GetUnitSoundManager() != null)
                    {
                        GetUnitSoundManager().onHitSoundPlay3D("20007800", 1);
                    }
                }
            }    

            return true;
        }

        /// <summary>
        /// Projectile callbacks for attacks have no effect here and report success.
        /// </summary>
        public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos)
        {
            return true;
        }

        /// <summary>
        /// Returns the unit to fight idle when the common-attack timeout expires, unless it is dead
        /// or the fight is over.
        /// </summary>
        public override bool Common_Atk_Callback(int id, GameObject target)
        {
            if (UnitIsDead() == false && m_battleManager.GetBattlefieldLodgic().OverFight == false)
            {
                GetStatusManager().PlayFightIdle(GetAttributeManager().GetSkip());
            }
            return true;
        }

        /// <summary>
        /// After the base update, every result is forced to enabled, so
        /// Mark_Unit_Skill_Passiveness_Flag never rejects an add because of _enable.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
        {
            base.Update_Unit_Skill_Passiveness_Status(ref results);

            bool iEnable = false;
            iEnable = true;

            results._enable = iEnable;

            return iEnable;
        }

        /// <summary>
        /// Adds or removes one passive effect keyed by key. An add needs operation true and an
        /// unseen key; a repeat add falls through and returns false. A removal needs operation
        /// false and a known key and returns Remove's result. Each branch applies or reverts the
        /// skill change, the stored value and the shown effect in the same order.
        /// </summary>
        public override bool Mark_Unit_Skill_Passiveness_Flag(int psid ,ulong key, PassiveResults result, bool operation, bool isShowEffect)
        {
            if (GetPassivenessManager().IsPassivenessFlagExist() == false)
            {
                return false;
            }

            //判断那些是生效的常驻被动状态
            Update_Unit_Skill_Passiveness_Status(ref result);

            //判断是否增加
            if (operation && !GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key) && result._enable)
            {
                //标记技能
                GetPassivenessManager().GetpassivenessFlagDic().Add(key, result._rid);
                //操作一个技能
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result ,true);
                //存储被动值
                GetPassivenessManager().SetPassiveness(key, result, true);

                //显示被动施加的效果
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, true, isShowEffect);

                return true;
            }

            //判断是否需要删除
            if (!operation && GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key))
            {
                bool iBack = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);
                //恢复一个技能
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result , false);
                //存储被动值
                GetPassivenessManager().SetPassiveness(key, result, false);

                //显示被动施加的效果
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false, isShowEffect);
                return iBack;
            }
            return false;
        } 

        /// <summary>
        /// Runs when a skill projectile lands. It applies the entry's logic at the landing point
        /// with its index, returns at most one Hiter from m_hiterList_Remove to the pool, and then
        /// plays the landing effect unless the name is missing, "null", or skipping is on.
        /// </summary>
        public override bool UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo, CUnit m_target, Vector3 m_targetPos, int nIndex)
        {
            base.UseSkill_Projectile_Callback(battleSkillInfo, m_target, m_targetPos, nIndex);

            string sEffectStr = battleSkillInfo._modeName;
            STarget _sTarget = (STarget)battleSkillInfo._sTarget;

            if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(m_target, m_targetPos, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
            }

            if (m_hiterList_Remove != null && m_hiterList_Remove.Count > 0)
            { 
                Hiter _hiter = m_hiterList_Remove[0];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref _hiter);
                m_hiterList_Remove.Remove(_hiter);
            }

            bool iSkip = GetAttributeManager().GetSkip();
            if (sEffectStr == null || sEffectStr.Equals("null") || iSkip) { return true; }
            PlaySkill_TakeHand_Course(m_target, m_targetPos, _sTarget, sEffectStr, battleSkillInfo , 0f);
            return true;
        }

        /// <summary>
        /// Takes a pooled effect by name and places it by target kind. Other puts it beside this
        /// unit at targetPositon, and Target with a live unit puts it under the target's parent.
        /// Anything else attaches it at the origin of this unit's "Bip" child. The effect goes back
        /// to the pool after the entry's _sustainTime.
        /// </summary>
        private void PlaySkill_TakeHand_Course(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            ModeEffect _effect = BattlePrefabManager.Instance.GetModeEffectToOutScreen(nameStr);
            if (_effect != null)
            {
                GameObject _obj = _effect.gameObject;
                if (_target == STarget.Other)
                {
                    _obj.transform.parent = transform.parent;
                    _obj.transform.position = targetPositon;
                }
                else if (_target == STarget.Target && unit != null)
                {
                    Vector3 _pos = unit.transform.position;
                    _obj.transform.parent = unit.gameObject.transform.parent;
                    _obj.transform.localPosition = _pos;
                }
                else
                {
                    // Needs a direct child named "Bip" on this unit; Find returns null otherwise
                    // and the .transform access throws.
                    _obj.transform.parent = transform.Find("Bip").transform;
                    _obj.transform.localPosition = Vector3.zero;
                }

                _effect.PlayEffect();
                float sustainTime = battleSkillInfo._sustainTime;
                StartCoroutine(ReturnSkill_IE(_obj, nameStr , sustainTime));
            }
        }

        /// <summary>
        /// Converts the wait into a count of fixed steps through Yielders, waits that many
        /// FixedUpdate yields, then returns the object under the same name it was taken with. The
        /// other delayed coroutines in this class wait the same way.
        /// </summary>
        private IEnumerator ReturnSkill_IE(GameObject obj, string nameStr,float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            // 回收路径
            BattlePrefabManager.Instance.ReturnBattleObjectToPool(nameStr, obj);
        }

        public override void PlayHit()
        {
            base.PlayHit();
        }

        /// <summary>
        /// Requests to stop an action are ignored while paused.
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
        /// Death is not processed while paused. After the base handling, the AI roaming radius is
        /// set to 1.
        /// </summary>
        public override void UnitDead()
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            base.UnitDead();

            SetRovAIRadius(1);
        }
        
        /// <summary>
        /// Left empty so virtual calls do nothing; UpdateExt reaches the base version explicitly.
        /// </summary>
        public override void UpdateFightInfo()
        { }

        //-----------被动效果------------//
        //---------更新被动技能计数,比如吸血
        public override bool Update_Unit_Skill_Passiveness()
        {
            // Returns false when there are no countdown passives; otherwise it updates every
            // result in every countdown group and returns true.
            if (GetPassivenessManager().IsPassivitySkillCountDownExist() == false)
            {
                return false;
            }

            foreach (var itr in GetPassivenessManager().GetPassivitySkillCountDownDic())
            {
                Dictionary<ulong, PassiveResults> pslv = itr.Value;

                foreach (var itrList in pslv)
                {
                    Update_Unit_Skill_PassivenessDetail(itrList.Value);
                }
            }

            return true;
        }

        /// <summary>
        /// Only Result_Recover_HP does work. While enabled, it adds up elapsed time and heals once
        /// each interval by _value plus a share of max HP. For example, max HP 2000, _value 50 and
        /// _percent 0.05 give 2000 × 0.05 × 100 / 100 = 100, so the heal is 150.
        /// </summary>
        public bool Update_Unit_Skill_PassivenessDetail(PassiveResults info)
        {
            switch ((PassiveResultsType)info._prType)
            {
                case PassiveResultsType.Nothing:
                    break;
                case PassiveResultsType.Result_Recover_HP:
                    if (info._enable == false)
                        break;
                    info._curTime += Time.deltaTime;
                    if (info._curTime >= info._intervalTime)
                    {
                        // The timer restarts from zero rather than subtracting the interval, so
                        // the time past the interval is dropped.
                        info._curTime = 0f;
                        int maxhp = (int)GetAttributeManager().GetMaxHp();
                        int value = info._value;
                        value += (int)((maxhp * info._percent * 100) / 100);
                        // The heal is applied as Real harm type with this unit as the source.
                        GetAttributeManager().UpdateHp(0, 0, 0, ref value, maxhp, Harm_Type.Real, this);
                    }
                    break;
                case PassiveResultsType.Result_Recover_MP:
                    break;
                default:
                    break;
            }

            return true;
        }
        //-------------死亡-----------//

        public override bool UnitIsDead()
        {
            // Only forwards to CUnit; other checks here call this override.
            bool iB = base.UnitIsDead();

            return iB;
        }
        
        //---------搜寻开放区域
        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {
            // The query uses only x and z, so the search is a horizontal circle; it fills the
            // dictionary the caller passes in.
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(transform.position.x, transform.position.z, radius, ref _dictObj);
        }

        /// <summary>
        /// Ends a skill's animation phase. After the delay, it returns the unit to idle only if it
        /// is alive, still marked as casting and the fight is on. It clears the casting flag in
        /// every case.
        /// </summary>
        private IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay, int sid)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            if (UnitIsDead() == false && iActionSkilling && m_battleManager.GetBattlefieldLodgic().OverFight == false)
            {
                GetStatusManager().PlayFightIdle(true);
            }

            iActionSkilling = false;
        }
        
        /// <summary>
        /// 独立 判断 效果
        /// </summary>
        /// <param name="battleSkillInfo"></param>
        /// <param name="unit"></param>
        /// <param name="targetPositon"></param>
        /// <param name="delay"></param>
        /// <param name="nIndex"></param>
        /// <param name="iPlayEffect"></param>
        /// <returns></returns>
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

            // A caster that dies mid-cast also clears the casting flag and the skill timer, so
            // nothing is left waiting on it.
            if (UnitIsDead())
            {
                iContinue = false;
                iActionSkilling = false;
                _skillTime = 0f;
            }
            if (iContinue == true)
            {
                switch (_trajectory)
                {
                    case Trajectory.Common:
                        StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex));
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
        /// After the delay, it applies the entry through Skill_Logic_IE. It skips whenever unit is
        /// null, area scopes included, and needs the skill logic to exist.
        /// </summary>
        private IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            if (unit != null)
            {
                if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
                }
            }
        }

        public override void UpdateSenderStatus(CUnit victim)
        {
        }

        /// <summary>
        /// After the delay, it summons at this unit's position with the sender as both source and
        /// target, then clears iResurgence.
        /// </summary>
        private IEnumerator Resurgence( PassiveResults results, CUnit sender, string script, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            //导致他死亡的单位 就是目标单位
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.SummonFunction_Unit(sender, sender, results._uidExtData, gameObject.transform.position, script, 0);
            iResurgence = false;
        }

        /// <summary>
        /// After the delay, it applies a skill entry centred on the victim's current position.
        /// </summary>
        private IEnumerator UnitDeadSkill(CUnit victim, BattleSkillInfo battleSkillInfo, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(victim, victim.transform.position, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop, 0);
            }
        }

        /// <summary>
        /// Sets iResurgence to the given value once the delay has passed.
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
        /// Scans every passive skill for a result of the requested type. The break leaves only the
        /// inner loop, so the last skill with a match wins, using its first matching result. When
        /// nothing matches it returns 0 and leaves function_rid unchanged. Each match also sets
        /// m_PSkillCD and zeroes m_PSkillCurCD.
        /// </summary>
        public int JudgeStructDownFunction(ref int function_rid, PassiveResultsType nPassiveResultsType)
        {
            int function_affix = 0;

            if (GetPassivenessManager().IsPassivityExist() == false)
            {
                return 0;
            }

            foreach (var itr in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas skillInfo = itr.Value;

                if (skillInfo._passiveResultsList != null && skillInfo._passiveResultsList.Count > 0)
                {
                    for (int j = 0; j < skillInfo._passiveResultsList.Count; j++)
                    {
                        PassiveResults result = skillInfo._passiveResultsList[j];
                        if(result._prType == (int)nPassiveResultsType)
                        { 
                            function_affix = skillInfo._psid;
                            function_rid = result._rid;

                            m_PSkillCD = result._pskillCD;
                            m_PSkillCurCD = 0f;
                            
                            break;
                        }
                    }
                }
            }

            return function_affix;
        }

        private void DetectionRoundObject(Camp nCamp, float radius, ref Dictionary<uint, CUnit> nDictObj)
        {
            // The dictionary is cleared first, so the caller gets only the objects found in this
            // search.
            nDictObj.Clear();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(transform.position, 0, radius, ref nDictObj, gameObject, 0);
        }

        /// <summary>
        /// Animation event handler. intParameter gives the skill id, and ids of zero or less are
        /// ignored. When the id is not in the skills map, stringParameter is parsed as an
        /// alternative key, and if that fails the addition skill is used. Shake happens only when
        /// the value is at least 1 and the leader value is at least 1, and the original sid is
        /// passed on.
        /// </summary>
        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            int sid = (int)nAnimationEvent.intParameter;
            if (sid <= 0)
            {
                return;
            }
            string setSid = nAnimationEvent.stringParameter;

            int key = sid;
            bool _normal = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
            {
                _normal = true;
            }
            int setKey;
            if (_normal == false && int.TryParse(setSid, out setKey) && GetInitiativenessManager().GetSkillsMap().ContainsKey(setKey))
            {
                _normal = true;
                key = setKey;
            }

            float _shakeValue = _normal ? GetInitiativenessManager().GetSkillsMap()[key]._shake : GetInitiativenessManager().GetCommonSkill_Addition()._shake;
            float _delay = _normal ? GetInitiativenessManager().GetSkillsMap()[key]._delay_shakeTime : GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime;
            if (_shakeValue >= 1 && GetAttributeManager().GetLeader() >= 1)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(_shakeValue, this, sid);
            }
        }

        /// <summary>
        /// Animation event handler that shows a skill name using the matching map entry, or the
        /// addition skill, at the height given by floatParameter.
        /// </summary>
        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            int sid = (int)nAnimationEvent.intParameter;
            if (sid <= 0)
            {
                return;
            }

            bool _normal = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
            {
                _normal = true;
            }

            string nameStr = nAnimationEvent.stringParameter;
            float height = (float)nAnimationEvent.floatParameter;

            SetSkillName(_normal ? GetInitiativenessManager().GetSkillsMap()[sid] : GetInitiativenessManager().GetCommonSkill_Addition(), height);
        }

        /// <summary>
        /// All queued Hiters count down together, clamped at zero, but only the head is handled
        /// each step. The head's first visit plays the attack animation for normal, unbroken hits;
        /// a later visit with zero delay resolves it, returns it to the pool and dequeues it. A 0.4
        /// s delay at 0.02 s steps resolves about 20 steps after the animation.
        /// </summary>
        private void Attack_IE_Update()
        {
            if (m_hiterList == null || m_hiterList.Count <= 0 || UnitIsDead())
            {
                return;
            }

            for (int i = 0; i < m_hiterList.Count; i++)
            {
                Hiter _hiter = m_hiterList[i];
                _hiter._delayTime -= Time.deltaTime;
                _hiter._delayTime = _hiter._delayTime > 0 ? _hiter._delayTime : 0;
            }

            Hiter _hiterStart = m_hiterList[0];
            if (_hiterStart._delayTime <= 0f)
            {
                //播放动作        
                if (_hiterStart.iAction == true)
                {
                    if (_hiterStart._iBreakin == false)
                    {
                        if (_hiterStart._additionID < 0)
                        { m_curHitSkillInfo = _hiterStart._battleSkillInfo; AttackCallBack_IE(ref _hiterStart._hiter, _hiterStart._hiter.gameObject.transform.position); }
                        else
                        {
                            int _sid = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                            // Addition hits are cast through UseSkill_Unit with the addition skill
                            // id and end the common-attack timeout at once.
                            UseSkill_Unit(_sid, _hiterStart._hiter, _hiterStart._additionID, true);
                            m_iAttack = false;
                            m_countDowm_Atk = 0f;
                        }
                    }
                    else
                    { 
                        // A broken hit deals no damage; it only ends the timeout before being
                        // dequeued.
                        m_iAttack = false;
                        m_countDowm_Atk = 0f;
                    }
                    //移除
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref _hiterStart);
                    m_hiterList.Remove(_hiterStart);
                }
                else
                {
                    // Marking iAction here means the next step with zero delay resolves the hit
                    // instead of animating again.
                    _hiterStart.iAction = true;
                    if(_hiterStart._additionID < 0 && _hiterStart._iBreakin == false)
                    PlayAttackRandom(_hiterStart._hiter, true, _hiterStart._additionID, "Attack", "Attack_1");
                }
            }
            else
            {
                if (_hiterStart.iAction == false)
                {
                    _hiterStart.iAction = true;
                    if (_hiterStart._additionID < 0 && _hiterStart._iBreakin == false)
                    PlayAttackRandom(_hiterStart._hiter, true, _hiterStart._additionID, "Attack", "Attack_1");
                }
            }
        }
        
        /// <summary>
        /// Plays action_1 when the roll is 0 or the leader value is 0; otherwise it plays action_2.
        /// </summary>
        public void PlayAttackRandom(CUnit unit, bool iCase, int nSelect, string action_1, string action_2)
        {
            int index = Util.Random(0, 2);
            if (index == 0 || GetAttributeManager().GetLeader() == 0)
            { base.PlayAttack(unit, iCase, nSelect, action_1); }
            else
            {  base.PlayAttack(unit, iCase, nSelect, action_2); }
        }

        /// <summary>
        /// Accumulates seconds and compares them in milliseconds with the common-attack cooldown,
        /// so a cooldown of 1200 expires after 1.2 s. On expiry it clears both attack flags and the
        /// casting flag and returns the unit to idle.
        /// </summary>
        public void Common_Attack_Callback()
        {
            if (m_iAttack)
            {
                m_countDowm_Atk += Time.deltaTime;
                int _cd = GetInitiativenessManager().GetCommonAtkCD();
                if (m_countDowm_Atk*1000 >= _cd)
                {
                    m_iAttack = false;
                    m_countDowm_Atk = 0f;
                    iActionSkilling = false;
                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, gameObject);
                }
            }
        }

        /// <summary>
        /// Ignored while paused or when the interruption is not compelled. Only the Hiter with the
        /// latest issued id is marked as broken; older queued hits still land. The marked Hiter
        /// stays queued until Attack_IE_Update drops it without damage.
        /// </summary>
        public override void BreakInCommonAttack(string message, bool isCompel)
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            if (isCompel == false)//不能被打断 直接返回
            {
                return;
            }

            if (UnitIsDead() == false && m_battleManager.GetBattlefieldLodgic().OverFight == false)
            {
                GetStatusManager().PlayFightIdle(true);
            }
            if (m_hiterList == null || m_hiterList.Count <= 0)
            {
                return;
            }

            int _hID = (int)GetInitiativenessManager().GetHiterID();

            for (int i = 0; i < m_hiterList.Count; i++)
            {
                if (_hID == m_hiterList[i]._hiterID)
                {                    
                    m_hiterList[i]._iBreakin = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Ignored while paused or when not compelled. It stops every kept skill coroutine, returns
        /// the unit to idle, and clears the casting flag, the skill timer and the current skill id.
        /// </summary>
        public override void BreakInSkill(string message, bool isCompel)
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            if (isCompel == false)//不能被打断 直接返回
            {
                return;
            }

            if (m_skillHiteList != null && m_skillHiteList.Count > 0)
            {
                for (int i = 0; i < m_skillHiteList.Count; i++)
                {
                    Coroutine it = m_skillHiteList[i];
                    StopCoroutine(it);
                }
                m_skillHiteList.Clear();
            }
            if (UnitIsDead() == false && m_battleManager.GetBattlefieldLodgic().OverFight == false)
            {
                GetStatusManager().PlayFightIdle(true);
            }
            iActionSkilling = false;
            _skillTime = 0f;
            GetInitiativenessManager().SetSkillIDCur(0);
        }

        private void UpdateSkillCD()
        {
            // Advances the cooldowns through the initiativeness manager every fixed step.
            GetInitiativenessManager().UpdateSkillCD();
        }

        /// <summary>
        /// After the base callback, for a skill in the map, it fires the extra entries typed
        /// Result_Skill_ATK at nUnit. Entry j fires after j × interval, with j restarting for each
        /// outer entry, and the last flag is true only for j == 0. These coroutines are not kept,
        /// so BreakInSkill cannot stop them.
        /// </summary>
        public override void UpdateAttributeCallback(CUnit nUnit, int _sid)
        {
            base.UpdateAttributeCallback(nUnit, _sid);

            //融入技能伤害后 技能：命中叠加属性 重写看看效果
            if (UnitIsDead() == false && GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid) && 
                GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0)
            {
                var interval = GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
                for (int i = 0; i < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo battleSkillInfo = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[i];

                    if (battleSkillInfo._uidExtData != null && battleSkillInfo._uidExtData.Count > 0)
                    {
                        for (int j = 0; j < battleSkillInfo._uidExtData.Count; j++)
                        {
                            BattleSkillInfo _sInfoEx = battleSkillInfo._uidExtData[j];

                            if (_sInfoEx._uidExtType == (int)PassiveResultsType.Result_Skill_ATK)
                            {
                                StartCoroutine(UseSkill__Base_IE(_sInfoEx, nUnit, nUnit.transform.position, j * interval, j, j == 0));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same extra-entry scheduling as UpdateAttributeCallback, but for
        /// Result_ShieldDestroyCallBack entries, aimed at this unit itself. A null attribute
        /// returns after the base call.
        /// </summary>
        public override void ShieldDestoryCallbakc(BattleFightInfo_Attribute attribute)
        {
            base.ShieldDestoryCallbakc(attribute);
            if (attribute == null)
            {
                return;
            }

            var _sid = attribute._sid;
            CUnit nUnit = this;

            if (UnitIsDead() == false && attribute != null && GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid) &&
                GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0)
            {
                var interval = GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
                for (int i = 0; i < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo battleSkillInfo = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[i];

                    if (battleSkillInfo._uidExtData != null && battleSkillInfo._uidExtData.Count > 0)
                    {
                        for (int j = 0; j < battleSkillInfo._uidExtData.Count; j++)
                        {
                            BattleSkillInfo _sInfoEx = battleSkillInfo._uidExtData[j];

                            if (_sInfoEx._uidExtType == (int)PassiveResultsType.Result_ShieldDestroyCallBack)
                            {
                                StartCoroutine(UseSkill__Base_IE(_sInfoEx, nUnit, nUnit.transform.position, j * interval, j, j == 0));
                            }
                        }
                    }
                } 
            }
        }

        /// <summary>
        /// Pulses aura skills once per second while an aura passive was found at init, troops exist
        /// and the unit is alive. Each Result_AuraSkill entry is applied around this unit's
        /// position. The timer resets before the passive lookup, so a missing passive only skips
        /// that pulse.
        /// </summary>
        public void UpdateAuraSkill()
        {
            if (m_AuraSkillFunction == 0 || m_AuraSkillFunction_rid == 0 || m_battleManager == null || m_battleManager.TroopObjDic == null 
                || m_battleManager.TroopObjDic.Count <= 0 || UnitIsDead())
            {
                return;
            }

            m_AuraUpdateTime -= Time.deltaTime;
            if (m_AuraUpdateTime <= 0)
            {
                m_AuraUpdateTime = 1f;
                CUnit unit = this;
                BattleSkillInfo battleSkillInfo = null;
                BattleSequenceSkillInfo_Pas passivityBase = GetPassivenessManager().PassivityContainsKey(m_AuraSkillFunction);
                if (passivityBase == null)
                {
                    return;
                }
                
                for (int i = 0; i < passivityBase._passiveResultsList.Count; i++)
                {
                    PassiveResults it = passivityBase._passiveResultsList[i];
                    if (it._prType == (int)PassiveResultsType.Result_AuraSkill)
                    {
                        battleSkillInfo = it._uidExtData;
                        if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
                        {
                            m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(this, transform.position, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop, 0);
                        }
                    }
                }
            }
        }
    }
}
