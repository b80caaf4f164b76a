/*
 * Runs one combat unit through a battle, and only acts while the battle is ready, started and not
 * over. Each fixed step it counts down queued common-attack hits, closes the common-attack window
 * after its cooldown, and ticks skill cooldowns. PlayAttack queues one pooled Hiter per entry of
 * the common skill, and Attack_IE_Update resolves only the head of that queue: it first starts the
 * animation, then, once the delay runs out, it applies damage or hands off to the addition skill.
 * UseSkill_Unit checks enablement, forced-cast rules and cooldown, then starts tracked coroutines
 * that wait whole fixed steps before passing each skill entry to the battlefield's skill logic.
 * iActionSkilling marks a skill action in progress; the end-of-action coroutine, the common-attack
 * window or an interrupt clears it.
 */
namespace LuaFramework {
    using UnityEngine;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System;

    public partial class CBehemoth : CUnit {

        /// <summary>
        /// Only forwards the id to CUnit; all per-battle collections and flags are created in
        /// Awake, not here.
        /// </summary>
        public CBehemoth(uint id)
            : base(id)
        {
            
        }

        public override void Awake()
        {
            base.Awake();   

            // These two dictionaries are reused as scratch output for target collection by the
            // skill logic, so each attack use clears them instead of allocating new ones.
            _dictObj = new Dictionary<uint, CUnit>();
            _dictTroop = new Dictionary<uint, CTroop>();

            iActionSkilling = false;
            _skillTime = 0.0f;

            m_countDowm_Atk = 0;
            m_iAttack = false;

            // m_hiterList is a first-in, first-out queue of pending common-attack hits;
            // m_skillHiteList holds the handles of the current skill's coroutines so an interrupt
            // or a forced recast can stop them.
            m_hiterList = new List<Hiter>();
            m_skillHiteList = new List<Coroutine>();

            // 0 means no troop-death passive; init replaces it with the passive skill id found in
            // the passive tree, and the paired rid picks the matching result entry.
            m_TroopDeadFunction = 0;
            m_TroopDeadFunction_rid = 0;
        }

        /// <summary>
        /// Clears the collections Awake created, so Awake must have run before init calls this or
        /// the Clear calls fail on null lists.
        /// </summary>
        void ReSetData()
        {
            m_hiterList.Clear();
            m_skillHiteList.Clear();
            _dictObj.Clear();
            _dictTroop.Clear();

            iActionSkilling = false;
            _skillTime = 0.0f;
            m_countDowm_Atk = 0;
            m_iAttack = false;
            m_TroopDeadFunction = 0;
            m_TroopDeadFunction_rid = 0;
        }

        public override void OnDestroy()
        {
            
        }
   
        /// <summary>
        /// Resets the per-action flags and queues again, but unlike ReSetData it keeps the scratch
        /// dictionaries and the troop-death passive ids.
        /// </summary>
        public override void Start() 
        {
            base.Start();

            iActionSkilling = false;
            _skillTime = 0.0f;
            m_countDowm_Atk = 0;
            m_iAttack = false;

            m_hiterList.Clear();
            m_skillHiteList.Clear();
        }

        /// <summary>
        /// The pause check comes first, then the battle phase check, so base fight info updates
        /// only during an unpaused, active fight.
        /// </summary>
        public override void UpdateExt()
        {
            if (GetAttributeManager().GetPause())
            {                
                return;
            }

            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                return;
            }
            base.UpdateFightInfoExt();
            // base.UpdateFightInfo calls CUnit's version, not the empty override further down in
            // this class.
            base.UpdateFightInfo();
            base.UpdateExt();
        }

        public override void TakeBackHand()
        {
            
        }

        /// <summary>
        /// Uses the same pause and battle phase gating as UpdateExt, so hit delays, the attack
        /// window and cooldowns all freeze while paused or outside the fight.
        /// </summary>
        public override void FixedUpdate()
        {
            if (GetAttributeManager().GetPause())
            {               
                return;
            }
         

            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                return;
            }
           
            base.FixedUpdate();

