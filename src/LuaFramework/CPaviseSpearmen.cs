/*
 * Drives one battle unit through queued common attacks, timed skill casts, summons, camera shake
 * and passive-skill flags, all on top of CUnit. Each fixed step passes three gates: not paused,
 * fight ready and started, and fight not over. It then ticks skill time and the attack clock,
 * resolves the head of the hit queue, ends the common attack once its cooldown passes, and updates
 * skill cooldowns. PlayAttack fills m_hiterList, and UseSkill_Unit starts coroutines whose handles
 * go into m_skillHiteList so BreakInSkill can stop them. iActionSkilling is the busy flag most
 * paths share, and init must run before any update because it sets m_battleManager and the skill
 * trees.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace LuaFramework
{      
    /// <summary>
    /// Unit type whose attack and skill flow is built from pooled Hiter records for common attacks
    /// and from coroutines for skills. Timings are waited out in fixed-update steps.
    /// </summary>
    public class CPaviseSpearmen : CUnit 
    { 
        /// <summary>
        /// Passes the id straight to CUnit; all other state is set up in Awake and init.
        /// </summary>
        public CPaviseSpearmen(uint id)
            : base(id)
        {}

        /// 生命周期开始
        public override void Awake()
        { 
            base.Awake();
            // Collections are created only here; ReSetData and Start clear them, so Awake must run
            // before either.
            _dictObj = new Dictionary<uint, CUnit>();
            _dictTroop = new Dictionary<uint, CTroop>();
            m_hiterList = new List<Hiter>();
            m_skillHiteList = new List<Coroutine>();
            // iActionSkilling is the busy flag: PlayAttack refuses to start while it is set, and
            // UseSkill_Unit only casts over it when ForceConjure allows.
            iActionSkilling = false;
            _skillTime = 0f;
            m_countDowm_Atk = 0f;
            m_iAttack = false;
            // Speed and angle are passed unchanged to CreateOneArrow in Shoot_Skill_IE for every
            // skill projectile.
            m_bulletSpeed = 45f;
            m_bulletAngle = 7f;
            m_multipleTargetDic = new Dictionary<uint, CUnit>();
        } 

        /// <summary>
        /// Returns the unit to a fresh state without reallocating; init calls it after base.init,
        /// so a unit reused through init/uninit starts with empty queues and scratch maps.
        /// </summary>
        private void ReSetData()
        {
            // _dictObj and _dictTroop are scratch maps filled by the skill logic on each hit;
            // clearing them here drops any units left from a previous use.
            _dictObj.Clear();
            _dictTroop.Clear();
            m_hiterList.Clear();
            m_skillHiteList.Clear();
            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0;
            m_iAttack = false;
            m_bulletSpeed = 45f;
            m_bulletAngle = 7f;
            m_multipleTargetDic.Clear();

        }

        /// <summary>
        /// Empty override, so no base destroy logic runs for this unit.
        /// </summary>
        public override void OnDestroy()
        { 
        }

        public override void Start()
        {  
            base.Start();
            // Resets timers and the hit and coroutine lists like ReSetData, but leaves _dictObj
            // and _dictTroop as they are.
            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0;
            m_iAttack = false;
            m_hiterList.Clear();
            m_skillHiteList.Clear();
            m_bulletSpeed = 45f;
            m_bulletAngle = 7f;
            m_multipleTargetDic.Clear();
        }

        //partial update 
        public override void UpdateExt()
        {  
            // Three gates keep the fight logic idle while paused, before the fight is both ready
            // and started, and after it is over.
            if(GetAttributeManager().GetPause())
                return ;
            if (!(m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool && m_battleManager.GetBattlefieldLodgic().StartFight_Bool))
                return;
            if (m_battleManager.GetBattlefieldLodgic().OverFight)
                return;
            // base.UpdateFightInfo is called explicitly because this class overrides
            // UpdateFightInfo with an empty body; the override itself does nothing.
            base.UpdateFightInfoExt();
            base.UpdateFightInfo();
            base.UpdateExt();
        }
        //pinch hand
        public override void TakeBackHand()
        { 
        }

        /// <summary>
        /// Counts down every queued hit at once, but handles only the head, so at most one hit
        /// resolves per step. Example with deltaTime 0.02 and a head delay of 0.05: step one leaves
        /// 0.03 and starts the animation, step two leaves 0.01, and step three clamps it to 0 and
        /// applies the hit.
        /// </summary>
        private void Attack_IE_Update()
        {
            if (m_hiterList == null || m_hiterList.Count <= 0)
                return;
            if (UnitIsDead())
                return;
            for(int i =0;i<m_hiterList.Count;i++)
            {
                Hiter hiter = m_hiterList[i];
                hiter._delayTime -= Time.deltaTime;
                // Delays are clamped at zero so a hit that waited past its time is treated the
                // same as one that reached it exactly.
                hiter._delayTime = (hiter._delayTime <= 0) ? 0 : hiter._delayTime;
            }
            Hiter hiter_2 = m_hiterList[0];
            // A head at zero that has not yet started is only marked started here; it resolves on
            // the next step. This is why additions, queued with zero delay, take two steps.
            if (hiter_2._delayTime <= 0)
            {                
                if (hiter_2.iAction)
                {
                    if (hiter_2._iBreakin == false)
                    {                   
                        // A negative _additionID marks a plain common attack. Any other value is
                        // the index of the addition skill's entry to fire.
                        if(hiter_2._additionID < 0)
                        {
                            // Lets AttackCallBack_IE apply only the entry this hit was queued for,
                            // instead of every entry of the common skill.
                            m_curHitSkillInfo = hiter_2._battleSkillInfo;
                            AttackCallBack_IE(ref hiter_2._hiter, hiter_2._hiter.gameObject.transform.position);
                        }
                        else
                        {
                            int nSkillID = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                            // Additions go through the full UseSkill_Unit path, so they are
                            // subject to its pause, busy, death and cooldown checks.
                            UseSkill_Unit(nSkillID,hiter_2._hiter, hiter_2._additionID,true);
                        }
                    }
                    else
                    {
                        // A broken-in hit does no damage and stops the common-attack clock, so
                        // Common_Attack_Callback will not send the unit back to idle for it.
                        m_iAttack = false;
                        m_countDowm_Atk = 0;
                    }
                    // The hit goes back to the skill logic pool whether it did damage or was
                    // broken in, and is then removed from the queue.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref hiter_2);
                    m_hiterList.Remove(hiter_2);
                }
                else
                {
                    hiter_2.iAction = true;
                    if(hiter_2._additionID < 0 && hiter_2._iBreakin == false)
                    {
                        // Only plain common attacks that were not broken in play an attack
                        // animation; additions get theirs from UseSkill_Unit.
                        PlayAttackRandom(hiter_2._hiter,true,hiter_2._additionID,"Attack","Attack_1");
                    }
                }
            }
            else
            {
                // A head that is still waiting starts its animation on the first step it is seen,
                // and lands once its delay runs out.
                if (hiter_2.iAction == false)
                {
                    hiter_2.iAction = true;
                    if (hiter_2._additionID < 0 && hiter_2._iBreakin == false)
                    {
                        PlayAttackRandom(hiter_2._hiter, true, hiter_2._additionID, "Attack", "Attack_1");
                    }
                }
            }
        }
        /// <summary>
        /// Measures the common attack's recovery. Seconds build up while m_iAttack is set and are
        /// compared with the cooldown in milliseconds. Example: a cooldown of 800 with deltaTime
        /// 0.02 ends after about 40 steps.
        /// </summary>
        public void Common_Attack_Callback()
        {
            if (m_iAttack)
            {
                m_countDowm_Atk += Time.deltaTime;
                int _atkCD = GetInitiativenessManager().GetCommonAtkCD();
                if (m_countDowm_Atk * 1000 >= _atkCD)
                {
                    // Ending the attack also clears the busy flag before the idle callback runs,
                    // so a new attack or skill can start on the next step.
                    m_iAttack = false;
                    m_countDowm_Atk = 0;
                    iActionSkilling = false;
                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, gameObject);
                }
            }
        }
        
        /// <summary>
        /// Acts only when isCompel is true and the unit is not paused; any other call is ignored.
        /// </summary>
        public override void BreakInCommonAttack(string message,bool isCompel = false)
        {
            if(GetAttributeManager().GetPause())
                return ;
            if (!isCompel)
                return;
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                // Idle is played before the queue check, so a forced break-in resets the animation
                // even when no hit is pending.
                GetStatusManager().PlayFightIdle(true);
            }
            if (m_hiterList == null || m_hiterList.Count <= 0)
                return;
            // PlayAttack stamps each queued hit with the manager's hit ID right after advancing
            // it. Only the first queued hit whose ID equals the current one is marked; hits with
            // older IDs still land.
            int _heiterID = GetInitiativenessManager().GetHiterID();
            for (int i = 0; i < m_hiterList.Count; i++)
            {
                if (_heiterID == m_hiterList[i]._hiterID)
                {
                    m_hiterList[i]._iBreakin = true;
                    break;
                }
            }
            
        }
        /// <summary>
        /// Forced skill interrupt. It stops every coroutine recorded by UseSkill_Unit, returns to
        /// idle while alive and fighting, and clears the busy flag, the skill time and the current
        /// skill ID.
        /// </summary>
        public override void BreakInSkill(string message,bool isCompel = false)
        {
            if (GetAttributeManager().GetPause())
                return ;
            if (!isCompel)
                return;
            if(m_skillHiteList != null && m_skillHiteList.Count >0)
            {
                for (int i = 0; i < m_skillHiteList.Count; i++)
                {
                    Coroutine hiter = m_skillHiteList[i];
                    // Only handles stored in m_skillHiteList are stopped. Coroutines those
                    // started, such as Logic_IE, Shoot_Skill_IE and ReturnSkill_IE, keep running.
                    StopCoroutine(hiter);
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
        private void UpdateSkillCD()
        {
           GetInitiativenessManager().UpdateSkillCD();
        }
        /// <summary>
        /// Gated like UpdateExt. The order of steps matters: the hit queue is resolved before the
        /// common cooldown check, and skill cooldowns update last.
        /// </summary>
        public override void FixedUpdate()
        {
            if(GetAttributeManager().GetPause())
                return ;
            if (!(m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool && m_battleManager.GetBattlefieldLodgic().StartFight_Bool))
                return;
            if (m_battleManager.GetBattlefieldLodgic().OverFight)
                return;
            base.FixedUpdate();
            // Skill time counts down toward zero and snaps to 0 once it is at or under 0.000001.
            // Example: 0.01 with deltaTime 0.02 becomes -0.01, and the next step makes it 0.
            _skillTime = (_skillTime <= 0.000001f) ? 0f :_skillTime - Time.deltaTime;
            GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);
            Attack_IE_Update();
            Common_Attack_Callback();
            UpdateSkillCD();
        }

        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
        {
            // base.init runs first, and the battle manager is assigned after the reset, so
            // everything from here on can use m_battleManager.
            base.init(tid, id, name, mid, script, gameMgr, info);
            ReSetData();
            m_battleManager = gameMgr;
            // Passive, common and active skill trees are all built from the unit info under the
            // leader value, and uninit tears them down with the same leader.
            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitSkillTree(info,GetAttributeManager().GetLeader());
            // Registers resource data for the 40 skill IDs from 50020000 to 50020039, the same
            // range UseSkill_Unit_Morale maps morale values into.
            for (int i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i,true,GetAttributeManager().GetLeader(),GetAttributeManager().GetCamp(),null);
            }
            // The AI is created last, once the skill trees it may query already exist.
            AI = HeroAIFactory.Inst.CreateAI(this, script);
        }

         public override void uninit()
        {
            // Undoes init: it clears the attack timer, unbuilds the three skill trees and releases
            // the same 40 resource entries with the flag set to false.
            GetInitiativenessManager().SetAtkCurTime(0);
            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());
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
        /// Always reports true, whatever the base call returns.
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

        /// <summary>
        /// Animation-event handler. A non-positive int parameter is ignored. Shake values come from
        /// the skill matching the int parameter, then from the string parameter read as a skill ID,
        /// and otherwise from the common addition skill.
        /// </summary>
        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            int nID = nAnimationEvent.intParameter;
            if (nID <= 0)
                return;
            string message = nAnimationEvent.stringParameter;
            bool iCase = false;
            int nLookupID = nID;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(nID))
            {
                iCase = true;
            }
            // This fallback treats the event's string parameter as a skill ID, and is skipped
            // if that string is not numeric.
            int nMessageID;
            // Example: intParameter 7 is not in the map and stringParameter "12" is, so shake is
            // read from skill 12. OnShakeNow is still passed the original 7.
            if(!iCase && int.TryParse(message, out nMessageID) && GetInitiativenessManager().GetSkillsMap().ContainsKey(nMessageID)) 
            {            
                 iCase = true;
                 nLookupID = nMessageID;
            }
            // The shake values are read by whichever ID matched in the skills map.
            float skillShake = (!iCase) ? GetInitiativenessManager().GetCommonSkill_Addition()._shake : GetInitiativenessManager().GetSkillsMapContainsKey(nLookupID)._shake;
            float skillDelay = (!iCase) ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : GetInitiativenessManager().GetSkillsMapContainsKey(nLookupID)._delay_shakeTime;
            // Shake fires only when the value is at least 1 and the unit's leader value is at
            // least 1.
            if(skillShake >= 1 &&GetAttributeManager().GetLeader() >= 1)
            {                     
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(skillShake,this,nID);
            }
        }

        /// <summary>
        /// Animation-event handler. It shows the name of the skill given by the int parameter, or
        /// of the common addition skill when that ID is not in the map, after the event's float
        /// parameter as the delay.
        /// </summary>
        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            int nID = nAnimationEvent.intParameter;
            if (nID <= 0)
                return;
            bool iCase = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(nID))
            {
                iCase = true;
            }
            string message = nAnimationEvent.stringParameter;
            float delay = nAnimationEvent.floatParameter;
            SetSkillName((iCase)?GetInitiativenessManager().GetSkillsMap()[nID]:GetInitiativenessManager().GetCommonSkill_Addition(),delay);
        }
        // The landing hit's entry of the common skill; each queued hit applies only its own entry.
        private BattleSkillInfo m_curHitSkillInfo;

        /// <summary>
        /// Applies the landing common attack. Each entry of the common skill is handled in order:
        /// single-target scopes harm the unit directly, and other scopes run area logic around
        /// targetPosition.
        /// </summary>
        private void AttackCallBack_IE(ref CUnit nUnit,Vector3 targetPosition)
        { 
            // Nothing is applied when the unit has no active skill data.
            if (!GetInitiativenessManager().IsInitiativenessExist())
                return;
            List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for (int i = 0; i < battleSkillInfoVec.Count; i++)
            {
                // With m_curHitSkillInfo null every entry applies; otherwise only the entry whose
                // reference matches.
                if (m_curHitSkillInfo != null && battleSkillInfoVec[i] != m_curHitSkillInfo)
                    continue;
                if (battleSkillInfoVec[i]._scope == (int)ScopeType.Single || battleSkillInfoVec[i]._scope == (int)ScopeType.MultipleSingle)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, battleSkillInfoVec[i], true, targetPosition);
                }
                else
                {
                    // The scratch maps are emptied before each area entry so the skill logic
                    // collects targets afresh.
                    _dictObj.Clear();
                    _dictTroop.Clear();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, battleSkillInfoVec[i],this,ref _dictObj, ref _dictTroop);
                }
            }
        }

        /// <summary>
        /// Starts a common attack. It refuses while paused, dead, unmovable, busy with a skill, or
        /// when iCase is false. It queues one Hiter per common-skill entry and returns true even
        /// when unit is null, in which case only the timers are reset.
        /// </summary>
        public override bool PlayAttack(CUnit unit, bool iCase, int nSelect)
        {
            if (GetAttributeManager().GetPause())
                return false;
            //is dead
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
                m_countDowm_Atk = 0;
                // Starts the common-attack clock that Common_Attack_Callback checks against the
                // cooldown.
                m_iAttack = true;
                float actionSpeed = GetAttributeManager().GetActionSpeed();
                float _delay_logic = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                // Delay is scaled by action speed. Example: _delay_logic 0.6 with speed 1.5 gives
                // 0.4 seconds before each queued hit lands.
                _delay_logic /= actionSpeed;
                List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                for (int i = 0; i < battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo _info = battleSkillInfoVec[i];
                    Hiter hiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                    hiter._hiter = unit;
                    hiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                    hiter._additionID = nSelect;
                    // Advancing the ID before reading it gives each queued entry its own ID, which
                    // BreakInCommonAttack matches against.
                    GetInitiativenessManager().UpdateHiterID(1);
                    hiter._hiterID = GetInitiativenessManager().GetHiterID();
                    hiter._iBreakin = false;
                    hiter.iAction = false;
                    // Plain attacks (nSelect < 0) wait the scaled delay; additions get zero
                    // because UseSkill_Unit handles their timing.
                    hiter._delayTime = (nSelect < 0) ? _delay_logic : 0;
                    hiter._battleSkillInfo = _info;
                    m_hiterList.Add(hiter);
                }
            }
            return true;
        }

        /// <summary>
        /// Picks one of two attack animations. action_1 is used when the random value is 0 or the
        /// leader value is 0, and action_2 otherwise.
        /// </summary>
        public void PlayAttackRandom(CUnit unit, bool iCase,int nSelect,string action_1,string action_2)
        {
            int rdValue = Util.Random(0,2);
            if (rdValue == Mathf.FloorToInt(0)||GetAttributeManager().GetLeader() == Mathf.FloorToInt(0))
            {
                base.PlayAttack(unit, iCase, nSelect,action_1);
            }
            else
            {
                base.PlayAttack(unit, iCase, nSelect,action_2);
            }
        }

        /// <summary>
        /// Fires the common addition skill through UseSkill_Unit, with action_1 when the random
        /// value is 0 and action_2 otherwise.
        /// </summary>
        public void UseSkill_UnitRandom(CUnit unit, bool iCase, int nSelect, string action_1, string action_2)
        {
            int rdValue = Util.Random(0, 2);
            int nSkillID = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
            if (rdValue == Mathf.FloorToInt(0))
            {
                UseSkill_Unit(nSkillID,unit,nSelect,true,action_1);
            }
            else
            {
                UseSkill_Unit(nSkillID,unit,nSelect,true,action_2);
            }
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
        /// Maps a morale value to a skill ID in the 50020000 range and casts it on this unit; nUnit
        /// is not used. Examples: value 3 gives 50020003, value 0 gives 50020000, and value -2 with
        /// nCount 5 gives 50020007.
        /// </summary>
        public override bool UseSkill_Unit_Morale(CUnit nUnit, int value,int nCount)
        {
            if (value > 0)
            {
                UseSkill_Unit_Morale(50020000 + value,this);
            }
            else if(value == 0)
            {
                UseSkill_Unit_Morale(50020000,this);
            }
            else
            {
                UseSkill_Unit_Morale(50020000 + nCount + Math.Abs(value),this);
            }
            return true;
        }

        /// <summary>
        /// Casts a skill straight from the global skill table. It skips cooldown, busy and pause
        /// checks, and returns false only when the ID is absent.
        /// </summary>
        public override bool UseSkill_Unit_Morale(int _sid,CUnit nUnit)
        {
            if(!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
                return false;
            SkillsType stype = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
            int _cd = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int _cdtype = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
            float _intervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
            List<BattleSkillInfo> battleSkillInfoVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
            float _delay_logic = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int _sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
            List<float> _intervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;
            // The target position is fixed at cast time, so hits land where the unit stood even if
            // it moves.
            Vector3 targetPostion = nUnit.transform.position;

            // Only Initiative skills fire here; any other type returns true without doing
            // anything.
            if (stype == SkillsType.Initiative)
            {
                for (int i = 0; i < battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo info = battleSkillInfoVec[i];
                    if (_intervalTimeList != null && _intervalTimeList.Count > 0 && battleSkillInfoVec.Count <= _intervalTimeList.Count)
                    {
                        // These coroutines are not recorded in m_skillHiteList, so BreakInSkill
                        // cannot stop morale skills.
                        StartCoroutine(UseSkill__Base_IE(info, nUnit, targetPostion, _intervalTimeList[i] + _delay_logic,i,(i <= _sEffectTime)));
                    }
                    else
                    {
                        // Without a long enough interval list, entries are spaced evenly. Example:
                        // interval 0.2, delay 0.5 and three entries land at 0.5, 0.7 and 0.9
                        // seconds. Effects play only for entries whose index is at most
                        // _sEffectTime.
                        StartCoroutine(UseSkill__Base_IE(info, nUnit, targetPostion, i * _intervalTime + _delay_logic,i,(i <= _sEffectTime)));
                    }
                }
            }
            return true;
        }

        //common skills
        public override bool UseSkill_Unit(int _sid,CUnit nUnit, int nSelect, bool iAction = true,string nActionName = null)
        {
            if (GetAttributeManager().GetPause())
                return false;
            bool iCase = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iCase = true;
            }
            // Only skills from the map can be disabled; the addition fallback has no enable check
            // here.
            if (iCase && !GetInitiativenessManager().GetSkillsMap()[_sid]._enable)
            {
                Debug.Log("Skill is Disenable<------------------------");
                return false;
            }
            // ForceConjure lets a skill override both the unmovable state and a cast already in
            // progress.
            if(Unmovable() && !GetInitiativenessManager().ForceConjure( _sid))
            {
                return false;
            }
            if (iActionSkilling && !GetInitiativenessManager().ForceConjure( _sid))
            {
                Debug.Log("Skill is playing<------------------------");
                return false;
            }
            if(UnitIsDead())
            {
                Debug.Log("unit is dead<------------------------");
                return false;
            }
            SkillsType stype = (SkillsType)((!iCase)?GetInitiativenessManager().GetCommonSkill_Addition()._utype:GetInitiativenessManager().GetSkillsMap()[_sid]._utype);
            int    _cd = (!iCase)?GetInitiativenessManager().GetCommonSkill_Addition()._cd:GetInitiativenessManager().GetSkillsMap()[_sid]._cd;
            int   _cdtype = (!iCase)?GetInitiativenessManager().GetCommonSkill_Addition()._cdtype:GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
            // A cooldown type of 6 makes the skill use its own ID as its cooldown key instead of a
            // shared one.
            _cdtype = (_cdtype == 6) ? _sid : _cdtype;
            string _actionName = (!iCase)?GetInitiativenessManager().GetCommonSkill_Addition()._actionName:GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;
            float _intervalTime = (!iCase)?GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime:GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            List<BattleSkillInfo> battleSkillInfoVec = (!iCase)?GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec:GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;            
            float _delay_logic = (!iCase)?GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic:GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
            float _actionTime_1 = (!iCase)?GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1:GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
            float _actionTime_2 = (!iCase)?GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2:GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
            float _actionTime_3 = (!iCase)?GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3:GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
            int _sEffectTime = (!iCase)?GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime:GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;
            string _immuneBufInfo = (!iCase)?GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo:GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            int _immuneBufInfoAction = (!iCase)?GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction:GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;
            List<float> _intervalTimeList = (!iCase)?GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList:GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
            int _moveType = (!iCase)?GetInitiativenessManager().GetCommonSkill_Addition()._moveType:GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;
            float _sustainTime = (!iCase)?GetInitiativenessManager().GetCommonSkill_Addition()._sustainTime:GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
            int _summonCount = (!iCase)?GetInitiativenessManager().GetCommonSkill_Addition()._summonCount:GetInitiativenessManager().GetSkillsMap()[_sid]._summonCount;
            // Casting needs either a cooldown type of 0, meaning no cooldown, or an existing
            // cooldown entry whose current time has run down to zero or below.
            if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_cdtype) || _cdtype == 0)
            {
                bool iCase_2 = GetInitiativenessManager().GetSkillsCDMap().ContainsKey (_cdtype);
                CDStruct curCDStruct = null;
                if (iCase_2)
                {
                    curCDStruct = GetInitiativenessManager().GetSkillsCDMap()[_cdtype];
                }
                // Evaluates as (entry present and ready) or type 0; an absent entry with a
                // non-zero type does not cast.
                if (curCDStruct != null && curCDStruct.curTime <= 0 || _cdtype == 0)
                {
                    // A cast forced over a skill still playing stops that skill's coroutines
                    // first, so its end callback cannot clear iActionSkilling mid-cast. Otherwise
                    // the list is cleared without stopping a finished cast's coroutines.
                    if (iActionSkilling)
                    {
                        for (int c = 0; c < m_skillHiteList.Count; c++)
                        {
                            StopCoroutine(m_skillHiteList[c]);
                        }
                    }
                    m_skillHiteList.Clear();
                    // Only addition timings are scaled by action speed. Example: speed 2 halves
                    // the wind-up, the delay and the interval, so a 0.4 second delay becomes 0.2.
                    if(stype == SkillsType.Initiative_Addition)
                    {
                        float actionSpeed = GetAttributeManager().GetActionSpeed();
                        _actionTime_1 /= GetAttributeManager().GetActionSpeed();
                        _actionTime_2 /= GetAttributeManager().GetActionSpeed();
                        _actionTime_3 /= GetAttributeManager().GetActionSpeed();
                        _delay_logic /= GetAttributeManager().GetActionSpeed();
                        _intervalTime /= GetAttributeManager().GetActionSpeed();
                    }
                    // The text "null" is treated the same as a missing immune buff.
                    if (_immuneBufInfo != null && !_immuneBufInfo.Equals("null"))
                    {
                        // The buff goes on immediately when it is flagged to do so or when there
                        // is no wind-up. Otherwise a coroutine applies it after _actionTime_1 and
                        // is recorded so a break-in can cancel it.
                        if (_immuneBufInfoAction == 1 || _actionTime_1 <= 0)
                        {
                            SetImmuneBuf(_immuneBufInfo,true,_actionTime_2,_sid);
                        }
                        else
                        {
                            Coroutine _corImmuneBuf = StartCoroutine(SetImmuneBuf(_immuneBufInfo,true, _actionTime_1, _sid,_actionTime_2));
                            m_skillHiteList.Add(_corImmuneBuf);
                        }
                    }
                    // Set before the animation branches, which then decide whether it is cleared
                    // at once or later by a callback.
                    iActionSkilling = true;
                    if (iAction)
                    {
                        /// play animation of skills
                        GetInitiativenessManager().SetSkillIDCur(_sid);
                        if (_actionName != null && !_actionName.Equals("null"))
                        {
                            if (stype == SkillsType.Initiative_Addition)
                            {
                                // For additions the animation length becomes the common attack
                                // cooldown in seconds, replacing the scaled wind-up. Example: 800
                                // gives 0.8.
                                _actionTime_1 = GetInitiativenessManager().GetCommonAtkCD() * 1f / 1000;
                            }
                            GetStatusManager().ChangeAnimation(_actionName, _actionTime_1);
                            //after play animation start shake
                            if (stype == SkillsType.Initiative ||
                                stype == SkillsType.Summon_Skill ||
                                stype == SkillsType.forcibly)
                            {
                                // The busy flag is cleared only after the wind-up and the action
                                // time have both passed. Other skill types leave iActionSkilling
                                // set until BreakInSkill or a death check clears it.
                                Coroutine _corCallback = StartCoroutine(UseSkill_Unit_Callback_Action(_actionName, _actionTime_1 + _actionTime_2, _sid));
                                m_skillHiteList.Add(_corCallback);
                            }
                        }
                        else if (_moveType == 0)
                        {
                            iActionSkilling = false;
                        }
                    }
                    else
                    {
                        iActionSkilling = false;
                    }
                    // nUnit must be non-null here; its position is captured once for every hit of
                    // this cast.
                    Vector3 targetPostion = nUnit.transform.position;
                    if (stype == SkillsType.Initiative_Addition)
                    {
                        // Only the entry at nSelect fires for an addition. An out-of-range index
                        // fires nothing, but cooldown and condition updates below still run.
                        if(nSelect < battleSkillInfoVec.Count && nSelect >= 0)
                        {
                            BattleSkillInfo info = battleSkillInfoVec[nSelect];
                            Coroutine corAddition = StartCoroutine(UseSkill__Base_IE(info, nUnit, targetPostion, 0 * _intervalTime + _delay_logic,nSelect,true));
                            m_skillHiteList.Add(corAddition);
                        }
                    }
                    else if(stype == SkillsType.Summon_Skill)
                    {
                        // Summon data is read from the skills map by _sid, so this branch expects
                        // the skill to be in the map.
                        Coroutine corAddition = StartCoroutine(CreateSummom(_summonCount,this,GetInitiativenessManager().GetSkillsMap()[_sid],nUnit,targetPostion,_sustainTime,_delay_logic));
                        m_skillHiteList.Add(corAddition);
                    }
                    else
                    {
                        // Skill time is raised, never lowered, to at least entries × interval.
                        // Example: 4 entries at 0.25 give 1.0 second.
                        float tipSkillTime = battleSkillInfoVec.Count*_intervalTime;
                        _skillTime = _skillTime <= tipSkillTime ? tipSkillTime :  _skillTime;
                        for (int i = 0; i < battleSkillInfoVec.Count; i++)
                        {
                            BattleSkillInfo info = battleSkillInfoVec[i];
                            // The interval list is used only when it has at least one value per
                            // entry; otherwise entries are spaced evenly by _intervalTime.
                            if (_intervalTimeList != null && _intervalTimeList.Count > 0 && battleSkillInfoVec.Count <= _intervalTimeList.Count)
                            {
                                Coroutine corHit = StartCoroutine(UseSkill__Base_IE(info, nUnit, targetPostion, _intervalTimeList[i] + _delay_logic, i, (i <= _sEffectTime)));
                                m_skillHiteList.Add(corHit);
                            }
                            else
                            {
                                Coroutine corHit = StartCoroutine(UseSkill__Base_IE(info, nUnit, targetPostion, i * _intervalTime + _delay_logic, i, (i <= _sEffectTime)));
                                m_skillHiteList.Add(corHit);
                            }
                        }
                    }
                    Dictionary<int, BattleSequenceSkillInfo> _dicSkillsMap = GetInitiativenessManager().GetSkillsMap();
                    // The common-attack flag and timer are passed by reference, so the skill logic
                    // can change the common-attack state as a result of this cast.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(iCase, ref _dicSkillsMap, _sid, ref m_iAttack,ref m_countDowm_Atk, this);
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(iCase, ref _dicSkillsMap, _sid, this);
                    // Runs for every cast that passed the cooldown check, including additions
                    // whose index fired nothing.
                    GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0, 0);
                }
            }
            return true;
        }
        //CreateSummom
        private IEnumerator CreateSummom(int count,CUnit nParent,BattleSequenceSkillInfo nBattleSequenceSkillInfo,CUnit nTargetUnit,Vector3 targetPosition,float lifeTime,float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            List<BattleSkillInfo> uidList = nBattleSequenceSkillInfo._battleSkillInfoVec;
            bool nEnable = true;
            // A single disabled entry cancels the whole summon, but only after the delay has
            // passed.
            for (int i = 0; i < uidList.Count; i++)
            {
                if (!uidList[i]._enable)
                {
                    nEnable = false;
                    break;
                }
            }
            if (nEnable)
            {
                bool nSkip = GetAttributeManager().GetSkip();
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this, nBattleSequenceSkillInfo, nTargetUnit, targetPosition, lifeTime,nSkip);
                m_multipleTargetDic.Clear();
                // The search radius is the skill radius plus this unit's own radius.
                float radius = GetMultipleSkillRadius(nBattleSequenceSkillInfo._sid) + GetAttributeManager().GetRadius();
                DetectionRoundObject(radius, ref m_multipleTargetDic);
                // Starts at 1 because the main target already counts as one summon.
                int indexNumber = 1;
                DesType desType = (DesType)Skill_Unit_List()[nBattleSequenceSkillInfo._sid]._destinationType;
                if (m_multipleTargetDic != null && m_multipleTargetDic.Count > 0)
                {
                    foreach (KeyValuePair<uint, CUnit> target in m_multipleTargetDic)
                    {
                        CUnit enemyUnit = target.Value;
                        // Extra targets must be alive, in another camp, not the main target, and
                        // of the skill's destination type. They are taken in the dictionary's
                        // enumeration order, which is not specified.
                        if (!enemyUnit.UnitIsDead() &&
                            enemyUnit.GetAttributeManager().GetCamp() != GetAttributeManager().GetCamp() &&
                            enemyUnit.GetAttributeManager().GetUID() != nTargetUnit.GetAttributeManager().GetUID() &&
                            enemyUnit.IsFindDestType(desType))
                        {
                            if (indexNumber < count)
                            {
                                indexNumber++;
                                m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this, nBattleSequenceSkillInfo, enemyUnit, enemyUnit.transform.position, lifeTime,nSkip);
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reads the skill radius from the skills map; the skill ID must be present there. A value
        /// of 9999 or more is replaced by the unit's attack distance.
        /// </summary>
        public float   GetMultipleSkillRadius(int _skillId)
        {
            float _raduis =  Skill_Unit_List()[_skillId]._radius;
            if (_raduis >= 9999f)
            {
                _raduis = GetAttributeManager().GetAttackDistance();
            }
            return _raduis;
        }
        /// <summary>
        /// Clears the given map and fills it with objects the skill logic finds within radius of
        /// this unit, anchored at the front.
        /// </summary>
        private void DetectionRoundObject(float radius, ref Dictionary<uint, CUnit> nDictObj)
        {
            nDictObj.Clear();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(
                transform.position,
                0, 
                radius,
                ref nDictObj,
                gameObject,
                0,
                0, 
                CollectionAnchors.Front);
        }
        //override 
        public override bool Atk_Projectile_Callback(int sid,int nSelect, CUnit m_target, Vector3 targetPos)
        {
            return true;
        }
        //CallBack Shot
        public override bool Common_Atk_Callback(int id, GameObject target)
        {
            if (!UnitIsDead()
                && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(GetAttributeManager().GetSkip());
            }
            return true;
        }
        //Update Passiveness
        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
        {
            base.Update_Unit_Skill_Passiveness_Status(ref results);
            bool iPattern = false;
            iPattern = true;
            results._enable = iPattern;
            return iPattern;
        }
        /// <summary>
        /// Adds or removes one passive flag by key. Adding needs the key to be absent and removing
        /// needs it present; any other case returns false without changes.
        /// </summary>
        public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, ulong key,PassiveResults result,bool operation,bool isShowEffect)
        {
            if(!GetPassivenessManager().IsPassivenessFlagExist())
                 return false;
            //is Passiveness 
            Update_Unit_Skill_Passiveness_Status(ref result);
            if(operation && !GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key) && result._enable)
            {
                // Order is the flag table, then the skill update, then the passive state, then the
                // manager's own flag call; removal undoes them in the same order.
                GetPassivenessManager().GetpassivenessFlagDic().Add(key,result._rid);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key,result,true);
                GetPassivenessManager().SetPassiveness(key,result,true);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid,key, result, true,isShowEffect);
                return true;
            }
            else if(!operation && GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key))
            {
                bool iCase = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key,result,false);
                GetPassivenessManager().SetPassiveness(key,result,false);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid,key, result, false,isShowEffect); 
                return iCase;
            }
            return false;
        }

        //SecondCallBack For other
        public override bool UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo, CUnit m_target, Vector3 m_targetPos,int nIndex)
        {
            base.UseSkill_Projectile_Callback(battleSkillInfo,m_target,m_targetPos,nIndex);
            string modeName = battleSkillInfo._modeName;
            STarget _target = (STarget)battleSkillInfo._sTarget;

            if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                // Unlike AttackCallBack_IE, the scratch maps are not cleared before this call.
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(m_target,m_targetPos,false,battleSkillInfo,this,ref _dictObj, ref _dictTroop,nIndex);
            }
            //Skip
            bool iSkip = GetAttributeManager().GetSkip();
            if (modeName == null || modeName.Equals("null") || iSkip)
            {
                return true;
            }
            PlaySkill_TakeHand_Course(m_target, m_targetPos, _target, modeName, battleSkillInfo,0);
            return true;
        }

        /// <summary>
        /// Takes a pooled effect and places it by target type, then returns it to the pool after
        /// the entry's sustain time; delay is not used.
        /// </summary>
        private void PlaySkill_TakeHand_Course(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr,BattleSkillInfo battleSkillInfo,float delay)
        {
            GameObject obj = BattlePrefabManager.Instance.GetBattlePoolObject(nameStr);
            if (obj != null)
            {

                if (_target == STarget.Other)
                {
                    obj.transform.parent = transform.parent;
                    // For Other, the effect keeps its own height and moves to the target's x and
                    // z; the y term is multiplied by zero.
                    Vector3 yPos = obj.transform.position.y * Vector3.up;
                    Vector3 posPos = targetPositon.x * Vector3.right +
                                     targetPositon.y * Vector3.zero +
                                     targetPositon.z * Vector3.forward;
                    obj.transform.position = posPos + yPos;
                }
                else if (_target == STarget.Target && unit != null)
                {
                    Vector3 posPos = unit.transform.position;
                    obj.transform.parent = unit.gameObject.transform.parent;
                    // The target's world position is written as a local position under the
                    // target's parent.
                    obj.transform.localPosition = posPos;
                }
                else
                {
                    // The fallback attaches the effect to this unit's child named "Bip", at its
                    // origin.
                    obj.transform.parent = transform.Find("Bip").transform;
                    obj.transform.localPosition = Vector3.zero;
                }
                float sustainTime = battleSkillInfo._sustainTime;
                StartCoroutine(ReturnSkill_IE(obj,nameStr,sustainTime));
            }
        }

        /// <summary>
        /// Same placement as PlaySkill_TakeHand_Course, after waiting delay seconds.
        /// </summary>
        private IEnumerator PlaySkill_TakeHand_Course_IE(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr,BattleSkillInfo battleSkillInfo,float delay)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            PlaySkill_TakeHand_Course(unit,targetPositon,_target,nameStr,battleSkillInfo,delay);
        }

        /// <summary>
        /// Not recorded in m_skillHiteList, so break-ins never stop an effect from going back to
        /// the pool.
        /// </summary>
        private IEnumerator ReturnSkill_IE(GameObject obj,string nameStr,float delay)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            BattlePrefabManager.Instance.ReturnBattleObjectToPool(nameStr,obj);
        }

        public override void PlayHit()
        {
            base.PlayHit();
        }

        /// <summary>
        /// Stop requests are ignored while paused.
        /// </summary>
        public override void StopAction(string message, bool isCompel = false)
        {
            if(GetAttributeManager().GetPause())
                return ;
            base.StopAction(message, isCompel);
        }
        //dead
        public override void UnitDead()
        {
            if(GetAttributeManager().GetPause())
                return ;
            base.UnitDead();
        }

        /// <summary>
        /// Empty on purpose for callers of this override; UpdateExt reaches the base version with
        /// an explicit base call.
        /// </summary>
        public override void UpdateFightInfo()
        {
        }

        /// <summary>
        /// Walks every passive countdown result by type and key; the per-result detail returns true
        /// without doing anything.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness()
        {
            if(!GetPassivenessManager().IsPassivitySkillCountDownExist())
                 return false;
            foreach (KeyValuePair<PassiveResultsType, Dictionary<UInt64, PassiveResults>> item in GetPassivenessManager().GetPassivitySkillCountDownDic())
            {
                Dictionary<UInt64, PassiveResults> dicResults = item.Value;
                foreach (KeyValuePair<UInt64, PassiveResults> _item in dicResults)
                {
                    Update_Unit_Skill_PassivenessDetail(_item.Value);
                }
            }
            return true;
        }
        public bool   Update_Unit_Skill_PassivenessDetail(PassiveResults info)
        {
            return true;
        }

        public override bool UnitIsDead()
        {
            bool isDead = base.UnitIsDead();
            return isDead;
        }

        /// <summary>
        /// Gathers units on the battle grid within radius of this unit's x and z. The parameter
        /// shares its name with the field and hides it here.
        /// </summary>
        public override void CollectRoundAsObject(float radius,ref Dictionary<uint, CUnit> _dictObj)
        {
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(transform.position.x, transform.position.z, radius, ref _dictObj);//0 for ObjectSettlement
        }
        //sometimes we need sometime for something
        private IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay,int sid)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            //unit is not dead 
            if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                //is contine attack
                GetStatusManager().PlayFightIdle(true);
            }
            iActionSkilling = false;
        }
        /// <summary>
        /// Waits the entry's offset, then launches its hit as direct logic or as a projectile.
        /// Single-target entries without a unit, and any entry of a dead caster, fire nothing; a
        /// dead caster also clears busy and skill time.
        /// </summary>
        private IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo,CUnit unit, Vector3 targetPositon, float delay,int nIndex,bool iPlayEffect)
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
            Trajectory _trajectory = (Trajectory) battleSkillInfo._trajectory;
            float _takeHandTime = battleSkillInfo._sDelay_takeHand;
            float _hithandTime = battleSkillInfo._sDelay_hithand;
            ScopeType _scope = (ScopeType)battleSkillInfo._scope;
            bool iContinue = true;
            //if _scope single ,unit's id < 0 continue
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
                    case Trajectory.Common:
                        // Direct hits wait the take-hand and hit-hand delays combined before the
                        // logic runs.
                        StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime,nIndex));
                        break;
                    case Trajectory.Bullet:
                        // Projectiles wait only the take-hand delay before they are fired.
                        StartCoroutine(Shoot_Skill_IE(this, unit, targetPositon, _takeHandTime, battleSkillInfo, projectileStr,nIndex));
                        break;
                    // Link and Disperse launch nothing here.
                    case Trajectory.Link:
                        break;
                    case Trajectory.Disperse:
                        break;
                }
                yield break;
          }
        }

        /// <summary>
        /// Fires one pooled projectile from caster unit at target obj after delay. The given name
        /// replaces the entry's projectile unless it is the text "null", and the launch point is
        /// offset by the entry's sender point.
        /// </summary>
        private IEnumerator Shoot_Skill_IE(CUnit unit, CUnit obj,Vector3 targetPositon,float delay,BattleSkillInfo nBattleSkillInfo, string modeName,int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            string projectileStr = nBattleSkillInfo._projectile;
            if (!modeName.Equals("null"))
            {
                projectileStr = modeName;
            }
            bool nSkip = GetAttributeManager().GetSkip();
            Vector3 senderPoint = Vector3.right*nBattleSkillInfo._senderPointX+Vector3.up*nBattleSkillInfo._senderPointY+Vector3.forward*nBattleSkillInfo._senderPointZ;
            CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(projectileStr);
            projectile.CreateOneArrow(unit,
                            obj,
                            targetPositon,
                            m_bulletAngle, 
                            m_bulletSpeed,
                            projectileStr,
                            m_battleManager,
                            nBattleSkillInfo,
                            null,
                            true,
                            nIndex,
                            senderPoint,
                            false,
                            nSkip);  
            // Registers this unit with the projectile under the class name.
            projectile.SetDelegate(this, "CPaviseSpearmen");
            // The projectile is added to BFLogic only when that reference is set.
            if (BFLogic)
            {
                BFLogic.AddOneCProjectile(projectile);
            }
        }

        /// <summary>
        /// Waits delay in fixed steps, then runs the skill logic for one entry on the unit, using
        /// the shared scratch maps, if both the unit and the skill logic exist.
        /// </summary>
        private IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon,bool iCommon,BattleSkillInfo battleSkillInfo,float delay,int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            if (unit != null && m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this,ref  _dictObj, ref _dictTroop,nIndex);
            }
        }

    }
}
