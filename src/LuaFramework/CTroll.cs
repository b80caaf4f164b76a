/*
 * Runs one kind of CUnit battle unit through a fight, with per-physics-tick work that releases
 * queued common-attack hits, ends the attack cycle when its cooldown expires, ticks skill
 * cooldowns and drives two passive effects. The first passive raises attack speed as health drops;
 * the second stacks an attack bonus on repeated hits against the same target. PlayAttack queues
 * pooled Hiter records that Attack_IE_Update fires as arrows or follow-up skills, and the
 * projectile callbacks later return those records to the pool and update the stacking bonus.
 * UseSkill_Unit checks state and cooldown, then schedules delayed coroutines whose handles sit in
 * m_skillHiteList so BreakInSkill can stop them. init must run before battle updates, because it
 * resets state, builds the skill trees and resolves the passive ids that gate both passive
 * effects.
 */
namespace LuaFramework
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    public partial class CTroll : CUnit
    {
        public CTroll(uint id) : base(id)
        {
        }  
        /// <summary>
        /// Creates the collections and gives every combat field its starting value after
        /// base.Awake; ReSetData later restores the same values. A bullet speed and angle of 20 are
        /// only defaults: common hits and addition skills switch them to 30 and 7, and other skills
        /// switch them to 30 and 1.
        /// </summary>
        public override void Awake()
        {
            base.Awake();
            // Scratch dictionaries handed by ref into the skill logic to collect affected units
            // and troops; callers clear them before an area pass so units from an earlier pass are
            // not counted twice.
            _dictObj = new Dictionary<uint, CUnit>();
            _dictTroop = new Dictionary<uint, CTroop>();
            // m_hiterList holds hits still waiting for their delay; m_hiterList_Remove holds hits
            // already released, and each projectile callback returns the one at index 0 to the
            // pool, so the oldest goes back first.
            m_hiterList = new List<Hiter>();
            m_hiterList_Remove = new List<Hiter>();
            // Coroutine handles of the skill now being cast; BreakInSkill and a forced recast stop
            // these handles, so a coroutine started without storing its handle here is not
            // cancelled by them.
            m_skillHiteList = new List<Coroutine>();
            iActionSkilling = false;
            _skillTime = 0f;
            m_countDowm_Atk = 0f;
            m_bulletSpeed = 20f;
            m_bulletAngle = 20f;
            m_iAttack = false;

            //God将技能数据
            m_target_Uid = 0;
            m_target_Uid_Pre = 0;
            m_CurFervorLayer = 0;
            m_FervorFunction = 0;           //God炎火术功能充能裸技子ID
            m_FervorFunction_rid = 0;       //God炎火术功能充能裸技ID
            m_mCountDown_Fervor = 0;
            m_commonAtkOffset_Temp = 0;

            //反伤技能数据
            m_AtkSpeedFunction = 0;         //struct传功子ID
            m_AtkSpeedFunction_rid = 0;     //struct传功ID
            m_mCountDown = 0f;              //恢复时间
            m_intervalUpdateTime = 0.5f;//debuff和buff间隔时间
            m_AtkExtOffset_Temp = 0;                //临时炎火术加成值
            m_Berserker_Blood = 0;                  //狂战士技能标记攻速扩展

            // Reused buffer for units found around this unit when a summon or multi-target hit
            // spreads to extra targets.
            m_multipleTargetDic = new Dictionary<uint, CUnit>();
        }

        /// <summary>
        /// Restores every field that Awake sets, but clears the collections Awake created instead
        /// of allocating new ones. init calls it between base.init and the passive lookups, so the
        /// ids it zeroes are filled in again straight after.
        /// </summary>
        private void ReSetData()
        {
            this._dictObj.Clear();
            this._dictTroop.Clear(); 
            this.m_hiterList.Clear();
            this.m_hiterList_Remove.Clear();
            this.m_skillHiteList.Clear();
            this.iActionSkilling = false;
            this._skillTime = 0f;
            this.m_countDowm_Atk = 0;
            this.m_bulletSpeed = 20f;
            this.m_bulletAngle = 20f;
            this.m_iAttack = false;

            this.m_target_Uid = 0;
            this.m_target_Uid_Pre = 0;
            this.m_CurFervorLayer = 0;
            this.m_FervorFunction = 0;           //God炎火术功能充能裸技子ID
            this.m_FervorFunction_rid = 0;       //God炎火术功能充能裸技ID
            this.m_mCountDown_Fervor = 0;
            this.m_commonAtkOffset_Temp = 0;
            this.m_AtkSpeedFunction = 0;         //struct传功子ID
            this.m_AtkSpeedFunction_rid = 0;     //struct传功ID
            this.m_mCountDown = 0;              //恢复时间
            this.m_intervalUpdateTime = 0.5f;//debuff和buff间隔时间

            this.m_AtkExtOffset_Temp = 0;                //临时炎火术加成值
            this.m_Berserker_Blood = 0;                  //狂战士技能标记攻速扩展
            this.m_multipleTargetDic.Clear();
        }


        public override void OnDestroy()
        {
        }

        /// <summary>
        /// Resets only attack and skill timing and empties the hit queues and buffers;
        /// passive-skill state such as fervor layers and berserker values is kept.
        /// </summary>
        public override void Start()
        {
            base.Start();
            m_countDowm_Atk = 0;
            m_bulletSpeed = 20f;
            m_bulletAngle = 20f;
            m_iAttack = false;
            iActionSkilling = false;
            _skillTime = 0f;

            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            m_multipleTargetDic.Clear();
            m_skillHiteList.Clear();
        }

        /// <summary>
        /// The base fight-info updates run only while the unit is unpaused and the battlefield
        /// reports ready, started and not yet over. base.UpdateFightInfo calls CUnit's version
        /// directly, because this class's own override of UpdateFightInfo has an empty body.
        /// </summary>
        public override void UpdateExt()
        {
            if (GetAttributeManager().GetPause())
                return;
            // Both the ready flag and the start flag must be set; either one alone keeps the unit
            // idle.
            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool)
                return;
            if (m_battleManager.GetBattlefieldLodgic().OverFight)
                return;
            base.UpdateFightInfoExt();
            base.UpdateFightInfo();
            base.UpdateExt();
        }

        /// <summary>
        /// Applies every entry of the common skill to a target right away. Single and TigerSkill
        /// scope entries go straight to HarmFunction on nUnit, and every other scope goes through
        /// Skill_Logic_IE, which collects units around the position. Nothing happens when the unit
        /// has no initiative data.
        /// </summary>
        private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
        {
            if(!GetInitiativenessManager().IsInitiativenessExist())
                return;
            List<BattleSkillInfo> tempVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for (int i = 0; i < tempVec.Count; i++)
            {
                if (tempVec[i]._scope == (int)ScopeType.Single || tempVec[i]._scope == (int)ScopeType.TigerSkill)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, tempVec[i], true, targetPosition, 0, null, null, null, null);
                }
                else
                {
                    // Cleared for each area entry so the previous entry's collected units do not
                    // carry over into this one.
                    _dictObj.Clear();
                    _dictTroop.Clear();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, tempVec[i], this, ref _dictObj, ref _dictTroop, 0, null);
                }
            }
        }

        /// <summary>
        /// Called once per FixedUpdate. Every queued hit counts down together, but only the head of
        /// the queue is handled, so at most one hit is released per tick and in queue order. The
        /// head first gets iAction set and its attack animation started, then fires on the first
        /// tick after that on which its delay is zero. Example: a delay of 0.3 s with 0.02 s fixed
        /// steps starts the animation on tick 1, and the hit fires on tick 15 when the delay
        /// reaches 0.
        /// </summary>
        private void Attack_IE_Update()
        {
            if (m_hiterList == null || m_hiterList.Count <= 0)
                return;
            // A dead unit freezes the queue: no countdown and no releases.
            if (UnitIsDead ())
            {
                return;
            }
            int i;
            Hiter temp;
            for (i = 0; i < m_hiterList.Count; i++)
            {
                temp = m_hiterList[i];
                // Each delay is clamped at zero so a hit that is already due does not build up a
                // negative value.
                temp._delayTime -= Time.deltaTime;
                temp._delayTime = temp._delayTime > 0 ? temp._delayTime : 0;
            }
            Hiter tempOne = m_hiterList[0];
            if (tempOne._delayTime <= 0)
            {
                // The fire phase, reached only after an earlier tick has already set iAction on
                // this head.
                if (tempOne.iAction)//Action结束
                {
                    // Common hits fly at speed 30 and angle 7, and these values stay in place
                    // until a later skill overwrites them.
                    m_bulletSpeed = 30f;
                    m_bulletAngle = 7f;
                    if (!tempOne._iBreakin)
                    {
                        // A negative additionID marks a plain arrow, fired with the queued entry's
                        // own skill data; a non-negative one casts the common addition skill, with
                        // additionID used as the nSelect index into its entry list.
                        if (tempOne._additionID < 0)
                        {
                            Shoot_IE_Update_IE(tempOne._hiter, tempOne._additionID, 0f, tempOne._battleSkillInfo);
                        }
                        else
                        {
                            int sid = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                            UseSkill_Unit(sid, tempOne._hiter, tempOne._additionID, true, null);
                        }
                    }
                    else
                    {
                        // An interrupted hit fires nothing and ends the attack cycle at once, so
                        // Common_Attack_Callback does not later report the end of this attack.
                        m_iAttack = false;
                        m_countDowm_Atk = 0;
                    }
                    // Fired and interrupted hits both move to the removal list, from whose front
                    // the projectile callbacks return one Hiter to the pool per call.
                    m_hiterList.Remove(tempOne);
                    m_hiterList_Remove.Add(tempOne);
                }
                else
                {
                    // The delay has already run out but the animation was never started, as with
                    // addition hits that are queued with zero delay; the hit therefore fires on
                    // the next tick.
                    tempOne.iAction = true;
                    if(tempOne._additionID < 0 && !tempOne._iBreakin)
                        base.PlayAttack(tempOne._hiter, true, tempOne._additionID);
                }
            }
            else
            {
                if (!tempOne.iAction)
                {
                    tempOne.iAction = true;
                    if (tempOne._additionID < 0 && !tempOne._iBreakin)
                        base.PlayAttack(tempOne._hiter, true, tempOne._additionID);
                }
            }
        }

        /// <summary>
        /// 自由攻击与特殊攻击反应出位置值
        /// </summary>
        public override void TakeBackHand()
        {
        }



        /// <summary>
        /// 聚能
        /// </summary>
        public void Common_Attack_Callback()
        {
            // While an attack is running, the elapsed seconds are compared in milliseconds with
            // the common attack cooldown. Example: with an 800 ms cooldown and 0.02 s steps, the
            // fortieth tick gives 0.8 × 1000 ≥ 800 and ends the attack.
            if (m_iAttack)
            {
                m_countDowm_Atk += Time.deltaTime;
                int curAtkCd = GetInitiativenessManager().GetCommonAtkCD();
                if (m_countDowm_Atk * 1000f >= curAtkCd)
                {
                    //battle_event_common_skill_end 攻击结束
                    m_iAttack = false;
                    m_countDowm_Atk = 0;
                    // Ending the attack also clears the skill-action flag, which releases an
                    // addition skill whose animation left that flag set.
                    iActionSkilling = false;
                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, gameObject);
                }
            }
        }

        /// <summary>
        /// Only compelled interrupts have any effect; a non-forced interrupt is ignored completely,
        /// including the return to idle.
        /// </summary>
        public override void BreakInCommonAttack(string message, bool isCompel)
        {
            if (GetAttributeManager().GetPause())
                return;
            if (!isCompel)
                return;
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }

            if (m_hiterList == null || m_hiterList.Count <= 0)
                return;

            // The manager's hiter id is the one given to the last Hiter that PlayAttack queued,
            // since each entry bumps it before reading it. Only that one hit is flagged, and any
            // earlier hits from the same attack still fire.
            int hiterID = GetInitiativenessManager().GetHiterID();

            for (int i = 0; i < m_hiterList.Count; i++)
            {
                if(hiterID == m_hiterList[i]._hiterID)
                {
                    m_hiterList[i]._iBreakin = true;
                    break;
                }
            }
        }
        /// <summary>
        /// Only compelled interrupts count. Every stored skill coroutine is stopped and the list
        /// emptied; coroutines started from inside those coroutines, such as Logic_IE or projectile
        /// launches, were never stored and keep running.
        /// </summary>
        public override void BreakInSkill(string message, bool isCompel)
        {
            if (GetAttributeManager().GetPause())
                return;
            if (!isCompel)
                return;
            if(m_skillHiteList != null && m_skillHiteList.Count > 0)
            {
                for(int i = 0; i < m_skillHiteList.Count; i++)
                {
                    Coroutine rou = m_skillHiteList[i];
                    StopCoroutine(rou);
                }
                m_skillHiteList.Clear();
            }
            //战斗结束状态特殊待机动作
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }
            //技能结束设定
            iActionSkilling = false;
            _skillTime = 0f;
            // A current skill id of 0 matches what PlayAttack sets, so the unit reads as doing no
            // skill.
            GetInitiativenessManager().SetSkillIDCur(0);
        }

        private void UpdateSkillCD()
        {
            GetInitiativenessManager().UpdateSkillCD();
        }

        /// <summary>
        /// Uses the same pause and battle-phase gate as UpdateExt. The order matters: base first,
        /// then timers, then the hit queue, then the end-of-attack check, so a hit released this
        /// tick is processed before the attack can be closed.
        /// </summary>
        public override void FixedUpdate()
        {
            if (GetAttributeManager().GetPause())
                return;
            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool)
                return;
            if (m_battleManager.GetBattlefieldLodgic().OverFight)
                return;
            base.FixedUpdate();

            // Counts the skill timer down only while it is above 1e-6 and otherwise snaps it to 0;
            // a final step can leave a small negative value for one tick. Example: 0.01 minus 0.02
            // gives -0.01, which the next tick turns into 0.
            _skillTime = _skillTime > 0.000001 ? (_skillTime - Time.deltaTime) : 0;
            GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);

            Attack_IE_Update();
            Common_Attack_Callback();
            UpdateSkillCD();
            UpdateBerserker_Blood();
            UpdateFervor();    //怪物充能功能
        }

        /// <summary>
        /// Prepares the unit for a battle. The order is fixed: base.init, then the reset, then the
        /// battle manager, then the passive tree ahead of the common and active skill trees. After
        /// that it registers the 40 skill resources 50020000 to 50020039 for this unit's leader and
        /// camp, builds the AI from the script and resolves the two passive ids.
        /// </summary>
        public override void init(uint tid,
                          uint id,
                          string name,
                          int mid,
                          string script,
                          BattleManager gameMgr,
                          UnitInfo info)
        {
            base.init(tid, id, name, mid, script, gameMgr, info);
            ReSetData();
            m_battleManager = gameMgr;
            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());
            for (int k = 0; k < 40; k++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + k, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }

            AI = HeroAIFactory.Inst.CreateAI(this, script);

            // Each lookup returns 0 when no passive of the asked type exists, and that 0 turns off
            // UpdateBerserker_Blood or UpdateFervor. The lookups must come after ReSetData, which
            // zeroes these same fields.
            m_AtkSpeedFunction = JudgeStructDownFunction(ref m_AtkSpeedFunction_rid, PassiveResultsType.Result_Berserker_Blood);
            m_FervorFunction = JudgeFervorFunction(ref m_FervorFunction_rid, PassiveResultsType.Result_ADD_Fervor,ref m_intervalUpdateTime_Fervor);
        }

        /// <summary>
        /// 清理让数据重置值
        /// </summary>
        public override void uninit()
        {
            // Undoes init in reverse: it clears the attack timer, tears down the common, active
            // and passive trees, and unregisters the same 40 resource ids by passing false. The
            // hit queues and the AI are left as they are.
            GetInitiativenessManager().SetAtkCurTime(0f);
            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());

            for (int k = 0; k < 40; k++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + k, false, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }
        }

        /// <summary>
        /// 暂停
        /// </summary>
        /// <param name="iPause">是否暂停</param>
        public override void SetPause(bool iPause)
        {
            base.SetPause(iPause);
        }



        /// <summary>
        /// 成功显示
        /// </summary>
        public override bool ShowVictory()
        {
            base.ShowVictory();
            return true;
        }


        /// <summary>
        /// 移动到指定点
        /// </summary>
        /// <param name="targetPosition"></param>
        /// <param name="moveType"></param>
        public override void MoveAgent(Vector3 targetPosition, MoveType moveType)
        {
            base.MoveAgent(targetPosition, moveType);
        }




        /// <summary>
        /// Animation event handler for screen shake. An intParameter of 0 or below does nothing.
        /// </summary>
        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            int e = nAnimationEvent.intParameter;
            if (e <= 0)
            {
                return;
            }
            string s = nAnimationEvent.stringParameter;
            bool isCommonSkill = false;
            // Ids in the skills map count as listed skills; otherwise the string parameter is
            // tried as a fallback id, and a non-numeric string is treated as no match.
            int skillId = e;
            // Example: intParameter 7 is not in the map and stringParameter "12" is, so skill 12's
            // shake value is used, but OnShakeNow still receives 7.
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(e))
            {
                isCommonSkill = true;
            }
            if (!isCommonSkill)
            {
                int parsedId;
                if (int.TryParse(s, out parsedId) && GetInitiativenessManager().GetSkillsMap().ContainsKey(parsedId))//容错返回技能ID
                {
                    isCommonSkill = true;
                    skillId = parsedId;
                }
            }
            //变量
            float shake = isCommonSkill ?
            GetInitiativenessManager().GetSkillsMapContainsKey(skillId)._shake
            :
            GetInitiativenessManager().GetCommonSkill_Addition()._shake;

            float delay_shakeTime = isCommonSkill ?
            GetInitiativenessManager().GetSkillsMapContainsKey(skillId)._delay_shakeTime
            :
            GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime;

            // Shake needs a value of at least 1 and a leader value of at least 1; every other unit
            // skips the shake.
            if (shake >= 1 && GetAttributeManager().GetLeader() >= 1)
            {
                //屏幕震动
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(shake, this,e);
            }
        }

        //==========================================
        //动画事件_技能名字动画
        //==========================================
        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            // Animation event handler that shows a skill name. Unlike OnShakeCallBack there is no
            // fallback through stringParameter: any id missing from the skill map shows the common
            // addition skill's name, and floatParameter is passed through to SetSkillName.
            int e = nAnimationEvent.intParameter;
            if (e <= 0)
            {
                return;
            }

            bool isCommonSkill = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(e))
            {
                isCommonSkill = true;
            }
            string str = nAnimationEvent.stringParameter;
            float floatParameter = nAnimationEvent.floatParameter;
            SetSkillName(!isCommonSkill ? GetInitiativenessManager().GetCommonSkill_Addition() : GetInitiativenessManager().GetSkillsMap()[e], floatParameter);
        }

        /// <summary>
        /// 普通攻击
        /// </summary>
        /// <param name="unit">攻击目标</param>
        /// <param name="iCase">是否允许攻击</param>
        /// <param name="nSelect">追加技能序号</param>
        public override bool PlayAttack(CUnit unit, bool iCase, int nSelect)
        {
            // Returns false without changing anything when the unit is paused, dead, unmovable,
            // already in a skill action, or when iCase is false. Past those checks it always
            // returns true and resets the attack timer and current skill id, even when unit is
            // null and no hit is queued.
            if (GetAttributeManager().GetPause())
                return false;
            if (UnitIsDead())
            {
                return false;
            }
            if (Unmovable())
            {
                return false;
            }
            if (iActionSkilling)    //角色正在做动作（强制使用技能可2）
            {
                return false;
            }
            if (!iCase)
            {
                return false;
            }
            GetInitiativenessManager().SetAtkCurTime(0f);
            GetInitiativenessManager().SetSkillIDCur(0);
            if (unit != null)
            {
                m_countDowm_Atk = 0;
                // Starts the attack cycle that Common_Attack_Callback later closes after the
                // common attack cooldown.
                m_iAttack = true;
                float offset = GetAttributeManager().GetActionSpeed();
                float f = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                // Plain-hit delay is scaled by action speed. Example: a _delay_logic of 0.6 at
                // action speed 1.5 gives a 0.4 s wait.
                f /= offset;
                //技能的伤害列表
                List<BattleSkillInfo> tempVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                // One pooled Hiter per common-skill entry. Every entry gets the same delay, so
                // they fall due together and Attack_IE_Update then releases them one per tick.
                for (int i = 0; i < tempVec.Count; i++)
                {
                    BattleSkillInfo nBattleSkillInfo = tempVec[i];
                    Hiter nHiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                    nHiter._hiter = unit;
                    nHiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                    nHiter._additionID = nSelect;
                    // The counter is bumped before each read, which gives every queued Hiter its
                    // own id.
                    GetInitiativenessManager().UpdateHiterID(1);
                    nHiter._hiterID = GetInitiativenessManager().GetHiterID();
                    nHiter._iBreakin = false;
                    nHiter.iAction = false;
                    // Addition hits (nSelect ≥ 0) are due at once; Attack_IE_Update still takes
                    // one tick to mark them and fires them on the next.
                    nHiter._delayTime = nSelect < 0 ? f : 0;
                    nHiter._battleSkillInfo = nBattleSkillInfo;
                    m_hiterList.Add(nHiter);
                }
            }
            return true;
        }

        /// <summary>
        /// 请求技能列表
        /// </summary>
        /// <returns></returns>
        public override Dictionary<int, BattleSequenceSkillInfo> Skill_Unit_List()
        {
            return GetInitiativenessManager().GetSkillsMap();
        }

        /// <summary>
        /// 获取技能冷却-返回UI（血条预制体）
        /// </summary>
        /// <param name="sid"></param>
        public override int Get_Unit_CD_Time(int sid)
        {
            return GetInitiativenessManager().Get_Unit_CD_Time(sid);
        }

        /// <summary>
        /// 获取技能冷却-返回UI（血条预制体)
        /// </summary>
        /// <param name="sid"></param>
        public override int Get_Unit_CD_Time_Cur(int sid)
        {
            return GetInitiativenessManager().Get_Unit_CD_Time_Cur(sid);
        }

        /// <summary>
        /// Maps value to a skill id in the 50020000 block and always casts on this unit itself. A
        /// positive value gives 50020000 + value; a negative one gives 50020000 + nCount + |value|;
        /// zero gives 50020000. Example: value 3 gives 50020003, and value -2 with nCount 10 gives
        /// 50020012. It returns true even when that id is missing.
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
        /// 激活技能
        /// </summary>
        /// <param name="_sid"></param>
        /// <param name="nUnit"></param>
        public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit)
        {
            // Reads the shared skill table rather than this unit's skill map and skips every
            // pause, state and cooldown check. Only Initiative skills schedule anything; other
            // types return true with no effect. The coroutines are not stored, so BreakInSkill
            // does not stop them.
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
            {
                return false;
            }
            //总类
            SkillsType utype = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
            int CDTIME = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int CDTYPE = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
            float intervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;

            List<BattleSkillInfo> tempVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
            float delay_logic = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
            List<float> intervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;
            // The target position is sampled once at cast time, so every entry aims where nUnit
            // stood at that moment; nUnit must not be null.
            Vector3 targetPositon = nUnit.transform.position;
            if (utype == SkillsType.Initiative)
            {
                for (int i = 0; i < tempVec.Count; i++)
                {
                    BattleSkillInfo nBattleSkillInfo = tempVec[i];
                    // Per-entry offsets from _intervalTimeList are used only when that list is
                    // non-empty and at least as long as the entry list; otherwise entries are
                    // spaced evenly. Example: 3 entries, intervalTime 0.2 and delay_logic 0.5 give
                    // delays of 0.5, 0.7 and 0.9. Effects play only for indexes up to sEffectTime.
                    if (intervalTimeList != null && intervalTimeList.Count > 0 && tempVec.Count <= intervalTimeList.Count)
                    {
                        StartCoroutine(
                            UseSkill__Base_IE(nBattleSkillInfo, nUnit,
                                targetPositon,
                                intervalTimeList[i] + delay_logic,
                                i,
                                i <= sEffectTime));
                    }
                    else
                    {
                        StartCoroutine(
                        UseSkill__Base_IE(nBattleSkillInfo, nUnit,
                            targetPositon,
                            i * intervalTime + delay_logic,
                            i,
                            i <= sEffectTime));
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 激活技能
        /// </summary>
        /// <param name="_sid"></param>
        /// <param name="nUnit"></param>
        /// <param name="nSelect">1，5，6</param>
        /// <param name="iAction">是否执行技能动作</param>
        public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null)
        {
            // Main entry for casting an active skill. Ids found in this unit's skill map use that
            // skill's data, and any other id uses the common addition skill's data. Returns false
            // only for the early rejections: paused, disabled, unmovable or mid-action without
            // ForceConjure, or dead. A cooldown that blocks the cast still returns true.
            if (GetAttributeManager().GetPause())
                return false;
            bool isCommonSkill = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                isCommonSkill = true;
            }
            if (isCommonSkill)
            {
                if (!GetInitiativenessManager().GetSkillsMap()[_sid]._enable)
                {
                    UnityEngine.Debug.Log("Skill is Disenable<------------------------");
                    return false;
                }
            }
            // ForceConjure lets chosen skills go through both the unmovable check and the
            // mid-action check.
            if (Unmovable() && !GetInitiativenessManager().ForceConjure(_sid))
            {
                return false;
            }
            if (iActionSkilling && !GetInitiativenessManager().ForceConjure(_sid))    //角色正在做动作（强制使用技能可2）
            {
                UnityEngine.Debug.Log("Skill is playing<------------------------");
                return false;
            }
            if (UnitIsDead())
            {
                UnityEngine.Debug.Log("unit is dead<------------------------");
                return false;
            }
            //总类
            SkillsType utype = (SkillsType)(!isCommonSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._utype : GetInitiativenessManager().GetSkillsMap()[_sid]._utype);
            int CDTIME = !isCommonSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager().GetSkillsMap()[_sid]._cd;
            int CDTYPE = !isCommonSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
            // CDTYPE equal to BY_SKILLID is replaced by the skill's own id, so that skill's
            // cooldown is kept under its own id.
            CDTYPE = CDTYPE == (int)CDType.BY_SKILLID ? _sid : CDTYPE;//容错技能自我CD
            string TIMELINE = !isCommonSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;
            float intervalTime = !isCommonSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            List<BattleSkillInfo> tempVec = !isCommonSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;
            float delay_logic = !isCommonSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
            float actionTime_1 = !isCommonSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
            float actionTime_2 = !isCommonSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
            float actionTime_3 = !isCommonSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
            int sEffectTime = !isCommonSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;
            string immuneBufInfo = !isCommonSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            int immuneBufInfoAction = !isCommonSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;
            List<float> intervalTimeList = !isCommonSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
            int moveType = !isCommonSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;
            float sustainTime = !isCommonSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._sustainTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
            int summonCount = !isCommonSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._summonCount : GetInitiativenessManager().GetSkillsMap()[_sid]._summonCount;
            //是否被限制标签
            if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(CDTYPE) || CDTYPE == 0)
            {
                bool isContain = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(CDTYPE);
                CDStruct cg = null;
                if (isContain)
                {
                    cg = GetInitiativenessManager().GetSkillsCDMap()[CDTYPE];
                }

                // A keyed cooldown allows the cast only once its curTime has run down to 0 or
                // below.
                if ((cg != null && cg.curTime <= 0) || CDTYPE == 0)
                {
                    // A cast forced over a skill still playing stops that skill's coroutines
                    // first; a finished skill's coroutines are only forgotten here.
                    if (iActionSkilling)
                    {
                        for (int c = 0; c < m_skillHiteList.Count; c++)
                        {
                            StopCoroutine(m_skillHiteList[c]);
                        }
                    }
                    m_skillHiteList.Clear();
                    // Only addition-skill timings scale with action speed. Example: at speed 2, a
                    // delay_logic of 0.4 becomes 0.2 and an intervalTime of 0.3 becomes 0.15.
                    if (utype == SkillsType.Initiative_Addition)
                    {
                        float offset = GetAttributeManager().GetActionSpeed();
                        actionTime_1 /= GetAttributeManager().GetActionSpeed();
                        actionTime_2 /= GetAttributeManager().GetActionSpeed();
                        actionTime_3 /= GetAttributeManager().GetActionSpeed();
                        delay_logic /= GetAttributeManager().GetActionSpeed();
                        intervalTime /= GetAttributeManager().GetActionSpeed();
                    }
                    //免疫技能开启
                    if (immuneBufInfo != null && !immuneBufInfo.Equals("null"))
                    {
                        if (immuneBufInfoAction == 1 || actionTime_1 <= 0)//如果是，0和1（一游戏开始）
                        {
                            SetImmuneBuf(immuneBufInfo, true, actionTime_2, _sid);
                        }
                        else
                        {
                            Coroutine rou = StartCoroutine(SetImmuneBuf(immuneBufInfo, true, actionTime_1, _sid, actionTime_2));
                            m_skillHiteList.Add(rou);
                        }
                    }
                    //==========技能特效动作状态==========
                    iActionSkilling = true;
                    //改变动画状态
                    if (iAction)
                    {
                        GetInitiativenessManager().SetSkillIDCur(_sid);
                        if (TIMELINE != null && !TIMELINE.Equals("null"))
                        {
                            if (utype == SkillsType.Initiative_Addition)
                            {
                                // An addition skill's animation length becomes the common attack
                                // cooldown in seconds (800 ms gives 0.8 s), replacing the
                                // speed-scaled value computed above.
                                actionTime_1 = GetInitiativenessManager().GetCommonAtkCD() * 1f / 1000f;
                            }
                            GetStatusManager().ChangeAnimation(TIMELINE, actionTime_1);
                            switch (utype)
                            {
                                case SkillsType.Initiative:
                                case SkillsType.Summon_Skill:
                                case SkillsType.forcibly:
                                    {
                                        // Returns the unit to idle after the combined length of
                                        // the first two action phases.
                                        Coroutine rou = StartCoroutine(UseSkill_Unit_Callback_Action(TIMELINE, (actionTime_1 + actionTime_2), _sid));
                                        m_skillHiteList.Add(rou);
                                        break;
                                    }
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
                    // The cast position is sampled now; later coroutines aim here even if the
                    // target moves.
                    Vector3 targetPositon = nUnit.transform.position;
                    if (utype == SkillsType.Initiative_Addition)
                    {
                        m_bulletSpeed = 30f;
                        m_bulletAngle = 7f;
                        // Only the entry at nSelect runs, after just delay_logic; an nSelect
                        // outside the list skips the damage without any error.
                        if (nSelect < tempVec.Count && nSelect >= 0)
                        {
                            BattleSkillInfo nBattleSkillInfo = tempVec[nSelect];
                            //共有技能投掷物伤害
                            Coroutine rou = StartCoroutine(UseSkill__Base_IE(nBattleSkillInfo, nUnit,
                                targetPositon,
                                0 * intervalTime + delay_logic,
                                nSelect,
                                true));
                            m_skillHiteList.Add(rou);
                        }
                    }
                    else if (utype == SkillsType.Summon_Skill)
                    {
                        // Summon data is read directly from this unit's skill map, so a summon
                        // skill must be in that map.
                        Coroutine rou = StartCoroutine(CreateSummom(
                                summonCount,
                                this,
                                GetInitiativenessManager().GetSkillsMap()[_sid],
                                nUnit,
                                targetPositon,
                                sustainTime,
                                delay_logic));
                        m_skillHiteList.Add(rou);
                    }
                    else
                    {
                        //出动子弹角度
                        m_bulletAngle = 1f;
                        m_bulletSpeed = 30f;
                        //动作时间
                        float actionTime = tempVec.Count * intervalTime;
                        // The skill timer is raised to at least entries × interval and is never
                        // lowered here. Example: 4 entries at 0.25 s give 1.0 s unless more time
                        // is already left.
                        _skillTime = (_skillTime > actionTime) ? _skillTime : actionTime;
                        for (int i = 0; i < tempVec.Count; i++)
                        {
                            BattleSkillInfo nBattleSkillInfo = tempVec[i];
                            if (intervalTimeList != null && intervalTimeList.Count > 0 && tempVec.Count <= intervalTimeList.Count)
                            {
                                Coroutine rou = StartCoroutine(
                                    UseSkill__Base_IE(nBattleSkillInfo, nUnit,
                                        targetPositon,
                                        intervalTimeList[i] + delay_logic,
                                        i,
                                        i <= sEffectTime));
                                m_skillHiteList.Add(rou);
                            }
                            else
                            {
                                Coroutine rou = StartCoroutine(
                                UseSkill__Base_IE(nBattleSkillInfo, nUnit,
                                    targetPositon,
                                    i * intervalTime + delay_logic,
                                    i,
                                    i <= sEffectTime));
                                m_skillHiteList.Add(rou);
                            }
                        }
                    } 
                    // These checks receive m_iAttack and m_countDowm_Atk by ref, so they can
                    // change the attack cycle. The cooldown bookkeeping for _sid runs last.
                    Dictionary<int, BattleSequenceSkillInfo> tempSkillsMap = GetInitiativenessManager().GetSkillsMap();
                    //有条件匹配技能
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(isCommonSkill,
                        ref tempSkillsMap
                        , _sid
                        , ref m_iAttack,
                        ref m_countDowm_Atk, this);
                    //有rageStruck冲撞条件的技能检测
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(isCommonSkill,
                        ref tempSkillsMap
                        , _sid , this);
                    GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0, 0);
                }
            }
            return true;
        }

        /// <summary>
        /// 召唤弟兄
        /// </summary>
        /// <param name="nBattleSequenceSkillInfo"></param>
        /// <param name="nTargetUnit"></param>
        /// <param name="targetPosition"></param>
        /// <param name="lifeTime"></param>
        /// <param name="delay"></param>
        /// <returns></returns>
        private IEnumerator CreateSummom(int count, CUnit nParent,
            BattleSequenceSkillInfo nBattleSequenceSkillInfo,
            CUnit nTargetUnit,
            Vector3 targetPosition,
            float lifeTime, float delay)
        {
            // Waits the delay as a count of fixed updates, then summons at the main target. After
            // that it searches the skill radius plus this unit's own radius for living units of
            // another camp that match the destination type, excluding the main target. The main
            // target counts as the first summon. Example: a count of 3 adds at most two more,
            // taken in dictionary order.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            bool nSkip = GetAttributeManager().GetSkip();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this, nBattleSequenceSkillInfo, nTargetUnit, targetPosition, lifeTime, nSkip);
            m_multipleTargetDic.Clear();
            float collectionRadius = GetMultipleSkillRadius(nBattleSequenceSkillInfo._sid) + GetAttributeManager().GetRadius();
            DetectionRoundObject(collectionRadius, ref m_multipleTargetDic);
            int curCount = 1;
            // The destination type comes from this unit's skill map, so the summon skill must be
            // in that map.
            DesType desType = (DesType)Skill_Unit_List()[nBattleSequenceSkillInfo._sid]._destinationType;
            if (m_multipleTargetDic != null && m_multipleTargetDic.Count > 0)
            {
                foreach (var item in m_multipleTargetDic)
                {
                    CUnit temp = item.Value;
                    if (!temp.UnitIsDead())
                    {
                        if (temp.GetAttributeManager().GetCamp() != GetAttributeManager().GetCamp())
                        {
                            if (temp.GetAttributeManager().GetUID() != nTargetUnit.GetAttributeManager().GetUID())//主目标因为上一层单体含有了，不需要
                            {
                                if (temp.IsFindDestType(desType))
                                {
                                    if (curCount < count)
                                    {
                                        curCount++;
                                        m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this, nBattleSequenceSkillInfo, temp, temp.transform.position, lifeTime, nSkip);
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
            }
        }

        /// <summary>
        /// Applies a hit to unit once the delay has passed, then spreads the same entry to nearby
        /// enemies until _multipleCount targets are reached. The radius and destination type come
        /// from m_curSkillId, and it is obj, not unit, that is left out of the spread.
        /// </summary>
        private IEnumerator multiple_Skill_IE(
           CUnit unit,
           CUnit obj,
           Vector3 targetPositon,
           float delay, BattleSkillInfo battleSkillInfo, String modeName, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            // The main hit is started before the search, so the area search does not wait for that
            // hit to resolve.
            StartCoroutine(
                                Logic_IE(unit,
                                targetPositon,
                                false, battleSkillInfo, 0f, nIndex));
            m_multipleTargetDic.Clear();
            float collectionRadius = GetMultipleSkillRadius(m_curSkillId) + GetAttributeManager().GetRadius();
            //这里有一个防护只有相对一方才会获取范围内的人员
            DetectionRoundObject(collectionRadius, ref m_multipleTargetDic);
            // Starting at 1 counts the main hit. Example: a _multipleCount of 3 adds at most two
            // extra targets.
            int curCount = 1;
            DesType desType = (DesType)Skill_Unit_List()[m_curSkillId]._destinationType;
            if (m_multipleTargetDic != null && m_multipleTargetDic.Count > 0)
            {
                foreach (var item in m_multipleTargetDic)
                {
                    CUnit temp = item.Value;
                    if (!temp.UnitIsDead())
                    {
                        if (temp.GetAttributeManager().GetCamp() != GetAttributeManager().GetCamp())
                        {
                            if (temp.GetAttributeManager().GetUID() != obj.GetAttributeManager().GetUID())//主目标因为上一层单体含有了，不需要
                            {
                                if (temp.IsFindDestType(desType))
                                {
                                    if (curCount < battleSkillInfo._multipleCount)
                                    {
                                        curCount++;
                                        StartCoroutine(
                                             Logic_IE(temp,
                                             temp.gameObject.transform.position,
                                             false, battleSkillInfo, 0f, nIndex));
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
            }
        }

        /// <summary>
        /// Returns the skill's radius from the skill map; any value of 9999 or more is replaced by
        /// this unit's attack distance. Example: a radius of 9999 with an attack distance of 6
        /// gives 6. The id must be in the map.
        /// </summary>
        public float GetMultipleSkillRadius(int _skillId)
        {
            //最大可攻击范围
            float radius = Skill_Unit_List()[_skillId]._radius;
            if (radius >= 9999)
            {
                radius = GetAttributeManager().GetAttackDistance();
            }
            return radius;
        }

        /// <summary>
        /// 子弹消失回调
        /// </summary>
        /// <param name="sid"></param>
        /// <param name="nSelect"></param>
        /// <param name="m_target"></param>
        /// <param name="targetPos"></param>
        public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos)
        {
            // Projectile-landing path for common arrows. Recording the target resets the fervor
            // decay timer before the layer update, and then the oldest released Hiter goes back to
            // the pool. m_target must not be null. It always returns true.
            SetTargetUid(m_target.GetAttributeManager().GetUID());
            UpdateFervorLayer();
            if (m_hiterList_Remove != null && m_hiterList_Remove.Count > 0)
            {
                Hiter temp = m_hiterList_Remove[0];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref temp);
                m_hiterList_Remove.Remove(temp);
            }
            return true;
        }


        /// <summary>
        /// Returns to fight idle after a common attack, passing the skip flag; both arguments are
        /// ignored and the result is always true.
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
        /// After the base update, this override sets _enable only for the berserker result. When
        /// _compare_c is positive the result is enabled only while m_Berserker_Blood is above zero,
        /// meaning health has lost at least one layer; a zero or negative _compare_c leaves it
        /// disabled. Any other result returns false and keeps its _enable as it was.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
        {
            base.Update_Unit_Skill_Passiveness_Status(ref results);
            bool isExit = false;
            if (results._rid == m_AtkSpeedFunction_rid)
            {
                if (results._compare_c < 0)
                {
                }
                else if (results._compare_c > 0)
                {
                    //===狂战士技能判大于
                    isExit = m_Berserker_Blood > 0 ? true : false;
                }
                results._enable = isExit;
            }
            return isExit;
        }


        /// <summary>
        /// Adding requires operation set, a key not yet present and an enabled result after the
        /// status update; a duplicate add returns false. Removing requires the key to be present
        /// and returns whatever the dictionary removal returns. Both paths update the skill, the
        /// passive state and the manager's flags in the same order.
        /// </summary>
        public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, ulong key, PassiveResults result, bool operation, bool isShowEffect)
        {
            if (!GetPassivenessManager().IsPassivenessFlagExist())
                return false;
            Update_Unit_Skill_Passiveness_Status(ref result);
            if (operation && !GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key) && result._enable)
            {
                GetPassivenessManager().GetpassivenessFlagDic().Add(key, result._rid);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, true); ;
                GetPassivenessManager().SetPassiveness(key, result, true);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, true, isShowEffect);
                return true;
            }
            else if (!operation && GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key))
            {
                bool flag = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, false);
                GetPassivenessManager().SetPassiveness(key, result, false);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false, isShowEffect);
                return flag;
            }
            return false;
        }

        /// <summary>
        /// 弓箭伤害回调
        /// </summary>
        /// <param name="battleSkillInfo"></param>
        /// <param name="m_target"></param>
        /// <param name="m_targetPos"></param>
        /// <param name="nIndex"></param>
        public override bool UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo, CUnit m_target,
            Vector3 m_targetPos, int nIndex)
        {
            // Landing path for skill projectiles. It records the target and updates fervor layers,
            // runs the entry's area logic with the scratch dictionaries, and returns the oldest
            // released Hiter to the pool. An effect follows unless the mode name is missing or
            // "null", or skip is on.
            base.UseSkill_Projectile_Callback(battleSkillInfo, m_target, m_targetPos, nIndex);
            SetTargetUid(m_target.GetAttributeManager().GetUID());
            UpdateFervorLayer();
            String modeName = battleSkillInfo._modeName;
            STarget _target = (STarget)battleSkillInfo._sTarget;

            if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(m_target,
                                                                     m_targetPos,
                                                                     false, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
            }

            if (m_hiterList_Remove != null && m_hiterList_Remove.Count > 0)
            {
                Hiter temp = m_hiterList_Remove[0];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref temp);
                m_hiterList_Remove.Remove(temp);
            }
            bool nSkip = GetAttributeManager().GetSkip();
            if (modeName == null || modeName.Equals("null") || nSkip)
            {
                return true;
            }
            // Landing effects are placed at once with no delay, unlike the delayed effects that
            // UseSkill__Base_IE schedules.
            PlaySkill_TakeHand_Course(m_target, m_targetPos, _target, modeName, battleSkillInfo, 0);
            return true;
        }


        public override void PlayHit()
        {
            base.PlayHit();
        }

        /// <summary>
        /// 停止动作
        /// </summary>
        public override void StopAction(string message, bool isCompel = false)
        {
            // While paused, stop and death requests are dropped rather than deferred.
            if (GetAttributeManager().GetPause())
                return;
            base.StopAction(message, isCompel);
        }

        /// <summary>
        /// 死亡
        /// </summary>
        public override void UnitDead()
        {
            if (GetAttributeManager().GetPause())
                return;
            base.UnitDead();
        }



        /// <summary>
        /// Empty on purpose for this class; UpdateExt reaches CUnit's version through an explicit
        /// base call.
        /// </summary>
        public override void UpdateFightInfo()
        {
        }

        /// <summary>
        /// 更新技能冷却时间
        /// </summary>
        /// <returns></returns>
        public override bool Update_Unit_Skill_Passiveness()
        {
            // Returns false only when no passive countdown data exists; otherwise it walks every
            // result in the nested dictionaries with struct enumerators, which avoids the boxing
            // that a foreach over the interface would cause.
            if (!GetPassivenessManager().IsPassivitySkillCountDownExist())
                return false;

            Dictionary<PassiveResultsType, Dictionary<ulong, PassiveResults>>
                .Enumerator enumerator = GetPassivenessManager().GetPassivitySkillCountDownDic().GetEnumerator();
            while (enumerator.MoveNext())
            {
                Dictionary<ulong, PassiveResults> dic = enumerator.Current.Value;
                {
                    Dictionary<ulong, PassiveResults>.Enumerator tenumerator = dic.GetEnumerator();
                    while (tenumerator.MoveNext())
                    {
                        PassiveResults info = tenumerator.Current.Value;
                        Update_Unit_Skill_PassivenessDetail(info);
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
            bool isDeath = base.UnitIsDead();
            return isDeath;
        }
        /// <summary>
        /// 扫描目标
        /// </summary>
        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {
            // Fills the caller's dictionary from the Normal battle grid around this unit's x and z
            // position; the parameter hides the field of the same name.
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(transform.position.x, transform.position.z, radius, ref _dictObj, (int)BattleGridType.Normal);
        }

        /// <summary>
        /// 更新动作倒计时
        /// </summary>
        /// <param name="actionName">动作名字</param>
        /// <param name="delay">持续时间</param>
        /// <returns></returns>
        private IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay, int sid)
        {
            // Once the action time has passed, the unit returns to fight idle only if it is still
            // alive, still in a skill action and the fight is not over. The flag is cleared in
            // every case. A forced recast that stops stored handles also stops this one before it
            // runs.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            //战斗结束状态特殊待机动作
            if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }
            iActionSkilling = false;
        }

        /// <summary>
        /// 使用技能中的文件
        /// </summary>
        /// <param name="battleSkillInfo">战斗技能结构数据</param>
        /// <param name="unit">触发单位</param>
        /// <param name="targetPositon">//目标单位</param>
        /// <param name="delay">//延迟时间</param>
        /// <returns></returns>
        private IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit,
            Vector3 targetPositon, float delay,
            int nIndex, bool iPlayEffect)
        {
            // After the delay, a single-target scope with no unit does nothing. Bullet entries
            // hand off to Shoot_Skill_IE. MultipleBullet, Link and Disperse end without effect.
            // Common and any unlisted trajectory apply the logic after takeHand + hithand, for
            // example 0.1 + 0.3 = 0.4 s, with the effect after takeHand.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            String nameStr = battleSkillInfo._modeName;  //特效物体
            String projectileStr = battleSkillInfo._projectile;  //弹道名字
            STarget _target = (STarget)battleSkillInfo._sTarget;        //目标（中点／目标/自己)        
            Trajectory _trajectory = (Trajectory)battleSkillInfo._trajectory;   //轨迹         
            float _takeHandTime = battleSkillInfo._sDelay_takeHand;//特效延迟（解决prefab特殊需求,时间）         
            float _hithandTime = battleSkillInfo._sDelay_hithand;//命中时间（延迟时间）          
            ScopeType _scope = (ScopeType)battleSkillInfo._scope;//施法范围
            bool iContinue = true;
            if (_scope == ScopeType.Single || _scope == ScopeType.MultipleSingle)
            {
                if (unit == null)
                {
                    iContinue = false;
                }
            }
            if (iContinue)
            {
                switch (_trajectory)
                {
                    case Trajectory.Common:
                        break;
                    case Trajectory.Bullet:
                        // The projectile name is also passed as modeName, so the override inside
                        // Shoot_Skill_IE resolves to the same name.
                        StartCoroutine(Shoot_Skill_IE(this, unit,
                                    targetPositon,
                                    _takeHandTime, battleSkillInfo, projectileStr, nIndex));
                        yield break;
                    case Trajectory.MultipleBullet:
                        yield break;
                    case Trajectory.Link:
                        yield break;
                    case Trajectory.Disperse:
                        yield break;
                }
                StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex));
                bool nSkip = GetAttributeManager().GetSkip();
                // An effect is shown only when a name is set that is not "null", when this entry's
                // index allows effects, and when skip is off.
                if ((nameStr != null) && (!nameStr.Equals("null")) && iPlayEffect && !nSkip)
                {
                    StartCoroutine(PlaySkill_TakeHand_Course_IE(unit,
                       targetPositon, _target, nameStr, battleSkillInfo, _takeHandTime));
                }
            }
        }

        /// <summary>
        /// Places a pooled effect object by target kind. For Other it goes under this unit's parent
        /// at the target's x and z, keeping its own height, because the y term is multiplied by a
        /// zero vector. For Target with a unit it goes under that unit's parent and takes the
        /// unit's world position as its local position. In every other case it is attached to this
        /// unit's "Bip" child at the local origin.
        /// </summary>
        private void PlaySkill_TakeHand_Course(CUnit unit, Vector3 targetPositon, STarget _target, String nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            GameObject nGameObject = BattlePrefabManager.Instance.GetBattlePoolObject(nameStr);

            //根据类型创建
            if (nGameObject != null)
            {
                if (_target == STarget.Other)
                {
                    nGameObject.transform.parent = this.transform.parent;
                    Vector3 NYV = nGameObject.transform.position.y * Vector3.up;
                    Vector3 NXV1 = (targetPositon.x * Vector3.right + targetPositon.y * Vector3.zero + targetPositon.z * Vector3.forward);
                    nGameObject.transform.position = NXV1 + NYV;
                }
                else if (_target == STarget.Target && unit != null)
                {
                    Vector3 NYV = unit.transform.position;
                    nGameObject.transform.parent = unit.gameObject.transform.parent;
                    nGameObject.transform.localPosition = NYV;
                }
                else
                {
                    nGameObject.transform.parent = transform.Find("Bip").transform;
                    nGameObject.transform.localPosition = Vector3.zero;
                }
                float sustainTime = battleSkillInfo._sustainTime;
                // The effect returns to its pool after the entry's _sustainTime.
                StartCoroutine(ReturnSkill_IE(nGameObject, nameStr, sustainTime));
            }
        }

        private IEnumerator PlaySkill_TakeHand_Course_IE(CUnit unit, Vector3 targetPositon, STarget _target, String nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            // Waits through Yielders.GetWaitForSeconds rather than by counting fixed updates as
            // the other delayed coroutines here do.
            yield return Yielders.GetWaitForSeconds(delay);
            PlaySkill_TakeHand_Course(unit, targetPositon, _target, nameStr, battleSkillInfo, delay);
        }

        private IEnumerator UpdateAnimationStatus(GameObject obj, float delay, bool status)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            obj.SetActive(status);
        }

        private IEnumerator ReturnSkill_IE(GameObject obj, string nameStr, float delay)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            BattlePrefabManager.Instance.ReturnBattleObjectToPool(nameStr, obj);
        }

        /// <summary>
        /// 无技能弓箭
        /// </summary>
        public void Shoot_IE_Update_IE(CUnit objUnit, int _additionID, float delay, BattleSkillInfo hitSkillInfo)
        {
            // Fires a plain common arrow at the target's current position. Its index is the queued
            // entry's place in the common-skill list, found with IndexOf. The common-skill list
            // must not be empty, even though the entry is passed in directly.
            List<BattleSkillInfo> tempVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            if (tempVec == null || tempVec.Count <= 0)
                return;
            BattleSkillInfo nBattleSkillInfo = hitSkillInfo;

            //攻击类型判断
            string projectileStr = nBattleSkillInfo._projectile;
            CUnit thisUnit = this;
            bool nSkip = GetAttributeManager().GetSkip();
            // Launch offset built from the entry's three sender-point components, one per axis.
            Vector3 senderPoint = Vector3.right * nBattleSkillInfo._senderPointX + Vector3.up * nBattleSkillInfo._senderPointY + Vector3.forward * nBattleSkillInfo._senderPointZ;
            // Speed and angle are the current field values, which Attack_IE_Update sets to 30 and
            // 7 just before this call.
            CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(projectileStr);
            // Plain arrows use the queued hit's own entry of the common skill.
            projectile.CreateOneArrow(thisUnit, objUnit, objUnit.gameObject.transform.position,
                m_bulletAngle, m_bulletSpeed,
                    projectileStr, m_battleManager, nBattleSkillInfo, GetInitiativenessManager().GetCommonSkill(), false, tempVec.IndexOf(nBattleSkillInfo), senderPoint, false, nSkip);
            // Stores the addition id on the projectile, along with the delegate set below, for use
            // when it lands.
            projectile.SetAdditionID(_additionID);
            projectile.SetDelegate(this, "CTroll");
            if (BFLogic)
            {
                BFLogic.AddOneCProjectile(projectile);
            }
        }


        /// <summary>
        /// 发射弓箭
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="obj"></param>
        /// <param name="targetPositon"></param>
        /// <param name="delay"></param>
        /// <param name="nBattleSkillInfo"></param>
        /// <param name="modeName"></param>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        private IEnumerator Shoot_Skill_IE(CUnit unit,
            CUnit obj,
            Vector3 targetPositon,
            float delay, BattleSkillInfo nBattleSkillInfo, String modeName, int nIndex)
        {
            // Skill arrows aim at the position captured at cast time, not at the target's current
            // position, and pass no common skill to the projectile.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            //攻击类型判断
            String projectileStr = nBattleSkillInfo._projectile;
            // A mode name other than "null" replaces the entry's projectile name.
            if (!modeName.Equals("null"))
            {
                projectileStr = modeName;
            }
            bool nSkip = GetAttributeManager().GetSkip();

            Vector3 senderPoint = Vector3.right * nBattleSkillInfo._senderPointX + Vector3.up * nBattleSkillInfo._senderPointY + Vector3.forward * nBattleSkillInfo._senderPointZ;
            CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(projectileStr);
            projectile.CreateOneArrow(unit, obj, targetPositon,
                m_bulletAngle, m_bulletSpeed,
                    projectileStr, m_battleManager, nBattleSkillInfo, null, true, nIndex, senderPoint, false, nSkip);
            projectile.SetDelegate(this, "CTroll");
            if (BFLogic)
            {
                BFLogic.AddOneCProjectile(projectile);
            }
        }

        /// <summary>
        /// Applies an entry's area logic after a delay counted in fixed updates. A unit destroyed
        /// during the wait compares equal to null under Unity's object equality, so its hit is
        /// dropped.
        /// </summary>
        private IEnumerator Logic_IE(
            CUnit unit,
            Vector3 targetPositon,
            bool iCommon,
            BattleSkillInfo battleSkillInfo, float delay, int nIndex
            )
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            if (unit != null && m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit,
                                                                     targetPositon,
                                                                     iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
            }
        }

        #region 传功炎火术

        /*==========================尘火术-火系破炎startxxxxxxxxxxxxxxxxxxxxxxxxx==========================*/

        /// <summary>
        /// 判断一个结构体函数data 返回技能表ID、被动技能ID、被动掩码ID
        /// </summary>
        /// <param name="fervorFunction_rid">被动掩码ID</param>
        /// <param name="nPassiveResultsType">被动结果类型</param>
        /// <param name="nIntervalUpdateTime_Fervor">间隔时间</param>
        public int JudgeFervorFunction(ref int fervorFunction_rid, PassiveResultsType nPassiveResultsType, ref float nIntervalUpdateTime_Fervor)
        {
            // Scans the passive tree for results of the requested type and returns the owning
            // passive's id, passing its rid and interval out by ref. The break exits only the
            // inner loop, so when several passives match, the last one in dictionary order wins.
            // With no match the result is 0 and the ref arguments keep their values.
            int tempPID = 0;
            if (!GetPassivenessManager().IsPassivityExist())
                return tempPID;
            foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> item in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas nBattleSequenceSkillInfo_Pas = item.Value;
                if (nBattleSequenceSkillInfo_Pas._passiveResultsList != null && nBattleSequenceSkillInfo_Pas._passiveResultsList.Count > 0)
                {
                    for (int j = 0; j < nBattleSequenceSkillInfo_Pas._passiveResultsList.Count; j++)
                    {
                        PassiveResults item_Passive = nBattleSequenceSkillInfo_Pas._passiveResultsList[j];
                        if (item_Passive._prType == (int)nPassiveResultsType)
                        {
                            tempPID = nBattleSequenceSkillInfo_Pas._psid;
                            fervorFunction_rid = item_Passive._rid;
                            nIntervalUpdateTime_Fervor = item_Passive._intervalTime;
                            break;
                        }
                    }
                }
            }
            return tempPID;
        }

        /// <summary>
        /// 判断一个结构体函数data 返回技能表ID、被动技能ID、被动掩码ID
        /// </summary>
        /// <param name="atkSpeedFunction_rid">被动掩码ID</param>
        /// <param name="nPassiveResultsType">被动结果类型</param>
        public int JudgeStructDownFunction(ref int atkSpeedFunction_rid, PassiveResultsType nPassiveResultsType)
        {
            // Same search as JudgeFervorFunction without the interval; a return of 0 means no
            // matching passive and leaves atkSpeedFunction_rid unchanged.
            int tempPID = 0;
            if (!GetPassivenessManager().IsPassivityExist())
                return tempPID;
            foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> item in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas nBattleSequenceSkillInfo_Pas = item.Value;
                if (nBattleSequenceSkillInfo_Pas._passiveResultsList != null && nBattleSequenceSkillInfo_Pas._passiveResultsList.Count > 0)
                {
                    for (int j = 0; j < nBattleSequenceSkillInfo_Pas._passiveResultsList.Count; j++)
                    {
                        PassiveResults item_Passive = nBattleSequenceSkillInfo_Pas._passiveResultsList[j];
                        if (item_Passive._prType == (int)nPassiveResultsType)
                        {
                            tempPID = nBattleSequenceSkillInfo_Pas._psid;
                            atkSpeedFunction_rid = item_Passive._rid;
                            break;
                        }
                    }
                }
            }
            return tempPID;
        }

        /// <summary>
        /// 设定目标ID
        /// </summary>
        /// <param name="uid"></param>
        private void SetTargetUid(uint uid)
        {
            // Every landed hit resets the fervor decay timer, so layers last as long as hits keep
            // arriving within the interval.
            m_mCountDown_Fervor = 0;
            m_target_Uid = uid;
        }

        /// <summary>
        /// 获取目标ID
        /// </summary>
        /// <returns></returns>
        private uint GetTargetUid()
        {
            return m_target_Uid;
        }

        /// <summary>
        /// 设定目标ID
        /// </summary>
        /// <param name="uid"></param>
        private void SetTargetUid_Pre(uint uid)
        {
            m_target_Uid_Pre = uid;
        }

        /// <summary>
        /// 获取目标ID
        /// </summary>
        /// <returns></returns>
        private uint GetTargetUid_Pre()
        {
            return m_target_Uid_Pre;
        }

        /// <summary>
        /// 清除非技能被动加成
        /// </summary>
        public override void CleanAllAttribute()
        {
            // After the base cleanup, removes the attack bonus from fervor layers.
            base.CleanAllAttribute();
            ClearAttribute_By_Passiveness_RavenMage();
        }

        private void ClearAttribute_By_Passiveness_RavenMage()
        {
            // Removes the stored fervor attack bonus and zeroes the layers, but only when this
            // unit's fervor passive exists and contains its result id.
            BattleSequenceSkillInfo_Pas nBattleSequenceSkillInfo_Pas1 = GetPassivenessManager().PassivityContainsKey(m_FervorFunction);
            if (nBattleSequenceSkillInfo_Pas1 != null)
            {
                for (int i = 0; i < nBattleSequenceSkillInfo_Pas1._passiveResultsList.Count; i++)
                {
                    PassiveResults info = nBattleSequenceSkillInfo_Pas1._passiveResultsList[i];
                    if (info._rid == m_FervorFunction_rid)
                    {
                        float per = m_CurFervorLayer * info._percent_c;
                        GetAttributeManager().UpdateAttackExt(-m_AtkExtOffset_Temp);
                        m_CurFervorLayer = 0;
                    }
                }
            }
        }


        /// <summary>
        /// Fervor decay. Once the interval passes without a landed hit and layers exist, the layers
        /// are zeroed and recomputed; the recompute treats this as another hit on the last target.
        /// Example: 5 layers fall to 1, and the bonus is recomputed for one layer.
        /// </summary>
        private void UpdateFervor()   //怪物充能功能
        {
            if (m_FervorFunction > 0)
            {
                m_mCountDown_Fervor += Time.deltaTime;
                if (m_mCountDown_Fervor >= m_intervalUpdateTime_Fervor && m_CurFervorLayer > 0)
                {
                    m_mCountDown_Fervor = 0;
                    m_CurFervorLayer = 0;
                    UpdateAttribute_By_Passiveness_Fervor(m_FervorFunction, m_FervorFunction_rid);
                }
            }
        }

        /// <summary>
        /// Called from both projectile callbacks right after the target id is recorded; dead units
        /// and units without the fervor passive are skipped.
        /// </summary>
        private void UpdateFervorLayer()
        {
            if (UnitIsDead())
                return;
            if (m_FervorFunction > 0)
            {
                UpdateAttribute_By_Passiveness_Fervor(m_FervorFunction, m_FervorFunction_rid);
            }
        }

        /// <summary>
        /// Adjusts fervor layers for the current target and then reapplies the attack bonus. It
        /// returns false only when the passive is missing.
        /// </summary>
        private bool UpdateAttribute_By_Passiveness_Fervor(int psid, int rid)
        {
            BattleSequenceSkillInfo_Pas nBattleSequenceSkillInfo_Pas1 = GetPassivenessManager().PassivityContainsKey(psid);
            if (nBattleSequenceSkillInfo_Pas1 == null)
            {
                return false;
            }
            for (int i = 0; i < nBattleSequenceSkillInfo_Pas1._passiveResultsList.Count; i++)
            {
                PassiveResults info = nBattleSequenceSkillInfo_Pas1._passiveResultsList[i];
                if (info._rid == rid)//这个值已经经过炎火术结果判断
                {
                    int maxLayers = info._maxLayers;
                    // No target recorded yet means there is nothing to stack against.
                    if (GetTargetUid() == 0)
                        break;
                    int temp = m_CurFervorLayer;
                    // Switching to a new target halves the layers with integer division, so 5
                    // becomes 2. Hitting the same target again, or a first hit, adds one layer up
                    // to maxLayers.
                    if (GetTargetUid() != GetTargetUid_Pre() && GetTargetUid_Pre() > 0)
                    {
                        m_CurFervorLayer /= 2;
                    }
                    else
                    {
                        m_CurFervorLayer++;
                        m_CurFervorLayer = m_CurFervorLayer < maxLayers ? m_CurFervorLayer : maxLayers;
                    }
                    SetTargetUid_Pre(GetTargetUid());
                    // An unchanged layer count, for example one already at the cap, leaves the
                    // current bonus in place.
                    if (temp == m_CurFervorLayer)
                    {
                        break;
                    }
                    float per = m_CurFervorLayer * info._percent_c;

                    // The old bonus is removed before the new one is added, so the attack stat
                    // never holds two bonuses at once.
                    GetAttributeManager().UpdateAttackExt(-m_AtkExtOffset_Temp);
                        List<BattleSkillInfo> tempVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                        if (tempVec == null || tempVec.Count <= 0)
                            break;
                        // Bonus equals the first common entry's _atk × layers × _percent_c,
                        // truncated to an integer. Example: _atk 200 with 3 layers at 0.05 gives
                        // 30.
                        int result = (int)(tempVec[0]._atk * per * 100f / 100f);
                        m_AtkExtOffset_Temp = result;
                        GetAttributeManager().UpdateAttackExt(m_AtkExtOffset_Temp);
                    break;
                }
            }
            return true;
        }
        /*==========================尘火术-火系破炎result==========================*/




        /*==========================struct-烈火炎燃result==========================*/
        private void UpdateBerserker_Blood()
        {
            // Recomputes the berserker attack-speed bonus every m_intervalUpdateTime seconds (0.5
            // after init), and only while the passive is resolved.
            if (m_AtkSpeedFunction > 0)
            {
                m_mCountDown += Time.deltaTime;
                if (m_mCountDown >= m_intervalUpdateTime)//攻速每假的时间间隔,debuff和buff间隔时间                
                {
                    UpdateAttribute_By_Passiveness_Berserker_Blood(m_AtkSpeedFunction, m_AtkSpeedFunction_rid);
                    m_mCountDown = 0;
                }
            }
        }

        /// <summary>
        /// 狂战士技能：根据血量生成攻速
        /// </summary>
        /// <param name="psid">技能ID</param>
        /// <param name="rid">掩码ID</param>
        /// <returns></returns>
        private bool UpdateAttribute_By_Passiveness_Berserker_Blood(int psid, int rid)
        {
            // Splits max health into maxLayers bands and counts the bands lost. Example: max 1000
            // HP with 5 layers gives bands of 200; 550 current HP gives 550 / 200 = 2, so the
            // layer is 5 − 2 = 3. Full health gives 0. Max HP must be at least maxLayers, or the
            // band size becomes 0. A maxLayers of 0 or less gives layer 0.
            BattleSequenceSkillInfo_Pas nBattleSequenceSkillInfo_Pas1 = GetPassivenessManager().PassivityContainsKey(psid);
            if (nBattleSequenceSkillInfo_Pas1 == null)
            {
                return false;
            }
            for (int i = 0; i < nBattleSequenceSkillInfo_Pas1._passiveResultsList.Count; i++)
            {
                PassiveResults info = nBattleSequenceSkillInfo_Pas1._passiveResultsList[i];
                if (info._rid == rid)//这个值已经经过炎火术结果判断
                {
                    int maxLayers = info._maxLayers;
                    int hp = 0;
                    int curLayer = 0;
                    //分阶
                    if (maxLayers > 0)
                    {
                        hp = GetAttributeManager().GetMaxHp() / maxLayers;
                        curLayer = maxLayers - (GetAttributeManager().GetCurHp() / hp);
                    }
                    else
                    {
                        hp = 0;
                    }
                    int value = info._value;
                    // Attack-speed bonus equals _value × layer; the layer is also stored so the
                    // passive status check can see it.
                    int tempAttackSpeed = value * curLayer;
                    m_Berserker_Blood = curLayer;
                    // The previous contribution is taken out before the new one is added, so
                    // _commonAtkOffset holds only the latest bonus.
                    GetInitiativenessManager()._commonAtkOffset -= m_commonAtkOffset_Temp;
                    m_commonAtkOffset_Temp = tempAttackSpeed;
                    GetInitiativenessManager()._commonAtkOffset += m_commonAtkOffset_Temp;
                    // The common attack cooldown is rebuilt from the combined offsets, converted
                    // from seconds to whole milliseconds.
                    int tempValue = (int)((BattleAlgorithm.GetAttactFrequency(GetInitiativenessManager()._commonAtkOffset, GetInitiativenessManager()._commonAtkOffsetExt)) * 1000);
                    GetInitiativenessManager().SetCommonAtkCD(tempValue);
                    break;
                }
            }
            return true;
        }
        /*==========================struct-烈火炎燃result==========================*/

        /// <summary>
        /// 侦测范围单位
        /// </summary>
        /// <param name="radius"></param>
        /// <param name="nDictObj"></param>
        private void DetectionRoundObject(float radius, ref Dictionary<uint, CUnit> nDictObj)
        {
            // Empties the buffer and then asks the skill logic for units within the radius from
            // this unit's front anchor; callers still filter by camp, life and destination type.
            nDictObj.Clear();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(transform.position, 0, radius, ref nDictObj, gameObject, 0, 0, CollectionAnchors.Front);
        }
        #endregion

    }
}