            // Counts _skillTime down by the frame delta and snaps it to zero once it is at or
            // below 1e-6; for example 0.01 minus a 0.02 delta gives -0.01 for one step, then 0 on
            // the next.
            _skillTime = _skillTime > 0.000001f ? _skillTime - Time.deltaTime : 0.0f;
            GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);

            // Order matters: queued hits resolve before the common-attack window is checked, so a
            // hit landing this step still sees the window as open.
            Attack_IE_Update();
            Common_Attack_Callback();
            UpdateSkillCD();

        }

        /// <summary>
        /// base.init runs first, then ReSetData clears any state left from an earlier battle before
        /// the skill trees are rebuilt for the new UnitInfo.
        /// </summary>
        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
        {
            base.init(tid, id, name, mid, script, gameMgr, info);

            ReSetData();
            //Init
            m_battleManager = gameMgr;

            // Every tree is built with the leader flag, and uninit later passes the same flag when
            // tearing them down.
            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());

            GetInitiativenessManager().InitProfessionalSkill(info, GetAttributeManager().GetLeader());

            //加载战斗特效资源
            for (int i = 0; i < 40; i ++)
            {
                // Loads 40 consecutive effect resource ids from the fixed base;
                // UseSkill_Unit_Morale picks its sids from this same range, and uninit unloads the
                // same 40 ids.
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp(), null);
            }

            // The AI is created after the skill trees exist; the troop-death passive lookup that
            // follows fills m_TroopDeadFunction and m_TroopDeadFunction_rid.
            AI = HeroAIFactory.Inst.CreateAI(this,script);

            // 同族死亡  
            m_TroopDeadFunction = JudgeStructDownFunction(ref m_TroopDeadFunction_rid, PassiveResultsType.Result_Troop_Dead);

        }

        /// <summary>
        /// Reverses init: it zeroes the attack charge first, then tears down the common, active and
        /// passive trees.
        /// </summary>
        public override void uninit()
        {
            //释放技能准备计数
            GetInitiativenessManager().SetAtkCurTime(0.0f);

            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());

            //卸载战斗特效资源
            for (int i = 0; i < 40; i++)
            {
                // The same 40-id loop as init, with false in place of true, so it releases what
                // init loaded.
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, false, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp(), null);
            }
        }

        public override void SetPause(bool iPause)
        {
            base.SetPause(iPause);
        }

        /// <summary>
        /// Applies every entry of the common skill at the hit target's position. Self and Self_Move
        /// entries go through HarmFunction; other scopes go through Skill_Logic_IE with freshly
        /// cleared scratch dictionaries. Unlike the CUnit overload further down, this one does not
        /// filter by m_curHitSkillInfo.
        /// </summary>
        void AttackCallBack_IE(ref Hiter nHiter)
        {
            //释放技能判定
            if (!GetInitiativenessManager().IsInitiativenessExist())
            {
                return;
            }

            List<BattleSkillInfo> skills = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for (int i = 0; i < skills.Count; i++)
            {
                //原地sid，原地群体伤害技能
                if (skills[i]._scope == (int)ScopeType.Self || skills[i]._scope == (int)ScopeType.Self_Move)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction
                        (this, ref nHiter._hiter, skills[i], true, nHiter._hiter.gameObject.transform.position);
                }
                else
                {
                    _dictObj.Clear();
                    _dictTroop.Clear();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nHiter._hiter,
                        nHiter._hiter.gameObject.transform.position, true, skills[i], this, ref _dictObj, ref _dictTroop);
                }
            }
        }

        /// <summary>
        /// Guards run in order: pause, dead, unmovable, already casting, then iCase; any failure
        /// returns false before the charge timer is touched.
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

            if (!iCase)
            {
                return false;
            }

            // The charge timer and current skill id are reset even when unit is null, and that
            // case still returns true without queuing any hit.
            GetInitiativenessManager().SetAtkCurTime(0.0f);
            GetInitiativenessManager().SetSkillIDCur(0);

            if (unit != null)
            {
                // Opens the common-attack window that Common_Attack_Callback closes once the
                // common attack cooldown has passed.
                m_countDowm_Atk = 0;
                m_iAttack = true;

                float actionSpeed = GetAttributeManager().GetActionSpeed();
                float _delay_logic = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                // The logic delay shrinks as action speed grows; for example a 0.6 s delay at
                // speed 1.5 becomes 0.4 s.
                _delay_logic = _delay_logic / actionSpeed;

                List<BattleSkillInfo> skills = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                for (int i = 0; i < skills.Count; i++)
                {
                    BattleSkillInfo skill = skills[i];

                    // Queues one pooled hiter per common-skill entry, all aimed at the same unit.
                    // The hiter id is bumped each time, so after the loop the manager's hiter id
                    // equals the last queued hit's id, which BreakInCommonAttack relies on.
                    Hiter nHiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                    nHiter._hiter = unit;
                    nHiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                    nHiter._additionID = nSelect;
                    GetInitiativenessManager().UpdateHiterID(1);
                    nHiter._hiterID = GetInitiativenessManager().GetHiterID();

                    nHiter._iBreakin = false;
                    nHiter.iAction = false;
                    // A negative nSelect is a plain attack that waits the scaled delay; zero or
                    // above marks an addition-skill hand-off that has no delay.
                    nHiter._delayTime = nSelect < 0 ? _delay_logic : 0;

                    nHiter._battleSkillInfo = skill;
                    m_hiterList.Add(nHiter);

                }
            }

            return true;
        }

        /// <summary>
        /// Turns the delay into a count of fixed steps and waits them, then returns to fight idle
        /// only if the unit is still alive, still casting and the fight is not over. The flag is
        /// cleared either way.
        /// </summary>
        IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay,int sid)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle();
            }

            iActionSkilling = false;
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
            return  GetInitiativenessManager().Get_Unit_CD_Time_Cur(sid);
        }

        /// <summary>
        /// Maps a signed value to a sid offset from the fixed base. A positive v gives base+v; a
        /// negative v gives base+nCount+|v| (value -2 with nCount 10 gives base+12); zero gives
        /// base. The cast always targets this unit rather than nUnit, and the method always returns
        /// true.
        /// </summary>
        public override bool UseSkill_Unit_Morale(CUnit nUnit, int value, int nCount)
        {
            if (value > 0)
            {
                UseSkill_Unit_Morale(50020000 + value, this);
            }
            else if (value <0)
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
        /// Looks the sid up in the global sequence table, not in this unit's skill map; an unknown
        /// sid returns false.
        /// </summary>
        public override bool UseSkill_Unit_Morale(int _sid,CUnit nUnit)
        {
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
            {
                return false;
            }

            SkillsType utype                        = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
            int cd                                  = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int cdtype                              = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
            float intervalTime                      = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
            List<BattleSkillInfo> battleSkillInfos  = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
            float _delay_logic                      = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int sEffectTime                         = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
            List<float> _intervalTimeList           = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;

            // The target position is captured once at cast time, so later entries land where the
            // unit stood then, even if it moves.
            Vector3 position                        = nUnit.transform.position;
            
            // Only Initiative skills schedule anything; other types return true and do nothing.
            if (utype == SkillsType.Initiative)
            {
                for (int i = 0; i < battleSkillInfos.Count; i++)
                {
                    BattleSkillInfo battleSkillInfo = battleSkillInfos[i];
                    // Each entry's delay comes from _intervalTimeList when that list covers every
                    // entry, and from i * intervalTime otherwise. With interval 0.2 and logic
                    // delay 0.1, entry 2 fires at 0.5 s. Entries with an index up to sEffectTime
                    // play their effect. These coroutines are not added to m_skillHiteList, so
                    // BreakInSkill does not stop them.
                    if (_intervalTimeList != null && _intervalTimeList.Count > 0 && battleSkillInfos.Count <= _intervalTimeList.Count)
                    {
                        StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, position, _intervalTimeList[i] + _delay_logic, i, i <= sEffectTime));
                    }
                    else
                    {
                        StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, position, i * intervalTime + _delay_logic, i, i <= sEffectTime));
                    }
                }
            }           
            return true;
        }
        
        public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null)
        {
            if (GetAttributeManager().GetPause())
            {
                return false;
            }

            // When the sid is in the unit's own skill map, that entry supplies every field below;
            // otherwise all fields come from the common addition skill, whatever _sid is.
            bool iAddition = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iAddition = true;
            }

            if (iAddition)
            {
                // A skill that is present but disabled is refused before any state changes.
                if (!GetInitiativenessManager().GetSkillsMap()[_sid]._enable)
                {
                    Debug.Log("Skill is Disenable<------------------------");
                    return false;
                }
            }

            //是否是强力技能             
            if (Unmovable())
            {
                // While the unit is unmovable, and in the same way while another skill is playing,
                // only sids that ForceConjure accepts get through.
                if (!GetInitiativenessManager().ForceConjure(_sid))
                {                   
                    return false;
                }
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

            // Struck-down counts are cleared for every call that passes the guards, even when the
            // cooldown check below then blocks the cast.
            GetAttributeManager().ClearAllSkillStruckDownCount();

            
            SkillsType utype                        = (SkillsType)(iAddition ? GetInitiativenessManager().GetSkillsMap()[_sid]._utype : GetInitiativenessManager().GetCommonSkill_Addition()._utype);
            int cd                                  = iAddition ? GetInitiativenessManager().GetSkillsMap()[_sid]._cd : GetInitiativenessManager().GetCommonSkill_Addition()._cd;
            int cdtype                              = iAddition ? GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype : GetInitiativenessManager().GetCommonSkill_Addition()._cdtype;
                   // A CommonCD skill is keyed in the cooldown map by its own sid; any other
                   // cdtype is used as a shared key as it stands.
                   cdtype                           = cdtype == (int)SkillsCDType.CommonCD ? _sid : cdtype;
            string actionName                       = iAddition ? GetInitiativenessManager().GetSkillsMap()[_sid]._actionName : GetInitiativenessManager().GetCommonSkill_Addition()._actionName;
            float intervalTime                      = iAddition ? GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime : GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime;
            List<BattleSkillInfo> battleSkillInfos  = iAddition ? GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec : GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec;
            float _delay_logic                      = iAddition ? GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic : GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic;
            float action_time_1                     = iAddition ? GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1 : GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1;
            float action_time_2                     = iAddition ? GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2 : GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2;
            float action_time_3                     = iAddition ? GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3 : GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3;
            int sEffectTime                         = iAddition ? GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime : GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime;
            string immuneBufInfo                    = iAddition ? GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo : GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo;
            int immuneBufInfoAction                 = iAddition ? GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction : GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction;
            List<float> _intervalTimeList           = iAddition ? GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList : GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList;
            int moveType                            = iAddition ? GetInitiativenessManager().GetSkillsMap()[_sid]._moveType : GetInitiativenessManager().GetCommonSkill_Addition()._moveType;

            #region CD 
            // When the cooldown key is unknown and not 0, nothing is cast and the method still
            // returns true.
            if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(cdtype) || cdtype == 0)
            {
                bool hasCD          = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(cdtype);
                CDStruct  info      = null;

                if (hasCD)
                {
                    info = GetInitiativenessManager().GetSkillsCDMap()[cdtype];
                }

                // Because && binds tighter than ||, this reads (info exists and curTime <= 0) or
                // cdtype == 0, so cdtype 0 skips the cooldown check entirely.
                if (info != null && info.curTime <= 0 || cdtype == 0)
                {
                    // A cast forced over a skill still playing stops that skill's coroutines first,
                    // so its end callback cannot clear iActionSkilling mid-cast.
                    if (iActionSkilling)
                    {
                        for (int c = 0; c < m_skillHiteList.Count; c++)
                        {
                            StopCoroutine(m_skillHiteList[c]);
                        }
                    }
                    // The handles are dropped even when nothing was playing, so m_skillHiteList
                    // afterwards tracks only this cast's coroutines.
                    m_skillHiteList.Clear();

                    float actionSpeed = 0;
                    // Only addition skills scale their timings by action speed; for example an
                    // action_time_1 of 1.2 at speed 2 becomes 0.6. Other types use the table
                    // values unchanged.
                    if (utype == SkillsType.Initiative_Addition)
                    {
                        actionSpeed = GetAttributeManager().GetActionSpeed();

                        action_time_1 = action_time_1 / GetAttributeManager().GetActionSpeed();
                        action_time_2 = action_time_2 / GetAttributeManager().GetActionSpeed();
                        action_time_3 = action_time_3 / GetAttributeManager().GetActionSpeed();
                        _delay_logic = _delay_logic / GetAttributeManager().GetActionSpeed();
                        intervalTime = intervalTime / GetAttributeManager().GetActionSpeed();
                    }

                    #region  immuneBufInfo
                    // The literal text "null" counts as no immunity data, the same as a null
                    // reference.
                    if (immuneBufInfo != null && !immuneBufInfo.Equals("null"))
                    {
                        // Immunity starts at once for action_time_2 when the skill flags it or has
                        // no windup; otherwise a tracked coroutine applies it after action_time_1
                        // so an interrupt can cancel it.
                        if (immuneBufInfoAction == 1 || action_time_1 <= 0.0f)
                        {
                            SetImmuneBuf(immuneBufInfo, true, action_time_2,_sid);
                        }
                        else
                        {
                            Coroutine coroutine = StartCoroutine(SetImmuneBuf(immuneBufInfo, true, action_time_1, _sid, action_time_2));
                            m_skillHiteList.Add(coroutine);
                        }
                    }
                    #endregion

                    #region  通用动作
                    // Set before the action branch. It is cleared right away when iAction is
                    // false, or when there is no action name and moveType is 0 for these three
                    // skill types.
                    iActionSkilling = true;
                    if (iAction)
                    {
                        // The current skill id lets interrupts and callbacks tell which skill owns
                        // the shared common action.
                        GetInitiativenessManager().SetSkillIDCur(_sid); //通用技能共用动作，必须要有标记，来判定打断和回调次数
                        if (actionName != null && !actionName.Equals("null"))
                        {
                            GetStatusManager().ChangeAnimation(actionName, action_time_1);
                            // Only moving types get the end-of-action callback; hold-position,
                            // break-move and flash types keep iActionSkilling set until something
                            // else clears it, such as BreakInSkill or the common-attack window
                            // closing.
                            if (moveType != (int)MoveType.Hold_Position && moveType != (int)MoveType.Break_Move && moveType != (int)MoveType.Hold_Position_Flash)
                            {
                                switch (utype)
                                {
                                    case SkillsType.Initiative:
                                    case SkillsType.Summon_Skill:                            
                                    case SkillsType.forcibly:
                                        {
                                            // The action ends after windup plus action time, both
                                            // already speed-scaled for addition skills.
                                            Coroutine coroutine = StartCoroutine(UseSkill_Unit_Callback_Action(actionName, action_time_1 + action_time_2, _sid));
                                            m_skillHiteList.Add(coroutine);
                                        }
                                        break;
                                }
                            }
                          
                        }
                        else if (moveType == 0 && (utype == SkillsType.Initiative || utype == SkillsType.Summon_Skill || utype == SkillsType.forcibly))
                        {
                            iActionSkilling = false;
                        }
                    }
                    else
                    {
                        iActionSkilling = false;
                    }
                    #endregion                

                    Vector3 position = nUnit.transform.position;
                    // Addition skills start no entry coroutines here.
                    if (utype == SkillsType.Initiative_Addition)
                    {
                    }
                    else
                    {
                        //特效&伤害计算（估算技能时间）
                        float maxTime = battleSkillInfos.Count * intervalTime;
                        // Estimates the skill duration as entries times interval and never
                        // shortens a longer pending estimate; for example 3 entries at 0.25 give
                        // 0.75 s.
                        _skillTime = _skillTime > maxTime ? _skillTime : maxTime;

                        for (int i = 0; i < battleSkillInfos.Count; i++)
                        {
                            BattleSkillInfo battleSkillInfo = battleSkillInfos[i];
                            if (_intervalTimeList != null && _intervalTimeList.Count > 0 && battleSkillInfos.Count <= _intervalTimeList.Count)
                            {
                                Coroutine coroutine = StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, position, _intervalTimeList[i]+ _delay_logic, i, i <= sEffectTime));
                                m_skillHiteList.Add(coroutine);
                            }
                            else
                            {
                                Coroutine coroutine = StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, position, i * intervalTime + _delay_logic, i, i <= sEffectTime));
                                m_skillHiteList.Add(coroutine);
                            }
                        }
                    }
                    var skills = GetInitiativenessManager().GetSkillsMap();
                    // m_iAttack and m_countDowm_Atk are passed by ref, so these condition handlers
                    // may open or reset the common-attack window.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(iAddition, ref skills, _sid, ref m_iAttack, ref m_countDowm_Atk, this);
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(iAddition, ref skills, _sid, this);

                    // Runs only after a cast that passed the cooldown check.
                    GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0.0f, 0.0f);
                }
            }
            #endregion

            return true;
        }

        public override bool SkillEnd_Callback(int skillId)
        {
            return false;
        }

        //发射特效
        public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos)
        {
            return true;
        }

 
        /// <summary>
        /// Returns the unit to fight idle, honouring the skip setting, unless it is dead or the
        /// fight is over; it always returns true.
        /// </summary>
        public override bool Common_Atk_Callback(int id, GameObject target)
        {
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(GetAttributeManager().GetSkip());
            }
            return true;
        }    

        /// <summary>
        /// Scans every passive skill for a result of the given type. The break only leaves the
        /// inner loop, so a later matching skill in dictionary order overwrites earlier ones. With
        /// no match it returns 0 and leaves the rid untouched.
        /// </summary>
        int JudgeStructDownFunction(ref int structDownFunction_rid, PassiveResultsType nPassiveResultsType )
        {
            int sid = 0;
            if (!GetPassivenessManager().IsPassivityExist())
            {
                return 0;
            }

            foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> list in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas info = list.Value;
                if (info._passiveResultsList != null && info._passiveResultsList.Count > 0)
                {
                    for (int i = 0; i < info._passiveResultsList.Count; i++)
                    {
                        PassiveResults result = info._passiveResultsList[i];
                        if (result._prType == (int)nPassiveResultsType)
                        {
                            sid = info._psid;
                            structDownFunction_rid = result._rid;
                            break;
                        }
                    }
                }
            }

            return sid;
        }


        /// <summary>
        /// After the base update every result is marked enabled, so callers always get true.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
        {
            base.Update_Unit_Skill_Passiveness_Status(ref results);

            bool iStatus = false;         
            iStatus = true;
            results._enable = iStatus;

            return iStatus;
        }

        /// <summary>
        /// With operation true, a key is added only if it is absent and the result is enabled, so a
        /// duplicate key returns false. With false, an existing key is removed and Remove's result
        /// is returned. Each change updates the flag table first, then the skill, the passiveness
        /// state and the manager's own flag.
        /// </summary>
        public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, ulong key, PassiveResults result, bool operation, bool isShowEffect)
        {
            //判断是否为被动技能
            if (!GetPassivenessManager().IsPassivenessFlagExist())
            {
                return false;
            }
      
            Update_Unit_Skill_Passiveness_Status(ref result);

            if (operation)
            {
                if (!GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key) && result._enable)
                {                  
                    GetPassivenessManager().GetpassivenessFlagDic().Add(key, result._rid);

                    GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, true);
                    GetPassivenessManager().SetPassiveness(key, result, true);
                    GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, true, isShowEffect);

                    return true;
                }
            }
            else
            {         
                if (GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key))
                {
                    var res = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);

                    GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, false);
                    GetPassivenessManager().SetPassiveness(key, result, false);
                    GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false, isShowEffect);
                    return res;

                }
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
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            base.StopAction(message, isCompel);
           
        }

        public override void UnitDead()
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            base.UnitDead();

        }

        public override void UpdateFightInfo()
        {
            
        }

        /// <summary>
        /// Walks the nested countdown dictionaries with explicit enumerators and passes each
        /// PassiveResults to the detail method. It returns true whenever any countdown exists.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness()
        {
            if (!GetPassivenessManager().IsPassivitySkillCountDownExist())
            {
                return false;
            }

            var dic = GetPassivenessManager().GetPassivitySkillCountDownDic();
            var enumer = dic.GetEnumerator();
            while (enumer.MoveNext())
            {
                var pair = enumer.Current;
                var value = pair.Value;
                var enumer1 = value.GetEnumerator();
                while (enumer1.MoveNext())
                {
                    var pair1 = enumer1.Current;
                    var value1 = pair1.Value;

                    Update_Unit_Skill_PassivenessDetail(value1);


                }
    
            }

            return true;
        }

        /// <summary>
        /// Returns true without reading info.
        /// </summary>
        public bool Update_Unit_Skill_PassivenessDetail(PassiveResults info)
        {
            
            return true;
        }

        public override bool UnitIsDead()
        {
            bool iDeath = base.UnitIsDead();

            return iDeath;
        }

        //召唤物搜索方式
        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {
            // Searches the battle grid on the x/z plane around this unit; the parameter hides the
            // field of the same name, so results go into the caller's dictionary.
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(transform.position.x, transform.position.z, radius, ref _dictObj, 0);
        }

        
        /// <summary>
        /// Waits whole fixed steps, then drops the entry when a Single or MultipleSingle scope has
        /// no target. When the caster has died, it also clears the casting flag and _skillTime.
        /// Only the Common trajectory does any work here; the hit lands a further take-hand plus
        /// hit-hand delay later.
        /// </summary>
        IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay,int nIndex, bool iPlayEffect)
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
            //需要绑定的目标为空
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
                            //伤害计算从技能发出即开始结算,特效从出现即开始，根据逻辑分帧个别延时
                            StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex));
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
        /// Re-checks after the wait that the target still lives and that skill logic exists, so a
        /// target that died in the meantime takes no hit.
        /// </summary>
        IEnumerator Logic_IE(CUnit unit,Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            if (unit != null && !unit.UnitIsDead() && m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
            }
        }

        void DetectionRoundObject(Camp nCamp, float radius, ref Dictionary<uint, CUnit> nDictObj)
        {
            // Clears the caller's dictionary first, so it holds only this search's results.
            nDictObj.Clear();

            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(transform.position, 0, radius, ref nDictObj, gameObject, 0, 0, CollectionAnchors.Front);
        }

        /// <summary>
        /// An animation event where intParameter is the sid; values of 0 or less are ignored. When
        /// that sid is not in the skill map, stringParameter is tried as a sid; when neither
        /// matches, the common addition skill supplies the shake. A shake happens only for strength
        /// 1 or more on a leader.
        /// </summary>
        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            int animationTime = nAnimationEvent.intParameter;
            if (animationTime <= 0)
            {
                return;
            }

            string nShakeSkill = nAnimationEvent.stringParameter;
            int skillKey = animationTime;
            bool iAddition = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(animationTime))
            {
                iAddition = true;
            }
            if (!iAddition)
            {
                // A string parameter that is not numeric is treated as no match.
                int nShakeSid;
                if (int.TryParse(nShakeSkill, out nShakeSid) && GetInitiativenessManager().GetSkillsMap().ContainsKey(nShakeSid))
                {
                    iAddition = true;
                    skillKey = nShakeSid;
                }
            }

            float shake = iAddition ? GetInitiativenessManager().GetSkillsMapContainsKey(skillKey)._shake : GetInitiativenessManager().GetCommonSkill_Addition()._shake;
            float delay_shakeTime = iAddition ? GetInitiativenessManager().GetSkillsMapContainsKey(skillKey)._delay_shakeTime : GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime;

            if (shake >= 1.0f && GetAttributeManager().GetLeader() >= 1)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(shake, this, animationTime);
            }

        }

        /// <summary>
        /// Like OnShakeCallBack but without the string fallback: an unknown sid falls back to the
        /// common addition skill, and floatParameter is passed as the display time.
        /// </summary>
        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            int animationTime = nAnimationEvent.intParameter;
            if (animationTime <= 0)
            {
                return;
            }


            bool iAddition = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(animationTime))
            {
                iAddition = true;
            }

            string nShakeSkill = nAnimationEvent.stringParameter;
            float nShakeTime = nAnimationEvent.floatParameter;

            SetSkillName(iAddition? GetInitiativenessManager().GetSkillsMap()[animationTime]:GetInitiativenessManager().GetCommonSkill_Addition(), nShakeTime);

        }

        /// <summary>
        /// Each step every queued delay drops by the frame delta, floored at 0, so later hits keep
        /// counting while the head waits.
        /// </summary>
        void Attack_IE_Update()
        {
            if (m_hiterList == null || m_hiterList.Count <= 0 || UnitIsDead())
            {
                return;
            }

            for (int i = 0; i < m_hiterList.Count; i++)
            {
                Hiter nHiter = m_hiterList[i];
                nHiter._delayTime -= Time.deltaTime;
                nHiter._delayTime = nHiter._delayTime <= 0 ? 0 : nHiter._delayTime;
            }

            // Only the head is handled each step. Its first step sets iAction and plays the
            // animation; a later step, once its delay is 0, resolves it. So even a zero-delay hit
            // takes two steps, and hits whose delays ran out together resolve one per step.
            Hiter nObject = m_hiterList[0];
            if (nObject._delayTime <= 0)
            {
                //普通攻击
                if (nObject.iAction)
                {
                    if (!nObject._iBreakin)
                    {
                        // Plain attacks apply only their own common-skill entry; addition
                        // hand-offs cast the common addition skill with _additionID as nSelect.
                        if (nObject._additionID < 0)
                        {
                            m_curHitSkillInfo = nObject._battleSkillInfo;
                            AttackCallBack_IE(ref nObject._hiter, nObject._hiter.gameObject.transform.position);
                        }
                        else
                        {
                            int sid = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                            UseSkill_Unit(sid, nObject._hiter, nObject._additionID);
                        }
                    }
                    else
                    {
                        // A broken-in hit applies nothing and also closes the common-attack
                        // window.
                        m_iAttack = false;             
                        m_countDowm_Atk = 0;
                    }

                    // The hiter goes back to the pool before it leaves the list, so the pool
                    // reuses that same object.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref nObject);

                    m_hiterList.Remove(nObject);
                }
                else
                {                    
                    nObject.iAction = true;
                    // Broken-in hits and addition hand-offs play no attack animation.
                    if (nObject._additionID < 0 && !nObject._iBreakin)
                    {
                        //播放动作
                        PlayAttackRandom(nObject._hiter, true, nObject._additionID, "Attack", "Attack_1");
                    }

                }
                
            }
            else
            {
                if (!nObject.iAction)
                {
                    nObject.iAction = true;
                    if (nObject._additionID < 0 && !nObject._iBreakin )
                    {
                        //播放动作
                        PlayAttackRandom(nObject._hiter, true, nObject._additionID, "Attack", "Attack_1");
                    }
                }
            }
        }

        /// <summary>
        /// Non-leaders always use action_1; a leader uses action_1 only when the random draw
        /// returns 0.
        /// </summary>
        public void PlayAttackRandom(CUnit unit, bool iCase, int nSelect, string action_1, string action_2)
        {
            int ran = Util.Random(0, 2);
            if (ran == 0 || GetAttributeManager().GetLeader() == 0)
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
        /// When m_curHitSkillInfo is set, only the matching entry is applied; when it is null,
        /// every entry is applied, as in the Hiter overload above.
        /// </summary>
        void AttackCallBack_IE(ref CUnit nUnit,Vector3 targetPosition)
        {
            //释放技能判定
            if (!GetInitiativenessManager().IsInitiativenessExist())
            {
                return;
            }

            List<BattleSkillInfo> skills = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for (int i = 0; i < skills.Count; i++)
            {
                if (m_curHitSkillInfo != null && skills[i] != m_curHitSkillInfo)
                {
                    continue;
                }
                //原地sid，原地群体伤害技能
                if (skills[i]._scope == (int)ScopeType.Self || skills[i]._scope == (int)ScopeType.Self_Move)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction
                        (this, ref nUnit, skills[i], true, targetPosition);
                }
                else
                {
                    _dictObj.Clear();
                    _dictTroop.Clear();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit,
                        targetPosition, true, skills[i], this, ref _dictObj, ref _dictTroop);
                }
            }
        }

        /// <summary>
        /// Adds frame time in seconds and compares it against the common attack cooldown in
        /// milliseconds; with a cd of 1500 the window closes after 1.5 s. Closing it also clears
        /// iActionSkilling and returns the unit to idle.
        /// </summary>
        public void Common_Attack_Callback()
        {
            if (m_iAttack)
            {
                m_countDowm_Atk += Time.deltaTime;
                int cd = GetInitiativenessManager().GetCommonAtkCD();
                if (m_countDowm_Atk*1000 >= cd)
                {
                    m_iAttack = false;
                    m_countDowm_Atk = 0;

                    iActionSkilling = false;

                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid,gameObject);                  
                }
            }
        }

        /// <summary>
        /// Only forced interrupts count. The hit whose id matches the manager's current hiter id,
        /// which is the last one PlayAttack queued, is marked broken; earlier queued hits still
        /// land.
        /// </summary>
        public override void BreakInCommonAttack(string message, bool isCompel)
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            if (!isCompel)
            {
                return;
            }

            //动作的打断
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle();
            }

            if (m_hiterList == null || m_hiterList.Count <= 0)
            {
                return;
            }

            int hiterId = GetInitiativenessManager().GetHiterID();

            for (int i = 0; i < m_hiterList.Count; ++i)
            {
                if (hiterId == m_hiterList[i]._hiterID)
                {
                    m_hiterList[i]._iBreakin = true;
                    break;
                }
            }

        }

        /// <summary>
        /// Only forced interrupts count. It stops every tracked coroutine, returns to idle when
        /// alive and the fight is running, and clears the casting flag, _skillTime and the current
        /// skill id.
        /// </summary>
        public override void BreakInSkill(string message, bool isCompel)
        {
            if (GetAttributeManager().GetPause())
            {               
                return;
            }

            if (!isCompel)
            {
                return;
            }

            if (m_skillHiteList != null && m_skillHiteList.Count > 0)
            {
                for (int i = 0; i < m_skillHiteList.Count; ++i)
                {
                    Coroutine coroutine = m_skillHiteList[i];
                    StopCoroutine(coroutine);
                }

                m_skillHiteList.Clear();
            }

            //动作的打断
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle();
            }

            iActionSkilling = false;
            _skillTime = 0.0f;

            GetInitiativenessManager().SetSkillIDCur(0);       
        }


        void UpdateSkillCD()
        {
            // Called once per FixedUpdate after the hit queue and the attack window have been
            // processed.
            GetInitiativenessManager().UpdateSkillCD();            
        }

        public override void TroopAllDead(int nCamp, int nRace)
        {
            // The base handling runs before this unit's troop-death passive fires.
            base.TroopAllDead(nCamp, nRace);

            TroopDeadPSkill(nCamp, nRace);
        }

        // 同族死亡检测            
        bool TroopDeadPSkill(int nCamp, int nRace)
        {
            // Uses the passive id and rid found by JudgeStructDownFunction at init; when no
            // passive is found for that id, it returns false.
            BattleSequenceSkillInfo_Pas info = GetPassivenessManager().PassivityContainsKey(m_TroopDeadFunction);
            if (info == null)
            {
                return false;
            }

            for (int i = 0; i < info._passiveResultsList.Count; ++i)
            {
                PassiveResults result = info._passiveResultsList[i];
                if (result == null)
                {
                    continue;
                }

                if (result._rid == m_TroopDeadFunction_rid)
                {
                    // The result's target camp is turned into a relative camp: a camp different
                    // from this unit's becomes Camp_Enemy, and a matching one becomes Camp_Friend.
                    // The event fires only when that relative camp and the race both match the
                    // reported ones.
                    int targetCamp = result._targetCamp != GetAttributeManager().GetCamp() ? ((int)Camp.Camp_Enemy) : ((int)Camp.Camp_Friend);

                    // 根据器国id，兵系id判定
                    if (nCamp != targetCamp || nRace != result._targetRace) continue;

                    if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null && result._uidExtData != null)
                    {
                        // The extension skill is cast around this unit's own position, with this
                        // unit as both target and caster.
                        m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE
                            (this, transform.position, false, result._uidExtData, this, ref _dictObj, ref _dictTroop);

                    }
                }
            }

            // Returns true whenever the passive was found, even when no result matched.
            return true;
        }

        public override void UpdateAttributeCallback(CUnit nUnit, int _sid)
        {
            base.UpdateAttributeCallback(nUnit, _sid);

            if (!UnitIsDead() )
            {
                
                // Only skills in the unit's own map schedule anything, and only for living units.
                if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
                {
                    if (GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0)
                    {
                        float intervalTime = GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;

                        for (int i = 0; i < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; i++)
                        {
                            BattleSkillInfo skillInfo = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[i];
                            if (skillInfo._uidExtData != null && skillInfo._uidExtData.Count > 0)
                            {
                                for (int j = 0; j < skillInfo._uidExtData.Count; j++)
                                {
                                    BattleSkillInfo nbattleSkillInfo = skillInfo._uidExtData[j];

                                    // Only NewShowInTroop extensions are scheduled, at nUnit's
                                    // current position. They are spaced by j times the interval
                                    // without any speed scaling, and only the first one plays its
                                    // effect. These coroutines are not tracked in m_skillHiteList.
                                    if (nbattleSkillInfo._uidExtType == (int)Logic.NewShowInTroop)
                                    {
                                        StartCoroutine(UseSkill__Base_IE(nbattleSkillInfo, nUnit, nUnit.transform.position,j*intervalTime,j,j == 0));
                                    }
                                }

                            }
    
                        }

                    }
                }

               
            }      
        }
    }
}
