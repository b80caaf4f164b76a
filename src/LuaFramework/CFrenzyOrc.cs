/*
 * Runs one battle unit's fighting each fixed step. Nothing happens while the unit is paused or the
 * battlefield is not both ready and started, or has finished. PlayAttack queues pooled Hiter
 * records for the common attack, and Attack_IE_Update resolves them one at a time from the head of
 * m_hiterList. UseSkill_Unit plays a skill's animation, schedules its effect entries as coroutines
 * tracked in m_skillHiteList, and passes follow-up checks to the battlefield's skill logic. The
 * iActionSkilling flag is the shared busy state: casts set it, while end coroutines, the
 * common-attack timer and compelled break-ins clear it. Awake must run before init, because init's
 * reset clears collections that only Awake creates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// A CUnit whose attack, skill, passive and death hooks are overridden here. Per-step work
    /// arrives through UpdateExt and FixedUpdate, and animation events arrive through
    /// OnShakeCallBack and OnSkillName.
    /// </summary>
    public class CFrenzyOrc : CUnit
    {
        public CFrenzyOrc(uint id) : base(id) { }

        /// <summary>
        /// Creates the scratch dictionaries, the hit queue, the tracked-coroutine list and the
        /// assault-hit dictionary. ReSetData and Start only clear these collections, so calling
        /// either of them before Awake would dereference null collections.
        /// </summary>
        public override void Awake()
        {
            base.Awake();

            _dictObj = new Dictionary<uint, CUnit>();
            _dictTroop = new Dictionary<uint, CTroop>();

            iActionSkilling = false;
            _skillTime = 0;

            m_countDowm_Atk = 0;
            m_iAttack = false;


            m_hiterList = new List<Hiter>();
            m_skillHiteList = new List<Coroutine>();

            m_assaultHitDic = new Dictionary<uint, CUnit>();

            m_ResurgenceFunction_Count = 0;
        }

        /// <summary>
        /// Returns per-battle state to idle values so a pooled unit can be reused by init. Only
        /// references are dropped here: coroutines listed in m_skillHiteList are not stopped.
        /// </summary>
        private void ReSetData()
        {
            m_hiterList.Clear();
            m_skillHiteList.Clear();
            _dictObj.Clear();
            _dictTroop.Clear();

            iActionSkilling = false;
            _skillTime = 0;

            m_countDowm_Atk = 0;
            m_iAttack = false;

            m_assaultHitDic.Clear();

            m_ResurgenceFunction_Count = 0;
        }

        public override void OnDestroy()
        {
        }

        /// <summary>
        /// Repeats the idle reset after base.Start, but leaves _dictObj, _dictTroop and the
        /// resurgence count as they are.
        /// </summary>
        public override void Start()
        {
            base.Start();

            iActionSkilling = false;
            _skillTime = 0;


            m_countDowm_Atk = 0;
            m_iAttack = false;

            m_assaultHitDic.Clear();

            m_hiterList.Clear();
            m_skillHiteList.Clear();
        }


        public override void UpdateExt()
        {
            // Paused units do no per-frame work at all, and neither do units outside an active
            // fight (not ready, not started, or already over).
            if (GetAttributeManager().GetPause()) return;
            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool
                || m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                return;
            }

            // The explicit base.UpdateFightInfo call runs the base version, so the empty
            // UpdateFightInfo override in this class does not suppress it here.
            base.UpdateFightInfoExt();
            base.UpdateFightInfo();
            base.UpdateExt();
        }

        public override void TakeBackHand()
        {
        }

        public override void FixedUpdate()
        {
            // Uses the same pause and fight-state gate as UpdateExt, so skill timers, hit delays
            // and cooldowns all freeze together.
            if (GetAttributeManager().GetPause()) return;
            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool
                || m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                return;
            }

            base.FixedUpdate();
            
            // The skill timer only counts down while above 0.000001. A remainder of 0.01 with a
            // step of 0.02 gives -0.01 for one step, and the next step sets it to 0.
            _skillTime = (_skillTime > 0.000001f) ? (_skillTime - Time.deltaTime) : 0;
            GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);

            // Queued hit delays advance before the common-attack cycle is checked, and skill
            // cooldowns tick last.
            Attack_IE_Update();
            Common_Attack_Callback();
            
            UpdateSkillCD();
        }

        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr,
            UnitInfo info)
        {
            // base.init runs first, and ReSetData then clears any state left from an earlier use
            // of this unit.
            base.init(tid, id, name, mid, script, gameMgr, info);
            ReSetData();

            m_battleManager = gameMgr;


            // The passive tree is built before the common, normal and professional skill trees,
            // and every one is keyed by the unit's leader value.
            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitProfessionalSkill(info, GetAttributeManager().GetLeader());


            // Loads the 40 resource ids 50020000 through 50020039 with the load flag set. uninit
            // releases the same range, and UseSkill_Unit_Morale builds its skill ids inside this
            // block.
            for (int i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }



            // The AI is created last, once every skill tree it could query exists.
            AI = HeroAIFactory.Inst.CreateAI(this,script);
        }


        /// <summary>
        /// Resets the attack timer and then unloads the common skill tree, the skill tree and the
        /// passive tree, all by the same leader value that init used.
        /// </summary>
        public override void uninit()
        {
            GetInitiativenessManager().SetAtkCurTime(0);
            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());

            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());


            for (int i = 0; i < 40; i++)
            {
                // This unload passes leader and camp in the same order as the load call in
                // init.
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, false, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }
        }

        public override void SetPause(bool iPause)
        {
            base.SetPause(iPause);
        }

        void AttackCallBack_IE(ref Hiter nHiter)
        {
            if (!GetInitiativenessManager().IsInitiativenessExist())
            {
                return;
            }

            List<BattleSkillInfo> nSkillList = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for (int i = 0; i < nSkillList.Count; i++)
            {
                if (nSkillList[i]._scope == 1 || nSkillList[i]._scope == 8)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nHiter._hiter, nSkillList[i], true, nHiter._hiter.gameObject.transform.position, 0);
                }
                else
                {
                    _dictObj.Clear();
                    _dictTroop.Clear();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nHiter._hiter,
                        nHiter._hiter.gameObject.transform.position, true, nSkillList[i], this, ref _dictObj, ref _dictTroop, 0);
                }
            }
        }

        /// <summary>
        /// Starts a common attack on unit. It refuses while paused, dead, unmovable or mid-skill,
        /// and when iCase is false. Otherwise it returns true, even for a null unit.
        /// </summary>
        public override bool PlayAttack(CUnit unit, bool iCase, int nSelect)
        {
            if (GetAttributeManager().GetPause()) return false;
            if (UnitIsDead()) return false;
            if (Unmovable()) return false;
            if (iActionSkilling) return false; //有技能
            if (!iCase) return false;


            // 清空普通攻击的计数器

            GetInitiativenessManager().SetAtkCurTime(0);
            // These resets run before the null check, so a call with a null unit still zeroes the
            // attack timer and the current skill id.
            GetInitiativenessManager().SetSkillIDCur(0);

            if (unit != null)
            {
                // Starts the common-attack cycle that Common_Attack_Callback times against the
                // common attack CD.
                m_countDowm_Atk = 0;
                m_iAttack = true;

                float atkSpee = GetAttributeManager().GetActionSpeed();

                // 普通攻击
                float delay = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                // Faster units wait less. For example, a logic delay of 0.6 at action speed 1.5
                // becomes 0.4 seconds before the hit lands.
                delay = delay / atkSpee;


                List<BattleSkillInfo> nSkillList = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                // Queues one pooled hit per entry of the common skill. Each hit later applies only
                // its own entry through m_curHitSkillInfo.
                for (int i = 0; i < nSkillList.Count; i++)
                {
                    BattleSkillInfo nSkillInfo = nSkillList[i];

                    Hiter nHiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                    nHiter._hiter = unit;
                    nHiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                    nHiter._additionID = nSelect;

                    // Every queued hit gets a fresh id from the manager. BreakInCommonAttack
                    // compares against the manager's current id, so it can only reach the hit
                    // queued most recently.
                    GetInitiativenessManager().UpdateHiterID(1);
                    nHiter._hiterID = GetInitiativenessManager().GetHiterID();

                    nHiter._iBreakin = false;
                    nHiter.iAction = false;
                    // A negative nSelect marks a plain attack that waits the scaled delay. Any
                    // other value queues an addition skill with no delay, so it resolves on the
                    // head hit's second step.
                    nHiter._delayTime = (nSelect < 0) ? delay : 0;
                    nHiter._battleSkillInfo = nSkillInfo;

                    m_hiterList.Add(nHiter);
                }
            }


            return true;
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

        /// <summary>
        /// Maps a morale value to a skill id in the preloaded block and casts it on this unit.
        /// Positive values add directly, so 3 gives 50020003. Negative values are offset by nCount,
        /// so -3 with nCount 10 gives 50020013. Zero uses 50020000. The result is always true.
        /// </summary>
        public override bool UseSkill_Unit_Morale(CUnit nUnit, int value, int nCount)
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
        /// Reads the skill from the global sequence table rather than this unit's skill map. It
        /// returns false only for an unknown id, and returns true even when the skill is not
        /// Initiative and nothing is scheduled.
        /// </summary>
        public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit)
        {
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
            {
                return false;
            }


            SkillsType nSkillType = (SkillsType) BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;

            int nCD = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int nCDType = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
            float nIntervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
            List<BattleSkillInfo> nBattleSkillInfoVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
            float nDelay = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int nSEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
            List<float> skill_delay_logic = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;


            // The target position is captured once, so every scheduled entry aims where the unit
            // stood at the time of the call.
            Vector3 pos = nUnit.transform.position;
            if (nSkillType == SkillsType.Initiative)
            {
                for (int i = 0; i < nBattleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo nBattleSkillInfo = nBattleSkillInfoVec[i];
                    // The per-entry delay list is used only when it has at least as many values as
                    // there are entries. Otherwise entries are evenly spaced: with an interval of
                    // 0.5 and a delay of 0.2, three entries fire at 0.2, 0.7 and 1.2.
                    if (skill_delay_logic != null && skill_delay_logic.Count > 0 && nBattleSkillInfoVec.Count <= skill_delay_logic.Count)
                    {
                        // These coroutines are not added to m_skillHiteList, so BreakInSkill and
                        // forced recasts do not stop them.
                        StartCoroutine(UseSkill__Base_IE(nBattleSkillInfo, nUnit, pos, skill_delay_logic[i] + nDelay, i, (i <= nSEffectTime) ? true : false));
                    }
                    else
                    {
                        StartCoroutine(UseSkill__Base_IE(nBattleSkillInfo, nUnit, pos, (i * nIntervalTime) + nDelay, i, (i <= nSEffectTime) ? true : false));
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Casts skill _sid on nUnit. The gates are checked in this order: pause, a disabled skill,
        /// unmovable, already casting, and dead. Unmovable and already-casting units pass only when
        /// ForceConjure allows the skill.
        /// </summary>
        public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null)
        {
            if (GetAttributeManager().GetPause()) return false;

            // A skill missing from this unit's map is not rejected. Every value below then falls
            // back to the common addition skill's data.
            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iexist = true;
            }

            if (iexist && !GetInitiativenessManager().GetSkillsMap()[_sid]._enable)
            {
                // A disabled skill is rejected only when it is in the map, so the fallback to the
                // common addition skill is never blocked here.
                Debug.Log("Skill is Disenable<------------------------");
                return false;
            }
            
            if (Unmovable())
            {
                if (GetInitiativenessManager().ForceConjure(_sid))
                {

                }
                else
                {
                    return false;
                }
            }

            if (iActionSkilling)
            {
                if (GetInitiativenessManager().ForceConjure(_sid))
                {

                }
                else
                {
                    Debug.Log("Skill is playing<------------------------");
                    return false; //有技能
                }
            }

            if (UnitIsDead())
            {
                Debug.Log("unit is dead<------------------------");
                return false;
            }
            // Struck-down counts are cleared as soon as the gates pass, even if the cooldown check
            // below then blocks the cast.
            GetAttributeManager().ClearAllSkillStruckDownCount();

            SkillsType nSkillType = (SkillsType)((iexist) ? GetInitiativenessManager().GetSkillsMap()[_sid]._utype : GetInitiativenessManager().GetCommonSkill_Addition()._utype);

            int nCD = (iexist) ? GetInitiativenessManager().GetSkillsMap()[_sid]._cd : GetInitiativenessManager().GetCommonSkill_Addition()._cd;
            int nCDType = (iexist) ? GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype : GetInitiativenessManager().GetCommonSkill_Addition()._cdtype;
            // A CD type of 6 is swapped for the skill id itself, so the cooldown lookup below uses
            // the skill's own id as its key.
            nCDType = nCDType == 6 ? _sid : nCDType;
            string nActionName_File = (iexist) ? GetInitiativenessManager().GetSkillsMap()[_sid]._actionName : GetInitiativenessManager().GetCommonSkill_Addition()._actionName;
            float nIntervalTime = (iexist) ? GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime : GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime;
            List<BattleSkillInfo> nBattleSkillInfoVec = (iexist) ? GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec : GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec;
            float nDelay = (iexist) ? GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic : GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic;            
            float atk_Action_Time_1 = (iexist) ? GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1 : GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1;
            float atk_Action_Time_2 = (iexist) ? GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2 : GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2;
            float atk_Action_Time_3 = (iexist) ? GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3 : GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3;
            int nSEffectTime = (iexist) ? GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime : GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime;
            string nImmuneBufInfo = (iexist) ? GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo : GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo;
            int nImmuneBufInfo_Action = (iexist) ? GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction : GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction;
            List<float> skill_delay_logic = (iexist) ? GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList : GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList;
            int moveType = (iexist) ? GetInitiativenessManager().GetSkillsMap()[_sid]._moveType : GetInitiativenessManager().GetCommonSkill_Addition()._moveType;


            // The cast proceeds when its cooldown entry exists and has run out, or when the CD
            // type is 0. A blocked cast still makes the method return true.
            if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(nCDType) || nCDType == 0)
            {
                bool iContain = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(nCDType);
                CDStruct nCDInfo = null;
                if (iContain)
                {
                    nCDInfo = GetInitiativenessManager().GetSkillsCDMap()[nCDType];
                }

                if ((nCDInfo != null && nCDInfo.curTime <= 0) || nCDType == 0)
                {
                    // Only the coroutines of the newest skill are kept. A cast forced over a skill
                    // still playing stops that skill's coroutines first, so its end callback cannot
                    // clear iActionSkilling mid-cast; a finished skill's coroutines keep running.
                    if (iActionSkilling)
                    {
                        for (int c = 0; c < m_skillHiteList.Count; c++)
                        {
                            StopCoroutine(m_skillHiteList[c]);
                        }
                    }
                    m_skillHiteList.Clear();

                    // Only addition skills scale with action speed. At speed 2, an action time of
                    // 0.8 becomes 0.4, and delay and interval halve the same way.
                    if (nSkillType == SkillsType.Initiative_Addition)
                    {
                        float atkSpee = GetAttributeManager().GetActionSpeed();

                        atk_Action_Time_1 = atk_Action_Time_1 / GetAttributeManager().GetActionSpeed();
                        atk_Action_Time_2 = atk_Action_Time_2 / GetAttributeManager().GetActionSpeed();
                        atk_Action_Time_3 = atk_Action_Time_3 / GetAttributeManager().GetActionSpeed();

                        nDelay = nDelay / GetAttributeManager().GetActionSpeed();
                        nIntervalTime = nIntervalTime / GetAttributeManager().GetActionSpeed();
                    }


                    //技能免疫行为处理

                    if (nImmuneBufInfo != null && !nImmuneBufInfo.Equals("null"))
                    {
                        // The immunity buff is applied at once for the duration of phase two when
                        // the action flag is 1 or phase one is empty. Otherwise a tracked
                        // coroutine applies it after phase one, so a break-in can cancel it.
                        if (nImmuneBufInfo_Action == 1 || atk_Action_Time_1 <= 0)
                        {
                            SetImmuneBuf(nImmuneBufInfo, true, atk_Action_Time_2, _sid, 0, 0);
                        }
                        else
                        {
                            Coroutine nImmuneBufCor = StartCoroutine(SetImmuneBuf(nImmuneBufInfo, true, atk_Action_Time_1, _sid, atk_Action_Time_2));
                            this.m_skillHiteList.Add(nImmuneBufCor);
                        }
                    }



                    #region -----------------------------------播放技能动作-------------------------

                    // Marks the unit busy before any animation starts. Each branch below decides
                    // whether something later will clear the flag.
                    iActionSkilling = true;

                    if (iAction)
                    {
                        GetInitiativenessManager().SetSkillIDCur(_sid);

                        // A missing action name counts as absent whether it is null or the text
                        // "null".
                        if (nActionName_File != null && !nActionName_File.Equals("null"))
                        {
                            if (nSkillType == SkillsType.Initiative_Addition)
                            {
                                // For addition skills, phase one is replaced by the common attack
                                // CD converted from milliseconds, so 1200 becomes 1.2 seconds.
                                atk_Action_Time_1 = GetInitiativenessManager().GetCommonAtkCD() * 1f / 1000f;
                            }

                            GetStatusManager().ChangeAnimation(nActionName_File, atk_Action_Time_1);

                            // Move types 4, 6 and 7 get no end coroutine here. Their end comes
                            // through UseSkill_Unit_Callback with operation false, or with
                            // operation true, which plays the matching *_End animation.
                            switch (moveType)
                            {
                                case 4:
                                case 6:
                                case 7:
                                    break;

                                default:
                                    {
                                        switch (nSkillType)
                                        {
                                            case SkillsType.Initiative:
                                            case SkillsType.Summon_Skill:
                                            case SkillsType.forcibly:

                                                // Clears the busy flag after both action phases. For
                                                // example, 0.5 plus 0.3 gives 0.8 seconds. The
                                                // coroutine is tracked, so a forced recast or
                                                // BreakInSkill can stop it.
                                                Coroutine nCor1 = StartCoroutine(UseSkill_Unit_Callback_Action(nActionName_File, atk_Action_Time_1 + atk_Action_Time_2, _sid));
                                                m_skillHiteList.Add(nCor1);

                                                break;
                                        }
                                    }
                                    break;
                            }
                        }
                        else if (moveType == 0 && (nSkillType == SkillsType.Initiative || nSkillType == SkillsType.Summon_Skill || nSkillType == SkillsType.forcibly))
                        {
                            // With no animation to wait for, these skill types leave the unit free
                            // to act at once.
                            iActionSkilling = false;
                        }
                    }
                    else
                    {
                        // When the caller asks for no action, the unit is never held busy.
                        iActionSkilling = false;
                    }

                    #endregion

                    #region -----------------------------------播放技能的数值逻辑-------------------------

                    Vector3 pos = nUnit.transform.position;

                    // Addition skills schedule no effect coroutines here.
                    if (nSkillType == SkillsType.Initiative_Addition)
                    {
                        ;
                    }
                    else
                    {
                        // _skillTime keeps the longer of the running skill and this one. For
                        // example, four entries at 0.25 give 1.0, which does not lower a remaining
                        // 1.5.
                        float tempSkillTime = nBattleSkillInfoVec.Count * nIntervalTime;
                        _skillTime = (_skillTime > tempSkillTime) ? _skillTime : tempSkillTime;

                        for (int i = 0; i < nBattleSkillInfoVec.Count; i++)
                        {
                            BattleSkillInfo nBattleSkillInfo = nBattleSkillInfoVec[i];
                            // Timing follows the same rule as UseSkill_Unit_Morale: explicit
                            // per-entry delays when the list is long enough, otherwise even
                            // spacing plus the base delay.
                            if (skill_delay_logic != null && skill_delay_logic.Count > 0 &&
                                nBattleSkillInfoVec.Count <= skill_delay_logic.Count)
                            {
                                Coroutine nCor1 = StartCoroutine(UseSkill__Base_IE(nBattleSkillInfo, nUnit, pos,
                                    skill_delay_logic[i] + nDelay, i, (i <= nSEffectTime) ? true : false));
                                m_skillHiteList.Add(nCor1);
                            }
                            else
                            {
                                Coroutine nCor2 = StartCoroutine(UseSkill__Base_IE(nBattleSkillInfo, nUnit, pos,
                                    (i * nIntervalTime) + nDelay, i, (i <= nSEffectTime) ? true : false));
                                m_skillHiteList.Add(nCor2);
                            }
                        }
                    }

                    // 参数判定
                    Dictionary<int, BattleSequenceSkillInfo> dictTemp = GetInitiativenessManager().GetSkillsMap();
                    // The common-attack flag and countdown are passed by reference, so the skill
                    // logic can change the common-attack cycle that FixedUpdate times.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(iexist, ref dictTemp, _sid, ref m_iAttack, ref m_countDowm_Atk, this);

                    // 特技类特殊处理

                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(iexist, ref dictTemp, _sid, this);

                    // Reaches the cooldown update only when the cast went through the CD gate.
                    GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0, 0);

                    #endregion
                }
            }

            return true;
        }

        public override bool SkillEnd_Callback(int skillId)
        {
            // Reports the skill end as not handled, whatever the id.
            return false;
        }

        public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos)
        {
            return true;
        }

        /// <summary>
        /// After a common-attack cycle ends, a living unit in an unfinished fight returns to its
        /// fight-idle pose, using the skip setting from its attributes.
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
        /// Runs the base update and then marks the result enabled in every case, so passive flags
        /// here are never blocked by the status check.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
        {
            base.Update_Unit_Skill_Passiveness_Status(ref results);


            bool iSignal = false;
            iSignal = true;
            results._enable = iSignal;

            return iSignal;
        }

        /// <summary>
        /// Adds or removes passive flag key and applies or reverts its effect through the passive
        /// manager. It returns false when the manager has no flag store or when nothing changed.
        /// </summary>
        public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, ulong key, PassiveResults result, bool operation, bool isShowEffect)
        {
            if (!GetPassivenessManager().IsPassivenessFlagExist())
            {
                return false;
            }

            Update_Unit_Skill_Passiveness_Status(ref result);

            if (operation)
            {
                // A key that is already present is not added again, so a duplicate add returns
                // false and applies nothing twice.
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
                    // The removal path returns whatever Remove reported, after the effect has been
                    // reverted.
                    bool result2 = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);
                    GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, false);
                    GetPassivenessManager().SetPassiveness(key, result, false);

                    GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false, isShowEffect);

                    return result2;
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
            if (GetAttributeManager().GetPause()) return;
            base.StopAction(message, isCompel);
        }

        public override void UnitDead()
        {
            // A paused unit ignores the death call entirely, and base.UnitDead does not run.
            if (GetAttributeManager().GetPause()) return;

            // 检测被动技能

            if (iResurgence)
            {
                // Each death spends one resurgence charge while charges remain. base.UnitDead
                // still runs afterwards in every case that gets past the pause check.
                if (m_ResurgenceFunction_Count > 0)
                {
                    m_ResurgenceFunction_Count--;
                    UpdateSenderStatus(this);
                }
            }

            base.UnitDead();
        }

        public override void UpdateFightInfo()
        {
        }


		/// <summary>
		/// Visits every pending passive countdown result. It returns false when the manager has no
		/// countdown store.
		/// </summary>
		public override bool Update_Unit_Skill_Passiveness()
		{
			if (!GetPassivenessManager().IsPassivitySkillCountDownExist())
			{
				return false;
			}

		    foreach (var tempDic in GetPassivenessManager().GetPassivitySkillCountDownDic())
		    {
		        Dictionary<ulong, PassiveResults> resultDic = tempDic.Value;
                {
                    foreach (var result in resultDic)
                    {
                        Update_Unit_Skill_PassivenessDetail(result.Value);
                    }
                }
            }

		    return true;
		}

		public bool Update_Unit_Skill_PassivenessDetail(PassiveResults info)
		{
		    // Returns true without doing anything with info.
		    return true;
		}


        public override bool UnitIsDead()
        {
            bool bResult = base.UnitIsDead();

            return bResult;
        }

        /// <summary>
        /// The ref parameter hides the field of the same name, so the caller's dictionary is
        /// filled, by a search on the x and z of this unit's position.
        /// </summary>
        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(transform.position.x, transform.position.z, radius, ref _dictObj);
        }

        #region -------------------------------技能系统调用------------------------

        /// <summary>
        /// Waits for the number of fixed updates that Yielders derives from delay, then ends the
        /// cast started by UseSkill_Unit.
        /// </summary>
        IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay, int sid)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            // Idle is played only if the cast is still marked busy. A cast already ended by a
            // break-in or the end-of-frame path keeps its current animation.
            if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }

            iActionSkilling = false;
        }

        /// <summary>
        /// Fires one skill entry after delay. Single and MultipleSingle scopes need a target, and a
        /// caster who died during the wait cancels the entry.
        /// </summary>
        IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay, int nIndex, bool iPlayEffect)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            string nameStr = battleSkillInfo._modeName;
            string projectileStr = battleSkillInfo._projectile;

            STarget _target = (STarget) battleSkillInfo._sTarget;
            Trajectory _trajectory = (Trajectory) battleSkillInfo._trajectory;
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

            // A dead caster also clears the busy flag and the skill timer, so no later step waits
            // on the cancelled cast.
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
                            // A Common trajectory starts Logic_IE, which waits the take-hand plus
                            // hit-hand delays before applying the entry.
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
        /// The final stage of a skill entry. After the wait, the entry applies only if the target
        /// is still alive and the skill logic exists.
        /// </summary>
        IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            if (unit != null && !unit.UnitIsDead() && m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                // The shared _dictObj and _dictTroop are passed without clearing, unlike in
                // AttackCallBack_IE.
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
            }
        }

	    /// <summary>
	    /// Finds a passive result of the given type in the passive skill tree. On a match it sets
	    /// the rid, marks resurgence, sets the count to 1 and returns the skill's psid. It returns
	    /// 0 and leaves the ref arguments unchanged when nothing matches.
	    /// </summary>
	    public int JudgeStructDownFunction(ref int resurgenceFunction_rid, ref bool resurgence, ref int resurgenceFunction_Count, PassiveResultsType nPassiveResultsType)
		{
			int psid = 0;
	
			if (!GetPassivenessManager().IsPassivityExist())
			{
				return 0;
			}

		    foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> temp in GetPassivenessManager().GetPassivitySkillTreeDic())
		    {
		        BattleSequenceSkillInfo_Pas nInfo = temp.Value;
				if (nInfo._passiveResultsList != null && nInfo._passiveResultsList.Count > 0) 
				{
					for (int i = 0; i < nInfo._passiveResultsList.Count; i++) 
					{
						PassiveResults result = nInfo._passiveResultsList[i];
						if (result._prType == (int)nPassiveResultsType) 
						{
							psid = nInfo._psid;
							resurgenceFunction_rid = result._rid;
							resurgence = true;
							resurgenceFunction_Count = 1;
	
							// The break leaves only the inner loop. A later skill in the tree that
							// also matches overwrites the outputs, so the last match in
							// enumeration order wins.
							break;
						}
					}
				}
			}
	
			return psid;
		}

        private void DetectionRoundObject(Camp nCamp, float radius, ref Dictionary<uint, CUnit> nDictObj)
        {
            // The dictionary is emptied first, so it holds only the objects found in this search.
            nDictObj.Clear();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(transform.position, 0, radius, ref nDictObj, gameObject);
        }

        // 技能结算
        public override bool UseSkill_Unit_Callback(int _sid, CUnit nCUnit, Vector3 targetPosition, int nSelect, bool operation)
        {
            // Settles a skill cast earlier by UseSkill_Unit. With operation true, assault-type
            // skills play their end animation and type-0 extra entries are scheduled. With
            // operation false, the cast ends at the end of the frame.
            base.UseSkill_Unit_Callback(_sid, nCUnit, targetPosition, nSelect, operation);

            // The base callback runs even when the unit is paused, and only this class's handling
            // is skipped.
            if (GetAttributeManager().GetPause()) return false;

            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iexist = true;
            }

            // Unknown ids are rejected here, so the common-addition fallbacks below are never
            // taken in this method.
            if (!iexist)
            {
                Debug.Log(" skill id " + _sid + " is not exist");
                return false;
            }

            string nImmuneBufInfo = (iexist) ? GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo : GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo;


            if (operation)
            {
                int moveType = (iexist) ? GetInitiativenessManager().GetSkillsMap()[_sid]._moveType : GetInitiativenessManager().GetCommonSkill_Addition()._moveType;
                float atk_Action_Time_3 = (iexist) ? GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3 : GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3;

                switch (moveType)
                {
                    case 4:
                    case 6:
                    case 7:
                        {
                            string curActionName = GetStatusManager().GetActionName();

                            // Picks the end animation from the current action: "Skill" gives
                            // "Skill_End", "Skill_1" gives "Skill_1_End", and any other name gives
                            // "Skill_2_End".
                            if (curActionName.Equals("Skill"))
                            {
                                GetStatusManager().PlayAction("Skill_End");
                            }
                            else if (curActionName.Equals("Skill_1"))
                            {
                                GetStatusManager().PlayAction("Skill_1_End");
                            }
                            else
                            {
                                GetStatusManager().PlayAction("Skill_2_End");
                            }

                            // The coroutine reads the action name after the end animation has
                            // started, waits phase three, and then removes the immunity buff and
                            // ends the cast.
                            StartCoroutine(UseSkill_End_Callback_Action(GetStatusManager().GetActionName(), atk_Action_Time_3, _sid));
                            m_assaultHitDic.Clear();
                        }
                        break;

                    default:
                        break;
                }


                float _intervalTime = GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
                float _sustainTime = GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;

                // Only extra entries of type 0 are scheduled here. UseSkill_Unit_Useing handles
                // type 1.
                if (GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0)
                {
                    for (int i = 0; i < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; i++)
                    {
                        BattleSkillInfo nBattleSkillInfo = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[i];
                        if (nBattleSkillInfo._uidExtData != null && nBattleSkillInfo._uidExtData.Count > 0)
                        {
                            for (int j = 0; j < nBattleSkillInfo._uidExtData.Count; j++)
                            {
                                BattleSkillInfo info = nBattleSkillInfo._uidExtData[j];
                                if (info._uidExtType == 0)
                                {
                                    // Extra entries are spaced by the skill interval, for example
                                    // 0, 0.5 and 1.0 seconds, and only the first one plays its
                                    // effect. They are not tracked, so BreakInSkill does not stop
                                    // them.
                                    StartCoroutine(UseSkill__Base_IE(info, nCUnit, targetPosition, j * _intervalTime, j, (j == 0) ? true : false));
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // The assault-hit record is cleared at once, while the busy state is cleared only
                // at the end of the frame.
                m_assaultHitDic.Clear();
                StartCoroutine(UseSkill_End_Callback_Action_EndOfFrame());
            }

            return true;
        }

        /// <summary>
        /// Ends an assault-type cast after phase three. It removes the immunity buff that
        /// UseSkill_Unit applied, and then returns the unit to fight idle.
        /// </summary>
        IEnumerator UseSkill_End_Callback_Action(string actionName, float delay, int _sid)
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

            // A missing id is only logged. The buff removal then uses the common addition skill's
            // immunity data.
            if (!iexist)
            {
                Debug.Log(" skill id " + _sid + " is not exist");
            }


            string _immuneBufInfo = (iexist) ? GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo : GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo;
            SetImmuneBuf(_immuneBufInfo, false, 0, _sid, 0, 0);


            // The idle animation is skipped if the unit died, the fight ended or the cast was
            // already cleared.
            if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().ChangeAnimation(GetStatusManager().GetActionName(ROLE_STATE.FightIdle), 0);
            }

            iActionSkilling = false;
            _skillTime = 0;
        }

        /// <summary>
        /// Waits until the end of the frame, then clears the cast state. A living unit also goes to
        /// fight idle and has its body effects stopped.
        /// </summary>
        IEnumerator UseSkill_End_Callback_Action_EndOfFrame()
        {
            yield return Yielders.EndOfFrame;

            iActionSkilling = false;
            _skillTime = 0;

            if (!UnitIsDead())
            {
                GetStatusManager().ChangeAnimation(GetStatusManager().GetActionName(ROLE_STATE.FightIdle), 0);
                GetEffectManager().StopAllEffectByType(EffectType.EBodyEffect);
            }
        }

        /// <summary>
        /// Schedules a skill's type-1 extra entries on target. It returns false when paused, when
        /// the id is unknown or when the target is null.
        /// </summary>
        public override bool UseSkill_Unit_Useing(int _sid, CUnit target, Vector3 targetPosition, int nSelect, bool iAction = true)
        {
            if (GetAttributeManager().GetPause()) return false;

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

            if (target == null)
            {
                Debug.Log(" target is  null");
                return false;
            }

            float _intervalTime = GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            float _sustainTime = GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;

            if (GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0)
            {
                for (int i = 0; i < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo nBattleSkillInfo = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[i];
                    if (nBattleSkillInfo._uidExtData != null && nBattleSkillInfo._uidExtData.Count > 0)
                    {
                        for (int j = 0; j < nBattleSkillInfo._uidExtData.Count; j++)
                        {
                            BattleSkillInfo info = nBattleSkillInfo._uidExtData[j];
                            if (info._uidExtType == 1)
                            {
                                // Spacing and effect rules match the type-0 scheduling in
                                // UseSkill_Unit_Callback: j times the interval, with the effect
                                // shown only on the first entry.
                                StartCoroutine(UseSkill__Base_IE(info, target, targetPosition, j * _intervalTime, j, (j == 0) ? true : false));
                            }
                        }
                    }
                }
            }

            return true;
        }

        #endregion

        #region -------------------------------服务响应------------------------


        /// <summary>
        /// An animation event handler that shakes the view for the skill given in the event's int
        /// parameter. A skill id that is not in the map falls back to the common addition skill's
        /// shake values.
        /// </summary>
        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            int nValue = nAnimationEvent.intParameter;
            // Events with a zero or negative int parameter are ignored.
            if (nValue <= 0)
            {
                return;
            }

            string nMessage = nAnimationEvent.stringParameter;
            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(nValue))
            {
                iexist = true;
            }

            // The string parameter is parsed as a skill id and is ignored if it is not an integer.
            // When that id matches, the shake values are looked up by it.
            int nMessageId;
            int nSkillKey = nValue;
            if (!iexist && int.TryParse(nMessage, out nMessageId) && GetInitiativenessManager().GetSkillsMap().ContainsKey(nMessageId))
            {
                iexist = true;
                nSkillKey = nMessageId;
            }

            float shake = (iexist) ? GetInitiativenessManager().GetSkillsMapContainsKey(nSkillKey)._shake : GetInitiativenessManager().GetCommonSkill_Addition()._shake;
            float shakeTime = (iexist) ? GetInitiativenessManager().GetSkillsMapContainsKey(nSkillKey)._delay_shakeTime : GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime;

            // Shakes only when the shake value is at least 1 and the unit's leader value is at
            // least 1. OnShakeNow receives the event's int value even when the values were found
            // through the string id.
            if (shake >= 1 && GetAttributeManager().GetLeader() >= 1)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(shake, this, nValue);
            }
        }

        /// <summary>
        /// An animation event handler that shows the skill name for the event's int skill id, for
        /// as long as its float parameter gives. Ids of zero or less are ignored.
        /// </summary>
        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            int nIndex = nAnimationEvent.intParameter;
            if (nIndex <= 0)
            {
                return;
            }

            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(nIndex))
            {
                iexist = true;
            }

            string nMessage = nAnimationEvent.stringParameter;
            float nTime = nAnimationEvent.floatParameter;

            // An id that is not in the skill map shows the common addition skill's name.
            SetSkillName(((iexist) ? GetInitiativenessManager().GetSkillsMap()[nIndex] : GetInitiativenessManager().GetCommonSkill_Addition()), nTime);
        }

        #endregion


        #region -----------------------------攻击,被攻击相关------------------

        /// <summary>
        /// Steps the common-attack hit queue once per fixed update. It does nothing when the queue
        /// is empty or the unit is dead.
        /// </summary>
        void Attack_IE_Update()
        {
            if (m_hiterList == null || m_hiterList.Count <= 0 || UnitIsDead())
            {
                return;
            }

            // Every queued hit's delay counts down at once and stops at 0, but only the head is
            // acted on.
            for (int i = 0; i < m_hiterList.Count; i++)
            {
                Hiter nHiter = m_hiterList[i];
                nHiter._delayTime -= Time.deltaTime;
                nHiter._delayTime = (nHiter._delayTime <= 0) ? 0 : nHiter._delayTime;
            }

            // Each hit takes at least two steps. The first step the hit spends at the head sets
            // iAction and plays the attack animation, and a later step, once the delay is 0,
            // resolves it.
            Hiter info = m_hiterList[0];
            if (info._delayTime <= 0)
            {
                if (info.iAction)
                {
                    if (!info._iBreakin)
                    {
                        // Plain attacks apply damage at the target's current position. Queued
                        // addition skills go through UseSkill_Unit instead, with the common
                        // addition skill id.
                        if (info._additionID < 0)
                        {
                            m_curHitSkillInfo = info._battleSkillInfo;
                            AttackCallBack_IE(ref info._hiter, info._hiter.gameObject.transform.position);
                        }
                        else
                        {
                            int _sid = (int)GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                            UseSkill_Unit(_sid, info._hiter, info._additionID, true);
                        }
                    }
                    else
                    {
                        // A broken-in hit deals nothing and ends the common-attack cycle, so
                        // Common_Attack_Callback will not fire for it.
                        m_iAttack = false;
                        m_countDowm_Atk = 0;
                    }

                    // The local reference is returned to the pool and then removed, so the next
                    // step starts on the following hit.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref info);
                    m_hiterList.Remove(info);
                }
                else
                {
                    // The animation plays only for plain attacks that have not been broken in.
                    info.iAction = true;
                    if (info._additionID < 0 && !info._iBreakin)
                    {
                        PlayAttackRandom(info._hiter, true, info._additionID, "Attack", "Attack_1");
                    }
                }
            }
            else
            {
                // This branch handles a head hit that is still waiting, so its animation starts
                // while the delay counts down.
                if (!info.iAction)
                {
                    info.iAction = true;
                    if (info._additionID < 0 && !info._iBreakin)
                    {
                        PlayAttackRandom(info._hiter, true, info._additionID, "Attack", "Attack_1");
                    }
                }
            }
        }

        /// <summary>
        /// Plays action_1 or action_2 as chosen by Util.Random(0, 2). Units with a leader value of
        /// 0 always play action_1.
        /// </summary>
        public void PlayAttackRandom(CUnit unit, bool iCase, int nSelect, string action_1, string action_2)
        {
            int nIndex = Util.Random(0, 2);
            if (nIndex == 0 || (GetAttributeManager().GetLeader() == 0))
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
        /// Applies the common skill to nUnit at targetPosition. Scopes 1 and 8 deal damage
        /// directly, and every other scope goes through the area skill logic.
        /// </summary>
        void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
        {
            if (!GetInitiativenessManager().IsInitiativenessExist())
            {
                return;
            }

            List<BattleSkillInfo> nSkillList = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for (int i = 0; i < nSkillList.Count; i++)
            {
                // When no entry is selected, every entry of the common skill applies.
                if (m_curHitSkillInfo != null && nSkillList[i] != m_curHitSkillInfo)
                {
                    continue;
                }
                if (nSkillList[i]._scope == 1 || nSkillList[i]._scope == 8)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, nSkillList[i], true, targetPosition, 0);
                }
                else
                {
                    // The shared scratch dictionaries are emptied before each area pass, so
                    // earlier hits cannot leak into this one.
                    _dictObj.Clear();
                    _dictTroop.Clear();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, nSkillList[i], this, ref _dictObj, ref _dictTroop, 0);
                }
            }
        }

        /// <summary>
        /// Times the common-attack cycle in seconds against a CD in milliseconds. When the cycle
        /// ends, it frees the unit and returns it to idle.
        /// </summary>
        public void Common_Attack_Callback()
        {
            if (m_iAttack)
            {
                m_countDowm_Atk += Time.deltaTime;

                int atkAnimationCD = GetInitiativenessManager().GetCommonAtkCD();

                // With a CD of 1000 and steps of 0.02 seconds, the cycle ends on the 50th step.
                if ((m_countDowm_Atk * 1000f) >= atkAnimationCD)
                {
                    m_iAttack = false;
                    m_countDowm_Atk = 0;
                    iActionSkilling = false;


                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, this.gameObject);
                }
            }
        }

        /// <summary>
        /// Interrupts the common attack only when compelled and not paused. A living unit returns
        /// to idle, and the most recently queued hit is marked broken.
        /// </summary>
        public override void BreakInCommonAttack(string message, bool isCompel)
        {
            if (GetAttributeManager().GetPause()) return;
            if (!isCompel) return;



            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }


            if (m_hiterList == null || m_hiterList.Count <= 0)
            {
                return;
            }

            int hiterID = GetInitiativenessManager().GetHiterID();

            for (int i = 0; i < m_hiterList.Count; i++)
            {
                if (hiterID == m_hiterList[i]._hiterID)
                {
                    // A marked hit skips its animation, and when it resolves it ends the attack
                    // cycle instead of dealing damage.
                    m_hiterList[i]._iBreakin = true;
                    break;
                }
            }
        }


        /// <summary>
        /// Cancels a skill only when compelled and not paused. It stops the tracked coroutines and
        /// frees the unit, but the untracked ones from morale casts, extra entries and Logic_IE
        /// keep running.
        /// </summary>
        public override void BreakInSkill(string message, bool isCompel)
        {
            if (GetAttributeManager().GetPause()) return;
            if (!isCompel) return;

            if (m_skillHiteList != null && m_skillHiteList.Count > 0)
            {
                for (int i = 0; i < m_skillHiteList.Count; i++)
                {
                    Coroutine nCoroutine = m_skillHiteList[i];
                    StopCoroutine(nCoroutine);
                }

                m_skillHiteList.Clear();
            }

            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }

            // The skill timer and the current skill id are cleared as well, so a new cast is not
            // refused as already playing.
            iActionSkilling = false;
            _skillTime = 0;
            GetInitiativenessManager().SetSkillIDCur(0);
        }

        #endregion


        #region -----------------------------技能Cd系统------------------

        /// <summary>
        /// Cooldown counting is handed to the initiative manager once per fixed step, after the
        /// attack updates.
        /// </summary>
        void UpdateSkillCD()
        {
            GetInitiativenessManager().UpdateSkillCD();
        }

        #endregion
    }
}
