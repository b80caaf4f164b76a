/*
 * Runs a battle unit's attacks, skills and passive effects. FixedUpdate is the tick. When the
 * battlefield is ready, started and not over, and the unit is not paused, it advances the skill
 * timer, the revival check, queued common-attack hits, the common-attack cooldown and skill
 * cooldowns, in that order. PlayAttack fills m_hiterList and Attack_IE_Update drains it from the
 * head. UseSkill_Unit schedules skill steps as coroutines and keeps their handles in
 * m_skillHiteList so BreakInSkill can stop them. iActionSkilling is shared by both paths and
 * blocks new attacks and unforced skills while set. init must run first to reset state and build
 * the skill data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CSpirit : CUnit
    {
        /// <summary>
        /// Only forwards the id to CUnit; the collections are allocated in Awake, not here.
        /// </summary>
        public CSpirit(uint id) : base(id)
        {

        }

        public override void Awake()
        {
            base.Awake();
            // These containers must exist before ReSetData, Start or the attack paths clear or
            // fill them. Every passive function id and counter starts at 0, which means no passive
            // has been found yet.
            _dictObj = new Dictionary<uint, CUnit>();
            _dictTroop = new Dictionary<uint, CTroop>();
            m_hiterList = new List<Hiter>();
            m_skillHiteList = new List<Coroutine>();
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

        }

        /// <summary>
        /// Empties every queue and shared lookup and zeroes the passive function ids, so a unit
        /// reused through init starts with no pending hits, no tracked skill coroutines and no
        /// remembered passives. iResurgence is left alone here; JudgeStructDownFunction sets it
        /// later in init.
        /// </summary>
        private void ReSetData()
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
        }

        public override void OnDestroy()
        {

        }

        /// <summary>
        /// Resets only the attack and skill state; the shared lookup dictionaries and the passive
        /// ids are kept.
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

        public override void UpdateExt()
        {

            if (GetAttributeManager().GetPause())
            {
                return;
            }

            // The frame update does nothing outside the active fight window: the battlefield must
            // read ready, started and not over.
            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || 
                !m_battleManager.GetBattlefieldLodgic().StartFight_Bool ||
                m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                return;
            }
            
            base.UpdateFightInfoExt();
            base.UpdateFightInfo();
            base.UpdateExt();

        }
        public override void TakeBackHand()
        {
            
        }

        /// <summary>
        /// Drains m_hiterList from the head, one record per tick. Every record's delay counts down
        /// by deltaTime and is clamped at 0, but only the head can act. A head record needs two
        /// visits. The first sets iAction and, for a plain common attack, starts the attack. A
        /// later visit, once its delay is 0, applies the hit and removes the record. So a record
        /// fires at least two ticks after it becomes the head.
        /// </summary>
        private void Attack_IE_Update()
        {
            // An empty queue or a dead unit stops all processing, so hits queued before death stay
            // queued and their delays stop counting.
            if (m_hiterList == null || m_hiterList.Count <= 0 || UnitIsDead())
            {
                return;
            }
            for (int i = 0; i < m_hiterList.Count; i++)
            {
                var m_hiter = m_hiterList[i];
                m_hiter._delayTime -= Time.deltaTime;
                m_hiter._delayTime = m_hiter._delayTime > 0 ? m_hiter._delayTime : 0f;
            }

            var _hit = m_hiterList[0];
            if (_hit._delayTime <= 0f)
            {
                if (_hit.iAction)
                {
                    if (!_hit._iBreakin)
                    {
                        // A negative _additionID marks a plain common attack, which is resolved
                        // against the one skill info the record carries. A non-negative one is
                        // passed as nSelect to UseSkill_Unit, with the common addition skill's id.
                        if (_hit._additionID < 0)
                        {
                            // AttackCallBack_IE reads m_curHitSkillInfo so that only this record's
                            // info is applied, not every info of the common skill.
                            m_curHitSkillInfo = _hit._battleSkillInfo;
                            AttackCallBack_IE(ref _hit._hiter, _hit._hiter.gameObject.transform.position);
                        }
                        else
                        {
                            int sid = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                            UseSkill_Unit(sid, _hit._hiter, _hit._additionID);
                        }
                    }
                    else
                    {
                        // A broken-in record applies nothing and also ends the common-attack
                        // cooldown wait, so Common_Attack_Callback will not fire for it.
                        m_iAttack = false;
                        m_countDowm_Atk = 0f;
                    }
                    // The record goes back to the pool whether it fired or was broken in, and only
                    // then leaves the queue.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref _hit);
                    m_hiterList.Remove(_hit);
                }
                else
                {
                    // First visit of a head whose delay is already over: mark it started. Only
                    // plain, unbroken attacks start the attack through CUnit; addition hits are
                    // cast later through UseSkill_Unit.
                    _hit.iAction = true;
                    if (_hit._additionID < 0 && !_hit._iBreakin)
                    {
                        base.PlayAttack(_hit._hiter, true, _hit._additionID);
                    }
                }
            }
            else
            {
                // While the head is still counting down, it is marked started and its attack
                // begins during the delay rather than after it.
                if (!_hit.iAction)
                {
                    _hit.iAction = true;
                    if (_hit._additionID < 0 && !_hit._iBreakin)
                    {
                        base.PlayAttack(_hit._hiter, true, _hit._additionID);
                    }
                }
            }
        }

        /// <summary>
        /// Times the common-attack recovery. While m_iAttack is set, seconds accumulate until they
        /// reach GetCommonAtkCD, which is in milliseconds. The attack and skilling flags then
        /// clear, and Common_Atk_Callback returns the unit to idle. Example: a 1000 ms cooldown
        /// with 0.02 s ticks fires after about 50 ticks.
        /// </summary>
        public void Common_Attack_Callback()
        {
            if (m_iAttack)
            {
                m_countDowm_Atk += Time.deltaTime;
                int atkCd = GetInitiativenessManager().GetCommonAtkCD();
                if (m_countDowm_Atk*1000f >= (float)atkCd)
                {
                    m_iAttack = false;
                    m_countDowm_Atk = 0;
                    iActionSkilling = false;
                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, gameObject);
                }
            }
        }

        /// <summary>
        /// Only a compelled break-in has effect, and not while paused. It returns a living unit to
        /// fight idle. It then flags the first queued record whose _hiterID equals GetHiterID, the
        /// same value PlayAttack stamps on each new record. Attack_IE_Update later discards that
        /// record without applying it.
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
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }
            if (m_hiterList == null || m_hiterList.Count <= 0)
            {
                return;
            }
            int hitID = GetInitiativenessManager().GetHiterID();
            for (int i = 0; i < m_hiterList.Count; i++)
            {
                if (hitID == m_hiterList[i]._hiterID)
                {
                    m_hiterList[i]._iBreakin = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Compelled interruption of a skill. It stops every coroutine UseSkill_Unit tracked (step
        /// hits, the delayed immune buff and the end-of-action callback), returns a living unit to
        /// idle, clears the skilling flag and timer, and sets the current skill id to 0. Steps
        /// started by UseSkill_Unit_Morale, and coroutines the steps start themselves, are not in
        /// the list and keep running.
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
                for (int i = 0; i < m_skillHiteList.Count; i++)
                {
                    Coroutine cor = m_skillHiteList[i];
                    StopCoroutine(cor);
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
        /// Hands the per-tick skill cooldown countdown to the initiativeness manager; it runs last
        /// in FixedUpdate.
        /// </summary>
        private void UpdateSkillCD()
        {
            GetInitiativenessManager().UpdateSkillCD();
        }

        public override void FixedUpdate()
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            // Uses the same pause and fight-window gate as UpdateExt, so cooldowns, queued hits
            // and revival only advance while the fight runs.
            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool ||
                !m_battleManager.GetBattlefieldLodgic().StartFight_Bool ||
                m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                return;
            }
            base.FixedUpdate();

            // _skillTime counts down by deltaTime. It can dip below 0 for one tick and is then
            // snapped to 0 once it is at or below 0.000001.
            _skillTime = _skillTime > 0.000001f ? _skillTime - Time.deltaTime:0;

            GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);
            
            // Order matters here. A hit broken in while Attack_IE_Update runs clears m_iAttack
            // before Common_Attack_Callback could count it.
            UpdateResurgence();
            Attack_IE_Update();
            Common_Attack_Callback();
            UpdateSkillCD();
        }

        /// <summary>
        /// Sets the unit up for a fight. ReSetData must follow base.init to drop leftover state.
        /// Passive skills are built before active ones, and each tree is keyed by the leader value.
        /// </summary>
        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
        {
            base.init(tid, id, name, mid, script, gameMgr, info);
            ReSetData();
            m_battleManager = gameMgr;

            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());

            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());
            // Registers resource data for ids 50020000 to 50020039. uninit releases the same range
            // with false, so the loop bounds must match in both methods.
            for (int i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000+i, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }

            // The AI is chosen by the script name passed to init.
            AI = HeroAIFactory.Inst.CreateAI(this, script);

            // Looks up, in the passive tree built above, which passive revives, which changes HP
            // and which adds attack. Each lookup returns the passive id, or 0 when none is found,
            // and stores the result id in the matching _rid field. The revival lookup also arms
            // iResurgence with one charge.
            m_ResurgenceFunction = JudgeStructDownFunction(ref m_ResurgenceFunction_rid, ref iResurgence, ref m_ResurgenceFunction_Count, PassiveResultsType.Result_Resurgence_Summon);
            m_hpChangeFunction = JudgeStructDownFunction(ref m_hpChangeFunction_rid, PassiveResultsType.Result_Recover_HP);
            m_addAtkFunction = JudgeStructDownFunction(ref m_addAtkFunction_rid, PassiveResultsType.Result_ADD_ATK);
        }

        /// <summary>
        /// Reverses init: resets attack time, tears down the common and active skill trees and then
        /// the passive tree, and releases the same 40 skill ids.
        /// </summary>
        public override void uninit()
        {
            GetInitiativenessManager().SetAtkCurTime(0);
            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());

            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());
            
            for (int i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, false, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }
        }
        public override void SetPause(bool iPause)
        {
            base.SetPause(iPause);
        }
        /// <summary>
        /// Reports true after the CUnit victory handling.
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
        /// Animation event handler. The int parameter names the skill, and ids of 0 or less are
        /// ignored.
        /// </summary>
        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            int sid= nAnimationEvent.intParameter;
            if (sid <= 0)
            {
                return;
            }

            string _otherStr = nAnimationEvent.stringParameter;
            bool iSkill = false;
            int _skillSid = sid;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
            {
                iSkill = true;
            }

            if (!iSkill)
            {
                // When the int parameter is not a known skill, the string parameter is parsed as a
                // skill id. A string that is not numeric matches no skill.
                int _strSid;
                if (int.TryParse(_otherStr, out _strSid) && GetInitiativenessManager().GetSkillsMap().ContainsKey(_strSid))
                {
                    iSkill = true;
                    _skillSid = _strSid;
                }
            }

            // The shake values come from whichever id matched a skill.
            float _shake = (!iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._shake : GetInitiativenessManager().GetSkillsMapContainsKey(_skillSid)._shake);
            float _shakeTiem = (!iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : GetInitiativenessManager().GetSkillsMapContainsKey(_skillSid)._delay_shakeTime);
            // Shake is only requested for a strength of at least 1 and a leader value of at least
            // 1. OnShakeNow receives the event's int id even when the skill match came from the
            // string parameter.
            if (_shake >= 1.0f&&GetAttributeManager().GetLeader() >= 1)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(_shake, this, sid);
            }
        }

        /// <summary>
        /// Animation event handler. It picks the skill's entry when the int id is in the skill map,
        /// otherwise the common addition skill, and passes it to SetSkillName with the event's
        /// float parameter.
        /// </summary>
        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            int sid = nAnimationEvent.intParameter;
            if (sid <= 0)
            {
                return;

            }

            bool iSkill = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
            {
                iSkill = true;
            }

            string _otherStr = nAnimationEvent.stringParameter;
            float _float = nAnimationEvent.floatParameter;
           
            SetSkillName(!iSkill ? GetInitiativenessManager().GetCommonSkill_Addition() : GetInitiativenessManager().GetSkillsMap()[sid],_float);

        }

        /// <summary>
        /// Set from a queued hit record just before AttackCallBack_IE runs. While it is null, every
        /// info of the common skill applies.
        /// </summary>
        private BattleSkillInfo m_curHitSkillInfo;

        /// <summary>
        /// Applies one common-attack hit. Infos with Single or MultipleSingle scope hit nUnit
        /// directly through HarmFunction. Any other scope clears the shared _dictObj and _dictTroop
        /// and lets Skill_Logic_IE collect the area's targets into them. Nothing happens when
        /// IsInitiativenessExist is false.
        /// </summary>
        private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
        {
            if (!GetInitiativenessManager().IsInitiativenessExist())
            {
                return;
            }
            
            var skillInfoList2 = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for (int i = 0; i < skillInfoList2.Count; i++)
            {
                if (m_curHitSkillInfo != null && skillInfoList2[i] != m_curHitSkillInfo)
                {
                    continue;
                }
                if (skillInfoList2[i]._scope == (int)ScopeType.Single || skillInfoList2[i]._scope == (int)ScopeType.MultipleSingle)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, skillInfoList2[i], true, targetPosition);
                }
                else
                {
                    _dictObj.Clear();
                    _dictTroop.Clear();

                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, skillInfoList2[i], this, ref _dictObj, ref _dictTroop);
                }
            }
        }

        /// <summary>
        /// Queues a common attack. It returns false while paused, dead, unmovable, mid-skill or
        /// when iCase is false. Otherwise it resets attack time and the current skill id and
        /// returns true, even for a null target, in which case nothing is queued.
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
            if (unit!=null)
            {
                
                // Starts the cooldown timer that Common_Attack_Callback checks each tick.
                m_countDowm_Atk = 0;
                m_iAttack = true;
                float _speed = GetAttributeManager().GetActionSpeed();
                float _delay_logic = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                // One record is queued per info of the common skill. Plain attacks (nSelect < 0)
                // wait _delay_logic divided by action speed, e.g. 0.6 s at speed 1.5 becomes 0.4
                // s. Addition hits (nSelect >= 0) have no wait.
                _delay_logic = _delay_logic / _speed;
                var skillInfoList1 = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                for (int i = 0; i < skillInfoList1.Count; i++)
                {
                    var tempe = skillInfoList1[i];
                    var hiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                    hiter._hiter = unit;
                    hiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                    hiter._additionID = nSelect;
                    GetInitiativenessManager().UpdateHiterID(1);
                    hiter._hiterID = GetInitiativenessManager().GetHiterID();
                    hiter._iBreakin = false;
                    hiter.iAction = false;
                    hiter._delayTime = nSelect<0?_delay_logic:0;
                    hiter._battleSkillInfo = tempe;
                    m_hiterList.Add(hiter);
                }
            }
            return true;
        }

        public override Dictionary<int,BattleSequenceSkillInfo> Skill_Unit_List()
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
        /// Maps a signed value to a skill id from 50020000 and casts it on this unit. Positive
        /// values are added directly (3 gives 50020003). Negative values are placed after the first
        /// nCount ids (value -2 with nCount 10 gives 50020012). Zero gives 50020000. The result is
        /// true even when the id is unknown.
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
                UseSkill_Unit_Morale(50020000 , this);
            }
            return true;
        }

        /// <summary>
        /// Casts a skill from the global sequence table rather than this unit's skill map, with no
        /// cooldown, pause or state checks. An unknown id returns false, and only Initiative skills
        /// schedule steps.
        /// </summary>
        public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit)
        {
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
            {
                return false;
            }

            SkillsType nUType = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
            int nCD = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int nCDType = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
            float _intervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;//多技能间隔
            var skillInfoListCur = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;

            float _delay_logic = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int _sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime; ;
            List<float> _intervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;
            Vector3 _rotation = nUnit.transform.position;
            if (nUType == SkillsType.Initiative)
            {
                for (int i = 0; i < skillInfoListCur.Count; i++)
                {
                    var battleSkillInfo = skillInfoListCur[i];
                    // Per-step delays come from _intervalTimeList when it has an entry for every
                    // step; otherwise steps are spaced evenly by _intervalTime. Either way
                    // _delay_logic is added, and steps with index up to _sEffectTime play their
                    // effect. These coroutines are not added to m_skillHiteList.
                    if (_intervalTimeList!=null&&_intervalTimeList.Count>0&&
                        skillInfoListCur.Count <= _intervalTimeList.Count)
                    {
                        StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, _rotation, _intervalTimeList[i]+_delay_logic, i, (i <= _sEffectTime)));
                    }
                    else
                    {
                        StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, _rotation, i * _intervalTime + _delay_logic, i, (i <= _sEffectTime)));
                    }
                    
                }
            }
            return true;
        }

        /// <summary>
        /// Main skill cast. It rejects when paused, when the skill is in the map but disabled, when
        /// unmovable or already skilling unless ForceConjure allows the id, and when dead. An id
        /// missing from this unit's skill map falls back to the common addition skill's data.
        /// Passing these checks returns true even if the cooldown then blocks the cast.
        /// </summary>
        public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null)
        {
            if (GetAttributeManager().GetPause())
            {
                return false;
            }
            
            bool iSkill = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iSkill = true;
            }

            if (iSkill && !GetInitiativenessManager().GetSkillsMap()[_sid]._enable)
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

            SkillsType nUType = (SkillsType)(!iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._utype : GetInitiativenessManager().GetSkillsMap()[_sid]._utype);
            int nCD = (!iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager().GetSkillsMap()[_sid]._cd);
            int nCDType = (!iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype);
            // Cooldown type 6 makes the skill use its own id as the cooldown key. Key 0 skips the
            // cooldown check below.
            nCDType = nCDType == 6 ? _sid : nCDType;
            string nActionNameA = (!iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName);
            float _intervalTime = (!iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime);//多技能间隔
            var skillInfoListCur = (!iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec);

            float _delay_logic = (!iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic);
            float _actionTime_1 = (!iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1);
            float _actionTime_2 = (!iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2);
            float _actionTime_3 = (!iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3);
            int _sEffectTime = (!iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime);
            string _immuneBufInfo = (!iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo);
            int _immuneBufInfoAction = (!iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction);
            List<float> _intervalTimeList = (!iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList);
            int _moveType = (!iSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType);
            // The cast goes ahead only when the cooldown key has an entry with curTime of 0 or
            // less, or when the key is 0. A missing non-zero key skips the cast.
            if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(nCDType) || nCDType == 0)
            {
                bool iexitCDMap = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(nCDType);
                CDStruct _tempCdStruct = null;
                if (iexitCDMap)
                {
                    _tempCdStruct = GetInitiativenessManager().GetSkillsCDMap()[nCDType];
                }
                if ((_tempCdStruct != null&&_tempCdStruct.curTime <= 0) || nCDType == 0)
                {
                    // A cast forced over a skill still playing stops that skill's coroutines
                    // first; a finished cast's coroutines are only dropped from the list.
                    if (iActionSkilling)
                    {
                        for (int c = 0; c < m_skillHiteList.Count; c++)
                        {
                            StopCoroutine(m_skillHiteList[c]);
                        }
                    }
                    m_skillHiteList.Clear();
                    // Addition skills scale all their timings by action speed: at speed 2, a 0.4 s
                    // logic delay becomes 0.2 s. Other skill types keep their configured times.
                    if (nUType == SkillsType.Initiative_Addition)
                    {
                        float _speed = GetAttributeManager().GetActionSpeed();
                        _actionTime_1 /= GetAttributeManager().GetActionSpeed();
                        _actionTime_2 /= GetAttributeManager().GetActionSpeed();
                        _actionTime_3 /= GetAttributeManager().GetActionSpeed();
                        _delay_logic /= GetAttributeManager().GetActionSpeed();
                        _intervalTime /= GetAttributeManager().GetActionSpeed();
                    }
                    // The literal string "null" counts as no immune buff. With action flag 1, or
                    // no first action phase, the buff is set at once. Otherwise a tracked
                    // coroutine sets it after _actionTime_1, so BreakInSkill can cancel it.
                    if (_immuneBufInfo != null && !_immuneBufInfo.Equals("null"))
                    {
                        if (_immuneBufInfoAction == 1 || _actionTime_1 <= 0)
                        {
                            SetImmuneBuf(_immuneBufInfo, true, _actionTime_2, _sid);
                        }
                        else
                        {
                            var m_immuneID = StartCoroutine(SetImmuneBuf(_immuneBufInfo, true, _actionTime_1, _sid, _actionTime_2));
                            m_skillHiteList.Add(m_immuneID);
                        }
                    }
                    
                    // iActionSkilling stays set for an animated cast. It is cleared right away
                    // when iAction is false, or when there is no action name and _moveType is 0.
                    iActionSkilling = true;
                    if (iAction)
                    {
                        GetInitiativenessManager().SetSkillIDCur(_sid);
                        if (nActionNameA != null && !nActionNameA.Equals("null"))
                        {
                            if (nUType == SkillsType.Initiative_Addition)
                            {
                                // For an addition, the first action phase lasts the common-attack
                                // cooldown converted from milliseconds: 800 gives 0.8 s.
                                _actionTime_1 = ((float)GetInitiativenessManager().GetCommonAtkCD()) * 1.0f / 1000.0f;
                            }

                            GetStatusManager().ChangeAnimation(nActionNameA, _actionTime_1);
                            // Only these three types schedule the end-of-action callback after
                            // both action phases; it returns the unit to idle and clears
                            // iActionSkilling.
                            switch (nUType)
                            {
                                case SkillsType.Initiative:
                                case SkillsType.Summon_Skill:
                                case SkillsType.forcibly:
                                    var m_useSkillCallbackAction = StartCoroutine(UseSkill_Unit_Callback_Action(nActionNameA, _actionTime_1 + _actionTime_2, _sid));
                                    m_skillHiteList.Add(m_useSkillCallbackAction);
                                    break;
                                default:
                                    break;
                            }
                        }
                        else if (_moveType == 0)
                        {
                            iActionSkilling = false;
                        }
                    }
                    else {
                        iActionSkilling = false;
                    }

                    // nUnit must be non-null from here on, since its position becomes the target
                    // point of every step.
                    Vector3 _rotation = nUnit.transform.position;
                    // An addition cast runs only the step at index nSelect, after the scaled logic
                    // delay. An out-of-range nSelect schedules nothing, but the steps below still
                    // run.
                    if (nUType == SkillsType.Initiative_Addition)
                    {
                        if (nSelect < skillInfoListCur.Count && nSelect >= 0)
                        {
                            var battleSkillInfo = skillInfoListCur[nSelect];
                            var m_useSkillCallback_BaseA = StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, _rotation, 0 * _intervalTime + _delay_logic, nSelect, true));
                            m_skillHiteList.Add(m_useSkillCallback_BaseA);
                        }
                    }
                    else
                    {
                        // Other types run every step, step i after i × _intervalTime +
                        // _delay_logic, and _skillTime is raised to at least the total spacing.
                        // Example: 3 steps with interval 0.5 and delay 0.2 fire at 0.2, 0.7 and
                        // 1.2 s, and _skillTime becomes at least 1.5.
                        float _skillTimeTemp = skillInfoListCur.Count * _intervalTime;
                        _skillTime = (_skillTime <= _skillTimeTemp) ? _skillTimeTemp:_skillTime;
                        for (int i = 0; i < skillInfoListCur.Count; i++)
                        {
                            var battleSkillInfo = skillInfoListCur[i];

                            var m_useSkillCallback_Base = StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, _rotation, i * _intervalTime + _delay_logic, i, (i <= _sEffectTime)));
                            m_skillHiteList.Add(m_useSkillCallback_Base);
                        }
                    }

                    // After scheduling, UseSkill_Unit_Condition may change m_iAttack and
                    // m_countDowm_Atk by reference. UseSkill_Unit_Strang then runs, and
                    // Update_Unit_CD_Time_Cur is called for the id with zeros.
                    var _skills = GetInitiativenessManager().GetSkillsMap();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(iSkill, ref _skills, _sid, ref m_iAttack, ref m_countDowm_Atk, this);
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(iSkill, ref _skills, _sid, this);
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
        /// Ends a common attack by returning a living unit in a running fight to idle, passing the
        /// skip flag through; it returns true.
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
        /// Only the HP-change and attack-boost passives are evaluated. The threshold is max HP ×
        /// _percent_c, truncated to an int, and _compare_c picks the test. Example: max HP 1000 and
        /// 0.3 give 300. A negative compare enables at 300 HP or less, a positive one above 300,
        /// and zero exactly at 300. The outcome is stored in results._enable and returned; other
        /// passives return false and keep their flag.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
        {
            base.Update_Unit_Skill_Passiveness_Status(ref results);
            bool iupdate = false;
            if (results._rid == m_hpChangeFunction_rid|| results._rid == m_addAtkFunction_rid)
            {
                int value = 0;
                int _hp = GetAttributeManager().GetMaxHp();
                value = value <= 0 ? (int)(_hp * results._percent_c * 100/100) : value;
                if (results._compare_c < 0)
                {
                    iupdate = GetAttributeManager().GetCurHp() <= value;
                }
                else if (results._compare_c > 0)
                {
                    iupdate = GetAttributeManager().GetCurHp() > value;
                }
                else
                {
                    iupdate = GetAttributeManager().GetCurHp()== value;
                }
                results._enable = iupdate;
            }
            return iupdate;
        }

        /// <summary>
        /// Turns a passive on or off under a flag key, after re-evaluating its condition. Turning
        /// on needs a new key and a met condition; turning off needs the key present. Each change
        /// updates the skill, the passive and the manager's own flag. A repeated on, an absent key,
        /// an unmet condition or no flag dictionary returns false with no change.
        /// </summary>
        public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, UInt64 key, PassiveResults result, bool operation, bool isShowEffect)
        {
            if (!GetPassivenessManager().IsPassivenessFlagExist())
            {
                return false;
            }
            Update_Unit_Skill_Passiveness_Status(ref result);
            if (operation && !GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key) && result._enable)
            {
                GetPassivenessManager().GetpassivenessFlagDic().Add(key, result._rid);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, operation);
                GetPassivenessManager().SetPassiveness(key, result, operation);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, operation, isShowEffect);
                return true;
            }
            else if (!operation && GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key))
            {
                bool iret = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, operation);
                GetPassivenessManager().SetPassiveness(key, result, operation);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, operation, isShowEffect);
                return iret;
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
        /// Walks every countdown passive, grouped by result type, and runs its per-tick effect. It
        /// returns false only when there are no countdown passives.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness()
        {
            if (!GetPassivenessManager().IsPassivitySkillCountDownExist())
            {
                return false;
            }
            Dictionary<PassiveResultsType, Dictionary<UInt64, PassiveResults>>.Enumerator _tomatoDT = GetPassivenessManager().GetPassivitySkillCountDownDic().GetEnumerator();//解析字典
            while (_tomatoDT.MoveNext())
            {
                Dictionary<UInt64, PassiveResults> tenMatos = _tomatoDT.Current.Value;
                {
                    Dictionary<UInt64, PassiveResults>.Enumerator tenPotatos = tenMatos.GetEnumerator();//解析字典
                    while (tenPotatos.MoveNext())
                    {
                        Update_Unit_Skill_PassivenessDetail(tenPotatos.Current.Value);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Only enabled Recover_HP results act. _curTime builds up by deltaTime; at _intervalTime
        /// it resets, and _value plus max HP × _percent is sent to UpdateHp as Real harm. Example:
        /// _value 10, max HP 1000 and _percent 0.05 send 60 each interval.
        /// </summary>
        public bool Update_Unit_Skill_PassivenessDetail(PassiveResults info)
        {
            switch ((PassiveResultsType)info._prType)
            {
                case PassiveResultsType.Nothing:
                    break;
                case PassiveResultsType.Result_Recover_HP:
                    if (!info._enable)
                    {
                        break;
                    }
                    info._curTime += Time.deltaTime;
                    if (info._curTime >= info._intervalTime)
                    {
                        info._curTime = 0;
                        int _hp = GetAttributeManager().GetMaxHp();
                        int value = info._value;
                        value += (int)(_hp * info._percent * 100 / 100);
                        GetAttributeManager().UpdateHp(0,0,0,ref value, _hp, Harm_Type.Real,this,null,null,0,0, SBuffType.Nothing);
                    }
                    break;
                case PassiveResultsType.Result_Recover_MP:
                    break;

                default:
                    break;
            }
            return true;
        }


        public override bool UnitIsDead()
        {
            bool _ret = base.UnitIsDead();
            return _ret;
        }

        /// <summary>
        /// Fills _dictObj with units within radius of this unit, using only its x and z position.
        /// </summary>
        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(transform.position.x, transform.position.z, radius, ref _dictObj);
        }

        /// <summary>
        /// Waits the delay as a count of fixed updates. It then returns a unit that is alive, still
        /// skilling and in a running fight to idle, and clears iActionSkilling in every case.
        /// </summary>
        IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay, int sid)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; ++i)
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
        /// Runs one skill step after its delay. A Single or MultipleSingle scope needs a target
        /// unit. A dead caster cancels the step and clears the skilling state.
        /// </summary>
        IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay, int nIndex, bool iPlayEffect = false)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; ++i)
            {
                yield return Yielders.FixedUpdate;
            }
            string nameStr = battleSkillInfo._modeName;
            string projectileStr = battleSkillInfo._projectile;
            STarget _target = (STarget) battleSkillInfo._sTarget;
            Trajectory _trajectory = (Trajectory) battleSkillInfo._trajectory;
            float _takeHandTime = battleSkillInfo._sDelay_takeHand;
            float _hithandTime = battleSkillInfo._sDelay_hithand;
            ScopeType _scope = (ScopeType) battleSkillInfo._scope;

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
                // Common and any unlisted trajectory schedule the result after the take-hand plus
                // hit-hand delays. Unless skipping, they also schedule the cast effect after the
                // take-hand delay. Bullet, Link and Disperse steps do nothing here.
                switch (_trajectory)
                {
                    case Trajectory.Common:
                    default:
                        StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex));
                        bool iSkip = GetAttributeManager().GetSkip();
                        if (nameStr != null && !nameStr.Equals("null") && iPlayEffect && !iSkip)
                        {
                            StartCoroutine(PlaySkill_TakeHand_Course_IE(unit, targetPositon,
                                _target, nameStr,
                                battleSkillInfo,
                                _takeHandTime));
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
        /// 非投掷物技能结果处理
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="targetPositon"></param>
        /// <param name="iCommon"></param>
        /// <param name="battleSkillInfo"></param>
        /// <param name="delay"></param>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
        {
            // Waits in fixed updates, then resolves the step through Skill_Logic_IE, which fills
            // the shared _dictObj and _dictTroop. A null target skips it.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; ++i)
            {
                yield return Yielders.FixedUpdate;
            }
            if (unit != null && m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon,
                        battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
            }
        }

        /// <summary>
        /// 生成施法特效
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="targetPositon"></param>
        /// <param name="nameStr"></param>
        /// <param name="battleSkillInfo"></param>
        void PlaySkill_TakeHand_Course(CUnit unit, Vector3 targetPositon,
             STarget _target,
                string nameStr,
                BattleSkillInfo battleSkillInfo, float delay
            )
        {

           
            // Takes the effect from the pool by name; a null result shows nothing.
            var takeHand = BattlePrefabManager.Instance.GetBattlePoolObject(nameStr);
            if (takeHand != null)
            {
                // Other: the effect sits at the target point's x and z under this unit's parent,
                // and the pooled object's current height becomes its y.
                if (_target == STarget.Other)
                {
                    takeHand.transform.parent = this.transform.parent;
                    Vector3 offsetF = (takeHand.transform.position.y) * (Vector3.up);

                    Vector3 takeHandPosition = targetPositon.x* Vector3.right + targetPositon.y* Vector3.zero + targetPositon.z* Vector3.forward;
                    takeHand.transform.position = takeHandPosition + offsetF;
                }
                else if (_target == STarget.Target && unit != null)
                {
                    // Target: the effect goes under the target's parent, with its local position
                    // set to the target's world position.
                    Vector3 takeHandPosition = unit.transform.position;
                    takeHand.transform.parent = unit.gameObject.transform.parent;
                    takeHand.transform.localPosition = takeHandPosition;
                }
                else
                {
                    // Otherwise the effect is attached to this unit's child named Bip, at its
                    // origin.
                    takeHand.transform.parent = transform.Find("Bip").transform;
                    takeHand.transform.localPosition = Vector3.zero; 
                }
               
               
                // The effect goes back to the pool after the step's _sustainTime.
                float takeHandTime = battleSkillInfo._sustainTime;
                StartCoroutine(ReturnSkill_IE(takeHand, nameStr, takeHandTime));
            }
        }

        IEnumerator PlaySkill_TakeHand_Course_IE(CUnit unit, Vector3 targetPositon,
            STarget _target,
            string nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            // This waits in seconds rather than in fixed updates like the other step coroutines.
            yield return Yielders.GetWaitForSeconds(delay);
            PlaySkill_TakeHand_Course(unit, targetPositon, _target,
                nameStr, battleSkillInfo, delay);
          

        }

        IEnumerator ReturnSkill_IE(GameObject obj, string nameStr, float delay)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            // The object is returned under the same name it was taken with.
            BattlePrefabManager.Instance.ReturnBattleObjectToPool(nameStr, obj);
        }
        
        /// <summary>
        /// Runs every FixedUpdate. A dead unit that is armed for revival and has a charge left
        /// spends the charge and starts the revival. init sets a single charge, so this path
        /// revives at most once per init.
        /// </summary>
        public void UpdateResurgence()
        {
            if (UnitIsDead() && iResurgence == true && m_ResurgenceFunction_Count>0)
            {
                m_ResurgenceFunction_Count--;
                UpdateSenderStatus(this);
            }
        }

        /// <summary>
        /// After the CUnit handling, finds the revival passive by the id stored in init. It starts
        /// the revival for the first result with the matching result id, for whatever victim is
        /// passed; nothing happens if that passive is missing. The summon runs after 0.5 s, and
        /// iResurgence is cleared at 1.0 s.
        /// </summary>
        public override void UpdateSenderStatus(CUnit victim)
        {
            CUnit sender = this;
            base.UpdateSenderStatus(victim);
            {
                
                var _senders = GetPassivenessManager().PassivityContainsKey(m_ResurgenceFunction);
                if (_senders == null)
                {
                    return;
                }
                for (int i = 0; i < _senders._passiveResultsList.Count; i++)
                {
                    var results = _senders._passiveResultsList[i];
                    if (results._rid == m_ResurgenceFunction_rid)
                    {
                        
                        StartCoroutine(Resurgence(results, this, GetAttributeManager().GetScript(), 0.5f));
                        StartCoroutine(ResurgenceStatus(false, 1.0f));
                        break;
                    }
                }
            }
         
        }

        /// <summary>
        /// Summons the unit described by _uidExtData at Vector3.zero with this unit's script, this
        /// unit being both sender and source, then disarms revival.
        /// </summary>
        IEnumerator Resurgence(PassiveResults results, CUnit sender, string script, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; ++i)
            {
                yield return Yielders.FixedUpdate;
            }
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.SummonFunction_Unit(sender, sender,results._uidExtData, Vector3.zero, script, 0 );
            iResurgence = false;
        }
        IEnumerator ResurgenceStatus( bool iStatus, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; ++i)
            {
                yield return Yielders.FixedUpdate;
            }
            iResurgence = iStatus;
        }

        /// <summary>
        /// Scans every passive in the tree for a result of the given type. The break only leaves
        /// the inner loop, so within one passive the first match counts, but a later passive with a
        /// match overrides an earlier one. A match records the result id, arms the flag and sets
        /// one charge. With no match, the ref arguments keep their values and 0 is returned.
        /// </summary>
        public int  JudgeStructDownFunction(ref int resurgenceFunction_rid, ref bool resurgence, ref int resurgenceFunction_Count, PassiveResultsType nPassiveResultsType)
        {
            int resurgence_current = 0;
            if (!GetPassivenessManager().IsPassivityExist())
            {
                return 0;
            }
            foreach (var dic in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                var senders = dic.Value;
                
                if (senders._passiveResultsList!=null && senders._passiveResultsList.Count > 0)
                {
                    for (int i = 0; i < senders._passiveResultsList.Count; i++)
                    {
                        var results = senders._passiveResultsList[i];
                        if (results._prType == (int)nPassiveResultsType)
                        {
                            resurgence_current = senders._psid;
                            resurgenceFunction_rid = results._rid;
                            resurgence = true;
                            resurgenceFunction_Count = 1;
                            break;
                        }
                    }
                }
            }
            return resurgence_current;
        }
        /// <summary>
        /// Same scan without the revival flag and charge; the last passive holding a matching
        /// result wins.
        /// </summary>
        public int JudgeStructDownFunction(ref int function_rid, PassiveResultsType nPassiveResultsType)
        {
            int function_current = 0;
            if (!GetPassivenessManager().IsPassivityExist())
            {
                return 0;
            }
            foreach (var dic in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                var senders = dic.Value;
                
                if (senders._passiveResultsList!=null && senders._passiveResultsList.Count > 0)
                {
                    for (int i = 0; i < senders._passiveResultsList.Count; i++)
                    {
                        var results = senders._passiveResultsList[i];
                        if (results._prType == (int)nPassiveResultsType)
                        {
                            function_current = senders._psid;
                            function_rid = results._rid;
                            break;
                        }
                    }
                }
            }
            return function_current;
        }

        /// <summary>
        /// Animation event handler; only events whose object parameter is a GameObject act. A
        /// pooled projectile named after that object is fired from this unit toward the energy
        /// tower returned for the value 2, aiming 7 units above the tower's position. The start
        /// offset and the two launch values are passed to CreateOneBullet as they are.
        /// </summary>
        public void SetProjectileEx(AnimationEvent nAnimationEvent)
        {
            string _tempStr = nAnimationEvent.stringParameter;
            int _sid = nAnimationEvent.intParameter;
            float _float = nAnimationEvent.floatParameter;
            GameObject _s = nAnimationEvent.objectReferenceParameter as GameObject;
            if (_s)
            {
                CUnit _u = this;
                var _b = m_battleManager.GetBattlefieldLodgic().m_BuildingManager.GetTargetBuilding(EBuildingType.EnergyTower, 2);
                CProjectile_ex _c = BattlePrefabManager.Instance.GetBattleExPoolObjectToOutScreen(_s.name);
                Vector3 targetPos =new Vector3();
                targetPos = _b.gameObject.transform.position;
                targetPos.y += 7.0f;
                Vector3 _v3 = new Vector3();
                _v3.y = 4.46f;
                _c.CreateOneBullet(_u, _v3, targetPos, 90.0f, 40.0f, _s.name);
            }
        }
        public override void ProjectAtkCallBack()
        {
            // Plays the hit effect on the same energy tower that SetProjectileEx aims at.
            var _b = m_battleManager.GetBattlefieldLodgic().m_BuildingManager.GetTargetBuilding(EBuildingType.EnergyTower, 2);

            _b.PlayHitEffect();
        }

        public void DeadColorChange(AnimationEvent nAnimationEvent)
        {
            string _tempStr = nAnimationEvent.stringParameter;
            int _sid = nAnimationEvent.intParameter;
            float _float = nAnimationEvent.floatParameter;
            // Animation event handler that switches the shader to the dead colour.
            GetShaderColorController().SetColorChange(EColorType.EDeadColor);
        }
    }
}
