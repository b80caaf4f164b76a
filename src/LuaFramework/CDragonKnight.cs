/*
 * Runs one hero unit's battle behaviour on top of CUnit: queued common attacks, active and morale
 * skills, charge and sudden-strike moves, a revival passive, and sword-trail and material effects.
 * FixedUpdate ticks the timers, advances the m_hiterList queue that PlayAttack fills, and fires
 * the common-attack callback once its cooldown has elapsed. UseSkill_Unit checks and schedules a
 * cast as coroutines, most of them kept in m_skillHiteList so BreakInSkill can stop them, while
 * iActionSkilling blocks new casts until an end callback clears it. Awake must run before
 * ReSetData, which only clears what Awake allocates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// 龙骑士：伊恩
    /// </summary>
    public partial class CDragonKnight : CUnit
    {
        /// <summary>
        /// Records the two hierarchy paths from this unit's root to the left and right hand trail
        /// objects; Awake and ReSetData assign the same strings again before searching for them
        /// with Transform.Find.
        /// </summary>
        public CDragonKnight (uint id) : base( id )
        {
            m_swordTrailL = "Bip/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 L Clavicle/Bip001 L UpperArm/Bip001 L Forearm/Bip001 L Hand/Bip001 L Finger0/Bip001 L Finger01/Bip001 L Finger02/Bip001 L Finger0Nub/FX_20007_Tarail";
            m_swordTrailR = "Bip/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand/Bip001 R Finger0/Bip001 R Finger01/Bip001 R Finger02/Bip001 R Finger0Nub/FX_20007_Tarail";
        }

        /// <summary>
        /// Awake
        /// </summary>
        public override void Awake()
        {
            // base.Awake runs first so inherited state exists before this class allocates its own
            // collections. Every collection created here is only cleared, never reallocated, by
            // ReSetData and Start, so both of those depend on Awake having run.
            base.Awake();
            m_mCountDown = 0f;
            m_intervalUpdateTime = 0.1f;
            _dictObj = new Dictionary<uint, CUnit>();
            _dictTroop = new Dictionary<uint, CTroop>();
            iActionSkilling = false;
            _skillTime = 0f;
            m_countDowm_Atk = 0f;
            m_iAttack = false;
            m_hiterList = new List<Hiter>();
            m_hiterList_Remove = new List<Hiter>();
            m_skillHiteList = new List<Coroutine>();
            // standardRadius is doubled and added to the unit radius when UpdateAssault searches
            // for contacts, so 0.25 widens the charge search by 0.5 units.
            standardRadius = 0.25f;
            m_assaultDic = new Dictionary<uint, CUnit>();
            m_assaultHitDic = new Dictionary<uint, CUnit>();
            m_ResurgenceFunction = 0;
            m_ResurgenceFunction_rid = 0;
            m_ResurgenceFunction_Count = 0;
            m_IMPACTFunction = 0;
            m_passPassiveIMPACT_rid = 0;

            m_swordTrailL = "Bip/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 L Clavicle/Bip001 L UpperArm/Bip001 L Forearm/Bip001 L Hand/Bip001 L Finger0/Bip001 L Finger01/Bip001 L Finger02/Bip001 L Finger0Nub/FX_20007_Tarail";
            m_swordTrailR = "Bip/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand/Bip001 R Finger0/Bip001 R Finger01/Bip001 R Finger02/Bip001 R Finger0Nub/FX_20007_Tarail";

            // Transform.Find returns null when a path is absent from the model, so each trail
            // renderer is fetched only when its bone exists; ActionFrameCallback checks both
            // renderer fields for null before using them.
            Transform trailL = gameObject.transform.Find(m_swordTrailL);
            Transform trailR = gameObject.transform.Find(m_swordTrailR);

            if( trailL != null ) m_TrailRendererL = trailL.GetComponent<TrailRenderer>();
            if( trailR != null ) m_TrailRendererR = trailR.GetComponent<TrailRenderer>();
            // Starting ActionFrameCallback with status 0 and no delay switches both trails off
            // after the fixed-step count given for a zero delay, so the unit starts without
            // visible sword trails.
            StartCoroutine( ActionFrameCallback(0,0f)); 

            // With the flag false, UpdateMaterials has nothing to restore until
            // StartChangeMaterialsByAction swaps the materials.
            m_IsChangeMaterial = false;
        }

        /// <summary>
        /// 重置数据
        /// </summary>
        private void ReSetData()
        {
            // Returns the unit to its freshly awoken state so init can reuse it. Queues,
            // dictionaries, timers, passive lookups and the revival counter are reset in place, so
            // Awake must already have allocated them. The trail renderers are looked up again and
            // scheduled off.
            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            m_skillHiteList.Clear();
            m_mCountDown = 0f;
            m_intervalUpdateTime = 0.1f;
            _dictObj.Clear();
            _dictTroop.Clear();
            iActionSkilling = false;
            _skillTime = 0f;
            m_countDowm_Atk = 0f;
            m_iAttack = false;
            standardRadius = 0.25f;
            m_assaultDic.Clear();
            m_assaultHitDic.Clear();
            // The revival and impact passive ids reset to 0 here; init recomputes them with
            // JudgeStructDownFunction after the passive tree is rebuilt, so a unit without those
            // passives keeps 0.
            m_ResurgenceFunction = 0;
            m_ResurgenceFunction_rid = 0;
            m_ResurgenceFunction_Count = 0;
            m_IMPACTFunction = 0;
            m_passPassiveIMPACT_rid = 0;

            m_swordTrailL = "Bip/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 L Clavicle/Bip001 L UpperArm/Bip001 L Forearm/Bip001 L Hand/Bip001 L Finger0/Bip001 L Finger01/Bip001 L Finger02/Bip001 L Finger0Nub/FX_20007_Tarail";
            m_swordTrailR = "Bip/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand/Bip001 R Finger0/Bip001 R Finger01/Bip001 R Finger02/Bip001 R Finger0Nub/FX_20007_Tarail";

            Transform trailL = gameObject.transform.Find(m_swordTrailL);
            Transform trailR = gameObject.transform.Find(m_swordTrailR);

            if (trailL != null) m_TrailRendererL = trailL.GetComponent<TrailRenderer>();
            if (trailR != null) m_TrailRendererR = trailR.GetComponent<TrailRenderer>();
            StartCoroutine(ActionFrameCallback(0, 0f));
        }

        /// <summary>
        /// OnDestroy
        /// </summary>
        public override void OnDestroy()
        {
        }

        /// <summary>
        /// Start
        /// </summary>
        public override void Start()
        {
            // Repeats the per-cast resets after base.Start: it clears the hit queue, the charge
            // dictionaries and the tracked coroutine handles, and leaves the trail renderers and
            // passive ids alone.
            base.Start();
            m_mCountDown = 0f;
            m_intervalUpdateTime = 0.1f;
            iActionSkilling = false;
            _skillTime = 0f;
            m_countDowm_Atk = 0f;
            m_iAttack = false;
            m_assaultDic.Clear();
            m_assaultHitDic.Clear();
            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            m_skillHiteList.Clear();
        }

        /// <summary>
        /// UpdateExt
        /// </summary>
        public override void UpdateExt()
        {
            // Nothing updates while the unit is paused, or unless the battlefield reports ready
            // and started and not over. The base UpdateFightInfo is called explicitly because this
            // class overrides UpdateFightInfo with an empty body, so an unqualified call would do
            // nothing.
            if (GetAttributeManager().GetPause()) return;
            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || 
                !m_battleManager.GetBattlefieldLodgic().StartFight_Bool ||
                m_battleManager.GetBattlefieldLodgic().OverFight) return;
            UpdateFightInfoExt();
            base.UpdateFightInfo();
            base.UpdateExt();
        }

        /// <summary>
        /// TakeBackHand
        /// </summary>
        public override void TakeBackHand()
        {

        }

        /// <summary>
        /// FixedUpdate
        /// </summary>
        public override void FixedUpdate()
        {
            // Gated like UpdateExt. The order matters: the skill and attack timers tick first,
            // then Attack_IE_Update consumes the hit queue, then Common_Attack_Callback checks
            // whether the common-attack cooldown has run out, and last the cooldowns and materials
            // update.
            if (GetAttributeManager().GetPause()) return;
            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool ||
                !m_battleManager.GetBattlefieldLodgic().StartFight_Bool ||
                m_battleManager.GetBattlefieldLodgic().OverFight) return;
            base.FixedUpdate();
            // _skillTime counts down by Time.deltaTime and snaps to 0 once it is at or below
            // 0.000001; for example, 0.01 minus a 0.02 step gives -0.01, and the next frame sets
            // it to 0.
            _skillTime = _skillTime > 0.000001f ? _skillTime - Time.deltaTime : 0f;
            GetInitiativenessManager().UpdateAtkCurTime( Time.deltaTime );
            Attack_IE_Update();
            Common_Attack_Callback();
            UpdateSkillCD();
            UpdateMaterials();
        }
        /// <summary>
        /// init
        /// </summary>
        /// <param name="tid"></param>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="mid"></param>
        /// <param name="script"></param>
        /// <param name="gameMgr"></param>
        /// <param name="info"></param>
        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
        {
            // base.init runs before ReSetData so inherited data is in place, and m_battleManager
            // is set before any step that reads the battlefield. The skill trees are built before
            // the two JudgeStructDownFunction calls because those calls scan the passive tree.
            base.init( tid, id, name, mid, script, gameMgr, info);    
            ReSetData();
            m_battleManager = gameMgr;
            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitProfessionalSkill(info, GetAttributeManager().GetLeader());
            // Prepares resource data for the forty ids 50020000 through 50020039, the same range
            // UseSkill_Unit_Morale maps its value into; uninit passes false for the same ids.
            for (int i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp(), null);
            }
            // The AI is created from the script name given to init, after every skill tree exists.
            AI = HeroAIFactory.Inst.CreateAI(this, script);

            // Stores which passive carries the impact result, with its result id, and which
            // carries the revival result; the revival overload also sets iResurgence and grants
            // one revival charge.
            m_IMPACTFunction = JudgeStructDownFunction(ref m_passPassiveIMPACT_rid, PassiveResultsType.Result_Skill_IMPACT);
            m_ResurgenceFunction = JudgeStructDownFunction(ref m_ResurgenceFunction_rid, ref iResurgence, ref m_ResurgenceFunction_Count, PassiveResultsType.Result_Resurgence_DragonKnight);
        }

        /// <summary>
        /// uninit
        /// </summary>
        public override void uninit()
        {
            // Resets the attack timer and tears down the passive, common and skill trees with the
            // leader value, then passes false for the same forty morale resource ids that init
            // prepared.
            GetInitiativenessManager().SetAtkCurTime(0f);
            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
            for (int i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, false, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp(), null);
            }
        }

        /// <summary>
        /// SetPause
        /// </summary>
        /// <param name="iPause"></param>
        public override void SetPause(bool iPause)
        {
            base.SetPause(iPause);
        }

        #region 技能

        // The landing hit's entry of the common skill; each queued hit applies only its own entry.
        private BattleSkillInfo m_curHitSkillInfo;

        /// <summary>
        /// Applies the landing hit of a queued common attack. Each entry of the common skill is
        /// compared with m_curHitSkillInfo, so once Attack_IE_Update has set it, only that entry
        /// deals damage; with it null, every entry applies.
        /// </summary>
        private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
        {
            if (!GetInitiativenessManager().IsInitiativenessExist()) return;
            List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for (int i = 0; i < battleSkillInfoVec.Count; i++)
            {
                if (m_curHitSkillInfo != null && battleSkillInfoVec[i] != m_curHitSkillInfo) continue;
                // Single and MultipleSingle scopes damage the given unit directly through
                // HarmFunction. Every other scope goes through Skill_Logic_IE with the shared
                // _dictObj and _dictTroop emptied first, so units collected by an earlier hit do
                // not carry over.
                if (battleSkillInfoVec[i]._scope == (int)ScopeType.Single || battleSkillInfoVec[i]._scope == (int)ScopeType.MultipleSingle)
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction( this, ref nUnit, battleSkillInfoVec[i], true, targetPosition, 0, null, null, null, null);
                else
                {
                    _dictObj.Clear();
                    _dictTroop.Clear();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE( nUnit, targetPosition, true, battleSkillInfoVec[i], this, ref _dictObj, ref _dictTroop, 0, null);
                }
            }
        }

        /// <summary>
        /// PlayAttack
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="iCase"></param>
        /// <param name="nSelect"></param>
        /// <returns></returns>
        public override bool PlayAttack(CUnit unit, bool iCase, int nSelect)
        {
            // Queues a common attack instead of dealing damage at once. It refuses while paused,
            // dead, unable to move, mid-skill, or when iCase is false. Otherwise it resets the
            // attack timer and current skill id and returns true even when unit is null, in which
            // case nothing is queued.
            if (GetAttributeManager().GetPause()) return false;
            if (UnitIsDead()) return false;
            if (Unmovable()) return false;
            if (iActionSkilling) return false;
            if (!iCase) return false;
            GetInitiativenessManager().SetAtkCurTime(0f);
            GetInitiativenessManager().SetSkillIDCur(0);
            if (unit != null)
            {
                // m_iAttack with a zeroed m_countDowm_Atk starts the cooldown that
                // Common_Attack_Callback counts in FixedUpdate.
                m_countDowm_Atk = 0f;
                m_iAttack = true;
                float speed = GetAttributeManager().GetActionSpeed();
                float delay = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                // The logic delay shrinks with action speed: a _delay_logic of 0.6 at speed 1.5
                // gives 0.4 seconds. A speed of 0 gives an infinite delay, so that hiter never
                // leaves the head of the queue.
                delay /= speed;

                List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                // One pooled Hiter is queued per entry of the common skill, all aimed at the same
                // unit. UpdateHiterID advances before each read, so every hiter gets a fresh id
                // and the last one created holds the id that BreakInCommonAttack later matches.
                for (int i = 0; i < battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo battleSkillInfo = battleSkillInfoVec[i];
                    Hiter hiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                    hiter._hiter = unit;
                    hiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                    hiter._additionID = nSelect;
                    GetInitiativenessManager().UpdateHiterID(1);
                    hiter._hiterID = GetInitiativenessManager().GetHiterID();
                    hiter._iBreakin = false;
                    hiter.iAction = false;
                    // A non-negative nSelect is later sent to UseSkill_Unit as the addition index,
                    // and that cast schedules its own delay_logic, so it waits no time here;
                    // negative values use the scaled common delay.
                    hiter._delayTime = nSelect >= 0 ? 0.0f : delay;
                    hiter._battleSkillInfo = battleSkillInfo;
                    m_hiterList.Add(hiter);
                }
            }
            return true;
        }

        /// <summary>
        /// Skill_Unit_List
        /// </summary>
        /// <returns></returns>
        public override Dictionary<int, BattleSequenceSkillInfo> Skill_Unit_List()
        {
            return GetInitiativenessManager().GetSkillsMap();
        }

        /// <summary>
        /// Cooldown totals, remaining times and the skill map are read straight from the initiative
        /// manager, keyed by skill id.
        /// </summary>
        public override int Get_Unit_CD_Time(int sid)
        {
            return GetInitiativenessManager().Get_Unit_CD_Time(sid);
        }
        public override int Get_Unit_CD_Time_Cur(int sid)
        {
            return GetInitiativenessManager().Get_Unit_CD_Time_Cur(sid);
        }
        /// <summary>
        /// Maps a morale value to a skill id and always casts on this unit, ignoring nUnit: value 3
        /// gives 50020003, value -2 with nCount 5 gives 50020007, and value 0 gives 50020000. It
        /// returns true whether or not that id exists.
        /// </summary>
        public override bool UseSkill_Unit_Morale( CUnit nUnit, int value, int nCount = 0)
        {
            if (value > 0) { UseSkill_Unit_Morale(50020000 + value, this); }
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
        /// Morale casts skip the pause, death, cooldown and busy checks of UseSkill_Unit. An id
        /// missing from the global sequence dictionary returns false, and only entries of type
        /// Initiative schedule anything.
        /// </summary>
        public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit)
        {
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid)) return false;
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid)) return false;
            int utype = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
            int cd = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int cdtype = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
            float intervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
            List<BattleSkillInfo> battleSkillInfoVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
            float delay_logic = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int nSEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
            List<float> intervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;
            // nUnit must be non-null because its position is read here; every scheduled entry aims
            // at this fixed position even if the unit later moves.
            Vector3 targetPosition = nUnit.transform.position;
            if (utype == (int)SkillsType.Initiative)
            {
                for (int i = 0; i < battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo mskill = battleSkillInfoVec[i];
                    // The per-entry interval list is used only when it holds at least as many
                    // values as there are entries, so intervalTimeList[i] stays in range.
                    // Otherwise entries are spaced by intervalTime: an interval of 0.2 with delay
                    // 0.1 gives 0.1, 0.3 and 0.5. These coroutines are not stored in
                    // m_skillHiteList, so BreakInSkill cannot stop them.
                    if (intervalTimeList != null && intervalTimeList.Count > 0 && battleSkillInfoVec.Count <= intervalTimeList.Count)
                    {
                        StartCoroutine(UseSkill__Base_IE(mskill, nUnit, targetPosition, intervalTimeList[i] + delay_logic, i, i <= nSEffectTime));
                    }
                    else
                    {
                        StartCoroutine(UseSkill__Base_IE(mskill, nUnit, targetPosition, i * intervalTime + delay_logic, i, i <= nSEffectTime));
                    }

                }
            }

            return true;
        }
        /// <summary>
        /// Casts an active skill or, when _sid is not in the skill map, the common addition skill.
        /// A disabled mapped skill is rejected. Being unable to move or already casting is
        /// overridden only when ForceConjure allows the id, and a dead unit never casts.
        /// </summary>
        public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null)
        {
            if (GetAttributeManager().GetPause()) return false;
            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iexist = true;
            }
            if ( iexist && !GetInitiativenessManager().GetSkillsMap()[_sid]._enable )
            {
                Debug.Log("Skill is Disenable<------------------------");
                return false;
            }
            if ( Unmovable() && !GetInitiativenessManager().ForceConjure(_sid) ) return false;
            if ( iActionSkilling && !GetInitiativenessManager().ForceConjure(_sid) ) { Debug.Log("Skill is playing<------------------------"); return false; }
            if ( UnitIsDead() ) { Debug.Log("unit is dead<------------------------"); return false; }
            // Each parameter comes from the mapped skill when iexist is true and from
            // GetCommonSkill_Addition otherwise, so an unknown id casts with the addition skill's
            // data.
            int utype = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._utype : GetInitiativenessManager().GetSkillsMap()[_sid]._utype;
            int cd = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager().GetSkillsMap()[_sid]._cd;
            int cdtype = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
            // Morale-type cooldowns are keyed by the skill id itself, so each morale skill has its
            // own entry in the cooldown map instead of sharing one.
            cdtype = cdtype != (int)SkillsCDtype.Morale ? cdtype : _sid;
            string actionName = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;
            float intervalTime = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            List<BattleSkillInfo> battleSkillInfoVec = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;
            float delay_logic = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
            float actionTime_1 = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
            float actionTime_2 = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
            float actionTime_3 = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
            int nSEffectTime = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;
            string _immuneBufInfo = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            int _immuneBufInfoAction = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;
            List<float> intervalTimeList = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
            int _moveType = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;

            // The cast proceeds only when the cooldown entry exists and has reached 0, or when
            // cdtype is 0. A cooling or unknown cdtype falls through and still returns true, so
            // the return value does not report whether the cast happened.
            if ( GetInitiativenessManager().GetSkillsCDMap().ContainsKey( cdtype ) || cdtype == 0)
            {
                bool containsKey = GetInitiativenessManager().GetSkillsCDMap().ContainsKey( cdtype );
                CDStruct cdstruct = null;
                if( containsKey ) { cdstruct = GetInitiativenessManager().GetSkillsCDMap()[cdtype]; }
                if ( ( cdstruct != null && cdstruct.curTime <= 0 ) || cdtype == 0 )
                {
                    // Only the newest cast's coroutines are tracked for interruption. A cast forced
                    // over a skill still playing stops that skill's coroutines first, so its end
                    // callback cannot clear iActionSkilling mid-cast; coroutines of a finished
                    // cast stay running but can no longer be stopped by BreakInSkill.
                    if ( iActionSkilling )
                    {
                        for ( int c = 0; c < m_skillHiteList.Count; c++ ) { StopCoroutine( m_skillHiteList[c] ); }
                    }
                    m_skillHiteList.Clear();

                    // Addition skills scale every timing by action speed: at speed 2, an
                    // actionTime_1 of 0.8 becomes 0.4 and an intervalTime of 0.2 becomes 0.1.
                    if (utype == (int)SkillsType.Initiative_Addition)
                    {
                        float speed = GetAttributeManager().GetActionSpeed();
                        actionTime_1 = actionTime_1 / GetAttributeManager().GetActionSpeed();
                        actionTime_2 = actionTime_2 / GetAttributeManager().GetActionSpeed();
                        actionTime_3 = actionTime_3 / GetAttributeManager().GetActionSpeed();
                        delay_logic = delay_logic / GetAttributeManager().GetActionSpeed();
                        intervalTime = intervalTime / GetAttributeManager().GetActionSpeed();
                    }
                    // The immune buff is applied at once for actionTime_2 when
                    // _immuneBufInfoAction is 1 or there is no wind-up time. Otherwise a coroutine
                    // applies it after actionTime_1, and that coroutine is tracked so BreakInSkill
                    // can cancel it. The text "null" counts as no buff.
                    if (_immuneBufInfo != null && !_immuneBufInfo.Equals("null"))
                    {
                        if (_immuneBufInfoAction == 1 || actionTime_1 <= 0.0f)
                        {
                            SetImmuneBuf(_immuneBufInfo, true, actionTime_2, _sid);
                        }
                        else
                        {
                            Coroutine coroutine = StartCoroutine(SetImmuneBuf(_immuneBufInfo, true, actionTime_1, _sid, actionTime_2));
                            m_skillHiteList.Add(coroutine);
                        }
                    }
                    // iActionSkilling blocks further casts and new common attacks until something
                    // clears it. It is cleared at once when no animation plays (iAction false), or
                    // when a non-moving Initiative, Summon_Skill or forcibly skill has no action
                    // name.
                    iActionSkilling = true;
                    if (iAction)
                    {
                        GetInitiativenessManager().SetSkillIDCur(_sid);
                        if (actionName != null && !actionName.Equals("null"))
                        {

                            // For addition skills the animation lasts one common-attack cooldown:
                            // a cooldown of 1200 ms gives an actionTime_1 of 1.2 seconds,
                            // replacing the speed-scaled value.
                            if (utype == (int)SkillsType.Initiative_Addition) { actionTime_1 = GetInitiativenessManager().GetCommonAtkCD() * 1.0f / 1000.0f; }
                            GetStatusManager().ChangeAnimation( actionName, actionTime_1);
                            // Assault moves leave the end of the cast to UseSkill_Unit_Callback
                            // and its end coroutines. Other Initiative, Summon_Skill and forcibly
                            // skills schedule a return to idle after actionTime_1 plus
                            // actionTime_2.
                            if( _moveType != (int)CDragonKnightMove.Assault )
                            {
                                if ( ( utype == (int)SkillsType.Initiative ) ||
                                    ( utype == (int)SkillsType.Summon_Skill ) ||
                                    ( utype == (int)SkillsType.forcibly ) )
                                {
                                    Coroutine coroutine = StartCoroutine(UseSkill_Unit_Callback_Action(actionName, actionTime_1 + actionTime_2, _sid));
                                    m_skillHiteList.Add(coroutine);
                                }
                            }
                        }
                        else if ( _moveType == 0 && ( ( utype == (int)SkillsType.Initiative ) || ( utype == (int)SkillsType.Summon_Skill ) || ( utype == (int)SkillsType.forcibly ) ) ) { iActionSkilling = false; }
                    }
                    else { iActionSkilling = false; }

                    // The target position is captured now, so later hits land where nUnit stood at
                    // cast time; nUnit must not be null here.
                    Vector3 targetPosition = nUnit.transform.position;
                    if (utype == (int)SkillsType.Initiative_Addition)
                    {
                        // An addition cast fires only the entry at nSelect, after delay_logic. An
                        // nSelect outside the entry range schedules no hit, although the cooldown
                        // and condition updates below still run.
                        if (nSelect < battleSkillInfoVec.Count && nSelect >= 0)
                        {
                            BattleSkillInfo mskill = battleSkillInfoVec[nSelect];
                            Coroutine coroutine = StartCoroutine(UseSkill__Base_IE(mskill, nUnit, targetPosition, 0 * intervalTime + delay_logic, nSelect, true));
                            m_skillHiteList.Add(coroutine);
                        }
                    }
                    else
                    {
                        // Other casts fire every entry at i * intervalTime + delay_logic: three
                        // entries with interval 0.2 and delay 0.3 fire at 0.3, 0.5 and 0.7
                        // seconds, with effects only for i up to nSEffectTime. _skillTime is
                        // raised to entries times interval, 0.6 here, but never lowered.
                        float sTime = battleSkillInfoVec.Count * intervalTime;
                        _skillTime = _skillTime <= sTime ? sTime : _skillTime;
                        for (int i = 0; i < battleSkillInfoVec.Count; i++)
                        {
                            BattleSkillInfo mskill = battleSkillInfoVec[i];
                            Coroutine coroutine = StartCoroutine(UseSkill__Base_IE(mskill, nUnit, targetPosition, i * intervalTime + delay_logic, i, i <= nSEffectTime));
                            m_skillHiteList.Add(coroutine);
                        }
                    }
                    // Condition and morale bookkeeping run after the hits are scheduled.
                    // UseSkill_Unit_Condition receives m_iAttack and m_countDowm_Atk by ref and so
                    // can change the common-attack countdown.
                    Dictionary<int, BattleSequenceSkillInfo> _skillInfoMap = GetInitiativenessManager().GetSkillsMap();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition( iexist, ref _skillInfoMap, _sid, ref m_iAttack, ref m_countDowm_Atk, this);
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang( iexist, ref _skillInfoMap, _sid, this ); //士气技能计算

                    GetInitiativenessManager().Update_Unit_CD_Time_Cur( _sid, 0f , 0f);
                    
                    // Only sudden-strike moves play a 3D hit sound at cast time, and only when the
                    // unit has a sound manager.
                    if (_moveType == (int)CDragonKnightMove.SuddenStrike && GetUnitSoundManager() != null)
                        GetUnitSoundManager().onHitSoundPlay3D("20007800", 1);

                }
            }
            return true;
        }

        /// <summary>
        /// Projectile callbacks do nothing for this unit and always report success.
        /// </summary>
        public override bool Atk_Projectile_Callback(int sid, int nSelect , CUnit m_target, Vector3 targetPos)
        {
            return true;
        }

        /// <summary>
        /// Reached when the common-attack cooldown runs out; a living unit returns to its fight
        /// idle pose, passing the skip flag through, unless the battle is over.
        /// </summary>
        public override bool Common_Atk_Callback(int id, GameObject target)
        {
            if (!UnitIsDead())
            {
                if( !m_battleManager.GetBattlefieldLodgic().OverFight ) GetStatusManager().PlayFightIdle(GetAttributeManager().GetSkip());
            }
            return true;
        }

        // 被动技能状态效果刷新
        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
        {
            // The base refresh runs first, then every passive result is marked enabled, so the
            // enable test in Mark_Unit_Skill_Passiveness_Flag never rejects a result for this
            // unit.
            base.Update_Unit_Skill_Passiveness_Status(ref results);
            bool enable = false;
            enable = true;
            results._enable = enable;
            return enable;
        }
        // 被动技能ID状态效果刷新
        public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, ulong key, PassiveResults result, bool operation, bool isShowEffect)
        {
            // Adds or removes one passive flag under key. Adding needs operation true, the key
            // absent and the result enabled; removing needs operation false and the key present. A
            // duplicate add, or a remove of an absent key, returns false without touching skills,
            // passives or effects.
            if (!GetPassivenessManager().IsPassivenessFlagExist()) return false;
            Update_Unit_Skill_Passiveness_Status(ref result);
            if ( operation && !GetPassivenessManager().GetpassivenessFlagDic().ContainsKey( key ) && result._enable )
            {
                GetPassivenessManager().GetpassivenessFlagDic().Add( key, result._rid );
                // The flag dictionary is updated before the skill, passiveness and effect changes,
                // so key presence stays in step with what has been applied.
                GetPassivenessManager().UpdateOneSkill_By_Passiveness( key, result, true);
                GetPassivenessManager().SetPassiveness( key, result, true);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, true, isShowEffect);
                return true;
            }
            else if ( !operation && GetPassivenessManager().GetpassivenessFlagDic().ContainsKey( key ) )
            {
                bool iRemove = GetPassivenessManager().GetpassivenessFlagDic().Remove( key );
                GetPassivenessManager().UpdateOneSkill_By_Passiveness( key, result, false);
                GetPassivenessManager().SetPassiveness( key, result, false);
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
            // Stopping an action is ignored while paused, so a paused unit keeps its current
            // animation.
            if (GetAttributeManager().GetPause()) return;
            base.StopAction(message, isCompel);
        }

        /// <summary>
        /// A paused unit cannot die: the whole death handling is skipped. If a revival charge
        /// remains, it is spent before base.UnitDead and UpdateSenderStatus schedules the revival;
        /// the count then reaches 0, so UpdateResurgence and OnResurgenceCallbakc cannot schedule
        /// it a second time.
        /// </summary>
        public override void UnitDead()
        {
            if (GetAttributeManager().GetPause()) return;
            if (iResurgence && m_ResurgenceFunction_Count > 0)
            {
                m_ResurgenceFunction_Count--;
                UpdateSenderStatus( this );
            }
            base.UnitDead();
            SetRovAIRadius( 1f );
        }

        /// <summary>
        /// Left empty, so the base per-frame fight info runs only through the explicit
        /// base.UpdateFightInfo call in UpdateExt.
        /// </summary>
        public override void UpdateFightInfo()
        {
        }

        /// <summary>
        /// Walks every countdown passive, grouped by result type, and hands each one to
        /// Update_Unit_Skill_PassivenessDetail; it returns false only when no countdown dictionary
        /// exists.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness()
        {
            if (!GetPassivenessManager().IsPassivitySkillCountDownExist()) return false;
            foreach (KeyValuePair<PassiveResultsType, Dictionary<ulong, PassiveResults>> outKV in GetPassivenessManager().GetPassivitySkillCountDownDic())
            {
                Dictionary<ulong, PassiveResults> dic = outKV.Value;
                foreach (KeyValuePair<ulong, PassiveResults> kv in dic)
                {
                    Update_Unit_Skill_PassivenessDetail(kv.Value);
                }
            }
            return true;
        }

        /// <summary>
        /// Only Result_Recover_HP does any work; Nothing and Result_Recover_MP break out, any other
        /// type is ignored, and the method always returns true.
        /// </summary>
        public bool Update_Unit_Skill_PassivenessDetail(PassiveResults info)
        {
            switch ((PassiveResultsType)info._prType)
            {
                case PassiveResultsType.Nothing:        /*被动技能无结果 类型*/break;
                
                /*被动技能结果 HP*/
                case PassiveResultsType.Result_Recover_HP:
                    {
                        if (!info._enable) break;
                        // Time accumulates in the result itself, and reaching the interval resets
                        // it to 0 instead of subtracting, so any overshoot is dropped. A heal is
                        // the flat value plus a percentage of max HP: maxHp 2000, percent 0.05 and
                        // value 30 give 30 + (2000 * 0.05 * 100) / 100 = 130, applied with
                        // Harm_Type.Real.
                        info._curTime += Time.deltaTime;
                        if (info._curTime >= info._intervalTime)
                        {
                            info._curTime = 0f;
                            int maxHp = GetAttributeManager().GetMaxHp();
                            int tmpValue = info._value;
                            tmpValue += (int)((maxHp * info._percent * 100f) / 100);
                            GetAttributeManager().UpdateHp(0, 0, 0, ref tmpValue, maxHp, Harm_Type.Real, this);
                        }
                        break;
                    }
                case PassiveResultsType.Result_Recover_MP: break;
            }
            return true;
        }
        public override bool UnitIsDead()
        {
            bool iDeath = base.UnitIsDead();
            return iDeath;
        }

        #endregion

        /// <summary>
        /// CollectRoundAsObject
        /// </summary>
        /// <param name="_dictObj"></param>
        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {
            // Collects units within radius around this unit's x and z into the caller's
            // dictionary; height does not enter the query.
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(transform.position.x, transform.position.z, radius, ref _dictObj, 0);
        }

        #region IE
        /// <summary>
        /// Waits the fixed-step count derived from delay. It returns to fight idle only if the unit
        /// is alive, still casting and the battle goes on. It clears iActionSkilling in every case,
        /// ending the cast's busy state.
        /// </summary>
        private IEnumerator UseSkill_Unit_Callback_Action( string actionName, float delay , int sid )
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay );
            for ( int i = 0; i < delayFixedCount; i++ ) { yield return Yielders.FixedUpdate; }
            if ( !UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight )
            {
                GetStatusManager().PlayFightIdle(true);
            }
            iActionSkilling = false;
        }

        /// <summary>
        /// UseSkill__Base_IE
        /// </summary>
        /// <param name="battleSkillInfo"></param>
        /// <param name="unit"></param>
        /// <param name="targetPositon"></param>
        /// <param name="delay"></param>
        private IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay, int nIndex , bool iPlayEffect)
        {
            // Runs one skill entry after its delay. Single and MultipleSingle entries are dropped
            // when unit is null, and a dead caster drops the entry and clears the casting state.
            // Only the Common trajectory does anything: damage logic, plus a visual effect when a
            // model name is set, iPlayEffect is true and skip is off.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount( ref delayFixedCount, delay );
            for ( int i = 0; i < delayFixedCount; i++ ) { yield return Yielders.FixedUpdate; }
            string nameStr = battleSkillInfo._modeName;
            string projectileStr = battleSkillInfo._projectile;
            STarget _target = (STarget)battleSkillInfo._sTarget;
            Trajectory _trajectory = (Trajectory)battleSkillInfo._trajectory;
            float _takeHandTime = battleSkillInfo._sDelay_takeHand;
            float _hithandTime = battleSkillInfo._sDelay_hithand;
            ScopeType _scope = (ScopeType)battleSkillInfo._scope;

            bool iContinue = true;
            if( _scope == ScopeType.Single || _scope == ScopeType.MultipleSingle)
            { if ( unit == null ) { iContinue = false; } }

            if (UnitIsDead()) { iContinue = false; iActionSkilling = false; _skillTime = 0f; }

            if (iContinue)
            {
                switch ( _trajectory )
                {
                    case Trajectory.Common:
                        {
                            // The timings add up: an entry delay of 0.3 with take-hand 0.1 and
                            // hit-hand 0.2 lands damage 0.6 seconds after scheduling and shows the
                            // effect at 0.4. These inner coroutines are not tracked, so stopping
                            // this one later leaves them running.
                            StartCoroutine( Logic_IE( unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex ) );
                            bool iskip = GetAttributeManager().GetSkip();
                            if ( nameStr != null && !nameStr.Equals( "null" ) && iPlayEffect && !iskip )
                            { StartCoroutine(PlaySkill_TakeHand_Course_IE( unit, targetPositon, _target, nameStr, battleSkillInfo, _takeHandTime)); }
                            break;
                        }
                    case Trajectory.Bullet: { break; }
                    case Trajectory.Link: { break; }
                    case Trajectory.Disperse: { break; }
                    default: { break; }
                }
            }
        }
        /// <summary>
        /// Delays the visual by the take-hand time; the same delay is then passed to
        /// PlaySkill_TakeHand_Course, which does not wait on it again.
        /// </summary>
        private IEnumerator PlaySkill_TakeHand_Course_IE( CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount( ref delayFixedCount, delay );
            for ( int i = 0; i < delayFixedCount; i++ ) { yield return Yielders.FixedUpdate; }
            PlaySkill_TakeHand_Course(unit, targetPositon, _target, nameStr, battleSkillInfo, delay);
        }

        /// <summary>
        /// ReturnSkill_IE
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="nameStr"></param>
        /// <returns></returns>
        private IEnumerator ReturnSkill_IE(GameObject obj, string nameStr , float delay  )
        {
            // Returns a pooled effect to its pool after delay, so nameStr must be the name it was
            // taken out under.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount( ref delayFixedCount, delay );
            for ( int i = 0; i < delayFixedCount; i++ ) { yield return Yielders.FixedUpdate; }
            BattlePrefabManager.Instance.ReturnBattleObjectToPool( nameStr, obj );
        }
        #endregion

        /// <summary>
        /// PlaySkill_TakeHand_Course
        /// </summary>
        /// <param name="targetPositon"></param>
        /// <param name="nameStr"></param>
        /// <param name="_target"></param>
        private void PlaySkill_TakeHand_Course(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay )
        {
            // Takes a pooled effect and places it by target kind; when the pool returns null,
            // nothing happens. Every placed effect goes back to the pool after the entry's
            // _sustainTime.
            GameObject attackEffect = BattlePrefabManager.Instance.GetBattlePoolObject(nameStr);
            if (attackEffect != null)
            {
                // For Other, the effect becomes a sibling of this unit and takes the target's x
                // and z while keeping the height it came out of the pool with: target (3, 5, 8)
                // and an effect y of 0.2 give (3, 0.2, 8).
                if (_target == STarget.Other )
                {
                    attackEffect.transform.parent = transform.parent;
                    Vector3 moffset = attackEffect.transform.position.y * Vector3.up;
                    {
                        Vector3 target2 = targetPositon.x * Vector3.right + targetPositon.y * Vector3.zero + targetPositon.z * Vector3.forward;
                        attackEffect.transform.position = target2 + moffset;
                    }
                }
                else if (_target == STarget.Target && unit != null)
                {
                    // For Target with a live unit, the effect is placed under the target's parent,
                    // and the target's world position is written as its local position.
                    Vector3 nPos = unit.transform.position;
                    attackEffect.transform.parent = unit.gameObject.transform.parent;
                    attackEffect.transform.localPosition = nPos;
                }
                else { attackEffect.transform.parent = transform.Find("Bip").transform; attackEffect.transform.localPosition = Vector3.zero; }
                float sustainTime = battleSkillInfo._sustainTime;
                StartCoroutine( ReturnSkill_IE( attackEffect, nameStr, sustainTime ));
            }
        }

        /// <summary>
        /// Logic_IE
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="targetPositon"></param>
        /// <param name="battleSkillInfo"></param>
        /// <param name="delay"></param>
        private IEnumerator Logic_IE(CUnit unit , Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
        {
            // Applies the entry's damage logic after delay when a target unit exists and the skill
            // logic is available; the shared _dictObj and _dictTroop are passed as they stand, not
            // emptied first.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++) { yield return Yielders.FixedUpdate; }
            if( unit != null && m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE( unit, targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex , null);
            }
        }

        #region 被动技能

        /// <summary>
        /// Spends the single revival charge only while the unit is dead and revival is still
        /// flagged; UpdateSenderStatus then schedules the revival coroutines.
        /// </summary>
        public void UpdateResurgence()
        {
            if ( UnitIsDead() && iResurgence && m_ResurgenceFunction_Count > 0  )
            {
                m_ResurgenceFunction_Count--;
                UpdateSenderStatus( this );
            }
        }

        /// <summary>
        /// Runs the base sender update, then finds the revival passive and the impact passive by
        /// the ids init stored. The impact passive is handled here only when it is a different
        /// entry, because the second loop already covers an impact result inside the revival
        /// passive, so it never fires twice.
        /// </summary>
        public override void UpdateSenderStatus( CUnit victim )
        {
            CUnit m_CUnit = this;
            base.UpdateSenderStatus(victim);
            BattleSequenceSkillInfo_Pas _skillInfo_pas = GetPassivenessManager().PassivityContainsKey(m_ResurgenceFunction);
            // A death-strike passive apart from the revival passive is searched on its own.
            BattleSequenceSkillInfo_Pas _impactInfo_pas = GetPassivenessManager().PassivityContainsKey(m_IMPACTFunction);
            if (_impactInfo_pas != null && _impactInfo_pas != _skillInfo_pas)
            {
                // Each impact result matching m_passPassiveIMPACT_rid casts its extra skill data
                // on the victim after 2 seconds.
                for (int i = 0; i < _impactInfo_pas._passiveResultsList.Count; i++)
                {
                    if (_impactInfo_pas._passiveResultsList[i]._rid == m_passPassiveIMPACT_rid)
                        StartCoroutine( UnitDeadSkill( victim, _impactInfo_pas._passiveResultsList[i]._uidExtData, 2.0f ));
                }
            }
            // A matching revival result summons after 2.26 seconds and sets iResurgence to false
            // again at 2.44; the summon coroutine clears that flag as well.
            if (_skillInfo_pas == null) return;
            for (int i = 0; i < _skillInfo_pas._passiveResultsList.Count; i++)
            {
                PassiveResults results = _skillInfo_pas._passiveResultsList[i];
                if (results._rid == m_ResurgenceFunction_rid)
                {
                    StartCoroutine(Resurgence(results, this, GetAttributeManager().GetScript(), 2.26f));  
                    StartCoroutine(ResurgenceStatus( false, 2.44f));  
                }
                else if( results._rid == m_passPassiveIMPACT_rid )
                {
                    StartCoroutine( UnitDeadSkill( victim, results._uidExtData, 2.0f ));
                }
            }
        }

        // 复生
        private IEnumerator Resurgence( PassiveResults results, CUnit sender, string script, float delay)
        {
            // After delay, summons a unit from the result's extra data at this unit's current
            // position with this unit's AI script, then switches revival off.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++) { yield return Yielders.FixedUpdate; }
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.SummonFunction_Unit(sender, sender, results._uidExtData, transform.gameObject.transform.position, script, 0);
            iResurgence = false;
        }

        /// <summary>
        /// After delay, applies the extra skill data at the victim's position as this unit's skill
        /// and shows its model effect at once when one is named; nothing runs when the skill logic
        /// is absent.
        /// </summary>
        private IEnumerator UnitDeadSkill( CUnit victim, BattleSkillInfo battleSkillInfo, float delay )
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++) { yield return Yielders.FixedUpdate; }
            if( m_battleManager.GetBattlefieldLodgic().m_skillLogic != null )
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE( victim, victim.transform.position, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop, 0, null );
                string nameStr = battleSkillInfo._modeName;
                if ( nameStr != null && !nameStr.Equals( "null" ) ) 
                {
                    StartCoroutine(PlaySkill_TakeHand_Course_IE( victim, victim.transform.position, (STarget)battleSkillInfo._sTarget, nameStr, battleSkillInfo, 0f));
                }
            }
        }

        /// <summary>
        /// Sets iResurgence to iStatus after delay; UpdateSenderStatus uses it to keep revival off
        /// after the summon.
        /// </summary>
        private IEnumerator ResurgenceStatus( bool iStatus, float delay )
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++) { yield return Yielders.FixedUpdate; }
            iResurgence = iStatus;
        }

        // 判断被动中那个被动需要传递结构体信息
        public int JudgeStructDownFunction( ref int resurgenceFunction_rid, ref bool resurgence, ref int resurgenceFunction_Count, PassiveResultsType nPassiveResultsType)
        {
            // Scans every passive in the tree for a result of the requested type. The break leaves
            // only the inner loop, so when several passives match, the one enumerated last wins. A
            // match stores the result id, turns revival on and grants exactly one charge; with no
            // match it returns 0 and the ref arguments keep their values.
            int resurgenceSid = 0;
            if (!GetPassivenessManager().IsPassivityExist()) return 0;
            foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> outKV in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas skillInfo = ((BattleSequenceSkillInfo_Pas)outKV.Value);
                if (skillInfo._passiveResultsList != null && skillInfo._passiveResultsList.Count > 0)
                {
                    for (int i = 0; i < skillInfo._passiveResultsList.Count; i++)
                    {
                        PassiveResults results = skillInfo._passiveResultsList[i];
                        if (results._prType == (int)nPassiveResultsType)
                        {
                            resurgenceSid = skillInfo._psid;
                            resurgenceFunction_rid = results._rid;
                            resurgence = true;
                            resurgenceFunction_Count = 1;
                            break;
                        }
                    }
                }
            }
            return resurgenceSid;
        }
        /// <summary>
        /// Same scan without the revival flag or count: it returns the matching passive's id and
        /// stores its result id, or returns 0 with function_rid left unchanged.
        /// </summary>
        public int JudgeStructDownFunction(ref int function_rid, PassiveResultsType nPassiveResultsType)
        {
            int Sid = 0;
            if (!GetPassivenessManager().IsPassivityExist()) return 0;
            foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> outKV in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas skillInfo = ((BattleSequenceSkillInfo_Pas)outKV.Value);
                if (skillInfo._passiveResultsList != null && skillInfo._passiveResultsList.Count > 0)
                {
                    for (int i = 0; i < skillInfo._passiveResultsList.Count; i++)
                    {
                        PassiveResults results = skillInfo._passiveResultsList[i];
                        if (results._prType == (int)nPassiveResultsType)
                        {
                            Sid = skillInfo._psid;
                            function_rid = results._rid;
                            break;
                        }
                    }
                }
            }
            return Sid;
        }

        // 冲锋
        public void UpdateAssault()
        {
            // Runs the charge hit test every m_intervalUpdateTime seconds while m_assault is set,
            // and resets the timer rather than carrying overshoot. The search radius is the unit
            // radius plus twice standardRadius, so a radius of 1.0 becomes 1.5.
            if (m_assault)
            {
                m_mCountDown += Time.deltaTime;
                if (m_mCountDown >= m_intervalUpdateTime)
                {
                    m_mCountDown = 0f;
                    float radius = GetAttributeManager().GetRadius()  + standardRadius * 2f;
                    // A unit outside the player camp searches the player camp; a player unit
                    // searches the enemy camp.
                    Camp camp = (Camp)( (GetAttributeManager().GetCamp() != (int)Camp.Camp_Player) ? Camp.Camp_Player : Camp.Camp_Enemy );
                    DetectionRoundObject( camp, radius,ref m_assaultDic );
                    if ( m_assaultDic != null && m_assaultDic.Count > 0)
                    {
                        foreach (KeyValuePair<uint, CUnit> outKV in m_assaultDic )
                        {
                            CUnit target = outKV.Value;
                            // Each living target of another camp is hit once per charge through
                            // UseSkill_Unit_Useing, provided the current skill targets that
                            // destination type. m_assaultHitDic, keyed by UID, stops repeat hits
                            // and is cleared when UseSkill_Unit_Callback ends the charge.
                            if (!target.UnitIsDead() && target.GetAttributeManager().GetCamp() != GetAttributeManager().GetCamp() && IsSkillFindDestType(CurSkillId, DesType.Opposite_Troop_Unit_Require_LittleArmor))
                            {
                                if (!m_assaultHitDic.ContainsKey(target.GetAttributeManager().GetUID()))  // 如果没有攻击过
                                {
                                    UseSkill_Unit_Useing(CurSkillId, target, target.transform.position, -1, true);
                                    m_assaultHitDic.Add(target.GetAttributeManager().GetUID(), target);
                                }
                            }
                        }
                    }
                }
            }
        }
            
        // 侦测附近单位
        private void DetectionRoundObject(Camp nCamp, float radius, ref Dictionary<uint, CUnit> nDictObj)
        {
            // Empties the given dictionary before filling it from the skill logic's front-anchored
            // query around this unit. nCamp is not passed on, so UpdateAssault checks each
            // result's camp itself.
            nDictObj.Clear();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(transform.position, (int)SkillsType.Passive, radius, ref nDictObj, gameObject,0 , 0,CollectionAnchors.Front);
        }

        /// <summary>
        /// The base callback runs before the pause check, and an unknown id returns false. With
        /// operation true, assault moves play their end animation, end the cast after actionTime_3
        /// and clear the hit record, then every UidExtType_0 sub entry fires. With operation false,
        /// the hit record is cleared and the cast ends at the next end of frame.
        /// </summary>
        public override bool UseSkill_Unit_Callback(int _sid, CUnit nCUnit, Vector3 targetPosition, int nSelect, bool operation)
        {
            base.UseSkill_Unit_Callback(_sid, nCUnit, targetPosition, nSelect, operation);
            if (GetAttributeManager().GetPause()) { return false; }
            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iexist = true;
            }
            if (!iexist)
            {
                Debug.Log( " skill id " + _sid + " is not exist" );
                return false;
            }
            string _immuneBufInfo = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            if (operation)
            {
                int _moveType = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;
                float actionTime_3 = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
                if (_moveType == (int)CDragonKnightMove.Assault)
                {
                    // A current action of Skill ends with Skill_End, while Skill_1 or any other
                    // action ends with Skill_1_End. The end callback receives the action name read
                    // after PlayAction.
                    string actionName_1 = GetStatusManager().GetActionName();
                    if (actionName_1.Equals("Skill"))
                    {
                        GetStatusManager().PlayAction("Skill_End");
                    }
                    else if (actionName_1.Equals("Skill_1"))
                    {
                        GetStatusManager().PlayAction("Skill_1_End");
                    }
                    else
                    {
                        GetStatusManager().PlayAction("Skill_1_End");
                    }
                    StartCoroutine(UseSkill_End_Callback_Action(GetStatusManager().GetActionName(), actionTime_3, _sid));
                    m_assaultHitDic.Clear();
                }
                // Sub entries fire at j * intervalTime, with the effect shown only for j = 0: an
                // interval of 0.25 puts j = 0, 1 and 2 at 0, 0.25 and 0.5 seconds. None of these
                // coroutines are tracked for BreakInSkill.
                float intervalTime = GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
                float nSendTime = GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
                if (GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0)
                {
                    for (int i = 0; i < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; i++)
                    {
                        BattleSkillInfo info = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[i];
                        if (info._uidExtData != null && info._uidExtData.Count > 0)
                        {
                            for (int j = 0; j < info._uidExtData.Count; j++)
                            {
                                BattleSkillInfo battleSkillInfo = info._uidExtData[j];
                                if (battleSkillInfo._uidExtType == (int)UidExtType.UidExtType_0)
                                {
                                    StartCoroutine(UseSkill__Base_IE(battleSkillInfo, nCUnit, targetPosition, j * intervalTime, j, j == 0));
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
        /// After delay, removes the skill's immune buff, returns to idle if still casting, alive
        /// and in an ongoing battle, and resets the casting state. A missing id is logged, and the
        /// addition skill's immune data is used instead.
        /// </summary>
        private IEnumerator UseSkill_End_Callback_Action(string actionName, float delay, int _sid)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++) { yield return Yielders.FixedUpdate; }
            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iexist = true;
            }
            if (!iexist)
            {
                Debug.Log( " skill id " + _sid + " is not exist" );
            }
            string _immuneBufInfo = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            SetImmuneBuf(_immuneBufInfo, false, 0f, _sid);
            if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight) 
            {
                GetStatusManager().PlayFightIdle(true);
            }
            iActionSkilling = false;
            _skillTime = 0f;
        }
        /// <summary>
        /// Waits for the end of the frame, then resets the casting state unconditionally; a living
        /// unit also returns to idle and stops all of its body effects.
        /// </summary>
        private IEnumerator UseSkill_End_Callback_Action_EndOfFrame()
        {
            yield return Yielders.EndOfFrame;
            iActionSkilling = false;
            _skillTime = 0f;
            if( !UnitIsDead() )
            {
                GetStatusManager().PlayFightIdle(true);
                GetEffectManager().StopAllEffectByType(EffectType.EBodyEffect);
            }
        }

        /// <summary>
        /// Applies a skill's UidExtType_1 sub entries to one target, as UpdateAssault does for each
        /// unit it contacts. Unlike UseSkill_Unit, it checks only pause, a known id and a non-null
        /// target, not cooldown, casting state or death.
        /// </summary>
        public override bool UseSkill_Unit_Useing(int _sid, CUnit target, Vector3 targetPosition, int nSelect, bool iAction = true)
        {
            if (GetAttributeManager().GetPause()) { return false; }
            bool iexist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iexist = true;
            }
            if (!iexist)
            {
                 Debug.Log( " skill id " + _sid + " is not exist" );
                return false;
            }
            if (target == null)
            {
                Debug.Log( " target is  null" );
                return false;
            }
            float intervalTime = GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            float nSendTime = GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
            if (GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0)
            {
                for (int i = 0; i < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo info = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[i];
                    if (info._uidExtData != null && info._uidExtData.Count > 0)
                    {
                        for (int j = 0; j < info._uidExtData.Count; j++)
                        {
                            BattleSkillInfo battleSkillInfo = info._uidExtData[j];
                            if (battleSkillInfo._uidExtType == (int)UidExtType.UidExtType_1)
                            {
                                StartCoroutine(UseSkill__Base_IE(battleSkillInfo, target, targetPosition, j * intervalTime, j, j == 0));
                            }
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Animation event that always ends the casting state, then spends the revival charge if
        /// the unit is dead and a charge remains.
        /// </summary>
        public void OnResurgenceCallbakc(AnimationEvent nAnimationEvent)
        {
            if (iActionSkilling) {                  
                iActionSkilling = false;
            }
            if (UnitIsDead() && iResurgence && m_ResurgenceFunction_Count > 0)
            {
                m_ResurgenceFunction_Count--;
                UpdateSenderStatus(this);
            }
        }

        /// <summary>
        /// OnShakeCallBack 动画震动回调
        /// </summary>
        /// <param name="nAnimationEvent"></param>
        public void OnShakeCallBack( AnimationEvent nAnimationEvent )
        {
            // Finds the shake data by the event's int parameter, then by its string parameter
            // parsed as an id, and otherwise uses the addition skill. With int 7 missing and
            // string "12" mapped, skill 12's shake is used while 7 is still passed to OnShakeNow.
            // The shake runs only for values of at least 1 with a leader value of at least 1.
            int sid = nAnimationEvent.intParameter;
            if( sid <= 0 ) return;
            string nEventNameStr = nAnimationEvent.stringParameter;
            bool iexit = false;
            int skillKey = sid;
            if( GetInitiativenessManager().GetSkillsMap().ContainsKey( sid ) )
            {
                iexit = true;
            }
            else if (int.TryParse(nEventNameStr, out skillKey) && GetInitiativenessManager().GetSkillsMap().ContainsKey(skillKey))
            {
                iexit = true;
            }
            float baseShake = !iexit ? GetInitiativenessManager().GetCommonSkill_Addition()._shake : GetInitiativenessManager().GetSkillsMap()[skillKey]._shake;
            float delayShake = !iexit ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : GetInitiativenessManager().GetSkillsMap()[skillKey]._delay_shakeTime;
            if (baseShake >= 1 && GetAttributeManager().GetLeader() >= 1)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow( baseShake, this, sid );
            }
        }

        /// <summary>
        /// OnSkillName 动画技能名称回调
        /// </summary>
        /// <param name="nAnimationEvent"></param>
        public void OnSkillName( AnimationEvent nAnimationEvent )
        {
            // Shows a skill name after the event's float delay, taking the skill by the event's
            // int id, or the addition skill when that id is not mapped; ids of 0 or below are
            // ignored.
            int sid = nAnimationEvent.intParameter;
            if( sid <= 0 ) return;
            bool iexit = false;
            if( GetInitiativenessManager().GetSkillsMap().ContainsKey( sid ) ) iexit = true;
            string skillName = nAnimationEvent.stringParameter;
            float delayTime = nAnimationEvent.floatParameter;
            SetSkillName( !iexit ? GetInitiativenessManager().GetCommonSkill_Addition() : GetInitiativenessManager().GetSkillsMap()[sid], delayTime);
        }
        #endregion

        /// <summary>
        /// Attack_IE_Update
        /// </summary>
        private void Attack_IE_Update()
        {
            // Advances the common-attack queue once per FixedUpdate; a dead caster skips it
            // entirely. Every hiter's delay drops by deltaTime and stops at 0, but only the head
            // is processed, so hits resolve in order. Each hiter needs two visits: the first marks
            // iAction and starts the animation, and a later one with no delay left applies the
            // hit.
            if (m_hiterList == null || m_hiterList.Count <= 0 || UnitIsDead()) return;
            for ( int i = 0; i < m_hiterList.Count; i++ )
            {
                Hiter hiter = m_hiterList[i];
                hiter._delayTime -= Time.deltaTime;
                hiter._delayTime = ( hiter._delayTime <= 0f ) ? 0f : hiter._delayTime;
            }
            Hiter nHiter = m_hiterList[0];
            if( nHiter._delayTime <= 0f )
            {
                if( nHiter.iAction )
                {
                    if( !nHiter._iBreakin )
                    {
                        // A negative _additionID is a plain common hit: m_curHitSkillInfo selects
                        // this hiter's own entry for AttackCallBack_IE, which damages the target
                        // at its current position. A non-negative id casts the addition skill with
                        // that index through UseSkill_Unit.
                        if( nHiter._additionID < 0 )
                        {
                            m_curHitSkillInfo = nHiter._battleSkillInfo;
                            AttackCallBack_IE( ref nHiter._hiter, nHiter._hiter.gameObject.transform.position );
                        }
                        else
                        {
                            int _sid = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                            UseSkill_Unit( _sid, nHiter._hiter, nHiter._additionID );
                        }
                    }
                    else { m_iAttack = false; m_countDowm_Atk = 0f; }
                    // Every handled hiter goes back to the pool and leaves the queue; an
                    // interrupted one deals nothing and has cancelled the common-attack countdown.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool( ref nHiter );
                    m_hiterList.Remove( nHiter );
                }
                else
                {
                    nHiter.iAction = true;
                    // Interrupted hiters and addition hiters skip the base attack animation.
                    if( nHiter._additionID < 0 && !nHiter._iBreakin ) base.PlayAttack( nHiter._hiter, true, nHiter._additionID );
                }
            }
            else
            {
                if( !nHiter.iAction ) 
                {
                    nHiter.iAction = true;
                    if( nHiter._additionID < 0 && !nHiter._iBreakin ) base.PlayAttack( nHiter._hiter, true, nHiter._additionID );
                }
            }
        }

        /// <summary>
        /// Common_Attack_Callback
        /// </summary>
        ///
        public void Common_Attack_Callback()
        {
            // Counts the cooldown in seconds against a value in milliseconds: at 800 ms the
            // callback fires once m_countDowm_Atk reaches 0.8. It then stops counting, ends the
            // casting state and calls Common_Atk_Callback with the common skill id.
            if ( m_iAttack )
            {
                m_countDowm_Atk += Time.deltaTime;
                int commonatckcd = GetInitiativenessManager().GetCommonAtkCD();
                if( m_countDowm_Atk * 1000 >= commonatckcd )
                {
                    m_iAttack = false;
                    m_countDowm_Atk = 0f;
                    iActionSkilling = false;
                    Common_Atk_Callback( GetInitiativenessManager().GetCommonSkill()._sid, gameObject);
                }
            }
        }

        /// <summary>
        /// BreakInCommonAttack
        /// </summary>
        /// <param name="message"></param>
        /// <param name="isCompel"></param>
        public override void BreakInCommonAttack( string message , bool isCompel)
        {
            // Only forced interrupts count. A living unit in an ongoing battle returns to idle,
            // then the queued hiter carrying the latest issued hiter id is marked interrupted;
            // other queued hiters, including earlier ones from the same attack, still land.
            if (GetAttributeManager().GetPause()) return;
            if (!isCompel) return;
            {
                if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
                {
                    GetStatusManager().PlayFightIdle(true);
                }
            }
            if (m_hiterList == null || m_hiterList.Count <= 0)  return;
            int HiterID = GetInitiativenessManager().GetHiterID();
            for (int i = 0; i < m_hiterList.Count; i++)
            {
                if (HiterID == m_hiterList[i]._hiterID)
                {
                    m_hiterList[i]._iBreakin = true;
                    break;
                }
            }
        }

        /// <summary>
        /// BreakInSkill
        /// </summary>
        /// <param name="message"></param>
        /// <param name="isCompel"></param>
        public override void BreakInSkill( string message , bool isCompel)
        {
            // Only forced interrupts count. Stopping every tracked coroutine of the newest cast
            // cancels its pending tracked hits, idle callback and delayed immune buff; the unit
            // then returns to idle, and the casting state and current skill id are cleared.
            if (GetAttributeManager().GetPause()) return;
            if (!isCompel) return;

            if (m_skillHiteList != null && m_skillHiteList.Count > 0)
            {
                for (int i = 0; i < m_skillHiteList.Count; i++)
                {
                    Coroutine coroutine = m_skillHiteList[i];
                    StopCoroutine( coroutine );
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

        /// <summary>
        /// 更新技能冷却
        /// </summary>
        private void UpdateSkillCD()
        {
            // Cooldown ticking is delegated to the initiative manager once per FixedUpdate.
            GetInitiativenessManager().UpdateSkillCD();
        }

        #region 特效启动相关
        /// <summary>
        /// Animation event for the sword trails. Status 1 turns them on now and schedules them off
        /// after the event's float value in seconds, so 1 with 0.3 shows the trails for 0.3
        /// seconds. Any other status is applied after that float delay.
        /// </summary>
        public void ActionFrameCallback( AnimationEvent nAnimationEvent )
        {
            int status = nAnimationEvent.intParameter;
            float speed = nAnimationEvent.floatParameter;
            if( status == 1 ) {  StartCoroutine( ActionFrameCallback( status, 0f ) ); StartCoroutine( ActionFrameCallback( 0, speed ) ); }
            else { StartCoroutine( ActionFrameCallback( status, speed ) ); }
        }

        /// <summary>
        /// ActionFrameCallback
        /// </summary>
        /// <param name="status"></param>
        /// <param name="delay"></param>
        /// <returns></returns>
        private IEnumerator ActionFrameCallback( int status, float delay )
        {
            // Waits the delay in fixed steps, then disables both trails for status 0 and enables
            // them for any other status; a missing renderer is skipped.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount( ref delayFixedCount, delay );
            for ( int i = 0; i < delayFixedCount; i++ ) { yield return Yielders.FixedUpdate; }
            if( m_TrailRendererL != null ) { m_TrailRendererL.enabled = ( status == 0 ) ? false : true; }
            if( m_TrailRendererR != null ) { m_TrailRendererR.enabled = ( status == 0 ) ? false : true; }
        }
        #endregion

        #region 扩展
        /// <summary>
        /// UpdateMaterials
        /// </summary>
        private void UpdateMaterials()
        {
            
            // Restores default materials once a swap is active and the current action is none of
            // Transition_1, Skill_1 or Skill_1_End; while any of those plays, the swapped
            // materials stay.
            if (m_IsChangeMaterial && 
                !GetStatusManager().GetActionName().Equals("Transition_1") && 
                !GetStatusManager().GetActionName().Equals("Skill_1") && 
                !GetStatusManager().GetActionName().Equals("Skill_1_End"))
            {
                if (mUnitMaterialsControllers != null && mUnitMaterialsControllers.Length > 0)
                {
                    for (int i = 0; i < mUnitMaterialsControllers.Length; i++)
                    {
                        mUnitMaterialsControllers[i].SetDefaultMaterials();
                    }
                }
                m_IsChangeMaterial = false;
            }
        }
        /// <summary>
        /// StartChangeMaterialsByAction
        /// </summary>
        private void StartChangeMaterialsByAction()
        {
            // Repeated calls do nothing: materials are swapped once and stay swapped until
            // UpdateMaterials or StopChangeMaterialsByAction restores them.
            if (!m_IsChangeMaterial)
            {
                if (mUnitMaterialsControllers != null && mUnitMaterialsControllers.Length > 0)
                {
                    for (int i = 0; i < mUnitMaterialsControllers.Length; i++)
                    {
                        mUnitMaterialsControllers[i].ChangeTargetMaterials();
                    }
                }
                m_IsChangeMaterial = true;
            }
        }

        /// <summary>
        /// StopChangeMaterialsByAction
        /// </summary>
        private void StopChangeMaterialsByAction()
        {
            // Restores default materials at once, whatever action is playing, and only while a
            // swap is active.
            if (m_IsChangeMaterial)
            {
                if (mUnitMaterialsControllers != null && mUnitMaterialsControllers.Length > 0)
                {
                    for (int i = 0; i < mUnitMaterialsControllers.Length; i++)
                    {
                        mUnitMaterialsControllers[i].SetDefaultMaterials();
                    }
                }
                m_IsChangeMaterial = false;
            }
        }
        #endregion

        /// <summary>
        /// Sudden-strike counterpart of UseSkill_Unit_Callback. For sudden-strike moves it plays
        /// Skill_End after Skill, Skill_1_End after Skill_1 and Skill_2_End otherwise, ends the
        /// cast after a fixed 1.001 seconds, and fires sub entries of type UidExtType_0 or
        /// UidExtType_2. With operation false it only runs the base callback.
        /// </summary>
        public override bool SuddenStrikeCallbackSuccess(int _sid, CUnit nCUnit, Vector3 targetPosition, int nSelect, bool operation)
        {
            base.SuddenStrikeCallbackSuccess(_sid, nCUnit, targetPosition, nSelect, operation);
            if( GetAttributeManager().GetPause() ) { return false; } 
            bool iexist = false;
            if( GetInitiativenessManager().GetSkillsMap().ContainsKey( _sid ) ) { iexist = true; }
            if ( !iexist ) { Debug.Log( " skill id " + _sid + " is not exist" ); return false; }
            string _immuneBufInfo = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            if( operation )
            {
                int _moveType = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;
                float actionTime_3 = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
                if( _moveType == (int)CDragonKnightMove.SuddenStrike )
                {
                    string actionName_1 = GetStatusManager().GetActionName();
                    if ( actionName_1.Equals( "Skill" ) ) { GetStatusManager().PlayAction( "Skill_End" ); } 
                    else if ( actionName_1.Equals( "Skill_1" ) ) { GetStatusManager().PlayAction( "Skill_1_End" ); } 
                    else { GetStatusManager().PlayAction( "Skill_2_End" ); }
                    StartCoroutine(SuddenStrikeEndCallbackAction(GetStatusManager().GetActionName(), 1.0010f, _sid));
                }

                // Sub entries are spaced by j * intervalTime with the effect only for the first,
                // and none of them are tracked for BreakInSkill.
                float intervalTime = GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
                float nSendTime = GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
                if( GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0 )
                {
                    for( int i = 0; i < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; i++ )
                    {
                        BattleSkillInfo info = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[i];
                        if( info._uidExtData != null && info._uidExtData.Count > 0 )
                        {
                            for( int j = 0; j < info._uidExtData.Count; j++ )
                            {
                                BattleSkillInfo battleSkillInfo = info._uidExtData[j];
                                if( battleSkillInfo._uidExtType == (int)UidExtType.UidExtType_0 || battleSkillInfo._uidExtType == (int)UidExtType.UidExtType_2)
                                {
                                    StartCoroutine( UseSkill__Base_IE( battleSkillInfo, nCUnit, targetPosition, j * intervalTime, j, j == 0 ) );
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Failure path: fires only UidExtType_0 sub entries whatever operation is, then ends the
        /// cast at the next end of frame.
        /// </summary>
        public override bool SuddenStrikeCallbackFaile(int _sid, CUnit nCUnit, Vector3 targetPosition, int nSelect, bool operation)
        {
            base.SuddenStrikeCallbackFaile(_sid, nCUnit, targetPosition, nSelect, operation);
            if( GetAttributeManager().GetPause() ) { return false; }
            bool iexist = false;
            if( GetInitiativenessManager().GetSkillsMap().ContainsKey( _sid ) ) { iexist = true; }
            if ( !iexist ) { Debug.Log( " skill id " + _sid + " is not exist" ); return false; }
            string _immuneBufInfo = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;

            float intervalTime = GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            float nSendTime = GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
            if (GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0)
            {
                for (int i = 0; i < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo info = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[i];
                    if (info._uidExtData != null && info._uidExtData.Count > 0)
                    {
                        for (int j = 0; j < info._uidExtData.Count; j++)
                        {
                            BattleSkillInfo battleSkillInfo = info._uidExtData[j];
                            if (battleSkillInfo._uidExtType == (int)UidExtType.UidExtType_0)
                            {
                                StartCoroutine( UseSkill__Base_IE( battleSkillInfo, nCUnit, targetPosition, j * intervalTime, j, j == 0 ) );
                            }
                        }
                    }
                }
            }

            StartCoroutine(SuddenStrikeEndCallbackActionEndOfFrame());
            return true;
        }


        /// <summary>
        /// Counts fixed steps itself, and the remainder test holds for any positive delay, so one
        /// extra step is always added: 1.001 / 0.02 = 50.05 truncates to 50 and becomes 51 steps.
        /// It then removes the immune buff, idles if still casting and resets the casting state.
        /// </summary>
        private IEnumerator SuddenStrikeEndCallbackAction( string actionName, float delay, int _sid )
        {
            float curDelatyTime = Time.fixedDeltaTime;
            int count = (int)( delay / curDelatyTime );
            int countFlag = ( delay % curDelatyTime >= 0.0f ) ?  1 : 0;
            count = countFlag == 1 ? count + 1: count ;
            for ( int i = 0; i < count; i++ ) { yield return Yielders.FixedUpdate; }
            bool iexist = false;
            if( GetInitiativenessManager().GetSkillsMap().ContainsKey( _sid ) )
            {
                iexist = true;
            }
            if( !iexist )
            {
                Debug.Log( " skill id " + _sid + " is not exist" );
            }
            string _immuneBufInfo = !iexist ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            SetImmuneBuf(_immuneBufInfo, false, 0f, _sid);
            if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }
            iActionSkilling = false;
            _skillTime = 0f;
        }
        /// <summary>
        /// Same end-of-frame reset as UseSkill_End_Callback_Action_EndOfFrame, run when a sudden
        /// strike fails.
        /// </summary>
        private IEnumerator SuddenStrikeEndCallbackActionEndOfFrame()
        {
            yield return Yielders.EndOfFrame;
            iActionSkilling = false;
            _skillTime = 0f;
            if( !UnitIsDead() )
            {
                GetStatusManager().PlayFightIdle(true);
                GetEffectManager().StopAllEffectByType(EffectType.EBodyEffect);
            }
        }
    }
}
