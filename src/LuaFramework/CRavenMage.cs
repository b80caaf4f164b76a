/*
 * Drives one ranged battle unit on top of CUnit: queued basic attacks, timed skill casts, summons,
 * multi-target shots and a stacking attack bonus. During an active fight, each FixedUpdate ticks
 * the skill timer and advances the head of the hit queue that PlayAttack fills. It then counts
 * down the basic-attack cooldown and finally the skill cooldowns. UseSkill_Unit checks its gates
 * and the cooldown, then schedules coroutines that wait in FixedUpdate steps before firing
 * projectiles or applying skill logic through the battlefield's skill logic object; handles kept
 * in m_skillHiteList let BreakInSkill or a forced cast stop them. Awake must run before init,
 * because init and ReSetData clear collections that Awake creates, and uninit releases what init
 * registered.
 */
namespace LuaFramework
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    public partial class CRavenMage : CUnit
    {
        /// <summary>
        /// Only the close-attack distance is set here; every other field is set in Awake, which has
        /// to run before init or Start touch the collections.
        /// </summary>
        public CRavenMage(uint id)
            : base(id)
        {
            m_attackCloseDis = 2.0f;
        }

        /// <summary>
        /// Creates the collections that the rest of the class clears and reuses; ReSetData, Start
        /// and init all call Clear on them and would throw if Awake had not run first.
        /// </summary>
        public override void Awake()
        {
            base.Awake();
            
            _dictObj = new Dictionary<uint, CUnit>();
            _dictTroop = new Dictionary<uint, CTroop>();
            m_hiterList = new List<Hiter>();
            m_hiterList_Remove = new List<Hiter>();
            m_skillHiteList = new List<Coroutine>();
            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0;
            // Bullet speed and angle are set only to these values, here, in ReSetData and in
            // Start, and are passed to every projectile this unit creates.
            m_bulletSpeed = 20.0f;
            m_bulletAngle = 20.0f;
            m_iAttack = false;
            // m_CurPassiveLayer counts stacks of the attack bonus added in TroopAllDead, capped by
            // the passive's _maxLayers; m_MaxPassiveLayer is filled by JudgeStructDownFunction.
            m_CurPassiveLayer = 0;
            m_MaxPassiveLayer = 0;
            // m_structDownFunction and its _rid name the passive and result entry behind the
            // stacking bonus; 0 means none was found.
            m_structDownFunction = 0;
            m_structDownFunction_rid = 0;

            // Shared scratch set for the summon and multi-target coroutines; each one clears and
            // refills it, then reads it within the same step, so it carries nothing between calls.
            m_multipleTargetDic = new Dictionary<uint, CUnit>();
        }

        /// <summary>
        /// Returns every field to its Awake value without reallocating, so init starts from the
        /// same state as a freshly awoken unit, including the passive stack count and the
        /// stacking-passive ids.
        /// </summary>
        private void ReSetData()
        {
            _dictObj.Clear();
            _dictTroop.Clear();
            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            m_skillHiteList.Clear();
            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0;
            m_bulletSpeed = 20.0f;
            m_bulletAngle = 20.0f;
            m_iAttack = false;
            m_CurPassiveLayer = 0;
            m_MaxPassiveLayer = 0;
            m_structDownFunction = 0;
            m_structDownFunction_rid = 0;
            m_multipleTargetDic.Clear();
        }

        public override void OnDestroy()
        {
            
        }

        /// <summary>
        /// Resets attack and skill state and empties the queues, but leaves m_CurPassiveLayer,
        /// m_MaxPassiveLayer and the stacking-passive ids alone, so whatever init found survives
        /// Start.
        /// </summary>
        public override void Start()
        {
            base.Start();

            m_countDowm_Atk = 0;
            m_bulletSpeed = 20.0f;
            m_bulletAngle = 20.0f;
            m_iAttack = false;
            iActionSkilling = false;
            _skillTime = 0;
            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            m_skillHiteList.Clear();
            m_multipleTargetDic.Clear();
        }

        /// <summary>
        /// Nothing runs while paused or outside the fight window; the fight must be both ready and
        /// started and must not be over yet.
        /// </summary>
        public override void UpdateExt()//Update控制
        {
            if (GetAttributeManager().GetPause())
                return;

            if(!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_battleManager.GetBattlefieldLodgic().OverFight)
                return;

            // base.UpdateFightInfo is called directly, so the base version runs here even though
            // this class overrides UpdateFightInfo with an empty body.
            base.UpdateFightInfoExt();
            base.UpdateFightInfo();

            base.UpdateExt();
        }

        /// <summary>
        /// Applies each entry of the basic skill to nUnit at targetPosition. Entries with scope 1
        /// or 8 go straight to HarmFunction, and all others go through Skill_Logic_IE, which
        /// receives the shared _dictObj and _dictTroop by reference.
        /// </summary>
        private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)//普通攻击后的回调
        {

            if (!GetInitiativenessManager().IsInitiativenessExist())
                return;

            List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;

            for (int i = 0; i < battleSkillInfoVec.Count; i++)
            {
                if (battleSkillInfoVec[i]._scope == 1 || battleSkillInfoVec[i]._scope == 8)
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, battleSkillInfoVec[i], true, targetPosition, 0, null);
                else
                {
                    // The scratch dictionaries are emptied before each Skill_Logic_IE call so
                    // targets gathered for one entry do not carry over to the next.
                    _dictObj.Clear();
                    _dictTroop.Clear();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, battleSkillInfoVec[i], this, ref _dictObj, ref _dictTroop, 0, null);
                }
            }
        }

        /// <summary>
        /// Advances the queue of pending basic-attack hits that PlayAttack fills. Each call counts
        /// down the delay of every entry, clamped at 0, but only the head entry changes state, so
        /// at most one hit fires per FixedUpdate. The head needs two visits: the first marks it
        /// active and may start the animation, and a later one with zero delay fires it and removes
        /// it. Example: a 0.4 s delay with 0.02 s steps fires on the twentieth call, and a
        /// zero-delay head still fires on the second.
        /// </summary>
        private void Attack_IE_Update()
        {
            // While the unit counts as dead, queued hits are left in place rather than discarded.
            if (m_hiterList == null || m_hiterList.Count <= 0 || UnitIsDead())
                return;

            for (int j = 0; j < m_hiterList.Count; j++)
            {
                Hiter temp = m_hiterList[j];
                temp._delayTime -= Time.deltaTime;
                temp._delayTime = temp._delayTime > 0 ? temp._delayTime : 0;
            }

            // Only the oldest queued hit is acted on; later ones just wait with their delays
            // already counted down.
            Hiter hiter = m_hiterList[0];

            if (hiter._delayTime <= 0)
            {
                    if (hiter.iAction)
                    {
                        // A hit flagged by BreakInCommonAttack is dropped without firing and
                        // instead ends the basic-attack cooldown at once.
                        if (!hiter._iBreakin)
                        {
                            // A negative _additionID marks a plain basic attack, which fires a
                            // projectile from the hit's own skill entry; zero or more casts the
                            // basic skill's addition skill through UseSkill_Unit instead.
                            if (hiter._additionID < 0)
                                Shoot_IE_Update_IE(hiter._hiter, hiter._additionID, 0, hiter._battleSkillInfo);
                            else
                            {
                                int _sid = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                                UseSkill_Unit(_sid, hiter._hiter, hiter._additionID, true);
                            }
                        }
                        else
                        {
                            m_iAttack = false;
                            m_countDowm_Atk = 0;
                        }
                        // Whether it fired or was cancelled, the hit goes back to the skill
                        // logic's pool and leaves the list.
                        m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref hiter);
                        m_hiterList.Remove(hiter);
                    }
                    else
                    {
                        // If the head has no delay left on its first visit, it is marked active so
                        // the next call fires it; the animation plays only for plain, uncancelled
                        // attacks.
                        hiter.iAction = true;
                        if (hiter._additionID < 0 && !hiter._iBreakin)
                        {
                            // Both action names are the same here, so the random pick in
                            // PlayAttackRandom does not change which clip is asked for.
                            PlayAttackRandom(hiter._hiter, true, hiter._additionID, "Attack", "Attack");
                        }
                    }
            }
            else
            {
                // While the delay still runs, the head is activated once, so its animation starts
                // at the beginning of the wind-up rather than when the hit lands.
                if (!hiter.iAction)
                {
                    hiter.iAction = true;
                    if (hiter._additionID < 0 && !hiter._iBreakin)
                    {
                        PlayAttackRandom(hiter._hiter, true, hiter._additionID, "Attack", "Attack");
                    }
                }
            }
        }

        public override void TakeBackHand()
        {
        }

        /// <summary>
        /// Counts down the basic-attack cooldown that PlayAttack starts, comparing seconds of
        /// FixedUpdate time with GetCommonAtkCD in milliseconds. Example: a 1200 ms cooldown at
        /// 0.02 s steps ends on about the sixtieth call, which clears the attack and skilling flags
        /// and sends the unit to fight idle through Common_Atk_Callback.
        /// </summary>
        public void Common_Attack_Callback()
        {
            if (m_iAttack)
            {
                m_countDowm_Atk += Time.deltaTime;
                int time = GetInitiativenessManager().GetCommonAtkCD();
                if (m_countDowm_Atk * 1000 >= time)
                {
                    m_iAttack = false;
                    m_countDowm_Atk = 0;
                    iActionSkilling = false;
                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, gameObject);
                }
            }
        }

        /// <summary>
        /// Only compelled interrupts outside a pause count. The unit goes to fight idle, then the
        /// queued hit whose id equals the current hiter id is flagged so that Attack_IE_Update
        /// cancels it instead of firing it. Right after PlayAttack, that id is the one given to its
        /// last queued entry.
        /// </summary>
        public override void BreakInCommonAttack(string message, bool isCompel)
        {
            if (GetAttributeManager().GetPause())
                return;

            if (!isCompel)
                return;

            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
                GetStatusManager().PlayFightIdle(true);

            if (m_hiterList == null || m_hiterList.Count <= 0)
                return;

            int hiterID = GetInitiativenessManager().GetHiterID();

            // Only the first matching entry is flagged; any other queued hits still fire.
            for (int i = 0; i < m_hiterList.Count; i++)
                if (hiterID == m_hiterList[i]._hiterID)
				{
                    m_hiterList[i]._iBreakin = true;
					break;
				}
        }

        /// <summary>
        /// A compelled interrupt stops every coroutine of the current cast kept in m_skillHiteList,
        /// then clears the skilling flag, the skill timer and the current skill id. Coroutines that
        /// those coroutines started themselves, such as projectile or logic steps, are not in the
        /// list and keep running.
        /// </summary>
        public override void BreakInSkill(string message, bool isCompel)
        {
            if (GetAttributeManager().GetPause())
                return;

            if (!isCompel)
                return;

            if (m_skillHiteList != null && m_skillHiteList.Count > 0)
            {
                for (int i = 0; i < m_skillHiteList.Count; i++)
                {
                    Coroutine tempCor = m_skillHiteList[i];
                    StopCoroutine(tempCor);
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
        /// Uses the same pause and fight-window gates as UpdateExt. Queued hits are handled before
        /// the basic-attack cooldown check, and skill cooldowns tick last.
        /// </summary>
        public override void FixedUpdate()
        {
            if (GetAttributeManager().GetPause())
                return;

            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_battleManager.GetBattlefieldLodgic().OverFight)
                return;

            base.FixedUpdate();
            // Counts the skill timer down to 0; a remainder smaller than one step can go negative
            // for one call before the next call sets it to 0.
            _skillTime = _skillTime > 0.000001f ? _skillTime - Time.deltaTime : 0;
            GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);
            Attack_IE_Update();
            Common_Attack_Callback();
            UpdateSkillCD();
        }

        /// <summary>
        /// Prepares the unit for battle: clears state, stores the battle manager and builds the
        /// passive, basic and active skill trees for the unit's leader value. It then registers the
        /// morale skill resources, creates the AI from script and finds the stacking attack
        /// passive.
        /// </summary>
        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
        {
            base.init(tid, id, name, mid, script, gameMgr, info);

            ReSetData();

            m_battleManager = gameMgr;

            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());

            // Registers ids 50020000 to 50020039, the range that UseSkill_Unit_Morale maps its
            // value into; uninit makes the same calls with false.
            for (int i = 0; i < 40; i++)
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp(), null);

            AI = HeroAIFactory.Inst.CreateAI(this, script);

            // Looks for a passive whose result type adds attack and has a struck-down count; its
            // ids and layer cap drive TroopAllDead and CleanAllAttribute.
            m_structDownFunction = JudgeStructDownFunction(ref m_structDownFunction_rid, PassiveResultsType.Result_ADD_ATK);
        }

        /// <summary>
        /// Undoes init: resets the attack timer, releases the basic, active and passive trees, then
        /// unregisters the same 40 ids by passing false.
        /// </summary>
        public override void uninit()//释放
        {
            GetInitiativenessManager().SetAtkCurTime(0f);
            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());

            for (int i = 0; i < 40; i++)
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, false, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp(), null);
        }

        public override void SetPause(bool iPause)//切暂停
        {
            base.SetPause(iPause);
        }

        /// <summary>
        /// Reports true whatever the base call returns.
        /// </summary>
        public override bool ShowVictory()//胜利
        {
            base.ShowVictory();
            return true;
        }


        public override void MoveAgent(Vector3 targetPosition, MoveType moveType)//角色移动
        {
            base.MoveAgent(targetPosition, moveType);
        }

        /// <summary>
        /// Animation event handler for camera shake. intParameter names a skill id, and zero or
        /// below is ignored. If that id is not a known active skill, the string is tried as an id,
        /// and if that fails too the values of the basic skill's addition apply. The shake only
        /// triggers when its strength is at least 1 and the unit's leader value is at least 1.
        /// </summary>
        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            int index = nAnimationEvent.intParameter;

            if (index <= 0)
                return;

            string actionName = nAnimationEvent.stringParameter;

            bool iContains = false;
            int lookupIndex = index;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(index))
                iContains = true;
            // Falls back to the event's string as a skill id; a non-numeric string is ignored.
            int strIndex;
            if (!iContains && int.TryParse(actionName, out strIndex) && GetInitiativenessManager().GetSkillsMap().ContainsKey(strIndex))
            {
                iContains = true;
                lookupIndex = strIndex;
            }

            float _shake = !iContains ? GetInitiativenessManager().GetCommonSkill_Addition()._shake : GetInitiativenessManager().GetSkillsMapContainsKey(lookupIndex)._shake;
            float _delay_shakeTime = !iContains ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : GetInitiativenessManager().GetSkillsMapContainsKey(lookupIndex)._delay_shakeTime;

            if (_shake >= 1 && GetAttributeManager().GetLeader() >= 1)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(_shake, this, index);
            }
        }

        /// <summary>
        /// Animation event handler: a positive intParameter selects the active skill with that id,
        /// or the basic skill's addition when the id is unknown, and floatParameter is passed to
        /// SetSkillName as the time.
        /// </summary>
        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            int nsId = nAnimationEvent.intParameter;

            if (nsId <= 0)
                return;

            bool iContains = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(nsId))
                iContains = true;

            string skillName = nAnimationEvent.stringParameter;
            float skillTime = nAnimationEvent.floatParameter;
            SetSkillName(!iContains ? GetInitiativenessManager().GetCommonSkill_Addition() : GetInitiativenessManager().GetSkillsMap()[nsId], skillTime);
        }

        /// <summary>
        /// Starts a basic attack. It refuses while paused, dead, unable to move or casting a skill,
        /// or when iCase is false. With a target, it starts the cooldown counted by
        /// Common_Attack_Callback and queues one pooled hit per entry of the basic skill. With a
        /// null target, it only resets the attack timer and the current skill id, yet still returns
        /// true.
        /// </summary>
        public override bool PlayAttack(CUnit unit, bool iCase, int nSelect)
        {
            if (GetAttributeManager().GetPause())
                return false;

            if (UnitIsDead())
                return false;

            if (Unmovable())
                return false;

            if (iActionSkilling)
                return false;

            if (!iCase)
                return false;

            GetInitiativenessManager().SetAtkCurTime(0f);
            GetInitiativenessManager().SetSkillIDCur(0);

            if (unit != null)
            {
                m_countDowm_Atk = 0;
                m_iAttack = true;

                // The wind-up delay shrinks with action speed: for example, _delay_logic 0.6 and
                // speed 1.5 give 0.4 s. The delay applies only to plain attacks with nSelect below
                // 0, and other hits are queued with no delay.
                float speed = GetAttributeManager().GetActionSpeed();
                float daley_LogicTime = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                daley_LogicTime /= speed;

                List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                for (int i = 0; i < battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo _temp = battleSkillInfoVec[i];
                    Hiter hiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                    hiter._hiter = unit;
                    hiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                    hiter._additionID = nSelect;
                    // Each queued hit gets a fresh id from UpdateHiterID, which
                    // BreakInCommonAttack later matches against.
                    GetInitiativenessManager().UpdateHiterID(1);
                    hiter._hiterID = GetInitiativenessManager().GetHiterID();
                    hiter._iBreakin = false;
                    hiter.iAction = false;
                    hiter._delayTime = nSelect < 0 ? daley_LogicTime : 0;
                    hiter._battleSkillInfo = _temp;
                    m_hiterList.Add(hiter);
                }
            }

            return true;//Idle--->普通攻击
        }

        /// <summary>
        /// Chooses between two attack clips and defers to the base PlayAttack: action_1 when
        /// Util.Random returns 0 or the leader value is 0, and action_2 otherwise.
        /// </summary>
        public void PlayAttackRandom(CUnit unit, bool iCase, int nSelect, string action_1, string action_2)
        {
            int ran = Util.Random(0, 2);
            if (ran == 0 || GetAttributeManager().GetLeader() == 0)
                base.PlayAttack(unit, iCase, nSelect, action_1);
            else
                base.PlayAttack(unit, iCase, nSelect, action_2);
        }

        /// <summary>
        /// This is the same active skill map that UseSkill_Unit, the radius helpers and the
        /// multi-target coroutines index by skill id, so an id they use must be present in it.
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
        /// Maps value onto the morale skill range starting at 50020000. A positive value is added
        /// directly, a negative value adds nCount plus its magnitude, and zero picks the base id.
        /// Example: value -3 with nCount 10 gives 50020013. The cast always targets this unit, and
        /// true is returned whatever the inner call reports.
        /// </summary>
        public override bool UseSkill_Unit_Morale(CUnit nUnit, int value, int nCount)//释放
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
        /// Casts a skill from the global sequence table without the cooldown, pause or casting
        /// checks of UseSkill_Unit. Unknown ids return false, and known non-Initiative skills
        /// return true without doing anything. Each entry is scheduled through UseSkill__Base_IE at
        /// the cast-time target position; these coroutines are not recorded in m_skillHiteList, so
        /// BreakInSkill cannot stop them.
        /// </summary>
        public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit)//释放
        {
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
                return false;

            SkillsType _utype = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
            int _cd = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int _cdtype = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
            float _intervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
            List<BattleSkillInfo> _battleSkillInfoVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
            float _delay_logic = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int _sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
            List<float> _intervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;
            Vector3 targetPos = nUnit.transform.position;

            if (_utype == SkillsType.Initiative)
            {
                for (int i = 0; i < _battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo _temp = _battleSkillInfoVec[i];
                    // Per-entry delays come from _intervalTimeList when it has an element for
                    // every skill entry; otherwise entries are spaced evenly by _intervalTime.
                    // Either way _delay_logic is added, and only entries whose index is at most
                    // _sEffectTime play their visual effect.
                    if (_intervalTimeList != null && _intervalTimeList.Count > 0 && _battleSkillInfoVec.Count <= _intervalTimeList.Count)
                        StartCoroutine(UseSkill__Base_IE(_temp, nUnit, targetPos, _intervalTimeList[i] + _delay_logic, i, i <= _sEffectTime));
                    else
                        StartCoroutine(UseSkill__Base_IE(_temp, nUnit, targetPos, i * _intervalTime + _delay_logic, i, i <= _sEffectTime));
                }
            }
            
            return true;
        }

        /// <summary>
        /// Main skill cast. Data comes from the active skill map when _sid is in it, and from the
        /// basic skill's addition otherwise. After the gates, the cast goes ahead only when its
        /// cooldown key is ready or the skill has no cooldown; a cast held back by its cooldown
        /// still returns true. A cast that goes ahead may set immunity, play the action and
        /// schedule hits or a summon, and it updates the skill's current cooldown.
        /// </summary>
        public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null)//释放
        {
            if (GetAttributeManager().GetPause())
                return false;

            bool iContains = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
                iContains = true;

            if (iContains && !GetInitiativenessManager().GetSkillsMap()[_sid]._enable)
            {
                Debug.Log("Skill is Disenable<------------------------");
                return false;
            }

            // ForceConjure lets chosen skills bypass both the unmovable check and the
            // already-casting check.
            if (Unmovable() && !GetInitiativenessManager().ForceConjure(_sid))
                return false;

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

            // Every value below follows the same choice: the skill map entry when the id is known,
            // and the basic skill's addition otherwise.
            SkillsType _utype = (SkillsType)(!iContains ? GetInitiativenessManager().GetCommonSkill_Addition()._utype : GetInitiativenessManager().GetSkillsMap()[_sid]._utype);
            int _cd = !iContains ? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager().GetSkillsMap()[_sid]._cd;
            int _cdtype = !iContains ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
            // AlwaysIn cooldowns are looked up under the skill's own id instead of a shared
            // cooldown type.
            _cdtype = _cdtype != (int)CDType.AlwaysIn ? _cdtype : _sid;
            string _actionName = !iContains ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;
            float _intervalTime = !iContains ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            List<BattleSkillInfo> _battleSkillInfoVec = !iContains ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;
            float _delay_logic = !iContains ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
            float _actionTime_1 = !iContains ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
            float _actionTime_2 = !iContains ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
            float _actionTime_3 = !iContains ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
            int _sEffectTime = !iContains ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;
            string _immuneBufInfo = !iContains ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            int _immuneBufInfoAction = !iContains ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;
            List<float> _intervalTimeList = !iContains ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;          
            int _moveType = !iContains ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;
            float _sustainTime = !iContains ? GetInitiativenessManager().GetCommonSkill_Addition()._sustainTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
            int _summonCount = !iContains ? GetInitiativenessManager().GetCommonSkill_Addition()._summonCount : GetInitiativenessManager().GetSkillsMap()[_sid]._summonCount;

            // A _cdtype of 0 skips the cooldown check. Any other key must exist in the cooldown
            // map with curTime at or below 0, or nothing is cast.
            if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_cdtype) || _cdtype == 0)
            {
                bool iContainsCD = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_cdtype);
                CDStruct cDStruct = null;
                if (iContainsCD)
                    cDStruct = GetInitiativenessManager().GetSkillsCDMap()[_cdtype];

                if ((cDStruct != null && cDStruct.curTime <= 0) || _cdtype == 0)
                {
                    // A cast forced over a skill still playing stops that skill's coroutines
                    // first; handles of a finished cast are just dropped.
                    if (iActionSkilling)
                        for (int c = 0; c < m_skillHiteList.Count; c++)
                            StopCoroutine(m_skillHiteList[c]);
                    m_skillHiteList.Clear();
                    // Addition skills scale every timing by action speed; for example, speed 2
                    // halves _actionTime_1, _delay_logic and _intervalTime.
                    if (_utype == SkillsType.Initiative_Addition)
                    {
                        float _speed = GetAttributeManager().GetActionSpeed();
                        _actionTime_1 /= GetAttributeManager().GetActionSpeed();
                        _actionTime_2 /= GetAttributeManager().GetActionSpeed();
                        _actionTime_3 /= GetAttributeManager().GetActionSpeed();
                        _delay_logic /= GetAttributeManager().GetActionSpeed();
                        _intervalTime /= GetAttributeManager().GetActionSpeed();
                    }

                    // The literal string "null" counts as no immunity, as it does for action and
                    // model names elsewhere in this class.
                    if (_immuneBufInfo != null && !_immuneBufInfo.Equals("null"))
                    {
                        // Immunity lasting _actionTime_2 starts now when it is set to start
                        // immediately or there is no first action time. Otherwise a tracked
                        // coroutine applies it after _actionTime_1, so an interrupt before then
                        // cancels it.
                        if (_immuneBufInfoAction == (int)ImmuneStatus.ImmuneStart || _actionTime_1 <= 0)
                            SetImmuneBuf(_immuneBufInfo, true, _actionTime_2, _sid, 0, 0);
                        else
                        {
                            Coroutine coroutine = StartCoroutine(SetImmuneBuf(_immuneBufInfo, true, _actionTime_1, _sid, _actionTime_2));
                            m_skillHiteList.Add(coroutine);
                        }
                    }

                    // iActionSkilling blocks PlayAttack and non-forced casts until something
                    // clears it: the callback coroutine, Common_Attack_Callback, BreakInSkill, or
                    // the branches just below when no action is played.
                    iActionSkilling = true;

                    if (iAction)
                    {
                        GetInitiativenessManager().SetSkillIDCur(_sid);

                        if (_actionName != null && !_actionName.Equals("null"))
                        {
                            // Addition skills take the basic-attack cooldown as their action
                            // length; for example, 1200 ms becomes 1.2 s.
                            if (_utype == SkillsType.Initiative_Addition)
                                _actionTime_1 = GetInitiativenessManager().GetCommonAtkCD() * 1.0f / 1000;

                            GetStatusManager().ChangeAnimation(_actionName, _actionTime_1);
                            // Only these types schedule the return to idle after both action
                            // times; other types that play an action leave iActionSkilling set for
                            // code such as Common_Attack_Callback or BreakInSkill to clear.
                            if (_utype == SkillsType.Initiative || _utype == SkillsType.Summon_Skill || _utype == SkillsType.forcibly)
                            {
                                Coroutine coroutine = StartCoroutine(UseSkill_Unit_Callback_Action(_actionName, _actionTime_1 + _actionTime_2, _sid));
                                m_skillHiteList.Add(coroutine);
                            }
                        }
                        else if (_moveType == 0)
                        {
                            // With no action name and a _moveType of 0, the cast holds the unit
                            // for no time.
                            iActionSkilling = false;
                        }
                    }
                    else
                        iActionSkilling = false;

                    // Every hit scheduled below receives this position as it was at cast time.
                    // nUnit must not be null here.
                    Vector3 targetPos = nUnit.transform.position;
                    // Addition skills schedule nothing here, though the condition and effect steps
                    // after this block still run for them.
                    if (_utype == SkillsType.Initiative_Addition)
                    {

                    }
                    else if (_utype == SkillsType.Summon_Skill)
                    {
                        // Summons read the skill map entry directly, so a summon skill has to be
                        // in the active skill map.
                        Coroutine coroutine = StartCoroutine(CreateSummom(_summonCount, this, GetInitiativenessManager().GetSkillsMap()[_sid], nUnit, targetPos, _sustainTime, _delay_logic));
                        m_skillHiteList.Add(coroutine);
                    }
                    else
                    {
                        // _skillTime only grows here, to at least the spread of the hit schedule,
                        // without the _delay_logic offset. Example: 3 entries 0.5 s apart give 1.5
                        // s, while a longer remainder already running is kept; FixedUpdate counts
                        // it down.
                        float dely = _battleSkillInfoVec.Count * _intervalTime;
                        _skillTime = _skillTime > dely ? _skillTime : dely;
                        for (int i = 0; i < _battleSkillInfoVec.Count; i++)
                        {
                            BattleSkillInfo _temp = _battleSkillInfoVec[i];
                            // Scheduling works as in UseSkill_Unit_Morale, but each handle is kept
                            // so an interrupt can stop it. Example: 3 entries with _intervalTime
                            // 0.5 and _delay_logic 0.2 wait 0.2, 0.7 and 1.2 s.
                            if (_intervalTimeList != null && _intervalTimeList.Count > 0 && _battleSkillInfoVec.Count <= _intervalTimeList.Count)
                            {
                                Coroutine coroutine =  StartCoroutine(UseSkill__Base_IE(_temp, nUnit, targetPos, _intervalTimeList[i] + _delay_logic, i, i <= _sEffectTime));
                                m_skillHiteList.Add(coroutine);
                            }
                            else
                            {
                                Coroutine coroutine =  StartCoroutine(UseSkill__Base_IE(_temp, nUnit, targetPos, i * _intervalTime + _delay_logic, i, i <= _sEffectTime));
                                m_skillHiteList.Add(coroutine);
                            }
                        }
                    }
                    Dictionary<int, BattleSequenceSkillInfo> _skillsMap = GetInitiativenessManager().GetSkillsMap();
                    // The skill logic applies the use conditions and receives m_iAttack and
                    // m_countDowm_Atk by reference, so it may change the basic-attack cooldown
                    // state. The effect step follows, and the skill's current cooldown is updated
                    // last.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(iContains, ref _skillsMap, _sid, ref m_iAttack, ref m_countDowm_Atk, this);//使用条件
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(iContains, ref _skillsMap, _sid, this);//使用特效
                    GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0, 0);
                }
            }

            return true;
        }

        /// <summary>
        /// Waits delay seconds as a count of FixedUpdate steps, summons at the main target, then
        /// adds summons at other nearby enemies until count is reached. Nearby units come from a
        /// circle whose size is the skill radius plus this unit's radius. A candidate must be
        /// alive, in another camp, not the main target, and match the skill's destination type.
        /// Example: count 3 gives the main summon plus up to two more, while count 1 or less gives
        /// only the main one.
        /// </summary>
        private IEnumerator CreateSummom(int count, CUnit nParent, BattleSequenceSkillInfo nBattleSequenceSkillInfo, CUnit nTargetUnit, Vector3 targetPosition, float lifeTime, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            // The skip flag is read once, after the wait, and used for every summon of this cast.
            bool nSkip = GetAttributeManager().GetSkip();

            m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this, nBattleSequenceSkillInfo, nTargetUnit, targetPosition, lifeTime, nSkip);

            m_multipleTargetDic.Clear();
            float collectionRadius = GetMultipleSkillRadius(nBattleSequenceSkillInfo._sid) + GetAttributeManager().GetRadius();
            DetectionRoundObject(collectionRadius, ref m_multipleTargetDic);
            // curCount starts at 1 because the main target's summon already counts toward the
            // total.
            int curCount = 1;

            DesType desType = (DesType)Skill_Unit_List()[nBattleSequenceSkillInfo._sid]._destinationType;

            if (m_multipleTargetDic != null && m_multipleTargetDic.Count > 0)
            {
                foreach (var item in m_multipleTargetDic)
                {
                    CUnit _tempUnit = item.Value;

                    if (!_tempUnit.UnitIsDead() && _tempUnit.GetAttributeManager().GetCamp() != GetAttributeManager().GetCamp() && _tempUnit.GetAttributeManager().GetUID() != nTargetUnit.GetAttributeManager().GetUID() && _tempUnit.IsFindDestType(desType))
                    {
                        if (curCount < count)
                        {
                            curCount++;
                            m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this, nBattleSequenceSkillInfo, _tempUnit, _tempUnit.transform.position, lifeTime, nSkip);
                        }
                        else
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Delayed multi-target form of Logic_IE: applies battleSkillInfo to the main unit, then to
        /// at most _multipleCount minus one other enemies found around this unit. Radius and
        /// destination type come from m_curSkillId rather than from a parameter, so it must hold an
        /// id in the active skill map when this runs.
        /// </summary>
        private IEnumerator multiple_Skill_IE(CUnit unit, CUnit obj, Vector3 targetPositon, float delay, BattleSkillInfo battleSkillInfo, string modeName, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            // The main hit is started with no further delay, since the wait above already covered
            // it.
            StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, 0, nIndex));

            
            m_multipleTargetDic.Clear();

            float collectionRadius = GetMultipleSkillRadius(m_curSkillId) + GetAttributeManager().GetRadius();
            DetectionRoundObject(collectionRadius, ref m_multipleTargetDic);
            int curCount = 1;

            DesType desType = (DesType)Skill_Unit_List()[m_curSkillId]._destinationType;
            if (m_multipleTargetDic != null && m_multipleTargetDic.Count > 0)
            {
                foreach (var item in m_multipleTargetDic)
                {
                    CUnit _tempUnit = item.Value;

                    if (!_tempUnit.UnitIsDead() && _tempUnit.GetAttributeManager().GetCamp() != GetAttributeManager().GetCamp() && _tempUnit.GetAttributeManager().GetUID() != obj.GetAttributeManager().GetUID() && _tempUnit.IsFindDestType(desType))
                    {
                        if (curCount < battleSkillInfo._multipleCount)
                        {
                            curCount++;
                            StartCoroutine(Logic_IE(_tempUnit, _tempUnit.gameObject.transform.position, false, battleSkillInfo, 0, nIndex));
                        }
                        else
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Search radius for extra targets; a value of 9999 or more stands for unlimited and is
        /// replaced by the unit's attack distance. The id must be in the active skill map, or the
        /// dictionary lookup throws.
        /// </summary>
        public float GetMultipleSkillRadius(int _skillId)
        {
            float _radius = Skill_Unit_List()[_skillId]._radius;
            if (_radius >= 9999f)        //代表搜索半圆无限大
            {
                _radius = GetAttributeManager().GetAttackDistance();       //z用视野的攻击范围代替--不确定以后会不会变
            }
            return _radius;
        }

        /// <summary>
        /// Projectile-hit callback for basic attacks: returns the oldest entry of
        /// m_hiterList_Remove, if any, to the pool. It releases at most one entry per call and
        /// always reports true.
        /// </summary>
        public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos)
        {
            if (m_hiterList_Remove != null && m_hiterList_Remove.Count > 0)
            {
                Hiter hiter = m_hiterList_Remove[0];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref hiter);
                m_hiterList_Remove.Remove(hiter);
            }

            return true;
        }

        /// <summary>
        /// Ends a basic attack by going back to fight idle, unless the unit is dead or the fight is
        /// over; the skip flag is passed through.
        /// </summary>
        public override bool Common_Atk_Callback(int id, GameObject target)
        {
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
                GetStatusManager().PlayFightIdle(GetAttributeManager().GetSkip());

            return true;
        }

        /// <summary>
        /// Runs the base update and then marks the caller's result as enabled regardless, so every
        /// passive this unit checks counts as active.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)//判断技能发动状态
        {
            base.Update_Unit_Skill_Passiveness_Status(ref results);
            bool bResult = false;
		    bResult = true;

            results._enable = bResult;
            return bResult;
        }

        /// <summary>
        /// Adds or removes one passive flag by key and mirrors the change into the passive manager.
        /// Adding needs operation true, a key not yet present and an enabled result, which
        /// Update_Unit_Skill_Passiveness_Status always grants. Removing needs operation false and a
        /// present key. A duplicate add, or the removal of a missing key, changes nothing and
        /// returns false.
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

                // The return value is the outcome of the dictionary removal, which is true here
                // because the key was just found.
                bool bResult = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, false);
                GetPassivenessManager().SetPassiveness(key, result, false);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false, isShowEffect);
                return bResult;
            }

            return false;
        }

        /// <summary>
        /// Called when a skill projectile arrives: applies the skill logic at the hit point and
        /// releases one pending entry from m_hiterList_Remove. It then places the model effect at
        /// once, unless the model name is missing or "null" or the skip flag is set.
        /// </summary>
        public override bool UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo, CUnit m_target, Vector3 m_targetPos, int nIndex)
        {
            base.UseSkill_Projectile_Callback(battleSkillInfo, m_target, m_targetPos, nIndex);

            string nameStr = battleSkillInfo._modeName;
            STarget _target = (STarget)battleSkillInfo._sTarget;

            // The skill logic reuses the shared _dictObj and _dictTroop without clearing them
            // first, unlike AttackCallBack_IE.
            if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(m_target, m_targetPos, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex, null);

            if (m_hiterList_Remove != null && m_hiterList_Remove.Count > 0)
            {
                Hiter hiter = m_hiterList_Remove[0];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref hiter);
                m_hiterList_Remove.Remove(hiter);
            }

            bool nSkip = GetAttributeManager().GetSkip();
            if (nameStr == null || nameStr.Equals("null") || nSkip)
                return true;

            PlaySkill_TakeHand_Course(m_target, m_targetPos, _target, nameStr, battleSkillInfo, 0f);

            return true;
        }

        //受击
        public override void PlayHit()
        {
            base.PlayHit();
        }

        /// <summary>
        /// Ignored while paused, so a stop requested during a pause is dropped rather than
        /// deferred.
        /// </summary>
        public override void StopAction(string message, bool isCompel = false)
        {
            if (GetAttributeManager().GetPause())
                return;

            base.StopAction(message, isCompel);
        }

        /// <summary>
        /// Death handling is skipped entirely while paused.
        /// </summary>
        public override void UnitDead()
        {
            if (GetAttributeManager().GetPause())
                return;

            base.UnitDead();
        }

        /// <summary>
        /// Calls through the virtual method do nothing here; UpdateExt still reaches the base
        /// version through base.UpdateFightInfo.
        /// </summary>
        public override void UpdateFightInfo()
        {
        }

        /// <summary>
        /// Walks every passive countdown entry, nested first by outer key and then by ulong key,
        /// and hands each one to Update_Unit_Skill_PassivenessDetail. It returns false only when no
        /// countdown exists.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness()//判断技能发动
        {

            if (!GetPassivenessManager().IsPassivitySkillCountDownExist())
                return false;

            var itor1 = GetPassivenessManager().GetPassivitySkillCountDownDic().GetEnumerator();
            while (itor1.MoveNext())
            {
                Dictionary<ulong, PassiveResults> temp1 = itor1.Current.Value;
                {
                    var itor2 = temp1.GetEnumerator();
                    while (itor2.MoveNext())
                    {
                        Update_Unit_Skill_PassivenessDetail(itor2.Current.Value);
                    }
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
            bool bResult = base.UnitIsDead();
            return bResult;
        }

        /// <summary>
        /// Fills the caller's dictionary, not the _dictObj field that the parameter shadows, with
        /// the grid's units within radius of this unit's x and z.
        /// </summary>
        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(transform.position.x, transform.position.z, radius, ref _dictObj, (int)CollectionType.CollectDestination);
        }

        //Idle--->释放技能回调
        private IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay, int sid)
        {
            // Ends a cast after its action time. After the FixedUpdate-step wait, it returns the
            // unit to fight idle if the unit is alive, still casting and the fight goes on; it
            // clears iActionSkilling in every case.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
                GetStatusManager().PlayFightIdle(true);

            iActionSkilling = false;
        }

        /// <summary>
        /// Fires one entry of a skill after its delay, routed by trajectory. Single and
        /// MultipleSingle scopes need a unit and do nothing without one. Common applies the logic
        /// after the take-hand plus hit-hand delay and places the effect after the take-hand delay.
        /// The bullet kinds start projectile coroutines with the take-hand delay, and Link and
        /// Disperse do nothing here. Coroutines started here are not tracked in m_skillHiteList.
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
                    iContinue = false;
            }

            if (iContinue)
            {
                switch (_trajectory)
                {
                    case Trajectory.Common:
                        StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex));
						bool nSkip = GetAttributeManager().GetSkip();
						// The effect is skipped for unnamed models, for entries past _sEffectTime
						// and when the skip flag is set; the logic above has already been started
						// either way.
						if (nameStr == null || nameStr.Equals("null") || !iPlayEffect || nSkip)
							yield break;

						StartCoroutine(PlaySkill_TakeHand_Course_IE(unit, targetPositon, _target, nameStr, battleSkillInfo, _takeHandTime));//播放参与者的动作

						yield break;
                    case Trajectory.Bullet:
                        StartCoroutine(Shoot_Skill_IE(this, unit, targetPositon, _takeHandTime, battleSkillInfo, projectileStr, nIndex));
						yield break;
					case Trajectory.MultipleBullet:
						StartCoroutine(multiple_Shoot_Skill_IE(this, unit, targetPositon, _takeHandTime, battleSkillInfo, projectileStr, nIndex));
						yield break;
                    case Trajectory.Link:
						yield break;
                    case Trajectory.Disperse:
                        yield break;
                }
            }
        }

        /// <summary>
        /// Takes a pooled effect by model name and places it according to the target kind, then
        /// returns it to the pool after the entry's _sustainTime. When the pool gives nothing back,
        /// nothing is shown.
        /// </summary>
        private void PlaySkill_TakeHand_Course(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            GameObject temp = BattlePrefabManager.Instance.GetBattlePoolObject(nameStr);
            if (temp != null)
            {
                if (_target == STarget.Other)
                {
                    temp.transform.parent = transform.parent;

                    // For Other, the effect sits under this unit's parent at the target's x and z;
                    // the target's y is multiplied by Vector3.zero and dropped, so the effect
                    // keeps its own height.
                    Vector3 yPos = temp.transform.position.y * Vector3.up;
                    Vector3 xzPos = targetPositon.x * Vector3.right + targetPositon.y * Vector3.zero + targetPositon.z * Vector3.forward;
                    temp.transform.position = xzPos + yPos;

                }
                else if (_target == STarget.Target && unit != null)
                {
                    // For Target, the effect takes the target unit's parent, and its local
                    // position is set to the target's world position.
                    Vector3 xzPos = unit.transform.position;

                    temp.transform.parent = unit.gameObject.transform.parent;
                    temp.transform.localPosition = xzPos;

                }
                else
                {
                    // Any other case, including Target with no unit, attaches the effect at the
                    // origin of this unit's child named Bip. transform.Find returns null when
                    // there is no such child, and the chained .transform would then throw.
                    temp.transform.parent = transform.Find("Bip").transform;
                    temp.transform.localPosition = Vector3.zero;
                }

                float returnTime = battleSkillInfo._sustainTime;
                StartCoroutine(ReturnSkill_IE(temp, nameStr, returnTime));
            }
        }

        /// <summary>
        /// Uses the same placement as PlaySkill_TakeHand_Course, delayed by delay seconds through a
        /// Yielders wait.
        /// </summary>
        private IEnumerator PlaySkill_TakeHand_Course_IE(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            yield return Yielders.GetWaitForSeconds(delay);

            PlaySkill_TakeHand_Course(unit, targetPositon, _target, nameStr, battleSkillInfo, delay);
        }

        /// <summary>
        /// Shows or hides obj after delay seconds.
        /// </summary>
        private IEnumerator UpdateAnimationStatus(GameObject obj, float delay, bool status)
        {
            yield return Yielders.GetWaitForSeconds(delay);

            obj.SetActive(status);
        }

        /// <summary>
        /// Hands obj back to the pool under the name it was taken with, so the name must match the
        /// one given to GetBattlePoolObject.
        /// </summary>
        private IEnumerator ReturnSkill_IE(GameObject obj, string nameStr, float delay)
        {
            yield return Yielders.GetWaitForSeconds(delay);

            BattlePrefabManager.Instance.ReturnBattleObjectToPool(nameStr, obj);
        }

        /// <summary>
        /// Launches the projectile for a queued basic-attack hit. The projectile comes from the
        /// pool under the hit entry's _projectile name, leaves from the entry's sender-point offset
        /// and aims at the target's current position. Its index is the entry's position in the
        /// basic skill list, or -1 when the entry is not in that list. The addition id and this
        /// unit as delegate are set before the battlefield logic registers it.
        /// </summary>
        public void Shoot_IE_Update_IE(CUnit objUnit, int _additionID, float delay, BattleSkillInfo hitSkillInfo)
        {
            List<BattleSkillInfo> battleSkillInforVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            // The queued hit's own entry of the basic skill sets the projectile.
            if (battleSkillInforVec == null || battleSkillInforVec.Count <= 0)
                return;

            BattleSkillInfo battleSkillInfor = hitSkillInfo;
            string nameStr = battleSkillInfor._projectile;
            CUnit manager = this;
            bool nSkip = GetAttributeManager().GetSkip();
            Vector3 senderPoint = Vector3.right * battleSkillInfor._senderPointX + Vector3.up * battleSkillInfor._senderPointY + Vector3.forward * battleSkillInfor._senderPointZ;
            CProjectile temp2 = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(nameStr);
            temp2.CreateOneMagicBall(manager, objUnit, objUnit.gameObject.transform.position, m_bulletAngle, m_bulletSpeed, nameStr, m_battleManager, battleSkillInfor, GetInitiativenessManager().GetCommonSkill(), false, battleSkillInforVec.IndexOf(battleSkillInfor), senderPoint, true, nSkip);
            temp2.SetAdditionID(_additionID);
            temp2.SetDelegate(this, "CRavenMage");
            if (BFLogic)
                BFLogic.AddOneCProjectile(temp2);
        }

        /// <summary>
        /// Fires one skill projectile after the FixedUpdate-step wait. modeName replaces the
        /// entry's projectile name unless it is "null"; it must not be null itself, since Equals is
        /// called on it. Unlike the basic-attack path, no basic skill or addition id is attached.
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
            if (!modeName.Equals("null"))
            {
                projectileStr = modeName;
            }
            bool nSkip = GetAttributeManager().GetSkip();
            Vector3 senderPoint = Vector3.right * nBattleSkillInfo._senderPointX + Vector3.up * nBattleSkillInfo._senderPointY + Vector3.forward * nBattleSkillInfo._senderPointZ;

            CProjectile temp = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(projectileStr);
            temp.CreateOneMagicBall(unit, obj, targetPositon, m_bulletAngle, m_bulletSpeed, projectileStr, m_battleManager, nBattleSkillInfo, null, true, nIndex, senderPoint, false, nSkip);
            temp.SetDelegate(this, "CRavenMage");
            if (BFLogic)
                BFLogic.AddOneCProjectile(temp);

            
            
        }

        /// <summary>
        /// Applies one skill entry to unit after the FixedUpdate-step wait; a null unit or a
        /// missing skill logic makes it a no-op. The shared scratch dictionaries are passed by
        /// reference and are not cleared here.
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



        private void UpdateFriendlyDeadCount()
        {
            if (m_MaxPassiveLayer <= m_CurPassiveLayer)
                return;
        }

        //清除属性
        public override void CleanAllAttribute()
        {
            // Base attributes are cleared first, then the attack added by the stacking passive is
            // removed and the layer count is reset.
            base.CleanAllAttribute();
            ClearAttribute_By_Passiveness_RavenMage();
        }

        /// <summary>
        /// Finds the stacking passive recorded by JudgeStructDownFunction and, for its matching
        /// result entry, removes all stacked attack at once and sets the layer count to 0. Without
        /// such a passive, the layer count is left as it is.
        /// </summary>
        private void ClearAttribute_By_Passiveness_RavenMage()
        {
            BattleSequenceSkillInfo_Pas _psikllinfo = GetPassivenessManager().PassivityContainsKey(m_structDownFunction);
            if (_psikllinfo != null)
            {
                for (int i = 0; i < _psikllinfo._passiveResultsList.Count; ++i)
                {
                    PassiveResults result = _psikllinfo._passiveResultsList[i];

                    if (result._rid == m_structDownFunction_rid)
                    {
                        int _value_c = result._value_c;
                        float _percent_c = result._percent_c;
                        int _tempAtk = -_value_c * m_CurPassiveLayer;
                        int curAtk = GetAttributeManager().GetATK();
                        // Reverses every stacked layer at once: flat part _value_c plus _percent_c
                        // of the current ATK per layer. Example: _value_c 10, _percent_c 0.1, ATK
                        // 200, 3 layers gives -10*3 - 20*3 = -90 passed to UpdateAttackExt.
                        _tempAtk -= (int)(curAtk * _percent_c) * m_CurPassiveLayer;
                        GetAttributeManager().UpdateAttackExt(_tempAtk);
                        m_CurPassiveLayer = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Adds one layer of the passive attack bonus while the count is below the result's
        /// _maxLayers. Example: _value_c 10, _percent_c 0.1 and ATK 200 add 30 and reach layer 1,
        /// and each later call reads the ATK current at that time. At the cap nothing is added, yet
        /// true is still returned; false only means the passive was not found.
        /// </summary>
        private bool UpdateAttribute_By_Passiveness_RavenMage(int psid, int rid)
        {
            BattleSequenceSkillInfo_Pas _psikllinfo = GetPassivenessManager().PassivityContainsKey(psid);
            if (_psikllinfo == null)
                return false;

            for (int i = 0; i < _psikllinfo._passiveResultsList.Count; ++i)
            {
                PassiveResults result = _psikllinfo._passiveResultsList[i];

                if (result._rid == rid && result._maxLayers > m_CurPassiveLayer)
                {
                    int _value_c = result._value_c;
                    float _percent_c = result._percent_c;
                    m_CurPassiveLayer++;
                    int _tempAtk = _value_c;
                    int curAtk = GetAttributeManager().GetATK();
                    _tempAtk += (int)(curAtk * _percent_c);
                    GetAttributeManager().UpdateAttackExt(_tempAtk);
                }
            }
            return true;
        }

        /// <summary>
        /// Scans the passive tree for a result of the requested type with a positive
        /// _struckDownCount, returns its passive id and writes the result id and layer cap along
        /// the way. The break leaves only the inner loop, so when several passives match, the last
        /// one visited wins. It returns 0 and leaves the ref untouched when no passive exists or
        /// none matches.
        /// </summary>
        private int JudgeStructDownFunction(ref int structDownFunction_rid, PassiveResultsType nPassiveResultsType)
        {
            int structDownFunction = 0;

            if (!GetPassivenessManager().IsPassivityExist())
                return 0;

            foreach (var i in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas temp1 = i.Value;
                if (temp1._passiveResultsList != null && temp1._passiveResultsList.Count > 0)
                {
                    for (int j = 0; j < temp1._passiveResultsList.Count; ++j)
                    {
                        PassiveResults results = temp1._passiveResultsList[j];
                        if (results._prType == (int)nPassiveResultsType && results._struckDownCount > 0)
                        {
                            structDownFunction = temp1._psid;
                            structDownFunction_rid = results._rid;
                            m_MaxPassiveLayer = results._maxLayers;
                            break;
                        }
                    }
                }
            }
            return structDownFunction;
        }

        /// <summary>
        /// Fires at the main target, then at up to _multipleCount minus one other enemies near this
        /// unit, with each shot immediate after the shared wait. Candidates pass the same filter as
        /// in CreateSummom, and radius and destination type come from m_curSkillId. Example:
        /// _multipleCount 3 shoots the main target plus at most two others, while 1 or less shoots
        /// only the main target.
        /// </summary>
        private IEnumerator multiple_Shoot_Skill_IE(CUnit unit, CUnit obj, Vector3 targetPositon, float delay, BattleSkillInfo battleSkillInfo, string modeName, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            // The delay has already been waited here, so each shot starts without a further wait.
            StartCoroutine(Shoot_Skill_IE(this, obj, targetPositon, 0, battleSkillInfo, modeName, nIndex));

            m_multipleTargetDic.Clear();

            float collectionRadius = GetMultipleBulletRadius(m_curSkillId) + GetAttributeManager().GetRadius();
            DetectionRoundObject(collectionRadius, ref m_multipleTargetDic);
            int curCount = 1;

            DesType desType = (DesType)Skill_Unit_List()[m_curSkillId]._destinationType;
            if (m_multipleTargetDic != null && m_multipleTargetDic.Count > 0)
            {
                foreach (var item in m_multipleTargetDic)
                {
                    CUnit _tempUnit = item.Value;

                    if (!_tempUnit.UnitIsDead() && _tempUnit.GetAttributeManager().GetCamp() != GetAttributeManager().GetCamp() && _tempUnit.GetAttributeManager().GetUID() != obj.GetAttributeManager().GetUID() && _tempUnit.IsFindDestType(desType))
                    {
                        if (curCount < battleSkillInfo._multipleCount)
                        {
                            curCount++;
                            StartCoroutine(Shoot_Skill_IE(this, _tempUnit, _tempUnit.gameObject.transform.position, 0, battleSkillInfo, modeName, nIndex));
                        }
                        else
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 检测周围的目标
        /// </summary>
        private void DetectionRoundObject(float radius, ref Dictionary<uint, CUnit> nDictObj)
        {
            // The dictionary is emptied before the skill logic fills it with candidates around
            // this unit, so callers always get a fresh set; they still check life, camp and
            // destination type themselves.
            nDictObj.Clear();

            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(transform.position, (int)CommonDefinition.CAMP_FRIEND, radius, ref nDictObj, this.gameObject, 0, 0, CollectionAnchors.Front);
        }

        /// <summary>
        /// 检测扇形区域的目标
        /// </summary>
        private void DetectionSecotrObject(float radius, float sectorAngle, ref Dictionary<uint, CUnit> nDictObj)
        {
            // Sector counterpart of DetectionRoundObject, with the same clearing and a search
            // limited to sectorAngle.
            nDictObj.Clear();

            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetSectorDestinationObjects(transform.position, (int)CommonDefinition.CAMP_FRIEND, radius, ref nDictObj, this.gameObject, sectorAngle, 0, 0f);
        }

        /// <summary>
        /// Applies the same rule as GetMultipleSkillRadius, for multi-bullet target searches.
        /// </summary>
        public float GetMultipleBulletRadius(int _skillId)
        {
            float _radius = Skill_Unit_List()[_skillId]._radius;
            if (_radius >= 9999f)        //代表搜索半圆无限大
            {
                _radius = GetAttributeManager().GetAttackDistance();       //z用视野的攻击范围代替--不确定以后会不会变
            }
            return _radius;
        }

        /// <summary>
        /// When called with this unit's own camp, adds one layer of the stacking attack passive;
        /// for other camps only the base handler runs.
        /// </summary>
        public override void TroopAllDead(int nCamp, int nRace)
        {
            base.TroopAllDead(nCamp, nRace);

            if (nCamp == GetAttributeManager().GetCamp())
                UpdateAttribute_By_Passiveness_RavenMage(m_structDownFunction, m_structDownFunction_rid);
        }

    }

}
