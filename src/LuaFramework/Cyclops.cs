/*
 * Runs a battle unit's common attack, its active skills and a timed passive effect, stepping them
 * forward from FixedUpdate while the battle is running and not paused. PlayAttack queues one
 * pooled Hiter per sub-skill of the common skill. Attack_IE_Update plays the attack animation for
 * the head of that queue, then fires a bullet or casts the addition skill once its delay is used
 * up. UseSkill_Unit checks the cast and its cooldown, then starts one UseSkill__Base_IE coroutine
 * per sub-skill, which applies damage logic, plays effects or launches projectiles after
 * fixed-step delays; BreakInSkill stops the coroutines it tracks. init must run before any of
 * this, since it sets m_battleManager, builds the skill trees and finds the passive ids used by
 * UpdatePSkillCD.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

namespace LuaFramework
{

    public partial class Cyclops : CUnit
    {
        /// <summary>
        /// Passes only the id to CUnit; every field of this class is set up in Awake and reset
        /// again in init.
        /// </summary>
        public Cyclops(uint id) : base(id)
        {

        }

        /// <summary>
        /// The collections are created only here; ReSetData and Start just clear them, so both
        /// depend on Awake having run first.
        /// </summary>
        public override void Awake()
        {
            base.Awake();


            // m_hiterList is the queue of pending common-attack hits, filled by PlayAttack and
            // drained one head entry at a time by Attack_IE_Update.
            m_hiterList = new List<Hiter>();
            m_hiterList_Remove = new List<Hiter>();
            _dictObj = new Dictionary<uint, CUnit>();
            _dictTroop = new Dictionary<uint, CTroop>();
            m_skillHiteList = new List<Coroutine>();

            this.iActionSkilling = false;//技能期间
            this._skillTime = 0.0f;

            this.m_countDowm_Atk = 0.0f;
            this.m_iAttack = false;

            // Both shooting paths pass m_bulletAngle and m_bulletSpeed to CreateOneBullet; Start
            // and ReSetData set the angle to 2.0, so the 0.0 set here lasts only until one of them
            // runs.
            this.m_bulletSpeed = 40.0f;
            this.m_bulletAngle = 0.0f;

            // m_AddAttributeFunction holds the passive id found by JudgeStructDownFunction (0 when
            // none), and _rid holds the matching result id; _cd is the period and _curCd the
            // running countdown that UpdatePSkillCD reads.
            this.m_AddAttributeFunction = 0;     //提升属性
            this.m_AddAttributeFunction_rid = 0;       //提升属性
            this.m_AddAttributeFunction_cd = 0.0f;        //提升属性
            this.m_AddAttributeFunction_curCd = 0.0f;         //提升属性

            this.m_CleanAttributeFunction = 0;       //清除属性
            this.m_CleanAttributeFunction_rid = 0;        //清除属性
        }

        /// <summary>
        /// Called from init right after base.init, so a reused unit starts a battle with empty
        /// queues, no tracked coroutines, idle attack and skill timers and no passive function
        /// selected.
        /// </summary>
        private void ReSetData()
        {
            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            _dictObj.Clear();
            _dictTroop.Clear();
            m_skillHiteList.Clear();

            this.iActionSkilling = false;//技能期间
            this._skillTime = 0.0f;

            this.m_countDowm_Atk = 0.0f;
            this.m_iAttack = false;

            this.m_bulletSpeed = 40.0f;
            this.m_bulletAngle = 2.0f;

            this.m_AddAttributeFunction = 0;     //提升属性
            this.m_AddAttributeFunction_rid = 0;       //提升属性
            this.m_AddAttributeFunction_cd = 0.0f;        //提升属性
            this.m_AddAttributeFunction_curCd = 0.0f;         //提升属性

            this.m_CleanAttributeFunction = 0;       //清除属性
            this.m_CleanAttributeFunction_rid = 0;        //清除属性
        }

        /// <summary>
        /// The empty override replaces CUnit's OnDestroy, so the base version is not run for this
        /// unit.
        /// </summary>
        public override void OnDestroy()
        {
        }

        /// <summary>
        /// Resets the attack and skill timers and the hit and coroutine lists, but leaves the
        /// target dictionaries and the passive function fields as init set them.
        /// </summary>
        public override void Start()
        {
            base.Start();

            this.m_countDowm_Atk = 0.0f;
            this.m_bulletSpeed = 40.0f;
            this.m_bulletAngle = 2.0f;
            this.m_iAttack = false;

            this.iActionSkilling = false;
            this._skillTime = 0.0f;

            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            m_skillHiteList.Clear();
        }

        /// <summary>
        /// Does nothing while paused or unless ReadyFight_Bool and StartFight_Bool are both true
        /// and OverFight is false; the same gate guards FixedUpdate.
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

            // base.UpdateFightInfo calls CUnit's version directly, so the empty UpdateFightInfo
            // override in this class does not block it.
            base.UpdateFightInfoExt();
            base.UpdateFightInfo();

            base.UpdateExt();
        }

        /// <summary>
        /// Applies every sub-skill of the common skill to nUnit at once. Single and MultipleSingle
        /// scopes go straight to HarmFunction for that one unit; any other scope goes through
        /// Skill_Logic_IE, which fills the shared target dictionaries.
        /// </summary>
        private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
        {
            //common action
            if (!GetInitiativenessManager().IsInitiativenessExist())
            {
                return;
            }
            // Returns early when the unit has no initiative data, because the common skill is read
            // from that manager.
            List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            //common skill
            for (int i = 0; i < battleSkillInfoVec.Count; i++)
            {
                if (battleSkillInfoVec[i]._scope == (int)(ScopeType.Single) || battleSkillInfoVec[i]._scope == (int)(ScopeType.MultipleSingle))
                {
                    //单目标
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, battleSkillInfoVec[i], true, targetPosition, 0, null, null, null, null);
                }
                else
                {
                    //多目标
                    _dictObj.Clear();
                    // The two dictionaries are fields shared by every Skill_Logic_IE call in this
                    // class and are passed by ref, so they are emptied before each area sub-skill
                    // to drop targets gathered by an earlier call.
                    _dictTroop.Clear();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, battleSkillInfoVec[i], this, ref _dictObj, ref _dictTroop, 0, null);
                }
            }
        }

        /// <summary>
        /// Runs once per FixedUpdate. Every queued hit has its delay reduced by deltaTime and
        /// clamped at 0, but only entry [0] is acted on, so at most one hit resolves per tick. The
        /// head goes through two steps: the first tick marks it started and plays the animation,
        /// and a later tick, once its delay is 0, fires it and drops it. Example: delay 0.3 s at
        /// 0.02 s per tick plays the animation on tick 1 and fires on tick 15.
        /// </summary>
        private void Attack_IE_Update()
        {
            if (m_hiterList == null || m_hiterList.Count <= 0)
            {
                return;
            }
            // A dead caster leaves the queue untouched; delays stop counting down until the unit
            // is alive again.
            if (UnitIsDead())
            {
                return;
            }
            for (int i = 0; i < m_hiterList.Count; i++)
            {
                Hiter hiterInfo = m_hiterList[i];
                hiterInfo._delayTime = hiterInfo._delayTime - Time.deltaTime;
                hiterInfo._delayTime = (hiterInfo._delayTime <= 0.0f) ? 0.0f : hiterInfo._delayTime;
            }
            // The head entry decides what happens this tick; later entries only lose time until
            // they reach the front.
            Hiter hiterInfoZero = m_hiterList[0];
            if (hiterInfoZero._delayTime <= 0.0f)
            {
                if (hiterInfoZero.iAction)
                {

                    // An entry flagged by BreakInCommonAttack is dropped without firing, and the
                    // attack timer is stopped so Common_Attack_Callback does not raise its end
                    // callback.
                    if (!hiterInfoZero._iBreakin)
                    {
                        // A negative _additionID means a plain shot built from the entry's own
                        // sub-skill; 0 or more is an index into the addition skill's sub-skills,
                        // cast through UseSkill_Unit.
                        if (hiterInfoZero._additionID < 0)
                        {
                            Shoot_IE_Update_IE(hiterInfoZero._hiter, hiterInfoZero._additionID, 0.0f, hiterInfoZero._battleSkillInfo);
                        }
                        else
                        {
                            // If this common sid is not a key of the skills map, UseSkill_Unit
                            // reads all its data from GetCommonSkill_Addition and _additionID
                            // selects which sub-skill fires.
                            int commonID = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                            UseSkill_Unit(commonID, hiterInfoZero._hiter, hiterInfoZero._additionID, true);
                        }
                    }
                    else
                    {
                        m_iAttack = false;
                        m_countDowm_Atk = 0.0f;
                    }
                    //绘画结束，返回池中
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref hiterInfoZero);
                    m_hiterList.Remove(hiterInfoZero);
                }
                //do action
                else
                {
                    // Reached when the delay was already 0 on the first tick, such as entries
                    // queued with nSelect ≥ 0, which PlayAttack gives zero delay; they start now
                    // and resolve on the next tick.
                    hiterInfoZero.iAction = true;

                    //直接攻击，不是发射子弹
                    if (hiterInfoZero._additionID < 0 && !hiterInfoZero._iBreakin)
                    {
                        // Only plain shots that were not broken in play the attack animation;
                        // addition entries get their animation from UseSkill_Unit instead.
                        PlayAttackRandom(hiterInfoZero._hiter, true, hiterInfoZero._additionID, "Attack", "Attack");
                    }
                }
            }
            else if (!hiterInfoZero.iAction)
            {
                // The delay is still running and the entry has not started, so the animation
                // begins on the first tick and the hit lands when the delay runs out.
                hiterInfoZero.iAction = true;

                //直接攻击，不是发射子弹
                if (hiterInfoZero._additionID < 0 && !hiterInfoZero._iBreakin)
                {
                    PlayAttackRandom(hiterInfoZero._hiter, true, hiterInfoZero._additionID, "Attack", "Attack");
                }
            }
        }

        /// <summary>
        /// Picks between two animation names: action_1 plays when the roll is 0 or the leader value
        /// is 0, otherwise action_2 plays. Both callers in this class pass "Attack" for both names.
        /// </summary>
        public void PlayAttackRandom(CUnit unit, bool iCase, int nSelect, string action_1, string action_2)
        {
            int index = Util.Random(0, 2);
            if (index == 0 || GetAttributeManager().GetLeader() == 0)
            {
                base.PlayAttack(unit, iCase, nSelect, action_1);
            }
            else
            {
                base.PlayAttack(unit, iCase, nSelect, action_2);
            }
        }


        /// <summary>
        /// Empty override, so TakeBackHand does nothing for this unit and the base version is not
        /// run.
        /// </summary>
        public override void TakeBackHand()
        {
        }

        /// <summary>
        /// Times the common attack that PlayAttack started by setting m_iAttack. Seconds are summed
        /// and compared against a cooldown given in milliseconds: with a 1200 ms cooldown at 0.02 s
        /// per tick, the callback runs after 60 ticks and the flag and timer reset.
        /// </summary>
        public void Common_Attack_Callback()
        {
            if (m_iAttack)
            {
                m_countDowm_Atk += Time.deltaTime;
                int atkCD = GetInitiativenessManager().GetCommonAtkCD();
                if (m_countDowm_Atk * 1000 >= atkCD)
                {
                    m_iAttack = false;
                    m_countDowm_Atk = 0.0f;
                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, this.gameObject);
                }
            }

        }

        /// <summary>
        /// Only acts when not paused and when the interruption is compelled; a non-compelled call
        /// is ignored.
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

            //还原站立动作
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                // The idle stance comes back even when no hits are queued, as long as the unit
                // lives and the battle is not over.
                GetStatusManager().PlayFightIdle(true);
            }
            if (m_hiterList == null || m_hiterList.Count <= 0)
            {
                return;
            }
            // Only the first queued entry whose _hiterID equals the manager's current hiter id is
            // flagged; it stays in the queue and is discarded when it reaches the head.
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
        /// Ignored while paused or when not compelled. Otherwise it cancels the current skill: its
        /// tracked coroutines stop, the idle stance returns, and the skill flag, skill time and
        /// current skill id are reset.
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

            // Only coroutines that UseSkill_Unit stored in m_skillHiteList are stopped; coroutines
            // started by UseSkill_Unit_Morale and those started inside UseSkill__Base_IE are not
            // in this list and keep running.
            if (m_skillHiteList != null && m_skillHiteList.Count > 0)
            {
                for (int i = 0; i < m_skillHiteList.Count; i++)
                {
                    Coroutine cor = m_skillHiteList[i];
                    StopCoroutine(cor);
                }
                m_skillHiteList.Clear();
            }

            //还原站立动作
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }
            // Clearing iActionSkilling lets PlayAttack and UseSkill_Unit accept new actions right
            // away.
            this.iActionSkilling = false;
            _skillTime = 0.0f;
            GetInitiativenessManager().SetSkillIDCur(0);
        }

        private void UpdateSkillCD()
        {
            GetInitiativenessManager().UpdateSkillCD();
        }

        /// <summary>
        /// Each step of this battle tick runs in a fixed order after base.FixedUpdate: skill time,
        /// attack time, the hit queue, the common-attack timer, skill cooldowns and the passive
        /// function timer. Paused frames and frames outside a running fight skip all of them.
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

            // _skillTime snaps to 0 only once it is at or below 1e-6, so it can dip below zero for
            // one tick: 0.01 minus a 0.02 step gives -0.01, which becomes 0 on the next tick.
            _skillTime = (_skillTime <= 0.000001f) ? 0.0f : _skillTime - Time.deltaTime;

            GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);


            // Hits must be processed before Common_Attack_Callback, because a broken-in hit resets
            // m_iAttack and that stops the callback in the same tick.
            Attack_IE_Update();

            Common_Attack_Callback();

            UpdateSkillCD();

            UpdatePSkillCD();
        }



        /// <summary>
        /// Prepares the unit for a battle. The passive tree is built before the common and active
        /// skill trees, all with the leader value, and the passive lookups at the end need that
        /// tree in place.
        /// </summary>
        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
        {
            base.init(tid, id, name, mid, script, gameMgr, info);
            ReSetData();
            // m_battleManager is assigned after base.init and ReSetData, so nothing in those calls
            // can use this class's battle manager reference.
            m_battleManager = gameMgr;

            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());

            GetInitiativenessManager().ReplenishEnergy(30005100, -1, 0.0f);

            // Loads battle skill resources for ids 50020000 to 50020039, the same base that
            // UseSkill_Unit_Morale builds its ids on; uninit releases the same range by passing
            // false.
            for (int i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }

            //赋值AI列表
            AI = HeroAIFactory.Inst.CreateAI(this, script);
            //添加增加属性方法的对象
            m_AddAttributeFunction = this.JudgeStructDownFunction(ref m_AddAttributeFunction_rid, PassiveResultsType.Result_Time_ADD_Attribute);
            // Both lookups keep the last matching passive result. Only JudgeStructDownFunction
            // also loads the cooldown fields that UpdatePSkillCD counts down.
            m_CleanAttributeFunction = this.CleanAttributeFunction(ref m_CleanAttributeFunction_rid, PassiveResultsType.Restul_ADD_CleanAttribute);
        }

        /// <summary>
        /// Undoes init. The common, active and passive trees are released with the same leader
        /// value used to build them, and the skill resource range is released with false.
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

        /// <summary>
        /// SetPause and MoveAgent only forward to CUnit; any pause-specific work for this unit
        /// lives in the gates on the other overrides.
        /// </summary>
        public override void SetPause(bool iPause)
        {
            base.SetPause(iPause);
        }

        /// <summary>
        /// The base result is discarded, so this unit always reports that it showed victory.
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
        /// Animation event handler for a camera shake. intParameter is the skill id, and a value of
        /// 0 or less ignores the event. If neither parameter names a known skill, the values come
        /// from the common addition skill and sid keeps the int value.
        /// </summary>
        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            int sid = nAnimationEvent.intParameter;
            if (sid <= 0)
            {
                return;
            }
            string str = nAnimationEvent.stringParameter;
            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
            {
                iexist = true;
            }
            // If the int parameter is not a known skill, the string parameter is tried as a skill
            // id; a string that is not a number is ignored.
            int strId;
            if (!iexist && int.TryParse(str, out strId) && GetInitiativenessManager().GetSkillsMap().ContainsKey(strId))
            {
                iexist = true;
                sid = strId;
            }
            // The shake values are read with sid, which holds the string id when only that matched.
            float shake = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._shake : GetInitiativenessManager().GetSkillsMapContainsKey(sid)._shake;
            float delay_shakeTime = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : GetInitiativenessManager().GetSkillsMapContainsKey(sid)._delay_shakeTime;

            // The shake fires only when its strength is at least 1 and the leader value is at
            // least 1: strength 2 with leader 1 shakes, while leader 0 never does.
            if (shake >= 1 && GetAttributeManager().GetLeader() >= 1)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(shake, this, sid);
            }
        }

        /// <summary>
        /// Animation event handler that shows a skill name for floatParameter seconds. An unknown
        /// or non-positive id is handled like OnShakeCallBack, but there is no string fallback
        /// here: an unknown id shows the common addition skill.
        /// </summary>
        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            int sid = nAnimationEvent.intParameter;
            if (sid <= 0)
            {
                return;
            }
            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
            {
                iexist = true;
            }

            string str = nAnimationEvent.stringParameter;
            float time = nAnimationEvent.floatParameter;
            SetSkillName(
                (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition() : GetInitiativenessManager().GetSkillsMap()[sid], time);
        }

        /// <summary>
        /// Starts a common attack on unit. It refuses (returns false) while paused, dead,
        /// unmovable, playing a skill, or when iCase is false.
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

            // The attack time and current skill id are reset even when unit is null; in that case
            // the method still returns true but queues nothing.
            GetInitiativenessManager().SetAtkCurTime(0.0f);
            GetInitiativenessManager().SetSkillIDCur(0);

            if (unit != null)
            {
                this.m_countDowm_Atk = 0.0f;
                this.m_iAttack = true;

                // The logic delay shrinks with action speed: 0.6 s at speed 1.5 becomes 0.4 s.
                float actionSpeed = GetAttributeManager().GetActionSpeed();
                float delay_logic = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                delay_logic = delay_logic / actionSpeed;

                // One Hiter per sub-skill of the common skill, each keeping its own
                // BattleSkillInfo, so a two-part attack queues two entries that resolve on
                // consecutive ticks at the earliest.
                List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                for (int i = 0; i < battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo battleSkillInfo = battleSkillInfoVec[i];
                    Hiter hiterInfo = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                    hiterInfo._hiter = unit;
                    hiterInfo._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                    hiterInfo._additionID = nSelect;
                    hiterInfo.iAction = false;
                    // Only plain shots (nSelect below 0) wait for the logic delay; addition
                    // entries are queued with no delay and let UseSkill_Unit apply its own timing.
                    hiterInfo._delayTime = (nSelect < 0.0f) ? delay_logic : 0.0f;
                    hiterInfo._battleSkillInfo = battleSkillInfo;
                    m_hiterList.Add(hiterInfo);
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the manager's own map, so callers see and change the live skill data.
        /// </summary>
        public override Dictionary<int, BattleSequenceSkillInfo> Skill_Unit_List()
        {
            return GetInitiativenessManager().GetSkillsMap();
        }

        /// <summary>
        /// The base result is ignored; the configured _cd is returned, or 0 when the map is null,
        /// empty or lacks sid.
        /// </summary>
        public override int Get_Unit_CD_Time(int sid)
        {
            base.Get_Unit_CD_Time(sid);
            if (GetInitiativenessManager().GetSkillsMap() == null || GetInitiativenessManager().GetSkillsMap().Count <= 0)
            {
                return 0;
            }
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
            {
                return GetInitiativenessManager().GetSkillsMap()[sid]._cd;
            }
            return 0;
        }

        /// <summary>
        /// The base call's result is discarded and the initiative manager's current value is
        /// returned.
        /// </summary>
        public override int Get_Unit_CD_Time_Cur(int sid)
        {
            base.Get_Unit_CD_Time_Cur(sid);
            return GetInitiativenessManager().Get_Unit_CD_Time_Cur(sid);
        }

        //Monster skill

        public override bool UseSkill_Unit_Morale(CUnit nUnit, int value, int nCount)
        {
            // Builds a skill id on the 50020000 base: value 3 gives 50020003, value -3 with nCount
            // 5 gives 50020008, and value 0 gives 50020000. The skill always targets this unit and
            // the call always returns true.
            if (value > 0)
            {
                this.UseSkill_Unit_Morale(50020000 + value, this);
            }
            else if (value < 0)
            {
                this.UseSkill_Unit_Morale(50020000 + nCount + System.Math.Abs(value), this);
            }
            else
            {
                this.UseSkill_Unit_Morale(50020000, this);
            }
            return true;
        }

        /// <summary>
        /// Looks the id up in the global BattleSkillsManager table, not in this unit's own skills
        /// map, and checks no pause, death or cooldown. It returns false only for an unknown id,
        /// and only Initiative-type skills do anything.
        /// </summary>
        public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit)
        {
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
            {
                return false;
            }

            SkillsType utype = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
            int cd = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int cdtype = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
            float intervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
            List<BattleSkillInfo> battleSkillInfoVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
            float delay_logic = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
            List<float> intervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;

            // The target position is captured once here; all delayed sub-skills aim at this spot
            // even if nUnit moves.
            Vector3 targetPosition = nUnit.gameObject.transform.position;
            if (utype == SkillsType.Initiative)
            {
                for (int i = 0; i < battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo battleSkillInfo = battleSkillInfoVec[i];

                    // Per-entry times are used when the list has at least one value per sub-skill;
                    // otherwise sub-skills are spaced evenly. Example: interval 0.2 and delay 0.1
                    // give 0.1, 0.3 and 0.5 s. Effects play only for indices up to sEffectTime, so
                    // sEffectTime 1 plays them for indices 0 and 1.
                    if (intervalTimeList != null && intervalTimeList.Count > 0 && battleSkillInfoVec.Count <= intervalTimeList.Count)
                    {
                        this.StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, targetPosition, intervalTimeList[i] + delay_logic, i, (i <= sEffectTime) ? true : false));
                    }
                    else
                    {
                        this.StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, targetPosition, i * intervalTime + delay_logic, i, (i <= sEffectTime) ? true : false));
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Main cast path. It returns false only for the early rejections (paused, disabled skill,
        /// frozen or busy without ForceConjure, dead); a cast blocked by cooldown still returns
        /// true with nothing done.
        /// </summary>
        public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null)
        {
            if (GetAttributeManager().GetPause())
            {
                return false;
            }
            // A sid missing from the skills map is treated as the common addition skill, and every
            // value below is then read from GetCommonSkill_Addition.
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
            //单位是否结冻
            if (Unmovable() && !GetInitiativenessManager().ForceConjure(_sid))
            {
                // ForceConjure lets a skill bypass both the frozen check and the already-playing
                // check; the death check below has no such bypass.
                return false;
            }

            //self is playing skill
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

            // Each value is read from the same source picked by iexist, so mixed data from the map
            // and the addition skill never occurs within one cast.
            SkillsType utype = (SkillsType)((!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._utype : GetInitiativenessManager().GetSkillsMap()[_sid]._utype);
            int cd = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager().GetSkillsMap()[_sid]._cd;
            int cdtype = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
            // A cdtype of CdType.SkillID turns into the skill's own id as the cooldown key, so
            // _sid 7 looks up key 7. Any other value is used as given, and 0 means no cooldown
            // check.
            cdtype = (cdtype != (int)CdType.SkillID) ? cdtype : _sid;

            string actionName = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;
            float intervalTime = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            List<BattleSkillInfo> battleSkillInfoVec = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;

            float delay_logic = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
            float actionTime_1 = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
            float actionTime_2 = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
            float actionTime_3 = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
            int sEffectTime = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;
            string immuneBufInfo = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            int immuneBufInfoAction = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;

            List<float> intervalTimeList = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
            // A nonzero key missing from the cooldown map blocks the cast completely; a present
            // key must have curTime at or below 0.
            if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(cdtype) || cdtype == 0)
            {
                bool iexitCD = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(cdtype);
                CDStruct cds = null;
                if (iexitCD)
                {
                    cds = GetInitiativenessManager().GetSkillsCDMap()[cdtype];
                }
                if ((cds != null && cds.curTime <= 0) || cdtype == 0)
                {
                    // A cast forced over a skill still playing stops that skill's coroutines
                    // first; a finished skill's coroutines are only dropped from the list.
                    if (iActionSkilling)
                    {
                        for (int c = 0; c < m_skillHiteList.Count; c++)
                        {
                            StopCoroutine(m_skillHiteList[c]);
                        }
                    }
                    // The list is cleared on every accepted cast, so only coroutines from the
                    // newest cast can be stopped by BreakInSkill.
                    m_skillHiteList.Clear();
                    //普通攻击
                    if (utype == SkillsType.Initiative_Addition)
                    {
                        // Only addition-type (common attack) skills scale their timings by action
                        // speed: speed 2 turns a 0.4 s interval into 0.2 s.
                        float actionSpeed = GetAttributeManager().GetActionSpeed();
                        intervalTime = intervalTime / actionSpeed;
                        actionTime_1 = actionTime_1 / GetAttributeManager().GetActionSpeed();
                        actionTime_2 = actionTime_2 / GetAttributeManager().GetActionSpeed();
                        actionTime_3 = actionTime_3 / GetAttributeManager().GetActionSpeed();
                        delay_logic = delay_logic / actionSpeed;
                    }

                    // The literal string "null" counts as no immune buff. The buff is applied at
                    // once when its action is Now or there is no first action phase; otherwise a
                    // tracked coroutine applies it after actionTime_1, so a break-in can cancel
                    // it.
                    if (immuneBufInfo != null && !immuneBufInfo.Equals("null"))
                    {
                        if (immuneBufInfoAction == (int)ImmuneBufInfoAction.Now || actionTime_1 <= 0)
                        {
                            SetImmuneBuf(immuneBufInfo, true, actionTime_2, _sid, 0, 0.0f);
                        }
                        else
                        {
                            Coroutine cor = this.StartCoroutine(SetImmuneBuf(immuneBufInfo, true, actionTime_1, _sid, actionTime_2));
                            m_skillHiteList.Add(cor);
                        }
                    }

                    // Set before the animation starts; it is cleared by
                    // UseSkill_Unit_Callback_Action, BreakInSkill, a caster death in
                    // UseSkill__Base_IE, or right below when there is nothing to animate.
                    iActionSkilling = true;

                    if (iAction)
                    {
                        // With iAction false no skill id is recorded, no animation plays and the
                        // skill flag clears at once, but the sub-skills below still fire.
                        GetInitiativenessManager().SetSkillIDCur(_sid);

                        if (actionName != null && !actionName.Equals("null"))
                        {
                            //物理攻击使用攻击间隔时间
                            if (utype == SkillsType.Initiative_Addition)
                            {
                                // For the common attack the animation length becomes the attack
                                // cooldown: 800 ms gives 0.8 s.
                                actionTime_1 = GetInitiativenessManager().GetCommonAtkCD() * 1.0f / 1000;
                            }
                            GetStatusManager().ChangeAnimation(actionName, actionTime_1);
                            // Only these three types schedule the end-of-action callback after
                            // actionTime_1 + actionTime_2; other types keep iActionSkilling until
                            // something else clears it.
                            if (utype == SkillsType.Initiative ||
                                utype == SkillsType.Summon_Skill ||
                                utype == SkillsType.forcibly)
                            {
                                Coroutine cor = this.StartCoroutine(UseSkill_Unit_Callback_Action(actionName, actionTime_1 + actionTime_2, _sid));
                                m_skillHiteList.Add(cor);
                            }
                        }
                        else if (((!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType) == 0)
                        {
                            // With no animation name, a move type of 0 ends the skill state at
                            // once; a nonzero move type leaves it set.
                            iActionSkilling = false;
                        }
                    }
                    else
                    {
                        iActionSkilling = false;
                    }

                    // nUnit is dereferenced here, so callers must pass a live unit.
                    Vector3 targetPosition = nUnit.gameObject.transform.position;
                    if (utype == SkillsType.Initiative_Addition)
                    {
                        // The addition skill fires just the sub-skill chosen by nSelect, after
                        // delay_logic only; an index outside the list fires nothing, but the
                        // condition calls and cooldown update below still run.
                        if (nSelect < battleSkillInfoVec.Count && nSelect >= 0)
                        {
                            BattleSkillInfo battleSkillInfo = battleSkillInfoVec[nSelect];
                            Coroutine cor = this.StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, targetPosition, 0.0f * intervalTime + delay_logic, nSelect, true));
                            m_skillHiteList.Add(cor);
                        }
                    }
                    else
                    {
                        // _skillTime is raised to at least the whole sequence length and never
                        // lowered here: 3 sub-skills at 0.5 s give 1.5 s.
                        float delay_totel = battleSkillInfoVec.Count * intervalTime;
                        _skillTime = (_skillTime <= delay_totel) ? delay_totel : _skillTime;
                        for (int i = 0; i < battleSkillInfoVec.Count; i++)
                        {
                            BattleSkillInfo battleSkillInfo = battleSkillInfoVec[i];
                            if (intervalTimeList != null && intervalTimeList.Count > 0 && battleSkillInfoVec.Count <= intervalTimeList.Count)
                            {
                                Coroutine cor = this.StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, targetPosition, intervalTimeList[i] + delay_logic, i, (i <= sEffectTime) ? true : false));
                                m_skillHiteList.Add(cor);
                            }
                            else
                            {
                                Coroutine cor = this.StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, targetPosition, i * intervalTime + delay_logic, i, (i <= sEffectTime) ? true : false));
                                m_skillHiteList.Add(cor);
                            }
                        }
                    }

                    Dictionary<int, BattleSequenceSkillInfo> battleSequenceSkillInfoDic = GetInitiativenessManager().GetSkillsMap();
                    // The common-attack flag and timer are passed by ref, so this skill logic call
                    // can start or stop the common-attack timing.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(iexist, ref battleSequenceSkillInfoDic,
                            _sid,  ref m_iAttack,ref m_countDowm_Atk, this);
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(iexist, ref battleSequenceSkillInfoDic,
                            _sid,  this);
                    // The raw _sid is passed here rather than the resolved cdtype key.
                    GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0.0f, 0.0f);
                }
            }
            return true;
        }

        /// <summary>
        /// Each projectile callback returns at most the oldest entry of m_hiterList_Remove to the
        /// pool; the result is always true.
        /// </summary>
        public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, UnityEngine.Vector3 targetPos)
        {
            if (m_hiterList_Remove != null && m_hiterList_Remove.Count > 0)
            {
                Hiter hiterInfo = m_hiterList_Remove[0];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref hiterInfo);
                m_hiterList_Remove.Remove(hiterInfo);
            }

            return true;
        }

        /// <summary>
        /// Ends a common attack by restoring the idle stance, using the skip flag, when the unit
        /// lives and the battle is not over; id and target are not used.
        /// </summary>
        public override bool Common_Atk_Callback(int id, GameObject target)
        {
            //还原站立动作
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(GetAttributeManager().GetSkip());
            }


            return true;
        }

        /// <summary>
        /// The base result is ignored and every passive result is marked enabled, so the _enable
        /// check in Mark_Unit_Skill_Passiveness_Flag always passes.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
        {
            base.Update_Unit_Skill_Passiveness_Status(ref results);
            bool enable = false;
            enable = true;
            results._enable = enable;
            return enable;
        }
        /// <summary>
        /// Adds or removes a passive flag keyed by key. Adding needs the key to be absent and
        /// removing needs it present, so a repeated add or remove returns false. The dictionary
        /// changes first, then the skill data, the passiveness state and the manager's own mark, in
        /// that order.
        /// </summary>
        public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, ulong key, PassiveResults result, bool operation, bool isShowEffect)
        {
            if (!GetPassivenessManager().IsPassivenessFlagExist())
            {
                return false;
            }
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
                // The return value is whatever Dictionary.Remove reports, which is true here since
                // the key was just found.
                bool flag = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, false);
                GetPassivenessManager().SetPassiveness(key, result, false);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false, isShowEffect);
                return flag;
            }
            return false;
        }
        /// <summary>
        /// Runs when a skill projectile arrives: damage logic at the hit point, one pending Hiter
        /// returned to the pool, then the effect.
        /// </summary>
        public override bool UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo, CUnit m_target, Vector3 m_targetPos, int nIndex)
        {
            base.UseSkill_Projectile_Callback(battleSkillInfo, m_target, m_targetPos, nIndex);

            string modeName = battleSkillInfo._modeName;
            STarget _target = (STarget)battleSkillInfo._sTarget;
            if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                // The shared target dictionaries are not cleared before this call, unlike in
                // AttackCallBack_IE.
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(m_target, m_targetPos, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex, null);
            }

            Hiter hiterInfo;
            if (m_hiterList_Remove != null && m_hiterList_Remove.Count > 0)
            {
                hiterInfo = m_hiterList_Remove[0];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref hiterInfo);
                m_hiterList_Remove.Remove(hiterInfo);
            }


            //特效
            bool nSkip = GetAttributeManager().GetSkip();
            // No effect plays when the mode name is null or "null" or when skip is on; the effect
            // is placed without delay.
            if (modeName == null || modeName.Equals("null") || nSkip)
            {
                return true;
            }
            PlaySkill_TakeHand_Course(m_target, m_targetPos, _target, modeName, battleSkillInfo, 0.0f);
            return true;
        }

        public override void PlayHit()
        {
            base.PlayHit();
        }

        /// <summary>
        /// StopAction and UnitDead do nothing while paused; otherwise they defer to CUnit.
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
        /// Empty, so virtual calls to UpdateFightInfo on this unit do nothing; UpdateExt reaches
        /// CUnit's version through base.
        /// </summary>
        public override void UpdateFightInfo()
        {
        }

        /// <summary>
        /// Visits every countdown passive result, grouped by result type, and passes each to
        /// Update_Unit_SkillPassivenessDetail. It returns false only when no countdown data exists.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness()
        {
            if (!GetPassivenessManager().IsPassivitySkillCountDownExist())
            {
                return false;
            }

            Dictionary<PassiveResultsType, Dictionary<ulong, PassiveResults>>.Enumerator e = GetPassivenessManager().GetPassivitySkillCountDownDic().GetEnumerator();
            while (e.MoveNext())
            {
                Dictionary<ulong, PassiveResults> pDic = e.Current.Value;
                Dictionary<ulong, PassiveResults>.Enumerator ee = pDic.GetEnumerator();
                while (ee.MoveNext())
                {
                    PassiveResults pResult = ee.Current.Value;
                    Update_Unit_Skill_PassivenessDetail(pResult);
                }
            }
            return true;
        }

        /// <summary>
        /// Accepts each result without changing it.
        /// </summary>
        public bool Update_Unit_Skill_PassivenessDetail(PassiveResults info)
        {
            return true;
        }

        public override bool UnitIsDead()
        {
            bool isDead = base.UnitIsDead();
            return isDead;
        }

        /// <summary>
        /// The parameter named _dictObj hides the field of the same name, so units within radius on
        /// the x/z plane go into the caller's dictionary, not the shared one.
        /// </summary>
        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(base.transform.position.x, base.transform.position.z, radius, ref _dictObj);
        }

        /// <summary>
        /// Scans every result of every passive skill for the given type; the last match in
        /// enumeration order wins. It returns that passive's _psid and writes its _rid through the
        /// ref. It also loads the add-attribute cooldown from _pskillCD whatever type is passed.
        /// With no passives or no match it returns 0 and leaves function_rid as it was.
        /// </summary>
        public int JudgeStructDownFunction(ref int function_rid, PassiveResultsType nPassiveResultsType)
        {
            int functionRid = 0;
            if (!GetPassivenessManager().IsPassivityExist())
            {
                return 0;
            }
            foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> pass in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas pInfo = pass.Value;
                if (pInfo._passiveResultsList != null && pInfo._passiveResultsList.Count > 0)
                {
                    for (int i = 0; i < pInfo._passiveResultsList.Count; i++)
                    {
                        PassiveResults pResults = pInfo._passiveResultsList[i];
                        if (pResults._prType == (int)nPassiveResultsType)
                        {
                            functionRid = pInfo._psid;
                            function_rid = pResults._rid;
                            m_AddAttributeFunction_cd = pResults._pskillCD;
                            m_AddAttributeFunction_curCd = m_AddAttributeFunction_cd;
                        }
                    }
                }
            }
            return functionRid;
        }

        /// <summary>
        /// Same scan as JudgeStructDownFunction without touching the cooldown fields; the last
        /// match supplies _psid and _rid, and 0 means none.
        /// </summary>
        public int CleanAttributeFunction(ref int function_rid, PassiveResultsType nPassiveResultsType)
        {
            int functionRid = 0;
            if (!GetPassivenessManager().IsPassivityExist())
            {
                return 0;
            }
            foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> pass in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas pInfo = pass.Value;
                if (pInfo._passiveResultsList != null && pInfo._passiveResultsList.Count > 0)
                {
                    for (int i = 0; i < pInfo._passiveResultsList.Count; i++)
                    {
                        PassiveResults pResults = pInfo._passiveResultsList[i];
                        if (pResults._prType == (int)nPassiveResultsType)
                        {
                            functionRid = pInfo._psid;
                            function_rid = pResults._rid;
                        }
                    }
                }
            }
            return functionRid;
        }

        /// <summary>
        /// Ends a skill's action after delay seconds, counted in FixedUpdate steps.
        /// </summary>
        private IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay, int sid)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
            {
                iexist = true;
            }
            // A set _breakIn_logic flag means the action was interrupted. The flag is used up here
            // by setting it back to false, and the skill state is left for the interrupting logic
            // to handle.
            bool breakIn_logic = (!iexist) ? GetInitiativenessManager().GetCommonSkill_Addition()._breakIn_logic : GetInitiativenessManager().GetSkillsMap()[sid]._breakIn_logic;
            // Normal end: the idle stance returns only if the unit is alive, still skilling and
            // the battle is running, but the skill flag is cleared in every case.
            if (breakIn_logic == false)
            {
                if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
                {
                    GetStatusManager().PlayFightIdle(true);
                }
                iActionSkilling = false;
            }
            else
            {
                if (iexist)
                {
                    GetInitiativenessManager().GetSkillsMap()[sid]._breakIn_logic = false;
                }
                else
                {
                    GetInitiativenessManager().GetCommonSkill_Addition()._breakIn_logic = false;
                }
                GetStatusManager().SetAniBrekIn(false);
                Debug.Log("UseSkill_Unit_Callback_Action is  breakin:" + sid);
            }
        }

        /// <summary>
        /// Fires one sub-skill after its delay, counted in FixedUpdate steps.
        /// </summary>
        private IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay, int nIndex, bool iPlayEffect)
        {

            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            // A disabled sub-skill skips this firing; _enable is false here, so the flip sets it
            // true and the next firing goes ahead.
            bool enable = battleSkillInfo._enable;
            if (enable)
            {
                string modeName = battleSkillInfo._modeName;
                string projectile = battleSkillInfo._projectile;
                STarget _target = (STarget)battleSkillInfo._sTarget;
                Trajectory trajectory = (Trajectory)battleSkillInfo._trajectory;
                float sDelay_takeHand = battleSkillInfo._sDelay_takeHand;
                float sDelay_hithand = battleSkillInfo._sDelay_hithand;
                ScopeType scope = (ScopeType)battleSkillInfo._scope;

                bool enable2 = true;
                // Single and MultipleSingle scopes need a target unit; area scopes go ahead with a
                // null unit and use only the position.
                if (scope == ScopeType.Single || scope == ScopeType.MultipleSingle)
                {
                    if (unit == null)
                    {
                        enable2 = false;
                    }
                }

                // A caster that died during the delay cancels the hit and clears the skill flag
                // and skill time.
                if (UnitIsDead())
                {
                    enable2 = false;
                    this.iActionSkilling = false;
                    _skillTime = 0.0f;
                }

                if (enable2)
                {
                    switch (trajectory)
                    {
                        // Damage logic waits for both hand delays, while the effect waits only for
                        // the take-hand delay, so the effect starts before the hit lands.
                        case Trajectory.Common:
                            this.StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, sDelay_takeHand + sDelay_hithand, nIndex));
                            bool nSkip = GetAttributeManager().GetSkip();
                            if (modeName == null || modeName.Equals("null") || !iPlayEffect || nSkip)
                            {
                                break;
                            }
                            this.StartCoroutine(PlaySkill_TakeHand_Course_IE(unit, targetPositon, _target, modeName, battleSkillInfo, sDelay_takeHand));
                            break;
                        // Bullet passes the sub-skill's _projectile as Shoot_Skill_IE's modeName
                        // argument, so the projectile name is used unless it is "null".
                        case Trajectory.Bullet:
                            this.StartCoroutine(Shoot_Skill_IE(this, unit, targetPositon, sDelay_takeHand, battleSkillInfo, projectile, nIndex));
                            break;
                        // Link and Disperse trajectories fire nothing.
                        case Trajectory.Link:
                            break;
                        case Trajectory.Disperse:
                            break;
                        default:
                            break;
                    }
                }
            }
            else
            {
                battleSkillInfo._enable = !battleSkillInfo._enable;
            }
        }

        //计算施法者运动始点
        private void PlaySkill_TakeHand_Course(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            // Takes a pooled effect object by name; if the pool returns null, nothing is placed.
            // It is placed at a point, on the target or on the caster's Bip bone, then returned
            // after _sustainTime.
            GameObject obj = BattlePrefabManager.Instance.GetBattlePoolObject(nameStr);
            if (obj != null)
            {
                if (_target == STarget.Other)
                {
                    obj.transform.parent = this.transform.parent;

                    // Keeps the effect's own height and takes x and z from the target point:
                    // height 1.5 with target (4, 0.8, 6) gives (4, 1.5, 6).
                    Vector3 pos1 = (obj.transform.position.y) * Vector3.up;
                    Vector3 pos2 = targetPositon.x * Vector3.right + targetPositon.y * Vector3.zero + targetPositon.z * Vector3.forward;
                    obj.transform.position = pos2 + pos1;
                }
                else if (_target == STarget.Target && unit != null)
                {
                    // localPosition is set from the target's world position under the target's
                    // parent.
                    Vector3 position = unit.gameObject.transform.position;
                    obj.transform.parent = unit.gameObject.transform.parent;
                    obj.transform.localPosition = position;
                }
                else
                {
                    // Attaches the effect to the caster's child named "Bip" at its local origin.
                    obj.transform.parent = this.transform.Find("Bip").transform;
                    obj.transform.localPosition = Vector3.zero;
                }
                float sustainTime = battleSkillInfo._sustainTime;
                this.StartCoroutine(ReturnSkill_IE(obj, nameStr, sustainTime));

            }
        }

        /// <summary>
        /// Waits through Yielders.GetWaitForSeconds, not by counting fixed steps like the other
        /// coroutines, then places the effect.
        /// </summary>
        private IEnumerator PlaySkill_TakeHand_Course_IE(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            PlaySkill_TakeHand_Course(unit, targetPositon, _target, nameStr, battleSkillInfo, delay);

        }

        /// <summary>
        /// Returns the effect object to the pool under its name after delay seconds.
        /// </summary>
        private IEnumerator ReturnSkill_IE(GameObject obj, string nameStr, float delay)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            BattlePrefabManager.Instance.ReturnBattleObjectToPool(nameStr, obj);

        }

        /// <summary>
        /// Fires a plain common-attack shot at objUnit's current position. If the common skill has
        /// no sub-skills it returns without firing.
        /// </summary>
        private void Shoot_IE_Update_IE(CUnit objUnit, int _additionID, float delay, BattleSkillInfo hitSkillInfo)
        {

            List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            if (battleSkillInfoVec == null || battleSkillInfoVec.Count <= 0)
            {
                return;
            }
            // Plain shots use the queued hit's own sub-skill of the common skill.
            BattleSkillInfo battleSkillInfo = hitSkillInfo;
            string projectileStr = battleSkillInfo._projectile;
            CUnit unit = this;
            bool nSkip = GetAttributeManager().GetSkip();
            // The launch point is offset by the sub-skill's sender point X, Y and Z values.
            Vector3 senderPoint = Vector3.right * battleSkillInfo._senderPointX + Vector3.up * battleSkillInfo._senderPointY + Vector3.forward * battleSkillInfo._senderPointZ;
            CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(projectileStr);
            // The sub-skill index is its position in the common list; IndexOf gives -1 when the
            // entry is not found there.
            projectile.CreateOneBullet(unit, objUnit, objUnit.gameObject.transform.position,
                m_bulletAngle, m_bulletSpeed, projectileStr, m_battleManager, battleSkillInfo,
                GetInitiativenessManager().GetCommonSkill(), true, battleSkillInfoVec.IndexOf(battleSkillInfo), senderPoint, nSkip);
            projectile.SetAdditionID(_additionID);
            projectile.SetDelegate(this, "Cyclops");
            if (BFLogic)
            {
                BFLogic.AddOneCProjectile(projectile);
            }
        }

        /// <summary>
        /// Fires a skill projectile after delay, counted in FixedUpdate steps; unlike the plain
        /// shot it aims at the captured position, follows its target and passes no common skill.
        /// </summary>
        private IEnumerator Shoot_Skill_IE(CUnit unit, CUnit obj, Vector3 targetPositon, float delay, BattleSkillInfo nBattleSkillInfo, string modeName, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            string projectileStr = nBattleSkillInfo._projectile;
            // A modeName other than "null" replaces the sub-skill's projectile name.
            if (!modeName.Equals("null"))
            {
                projectileStr = modeName;
            }
            bool nSkip = GetAttributeManager().GetSkip();
            Vector3 senderPoint = Vector3.right * nBattleSkillInfo._senderPointX + Vector3.up * nBattleSkillInfo._senderPointY + Vector3.forward * nBattleSkillInfo._senderPointZ;
            CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(projectileStr);
            projectile.CreateOneBullet(unit, obj, targetPositon,
                m_bulletAngle, m_bulletSpeed, projectileStr, m_battleManager, nBattleSkillInfo,
                null, true, nIndex, senderPoint, nSkip);
            projectile.SetProjectileFollow(true);
            projectile.SetDelegate(this, "Cyclops");
            if (BFLogic)
            {
                BFLogic.AddOneCProjectile(projectile);
            }
        }

        /// <summary>
        /// Runs damage logic after delay, counted in FixedUpdate steps, but only if a target unit
        /// was given; the shared dictionaries are reused without clearing.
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
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex, null);
            }
        }

        /// <summary>
        /// Fires the add-attribute passive periodically; a period of 0 disables it. Since the
        /// countdown starts at the full period, a _pskillCD of 5 first fires after about 5 seconds
        /// of ticks and then every 5 seconds.
        /// </summary>
        private void UpdatePSkillCD()
        {
            if (m_AddAttributeFunction_cd != 0)
            {
                if (m_AddAttributeFunction_curCd > 0)
                {
                    m_AddAttributeFunction_curCd -= Time.deltaTime;
                }
                else
                {

                    // If the passive cannot be found the timer is not reset, so the lookup is
                    // retried on every tick.
                    BattleSequenceSkillInfo_Pas psInfo = GetPassivenessManager().PassivityContainsKey(m_AddAttributeFunction);
                    if (psInfo == null)
                    {
                        return;
                    }

                    // Every result whose _rid matches is started, each with its own _uidExtData
                    // sub-skill.
                    for (int i = 0; i < psInfo._passiveResultsList.Count; i++)
                    {
                        PassiveResults pResults = psInfo._passiveResultsList[i];
                        if (pResults._rid == m_AddAttributeFunction_rid)
                        {
                            StartCoroutine(UsePSkill(pResults._uidExtData, 0.0f));
                        }
                    }
                    m_AddAttributeFunction_curCd = m_AddAttributeFunction_cd;
                }
            }
        }

        /// <summary>
        /// Applies a passive sub-skill centred on this unit's position at the time it fires, after
        /// delay counted in FixedUpdate steps.
        /// </summary>
        private IEnumerator UsePSkill(BattleSkillInfo battleSkillInfo, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(this, this.transform.position, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop, 0, null);
            }
        }
    }
}
