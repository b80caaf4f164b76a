/*
 * Drives one lion unit in battle on top of CUnit. init builds the unit's passive and active skill
 * trees and registers 40 sequence skills from id 50020000 upward; uninit releases them.
 * FixedUpdate runs only while the battle is started and not paused or over. It counts down the
 * skill timer, plays queued common-attack hits from m_hiterList, ends the common attack after its
 * cooldown, ticks skill cooldowns and eases the model's scale. Skill casts start delayed
 * coroutines, tracked in m_skillHiteList, that reach the battlefield skill logic through
 * UseSkill__Base_IE and Logic_IE. iActionSkilling is the shared busy flag; casts set it, and end
 * coroutines or break-ins clear it. Kills stack a passive that shortens the attack cooldown and,
 * at full stacks, raises attack and grows the model.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace LuaFramework
{
    public partial class CMagicLion : CUnit
    {
        //狮子 
        public CMagicLion(uint id) : base(id)
        {
             
        }

        /// <summary>
        /// Allocates every collection that ReSetData and Start later only Clear, so it must run
        /// before either of them, or those Clear calls would hit null.
        /// </summary>
        public override void Awake()
        {
            base.Awake();

            //群体技能，被选中的集合对象列表
            _dictObj = new Dictionary<uint, CUnit>();
            _dictTroop = new Dictionary<uint, CTroop>();

            // Busy flag for a skill action. While set, PlayAttack refuses, and UseSkill_Unit
            // refuses unless the skill is forced.
            iActionSkilling = false;
            // Seconds left in the current skill. FixedUpdate counts it down, and a cast raises it
            // to at least the skill's sustain time.
            _skillTime = 0; 

            m_countDowm_Atk = 0;
            m_iAttack = false;
            // Queue of pending common-attack hits. Attack_IE_Update advances every delay but acts
            // only on the head.
            m_hiterList = new List<Hiter>();

            // Handles of the coroutines started by UseSkill_Unit, kept so that BreakInSkill or a
            // forced recast can stop them.
            m_skillHiteList = new List<Coroutine>();
            // Hits recorded during a charge. Cleared when a charge-type skill ends or its callback
            // reports no contact.
            m_assaultHitDic = new Dictionary<uint, CUnit>();

            // Revive charges. UnitDead spends one only while the base resurgence flag is set.
            m_ResurgenceFunction_Count = 0;

            // psid of the passive that grants bonuses on kills; 0 means none was found, and
            // UpdateStructDown then adds nothing. The next field holds its result rid.
            m_structDownFunction = 0;
            m_structDownFunction_rid = 0;

            // Kill-passive stacks gained so far, capped by the passive's _maxLayers.
            m_CurPassiveLayer = 0;
            // Target uniform scale for ModeBip, and the flag that lets UpdateModeScale keep easing
            // toward it.
            m_lastScale = 1.0f;
            m_IsUpdateScale = false;
            m_SetScaleTime = 1.0f;

            m_resetSkillCdCount = new Dictionary<int, int>();
            // Most times a single skill id may have its cooldown cleared by kills. checkIsClearCd
            // counts uses per id in m_resetSkillCdCount.
            m_maxResetCdCount = 3;
        }

        /// <summary>
        /// Returns all per-battle state to fresh values; init calls it right after base.init. The
        /// reset-count dictionary is replaced with a new one instead of cleared, and the passive
        /// stacks and scale target also restart here.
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

            m_structDownFunction = 0;
            m_structDownFunction_rid = 0;

            m_CurPassiveLayer = 0;
            m_lastScale = 1.0f;
            m_IsUpdateScale = false;

            m_resetSkillCdCount = new Dictionary<int, int>();
            m_maxResetCdCount = 3;
        }

        public override void OnDestroy()
        {  

        }

        /// <summary>
        /// Clears the runtime attack and skill state, but leaves passive stacks, the scale target
        /// and the kill-passive ids alone; ReSetData resets those.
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

            m_resetSkillCdCount.Clear();
            m_maxResetCdCount = 3;
        }

        /*
        * 刷新UpdateFightInfoExt
        * 
        * */
        public override void UpdateExt()
        {

            // While paused, no per-frame fight update runs at all.
            if (GetAttributeManager().GetPause())
            {
                return;
            }

            // Runs only between the battle's ready/start and its end; before or after that the
            // unit is frozen.
            if (m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool == false || m_battleManager.GetBattlefieldLodgic().StartFight_Bool == false || m_battleManager.GetBattlefieldLodgic().OverFight == true)
            {
                return;
            }

            // Calls the base class's fight-info updates directly; this class's own UpdateFightInfo
            // override is empty.
            base.UpdateFightInfoExt();
            base.UpdateFightInfo();
            base.UpdateExt();
        }

        public override void TakeBackHand()
        {
        }

        public override void FixedUpdate()
        {
            // Shares the same pause and battle-state gate as UpdateExt, so timers never advance
            // outside an active fight.
            if (GetAttributeManager().GetPause())
            {
                return;
            }

            if (m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool == false || m_battleManager.GetBattlefieldLodgic().StartFight_Bool == false || m_battleManager.GetBattlefieldLodgic().OverFight == true)
            {
                return;
            }

            base.FixedUpdate();

            //技能时间
            if (_skillTime <= 0.000001f)
            {
                _skillTime = 0;
            }
            else
            {
                _skillTime -= Time.deltaTime;
            }

            // Order matters: attack timer first, then the hit queue, then the check for the end of
            // the common attack, then skill cooldowns and scale easing. A hit queued this step is
            // thus handled before its attack can time out.
            GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);

            Attack_IE_Update();
            Common_Attack_Callback();

            UpdateSkillCD();

            UpdateModeScale(Time.deltaTime);
        }

        //----------------------------------------------------------------------------------
        //外部接口函数处理
        //----------------------------------------------------------------------------------
        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
        {

            // base.init must run first so the managers and attribute data exist before ReSetData
            // and the skill-tree setup read them.
            base.init(tid, id, name, mid, script, gameMgr, info);
            ReSetData();

            m_battleManager = gameMgr;

            // Passive tree first, then common, regular and professional active skills. Each is
            // built from the unit info and keyed by the unit's leader value.
            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
             
            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitProfessionalSkill(info, GetAttributeManager().GetLeader());

            //预制技能数据
            for (int i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }

            // Builds the AI for this unit from the script name given to init.
            AI = HeroAIFactory.Inst.CreateAI(this, script);

            // Finds the kill-count passive with a positive kill step. It stores its rid by ref and
            // returns its psid, or 0 when the unit has none.
            m_structDownFunction = JudgeStructDownFunction(ref m_structDownFunction_rid, PassiveResultsType.Result_ADD_Attribute_By_Kill_Count);
        }

        //dead之后的全部反初始化
        public override void uninit()
        {
            // Mirrors init: the timer is zeroed, the skill trees are released, and the same 40
            // sequence entries are unregistered by passing false.
            GetInitiativenessManager().SetAtkCurTime(0);

            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());

            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());

            //预制技能数据
            for (int i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, false, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }
        }

        public override void SetPause(bool iPause)
        {
            base.SetPause(iPause);
        }
         
        private void AttackCallBack_IE(ref Hiter nHiter)
        {
            if (!GetInitiativenessManager().IsInitiativenessExist())
            {
                return;
            }
             
            List<BattleSkillInfo> infoList = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;

            for (int i = 0; i < infoList.Count; i++)
            {
                if (infoList[i]._scope == (int)ScopeType.Single || infoList[i]._scope == (int)ScopeType.Lancer)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nHiter._hiter, infoList[i], true, nHiter._hiter.gameObject.transform.position);
                }
                else
                {
                    _dictObj.Clear();
                    _dictTroop.Clear();

                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nHiter._hiter, nHiter._hiter.gameObject.transform.position, true, infoList[i], this, ref _dictObj, ref _dictTroop);
                }
            }
        }

        //群攻攻击
        public override bool PlayAttack(CUnit unit, bool iCase, int nSelect)
        {
            // Each refusal returns false and leaves the queue untouched: paused, dead, unmovable,
            // busy with a skill, or iCase false.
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

            // Resets the attack timer and current skill id before queuing, even when unit is null.
            // In that case nothing is queued and the method still returns true.
            GetInitiativenessManager().SetAtkCurTime(0);
            GetInitiativenessManager().SetSkillIDCur(0);

            if (unit != null)
            {
                // Starts the common-attack window that Common_Attack_Callback closes once the
                // common attack cooldown has passed.
                m_countDowm_Atk = 0;
                m_iAttack = true;

                float m_speed = GetAttributeManager().GetActionSpeed();
                float m_attactFrequency = GetInitiativenessManager().GetCommonSkill()._delay_logic;

                // Hit delay scales down with action speed. Example: _delay_logic 0.6 at action
                // speed 1.5 gives 0.4 s.
                m_attactFrequency /= m_speed;

                List<BattleSkillInfo> infoList = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                // Queues one pooled hiter per entry of the common skill, all aimed at the same
                // unit. Each gets a new hiter id, so the last one carries the latest id that
                // BreakInCommonAttack matches.
                for (int i = 0; i < infoList.Count; i++)
                {
                    BattleSkillInfo battleSkillInfo = infoList[i];

                    Hiter hiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                    hiter._hiter = unit;
                    hiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                    hiter._additionID = nSelect;
                    GetInitiativenessManager().UpdateHiterID(1);
                    hiter._hiterID = GetInitiativenessManager().GetHiterID();
                    hiter._iBreakin = false;
                    hiter.iAction = false;
                    // A negative nSelect marks a plain attack that waits for the scaled delay.
                    // Zero or more marks an addition cast that fires at once, with nSelect kept as
                    // its addition id.
                    hiter._delayTime = nSelect < 0 ? m_attactFrequency : 0;
                    hiter._battleSkillInfo = battleSkillInfo;
                    m_hiterList.Add(hiter);

                }
            }

            return true;
        }

        /// <summary>
        /// Skill data, totals and remaining cooldowns are all read straight from the initiative
        /// manager.
        /// </summary>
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

        public override bool UseSkill_Unit_Morale(CUnit nUnit, int value, int nCount)
        {
            // Turns a morale value into a preloaded sequence id. Positive gives 50020000+value,
            // zero gives 50020000, and negative gives 50020000+nCount+|value|. Example: value -2
            // with nCount 10 gives 50020012. The skill is always cast on this unit, and the result
            // is always true.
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

        public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit)
        {
            // Reads the global sequence-skill table rather than the unit's own skill map. There is
            // no cooldown, busy or pause check here, and an unknown id returns false.
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
            {
                return false;
            }

            SkillsType skillType = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;

            int cd = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int cdType = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype; 
            float intervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
            List<BattleSkillInfo> infoList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;

            float delayTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
            List<float> intervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;

            Vector3 targetPositon = nUnit.transform.position; 
             
            // Only Initiative-type entries are scheduled; any other type returns true having done
            // nothing. These coroutines are not added to m_skillHiteList, so BreakInSkill does not
            // stop them.
            if (skillType == SkillsType.Initiative)
            {
                for (int i = 0; i < infoList.Count; i++)
                {
                    BattleSkillInfo battleSkillInfo = infoList[i];
                    
                    // Uses per-entry offsets when the offset list covers every entry; otherwise
                    // entries are evenly spaced. Example: delay 0.5 and interval 0.3 with three
                    // entries fire at 0.5, 0.8 and 1.1 s. Entries with index up to _sEffectTime
                    // play their effect.
                    if (intervalTimeList != null && intervalTimeList.Count > 0 && infoList.Count <= intervalTimeList.Count)
                    {
                        StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, targetPositon, intervalTimeList[i] + delayTime, i, (i <= sEffectTime)));
                    }
                    else
                    {
                        StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, targetPositon, i * intervalTime + delayTime, i, (i <= sEffectTime)));
                    }
                }
            }

            return true;
        }

        public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName =null)
        {
            // Gate order: paused, then a known skill that is disabled, then unmovable or busy
            // unless the skill is forced, then dead. Each refusal returns false.
            if (GetAttributeManager().GetPause())
            {
                return false;
            }
            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iexist = true;
            }

            if (iexist && !GetInitiativenessManager().GetSkillsMap()[_sid]._enable)
            {
                Debug.Log("Skill is Disenable<------------------------");
                return false;
            }

            if (Unmovable() && !GetInitiativenessManager().ForceConjure(_sid))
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

            // Clears the per-skill kill counts at every cast attempt that passes the gates, so
            // checkIsClearCd only counts kills made since the last cast.
            GetAttributeManager().ClearAllSkillStruckDownCount();

            // An id missing from the skill map falls back to the common addition skill for every
            // field read below. Attack_IE_Update relies on this when it casts addition hits.
            SkillsType skillType = (SkillsType)(iexist == false ? GetInitiativenessManager().GetCommonSkill_Addition()._utype : GetInitiativenessManager().GetSkillsMap()[_sid]._utype);
            int cd = iexist == false ? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager().GetSkillsMap()[_sid]._cd;

            int cdType = iexist == false ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;

            // A cdType of 6 makes the skill use its own id as its cooldown key; any other value is
            // used as given.
            cdType = cdType != 6 ? cdType : _sid;

            //默认特殊技能攻击动作
            string actionName = iexist == false ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;

            float intervalTime = iexist == false ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            List<BattleSkillInfo> infoList = iexist == false ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec: GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;

            float delayTime = iexist == false ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
            float actionTime_1 = iexist == false ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
            float actionTime_2 = iexist == false ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
            float actionTime_3 = iexist == false ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;

            int sEffectTime = iexist == false ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;

            string immuneBufInfo = iexist == false ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;

            int immuneBufInfoAction = iexist == false ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;

            List<float> intervalTimeList = iexist == false ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;

            int moveType = iexist == false ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;

            // Casts only if the cooldown key has an entry whose remaining time is 0 or less, or if
            // cdType is 0 (no cooldown). A skill still cooling down falls through, and the method
            // still returns true.
            if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(cdType) || cdType == 0)
            {
                bool ishave = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(cdType);
                 
                CDStruct nCDStruct = null;

                if (ishave)
                {
                    nCDStruct = GetInitiativenessManager().GetSkillsCDMap()[cdType];
                }
                 
                if ((nCDStruct != null && nCDStruct.curTime <= 0) || cdType == 0)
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
                    m_skillHiteList.Clear();

                    //这个技能用于技能与普通攻击混合使用。
                    if (skillType == SkillsType.Initiative_Addition)
                    {
                        float m_speed = GetAttributeManager().GetActionSpeed();

                        //攻击动作
                        actionTime_1 = actionTime_1 / GetAttributeManager().GetActionSpeed();
                        actionTime_2 = actionTime_2 / GetAttributeManager().GetActionSpeed();
                        actionTime_3 = actionTime_3 / GetAttributeManager().GetActionSpeed();

                        //武器出现
                        delayTime = delayTime / GetAttributeManager().GetActionSpeed();

                        //效果出现
                        intervalTime = intervalTime / GetAttributeManager().GetActionSpeed();
                    }

                    Coroutine curCoroutine;

                    //进入状态，技能免疫生效
                    if (immuneBufInfo != null && !immuneBufInfo.Equals("null"))
                    {
                        if (immuneBufInfoAction == 1 || actionTime_1 <= 0)
                        {
                            SetImmuneBuf(immuneBufInfo, true, actionTime_2, _sid, 0, 0);
                        }
                        else
                        {
                            curCoroutine = StartCoroutine(SetImmuneBuf(immuneBufInfo, true, actionTime_1, _sid, actionTime_2));
                            m_skillHiteList.Add(curCoroutine);
                        }
                    }

                    // Marks the unit busy before any animation or hit is scheduled; the branches
                    // below decide what clears it.
                    iActionSkilling = true;

                    if (iAction)
                    {
                        GetInitiativenessManager().SetSkillIDCur(_sid);
                        //如果存在子技能拼接技能攻击的动作，将不会播放脚本标志，切换非技能动画状态，会导致回城扫描时间变长
                        //播放技能动作，默认技能动作
                        if (actionName != null && !actionName.Equals("null"))
                        {
                            // For addition skills the animation length becomes the common attack
                            // cooldown in seconds. Example: 800 ms gives 0.8 s.
                            if (skillType == SkillsType.Initiative_Addition)
                            {
                                actionTime_1 = GetInitiativenessManager().GetCommonAtkCD() * 1.0f / 1000;
                            }

                            GetStatusManager().ChangeAnimation(actionName, actionTime_1);

                            //冲锋技能动作与其他动作不同
                            if (moveType == (int)ScopeType.Tracer || moveType == (int)ScopeType.TracerNoUnitID || moveType == (int)ScopeType.TracerNoUnitGroup)
                            {

                            }
                            else
                            {
                                // Initiative, summon and forced skills clear the busy flag after
                                // wind-up plus action time. Other types stay busy until
                                // Common_Attack_Callback, an end callback or a break clears it.
                                switch (skillType)
                                {
                                    case SkillsType.Initiative:
                                    case SkillsType.Summon_Skill:
                                    case SkillsType.forcibly:
                                        curCoroutine = StartCoroutine(UseSkill_Unit_Callback_Action(actionName, actionTime_1 + actionTime_2, _sid));
                                        m_skillHiteList.Add(curCoroutine);
                                        break;
                                }
                            }
                        }
                        else if (moveType == 0 && (skillType == SkillsType.Initiative || skillType == SkillsType.Summon_Skill || skillType == SkillsType.forcibly))
                        {
                            iActionSkilling = false;
                        }
                    }
                    else
                    {
                        // A cast without an action never leaves the unit busy.
                        iActionSkilling = false;
                    }

                    // nUnit must be non-null here; its position is read once and every scheduled
                    // hit aims at that fixed point.
                    Vector3 targetPositon = nUnit.transform.position;

                    if (skillType != SkillsType.Initiative_Addition)
                    {
                        //目前这种特殊技能不考虑控制技能进度，而是以技能cd时间为主
                        float sustainTime = infoList.Count * intervalTime;
                        _skillTime = _skillTime > sustainTime ? _skillTime : sustainTime;

                        for (int i = 0; i < infoList.Count; i++)
                        {
                            BattleSkillInfo battleSkillInfo = infoList[i];

                            if (intervalTimeList != null && intervalTimeList.Count > 0 && infoList.Count <= intervalTimeList.Count)
                            {
                                curCoroutine = StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, targetPositon, intervalTimeList[i] + delayTime, i, (i <= sEffectTime)));
                                m_skillHiteList.Add(curCoroutine);
                            }
                            else
                            {
                                curCoroutine = StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, targetPositon, i * intervalTime + delayTime, i, (i <= sEffectTime)));
                                m_skillHiteList.Add(curCoroutine);
                            }
                        }
                    }

                    Dictionary<int, BattleSequenceSkillInfo> skillsMap = GetInitiativenessManager().GetSkillsMap();
                    
                    // The attack flag and timer are passed by ref, so the condition logic can
                    // start or reset the common-attack window as part of the cast.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(iexist, ref skillsMap, _sid, ref m_iAttack, ref m_countDowm_Atk, this);

                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(iexist, ref skillsMap, _sid, this);

                    // Starts the skill's cooldown through the initiative manager once the cast is
                    // fully set up.
                    GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0, 0);
                }
            }

            return true;
        }

        public override bool SkillEnd_Callback(int skillId)
        {
            return false;
        }

        public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos)
        {
            return true;
        }

        public override bool Common_Atk_Callback(int id, GameObject target)
        {
            // Returns to fight idle after a common attack unless the unit is dead or the fight is
            // over, passing the unit's skip setting through.
            if (!UnitIsDead()&&!m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(GetAttributeManager().GetSkip());
            }

            return true;
        }

        //--------------------------------------------------------------------
        // 技能配置文件
        //--------------------------------------------------------------------

        //被动技能
        //检查被动，数据更新操作
        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
        {
            // After the base check, this unit marks every passive result as enabled and always
            // returns true.
            base.Update_Unit_Skill_Passiveness_Status(ref results);

            bool iu = false;

            iu = true;

            results._enable = iu;

            return iu;
        }

        //更新被动技能
        public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, ulong key, PassiveResults result, bool operation,bool isShowEffect)
        {
            // Keeps a key-to-rid record of applied passives. Adding needs a key not yet present;
            // removing needs one that is present. Any other combination, including a repeated add,
            // returns false and changes nothing.
            if (!GetPassivenessManager().IsPassivenessFlagExist())
            {
                return false;
            }

            Update_Unit_Skill_Passiveness_Status(ref result);

            if (operation == true && !GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key) && result._enable == true)
            {
                // The key is recorded first, then the skill is updated, the passive set and the
                // manager notified. Removal undoes the same steps in the same order.
                GetPassivenessManager().GetpassivenessFlagDic().Add(key, result._rid);

                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, true);
                GetPassivenessManager().SetPassiveness(key, result, true);

                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, true, isShowEffect);

                return true;
            }
            else if (operation == false && GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key))
            {
                bool iUpdate = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);

                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, false);
                GetPassivenessManager().SetPassiveness(key, result, false);

                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false, isShowEffect);

                return iUpdate;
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

        public override void StopAction(string message, bool isCompel =false)
        {
            // Stop requests are ignored while paused.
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


            // A revive charge is spent and the sender status updated before base death handling
            // runs.
            if (iResurgence && m_ResurgenceFunction_Count > 0)
            {
                m_ResurgenceFunction_Count--;
                UpdateSenderStatus(this);
            }
           
            base.UnitDead();
        }

        public override void UpdateFightInfo()
        {
        }

        //检查被动
        public override bool Update_Unit_Skill_Passiveness()
        {
            // Returns false when no countdown passives exist. Otherwise it visits each entry,
            // grouped by result type and then by key, and returns true.
            if (!GetPassivenessManager().IsPassivitySkillCountDownExist())
            {
                return false;
            }


            Dictionary<PassiveResultsType, Dictionary<ulong, PassiveResults>>.Enumerator k = GetPassivenessManager().GetPassivitySkillCountDownDic().GetEnumerator();

            while (k.MoveNext())
            {
                Dictionary<ulong, PassiveResults> tmp = k.Current.Value;
                Dictionary<ulong, PassiveResults>.Enumerator t = tmp.GetEnumerator();

                while (t.MoveNext())
                {
                    PassiveResults info = t.Current.Value;

                    Update_Unit_Skill_PassivenessDetail(info);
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
            bool m_isDead = base.UnitIsDead();

            return m_isDead;
        }


        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {
            // Fills the caller's dictionary with units on the battle grid within radius of this
            // unit's x/z position.
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(transform.position.x, transform.position.z, radius, ref _dictObj);
        }

        IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay, int sid)
        {
            int delayFixedCount = 0;
            // The delay in seconds is turned into a count of fixed steps, so the wait advances
            // with physics updates.
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay); 
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            // Returns to idle only if the skill still owns the busy flag. The flag is then cleared
            // either way.
            if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }

            iActionSkilling = false;
        }

        //技能表现部分
        IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay, int nIndex, bool iPlayEffect)
        {
            int delayFixedCount = 0;
            // Each entry waits its own scheduled offset before it resolves.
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

            //---------------------------
            ScopeType _scope = (ScopeType)battleSkillInfo._scope;

            bool iContinue = true;
            // Single-target scopes drop the hit when there is no target unit.
            if (_scope == ScopeType.Single || _scope == ScopeType.MultipleSingle)
            {
                if (unit == null)
                {
                    iContinue = false;
                }
            }

            // If the caster has died by the time the entry fires, the hit is dropped and the busy
            // flag and skill timer are cleared.
            if (UnitIsDead())
            {
                iContinue = false;

                iActionSkilling = false;
                _skillTime = 0;
            }

            //---------------------------
            if (iContinue)
            {
                // Only the Common trajectory does anything. It starts the damage step after
                // take-hand plus hit-hand delay, as an untracked coroutine that BreakInSkill does
                // not stop.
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


        //技能伤害部分
        IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon,bool iCommon,BattleSkillInfo battleSkillInfo, float delay,int nIndex)
        {
            int delayFixedCount = 0;
            // A second wait, for the hand timings, before damage is applied.
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            //unit没有被释放掉之前,才会进行后续负面技能效果释放
            if (unit != null && !unit.UnitIsDead() && m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
            }
        }

        /// <summary>
        /// Scans every passive tree for a result of the given type. Each match sets the rid, sets
        /// the resurgence flag and one charge. The break leaves only the inner loop, so a later
        /// tree's match overwrites an earlier one. Returns that psid, or 0.
        /// </summary>
        public int JudgeStructDownFunction(ref int resurgenceFunction_rid, ref bool resurgence, ref int resurgenceFunction_Count, PassiveResultsType nPassiveResultsType)
        {
            int psid = 0;

            if (!GetPassivenessManager().IsPassivityExist())
            {
                return 0;
            }
            foreach (var item in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas _temp = item.Value;

                if (_temp._passiveResultsList != null && _temp._passiveResultsList.Count > 0)
                {
                    for (int i = 0; i < _temp._passiveResultsList.Count; i++)
                    {
                        var _item = _temp._passiveResultsList[i];

                        if (_item._prType == (int)nPassiveResultsType)
                        {
                            psid = _temp._psid;
                            resurgenceFunction_rid = _item._rid;
                            resurgence = true;
                            resurgenceFunction_Count = 1;
                            break;
                        }
                    }
                }
            }

            return psid;
        }

        private void DetectionRoundObject(Camp nCamp, float radius, ref Dictionary<uint, CUnit> nDictObj)
        {
            // Clears the given dictionary, then fills it with objects within radius of this unit's
            // position.
            nDictObj.Clear();
            //获取周边对象；
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(transform.position, 0, radius, ref nDictObj, gameObject);
        }

        public override bool UseSkill_Unit_Callback(int _sid, CUnit nCUnit, Vector3 targetPosition, int nSelect, bool operation)
        {
            // The base callback runs before the pause check, so it fires even while paused. Only
            // skills in the unit's own map are handled.
            base.UseSkill_Unit_Callback(_sid, nCUnit, targetPosition, nSelect, operation);
            if (GetAttributeManager().GetPause())
            {
                return false;
            }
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

            string immuneBufInfo = iexist == false ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;

            if (operation)
            {
                //突进类技能
                int moveType = iexist == false ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;
                float actionTime_3 = iexist == false ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;

                //突进类的技能，具备连续性的结束动作
                if (moveType == (int)ScopeType.Tracer || moveType == (int)ScopeType.TracerNoUnitID || moveType == (int)ScopeType.TracerNoUnitGroup)
                {
                    string actionName = GetStatusManager().GetActionName();

                    if (actionName.Equals("Skill") == true)
                    {
                        GetStatusManager().PlayAction("Skill_End");
                    }
                    else if (actionName.Equals("Skill_1") == true)
                    {
                        GetStatusManager().PlayAction("Skill_1_End");
                    }
                    else
                    {
                        GetStatusManager().PlayAction("Skill_2_End");
                    }

                    StartCoroutine(UseSkill_End_Callback_Action(GetStatusManager().GetActionName(), actionTime_3, _sid));

                    m_assaultHitDic.Clear();
                }


                float intervalTime = iexist == false ? GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
                float sustainTime = iexist == false ? GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;

               
                // Schedules this skill's Top extension entries at j times the interval. j counts
                // every extension entry, so a Top entry at index 2 waits two intervals even if it
                // is the first Top. Only index 0 plays its effect.
                if (GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0)
                {
                    for (int i = 0; i < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; i++)
                    {
                        BattleSkillInfo battleSkillInfo = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[i];

                        if (battleSkillInfo._uidExtData != null && battleSkillInfo._uidExtData.Count > 0)
                        {
                            for (int j = 0; j < battleSkillInfo._uidExtData.Count; j++)
                            {
                                BattleSkillInfo uidExtDataItem = battleSkillInfo._uidExtData[j];

                                if (uidExtDataItem._uidExtType == (int)UidExtType.Top)
                                {
                                    StartCoroutine(UseSkill__Base_IE(uidExtDataItem, nCUnit, targetPosition, j * intervalTime, j, (j == 0) ));
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // When the callback reports no contact, the charge hits are dropped and the skill
                // ends at the end of this frame.
                m_assaultHitDic.Clear();

                StartCoroutine(UseSkill_End_Callback_Action_EndOfFrame());
            }
            return true;
        }

        IEnumerator UseSkill_End_Callback_Action(string actionName, float delay, int _sid)
        {
            int delayFixedCount = 0;
            // Waits actionTime_3 in fixed steps so the end clip can play out first.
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

            // If the skill has left the map, the common addition skill's immunity string is
            // removed instead.
            string _immuneBufInfo = iexist == false ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            SetImmuneBuf(_immuneBufInfo, false, 0, _sid, 0, 0);

            // Idles only if still busy, then clears the busy flag and skill timer either way.
            if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().ChangeAnimation(GetStatusManager().GetActionName(ROLE_STATE.FightIdle));
            }

            iActionSkilling = false;
            _skillTime = 0;
        }


        IEnumerator UseSkill_End_Callback_Action_EndOfFrame()
        {
            // Waiting for the end of the frame lets this frame's other updates finish before the
            // busy state is dropped.
            yield return Yielders.EndOfFrame;

            iActionSkilling = false;
            _skillTime = 0;
            if (!UnitIsDead())
            {
                // Stops every body effect as part of ending the skill, but only when the unit is
                // alive.
                GetStatusManager().ChangeAnimation(GetStatusManager().GetActionName(ROLE_STATE.FightIdle));

                //////加入特效结束处理
                GetEffectManager().StopAllEffectByType(EffectType.EBodyEffect);
            }
        }


        public override bool UseSkill_Unit_Useing(int _sid, CUnit target, Vector3 targetPosition, int nSelect, bool iAction = true)
        {
            // Needs a known skill and a target. Schedules only the Bottom extension entries, at j
            // times the interval, and changes neither the busy flag nor the cooldown.
            if (GetAttributeManager().GetPause())
            {
                return false;
            }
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

            //根据指定目标
            if (target == null)
            {
                Debug.Log(" target is  null");
                return false;
            }

            float intervalTime = GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            float sustainTime = GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;

            //---------------------------
            if (GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0)
            {
                for (int i = 0; i < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo battleSkillInfo = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[i];
                    if (battleSkillInfo._uidExtData != null && battleSkillInfo._uidExtData.Count > 0)
                    {
                        for (int j = 0; j < battleSkillInfo._uidExtData.Count; j++)
                        {
                            BattleSkillInfo uidExtDataItem = battleSkillInfo._uidExtData[j];
                            if (uidExtDataItem._uidExtType == (int)UidExtType.Bottom)
                            {
                                StartCoroutine(UseSkill__Base_IE(uidExtDataItem, target, targetPosition, j * intervalTime, j, (j == 0)));
                            }
                        }
                    }
                }
            }

            return true;
        }

        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            int nSid = nAnimationEvent.intParameter;
            // Animation events with a skill id of 0 or less are ignored.
            if (nSid <= 0)
            {
                return;
            }

            string _actionName = nAnimationEvent.stringParameter;

            bool iActive = false;
            int shakeSid = nSid;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(nSid))
            {
                iActive = true;
            }

            //特殊技能或者其他动画情况发送
            if (!iActive)
            {
                // When the event's int is not a known skill, the string parameter is taken as a
                // skill id. A string that is not numeric is no match.
                int actionSid;
                if (int.TryParse(_actionName, out actionSid) && GetInitiativenessManager().GetSkillsMap().ContainsKey(actionSid)) 
                {
                    iActive = true;
                    shakeSid = actionSid;
                }
            }


            // This looks up the skill id that matched, either nSid or the parsed string id.
            float shake = iActive == false ? GetInitiativenessManager().GetCommonSkill_Addition()._shake : GetInitiativenessManager().GetSkillsMapContainsKey(shakeSid)._shake;
            float delay_shakeTime = iActive == false ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : GetInitiativenessManager().GetSkillsMapContainsKey(shakeSid)._delay_shakeTime;

           
            // A shake is sent only when the value is at least 1 and the unit's leader value is at
            // least 1. A value of 0.5 gives no shake.
            if (shake >= 1 && GetAttributeManager().GetLeader() >= 1)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(shake, this, nSid);
            }
        }

        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            int nSid = nAnimationEvent.intParameter;
            // Same id gate as the shake event. The event's float value is passed on as the
            // interval, and an unknown id uses the common addition skill.
            if (nSid <= 0)
            {
                return;
            }

            bool iActive = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(nSid))
            {
                iActive = true;
            }

            string _actionName = nAnimationEvent.stringParameter;
            float _intervalTime = nAnimationEvent.floatParameter;

            SetSkillName(iActive == false ? GetInitiativenessManager().GetCommonSkill_Addition() : GetInitiativenessManager().GetSkillsMap()[nSid],_intervalTime);
        }
         
        /// <summary>
        /// 普通攻击公式更新
        /// </summary>
        private void Attack_IE_Update()
        {
            // Nothing happens for an empty queue or a dead unit, so queued delays stop counting
            // once the unit dies.
            if (m_hiterList == null || m_hiterList.Count <= 0|| UnitIsDead())
            {
                return;
            }
            int i;
            Hiter item;
            // Every queued delay counts down and stops at zero, but only the head is acted on.
            // Entries queued together therefore resolve on consecutive steps.
            for (i = 0; i < m_hiterList.Count; i++)
            {
                item = m_hiterList[i];

                item._delayTime -= Time.deltaTime;

                if (item._delayTime <= 0)
                {
                    item._delayTime = 0;
                }
            }

            // The head goes through two steps. The first step on which it is seen marks it started
            // and plays the attack animation for uninterrupted plain attacks. The hit is then
            // applied on a later step, once its delay reaches zero. A zero-delay addition hit
            // therefore takes two steps.
            Hiter hiter = m_hiterList[0];

            if (hiter._delayTime <= 0)
            {
                if (hiter.iAction)
                {
                    //_iBreakin为真在中断时并不执行脚本的逻辑，但动作会继续
                    if (!hiter._iBreakin)
                    {
                        if (hiter._additionID < 0)
                        {
                            // Plain hits apply only this hiter's own skill entry, at the target's
                            // position at this moment.
                            m_curHitSkillInfo = hiter._battleSkillInfo;
                            AttackCallBack_IE(ref hiter._hiter, hiter._hiter.gameObject.transform.position);
                        }
                        else 
                        {
                            // Addition hits cast the common addition skill through UseSkill_Unit,
                            // passing the addition id as nSelect. UseSkill_Unit falls back to the
                            // common addition data when that id is not in the skill map.
                            int _sid= GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                            UseSkill_Unit(_sid, hiter._hiter, hiter._additionID,true);
                        }
                    }
                    else
                    {
                        //关卡版本种删挡测试，普通攻击不应该卡顿
                        m_iAttack = false;
                        m_countDowm_Atk = 0;
                    }
                    //释放hiter资源
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref hiter);
                    m_hiterList.Remove(hiter);
                }
                else
                {
                    hiter.iAction = true;
                    if (hiter._additionID < 0 && !hiter._iBreakin)
                    {
                        base.PlayAttack(hiter._hiter, true, hiter._additionID);
                    }
                }
            }
            else
            {
                if (!hiter.iAction)
                {
                    hiter.iAction = true;
                    if (hiter._additionID < 0 && !hiter._iBreakin)
                    {
                        base.PlayAttack(hiter._hiter, true, hiter._additionID);
                    }
                }
            }

        }

        // The landing hit's entry of the common skill; each queued hit applies only its own entry.
        private BattleSkillInfo m_curHitSkillInfo;

        /// <summary>
        /// Each common-skill entry is applied to the target, or only the entry saved for the
        /// landing hit when one is set. Single and lancer scopes hit the target directly; any other
        /// scope runs the area logic with freshly cleared buffers.
        /// </summary>
        private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
        {
            if (!GetInitiativenessManager().IsInitiativenessExist())
            {
                return;
            }

            List<BattleSkillInfo> infoList = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;

            for (int i = 0; i < infoList.Count; i++)
            {
                if (m_curHitSkillInfo != null && infoList[i] != m_curHitSkillInfo)
                {
                    continue;
                }
                if (infoList[i]._scope == (int)ScopeType.Single || infoList[i]._scope == (int)ScopeType.Lancer)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, infoList[i], true, targetPosition);
                }
                else
                {
                    _dictObj.Clear();
                    _dictTroop.Clear();

                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, infoList[i], this, ref _dictObj, ref _dictTroop);
                }
            }
        }

        /// <summary>
        /// 普通遍历更新
        /// </summary>
        public void Common_Attack_Callback()
        {
            if (m_iAttack)
            {
                // Accumulates seconds and compares them in milliseconds against the common attack
                // cooldown. Example: 800 ms at 0.02 s steps ends after about 40 steps. Then the
                // window closes, the busy flag clears and the idle callback runs.
                m_countDowm_Atk += Time.deltaTime;

                int m_effectiveTime = GetInitiativenessManager().GetCommonAtkCD();

                if (m_countDowm_Atk * 1000 >= m_effectiveTime)
                {
                    m_iAttack = false;
                    m_countDowm_Atk = 0;

                    iActionSkilling = false;

                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, this.gameObject);
                }
            }
        }

        /// <summary>
        /// 停止普通攻击
        /// </summary>
        /// <param name="message"></param>
        /// <param name="isCompel"> true：强制中断 </param>
        public override void BreakInCommonAttack(string message,bool isCompel)
        {
            // Only a forced break, while not paused, does anything. It idles the unit unless dead
            // or the fight is over.
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            //强制中断
             if (!isCompel)
             {
                return;
             }

            if (!UnitIsDead()&&!m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }

            if (m_hiterList == null || m_hiterList.Count <= 0)
            {
                return;
            }

            // Marks only the hiter with the latest hiter id as interrupted; earlier queued hits
            // still land. A marked hiter keeps its animation but applies no damage.
            int id = GetInitiativenessManager().GetHiterID();

            for (int i = 0; i < m_hiterList.Count; i++)
            {
                if (id == m_hiterList[i]._hiterID)
                {
                    m_hiterList[i]._iBreakin = true;
                    break;
                }
            }
        }


        public override void BreakInSkill(string message, bool isCompel)
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }

            //强制中断
            if (!isCompel)
            {
                return;
            }

            // Stops only the coroutines tracked in m_skillHiteList. Coroutines started from
            // callbacks, morale skills or Logic_IE keep running.
            if (m_skillHiteList != null && m_skillHiteList.Count > 0)
            {
                for (int i = 0; i < m_skillHiteList.Count; i++)
                {
                    Coroutine curCoroutine = m_skillHiteList[i];
                    StopCoroutine(curCoroutine);
                }

                m_skillHiteList.Clear();
            }
            
            if (!UnitIsDead()&&!m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }
            
            // The busy flag, the skill timer and the current skill id are all reset, even when
            // nothing was tracked.
            iActionSkilling = false;
            _skillTime = 0;

            GetInitiativenessManager().SetSkillIDCur(0);
        }

        private void UpdateSkillCD()
        {
            GetInitiativenessManager().UpdateSkillCD();
        }

        public override void UpdateStructDown(CUnit victim,int sid =0)
        {
            // The base always receives skill id 0. The real sid is used here only for the
            // cooldown-clear check.
            base.UpdateStructDown(victim, 0);

            //情绪狮
            if (m_structDownFunction > 0)
            { 
                UpdateAttribute_By_Passiveness_MagicLion(m_structDownFunction, m_structDownFunction_rid);

                if (sid > 0) 
                {
                    checkIsClearCd(sid);
                }
                
            }
        }

        public void checkIsClearCd(int sid)
        {
            // Clears a skill's remaining cooldown once its kills since the last cast reach
            // _resertCdByKillCount. This happens only while cooldown is actually running, and at
            // most m_maxResetCdCount times per skill.
            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
            {
                iexist = true;
            }

            if (!iexist)
            {
                return;
            }
            //CD清除
            int resertCdByKillCount = iexist == false ? GetInitiativenessManager().GetCommonSkill_Addition()._resertCdByKillCount : GetInitiativenessManager().GetSkillsMap()[sid]._resertCdByKillCount;

            if (resertCdByKillCount <= 0)
            {
                return;
            }

            int curStruckDownCount = GetAttributeManager().GetSkillStruckDownCount(sid);
            
            if (curStruckDownCount >= resertCdByKillCount)
            {
                int cdType = iexist == false ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[sid]._cdtype;

                int allcd = Get_Unit_CD_Time(sid);

                int currentcd = Get_Unit_CD_Time_Cur(sid);

                if (allcd <= 0 || currentcd <= 0)
                {
                    return;
                }

                if (m_resetSkillCdCount == null)
                {
                    m_resetSkillCdCount = new Dictionary<int, int>();
                }

                // Per-skill use counter. Example: with a limit of 3, the first three qualifying
                // kills clear the cooldown, and the next one returns without change. Only
                // ReSetData and Start reset the counts.
                if (m_resetSkillCdCount.ContainsKey(sid))
                {
                    int curCount = m_resetSkillCdCount[sid];
                    if (curCount >= m_maxResetCdCount)
                    {
                        return;
                    }
                    else 
                    {
                        m_resetSkillCdCount[sid] = m_resetSkillCdCount[sid] + 1;
                    }
                }
                else 
                {
                    m_resetSkillCdCount.Add(sid, 1);
                }

                // The initiative manager performs the actual reset, called with the arguments -1
                // and 0.
                GetInitiativenessManager().ReplenishEnergy(sid, -1, 0);
            }
        }




        //更新属性
        private bool UpdateAttribute_By_Passiveness_MagicLion(int psid, int rid)
        {

            // Returns false if the passive is unknown, otherwise true whether or not a stack was
            // added.
            BattleSequenceSkillInfo_Pas item = GetPassivenessManager().PassivityContainsKey(psid);
            if (item == null)
            {
                return false;
            }

            for (int k = 0; k < item._passiveResultsList.Count; k++)
            {
                PassiveResults _item = item._passiveResultsList[k];

                // Adds a stack when total kills are a multiple of the passive's kill step and
                // stacks are below the maximum. Example: step 3 with max 3 adds stacks at kills 3,
                // 6 and 9, then no more.
                if (_item._rid == rid && GetAttributeManager().GetStruckDownCount() % _item._struckDownCount == 0 && _item._maxLayers > m_CurPassiveLayer)
                {
                    int _dfValue = _item._value_c;

                    // Each stack shifts the common attack offset by _value_c. The cooldown is then
                    // recomputed in ms from the offsets and written back, which
                    // Common_Attack_Callback reads.
                    m_CurPassiveLayer++;

                    //CD更新
                    GetInitiativenessManager().UpdateCommonAtkOffset(_dfValue);

                    int m_effectiveTime = (int)(BattleAlgorithm.GetAttactFrequency(GetInitiativenessManager().GetCommonAtkOffset(), GetInitiativenessManager().GetCommonAtkExtOffset()) * 1000);

                    GetInitiativenessManager().SetCommonAtkCD(m_effectiveTime);

                    // Reaching the top stack plays at most the first attribute effect (skipped
                    // when it is "null"), adds the unit's attack as bonus and grows the model to
                    // 1.2.
                    if (m_CurPassiveLayer == _item._maxLayers)
                    {
                        if (_item._rid != 0)
                        {
                            CUnit nUnit = this;



                            if (_item._uidExtData != null)
                            {
                                for (int i = 0; i < _item._uidExtData._sattributeData.Count; i++)
                                {

                                    string effectStr = _item._uidExtData._sattributeData[i]._effectStr;
                                    float _time = _item._uidExtData._sattributeData[i]._time;

                                    if (!effectStr.Equals("null"))
                                    {

                                        bool skip = GetAttributeManager().GetSkip();
                                        GetEffectManager().onEffectLinkRotation(effectStr, _time, 99, skip);
                                    }

                                    break;
                                }
                            }
                        }

                        int atk = GetAttributeManager().GetATK();

                        //更新攻速
                        GetAttributeManager().UpdateAttackExt(atk);
                        SetModeScale(1.2f);
                    }

                    // Only the first matching result is applied per kill.
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// Like the public search, but a result must also have a positive kill step. That keeps the
        /// modulo in the stacking check from dividing by zero for the chosen result. Only the rid
        /// is stored, and the last matching tree wins.
        /// </summary>
        private int JudgeStructDownFunction(ref int structDownFunction_rid, PassiveResultsType nPassiveResultsType)
        {
            int psid = 0;

            if (!GetPassivenessManager().IsPassivityExist())
            {
                return 0;
            }
            foreach (var item in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas _temp = item.Value;

                if (_temp._passiveResultsList != null && _temp._passiveResultsList.Count > 0)
                {
                    for (int i = 0; i < _temp._passiveResultsList.Count; i++)
                    {
                        var _item = _temp._passiveResultsList[i];


                        if (_item._prType == (int)nPassiveResultsType && _item._struckDownCount > 0)
                        {
                            psid = _temp._psid;
                            structDownFunction_rid = _item._rid;
                            break;
                        }
                    }
                }
            }

            return psid;
        }

        private void SetModeScale(float nScale)
        {
            // The visual target is absolute, but the radius and height are multiplied each call,
            // so two calls at 1.2 give 1.44 times the collision size. The health bar is rebound to
            // the new height.
            m_IsUpdateScale = true;
            m_lastScale = nScale;

            float _newRadius = GetAttributeManager().GetRadius() * nScale;
            GetAttributeManager().SetRadius(_newRadius);

            float _unitheight = GetAttributeManager().GetUnitHeight() * nScale;
            GetAttributeManager().SetUnitHeight(_unitheight);
            SetHpSliderComponnet("HpSlider");
        }

        private void UpdateModeScale(float nTime)
        {
            // Each step closes the gap by the step time's share of what remains. Example: 1.0
            // toward 1.2 at 0.02 s gives 1.004. The value snaps to the target once reached, and
            // easing stops when there is no model.
            if (ModeBip && m_IsUpdateScale)
            {

                if (ModeBip.localScale.x <= m_lastScale)
                {
                    float nNewScale = ModeBip.localScale.x;
                    nNewScale += (m_lastScale - ModeBip.localScale.x) * nTime;

                    if (nNewScale >= m_lastScale)
                    {
                        nNewScale = m_lastScale;
                        m_IsUpdateScale = false;
                    }

                    ModeBip.localScale = new Vector3(nNewScale, nNewScale, nNewScale);
                }

            }
            else
            {
                m_IsUpdateScale = false;
            }
        }
        /// <summary>
        /// 回合制攻击成功
        /// </summary>
        /// <param name="_sid"></param>
        /// <param name="nCUnit"></param>
        /// <param name="targetPosition"></param>
        /// <param name="nSelect"></param>
        /// <param name="operation"></param>
        /// <returns></returns>
        public override bool SuddenStrikeCallbackSuccess(int _sid, CUnit nCUnit, Vector3 targetPosition, int nSelect, bool operation)
        {
            // Same flow as UseSkill_Unit_Callback, but the end clip is for Stab movement, Contact
            // entries are scheduled along with Top, and the charge hits are kept.
            base.SuddenStrikeCallbackSuccess(_sid, nCUnit, targetPosition, nSelect, operation);
            if (GetAttributeManager().GetPause())
            {
                return false;
            }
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

            string immuneBufInfo = iexist == false ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;

            //推动
            if (operation)
            {
                //突进类技能
                int moveType = iexist == false ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;
                float actionTime_3 = iexist == false ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;

                if (moveType == (int)ScopeType.Stab)
                {
                    string actionName = GetStatusManager().GetActionName();

                    if (actionName.Equals("Skill") == true)
                    {
                        GetStatusManager().PlayAction("Skill_End");
                    }
                    else if (actionName.Equals("Skill_1") == true)
                    {
                        GetStatusManager().PlayAction("Skill_1_End");
                    }
                    else
                    {
                        GetStatusManager().PlayAction("Skill_2_End");
                    }
                    StartCoroutine(SuddenStrikeEndCallbackAction(GetStatusManager().GetActionName(), actionTime_3, _sid));
                }


                float intervalTime = iexist == false ? GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
                float sustainTime = iexist == false ? GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;


                if (GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0)
                {
                    for (int i = 0; i < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; i++)
                    {
                        BattleSkillInfo battleSkillInfo = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[i];

                        if (battleSkillInfo._uidExtData != null && battleSkillInfo._uidExtData.Count > 0)
                        {
                            for (int j = 0; j < battleSkillInfo._uidExtData.Count; j++)
                            {
                                BattleSkillInfo uidExtDataItem = battleSkillInfo._uidExtData[j];

                                if (uidExtDataItem._uidExtType == (int)UidExtType.Top
                                  || uidExtDataItem._uidExtType == (int)UidExtType.Contact)
                                {
                                    StartCoroutine(UseSkill__Base_IE(uidExtDataItem, nCUnit, targetPosition, j * intervalTime, j,(j==0)));
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 回合制攻击失败
        /// </summary>
        /// <param name="_sid"></param>
        /// <param name="nCUnit"></param>
        /// <param name="targetPosition"></param>
        /// <param name="nSelect"></param>
        /// <param name="operation"></param>
        /// <returns></returns>
        public override bool SuddenStrikeCallbackFaile(int _sid, CUnit nCUnit, Vector3 targetPosition, int nSelect, bool operation)
        {
            // Schedules the Top entries, then always ends the skill at the end of the frame;
            // operation is not consulted here.
            base.SuddenStrikeCallbackFaile(_sid, nCUnit, targetPosition, nSelect, operation);
            if (GetAttributeManager().GetPause())
            {
                return false;
            }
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

            string immuneBufInfo = iexist == false ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;

            float intervalTime = iexist == false ? GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            float sustainTime = iexist == false ? GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;


            if (GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0)
            {
                for (int i = 0; i < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo battleSkillInfo = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[i];

                    if (battleSkillInfo._uidExtData != null && battleSkillInfo._uidExtData.Count > 0)
                    {
                        for (int j = 0; j < battleSkillInfo._uidExtData.Count; j++)
                        {
                            BattleSkillInfo uidExtDataItem = battleSkillInfo._uidExtData[j];

                            if (uidExtDataItem._uidExtType == (int)UidExtType.Top)
                            {
                                StartCoroutine(UseSkill__Base_IE(uidExtDataItem, nCUnit, targetPosition, j * intervalTime, j, (j == 0)));
                            }
                        }
                    }
                }
            }

            StartCoroutine(SuddenStrikeEndCallbackActionEndOfFrame());
            return true;
        }

        IEnumerator SuddenStrikeEndCallbackAction(string actionName, float delay, int _sid)
        {
            int delayFixedCount = 0;
            // After actionTime_3, removes the immunity, idles only if still busy, and then frees
            // the unit. Unlike the charge version, it idles with PlayFightIdle(false).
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
            string immuneBufInfo = iexist == false ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            SetImmuneBuf(immuneBufInfo, false, 0, _sid, 0, 0);

            if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(false);
            }

            iActionSkilling = false;
            _skillTime = 0;
        }


        IEnumerator SuddenStrikeEndCallbackActionEndOfFrame()
        {
            // Clears the busy state after this frame completes. If alive, the unit idles and stops
            // its body effects.
            yield return Yielders.EndOfFrame;

            iActionSkilling = false;
            _skillTime = 0;
            if (!UnitIsDead())
            {
                GetStatusManager().PlayFightIdle(false);

                GetEffectManager().StopAllEffectByType(EffectType.EBodyEffect);
            }
        }
    }
}
