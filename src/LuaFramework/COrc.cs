/*
 * Runs one battle unit's timing for common attacks, active skills and passive hp triggers, driven
 * from FixedUpdate. PlayAttack queues one Hiter per entry of the common skill into m_hiterList
 * with a logic delay. Attack_IE_Update counts those entries down, plays the attack animation and
 * applies damage through the battlefield skill logic. Common_Attack_Callback returns the unit to
 * fight idle once the common attack cooldown has passed. UseSkill_Unit checks the cast, then
 * schedules per-entry effects as coroutines whose handles sit in m_skillHiteList, so BreakInSkill
 * can stop them. The flags iActionSkilling, m_iAttack and m_countDowm_Atk are shared by all these
 * paths, and every per-tick path returns early while the unit is paused or the fight is not
 * running.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace LuaFramework
{
    public partial class COrc : CUnit
    {
        /// <summary>
        /// Passes the id to the base unit and sets the sword trail child path; Awake and ReSetData
        /// assign the same path again before looking it up.
        /// </summary>
        public COrc(uint id)
            : base(id)
        {
            m_swordTrailR = "Bip/Bone_WeaponRight_01/Bone_WeaponRight_02/FX_20031_daoguang";
        }
        public override void Awake()
        {
            // Creates every collection and zeroes the attack, skill and passive-trigger state, so
            // that ReSetData and Start can later Clear them rather than replace them.
            base.Awake();
            _dictObj = new Dictionary<uint, CUnit>();
            _dictTroop = new Dictionary<uint, CTroop>();
            m_hiterList = new List<Hiter>();
            m_skillHiteList = new List<Coroutine>();
            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0;
            m_iAttack = false;
            m_hpChangeFunction = 0;
            m_hpChangeFunction_rid = 0;
            m_isPasHpChangeEnable = false;
            m_cureFunction_rid = 0;
            m_strongerFunction_rid = 0;
            m_strongerFunction = 0;
            m_swordTrailR = "Bip/Bone_WeaponRight_01/Bone_WeaponRight_02/FX_20031_daoguang";

            // Only units whose leader value is at least 1 look up the sword trail transform, so
            // for the others ActionFrameCallback finds no transform to toggle unless one was set
            // elsewhere.
            if (GetAttributeManager().GetLeader() >= 1)
            {
                m_swordTrail_Tf = gameObject.transform.Find(m_swordTrailR);
            }
            m_multipleTargetDic = new Dictionary<uint, CUnit>();
        }
        /// <summary>
        /// Brings the unit back to Awake's state by clearing the existing collections in place
        /// instead of allocating new ones; init calls it right after base.init, so Awake must
        /// already have created the collections or these Clear calls throw on null.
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
            m_hpChangeFunction = 0;
            m_hpChangeFunction_rid = 0;
            // Re-arms the one-shot latch that HpChangeCallback sets after it fires, so each init
            // allows one more hp-triggered passive.
            m_isPasHpChangeEnable = false;
            m_cureFunction_rid = 0;
            m_strongerFunction_rid = 0;
            m_strongerFunction = 0;
            m_swordTrailR = "Bip/Bone_WeaponRight_01/Bone_WeaponRight_02/FX_20031_daoguang";

            if (GetAttributeManager().GetLeader() >= 1)
            {
                m_swordTrail_Tf = gameObject.transform.Find(m_swordTrailR);
            }
            m_multipleTargetDic.Clear();
        }
        /// <summary>
        /// An empty override, so OnDestroy on this unit runs none of the base class's destroy
        /// logic.
        /// </summary>
        public override void OnDestroy()
        {
        }
        /// <summary>
        /// Resets the attack timer, the busy flags and the queued hits and coroutine handles again
        /// after base.Start, so nothing queued before Start survives into the fight.
        /// </summary>
        public override void Start()
        {
            base.Start();

            m_countDowm_Atk = 0f;
            m_iAttack = false;
            iActionSkilling = false;
            _skillTime = 0;
            m_hiterList.Clear();
            m_multipleTargetDic.Clear();
            m_skillHiteList.Clear();
        }
        public override void UpdateExt()
        {
            // Stops all per-frame fight updates while paused, and also before the battlefield
            // reports both ready and started, or once it reports the fight over.
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool ||
                !m_battleManager.GetBattlefieldLodgic().StartFight_Bool ||
                m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                return;
            }
            // These are explicit base calls, so the base UpdateFightInfo runs here even though
            // this class overrides UpdateFightInfo with an empty body.
            base.UpdateFightInfoExt();
            base.UpdateFightInfo();
            base.UpdateExt();
        }
        /// <summary>
        /// An empty override, so TakeBackHand does nothing for this unit.
        /// </summary>
        public override void TakeBackHand()
        {
        }
        /// <summary>
        /// Advances the queued common-attack hits by one fixed step; every entry counts down
        /// together, but only the head of the list is acted on. The head has two stages: the first
        /// call that reaches it sets iAction and, for a plain attack, plays the animation; a later
        /// call, once its delay is 0, applies the hit and removes it. Example: a 0.3 s delay with
        /// 0.02 s steps plays the animation on the first step (delay 0.28) and lands after about 15
        /// steps.
        /// </summary>
        void Attack_IE_Update()
        {
            if (m_hiterList == null || m_hiterList.Count <= 0)
            {
                return;
            }
            if (UnitIsDead())
            {
                return;
            }

            for (int i = 0; i < m_hiterList.Count; i++)
            {
                Hiter hit = m_hiterList[i];
                // The delay is clamped at 0 so that it never goes negative while the entry waits
                // behind others in the list.
                hit._delayTime -= Time.deltaTime;
                hit._delayTime = hit._delayTime > 0 ? hit._delayTime : 0;
            }

            // Only one entry is resolved per call, so entries whose delays expire together land on
            // successive steps.
            Hiter nHiter = m_hiterList[0];
            if (nHiter._delayTime <= 0)
            {
                if (nHiter.iAction)
                {
                    if (!nHiter._iBreakin)
                    {
                        // A negative _additionID marks a plain common attack; any other value
                        // means PlayAttack was called with a selection, and the hit goes through
                        // UseSkill_Unit instead.
                        if (nHiter._additionID < 0)
                        {
                            // Restricts AttackCallBack_IE to this entry's BattleSkillInfo, so each
                            // queued entry applies only its own damage.
                            m_curHitSkillInfo = nHiter._battleSkillInfo;
                            AttackCallBack_IE(ref nHiter._hiter, nHiter._hiter.gameObject.transform.position);
                        }
                        else
                        {
                            // Casts the common addition skill by its sid, passing the entry's
                            // _additionID along as the selection.
                            int iCID = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                            UseSkill_Unit(iCID, nHiter._hiter, nHiter._additionID);
                        }
                    }
                    else
                    {
                        // An interrupted entry lands no damage; it also cancels the pending
                        // common-attack cooldown, so Common_Attack_Callback will not call
                        // Common_Atk_Callback for this attack.
                        m_iAttack = false;
                        m_countDowm_Atk = 0;
                    }

                    // The Hiter goes back to the skill logic's pool before it leaves this list,
                    // whether or not it landed.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref nHiter);
                    m_hiterList.Remove(nHiter);
                }
                else
                {
                    nHiter.iAction = true;
                    // Entries with an addition id play no attack animation here; they only become
                    // armed, and their skill fires on a later step.
                    if (nHiter._additionID < 0)
                    {
                        if (!nHiter._iBreakin)
                        {
                            // 逻辑延迟为0直接触发普通攻击
                            PlayAttackRandom(nHiter._hiter, true, nHiter._additionID,
                                "Attack",
                                "Attack_1");
                        }
                    }
                }
            }
            else
            {
                // The head still has delay left but has not been started, so the animation starts
                // now and the damage follows when the delay reaches 0.
                if (!nHiter.iAction)
                {
                    nHiter.iAction = true;
                    if (nHiter._additionID < 0)
                    {
                        if (!nHiter._iBreakin)
                        {
                            // 逻辑延迟不为0表明目前最近的攻击还没有播放，故提前播放
                            PlayAttackRandom(nHiter._hiter, true, nHiter._additionID,
                                "Attack",
                                "Attack_1");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs the common-attack cooldown that PlayAttack starts by setting m_iAttack;
        /// m_countDowm_Atk adds up seconds and is compared against GetCommonAtkCD in milliseconds.
        /// Example: an 800 ms cooldown with 0.02 s steps ends on the 40th step, which clears both
        /// attack flags and iActionSkilling, calls Common_Atk_Callback and refreshes the sword
        /// trail.
        /// </summary>
        public void Common_Attack_Callback()
        {
            if (!m_iAttack)
            {
                return;
            }
            m_countDowm_Atk += Time.deltaTime;

            int commonAtkCD = GetInitiativenessManager().GetCommonAtkCD();
            if (m_countDowm_Atk * 1000 < commonAtkCD)
            {
                return;
            }

            m_iAttack = false;
            m_countDowm_Atk = 0;
            iActionSkilling = false;
            Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, this.gameObject);
            UpdateFeedStatus();
        }

        public override void StopAction(string message, bool isCompel = false)
        {
            // While paused, stop requests are dropped rather than deferred.
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            base.StopAction(message, isCompel);
        }
        public override void UnitDead()
        {
            // While paused, death handling is skipped and is not repeated later by this method.
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            base.UnitDead();
        }
        #region CUnit_Interface

        //------------------------------------CUnit_Interface

        //------------------------------------技能中断 | 技能动作中断
        public override void BreakInCommonAttack(string message, bool isCompel)
        {
            // Interrupts the common attack only when isCompel is true. It returns a living unit to
            // fight idle unless the fight is over. It then marks one queued entry as interrupted:
            // the one whose _hiterID equals the manager's current hiter id. After PlayAttack that
            // is the id of its last queued entry. The marked entry stays in the list and is
            // dropped without damage when it reaches the head in Attack_IE_Update.
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            if (!isCompel)
            {
                return;
            }

            if (!UnitIsDead())
            {
                if (!m_battleManager.GetBattlefieldLodgic().OverFight)
                {
                    GetStatusManager().PlayFightIdle(true);
                }
            }
            if (m_hiterList == null || m_hiterList.Count <= 0)
            {
                return;
            }
            // 给最近的一个攻击打中断标记
            int tempId = GetInitiativenessManager().GetHiterID();
            // Stops at the first match, so at most one entry is marked for each call.
            for (int i = 0; i < m_hiterList.Count; i++)
            {
                if (tempId == m_hiterList[i]._hiterID)
                {
                    m_hiterList[i]._iBreakin = true;
                    break;
                }
            }
        }
        /// <summary>
        /// Interrupts an active skill only when isCompel is true, stopping every coroutine whose
        /// handle UseSkill_Unit stored. Logic_IE coroutines started from inside UseSkill__Base_IE
        /// are not in that list, so a hit already past its first delay still runs. It then clears
        /// the busy flag, the skill time and the current skill id.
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
                    Coroutine itor = m_skillHiteList[i];
                    StopCoroutine(itor);
                }

                m_skillHiteList.Clear();
            }

            if (!UnitIsDead())
            {
                if (!m_battleManager.GetBattlefieldLodgic().OverFight)
                {
                    GetStatusManager().PlayFightIdle(true);
                }
            }

            iActionSkilling = false;
            _skillTime = 0;
            GetInitiativenessManager().SetSkillIDCur(0);
        }
        private void UpdateSkillCD()
        {
            // Forwards the per-step cooldown update to the initiative manager.
            GetInitiativenessManager().UpdateSkillCD();
        }
        /// <summary>
        /// Runs the fight logic at the fixed step under the same pause and fight-state gates as
        /// UpdateExt. Unity returns the fixed timestep from Time.deltaTime inside FixedUpdate, so
        /// every countdown here moves by one fixed step. The order is: base update, skill time,
        /// attack time, queued hits, common cooldown, then skill cooldowns.
        /// </summary>
        public override void FixedUpdate()
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool ||
                !m_battleManager.GetBattlefieldLodgic().StartFight_Bool ||
                m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                return;
            }
            base.FixedUpdate();

            // Counts _skillTime down and snaps it to 0 on the step after it falls to 1e-06 or
            // below. Example: 0.01 minus a 0.02 step gives -0.01, which becomes 0 on the next
            // step.
            _skillTime = (_skillTime > 1e-06f) ? _skillTime - Time.deltaTime : 0;
            GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);
            // 技能延迟计算
            Attack_IE_Update();
            // 普通攻击延迟计算
            Common_Attack_Callback();
            // 主动技能延迟计算
            UpdateSkillCD();
        }


        /// <summary>
        /// Shows the sword trail while the unit has at least one feed layer and hides it otherwise.
        /// </summary>
        public void UpdateFeedStatus()
        {
            if (GetAttributeManager().GetFeedLayers() > 0)
            {
                ActionFrameCallback(1);
            }
            else
            {
                ActionFrameCallback(0);
            }
        }


        #region CUnit_Common
        //------------------------------------基础数据初始化
        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
        {
            // Calls the base init first, then ReSetData, so this unit's own state is cleared after
            // the base class has set the unit up.
            base.init(tid, id, name, mid, script, gameMgr, info);
            ReSetData();

            //-----------------------------全局变量初始化
            m_battleManager = gameMgr;
            // 被动技能
            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
            // 主动技能
            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
            // Passive trees load before the active ones, and the common skill tree before the
            // regular skill tree; each one is keyed by the unit's leader value.
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());
            //概率性技能
            for (int i = 0; i < 40; i++)
            {
                // Registers skill resource data for 40 consecutive ids from 50020000 with this
                // unit's leader and camp; UseSkill_Unit_Morale builds its ids from the same base,
                // and uninit releases the same range with false.
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }

            // The AI is created from the script name only after every skill tree is in place.
            AI = HeroAIFactory.Inst.CreateAI(this, script);

            // Stores the psid of the passive whose result listens for hp reduction, and that
            // result's rid; HpChangeCallback later looks up both.
            m_hpChangeFunction = JudgeStructDownFunction(ref m_hpChangeFunction_rid, PassiveResultsType.Result_HpReduceListen);
            // The cure lookup only records m_cureFunction_rid; m_hpChangeFunction keeps the
            // hp-reduce lookup from the previous line.
            JudgeStructDownFunction(ref m_cureFunction_rid, PassiveResultsType.Result_ADD_Cure_Value);
            // Stores the psid and rid of the passive result that raises the hp limit.
            m_strongerFunction = JudgeStructDownFunction(ref m_strongerFunction_rid, PassiveResultsType.Result_ADD_Hp_Limit);
        }
        public override void uninit()
        {
            // Resets the attack time before the skill trees are released, then unloads them in
            // reverse kind order: common, regular, then passive.
            GetInitiativenessManager().SetAtkCurTime(0f);
            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());

            for (int i = 0; i < 40; i++)
            {
                // Releases the same 40 ids that init registered, using the same leader and camp
                // values.
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, false, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }
        }
        public override void SetPause(bool iPause)
        {
            // Pausing is handled entirely by the base class; the per-tick methods here only read
            // the paused state.
            base.SetPause(iPause);
        }
        public override bool ShowVictory()
        {
            // Reports true whatever the base ShowVictory returns.
            base.ShowVictory();
            return true;
        }
        #endregion
        #region USE_MoveAgent

        //------------------------------------移动-操作
        public override void MoveAgent(Vector3 targetPosition, MoveType moveType)
        {
            // Movement is handled entirely by the base class.
            base.MoveAgent(targetPosition, moveType);
        }
        #endregion

        /// <summary>
        /// Status 1 shows the sword trail and status 0 hides it; any other value, or a unit with no
        /// trail transform, changes nothing, and SetActive is called only when the state actually
        /// changes.
        /// </summary>
        public void ActionFrameCallback(int status)
        {
            if (m_swordTrail_Tf != null)
            {
                if (m_swordTrail_Tf.gameObject.activeSelf && status == 0)
                {
                    m_swordTrail_Tf.gameObject.SetActive(false);
                }
                else if (!m_swordTrail_Tf.gameObject.activeSelf && status == 1)
                {
                    m_swordTrail_Tf.gameObject.SetActive(true);
                }
            }
        }
        /// <summary>
        /// Animation-event handler for camera shake. The event's int is read as a skill id. If that
        /// id is not in the skills map, the string parameter is parsed as an id instead. When
        /// neither is found, the common addition skill supplies the values. A shake happens only
        /// when the strength is at least 1 and the unit's leader value is at least 1. Example: int
        /// 1001 not in the map and string "2002" in the map takes its strength from 2002, yet
        /// OnShakeNow still receives 1001.
        /// </summary>
        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            // 触发震动
            int curSkillId = nAnimationEvent.intParameter;
            // Events carrying a zero or negative id are ignored outright.
            if (curSkillId <= 0)
            {
                return;
            }
            string nStr = (string)nAnimationEvent.stringParameter;

            bool iLever = false;
            int lookupId = curSkillId;
            bool idid = GetInitiativenessManager().GetSkillsMap().ContainsKey(curSkillId);
            if (idid)
            {
                iLever = true;
            }
            if (!iLever)
            {
                // A string parameter that is not an integer is ignored.
                int ud;
                if (int.TryParse(nStr, out ud) && GetInitiativenessManager().GetSkillsMap().ContainsKey(ud))
                {
                    iLever = true;
                    lookupId = ud;
                }
            }

            // When only the string id matched, the lookup uses the string id.
            float val = !iLever ? GetInitiativenessManager().GetCommonSkill_Addition()._shake : GetInitiativenessManager().GetSkillsMapContainsKey(lookupId)._shake;
            float fTime = !iLever ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : GetInitiativenessManager().GetSkillsMapContainsKey(lookupId)._delay_shakeTime;
            if (val >= 1 && GetAttributeManager().GetLeader() >= 1)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(val, this, curSkillId);
            }
        }
        /// <summary>
        /// Animation-event handler for showing a skill name. It uses the skills-map entry for the
        /// event's int when present and the common addition skill otherwise, and passes the event's
        /// float as the display delay.
        /// </summary>
        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            int nIndex = nAnimationEvent.intParameter;
            // Zero or negative ids show nothing.
            if (nIndex <= 0)
            {
                return;
            }

            bool iCase = false;
            bool idid = GetInitiativenessManager().GetSkillsMap().ContainsKey(nIndex);
            if (idid)
            {
                iCase = true;
            }
            string nStr = (string)nAnimationEvent.stringParameter;
            float delayTime = (float)nAnimationEvent.floatParameter;

            SetSkillName(!iCase ? GetInitiativenessManager().GetCommonSkill_Addition() : GetInitiativenessManager().GetSkillsMap()[nIndex],delayTime);
        }
        // The landing hit's entry of the common skill; each queued hit applies only its own entry.
        private BattleSkillInfo m_curHitSkillInfo;

        /// <summary>
        /// Applies the common skill to one target. With m_curHitSkillInfo set, only the entry that
        /// is the same object as it is applied; with it null, every entry is. Scopes 1 and 8 damage
        /// the given unit directly through HarmFunction. Any other scope runs area logic around the
        /// target position instead.
        /// </summary>
        private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
        {
            // Without an initiative manager, nothing is applied.
            if (!GetInitiativenessManager().IsInitiativenessExist())
            {
                return;
            }

            List<BattleSkillInfo> iVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for (int i = 0; i < iVec.Count; i++)
            {
                if (m_curHitSkillInfo != null && iVec[i] != m_curHitSkillInfo)
                {
                    continue;
                }
                if (iVec[i]._scope == 1 || iVec[i]._scope == 8)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, iVec[i], true, targetPosition, 0);
                }
                else
                {
                    // These two collections are shared scratch space, so they are emptied before
                    // each area call to keep units gathered by an earlier entry out of this one.
                    _dictObj.Clear();
                    _dictTroop.Clear();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, iVec[i], this, ref _dictObj, ref _dictTroop,0);
                }
            }
        }
        /// <summary>
        /// Starts a common attack and returns false if the unit is paused, dead, unable to move,
        /// busy with a skill, or iCase is false. A null target still returns true but queues
        /// nothing and starts no cooldown. Otherwise it starts the cooldown timer and queues one
        /// Hiter per common skill entry, each with a new hiter id and the same target and delay.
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

            // Resets the attack time and the current skill id even when unit is null.
            GetInitiativenessManager().SetAtkCurTime(0f);
            GetInitiativenessManager().SetSkillIDCur(0);

            if (unit != null)
            {
                m_countDowm_Atk = 0;
                m_iAttack = true;

                float speedAtkScale = GetAttributeManager().GetActionSpeed();

                float logicTime = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                // The delay shrinks as action speed grows: a _delay_logic of 0.6 at speed 1.5
                // gives 0.4 s. An action speed of 0 makes this float division give infinity, and
                // entries with that delay never count down to 0.
                logicTime = logicTime / speedAtkScale;

                List<BattleSkillInfo> iVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                for (int i = 0; i < iVec.Count; i++)
                {
                    BattleSkillInfo iCur = iVec[i];
                    // 新建攻击
                    Hiter hit = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                    hit._hiter = unit;
                    hit._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                    hit._additionID = nSelect;
                    // The id counter advances once per entry, so the entries of one attack get
                    // consecutive ids and the last one matches GetHiterID afterwards.
                    GetInitiativenessManager().UpdateHiterID(1);
                    hit._hiterID = GetInitiativenessManager().GetHiterID();
                    hit._iBreakin = false;
                    hit.iAction = false;

                    // 逻辑调用延迟
                    hit._delayTime = (nSelect < 0) ? logicTime : 0;
                    hit._battleSkillInfo = iCur;
                    m_hiterList.Add(hit);
                }
            }
            return true;
        }

        public void PlayAttackRandom(CUnit unit, bool iCase, int nSelect, string action_1,string action_2)
        {
            // Refreshes the trail, then picks the animation: action_1 when Util.Random returns 0
            // or the leader value is 0, otherwise action_2.
            int i = Util.Random(0,2);
            UpdateFeedStatus();
            if (i == 0 || GetAttributeManager().GetLeader()==0)
            {
                // This is the base class's four-argument PlayAttack, which takes an action name;
                // the override above takes three and does the queuing.
                base.PlayAttack(unit, iCase, nSelect, action_1);
            }
            else
            {
                base.PlayAttack(unit, iCase, nSelect, action_2);
            }
        }

        #region USE_Skill_Common
        //------------------------------------玩家主动技能
        public override Dictionary<int, BattleSequenceSkillInfo> Skill_Unit_List()
        {
            // Forwards to the initiative manager's skills map, which is also used to look up skill
            // radius and destination type for summons.
            return GetInitiativenessManager().GetSkillsMap();
        }
        public override int Get_Unit_CD_Time(int sid)
        {
            // Forwards the cooldown length lookup for a skill id.
            return GetInitiativenessManager().Get_Unit_CD_Time(sid);
        }
        public override int Get_Unit_CD_Time_Cur(int sid)
        {
            // Forwards the lookup of a skill's current cooldown time.
            return GetInitiativenessManager().Get_Unit_CD_Time_Cur(sid);
        }

        /// <summary>
        /// Maps a morale value to a skill id from the 50020000 base. A positive value adds itself,
        /// a negative value adds nCount plus its magnitude, and zero uses the base. Example: value
        /// -2 with nCount 10 gives base + 12. The skill always targets this unit, nUnit is not
        /// used, and true is returned even when the id is unknown.
        /// </summary>
        public override bool UseSkill_Unit_Morale(CUnit nUnit, int value, int nCount)
        {
            if (value > 0)
            {
                UseSkill_Unit_Morale((50020000 + value), this);
            }
            else if (value < 0)
            {
                UseSkill_Unit_Morale((50020000 + nCount + System.Math.Abs(value)), this);
            }
            else
            {
                UseSkill_Unit_Morale((50020000), this);
            }
            return true;
        }
        /// <summary>
        /// Fires a morale skill by id with no cooldown, busy, stun, animation or action-speed
        /// handling. It returns false only when the id is missing from the global skill dictionary.
        /// Only skills of type Initiative schedule anything; others return true without effect. Its
        /// coroutines are not stored in m_skillHiteList, so BreakInSkill cannot stop them.
        /// </summary>
        public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit)
        {
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
            {
                return false;
            }

            SkillsType skillsType = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
            int skillCD = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int cdtype = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
            float iInterval = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
            List<BattleSkillInfo> iVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
            float logicTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
            List<float> iIntervalList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;

            // The target position is captured once here, so later entries hit this spot even if
            // the unit moves.
            Vector3 targetPosition = nUnit.transform.position;

            if (skillsType == SkillsType.Initiative)
            {
                for (int i = 0; i < iVec.Count; i++)
                {
                    BattleSkillInfo iCur = iVec[i];

                    // Per-entry delays come from the interval list when it is non-empty and has at
                    // least one value per entry; otherwise entries are spaced evenly. Example:
                    // three entries, 0.2 s interval and 0.5 s logic delay give 0.5, 0.7 and 0.9 s.
                    if (iIntervalList != null
                        && iIntervalList.Count > 0
                        && iVec.Count <= iIntervalList.Count)
                    {
                        StartCoroutine(UseSkill__Base_IE(iCur, nUnit, targetPosition, iIntervalList[i] + logicTime, i, i <= sEffectTime));
                    }
                    else
                    {
                        StartCoroutine(UseSkill__Base_IE(iCur, nUnit, targetPosition, i * iInterval + logicTime, i, i <= sEffectTime));
                    }
                }
            }
           
            return true;
        }
        /// <summary>
        /// Casts an active skill. The return value only reports whether an early check rejected the
        /// call: a skill still on cooldown also returns true without doing anything. A cast may go
        /// through while stunned or while another skill is playing only when ForceConjure allows it
        /// for this id.
        /// </summary>
        public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null)
        {
            if (GetAttributeManager().GetPause())
            {
                return false;
            }
            // When _sid is not in the skills map, every value below is taken from the common
            // addition skill, whatever _sid is.
            bool iCase = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iCase = true;
            }
            if (iCase && !GetInitiativenessManager().GetSkillsMap()[_sid]._enable)
            {
                Debug.Log("Skill is Disenable<------------------------");
                return false;
            }

            // 眩晕跳过
            if (Unmovable() && !GetInitiativenessManager().ForceConjure(_sid))
            {
                return false;
            }

            // 技能进行中跳过
            if (iActionSkilling && !GetInitiativenessManager().ForceConjure(_sid))
            {
                Debug.Log("Skill is playing<------------------------");
                return false;
            }

            // 单位死亡跳过
            if (UnitIsDead())
            {
                Debug.Log("unit is dead<------------------------");
                return false;
            }

            // Each value is read from the same source chosen by iCase; a skills-map entry is never
            // mixed with addition-skill values.
            SkillsType sType = !iCase ? (SkillsType)GetInitiativenessManager().GetCommonSkill_Addition()._utype : (SkillsType)GetInitiativenessManager().GetSkillsMap()[_sid]._utype;
            int cd = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager().GetSkillsMap()[_sid]._cd;
            int cdtype = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
            // A cdtype of 6 makes the skill keep its own cooldown keyed by its sid; for example
            // sid 3005 with cdtype 6 looks up key 3005 in the cooldown map.
            cdtype = cdtype == 6 ? _sid : cdtype;
            string actionName = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;
            float iInterval = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            List<BattleSkillInfo> iVec = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;
            float logicTime = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
            float actionTime_1 = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
            float actionTime_2 = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
            float actionTime_3 = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
            int sEffectTime = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;
            string immuneBufInfo = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            int immuneBufInfoAction = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;
            List<float> iIntervalList = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
            float sustainTime = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._sustainTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
            int nSummonCount = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._summonCount : GetInitiativenessManager().GetSkillsMap()[_sid]._summonCount;

            // A cdtype of 0 means no cooldown check; otherwise the key must exist and its curTime
            // must have run down to 0 or below, or the call ends with nothing cast.
            if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(cdtype) || cdtype == 0)
            {
                bool iContainsKey = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(cdtype);
                CDStruct cdStruct = null;
                if (iContainsKey)
                {
                    cdStruct = GetInitiativenessManager().GetSkillsCDMap()[cdtype];
                }
                if ((cdStruct != null && cdStruct.curTime <= 0) || cdtype == 0)
                {
                    // A cast forced over a skill still playing stops that skill's coroutines
                    // first, so its end callback cannot clear iActionSkilling mid-cast. Otherwise
                    // this clears only the handles; running ones from a finished cast keep going
                    // and can no longer be stopped by BreakInSkill.
                    if (iActionSkilling)
                    {
                        for (int c = 0; c < m_skillHiteList.Count; c++)
                        {
                            StopCoroutine(m_skillHiteList[c]);
                        }
                    }
                    // Handles from an earlier finished cast are dropped here even when nothing was
                    // stopped.
                    m_skillHiteList.Clear();

                    // Only addition-type skills are sped up by action speed. Example: at speed 2,
                    // a 0.4 s logic delay becomes 0.2 s.
                    if (sType == SkillsType.Initiative_Addition)
                    {
                        float time = GetAttributeManager().GetActionSpeed();
                        actionTime_1 = actionTime_1 / (GetAttributeManager().GetActionSpeed());
                        actionTime_2 = actionTime_2 / (GetAttributeManager().GetActionSpeed());
                        actionTime_3 = actionTime_3 / (GetAttributeManager().GetActionSpeed());

                        logicTime = logicTime / (GetAttributeManager().GetActionSpeed());
                        iInterval = iInterval / (GetAttributeManager().GetActionSpeed());
                    }

                    // The literal string "null" is treated the same as a missing immunity entry.
                    if (immuneBufInfo != null && !immuneBufInfo.Equals("null"))
                    {
                        // With an action flag of 1 or no first action phase, immunity is applied
                        // immediately; otherwise a coroutine applies it after actionTime_1, and
                        // its handle is stored so BreakInSkill can stop it.
                        if (immuneBufInfoAction == 1 || actionTime_1 <= 0 )
                        {
                            SetImmuneBuf(immuneBufInfo, true, actionTime_2, _sid, 0);
                        }
                        else
                        {
                            Coroutine immune = StartCoroutine(SetImmuneBuf(immuneBufInfo, true, actionTime_1, _sid, actionTime_2));
                            m_skillHiteList.Add(immune);
                        }
                    }

                    // The busy flag is set before the animation choice and then cleared at once in
                    // two cases: the skill has no action name and a move type of 0, or iAction is
                    // false.
                    iActionSkilling = true;
                    if (iAction)
                    {
                        GetInitiativenessManager().SetSkillIDCur(_sid);
                        if (actionName != null && !actionName.Equals("null"))
                        {
                            if (sType == SkillsType.Initiative_Addition)
                            {
                                // The animation of an addition skill lasts one common-attack
                                // cooldown, converted from milliseconds: 800 ms gives 0.8 s.
                                actionTime_1 = GetInitiativenessManager().GetCommonAtkCD() * 1f / 1000;
                            }

                            GetStatusManager().ChangeAnimation(actionName, actionTime_1);
                            // Only these three types schedule the callback that clears
                            // iActionSkilling after both action phases; an addition skill with an
                            // action name leaves the flag set for another path, such as
                            // Common_Attack_Callback or BreakInSkill, to clear.
                            switch (sType)
                            {
                                case SkillsType.Initiative:
                                case SkillsType.Summon_Skill:
                                case SkillsType.forcibly:
                                    {
                                        Coroutine fanim = StartCoroutine(UseSkill_Unit_Callback_Action(actionName, actionTime_1 + actionTime_2, _sid));
                                        m_skillHiteList.Add(fanim);
                                    }
                                    break;
                            }
                        }
                        else if ((!iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType) == 0)
                        {
                            iActionSkilling = false;
                        }
                    }
                    else
                    {
                        iActionSkilling = false;
                    }


                    // Captured now, so every scheduled entry aims at where the target stood at
                    // cast time.
                    Vector3 targetPosition = nUnit.transform.position;


                    // Addition-type skills schedule no hits here.
                    if (sType == SkillsType.Initiative_Addition)
                    {

                    }
                    else if (sType == SkillsType.Summon_Skill)
                    {
                        // Indexes the skills map by _sid directly, so summon skills depend on _sid
                        // being in the map.
                        Coroutine SummonCo = StartCoroutine(CreateSummom(nSummonCount, this, GetInitiativenessManager().GetSkillsMap()[_sid], nUnit, targetPosition, sustainTime, logicTime));
                        m_skillHiteList.Add(SummonCo);
                    }
                    else
                    {
                        // Keeps the longer of the remaining skill time and this cast's entry count
                        // times interval. Example: four entries at 0.25 s give 1.0, but 1.3 s
                        // still remaining is kept. The logic delay and the interval list are not
                        // counted.
                        float curSkillTime = iVec.Count * iInterval;
                        _skillTime = _skillTime > curSkillTime ? _skillTime : curSkillTime;

                        for (int i = 0; i < iVec.Count; i++)
                        {
                            BattleSkillInfo iCur = iVec[i];
                            // The same delay rule as in UseSkill_Unit_Morale; each handle is
                            // stored so BreakInSkill can stop entries that have not yet started.
                            if (iIntervalList != null
                                && iIntervalList.Count > 0
                                && iVec.Count <= iIntervalList.Count)
                            {
                                Coroutine Logic = StartCoroutine(UseSkill__Base_IE(iCur, nUnit, targetPosition, iIntervalList[i] + logicTime, i, i <= sEffectTime));
                                m_skillHiteList.Add(Logic);
                            }
                            else
                            {
                                Coroutine Logic = StartCoroutine(UseSkill__Base_IE(iCur, nUnit, targetPosition, i * iInterval + logicTime, i, i <= sEffectTime));
                                m_skillHiteList.Add(Logic);
                            }
                        }
                    }

                    Dictionary<int, BattleSequenceSkillInfo> iSkillVec = GetInitiativenessManager().GetSkillsMap();
                    // The attack flag and the common-attack timer are passed by reference, so
                    // these skill-logic calls can change the unit's common-attack state.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(iCase, ref iSkillVec, _sid, ref m_iAttack, ref m_countDowm_Atk, this);
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(iCase, ref iSkillVec, _sid, this);
                    // The cooldown is updated only after everything for this cast has been
                    // scheduled.
                    GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0, 0);
                }
            }
            return true;
        }
        /// <summary>
        /// Waits the logic delay in fixed steps, summons at the main target, then finds other units
        /// within the skill radius plus this unit's own radius. Dead units, units in the same camp,
        /// the main target (by UID) and units of the wrong destination type are skipped. curCount
        /// starts at 1 for the main target, so a count of 3 adds at most 2 extra summons, taken in
        /// dictionary order.
        /// </summary>
        private IEnumerator CreateSummom(int count, CUnit nParent, BattleSequenceSkillInfo nBattleSequenceSkillInfo, CUnit nTargetUnit, Vector3 targetPosition, float lifeTime, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);

            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            // The skip flag is read when the summon fires, not when it was scheduled.
            bool nSkip = GetAttributeManager().GetSkip();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this, nBattleSequenceSkillInfo, nTargetUnit, targetPosition, lifeTime, nSkip);
            m_multipleTargetDic.Clear();
            float collectionRadius = GetMultipleSkillRadius(nBattleSequenceSkillInfo._sid) + GetAttributeManager().GetRadius();
            DetectionRoundObject(collectionRadius, ref m_multipleTargetDic);
            int curCount = 1;
            DesType desType = (DesType)(Skill_Unit_List()[nBattleSequenceSkillInfo._sid]._destinationType);
            if (m_multipleTargetDic != null && m_multipleTargetDic.Count > 0)
            {
                foreach (KeyValuePair<uint, CUnit> iter in m_multipleTargetDic)
                {
                    CUnit iUnit = iter.Value;
                    if (iUnit.UnitIsDead()
                        || iUnit.GetAttributeManager().GetCamp() == GetAttributeManager().GetCamp()
                        || iUnit.GetAttributeManager().GetUID()==nTargetUnit.GetAttributeManager().GetUID()
                        || !iUnit.IsFindDestType(desType))
                    {
                        continue;
                    }
                    if (curCount < count)
                    {
                        curCount++;
                        m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this, nBattleSequenceSkillInfo, iUnit, iUnit.transform.position, lifeTime, nSkip);
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// A skill radius of 9999 or more is replaced by the unit's attack distance; the sid must
        /// be in the skills map.
        /// </summary>
        public float GetMultipleSkillRadius(int _skillId)
        {
            float iScope = Skill_Unit_List()[_skillId]._radius;
            if (iScope >= 9999)
            {
                iScope = GetAttributeManager().GetAttackDistance();
            }
            return iScope;
        }
        /// <summary>
        /// Empties the given dictionary and refills it with units gathered around this unit's
        /// position, using the front anchor.
        /// </summary>
        private void DetectionRoundObject(float radius, ref Dictionary<uint, CUnit> nDictObj)
        {
            nDictObj.Clear();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(transform.position, 0, radius, ref nDictObj,
                this.gameObject, 0, 0, CollectionAnchors.Front);
        }
        public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos)
        {
            // 子弹回调 未使用
            return true;
        }
        /// <summary>
        /// Ignores both arguments; if the unit is alive and the fight is not over, it returns to
        /// fight idle using the unit's skip flag, and it returns true in every case.
        /// </summary>
        public override bool Common_Atk_Callback(int id, GameObject target)
        {
            if (!UnitIsDead())
            {
                if (!m_battleManager.GetBattlefieldLodgic().OverFight)
                {
                    GetStatusManager().PlayFightIdle(GetAttributeManager().GetSkip());
                }
            }
            // 普通攻击回到回调
            return true;
        }
        /// <summary>
        /// After the base update runs, results._enable is set to true and true is returned whatever
        /// the base decided.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
        {
            base.Update_Unit_Skill_Passiveness_Status(ref results);
            bool iLever = false;

            iLever = true;
            results._enable = iLever;
            return iLever;
        }
        /// <summary>
        /// Adds or removes a passive flag keyed by key. Because the status update above always
        /// enables the result, adding depends only on operation and on whether the key is absent.
        /// Adding a key that is already present, or removing one that is absent, returns false and
        /// changes nothing. Both branches update the skill, the passiveness and the manager's own
        /// flag in the same order.
        /// </summary>
        public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, ulong key, PassiveResults result, bool operation,bool isShowEffect)
        {
            // 标记bool池的值
            if (!GetPassivenessManager().IsPassivenessFlagExist())
            {
                return false;
            }

            Update_Unit_Skill_Passiveness_Status(ref result);
            
            // A new key is recorded with its rid before any of the three follow-up calls, so those
            // calls already see the flag present.
            if (operation && !GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key)
                && result._enable)
            {
                GetPassivenessManager().GetpassivenessFlagDic().Add(key, result._rid);

                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, true);
                GetPassivenessManager().SetPassiveness(key, result,true);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, true,isShowEffect);

                return true;
            }
            else if (!operation && GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key))
            {
                // ContainsKey was checked just before, so Remove returns true here.
                bool iCase = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, false);
                GetPassivenessManager().SetPassiveness(key, result, false);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false, isShowEffect);
                return iCase;
            }
            else
            {
                return false;
            }
        }

        public override bool UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo, CUnit m_target, Vector3 m_targetPos, int nIndex)
        {
            // 子弹回调 未使用
            return true;
        }

        /* 播放被击动作 */
        public override void PlayHit()
        {
            // Hit reactions come entirely from the base class.
            base.PlayHit();
        }
        #endregion
        #region USE_UpdateFightInfo

        /// <summary>
        /// An empty override, so virtual calls to UpdateFightInfo on this unit do nothing;
        /// UpdateExt reaches the base version explicitly.
        /// </summary>
        public override void UpdateFightInfo()
        {
        }
        #endregion
        #region BattleInfo

        /* 更新被动技能 */
        public override bool Update_Unit_Skill_Passiveness()
        {
            // Returns false when there is no countdown dictionary; otherwise it visits every
            // passive result of every type once per call and returns true.
            if (!GetPassivenessManager().IsPassivitySkillCountDownExist())
            {
                return false;
            }

            Dictionary<PassiveResultsType, Dictionary<ulong, PassiveResults>>.Enumerator enum2 =
                GetPassivenessManager().GetPassivitySkillCountDownDic().GetEnumerator();


            while (enum2.MoveNext())
            {
                Dictionary<ulong, PassiveResults> info = enum2.Current.Value;
                Dictionary<ulong, PassiveResults>.Enumerator enum3 = info.GetEnumerator();
                while (enum3.MoveNext())
                {
                    Update_Unit_Skill_PassivenessDetail(enum3.Current.Value);
                }
            }

            return true;
        }
        /// <summary>
        /// Only hp-recovery results act; every other type falls through unchanged. Disabled results
        /// do not advance their timer.
        /// </summary>
        public bool Update_Unit_Skill_PassivenessDetail(PassiveResults info)
        {
            switch ((PassiveResultsType)info._prType)
            {
                case PassiveResultsType.Nothing:
                    break;
                case PassiveResultsType.Result_Recover_HP:
                    {
                        if (info._enable)
                        {
                            info._curTime += Time.deltaTime;
                            if (info._curTime >= info._intervalTime)
                            {
                                // The timer is reset to 0 rather than reduced by the interval, so
                                // any time past the interval is lost.
                                info._curTime = 0;
                                int nMaxHp = GetAttributeManager().GetMaxHp();
                                int _val = info._value;
                                // The heal is the flat value plus the max-hp share, truncated.
                                // Example: max hp 2000, percent 0.05 and value 30 give 30 + 100 =
                                // 130, applied as real damage type through UpdateHp.
                                _val += (int)(nMaxHp * info._percent * 100 / 100);
                                GetAttributeManager().UpdateHp(0, 0, 0, ref _val, nMaxHp, Harm_Type.Real,
                                                               this,null,null);
                            }
                        }
                    }
                    break;
                case PassiveResultsType.Result_Recover_MP:
                    break;
            }

            return true;
        }
        #endregion
            /* 单位死亡 */
        public override bool UnitIsDead()
        {
            // Simply returns the base result.
            bool iCase = base.UnitIsDead();
            return iCase;
        }
        /// <summary>
        /// Collects on the grid from this unit's x and z coordinates. The parameter shares its name
        /// with the _dictObj field and hides it here, so the caller's dictionary is filled, not the
        /// field.
        /// </summary>
        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(transform.position.x, transform.position.z, radius, ref _dictObj,0);
        }
        /// <summary>
        /// Waits the two action phases in fixed steps, then returns a living unit to fight idle if
        /// it is still marked busy and the fight is not over. It clears iActionSkilling in every
        /// case.
        /// </summary>
        private IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay, int sid)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);

            for (int i = 0; i < delayFixedCount; i++)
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
        /// Waits its entry's delay in fixed steps, then starts one hit. Single and multiple-single
        /// scopes need a non-null target. A dead caster clears the busy flag and skill time and
        /// starts nothing. Only the Common trajectory acts: it starts Logic_IE after the take-hand
        /// plus hit-hand delays. That coroutine's handle is not stored, so BreakInSkill cannot stop
        /// it.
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
                switch (_trajectory)
                {
                    case Trajectory.Common:
                        {
                            StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex));
                            break;
                        }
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
                }
            }

            yield break;
        }
        /// <summary>
        /// Waits the given delay in fixed steps, then runs the skill logic on the target if the
        /// target is still non-null and the skill logic exists. It uses the same _dictObj and
        /// _dictTroop collections as AttackCallBack_IE and UsePSkill.
        /// </summary>
        private IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon,bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            if (unit != null)
            {
                if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop,nIndex);
                }
            }
        }
        /// <summary>
        /// Returns the psid of a passive that has a result of the given type and writes that
        /// result's rid to function_rid. Within a skill the first match wins, but the outer loop
        /// keeps going, so a later skill in dictionary order overwrites an earlier one. With no
        /// match it returns 0 and leaves function_rid as it was.
        /// </summary>
        public int JudgeStructDownFunction(ref int function_rid, PassiveResultsType nPassiveResultsType)
        {
            int function = 0;
            if (!GetPassivenessManager().IsPassivityExist())
            {
                return function;
            }

            foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> keyValue in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas iPSkill = keyValue.Value;
                if (iPSkill._passiveResultsList != null &&
                    iPSkill._passiveResultsList.Count > 0)
                {
                    for (int i = 0; i < iPSkill._passiveResultsList.Count; i++)
                    {
                        PassiveResults result = iPSkill._passiveResultsList[i];
                        if (result._prType == (int)nPassiveResultsType)
                        {
                            function = iPSkill._psid;
                            function_rid = result._rid;
                            break;
                        }
                    }
                }
            }
            return function;
        }
        /// <summary>
        /// Fires the hp-listening passive at most once until ReSetData re-arms the latch. The
        /// result whose rid was recorded by init must meet its hp condition. If it names a
        /// forbidden attribute type, the unit must lack it; if it names a required one, the unit
        /// must have it. Then that result's skill starts at once.
        /// </summary>
        public override void HpChangeCallback()
        {
            base.HpChangeCallback();

            BattleSequenceSkillInfo_Pas CGAL_Pas = GetPassivenessManager().PassivityContainsKey(m_hpChangeFunction);
            if (CGAL_Pas == null)
            {
                return;
            }
            // The latch is checked only here, before the loop.
            if (m_isPasHpChangeEnable)
            {
                return;
            }

            for (int i = 0; i < CGAL_Pas._passiveResultsList.Count; i++)
            {
                PassiveResults result = CGAL_Pas._passiveResultsList[i];

                if (m_hpChangeFunction_rid == result._rid)
                {
                    if (CheckCurHpCondition(result._percent_c, result._compare_c))
                    {
                        bool iNoID = false;
                        bool iID = true;
                        // A zero identifier value means that check is not applied.
                        if (result._needNoIdentifiers != 0)
                        {
                            iNoID = IsHaveAttributeType(result._needNoIdentifiers);
                        }
                        if (result._needIdentifiers != 0)
                        {
                            iID = IsHaveAttributeType(result._needIdentifiers);
                        }

                        if (!iNoID)
                        {
                            if (iID)
                            {
                                StartCoroutine(UsePSkill(result._uidExtData, 0));
                                m_isPasHpChangeEnable = true;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Compares current hp against max hp times nProportion, truncated. A negative flag means
        /// below, a positive flag means above, and zero means exactly equal. Example: max 5000 and
        /// 0.3 give 1500, so a negative flag is true at 1499 or less.
        /// </summary>
        public virtual bool CheckCurHpCondition(float nProportion, int nFlag)
        {


            bool iCase = false;
            int hp_Max = GetAttributeManager().GetMaxHp();
            int wantedHp = (int)(hp_Max * nProportion);
            if (nFlag < 0)
            {
                iCase = GetAttributeManager().GetCurHp() < wantedHp;
            }
            else if (nFlag > 0)
            {
                iCase = GetAttributeManager().GetCurHp() > wantedHp;
            }
            else
            {
                iCase = GetAttributeManager().GetCurHp() == wantedHp;
            }
            return iCase;

        }
        /// <summary>
        /// Waits the given delay in fixed steps, then runs the skill logic with this unit as both
        /// target and caster, centred on its own position.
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
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(this, transform.position, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop,0);
            }
        }
        #endregion
    }
}
