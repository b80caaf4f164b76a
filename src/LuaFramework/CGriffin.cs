/*
 * Runs one battle unit's combat from fixed-step timers, queued common-attack hits and
 * coroutine-timed skill casts, and also reacts to passive and sudden-strike events. FixedUpdate
 * drives each step: it decays the skill timer, advances the common-attack cooldown, drains the hit
 * queue built by PlayAttack, and fires the common-attack end once that cooldown has elapsed.
 * UseSkill_Unit reads a skill's timings from the unit's skills map, or from the common addition
 * skill when the id is not mapped. After a cooldown check it starts coroutines whose handles go
 * into m_skillHiteList, so BreakInSkill or a forced recast can stop them. The _dictObj and
 * _dictTroop scratch maps are shared by area logic, link chains and passive hits. init must run
 * before a fight, because it resets this state and then builds the skill trees.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;
using DG.Tweening;
using System;
using LuaInterface;

namespace LuaFramework
{
    //兵棋类
    public partial class CGriffin : CUnit
    {
        /// <summary>
        /// Only forwards the id to CUnit. All per-battle collections are created in Awake and
        /// emptied again in init.
        /// </summary>
        public CGriffin(uint id) : base(id)
        {
        }

        /// <summary>
        /// Allocates every collection that ReSetData, Start and the attack code later Clear or
        /// index. Awake must therefore run before either of them, or those calls hit null
        /// references.
        /// </summary>
        public override void Awake()  //初始化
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
            m_structDownFunction = 0;
            m_structDownFunction_rid = 0;
            m_linkList = new List<CUnit>();
            m_multipleTargetDic = new Dictionary<uint, CUnit>();
        }
        /// <summary>
        /// Puts all per-battle state back to what Awake gives it, clearing the existing collections
        /// instead of allocating new ones. init calls it, so a reused unit starts with an empty hit
        /// queue, no tracked skill coroutines and no struct-down passive.
        /// </summary>
        private void ReSetData()
        {
            _dictObj.Clear();
            _dictTroop.Clear();
            m_hiterList.Clear();
            m_skillHiteList.Clear();
            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0;
            m_iAttack = false;
            m_structDownFunction = 0;
            m_structDownFunction_rid = 0;
            m_linkList.Clear();
            m_multipleTargetDic.Clear();
        }
        public override void OnDestroy()   //摧毁
        {

        }

        /// <summary>
        /// Resets the attack and skill flags and empties the hit queue, the multi-target map and
        /// the coroutine handles. It leaves _dictObj, _dictTroop, m_linkList and the struct-down
        /// fields to ReSetData.
        /// </summary>
        public override void Start()  //开始
        {
            base.Start();
            iActionSkilling = false;
            m_countDowm_Atk = 0;
            m_iAttack = false;
            _skillTime = 0;
            m_hiterList.Clear();
            m_multipleTargetDic.Clear();
            m_skillHiteList.Clear();
        }

        /// <summary>
        /// Per-frame work runs only while the unit is unpaused and the battlefield reports ready
        /// and started but not over. It calls the base fight-info ext update, then CUnit's
        /// UpdateFightInfo non-virtually, then the base UpdateExt, in that order.
        /// </summary>
        public override void UpdateExt()  //状态更新
        {
            if (GetAttributeManager().GetPause())
                return;
            if (m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool == false || m_battleManager.GetBattlefieldLodgic().StartFight_Bool == false || m_battleManager.GetBattlefieldLodgic().OverFight)
                return;
            base.UpdateFightInfoExt();
            base.UpdateFightInfo();//状态更新
            base.UpdateExt();
        }

        public override void TakeBackHand() //撤手势
        {
        }

        /// <summary>
        /// Drains the common-attack hit queue in two phases. Every queued hiter's delay counts down
        /// each call, since FixedUpdate calls this and Time.deltaTime there is the fixed step. Only
        /// the head is acted on, so at most one hit lands per step, in the order PlayAttack queued
        /// them. Example: two hiters with a 0.3 s delay. Step one plays the attack animation and
        /// marks the head. Once 0.3 s have passed the head lands and leaves. The second hiter is
        /// still unmarked, so it plays its own animation and lands one step later.
        /// </summary>
        private void Attack_IE_Update()
        {
            if (m_hiterList == null || m_hiterList.Count <= 0)
                return;
            if (UnitIsDead())
                return;
            //计时器初始化
            for (int i = 0; i < m_hiterList.Count; i++)
            {
                Hiter hiterExt = m_hiterList[i];
                hiterExt._delayTime -= Time.deltaTime;
                // The clamp keeps a finished delay at exactly zero, so the head test below sees it
                // as ready and the value cannot drift negative.
                hiterExt._delayTime = (hiterExt._delayTime > 0) ? hiterExt._delayTime : 0;
            }
            //否则输出
            Hiter hiter = m_hiterList[0];
            // Delay over. A marked head now applies its effect. An unmarked head, for example a
            // skill hiter queued with zero delay, first plays its animation and then lands on the
            // following step.
            if (hiter._delayTime <= 0)
            {
                if (hiter.iAction)
                {
                    if (!hiter._iBreakin)
                    {
                        // _additionID holds the nSelect that PlayAttack received. A negative value
                        // is a plain common hit. Zero or more re-enters UseSkill_Unit, which then
                        // applies only the common addition skill's entry at that index.
                        if (hiter._additionID < 0)//非技能攻击
                        {
                            // Makes AttackCallBack_IE apply only this hiter's own entry. With the
                            // field null it would apply every entry of the common skill for each
                            // hiter.
                            m_curHitSkillInfo = hiter._battleSkillInfo;
                            AttackCallBack_IE(ref hiter._hiter, hiter._hiter.gameObject.transform.position);
                        }
                        else//技能攻击
                        {
                            // The common addition skill's id is passed, so UseSkill_Unit reads the
                            // addition skill's values. With the Initiative_Addition type, the
                            // index in _additionID selects the single entry that runs.
                            int sid = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                            UseSkill_Unit(sid, hiter._hiter, hiter._additionID);
                        }
                    }
                    else
                    {
                        // A hiter marked by BreakInCommonAttack lands nothing. It also stops the
                        // common-attack timer, so Common_Attack_Callback will not fire the end
                        // callback for this attack.
                        m_iAttack = false;
                        m_countDowm_Atk = 0;
                    }
                    // The hiter goes back to the skill logic's pool and then leaves the list, so
                    // the next hiter becomes the head on the following step.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref hiter);
                    m_hiterList.Remove(hiter);
                }
                else//不出效果，出动作
                {
                    // Marks the head as having acted. Only plain common hits that were not broken
                    // in play the animation. Skill-index hiters just wait one more step before
                    // landing.
                    hiter.iAction = true;
                    if (hiter._additionID < 0 && !hiter._iBreakin)
                    {
                        PlayAttackRandom(hiter._hiter, true, hiter._additionID, "Attack", "Attack_1");
                    }
                }
            }
            else if (!hiter.iAction)//延时
            {
                // While the delay is still running, the first call marks the head and starts its
                // animation, so the animation leads the hit by the remaining delay.
                hiter.iAction = true;
                if (hiter._additionID < 0 && !hiter._iBreakin)
                {
                    PlayAttackRandom(hiter._hiter, true, hiter._additionID, "Attack", "Attack_1");
                }
            }
        }

        /// <summary>
        /// Measures the common-attack cooldown in seconds while m_iAttack is set and compares it
        /// with the cooldown in milliseconds. Example: GetCommonAtkCD returns 800. After 0.8 s of
        /// accumulated steps the flags and timer reset, iActionSkilling is released and
        /// Common_Atk_Callback returns the unit to fight idle.
        /// </summary>
        public void Common_Attack_Callback()
        {
            if (m_iAttack)
            {
                m_countDowm_Atk += Time.deltaTime;
                int innerAtkCD = GetInitiativenessManager().GetCommonAtkCD();
                if (m_countDowm_Atk * 1000.0f >= innerAtkCD)
                {
                    m_iAttack = false;
                    m_countDowm_Atk = 0;
                    iActionSkilling = false;
                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, this.gameObject);
                }
            }
        }

        /// <summary>
        /// Only compelled interrupts do anything; a paused unit or a non-compelled call is ignored.
        /// The unit goes back to fight idle even when no hit is queued. At most one queued hiter is
        /// marked: the one holding the id the manager last issued, which PlayAttack gives to the
        /// newest hiter it queues. The mark takes effect when that hiter reaches the head in
        /// Attack_IE_Update.
        /// </summary>
        public override void BreakInCommonAttack(string message, bool isCompel)
        {
            if (GetAttributeManager().GetPause() == true)
                return;
            if (isCompel != true)
                return;
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
                GetStatusManager().PlayFightIdle(true);
            if (m_hiterList == null || m_hiterList.Count <= 0)
                return;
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
        /// Only compelled interrupts act. Every tracked coroutine is stopped: immune-buff timers,
        /// the end-of-action callback, per-entry hits and summons. Coroutines started from inside
        /// those, such as Logic_IE, effect placement and link chains, are not tracked and keep
        /// running. The unit then returns to idle and the skill state, timer and current skill id
        /// are cleared.
        /// </summary>
        public override void BreakInSkill(string message, bool isCompel)
        {
            if (GetAttributeManager().GetPause() == true)
                return;
            if (isCompel != true)
                return;
            //技能打断
            if (m_skillHiteList != null && m_skillHiteList.Count > 0)
            {
                for (int i = 0; i < m_skillHiteList.Count; ++i)
                {
                    Coroutine coroutine = m_skillHiteList[i];
                    StopCoroutine(coroutine);
                }
                m_skillHiteList.Clear();
            }
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
                GetStatusManager().PlayFightIdle(true);
            iActionSkilling = false;
            _skillTime = 0;
            GetInitiativenessManager().SetSkillIDCur(0);
        }

        private void UpdateSkillCD()
        {
            GetInitiativenessManager().UpdateSkillCD();
        }
        /// <summary>
        /// The fixed-step combat tick has the same pause and fight-phase gates as UpdateExt, and
        /// the base FixedUpdate runs first. The order is: decay _skillTime, advance the
        /// common-attack cooldown, drain the hit queue, check the attack-end timer, then tick skill
        /// cooldowns.
        /// </summary>
        public override void FixedUpdate()  //战斗逻辑更新
        {
            if (GetAttributeManager().GetPause())
                return;
            if (m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool == false || m_battleManager.GetBattlefieldLodgic().StartFight_Bool == false || m_battleManager.GetBattlefieldLodgic().OverFight)
                return;
            base.FixedUpdate();
            // Anything above 1e-6 keeps counting down and the next step snaps it to zero, so the
            // value can go below zero for one step. Example with a 0.02 s step: 0.05 becomes 0.03,
            // then 0.01, then −0.01, then 0.
            _skillTime = (_skillTime > 0.000001f) ? _skillTime - Time.deltaTime : 0;
            GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);  //部队普通攻击CD
            Attack_IE_Update();
            Common_Attack_Callback();  
            UpdateSkillCD();
        }
        /// <summary>
        /// Runs the base init and ReSetData, then builds the passive tree, the common skill tree,
        /// the skill tree and the professional skill, each for the unit's leader value. The passive
        /// tree must exist before JudgeStructDownFunction runs at the end, because that method
        /// scans it.
        /// </summary>
        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
        {
            base.init(tid, id, name, mid, script, gameMgr, info);
            ReSetData();
            m_battleManager = gameMgr;
            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());  //被动技能触发
            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());  //普通技能释放
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader()); //被动技能释放
            GetInitiativenessManager().InitProfessionalSkill(info, GetAttributeManager().GetLeader()); //主动技能释放
            //test SID
            for (int i = 0; i < 40; i++)
            {
                // Registers battle-skill resources for ids 50020000 through 50020039 with this
                // unit's leader and camp. These are the ids UseSkill_Unit_Morale builds, and
                // uninit unregisters the same range with false.
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());//试炼技能释放
            }

            // The AI comes from the script name given to init. It is created after all skill trees
            // exist.
            AI = HeroAIFactory.Inst.CreateAI(this, script);//AI触发
            
            //初始化 建筑被击倒之后的影响
            m_structDownFunction = JudgeStructDownFunction(ref m_structDownFunction_rid, PassiveResultsType.Result_ADD_ATK_SPEED);
        }
        /// <summary>
        /// Undoes init: it zeroes the common-attack time, tears down the common skill tree, the
        /// skill tree and the passive tree, and unregisters the same 40 battle-skill ids.
        /// </summary>
        public override void uninit()
        {
            //初始化
            GetInitiativenessManager().SetAtkCurTime(0);

            //反初始化
            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
            //反初始化
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
            //反初始化
            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());
            //test SID
            for (int i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, false, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }
        }
        
        public override void SetPause(bool iPause)
        {
            base.SetPause(iPause);
        }
        public override bool ShowVictory()
        {
            // Returns true whatever the base call produces.
            base.ShowVictory();
            return true;
        }
        public override void MoveAgent(Vector3 targetPosition, MoveType moveType)
        {
            base.MoveAgent(targetPosition, moveType);
        }

        /// <summary>
        /// Animation event. intParameter is the skill id; when it is not a known skill,
        /// stringParameter is read as one, and a string that is not an integer is no match. Ids
        /// at or below zero are ignored.
        /// </summary>
        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            // The intParameter is always the sid handed on to OnShakeNow, even when the skill data
            // came from the parsed stringParameter. Example: intParameter 7 is not mapped and
            // stringParameter "12" is. The shake strength is read from entry 12 but OnShakeNow
            // receives 7.
            int sid = nAnimationEvent.intParameter;
            if (sid <= 0)
                return;
            string skillStr = nAnimationEvent.stringParameter;
            bool iAdd = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
                iAdd = true;
            int skillKey = sid;
            if (!iAdd)
            {
                int strSid;
                if (int.TryParse(skillStr, out strSid) && GetInitiativenessManager().GetSkillsMap().ContainsKey(strSid))
                {
                    iAdd = true;
                    skillKey = strSid;
                }
            }
            // When neither id is mapped, the common addition skill supplies the shake values.
            float innerShake = (!iAdd) ? GetInitiativenessManager().GetCommonSkill_Addition()._shake : GetInitiativenessManager().GetSkillsMapContainsKey(skillKey)._shake;
            float innerShakeTime = (!iAdd) ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : GetInitiativenessManager().GetSkillsMapContainsKey(skillKey)._delay_shakeTime;
            {
                // The camera shake fires only when the strength is at least 1 and the unit's
                // leader value is at least 1, so weaker shakes and leader-0 units stay still.
                if (innerShake >= 1.0f && GetAttributeManager().GetLeader() >= 1)
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(innerShake, this, sid);
            }
        }
        /** 播放技能名称  */
        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            int sid = nAnimationEvent.intParameter;
            if (sid <= 0)
                return;
            bool iAdd = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
                iAdd = true;
            string skillStr = nAnimationEvent.stringParameter;
            float shakeTime = nAnimationEvent.floatParameter;
            SetSkillName(((!iAdd) ? GetInitiativenessManager().GetCommonSkill_Addition() : GetInitiativenessManager().GetSkillsMap()[sid]), shakeTime);
        }
        // The landing hit's entry of the common skill; each queued hit applies only its own entry.
        private BattleSkillInfo m_curHitSkillInfo;
        /// <summary>
        /// Applies the landing hit's info of the common skill to the target. Single and
        /// multi-single scopes hit the unit directly; other scopes gather area targets into the
        /// shared _dictObj/_dictTroop, which are cleared first for that reason.
        /// </summary>
        private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
        {
            // Nothing is applied until the initiativeness manager exists.
            if (!GetInitiativenessManager().IsInitiativenessExist())
                return;
            List<BattleSkillInfo> tmpBSkillInfo = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for (int i = 0; i < tmpBSkillInfo.Count; i++)
            {
                // Only the entry carried by the landing hiter passes. When m_curHitSkillInfo is
                // null every entry of the common skill is applied.
                if (m_curHitSkillInfo != null && tmpBSkillInfo[i] != m_curHitSkillInfo)
                    continue;
                if (tmpBSkillInfo[i]._scope == (int)ScopeType.Single || tmpBSkillInfo[i]._scope == (int)ScopeType.MultipleSingle)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, tmpBSkillInfo[i], true, targetPosition, 0, null, null);
                }
                else
                {
                    // Skill_Logic_IE fills the scratch maps by ref, so they are emptied before
                    // each area entry. Otherwise targets gathered for one entry would carry into
                    // the next.
                    _dictObj.Clear();
                    _dictTroop.Clear();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, tmpBSkillInfo[i], this, ref _dictObj, ref _dictTroop);
                }
            }
        }
        /// <summary>
        /// Returns false without side effects when the unit is paused, dead, unmovable, casting a
        /// skill, or iCase is false. Otherwise it resets the common-attack time and the current
        /// skill id and returns true, even when unit is null and nothing gets queued.
        /// </summary>
        public override bool PlayAttack(CUnit unit, bool iCase, int nSelect)
        {
            if (GetAttributeManager().GetPause())
                return false;
            if (UnitIsDead())  //判断是否死亡
                return false;
            if (Unmovable())  //判断是否倒下
                return false;
            if (iActionSkilling)
                return false;
            if (!iCase)
                return false;
            GetInitiativenessManager().SetAtkCurTime(0);   //部队普通攻击CD
            GetInitiativenessManager().SetSkillIDCur(0);
            // One hiter is queued per entry of the common skill, so each entry lands on its own
            // step of Attack_IE_Update. All of them share the target and the speed-scaled delay.
            // Example: a logic delay of 0.6 at action speed 1.5 gives 0.4 s. Skill-index hiters,
            // with nSelect of zero or more, get no delay.
            if (unit != null)
            {
                m_countDowm_Atk = 0;
                // Starts the timer that Common_Attack_Callback compares with the common-attack
                // cooldown.
                m_iAttack = true;
                float tmpSpeed = GetAttributeManager().GetActionSpeed();
                float innerDelay = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                innerDelay /= tmpSpeed;
                List<BattleSkillInfo> tmpBSkillInfo = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                for (int i = 0; i < tmpBSkillInfo.Count; i++)
                {
                    BattleSkillInfo innerBSkillInfo = tmpBSkillInfo[i];
                    Hiter innerHiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                    innerHiter._hiter = unit;
                    innerHiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                    innerHiter._additionID = nSelect;
                    // Each hiter gets a freshly incremented id, so the id left in the manager
                    // belongs to the last hiter queued. That is the one BreakInCommonAttack looks
                    // for.
                    GetInitiativenessManager().UpdateHiterID(1);
                    innerHiter._hiterID = GetInitiativenessManager().GetHiterID();
                    innerHiter._iBreakin = false;
                    innerHiter.iAction = false;
                    innerHiter._delayTime = (nSelect < 0) ? innerDelay : 0;
                    innerHiter._battleSkillInfo = innerBSkillInfo;
                    m_hiterList.Add(innerHiter);
                }
            }
            return true;
        }
        public void PlayAttackRandom(CUnit unit, bool iCase, int nSelect, string action_1, string action_2)
        {
            // A unit with leader value 0 always plays action_1. Any other unit plays action_1 when
            // the random result is 0 and action_2 otherwise.
            int rResult = Util.Random(0, 2);
            if (rResult == 0 || GetAttributeManager().GetLeader() == 0)
                base.PlayAttack(unit, iCase, nSelect, action_1);
            else
                base.PlayAttack(unit, iCase, nSelect, action_2);
        }
        /// <summary>
        /// Exposes the initiativeness manager's skills map. CreateSummom and GetMultipleSkillRadius
        /// index it directly, so the sid they use must be a key in it.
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
        /// <summary>
        /// Builds a morale skill id from 50020000. A positive value adds value, a negative value
        /// adds nCount plus its magnitude, and zero uses the base itself. Examples: value 3 gives
        /// 50020003, and value −2 with nCount 5 gives 50020007. The result of the cast is ignored
        /// and true is always returned.
        /// </summary>
        public override bool UseSkill_Unit_Morale(CUnit nUnit, int value, int nCount)
        {
            if (value > 0)
                UseSkill_Unit_Morale(50020000 + value, this);
            else if (value < 0)
                UseSkill_Unit_Morale(50020000 + nCount + Math.Abs(value), this);
            else
                UseSkill_Unit_Morale(50020000, this); 
            return true;
        }
        /// <summary>
        /// Reads the skill from the global BattleSkillsManager table rather than from this unit's
        /// map. An id missing there returns false. Only Initiative skills cast, and every type
        /// returns true.
        /// </summary>
        public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit)
        {
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
                return false;
            SkillsType innerUType = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
            int innerCD = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int innerCDType = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
            float innerInterval = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
            List<BattleSkillInfo> innerBSkillInfo = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
            float innerDelay_Logic = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
            List<float> innerIntervalList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;
            // The target position is read once at cast time, so entries landing later still aim
            // where nUnit stood then. nUnit must be non-null.
            Vector3 innerTargetPosition = nUnit.transform.position;
            if (innerUType == SkillsType.Initiative)//主动技能
            {
                for (int i = 0; i < innerBSkillInfo.Count; i++)
                {
                    BattleSkillInfo tmpBattleSkillInfo = innerBSkillInfo[i];
                    // The per-entry interval list is used only when it has at least as many values
                    // as there are entries. Otherwise entry i starts at i times the interval.
                    // Example: 3 entries, interval 0.2 and logic delay 0.1 start at 0.1, 0.3 and
                    // 0.5 s. Entries up to index sEffectTime show effects. These coroutines are
                    // not tracked, so BreakInSkill does not stop them.
                    if (innerIntervalList != null && innerIntervalList.Count > 0 && innerBSkillInfo.Count <= innerIntervalList.Count)
                        StartCoroutine(UseSkill__Base_IE(tmpBattleSkillInfo, nUnit, innerTargetPosition, innerIntervalList[i] + innerDelay_Logic, i, (i <= sEffectTime)));
                    else
                        StartCoroutine(UseSkill__Base_IE(tmpBattleSkillInfo, nUnit, innerTargetPosition, (i * innerInterval + innerDelay_Logic), i, (i <= sEffectTime)));
                }
            }
            return true;
        }
        public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true,string nActionName = null)  //定义技能播放
        {
            if (GetAttributeManager().GetPause())
                return false;
            //continuous bool
            bool iAdd = false;
            // An unmapped sid is not rejected: every value below then comes from the common
            // addition skill, whatever _sid was passed.
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
                iAdd = true;
            if (iAdd && !GetInitiativenessManager().GetSkillsMap()[_sid]._enable)
            {
                Debug.Log("Skill is Disenable<------------------------");
                return false; 
            }
            // ForceConjure lets a skill bypass both the unmovable check and the already-casting
            // check. A dead unit is still refused.
            if (Unmovable() && !GetInitiativenessManager().ForceConjure(_sid))  //判断
            {
                return false;
            }
            if (iActionSkilling && !GetInitiativenessManager().ForceConjure(_sid))
            {
                Debug.Log("Skill is playing<------------------------");
                return false;
            }  //判断是否在大招中
            if (UnitIsDead())
            {
                Debug.Log("unit is dead<------------------------");
                return false;
            }  //判断是否死亡
            {
                SkillsType innerUType = (SkillsType)((!iAdd) ? GetInitiativenessManager().GetCommonSkill_Addition()._utype : GetInitiativenessManager().GetSkillsMap()[_sid]._utype);
                int innerCD = (!iAdd) ? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager().GetSkillsMap()[_sid]._cd;
                int innerCDType = (!iAdd) ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
                // A cooldown type of 6 makes the skill key its cooldown by its own sid. Example:
                // sid 1203 with type 6 looks up cooldown entry 1203.
                innerCDType = (innerCDType == 6) ? _sid : innerCDType;
                string innerActionName = (!iAdd) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;
                float innerInterval = (!iAdd) ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
                List<BattleSkillInfo> innerBSkillInfo = (!iAdd) ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;
                float innerDelay_Logic = (!iAdd) ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
                float innerActionTime_1 = (!iAdd) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
                float innerActionTime_2 = (!iAdd) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
                float innerActionTime_3 = (!iAdd) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
                int sEffectTime = (!iAdd) ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime; 
                string innerImmuneBufInfo = (!iAdd) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
                int innerImmuneBufInfoAction = (!iAdd) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;
                List<float> innerIntervalList = (!iAdd) ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
                float innerSustainTime = (!iAdd) ? GetInitiativenessManager().GetCommonSkill_Addition()._sustainTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
                int innerSummonCount = (!iAdd) ? GetInitiativenessManager().GetCommonSkill_Addition()._summonCount : GetInitiativenessManager().GetSkillsMap()[_sid]._summonCount;
                int innerMoveType = (!iAdd) ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;
                // A cast goes ahead only when the cooldown type is 0, or its cooldown entry exists
                // and has reached zero. When blocked, the method still falls through and returns
                // true, so callers cannot tell a cooldown block from a cast.
                if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(innerCDType) || innerCDType == 0)
                {
                    bool iCDexist = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(innerCDType);
                    CDStruct innerCD_S = null;
                    if (iCDexist)
                    {
                        innerCD_S = GetInitiativenessManager().GetSkillsCDMap()[innerCDType];
                    }
                    if ((innerCD_S != null && innerCD_S.curTime <= 0) || innerCDType == 0)
                    {
                        // A cast forced over a skill still playing stops that skill's coroutines
                        // first, so its end callback cannot clear iActionSkilling mid-cast. Otherwise
                        // earlier tracked coroutines are forgotten, not stopped, so a later
                        // BreakInSkill only stops this cast's coroutines.
                        if (iActionSkilling)
                        {
                            for (int c = 0; c < m_skillHiteList.Count; c++)
                                StopCoroutine(m_skillHiteList[c]);
                        }
                        m_skillHiteList.Clear();
                        // Common-attack addition skills scale every timing by action speed.
                        // Example: action time 1.2 at speed 1.5 becomes 0.8 s.
                        if (innerUType == SkillsType.Initiative_Addition)//普通攻击 询问技能表
                        {
                            //加速抵消
                            float tmpSpeed = GetAttributeManager().GetActionSpeed();
                            innerActionTime_1 /= GetAttributeManager().GetActionSpeed();
                            innerActionTime_2 /= GetAttributeManager().GetActionSpeed();
                            innerActionTime_3 /= GetAttributeManager().GetActionSpeed();
                            innerDelay_Logic /= GetAttributeManager().GetActionSpeed();
                            innerInterval /= GetAttributeManager().GetActionSpeed();
                        }
                        // The literal text "null" counts as no immune buff. With action flag 1 or
                        // no lead time, the buff applies at once for action time 2. Otherwise a
                        // tracked coroutine applies it after action time 1, and that coroutine can
                        // be cancelled.
                        if (innerImmuneBufInfo != null && !innerImmuneBufInfo.Equals("null"))
                        {
                            if (innerImmuneBufInfoAction == 1 || innerActionTime_1 <= 0)
                                SetImmuneBuf(innerImmuneBufInfo, true, innerActionTime_2, _sid);  //霸体
                            else
                            {
                                Coroutine setImmuneBufIE = StartCoroutine(SetImmuneBuf(innerImmuneBufInfo, true, innerActionTime_1, _sid, innerActionTime_2));
                                m_skillHiteList.Add(setImmuneBufIE);
                            }
                        }
                        // The casting flag is set before the animation decision. The branches
                        // below clear it at once when no animation end is scheduled. Otherwise
                        // UseSkill_Unit_Callback_Action, Common_Attack_Callback, BreakInSkill or a
                        // sudden-strike end clears it.
                        iActionSkilling = true;  //表示释放技能
                        if (iAction)
                        {
                            // Only animated casts record the current skill id. With iAction false
                            // the effects below still run, but no animation plays.
                            GetInitiativenessManager().SetSkillIDCur(_sid);
                            if (innerActionName != null && !innerActionName.Equals("null"))
                            {
                                if (innerUType == SkillsType.Initiative_Addition)
                                {
                                    // For addition skills the animation length becomes the
                                    // common-attack cooldown converted from milliseconds,
                                    // replacing the speed-scaled value. Example: 800 gives 0.8 s.
                                    innerActionTime_1 = GetInitiativenessManager().GetCommonAtkCD() * 1.0f / 1000;
                                }
                                GetStatusManager().ChangeAnimation(innerActionName, innerActionTime_1);
                                // Only Initiative, summon and forcibly skills schedule the return
                                // to idle after action times 1 and 2. Other types leave the flag
                                // for something else to clear.
                                switch (innerUType)
                                {
                                    case SkillsType.Initiative:
                                    case SkillsType.Summon_Skill:
                                    case SkillsType.forcibly:
                                        {
                                            Coroutine useSkillIE = StartCoroutine(UseSkill_Unit_Callback_Action(innerActionName, (innerActionTime_1 + innerActionTime_2), _sid));
                                            m_skillHiteList.Add(useSkillIE);
                                            break;
                                        }
                                    default:
                                        break;
                                }
                            }
                            else if (innerMoveType == 0 && (innerUType == SkillsType.Initiative || innerUType == SkillsType.Summon_Skill || innerUType == SkillsType.forcibly))
                            {
                                // With no animation and move type 0, these skill types do not hold
                                // the casting flag. Other move types keep it set.
                                iActionSkilling = false;
                            }
                        }
                        else
                        {
                            iActionSkilling = false;
                        }
                        #region 技能生效
                        // nUnit must be non-null because its position is read here
                        // unconditionally. Later entries aim at this captured point.
                        Vector3 innerTargetPosition = nUnit.transform.position;
                        if (innerUType == SkillsType.Initiative_Addition)
                        {
                            // An addition cast runs only the entry at nSelect, after the logic
                            // delay alone, since the interval term is zero. An out-of-range or
                            // negative nSelect runs no entry, but the rest of the cast, including
                            // cooldown and condition updates, still happens. Example: nSelect 1 of
                            // 3 entries runs only entry 1.
                            if (nSelect < innerBSkillInfo.Count && nSelect >= 0)
                            {
                                BattleSkillInfo tmpBattleSkillInfo = innerBSkillInfo[nSelect];
                                Coroutine useSkillBase = StartCoroutine(UseSkill__Base_IE(tmpBattleSkillInfo, nUnit, innerTargetPosition, (int)0 * innerInterval + innerDelay_Logic, nSelect, true));
                                m_skillHiteList.Add(useSkillBase);
                            }
                        }
                        else if (innerUType == SkillsType.Summon_Skill)
                        {
                            // Summons index the skills map directly, so a summon-type cast must
                            // come from a mapped sid.
                            Coroutine summonSkill = StartCoroutine(CreateSummom(innerSummonCount, this, GetInitiativenessManager().GetSkillsMap()[_sid], nUnit, innerTargetPosition, innerSustainTime, innerDelay_Logic));
                            m_skillHiteList.Add(summonSkill);
                        }
                        else
                        {
                            // Keeps the longer of the remaining skill time and this cast's entries
                            // times the interval; the logic delay is not counted. Example: 4
                            // entries at 0.25 give 1.0. A remaining 1.3 stays 1.3.
                            float skillTotalTime = innerBSkillInfo.Count * innerInterval;
                            _skillTime = (_skillTime > skillTotalTime) ? _skillTime : skillTotalTime;
                            for (int i = 0; i < innerBSkillInfo.Count; i++)
                            {
                                BattleSkillInfo tmpBattleSkillInfo = innerBSkillInfo[i];
                                // Entry i starts at i times the interval plus the logic delay.
                                // Effects show only for indices up to sEffectTime.
                                Coroutine useSkillBase = StartCoroutine(UseSkill__Base_IE(tmpBattleSkillInfo, nUnit, innerTargetPosition, i * innerInterval + innerDelay_Logic, i, (i <= sEffectTime)));
                                m_skillHiteList.Add(useSkillBase);
                            }
                        }

                        #endregion
                        //条件触发
                        Dictionary<int, BattleSequenceSkillInfo> getSkillsMapForCond = GetInitiativenessManager().GetSkillsMap();
                        // The common-attack flag and timer are passed by ref, so these condition
                        // and switch handlers may start or reset the common-attack cooldown as
                        // part of the cast.
                        m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(iAdd, ref getSkillsMapForCond, _sid, ref m_iAttack, ref m_countDowm_Atk, this);
                        //切换技能
                        m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(iAdd, ref getSkillsMapForCond, _sid, this);
                        GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0, 0);  //设置指定技能升级动态修改CD时间
                        // Move type 5 also plays a fixed 3D hit sound, but only when a sound
                        // manager exists.
                        if (innerMoveType == 5 && GetUnitSoundManager() != null)
                        {
                            //金属撞击的声音
                            GetUnitSoundManager().onHitSoundPlay3D("20004800", 1);
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Waits the logic delay in fixed steps, then summons at the primary target. After that it
        /// scans a circle, with radius equal to the skill radius plus the unit's own radius, for
        /// extra targets. An extra target must be alive, in another camp, not the primary, and of
        /// the skill's destination type. Example: count 3 gives the primary plus at most two more.
        /// A count of 1 or less summons only at the primary. Which extras are picked follows the
        /// dictionary's enumeration order.
        /// </summary>
        private IEnumerator CreateSummom(int count, CUnit nParent, BattleSequenceSkillInfo nBattleSequenceSkillInfo, CUnit nTargetUnit, Vector3 targetPosition, float lifeTime, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
                yield return Yielders.FixedUpdate;
            //创建召唤兽
            bool nSkip = GetAttributeManager().GetSkip();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this, nBattleSequenceSkillInfo, nTargetUnit, targetPosition, lifeTime, nSkip);
            //需要考虑召唤多个的情况，选择该召唤兽技能的目标和自己目标不同的对象
            m_multipleTargetDic.Clear();
            float collectionRadius = GetMultipleSkillRadius(nBattleSequenceSkillInfo._sid) + GetAttributeManager().GetRadius();
            DetectionRoundObject(collectionRadius, ref m_multipleTargetDic);
            int curCount = 1;
            // The sid must be in the skills map and nTargetUnit must be non-null, because the loop
            // compares UIDs with it.
            DesType desType = (DesType)Skill_Unit_List()[nBattleSequenceSkillInfo._sid]._destinationType;
            if (m_multipleTargetDic != null && m_multipleTargetDic.Count > 0)
            {
                foreach (KeyValuePair<uint, CUnit> item in m_multipleTargetDic)
                {
                    CUnit unitTmp = item.Value;
                    if (unitTmp.UnitIsDead())
                        continue;
                    if (unitTmp.GetAttributeManager().GetCamp() == GetAttributeManager().GetCamp())
                        continue;
                    if (unitTmp.GetAttributeManager().GetUID() == nTargetUnit.GetAttributeManager().GetUID())
                        continue;
                    if (unitTmp.IsFindDestType(desType))
                    {
                        if (curCount < count)
                        {
                            curCount++;
                            m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this, nBattleSequenceSkillInfo, unitTmp, unitTmp.transform.position, lifeTime, nSkip);
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
        }
        public float GetMultipleSkillRadius(int _skillId)
        {
            // Any radius of 9999 or more is replaced by the unit's attack distance. Example: 12000
            // becomes the attack distance.
            float radius = Skill_Unit_List()[_skillId]._radius;
            if (radius >= 9999)
                radius = GetAttributeManager().GetAttackDistance();  //固定射程9999
            return radius;
        }
        /// <summary>
        /// Empties the map, then gathers everything in a full circle around this unit with no angle
        /// limit, in the unselect state, anchored at the front.
        /// </summary>
        private void DetectionRoundObject(float radius, ref Dictionary<uint, CUnit> nDictObj)
        {
            nDictObj.Clear();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(transform.position,
                (int)DirectionType.Round, radius, ref nDictObj, this.gameObject, (int)AngleType.InfiniteAngle, (int)StateType.UnSelect, CollectionAnchors.Front);
        }
        public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos)
        {
            return true; 
        }                                                                  
        /// <summary>
        /// Ignores both arguments. A living unit in an unfinished fight drops back to fight idle,
        /// using the skip flag.
        /// </summary>
        public override bool Common_Atk_Callback(int id,GameObject target)
        {
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
                GetStatusManager().PlayFightIdle(GetAttributeManager().GetSkip());
            return true;
        }
        /**被动技能发动 */
        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)  //被动技能发动 status
        {
            base.Update_Unit_Skill_Passiveness_Status(ref results);
            bool iTrigger = false;
            iTrigger = true;
            results._enable = iTrigger;
            return iTrigger;
        }
        /// <summary>
        /// Adding requires operation true and a key not yet flagged. It records key to rid, applies
        /// the skill change, turns the passive on, then forwards to the manager's own mark. A
        /// duplicate add returns false. Removing requires the key to be present and undoes the same
        /// steps in the same order. Removing an absent key returns false.
        /// </summary>
        public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, ulong key, PassiveResults result, bool operation,bool isShowEffect)
        {
            if (!GetPassivenessManager().IsPassivenessFlagExist())
                return false;
            Update_Unit_Skill_Passiveness_Status(ref result);//更新发动条件
            if (operation && !GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key) && result._enable)
            {
                GetPassivenessManager().GetpassivenessFlagDic().Add(key, result._rid);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, true);
                GetPassivenessManager().SetPassiveness(key, result, true);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, true,isShowEffect);
                return true;
            }
            else if (!operation && GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key))
            {
                bool iRemove = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, false);
                //关闭功能
                GetPassivenessManager().SetPassiveness(key, result, false);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false, isShowEffect);
                return iRemove;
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
            // While paused, stop requests are dropped, not queued.
            if (GetAttributeManager().GetPause())
                return;
            base.StopAction(message, isCompel);
        }
        public override void UnitDead()
        {
            // While paused, a death call is ignored, so the unit stays alive until a later call.
            if (GetAttributeManager().GetPause())
                return;
            base.UnitDead();
        }
        /// <summary>
        /// This override does nothing. UpdateExt and FixedUpdate call base.UpdateFightInfo
        /// directly, so CUnit's version still runs there. Virtual calls elsewhere reach this empty
        /// body.
        /// </summary>
        public override void UpdateFightInfo()  //状态更新
        {

        }

        /// <summary>
        /// Visits every PassiveResults in every countdown group. It returns false only when the
        /// countdown map is absent.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness()
        {
            if (!GetPassivenessManager().IsPassivitySkillCountDownExist())
                return false;
            var passitiveEnum = GetPassivenessManager().GetPassivitySkillCountDownDic().GetEnumerator();
            while (passitiveEnum.MoveNext())
            {
                Dictionary<ulong, PassiveResults> value2 = passitiveEnum.Current.Value;
                var enumer = value2.GetEnumerator();
                while (enumer.MoveNext())
                {
                    Update_Unit_Skill_PassivenessDetail(enumer.Current.Value);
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
            bool iResult = base.UnitIsDead();
            return iResult;
        }
        /// <summary>
        /// The parameter hides the field of the same name, so the caller's map is filled, not the
        /// unit's scratch map. All target types within the radius around the unit's x and z are
        /// gathered.
        /// </summary>
        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {//collection round
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(transform.position.x, transform.position.z, radius, ref _dictObj, (int)TargetType.ALL);
        }
        /// <summary>
        /// Ends a cast after its action time. Idle plays only if the unit is alive, still casting
        /// and the fight is not over. The flag is cleared in every case. It is tracked, so a forced
        /// recast or BreakInSkill can cancel it before it runs.
        /// </summary>
        private IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay, int sid)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
                yield return Yielders.FixedUpdate;
            {
                if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
                    GetStatusManager().PlayFightIdle(true);
                iActionSkilling = false;
            }
        }
        /// <summary>
        /// After the delay, single-target scopes need a non-null unit, while area scopes go on
        /// regardless. A dead caster has its casting flag cleared but the entry still runs. Common
        /// and unknown trajectories start the logic after take-hand plus hit-hand time and the
        /// effect after take-hand time. Example: take-hand 0.3 and hit-hand 0.2 show the effect at
        /// 0.3 s and apply at 0.5 s. Link entries start a chain after take-hand time. Bullet and
        /// disperse entries do nothing here.
        /// </summary>
        private IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay, int nIndex, bool iPlayEffect)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
                yield return Yielders.FixedUpdate;
            string nameStr = battleSkillInfo._modeName;
            string projectileStr = battleSkillInfo._projectile;
            STarget _target = (STarget)battleSkillInfo._sTarget;
            Trajectory _trajectory = (Trajectory)battleSkillInfo._trajectory;
            float _takeHandTime = battleSkillInfo._sDelay_takeHand;
            float _hithandTime = battleSkillInfo._sDelay_hithand;
            ScopeType _scope = (ScopeType)battleSkillInfo._scope;
            bool iContinue = true;  //触发判断
            if (_scope == ScopeType.Single || _scope == ScopeType.MultipleSingle)
            {
                if (unit == null)
                    iContinue = false;
            }
            if (UnitIsDead())
            {
                iActionSkilling = false;
            }
            if (iContinue)
            {
                switch (_trajectory)//技能类型判断
                {
                    case Trajectory.Common:
                    default:
                        {
                            //logic
                            StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex));
                            //特效
                            bool nSkip = GetAttributeManager().GetSkip();
                            // An effect needs a real name, not the text "null". It also needs
                            // iPlayEffect, which is true only for the first sEffectTime+1 entries,
                            // and skip turned off.
                            if (nameStr != null && !nameStr.Equals("null") && iPlayEffect && !nSkip)
                            {
                                StartCoroutine(PlaySkill_TakeHand_Course_IE(unit, targetPositon, _target, nameStr, battleSkillInfo, _takeHandTime));
                            }
                        }
                        break;
                    case Trajectory.Bullet:
                        break;
                    case Trajectory.Link:
                        {
                            StartCoroutine(PlayLink_IE(unit, targetPositon, _target, nameStr, false, battleSkillInfo, _takeHandTime, nIndex));
                        }
                        break;
                    case Trajectory.Disperse:
                        break;
                }
            }
        }
        /// <summary>
        /// Places a pooled effect. An Other effect is parented beside this unit at the target's x
        /// and z while keeping its own height. Example: target (4, 2, 9) and effect height 1.5 give
        /// (4, 1.5, 9). A Target effect takes the target's parent and is given the target's world
        /// position as its local position. Anything else is attached at the origin of this unit's
        /// direct child named "Bip". The effect is returned to the pool after the entry's sustain
        /// time.
        /// </summary>
        private void PlaySkill_TakeHand_Course(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            GameObject sEffectObj = BattlePrefabManager.Instance.GetBattlePoolObject(nameStr); //获取特效对象
            if (sEffectObj != null)
            {
                if (_target == STarget.Other)
                {
                    sEffectObj.transform.parent = transform.parent;
                    Vector3 ty = sEffectObj.transform.position.y * Vector3.up;
                    // The y term multiplies Vector3.zero, so it adds nothing, and the height comes
                    // from ty alone.
                    Vector3 tz = targetPositon.x * Vector3.right + targetPositon.y * Vector3.zero + targetPositon.z * Vector3.forward;     //这里主要是因为不同特效设置的父节点位置不同,会出现偏移(现在存在问题)
                    sEffectObj.transform.position = tz + ty;
                }
                else if (_target == STarget.Target && unit != null)
                {
                    Vector3 z1 = unit.transform.position;
                    sEffectObj.transform.parent = unit.gameObject.transform.parent;
                    sEffectObj.transform.localPosition = z1;
                }
                else
                {
                    sEffectObj.transform.parent = transform.Find("Bip").transform;
                    sEffectObj.transform.localPosition = Vector3.zero;
                }
                float takeHandTime = battleSkillInfo._sustainTime;
                StartCoroutine(ReturnSkill_IE(sEffectObj, nameStr, takeHandTime));
            }
        }
        /// <summary>
        /// Waits the take-hand delay in fixed steps, then places the effect.
        /// </summary>
        private IEnumerator PlaySkill_TakeHand_Course_IE(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
                yield return Yielders.FixedUpdate;
            PlaySkill_TakeHand_Course(unit, targetPositon, _target, nameStr, battleSkillInfo, delay);
        }
        /// <summary>
        /// Returns the effect to the pool by name after the delay. It is not tracked, so
        /// BreakInSkill does not stop it.
        /// </summary>
        private IEnumerator ReturnSkill_IE(GameObject obj, string nameStr, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
                yield return Yielders.FixedUpdate;
            BattlePrefabManager.Instance.ReturnBattleObjectToPool(nameStr, obj);
        }
        /// <summary>
        /// After the delay, applies the entry to the unit and its area through the shared scratch
        /// maps. It does nothing when the unit is null or no skill logic exists. It does not clear
        /// the maps first, unlike AttackCallBack_IE.
        /// </summary>
        private IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
                yield return Yielders.FixedUpdate;
            if (unit != null && m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
            }
        }
        /// <summary>
        /// Builds a chain starting at a living primary, adding up to _acount extra hops within
        /// _radius of the previous link. If the primary is already dead the list stays empty and
        /// nothing happens. unit must be non-null.
        /// </summary>
        private IEnumerator PlayLink_IE(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, bool iCommon,
            BattleSkillInfo battleSkillInfo, float delay, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
                yield return Yielders.FixedUpdate;
            //1 extendcommon
            float radius = battleSkillInfo._radius;
            this.m_linkList.Clear();
            int count = battleSkillInfo._acount;
            uint nUID = 0;
            if (!unit.UnitIsDead())
            {
                nUID = unit.GetAttributeManager().GetUID();
                m_linkList.Add(unit);
                CollectObject_Link(ref this.m_linkList, count, radius, unit.gameObject.transform.position.x, unit.gameObject.transform.position.z, _target, unit.GetAttributeManager().GetCamp());
            }
            //2 link
            for (int i = 0; i < this.m_linkList.Count; i++)
            {
                // From the second link onward, a lightning effect is drawn from the previous unit
                // to this one, at half of each unit's height.
                Transform curTrans = this.m_linkList[i].gameObject.transform;
                if (i > 0)
                {
                    bool nSkip = GetAttributeManager().GetSkip();
                    if (nameStr != null && !nameStr.Equals("null") && !nSkip)
                    {
                        GameObject linkObj = BattlePrefabManager.Instance.GetBattlePoolObject(nameStr); //获取特效对象
                        // The pooled object named nameStr must carry a UVChainLightning component;
                        // its fields are set without a check.
                        UVChainLightning chainLight = linkObj.GetComponent<UVChainLightning>();
                        linkObj.transform.parent = curTrans.parent;
                        chainLight.start = m_linkList[i-1].gameObject.transform;
                        chainLight.yOffset_Start = m_linkList[i-1].GetAttributeManager().GetUnitHeight() * 0.5f;
                        chainLight.target = m_linkList[i].gameObject.transform;
                        chainLight.yOffset_End = m_linkList[i].GetAttributeManager().GetUnitHeight() * 0.5f;
                        float displacement = Vector3.Distance(chainLight.target.position, chainLight.start.position);
                        chainLight.displacement = displacement * 0.25f;
                        // The arc size is a quarter of the distance but at least 0.5. Example:
                        // distance 6 gives 1.5, and distance 1.2 gives 0.3, which is raised to
                        // 0.5.
                        chainLight.displacement = (chainLight.displacement > 0.5f) ? chainLight.displacement : 0.5f;
                        chainLight.detail = 0.4f;
                        float takeHandTime = 0.5f;
                        StartCoroutine(ReturnSkill_IE(linkObj, nameStr, takeHandTime));
                    }
                }
                // The primary gets the entry itself. Every later link instead gets each entry of
                // _uidExtData, at its own position.
                if (m_linkList[i].GetAttributeManager().GetUID() == nUID)
                {
                    if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
                        m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(m_linkList[i], curTrans.position, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
                }
                else if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
                {
                    List<BattleSkillInfo> tmpBSkillInfo = battleSkillInfo._uidExtData;
                    if (tmpBSkillInfo != null)
                    {
                        for (int j = 0; j < tmpBSkillInfo.Count; j++)
                        {
                            // A link in the caster's camp is only logged; the extension entries
                            // are still applied to it.
                            if (m_linkList[i].GetAttributeManager().GetCamp() == GetAttributeManager().GetCamp())
                                Debug.Log("same camp ------------");
                            m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(m_linkList[i], curTrans.position, iCommon, tmpBSkillInfo[j], this, ref _dictObj, ref _dictTroop, nIndex);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Hops count times. Each hop empties the scratch map and gathers units around the last hop
        /// point, passing the primary's camp where CollectRoundAsObject passes TargetType.ALL. It
        /// takes the first unit that is neither already in the chain nor this unit, then moves the
        /// hop point to it. A hop that finds nobody adds nothing, and the next hop searches the
        /// same spot. Example: count 3 with units A, B, C and D gives A, B, C, D.
        /// </summary>
        private void CollectObject_Link(ref List<CUnit> nGather, int count, float radius, float x, float z, STarget _target, int targetCamp)
        {
            for (int i = 0; i < count; i++)
            {
                this._dictObj.Clear();
                m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(x, z, radius, ref this._dictObj, targetCamp);//迭代
                foreach (KeyValuePair<uint, CUnit> item in this._dictObj)
                {
                    bool iContinue = false;
                    for (int j = 0; j < nGather.Count; j++)
                    {
                        if (item.Key == nGather[j].GetAttributeManager().GetUID() || item.Key == this.GetAttributeManager().GetUID()) //排除兵
                        {
                            iContinue = true;
                            break;
                        }
                    }
                    if (iContinue == false)
                    {
                        Vector3 pointObj = item.Value.gameObject.transform.position;
                        x = pointObj.x;
                        z = item.Value.gameObject.transform.position.z;
                        CUnit curUnit = item.Value;
                        nGather.Add(curUnit);
                        break;
                    }
                }
            }
            // The scratch map is emptied at the end so link candidates do not remain in the map
            // that skill logic later fills.
            this._dictObj.Clear();
        }

        /// <summary>
        /// The base update runs first and is not given sid. When init found a struct-down passive,
        /// each of its results with the cached rid fires its extension entry at once, centred on
        /// this unit. A passive that is no longer in the tree does nothing.
        /// </summary>
        public override void UpdateStructDown(CUnit victim,int sid = 0)
        {
            base.UpdateStructDown(victim);
            if (m_structDownFunction > 0)
            {
                BattleSequenceSkillInfo_Pas pasInfo = GetPassivenessManager().PassivityContainsKey(m_structDownFunction);
                if (pasInfo == null)
                    return;
                for (int i = 0; i < pasInfo._passiveResultsList.Count; i++)
                {
                    PassiveResults prInfo =  pasInfo._passiveResultsList[i];
                    if (prInfo._rid == m_structDownFunction_rid)
                    {
                        StartCoroutine(UsePSkill(prInfo._uidExtData, 0.0f));
                    }
                }
            }
        }
        /// <summary>
        /// After the delay, applies the passive's entry to this unit, at its own position, through
        /// the shared scratch maps.
        /// </summary>
        private IEnumerator UsePSkill(BattleSkillInfo battleSkillInfo, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
                yield return Yielders.FixedUpdate;
            if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(this, transform.position, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop, 0);
        }
        /// <summary>
        /// Finds a passive with a result of the given type and a struck-down count above zero. The
        /// break ends only the inner loop, so a later matching passive overrides an earlier one.
        /// Within one passive, its first match sets the rid. Example: passives P1 and P2 both
        /// match, and P2 is enumerated later, so P2's psid is returned. With no passives, or no
        /// match, 0 is returned and the rid is left unchanged.
        /// </summary>
        private int JudgeStructDownFunction(ref int structDownFunction_rid, PassiveResultsType nPassiveResultsType)
        {
            int psid = 0;
            if (!GetPassivenessManager().IsPassivityExist())
                return 0;
            foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> item in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas pasInfo = item.Value;
                if (pasInfo._passiveResultsList != null && pasInfo._passiveResultsList.Count > 0)
                {
                    for (int i = 0; i < pasInfo._passiveResultsList.Count; i++)
                    {
                        PassiveResults prInfo = pasInfo._passiveResultsList[i];
                        if (prInfo._prType == (int)nPassiveResultsType && prInfo._struckDownCount > 0)
                        {
                            psid = pasInfo._psid;
                            structDownFunction_rid = prInfo._rid;
                            break;
                        }
                    }
                }
            }
            return psid;
        }
        /// <summary>
        /// The base callback runs before the pause check. Unmapped sids are refused. With operation
        /// true, a move-type-5 skill plays the end animation that matches its current action and
        /// schedules the end callback after action time 3. Every extension entry of type 0 or 2
        /// then starts at j times the interval, and only the first shows an effect. Example:
        /// interval 0.2 with three entries gives 0, 0.2 and 0.4 s. With operation false only the
        /// base runs. These coroutines are not tracked.
        /// </summary>
        public override bool SuddenStrikeCallbackSuccess(int _sid, CUnit nCUnit, Vector3 targetPosition, int nSelect, bool operation)
        {
            base.SuddenStrikeCallbackSuccess(_sid, nCUnit, targetPosition, nSelect, operation);
            if (GetAttributeManager().GetPause())
                return false;
            //continuous bool
            bool iAdd = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
                iAdd = true;
            if (!iAdd)
            {
                Debug.Log(" skill id " + _sid + " is not exist");
                return false;
            }
            string innerImmuneBufInfo = (!iAdd) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            if (operation)
            {
                int innerMoveType = (!iAdd) ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;
                float innerActionTime_3 = (!iAdd) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
                String sActionStr;
                if (innerMoveType == 5)
                {
                    sActionStr = GetStatusManager().GetActionName();
                    // "Skill" maps to "Skill_End" and "Skill_1" to "Skill_1_End". Every other
                    // action name gets "Skill_2_End".
                    if (sActionStr.Equals("Skill"))
                    {
                        GetStatusManager().PlayAction("Skill_End");
                    }
                    else if (sActionStr.Equals("Skill_1"))
                    {
                        GetStatusManager().PlayAction("Skill_1_End");
                    }
                    else
                    {
                        GetStatusManager().PlayAction("Skill_2_End");
                    }
                    // The end callback receives the action name read after the end animation has
                    // started.
                    StartCoroutine(SuddenStrikeEndCallbackAction(GetStatusManager().GetActionName(), innerActionTime_3, _sid));
                }
                float innerInterval = GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
                float innerSustainTime = GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
                if (GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0)
                {
                    for (int i = 0; i < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; i++)
                    {
                        BattleSkillInfo tmpBSInfo = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[i];
                        if (tmpBSInfo._uidExtData != null && tmpBSInfo._uidExtData.Count > 0)
                        {
                            for (int j = 0; j < tmpBSInfo._uidExtData.Count; j++)
                            {
                                BattleSkillInfo tmpBSInfo1 = tmpBSInfo._uidExtData[j];
                                if (tmpBSInfo1._uidExtType == 0 || tmpBSInfo1._uidExtType == 2)
                                {
                                    StartCoroutine(UseSkill__Base_IE(tmpBSInfo1, nCUnit, targetPosition, j * innerInterval, j, j == 0));
                                }
                            }
                        }
                    }
                }
        }
            return true;
        }
        /// <summary>
        /// A failed strike runs only extension entries of type 0, whereas success also runs type 2,
        /// and it ignores operation for this choice. The strike state is then cleared at the end of
        /// the frame rather than after the action time.
        /// </summary>
        public override bool SuddenStrikeCallbackFaile(int _sid, CUnit nCUnit, Vector3 targetPosition, int nSelect, bool operation)
        {
            base.SuddenStrikeCallbackFaile(_sid, nCUnit, targetPosition, nSelect, operation);
            if (GetAttributeManager().GetPause())
                return false;
            //continuous bool
            bool iAdd = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
                iAdd = true;
            if (!iAdd)
            {
                Debug.Log(" skill id " + _sid + " is not exist");
                return false;
            }
            string innerImmuneBufInfo = (!iAdd) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            float innerInterval = GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            float innerSustainTime = GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
            if (GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0)
            {
                for (int i = 0; i < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo tmpBSInfo = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[i];
                    if (tmpBSInfo._uidExtData != null && tmpBSInfo._uidExtData.Count > 0)
                    {
                        for (int j = 0; j < tmpBSInfo._uidExtData.Count; j++)
                        {
                            BattleSkillInfo tmpBSInfo1 = tmpBSInfo._uidExtData[j];
                            if (tmpBSInfo1._uidExtType == 0)
                            {
                                StartCoroutine(UseSkill__Base_IE(tmpBSInfo1, nCUnit, targetPosition, j * innerInterval, j, j == 0));
                            }
                        }
                    }
                }
            }
            StartCoroutine(SuddenStrikeEndCallbackActionEndOfFrame());
            return true;
        }
        /// <summary>
        /// After the delay, removes the skill's immune buff and returns to idle if the unit is
        /// alive, still casting and the fight is not over. It then clears the casting flag and
        /// skill time. An unmapped sid is logged and falls back to the common addition skill's buff
        /// text.
        /// </summary>
        private IEnumerator SuddenStrikeEndCallbackAction(string actionName, float delay, int _sid)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
                yield return Yielders.FixedUpdate;

            {
                bool iexist = false;
                if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
                    iexist = true;
                if (!iexist)
                    Debug.Log(" skill id " + _sid + " is not exist"); ;
                string innerImmuneBufInfo1 = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
                SetImmuneBuf(innerImmuneBufInfo1, false, 0, _sid);
                if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
                    GetStatusManager().PlayFightIdle(true);
                iActionSkilling = false;
                _skillTime = 0;
            }
        }
        /// <summary>
        /// Waits until the end of the current frame, then clears the casting state. A living unit
        /// returns to idle and stops its body effects whether or not it was still casting, unlike
        /// the delayed end callbacks.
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
    }
}
