/*
 * Drives a footman unit in battle on top of CUnit. A fixed-step tick counts down and resolves
 * queued common-attack hits, times the common attack cooldown, checks for resurgence and ticks
 * skill cooldowns, while casts, resurgence and death effects run as Unity coroutines started on
 * this unit. PlayAttack queues one hit per entry of the common skill into m_hiterList, and
 * Attack_IE_Update resolves the head of that queue; UseSkill_Unit and the morale path schedule
 * per-entry hits through UseSkill__Base_IE and Logic_IE. iActionSkilling is the shared gate: while
 * it is set, PlayAttack refuses attacks and UseSkill_Unit refuses casts unless ForceConjure allows
 * them. Ticks do nothing while paused or outside the running fight.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


namespace LuaFramework
{
    public partial class CFootman : CUnit
    {
        /// <summary>
        /// Only forwards the id; the collections and timers are created in Awake, so nothing that
        /// Awake allocates may be used before it has run.
        /// </summary>
        public CFootman(uint id)
            : base(id)
        {
        }

        /// <summary>
        /// Allocates the hit queue, the list of tracked skill coroutines and the two scratch
        /// dictionaries used by area collection, then zeroes the timers and the cached passive
        /// skill ids and result ids.
        /// </summary>
        public override void Awake()
        {
            base.Awake();

            _dictObj = new Dictionary<uint, CUnit>();
            _dictTroop = new Dictionary<uint, CTroop>();
            m_hiterList = new List<Hiter>();
            m_skillHiteList = new List<Coroutine>();

            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0;
            m_iAttack = false;

            // An id of 0 here means no matching passive; init fills these through
            // JudgeStructDownFunction, which returns 0 when nothing matches.
            m_ResurgenceFunction = 0;
            m_ResurgenceFunction_rid = 0;
            m_ResurgenceFunction_Count = 0;
            m_hpChangeFunction = 0;
            m_hpChangeFunction_rid = 0;
            m_addAtkFunction_rid = 0;
            m_addAtkFunction = 0;

            m_IMPACTFunction = 0;
            m_passPassiveIMPACT_rid = 0;
        }

        /// <summary>
        /// Clears rather than reallocates, so it relies on Awake having created the collections.
        /// Clearing m_skillHiteList only drops the references; coroutines still running are not
        /// stopped by it.
        /// </summary>
        void ReSetData()
        {
            m_hiterList.Clear();
            _dictObj.Clear();
            _dictTroop.Clear();
            m_skillHiteList.Clear();

            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0;
            m_iAttack = false;

            m_ResurgenceFunction = 0;
            m_ResurgenceFunction_rid = 0;
            m_ResurgenceFunction_Count = 0;
            m_hpChangeFunction = 0;
            m_hpChangeFunction_rid = 0;
            m_addAtkFunction_rid = 0;
            m_addAtkFunction = 0;

            m_IMPACTFunction = 0;
            m_passPassiveIMPACT_rid = 0;
        }

        public override void OnDestroy()
        {
        }

        /// <summary>
        /// Resets the attack and cast state and empties both queues, but unlike ReSetData keeps the
        /// scratch dictionaries and the cached passive ids.
        /// </summary>
        public override void Start()
        {
            base.Start();

            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0;
            m_iAttack = false;
            m_hiterList.Clear();
            m_skillHiteList.Clear();
        }

        /// <summary>
        /// Per-frame update, gated like FixedUpdate. It calls base.UpdateFightInfo directly because
        /// this class overrides UpdateFightInfo with an empty body, so a virtual call would do
        /// nothing for a footman.
        /// </summary>
        public override void UpdateExt()
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }

            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool
                || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool
                || m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                return;
            }

            UpdateFightInfoExt();
            base.UpdateFightInfo();

            base.UpdateExt();
        }

        public override void TakeBackHand()
        {

        }

        //----------------------------------------------------------------------------------
        void Attack_IE_Update()
        {
            // Resolves the hit queue built by PlayAttack, at most one hit per tick. Every queued
            // hit counts down together, clamped at 0, but only the head is acted on: an unstarted
            // head plays its attack animation and is marked started, and a started head whose
            // delay has run out lands and leaves the queue. A hit with delay 0 therefore needs two
            // ticks, one to start and one to land. Example: three hits queued at 0.4 s all reach 0
            // together, then land on three consecutive ticks.
            if (m_hiterList == null || m_hiterList.Count <= 0)
            {
                return;
            }

            // While the unit is dead the queue is frozen: hits neither count down nor land.
            if (UnitIsDead())
            {
                return;
            }

            for (int i = 0; i < m_hiterList.Count; i++)
            {
                Hiter hiter = m_hiterList[i];
                hiter._delayTime -= Time.deltaTime;
                hiter._delayTime = hiter._delayTime > 0 ? hiter._delayTime : 0;
            }
            Hiter attackObj = m_hiterList[0];
            if (attackObj._delayTime <= 0)
            {
                if (attackObj.iAction)
                {
                    if (attackObj._iBreakin == false)
                    {
                        // An _additionID below 0 marks a plain common attack, which applies only
                        // its own skill entry through m_curHitSkillInfo; 0 or more marks an
                        // addition hit, recast through UseSkill_Unit with the common addition
                        // skill's id and that index as nSelect.
                        if (attackObj._additionID < 0)
                        {
                            m_curHitSkillInfo = attackObj._battleSkillInfo;
                            AttackCallBack_IE(ref attackObj._hiter, attackObj._hiter.gameObject.transform.position);
                        }
                        else
                        {
                            int sid = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                            UseSkill_Unit(sid, attackObj._hiter, attackObj._additionID);
                        }
                    }
                    else
                    {
                        // A broken-in hit lands nothing and stops the cooldown count, so
                        // Common_Attack_Callback will not fire for this attack.
                        m_iAttack = false;
                        m_countDowm_Atk = 0;
                    }

                    // Landed or broken in, the head leaves the queue here, so the next hit is
                    // handled on the following tick at the earliest.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref attackObj);
                    m_hiterList.Remove(attackObj);
                }
                else
                {
                    attackObj.iAction = true;
                    if (attackObj._additionID < 0 && attackObj._iBreakin == false)
                    {
                        // Calls base.PlayAttack, not this class's override, so starting the
                        // animation does not queue another set of hits. Addition hits and
                        // broken-in hits skip the animation.
                        base.PlayAttack(attackObj._hiter, true, attackObj._additionID);
                    }
                }
            }
            else
            {
                if (!attackObj.iAction)
                {
                    attackObj.iAction = true;
                    if (attackObj._additionID < 0 && attackObj._iBreakin == false)
                    {
                        base.PlayAttack(attackObj._hiter, true, attackObj._additionID);
                    }
                }
            }
        }

        /// <summary>
        /// Times the common attack cooldown started by PlayAttack. m_countDowm_Atk gathers seconds
        /// while GetCommonAtkCD is in milliseconds, hence the factor 1000: with a cooldown of 1200
        /// and 0.02 s steps it fires after about 60 ticks. Firing clears the attack and cast flags
        /// and returns the unit to fight idle through Common_Atk_Callback.
        /// </summary>
        public void Common_Attack_Callback()
        {
            if (m_iAttack)
            {
                m_countDowm_Atk += Time.deltaTime;
                int commonAtkCD = GetInitiativenessManager().GetCommonAtkCD();

                if (m_countDowm_Atk * 1000f >= commonAtkCD)
                {
                    m_iAttack = false;
                    m_countDowm_Atk = 0;
                    iActionSkilling = false;
                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, base.gameObject);
                }
            }
        }

        /// <summary>
        /// Acts only on a compelled break-in while unpaused. It returns a living unit to idle, then
        /// flags the queued hit whose id equals the latest id issued by PlayAttack; only that one
        /// hit is flagged, and Attack_IE_Update later drops it without damage. Other hits of the
        /// same attack keep their flags.
        /// </summary>
        public override void BreakInCommonAttack(string message, bool isCompel)
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }

            if (isCompel == false)
            {
                return;
            }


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
                    m_hiterList[i]._iBreakin = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Stops every coroutine tracked in m_skillHiteList, which holds the end callback, the
        /// delayed immune buff and the per-entry hit schedulers of the latest cast, then clears the
        /// cast state. Coroutines a hit scheduler has already started itself, such as Logic_IE, are
        /// separate coroutines and keep running.
        /// </summary>
        public override void BreakInSkill(string message, bool isCompel)
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }

            if (isCompel == false)
            {
                return;
            }

            if (m_skillHiteList != null && m_skillHiteList.Count > 0)
            {
                for (int i = 0; i < m_skillHiteList.Count; i++)
                {
                    Coroutine co = m_skillHiteList[i];
                    StopCoroutine(co);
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

        void UpdateSkillCD()
        {
            GetInitiativenessManager().UpdateSkillCD();
        }

        //----------------------------------------------------------------------------------
        public override void FixedUpdate()
        {
            // Fixed-step combat tick. Inside FixedUpdate, Unity's Time.deltaTime returns the fixed
            // step, so each timer below advances by the same amount per call. The hit queue
            // resolves before the cooldown check, so a hit broken in during this tick has already
            // reset m_iAttack when Common_Attack_Callback reads it.
            if (GetAttributeManager().GetPause())
            {
                return;
            }

            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool
                || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool
                || m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                return;
            }

            base.FixedUpdate();

            // A value above the small threshold is decremented in place, otherwise it snaps to 0.
            // Example: 0.01 with a 0.02 step becomes -0.01, and the next tick sets it to 0.
            _skillTime = _skillTime > 0.000001f ? _skillTime -= Time.deltaTime : 0;
            GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);

            UpdateResurgence();

            Attack_IE_Update();
            Common_Attack_Callback();
            UpdateSkillCD();
        }

        //----------------------------------------------------------------------------------
        public override void init(uint tid, uint id, string name, int mid, string script,
            BattleManager gameMgr, UnitInfo info)
        {
            // Order matters: ReSetData clears state left from earlier use, m_battleManager must be
            // set before any battle lookup, and the passive tree must be loaded before the
            // JudgeStructDownFunction scans below, which read it. All three trees are keyed by the
            // leader value from the attribute manager.
            base.init(tid, id, name, mid, script, gameMgr, info);

            ReSetData();
            m_battleManager = gameMgr;

            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());

            //Update Morale Resource
            for (int i = 0; i < 40; i++)
            {
                // Registers the resources of the 40 consecutive skill ids 50020000 to 50020039 for
                // this leader and camp; UseSkill_Unit_Morale builds ids from the same base, and
                // uninit releases them by passing false.
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i,
                true,
                GetAttributeManager().GetLeader(),
                GetAttributeManager().GetCamp());
            }

            AI = HeroAIFactory.Inst.CreateAI(this, script);

            // Each scan caches the id of a passive skill holding a result of the given type plus
            // that result's id; Update_Unit_Skill_Passiveness_Status and UpdateSenderStatus match
            // incoming results against these. The resurgence scan also arms iResurgence with a
            // single charge.
            m_ResurgenceFunction = JudgeStructDownFunction(ref m_ResurgenceFunction_rid, ref iResurgence, ref m_ResurgenceFunction_Count, PassiveResultsType.Result_Resurgence_Summon);
            m_hpChangeFunction = JudgeStructDownFunction(ref m_hpChangeFunction_rid, PassiveResultsType.Result_Recover_HP);
            m_addAtkFunction = JudgeStructDownFunction(ref m_addAtkFunction_rid, PassiveResultsType.Result_ADD_ATK);

            m_IMPACTFunction = JudgeStructDownFunction(ref m_passPassiveIMPACT_rid, PassiveResultsType.Result_Skill_IMPACT);
        }

        /// <summary>
        /// Zeroes the attack timer, unloads the common and active trees and then the passive tree,
        /// and releases the 40 morale resource ids. It leaves the hit queue and running coroutines
        /// as they are.
        /// </summary>
        public override void uninit()
        {
            GetInitiativenessManager().SetAtkCurTime(0);
            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());

            //Update Morale Resource
            for (int i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i,
                false,
                GetAttributeManager().GetLeader(),
                GetAttributeManager().GetCamp());
            }
        }

        public override void SetPause(bool iPause)
        {
            base.SetPause(iPause);
        }

        /// <summary>
        /// Reports true whatever the base call does.
        /// </summary>
        public override bool ShowVictory()
        {
            base.ShowVictory();

            return true;
        }

        public override void MoveAgent(Vector3 targetPosition, MoveType moveType)
        {
            base.MoveAgent(targetPosition, moveType);
        }

        public void ActionFrameCallback(int status)
        {

        }

        /// <summary>
        /// Animation event handler: intParameter is the skill id, and 0 or less ignores the event.
        /// A camera shake is requested only when the chosen skill's _shake is at least 1.0 and the
        /// leader value is at least 1; OnShakeNow receives the event's integer id even when the
        /// match came from the string parameter.
        /// </summary>
        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            int sid = nAnimationEvent.intParameter;
            if (sid <= 0)
            {
                return;
            }

            string animationName = nAnimationEvent.stringParameter;

            bool iFind = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
            {
                iFind = true;
            }

            // The string parameter of the event is parsed as a second skill ID. A string that is
            // not numeric is no match.
            int skillKey = sid;
            int animationSid;
            if (!iFind && int.TryParse(animationName, out animationSid) && GetInitiativenessManager().GetSkillsMap().ContainsKey(animationSid))
            {
                iFind = true;
                skillKey = animationSid;
            }

            // If neither ID matches, shake values come from the common addition skill. Otherwise
            // they come from the skill that matched.
            float shake = !iFind ? GetInitiativenessManager().GetCommonSkill_Addition()._shake : GetInitiativenessManager().GetSkillsMapContainsKey(skillKey)._shake;
            float delay_shakeTime = !iFind ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : GetInitiativenessManager().GetSkillsMapContainsKey(skillKey)._delay_shakeTime;

            if (shake >= 1.0f && GetAttributeManager().GetLeader() >= 1)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(shake, this, sid);
            }

        }

        /// <summary>
        /// Animation event handler that shows a skill name. The integer parameter picks the skill,
        /// falling back to the common addition skill when it is not in the skills map, and the
        /// float parameter is passed on as the display time; ids of 0 or less are ignored.
        /// </summary>
        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            int sid = nAnimationEvent.intParameter;
            if (sid <= 0)
            {
                return;
            }
            bool iFind = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
            {
                iFind = true;
            }
            string nameStr = nAnimationEvent.stringParameter;
            float sustainTime = nAnimationEvent.floatParameter;
            BattleSequenceSkillInfo battleSequenceSkillInfo = !iFind ? GetInitiativenessManager().GetCommonSkill_Addition() : GetInitiativenessManager().GetSkillsMap()[sid];
            SetSkillName(battleSequenceSkillInfo, sustainTime);
        }

        //----------------------------------------------------------------------------------
        // The landing hit's entry of the common skill; each queued hit applies only its own entry.
        private BattleSkillInfo m_curHitSkillInfo;

        /// <summary>
        /// Applies damage for one landed common attack hit. It needs the initiativeness data to
        /// exist and walks the common skill's entries, skipping every entry but m_curHitSkillInfo
        /// when that is set. Entries with _scope 1 or 8 go to HarmFunction against nUnit directly;
        /// any other scope runs the area logic, which fills the two scratch dictionaries, so they
        /// are cleared first to drop the previous hit's collection.
        /// </summary>
        private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
        {
            if (!GetInitiativenessManager().IsInitiativenessExist())
            {
                return;
            }

            List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;

            for (int index = 0; index < battleSkillInfoVec.Count; index++)
            {
                if (m_curHitSkillInfo != null && battleSkillInfoVec[index] != m_curHitSkillInfo)
                {
                    continue;
                }
                if (battleSkillInfoVec[index]._scope == 1 || battleSkillInfoVec[index]._scope == 8)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, battleSkillInfoVec[index],
                        true, targetPosition, 0);
                }
                else
                {
                    _dictObj.Clear();
                    _dictTroop.Clear();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, battleSkillInfoVec[index],
                        this, ref _dictObj, ref _dictTroop);
                }
            }
        }

        /// <summary>
        /// Queues a common attack for Attack_IE_Update. Each gate (paused, dead, unmovable,
        /// casting, iCase false) returns false with no change. Past the gates the attack timer and
        /// current skill id are reset and true is returned even when unit is null; only a non-null
        /// unit starts the cooldown count and queues hits.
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


            GetInitiativenessManager().SetAtkCurTime(0);
            GetInitiativenessManager().SetSkillIDCur(0);


            if (unit != null)
            {
                m_countDowm_Atk = 0;
                m_iAttack = true;

                //counter the speed of action
                float actionSpeed = GetAttributeManager().GetActionSpeed();
                // The delay before a plain hit lands shrinks with action speed: a _delay_logic of
                // 0.6 at speed 1.5 gives 0.4 s.
                float delay_logic = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                //counter the speed of action_Addition
                delay_logic /= actionSpeed;
                List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                // One hit per entry of the common skill, each taking a fresh id from
                // UpdateHiterID, so the last one queued holds the id BreakInCommonAttack looks
                // for.
                for (int index = 0; index < battleSkillInfoVec.Count; index++)
                {
                    BattleSkillInfo battleSkillInfo = battleSkillInfoVec[index];
                    Hiter hiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                    hiter._hiter = unit;
                    hiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                    hiter._additionID = nSelect;
                    GetInitiativenessManager().UpdateHiterID(1);
                    hiter._hiterID = GetInitiativenessManager().GetHiterID();
                    hiter._iBreakin = false;
                    hiter.iAction = false;
                    // Addition hits (nSelect 0 or more) are due at once and plain hits wait the
                    // scaled delay; either way the head still takes a tick to start before it
                    // lands.
                    hiter._delayTime = nSelect >= 0.0f ? 0.0f : delay_logic;
                    hiter._battleSkillInfo = battleSkillInfo;
                    m_hiterList.Add(hiter);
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
        /// Maps a morale value to a skill id from the base registered by init: a positive value
        /// adds itself, a negative value adds nCount plus its magnitude, zero uses the base id.
        /// Example: value 3 gives 50020003; value -2 with nCount 20 gives 50020022. The cast is
        /// made from this unit, and true is returned whatever the inner call reports.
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
        /// Casts a morale skill from the global skill table rather than this unit's skills map,
        /// without the pause, casting and cooldown gates of UseSkill_Unit. An id missing from the
        /// table returns false; a found id returns true even when its type is not Initiative and
        /// nothing is scheduled.
        /// </summary>
        public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit)
        {
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
            {
                return false;
            }

            SkillsType utype = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
            int cd = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int cdType = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
            float intervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
            List<BattleSkillInfo> battleSkillInfoVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
            float delay_logic = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
            List<float> intervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;
            // The target position is fixed at cast time; every hit of this cast aims at it even if
            // nUnit moves afterwards.
            Vector3 targetPosition = nUnit.transform.position;
            if (utype == SkillsType.Initiative)
            {
                for (int index = 0; index < battleSkillInfoVec.Count; index++)
                {
                    BattleSkillInfo battleSkillInfo = battleSkillInfoVec[index];
                    // Per-entry delays come from _intervalTimeList when it holds at least one
                    // value per entry, otherwise from even spacing: 3 entries with _intervalTime
                    // 0.3 and _delay_logic 0.5 give 0.5, 0.8 and 1.1 s. Effects play only for
                    // indices up to _sEffectTime. These coroutines are not added to
                    // m_skillHiteList, so BreakInSkill does not stop them.
                    if (intervalTimeList != null && intervalTimeList.Count > 0 && battleSkillInfoVec.Count <= intervalTimeList.Count)
                    {
                        StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, targetPosition, intervalTimeList[index] + delay_logic, index, index <= sEffectTime));
                    }
                    else
                    {
                        StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, targetPosition, index * intervalTime + delay_logic, index, index <= sEffectTime));
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Casts a skill from this unit's skills map, or the common addition skill when _sid is not
        /// in it. Gates returning false: paused, a found skill that is disabled, unmovable or
        /// already casting unless ForceConjure allows _sid, or dead. Past the gates the method
        /// returns true whether or not the cooldown let the cast run, so the result does not tell a
        /// cast from a cooldown block.
        /// </summary>
        public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null)
        {
            if (GetAttributeManager().GetPause())
            {
                return false;
            }

            bool iFind = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iFind = true;
            }


            if (iFind)
            {
                if (!GetInitiativenessManager().GetSkillsMap()[_sid]._enable)
                {
                    Debug.Log("Skill is Disenable<------------------------");
                    return false;
                }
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


            // Every value below comes from the same source chosen by iFind, so a missing id uses
            // the common addition skill's data throughout.
            SkillsType utype = (SkillsType)(!iFind ? GetInitiativenessManager().GetCommonSkill_Addition()._utype : GetInitiativenessManager().GetSkillsMap()[_sid]._utype);
            int cd = !iFind ? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager().GetSkillsMap()[_sid]._cd;
            int cdType = !iFind ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
            // A _cdtype of 6 makes the skill use its own id as cooldown key; other values are used
            // as the key directly, and 0 means no cooldown.
            cdType = cdType == 6 ? _sid : cdType;
            string actionName = !iFind ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;
            float intervalTime = !iFind ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            List<BattleSkillInfo> battleSkillInfoVec = !iFind ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;
            float delay_logic = !iFind ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
            float actionTime_1 = !iFind ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
            float actionTime_2 = !iFind ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
            float actionTime_3 = !iFind ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
            int sEffectTime = !iFind ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;
            string immuneBufInfo = !iFind ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            int immuneBufInfoAction = !iFind ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;
            List<float> intervalTimeList = !iFind ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
            int moveType = !iFind ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;
            // The cast runs only when the key is in the cooldown map with curTime at 0 or below,
            // or when the key is 0; an unknown non-zero key skips the cast without any message.
            if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(cdType) || cdType == 0)
            {
                bool iScope = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(cdType);

                CDStruct cdVceList = null;
                if (iScope)
                {
                    cdVceList = GetInitiativenessManager().GetSkillsCDMap()[cdType];
                }
                if ((cdVceList != null && cdVceList.curTime <= 0) || cdType == 0)
                {
                    // Only the newest cast's coroutines are tracked. A cast forced over a skill still
                    // playing stops that skill's coroutines first, so its end callback cannot clear
                    // iActionSkilling mid-cast; a finished cast's leftovers are not stopped.
                    if (iActionSkilling)
                    {
                        for (int c = 0; c < m_skillHiteList.Count; c++)
                        {
                            StopCoroutine(m_skillHiteList[c]);
                        }
                    }
                    m_skillHiteList.Clear();

                    //counter the speed of action_Addition
                    if (utype == SkillsType.Initiative_Addition)
                    {
                        // Addition casts scale their timings by action speed: at speed 2 a 0.4 s
                        // delay becomes 0.2 s. If an animation is played, _actionTime_1 is
                        // replaced again further down.
                        float actionSpeed = GetAttributeManager().GetActionSpeed();
                        actionTime_1 /= GetAttributeManager().GetActionSpeed();
                        actionTime_2 /= GetAttributeManager().GetActionSpeed();
                        actionTime_3 /= GetAttributeManager().GetActionSpeed();
                        delay_logic /= GetAttributeManager().GetActionSpeed();
                        intervalTime /= GetAttributeManager().GetActionSpeed();

                    }

                    // A null string or the literal "null" means no immune buff. The buff is
                    // applied at once when _immuneBufInfoAction is 1 or there is no lead-in time;
                    // otherwise the coroutine overload is started with _actionTime_1 and
                    // _actionTime_2 and tracked, so a break-in cancels it.
                    if (immuneBufInfo != null && !immuneBufInfo.Equals("null"))
                    {
                        if (immuneBufInfoAction == 1 || actionTime_1 <= 0)
                        {
                            SetImmuneBuf(immuneBufInfo, true, actionTime_2, _sid, 0, 0);
                        }
                        else
                        {
                            Coroutine co = StartCoroutine(SetImmuneBuf(immuneBufInfo, true, actionTime_1, _sid, actionTime_2));
                            m_skillHiteList.Add(co);
                        }
                    }

                    // Set before the branch below. The end callback clears it for forcibly,
                    // Initiative and Summon_Skill casts; with iAction false, or with no action
                    // name and _moveType 0, it is cleared at once; any other combination leaves it
                    // set here.
                    iActionSkilling = true;

                    if (iAction)
                    {
                        GetInitiativenessManager().SetSkillIDCur(_sid);
                        if (actionName != null && !actionName.Equals("null"))
                        {
                            if (utype == SkillsType.Initiative_Addition)
                            {
                                // For addition casts the animation length becomes the common
                                // attack cooldown converted from milliseconds, so 800 gives 0.8 s,
                                // replacing the speed-scaled value.
                                actionTime_1 = GetInitiativenessManager().GetCommonAtkCD() * 1.0f / 1000;

                            }
                            GetStatusManager().ChangeAnimation(actionName, actionTime_1);
                            // The end callback waits the lead-in plus the follow-through,
                            // _actionTime_1 + _actionTime_2, then returns the unit to idle and
                            // clears iActionSkilling.
                            switch (utype)
                            {
                                case SkillsType.forcibly:
                                    Coroutine co_forcibly = StartCoroutine(UseSkill_Unit_Callback_Action(actionName, actionTime_1 + actionTime_2, _sid));
                                    m_skillHiteList.Add(co_forcibly);
                                    break;
                                case SkillsType.Initiative:
                                case SkillsType.Summon_Skill:
                                    Coroutine co_back = StartCoroutine(UseSkill_Unit_Callback_Action(actionName, actionTime_1 + actionTime_2, _sid));
                                    m_skillHiteList.Add(co_back);
                                    break;
                            }
                        }
                        else if (moveType == 0)
                        {
                            iActionSkilling = false;
                        }
                    }
                    else
                    {
                        iActionSkilling = false;
                    }

                    // nUnit is dereferenced here, so a cast that passes the cooldown check needs a
                    // non-null target; the position captured now is used by every hit of this
                    // cast.
                    Vector3 targetPosition = nUnit.transform.position;

                    if (utype == SkillsType.Initiative_Addition)
                    {
                        // Addition casts fire only the entry at nSelect, after _delay_logic alone;
                        // an out-of-range nSelect fires nothing but still runs the hooks and
                        // cooldown update below.
                        if (nSelect < battleSkillInfoVec.Count && nSelect >= 0)
                        {
                            BattleSkillInfo battleSkillInfo = battleSkillInfoVec[nSelect];
                            Coroutine co = StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, targetPosition, 0 * intervalTime + delay_logic, nSelect, true));
                            m_skillHiteList.Add(co);
                        }
                    }
                    else
                    {

                        // _skillTime is raised to the full hit span and never shortened: 4 entries
                        // at 0.25 s give 1.0 s, while a remaining 1.5 s stays 1.5 s. Hit i is due
                        // at i × _intervalTime + _delay_logic.
                        float sustain = battleSkillInfoVec.Count * intervalTime;
                        _skillTime = _skillTime <= sustain ? sustain : _skillTime;
                        for (int index = 0; index < battleSkillInfoVec.Count; index++)
                        {
                            BattleSkillInfo battleSkillInfo = battleSkillInfoVec[index];
                            Coroutine co = StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, targetPosition, index * intervalTime + delay_logic, index, index <= sEffectTime));
                            m_skillHiteList.Add(co);
                        }
                    }

                    Dictionary<int, BattleSequenceSkillInfo> d = GetInitiativenessManager().GetSkillsMap();
                    // The post-cast hooks receive the skills map and the common attack flag and
                    // timer by reference, so they may change them; the cooldown update for _sid
                    // follows.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(
                        iFind,
                        ref d,
                        _sid,
                        ref m_iAttack, ref m_countDowm_Atk, this);

                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(
                      iFind,
                      ref d, _sid, this);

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
        /// Ends a common attack by returning a living unit to fight idle while the fight goes on,
        /// passing the skip flag through to PlayFightIdle.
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
        /// Evaluates the HP threshold for the cached HP-recovery and attack-bonus results and
        /// writes it to results._enable; other results return false with _enable unchanged. The
        /// limit is maxHp × _percent_c, truncated: maxHp 2000 and 0.3 give 600. A negative
        /// _compare_c needs HP at or below the limit, a positive one above it, zero exactly equal;
        /// 500 HP with -1 gives true.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
        {
            base.Update_Unit_Skill_Passiveness_Status(ref results);

            bool iResults = false;
            if (results._rid == m_hpChangeFunction_rid || results._rid == m_addAtkFunction_rid)
            {
                int hpLimit = 0;
                int maxHp = GetAttributeManager().GetMaxHp();
                hpLimit = hpLimit == 0 ? (int)(maxHp * results._percent_c * 100 / 100) : hpLimit;
                if (results._compare_c < 0)
                {
                    iResults = GetAttributeManager().GetCurHp() <= hpLimit;
                }
                else if (results._compare_c > 0)
                {
                    iResults = GetAttributeManager().GetCurHp() > hpLimit;
                }
                else
                {
                    iResults = GetAttributeManager().GetCurHp() == hpLimit;
                }
                results._enable = iResults;
            }
            return iResults;
        }

        /// <summary>
        /// Adds or removes a passive flag under key, evaluating its HP condition first. Adding
        /// needs the key absent and the result enabled, then records the result id and applies the
        /// skill update, the passiveness state and the manager's flag call in that order, returning
        /// true; a duplicate key or a disabled result returns false with no change. Removal ignores
        /// _enable, runs the same three calls with operation false and returns whether Remove
        /// succeeded.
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
                if (!GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key) && result._enable)
                {
                    GetPassivenessManager().GetpassivenessFlagDic().Add(key, result._rid);

                    GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, operation);
                    GetPassivenessManager().SetPassiveness(key, result, operation);

                    GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, operation, isShowEffect);
                    return true;
                }
            }
            else
            {
                if (GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key))
                {
                    bool success = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);

                    GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, operation);
                    GetPassivenessManager().SetPassiveness(key, result, operation);

                    GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, operation, isShowEffect);
                    return success;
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


        /// <summary>
        /// Ignored while paused, as is UnitDead below; otherwise the base class handles it.
        /// </summary>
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

        /// <summary>
        /// Does nothing; UpdateExt reaches the base implementation through base.UpdateFightInfo
        /// instead.
        /// </summary>
        public override void UpdateFightInfo()
        {
        }

        /// <summary>
        /// Ticks every passive countdown of every result type through
        /// Update_Unit_Skill_PassivenessDetail; returns false only when no countdown store exists.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness()
        {
            if (!GetPassivenessManager().IsPassivitySkillCountDownExist())
            {
                return false;
            }

            foreach (KeyValuePair<PassiveResultsType, Dictionary<ulong, PassiveResults>> set in GetPassivenessManager().GetPassivitySkillCountDownDic())
            {
                Dictionary<ulong, PassiveResults> d = set.Value;
                foreach (KeyValuePair<ulong, PassiveResults> Info in d)
                {
                    Update_Unit_Skill_PassivenessDetail(Info.Value);
                }
            }

            return true;
        }

        /// <summary>
        /// Only Result_Recover_HP acts. While enabled its timer gathers frame time and, on reaching
        /// _intervalTime, resets to 0, dropping any overshoot, and heals _value plus maxHp ×
        /// _percent as real-type HP: _value 50, maxHp 1000 and _percent 0.05 heal 100. Other types,
        /// Result_Recover_MP included, do nothing, and the result is always true.
        /// </summary>
        public bool Update_Unit_Skill_PassivenessDetail(PassiveResults info)
        {
            switch ((PassiveResultsType)info._prType)
            {
                case PassiveResultsType.Nothing:
                    break;
                case PassiveResultsType.Result_Recover_HP:
                    if (info._enable)
                    {
                        info._curTime += Time.deltaTime;
                        if (info._curTime >= info._intervalTime)
                        {
                            info._curTime = 0;

                            int maxHp = GetAttributeManager().GetMaxHp();
                            int hp = info._value;
                            hp += (int)(maxHp * info._percent * 100 / 100);
                            GetAttributeManager().UpdateHp(0, 0, 0, ref hp, maxHp, Harm_Type.Real, this);
                        }
                    }
                    break;
                case PassiveResultsType.Result_Recover_MP:
                    break;
            }
            return true;
        }

        public override bool UnitIsDead()
        {
            bool iSuccess = base.UnitIsDead();

            return iSuccess;
        }

        /// <summary>
        /// Collects units around this unit by its x and z only, into the dictionary the caller
        /// passes; the parameter hides the field of the same name, so the field is left untouched.
        /// </summary>
        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(transform.position.x,
                transform.position.z, radius, ref _dictObj);
        }

        /// <summary>
        /// End callback of a cast: waits the number of fixed steps Yielders.GetFixedUpdateCount
        /// derives from delay, then returns a living unit to idle if the cast is still marked and
        /// the fight goes on. It clears iActionSkilling in every case, which is why a forced recast
        /// stops the previous cast's callback first.
        /// </summary>
        IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay, int sid)
        {
            int nFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref nFixedCount, delay);
            for (int index = 0; index < nFixedCount; index++)
            {
                yield return Yielders.FixedUpdate;
            }

            if (!UnitIsDead())
            {
                if (iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
                {
                    GetStatusManager().PlayFightIdle(true);
                }
            }

            iActionSkilling = false;
        }

        /// <summary>
        /// Schedules one hit of a cast after delay, counted in fixed steps. Single and
        /// MultipleSingle scopes need a target, and a dead caster drops the hit and clears the cast
        /// state. Bullet, Link and Disperse do nothing here; any other trajectory starts Logic_IE
        /// after _sDelay_takeHand + _sDelay_hithand and, when there is an effect name, effects are
        /// allowed for this index and skip is off, the effect after _sDelay_takeHand alone, ahead
        /// of the damage by _sDelay_hithand.
        /// </summary>
        IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay, int nIndex, bool iPlayEffect)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);

            for (int index = 0; index < delayFixedCount; index++)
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
                    case Trajectory.Bullet:
                        {
                            break;
                        }
                    case Trajectory.Link:
                        {
                            break;
                        }
                    case Trajectory.Disperse:
                        {
                            break;
                        }
                    default:
                        {
                            StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex));

                            bool iSkip = GetAttributeManager().GetSkip();
                            if (nameStr != null && !nameStr.Equals("null") && iPlayEffect && !iSkip)
                            {
                                StartCoroutine(PlaySkill_TakeHand_Course_IE(unit, targetPositon, _target, nameStr, battleSkillInfo, _takeHandTime));
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Applies one entry's skill logic after delay in fixed steps, only if the target is still
        /// set and the skill logic object exists. It passes the shared scratch dictionaries as they
        /// are; unlike AttackCallBack_IE it does not clear them first.
        /// </summary>
        IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);

            for (int index = 0; index < delayFixedCount; index++)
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

        /// <summary>
        /// Takes a pooled effect by name and places it: for STarget.Other under this unit's parent
        /// at the given position, for STarget.Target with a target under the target's parent with
        /// its local position set to the target's world position, otherwise at the origin of this
        /// unit's child named Bip. A _modeResScale of 0 counts as 1, and ReturnSkill_IE stops the
        /// effect after _sustainTime.
        /// </summary>
        void PlaySkill_TakeHand_Course(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            ModeEffect nModeEffect = BattlePrefabManager.Instance.GetModeEffectToOutScreen(nameStr);

            if (nModeEffect != null)
            {
                float modeResScale = battleSkillInfo._modeResScale != 0 ? battleSkillInfo._modeResScale : 1.0f;
                GameObject gameObject = nModeEffect.gameObject;

                if (_target == STarget.Other)
                {
                    gameObject.transform.parent = this.transform.parent;
                    gameObject.transform.position = targetPositon;
                }
                else if (_target == STarget.Target && unit != null)
                {
                    Vector3 targetPosition = unit.transform.position;
                    gameObject.transform.parent = unit.gameObject.transform.parent;
                    gameObject.transform.localPosition = targetPosition;
                }
                else
                {
                    gameObject.transform.parent = this.transform.Find("Bip").transform;
                    gameObject.transform.localPosition = Vector3.zero;
                }
                gameObject.transform.localScale = Vector3.one * modeResScale;
                nModeEffect.PlayEffect();

                float sustainTime = battleSkillInfo._sustainTime;
                StartCoroutine(ReturnSkill_IE(nModeEffect, nameStr, sustainTime));
            }
        }

        /// <summary>
        /// Waits with WaitForSeconds, which follows scaled game time, unlike the fixed-step counts
        /// used by the logic coroutines.
        /// </summary>
        IEnumerator PlaySkill_TakeHand_Course_IE(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            PlaySkill_TakeHand_Course(unit, targetPositon, _target, nameStr, battleSkillInfo, delay);
        }

        IEnumerator ReturnSkill_IE(ModeEffect nModeEffect, string nameStr, float delay)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            nModeEffect.StopEffect();
        }

        /**
        * The unit have Resurgence ,when unit dead
        */
        public void UpdateResurgence()
        {
            // Runs every fixed tick. A dead unit holding the resurgence flag spends its single
            // charge, set by JudgeStructDownFunction, and calls UpdateSenderStatus on itself; the
            // spent count keeps later ticks from firing again while the summon is pending.
            if (UnitIsDead())
            {
                if (iResurgence)
                {
                    if (m_ResurgenceFunction_Count > 0)
                    {
                        m_ResurgenceFunction_Count--;
                        UpdateSenderStatus(this);
                    }
                }
            }
        }

        /// <summary>
        /// After the base handling, runs two cached passives, matching results by the result ids
        /// cached in init. Whenever the resurgence passive is present, any call starts Resurgence,
        /// summoning after about 1.5 s, and ResurgenceStatus, clearing iResurgence after about 2.44
        /// s; the impact passive runs its stored skill entry at the victim after about 0.1 s.
        /// </summary>
        public override void UpdateSenderStatus(CUnit victim)
        {
            CUnit attacker = this;
            base.UpdateSenderStatus(victim);

            BattleSequenceSkillInfo_Pas skill = GetPassivenessManager().PassivityContainsKey(m_ResurgenceFunction);
            BattleSequenceSkillInfo_Pas impactSkill = GetPassivenessManager().PassivityContainsKey(m_IMPACTFunction);

            if (skill != null)
            {
                for (int i = 0; i < skill._passiveResultsList.Count; i++)
                {
                    PassiveResults result = skill._passiveResultsList[i];
                    if (result._rid == m_ResurgenceFunction_rid)
                    {
                        StartCoroutine(Resurgence(result, this, GetAttributeManager().GetScript(), 1.5f));
                        StartCoroutine(ResurgenceStatus(false, 2.44f));
                    }
                }
            }
            if (impactSkill != null)
            {
                for (int i = 0; i < impactSkill._passiveResultsList.Count; i++)
                {
                    PassiveResults result = impactSkill._passiveResultsList[i];
                    if (result._rid == m_passPassiveIMPACT_rid)
                    {
                        StartCoroutine(UnitDeadSkill(victim, result._uidExtData, 0.1f));
                    }
                }
            }
        }

        /// <summary>
        /// Applies the impact entry from _uidExtData centred on the victim after a fixed-step wait,
        /// then shows its effect with no extra wait when the entry has an effect name.
        /// </summary>
        IEnumerator UnitDeadSkill(CUnit victim, BattleSkillInfo battleSkillInfo, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);

            for (int index = 0; index < delayFixedCount; index++)
            {
                yield return Yielders.FixedUpdate;
            }


            if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(victim, victim.transform.position, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop);
                string nameStr = battleSkillInfo._modeName;
                if (nameStr != null && !nameStr.Equals("null"))
                {
                    StartCoroutine(PlaySkill_TakeHand_Course_IE(victim, victim.transform.position, (STarget)battleSkillInfo._sTarget, nameStr, battleSkillInfo, 0));
                }
            }
        }

        /// <summary>
        /// Summons from the result's _uidExtData through SummonFunction_Unit, passing sender twice
        /// and the script name, then clears iResurgence.
        /// </summary>
        IEnumerator Resurgence(PassiveResults results, CUnit sender, string script, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);

            for (int index = 0; index < delayFixedCount; index++)
            {
                yield return Yielders.FixedUpdate;
            }

            m_battleManager.GetBattlefieldLodgic().m_skillLogic.SummonFunction_Unit(sender, sender, results._uidExtData,
                Vector3.zero, script, 0);
            iResurgence = false;
        }

        /// <summary>
        /// Sets iResurgence to iStatus once delay has passed in fixed steps.
        /// </summary>
        IEnumerator ResurgenceStatus(bool iStatus, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);

            for (int index = 0; index < delayFixedCount; index++)
            {
                yield return Yielders.FixedUpdate;
            }

            iResurgence = iStatus;
        }

        /// <summary>
        /// Scans every passive skill for a result of the given type. Within a skill only the first
        /// match counts, but the scan continues through the other skills, so the last matching
        /// skill in the dictionary's enumeration order wins. A match stores its result id, sets the
        /// flag and a count of 1; with no passive data or no match it returns 0 and leaves the ref
        /// arguments unchanged.
        /// </summary>
        public int JudgeStructDownFunction(ref int resurgenceFunction_rid, ref bool resurgence, ref int resurgenceFunction_Count, PassiveResultsType nPassiveResultsType)
        {
            int nFunction = 0;

            if (!GetPassivenessManager().IsPassivityExist())
            {
                return 0;
            }

            foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> set in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas skill = set.Value;

                if (skill._passiveResultsList != null && skill._passiveResultsList.Count > 0)
                {
                    for (int i = 0; i < skill._passiveResultsList.Count; i++)
                    {
                        PassiveResults result = skill._passiveResultsList[i];
                        if (result._prType == (int)nPassiveResultsType)
                        {
                            nFunction = skill._psid;
                            resurgenceFunction_rid = result._rid;
                            resurgence = true;
                            resurgenceFunction_Count = 1;
                            break;
                        }
                    }
                }
            }

            return nFunction;
        }

        /// <summary>
        /// Same scan without the flag and count: returns the last matching skill's id and stores
        /// its result id, or returns 0 with function_rid unchanged.
        /// </summary>
        public int JudgeStructDownFunction(ref int function_rid, PassiveResultsType nPassiveResultsType)
        {
            int nFunction = 0;

            if (!GetPassivenessManager().IsPassivityExist())
            {
                return 0;
            }

            foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> set in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas skill = set.Value;

                if (skill._passiveResultsList != null && skill._passiveResultsList.Count > 0)
                {
                    for (int i = 0; i < skill._passiveResultsList.Count; i++)
                    {
                        PassiveResults result = skill._passiveResultsList[i];
                        if (result._prType == (int)nPassiveResultsType)
                        {
                            nFunction = skill._psid;
                            function_rid = result._rid;
                            break;
                        }
                    }
                }
            }
            return nFunction;
        }

        /// <summary>
        /// Animation event handler that fires a pooled projectile, named after the event's object
        /// parameter, at the energy tower building picked with argument 2, aiming 7 units above the
        /// building's position from an offset of (0, 4.46, 0). Nothing is fired when the object
        /// parameter is missing or is not a GameObject.
        /// </summary>
        public void SetProjectileEx(AnimationEvent nAnimationEvent)
        {
            string actionName = nAnimationEvent.stringParameter;
            int sid = nAnimationEvent.intParameter;
            float speed = nAnimationEvent.floatParameter;
            GameObject hitOBJStr = nAnimationEvent.objectReferenceParameter as GameObject;

            if (hitOBJStr)
            {
                CUnit unit = this;

                CBuilding building = m_battleManager.GetBattlefieldLodgic().m_BuildingManager.GetTargetBuilding(EBuildingType.EnergyTower, 2);
                CProjectile_ex go = BattlePrefabManager.Instance.GetBattleExPoolObjectToOutScreen(hitOBJStr.name);
                Vector3 objectPostion = new Vector3();
                objectPostion = building.gameObject.transform.position;
                objectPostion.y = objectPostion.y + 7;
                Vector3 modelsPosition = new Vector3();
                modelsPosition.y = 4.46f;
                go.CreateOneBullet(unit, modelsPosition, objectPostion, 90.0f, 40, hitOBJStr.name);
            }
        }

        /// <summary>
        /// Plays the hit effect on the same energy tower building that SetProjectileEx aims at.
        /// </summary>
        public override void ProjectAtkCallBack()
        {
            CBuilding building = m_battleManager.GetBattlefieldLodgic().m_BuildingManager.GetTargetBuilding(EBuildingType.EnergyTower, 2);
            building.PlayHitEffect();
        }

        /// <summary>
        /// Animation event handler that switches the shader to the dead colour; the event's
        /// parameters do not change the result.
        /// </summary>
        public void DeadColorChange(AnimationEvent nAnimationEvent)
        {
            string actionName = nAnimationEvent.stringParameter;
            int sid = nAnimationEvent.intParameter;
            float speed = nAnimationEvent.floatParameter;
            GetShaderColorController().SetColorChange(EColorType.EDeadColor);
        }
    }
}
