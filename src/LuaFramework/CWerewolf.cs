/*
 * Drives one battle unit's common attacks, active skills and passive hooks, on top of CUnit and a
 * set of managers. init builds the passive, common and active skill trees, registers a fixed block
 * of morale skill IDs and caches two passive result IDs; uninit undoes the same registrations.
 * While the battle is started, not over and not paused, FixedUpdate ticks the skill timer, drains
 * the queue of pending hits that PlayAttack fills, closes the common attack after its cooldown,
 * and updates skill cooldowns. UseSkill_Unit checks whether a skill may fire and schedules one
 * delayed coroutine per skill entry, keeping the handles so BreakInSkill can stop them. Each
 * coroutine waits a number of fixed steps computed by Yielders, then runs the battlefield skill
 * logic and shows a pooled effect that is returned after its sustain time.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CWerewolf : CUnit
    {
        /// <summary>
        /// Only forwards the ID to CUnit; the collections and flags used by this class are created
        /// in Awake.
        /// </summary>
        public CWerewolf(uint id) : base(id)
        {
        }

        /// <summary>
        /// ReSetData and Start call Clear on the lists and dictionaries made here, so they depend
        /// on Awake having created them first.
        /// </summary>
        public override void Awake()
        {
            base.Awake();
            // Scratch outputs that the skill logic fills by ref when it gathers units and troops
            // for an area hit; AttackCallBack_IE clears them before each gathering, and Logic_IE
            // shares them.
            _dictObj = new Dictionary<uint, CUnit>();
            _dictTroop = new Dictionary<uint, CTroop>();

            // m_hiterList is the queue of pending common-attack hits, worked from the front by
            // Attack_IE_Update; m_skillHiteList keeps the handles of running skill coroutines so
            // BreakInSkill or a forced recast can stop them.
            m_hiterList = new List<Hiter>();
            m_skillHiteList = new List<Coroutine>();

            // While iActionSkilling is true, PlayAttack refuses and UseSkill_Unit refuses any
            // skill that ForceConjure does not allow.
            iActionSkilling = false;
            _skillTime = 0;

            // m_countDowm_Atk counts seconds only while m_iAttack is true; Common_Attack_Callback
            // compares it with the common attack cooldown.
            m_countDowm_Atk = 0;
            m_iAttack = false;

            // Passive skill IDs and result IDs found by JudgeStructDownFunction during init; zero
            // means no matching passive was found.
            m_AtkSpeedFunction = 0;
            m_AtkSpeedFunction_rid = 0;

            m_RecoverHPSelfFunction = 0;
            m_RecoverHPSelfFunction_rid = 0;
        }

        /// <summary>
        /// Puts every field set up in Awake back to its starting value, reusing the existing
        /// collections; init calls it so a unit set up again starts with no queued hits and no
        /// stored coroutine handles.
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

            m_AtkSpeedFunction = 0;
            m_AtkSpeedFunction_rid = 0;

            m_RecoverHPSelfFunction = 0;
            m_RecoverHPSelfFunction_rid = 0;
        }

        public override void OnDestroy()
        {
        }

        /// <summary>
        /// Resets the fight flags and empties both queues, but unlike ReSetData leaves the scratch
        /// dictionaries and the cached passive IDs as they are.
        /// </summary>
        public override void Start()
        {
            base.Start();

            iActionSkilling = false;
            _skillTime = 0;

            m_countDowm_Atk = 0;
            m_iAttack = false;

            m_hiterList.Clear();
            m_skillHiteList.Clear();
        }

        /// <summary>
        /// Per-frame update; nothing runs while paused or unless the battlefield is both ready and
        /// started and not yet over.
        /// </summary>
        public override void UpdateExt()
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

            base.UpdateFightInfoExt();
            // Calls CUnit's version directly, because this class overrides UpdateFightInfo with an
            // empty body; other callers of UpdateFightInfo on this unit get no update.
            base.UpdateFightInfo();

            base.UpdateExt();
        }

        public override void TakeBackHand()
        {
        }

        /// <summary>
        /// Every queued hit's delay falls by Time.deltaTime each call, but only the first entry
        /// acts. The head goes through two calls: on the first it is marked started and, for a
        /// plain unbroken attack, the attack animation plays; once started and at zero delay it
        /// resolves and leaves the queue. Example: a head at 0.30 s with 0.02 s steps is started on
        /// the first call (0.28 left) and resolves when the delay reaches zero, about 15 steps in.
        /// </summary>
        private void Attack_IE_Update()
        {
            if (m_hiterList == null ||
                m_hiterList.Count <= 0 ||
                UnitIsDead())
            {
                return;
            }

            int max = m_hiterList.Count;
            for (int i = 0; i < max; i++)
            {
                Hiter node = m_hiterList[i];
                node._delayTime -= Time.deltaTime;
                // Clamps at zero so an entry that waits behind the head is ready the moment it
                // becomes the head.
                node._delayTime = (node._delayTime <= 0) ? 0 : node._delayTime;
            }
            // Only the head is checked, so at most one queued hit resolves per call even when
            // several have reached zero.
            Hiter nFirstNode = m_hiterList[0];
            if (nFirstNode._delayTime <= 0)
            {
                // A head that reached zero without having been started, such as an addition entry
                // queued with zero delay, is only started on this call and resolves on the next
                // one.
                if (nFirstNode.iAction)
                {
                    if (!nFirstNode._iBreakin)
                    {
                        // A negative _additionID is the plain common attack and hits through
                        // AttackCallBack_IE with this entry's skill info; otherwise the common
                        // addition skill is cast through UseSkill_Unit with the stored index as
                        // nSelect.
                        if (nFirstNode._additionID < 0)
                        {
                            // Limits AttackCallBack_IE to this entry's skill info; the field keeps
                            // this value after the hit.
                            m_curHitSkillInfo = nFirstNode._battleSkillInfo;
                            AttackCallBack_IE(ref nFirstNode._hiter,
                                              nFirstNode._hiter.gameObject.transform.position);
                        }
                        else
                        {
                            int sid = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                            UseSkill_Unit(sid,
                                          nFirstNode._hiter,
                                          nFirstNode._additionID);
                        }
                    }
                    else
                    {
                        // A broken-in entry deals no damage and ends the common attack cycle, so
                        // Common_Attack_Callback will not later fire its completion.
                        m_iAttack = false;
                        m_countDowm_Atk = 0;
                    }
                    // The entry goes back to the pool and then out of the queue, so the next call
                    // works on the following entry.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref nFirstNode);
                    m_hiterList.Remove(nFirstNode);
                }
                else
                {
                    // Addition entries are only marked started; the attack animation is reserved
                    // for plain unbroken attacks.
                    nFirstNode.iAction = true;
                    if (nFirstNode._additionID < 0 && !nFirstNode._iBreakin)
                    {
                        PlayAttackRandom(nFirstNode._hiter, true, nFirstNode._additionID,
                                         "Attack", "Attack_1");
                    }
                }
                return;
            }
            else
            {
                // While the delay is still running, the head is started on its first call so the
                // animation leads the hit by the remaining delay.
                if (!nFirstNode.iAction)
                {
                    nFirstNode.iAction = true;
                    if (nFirstNode._additionID < 0 && !nFirstNode._iBreakin)
                    {
                        PlayAttackRandom(nFirstNode._hiter, true, nFirstNode._additionID,
                                         "Attack", "Attack_1");
                    }
                }
            }
        }

        /// <summary>
        /// Closes a common attack once the cooldown has passed: it ends the attack, clears the
        /// skilling flag and calls Common_Atk_Callback, which returns the unit to fight idle.
        /// Example: with a cooldown of 800 ms and 0.02 s steps the check passes after about 40
        /// steps.
        /// </summary>
        public void Common_Attack_Callback()
        {
            if (m_iAttack)
            {
                m_countDowm_Atk += Time.deltaTime;
                // The cooldown is in milliseconds while the counter is in seconds, hence the
                // multiplication by 1000 below.
                int atkTime = GetInitiativenessManager().GetCommonAtkCD();
                if (m_countDowm_Atk * 1000f >= atkTime)
                {
                    m_iAttack = false;
                    m_countDowm_Atk = 0;

                    // Clearing the skilling flag here also releases a skill flag that no coroutine
                    // cleared.
                    iActionSkilling = false;
                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid,
                                        gameObject);
                }
            }
        }

        /// <summary>
        /// 攻击打断
        /// </summary>
        /// <param name="message"></param>
        /// <param name="isCompel"></param>
        public override void BreakInCommonAttack(string message, bool isCompel)
        {
            // Ignored while paused and unless compelled. A compelled break returns the unit to
            // fight idle and marks one queued hit as broken in; Attack_IE_Update then resolves
            // that entry by ending the attack instead of dealing damage.
            if (GetAttributeManager().GetPause())
            {
                return;
            }

            if (!isCompel)
            {
                return;
            }
            if (!UnitIsDead() && 
                !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }

            if (m_hiterList == null ||
                m_hiterList.Count <= 0)
            {
                return;
            }
            // PlayAttack stores GetHiterID right after each increment, so this matches the entry
            // queued with the current ID; only the first match is flagged and other entries still
            // hit.
            int _hiterID = GetInitiativenessManager().GetHiterID();
            int max = m_hiterList.Count;
            for (int i = 0; i < max; i++)
            {
                if (_hiterID == m_hiterList[i]._hiterID)
                {
                    m_hiterList[i]._iBreakin = true;
                    break;
                }
            }
        }

        /// <summary>
        /// 技能打断
        /// </summary>
        /// <param name="message"></param>
        /// <param name="isCompel"></param>
        public override void BreakInSkill(string message, bool isCompel)
        {
            // Ignored while paused or unless compelled. Stops each coroutine whose handle was kept
            // by UseSkill_Unit, that is scheduled hits, the delayed immune buff and the
            // end-of-action callback, so pending hits never land, then idles the unit and clears
            // the skill state.
            if (GetAttributeManager().GetPause())
            {
                return;
            }

            if (!isCompel)
            {
                return;
            }

            if (m_skillHiteList != null &&
                m_skillHiteList.Count > 0)
            {
                int max = m_skillHiteList.Count;
                for (int i = 0; i < max; i++)
                {
                    Coroutine _ie = m_skillHiteList[i];
                    StopCoroutine(_ie);
                }
                m_skillHiteList.Clear();
            }

            if (!UnitIsDead() &&
                !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }

            // The callback that would clear iActionSkilling may have just been stopped, so it is
            // cleared here; otherwise the unit would stay barred from common attacks and unforced
            // skills.
            iActionSkilling = false;
            _skillTime = 0;
            GetInitiativenessManager().SetSkillIDCur(0);
        }

        private void UpdateSkillCD()
        {
            GetInitiativenessManager().UpdateSkillCD();
        }

        /// <summary>
        /// Same gating as UpdateExt. The hit queue is processed before Common_Attack_Callback, so
        /// an entry broken in on this step has already reset m_iAttack before the cooldown check.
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

            // Values at or below 1e-06 snap to zero, so one step may leave it slightly negative,
            // e.g. 0.01 - 0.02 = -0.01, and the next step sets it to 0.
            _skillTime = (_skillTime <= 1e-06f) ? 0 : _skillTime - Time.deltaTime;
            GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);
            Attack_IE_Update();
            Common_Attack_Callback();
            UpdateSkillCD();
        }

        /// <summary>
        /// Sets the unit up for a battle after CUnit's own init: resets local state, stores the
        /// battle manager, builds the three skill trees for this unit's leader value, registers the
        /// morale skill block, creates the AI from the script name and caches the passive results
        /// used on hits. uninit undoes the trees and the registration.
        /// </summary>
        public override void init(uint tid, uint id, string name, int mid, 
                                  string script, BattleManager gameMgr, UnitInfo info)
        {
            base.init(tid, id, name, mid, script, gameMgr, info);

            ReSetData();
            // Assigned after base.init and ReSetData; neither of the calls before it in this
            // method uses the field in this class.
            m_battleManager = gameMgr;

            //被动技能
            GetPassivenessManager().InitPassivitySkillTree(info,
                                                           GetAttributeManager().GetLeader());

            //普攻技能
            GetInitiativenessManager().InitCommonSkillTree(info,
                                                           GetAttributeManager().GetLeader());

            //主动技能
            GetInitiativenessManager().InitSkillTree(info,
                                                     GetAttributeManager().GetLeader());

            // Registers skill IDs 50020000 to 50020039 for this leader and camp; uninit releases
            // the same range with false, and UseSkill_Unit_Morale picks its IDs from it.
            for (int i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(
                    50020000 + i, true,
                    GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }

            AI = HeroAIFactory.Inst.CreateAI(this, script);

            // Caches the passive that holds the attack-speed result and the one that holds the
            // self-heal result; UpdateSenderStatus and UpdateSenderSenderUseUid look them up on
            // each hit.
            m_AtkSpeedFunction = JudgeStructDownFunction(ref m_AtkSpeedFunction_rid,
                                                         PassiveResultsType.Result_ADD_ATK_SPEED_SELF);
            m_RecoverHPSelfFunction = JudgeStructDownFunction(ref m_RecoverHPSelfFunction_rid,
                                                              PassiveResultsType.Result_Harm_Recover_HP_Self);
        }

        /// <summary>
        /// Releases in the order common tree, active tree, passive tree, then the morale skill
        /// block. Leader and camp are read again here, so they must still hold the values they had
        /// during init for the release to match.
        /// </summary>
        public override void uninit()
        {
            GetInitiativenessManager().SetAtkCurTime(0);

            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());

            for (int i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(
                    50020000 + i, false,
                    GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }
        }

        public override void SetPause(bool iPause)
        {
            base.SetPause(iPause);
        }

        /// <summary>
        /// Reports true whatever the base call returns.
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
        /// Animation event handler. A non-positive int parameter is ignored; the shake data comes
        /// from the skill map entry when one is found, otherwise from the common addition skill.
        /// OnShakeNow always receives the int parameter, even when the data was found through the
        /// string ID; e.g. int 1201 unknown and string "1305" known reads 1305's shake but passes
        /// 1201.
        /// </summary>
        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            int skillID = nAnimationEvent.intParameter;
            if (skillID <= 0) { return; }
            string name = nAnimationEvent.stringParameter;

            bool isNormal = false;
            int mapID = skillID;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(skillID))
            {
                isNormal = true;
            }
            else
            {
                // If the int parameter is not a known skill, the string parameter is read as a
                // skill ID; a string that is not numeric matches nothing.
                int nameID;
                if (int.TryParse(name, out nameID) && GetInitiativenessManager().GetSkillsMap().ContainsKey(nameID))
                {
                    isNormal = true;
                    mapID = nameID;
                }
            }

            // A skill found only by its string ID reads shake data by that ID.
            float shake = (!isNormal ? GetInitiativenessManager().GetCommonSkill_Addition()._shake :
                GetInitiativenessManager().GetSkillsMapContainsKey(mapID)._shake);

            float delay_ShakeTime = (!isNormal ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime :
                GetInitiativenessManager().GetSkillsMapContainsKey(mapID)._delay_shakeTime);


            //震动
            if (shake >= 1 && GetAttributeManager().GetLeader() >= 1)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(shake, this, skillID);
            }
        }

        /// <summary>
        /// Animation event handler that shows a skill name, using the event's float parameter as
        /// the display time. Unlike OnShakeCallBack it looks only at the int parameter, and an ID
        /// not in the skills map falls back to the common addition skill.
        /// </summary>
        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            int skillID = nAnimationEvent.intParameter;
            if(skillID <= 0) { return; }
            bool isNormal = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(skillID))
            {
                isNormal = true;
            }
            string name = nAnimationEvent.stringParameter;
            float effectWithTime = nAnimationEvent.floatParameter;

            BattleSequenceSkillInfo battleSkillInfo = !isNormal ? GetInitiativenessManager().GetCommonSkill_Addition() :
                GetInitiativenessManager().GetSkillsMap()[skillID];

            SetSkillName(battleSkillInfo, effectWithTime);
        }

        /// <summary>
        /// Set by Attack_IE_Update before each plain hit; while null, AttackCallBack_IE applies
        /// every skill info of the common skill.
        /// </summary>
        private BattleSkillInfo m_curHitSkillInfo;

        /// <summary>
        /// Applies a common attack hit. For each info of the common skill, skipping those other
        /// than m_curHitSkillInfo when it is set, single and multiple-single scopes damage nUnit
        /// directly, while any other scope gathers targets around targetPosition through the skill
        /// logic. Nothing happens when no active skill data exists.
        /// </summary>
        private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
        {
            if (!GetInitiativenessManager().IsInitiativenessExist())
            {
                return;
            }
            List<BattleSkillInfo> _battleSkillInfoVec =
                 GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            int maxInfo = _battleSkillInfoVec.Count;
            for (int i = 0; i < maxInfo; i++)
            {
                BattleSkillInfo nInfo = _battleSkillInfoVec[i];
                // Reference comparison: only the exact info object stored in the queued entry
                // passes.
                if (m_curHitSkillInfo != null && nInfo != m_curHitSkillInfo)
                {
                    continue;
                }
                  
                if (nInfo._scope == (int)ScopeType.Single ||
                    nInfo._scope == (int)ScopeType.MultipleSingle)
                {
                   m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit,
                   nInfo, true, targetPosition);
                }
                else
                {
                    // Cleared before every area gathering so results from a previous info do not
                    // carry into this one.
                    _dictObj.Clear();
                    _dictTroop.Clear();

                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition,
                        true, nInfo, this, ref _dictObj, ref _dictTroop);
                }
            }
        }

        /// <summary>
        /// 普通攻击飞行物
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="iCase"></param>
        /// <param name="nSelect"></param>
        public override bool PlayAttack(CUnit unit, bool iCase, int nSelect)
        {
            // Returns false, queuing nothing, when paused, dead, unmovable, already in a skill or
            // when iCase is false. Otherwise it resets the attack timer and current skill ID and
            // returns true; a null target queues nothing, and any other target starts the attack
            // cycle and queues one pooled hit per common skill info.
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

            GetInitiativenessManager().SetAtkCurTime(0);
            GetInitiativenessManager().SetSkillIDCur(0);

            if (unit != null)
            {
                m_countDowm_Atk = 0;
                m_iAttack = true;

                //普通攻击增加动作时间计算
                float _fActionSpeed = GetAttributeManager().GetActionSpeed();

                // The hit delay shrinks with action speed: a _delay_logic of 0.6 at speed 1.5
                // gives 0.4 s between queuing and the hit.
                float _takeHand = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                _takeHand /= _fActionSpeed;

                List<BattleSkillInfo> _battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                int max = _battleSkillInfoVec.Count;
                for (int i = 0; i < max; i++)
                {
                    BattleSkillInfo battleSkillInfo = _battleSkillInfoVec[i];
                    Hiter _hiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                    _hiter._hiter = unit;
                    _hiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                    _hiter._additionID = nSelect;
                    // IDs rise by one per queued entry, so a common skill with two infos uses two
                    // consecutive IDs, and BreakInCommonAttack matches the latest one.
                    GetInitiativenessManager().UpdateHiterID(1);
                    _hiter._hiterID = GetInitiativenessManager().GetHiterID();
                    _hiter._iBreakin = false;
                    _hiter.iAction       = false;
                    // Addition entries, nSelect of zero or more, resolve without waiting; plain
                    // attacks, negative nSelect, wait the scaled delay.
                    _hiter._delayTime    = (nSelect >= 0) ? 0 : _takeHand;
                    _hiter._battleSkillInfo = battleSkillInfo;
                    m_hiterList.Add(_hiter);
                }
            }

            return true;
        }

        /// <summary>
        /// Plays action_1 when Util.Random returns 0 or when the leader value is 0; otherwise plays
        /// action_2.
        /// </summary>
        public void PlayAttackRandom(CUnit unit, bool iCase, int nSelect, string action_1, string action_2)
        {
            int value = Util.Random(0, 2);
            if (value == 0 || GetAttributeManager().GetLeader() == 0)
            {
                base.PlayAttack(unit, iCase, nSelect, action_1);
            }
            else
            {
                base.PlayAttack(unit, iCase, nSelect, action_2);
            }
        }

        /// <summary>
        /// Returns the same dictionary that UseSkill_Unit uses to decide whether a skill ID is a
        /// normal skill.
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
        /// Turns a morale value into a skill ID in the registered block: positive v gives 50020000
        /// + v, negative v gives 50020000 + nCount + |v|, zero gives 50020000. Example: nCount 20,
        /// value -3 gives 50020023. The skill is always cast on this unit, and the result of the
        /// inner call is not passed on.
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
        /// Reads the skill from the global skill dictionary and returns false when the ID is
        /// missing. Only Initiative skills schedule hits, one coroutine per info, all aimed at the
        /// position nUnit has now; any other type returns true with no effect. The handles are not
        /// kept in m_skillHiteList, so BreakInSkill does not stop these hits.
        /// </summary>
        public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit)
        {
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
            {
                return false;
            }

            SkillsType _type = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
            int _cd = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int _cdType = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
            float _intervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
            List<BattleSkillInfo> _battleSkillInfoVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;

            float _takeHand = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int _sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
            List<float> intervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;

            Vector3 beginPosition = nUnit.transform.position;

            if (_type == SkillsType.Initiative)
            {
                int max = _battleSkillInfoVec.Count;
                for (int i = 0; i < max; i++)
                {
                    BattleSkillInfo node = _battleSkillInfoVec[i];
                    // Entry i waits intervalTimeList[i] plus the take-hand delay when the list has
                    // at least one value per info; otherwise it waits i times the interval plus
                    // that delay. Example: interval 0.2, delay 0.5, three infos gives 0.5, 0.7 and
                    // 0.9 s. Effects play only for indexes up to _sEffectTime.
                    if (intervalTimeList != null && intervalTimeList.Count > 0 && _battleSkillInfoVec.Count <= intervalTimeList.Count)
                    {
                        StartCoroutine(UseSkill__Base_IE(node, nUnit, beginPosition, intervalTimeList[i] + _takeHand, i, (i <= _sEffectTime)));
                    }
                    else
                    {
                        StartCoroutine(UseSkill__Base_IE(node, nUnit, beginPosition, i * _intervalTime + _takeHand, i, (i <= _sEffectTime)));
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// A skill ID in the skills map is a normal skill and reads its data there; any other ID
        /// reads the common addition skill. It returns false when paused, when a normal skill is
        /// disabled, when unmovable or already in a skill unless ForceConjure allows it, or when
        /// dead; past those checks it returns true even if the cooldown stops the cast.
        /// </summary>
        public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null)
        {
            if (GetAttributeManager().GetPause())
            {
                return false;
            }

            bool isNomal = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                isNomal = true;
            }

            if (isNomal)
            {
                if (!GetInitiativenessManager().GetSkillsMap()[_sid]._enable)
                {
                    Debug.Log("Skill is Disenable<------------------------");
                    return false;
                }
            }

            if (Unmovable() && !GetInitiativenessManager().ForceConjure(_sid))
            {
                return false;
            }
            if (iActionSkilling && 
                !GetInitiativenessManager().ForceConjure(_sid))
            {
                Debug.Log("Skill is playing<------------------------");
                return false;
            }
            if (UnitIsDead())
            {
                Debug.Log("unit is dead<------------------------");
                return false;
            }

            // Each value below comes from the same source chosen by isNomal, so all of them
            // describe one skill.
            SkillsType _type = (SkillsType)(!isNomal ? GetInitiativenessManager().GetCommonSkill_Addition()._utype :
                    GetInitiativenessManager().GetSkillsMap()[_sid]._utype);
            int _cd = !isNomal ? GetInitiativenessManager().GetCommonSkill_Addition()._cd :
                    GetInitiativenessManager().GetSkillsMap()[_sid]._cd;
            int _cdType = !isNomal ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype :
                    GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
            // A CD type of 6 is replaced by the skill's own ID, so that cooldown is looked up
            // under the skill ID; any other value is used as it is.
            _cdType = (_cdType != 6 ) ? _cdType : _sid;
            string actionNameStr = !isNomal ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName :
                    GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;
            float _intervalTime = !isNomal ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime :
                    GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            List<BattleSkillInfo> _battleSkillInfoVec = !isNomal ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec :
                    GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;
            float _takeHand = !isNomal ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic :
                    GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
            float _actionTime_1 = !isNomal ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 :
                    GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
            float _actionTime_2 = !isNomal ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 :
                    GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
            float _actionTime_3 = !isNomal ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 :
                    GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
            int _sEffectTime = !isNomal ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime :
                    GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;
            string immuneBufInfo = !isNomal ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo :
                    GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            int immuneBufInfoAction = !isNomal ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction :
                    GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;
            List<float> intervalTimeList = !isNomal ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList :
                    GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
            int moveType = !isNomal ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType :
                    GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;

            // The cast goes ahead when the cooldown entry exists and its current time is at most
            // 0, or when the CD type is 0, which skips the cooldown; otherwise nothing happens and
            // the method still returns true.
            if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_cdType) || 
                _cdType == 0)
            {
                bool _iPlaySkillList = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_cdType) ? true : false;
                CDStruct nCDStruct = null;
                if (_iPlaySkillList)
                {
                    nCDStruct = GetInitiativenessManager().GetSkillsCDMap()[_cdType];
                }

                if (((nCDStruct != null) && nCDStruct.curTime <= 0) || _cdType == 0)
                {
                    // A cast forced over a skill still playing stops that skill's coroutines
                    // first; the handles of a finished skill's coroutines are only dropped.
                    if (iActionSkilling)
                    {
                        for (int c = 0; c < m_skillHiteList.Count; c++)
                        {
                            StopCoroutine(m_skillHiteList[c]);
                        }
                    }
                    m_skillHiteList.Clear();

                    // Addition skills run faster with action speed: at speed 2 every timing
                    // halves, e.g. a take-hand delay of 0.4 becomes 0.2.
                    if (_type == SkillsType.Initiative_Addition)
                    {
                        float _fActionSpeed = GetAttributeManager().GetActionSpeed();

                        _actionTime_1 /= GetAttributeManager().GetActionSpeed();
                        _actionTime_2 /= GetAttributeManager().GetActionSpeed();
                        _actionTime_3 /= GetAttributeManager().GetActionSpeed();
                        _takeHand     /= GetAttributeManager().GetActionSpeed();
                        _intervalTime /= GetAttributeManager().GetActionSpeed();
                    }

                    // Both null and the text "null" mean no immune buff. With action flag 1 or no
                    // first phase the buff is applied at once for _actionTime_2; otherwise the
                    // coroutine overload starts with _actionTime_1 and _actionTime_2 and its
                    // handle is kept so a break-in stops it.
                    if (immuneBufInfo != null && !immuneBufInfo.Equals("null"))
                    {
                        if (immuneBufInfoAction == 1 || _actionTime_1 <= 0)
                        {
                            SetImmuneBuf(immuneBufInfo, true, _actionTime_2, _sid, 0, 0);
                        }
                        else
                        {
                            Coroutine _ie = StartCoroutine(SetImmuneBuf(immuneBufInfo, true, _actionTime_1, _sid, _actionTime_2));
                            m_skillHiteList.Add(_ie);
                        }
                    }

                    // The flag is cleared again at once when no animation plays, that is when
                    // iAction is false or there is no action name and moveType is 0. Initiative,
                    // summon and forcibly skills clear it through their callback coroutine; for
                    // other types it stays set until BreakInSkill, Common_Attack_Callback or a
                    // dead caster's coroutine clears it.
                    iActionSkilling = true;
                    if (iAction)
                    {
                        GetInitiativenessManager().SetSkillIDCur(_sid);
                        if (actionNameStr != null && !actionNameStr.Equals("null"))
                        {
                            if (_type == SkillsType.Initiative_Addition)
                            {
                                // For addition skills the animation length becomes the common
                                // attack cooldown in seconds, e.g. 800 ms gives 0.8, replacing the
                                // speed-scaled _actionTime_1.
                                _actionTime_1 = GetInitiativenessManager().GetCommonAtkCD() * 1.0f / 1000;
                            }
                            GetStatusManager().ChangeAnimation(actionNameStr, _actionTime_1);

                            if (_type == SkillsType.Initiative ||
                                _type == SkillsType.Summon_Skill ||
                                _type == SkillsType.forcibly)
                            {
                                // The callback returns the unit to fight idle after both action
                                // phases, e.g. 0.5 + 0.3 gives 0.8 s.
                                Coroutine _ie = StartCoroutine(UseSkill_Unit_Callback_Action(actionNameStr, (_actionTime_1 + _actionTime_2), _sid));
                                m_skillHiteList.Add(_ie);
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


                    Vector3 targetPosition = nUnit.transform.position;
                    // An addition skill fires only the info at index nSelect after the take-hand
                    // delay, always with its effect; an index outside the list schedules no hit,
                    // but the cooldown and skill logic calls below still run.
                    if (_type == SkillsType.Initiative_Addition)
                    {
                        if (nSelect < _battleSkillInfoVec.Count &&
                            nSelect >= 0)
                        {
                            BattleSkillInfo node = _battleSkillInfoVec[nSelect];
                            Coroutine _ie = StartCoroutine(UseSkill__Base_IE(node, nUnit, targetPosition, 0 * _intervalTime + _takeHand, nSelect, true));
                            m_skillHiteList.Add(_ie);
                        }
                    }
                    else
                    {
                        // Raises _skillTime to at least count times interval: four infos at 0.25 s
                        // give 1.0, so 0.3 remaining becomes 1.0 while 1.5 remaining stays 1.5.
                        float _value = _battleSkillInfoVec.Count * _intervalTime;
                        _skillTime = (_skillTime <= _value) ? _value : _skillTime;


                        int max = _battleSkillInfoVec.Count;
                        for (int i = 0; i < max; i++)
                        {
                            BattleSkillInfo node = _battleSkillInfoVec[i];
                            if (intervalTimeList != null && intervalTimeList.Count > 0 && _battleSkillInfoVec.Count <= intervalTimeList.Count)
                            {
                                Coroutine _ie = StartCoroutine(UseSkill__Base_IE(node, nUnit, targetPosition, intervalTimeList[i] + _takeHand, i, (i <= _sEffectTime)));
                                m_skillHiteList.Add(_ie);
                            }
                            else
                            {
                                Coroutine _ie = StartCoroutine(UseSkill__Base_IE(node, nUnit, targetPosition, i * _intervalTime + _takeHand, i, (i <= _sEffectTime)));
                                m_skillHiteList.Add(_ie);
                            }
                        }
                    }

                    // After scheduling, the skill logic runs its condition and strengthening steps
                    // for this skill; the common-attack flag and counter go by ref, so that logic
                    // may change this unit's attack state. The skill's cooldown time is updated
                    // last.
                    Dictionary<int, BattleSequenceSkillInfo> _skillsMapNomal = GetInitiativenessManager().GetSkillsMap();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(isNomal, ref _skillsMapNomal, _sid, ref m_iAttack, ref m_countDowm_Atk, this);
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(isNomal, ref _skillsMapNomal, _sid, this);
                    GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0, 0);
                }
            }
            return true;
        }

        /// <summary>
        /// Has no effect here and always reports success.
        /// </summary>
        public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos)
        {
            return true;
        }

        /// <summary>
        /// Ignores the skill ID and target; returns a living unit to fight idle while the fight is
        /// not over, passing the skip setting.
        /// </summary>
        public override bool Common_Atk_Callback(int id, GameObject target)
        {
            if (!UnitIsDead() && 
                !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(GetAttributeManager().GetSkip());
            }
            return true;
        }

        /// <summary>
        /// 更新被动技能状态
        /// </summary>
        /// <param name="results"></param>
        /// <returns></returns>
        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
        {
            // After the base update the status is set to enabled, so every passive result passed
            // through here reports _enable as true and the method returns true.
            base.Update_Unit_Skill_Passiveness_Status(ref results);
            bool _iCase = false;

            _iCase = true;

            results._enable = _iCase;

            return _iCase;
        }

        /// <summary>
        /// 标记被动技能的flag
        /// </summary>
        /// <param name="psid">被动技能ID</param>
        /// <param name="key">被动技能唯一键值</param>
        /// <param name="result">被动技能结构体</param>
        /// <param name="operation">被动技能操作类型</param>
        /// <param name="isShowEffect">是否显示被动效果</param>
        /// <returns></returns>
        public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, ulong key, PassiveResults result, bool operation, bool isShowEffect)
        {
            // Returns false when no passive flag data exists. With operation true, a key not yet
            // stored and an enabled result, the result ID is stored under the key before the
            // manager updates the skill, sets the passive and marks the flag. With operation false
            // and the key stored, the same steps run in reverse. An add of a stored key or a
            // removal of a missing key returns false and changes nothing.
            if (!GetPassivenessManager().IsPassivenessFlagExist())
            {
                return false;
            }

            Update_Unit_Skill_Passiveness_Status(ref result);

            if (operation &&
                !GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key) &&
                result._enable)
            {
                GetPassivenessManager().GetpassivenessFlagDic().Add(key, result._rid);

                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, true);
                GetPassivenessManager().SetPassiveness(key, result, true);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, true, isShowEffect);
                return true;
            }
            else if (!operation && 
                GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key))
            {
                bool _iCase = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);

                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, false);
                GetPassivenessManager().SetPassiveness(key, result, false);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false, isShowEffect);
                return _iCase;
            }
            return false;
        }

        /// <summary>
        ///  暴走技能库使用
        /// </summary>
        /// <param name="battleSkillInfo"></param>
        /// <param name="m_target"></param>
        /// <param name="m_targetPos"></param>
        /// <param name="nIndex"></param>
        /// <returns></returns>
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

        public override void UpdateFightInfo()
        {
        }

        /// <summary>
        /// 更新被动
        /// </summary>
        /// <returns></returns>
        public override bool Update_Unit_Skill_Passiveness()
        {
            // Returns false when there is no countdown data; otherwise visits every result in
            // every inner dictionary and returns true. The detail step only returns true, so the
            // visit has no side effect here.
            if (!GetPassivenessManager().IsPassivitySkillCountDownExist())
            {
                return false;
            }

            var it = GetPassivenessManager().GetPassivitySkillCountDownDic().GetEnumerator();
            while (it.MoveNext())
            {
                Dictionary<ulong, PassiveResults> dic = it.Current.Value;
                var _detail = dic.GetEnumerator();
                while (_detail.MoveNext())
                {
                    Update_Unit_Skill_PassivenessDetail(_detail.Current.Value);
                }
            }
            return true;
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool Update_Unit_Skill_PassivenessDetail(PassiveResults info)
        {
            return true;
        }

        /// <summary>
        /// Same result as CUnit's check.
        /// </summary>
        public override bool UnitIsDead()
        {
            bool _iCase = false;
            _iCase = base.UnitIsDead();
            return _iCase;
        }

        /// <summary>
        /// Fills the given dictionary with what the battle grid finds within radius of this unit's
        /// x and z; the height is not used.
        /// </summary>
        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(transform.position.x,
                                                        transform.position.z, radius, ref _dictObj, 0);
        }

        /// <summary>
        /// Waits the number of fixed steps Yielders computes for delay, then idles a unit that is
        /// alive, still skilling and in an unfinished fight. The flag is cleared in every case, so
        /// a unit that died or whose fight ended is not left skilling.
        /// </summary>
        IEnumerator UseSkill_Unit_Callback_Action(string actionName,float delay, int sid)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            if (!UnitIsDead() && 
                iActionSkilling &&
                !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }
            iActionSkilling = false;
        }

        /// <summary>
        /// Waits the delay, then cancels the hit when a single-target scope has no target or the
        /// caster is dead. Bullet, Link and Disperse trajectories do nothing here; Common and every
        /// other trajectory start the logic coroutine and, when an effect is wanted and skipping is
        /// off, the effect coroutine.
        /// </summary>
        IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon,
            float delay, int nIndex, bool iPlayEffect)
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
            if (_scope == ScopeType.Single ||
                _scope == ScopeType.MultipleSingle)
            {
                if (unit == null)
                {
                    iContinue = false;
                }
            }

            // A dead caster also clears the skill flag and timer so the unit is not left marked as
            // skilling.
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
                    case Trajectory.Bullet:
                    case Trajectory.Link:
                    case Trajectory.Disperse:
                        break;
                    case Trajectory.Common:
                    default:
                        {
                            // Damage waits both the take-hand and hit-hand delays while the effect
                            // waits only the take-hand delay; with 0.3 and 0.2 the effect shows at
                            // 0.3 s and the damage lands at 0.5 s.
                            StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo,
                            _takeHandTime + _hithandTime, nIndex));
                            bool iSkip = GetAttributeManager().GetSkip();
                            if (nameStr != null && !nameStr.Equals("null") && iPlayEffect &&
                                !iSkip)
                            {
                                StartCoroutine(PlaySkill_TakeHand_Course_IE(unit, targetPositon, _target, nameStr, battleSkillInfo, _takeHandTime));
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Waits the delay, then runs the skill logic for this info and index against the target,
        /// sharing the unit's scratch dictionaries; nothing happens when the target is gone or the
        /// battlefield has no skill logic.
        /// </summary>
        IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon, bool iCommon, 
            BattleSkillInfo battleSkillInfo, float delay, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            if (unit != null &&
                m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon,
                    iCommon, battleSkillInfo, this,
               ref _dictObj, ref _dictTroop, nIndex);
            }
        }

        /// <summary>
        /// Places a pooled effect by target kind. Other: under this unit's parent at the target's x
        /// and z, keeping the effect's own height, since the target's y is multiplied by
        /// Vector3.zero. Target with a unit: under the target's parent, with the target's world
        /// position used as local position. Anything else: at the origin of this unit's child named
        /// Bip, which this path requires. The effect returns to the pool after its sustain time.
        /// </summary>
        void PlaySkill_TakeHand_Course(CUnit unit, Vector3 targetPositon, STarget _target, 
            string nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            GameObject instance = BattlePrefabManager.Instance.GetBattlePoolObject(nameStr);
            if (instance != null)
            {
                if (_target == STarget.Other)
                {
                    instance.transform.parent = transform.parent;
                    Vector3 ve3_Height = instance.transform.position.y * Vector3.up;
                    Vector3 ve3 = (targetPositon.x) * Vector3.right +
                    (targetPositon.y) * Vector3.zero + (targetPositon.z) * Vector3.forward;
                    instance.transform.position = (ve3 + ve3_Height);
                }
                else if (_target == STarget.Target && unit != null)
                {
                    Vector3 targetPosition = unit.transform.position;
                    instance.transform.parent = unit.gameObject.transform.parent;
                    instance.transform.localPosition = targetPosition;
                }
                else
                {
                    instance.transform.parent = transform.Find("Bip").transform;
                    instance.transform.localPosition = Vector3.zero;
                }
                //定时销毁
                float _sustainTime = battleSkillInfo._sustainTime;
                StartCoroutine(ReturnSkill_IE(instance, nameStr, _sustainTime));
            }
        }

        /// <summary>
        /// Waits the take-hand delay in fixed steps, then places the effect.
        /// </summary>
        IEnumerator PlaySkill_TakeHand_Course_IE(CUnit unit, Vector3 targetPositon, STarget _target, 
            string nameStr, BattleSkillInfo battleSkillInfo, float delay)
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
        /// Returns the object under the same name it was taken with, so the pool keeps it with its
        /// own kind.
        /// </summary>
        IEnumerator ReturnSkill_IE(GameObject obj, string nameStr, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            BattlePrefabManager.Instance.ReturnBattleObjectToPool(nameStr, obj);
        }

        /// <summary>
        /// After the base update, looks up the cached attack-speed passive and applies the first of
        /// its results whose ID matches the cached result ID, with this unit as sender. The local
        /// copy exists because this cannot be passed by ref inside a class.
        /// </summary>
        public override void UpdateSenderStatus(CUnit victim)
        {
            CUnit sender = this;
            base.UpdateSenderStatus(victim);

            BattleSequenceSkillInfo_Pas atkSpeedFunction = GetPassivenessManager()
                    .PassivityContainsKey(m_AtkSpeedFunction);
            BattleSequenceSkillInfo_Pas recoverHPSelfFunction = GetPassivenessManager()
                    .PassivityContainsKey(m_RecoverHPSelfFunction);
            if (atkSpeedFunction != null)
            {
                int maxP = atkSpeedFunction._passiveResultsList.Count;
                for (int j = 0; j < maxP; j++)
                {
                    PassiveResults pPt = atkSpeedFunction._passiveResultsList[j];
                    if (pPt._rid == m_AtkSpeedFunction_rid)
                    {
                        m_battleManager.GetBattlefieldLodgic().m_skillLogic.AssistFuntion(victim, ref sender, pPt._uidExtData, transform.position);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 发送使用关键ID
        /// </summary>
        /// <param name="victim"></param>
        public override void UpdateSenderSenderUseUid(CUnit victim)
        {
            CUnit sender = this;
            // Runs the base UseUid update, then applies the self-heal passive.
            base.UpdateSenderSenderUseUid(victim);

            // Finds the cached self-heal passive and applies only the first result whose ID
            // matches the cached result ID, with this unit as sender at its own position.
            BattleSequenceSkillInfo_Pas recoverHPSelfFunction = GetPassivenessManager()
                    .PassivityContainsKey(m_RecoverHPSelfFunction);
            if (recoverHPSelfFunction != null)
            {
                int maxP = recoverHPSelfFunction._passiveResultsList.Count;
                for (int j = 0; j < maxP; j++)
                {
                    PassiveResults pPt = recoverHPSelfFunction._passiveResultsList[j];
                    if (pPt._rid == m_RecoverHPSelfFunction_rid)
                    {
                        m_battleManager.GetBattlefieldLodgic().m_skillLogic.AssistFuntion(victim, ref sender, pPt._uidExtData, transform.position);
                        break;
                    }
                }

            }
        }

        /// <summary>
        /// Returns 0 without touching the ref value when there is no passive data. Each passive
        /// tree is scanned for its first result of the requested type, and a match writes both the
        /// passive ID and the result ID. The outer loop does not stop, so the last matching tree in
        /// dictionary order wins; with no match the result is 0 and the ref value keeps what the
        /// caller passed.
        /// </summary>
        public int JudgeStructDownFunction(ref int atkSpeedFunction_rid, PassiveResultsType nPassiveResultsType)
        {
            int atkSpeedFunction = 0;
            if (!GetPassivenessManager().IsPassivityExist())
            {
                return 0;
            }
            foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> _skillTree in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas info = _skillTree.Value;
                if (info._passiveResultsList != null && info._passiveResultsList.Count > 0)
                {
                    int max = info._passiveResultsList.Count;
                    for (int i = 0; i < max; i++)
                    {
                        PassiveResults skillPt = info._passiveResultsList[i];
                        if (skillPt._prType == (int)nPassiveResultsType)
                        {
                            atkSpeedFunction = info._psid;
                            atkSpeedFunction_rid = skillPt._rid;
                            break;
                        }
                    }
                }
            }
            return atkSpeedFunction;
        }
    }
}
