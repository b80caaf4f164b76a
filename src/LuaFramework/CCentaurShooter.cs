/*
 * Runs one battle unit that attacks with projectiles. PlayAttack queues pooled Hiter entries, one
 * per entry of the common skill. FixedUpdate ticks them down through Attack_IE_Update, which fires
 * the front entry as an arrow or as a cast of the addition skill; Common_Attack_Callback then ends
 * the attack once the common cooldown has passed. UseSkill_Unit checks enable state, cooldown and
 * busy flags, then schedules one UseSkill__Base_IE coroutine per skill entry. Each coroutine
 * dispatches by trajectory to Logic_IE, Shoot_Skill_IE or multiple_Shoot_Skill_IE. Coroutine
 * handles go into m_skillHiteList so BreakInSkill can stop them, and projectile callbacks return
 * hits from m_hiterList_Remove to the pool.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using LuaFramework;

namespace LuaFramework
{
    public class CCentaurShooter : CUnit
    {
        /// <summary>
        /// Only passes the id to the base unit; the collections and per-battle state are created in
        /// Awake.
        /// </summary>
        public CCentaurShooter(uint id)
            : base(id)
        {

        }
        /// <summary>
        /// Start and ReSetData call Clear on these collections, so both rely on Awake having
        /// created them first.
        /// </summary>
        public override void Awake()
        {
            base.Awake();
            m_hiterList = new List<Hiter>();
            m_hiterList_Remove = new List<Hiter>();
            _dictObj = new Dictionary<uint, CUnit>();
            _dictTroop = new Dictionary<uint, CTroop>();
            m_skillHiteList = new List<Coroutine>();
            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0;
            m_iAttack = false;
            // These two values are passed as the speed and angle arguments to every CreateOneArrow
            // call below, and Start and ReSetData set them back to the same numbers.
            m_bulletSpeed = 45f;
            m_bulletAngle = 7f;
            m_multipleTargetDic = new Dictionary<uint, CUnit>();
        }
        /// <summary>
        /// Called from init right after base.init, so a reused unit starts with an empty hit queue,
        /// no tracked skill coroutines and the attack timers at zero. Unlike Start, it replaces
        /// m_multipleTargetDic with a new dictionary instead of clearing it.
        /// </summary>
        private void ReSetData()
        {
            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            _dictObj.Clear();
            _dictTroop.Clear();
            m_skillHiteList.Clear();
            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0;
            m_iAttack = false;
            m_bulletSpeed = 45f;
            m_bulletAngle = 7f;
            m_multipleTargetDic = new Dictionary<uint, CUnit>();
        }
        public override void OnDestroy()
        {
           
        }
        /// <summary>
        /// Resets the attack and skill timers and empties the queues again, so state left from an
        /// earlier fight does not carry into this one.
        /// </summary>
        public override void Start()
        {
            base.Start();
            m_countDowm_Atk = 0;
            m_bulletSpeed = 45f;
            m_bulletAngle = 7f;
            m_iAttack = false;
            iActionSkilling = false;
            _skillTime = 0;

            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            m_skillHiteList.Clear();
            m_multipleTargetDic.Clear();
        }
        /// <summary>
        /// Runs the base per-frame updates only during an active, unpaused fight; any other time it
        /// returns before anything changes.
        /// </summary>
        public override void UpdateExt()
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            // The fight must be ready and started and must not be over; if any one of these is not
            // true, the frame is skipped.
            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                return;
            }

            // Calls the base UpdateFightInfo explicitly, because this class overrides
            // UpdateFightInfo with an empty body.
            base.UpdateFightInfoExt();
            base.UpdateFightInfo();
            base.UpdateExt();
        }
        /// <summary>
        /// Applies the common skill at cast time to one target. Entries whose scope is 1 or 8 go
        /// straight to HarmFunction with the target's UID as main target. Every other entry runs
        /// the area logic of Skill_Logic_IE, which fills the shared scratch dictionaries. Returns
        /// at once when no initiative skills exist.
        /// </summary>
        private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
        {
            //施法时技能结算
            if (GetInitiativenessManager().IsInitiativenessExist() == false)
            {
                return;
            }
            List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for (int i = 0; i < battleSkillInfoVec.Count; i++)
            {
                if (battleSkillInfoVec[i]._scope == 1 || battleSkillInfoVec[i]._scope == 8)
                {
                    BattleSkillInfo info = battleSkillInfoVec[i];
                    // Records which unit the entry mainly hits before the harm is worked out;
                    // nUnit is passed by ref, so HarmFunction may change the unit the caller's
                    // variable holds.
                    info._mainTargetUnitId = nUnit.GetAttributeManager().GetUID();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, info, true, targetPosition, 0, null, null, null, null);
                }
                else
                {
                    // Both scratch dictionaries are filled by ref inside Skill_Logic_IE, so they
                    // are emptied first and each entry's collection starts empty.
                    _dictObj.Clear();
                    _dictTroop.Clear();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, battleSkillInfoVec[i],this, ref _dictObj, ref _dictTroop, 0);
                }
            }
        }
        /// <summary>
        /// Every queued hit has its delay reduced each tick, but only the front hit is acted on.
        /// The front hit first gets a start tick, which sets iAction and plays the attack
        /// animation. It fires on a later tick, once its delay is zero. Example: with three hits of
        /// zero delay, each needs a start tick and a fire tick, so the queue drains in six ticks. A
        /// delay of 0.3 s at 0.02 s per tick reaches zero after 15 ticks.
        /// </summary>
        private void Attack_IE_Update()
        {
            // While the unit is dead the queue is left as it is: no delays count down and nothing
            // fires.
            if (m_hiterList != null && m_hiterList.Count > 0 && !UnitIsDead())
            {
                for (int i = 0; i < m_hiterList.Count; i++)
                {
                    Hiter info = m_hiterList[i];
                    info._delayTime -= Time.deltaTime;
                    // Clamps at zero so the later <= 0 test is met and the value cannot go
                    // negative.
                    info._delayTime = info._delayTime > 0.0f ? info._delayTime : 0.0f;
                }
                Hiter nHiter = m_hiterList[0];
                if (nHiter._delayTime <= 0.0f)
                {
                    if (nHiter.iAction)
                    {
                        if (!nHiter._iBreakin)
                        {
                            // A negative _additionID marks a plain common-attack arrow. Zero or
                            // more is used as the entry index of the addition skill, which is cast
                            // through UseSkill_Unit.
                            if (nHiter._additionID < 0)
                            {
                                Shoot_IE_Update_IE(nHiter._hiter, nHiter._additionID, 0f, nHiter._battleSkillInfo);
                            }
                            else
                            {
                                int sid = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                                UseSkill_Unit(sid, nHiter._hiter, nHiter._additionID, true);
                            }
                        }
                        else
                        {
                            // A broken-in hit is dropped without firing, and the attack timer is
                            // stopped so Common_Attack_Callback does not end an attack that was
                            // already cancelled.
                            m_iAttack = false;
                            m_countDowm_Atk = 0;
                        }
                        // The hit goes back to the pool before it leaves the queue, so the next
                        // tick looks at the following hit.
                        m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref nHiter);
                        m_hiterList.Remove(nHiter);
                    }
                    else
                    {
                        // Start tick even when the delay is already zero; the hit fires on the
                        // next tick, after its animation has begun.
                        nHiter.iAction = true;
                        if (nHiter._additionID < 0 && !nHiter._iBreakin)
                        {
                            PlayAttackRandom(nHiter._hiter, true, nHiter._additionID, "Attack", "Attack");
                        }
                    }
                }
                else
                {
                    // A hit that is still waiting gets its start tick here, so the animation plays
                    // while its delay runs down.
                    if (nHiter.iAction == false)
                    {
                        nHiter.iAction = true;
                        if (nHiter._additionID < 0 && !nHiter._iBreakin)
                        {
                            PlayAttackRandom(nHiter._hiter, true, nHiter._additionID, "Attack", "Attack");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// When the leader value is 0, action_1 is always played. Otherwise a random draw of 0
        /// picks action_1 and any other result picks action_2. Both callers in this class pass
        /// "Attack" for each, so the clip name is the same either way.
        /// </summary>
        public void PlayAttackRandom(CUnit unit, bool iCase, int nSelect, string action_1, string action_2)
        {
            int rand = Util.Random(0, 2);
            if (rand == 0 || GetAttributeManager().GetLeader() == 0)
            {
                base.PlayAttack(unit, iCase, nSelect, action_1);
            }
            else
            {
                base.PlayAttack(unit, iCase, nSelect, action_2);
            }
        }
        //攻击
        public override void TakeBackHand()
        {
        }
        /// <summary>
        /// Adds the frame time in seconds while an attack is active and compares it in milliseconds
        /// with the common attack cooldown. Example: a cooldown of 800 at 0.02 s per tick ends
        /// after 40 ticks, when 0.8 × 1000 reaches 800. Then it clears the attack and skill-busy
        /// flags and returns the unit to idle through Common_Atk_Callback.
        /// </summary>
        public void Common_Attack_Callback()
        {
            if (m_iAttack)
            {
                m_countDowm_Atk += Time.deltaTime;
                int commonAtkCD_Int = GetInitiativenessManager().GetCommonAtkCD();
                if (m_countDowm_Atk * 1000f >= commonAtkCD_Int)
                {
                    m_iAttack = false;
                    m_countDowm_Atk = 0;
                    iActionSkilling = false;
                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, this.gameObject);
                }
            }

        }
        //打断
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
            if (m_hiterList != null && m_hiterList.Count > 0)
            {
                int hiterId = GetInitiativenessManager().GetHiterID();
                for (int i = 0; i < m_hiterList.Count; i++)
                {
                    if (hiterId == m_hiterList[i]._hiterID)
                    {
                        m_hiterList[i]._iBreakin = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// A forced break stops every coroutine whose handle is stored in m_skillHiteList and
        /// clears the busy state and the current skill id. Coroutines started from inside those,
        /// such as Logic_IE or Shoot_Skill_IE, and those from UseSkill_Unit_Morale are not in the
        /// list, so they keep running.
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
                    Coroutine nHiter = m_skillHiteList[i];
                    StopCoroutine(nHiter);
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
        /// Order matters. The skill timer and attack time advance first. Then the hit queue runs,
        /// before the common-attack timeout, so a hit broken in this tick has already cleared
        /// m_iAttack. Skill cooldowns update last.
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
            // Counts _skillTime down by the frame time and snaps it to 0 once it is at or below
            // 0.000001.
            _skillTime = _skillTime > 0.000001f ? _skillTime -= Time.deltaTime : 0.0f;
            GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);
            Attack_IE_Update();
            Common_Attack_Callback();
            UpdateSkillCD();
        }

        //初始化
        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
        {
            base.init(tid, id, name, mid, script, gameMgr, info);
            ReSetData();
            m_battleManager = gameMgr;
            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());
            for (int i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }
            AI = HeroAIFactory.Inst.CreateAI(this, script);
        }
        /// <summary>
        /// Mirrors init: the attack time is reset, the trees built in init are torn down, and the
        /// same 40 ids are passed to initBattleSkillsResData with false.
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
        public override bool ShowVictory()
        {
            base.ShowVictory();
            return true;
        }
        public override void MoveAgent(Vector3 targetPosition, MoveType moveType)
        {
            base.MoveAgent(targetPosition, moveType);
        }
        #region//动画事件在此实现

        /// <summary>
        /// Animation event handler that starts a camera shake. An int parameter of zero or less
        /// ignores the event. Example: int 5 not in the skills map and string "7" in it gives the
        /// shake value of skill 7. OnShakeNow still receives 5, the original int id. A shake value
        /// below 1, or a leader value below 1, plays nothing.
        /// </summary>
        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            int nShakeID = nAnimationEvent.intParameter;
            if (nShakeID <= 0)
            {
                return;
            }

            string nShakeStr = nAnimationEvent.stringParameter;
            bool isShakeNow = false;
            int nShakeSkillID = nShakeID;
            // The skill id comes from the event's int parameter first, then from its string
            // parameter when the int id misses. A string that is not numeric matches no skill.
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(nShakeID))
            {
                isShakeNow = true;
            }
            if (isShakeNow == false)
            {
                int nShakeStrID;
                if (int.TryParse(nShakeStr, out nShakeStrID) && GetInitiativenessManager().GetSkillsMap().ContainsKey(nShakeStrID))
                {
                    isShakeNow = true;
                    nShakeSkillID = nShakeStrID;
                }
            }
            // When neither id is a known skill, the shake values come from the common addition
            // skill; otherwise they come from whichever id matched.
            float nShake = isShakeNow == false ? GetInitiativenessManager().GetCommonSkill_Addition()._shake : GetInitiativenessManager().GetSkillsMapContainsKey(nShakeSkillID)._shake;
            float delay_shakeTime = isShakeNow == false ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : GetInitiativenessManager().GetSkillsMapContainsKey(nShakeSkillID)._delay_shakeTime;
            if (nShake >= 1 && GetAttributeManager().GetLeader() >= 1)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(nShake, this, nShakeID);
            }
        }
        /// <summary>
        /// Animation event handler for skill names. An id of zero or less is ignored; an id not in
        /// the skills map falls back to the common addition skill. The event's float parameter is
        /// passed to SetSkillName as the use time.
        /// </summary>
        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            int nSkillId = nAnimationEvent.intParameter;
            if (nSkillId <= 0)
            {
                return;
            }
            bool isRight = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(nSkillId))
            {
                isRight = true;
            }

            string name = nAnimationEvent.stringParameter;
            float useTime = nAnimationEvent.floatParameter;
            SetSkillName(isRight == false ? GetInitiativenessManager().GetCommonSkill_Addition() : GetInitiativenessManager().GetSkillsMap()[nSkillId], useTime);
        }
        #endregion

        //点击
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

            GetInitiativenessManager().SetAtkCurTime(0);
            GetInitiativenessManager().SetSkillIDCur(0);
            if (unit != null)
            {
                m_countDowm_Atk = 0;
                m_iAttack = true;
                // The common skill's logic delay is divided by the action speed. Example: a
                // _delay_logic of 0.6 at speed 1.5 gives a 0.4 s wait before each queued hit
                // fires.
                float effectTime = GetAttributeManager().GetActionSpeed();

                float nValue = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                nValue /= effectTime;
                List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                for (int i = 0; i < battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo info = battleSkillInfoVec[i];
                    Hiter nHiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                    nHiter._hiter = unit;
                    nHiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                    nHiter._additionID = nSelect;

                    GetInitiativenessManager().UpdateHiterID(1);
                    nHiter._hiterID = GetInitiativenessManager().GetHiterID();

                    nHiter._iBreakin = false;
                    nHiter.iAction = false;
                    // Plain attacks (nSelect below zero) wait the scaled delay. Addition hits get
                    // zero delay and fire two ticks after reaching the front of the queue.
                    nHiter._delayTime = nSelect < 0f ? nValue : 0f;
                    nHiter._battleSkillInfo = info;
                    m_hiterList.Add(nHiter);
                }
            }
            return true;
        }
        //统一： click 选中技能后的统一入口
        public override Dictionary<int, BattleSequenceSkillInfo> Skill_Unit_List()
        {
            return GetInitiativenessManager().GetSkillsMap();
        }
        //获取技能CD时间
        public override int Get_Unit_CD_Time(int sid)
        {
            return GetInitiativenessManager().Get_Unit_CD_Time(sid);
        }
        //获取技能CD时间（当前）
        public override int Get_Unit_CD_Time_Cur(int sid)
        {
            return GetInitiativenessManager().Get_Unit_CD_Time_Cur(sid);
        }

        /// <summary>
        /// Turns a signed value into a skill id offset from 50020000. Positive v gives 50020000 +
        /// v; negative v gives 50020000 + nCount + |v|; zero gives 50020000 itself. Example: nCount
        /// 3 and value -2 give 50020005. Each branch passes this unit as the target and always
        /// returns true.
        /// </summary>
        public override bool UseSkill_Unit_Morale(CUnit nUnit, int value, int nCount)
        {
            if (value > 0)
            {
                //一技能
                UseSkill_Unit_Morale(50020000 + value, this);
            }
            else if (value < 0)
            {
                UseSkill_Unit_Morale(50020000 + nCount + Math.Abs(value), this);
                //三技能
            }
            else
            {
                //二技能
                UseSkill_Unit_Morale(50020000, this);
            }

            return true;
        }

        /// <summary>
        /// Reads the skill from the global BattleSkillsManager table instead of this unit's skills
        /// map. It checks no cooldown, busy flag or pause, and only Initiative-type skills schedule
        /// anything. Its coroutines are not stored in m_skillHiteList, so BreakInSkill does not
        /// stop them. The target position is taken once here and reused for every entry.
        /// </summary>
        public override bool UseSkill_Unit_Morale( int _sid, CUnit nUnit)
        {

            int nTypeMorale = (int)SkillsType.Initiative;
            nTypeMorale = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;

            int nCDMorale = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int nCdTypeMorale = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
            float nIntervalTimeMorale = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;

            List<BattleSkillInfo> nBattleSkillInfoVecMorale = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
            float nDelay_logicMorale = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int nSEffectTimeMorale = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
            List<float> nIntervalTimeListMorale = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;
            Vector3 targetPosition = nUnit.transform.position;
            if (nTypeMorale == (int)SkillsType.Initiative)
            {
                for (int i = 0; i < nBattleSkillInfoVecMorale.Count; i++)
                {
                    BattleSkillInfo info = nBattleSkillInfoVecMorale[i];
                    // Per-entry delays come from _intervalTimeList only when it has at least one
                    // value per entry; otherwise entries are spaced evenly. Example: interval 0.2
                    // and logic delay 0.5 give delays 0.5, 0.7 and 0.9. Effects play for indices
                    // up to and including _sEffectTime.
                    if (nIntervalTimeListMorale != null && nIntervalTimeListMorale.Count > 0 && nBattleSkillInfoVecMorale.Count <= nIntervalTimeListMorale.Count)
                    {
                        StartCoroutine(UseSkill__Base_IE(info, nUnit, targetPosition, nIntervalTimeListMorale[i] + nDelay_logicMorale, i, (i <= nSEffectTimeMorale)));
                    }
                    else
                    {
                        StartCoroutine(UseSkill__Base_IE(info, nUnit, targetPosition, i * nIntervalTimeMorale + nDelay_logicMorale, i, (i <= nSEffectTimeMorale)));
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Main skill cast. An id in the skills map uses that skill's data; any other id uses the
        /// common addition skill. It refuses when paused, when a known skill is disabled, or when
        /// dead. It also refuses when unmovable or already casting unless ForceConjure allows the
        /// id. After these checks it returns true even if the cooldown blocks the cast.
        /// </summary>
        public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null)
        {
            if (GetAttributeManager().GetPause())
            {
                return false;
            }

            bool isIndex = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                isIndex = true;
            }
            if (isIndex)
            {
                if (GetInitiativenessManager().GetSkillsMap()[_sid]._enable == false)
                {
                    Debug.Log("Skill is Disenable<------------------------");
                    return false;
                }
            }
            if (Unmovable())
            {
                if (GetInitiativenessManager().ForceConjure(_sid) == false)
                {
                    return false;
                }
            }
            if (iActionSkilling)
            {
                if (GetInitiativenessManager().ForceConjure(_sid) == false)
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

            int nTypeMorale = (int)SkillsType.Initiative;
            if (isIndex == false)
            {
                nTypeMorale = GetInitiativenessManager().GetCommonSkill_Addition()._utype;
            }
            else
            {
                nTypeMorale = GetInitiativenessManager().GetSkillsMap()[_sid]._utype;
            }
            int nCDMorale = isIndex == false ? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager().GetSkillsMap()[_sid]._cd;
            int nCdTypeMorale = isIndex == false ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
            // A cooldown type of 6 is replaced by the skill id itself, so that skill is looked up
            // in the cooldown map under its own id.
            nCdTypeMorale = nCdTypeMorale != 6 ? nCdTypeMorale : _sid;
            string nActionNameMorale = isIndex == false ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;
            float nIntervalTimeMorale = isIndex == false ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;

            List<BattleSkillInfo> nBattleSkillInfoVecMorale = isIndex == false ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;
            float nDelay_logicMorale = isIndex == false ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
            float nActionTime_1 = isIndex == false ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
            float nActionTime_2 = isIndex == false ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
            float nActionTime_3 = isIndex == false ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
            int nSEffectTimeMorale = isIndex == false ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;
            string nImmuneBufInfoMorale = isIndex == false ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            int nImmuneBufInfoActionMorale = isIndex == false ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;
            List<float> nIntervalTimeListMorale = isIndex == false ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
            if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(nCdTypeMorale) || nCdTypeMorale == 0)
            {
                bool nFlag = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(nCdTypeMorale);
                CDStruct nCDStruct = null;
                if (nFlag)
                {
                    nCDStruct = GetInitiativenessManager().GetSkillsCDMap()[nCdTypeMorale];
                }
                // && binds before ||, so the cast goes ahead when the cooldown entry exists with
                // curTime at or below zero, or when the cooldown type is 0, which needs no entry.
                if (nCDStruct != null && nCDStruct.curTime <= 0 || nCdTypeMorale == 0)
                {
                    // A cast forced over a skill still playing stops that skill's coroutines
                    // first, so its end callback cannot clear iActionSkilling mid-cast. Otherwise
                    // clearing the list only drops the handles of a finished cast's coroutines.
                    if (iActionSkilling)
                    {
                        for (int c = 0; c < m_skillHiteList.Count; c++)
                        {
                            StopCoroutine(m_skillHiteList[c]);
                        }
                    }
                    m_skillHiteList.Clear();
                    // Addition-type casts scale their action times, logic delay and interval by
                    // the action speed. Example: a logic delay of 0.3 at speed 2 becomes 0.15.
                    if (nTypeMorale == (int)SkillsType.Initiative_Addition)
                    {
                        float effectTime = GetAttributeManager().GetActionSpeed();
                        nActionTime_1 /= GetAttributeManager().GetActionSpeed();
                        nActionTime_2 /= GetAttributeManager().GetActionSpeed();
                        nActionTime_3 /= GetAttributeManager().GetActionSpeed();
                        nDelay_logicMorale /= GetAttributeManager().GetActionSpeed();
                        nIntervalTimeMorale /= GetAttributeManager().GetActionSpeed();
                    }
                    // A buff string of "null" means no immunity. With action flag 1, or no first
                    // action phase, the immunity is applied at once for nActionTime_2. Otherwise a
                    // tracked coroutine applies it after nActionTime_1.
                    if (nImmuneBufInfoMorale != null && nImmuneBufInfoMorale.Equals("null") == false)
                    {
                        if (nImmuneBufInfoActionMorale == 1 || nActionTime_1 <= 0)
                        {
                            SetImmuneBuf(nImmuneBufInfoMorale, true, nActionTime_2, _sid, 0, 0f);
                        }
                        else
                        {
                            Coroutine setImmuneBuf = StartCoroutine(SetImmuneBuf(nImmuneBufInfoMorale, true, nActionTime_1, _sid, nActionTime_2));
                            m_skillHiteList.Add(setImmuneBuf);
                        }
                    }

                    // The unit is marked busy before animation and scheduling. The branches below
                    // clear the flag again when nothing will end the action later.
                    iActionSkilling = true;
                    if (iAction)
                    {
                        GetInitiativenessManager().SetSkillIDCur(_sid);
                        if (nActionNameMorale != null && nActionNameMorale.Equals("null") == false)
                        {
                            if (nTypeMorale == (int)SkillsType.Initiative_Addition)
                            {
                                // For addition casts the animation length is replaced by the
                                // common attack cooldown in seconds, e.g. 800 ms gives 0.8 s.
                                nActionTime_1 = GetInitiativenessManager().GetCommonAtkCD() * 1.0f / 1000.0f;
                            }
                            GetStatusManager().ChangeAnimation(nActionNameMorale, nActionTime_1);
                            // Only these three skill types schedule the callback that returns the
                            // unit to idle and clears the busy flag after both action phases.
                            switch (nTypeMorale)
                            {
                                case (int)SkillsType.Initiative:
                                case (int)SkillsType.Summon_Skill:
                                case (int)SkillsType.forcibly:
                                    {
                                        Coroutine _callback_action = StartCoroutine(UseSkill_Unit_Callback_Action(nActionNameMorale, (nActionTime_1 + nActionTime_2), _sid));
                                        m_skillHiteList.Add(_callback_action);
                                    }
                                    break;
                            }
                        }
                        else if ((isIndex == false ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType) == 0)
                        {
                            iActionSkilling = false;
                        }
                    }
                    else
                    {
                        iActionSkilling = false;
                    }
                    Vector3 targetPosition = nUnit.transform.position;
                    // An addition cast resolves only the single entry at nSelect after the scaled
                    // logic delay; an index outside the entry list schedules nothing.
                    if (nTypeMorale == (int)SkillsType.Initiative_Addition)
                    {
                        if (nSelect < nBattleSkillInfoVecMorale.Count && nSelect >= 0)
                        {
                            BattleSkillInfo info = nBattleSkillInfoVecMorale[nSelect];
                            Coroutine useSkill__Base_IE = StartCoroutine(UseSkill__Base_IE(info, nUnit, targetPosition, 0f * nIntervalTimeMorale + nDelay_logicMorale, nSelect, true));
                            m_skillHiteList.Add(useSkill__Base_IE);
                        }
                    }
                    else
                    {
                        // _skillTime keeps the longer of the running cast time and entries ×
                        // interval. Example: 4 entries at 0.25 s give 1.0 s.
                        float skillTime = nBattleSkillInfoVecMorale.Count * nIntervalTimeMorale;
                        _skillTime = _skillTime > skillTime ? _skillTime : skillTime;
                        for (int i = 0; i < nBattleSkillInfoVecMorale.Count; i++)
                        {
                            BattleSkillInfo info = nBattleSkillInfoVecMorale[i];
                            if (nIntervalTimeListMorale != null && nIntervalTimeListMorale.Count > 0 && nBattleSkillInfoVecMorale.Count <= nIntervalTimeListMorale.Count)
                            {
                                Coroutine useSkill__Base_IE = StartCoroutine(UseSkill__Base_IE(info, nUnit, targetPosition, nIntervalTimeListMorale[i] + nDelay_logicMorale, i, (i <= nSEffectTimeMorale)));
                                m_skillHiteList.Add(useSkill__Base_IE);
                            }
                            else
                            {
                                Coroutine useSkill__Base_IE = StartCoroutine(UseSkill__Base_IE(info, nUnit, targetPosition, i * nIntervalTimeMorale + nDelay_logicMorale, i, (i <= nSEffectTimeMorale)));
                                m_skillHiteList.Add(useSkill__Base_IE);
                            }
                        }
                    }
                    // After scheduling, the skill logic is given the attack flag and attack timer
                    // by ref, and the manager is then given the skill id through
                    // Update_Unit_CD_Time_Cur.
                    Dictionary<int, BattleSequenceSkillInfo> skillMap = GetInitiativenessManager().GetSkillsMap();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(isIndex, ref skillMap, _sid, ref m_iAttack, ref m_countDowm_Atk, this);
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(isIndex, ref skillMap, _sid, this);
                    GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0f, 0f);
                }
            }
            return true;
        }
        /// <summary>
        /// Called when an addition-skill projectile lands. If nSelect is a valid entry index of the
        /// common addition skill, that entry is resolved at the hit target with no delay. The
        /// oldest entry of m_hiterList_Remove, if any, then goes back to the pool. Always returns
        /// true.
        /// </summary>
        public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos)
        {
            if (GetInitiativenessManager().GetCommonSkill_Addition() != null)
            {
                if (nSelect >= 0)
                {
                    List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec;
                    if (battleSkillInfoVec != null && nSelect < battleSkillInfoVec.Count && nSelect >= 0)
                    {
                        BattleSkillInfo info = battleSkillInfoVec[nSelect];
                        StartCoroutine(UseSkill__Base_IE(info, m_target, targetPos, 0f, nSelect, true));
                    }
                }
            }
            if (m_hiterList_Remove != null && m_hiterList_Remove.Count > 0)
            {
                Hiter nHiter = m_hiterList_Remove[0];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref nHiter);
                m_hiterList_Remove.Remove(nHiter);
            }
            return true;
        }
        /// <summary>
        /// Returns a living unit to fight idle unless the fight is over, passing the skip flag to
        /// PlayFightIdle.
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
        /// After the base update, this class always marks the passive result as enabled and reports
        /// true.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
        {
            base.Update_Unit_Skill_Passiveness_Status(ref results);
            bool bFalg = false;
            bFalg = true;
            results._enable = bFalg;
            return bFalg;
        }

        /// <summary>
        /// Adds or removes a passive flag by key. Adding needs operation true, a key not yet
        /// present and an enabled result; it stores key → _rid, updates the affected skill and
        /// passes the flag on to the manager. Removing needs operation false and a present key, and
        /// returns whether Remove succeeded. A duplicate add, a missing key on remove, or no flag
        /// store at all returns false.
        /// </summary>
        public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, ulong key, PassiveResults result, bool operation, bool isShowEffect)
        {
            if (GetPassivenessManager().IsPassivenessFlagExist() == false)
            {
                return false;
            }
            Update_Unit_Skill_Passiveness_Status(ref result);
            if (operation && GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key) == false && result._enable)
            {
                GetPassivenessManager().GetpassivenessFlagDic().Add(key, result._rid);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, true);
                GetPassivenessManager().SetPassiveness(key, result, true);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, true, isShowEffect);
                return true;
            }
            else if (operation == false && GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key))
            {
                bool bFalg = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, false);
                GetPassivenessManager().SetPassiveness(key, result, false);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false, isShowEffect);
                return bFalg;
            }
            return false;
        }
        /// <summary>
        /// Called when a skill projectile lands. It runs the skill logic at the landing point with
        /// the shared scratch dictionaries, then returns the oldest entry of m_hiterList_Remove to
        /// the pool. It plays the impact effect at once unless the mode name is null or "null" or
        /// skip mode is on. Always returns true.
        /// </summary>
        public override bool UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo, CUnit m_target, Vector3 m_targetPos, int nIndex)
        {
            base.UseSkill_Projectile_Callback(battleSkillInfo, m_target, m_targetPos, nIndex);

            string nameStr = battleSkillInfo._modeName;
            STarget _target = (STarget)battleSkillInfo._sTarget;
            if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(m_target, m_targetPos, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
            }

            if (m_hiterList_Remove != null && m_hiterList_Remove.Count > 0)
            {
                Hiter nHiter = m_hiterList_Remove[0];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref nHiter);
                m_hiterList_Remove.Remove(nHiter);
            }

            bool nSkip = GetAttributeManager().GetSkip();
            if (nameStr == null || nameStr.Equals("null") || nSkip)
            {
                return true;
            }
            PlaySkill_TakeHand_Course(m_target, m_targetPos, _target, nameStr, battleSkillInfo, 0f);
            return true;
        }
        public override void PlayHit()
        {
            base.PlayHit();
        }
        /// <summary>
        /// While paused, stop requests are ignored and the current action continues.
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
        /// While paused, the death handling in the base class is not run from here.
        /// </summary>
        public override void UnitDead()
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            base.UnitDead();
        }
        /// <summary>
        /// Left empty here; UpdateExt calls base.UpdateFightInfo directly, so the base version
        /// still runs each active frame.
        /// </summary>
        public override void UpdateFightInfo()
        {
        }
        /// <summary>
        /// Visits every countdown passive result grouped by type and passes each to
        /// Update_Unit_Skill_PassivenessDetail, which in this class returns true without changing
        /// anything. Returns false only when no countdown store exists.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness()
        {
            if (GetPassivenessManager().IsPassivitySkillCountDownExist() == false)
            {
                return false;
            }
            foreach (KeyValuePair<PassiveResultsType, Dictionary<ulong, PassiveResults>> item in GetPassivenessManager().GetPassivitySkillCountDownDic())
            {
                Dictionary<ulong, PassiveResults> resultsDic = item.Value;
                foreach (KeyValuePair<ulong, PassiveResults> result in resultsDic)
                {
                    Update_Unit_Skill_PassivenessDetail(result.Value);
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
            bool isDead = base.UnitIsDead();
            return isDead;
        }
        /// <summary>
        /// Collects units on the battle grid within radius of this unit's x and z position into the
        /// caller's dictionary.
        /// </summary>
        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(transform.position.x, transform.position.z, radius, ref _dictObj, 0);
        }

        #region//冲击内部
        /// <summary>
        /// Waits as many fixed updates as Yielders.GetFixedUpdateCount gives for delay. It returns
        /// to idle only if the unit is alive, still casting and the fight is running, then clears
        /// the busy flag in every case. A forced cast over a running skill stops this coroutine
        /// first, so it cannot clear the newer cast's flag.
        /// </summary>
        private IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay, int sid)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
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
        /// Resolves one skill entry after its delay. Single and multiple-single scopes need a
        /// target unit, or nothing happens. A dead caster aborts and also clears the busy flag and
        /// skill timer. Common trajectory applies the logic after the take-hand plus hit-hand delay
        /// and shows the effect after the take-hand delay. Bullet and multiple-bullet fire after
        /// the take-hand delay; Link and Disperse do nothing.
        /// </summary>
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
            if (UnitIsDead())
            {
                iContinue = false;
                iActionSkilling = false;
                _skillTime = 0;
            }
            if (iContinue)
            {
                Vector3 position = targetPositon;
                switch ((Trajectory)_trajectory)//普通
                {
                    case Trajectory.Common:
                        StartCoroutine(Logic_IE(unit, position, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex));
                        bool nSkip = GetAttributeManager().GetSkip();
                        // The logic coroutine has already started, so skipping the effect here
                        // only hides the visual, never the damage.
                        if (nameStr == null || nameStr.Equals("null") || iPlayEffect == false || nSkip)
                        {
                            yield break;
                        }
                        StartCoroutine(PlaySkill_TakeHand_Course_IE(unit, position, _target, nameStr, battleSkillInfo, _takeHandTime));
                        break;
                    case Trajectory.Bullet:
                        StartCoroutine(Shoot_Skill_IE(this, unit, position, _takeHandTime, battleSkillInfo, projectileStr, nIndex));
                        break;
                    case Trajectory.MultipleBullet:
                        StartCoroutine(multiple_Shoot_Skill_IE(this, unit, position, _takeHandTime, battleSkillInfo, projectileStr,nIndex));
                        break;
                    case Trajectory.Link:
                        break;
                    case Trajectory.Disperse:
                        break;
                }
            }
        }

        /// <summary>
        /// Fires the primary bullet at obj, then gathers units in a sector in front of this unit.
        /// The radius is the skill radius plus this unit's own radius. Extra bullets go to living
        /// units of another camp, other than obj, that match the destination type, until the total
        /// reaches _multipleCount. Example: a count of 3 gives the primary plus at most two extras;
        /// a count of 1 or less adds none.
        /// </summary>
        IEnumerator multiple_Shoot_Skill_IE(CUnit unit, CUnit obj, Vector3 targetPositon, float delay, BattleSkillInfo battleSkillInfo, string modeName, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            StartCoroutine(Shoot_Skill_IE(this, obj, targetPositon, 0, battleSkillInfo, modeName, nIndex));

            //寻找目标并开火的逻辑
            m_multipleTargetDic.Clear();
            //收集扇形 半径
            float collectionRadius = GetMultipleBulletRadius(m_curSkillId) + GetAttributeManager().GetRadius();
            //收集扇形 角度
            float sectorAngle = battleSkillInfo._sectorAngle;
            DetectionSecotrObject(collectionRadius, sectorAngle, ref m_multipleTargetDic);
            int curCount = 1;
            // Radius and destination type are read by m_curSkillId, which must be a key of the
            // skills map or the Dictionary indexer throws.
            DesType desType = (DesType)Skill_Unit_List()[m_curSkillId]._destinationType;
            if (m_multipleTargetDic != null && m_multipleTargetDic.Count > 0)
            {
                foreach (KeyValuePair<uint, CUnit> item in m_multipleTargetDic)
                {
                    CUnit nUnit = item.Value;
                    if (!nUnit.UnitIsDead() && nUnit.GetAttributeManager().GetCamp() != GetAttributeManager().GetCamp() && nUnit.GetAttributeManager().GetUID() != obj.GetAttributeManager().GetUID() && nUnit.IsFindDestType(desType) == true)
                    {
                        if (curCount < battleSkillInfo._multipleCount)
                        {
                            curCount++;
                            StartCoroutine(Shoot_Skill_IE(this, nUnit, nUnit.gameObject.transform.position, 0, battleSkillInfo, modeName,nIndex));
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
        }


        //获取技能半径 方法：扇形检测
        public float GetMultipleBulletRadius(int _skillId)
        {
            //知道id 方便的找到技能的半径
            float _radius = Skill_Unit_List()[_skillId]._radius;
            //无轨迹发射
            if (_radius >= 9999f)
            {
                _radius = GetAttributeManager().GetAttackDistance();
            }
            return _radius;
        }

        //获取指定圆内 除开该物体之外  所有“敌人”的指针
        private void DetectionRoundObject(float radius, ref Dictionary<uint, CUnit> nDictObj)
        {
            nDictObj.Clear();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(transform.position, 0, radius, ref nDictObj, gameObject, 0, 0, CollectionAnchors.Front);
        }
        //获取指定扇形内 除开该物体之外  所有“敌人”的指针
        private void DetectionSecotrObject(float radius, float sectorAngle, ref Dictionary<uint, CUnit> nDictObj)
        {
            nDictObj.Clear();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetSectorDestinationObjects(transform.position, 0, radius, ref nDictObj, gameObject, sectorAngle, 0,0f);
        }



        /// <summary>
        /// Takes the named effect from the battle pool and places it by target kind. Other puts it
        /// at the target's x and z, keeping the effect's own height, under this unit's parent.
        /// Target with a unit parents it beside that unit, using the unit's world position as local
        /// position. Anything else attaches it to this unit's child named "Bip". The object returns
        /// to the pool after _sustainTime; if the pool gives null, nothing happens.
        /// </summary>
        private void PlaySkill_TakeHand_Course(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            GameObject obj = BattlePrefabManager.Instance.GetBattlePoolObject(nameStr);
            if (obj != null)
            {
                if (_target == STarget.Other)
                {
                    obj.transform.parent = transform.parent;
                    Vector3 oldY = obj.transform.position.y * Vector3.up;
                    Vector3 position = targetPositon.x * Vector3.right + targetPositon.y * Vector3.zero + targetPositon.z * Vector3.forward;
                    obj.transform.position = position + oldY;
                }
                else if (_target == STarget.Target && unit != null)
                {
                    Vector3 position = unit.transform.position;
                    obj.transform.parent = unit.gameObject.transform.parent;
                    obj.transform.localPosition = position;
                }
                else
                {
                    obj.transform.parent = this.transform.Find("Bip").transform;
                    obj.transform.localPosition = Vector3.zero;
                }

                float sustainTime = battleSkillInfo._sustainTime;
                StartCoroutine(ReturnSkill_IE(obj, nameStr, sustainTime));
            }
        }

        /// <summary>
        /// Waits the delay in fixed updates, then places the effect the same way as the direct
        /// call.
        /// </summary>
        private IEnumerator PlaySkill_TakeHand_Course_IE(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            PlaySkill_TakeHand_Course(unit, targetPositon, _target, nameStr, battleSkillInfo, delay);
        }
        /// <summary>
        /// Returns the effect object to the pool under its name once the delay has passed in fixed
        /// updates.
        /// </summary>
        private IEnumerator ReturnSkill_IE(GameObject obj, string nameStr, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            BattlePrefabManager.Instance.ReturnBattleObjectToPool(nameStr, obj);
        }

        #endregion
        #region//攻击内部
        /// <summary>
        /// Fires the arrow of a plain common attack at objUnit's position at fire time. It returns
        /// early when the common skill has no entries. The index passed on is the entry's position
        /// in the common skill list, or -1 if IndexOf does not find it. The projectile carries the
        /// addition id and this unit as delegate, and is registered with BFLogic when that exists.
        /// </summary>
        private void Shoot_IE_Update_IE(CUnit objUnit, int _additionID, float delay, BattleSkillInfo hitSkillInfo)
        {
            List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            if (battleSkillInfoVec == null || battleSkillInfoVec.Count <= 0)
            {
                return;
            }
            // A plain arrow uses the queued hit's own entry of the common skill.
            BattleSkillInfo info = hitSkillInfo;
            string projectileStr = info._projectile;
            CUnit unit = this;
            bool nSkip = GetAttributeManager().GetSkip();
            Vector3 senderPoint = Vector3.right * info._senderPointX + Vector3.up * info._senderPointY + Vector3.forward * info._senderPointZ;
            CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(projectileStr);
            projectile.CreateOneArrow(unit, objUnit, objUnit.gameObject.transform.position, m_bulletAngle, m_bulletSpeed, projectileStr, m_battleManager, info, GetInitiativenessManager().GetCommonSkill(), false, battleSkillInfoVec.IndexOf(info), senderPoint,false,nSkip);
            projectile.SetAdditionID(_additionID);
            projectile.SetDelegate(this, "CCentaurShooter");
            if (BFLogic)
            {
                BFLogic.AddOneCProjectile(projectile);
            }
        }

        /// <summary>
        /// Fires one skill projectile after the delay, at targetPositon as given, not at the
        /// target's current position. A modeName other than "null" replaces the entry's projectile
        /// name. Unlike the common-attack arrow, no common skill is attached and the flag after it
        /// is true.
        /// </summary>
        private IEnumerator Shoot_Skill_IE(CUnit unit, CUnit obj, Vector3 targetPositon, float delay, BattleSkillInfo nBattleSkillInfo, string modeName, int nIndex)
        {
            int fakirCount = 0;
            Yielders.GetFixedUpdateCount(ref fakirCount, delay);

            for (int i = 0; i < fakirCount; ++i)
            {
                yield return Yielders.FixedUpdate;
            }
            string projectileStr = nBattleSkillInfo._projectile;
            if (modeName.Equals("null") == false)
            {
                projectileStr = modeName;
            }
            bool nSkip = GetAttributeManager().GetSkip();
            Vector3 senderPoint = Vector3.right * nBattleSkillInfo._senderPointX + Vector3.up * nBattleSkillInfo._senderPointY + Vector3.forward * nBattleSkillInfo._senderPointZ;
            CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(projectileStr);
            projectile.CreateOneArrow(unit, obj, targetPositon, m_bulletAngle, m_bulletSpeed, projectileStr, m_battleManager, nBattleSkillInfo, null, true, nIndex, senderPoint,false,nSkip);
            projectile.SetDelegate(this, "CCentaurShooter");
            if (BFLogic)
            {
                BFLogic.AddOneCProjectile(projectile);
            }
        }
        /// <summary>
        /// Applies the skill logic after the delay, with the shared scratch dictionaries, only if
        /// the target still exists and a skill logic is present.
        /// </summary>
        private IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
        {
            int fakirCount = 0;
            Yielders.GetFixedUpdateCount(ref fakirCount, delay);
            for (int i = 0; i < fakirCount; ++i)
            {
                yield return Yielders.FixedUpdate;
            }
            if (unit != null && m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop,nIndex);
            }
        }

        #endregion
        #region//综合技能被动

        /// <summary>
        /// Scans every passive skill tree for a result of the given type. When several match, the
        /// last one visited wins both psid and function_rid. With no match or no passives it
        /// returns 0 and leaves function_rid unchanged.
        /// </summary>
        public int JudgeStructDownFunction(ref int function_rid, PassiveResultsType nPassiveResultsType)
        {
            int psid = 0;
            if (GetPassivenessManager().IsPassivityExist() == false)
            {
                return 0;
            }
            foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> item in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas value = item.Value;
                if (value._passiveResultsList != null && value._passiveResultsList.Count > 0)
                {
                    for (int i = 0; i < value._passiveResultsList.Count; i++)
                    {
                        PassiveResults _passiveResults = value._passiveResultsList[i];
                        if (_passiveResults._prType == (int)nPassiveResultsType)
                        {
                            psid = value._psid;
                            function_rid = _passiveResults._rid;
                        }
                    }
                }
            }
            return psid;
        }

        /// <summary>
        /// After the delay, applies the skill logic centred on this unit, with this unit as both
        /// target and caster.
        /// </summary>
        IEnumerator UsePSkill(BattleSkillInfo battleSkillInfo, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(this, this.transform.position, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop, 0);
            }
        }
        #endregion
    }
}
