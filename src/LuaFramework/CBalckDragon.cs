/*
 * Runs a battle unit's combat loop on top of CUnit: timed common attacks, active and follow-up
 * skills, passive effects, and animation-event callbacks for camera, shake and skill-name audio.
 * PlayAttack queues one pooled Hiter per common-skill entry. Each FixedUpdate, Attack_IE_Update
 * advances only the head Hiter, which either fires a projectile through Shoot_IE_Update_IE or
 * applies melee harm through AttackCallBack_IE. UseSkill_Unit checks the skill, starts one delayed
 * UseSkill__Base_IE coroutine per skill entry and records them in m_skillHiteList so BreakInSkill
 * can stop them. The iActionSkilling, m_iAttack and _skillTime flags are shared by all these
 * paths. init must run before any update, because it sets m_battleManager, which every per-frame
 * check reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace LuaFramework
{
    public partial class CBalckDragon : CUnit
    {
        public CBalckDragon(uint id)
            : base(id)
        {
        }


        /// <summary>
        /// Allocates the dictionaries and lists that ReSetData and Start later only clear. Running
        /// it first lets those methods assume the collections are non-null.
        /// </summary>
        public override void Awake()
        {
            base.Awake();
			m_mCountDown = 0;
			m_intervalUpdateTime = 0.1f;
            _dictObj = new Dictionary<uint, CUnit>();
            _dictTroop = new Dictionary<uint, CTroop>();
            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0;
            m_iAttack = false;
            m_hiterList = new List<Hiter>();
            m_hiterList_Remove = new List<Hiter>();
            m_skillHiteList = new List<Coroutine>();
            m_bulletSpeed = 60;
            m_bulletAngle = 0;
        }

        /// <summary>
        /// Returns every piece of per-battle state to the values Awake sets. Unlike Start, it also
        /// empties the target dictionaries, so a pooled unit reused through init carries nothing
        /// over from an earlier fight.
        /// </summary>
        private void ReSetData()
        {
            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            m_skillHiteList.Clear();
            m_mCountDown = 0;
            m_intervalUpdateTime = 0.1f;
            _dictObj.Clear();
            _dictTroop.Clear();
            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0;
            m_iAttack = false;
            m_bulletSpeed = 60;
            m_bulletAngle = 0;
        }
        /// <summary>
        /// Left empty, so base cleanup is not run when the object is destroyed.
        /// </summary>
        public override void OnDestroy()
        {
        }

        /// <summary>
        /// Resets timers and flags and clears the hit lists, but keeps _dictObj and _dictTroop.
        /// Those are cleared by ReSetData or right before each area-skill call.
        /// </summary>
        public override void Start()
        {
            base.Start();
			m_mCountDown = 0;
			m_intervalUpdateTime = 0.1f;
            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0;
            m_iAttack = false;
            m_bulletSpeed = 60;
            m_bulletAngle = 0;
            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            m_skillHiteList.Clear();
        }
        public override void UpdateExt()
        {
            // While paused, nothing advances, including base updates.
            if (GetAttributeManager().GetPause())
            {
                return;
            }

            // Only runs once the fight is both ready and started and not yet over. Before and
            // after the fight the unit is frozen in every update path.
            if (m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool && m_battleManager.GetBattlefieldLodgic().StartFight_Bool &&
                !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                base.UpdateFightInfoExt();//升级修改能力
                // This calls the base version directly because this class overrides
                // UpdateFightInfo as empty. The base behaviour therefore runs only from here,
                // under the fight-state gate.
                base.UpdateFightInfo();//提示信息血量显示
                base.UpdateExt();
            }
        }

        /// <summary>
        /// Left empty, so the base behaviour is suppressed for this unit.
        /// </summary>
        public override void TakeBackHand()
        {
        }
        public override void FixedUpdate()
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }

            if (m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool && m_battleManager.GetBattlefieldLodgic().StartFight_Bool &&
                !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                base.FixedUpdate();
                // Counts down the time a skill holds the caster. A value of one millionth or less
                // snaps to 0. A step that overshoots leaves a small negative value for one frame,
                // and the next frame clamps it to 0.
                _skillTime = _skillTime > 0.000001f ? _skillTime - Time.deltaTime : 0;//占用技能施法时间
                GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);//普攻CD时间
                // Order matters. Queued hits resolve before Common_Attack_Callback checks whether
                // the attack window has ended, and skill cooldowns tick last.
                Attack_IE_Update();
                Common_Attack_Callback();

                UpdateSkillCD();//更新主动技能CD
            }
        }
        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
        {
            base.init(tid, id, name, mid, script, gameMgr, info);
            // Resetting after base.init clears any state left from a previous use of this pooled
            // unit before the skill trees are built.
            ReSetData();

            m_battleManager = gameMgr;


            // Passive, common, active and professional skill trees are all built for the same
            // leader flag. uninit tears down the first three with that flag.
            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitProfessionalSkill(info, GetAttributeManager().GetLeader());


            // Registers resource data for the 40 skill ids 50020000 through 50020039 for this
            // leader and camp. uninit runs the same loop with false.
            for (int i = 0; i < 40; i++)
            {
                int sid = 50020000 + i;
                BattleSkillsManager.Instance.initBattleSkillsResData(sid, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }

            AI = HeroAIFactory.Inst.CreateAI(this, script);
            // When a troop leads, each non-null unit in the troop map points its m_sharedUnit at
            // this unit. This unit's own m_sharedUnit ends as the last non-null unit in the map's
            // iteration order.
            if (GetAttributeManager().GetLeader() == (long)LeaderFlag.TroopAsLeader)
            {
                GetAttributeManager().SetBinding(true);
                CTroop troop = GetAttributeManager().GetTroop();

                foreach (var item in troop.UnitsMap)
                {
                    CUnit commander = item.Value;
                    if (commander != null)
                    {
                        m_sharedUnit = commander;
                        commander.m_sharedUnit = this;
                    }
                }
            }
        }

        public override void uninit()
        {
            // Clears the attack timer first, then unregisters skill trees and the 40 resource ids
            // with the same leader and camp that init used.
            GetInitiativenessManager().SetAtkCurTime(0);//普攻CD时间

            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());

            for (int i = 0; i < 40; i++)
            {
                int sid = 50020000 + i;
                BattleSkillsManager.Instance.initBattleSkillsResData(sid, false, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }

        }
        public override void SetPause(bool iPause)
        {
            base.SetPause(iPause);
        }

        //普攻回调
        // The landing hit's entry of the common skill; each queued hit applies only its own entry.
        private BattleSkillInfo m_curHitSkillInfo;

        /// <summary>
        /// Applies the common skill's effect when a melee hit lands. Entries are filtered to
        /// m_curHitSkillInfo when it is set; when it is null, every entry applies.
        /// </summary>
        private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
        {
            //播放动作完成 播放特效
            if (!GetInitiativenessManager().IsInitiativenessExist())
            {
                return;
            }
            List<BattleSkillInfo> _battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for (int i = 0; i < _battleSkillInfoVec.Count; i++)
            {
                if (m_curHitSkillInfo != null && _battleSkillInfoVec[i] != m_curHitSkillInfo)
                {
                    continue;
                }
                // Single-target and continuous-move entries deal damage to nUnit directly. Every
                // other scope first clears the shared result dictionaries, then runs area logic
                // around targetPosition and fills them.
                if (_battleSkillInfoVec[i]._scope == (int)ScopeType.Single || _battleSkillInfoVec[i]._scope == (int)ScopeType.ContinuousMove)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, _battleSkillInfoVec[i], true, targetPosition);

                }
                else
                {
                    _dictObj.Clear();
                    _dictTroop.Clear();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, _battleSkillInfoVec[i], this,
                        ref _dictObj, ref _dictTroop);
                }
            }
        }
        /// <summary>
        /// Refuses and returns false when paused, dead, unable to move, mid-skill, or when iCase is
        /// false. Otherwise it returns true, even for a null unit, in which case nothing is queued.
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

            // The attack cooldown timer and the current-skill id are reset even when unit is null.
            GetInitiativenessManager().SetAtkCurTime(0);//普攻CD时间
            GetInitiativenessManager().SetSkillIDCur(0);

            if (unit != null)
            {
                m_countDowm_Atk = 0;
                // m_iAttack starts the window that Common_Attack_Callback measures against the
                // common attack cooldown.
                m_iAttack = true;


                float actionSpeed = GetAttributeManager().GetActionSpeed();
                float logicDelayTime = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                // The logic delay shrinks as action speed grows. For example, a _delay_logic of
                // 0.4 at action speed 2 gives 0.2 seconds.
                logicDelayTime = logicDelayTime / actionSpeed;
                {
                    List<BattleSkillInfo> _battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                    for (int i = 0; i < _battleSkillInfoVec.Count; i++)
                    {
                        BattleSkillInfo p = _battleSkillInfoVec[i];
                        Hiter hiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                        hiter._hiter = unit;
                        hiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                        hiter._additionID = nSelect;
                        // Each queued Hiter takes a fresh id, so the last one queued holds the id
                        // GetHiterID returns afterwards. BreakInCommonAttack relies on this to
                        // find it.
                        GetInitiativenessManager().UpdateHiterID(1);
                        hiter._hiterID = GetInitiativenessManager().GetHiterID();
                        hiter._iBreakin = false;
                        hiter.iAction = false;
                        // Only plain attacks, marked by a negative nSelect, wait out the logic
                        // delay. Follow-up (addition) hits start with zero delay.
                        hiter._delayTime = nSelect < 0 ? logicDelayTime : 0;
                        hiter._battleSkillInfo = p;
                        m_hiterList.Add(hiter);
                    }
                }
            }

            return true;
        }

        //技能列表
        public override Dictionary<int, BattleSequenceSkillInfo> Skill_Unit_List()
        {
            // Skill_Unit_List and the two CD getters below only forward to the initiativeness
            // manager.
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
        /// Maps a morale value to a skill id. Positive values give 50020000 plus value. Negative
        /// values skip past nCount entries, so nCount 5 and value -2 give 50020007. Zero gives
        /// 50020000. The cast always targets this unit itself, not nUnit.
        /// </summary>
        public override bool UseSkill_Unit_Morale(CUnit nUnit, int value, int nCount)
        {
            if (value > 0)
            {
                UseSkill_Unit_Morale(50020000 + value, this);//主动
            }else if (value < 0)
            {
                UseSkill_Unit_Morale(50020000 + nCount + Math.Abs(value), this);//被动
            }else
            {
                UseSkill_Unit_Morale(50020000, this);//普攻
            }
            return true;
        }
        public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit)
        {
            // Casts straight from the global skill table and returns false when _sid is absent.
            // Cooldown, pause and cast-state checks are not applied here.
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
            {
                return false;
            }
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
            {
                return false;
            }
            SkillsType utype = (SkillsType)(BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype);
            int cd = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int cd_type = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
            float intervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
            List<BattleSkillInfo> battleSkillInfoVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;


            float delay_logic = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int _sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
            List<float> intervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;

            Vector3 _target = nUnit.transform.position;

            // Only Initiative skills schedule effects; other types return true and do nothing.
            // These coroutines are not added to m_skillHiteList, so BreakInSkill cannot stop them.
            if (utype == SkillsType.Initiative)
            {
                for (int dex = 0; dex < battleSkillInfoVec.Count; dex++)
                {
                    BattleSkillInfo p = battleSkillInfoVec[dex];
                    // Per-entry delays come from intervalTimeList only when it covers every entry.
                    // Otherwise they are spaced evenly: with intervalTime 0.2 and delay_logic 0.5,
                    // three entries fire at 0.5, 0.7 and 0.9 seconds.
                    if (intervalTimeList != null && intervalTimeList.Count > 0 && battleSkillInfoVec.Count <= intervalTimeList.Count)
                    {
                        StartCoroutine(UseSkill__Base_IE(p, nUnit, _target, intervalTimeList[dex] + delay_logic,dex, dex <= _sEffectTime));
                    }
                    else
                    {
                        StartCoroutine(UseSkill__Base_IE(p, nUnit, _target, dex * intervalTime + delay_logic, dex, dex <= _sEffectTime));
                    }
                }
            }

            return true;
        }
        //使用技能
        public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null)
        {
            // Pause blocks the cast. A skill present in the skills map but disabled also blocks
            // it, logs a message and returns false. Failing the cooldown check further down still
            // returns true, even though nothing was cast.
            if (GetAttributeManager().GetPause())
            {
                return false;
            }

            // iHave decides the source of every value below. The entry comes from the skills map
            // when _sid is present, otherwise from the common addition skill, whatever _sid is.
            bool iHave = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                iHave = true;
            }
            if (iHave && !GetInitiativenessManager().GetSkillsMap()[_sid]._enable)
            {
                Debug.Log("Skill is Disenable<------------------------");
                return false; 
            }

            // A unit that cannot move can still cast a forced-conjure skill or a summon skill. The
            // summon check reads the common addition skill when _sid is absent from the skills map.
            if (Unmovable() && !GetInitiativenessManager().ForceConjure(_sid)
                && (!iHave ? GetInitiativenessManager().GetCommonSkill_Addition()._utype :
                GetInitiativenessManager().GetSkillsMap()[_sid]._utype) != (int)SkillsType.Summon_Skill)
            {
                return false;
            }
            // While another skill is playing, only a forced-conjure skill may interrupt it.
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

            SkillsType utype = (SkillsType)(!iHave ? GetInitiativenessManager().GetCommonSkill_Addition()._utype :
                GetInitiativenessManager().GetSkillsMap()[_sid]._utype);
            int cd = !iHave ? GetInitiativenessManager().GetCommonSkill_Addition()._cd :
                GetInitiativenessManager().GetSkillsMap()[_sid]._cd;
            int cd_type = !iHave ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype :
                GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
            // A cd_type equal to CDMasterSID means the skill keys its cooldown by its own id, so
            // _sid replaces it.
            cd_type = cd_type == (int)CDTypeLimitation.CDMasterSID ? _sid : cd_type;
            string actionName = !iHave ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName :
                GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;
            float intervalTime = !iHave ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime :
                GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;

            List<BattleSkillInfo> battleSkillInfoVec = !iHave ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec :
                GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;

            float delay_logic = !iHave ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic :
                GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
            float actionTime_1 = !iHave ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 :
                GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
            float actionTime_2 = !iHave ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 :
                GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
            float actionTime_3 = !iHave ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 :
                GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;

            int _sEffectTime = !iHave ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime :
                GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;
            string _immuneBufInfo = !iHave ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo :
                GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            int _immuneBufInfoAction = !iHave ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction :
                GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;
            List<float> intervalTimeList = !iHave ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList :
                GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
            int _moveType = !iHave ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType :
                GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;
            
            //Use Skill
            if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(cd_type) || cd_type == 0)
            {
                bool isExist = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(cd_type);
                CDStruct struct_1 = null;
                if (isExist)
                {
                    struct_1 = GetInitiativenessManager().GetSkillsCDMap()[cd_type];
                }
                if ((struct_1 != null && struct_1.curTime <= 0) || cd_type == 0)
                {
                    // Only the newest cast's coroutines are kept for BreakInSkill. A cast forced over
                    // a skill still playing stops that skill's coroutines first, so its end callback
                    // cannot clear iActionSkilling mid-cast; otherwise they are forgotten, not stopped.
                    if (iActionSkilling)
                    {
                        for (int c = 0; c < m_skillHiteList.Count; c++)
                        {
                            StopCoroutine(m_skillHiteList[c]);
                        }
                    }
                    m_skillHiteList.Clear();
                    // Follow-up skills scale all their timings by action speed. For example, at
                    // speed 2 a delay_logic of 0.6 becomes 0.3 and actionTime_2 halves too.
                    if (utype == SkillsType.Initiative_Addition)
                    {
                        float actionSpeed = GetAttributeManager().GetActionSpeed();
                        actionTime_1 /= GetAttributeManager().GetActionSpeed();
                        actionTime_2 /= GetAttributeManager().GetActionSpeed();
                        actionTime_3 /= GetAttributeManager().GetActionSpeed();
                        delay_logic /= GetAttributeManager().GetActionSpeed();
                        intervalTime /= GetAttributeManager().GetActionSpeed();
                    }

                    // An immune buff applies at once for actionTime_2 when its action flag is 1 or
                    // there is no wind-up time. Otherwise it is started as a tracked coroutine
                    // that waits actionTime_1 first, so BreakInSkill can cancel it.
                    if(_immuneBufInfo != null && !_immuneBufInfo.Equals("null"))
                    {
                        if (_immuneBufInfoAction == 1 || actionTime_1 <= 0)
                        {
                            SetImmuneBuf(_immuneBufInfo, true, actionTime_2, _sid);
                        }else{
                            Coroutine co = StartCoroutine(SetImmuneBuf(_immuneBufInfo, true, actionTime_1, _sid, actionTime_2));
                            m_skillHiteList.Add(co);
                        }
                    }

                    // Set before the action branch so that the branches below can clear it for
                    // casts with no animation to wait for.
                    iActionSkilling = true;
                    if (iAction)
                    {
                        GetInitiativenessManager().SetSkillIDCur(_sid);
                        if (actionName != null && !actionName.Equals("null"))
                        {
                            if (utype == SkillsType.Initiative_Addition)
                            {
                                // For follow-up skills the animation length is the common attack
                                // cooldown in seconds. For example, 1500 ms gives 1.5.
                                actionTime_1 = GetInitiativenessManager().GetCommonAtkCD() * 1f / 1000f;
                            }

                            GetStatusManager().ChangeAnimation(actionName, actionTime_1);
                            {
                                switch (utype)
                                {
                                    case SkillsType.Initiative:
                                    case SkillsType.Summon_Skill:
                                    case SkillsType.forcibly:
                                        {
                                            // For these types, the callback clears iActionSkilling
                                            // after wind-up plus actionTime_2. Other types keep
                                            // the flag until the common attack window closes or
                                            // BreakInSkill runs.
                                            Coroutine co = StartCoroutine(UseSkill_Unit_Callback_Action(actionName, actionTime_1 + actionTime_2, _sid));
                                            m_skillHiteList.Add(co);
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        else if (_moveType == 0 && (utype == SkillsType.Initiative || utype == SkillsType.Summon_Skill || utype == SkillsType.forcibly))
                        {
                            // With no animation name and no movement, these types have nothing to
                            // wait for, so the caster is freed immediately.
                            iActionSkilling = false;
                        }
                    }
                    else
                    {
                        iActionSkilling = false;
                    }
                    Vector3 _target = nUnit.transform.position;
                    if (utype == SkillsType.Initiative_Addition)
                    {
                        // 选择哪个技能为追加技
                        if (nSelect < battleSkillInfoVec.Count && nSelect >= 0)
                        {
                            BattleSkillInfo p = battleSkillInfoVec[nSelect];
                            Coroutine co = StartCoroutine(UseSkill__Base_IE(p, nUnit, _target, 0 * intervalTime + delay_logic, nSelect, true));
                            m_skillHiteList.Add(co);
                        }
                    }
                    else
                    {
                        // The caster stays held for the longer of the time already held and
                        // entries times intervalTime. For example, four entries at 0.25 hold it
                        // for at least 1.0 second.
                        float time_r = battleSkillInfoVec.Count * intervalTime;
                        _skillTime = _skillTime > time_r ? _skillTime : time_r;//占用施法时间
                        for (int dex = 0; dex < battleSkillInfoVec.Count; dex++)
                        {
                            BattleSkillInfo p = battleSkillInfoVec[dex];

                            if (intervalTimeList != null && intervalTimeList.Count > 0 && battleSkillInfoVec.Count <= intervalTimeList.Count)
                            {
                                
                                    Coroutine co = StartCoroutine(UseSkill__Base_IE(p, nUnit, _target, intervalTimeList[dex] + delay_logic, dex, dex <= _sEffectTime));
                                    m_skillHiteList.Add(co);
                           
                            }
                            else
                            {
                                Coroutine co = StartCoroutine(UseSkill__Base_IE(p, nUnit, _target, dex * intervalTime + delay_logic, dex,dex <= _sEffectTime));
                                m_skillHiteList.Add(co);
                            }
                        }
                    }
                    // Condition and strengthening logic run only after every effect is scheduled,
                    // and the current-CD update for _sid comes last.
                    Dictionary<int, BattleSequenceSkillInfo> skillsMap = GetInitiativenessManager().GetSkillsMap();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(iHave, ref skillsMap, _sid, ref m_iAttack, ref m_countDowm_Atk, this);
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(iHave, ref skillsMap,_sid, this);
                    GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0, 0);
                }
            }
            return true;
        }
        //子弹回调
        public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos)
        {
            // Returns true without doing anything. Projectile hits for this unit are handled in
            // UseSkill_Projectile_Callback.
            return true;
        }
        //普攻完成回调
        public override bool Common_Atk_Callback(int id, GameObject target)
        {
            // Returns the unit to fight idle after an attack completes, unless it is dead or the
            // fight is over.
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(GetAttributeManager().GetSkip());
            }
            return true;
        }
        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
        {
            // Whatever the base sets, this override always ends with results._enable set to true
            // and returns true.
            base.Update_Unit_Skill_Passiveness_Status(ref results);

            //特别指定
            bool iFlag = false;
            {
                iFlag = true;
            }
            results._enable = iFlag;
            return iFlag;
        }

        public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, ulong key, PassiveResults result, bool operation, bool isShowEffect)
        {
            // Without a passive flag table nothing can be marked, so it returns false.
            if (!GetPassivenessManager().IsPassivenessFlagExist())
            {
                return false;
            }

            Update_Unit_Skill_Passiveness_Status(ref result);

            // Adds the flag only when adding is requested, the key is new and the result is
            // enabled. It removes the flag only when the key exists. Duplicate adds and removals
            // of missing keys fall through and return false.
            if (operation && !GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key) && result._enable)
            {
                // The table entry is written before the skill and passiveness updates, so the
                // manager's own mark step sees the key already registered.
                GetPassivenessManager().GetpassivenessFlagDic().Add(key, result._rid);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, true);
                GetPassivenessManager().SetPassiveness(key, result, true);

                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, true, isShowEffect);
                return true;
            }
            else if (!operation && GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key))
            {
                bool iFlag = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, false);
                GetPassivenessManager().SetPassiveness(key, result, false);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false, isShowEffect);
                return iFlag;
            }
            return false;
        }

        public override bool UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo, CUnit m_target, Vector3 m_targetPos, int nIndex)
        {
            // Runs the skill's effect at the impact point, using the entry index the projectile
            // carried.
            base.UseSkill_Projectile_Callback(battleSkillInfo, m_target, m_targetPos, nIndex);

            string modeStr = battleSkillInfo._modeName;
            STarget _target = (STarget)(battleSkillInfo._sTarget);

            {
                if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(m_target, m_targetPos, false, battleSkillInfo, this,
                        ref _dictObj, ref _dictTroop, nIndex);
                }
            }

            // Each impact returns at most one Hiter from m_hiterList_Remove to the pool, taking
            // the oldest first.
            if (m_hiterList_Remove != null && m_hiterList_Remove.Count > 0)
            {
                Hiter hiter_0 = m_hiterList_Remove[0];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref hiter_0);
                m_hiterList_Remove.Remove(hiter_0);
            }

            //是否跳过ui
            bool iSkipUI = GetAttributeManager().GetSkip();
            // The visual effect is skipped when the entry has no mode name, or when UI is skipped.
            if(modeStr == null || modeStr.Equals("null") || iSkipUI == true)
            {
                return true;
            }

            //技能特效显示
            PlaySkill_TakeHand_Course(m_target, m_targetPos, _target, modeStr, battleSkillInfo, 0);

            return true;
        }

        //技能表现
        private void PlaySkill_TakeHand_Course(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            // Places a pooled effect in one of three ways: at the ground point, on the target, or
            // under the caster's Bip child. It is returned to the pool after the entry's
            // _sustainTime.
            GameObject skill = BattlePrefabManager.Instance.GetBattlePoolObject(nameStr);
            if (skill != null)
            {
                if (_target == STarget.Other)//地面位置
                {
                    skill.transform.parent = this.transform.parent;

                    Vector3 height = skill.transform.position.y * Vector3.up;
                    {
                        // The target's y is multiplied by zero, so only its x and z are used. The
                        // effect keeps the height it came out of the pool with.
                        Vector3 targetPosTemp = targetPositon.x * Vector3.right + targetPositon.y * Vector3.zero + targetPositon.z * Vector3.forward;
                        skill.transform.position = targetPosTemp + height;
                    }
                }
                else if (_target == STarget.Target && unit != null)//目标本身
                {
                    Vector3 _targetPosition = unit.transform.position;
                    skill.transform.parent = unit.gameObject.transform.parent;
                    // The target's world position is written as a local position under the
                    // target's parent.
                    skill.transform.localPosition = _targetPosition;
                }
                else//绑定自身
                {
                    skill.transform.parent = this.transform.Find("Bip");
                    skill.transform.localPosition = Vector3.zero;
                }

                {
                    float _revertTime = battleSkillInfo._sustainTime;
                    StartCoroutine(ReturnSkill_IE(skill, nameStr, _revertTime));
                }
            }
        }
        //技能特效销毁
        IEnumerator ReturnSkill_IE(GameObject obj, string nameStr, float delay)
        {
            // Converts the delay into a count of fixed steps, waits that many FixedUpdate yields,
            // then hands the object back to its pool under nameStr.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; ++i)
            {
                yield return Yielders.FixedUpdate;
            }
            BattlePrefabManager.Instance.ReturnBattleObjectToPool(nameStr, obj);
        }
        public override void PlayHit()
        {
            base.PlayHit();
        }
        public override void StopAction(string message, bool isCompel = false)
        {
            // While paused, stop requests are ignored.
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            base.StopAction(message, isCompel);
        }
        public override void UnitDead()
        {
            // Death is ignored while paused. Otherwise the base death handling runs, then the AI
            // radius is set to 1.
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            base.UnitDead();
            SetRovAIRadius(1.0f);
        }
        /// <summary>
        /// Left empty. The base version runs only from UpdateExt, which calls it explicitly.
        /// </summary>
        public override void UpdateFightInfo()
        {
        }


        public override bool Update_Unit_Skill_Passiveness()
        {
            // Visits every countdown result of every passive skill. Only HP recovery does anything
            // in the detail handler.
            if (!GetPassivenessManager().IsPassivitySkillCountDownExist())
            {
                return false;
            }

            foreach (var item1 in GetPassivenessManager().GetPassivitySkillCountDownDic())
            {
                Dictionary<ulong, PassiveResults> resultDic = item1.Value;

                foreach (var item2 in resultDic)
                {
                    Update_Unit_Skill_PassivenessDetail(item2.Value);
                }
            }

            return true;
        }

        public bool Update_Unit_Skill_PassivenessDetail(PassiveResults info)
        {
            switch ((PassiveResultsType)info._prType)
            {
                case PassiveResultsType.Nothing:
                    break;
                case PassiveResultsType.Result_Recover_HP:
                    {
                        if (!info._enable)
                        {
                            break;
                        }

                        // A timer reaching the interval resets to 0, not to the remainder, so any
                        // excess time is dropped. With an interval of 1.0 and steps of 0.02, one
                        // heal happens every 50 calls.
                        info._curTime += Time.deltaTime;
                        if (info._curTime >= info._intervalTime)
                        {
                            info._curTime = 0;

                            int max_hp = GetAttributeManager().GetMaxHp();
                            int _value = info._value;//基础

                            // The cast to int truncates the max-HP share, which is then added to
                            // the flat base. The total is applied as Real-type HP change with this
                            // unit as the source.
                            _value += (int)(max_hp * info._percent * 100 / 100);//百分比

                            GetAttributeManager().UpdateHp(0, 0, 0, ref _value, max_hp, Harm_Type.Real, this);
                        }
                    }
                    break;
                case PassiveResultsType.Result_Recover_MP:
                    break;
                default:
                    break;
            }
            return true;
        }

        public override bool UnitIsDead()
        {
            // Only forwards to the base check.
            bool ret = base.UnitIsDead();
            return ret;
        }

        //碰撞体检测(方形的)
        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {
            // Fills _dictObj from the battle grid around this unit's x and z within radius.
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(this.transform.position.x, this.transform.position.z, radius, ref _dictObj);
        }
        //动作播放完再回调
        IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay, int sid)
        {
            // Waits out the animation in fixed steps. It goes back to fight idle only if the unit
            // is still casting, alive and the fight continues. iActionSkilling is cleared in every
            // case.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; ++i)
            {
                yield return Yielders.FixedUpdate;
            }

            if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }
            iActionSkilling = false;
        }
        //技能
        IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, 
            float delay, int nIndex, bool iPlayEffect)
        {

            // Waits the entry's scheduled delay in fixed steps before deciding anything, so the
            // target's and caster's state are judged at fire time.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; ++i)
            {
                yield return Yielders.FixedUpdate;
            }

            string nameStr = battleSkillInfo._modeName;
            string projectileStr = battleSkillInfo._projectile;
            STarget _target = (STarget)(battleSkillInfo._sTarget);
            Trajectory _trajectory = (Trajectory)(battleSkillInfo._trajectory);
            float _takeHandTime = battleSkillInfo._sDelay_takeHand;
            float _hithandTime = battleSkillInfo._sDelay_hithand;
            ScopeType _scope = (ScopeType)(battleSkillInfo._scope);

            //目标死亡
            bool iContinue = true;
            // Single-target scopes need a live reference to the target. Area scopes still fire at
            // the stored position when unit is null.
            if (_scope == ScopeType.Single || _scope == ScopeType.MultipleSingle)
            {
                if(unit == null)
                {
                    iContinue = false;
                }
            }
            // A caster that died during the wait drops the effect and releases its cast hold.
            if (UnitIsDead())
            {
                iContinue = false;
                iActionSkilling = false;
                _skillTime = 0;
            }
            if (iContinue)
            {
                switch(_trajectory)
                {
                    // Only the Common trajectory acts here, after take-hand plus hit-hand delay.
                    // The started Logic_IE is not tracked, so BreakInSkill cannot stop it once it
                    // starts.
                    case Trajectory.Common:
                        StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex));
                        break;
                    case Trajectory.Bullet:
                        break;
                    case Trajectory.Link:
                        break;
                    case Trajectory.Disperse:
                        break;
                }
            }
        }
        //技能逻辑效果
        IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
        {
            // After the delay, runs skill logic on the shared _dictObj and _dictTroop, but only if
            // the target still exists.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; ++i)
            {
                yield return Yielders.FixedUpdate;
            }

            if (unit != null && m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this,
                    ref _dictObj, ref _dictTroop, nIndex);
            }
        }
        //圆形检测
        private void DetectionRoundObject(Camp nCamp, float radius, ref Dictionary<uint, CUnit> nDictObj)
        {
            // Clears the output first so results from earlier searches are not merged in. It then
            // collects objects within radius of this unit's position.
            nDictObj.Clear();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(transform.position, 0, radius, ref nDictObj, this.gameObject);
        }

        //镜头移动
        public void OnCameraMoveToTarget(AnimationEvent nAnimationEvent)
        {
            // Handles a camera animation event. It moves the main camera to the parsed x and z,
            // keeps its height, and passes the result to the Lua function
            // GlobalFunc.SetPosCamer_C.
            Camera myCamera = GameObject.Find("Main Camera").GetComponent<Camera>();
            if (myCamera == null)
            {
                return;
            }

            string div = nAnimationEvent.stringParameter;//动画CAMERA事件参数列表

            string p = div;
            string msg = ",";
            // The event text is "x" or "x,z", split at the last comma. With only x, z becomes 0.
            // float.Parse uses the invariant culture and throws on malformed text.
            int idx = p.LastIndexOf(msg);
            float cx = 0;
            float cz = 0;
            if (idx < 0)
            {
                cx = float.Parse(p, CultureInfo.InvariantCulture);
            }
            else
            {
                string msg1 = p.Substring(0, idx);
                cx = float.Parse(msg1, CultureInfo.InvariantCulture);

                //cz
                idx = idx + 1;
                int countz = p.Length - idx;
                string msg2 = p.Substring(idx, p.Length - idx);
                cz = float.Parse(msg2, CultureInfo.InvariantCulture);
            }


            // For example, "12.5,-3" gives x 12.5 and z -3, and "7" gives x 7 and z 0.
            Vector3 _curr = myCamera.transform.position;

            _curr.x = cx;
            _curr.z = cz;

            Util.CallMethod("GlobalFunc", "SetPosCamer_C", _curr);
        }

        public void ChangeCameraPos(ref Vector3 targetPos)// 第二摄像机LookAt位置
        {
            Camera myCamera = GameObject.Find("Main Camera").GetComponent<Camera>(); ;
            if (myCamera == null)
            {
                return;
            }
            // Changes only targetPos. Its y becomes the camera's height, and its z is pulled back
            // by that height divided by the tangent of the camera pitch.
            Vector3 myPos = myCamera.transform.position;
            myPos.y = targetPos.y;
            myPos.z = myPos.z + 1.5f;
            Quaternion quion = myCamera.transform.rotation;
            Vector3 vb = quion.eulerAngles;
            targetPos.y = myCamera.transform.position.y;
            // For example, a camera height of 10 at a 45 degree pitch gives tan 1, so z drops by
            // 10.
            targetPos.z = targetPos.z - (targetPos.y / Mathf.Tan(Mathf.PI * vb.x / 180));

        }
        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            // The event's int parameter is the skill id, and non-positive ids are ignored.
            int sid = nAnimationEvent.intParameter;
            if (sid <= 0)
            {
                return;
            }

            string _shakeStr = nAnimationEvent.stringParameter;
            bool iHave = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
            {
                iHave = true;
            }

            // When the id is not in the skills map the method returns here. Only skills in the map
            // reach the shake lookup below.
            if (!iHave)
            {

                if (GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
                {
                    iHave = true;
                }
                if (iHave)
                {
                    float shake = GetInitiativenessManager().GetSkillsMap()[sid]._shake;
                    float delay_shakeTime = GetInitiativenessManager().GetSkillsMap()[sid]._delay_shakeTime;

                    if (shake >= 1 && GetAttributeManager().GetLeader() >= 1)
                    {
                        m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(shake, this, sid);
                    }
                }
                else
                {
                    return;
                }
            }

            float shake_1 = !iHave ? GetInitiativenessManager().GetCommonSkill_Addition()._shake :
               GetInitiativenessManager().GetSkillsMap()[sid]._shake;
            float delay_shakeTime_1 = !iHave ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime :
                GetInitiativenessManager().GetSkillsMap()[sid]._delay_shakeTime;

            // Shakes only for a strength of at least 1 and a leader flag of at least 1.
            if (shake_1 >= 1 && GetAttributeManager().GetLeader() >= 1)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(shake_1, this, sid);
            }
        }
        //将领-技能名配音
        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            // Plays the skill-name voice at the event's float volume. It uses the skills map entry
            // when sid is present, otherwise the common addition skill.
            int sid = nAnimationEvent.intParameter;
            if (sid <= 0)
            {
                return;
            }
            bool iHave = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
            {
                iHave = true;
            }

            string sexStr = nAnimationEvent.stringParameter;
            float volume = nAnimationEvent.floatParameter;

            SetSkillName(!iHave ? GetInitiativenessManager().GetCommonSkill_Addition() :
                GetInitiativenessManager().GetSkillsMap()[sid], volume);
        }

        //普通攻击
        private void Attack_IE_Update()
        {
            // Each fixed step shortens every queued hit's delay, clamped at 0. Only the head of
            // the queue then advances, so at most one hit resolves per step.
            if (m_hiterList == null || m_hiterList.Count <= 0 || UnitIsDead())
            {
                return;
            }

            for (int i = 0; i < m_hiterList.Count; i++)
            {
                Hiter hiter = m_hiterList[i];
                hiter._delayTime -= Time.deltaTime;
                hiter._delayTime = hiter._delayTime > 0 ? hiter._delayTime : 0;   
            }

            // The head goes through two phases. On the first visit it is marked acting and its
            // attack animation starts. Once its delay is 0, a later visit resolves it and returns
            // it to the pool.
            Hiter hiter_0 = m_hiterList[0];
            if (hiter_0._battleSkillInfo._trajectory == (int)Trajectory.Bullet)//子弹
            {
                if (hiter_0._delayTime <= 0)
                {
                    if (hiter_0.iAction)
                    {
                        if (!hiter_0._iBreakin)
                        {
                            // Plain hits record their entry in m_curHitSkillInfo before firing.
                            // Follow-up hits instead cast the common addition skill, picking the
                            // entry with _additionID.
                            if (hiter_0._additionID < 0)
                            {
                                m_curHitSkillInfo = hiter_0._battleSkillInfo;
                                Shoot_IE_Update_IE(hiter_0._hiter,hiter_0._additionID, 0);
                            }
                            else
                            {
                                int _sid = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                                UseSkill_Unit(_sid, hiter_0._hiter, hiter_0._additionID);
                            }
                        }
                        else
                        {
                            // A hit broken in before resolving deals nothing and closes the attack
                            // window early.
                            m_iAttack = false;
                            m_countDowm_Atk = 0;
                        }
                        m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref hiter_0);
                        m_hiterList.Remove(hiter_0);
                    }
                    else
                    {
                        // A head whose delay is already 0 on its first visit only starts its
                        // animation here. It resolves on the next step, so each hit takes at least
                        // two steps.
                        hiter_0.iAction = true;
                        if (hiter_0._additionID < 0 && !hiter_0._iBreakin)
                        {
                            PlayAttackRandom(hiter_0._hiter, true, hiter_0._additionID, "Attack_2", "Attack_2");
                        }
                    }
                }
                else
                {
                    if (!hiter_0.iAction)
                    {
                        hiter_0.iAction = true;
                        if (hiter_0._additionID < 0 && !hiter_0._iBreakin)
                        {
                            PlayAttackRandom(hiter_0._hiter, true, hiter_0._additionID, "Attack_2", "Attack_2");
                        }
                    }
                }
            }
            else//近战
            {
                if (hiter_0._delayTime <= 0)
                {
                    if (hiter_0.iAction)
                    {
                        if (!hiter_0._iBreakin)
                        {
                            if (hiter_0._additionID < 0)
                            {
                                m_curHitSkillInfo = hiter_0._battleSkillInfo;
                                // Melee damage is applied at the target's current position, so a
                                // target that moved during the delay is still hit.
                                AttackCallBack_IE(ref hiter_0._hiter, hiter_0._hiter.gameObject.transform.position);
                            }
                            else
                            {
                                int _sid = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                                UseSkill_Unit(_sid, hiter_0._hiter, hiter_0._additionID);
                            }
                        }
                        else
                        {
                            m_iAttack = false;
                            m_countDowm_Atk = 0;
                        }
                        m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref hiter_0);
                        m_hiterList.Remove(hiter_0);
                    }
                    else
                    {
                        hiter_0.iAction = true;
                        if (hiter_0._additionID < 0 && !hiter_0._iBreakin)
                        {
                            base.PlayAttack(hiter_0._hiter, true, hiter_0._additionID);
                        }
                    }
                }
                else
                {
                    if (!hiter_0.iAction)
                    {
                        hiter_0.iAction = true;
                        if (hiter_0._additionID < 0 && !hiter_0._iBreakin)
                        {
                            base.PlayAttack(hiter_0._hiter, true, hiter_0._additionID);
                        }
                    }
                }
            }
        }
    
        public void PlayAttackRandom(CUnit unit, bool iCase, int nSelect, string action_1, string action_2)
        {
            // Action_1 plays on a roll of 0 and always for a normal soldier; any other roll plays
            // action_2. Both callers here pass "Attack_2" for both.
            int _rm = Util.Random(0,2);
            if (_rm == 0 || GetAttributeManager().GetLeader() == (long)LeaderFlag.NormalSolider)
            {
                base.PlayAttack(unit, iCase, nSelect,action_1);
            }else{
                base.PlayAttack(unit, iCase, nSelect, action_2);
            }

        }

        public void Shoot_IE_Update_IE(CUnit objUnit, int _additionID,float delay)
        {
            // Returns early when the common skill has no entries or no hit entry has been
            // recorded.
            List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;

            if(battleSkillInfoVec == null || battleSkillInfoVec.Count <= 0)
            {
                return;
            }

            BattleSkillInfo _battleSkillInfo = m_curHitSkillInfo;

            if(_battleSkillInfo == null)
            {
                return;
            }

            bool iExtData = false;
            // If this unit has the jump or nipBalistic attribute, the first jumpMutation extension
            // replaces the entry and the projectile is flagged as extended.
            if (_battleSkillInfo._uidExtData != null && _battleSkillInfo._uidExtData.Count > 0)
            {
                //特技
                if (IsHaveAttributeType((int)UidExtType.jump) || IsHaveAttributeType((int)UidExtType.nipBalistic))
                {
                    for (int i = 0; i < _battleSkillInfo._uidExtData.Count; i++)
                    {
                        BattleSkillInfo tempExt = _battleSkillInfo._uidExtData[i];
                        if (tempExt._uidExtType == (int)UidExtType.jumpMutation)
                        {
                            _battleSkillInfo = _battleSkillInfo._uidExtData[i];
                            iExtData = true;
                            break;
                        }
                    }
                }
            }

            string projectileStr = _battleSkillInfo._projectile;
            CUnit _casterObj = this;
            bool iSkipUI = GetAttributeManager().GetSkip();

            // The launch point is the entry's sender offset, built from its x, y and z fields.
            Vector3 senderPoint = Vector3.right * _battleSkillInfo._senderPointX + Vector3.up * _battleSkillInfo._senderPointY +
                Vector3.forward * _battleSkillInfo._senderPointZ;

            //子弹(CD计算,时间到发射)
            CProjectile _fireBall = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(projectileStr);
            // The index passed is that of the recorded entry, not the replacement, so impact logic
            // keeps the original entry order.
            _fireBall.CreateOneMagicBall(_casterObj, objUnit, objUnit.gameObject.transform.position, m_bulletAngle, m_bulletSpeed, projectileStr, m_battleManager,
                _battleSkillInfo, GetInitiativenessManager().GetCommonSkill(),
                    iExtData, battleSkillInfoVec.IndexOf(m_curHitSkillInfo), senderPoint, true, iSkipUI);

            _fireBall.SetAdditionID(_additionID);//普攻标记
            // This unit is registered as the projectile's delegate, under a type name given as a
            // string.
            _fireBall.SetDelegate(this, "CBalckDragon");
            if (BFLogic)
            {
                BFLogic.AddOneCProjectile(_fireBall);
            }
        }
        //虛功(普攻发射子弹)
        public void Common_Attack_Callback()
        {
            // Measures the window since PlayAttack against the common attack cooldown in
            // milliseconds. For example, a 1200 ms cooldown closes the window after 1.2 seconds.
            if (m_iAttack)
            {
                m_countDowm_Atk += Time.deltaTime;
                int logicDelayCommon = GetInitiativenessManager().GetCommonAtkCD();
                if (m_countDowm_Atk * 1000 >= logicDelayCommon)
                {
                    m_iAttack = false;
                    m_countDowm_Atk = 0;
                    // Closing the window also frees the caster from any skill cast, then the unit
                    // returns to fight idle.
                    iActionSkilling = false;
                    //目标受击
                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, this.gameObject);
                }
            }
        }
        /// <summary>
        /// Acts only on forced, unpaused interrupts. It marks the queued hit holding the latest
        /// hiter id as broken, so that hit resolves with no effect.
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
        /// A forced interrupt stops every tracked skill coroutine and clears the list. It then
        /// returns to idle unless the unit is dead or the fight is over, and releases the cast
        /// state and current-skill id.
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
                    Coroutine co = m_skillHiteList[i];
                    StopCoroutine(co);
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
        //技能cd
        private void UpdateSkillCD()
        {
            // Called once per fixed step from FixedUpdate, after queued hits and the attack window
            // are handled.
            GetInitiativenessManager().UpdateSkillCD();
        }
    }
}
