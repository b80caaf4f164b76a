/*
 * Runs one battlefield unit's combat. Per-frame updates are skipped while the game is paused or
 * the fight is not live. Common attacks are queued as pooled Hiter records and resolved one at a
 * time from FixedUpdate. Skills are cast by scheduling one coroutine per skill entry, with delays
 * taken from skill data and, for some types, scaled by action speed. Casting state lives in
 * iActionSkilling, _skillTime and m_skillHiteList: casts set them, and end callbacks and
 * interrupts clear them. init must follow Awake, which creates the collections ReSetData clears,
 * and it loads passive skills before the common skill so that a passive multi-target result can
 * rewrite the common skill's scope.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

namespace LuaFramework
{
    public partial class CKomodo : CUnit
    {
        public CKomodo(uint id):base(id)
        {

        }
        /// <summary>
        /// Creates every collection this unit uses and sets timers and flags to their starting
        /// values. ReSetData and Start only clear these collections, so Awake has to run before
        /// either of them or they would work on null lists. CamerShake later uses the camera shake
        /// component taken here from the main camera.
        /// </summary>
        public override void Awake()
        {
            base.Awake();

            m_mCountDown = 0;
            m_intervalUpdateTime = 0.1f;

            // GetComponent returns null when the main camera has no CameraShake; CamerShake checks
            // for that before shaking.
            m_CameraShake = Camera.main.transform.GetComponent<CameraShake>();

            _dictObj = new Dictionary<uint, CUnit>();
            _dictTroop = new Dictionary<uint, CTroop>();
            m_hiterList = new List<Hiter>();
            m_skillHiteList = new List<Coroutine>();
            iActionSkilling = false;
            _skillTime = 0f;
            m_countDowm_Atk = 0;
            m_iAttack = false;
            standardRadius = 0.25f;
            m_assaultDic = new Dictionary<uint, CUnit>();
            m_assaultHitDic = new Dictionary<uint, CUnit>();
            m_MultitudeATKFunction = 0;
            m_MultitudeATKFunction_rid = 0;
        }
        /// <summary>
        /// Returns the unit to the state Awake leaves it in, but clears the existing collections
        /// instead of creating new ones. init calls it right after base.init, so a reused unit
        /// starts a fight with no queued hits, tracked coroutines or assault records.
        /// </summary>
        private void ReSetData()
        {
            m_mCountDown = 0;
            m_intervalUpdateTime = 0.1f;
            _dictObj.Clear();
            _dictTroop.Clear();
            m_hiterList.Clear();
            m_skillHiteList.Clear();
            iActionSkilling = false;
            _skillTime = 0f;
            m_countDowm_Atk = 0;
            m_iAttack = false;
            standardRadius = 0.25f;
            m_assaultDic.Clear();
            m_assaultHitDic.Clear();
            m_MultitudeATKFunction = 0;
            m_MultitudeATKFunction_rid = 0;
        }

        public override void OnDestroy()
        {

        }

        /// <summary>
        /// Resets timers, the attack and skill flags, and the hit, coroutine and assault
        /// collections. Unlike ReSetData, it leaves _dictObj, _dictTroop and standardRadius as they
        /// are.
        /// </summary>
        public override void Start()
        {
            base.Start();
            m_mCountDown = 0;
            m_intervalUpdateTime = 0.1f;
            iActionSkilling = false;
            _skillTime = 0f;
            m_countDowm_Atk = 0;
            m_iAttack = false;

            m_assaultDic.Clear();
            m_assaultHitDic.Clear();

            m_hiterList.Clear();
            m_skillHiteList.Clear();
            m_MultitudeATKFunction = 0;
            m_MultitudeATKFunction_rid = 0;
        }
        /// <summary>
        /// Does nothing while paused, or unless the fight is ready, started and not yet over, so
        /// fight info only advances during live combat.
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
            // The base UpdateFightInfo is called explicitly because this class overrides
            // UpdateFightInfo with an empty body; a virtual call would run the empty override
            // instead.
            base.UpdateFightInfoExt();
            base.UpdateFightInfo();
            base.UpdateExt();

        }
        public override void TakeBackHand()
        {

        }
        /// <summary>
        /// Drives the queue of pending common-attack hits that PlayAttack fills. Every queued hit
        /// counts its delay down at the same time, clamped at zero, but only the head of the list
        /// is acted on, over two passes. The first pass marks the head as started and plays the
        /// attack animation. A later pass, once its delay is zero, applies the hit (or drops it if
        /// interrupted) and returns it to the pool. Example: two hits with 0.4 s delays: the head
        /// starts at once and lands when its delay runs out; the second, already at zero, starts on
        /// the next pass and lands on the pass after.
        /// </summary>
        private void Attack_IE_Update()
        {
            if (m_hiterList == null || m_hiterList.Count <= 0 || UnitIsDead())
            { return; }
            // Clamping keeps a delay that overshoots within one step at zero; for example, 0.01
            // minus 0.02 becomes 0 rather than -0.01.
            for (int i = 0; i < m_hiterList.Count; i++)
            {
                Hiter info = m_hiterList[i];
                info._delayTime -= Time.deltaTime;
                info._delayTime = info._delayTime > 0 ? info._delayTime : 0;
            }
            Hiter hiter = m_hiterList[0];
            if (hiter._delayTime <= 0)
            {
                // iAction is true when the head was started on an earlier pass, so this pass
                // resolves it.
                if (hiter.iAction)
                {
                    if (!hiter._iBreakin)
                    {
                        // An _additionID below zero marks a plain common-attack hit, which applies
                        // only the common skill entry that hit carries. Any other value is passed
                        // to UseSkill_Unit as the entry index, under the common addition skill's
                        // ID.
                        if (hiter._additionID < 0)
                        {
                            m_curHitSkillInfo = hiter._battleSkillInfo;
                            AttackCallBack_IE(ref hiter._hiter, hiter._hiter.gameObject.transform.position);
                        }
                        else
                        {
                            int m_InitiativenessManager_sid = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                            UseSkill_Unit(m_InitiativenessManager_sid, hiter._hiter, hiter._additionID);
                        }
                    }
                    else
                    {
                        // A hit flagged by BreakInCommonAttack deals no damage. Clearing m_iAttack
                        // and its counter also stops Common_Attack_Callback from finishing this
                        // attack later.
                        m_iAttack = false;
                        m_countDowm_Atk = 0;
                    }
                    // Resolved hits, interrupted or not, go back to the skill logic's pool and
                    // leave the queue, so the next entry becomes the head on the following pass.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref hiter);
                    m_hiterList.Remove(hiter);
                }
                else
                {
                    // Start step for a head whose delay is already zero. The head is only marked
                    // here and is resolved on the next pass, which leaves at least one update
                    // between the animation and the hit.
                    hiter.iAction = true;

                    if (hiter._additionID < 0 && !hiter._iBreakin)
                    {
                        base.PlayAttack(hiter._hiter, true, hiter._additionID);
                    }
                }
            }
            else
            {
                // Starting the head while it still waits lets the attack animation play during the
                // delay. A hit that is already interrupted, or that carries an addition index, is
                // marked without playing the animation.
                if (!hiter.iAction)
                {
                    hiter.iAction = true;

                    if (hiter._additionID < 0 && !hiter._iBreakin)
                    {
                        base.PlayAttack(hiter._hiter, true, hiter._additionID);
                    }
                }
            }
        }
        /// <summary>
        /// Counts time from the moment PlayAttack set m_iAttack. Once the elapsed time in
        /// milliseconds reaches the common attack cooldown, it ends the attack: the flags clear,
        /// iActionSkilling is released and Common_Atk_Callback returns the unit to fight idle.
        /// Example: with a cooldown of 800 and 0.02 s per step, the check passes once about 0.8 s
        /// has built up, near the fortieth call.
        /// </summary>
        public void Common_Attack_Callback()
        {
            if (m_iAttack)
            {
                m_countDowm_Atk += Time.deltaTime;
                int m_InitiativenessManager_AtkCD = GetInitiativenessManager().GetCommonAtkCD();
                if (m_countDowm_Atk * 1000f >= m_InitiativenessManager_AtkCD)
                {
                    m_iAttack = false;
                    m_countDowm_Atk = 0;
                    iActionSkilling = false;
                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, this.gameObject);
                }
            }
        }
        /// <summary>
        /// Interrupts the common attack only when the request is compelled and the game is not
        /// paused. A living unit in an unfinished fight goes to fight idle. Then at most one queued
        /// hit is flagged: the first whose ID equals the manager's current hiter ID, which is the
        /// counter PlayAttack stamps on each hit it queues. Flagged hits stay in the queue, and
        /// Attack_IE_Update drops them when they reach the head.
        /// </summary>
        public override void BreakInCommonAttack(string message, bool isCompel)
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            if(!isCompel)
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
            for(int i =0;i< m_hiterList.Count; i++)
            {
                if(hiterID == m_hiterList[i]._hiterID)
                {
                    m_hiterList[i]._iBreakin = true;
                    break;
                }
            }
        }
        /// <summary>
        /// Interrupts a skill cast when compelled and not paused. Every coroutine tracked in
        /// m_skillHiteList is stopped and the list is emptied. A living unit in an unfinished fight
        /// goes to fight idle, and the casting flag, _skillTime and current skill ID are reset.
        /// Coroutines started without being tracked, such as those from UseSkill_Unit_Morale,
        /// UseSkill_Unit_Useing or Logic_IE, keep running.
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
                    Coroutine hite = m_skillHiteList[i];
                    StopCoroutine(hite);
                }
                m_skillHiteList.Clear();
            }
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }
            iActionSkilling = false;
            _skillTime = 0f;
            GetInitiativenessManager().SetSkillIDCur(0);
        }
        private void UpdateSkillCD()
        {
            GetInitiativenessManager().UpdateSkillCD();
        }
        /// <summary>
        /// Fixed-step driver for the combat timers, gated the same way as UpdateExt. After the base
        /// step it counts _skillTime down, advances the attack timer, resolves the hit queue,
        /// checks the common attack cooldown and updates skill cooldowns, in that order. A hit due
        /// this step is therefore resolved before the cooldown check can end the attack.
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
            // _skillTime drops by one step per call and snaps to zero once it is at or below
            // 0.000001. A step larger than the remainder can leave it negative for one call: 0.01
            // minus 0.02 gives -0.01, which the next call turns into 0.
            _skillTime = _skillTime <= 0.000001f ? 0f : _skillTime -= Time.deltaTime;
            GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);
            Attack_IE_Update();
            Common_Attack_Callback();
            UpdateSkillCD();
        }
        /// <summary>
        /// Prepares the unit for a fight, in a fixed order. ReSetData needs the collections Awake
        /// created. The passive skill tree must be loaded before JudgeStructDownFunction searches
        /// it. The common skill tree must exist before UpdateCommonSkill_Scope rewrites it. The AI
        /// is created last, once all skill data is in place.
        /// </summary>
        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
        {
            base.init(tid, id, name, mid, script, gameMgr, info);
            ReSetData();
            m_battleManager = gameMgr;
            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
            m_MultitudeATKFunction = JudgeStructDownFunction(ref m_MultitudeATKFunction_rid, PassiveResultsType.Result_Multitude_ATK);
            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());
            // Only when a passive skill carries a multitude-attack result, found as a nonzero
            // passive skill ID and result ID, does the common skill get its scope and radius
            // replaced.
            if (m_MultitudeATKFunction > 0 && m_MultitudeATKFunction_rid > 0)
            {
                BattleSequenceSkillInfo m_CommonSkill_Pas = GetInitiativenessManager().GetCommonSkill();
                UpdateCommonSkill_Scope(ref m_CommonSkill_Pas, m_MultitudeATKFunction, m_MultitudeATKFunction_rid);
            }

            // Loads skill resources for the 40 morale skill IDs 50020000 to 50020039 under this
            // unit's camp and leader. UseSkill_Unit_Morale builds its IDs from the same base, and
            // uninit releases the same range by passing false.
            for (int i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, true, GetAttributeManager().GetCamp(), GetAttributeManager().GetLeader());
            }

            AI = HeroAIFactory.Inst.CreateAI(this, script);
        }

        /// <summary>
        /// Undoes init: the attack timer is zeroed, the common, active and passive skill trees are
        /// unloaded for this leader, and the morale skill resources are released.
        /// </summary>
        public override void uninit()
        {
            GetInitiativenessManager().SetAtkCurTime(0);
            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());

            for (int i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, false, GetAttributeManager().GetCamp(), GetAttributeManager().GetLeader());
            }
        }
        public override void SetPause(bool iPause)
        {
            base.SetPause(iPause);
        }
        /// <summary>
        /// Runs the base victory handling but returns true whatever the base returned.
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
        /// Animation event handler: the event's integer parameter is used as the shake speed and
        /// its float parameter as the amplitude.
        /// </summary>
        public void CamerShake(AnimationEvent nAnimationEvent)
        {
            float nSpeed = nAnimationEvent.intParameter;
            float nAmplitude = nAnimationEvent.floatParameter;
            if (m_CameraShake != null)
            {
                m_CameraShake.Shake(nSpeed, nAmplitude);
            }
        }
        /// <summary>
        /// Animation event handler that can start a camera shake. A selector of zero or less is
        /// ignored. The shake value comes from the skill with that ID, else from the skill named by
        /// the event's string, else from the common addition skill. Only a value of at least 1, on
        /// a unit whose leader value is at least 1, reaches OnShakeNow, which still receives the
        /// original selector. Example: selector 5 is not in the map but the string "12" is, so
        /// skill 12's shake is used.
        /// </summary>
        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            int nSelect = nAnimationEvent.intParameter;
            if (nSelect <= 0)
            { return; }

            string animationClipName = nAnimationEvent.stringParameter;
            bool iCase = false;
            int nShakeSelect = nSelect;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(nSelect))
            {
                iCase = true;
            }
            if (!iCase)
            {
                // The clip name string is parsed as a skill ID; a clip name that is not numeric
                // matches no skill.
                int nClipSelect;
                if (int.TryParse(animationClipName, out nClipSelect) && GetInitiativenessManager().GetSkillsMap().ContainsKey(nClipSelect))
                {
                    iCase = true;
                    nShakeSelect = nClipSelect;
                }
            }
            // The value is looked up by whichever of the selector and the clip name matched.
            float m_skillShake = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._shake : GetInitiativenessManager().GetSkillsMapContainsKey(nShakeSelect)._shake;
            float m_skillShakeTime = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : GetInitiativenessManager().GetSkillsMapContainsKey(nShakeSelect)._delay_shakeTime;
            if (m_skillShake >= 1.0f && GetAttributeManager().GetLeader() >= 1)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(m_skillShake, this, nSelect);
            }
        }
        /// <summary>
        /// Animation event handler that shows a skill name. A positive integer parameter picks the
        /// skill from the map, falling back to the common addition skill when that ID is absent.
        /// The float parameter is passed as the display delay.
        /// </summary>
        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            int nSkillID = nAnimationEvent.intParameter;
            if (nSkillID <= 0)
            {
                return;
            }
            bool iCase = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(nSkillID))
            {
                iCase = true;
            }
            string animationClipName = nAnimationEvent.stringParameter;
            float nDelay = nAnimationEvent.floatParameter;
            SetSkillName(!iCase ? GetInitiativenessManager().GetCommonSkill_Addition() : GetInitiativenessManager().GetSkillsMap()[nSkillID], nDelay);
        }
        // The landing hit's entry of the common skill; each queued hit applies only its own entry.
        private BattleSkillInfo m_curHitSkillInfo;

        /// <summary>
        /// Applies the common skill's damage for one landed hit. When m_curHitSkillInfo is null,
        /// every entry is applied instead of one. Entries scoped RoundEnemy or StandardBoss damage
        /// the hit unit directly through HarmFunction. Any other scope clears the shared
        /// collections and lets Skill_Logic_IE gather targets around the position.
        /// UpdateCommonSkill_Scope may have rewritten these scopes at init, which changes the
        /// branch taken.
        /// </summary>
        private void AttackCallBack_IE(ref CUnit nUnit,Vector3 targetPosition)
        {
            if (!GetInitiativenessManager().IsInitiativenessExist())
            {
                return;
            }
            List<BattleSkillInfo> m_CommonSkill_BattleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for (int i = 0; i < m_CommonSkill_BattleSkillInfoVec.Count; i++)
            {
                if (m_curHitSkillInfo != null && m_CommonSkill_BattleSkillInfoVec[i] != m_curHitSkillInfo)
                {
                    continue;
                }
                if(m_CommonSkill_BattleSkillInfoVec[i]._scope == (int)ScopeType.RoundEnemy|| m_CommonSkill_BattleSkillInfoVec[i]._scope == (int)ScopeType.StandardBoss)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, m_CommonSkill_BattleSkillInfoVec[i], true, targetPosition);
                }
                else
                {
                    // These collections are shared with Logic_IE and are cleared first so targets
                    // gathered for an earlier hit do not carry into this one.
                    _dictObj.Clear();
                    _dictTroop.Clear();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, m_CommonSkill_BattleSkillInfoVec[i], this, ref _dictObj, ref _dictTroop);
                }

            }
        }
        /// <summary>
        /// Starts a common attack. It refuses while paused, dead, unable to move or casting a
        /// skill, or when iCase is false. Otherwise it returns true, even when unit is null and
        /// nothing is queued. It resets the attack timer and current skill, starts the cooldown
        /// that Common_Attack_Callback counts, and queues one pooled hit per common skill entry,
        /// each with a fresh hiter ID.
        /// </summary>
        public override bool PlayAttack(CUnit unit, bool iCase, int nSelect)
        {
            if(GetAttributeManager().GetPause())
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
            if(!iCase)
            {
                return false;
            }
            GetInitiativenessManager().SetAtkCurTime(0f);
            GetInitiativenessManager().SetSkillIDCur(0);
            if (unit != null)
            {
                m_countDowm_Atk = 0;
                m_iAttack = true;
                // The logic delay shrinks as action speed grows: a 0.5 s delay at speed 1.25
                // becomes 0.4 s.
                float m_GetAttributeManager_ActionSpeed = GetAttributeManager().GetActionSpeed();
                float m_GetInitiativenessManager_CommonSkill_delay_logic = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                m_GetInitiativenessManager_CommonSkill_delay_logic /= m_GetAttributeManager_ActionSpeed;

                List<BattleSkillInfo> m_CommonSkill_BattleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                for (int i = 0; i < m_CommonSkill_BattleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo m_CommonSkill_BattleSkillInfoVec_info = m_CommonSkill_BattleSkillInfoVec[i];
                    Hiter info = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                    info._hiter = unit;
                    info._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                    info._additionID = nSelect;
                    GetInitiativenessManager().UpdateHiterID(1);
                    info._hiterID = GetInitiativenessManager().GetHiterID();
                    info._iBreakin = false;
                    info.iAction = false;
                    // Only plain attacks (nSelect below zero) wait for the logic delay. Addition
                    // hits get zero delay and are resolved over the next passes of
                    // Attack_IE_Update.
                    info._delayTime = nSelect < 0 ? m_GetInitiativenessManager_CommonSkill_delay_logic : 0;
                    info._battleSkillInfo = m_CommonSkill_BattleSkillInfoVec_info;
                    m_hiterList.Add(info);
                }
            }

            return true;
        }
        /// <summary>
        /// The skill map, its cooldown totals and its current cooldowns all come straight from the
        /// initiativeness manager.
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
        /// Maps a morale value to one of the skill IDs loaded in init and casts it on this unit. A
        /// positive value is added to 50020000, a negative value adds nCount plus its absolute
        /// value, and zero uses the base ID. Examples: value 3 gives 50020003; value -2 with nCount
        /// 10 gives 50020012. The cast's own result is not passed on, and this method always
        /// returns true.
        /// </summary>
        public override bool UseSkill_Unit_Morale(CUnit nUnit, int value ,int nCount)
        {
            if(value>0)
            {
                UseSkill_Unit_Morale(50020000+ value, this);
            }
            else if(value<0)
            {
                UseSkill_Unit_Morale(50020000+nCount+Mathf.Abs(value),this);
            }
            else
            {
                UseSkill_Unit_Morale(50020000, this);
            }
            return true;
        }
        /// <summary>
        /// Casts a morale skill from the global skill table, not this unit's own map, and checks
        /// neither cooldown nor the casting flag. Only Initiative skills schedule anything: one
        /// UseSkill__Base_IE coroutine per entry, aimed at the target's current position, none of
        /// them tracked for BreakInSkill. Returns false only when the ID is missing from the table.
        /// </summary>
        public override bool UseSkill_Unit_Morale(int _sid , CUnit nUnit)
        {
            if(!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
            {
                return false;
            }
            SkillsType _utype = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
            int CD = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int CDTYPE = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
            float intervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
            List<BattleSkillInfo> battleSkillInfoVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
            float delay_logic = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int _sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
            List<float> intervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;
            Vector3 targetPositon = nUnit.transform.position;
            if (_utype == SkillsType.Initiative)
            {
                for (int i = 0; i < battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo battleSkillInfo = battleSkillInfoVec[i];
                    // Each entry's delay comes from intervalTimeList when the list has at least
                    // one value per entry; otherwise entries are spaced evenly. With intervalTime
                    // 0.2 and delay_logic 0.5, three entries fire at 0.5, 0.7 and 0.9 s. Entries
                    // whose index is at most _sEffectTime play effects.
                    if (intervalTimeList != null && intervalTimeList.Count > 0 && battleSkillInfoVec.Count <= intervalTimeList.Count)
                    {
                        StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, targetPositon, intervalTimeList[i] + delay_logic, i, i <= _sEffectTime));
                    }
                    else
                    {
                        StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, targetPositon, i * intervalTime + delay_logic, i, i <= _sEffectTime));
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Main skill cast. After the pause, enabled, movement, casting and death checks, every
        /// parameter is read from the skill map entry, or from the common addition skill when _sid
        /// is not in the map; Attack_IE_Update relies on that fallback. The cast only goes ahead
        /// when its cooldown slot is ready or the cooldown type is 0. The method returns true both
        /// when it casts and when the cooldown blocks the cast, and false only for the earlier
        /// checks.
        /// </summary>
        public override bool UseSkill_Unit(int _sid, CUnit nUnit,int nSelect, bool iAction = true, string nActionName = null)
        {
            if (GetAttributeManager().GetPause())
            {
                return false;
            }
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
            // ForceConjure lets selected skills ignore the movement lock and the casting flag; the
            // death check below has no such bypass.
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
            SkillsType _utype = (SkillsType)(!iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._utype : GetInitiativenessManager().GetSkillsMap()[_sid]._utype);
            int CD = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager().GetSkillsMap()[_sid]._cd;
            int CDTYPE = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
            // A NORMAL cooldown type keys the cooldown by the skill's own ID. Any other value
            // names a cooldown slot shared by every skill with that same value.
            CDTYPE = CDTYPE == (int)SkillCDType.NORMAL ? _sid : CDTYPE;
            string actionName = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;
            float intervalTime = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            List<BattleSkillInfo> battleSkillInfoVec = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;
            float delay_logic = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
            float actionTime1 = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
            float actionTime2 = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
            float actionTime3 = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
            int sEffectTime = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;
            string immuneBufInfo = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            int immuneBufInfoAction = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;
            List<float> intervalTimeList = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
            int MoveType = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;

            // Cooldown type 0 casts without looking at the cooldown map. Otherwise the slot must
            // exist and its curTime must have run down to zero or below, or the whole cast is
            // skipped.
            if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(CDTYPE) || CDTYPE == 0)
            {
                bool m_GetInitiativenessManager_SkillsCDMap_ContainsKey = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(CDTYPE);
                CDStruct m_GetInitiativenessManager_SkillsCDMap_fillterKey = null;
                if (m_GetInitiativenessManager_SkillsCDMap_ContainsKey)
                {
                    m_GetInitiativenessManager_SkillsCDMap_fillterKey = GetInitiativenessManager().GetSkillsCDMap()[CDTYPE];
                }
                if ( (m_GetInitiativenessManager_SkillsCDMap_fillterKey != null && m_GetInitiativenessManager_SkillsCDMap_fillterKey.curTime <= 0)|| CDTYPE == 0)
                {
                    // A cast forced over a skill still playing stops that skill's coroutines
                    // first, so its end callback cannot clear iActionSkilling mid-cast. Only this
                    // cast's coroutines are tracked from here on, so a later interrupt cancels
                    // just them.
                    if (iActionSkilling)
                    {
                        for (int c = 0; c < m_skillHiteList.Count; c++)
                        {
                            StopCoroutine(m_skillHiteList[c]);
                        }
                    }
                    m_skillHiteList.Clear();
                    // Addition skills scale all their timings by action speed: at speed 2, an
                    // actionTime1 of 0.6 s becomes 0.3 s. Other skill types keep their configured
                    // times.
                    if (_utype == SkillsType.Initiative_Addition)
                    {
                        float m_GetAttributeManager_ActionSpeed = GetAttributeManager().GetActionSpeed();
                        actionTime1 /= GetAttributeManager().GetActionSpeed();
                        actionTime2 /= GetAttributeManager().GetActionSpeed();
                        actionTime3 /= GetAttributeManager().GetActionSpeed();
                        delay_logic /= GetAttributeManager().GetActionSpeed();
                        intervalTime /= GetAttributeManager().GetActionSpeed();
                    }
                    // The literal string "null" counts as no immune buff, the same as a null
                    // reference.
                    if (immuneBufInfo != null && !immuneBufInfo.Equals("null"))
                    {
                        // The immune buff is applied at once, with actionTime2, when
                        // immuneBufInfoAction is 1 or there is no first action phase. Otherwise it
                        // goes through a coroutine given actionTime1 and actionTime2, which is
                        // tracked so BreakInSkill can stop it.
                        if (immuneBufInfoAction == 1 || actionTime1<=0)
                        {
                            SetImmuneBuf(immuneBufInfo, true, actionTime2, _sid);
                        }
                        else
                        {
                            Coroutine temp = StartCoroutine(SetImmuneBuf(immuneBufInfo, true, actionTime1, _sid, actionTime2));
                            m_skillHiteList.Add(temp);
                        }
                    }
                    // From here the unit counts as casting; the branches below decide what clears
                    // the flag again.
                    iActionSkilling = true;
                    if (iAction)
                    {
                        GetInitiativenessManager().SetSkillIDCur(_sid);
                        if (actionName != null && !actionName.Equals("null"))
                        {
                            if(_utype == SkillsType.Initiative_Addition)
                            {
                                // For addition skills the animation length is replaced by the
                                // common attack cooldown in milliseconds (800 gives 0.8 s), which
                                // overrides the speed scaling applied above.
                                actionTime1 = ((float)GetInitiativenessManager().GetCommonAtkCD()) / 1000.0f;
                            }
                            GetStatusManager().ChangeAnimation(actionName , actionTime1);
                            // Initiative, Summon_Skill and forcibly skills release the casting
                            // flag through a tracked callback after actionTime1 plus actionTime2.
                            // Other types keep the flag set until another path clears it, such as
                            // Common_Attack_Callback or the end callbacks.
                            switch (_utype)
                            {
                                case SkillsType.Initiative:
                                case SkillsType.Summon_Skill:
                                case SkillsType.forcibly:
                                    Coroutine temp = StartCoroutine(UseSkill_Unit_Callback_Action(actionName, actionTime1+ actionTime2, _sid));
                                    m_skillHiteList.Add(temp);
                                    break;
                                default:
                                    break;
                            }
                        }
                        else if (MoveType == 0 && (_utype == SkillsType.Initiative || _utype == SkillsType.Summon_Skill || _utype == SkillsType.forcibly))
                        {
                            // These three types with no animation and MoveType 0 have nothing to
                            // wait for, so the casting flag drops at once.
                            iActionSkilling = false;
                        }
                    }
                    else
                    {
                        // A cast requested with iAction false plays no animation and does not
                        // block later casts.
                        iActionSkilling = false;
                    }
                    // The target's position is captured at cast time, so every scheduled entry
                    // aims at where the target stands now. nUnit must not be null here.
                    Vector3 targetPositon = nUnit.transform.position;
                    if (_utype == SkillsType.Initiative_Addition)
                    {
                        // Addition skills fire only the entry chosen by nSelect, after
                        // delay_logic. An index outside the list fires nothing, yet the condition,
                        // strength and cooldown calls below still run.
                        if (nSelect < battleSkillInfoVec.Count && nSelect >= 0)
                        {
                            BattleSkillInfo battleSkillInfo = battleSkillInfoVec[nSelect];
                            Coroutine skillTemp = StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, targetPositon, 0 * intervalTime + delay_logic, nSelect, true));
                            m_skillHiteList.Add(skillTemp);
                        }
                    }
                    else
                    {
                        // _skillTime only grows: it becomes the longer of its remaining time and
                        // this cast's span (entry count times interval). Four entries 0.25 s apart
                        // give at least 1.0 s.
                        float m_skillTime = battleSkillInfoVec.Count * intervalTime;
                        _skillTime = _skillTime > m_skillTime ? _skillTime : m_skillTime;
                        for (int i = 0; i < battleSkillInfoVec.Count; i++)
                        {
                            BattleSkillInfo battleSkillInfo = battleSkillInfoVec[i];
                            if (intervalTimeList != null && intervalTimeList.Count > 0 && battleSkillInfoVec.Count <= intervalTimeList.Count)
                            {
                                Coroutine temp = StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, targetPositon, intervalTimeList[i] + delay_logic, i, i <= sEffectTime));
                                m_skillHiteList.Add(temp);
                            }
                            else
                            {
                                Coroutine temp = StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nUnit, targetPositon, i * intervalTime + delay_logic, i, i <= sEffectTime));
                                m_skillHiteList.Add(temp);
                            }
                        }
                    }
                    // These skill-logic calls take m_iAttack and m_countDowm_Atk by reference, so
                    // they can change the common attack state. The cooldown update runs only on
                    // this path, so a cast blocked by its cooldown leaves the cooldown untouched.
                    Dictionary<int, BattleSequenceSkillInfo> m_skillsMap = GetInitiativenessManager().GetSkillsMap(); 
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(iCase, ref m_skillsMap, _sid, ref m_iAttack, ref m_countDowm_Atk, this);
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(iCase, ref m_skillsMap, _sid, this);
                    GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0f,0f);
                }
            }

            return true;
        }

        public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos)
        {
            return true;
        }
        /// <summary>
        /// Ends a common attack by returning a living unit in an unfinished fight to fight idle,
        /// passing the skip setting.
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
        /// After the base update, every passive result is marked enabled. The checks in
        /// Mark_Unit_Skill_Passiveness_Flag therefore depend only on the operation and on whether
        /// the key is already recorded.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
        {
            base.Update_Unit_Skill_Passiveness_Status(ref results);
            bool iCase = false;
            iCase = true;
            results._enable = iCase;
            return iCase;
        }
        /// <summary>
        /// Adds or removes one passive effect by key. Adding needs a key not yet recorded: the key
        /// is stored with its result ID, the skill and passive state are updated, and the manager
        /// is told. Removing needs a recorded key and returns the dictionary's removal result. A
        /// repeated add, removal of an unknown key, or a missing flag store returns false.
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
            if (!operation && GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key))
            {
                bool m_GetPassivenessManager_GetpassivenessFlagDic_ContainsKey = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, false);
                GetPassivenessManager().SetPassiveness(key, result, false);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false, isShowEffect);
                return m_GetPassivenessManager_GetpassivenessFlagDic_ContainsKey;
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
        /// A stop request that arrives while paused is dropped by this call, not deferred.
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
        /// A death reported while paused is likewise dropped, so base.UnitDead does not run from
        /// this call.
        /// </summary>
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
        /// Walks every passive result in the countdown store, grouped by result type, and hands
        /// each one to Update_Unit_Skill_PassivenessDetail. Returns false only when there is no
        /// countdown store.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness()
        {
            if (!GetPassivenessManager().IsPassivitySkillCountDownExist())
            {
                return false;
            }
            Dictionary<PassiveResultsType, Dictionary<ulong, PassiveResults>>.Enumerator enumerator = GetPassivenessManager().GetPassivitySkillCountDownDic().GetEnumerator();
            while (enumerator.MoveNext())
            {
                Dictionary<ulong, PassiveResults> m_passivitySkillCountDown_value = enumerator.Current.Value;
                {
                    Dictionary<ulong, PassiveResults>.Enumerator enumerator_1 = m_passivitySkillCountDown_value.GetEnumerator();
                    while (enumerator_1.MoveNext())
                    {
                        Update_Unit_Skill_PassivenessDetail(enumerator_1.Current.Value);
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Returns true for any result without changing it.
        /// </summary>
        public bool Update_Unit_Skill_PassivenessDetail(PassiveResults info)
        {
            return true;
        }
        public override bool UnitIsDead()
        {
            bool iCase = base.UnitIsDead();
            return iCase;
        }
        /// <summary>
        /// Collects units within radius of this unit's x and z on the battle grid, ignoring height,
        /// into the caller's dictionary.
        /// </summary>
        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(base.transform.position.x, base.transform.position.z, radius, ref _dictObj);
        }

        /// <summary>
        /// Ends an animated skill after the given delay, converted to a count of fixed steps by
        /// Yielders.GetFixedUpdateCount. Idle plays only if the unit is alive, the fight continues
        /// and the casting flag is still set, so a cast that an interrupt already ended is not put
        /// back to idle a second time. The flag is cleared either way.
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
        /// Runs one skill entry after its delay, counted in fixed steps. Single and MultipleSingle
        /// scopes need a non-null target. A dead caster stops the entry and clears the casting
        /// state. Only the Common trajectory goes on, starting Logic_IE after the take-hand plus
        /// hit-hand delay; that coroutine is not tracked, so BreakInSkill does not stop it once it
        /// has started.
        /// </summary>
        private IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay,int nIndex, bool iPlayEffect)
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
            switch (_scope)
            {
                case ScopeType.Single:
                case ScopeType.MultipleSingle:
                    if (unit == null)
                    {
                        iContinue = false;
                    }
                    break;
                default:
                    break;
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
                        StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex));
                        break;
                    case Trajectory.Bullet:
                        break;
                    case Trajectory.Link:
                        break;
                    case Trajectory.Disperse:
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Applies one skill entry through Skill_Logic_IE after a further fixed-step delay, using
        /// the shared target collections. Nothing happens when the unit is null or the skill logic
        /// is missing.
        /// </summary>
        private IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay,int nIndex)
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
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
                }
            }
        }
        /// <summary>
        /// Contact hit detection while m_assault is set. At most every m_intervalUpdateTime (0.1 s)
        /// it scans a circle of the unit's radius plus twice standardRadius; a radius of 1.0 gives
        /// 1.5. Each living unit of another camp is hit once with the current skill's type-1 extra
        /// entries, provided that skill targets Enemy_DIR. m_assaultHitDic holds the units already
        /// hit until UseSkill_Unit_Callback clears it.
        /// </summary>
        private void UpdateAssault()
        {
            if (m_assault)
            {
                m_mCountDown += Time.deltaTime;
                if (m_mCountDown >= m_intervalUpdateTime)
                {
                    // Resetting to 0 instead of subtracting drops any leftover time, so scans are
                    // always at least 0.1 s apart.
                    m_mCountDown = 0;
                    float nRadius = GetAttributeManager().GetRadius() + standardRadius * 2f;
                    // A unit in the Enemy camp scans for Friend; a unit in any other camp scans
                    // for Enemy.
                    int targetCamp = (int)(GetAttributeManager().GetCamp() == (int)Camp.Enemy ? Camp.Friend : Camp.Enemy);
                    DetectionRoundObject((Camp)targetCamp, nRadius, ref m_assaultDic);
                    if (m_assaultDic != null && m_assaultDic.Count >0)
                    {
                        Dictionary<uint, CUnit>.Enumerator enumerator = m_assaultDic.GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            CUnit unit = enumerator.Current.Value;
                            if (!unit.UnitIsDead() && unit.GetAttributeManager().GetCamp() != GetAttributeManager().GetCamp() && IsSkillFindDestType(CurSkillId, DesType.Enemy_DIR))
                            {
                                // Hits are keyed by UID, so a unit hit earlier in the same run is
                                // skipped.
                                if (!m_assaultHitDic.ContainsKey (unit.GetAttributeManager().GetUID()))
                                {
                                    UseSkill_Unit_Useing(CurSkillId , unit, unit.transform.position,-1);
                                    m_assaultHitDic.Add(unit.GetAttributeManager().GetUID(), unit);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fires the type-1 extra entries of a skill from this unit's map at a target. Unlike
        /// UseSkill_Unit, it checks no cooldown, casting flag or death, and its coroutines are not
        /// tracked. Each delay is the sub-entry index j times intervalTime, and j counts every
        /// sub-entry. With interval 0.3, a type-1 entry at j 2 fires at 0.6 s even if j 1 is of
        /// another type. Only j 0 plays effects.
        /// </summary>
        public override bool UseSkill_Unit_Useing(int _sid, CUnit target, Vector3 targetPosition,int nSelect, bool iAction = true)
        {
            if (GetAttributeManager().GetPause())
            {
                return false;
            }
            bool iCase = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iCase = true;
            }
            if (!iCase)
            {
                Debug.Log(" skill id " + _sid + " is not exist");
                return false;
            }
            if (target == null)
            {
                Debug.Log(" target is  null");
                return false;
            }

            float intervalTime = GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;
            if (GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0)
            {
                for (int i = 0; i < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo _BattleSkillInfo_uidExtData = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[i];
                    if (_BattleSkillInfo_uidExtData._uidExtData != null && _BattleSkillInfo_uidExtData._uidExtData.Count > 0)
                    {
                        for (int j = 0; j < _BattleSkillInfo_uidExtData._uidExtData.Count; j++)
                        {
                            BattleSkillInfo _BattleSkillInfo_uidExtData_ = _BattleSkillInfo_uidExtData._uidExtData[j];
                            if (_BattleSkillInfo_uidExtData_._uidExtType == 1)
                            {
                                StartCoroutine(UseSkill__Base_IE(_BattleSkillInfo_uidExtData_, target, targetPosition, j * intervalTime, j, j == 0));
                            }
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// The base handler runs first, even while paused, and the skill must be in the map. With
        /// operation true, a Leap skill switches to the end animation matching the current action,
        /// schedules UseSkill_End_Callback_Action after actionTime3 and clears the hit record; then
        /// the type-0 extra entries are scheduled as in UseSkill_Unit_Useing. With operation false,
        /// the hit record is cleared and the casting state resets at the end of the frame.
        /// </summary>
        public override bool UseSkill_Unit_Callback(int _sid, CUnit nCUnit,Vector3 targetPosition,int nSelect, bool operation)
        {
            base.UseSkill_Unit_Callback(_sid, nCUnit, targetPosition, nSelect, operation);
            if (GetAttributeManager().GetPause())
            {
                return false;
            }
            bool iCase = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iCase = true;
            }
            if (!iCase)
            {
                Debug.Log(" skill id " + _sid + " is not exist");
                return false;
            }
            string immuneBufInfo = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            if(operation)
            {
                int MoveType = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;
                float actionTime3 = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
                if (MoveType == (int)SkillsUseType.Leap)
                {
                    string m_actionName = GetStatusManager().GetActionName();
                    // Any current action name other than "Skill" or "Skill_1" leads to
                    // "Skill_2_End".
                    if(m_actionName.Equals("Skill"))
                    {
                        GetStatusManager().PlayAction("Skill_End");
                    }
                    else if(m_actionName.Equals("Skill_1"))
                    {
                        GetStatusManager().PlayAction("Skill_1_End");
                    }
                    else
                    {
                        GetStatusManager().PlayAction("Skill_2_End");
                    }

                    StartCoroutine(UseSkill_End_Callback_Action(GetStatusManager().GetActionName(), actionTime3, _sid));
                    m_assaultHitDic.Clear();
                }
                float intervalTime = GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
                float sustainTime = GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
                if (GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0)
                {
                    for (int i = 0; i < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; i++)
                    {
                        BattleSkillInfo _BattleSkillInfo_uidExtData = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[i];
                        if (_BattleSkillInfo_uidExtData._uidExtData != null && _BattleSkillInfo_uidExtData._uidExtData.Count > 0)
                        {
                            for (int j = 0; j < _BattleSkillInfo_uidExtData._uidExtData.Count; j++)
                            {
                                BattleSkillInfo _BattleSkillInfo_uidExtData_ = _BattleSkillInfo_uidExtData._uidExtData[j];
                                if (_BattleSkillInfo_uidExtData_._uidExtType == 0)
                                {
                                    StartCoroutine(UseSkill__Base_IE(_BattleSkillInfo_uidExtData_, nCUnit, targetPosition, j * intervalTime, j, j == 0));
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                m_assaultHitDic.Clear();
                StartCoroutine(UseSkill_End_Callback_Action_EndOfFrame());
            }

            return true;
        }
        /// <summary>
        /// Finishes a Leap skill after actionTime3. It removes the immune buff, taken from the
        /// common addition skill if the ID is missing. A still-casting living unit in an unfinished
        /// fight returns to fight idle, and the casting flag and _skillTime are cleared.
        /// </summary>
        private IEnumerator UseSkill_End_Callback_Action(string actionName, float delay,int _sid)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            bool iCase = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iCase = true;
            }
            if (!iCase)
            {
                Debug.Log(" skill id " + _sid + " is not exist");
            }
            string immuneBufInfo = !iCase ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            SetImmuneBuf(immuneBufInfo, false, 0f, _sid);
            if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().ChangeAnimation(GetStatusManager().GetActionName(ROLE_STATE.FightIdle), 0f);    
            }
            iActionSkilling = false;
            _skillTime = 0;
        }
        /// <summary>
        /// Waits until the end of the frame before clearing the casting state, so anything reading
        /// it later in this frame still sees the cast as running.
        /// </summary>
        private IEnumerator UseSkill_End_Callback_Action_EndOfFrame()
        {
            yield return Yielders.EndOfFrame;
            iActionSkilling = false;
            _skillTime = 0;
        }
        /// <summary>
        /// Refills the given dictionary from the skill logic's destination search around this unit
        /// with a front anchor. UpdateAssault checks camps itself on the units returned.
        /// </summary>
        private void DetectionRoundObject(Camp nCamp, float radius, ref Dictionary<uint, CUnit> nDictObj)
        {
            nDictObj.Clear();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(base.transform.position, 0, radius, ref nDictObj, this.gameObject, 0,0, CollectionAnchors.Front);
        }
        /// <summary>
        /// Looks at each passive skill for the first result of the given type and returns that
        /// skill's ID, writing the result ID through the reference. Only the inner loop breaks, so
        /// a later matching skill in dictionary order replaces an earlier one. With no passives or
        /// no match, it returns 0 and leaves the reference unchanged.
        /// </summary>
        public int JudgeStructDownFunction(ref int multitudeATKFunction_rid, PassiveResultsType nPassiveResultsType)
        {
            int multitudeATKFunction = 0;
            if(!GetPassivenessManager().IsPassivityExist())
            {
                return 0;
            }
            foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> kvp in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas value = kvp.Value;
                if (value._passiveResultsList != null && value._passiveResultsList.Count > 0)
                {
                    for (int i = 0; i < value._passiveResultsList.Count; i++)
                    {
                        PassiveResults sPassiveResults = value._passiveResultsList[i];
                        if (sPassiveResults._prType == (int)nPassiveResultsType)
                        {
                            multitudeATKFunction = value._psid;
                            multitudeATKFunction_rid = sPassiveResults._rid;
                            break;
                        }
                    }
                }
            }
            return multitudeATKFunction;
        }
        /// <summary>
        /// Rewrites the common skill from one passive result. In the first passive skill with ID
        /// psid, the result with ID rid supplies the values: its _value becomes every entry's
        /// scope, its _percent becomes the skill and entry radius, and the HP bar is switched on.
        /// The search stops after that skill even without a match, and the method returns true
        /// whenever passives exist.
        /// </summary>
        private bool UpdateCommonSkill_Scope(ref BattleSequenceSkillInfo nCommonSkill, int psid, int rid)
        {
            if (!GetPassivenessManager().IsPassivityExist())
            {
                return false;
            }
            foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> kvp in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas value = kvp.Value;
                if (value._passiveResultsList != null && value._passiveResultsList.Count > 0 && psid == value._psid)
                {
                    for (int i = 0; i < value._passiveResultsList.Count; i++)
                    {
                        PassiveResults sPassiveResults = value._passiveResultsList[i];
                        if (sPassiveResults._rid == rid)
                        {
                            nCommonSkill._radius = sPassiveResults._percent;
                            for (int battleSkillInfoVec_i = 0; battleSkillInfoVec_i < nCommonSkill._battleSkillInfoVec.Count; battleSkillInfoVec_i++)
                            {
                                nCommonSkill._battleSkillInfoVec[battleSkillInfoVec_i]._scope = sPassiveResults._value;
                                nCommonSkill._battleSkillInfoVec[battleSkillInfoVec_i]._radius = sPassiveResults._percent;
                                nCommonSkill._isShowHpBar = 1;
                            }
                            break;
                        }
                    }
                    break;
                }
            }
            return true;
        }
    }
}
