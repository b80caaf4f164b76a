/*
 * Runs one battle unit built on CUnit: its common attack, its listed and addition skills, morale
 * skills, summons and one timed passive. Each FixedUpdate, while the fight is ready, started, not
 * over and not paused, it counts down skill time, steps the queue of pending common-attack hits,
 * ends the common-attack cooldown, updates skill cooldowns and fires the timed passive on its own
 * period. PlayAttack queues pooled Hiter entries that Attack_IE_Update later turns into
 * projectiles or addition skills. UseSkill_Unit checks state and cooldown, plays the animation and
 * starts delayed coroutines per skill entry, keeping their handles in m_skillHiteList so a
 * break-in or forced recast can stop them. init must run before fighting, because it resets the
 * shared containers, builds the skill trees and sets m_battleManager; uninit releases the same
 * trees and resource data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework {
    public partial class CNaturesProphet : CUnit {

        //----------------- Constructor
        public CNaturesProphet(uint id) : base(id) {
            //----------------------------------------------------
            m_AppearancePath = "Model/Monster/Materials";	  //材质更换,在同一模型下换不同颜色的Materials,动画可重用
            //----------------------------------------------------
        }

        /// <summary>
        /// Allocates every container that ReSetData and Start later clear, so Awake has to run
        /// before either of them or their Clear calls would hit null fields.
        /// </summary>
        public override void Awake() {
            base.Awake();
            //----------------------------------------------------
            _dictObj = new Dictionary<uint, CUnit>();
            // _dictObj and _dictTroop are scratch target collections handed by ref to the skill
            // logic, which fills them; the same two instances are reused by every skill entry this
            // unit applies.
            _dictTroop = new Dictionary<uint, CTroop>();
            // Queue of pending common-attack hits in the order PlayAttack added them;
            // Attack_IE_Update ages every entry but only acts on index 0.
            m_hiterList = new List<Hiter>();
            // The projectile callbacks take the first entry of this list and return it to the hit
            // pool.
            m_hiterList_Remove = new List<Hiter>();
            // Handles of the coroutines started by the current cast, kept so BreakInSkill and a
            // forced UseSkill_Unit can stop them all at once.
            m_skillHiteList = new List<Coroutine>();
            iActionSkilling = false;
            _skillTime = 0f;
            m_countDowm_Atk = 0f;
            // Projectile speed passed to every projectile created here; the two angles start at 0
            // and are passed as the launch angle for common and skill projectiles.
            m_bulletSpeed = 20f;
            m_bulletAngle = 0f;
            m_SkillBulletAngle = 0f;
            m_iAttack = false;
            //----------------------------------------------------
            m_multipleTargetDic = new Dictionary<uint, CUnit>();

            // State of the timed passive: the passive id (0 means none), the result id inside it,
            // its period and the countdown that UpdatePSkillCD lowers by Time.deltaTime each tick.
            m_AddAttributeFunction = 0;
            m_AddAttributeFunction_rid = 0;
            m_AddAttributeFunction_cd = 0;
            m_AddAttributeFunction_curCd = 0;
        }

        /// <summary>
        /// Puts the same defaults as Awake back without allocating, so a unit that is initialised
        /// again starts with empty queues and no pending cooldown; init calls it before building
        /// the skill trees.
        /// </summary>
        private void ReSetData() {
            //----------------------------------------------------
            _dictObj.Clear ();
            _dictTroop.Clear ();
            m_hiterList.Clear ();
            m_hiterList_Remove.Clear ();
            m_skillHiteList.Clear ();
            iActionSkilling = false;
            _skillTime = 0f;
            m_countDowm_Atk = 0f;
            m_bulletSpeed = 20f;
            m_bulletAngle = 0f;
            m_SkillBulletAngle = 0f;
            m_iAttack = false;
            //----------------------------------------------------
            m_multipleTargetDic.Clear ();
            m_AddAttributeFunction = 0;
            m_AddAttributeFunction_rid = 0;
            // A period of 0 makes UpdatePSkillCD do nothing until JudgeStructDownFunction, run at
            // the end of init, stores the period of a matching passive.
            m_AddAttributeFunction_cd = 0f;
            m_AddAttributeFunction_curCd = 0f;
        }

        //------------------------------
        public override void OnDestroy() {

        }

        /// <summary>
        /// Resets the attack, bullet and skill state and empties the hit and coroutine lists again;
        /// the scratch target dictionaries and the passive timer are left as they are.
        /// </summary>
        public override void Start() {
            base.Start();
            //----------------------------------------------------
            m_countDowm_Atk = 0f;
            m_bulletSpeed = 20f;
            m_bulletAngle = 0f;
            m_SkillBulletAngle = 0f;
            m_iAttack = false;
            iActionSkilling = false;
            _skillTime = 0f;
            //----------------------------------------------------
            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            m_skillHiteList.Clear();
            //----------------------------------------------------
            m_multipleTargetDic.Clear();
        }

        /// <summary>
        /// Frame update that does nothing while paused or unless the fight is both ready and
        /// started and not yet over.
        /// </summary>
        public override void UpdateExt() {
            if (GetAttributeManager().GetPause()) {
                return;
            }
            //----------------------------------------------------
            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool ||
               m_battleManager.GetBattlefieldLodgic().OverFight) {
                return;
            }

            // The CUnit fight-info updates run before base.UpdateExt within the same frame; the
            // override of UpdateFightInfo below is empty, but this base call reaches CUnit's own
            // version.
            base.UpdateFightInfoExt();
            base.UpdateFightInfo();

            base.UpdateExt ();
        }

        /// <summary>
        /// Applies every entry of the common skill to nUnit: single and multiple-single scopes go
        /// straight to HarmFunction, any other scope goes through the area logic. Without an
        /// active-skill setup it returns at once.
        /// </summary>
        private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition) {
            if (!GetInitiativenessManager().IsInitiativenessExist()) {
                return;
            }

            List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for (int i = 0; i < battleSkillInfoVec.Count; i++) {
                if (battleSkillInfoVec[i]._scope == (int)ScopeType.Single || battleSkillInfoVec[i]._scope == (int)ScopeType.MultipleSingle) {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, battleSkillInfoVec[i], true, targetPosition, 0, null, null, null, null);
                } else {
                    // Both scratch collections are emptied before each area entry so targets
                    // gathered for one entry are not carried into the next.
                    _dictObj.Clear ();
                    _dictTroop.Clear ();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, battleSkillInfoVec[i], this, ref _dictObj, ref _dictTroop);
                }
            }
        }

        /// <summary>
        /// Steps the hit queue. Every queued hit loses Time.deltaTime from its delay, floored at 0,
        /// but only the head is acted on. The head is first marked active and its attack animation
        /// started; once its delay is 0 and it is active it either fires or, if broken in, cancels
        /// the attack timer, and is then pooled and removed. Example: delay 0.3 with ticks of 0.02
        /// marks on the first tick, reaches 0 after about 15 ticks and fires on the tick after
        /// that. A hit queued with delay 0 still waits one tick between marking and firing.
        /// </summary>
        private void Attack_IE_Update() {
            if (m_hiterList == null || m_hiterList.Count <= 0 || UnitIsDead()) {
                return;
            }
            int index;
            Hiter hiter;
            for (index = 0; index < m_hiterList.Count; index++) {
                hiter = m_hiterList[index];
                hiter._delayTime -= Time.deltaTime;
                hiter._delayTime = (hiter._delayTime > 0f) ? hiter._delayTime : 0f;
            }

            // Later hits keep aging while they wait, so once the head is gone the next one may
            // already be at 0 and fire two ticks later.
            Hiter onHiter = m_hiterList[0];
            if (onHiter._delayTime <= 0f) {
                if (onHiter.iAction) {
                    if(!onHiter._iBreakin) {
                        // A negative addition id means a plain common hit, which launches a
                        // projectile for that hit's skill entry.
                        if (onHiter._additionID < 0) {
                            Shoot_IE_Update_IE(onHiter._hiter, onHiter._additionID, 0f, onHiter._battleSkillInfo);
                        } else {
                            // A non-negative addition id casts the common-skill addition through
                            // UseSkill_Unit, which applies only the entry whose index equals that
                            // addition id.
                            int _sid = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                            UseSkill_Unit(_sid, onHiter._hiter, onHiter._additionID);
                        }
                    }else {
                        // A hit marked by BreakInCommonAttack fires nothing and stops the
                        // common-attack cooldown counting.
                        m_iAttack = false;
                        m_countDowm_Atk = 0f;
                    }
                    // The hit goes back to the pool in both the fire and the break-in case, and is
                    // removed from the queue right after.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref onHiter);
                    m_hiterList.Remove(onHiter);
                } else {
                    onHiter.iAction = true;
                    // Only plain common hits that are not broken in play an attack clip; addition
                    // hits rely on UseSkill_Unit for their animation.
                    if(onHiter._additionID<0 && !onHiter._iBreakin) {
                        PlayAttackRandom(onHiter._hiter, true, onHiter._additionID, "Attack", "Attack");
                    }
                }
            } else {
                // Covers the head arriving with a delay still above 0: it is marked and animated
                // now and fires on a later tick once the delay runs out.
                if (!onHiter.iAction) {
                    onHiter.iAction = true;
                    if (onHiter._additionID < 0 && !onHiter._iBreakin) {
                        PlayAttackRandom(onHiter._hiter, true, onHiter._additionID, "Attack", "Attack");
                    }
                }
            }
        }

        public override void TakeBackHand() {
        }

        /// <summary>
        /// Measures the common attack's recovery. m_countDowm_Atk grows in seconds while the
        /// cooldown from GetCommonAtkCD is in milliseconds, hence the factor 1000. Example: a
        /// cooldown of 1200 with ticks of 0.02 ends after 60 ticks (1.2 s), which clears the attack
        /// and skilling flags and returns the unit to idle through Common_Atk_Callback.
        /// </summary>
        public void Common_Attack_Callback() {
            if (m_iAttack) {
                m_countDowm_Atk += UnityEngine.Time.deltaTime;
                int atkCD = GetInitiativenessManager().GetCommonAtkCD();
                if ((m_countDowm_Atk * 1000) >= atkCD) {
                    m_iAttack = false;
                    m_countDowm_Atk = 0;
                    iActionSkilling = false;
                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, gameObject);
                }
            }
        }

        /// <summary>
        /// Cancels the newest queued common hit, and only when the request is compelled and the
        /// game is not paused. The idle animation plays unless the unit is dead or the fight is
        /// over.
        /// </summary>
        public override void BreakInCommonAttack(string message, bool isCompel) {
            if (GetAttributeManager().GetPause()) {
                return;
            }
            if (!isCompel) {
                return;
            }
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight) {
                GetStatusManager().PlayFightIdle(true);
            }
            if (m_hiterList == null || m_hiterList.Count <= 0) {
                return;
            }
            // The manager's current hit id is the one PlayAttack assigned last, so only the most
            // recently queued hit can match; the loop stops at the first match, and
            // Attack_IE_Update later drops the marked hit without firing it.
            int nValue = GetInitiativenessManager().GetHiterID();
            for (int index = 0; index < m_hiterList.Count; index++) {
                if(nValue == m_hiterList[index]._hiterID) {
                    m_hiterList[index]._iBreakin = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Cancels the running skill when compelled and not paused: every coroutine started for the
        /// cast is stopped, the list is emptied, the unit idles unless dead or the fight is over,
        /// and the skilling flag, skill time and current skill id are reset.
        /// </summary>
        public override void BreakInSkill(string message, bool isCompel) {
            if (GetAttributeManager().GetPause()) {
                return;
            }
            if(!isCompel) {
                return;
            }
            if(m_skillHiteList != null && m_skillHiteList.Count > 0) {
                for (int i = 0; i < m_skillHiteList.Count; i++) {
                    Coroutine coroutine = m_skillHiteList[i];
                    StopCoroutine(coroutine);
                }
                m_skillHiteList.Clear();
            }
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight) {
                GetStatusManager().PlayFightIdle(true);
            }
            iActionSkilling = false;
            _skillTime = 0f;
            GetInitiativenessManager().SetSkillIDCur(0);
        }

        /// <summary>
        /// Lets the active-skill manager advance its own cooldown table once per fixed tick.
        /// </summary>
        void UpdateSkillCD() {
            GetInitiativenessManager().UpdateSkillCD();
        }

        /// <summary>
        /// Fixed-step driver, gated like UpdateExt. The order matters: skill time and attack time
        /// are lowered first, then the hit queue is stepped, then the common-attack cooldown is
        /// checked, and the skill and passive cooldowns come last.
        /// </summary>
        public override void FixedUpdate() {
            if (GetAttributeManager().GetPause())
                return;

            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_battleManager.GetBattlefieldLodgic().OverFight) {
                return;
            }

            base.FixedUpdate();

            // Lowers the remaining skill time while it is above 1e-6; the value can go slightly
            // below 0 on one tick and is set to 0 on the next. Example: 0.01 minus 0.02 gives
            // -0.01, then 0. Inside FixedUpdate Unity's Time.deltaTime returns the fixed step.
            _skillTime = (_skillTime > 0.000001f) ? (_skillTime -= UnityEngine.Time.deltaTime) : 0f;
            GetInitiativenessManager().UpdateAtkCurTime (UnityEngine.Time.deltaTime);

            Attack_IE_Update();
            Common_Attack_Callback();
            UpdateSkillCD();
            UpdatePSkillCD();
        }

        /// <summary>
        /// Prepares the unit for a battle: the base setup runs, the local state is reset, the
        /// manager is stored, the passive, common and listed skill trees are built for this unit's
        /// leader value, morale skill resources are registered, the AI is created from the script
        /// name and the timed passive is looked up.
        /// </summary>
        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info) {
            base.init(tid, id, name, mid, script, gameMgr, info);
            //----------------------------------------------------
            ReSetData();
            m_battleManager = gameMgr;
            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());
            // Registers the resources for the 40 ids 50020000 to 50020039, the range
            // UseSkill_Unit_Morale builds its ids from; a morale id computed outside that range is
            // not registered here.
            for(int i=0;i<40;i++) {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }
            // The AI controller is built by HeroAIFactory from the script name passed to init.
            AI = HeroAIFactory.Inst.CreateAI(this, script);
            // Stores the psid of the last passive with a timed add-attribute result, and through
            // the ref argument its result id; JudgeStructDownFunction also sets the period and
            // zeroes the countdown.
            m_AddAttributeFunction = JudgeStructDownFunction(ref m_AddAttributeFunction_rid, PassiveResultsType.Result_Time_ADD_Attribute);
            //----------------------------------------------------
        }

        /// <summary>
        /// Undoes init for the same leader value: it clears the attack timer, releases the common,
        /// listed and passive skill trees and unregisters the same 40 morale resource ids by
        /// passing false.
        /// </summary>
        public override void uninit () {
            GetInitiativenessManager().SetAtkCurTime (0);
            GetInitiativenessManager().UnInitCommonSkillTree (GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());
            for (int i = 0; i < 40; i++) {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, false, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }
        }

        /// <summary>
        /// 设置是否暂停
        /// </summary>
        public override void SetPause(bool iPause) {
            // Pause handling stays in CUnit; this class only reads the flag through
            // GetAttributeManager().GetPause().
            base.SetPause (iPause);
        }

        public override bool ShowVictory() {
            // The base result is ignored and true is always returned.
            base.ShowVictory ();
            return true;
        }

        /// <summary>
        /// 移动
        /// </summary>
        public override void MoveAgent(Vector3 targetPosition, MoveType moveType) {
            // Movement is handled fully by CUnit.
            base.MoveAgent(targetPosition, moveType);
        }

        /// <summary>
        /// 晃动相机唯一回调函数
        /// </summary>
        public void OnShakeCallBack(AnimationEvent nAnimationEvent) {
            // Animation-event handler for camera shake. The event's int parameter is the skill id,
            // and values of 0 or below are ignored.
            int sid = nAnimationEvent.intParameter;
            if (sid <= 0) {
                return;
            }

            string _actionName = nAnimationEvent.stringParameter;

            // A skill id found in the skills map uses that skill's shake settings; otherwise the
            // common-skill addition's settings are used.
            bool iCommonSkill = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(sid)) {
                iCommonSkill = true;
            }
            // When the event's skill ID is not in the skill map, the event's string parameter is
            // read as a skill ID; a string that is not a whole number is no match.
            if (!iCommonSkill) {
                int parsedSid;
                if (int.TryParse(_actionName, out parsedSid) && GetInitiativenessManager().GetSkillsMap().ContainsKey(parsedSid)) {
                    iCommonSkill = true;
                    sid = parsedSid;
                }
            }

            // Both values come from the same source chosen by iCommonSkill.
            float shake = (!iCommonSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._shake : GetInitiativenessManager().GetSkillsMapContainsKey(sid)._shake;
            float shakeTime = (!iCommonSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : GetInitiativenessManager().GetSkillsMapContainsKey(sid)._delay_shakeTime;
            // The shake is only triggered for a strength of 1 or more and a leader value of 1 or
            // more.
            if (shake >= 1 && GetAttributeManager().GetLeader()>=1) {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(shake, this, sid);
            }
        }

        public void OnSkillName(AnimationEvent nAnimationEvent) {
            // Animation-event handler that shows a skill name: ids of 0 or below are ignored, an
            // id in the skills map shows that skill and any other id shows the common-skill
            // addition, with the event's float parameter passed on as the time.
            int sid = nAnimationEvent.intParameter;
            if (sid <= 0) {
                return;
            }

            bool iCommonSkill = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(sid)) {
                iCommonSkill = true;
            }

            string _actionName = nAnimationEvent.stringParameter;
            float time = nAnimationEvent.floatParameter;
            SetSkillName((!iCommonSkill) ? GetInitiativenessManager().GetCommonSkill_Addition() : GetInitiativenessManager().GetSkillsMap()[sid],time);
        }

        /// <summary>
        /// 播放攻击动作
        /// 函数返回值为是否播放技能
        /// </summary>
        public override bool PlayAttack(CUnit unit, bool iCase, int nSelect) {
            // Starts a common attack and returns whether it started: false while paused, dead,
            // unmovable, already skilling or when iCase is false. Otherwise it zeroes the attack
            // timer and the current skill id and returns true, even for a null unit, in which case
            // no hit is queued.
            if (GetAttributeManager().GetPause()) {
                return false;
            }
            //----------------------------------------------------	
            if (UnitIsDead()) {
                return false;
            }
            //是否眩晕
            if (Unmovable()) {
                return false;
            }
            if (iActionSkilling) {
                return false;
            }
            if (!iCase) {
                return false;
            }
            //----------------------------------------------------	
            GetInitiativenessManager().SetAtkCurTime(0f);
            GetInitiativenessManager().SetSkillIDCur(0);
            if (unit != null) {
                // Starts the cooldown that Common_Attack_Callback measures each tick.
                m_countDowm_Atk = 0;
                m_iAttack = true;

                // The hit delay is the common skill's logic delay divided by the action speed, so
                // faster units hit sooner: 0.6 at speed 1.5 gives 0.4.
                float actionSpeed = GetAttributeManager().GetActionSpeed();
                float delayTime = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                delayTime /= actionSpeed;

                List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                // One pooled hit is queued for each entry of the common skill, all aimed at the
                // same unit and sharing the same delay.
                for (int n = 0; n < battleSkillInfoVec.Count; n++ ) {
                    BattleSkillInfo info = battleSkillInfoVec[n];
                    var hiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                    hiter._hiter = unit;
                    hiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                    hiter._additionID = nSelect;
                    // Each hit gets a fresh id from the manager's counter; after the loop the
                    // counter holds the last hit's id, which BreakInCommonAttack matches.
                    GetInitiativenessManager().UpdateHiterID(1);
                    hiter._hiterID = GetInitiativenessManager().GetHiterID();
                    hiter._iBreakin = false;
                    hiter.iAction = false;
                    // Addition hits (nSelect of 0 or more) get no delay, so they reach
                    // Attack_IE_Update's fire step after one marking tick.
                    hiter._delayTime = (nSelect < 0) ? delayTime : 0f;
                    hiter._battleSkillInfo = info;
                    m_hiterList.Add(hiter);
                }
            }

            return true;
        }
        /// <summary>
        /// 随机播放Attack动作
        /// </summary>
        public void PlayAttackRandom(CUnit unit, bool iCase, int nSelect,string action_1, string action_2) {
            // Picks between the two clips: a roll of 0 or a leader value of 0 plays action_1,
            // otherwise action_2. Both callers here pass "Attack" for both clips, so the pick only
            // matters for other callers.
            int value = Util.Random(0, 2);
            if (value == 0||GetAttributeManager().GetLeader()==0) {
                base.PlayAttack (unit, iCase, nSelect,action_1);
            }else {
                base.PlayAttack(unit, iCase, nSelect, action_2);
            }
        }

        /// <summary>
        /// Exposes the active-skill manager's map of listed skills; GetMultipleSkillRadius and
        /// CreateSummom index it by skill id.
        /// </summary>
        public override Dictionary<int,BattleSequenceSkillInfo> Skill_Unit_List() {
            //----------------------------------------------------
            return GetInitiativenessManager().GetSkillsMap();
        }

        public override int Get_Unit_CD_Time(int sid) {
            return GetInitiativenessManager().Get_Unit_CD_Time(sid);
        }

        public override int Get_Unit_CD_Time_Cur(int sid) {
            return GetInitiativenessManager().Get_Unit_CD_Time_Cur(sid);
        }

        public override bool UseSkill_Unit_Morale(CUnit nUnit,int value, int nCount) {
            // Maps a morale value to a skill id at base 50020000: a positive value adds itself, a
            // negative value adds nCount plus its magnitude, and zero uses the base. Example:
            // value -2 with nCount 5 gives 50020007. It returns true whatever the inner call
            // returns.
            if (value > 0) {
                UseSkill_Unit_Morale(50020000 + value, this);
            } else if (value < 0) {
                UseSkill_Unit_Morale(50020000 + nCount + Math.Abs(value), this);
            } else {
                UseSkill_Unit_Morale(50020000, this);
            }
            return true;
        }

        public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit) {
            //----------------------------------------------------
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid)) {
                return false;
            }

            SkillsType utype = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;		//请求释放技能{0：技能列表中技能，1：普通技能，2：主动技能}
            int cd = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;								//冷却时间(策划配表ms)
            int type = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;						//冷却时间类型 0:独立冷却, 1:全局冷却, 2:职业系类同时冷却
            float intervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;		//技能作用间隔(技能多次触发的间隔时间)
            List<BattleSkillInfo> battleSkillInfoVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
            float delay_logic = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;		//技能延迟时间(公共技能独有)(策划配表毫秒ms)
            int sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;			//群体技能执行个数
            List<float> intervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;
            //----------------------------------------------------
            Vector3 targetPosition = nUnit.transform.position;
            // Only skills of the Initiative type schedule anything. Their coroutines are not added
            // to m_skillHiteList, so BreakInSkill does not stop them.
            if (utype == SkillsType.Initiative) {
                for (int m = 0; m < battleSkillInfoVec.Count; m++) {
                    BattleSkillInfo battleSkillInfo = battleSkillInfoVec[m];
                    // The per-entry timing list is used only when it has at least as many values
                    // as there are entries; otherwise entries are spaced by intervalTime. Example:
                    // interval 0.2 with logic delay 0.1 fires at 0.1, 0.3 and 0.5. Effects play
                    // only for indices up to sEffectTime.
                    if (intervalTimeList != null && intervalTimeList.Count > 0 && battleSkillInfoVec.Count <= intervalTimeList.Count) {
                        StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, targetPosition, intervalTimeList[m] + delay_logic, m, m <= sEffectTime));
                    } else {
                        StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, targetPosition, m * intervalTime + delay_logic, m, m <= sEffectTime));
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 播放技能(调用该函数前需要确定已经没在放技能)
        /// iAction：播不播放技能动作
        /// </summary>
        public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null) {
            // Casts a skill and returns true when the cast goes ahead or is held back by cooldown.
            // It returns false when paused, when a listed skill is disabled, when unmovable or
            // already skilling (unless ForceConjure allows it), or when dead.
            if (GetAttributeManager().GetPause()) {
                return false;
            }
            //----------------------------------------------------	
            bool iCommonSkill = false;
            // An id in the skills map uses that listed skill's data; any other id uses the
            // common-skill addition for every value read below.
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid)) {
                iCommonSkill = true;
            }
            if (iCommonSkill) {
                if (!GetInitiativenessManager().GetSkillsMap()[_sid]._enable) {
                    Debug.Log("Skill is Disenable<------------------------");
                    return false;
                }
            }
            if (Unmovable() && !GetInitiativenessManager().ForceConjure(_sid)) {
                return false;
            }
            if (iActionSkilling && !GetInitiativenessManager().ForceConjure(_sid)) {
                Debug.Log("Skill is playing<------------------------");
                return false;
            }
            if (UnitIsDead()) {
                Debug.Log("unit is dead<------------------------");
                return false;
            }
            //----------------------------------------------------	
            SkillsType utype = (SkillsType)((!iCommonSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._utype : GetInitiativenessManager().GetSkillsMap()[_sid]._utype);					    //请求释放技能{0：技能列表中技能，1：普通技能，2：主动技能}
            int cd = ((!iCommonSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager().GetSkillsMap()[_sid]._cd);									    //冷却时间(策划配表ms)
            int type = ((!iCommonSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype);						    //冷却时间类型 0:独立冷却, 1:全局冷却, 2:职业系类同时冷却
            // Cooldown type 6 is replaced by the skill's own id, so such a skill looks up a
            // cooldown entry keyed by its id instead of a shared group.
            type = (type != 6) ? type : _sid;
            string actionName = ((!iCommonSkill) ?  GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName);				//动作名字
            float intervalTime = ((!iCommonSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime);		//技能作用间隔(技能多次触发的间隔时间)
            List<BattleSkillInfo> battleSkillInfoVec = ((!iCommonSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec);
            float delay_logic = ((!iCommonSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic);			//技能延迟时间(公共技能独有)(策划配表毫秒ms)
            float actionTime_1 = ((!iCommonSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1);		//动作执行时间(动作到达该毫秒后才开始执行技能)
            float actionTime_2 = ((!iCommonSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2);		//动作执行时间(在时间轴上结束后再延迟这里的毫秒色回到原点)
            float actionTime_3 = ((!iCommonSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3);		//群体技能延迟执行群体逻辑毫秒
            int sEffectTime = ((!iCommonSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime);			//群体技能执行个数
            string immuneBufInfo = ((!iCommonSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo);//减益技能id集合
            int immuneBufInfoAction = ((!iCommonSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction);	//1:行为中免疫技能 2：行为外免疫技能
            List<float> intervalTimeList = ((!iCommonSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList);
            int moveType = ((!iCommonSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType);
            float sustainTime = ((!iCommonSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._sustainTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime);
            int summonCount = !iCommonSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._summonCount : GetInitiativenessManager().GetSkillsMap()[_sid]._summonCount;
            List<int> battlePassivenessVec = (!iCommonSkill) ? GetInitiativenessManager().GetCommonSkill_Addition()._battlePassivenessVec : GetInitiativenessManager().GetSkillsMap()[_sid]._battlePassivenessVec;
            //----------------------------------------------------
            if (!GetInitiativenessManager().GetSkillsCDMap().ContainsKey(type) && type != 0) {
                return true;
            }
            bool hasKey = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(type);
            CDStruct info = null;
            if (hasKey) {
                info = GetInitiativenessManager().GetSkillsCDMap()[type];
            }
            // A cooldown still above 0 also ends with true and no cast; type 0 skips the cooldown
            // check entirely.
            if ((info == null || info.curTime > 0) && type != 0) {
                return true;
            }
            //----------------------------------------------------
            // A cast forced over a skill still playing stops that skill's coroutines first, so its
            // end callback cannot clear iActionSkilling mid-cast.
            if (iActionSkilling) {
                for (int c = 0; c < m_skillHiteList.Count; c++) {
                    StopCoroutine(m_skillHiteList[c]);
                }
            }
            // From here the list holds only this cast's coroutines.
            m_skillHiteList.Clear ();
            // Addition skills scale every timing by action speed: an action time of 0.9 at speed
            // 1.5 becomes 0.6. Listed skills keep their configured timings.
            if (utype == SkillsType.Initiative_Addition) {
                float actionSpeed = GetAttributeManager().GetActionSpeed();
                actionTime_1 /= (float)GetAttributeManager().GetActionSpeed();
                actionTime_2 /= (float)GetAttributeManager().GetActionSpeed();
                actionTime_3 /= (float)GetAttributeManager().GetActionSpeed();
                delay_logic /= (float)GetAttributeManager().GetActionSpeed();
                intervalTime /= (float)GetAttributeManager().GetActionSpeed();
            }

            // The string "null" stands for no immune buff. Mode 1, or no wind-up time, applies the
            // immunity at once for actionTime_2; otherwise a tracked coroutine applies it after
            // actionTime_1.
            if (immuneBufInfo != null && !immuneBufInfo.Equals("null")) {
                if (immuneBufInfoAction == 1 || actionTime_1 <= 0) {
                    SetImmuneBuf(immuneBufInfo, true, actionTime_2, _sid);
                } else {
                    Coroutine coroutine = StartCoroutine(SetImmuneBuf(immuneBufInfo, true, actionTime_1, _sid, actionTime_2));
                    m_skillHiteList.Add (coroutine);
                }
            }
            // The skilling flag is raised before scheduling and cleared right away when there is
            // nothing to animate: iAction false, or no clip with move type 0. For Initiative,
            // Summon_Skill and forcibly it is cleared by UseSkill_Unit_Callback_Action after the
            // two action times.
            iActionSkilling = true;
            if (iAction) {
                GetInitiativenessManager().SetSkillIDCur(_sid);
                if (actionName != null && !actionName.Equals("null")) {
                    if (utype == SkillsType.Initiative_Addition) {
                        // An addition skill's clip length is the common-attack cooldown converted
                        // from milliseconds: 1200 becomes 1.2 s.
                        actionTime_1 = GetInitiativenessManager().GetCommonAtkCD() * 1.0f / 1000;
                    }

                    GetStatusManager().ChangeAnimation(actionName, actionTime_1);

                    switch (utype) {
                    case SkillsType.Initiative:
                    case SkillsType.Summon_Skill:
                    case SkillsType.forcibly:
                        {
                            Coroutine coroutine = StartCoroutine(UseSkill_Unit_Callback_Action(actionName, actionTime_1 + actionTime_2, _sid));
                            m_skillHiteList.Add (coroutine);
                        }
                        break;
                    }
                } else if (moveType == 0) {
                    iActionSkilling = false;
                }
            } else {
                iActionSkilling = false;
            }
            //----------------------------------------------------
            Vector3 targetPosition = nUnit.transform.position;
            // An addition skill applies only the entry at index nSelect, after the logic delay; an
            // index outside the entry list applies nothing.
            if (utype == SkillsType.Initiative_Addition) {
                if (nSelect < battleSkillInfoVec.Count && nSelect >= 0) {
                    BattleSkillInfo battleSkillInfo = battleSkillInfoVec[nSelect];
                    Coroutine coroutine = StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, targetPosition, (0) * intervalTime + delay_logic, nSelect, true));
                    m_skillHiteList.Add (coroutine);
                }
            } else if (utype == SkillsType.Summon_Skill) {
                // Summon skills read their data from the skills map by _sid, so the id has to be a
                // listed skill.
                Coroutine coroutine = StartCoroutine(CreateSummom(summonCount, this, GetInitiativenessManager().GetSkillsMap()[_sid], nUnit, targetPosition, sustainTime, delay_logic));
                m_skillHiteList.Add(coroutine);
            } else {
                // Skill time is raised to entries times interval when it is lower and is never
                // lowered here: 3 entries at 0.5 give at least 1.5.
                float max = (battleSkillInfoVec.Count) * (intervalTime);
                _skillTime = (_skillTime <= max) ? max : _skillTime;
                for (int m = 0; m < battleSkillInfoVec.Count; m++) {
                    BattleSkillInfo battleSkillInfo = battleSkillInfoVec[m];
                    if (intervalTimeList != null && intervalTimeList.Count > 0 && battleSkillInfoVec.Count <= intervalTimeList.Count) {
                        Coroutine coroutine = StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, targetPosition, intervalTimeList[m] + delay_logic, m, m <= sEffectTime));
                        m_skillHiteList.Add (coroutine);
                    } else {
                        Coroutine coroutine = StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, targetPosition, m * intervalTime + delay_logic, m, m <= sEffectTime));
                        m_skillHiteList.Add (coroutine);
                    }
                }
                // Passives attached to the skill add their Result_ADD_UID entries as extra hits,
                // each with its own delay and without an effect; other result types are skipped.
                if(battlePassivenessVec!=null && battlePassivenessVec.Count > 0) {
                    for (int m = 0; m < battlePassivenessVec.Count; m++) {
                        int psid = battlePassivenessVec[m];
                        List<PassiveResults> battlePassiveResultVec = GetPassivenessManager().PassivityContainsKey(psid)._passiveResultsList;
                        if (battlePassiveResultVec != null && battlePassiveResultVec.Count > 0) {
                            for (int n = 0; n < battlePassiveResultVec.Count; n++) {
                                PassiveResults pas_info = battlePassiveResultVec[n];
                                PassiveResultsType refreshCD = (PassiveResultsType)pas_info._prType;
                                if (refreshCD != PassiveResultsType.Result_ADD_UID) {
                                    continue;
                                }
                                if (pas_info._uidExtData != null) {
                                    Coroutine coroutine = StartCoroutine(UseSkill__Base_IE(pas_info._uidExtData, nUnit, targetPosition, pas_info._delayTime, n, false));
                                    m_skillHiteList.Add(coroutine);
                                }
                            }
                        }
                    }
                }
            }

            Dictionary<int, BattleSequenceSkillInfo> _skillsMapCopy = GetInitiativenessManager().GetSkillsMap();
            // These skill-logic hooks get m_iAttack and m_countDowm_Atk by ref, so they can change
            // the common-attack state; the skill's current cooldown is then updated with zeros.
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(iCommonSkill, ref _skillsMapCopy, _sid, ref m_iAttack, ref m_countDowm_Atk, this);
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(iCommonSkill, ref _skillsMapCopy, _sid, this);
            GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0f, 0f);
            return true;
        }

        private IEnumerator CreateSummom(int count, CUnit nParent, BattleSequenceSkillInfo nBattleSequenceSkillInfo, CUnit nTargetUnit, Vector3 targetPosition, float lifeTime, float delay) {
            //----------------------------------------------------
            int delayFixedCount = 0;
            // The delay is turned into a count of fixed-update ticks and waited out one tick at a
            // time, so the wait follows the physics step.
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++) {
                yield return Yielders.FixedUpdate;
            }
            //----------------------------------------------------
            bool nSkip = GetAttributeManager().GetSkip();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon (this, nBattleSequenceSkillInfo, nTargetUnit, targetPosition, lifeTime, nSkip);
            //----------------------------------------------------
            m_multipleTargetDic.Clear();
            // Further targets are gathered within the skill's radius plus the unit's own radius,
            // measured from this unit's position and not from the target.
            float collectionRadius = GetMultipleSkillRadius (nBattleSequenceSkillInfo._sid) + GetAttributeManager().GetRadius();
            //瞬间收集半径
            DetectionRoundObject(collectionRadius, ref m_multipleTargetDic);
            // The count starts at 1 because the first summon already happened, so count 3 allows
            // two more: only living units of another camp, other than the main target, whose
            // destination type matches.
            int curCount = 1;
            // The summon skill must be in the skills map, or this lookup throws.
            DesType desType = (DesType)Skill_Unit_List()[nBattleSequenceSkillInfo._sid]._destinationType;
            if (m_multipleTargetDic != null && m_multipleTargetDic.Count > 0) {
                foreach (KeyValuePair<uint, CUnit> kvp in m_multipleTargetDic) {
                    CUnit nEnemy = kvp.Value;
                    if (!nEnemy.UnitIsDead() && nEnemy.GetAttributeManager().GetCamp()!= GetAttributeManager().GetCamp() && 
                        nEnemy.GetAttributeManager().GetUID() != nTargetUnit.GetAttributeManager().GetUID()) {
                        if (nEnemy.IsFindDestType(desType)) {
                            if(curCount<count) {
                                curCount++;
                                m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this, nBattleSequenceSkillInfo, nEnemy, nEnemy.transform.position, lifeTime, nSkip);
                            }else {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the skill's area radius, where a configured value of 9999 or more means the
        /// unit's attack distance. The id must be in the skills map.
        /// </summary>
        public float GetMultipleSkillRadius(int _skillId) {
            float tempSize = Skill_Unit_List()[_skillId]._radius;
            if (tempSize >= 9999) {
                tempSize = GetAttributeManager().GetAttackDistance();
            }
            return tempSize;
        }

        private void DetectionRoundObject(float radius, ref Dictionary<uint, CUnit> nDictObj) {
            // The dictionary is emptied first, so it holds only the units found in this query,
            // gathered from this unit's position with the front anchor.
            nDictObj.Clear ();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(transform.position, 0, radius, ref nDictObj, gameObject, 0, 0, CollectionAnchors.Front);
        }

        public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos) {
            // Each projectile arrival returns at most one entry of the removal list to the pool;
            // it always reports true.
            if (m_hiterList_Remove != null && m_hiterList_Remove.Count > 0) {
                Hiter hiter = m_hiterList_Remove[0];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref hiter);
                m_hiterList_Remove.Remove(hiter);
            }
            return true;
        }

        public override bool Common_Atk_Callback(int id, GameObject target) {
            // The idle animation is played with the skip flag unless the unit is dead or the fight
            // is over.
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight) {
                GetStatusManager().PlayFightIdle(GetAttributeManager().GetSkip());
            }
            return true;
        }

        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results) {
            // The base update runs first, then the result is always enabled and true is returned.
            base.Update_Unit_Skill_Passiveness_Status(ref results);
            //----------------------------------------------------
            bool nCheak = false;
            //----------------------------------------------------
            nCheak = true;
            //----------------------------------------------------
            results._enable = (nCheak);
            return (nCheak);
        }

        public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, ulong key, PassiveResults result, bool operation, bool isShowEffect) {
            // Adds or removes a passive flag keyed by key. Because the status update above always
            // enables the result, adding fails only when the key is already present.
            if (!GetPassivenessManager().IsPassivenessFlagExist()) {
                return false;
            }
            Update_Unit_Skill_Passiveness_Status(ref result);
            // Adding records the result id, applies the passive to the skill and to the unit and
            // forwards to the manager, in that order; removal undoes the same steps and returns
            // whether the key was removed.
            if (operation == true && !GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key) && result._enable) {
                GetPassivenessManager().GetpassivenessFlagDic().Add(key, result._rid);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, true);
                GetPassivenessManager().SetPassiveness(key, result, true);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, true, isShowEffect);
                return true;
            } else if (operation == false && GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key)) {
                bool b = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, false);
                GetPassivenessManager().SetPassiveness(key, result, false);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false, isShowEffect);
                return b;
            }
            return false;
        }

        public override bool UseSkill_Projectile_Callback (BattleSkillInfo battleSkillInfo, CUnit m_target, Vector3 m_targetPos, int nIndex) {
            // Runs when a skill projectile lands: the base handler runs, the skill logic is
            // applied at the landing point, one removal-list hit is pooled, and the effect plays
            // unless its name is "null" or skip is set.
            base.UseSkill_Projectile_Callback (battleSkillInfo, m_target, m_targetPos, nIndex);
            
            //----------------------------------------------------	
            string nameStr = battleSkillInfo._modeName;
            STarget _target = (STarget)battleSkillInfo._sTarget;
            if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null) {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE (m_target, m_targetPos, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
            }
            if (m_hiterList_Remove != null && m_hiterList_Remove.Count > 0) {
                Hiter hiter = m_hiterList_Remove[0];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref hiter);
                m_hiterList_Remove.Remove(hiter);
            }
            bool nSkip = GetAttributeManager().GetSkip();
            if (nameStr == null || nameStr.Equals("null") || nSkip) {
                return true;
            }
            PlaySkill_TakeHand_Course(m_target, m_targetPos, _target, nameStr, battleSkillInfo, 0f);
            return true;
        }

        public override void PlayHit() {
            //----------------------------------------------------
            base.PlayHit();
        }

        public override void StopAction(string message, bool isCompel = false) {
            // While paused, stop requests are ignored.
            if (GetAttributeManager().GetPause()) {
                return;
            }
            base.StopAction(message, isCompel);
        }

        public override void UnitDead() {
            // While paused, death handling is not run here.
            if (GetAttributeManager().GetPause()) {
                return;
            }
            base.UnitDead();
        }

        /// <summary>
        /// 更新
        /// </summary>
        public override void UpdateFightInfo() {
        }

        public override bool Update_Unit_Skill_Passiveness() {
            //----------------------------------------------------
            if (!GetPassivenessManager().IsPassivitySkillCountDownExist()) {
                return false;
            }
            //----------------------------------------------------
            Dictionary<PassiveResultsType, Dictionary<ulong, PassiveResults>>.Enumerator countDown = GetPassivenessManager().GetPassivitySkillCountDownDic().GetEnumerator();
            while (countDown.MoveNext()) {
                Dictionary<ulong, PassiveResults> passivityList = countDown.Current.Value;
                {
                    Dictionary<ulong, PassiveResults>.Enumerator passivityListCopy = passivityList.GetEnumerator();
                    while (passivityListCopy.MoveNext()) {
                        Update_Unit_Skill_PassivenessDetail(passivityListCopy.Current.Value);
                    }
                }
            }
            return (true);
        }

        public bool Update_Unit_Skill_PassivenessDetail(PassiveResults info) {
            return true;
        }

        public override bool UnitIsDead () {
            bool iDead = base.UnitIsDead ();
            return iDead;
        }

        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj) {
            // Collects units from the battle grid within radius of this unit's x and z position,
            // ignoring height.
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(transform.position.x, transform.position.z, radius, ref _dictObj, 0);
        }

        IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay,int sid) {
            // Ends a cast's animation after the given delay in fixed ticks. The unit returns to
            // idle only if it is alive, still skilling and the fight is not over; the skilling
            // flag is cleared in every case.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++) {
                yield return Yielders.FixedUpdate;
            }
            if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight) {
                GetStatusManager().PlayFightIdle(true);
            }
            iActionSkilling = false;
        }

        private IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay, int nIndex, bool iPlayEffect) {
            // Applies one skill entry after its delay. Single-target scopes with no target stop
            // here. Bullet entries launch a projectile, self-around entries collect units by
            // formation slot, Link and Disperse do nothing, and all other entries apply logic
            // after the take-hand plus hit-hand delay.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++) {
                yield return Yielders.FixedUpdate;
            }
            //----------------------------------------------------	
            string nameStr = battleSkillInfo._modeName;
            string projectileStr = battleSkillInfo._projectile;
            STarget _target = (STarget)battleSkillInfo._sTarget;
            Trajectory _trajectory = (Trajectory)battleSkillInfo._trajectory;
            float _takeHandTime = battleSkillInfo._sDelay_takeHand;
            float _hithandTime = battleSkillInfo._sDelay_hithand;
            //----------------------------------------------------	
            ScopeType _scope = (ScopeType)battleSkillInfo._scope;
            bool iContinue = true;
            if (_scope == ScopeType.Single || _scope == ScopeType.MultipleSingle) {
                if (unit == null) {
                    iContinue = false;
                }
            }
            if (iContinue) {
                switch (_trajectory) {
                case Trajectory.Bullet:
                    StartCoroutine(Shoot_Skill_IE(this, unit, targetPositon, _takeHandTime, battleSkillInfo, projectileStr, nIndex));
                    yield break;
                case Trajectory.Link:
                    yield break;
                case Trajectory.Disperse:
                    yield break;
                case Trajectory.SelfAroundEmbattle:
                    StartCoroutine(CollectSelfAroundEmbattleUnit_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex));
                    yield break;
                case Trajectory.Common:
                default:
                    StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex));
                    break;
                }
                // Only the common and default trajectories reach this point, since the other cases
                // exit earlier; the take-hand effect then plays unless the name is "null", effects
                // are off for this index or skip is set.
                bool nSkip = GetAttributeManager().GetSkip();
                if (nameStr == null || nameStr.Equals("null") || !iPlayEffect || nSkip) {
                    yield break;
                }
                StartCoroutine(PlaySkill_TakeHand_Course_IE(unit, targetPositon, _target, nameStr, battleSkillInfo, _takeHandTime));
            }
        }

        private void PlaySkill_TakeHand_Course(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay) {
            //----------------------------------------------------	
            GameObject obj = BattlePrefabManager.Instance.GetBattlePoolObject(nameStr);
            if (obj != null) {
                if (_target == STarget.Other) {
                    obj.transform.parent = transform.parent;
                    Vector3 height = obj.transform.position.y * Vector3.up;
                    Vector3 ground = targetPositon.x * Vector3.right + targetPositon.z * Vector3.forward;
                    obj.transform.position = ground + height;
                } else if (_target == STarget.Target && unit != null) {
                    Vector3 unitPosition = unit.transform.position;
                    obj.transform.parent = unit.gameObject.transform.parent;
                    obj.transform.localPosition = unitPosition;
                } else {
                    obj.transform.parent = transform.Find("Bip").transform;
                    obj.transform.localPosition = Vector3.zero;
                }

                // The effect goes back to the pool after the entry's sustain time.
                float sustainTime = battleSkillInfo._sustainTime;
                StartCoroutine(ReturnSkill_IE(obj, nameStr, sustainTime));
            }
        }

        IEnumerator PlaySkill_TakeHand_Course_IE(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay) {
            // Unlike the tick-counted waits above, this one waits for a span of seconds.
            yield return Yielders.GetWaitForSeconds(delay);
            PlaySkill_TakeHand_Course(unit, targetPositon, _target, nameStr, battleSkillInfo, delay);
        }

        IEnumerator UpdateAnimationStatus(GameObject obj,float delay,bool status) {
            // Sets the object's active state once the delay has passed.
            yield return Yielders.GetWaitForSeconds(delay);
            obj.SetActive(status);
        }

        IEnumerator ReturnSkill_IE(GameObject obj, string nameStr, float delay) {
            // Returns the effect to the pool under the same name it was taken with.
            yield return Yielders.GetWaitForSeconds(delay);
            BattlePrefabManager.Instance.ReturnBattleObjectToPool(nameStr, obj);
        }
        /// <summary>
        /// 会被反复调用,远程攻击类型
        /// </summary>
        public void Shoot_IE_Update_IE(CUnit objUnit, int _additionID, float delay, BattleSkillInfo hitSkillInfo) {
            // Fires one common-attack projectile at objUnit's current position for the given
            // entry. It needs the common skill to have entries and gets nothing when the list is
            // empty. The entry's index in that list goes with the projectile, and the addition id
            // is set so the arrival callback can tell hits apart.
            List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            if (battleSkillInfoVec == null || battleSkillInfoVec.Count <= 0) {
                return;
            }
            BattleSkillInfo battleSkillInfo = hitSkillInfo;
            string mode = battleSkillInfo._projectile;
            CUnit followActionNoHiterUnit = this;
            bool nSkip = GetAttributeManager().GetSkip();
            // The launch offset is built from the entry's sender point on the x, y and z axes.
            Vector3 senderPoint = Vector3.right * battleSkillInfo._senderPointX + Vector3.up * battleSkillInfo._senderPointY + Vector3.forward * battleSkillInfo._senderPointZ;
            CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(mode);
            projectile.CreateOneMagicBall(followActionNoHiterUnit, objUnit, objUnit.gameObject.transform.position, m_bulletAngle, m_bulletSpeed, mode, m_battleManager, battleSkillInfo, GetInitiativenessManager().GetCommonSkill(), false, battleSkillInfoVec.IndexOf(battleSkillInfo), senderPoint, true, nSkip);
            projectile.SetAdditionID (_additionID);
            projectile.SetDelegate(this, "CNaturesProphet");
            if (BFLogic) {
                BFLogic.AddOneCProjectile(projectile);
            }
        }
        /// <summary>
        /// 技能弹道飞
        /// </summary>
        private IEnumerator Shoot_Skill_IE(CUnit unit, CUnit obj, Vector3 targetPositon, float delay, BattleSkillInfo nBattleSkillInfo, string modeName, int nIndex) {
            //----------------------------------------------------
            int delayFixedCount = 0;
            // Waits the take-hand delay in fixed ticks, then launches a skill projectile. A mode
            // name other than "null" overrides the entry's projectile name.
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++) {
                yield return Yielders.FixedUpdate;
            }
            //----------------------------------------------------
            string projectileStr = nBattleSkillInfo._projectile;
            if (!modeName.Equals("null")) {
                projectileStr = modeName;
            }
            bool nSkip = GetAttributeManager().GetSkip();
            Vector3 senderPoint = Vector3.right * nBattleSkillInfo._senderPointX + Vector3.up * nBattleSkillInfo._senderPointY + Vector3.forward * nBattleSkillInfo._senderPointZ;
            CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(projectileStr);
            // Skill projectiles use the skill launch angle and get no common-skill data.
            projectile.CreateOneMagicBall(unit, obj, targetPositon, m_SkillBulletAngle, m_bulletSpeed, projectileStr, m_battleManager, nBattleSkillInfo, null, true, nIndex, senderPoint, false, nSkip);
            projectile.SetDelegate(this, "CNaturesProphet");
            if (BFLogic) {
                BFLogic.AddOneCProjectile(projectile);
            }
            yield break;
        }

        /// <summary>
        /// 当投射物到达指定坐标的时候需要马上执行
        /// </summary>
        IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex) {
            //----------------------------------------------------
            int delayFixedCount = 0;
            // After the delay the entry's logic is applied around the target; a null target
            // applies nothing.
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++) {
                yield return Yielders.FixedUpdate;
            }
            if (unit != null && m_battleManager.GetBattlefieldLodgic().m_skillLogic != null) {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE (unit, targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
            }
        }

        /// <summary>
        /// 站位收集
        /// </summary>
        private IEnumerator CollectSelfAroundEmbattleUnit_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex) {
            //----------------------------------------------------
            int delayFixedCount = 0;
            // After the delay, and only if this unit is alive, the entry is applied to every
            // living unit in a neighbouring formation slot, with no camp check in this method.
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++) {
                yield return Yielders.FixedUpdate;
            }
            if (!UnitIsDead()) {
                int placeID = GetAttributeManager().GetPlaceID();
                // Slots are numbered from 1 on a 4-column grid: row = (id-1)/4, col = (id-1)%4, so
                // slot 6 is row 1, column 1.
                int nRow = (placeID - 1) / 4;
                int nCol = (placeID - 1) % 4;
                Dictionary<uint, CUnit> dic = m_battleManager.GetBattlefieldLodgic().GetBattleUnitMap();
                foreach (KeyValuePair<uint, CUnit> kvp in dic) {
                    CUnit nUnit = kvp.Value;
                    if (nUnit.UnitIsDead()) {
                        continue;
                    }
                    int nRowTemp = (nUnit.GetAttributeManager().GetPlaceID() - 1) / 4;
                    int nColTemp = (nUnit.GetAttributeManager().GetPlaceID() - 1) % 4;
                    bool iFind = false;
                    // A unit matches when it is in the same row and the same or an adjacent
                    // column, or in the same column and an adjacent row. For slot 6 that is slots
                    // 5, 6, 7, 2 and 10, including this unit itself.
                    if (nRow == nRowTemp && nRowTemp >= 0) {
                        if (nCol == nColTemp && nColTemp >= 0) {
                            iFind = true;
                        } else if(nCol==nColTemp-1 && nColTemp - 1 >= 0 && nColTemp - 1 <= 3) {
                            iFind = true;
                        }else if(nCol == nColTemp + 1 && nColTemp + 1 >= 0 && nColTemp + 1 <= 3) {
                            iFind = true;
                        }
                    }else if(nCol==nColTemp && nColTemp >= 0) {
                        if (nRow == nRowTemp && nRowTemp >= 0) {
                            iFind = true;
                        } else if (nRow == nRowTemp - 1 && nRowTemp - 1 >= 0 && nRowTemp - 1 <= 4) {
                            iFind = true;
                        } else if (nRow == nRowTemp + 1 && nRowTemp + 1 >= 0 && nRowTemp + 1 <= 4) {
                            iFind = true;
                        }
                    }
                    if(iFind) {
                        // Each matched unit gets the entry applied at its own position with no
                        // extra delay.
                        StartCoroutine(Logic_IE(nUnit, nUnit.transform.position, false, battleSkillInfo, 0, nIndex));
                    }
                }
            }
        }
        #region 被动技能公式
        public int JudgeStructDownFunction(ref int function_rid, PassiveResultsType nPassiveResultsType) {
            // Scans all passive skills for a result of the given type; the last match found wins.
            // Its result id goes out through function_rid, its period is stored and its countdown
            // set to 0, and the passive's id is returned, or 0 when nothing matches.
            int psid = 0;
            if (!GetPassivenessManager().IsPassivityExist()) {
                return 0;
            }
            //----------------------------------------------------
            foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> kvp in GetPassivenessManager().GetPassivitySkillTreeDic()) {
                BattleSequenceSkillInfo_Pas info = kvp.Value;
                if (info._passiveResultsList != null && info._passiveResultsList.Count > 0) {
                    for (int n = 0; n < info._passiveResultsList.Count; n++) {
                        PassiveResults pas_info = info._passiveResultsList[n];
                        if (pas_info._prType == (int)nPassiveResultsType) {
                            psid = info._psid;
                            function_rid = pas_info._rid;
                            m_AddAttributeFunction_cd = pas_info._pskillCD;
                            m_AddAttributeFunction_curCd = 0f;
                        }
                    }
                }
            }
            return psid;
        }

        private void UpdatePSkillCD() {
            // A period of 0 disables the timed passive. With a countdown of 0 it fires on the
            // first tick and then once per period: a period of 5 fires again about 5 seconds
            // later.
            if (m_AddAttributeFunction_cd != 0) {
                if (m_AddAttributeFunction_curCd > 0) {
                    m_AddAttributeFunction_curCd -= Time.deltaTime;
                } else {
                    BattleSequenceSkillInfo_Pas info = GetPassivenessManager().PassivityContainsKey(m_AddAttributeFunction);
                    // If the passive is no longer found, the countdown is not reset, so the lookup
                    // is tried again every tick.
                    if (info == null) {
                        return;
                    }
                    for (int n = 0; n < info._passiveResultsList.Count; n++) {
                        PassiveResults pas_info = info._passiveResultsList[n];
                        if (pas_info._rid == m_AddAttributeFunction_rid) {
                            // Every result in the passive whose id matches the stored result id
                            // applies its attached skill entry.
                            StartCoroutine(UsePSkill(pas_info._uidExtData,0f));
                        }
                    }
                    m_AddAttributeFunction_curCd = m_AddAttributeFunction_cd;
                }
            }
        }

        /// <summary>
        /// Applies a passive's skill entry centred on this unit after the delay, counted in fixed
        /// ticks, using the shared scratch target collections.
        /// </summary>
        IEnumerator UsePSkill(BattleSkillInfo battleSkillInfo, float delay) {
            //----------------------------------------------------
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++) {
                yield return Yielders.FixedUpdate;
            }
            if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null) {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(this, transform.position, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop);
            }
        }
        #endregion
    }
}
