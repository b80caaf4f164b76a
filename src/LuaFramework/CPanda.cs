/*
 * Runs one battle unit through a fight: a queue of delayed common-attack hits, cooldown-gated
 * skills whose hits run as fixed-update coroutines, a self-sacrificing leap to the troop center
 * that brings dormant summoned units into play, and tipsy layers that shift attack, critical or
 * dodge stats. init loads skill trees and effect pools. Each unpaused FixedUpdate of a running
 * fight advances skill time, the hit queue, the common-attack cooldown, skill cooldowns, tipsy
 * bonuses and the leap. PlayAttack fills m_hiterList, which Attack_IE_Update drains from its head,
 * while UseSkill_Unit records its coroutines in m_skillHiteList so the break methods can stop
 * them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Pathfinding;
namespace LuaFramework
{
    public partial class CPanda : CUnit
    {
        public CPanda(uint id) : base(id)
        {
        }

        /// <summary>
        /// Allocates every collection and sets the defaults. ReSetData repeats the same defaults
        /// but clears the collections in place instead of reallocating, so a field added here
        /// usually needs the same line there, and ReSetData only works once Awake has run.
        /// </summary>
        public override void Awake()
        {
            base.Awake();
            _dictObj = new Dictionary<uint, CUnit>();
            _dictTroop = new Dictionary<uint, CTroop>();
            m_hiterList = new List<Hiter>();
            m_skillHiteList = new List<Coroutine>();
            m_CooperateDic = new Dictionary<uint, CUnit>();
            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0;
            m_iAttack = false;
            m_multipleTargetDic = new Dictionary<uint, CUnit>();

            m_assaultHitDic = new Dictionary<uint, CUnit>();

            //酒逐瘾技
            m_Weapon_Mastery = 0;
            m_Weapon_Mastery_rid = 0;
            m_CurTipsyLayer = 0;
            m_TipsyLayer_Pre = 0;

            // m_zoarium turns on the leap movement in UpdateZoarium once InitZoarium has run.
            // m_summonAction is the delay in seconds that SummonCallback waits before writing a
            // summon's behaviour-tree flag, and m_summonActionUidExt is the key it looks up in
            // BattleSkillInfoDic for the entrance hit.
            m_zoarium = false;
            m_summonAction = 0.9f;
            m_summonActionUidExt = 3520;
            // Both positions are indexes into a warrior's _skillList in UpdateSkill_Winebibber:
            // index 3 picks each partner's skill whose hits are copied, and index 1 picks the
            // summon's own combined skill. UpdateSkill_Winebibber compares partners' mode ids with
            // the stick mode id set below, and copied hits' _uid with the stick battle id.
            m_inheritsPosition = 3;
            m_inheritsPosition_Winebibber = 1;

            //继承士兵的Moid
            m_Panda_Stick_Moid = 20033;
            m_Panda_Nunchucks_Moid = 20034;
            m_Panda_Gloves_Moid = 20012;
            //继承士兵的战法ID
            m_Panda_Stick_Battle = 3310;

            //醉拳
            m_Drunk_Fist_Name_Winebibber = "FX_20035_Skill_2_Buff";
            // The buff effect is given to the first copied hit of the combined skill, and the hit
            // effect to copied hits whose _uid is the stick battle id. init preloads both into the
            // pool when the leader level is at least 2.
            m_Drunk_Fist_Path_Winebibber = "Animation/effect/battle/FX_20035_Skill/FX_20035_Skill_2_Buff";
            //醉打绵拳打中敌人
            m_Hit_Name_Winebibber = "FX_20035_Skill_Hit_02";
            // The 6-unit radius below is used twice: init passes it to CalculateNum to decide how
            // many hit effects to preload, and UpdateSkill_Winebibber sets it as the radius of
            // copied stick hits. Once m_UpdateTipsy_Winebibber is true, a summoned unit's
            // UpdateTipsy stops reapplying its passives.
            m_Hit_Path_Winebibber = "Animation/effect/battle/FX_20035_Hit/FX_20035_Skill_Hit_02";
            //醉棒 拳击范围
            m_Panda_Stick_Skill_Radius = 6f;
            //是否玩家，解决多次计算属性
            m_UpdateTipsy_Winebibber = false;
        }

        /// <summary>
        /// Called from init right after base.init, so each battle starts from the Awake defaults.
        /// It clears rather than reallocates, so Awake must have created the collections first.
        /// </summary>
        private void ReSetData()
        {
            _dictObj.Clear();
            _dictTroop.Clear();
            m_hiterList.Clear();
            m_skillHiteList.Clear();
            m_CooperateDic.Clear();
            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0;
            m_iAttack = false;
            m_assaultHitDic.Clear();

            //酒逐瘾技
            m_Weapon_Mastery = 0;
            m_Weapon_Mastery_rid = 0;
            m_CurTipsyLayer = 0;
            m_TipsyLayer_Pre = 0;

            m_multipleTargetDic.Clear();
            m_zoarium = false;
            m_summonAction = 0.9f;
            m_summonActionUidExt = 3520;
            m_inheritsPosition = 3;
            m_inheritsPosition_Winebibber = 1;

            //继承士兵的Moid
            m_Panda_Stick_Moid = 20033;
            m_Panda_Nunchucks_Moid = 20034;
            m_Panda_Gloves_Moid = 20012;
            //继承士兵的战法ID
            m_Panda_Stick_Battle = 3310;

            //醉拳
            m_Drunk_Fist_Name_Winebibber = "FX_20035_Skill_2_Buff";
            m_Drunk_Fist_Path_Winebibber = "Animation/effect/battle/FX_20035_Skill/FX_20035_Skill_2_Buff";
            //醉打绵拳打中敌人
            m_Hit_Name_Winebibber = "FX_20035_Skill_Hit_02";
            m_Hit_Path_Winebibber = "Animation/effect/battle/FX_20035_Hit/FX_20035_Skill_Hit_02";
            //醉棒 拳击范围
            m_Panda_Stick_Skill_Radius = 6f;
            //是否玩家，解决多次计算属性
            m_UpdateTipsy_Winebibber = false;

        }

        public override void OnDestroy()
        {
        }

        /// <summary>
        /// Clears only the per-attack queues and timers. Tipsy layers, weapon mastery and leap
        /// state are left to ReSetData.
        /// </summary>
        public override void Start()
        {
            base.Start();
            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0f;
            m_iAttack = false;
            m_hiterList.Clear();
            m_skillHiteList.Clear();
            m_assaultHitDic.Clear();
            m_multipleTargetDic.Clear();
            m_CooperateDic.Clear();
        }

        /// <summary>
        /// Fight info only advances while unpaused, after the fight is ready and started, and
        /// before it is over. base.UpdateFightInfo is named explicitly because this class overrides
        /// UpdateFightInfo with an empty body.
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
            base.UpdateFightInfoExt();
            base.UpdateFightInfo();
            base.UpdateExt();
        }

        public override void TakeBackHand()
        {

        }
        /// <summary>
        /// Every queued hit's delay counts down each tick and is clamped at 0, but only the head
        /// entry is acted on. The head takes two ticks. On the first tick it is seen with iAction
        /// false, it is marked active and, if it is a plain unbroken common attack, plays an attack
        /// animation. On a later tick, once its delay is 0, it lands. Example: a hit with delay 0
        /// is marked on one tick and lands on the next, and the entry behind it then needs two more
        /// ticks.
        /// </summary>
        private void Attack_IE_Update()
        {
            if (m_hiterList == null || m_hiterList.Count <= 0 || UnitIsDead())
            {
                return;
            }
            for (int i = 0; i < m_hiterList.Count; i++)
            {
                Hiter hiterInfo = m_hiterList[i];
                hiterInfo._delayTime = hiterInfo._delayTime - Time.deltaTime;
                hiterInfo._delayTime = hiterInfo._delayTime > 0 ? hiterInfo._delayTime : 0;
            }
            Hiter hiter = m_hiterList[0];
            if (hiter._delayTime <= 0)
            {
                if (hiter.iAction)
                {
                    if (!hiter._iBreakin)
                    {
                        // A negative _additionID marks a plain common attack, which applies only
                        // this entry's BattleSkillInfo through m_curHitSkillInfo. Otherwise the id
                        // is the index passed as nSelect into the common addition skill.
                        if (hiter._additionID < 0)
                        {
                            m_curHitSkillInfo = hiter._battleSkillInfo;
                            AttackCallBack_IE(ref hiter._hiter, hiter._hiter.gameObject.transform.position);
                        }
                        else
                        {
                            // The addition skill id is read fresh on each landing, so the hit
                            // follows whatever common addition skill the manager holds at that
                            // moment.
                            int nCommonSkillId_Addition = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                            UseSkill_Unit(nCommonSkillId_Addition, hiter._hiter, hiter._additionID, true);
                        }
                    }
                    else
                    {
                        // A broken hit deals nothing and also stops the common-attack timer, so
                        // Common_Attack_Callback will not fire for it.
                        m_iAttack = false;
                        m_countDowm_Atk = 0f;
                    }

                    // The entry goes back to the skill logic's pool and leaves the queue, so the
                    // next entry becomes the head on the following tick.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref hiter);
                    m_hiterList.Remove(hiter);
                }
                else
                {
                    hiter.iAction = true;
                    if (hiter._additionID < 0 && !hiter._iBreakin)
                    {
                        PlayAttackRandom(hiter._hiter, true, hiter._additionID, "Attack", "Attack_1");
                    }
                }
            }
            else
            {
                if (!hiter.iAction)
                {
                    hiter.iAction = true;
                    if (hiter._additionID < 0 && !hiter._iBreakin)
                    {
                        PlayAttackRandom(hiter._hiter, true, hiter._additionID, "Attack", "Attack_1");
                    }
                }
            }
        }

        /// <summary>
        /// m_countDowm_Atk sums seconds while the cooldown is read in milliseconds, hence the
        /// factor 1000. Example: a cooldown of 1200 with 0.02-second ticks fires after 60 ticks.
        /// Firing also clears iActionSkilling, which is one place that ends a common addition cast,
        /// since UseSkill_Unit starts no end callback for that type.
        /// </summary>
        public void Common_Attack_Callback()
        {
            if (m_iAttack)
            {
                m_countDowm_Atk += Time.deltaTime;
                int commonAtkCD = GetInitiativenessManager().GetCommonAtkCD();
                if (m_countDowm_Atk * 1000 >= commonAtkCD)
                {
                    //attack
                    m_iAttack = false;
                    m_countDowm_Atk = 0f;
                    iActionSkilling = false;
                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, this.gameObject);
                }
            }
        }

        /// <summary>
        /// Only compelled breaks act. The unit returns to fight idle even when nothing is queued.
        /// Then only the first queued entry whose _hiterID equals the manager's current hiter id is
        /// marked broken, and Attack_IE_Update discards it when it reaches the head.
        /// </summary>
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

            if (m_hiterList == null || m_hiterList.Count <= 0)
            {
                return;
            }
            int nHiterId = GetInitiativenessManager().GetHiterID();
            for (int i = 0; i < m_hiterList.Count; i++)
            {
                if (nHiterId == m_hiterList[i]._hiterID)
                {
                    m_hiterList[i]._iBreakin = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Stops every coroutine recorded in m_skillHiteList, including the cast's end callback, so
        /// the skilling flag, skill time and current skill id are reset here directly. The
        /// common-attack queue is left alone, and hits that UseSkill__Base_IE has already passed to
        /// Logic_IE run in coroutines that are not recorded in the list.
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
                    Coroutine cursK = m_skillHiteList[i];
                    StopCoroutine(cursK);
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

        /// <summary>
        /// Combines both breaks: it resets the common-attack timer, stops the recorded skill
        /// coroutines and marks the current queued hit as broken. Unlike BreakInCommonAttack, it
        /// carries on when the queue is empty.
        /// </summary>
        public override void UseCooperateSkill(string message, bool isCompel)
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
            m_iAttack = false;
            m_countDowm_Atk = 0f;

            if (m_skillHiteList != null && m_skillHiteList.Count > 0)
            {
                for (int i = 0; i < m_skillHiteList.Count; i++)
                {
                    Coroutine cursK = m_skillHiteList[i];
                    StopCoroutine(cursK);
                }
                m_skillHiteList.Clear();
            }
            //重置普攻为可以打断
            if (m_hiterList != null && m_hiterList.Count > 0)
            {
                int nHiterId = GetInitiativenessManager().GetHiterID();
                for (int i = 0; i < m_hiterList.Count; i++)
                {
                    if (nHiterId == m_hiterList[i]._hiterID)
                    {
                        m_hiterList[i]._iBreakin = true;
                        Debug.Log("-UseCooperateSkill:" + m_hiterList[i]._hiterID);
                        break;
                    }
                }
            }
            iActionSkilling = false;
            _skillTime = 0;
            GetInitiativenessManager().SetSkillIDCur(0);
        }

        //宠物发起的技能打断
        public bool BreakInCooperateSkill(int nSkillID)
        {
            // Returns true for any skill of the zoarium type, whether or not partners were found.
            // Only when at least two fetter partners are found does it break each one's skill and
            // stop their body and action-event effects. The sound stop runs on this unit once per
            // partner, with the same skill id each time.
            if (GetAttributeManager().GetPause())
            {
                return false;
            }
            if (nSkillID <= 0)
            {
                return false;
            }
            bool iType = GetInitiativenessManager().iZoariumType(nSkillID);
            if (!iType)
            {
                return false;
            }
            m_CooperateDic.Clear();
            bool iCooperateSkill = BattleToolkits.FindUnit_With_Fetter(ref m_CooperateDic, GetAttributeManager().GetTroop().UnitsMap, GetAttributeManager().GetFetter(), false);
            int iCooperateNum = 2;
            if (m_CooperateDic != null && m_CooperateDic.Count >= iCooperateNum)
            {
                foreach (KeyValuePair<uint, CUnit> item in m_CooperateDic)
                {
                    item.Value.BreakInSkill("BreakInCooperateSkill-2", true);
                    item.Value.GetEffectManager().StopAllEffectByType(EffectType.EBodyEffect);
                    item.Value.GetEffectManager().StopAllActionEventEffect();
                    GetUnitSoundManager().OnAnimatorSoundStop3D(nSkillID);
                }
            }
            return true;
        }

        private void UpdateSkillCD()
        {
            GetInitiativenessManager().UpdateSkillCD();
        }

        /// <summary>
        /// Order per tick: _skillTime counts down, the attack-time counter advances, the hit queue
        /// runs, then come the cooldown check, skill cooldowns, tipsy and the leap. A _skillTime
        /// above 0.000001 loses one tick and may dip below zero, then snaps to 0 on the next tick.
        /// Example: 0.01 with a 0.02 tick gives -0.01, then 0.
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
            _skillTime = _skillTime > 0.000001f ? _skillTime - Time.deltaTime : 0f;
            GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);
            Attack_IE_Update();
            Common_Attack_Callback();
            UpdateSkillCD();
            UpdateTipsy();
            UpdateZoarium();
        }

        /// <summary>
        /// base.init comes first, so ReSetData and the skill trees see the loaded attributes. The
        /// 40 battle skills registered below cover ids 50020000 to 50020039, counting up from the
        /// same base that UseSkill_Unit_Morale adds its offsets to. uninit unregisters the same
        /// range.
        /// </summary>
        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
        {
            base.init(tid, id, name, mid, script, gameMgr, info);
            ReSetData();
            m_battleManager = gameMgr;
            // Effect pools are preloaded only for leader level 2 or more: one buff effect, and as
            // many hit effects as CalculateNum derives from the stick radius.
            if (GetAttributeManager().GetLeader() >= 2)
            {
                //初始化动画事件需要的特效资源
                //醉拳
                BattleSkillsManager.Instance.initAnimationEventsEffect(m_Drunk_Fist_Name_Winebibber, m_Drunk_Fist_Path_Winebibber, 1, GetAttributeManager().GetCamp());
                //醉拳打到敌人
                int nMaxNumPre = 0;
                BattleSkillsManager.Instance.CalculateNum(ref nMaxNumPre, m_Panda_Stick_Skill_Radius, 0, 0);
                BattleSkillsManager.Instance.initAnimationEventsEffect(m_Hit_Name_Winebibber, m_Hit_Path_Winebibber, nMaxNumPre, GetAttributeManager().GetCamp());
            }

            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());
            //人物战法,怪物战法以及其他功能
            for (int i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }

            AI = HeroAIFactory.Inst.CreateAI(this, script);

            //酒逐瘾技
            if (m_Weapon_Mastery <= 0)
            {
                // Weapon mastery is looked up stick first, then nunchucks, then gloves. The first
                // type that any passive carries wins, and the later lookups are skipped. The psid
                // lands in m_Weapon_Mastery and the result id in m_Weapon_Mastery_rid, and
                // UpdateTipsy uses both.
                m_Weapon_Mastery = JudgeStructDownFunction(ref m_Weapon_Mastery_rid, PassiveResultsType.Result_Weapon_Mastery_Stick);
            }
            if (m_Weapon_Mastery <= 0)
            {
                m_Weapon_Mastery = JudgeStructDownFunction(ref m_Weapon_Mastery_rid, PassiveResultsType.Result_Weapon_Mastery_Nunchucks);
            }
            if (m_Weapon_Mastery <= 0)
            {
                m_Weapon_Mastery = JudgeStructDownFunction(ref m_Weapon_Mastery_rid, PassiveResultsType.Result_Weapon_Mastery_Gloves);
            }
        }

        /// <summary>
        /// Undoes init: attack time is reset, both initiative trees and the passive tree are
        /// released, and the same 40 battle-skill ids are unregistered with the flag false.
        /// </summary>
        public override void uninit()
        {
            GetInitiativenessManager().SetAtkCurTime(0);
            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());
            //人物战法,怪物战法以及其他功能
            for (int i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, false, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }
        }

        public override void SetPause(bool iPause)
        {
            base.SetPause(iPause);
        }

        /// <summary>
        /// Always reports true, whatever base.ShowVictory returns.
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
        /// The shake uses the unit's own skill when either the int or the parsed string parameter
        /// is a known skill. Otherwise it uses the common addition skill. A string parameter that
        /// is not an int is ignored. Shaking needs a strength of at least 1 and leader level 1 or above.
        /// </summary>
        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            // Events without a positive skill id are ignored. Example of the fallback:
            // intParameter 9999 is not in the map but stringParameter "1201" is, so the shake is
            // read from 1201, yet OnShakeNow still receives 9999.
            int nSkillID = nAnimationEvent.intParameter;
            if (nSkillID <= 0)
            {
                return;
            }
            string nAnimationEventStr = nAnimationEvent.stringParameter;
            bool iUnit_id = false;
            int nLookupID = nSkillID;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(nSkillID))
            {
                iUnit_id = true;
            }
            if (!iUnit_id)
            {
                int nStrID;
                if (int.TryParse(nAnimationEventStr, out nStrID) && GetInitiativenessManager().GetSkillsMap().ContainsKey(nStrID))
                {
                    iUnit_id = true;
                    nLookupID = nStrID;
                }
            }
            float nShake = !iUnit_id ? GetInitiativenessManager().GetCommonSkill_Addition()._shake : GetInitiativenessManager().GetSkillsMapContainsKey(nLookupID)._shake;
            float nShakeTime = !iUnit_id ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : GetInitiativenessManager().GetSkillsMapContainsKey(nLookupID)._delay_shakeTime;
            if (nShake >= 1 && GetAttributeManager().GetLeader() >= 1)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(nShake, this, nSkillID);
            }
        }

        /// <summary>
        /// An id missing from the unit's own skill map falls back to the common addition skill.
        /// floatParameter is how long the name is shown.
        /// </summary>
        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            int nSkillID = nAnimationEvent.intParameter;
            if (nSkillID <= 0)
            {
                return;
            }
            bool iUnit_id = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(nSkillID))
            {
                iUnit_id = true;
            }
            string nAnimationEventStr = nAnimationEvent.stringParameter;
            float nShowTime = nAnimationEvent.floatParameter;
            SetSkillName(!iUnit_id ? GetInitiativenessManager().GetCommonSkill_Addition() : GetInitiativenessManager().GetSkillsMap()[nSkillID], nShowTime);
        }

        // The landing hit's entry of the common skill; each queued hit applies only its own entry.
        private BattleSkillInfo m_curHitSkillInfo;

        /// <summary>
        /// Walks the common skill's entries and applies only the one held in m_curHitSkillInfo, or
        /// all of them when it is null. Single and enemy-single scopes hit the given unit through
        /// HarmFunction. Any other scope runs area logic, clearing the shared scratch dictionaries
        /// _dictObj and _dictTroop first. Returns at once when the unit has no initiative data.
        /// </summary>
        private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
        {
            if (!GetInitiativenessManager().IsInitiativenessExist())
            {
                return;
            }
            List<BattleSkillInfo> BattleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for (int i = 0; i < BattleSkillInfoVec.Count; i++)
            {
                if (m_curHitSkillInfo != null && BattleSkillInfoVec[i] != m_curHitSkillInfo)
                {
                    continue;
                }
                if (BattleSkillInfoVec[i]._scope == (int)ScopeType.Single || BattleSkillInfoVec[i]._scope == (int)ScopeType.EnemySingle)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, BattleSkillInfoVec[i], true, targetPosition, 0);
                }
                else
                {
                    _dictObj.Clear();
                    _dictTroop.Clear();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, BattleSkillInfoVec[i], this, ref _dictObj, ref _dictTroop, 0);
                }
            }
        }

        //主动攻击发起
        public override bool PlayAttack(CUnit unit, bool iCase, int nSelect)
        {
            // Fails when paused, dead, unmovable, mid-skill or when iCase is false. A null unit
            // still resets attack time and skill id and returns true, but queues nothing and
            // leaves the common-attack timer off.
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

            //为了实现援护发起普攻，添加判断
            GetInitiativenessManager().SetAtkCurTime(0);
            GetInitiativenessManager().SetSkillIDCur(0);
            if (unit != null)
            {
                m_countDowm_Atk = 0f;
                m_iAttack = true;

                float fActionSpeed = GetAttributeManager().GetActionSpeed();
                float fDelay_logic = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                fDelay_logic = fDelay_logic / fActionSpeed;

                List<BattleSkillInfo> battleSkillInfo = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                // One Hiter is queued per entry of the common skill, each with its own id from the
                // manager. A plain attack (nSelect below 0) waits the skill's logic delay divided
                // by action speed, e.g. 0.6 at speed 1.5 gives 0.4 seconds, while an addition hit
                // waits 0. All entries share that delay, so each later entry lands two ticks after
                // the one before it.
                for (int i = 0; i < battleSkillInfo.Count; i++)
                {
                    BattleSkillInfo skillInfo = battleSkillInfo[i];
                    Hiter hiterInfo = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();

                    hiterInfo._hiter = unit;
                    hiterInfo._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                    hiterInfo._additionID = nSelect;
                    //唯一ID,防止被打断后开新的普攻
                    GetInitiativenessManager().UpdateHiterID(1);
                    hiterInfo._hiterID = GetInitiativenessManager().GetHiterID();
                    hiterInfo._iBreakin = false;
                    hiterInfo.iAction = false;

                    hiterInfo._delayTime = nSelect < 0 ? fDelay_logic : 0;
                    hiterInfo._battleSkillInfo = skillInfo;

                    //添加到池中
                    m_hiterList.Add(hiterInfo);
                }

            }
            return true;
        }

        /// <summary>
        /// When Util.Random returns 0, or the leader level is 0, action_1 plays. Any other value
        /// plays action_2.
        /// </summary>
        public void PlayAttackRandom(CUnit unit, bool iCase, int nSelect, string action_1, string action_2)
        {
            int iRandom = Util.Random(0, 2);
            if (iRandom == 0 || GetAttributeManager().GetLeader() == 0)
            {
                base.PlayAttack(unit, iCase, nSelect, action_1);
            }
            else
            {
                base.PlayAttack(unit, iCase, nSelect, action_2);
            }
        }

        /// <summary>
        /// Makes the same choice without the leader check, casting the common addition skill with
        /// nSelect as the hit index.
        /// </summary>
        public void UseSkill_UnitRandom(CUnit unit, bool iCase, int nSelect, string action_1, string action_2)
        {
            int iRandom = Util.Random(0, 2);
            int nCommonSkillId_Addition = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
            if (iRandom == 0)
            {
                UseSkill_Unit(nCommonSkillId_Addition, unit, nSelect, true, action_1);
            }
            else
            {
                UseSkill_Unit(nCommonSkillId_Addition, unit, nSelect, true, action_2);
            }
        }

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
        /// Builds a morale skill id from the base 50020000. Example: value 3 gives 50020003, value
        /// -2 with nCount 10 gives 50020012, and value 0 gives 50020000. The skill is always cast
        /// on this unit, and the result is always true.
        /// </summary>
        public override bool UseSkill_Unit_Morale(CUnit nUnit, int value, int nCount)
        {
            if (value > 0)
            {
                UseSkill_Unit_Morale(50020000 + value, this);
            }
            else if (value < 0)
            {
                //敌方
                UseSkill_Unit_Morale(50020000 + nCount + Math.Abs(value), this);
            }
            else
            {
                UseSkill_Unit_Morale(50020000, this);
            }

            return true;
        }

        /// <summary>
        /// Reads the skill from the global sequence dictionary. An unknown id returns false, and
        /// only Initiative types schedule hits; other types return true and do nothing. These
        /// coroutines are not recorded in m_skillHiteList, so BreakInSkill leaves them running.
        /// </summary>
        public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit)
        {
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
            {
                return false;
            }
            var skillType = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
            var cd = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            var cdtype = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
            var intervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
            var battleSkillInfo = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;

            var delay_logic = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            var nSEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
            var intervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;

            Vector3 targetPosition = nUnit.transform.position;

            if (skillType == SkillsType.Initiative)
            {
                for (int k = 0; k < battleSkillInfo.Count; k++)
                {
                    BattleSkillInfo info = battleSkillInfo[k];
                    // With a long enough interval list, each hit waits its listed time plus
                    // delay_logic; otherwise hits are spaced evenly. Example: interval 0.3 and
                    // delay 0.5 give hits at 0.5, 0.8 and 1.1 seconds. Effects play for indexes up
                    // to nSEffectTime.
                    if (intervalTimeList != null && intervalTimeList.Count > 0 && battleSkillInfo.Count <= intervalTimeList.Count)
                    {
                        StartCoroutine(UseSkill__Base_IE(info,
                        nUnit,
                        targetPosition,
                        intervalTimeList[k] + delay_logic, k, k <= nSEffectTime));
                    }
                    else
                    {
                        StartCoroutine(UseSkill__Base_IE(info,
                        nUnit,
                        targetPosition,
                        k * intervalTime + delay_logic, k, k <= nSEffectTime));
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Casts either a skill from the unit's own map or, for any other id, the common addition
        /// skill, and every value below is read from whichever one applies. It returns false for a
        /// disabled own skill, for death, or for being unmovable or mid-skill without ForceConjure.
        /// A skill still on cooldown returns true without casting.
        /// </summary>
        public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null)
        {
            if (GetAttributeManager().GetPause())
            {
                return false;
            }
            bool iUnit_id = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iUnit_id = true;
            }
            if (iUnit_id && !GetInitiativenessManager().GetSkillsMap()[_sid]._enable)
            {
                Debug.Log("Skill is Disenable<------------------------");
                return false;
            }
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
            var skillType = !iUnit_id ? (SkillsType)GetInitiativenessManager().GetCommonSkill_Addition()._utype : (SkillsType)GetInitiativenessManager().GetSkillsMap()[_sid]._utype;
            var cd = !iUnit_id ? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager().GetSkillsMap()[_sid]._cd;
            var cdtype = !iUnit_id ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
            // A cooldown type of 6 is replaced by the skill id, so the skill keys its own entry in
            // the cooldown map.
            cdtype = cdtype != 6 ? cdtype : _sid;
            var actionName = !iUnit_id ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;
            var intervalTime = !iUnit_id ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            var battleSkillInfo = !iUnit_id ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;

            var delay_logic = !iUnit_id ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
            var actionTime_1 = !iUnit_id ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
            var actionTime_2 = !iUnit_id ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
            var actionTime_3 = !iUnit_id ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
            var nSEffectTime = !iUnit_id ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;
            var immuneBufInfo = !iUnit_id ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            var immuneBufInfoAction = !iUnit_id ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;
            var intervalTimeList = !iUnit_id ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
            var nType = !iUnit_id ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;
            var nSustainTime = !iUnit_id ? GetInitiativenessManager().GetCommonSkill_Addition()._sustainTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
            var summonCount = !iUnit_id ? GetInitiativenessManager().GetCommonSkill_Addition()._summonCount : GetInitiativenessManager().GetSkillsMap()[_sid]._summonCount;
            var conditionType = !iUnit_id ? GetInitiativenessManager().GetCommonSkill_Addition()._conditionType : GetInitiativenessManager().GetSkillsMap()[_sid]._conditionType;

            // The cast goes ahead when the cooldown entry has run out (curTime at or below 0) or
            // the type is 0. A type that has no entry in the map and is not 0 is never cast.
            if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(cdtype) || cdtype == 0)
            {
                bool iContainsKey = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(cdtype);
                CDStruct info = null;
                if (iContainsKey)
                {
                    info = GetInitiativenessManager().GetSkillsCDMap()[cdtype];
                }
                //普攻特殊判断,发起时会加入技能列表如果为0次表示无事件版
                if ((info != null && info.curTime <= 0) || cdtype == 0)
                {
                    // A cast forced over a skill still playing stops that skill's coroutines
                    // first, so its end callback cannot clear iActionSkilling mid-cast. Otherwise
                    // clearing this list only drops the handles of a finished cast's coroutines.
                    if (iActionSkilling)
                    {
                        for (int c = 0; c < m_skillHiteList.Count; c++)
                        {
                            StopCoroutine(m_skillHiteList[c]);
                        }
                    }
                    m_skillHiteList.Clear();
                    //使用技能需要计算
                    //读的怪物表的时间，不受表现影响，战斗逻辑加速有影响
                    //这里的delay_logic表示第一个打击点的时间
                    if (skillType == SkillsType.Initiative_Addition)
                    {
                        // Only addition casts scale their table times by action speed: an
                        // actionTime_1 of 1.2 at speed 2 becomes 0.6. Other types keep their table
                        // times.
                        float fActionSpeed = GetAttributeManager().GetActionSpeed();
                        actionTime_1 = actionTime_1 / GetAttributeManager().GetActionSpeed();
                        actionTime_2 = actionTime_2 / GetAttributeManager().GetActionSpeed();
                        actionTime_3 = actionTime_3 / GetAttributeManager().GetActionSpeed();

                        delay_logic = delay_logic / GetAttributeManager().GetActionSpeed();
                        intervalTime = intervalTime / GetAttributeManager().GetActionSpeed();
                    }
                    //完美闪避
                    if (immuneBufInfo != null && !immuneBufInfo.Equals("null"))
                    {
                        // An immune buff given as the string "null" counts as none. With
                        // immuneBufInfoAction 1 or no wind-up, the buff starts at once for
                        // actionTime_2 + actionTime_3. Otherwise a coroutine starts it after
                        // actionTime_1, and that coroutine is recorded so a break cancels it.
                        Coroutine gzK = null;
                        if (immuneBufInfoAction == 1 || actionTime_1 <= 0)
                        {
                            SetImmuneBuf(immuneBufInfo, true, actionTime_2 + actionTime_3, _sid, 0);
                        }
                        else
                        {
                            //入口处
                            gzK = StartCoroutine(SetImmuneBuf(immuneBufInfo, true, actionTime_1, _sid, actionTime_2 + actionTime_3));
                            m_skillHiteList.Add(gzK);
                        }
                    }

                    //入口处2
                    iActionSkilling = true;
                    // iActionSkilling was set just above. A cast without action plays no animation
                    // and clears the flag again at once, leaving only the hits.
                    if (iAction)
                    {
                        GetInitiativenessManager().SetSkillIDCur(_sid);
                        // Condition type 53 is the leap cast, and its end callback waits the whole
                        // of actionTime_1 + actionTime_2 + actionTime_3.
                        if (conditionType == 53)
                        {
                            //一定在动作前
                            InitZoarium(_sid);
                            //actionTime是动作时间
                            GetStatusManager().ChangeAnimation(actionName, actionTime_1, actionTime_2);
                            switch (skillType)
                            {
                                //可打断（以Skill形式的释放策略方式）
                                case SkillsType.Initiative:
                                case SkillsType.Summon_Skill:
                                case SkillsType.forcibly:
                                    Coroutine curS = StartCoroutine(UseSkill_Unit_Callback_Action(actionName, actionTime_1 + actionTime_2 + actionTime_3, _sid));
                                    m_skillHiteList.Add(curS);
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            //换成毫秒需要转换
                            if (skillType == SkillsType.Initiative_Addition)
                            {
                                // Example: a common attack cooldown of 1500 becomes 1.5 seconds of
                                // animation. Addition casts fall to the default case below, so no
                                // end callback clears the skilling flag for them.
                                actionTime_1 = GetInitiativenessManager().GetCommonAtkCD() * 1.0f / 1000;
                            }
                            GetStatusManager().ChangeAnimation(actionName, actionTime_1);
                            switch (skillType)
                            {
                                //可打断（以Skill形式的释放策略方式）
                                case SkillsType.Initiative:
                                case SkillsType.Summon_Skill:
                                //不可打断（以Skill_second形式的释放策略方式）
                                case SkillsType.forcibly:
                                    Coroutine curK = StartCoroutine(UseSkill_Unit_Callback_Action(actionName, actionTime_1 + actionTime_2, _sid));
                                    m_skillHiteList.Add(curK);
                                    break;
                                default:
                                    break;
                            }
                        }

                    }
                    else
                    {
                        iActionSkilling = false;
                    }

                    Vector3 targetPosition = nUnit.transform.position;
                    // Three hit paths follow. An addition cast fires only the entry at nSelect, a
                    // summon skill starts CreateSummom (which needs _sid in the unit's own map),
                    // and anything else schedules every entry. The target position is taken now,
                    // so nUnit must not be null.
                    if (skillType == SkillsType.Initiative_Addition)
                    {
                        // An nSelect outside the entry list fires no hit, yet the cooldown and
                        // condition hooks below still run.
                        if (nSelect < battleSkillInfo.Count && nSelect >= 0)
                        {
                            BattleSkillInfo skillInfo = battleSkillInfo[nSelect];
                            Coroutine curK = StartCoroutine(UseSkill__Base_IE(skillInfo,
                            nUnit,
                            targetPosition,
                            0 * intervalTime + delay_logic, nSelect, true));
                            m_skillHiteList.Add(curK);
                        }
                    }
                    else if (skillType == SkillsType.Summon_Skill)
                    {
                        //召唤
                        //召唤数量固定了，这里的传入的count是战斗技能数量
                        Coroutine curK = StartCoroutine(CreateSummom(summonCount, this, GetInitiativenessManager().GetSkillsMap()[_sid], nUnit, targetPosition, nSustainTime, delay_logic));
                        m_skillHiteList.Add(curK);
                    }
                    else
                    {
                        // _skillTime is raised to, but not lowered below, the entry count times
                        // the interval: 4 entries at 0.25 give 1.0 second.
                        float nmaxtime = battleSkillInfo.Count * intervalTime;
                        _skillTime = _skillTime <= nmaxtime ? nmaxtime : _skillTime;

                        for (int i = 0; i < battleSkillInfo.Count; i++)
                        {
                            BattleSkillInfo skillInfo = battleSkillInfo[i];
                            if (intervalTimeList != null && intervalTimeList.Count > 0 && battleSkillInfo.Count <= intervalTimeList.Count)
                            {
                                Coroutine curK = StartCoroutine(UseSkill__Base_IE(skillInfo,
                                nUnit,
                                targetPosition,
                                intervalTimeList[i] + delay_logic, i, i <= nSEffectTime));
                                m_skillHiteList.Add(curK);
                            }
                            else
                            {
                                Coroutine curK = StartCoroutine(UseSkill__Base_IE(skillInfo,
                                nUnit,
                                targetPosition,
                                i * intervalTime + delay_logic, i, i <= nSEffectTime));
                                m_skillHiteList.Add(curK);
                            }
                        }
                    }

                    // These hooks receive the skills map and refs to the common-attack flag and
                    // timer, so they may change them. The cooldown entry is refreshed last.
                    Dictionary<int, BattleSequenceSkillInfo> skillsMap = GetInitiativenessManager().GetSkillsMap();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(iUnit_id, ref skillsMap, _sid, ref m_iAttack, ref m_countDowm_Atk, this);
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(iUnit_id, ref skillsMap, _sid, this);

                    GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0f, 0f);
                }
            }
            return true;
        }

        /// <summary>
        /// Waits the delay in fixed updates, then summons only if every entry of the skill is
        /// enabled. The first summon lands on the main target. Then each enemy unit within the
        /// skill radius plus this unit's own radius that is alive, of the right destination type
        /// and not the main target gets one, until count is reached. Example: count 3 gives the
        /// main target and at most two more, chosen in dictionary order.
        /// </summary>
        private IEnumerator CreateSummom(int count, CUnit nParent, BattleSequenceSkillInfo nBattleSequenceSkillInfo, CUnit nTargetUnit, Vector3 targetPosition, float lifeTime, float delay)
        {
            int delayFixedCount = 0;
            // Yielders.GetFixedUpdateCount turns the delay in seconds into a count of fixed-update
            // yields. The other coroutines below wait the same way.
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            List<BattleSkillInfo> uidList = nBattleSequenceSkillInfo._battleSkillInfoVec;
            bool nEnable = true;
            for (int i = 0; i < uidList.Count; i++)
            {
                if (!uidList[i]._enable)
                {
                    nEnable = false;
                    break;
                }
            }
            if (nEnable)
            {
                bool nSkip = GetAttributeManager().GetSkip();
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this, nBattleSequenceSkillInfo, nTargetUnit, targetPosition, lifeTime, nSkip);
                m_multipleTargetDic.Clear();
                float nRadius = GetMultipleSkillRadius(nBattleSequenceSkillInfo._sid) + GetAttributeManager().GetRadius();
                DetectionRoundObject(nRadius, ref m_multipleTargetDic);
                int normalCount = 1;
                // This reads the skill from the unit's own map, so the summon skill must be in it.
                DesType nDestinationType = (DesType)Skill_Unit_List()[nBattleSequenceSkillInfo._sid]._destinationType;
                if (m_multipleTargetDic != null && m_multipleTargetDic.Count > 0)
                {
                    foreach (KeyValuePair<uint, CUnit> item in m_multipleTargetDic)
                    {
                        CUnit unit = item.Value;
                        if (!unit.UnitIsDead() && unit.GetAttributeManager().GetCamp() != GetAttributeManager().GetCamp() && unit.GetAttributeManager().GetUID() != nTargetUnit.GetAttributeManager().GetUID() && unit.IsFindDestType(nDestinationType))
                        {
                            if (normalCount < count)
                            {
                                normalCount++;
                                m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this, nBattleSequenceSkillInfo, unit, unit.transform.position, lifeTime, nSkip);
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

        //判断按钮是连击还是召唤类型的单体现实范围技能
        public float GetMultipleSkillRadius(int _skillId)
        {
            // A radius of 9999 or more means the unit's attack distance is used instead.
            float fCurMultipleSkillRadius = Skill_Unit_List()[_skillId]._radius;
            if (fCurMultipleSkillRadius >= 9999f)
            {
                fCurMultipleSkillRadius = GetAttributeManager().GetAttackDistance();
            }
            return fCurMultipleSkillRadius;
        }

        /// <summary>
        /// Clears the dictionary first, then fills it from this unit's position using radius and
        /// the Front anchor.
        /// </summary>
        private void DetectionRoundObject(float radius, ref Dictionary<uint, CUnit> nDictObj)
        {
            nDictObj.Clear();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(transform.position,
            0, radius, ref nDictObj, this.gameObject,
            0, 0, CollectionAnchors.Front);
        }

        public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos)
        {

            return true;
        }

        /// <summary>
        /// Returns the unit to fight idle, passing the skip flag, but only while it is alive and
        /// the fight is running. No damage happens here.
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
        /// Always enables the result, whatever base set.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
        {
            base.Update_Unit_Skill_Passiveness_Status(ref results);
            bool nEnable = false;
            nEnable = true;
            results._enable = nEnable;
            return nEnable;
        }

        /// <summary>
        /// Adds a flag only when operation is true, the key is new and the result is enabled.
        /// Removes it only when operation is false and the key exists. Both paths then update the
        /// affected skill, set the passiveness and mark the flag in the manager, in that order. A
        /// duplicate add or a remove of an absent key returns false.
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
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, operation);
                GetPassivenessManager().SetPassiveness(key, result, operation);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, operation, isShowEffect);
                return true;
            }

            if (!operation && GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key))
            {
                bool result1 = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, operation);
                GetPassivenessManager().SetPassiveness(key, result, operation);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, operation, isShowEffect);
                return result1;
            }
            return false;
        }

        /// <summary>
        /// After base handling, runs the hit's area logic at the given target, then spawns its mode
        /// effect unless the name is null, the string "null", or skip mode is on.
        /// </summary>
        public override bool UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo, CUnit m_target, Vector3 m_targetPos, int nIndex)
        {
            base.UseSkill_Projectile_Callback(battleSkillInfo, m_target, m_targetPos, nIndex);
            string nameStr = battleSkillInfo._modeName;
            STarget _target = (STarget)battleSkillInfo._sTarget;

            if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(m_target,
                        m_targetPos, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
            }

            //开播放器
            bool nSkip = GetAttributeManager().GetSkip();
            if (nameStr == null || nameStr.Equals("null") || nSkip)
            {
                return true;
            }
            PlaySkill_TakeHand_Course(m_target, m_targetPos, _target, nameStr, battleSkillInfo, 0);

            return true;
        }

        #region 召唤战法播放

        /// <summary>
        /// Places a pooled effect. For Other it sits at the target's x and z with the effect's own
        /// height, e.g. target (3, 2, 7) and effect height 1.5 give (3, 1.5, 7). For Target it goes
        /// under the unit's parent, with the unit's world position used as its local position.
        /// Otherwise it is attached at the origin of the Bip bone. It returns to the pool after the
        /// hit's sustain time.
        /// </summary>
        private void PlaySkill_TakeHand_Course(CUnit unit, Vector3 targetPositon, STarget _target,
            string nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            GameObject curSkill_Prefab = BattlePrefabManager.Instance.GetBattlePoolObject(nameStr);
            if (curSkill_Prefab != null)
            {
                if (_target == STarget.Other)
                {
                    curSkill_Prefab.transform.parent = transform.parent;
                    //拳头按照y轴的高度发出——这个高度在怪物的眼睛
                    Vector3 son_y = curSkill_Prefab.transform.position.y * Vector3.up;
                    Vector3 targetPositon_x = (targetPositon.x * Vector3.right);
                    Vector3 targetPositon_y = (targetPositon.y * Vector3.zero);
                    Vector3 targetPositon_z = (targetPositon.z * Vector3.forward);
                    Vector3 newtargetPosition = targetPositon_x + targetPositon_y + targetPositon_z;
                    curSkill_Prefab.transform.position = newtargetPosition + son_y;
                }
                else if (_target == STarget.Target && unit != null)
                {
                    Vector3 unitPosition = unit.transform.position;
                    curSkill_Prefab.transform.parent = unit.gameObject.transform.parent;
                    curSkill_Prefab.transform.localPosition = unitPosition;
                }
                else
                {
                    // This fallback needs a child named Bip under this unit.
                    Transform bipFindTransform = transform.Find("Bip");
                    curSkill_Prefab.transform.parent = bipFindTransform.transform;
                    curSkill_Prefab.transform.localPosition = Vector3.zero;
                }
                {
                    //给特效添加播放时间
                    float sustainTime = battleSkillInfo._sustainTime;
                    StartCoroutine(ReturnSkill_IE(curSkill_Prefab, nameStr, sustainTime));
                }
            }
        }

        /// <summary>
        /// Does the same placement after waiting delay seconds.
        /// </summary>
        private IEnumerator PlaySkill_TakeHand_Course_IE(CUnit unit, Vector3 targetPositon, STarget _target,
            string nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            PlaySkill_TakeHand_Course(unit, targetPositon, _target, nameStr, battleSkillInfo, delay);
        }

        private IEnumerator ReturnSkill_IE(GameObject obj, string nameStr, float delay)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            BattlePrefabManager.Instance.ReturnBattleObjectToPool(nameStr, obj);
        }
        #endregion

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

        /// <summary>
        /// Stops every child particle system and hides the mesh under Bip that is named after the
        /// mode name plus "_unreal". Returns false when that child is absent.
        /// </summary>
        public override bool SetHiddeUnit()
        {
            base.SetHiddeUnit();
            ParticleSystem[] pss = this.gameObject.GetComponentsInChildren<ParticleSystem>();
            if (pss != null && pss.Length > 0)
            {
                for (int i = 0; i < pss.Length; i++)
                {
                    pss[i].Stop();
                }
            }

            string nameStr = "Bip/" + GetAttributeManager().GetModeName() + "_unreal";
            Transform skinnedFindTransform = this.gameObject.transform.Find(nameStr);
            if (skinnedFindTransform == null)
            {
                return false;
            }
            SkinnedMeshRenderer mesh = skinnedFindTransform.GetComponent<SkinnedMeshRenderer>();
            mesh.enabled = false;
            return true;
        }

        /// <summary>
        /// Entering the void state hides the same mesh and stops child particles; leaving it plays
        /// them and shows the mesh again.
        /// </summary>
        public override bool SetVoidUnit(bool value)
        {
            base.SetVoidUnit(value);
            ParticleSystem[] pss = this.gameObject.GetComponentsInChildren<ParticleSystem>();
            if (value)
            {
                if (pss != null && pss.Length > 0)
                {
                    for (int i = 0; i < pss.Length; i++)
                    {
                        pss[i].Stop();
                    }
                }
            }
            else
            {
                if (pss != null && pss.Length > 0)
                {
                    for (int i = 0; i < pss.Length; i++)
                    {
                        pss[i].Play();
                    }
                }
            }
            string nameStr = "Bip/" + GetAttributeManager().GetModeName() + "_unreal";
            Transform skinnedFindTransform = this.gameObject.transform.Find(nameStr);
            if (skinnedFindTransform == null)
            {
                return false;
            }
            SkinnedMeshRenderer mesh = skinnedFindTransform.GetComponent<SkinnedMeshRenderer>();
            mesh.enabled = !value;
            return true;
        }

        /// <summary>
        /// Death is ignored while paused.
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
        /// Left empty, so virtual calls to UpdateFightInfo do nothing for this unit. UpdateExt and
        /// AddOneBattleSkill_Pre call base.UpdateFightInfo by name instead.
        /// </summary>
        public override void UpdateFightInfo()
        {
        }

        public override bool Update_Unit_Skill_Passiveness()
        {
            if (!GetPassivenessManager().IsPassivitySkillCountDownExist())
            {
                return false;
            }
            // Visits every passive countdown entry across the nested dictionaries and passes each
            // to Update_Unit_Skill_PassivenessDetail.
            var enumerator = GetPassivenessManager().GetPassivitySkillCountDownDic().GetEnumerator();
            while (enumerator.MoveNext())
            {
                Dictionary<ulong, PassiveResults> outerInfo = enumerator.Current.Value;
                var innerInfo = outerInfo.GetEnumerator();
                while (innerInfo.MoveNext())
                {
                    Update_Unit_Skill_PassivenessDetail(innerInfo.Current.Value);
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
            bool nUnit = base.UnitIsDead();
            return nUnit;
        }

        /// <summary>
        /// Collects units around this unit's x and z from the battle grid.
        /// </summary>
        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(transform.position.x,
                  transform.position.z, radius, ref _dictObj, 0);
        }

        /// <summary>
        /// Ends a cast. After the delay it returns the unit to idle only if the unit is still
        /// alive, still skilling and the fight is on, then clears the skilling flag. A break that
        /// stops this coroutine has to clear the flag itself.
        /// </summary>
        private IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay, int sid)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            //添加判断飞机游走中死亡取消播放动画
            if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }
            iActionSkilling = false;
        }

        /// <summary>
        /// The checks run after the wait, so they use the state at hit time. Single and
        /// multiple-single scopes need a target, and a dead caster cancels the hit and clears the
        /// skilling state. Only the Common trajectory does anything.
        /// </summary>
        private IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay, int nIndex, bool iPlayEffect)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            //优化处理，将判断提前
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
                    //普通
                    case Trajectory.Common:
                        StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime, _hithandTime, nIndex));
                        break;
                    //子弹
                    case Trajectory.Bullet:
                        break;
                    //连接类
                    case Trajectory.Link:
                        break;
                    //撒放头顶
                    case Trajectory.Disperse:
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// The hit lands after the take-hand delay, then after the hit-hand delay as well if that
        /// is positive. Example: a hit scheduled at 0.5 with take-hand 0.1 and hit-hand 0.2 lands
        /// about 0.8 seconds after the cast, rounded by the fixed-update count.
        /// </summary>
        private IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, float hithandTime, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            //直接将攻击逻辑进行调用

            if (hithandTime <= 0)
            {
                Logic(unit, targetPositon, iCommon, battleSkillInfo, nIndex);
            }
            else
            {
                StartCoroutine(Logic_IE_1(unit, targetPositon, false, battleSkillInfo, hithandTime, nIndex));
            }
        }

        private IEnumerator Logic_IE_1(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            //直接将攻击逻辑进行调用
            Logic(unit, targetPositon, iCommon, battleSkillInfo, nIndex);
        }

        //攻击逻辑
        private void Logic(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, int nIndex)
        {
            // A null target skips the hit.
            if (unit != null && m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
            }
        }

        /// <summary>
        /// Scans every passive for a result of the given type. The break leaves only the inner
        /// loop, so when several passives match, the last one in dictionary order decides the
        /// returned psid and the rid. With no match it returns 0 and leaves nFunction_rid
        /// unchanged.
        /// </summary>
        public int JudgeStructDownFunction(ref int nFunction_rid, PassiveResultsType nPassiveResultsType)
        {
            int psid = 0;

            if (!GetPassivenessManager().IsPassivityExist())
            {
                return 0;
            }
            var infor = GetPassivenessManager().GetPassivitySkillTreeDic();
            foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> array in infor)
            {
                BattleSequenceSkillInfo_Pas info = array.Value;
                if (info._passiveResultsList != null && info._passiveResultsList.Count > 0)
                {
                    for (int i = 0; i < info._passiveResultsList.Count; i++)
                    {
                        PassiveResults results = info._passiveResultsList[i];
                        if (results._prType == (int)nPassiveResultsType)
                        {
                            psid = info._psid;
                            nFunction_rid = results._rid;
                            break;
                        }
                    }
                }
            }
            return psid;
        }

        #region 酒逐瘾技
        /// <summary>
        /// While the leap is on and a Skill, Skill_1 or Skill_2 action plays, moves the unit toward
        /// m_targetPos at m_JumpSpeed until the jump time runs out.
        /// </summary>
        private void UpdateZoarium()
        {
            if (!m_zoarium)
            {
                return;
            }
            //无论怎么样先判断动作
            if (GetStatusManager().GetActionName() == "Skill" || GetStatusManager().GetActionName() == "Skill_1" || GetStatusManager().GetActionName() == "Skill_2")
            {
                if (m_CurJumpTime > 0)
                {
                    m_CurJumpTime -= Time.deltaTime;
                    Vector3 nDis = (m_targetPos - (this.gameObject.transform.position));
                    nDis.Normalize();
                    this.gameObject.transform.position += nDis * m_JumpSpeed * Time.deltaTime;
                    if (m_CurJumpTime <= 0)
                    {
                        m_CurJumpTime = 0;
                    }
                }
            }
        }
        private void InitZoarium(int _sid)
        {
            //取出动作时间，跳跃时间 
            float actionTime_1 = GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
            float actionTime_2 = GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
            float actionTime_3 = GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
            float delay_logic = GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
            actionTime_1 /= GetAttributeManager().GetActionSpeed();
            actionTime_2 /= GetAttributeManager().GetActionSpeed();
            actionTime_3 /= GetAttributeManager().GetActionSpeed();
            // Jump time is actionTime_2 scaled by action speed, and speed is distance over time: 6
            // units in 1.2 seconds gives 5 units a second. The target is the troop center at this
            // unit's height.
            m_JumpTime = actionTime_2;
            m_targetPos = GetAttributeManager().GetTroop().GetTroopPosition_Center();

            Vector3 pos = this.transform.position;
            pos.y = 0;
            Vector3 lookPos = m_targetPos;
            lookPos.y = 0;
            Quaternion rotation = Quaternion.LookRotation(lookPos - pos);
            m_targetPos.y = this.transform.position.y;

            m_curDistance = Vector3.Distance(m_targetPos, this.gameObject.transform.position);
            m_JumpSpeed = m_curDistance / m_JumpTime;
            m_CurJumpTime = m_JumpTime;
            //获取总时间，设置回调 
            float maxDelayTime = actionTime_1 + actionTime_2 + actionTime_3;
            // The sacrifice callback waits all three action times and is recorded, so a break
            // cancels it.
            Coroutine curS = StartCoroutine(ZoariumCallback(maxDelayTime));
            m_skillHiteList.Add(curS);
            m_zoarium = true;
        }
        /// <summary>
        /// Once the action ends, this unit goes void and the troop's dormant summons are activated.
        /// This unit is then marked sacrificed at 0 HP before the troop's max HP record is updated.
        /// </summary>
        private IEnumerator ZoariumCallback(float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            //击杀自己
            SetVoidUnit(true);
            SetSummonUnitActivate(false);
            int maxHp = GetAttributeManager().GetMaxHp();
            GetAttributeManager().SetSacrifice(true);
            GetAttributeManager().SetHp(0, maxHp);
            CTroop nTroop = GetAttributeManager().GetTroop();
            nTroop.TroopsData_Record.UpdateDTroopsdata_MaxHp(ref nTroop);
        }

        private bool SetSummonUnitActivate(bool value)
        {
            CTroop nTroop = GetAttributeManager().GetTroop();
            foreach (KeyValuePair<uint, CUnit> item in nTroop.UnitsMap)
            {
                CUnit nUnit = item.Value;
                // Only summoned units not yet activated are brought in. Each is placed at the
                // troop center, made visible, set ready and plays Born. After m_summonAction
                // seconds, SummonCallback sets its behaviour-tree flag to false and fires the
                // entrance hit.
                if (nUnit.GetAttributeManager().GetSummon() > 0 && !nUnit.GetAttributeManager().GetActivate())
                {
                    //还未进入激活状态的
                    Vector3 targetPosition = nTroop.GetTroopPosition_Center();
                    Vector3 pos = targetPosition;
                    pos.y = 0;
                    Vector3 lookPos = Vector3.zero;
                    lookPos.y = 0;
                    Quaternion rotation = Quaternion.LookRotation(lookPos - pos);
                    int sonLeader = nUnit.GetAttributeManager().GetLeader();
                    nUnit.HandleOnInitPostion(targetPosition, rotation);
                    nUnit.SetVoidUnit(value);
                    nUnit.m_BehaviorTreeReady = true;
                    nUnit.GetStatusManager().PlayAnimation(0, "Born");
                    // Recorded in m_skillHiteList, so a break before it runs leaves the flag set
                    // and skips the entrance hit.
                    Coroutine curS = StartCoroutine(SummonCallback(nUnit, m_summonAction, false));
                    m_skillHiteList.Add(curS);



                    //重新计算生命
                    m_CooperateDic.Clear();
                    int nHP = 0;
                    int nMP = 0;
                    int nAtk = 0;
                    int nDef = 0;
                    int nMDef = 0;
                    int m_MaxLayer = 0;
                    int m_CooperateDicNum = 0;
                    // Partners are the troop units found by fetter, and their count divides the
                    // defenses below.
                    bool nCooperateSkill = BattleToolkits.FindUnit_With_Fetter(ref m_CooperateDic, nTroop.UnitsMap, GetAttributeManager().GetFetter(), true);
                    m_CooperateDicNum = m_CooperateDic.Count;
                    //基础属性
                    UpdateSkill_Winebibber(ref m_CooperateDic, nUnit, m_inheritsPosition, m_inheritsPosition_Winebibber);
                    // HP, MP and attack are summed over partners, while defense and magic defense
                    // are averaged: partners with defense 100 and 140 give 120. The tipsy cap
                    // becomes the highest max layer among the partners' passives.
                    UpdateAttributes_Winebibber(ref m_CooperateDic, nUnit, ref nHP, ref nMP, ref nAtk, ref nDef, ref nMDef, ref m_MaxLayer);
                    nUnit.GetAttributeManager().UpdateTipsy(m_MaxLayer, m_MaxLayer);
                    nUnit.GetAttributeManager().SetHp(nHP, nHP);
                    nUnit.GetAttributeManager().SetMp(nMP, nMP);

                    Debug.Log("m_CooperateDicNum = " + m_CooperateDicNum);
                    //战斗力不处理
                    nUnit.GetAttributeManager().SetAandD(nAtk, nDef / m_CooperateDicNum, nMDef / m_CooperateDicNum);
                    nUnit.GetAttributeManager().UpdateUnitNavRadius(0.000001f);
                    nUnit.GetAttributeManager().SetServerSoliderID(0);
                }
            }
            return true;
        }

        private void UpdateAttributes_Winebibber(ref Dictionary<uint, CUnit> nCooperateDic, CUnit nUnit, ref int hp,
            ref int mp, ref int power, ref int def, ref int mdef, ref int nMaxLayer)
        {
            // A null or empty partner set leaves every total untouched.
            if (nCooperateDic == null || nCooperateDic.Count <= 0)
            {
                return;
            }
            int m_CooperateDicNum = nCooperateDic.Count;
            foreach (KeyValuePair<uint, CUnit> item in nCooperateDic)
            {
                CUnit unit = item.Value;
                hp += unit.GetAttributeManager().GetMaxHp();
                mp += unit.GetAttributeManager().GetMaxMp();
                //怒气不成长
                power += unit.GetAttributeManager().GetATK();
                def += unit.GetAttributeManager().GetDef();
                mdef += unit.GetAttributeManager().GetMDef();

                var infor = unit.GetPassivenessManager().GetPassivitySkillTreeDic();
                if (infor != null && infor.Count > 0)
                {
                    foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> array in infor)
                    {
                        BattleSequenceSkillInfo_Pas info = array.Value;
                        int nNum = 1000;
                        // Every partner passive is copied to the summon with an extended id of
                        // level + intensify × 1000 + evolution × 1000000: level 3, intensify 2 and
                        // evolution 1 give 1002003.
                        int nIDExtByPassiveness = info._lev + info._intensifyLev * nNum + info._evolutionLev * nNum * nNum;
                        nUnit.GetPassivenessManager().AddOnePassivitySkill(array.Key, nIDExtByPassiveness, nUnit.GetAttributeManager().GetLeader());
                        //酒逐瘾技
                        for (int i = 0; i < info._passiveResultsList.Count; i++)
                        {
                            PassiveResults results = info._passiveResultsList[i];
                            // Equal values also replace, so the result is the largest _maxLayers
                            // seen.
                            if (nMaxLayer <= results._maxLayers)
                            {
                                nMaxLayer = results._maxLayers;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the summon's combined skill from its partners. The combined skill is the
        /// summon's own skill at nIndexWinebibber; when missing, it is added with extended id
        /// 1001001, the same formula with every level at 1. Each entry of each partner's skill at
        /// nIndex is copied into a new entry tagged with the combined skill id.
        /// </summary>
        private void UpdateSkill_Winebibber(ref Dictionary<uint, CUnit> nCooperateDic, CUnit nUnit, int nIndex, int nIndexWinebibber)
        {
            if (nCooperateDic == null || nCooperateDic.Count <= 0)
            {
                return;
            }
            int m_CooperateDicNum = nCooperateDic.Count;
            WarriorID nMoid = (WarriorID)nUnit.GetAttributeManager().GetModeId();
            //第一个人的相关信息
            UnitInfo cUnitInfo_First = BattleWarriorManager.Instance.GetWarriorData(nMoid);
            List<int> skillList_First = cUnitInfo_First._skillList;
            //醉酒
            int sKill_ID_Zoarium = skillList_First[nIndexWinebibber];
            //添加醉酒拳连击
            BattleSequenceSkillInfo cBattleSequenceSkillInfo = nUnit.GetInitiativenessManager().GetSkillsMapContainsKey(sKill_ID_Zoarium);

            if (cBattleSequenceSkillInfo == null)
            {
                int nNum = 1000;
                int nIDExtByPassiveness = 1 + nNum + nNum * nNum;
                nUnit.GetInitiativenessManager().AddOneSkill_Unit(sKill_ID_Zoarium, nIDExtByPassiveness, nUnit.GetAttributeManager().GetLeader());
                cBattleSequenceSkillInfo = nUnit.GetInitiativenessManager().GetSkillsMapContainsKey(sKill_ID_Zoarium);
            }

            bool nWhetherPattern = false;
            // strikeBlackPanda starts at 1 and gains one per copied entry. At 4 or more, meaning
            // three copied entries, a stick partner gets the four-step timing.
            int strikeBlackPanda = 1;
            bool iFirst = false;
            foreach (KeyValuePair<uint, CUnit> item in nCooperateDic)
            {
                CUnit unit = item.Value;
                WarriorID moid = (WarriorID)unit.GetAttributeManager().GetModeId();
                if ((int)moid == m_Panda_Stick_Moid)
                {
                    nWhetherPattern = true;
                }
                UnitInfo cUnitInfo = BattleWarriorManager.Instance.GetWarriorData(moid);
                List<int> skillList = cUnitInfo._skillList;
                int sKill_ID = skillList[nIndex];
                List<BattleSkillInfo> cUnitBattleSkillInfoList = unit.GetInitiativenessManager().GetBattleSkillInfos(sKill_ID);
                if (cUnitBattleSkillInfoList != null && cUnitBattleSkillInfoList.Count > 0)
                {
                    for (int i = 0; i < cUnitBattleSkillInfoList.Count; i++)
                    {
                        strikeBlackPanda += 1;
                        BattleSkillInfo info = new BattleSkillInfo(sKill_ID_Zoarium);
                        BattleSkillsManager.Instance.GetSkillInfo(cUnitBattleSkillInfoList[i], ref info);
                        //先继承效果（注意：抽象函数空，子类可调用）
                        nUnit.GetInitiativenessManager().SetSkillToAttributes_EffectStr(ref info, null, null);

                        //醉棒继承分身特效
                        if (info._uid == m_Panda_Stick_Battle)
                        {
                            nUnit.GetInitiativenessManager().SetSkillToBattleSkill_Radius(ref info, m_Panda_Stick_Skill_Radius, 0);
                            nUnit.GetInitiativenessManager().SetSkillToBattleSkill_Hit_Effect(ref info, m_Hit_Name_Winebibber, m_Hit_Path_Winebibber, info._endModeCategory);
                        }

                        // Only the first copied entry gets the buff effect.
                        if (!iFirst)
                        {
                            iFirst = true;
                            //只配置一次
                            nUnit.GetInitiativenessManager().SetSkillToAttributes_EffectStr(ref info, m_Drunk_Fist_Name_Winebibber, m_Drunk_Fist_Path_Winebibber);
                        }
                        nUnit.GetInitiativenessManager().UpdateBattleSkillInfos(sKill_ID_Zoarium, info);
                    }
                }
            }

            // This reads cBattleSequenceSkillInfo as it was before the inherited hits were added.
            // When the skill was missing above, this reference was fetched again after
            // AddOneSkill_Unit.
            float actionTime_1 = cBattleSequenceSkillInfo._actionTime_1;
            float delay_logic = cBattleSequenceSkillInfo._delay_logic;
            List<float> list = new List<float>();
            // With a stick partner, the combined skill plays Skill_2 with steps 0.2, 0.4 and
            // delay_logic, or 0.2, 0.3, 0.4 and delay_logic. Otherwise it plays Skill with 0.2,
            // 0.4 and delay_logic. Example: two partners with one entry each give a count of 3, so
            // three steps.
            if (nWhetherPattern)
            {
                //酒逐棒影
                if (strikeBlackPanda >= 4)
                {
                    list.Add(0.2f);
                    list.Add(0.3f);
                    list.Add(0.4f);
                    list.Add(delay_logic);
                }
                else
                {
                    list.Add(0.2f);
                    list.Add(0.4f);
                    list.Add(delay_logic);
                }
                nUnit.GetInitiativenessManager().UpdateBattleSequenceSkillInfo_Time(sKill_ID_Zoarium, "Skill_2", actionTime_1, 0, 0, list, 0, 0, actionTime_1);
            }
            else
            {
                //醉去疯魔
                list.Add(0.2f);
                list.Add(0.4f);
                list.Add(delay_logic);
                nUnit.GetInitiativenessManager().UpdateBattleSequenceSkillInfo_Time(sKill_ID_Zoarium, "Skill", actionTime_1, 0, 0, list, 0, 0, actionTime_1);
            }
        }
        /// <summary>
        /// After the delay, writes value to the behaviour-tree flag. Then, if the entrance skill
        /// exists, casts it from this unit at the summon's position.
        /// </summary>
        private IEnumerator SummonCallback(CUnit nUnit, float delay, bool value)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            nUnit.m_BehaviorTreeReady = value;
            //入场动作
            if (BattleSkillsManager.Instance.BattleSkillInfoDic != null &&
                BattleSkillsManager.Instance.BattleSkillInfoDic.Count > 0 &&
                BattleSkillsManager.Instance.BattleSkillInfoDic.ContainsKey(m_summonActionUidExt))
            {
                BattleSkillInfo battleSkillInfo = BattleSkillsManager.Instance.BattleSkillInfoDic[m_summonActionUidExt];
                if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit,
                            nUnit.transform.position, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop, 0);
                }
            }
        }

        /// <summary>
        /// Runs whenever a layer is applied now or was applied before. A unit that is not summoned
        /// reapplies its weapon mastery only when the layer changes. A summoned unit applies each
        /// of its passives once, clearing the previous layer before each, and not again while
        /// m_UpdateTipsy_Winebibber stays set.
        /// </summary>
        private void UpdateTipsy()
        {
            m_CurTipsyLayer = GetAttributeManager().GetTipsyLayer();
            if (m_CurTipsyLayer > 0 || m_TipsyLayer_Pre > 0)
            {
                if (GetAttributeManager().GetSummon() == 0)
                {
                    UpdateAttribute_By_Passiveness_Tipsy(m_Weapon_Mastery, m_Weapon_Mastery_rid, false);
                }
                else
                {
                    var infor = GetPassivenessManager().GetPassivitySkillTreeDic();
                    if (infor == null || infor.Count < 0)
                    {
                        return;
                    }
                    if (!m_UpdateTipsy_Winebibber)
                    {
                        //玩家
                        foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> array in infor)
                        {
                            BattleSequenceSkillInfo_Pas info = array.Value;
                            for (int i = 0; i < info._passiveResultsList.Count; i++)
                            {
                                m_TipsyLayer_Pre = 0;
                                PassiveResults results = info._passiveResultsList[i];
                                UpdateAttribute_By_Passiveness_Tipsy(info._psid, results._rid, true);
                            }
                        }
                        m_UpdateTipsy_Winebibber = true;
                    }
                }

            }
        }

        /// <summary>
        /// Applies a layer change as a delta: subtract the old layer's bonus, add the new one, then
        /// record the new layer. Example: _value_c 15 going from 2 to 3 layers subtracts 30 and
        /// adds 45. Unchanged layers are skipped unless nPass is set, and only the first result
        /// with the rid and a weapon type counts.
        /// </summary>
        private bool UpdateAttribute_By_Passiveness_Tipsy(int psid, int rid, bool nPass)
        {
            BattleSequenceSkillInfo_Pas info = GetPassivenessManager().PassivityContainsKey(psid);
            if (info == null)
            {
                return false;
            }
            if (m_TipsyLayer_Pre == m_CurTipsyLayer && !nPass)
            {
                return false;
            }
            for (int i = 0; i < info._passiveResultsList.Count; i++)
            {
                PassiveResults results = info._passiveResultsList[i];
                // Attack bonuses are truncated to int on each side separately.
                if (results._rid == rid && results._prType == (int)PassiveResultsType.Result_Weapon_Mastery_Stick)
                {
                    int maxLayer = results._maxLayers;
                    //先减
                    float atkPre = (m_TipsyLayer_Pre * results._value_c);
                    GetAttributeManager().UpdateAttackExt(-(int)atkPre);
                    //后加
                    float atkCur = (m_CurTipsyLayer * results._value_c);
                    GetAttributeManager().UpdateAttackExt((int)atkCur);
                    m_TipsyLayer_Pre = m_CurTipsyLayer;
                    break;
                }
                else if (results._rid == rid && results._prType == (int)PassiveResultsType.Result_Weapon_Mastery_Nunchucks)
                {
                    //每层暴击率（_value_h）与暴击百分比（_percent）
                    int maxLayer = results._maxLayers;
                    //先减
                    float criticalHitRatePre = m_TipsyLayer_Pre * results._value_h;
                    float criticalHitRatePercentPre = m_TipsyLayer_Pre * results._percent;
                    GetAttributeManager().UpdateCritValue(-criticalHitRatePre);
                    GetAttributeManager().UpdateCritValueMod(-criticalHitRatePercentPre);
                    //后加
                    float criticalHitRateCur = m_CurTipsyLayer * results._value_h;
                    float criticalHitRatePercentCur = m_CurTipsyLayer * results._percent;
                    GetAttributeManager().UpdateCritValue(criticalHitRateCur);
                    GetAttributeManager().UpdateCritValueMod(criticalHitRatePercentCur);
                    m_TipsyLayer_Pre = m_CurTipsyLayer;
                    break;
                }
                else if (results._rid == rid && results._prType == (int)PassiveResultsType.Result_Weapon_Mastery_Gloves)
                {
                    //醉拳每层调整远程与近程闪避
                    int maxLayer = results._maxLayers;
                    //先减
                    float dodgeLong_Pre = m_TipsyLayer_Pre * results._value_h;
                    float dodgeLongPercent_Pre = m_TipsyLayer_Pre * results._percent;
                    // Long- and near-distance dodge both get the same per-layer value and percent.
                    GetAttributeManager().UpdateDodge_With_Long_Distance_Warrion(-dodgeLong_Pre);
                    GetAttributeManager().UpdateDodge_With_Long_Distance_Warrion_Mod(-dodgeLongPercent_Pre);
                    GetAttributeManager().UpdateDodge_With_Near_Distance_Warrion(-dodgeLong_Pre);
                    GetAttributeManager().UpdateDodge_With_Near_Distance_Warrion_Mod(-dodgeLongPercent_Pre);
                    //后加
                    float dodgeLong_Cur = m_CurTipsyLayer * results._value_h;
                    float dodgeLongPercent_Cur = m_CurTipsyLayer * results._percent;
                    GetAttributeManager().UpdateDodge_With_Long_Distance_Warrion(dodgeLong_Cur);
                    GetAttributeManager().UpdateDodge_With_Long_Distance_Warrion_Mod(dodgeLongPercent_Cur);
                    GetAttributeManager().UpdateDodge_With_Near_Distance_Warrion(dodgeLong_Cur);
                    GetAttributeManager().UpdateDodge_With_Near_Distance_Warrion_Mod(dodgeLongPercent_Cur);
                    m_TipsyLayer_Pre = m_CurTipsyLayer;
                    break;
                }
            }
            return true;
        }
        /// <summary>
        /// Runs the same update path as UpdateTipsy, but only when a previous layer was applied, so
        /// that the attributes actually hold a tipsy bonus.
        /// </summary>
        private void CleanAttribute_By_Passiveness_Tipsy()
        {
            m_CurTipsyLayer = GetAttributeManager().GetTipsyLayer();
            if (m_TipsyLayer_Pre > 0)
            {
                if (GetAttributeManager().GetSummon() == 0)
                {
                    UpdateAttribute_By_Passiveness_Tipsy(m_Weapon_Mastery, m_Weapon_Mastery_rid, false);
                }
                else
                {
                    var infor = GetPassivenessManager().GetPassivitySkillTreeDic();
                    if (infor == null || infor.Count < 0)
                    {
                        return;
                    }
                    if (!m_UpdateTipsy_Winebibber)
                    {
                        //玩家
                        foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> array in infor)
                        {
                            BattleSequenceSkillInfo_Pas info = array.Value;
                            for (int i = 0; i < info._passiveResultsList.Count; i++)
                            {
                                m_TipsyLayer_Pre = 0;
                                PassiveResults results = info._passiveResultsList[i];
                                UpdateAttribute_By_Passiveness_Tipsy(info._psid, results._rid, true);
                            }
                        }
                        m_UpdateTipsy_Winebibber = true;
                    }
                }
            }
        }

        /// <summary>
        /// Casts a battle skill straight from BattleSkillInfoDic by uid, which must be present,
        /// then updates fight info through base.
        /// </summary>
        public override void AddOneBattleSkill_Pre(CUnit unit, Vector3 targetPositon, bool iCommon, int uid, float delay, int nIndex)
        {
            if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                BattleSkillInfo battleSkillInfo = BattleSkillsManager.Instance.BattleSkillInfoDic[uid];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
            }
            base.UpdateFightInfo();
        }
        /// <summary>
        /// Base clears first, then the tipsy bonus bookkeeping runs.
        /// </summary>
        public override void CleanAllAttribute()
        {
            base.CleanAllAttribute();
            CleanAttribute_By_Passiveness_Tipsy();
        }
        #endregion
    }
}
