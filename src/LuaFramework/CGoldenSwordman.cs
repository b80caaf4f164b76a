/*
 * Drives one battle unit on top of CUnit: it queues normal-attack hits, casts sequenced skills and
 * applies passive results. init builds the skill trees, registers a fixed block of morale skill
 * ids, creates the AI and finds the passive results it gates by HP. uninit undoes the trees and
 * the registrations. On each fixed tick while the fight runs, FixedUpdate ages the skill timer,
 * steps the hit queue that PlayAttack fills, counts down the common attack and updates skill CDs.
 * UseSkill_Unit schedules its hits as coroutines kept in m_skillHiteList so that BreakInSkill can
 * stop them, and animation events feed screen shake and skill names.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XftWeapon;

namespace LuaFramework
{
    /// <summary>
    /// 士兵类- 金剑士
    /// </summary>
    public partial class CGoldenSwordman : CUnit
    {
        public CGoldenSwordman(uint id) : base(id)
        {
            // Awake and ReSetData later replace m_swordTrail with the weapon bone path before any
            // lookup, so the trail path set here is not the one that gets searched for.
            m_swordTrail = "Bip/Bip001/Bip001 Prop1/FX_20001_Attack";
            m_swordWeapon = "Bip/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand/Bone011/X_weapon";
        }

        // 对象初始化,不使用构造函数（失去mono引用）
        public override void Awake()
        {
            base.Awake();
            // The collections are created here rather than in the constructor. ReSetData, Start
            // and the hit queue all assume they exist, so Awake must run before init or Start.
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
            m_addAtkFunction_rid = 0;
            m_addAtkFunction = 0;

            m_swordTrail = "Bip/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand/Bone011/X_weapon";

            // Only leader units (GetLeader() >= 1) show the trail. The path under the right-hand
            // bone is looked up, activated and its XWeaponTrail cached, then
            // ActionFrameCallback(0) moves it to layer 13. If the path is missing, m_TrailRenderer
            // is left as it was.
            if (GetAttributeManager().GetLeader() >= 1)
            {
                Transform swordName = gameObject.transform.Find(m_swordTrail);
                if(swordName != null)
                {
                    swordName.gameObject.SetActive(true);
                    m_TrailRenderer = swordName.GetComponent<XWeaponTrail>() as XWeaponTrail;
                    ActionFrameCallback(0);
                }
            }
        }

        // 逻辑重置
        private void ReSetData()
        {
            // Clears the same state that Awake builds, without reallocating, so the unit can be
            // initialized again by init. It relies on Awake having created the collections and on
            // base.init having set up the attribute manager read below.
            m_hiterList.Clear();
            m_skillHiteList.Clear();
            _dictObj.Clear();
            _dictTroop.Clear();
            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0;
            m_iAttack = false;
            m_hpChangeFunction = 0;
            m_hpChangeFunction_rid = 0;
            m_addAtkFunction_rid = 0;
            m_addAtkFunction = 0;

            m_swordTrail = "Bip/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand/Bone011/X_weapon";

            if (GetAttributeManager().GetLeader() >= 1)
            {
                Transform swordName = gameObject.transform.Find(m_swordTrail);
                if (swordName != null)
                {
                    swordName.gameObject.SetActive(true);
                    m_TrailRenderer = swordName.GetComponent<XWeaponTrail>() as XWeaponTrail;
                    ActionFrameCallback(0);
                }
            }
        }

        // 对象销毁
        public override void OnDestroy()
        {
        }

        // 对象实例化
        public override void Start()
        {
            // Start runs after Awake, so the lists already exist. Only the attack and skill timers
            // and flags are reset here, not the dictionaries or the passive ids.
            base.Start();
            m_countDowm_Atk = 0;
            m_iAttack = false;
            iActionSkilling = false;
            _skillTime = 0;
            m_hiterList.Clear();
            m_skillHiteList.Clear();
        }

        // 对象逻辑帧
        public override void UpdateExt()
        {
            // A paused unit does no per-frame work. Neither does a unit whose fight is not both
            // ready and started, or is already over.
            if (GetAttributeManager().GetPause())
            {
                return;
            }

            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || true == m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                return;
            }

            // base.UpdateFightInfo is called explicitly because this class overrides
            // UpdateFightInfo with an empty body, so a plain call would do nothing.
            UpdateFightInfoExt();
            base.UpdateFightInfo();

            base.UpdateExt();
        }

        public override void TakeBackHand()
        {
        }

        //帧打击
        private void Attack_IE_Update()
        {
            // Each tick, every queued hiter's delay counts down and is clamped at 0, but only the
            // head entry is acted on. A head entry needs two visits. The first sets iAction and,
            // for a normal attack that was not broken in, plays the attack animation. The hit
            // lands once iAction is set and the delay has reached 0. With a 0.4 s delay at 1/30 s
            // ticks, the animation starts on the first tick and the hit lands around the 12th.
            if (null != m_hiterList && m_hiterList.Count > 0 && false == UnitIsDead())
            {
                Hiter info;
                for (int i = 0; i < m_hiterList.Count; ++i)
                {
                    info = m_hiterList[i];
                    info._delayTime -= Time.deltaTime;
                    info._delayTime = (info._delayTime <= 0) ? 0 : info._delayTime;
                }

                // Because only the head is processed, at most one entry lands per tick. The next
                // entry starts its own animation on the tick after the head is removed.
                Hiter hiter = m_hiterList[0];
                if (hiter._delayTime <= 0)
                {
                    if (hiter.iAction)
                    {
                        if (false == hiter._iBreakin)
                        {
                            // A negative _additionID marks a normal attack, and the hit applies
                            // only this entry's skill info through m_curHitSkillInfo. Otherwise
                            // the entry casts the common addition skill, with _additionID choosing
                            // which of its entries fires.
                            if (hiter._additionID < 0)
                            {
                                m_curHitSkillInfo = hiter._battleSkillInfo;
                                AttackCallBack_IE(ref hiter._hiter, hiter._hiter.gameObject.transform.position);
                            }
                            else
                            {
                                int nSkillid = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                                UseSkill_Unit(nSkillid, hiter._hiter, hiter._additionID);
                            }
                        }
                        else
                        {
                            // An entry marked by BreakInCommonAttack lands nothing and stops the
                            // common attack timer instead.
                            m_iAttack = false;
                            m_countDowm_Atk = 0;
                        }
                        // The hiter goes back to the pool before it is dropped from the list, so
                        // it must not be touched after this.
                        m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref hiter);
                        m_hiterList.Remove(hiter);
                    }
                    else
                    {
                        hiter.iAction = true;
                        if (hiter._additionID < 0 && false == hiter._iBreakin)
                        {
                            PlayAttackRandom(hiter._hiter, true, hiter._additionID, "Attack", "Attack_1");
                        }
                    }
                }
                else
                {
                    if (false == hiter.iAction)
                    {
                        hiter.iAction = true;
                        if (hiter._additionID < 0 && false == hiter._iBreakin)
                        {
                            PlayAttackRandom(hiter._hiter, true, hiter._additionID, "Attack", "Attack_1");
                        }
                    }
                }
            }
        }

        public void PlayAttackRandom(CUnit unit, bool iCase, int nSelect, string action_1, string action_2)
        {
            int _r_i = Util.Random(0, 2);
            // Non-leader units (GetLeader() == 0) always play action_1. Leaders play action_1 when
            // the roll from Util.Random(0, 2) is 0, and action_2 otherwise.
            if (_r_i == 0 || GetAttributeManager().GetLeader() == 0)
            {
                base.PlayAttack(unit, iCase, nSelect, action_1);
            }
            else
            {
                base.PlayAttack(unit, iCase, nSelect, action_2);
            }
        }

        //普通攻击计时
        public void Common_Attack_Callback()
        {
            if (m_iAttack)
            {
                // m_countDowm_Atk counts seconds while the CD is in milliseconds, hence the
                // multiplication by 1000. With a CD of 1200, the attack ends once 1.2 s have built
                // up. The end clears the attack and skilling flags and returns the unit to fight
                // idle through Common_Atk_Callback.
                m_countDowm_Atk += Time.deltaTime;
                int CommonAtkCD = GetInitiativenessManager().GetCommonAtkCD();
                if (m_countDowm_Atk * 1000 >= CommonAtkCD)
                {
                    m_iAttack = false;
                    m_countDowm_Atk = 0f;
                    iActionSkilling = false;
                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, gameObject);
                }
            }
        }

        public override void BreakInCommonAttack(string message, bool isCompel)
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }

            // Only a forced break (isCompel) has any effect, and a paused unit ignores even that.
            if (!isCompel)
            {
                return;
            }

            if (false == UnitIsDead() && false == m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }

            if (null == m_hiterList || m_hiterList.Count <= 0)
            {
                return;
            }

            // Only the first entry whose _hiterID equals the manager's current hiter id is marked.
            // PlayAttack stamps each new entry with that id right after UpdateHiterID(1), so this
            // targets the most recently queued entry. The mark is acted on when that entry reaches
            // the head in Attack_IE_Update.
            int hiterid = GetInitiativenessManager().GetHiterID();
            for (int i = 0; i < m_hiterList.Count; i++)
            {
                if (hiterid == m_hiterList[i]._hiterID)
                {
                    m_hiterList[i]._iBreakin = true;
                    break;
                }
            }
        }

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
            
            // Stops every coroutine that UseSkill_Unit stored: the delayed hits, the immune-buff
            // timer and the end-of-action callback. Logic_IE coroutines that a hit has already
            // started, and the hits from UseSkill_Unit_Morale, are not in the list and keep
            // running.
            if (null != m_skillHiteList && m_skillHiteList.Count > 0)
            {
                for (int i = 0; i < m_skillHiteList.Count; i++)
                {
                    Coroutine c_t = m_skillHiteList[i];
                    StopCoroutine(c_t);
                }
                m_skillHiteList.Clear();
            }
            
            if (false == UnitIsDead() && false == m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }
            // The stopped end-of-action coroutine would have cleared iActionSkilling, so the flag
            // is cleared here instead. _skillTime and the current skill id are reset along with
            // it.
            iActionSkilling = false;
            _skillTime = 0;
            GetInitiativenessManager().SetSkillIDCur(0);
        }

        private void UpdateSkillCD()
        {
            GetInitiativenessManager().UpdateSkillCD();
        }

        // 对象逻辑帧 - 定帧1/30s
        public override void FixedUpdate()
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }

            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool|| true == m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                return;
            }

            base.FixedUpdate();
            // A value at or below 0.000001 snaps to 0; otherwise deltaTime is subtracted. The
            // value can dip below zero for one tick (0.01 − 0.033 = −0.023) before it snaps to 0
            // on the next.
            _skillTime = (_skillTime <= 0.000001f) ? 0 : _skillTime - Time.deltaTime;
            // Order within the tick: attack time advances first, then the hit queue is stepped,
            // then the common attack CD, then the skill CDs.
            GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);

            //帧打击/普通攻击计数/技能cd计数
            Attack_IE_Update();
            Common_Attack_Callback();
            UpdateSkillCD();
        }

        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
        {
            base.init(tid, id, name, mid, script, gameMgr, info);

            // ReSetData runs after base.init because it reads the leader flag from the attribute
            // manager. It also needs the collections that Awake created.
            ReSetData();

            m_battleManager = gameMgr;

            // The passive tree is built before JudgeStructDownFunction below, which scans it. All
            // three trees take the leader flag, and uninit passes the same flag to undo them.
            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());

            // Registers the 40 ids 50020000 to 50020039 with the leader flag and camp. These are
            // the ids UseSkill_Unit_Morale builds, and uninit releases the same range with false.
            for (int i = 0; i < 40; ++i)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }

            AI = HeroAIFactory.Inst.CreateAI(this, script);

            // Each lookup stores the matching passive skill id in its function field and the
            // result id through ref. Update_Unit_Skill_Passiveness_Status compares results against
            // these result ids. With no match, the function field is 0 and the rid keeps the 0
            // that ReSetData set.
            m_hpChangeFunction = JudgeStructDownFunction(ref m_hpChangeFunction_rid, PassiveResultsType.Result_Recover_HP);
            m_addAtkFunction = JudgeStructDownFunction(ref m_addAtkFunction_rid, PassiveResultsType.Result_ADD_ATK);
        }

        public override void uninit()
        {   
            // Teardown mirrors init: the attack time is reset, then the common and active trees
            // are released, then the passive tree, then the 40 morale ids.
            GetInitiativenessManager().SetAtkCurTime(0);
            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());

            for (int i = 0; i < 40; ++i)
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

        public void ActionFrameCallback(int status)
        {
            //表现：动作播放打击帧
            if (null != m_TrailRenderer)
            {
                // Status 0 moves the trail object to layer 13, and any other status moves it to
                // layer 0. Nothing happens when no trail was cached.
                m_TrailRenderer.gameObject.layer = status == 0 ? 13 : 0;
            }
        }

        // animation的受击回调
        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            // Animation event handler. The event's int parameter is the skill id, and ids of zero
            // or below are ignored.
            int nSkillID = nAnimationEvent.intParameter;
            if (nSkillID <= 0)
            {
                return;
            }

            string nModeName = nAnimationEvent.stringParameter;

            bool normal = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(nSkillID))
            {
                normal = true;
            }

            // When the skill id is not in the skills map, the event's string parameter is read as
            // a skill id; a string that is not a number is no match.
            int nSkillKey = nSkillID;
            int nModeSid;
            if (!normal && int.TryParse(nModeName, out nModeSid) && GetInitiativenessManager().GetSkillsMap().ContainsKey(nModeSid))
            {
                normal = true;
                nSkillKey = nModeSid;
            }

            // The shake values come from the skill that matched, or from the common addition
            // skill when neither id is in the map. Only leader units with a shake of at least 1
            // shake the screen.
            float _shake = normal ? GetInitiativenessManager().GetSkillsMapContainsKey(nSkillKey)._shake : GetInitiativenessManager().GetCommonSkill_Addition()._shake;
            float _delay_shakeTime = normal ? GetInitiativenessManager().GetSkillsMapContainsKey(nSkillKey)._delay_shakeTime : GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime;
            // OnShakeNow receives the event's own int id even when the match came from the string
            // parameter.
            if (_shake >= 1 && GetAttributeManager().GetLeader() >= 1)
            {
                //调用技能管理器开启震屏
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(_shake, this, nSkillID);
            }
        }

        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            // Uses the same lookup as OnShakeCallBack but without the string fallback. An id not
            // in the skills map passes the common addition skill, and the event's float parameter
            // goes to SetSkillName as its delay.
            int nSkillID = nAnimationEvent.intParameter;
            if (nSkillID <= 0)
            {
                return;
            }

            bool normal = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(nSkillID))
            {
                normal = true;
            }

            string nModeName = nAnimationEvent.stringParameter;
            float _delayTime = nAnimationEvent.floatParameter;
            SetSkillName(normal ? GetInitiativenessManager().GetSkillsMap()[nSkillID] : GetInitiativenessManager().GetCommonSkill_Addition(), _delayTime);
        }

        // The landing hit's entry of the common skill; each queued hit applies only its own entry.
        private BattleSkillInfo m_curHitSkillInfo;

        //c#消息回调 animationevent 挂此方法会造成这个方法的暂停不受Time.timeScale影响很坑
        private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
        {
            // Applies the common skill's entries to the target. When Attack_IE_Update has set
            // m_curHitSkillInfo, only that entry applies; when it is null, every entry does.
            // Single and Self scopes go straight to HarmFunction on nUnit. Other scopes clear the
            // shared _dictObj and _dictTroop before Skill_Logic_IE fills them, so units from a
            // previous area hit do not carry over.
            if (GetInitiativenessManager().IsInitiativenessExist())
            {
                List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                for (int i = 0; i < battleSkillInfoVec.Count; ++i)
                {
                    if (m_curHitSkillInfo != null && battleSkillInfoVec[i] != m_curHitSkillInfo)
                    {
                        continue;
                    }
                    if (battleSkillInfoVec[i]._scope == (int)ScopeType.Single || battleSkillInfoVec[i]._scope == (int)ScopeType.Self)
                    {
                        m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, battleSkillInfoVec[i], true, targetPosition, 0, null, null, null, null);
                    }
                    else
                    {
                        _dictObj.Clear();
                        _dictTroop.Clear();
                        m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, battleSkillInfoVec[i], this, ref _dictObj, ref _dictTroop);
                    }
                }
            }
        }

        public override bool PlayAttack(CUnit unit, bool iCase, int nSelect)
        {
            // Refuses while paused, dead, unable to move or casting a skill, and when iCase is
            // false. Each of these returns false and changes nothing.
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

            if (false == iCase)
            {
                return false;
            }

            // From here the attack counts as accepted, and true is returned even when unit is
            // null. Only a non-null target queues hits and starts the attack timer.
            GetInitiativenessManager().SetAtkCurTime(0);
            GetInitiativenessManager().SetSkillIDCur(0);
            if (null != unit)
            {
                m_countDowm_Atk = 0f;
                m_iAttack = true;
                // One hiter is queued per entry of the common skill. Normal attacks (nSelect < 0)
                // wait _delay_logic divided by action speed, so 0.6 s at speed 1.5 gives 0.4 s.
                // Addition attacks (nSelect >= 0) start at 0.
                float aclvel = GetAttributeManager().GetActionSpeed();
                float delay_logic = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                delay_logic /= aclvel;
                List<BattleSkillInfo> battleSkillInfoVec =  GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                for (int i = 0; i < battleSkillInfoVec.Count; ++i )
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
                    hiter._delayTime = (nSelect >= 0) ? 0 : delay_logic;
                    hiter._battleSkillInfo = battleSkillInfo;
                    m_hiterList.Add(hiter);
                }
            }

            return true;
        }

        public override Dictionary<int, BattleSequenceSkillInfo> Skill_Unit_List()
        {
            // The initiativeness manager owns the skills map and the CD timers, so these members
            // just pass through to it.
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

        public override bool UseSkill_Unit_Morale(CUnit nUnit, int value, int nCount)
        {
            // Maps a morale value to an id in the block that init registered. A positive value v
            // gives 50020000 + v, a negative one gives 50020000 + nCount + |v|, and 0 gives
            // 50020000. With nCount 20, value 5 gives 50020005 and value −3 gives 50020023. The
            // skill always targets this unit, and the result is always true.
            if (value > 0)
            {
                UseSkill_Unit_Morale(50020000 + value, this);
            }
            else if(value < 0)
            {
                UseSkill_Unit_Morale(50020000 + nCount + System.Math.Abs(value), this);
            }
            else
            {
                UseSkill_Unit_Morale(50020000 + 0, this);
            }

            return true;
        }

        public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit)
        {
            // Looks the id up in the global BattleSkillsManager table rather than this unit's
            // skills map, and fires only Initiative-type skills. Other types return true with
            // nothing done. No pause, death, CD or skilling check is made.
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
            {
                return false;
            }

            SkillsType nSkillsType = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
            int _uid = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int _cdtype = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
            float _interval = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
            List<BattleSkillInfo> battleSkillInfoVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
            float _delay_logic = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int _sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
            List<float> _inter = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;
            Vector3 nPosition = nUnit.transform.position;

            if (nSkillsType == SkillsType.Initiative)
            {
                for (int i = 0; i < battleSkillInfoVec.Count; ++i)
                {
                    BattleSkillInfo battleSkillInfo = battleSkillInfoVec[i];
                    // Per-entry delays come from _intervalTimeList when it holds at least one
                    // value per entry, otherwise from the fixed interval. With interval 0.2 and
                    // delay 0.3, the entries fire at 0.3, 0.5 and 0.7 s. Entries up to index
                    // _sEffectTime play their effect, and none of these coroutines is stored in
                    // m_skillHiteList.
                    if (null != _inter && _inter.Count > 0 && _inter.Count >= battleSkillInfoVec.Count)
                    {
                        StartCoroutine(UseSkill__Base_IE((BattleSkillInfo)battleSkillInfo, nUnit, nPosition, _inter[i] + _delay_logic, (int)i, i <= _sEffectTime));
                    }
                    else
                    {
                        StartCoroutine(UseSkill__Base_IE((BattleSkillInfo)battleSkillInfo, nUnit, nPosition, (float)i * _interval + _delay_logic, (int)i, i <= _sEffectTime));
                    }
                }
            }
            return true;
        }

        public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null)
        {
            // The guards run in this order: pause, disabled skill, immobility and a skill already
            // playing, then death. Immobility and a playing skill are waived when ForceConjure
            // allows the id. Each guard returns false; past them the method returns true whether
            // or not the cooldown let the cast happen.
            if (GetAttributeManager().GetPause())
            {
                return false;
            }

            // An id not in the skills map is treated as the common addition skill, and every field
            // below is then read from GetCommonSkill_Addition instead.
            bool normal = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                normal = true;
            }

            if (normal && false == GetInitiativenessManager().GetSkillsMap()[_sid]._enable)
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
                Debug.Log("Skill is playing<------------------------ use sid = " + _sid);
                return false;
            }

            if (UnitIsDead())
            {
                Debug.Log("unit is dead<------------------------");
                return false;
            }

            SkillsType nSkillsType = (SkillsType)(normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._utype : GetInitiativenessManager().GetCommonSkill_Addition()._utype);
            int _uid = normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._cd : GetInitiativenessManager().GetCommonSkill_Addition()._cd;
            int _cdtype = normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype : GetInitiativenessManager().GetCommonSkill_Addition()._cdtype;
            // A CD type of 6 is replaced by the skill id itself, so such a skill uses its own
            // entry in the CD map.
            _cdtype = (_cdtype == 6) ? _sid : _cdtype;
            string _actionName = normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._actionName : GetInitiativenessManager().GetCommonSkill_Addition()._actionName;
            float _interval = normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime : GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime;
            List<BattleSkillInfo> battleSkillInfoVec = normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec : GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec;
            float _delay_logic = normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic : GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic;
            float _actionTime_1 = normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1 : GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1;
            float _actionTime_2 = normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2 : GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2;
            float _actionTime_3 = normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3 : GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3;
            int _sEffectTime = normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime : GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime;
            string _immuneBufInfo = normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo : GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo;
            int _immuneBufInfoAction = normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction : GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction;
            List<float> _inter = normal ? GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList : GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList;
            // The cast needs either a CD entry for _cdtype whose curTime has run out, or a CD type
            // of CDType.Null, which skips the cooldown entirely. A missing entry for any other
            // type blocks the cast with no message.
            if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_cdtype) || _cdtype == (int)CDType.Null)
            {
                bool cd_k = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_cdtype);
                CDStruct cd_struct = null;
                if(cd_k)
                {
                    cd_struct = GetInitiativenessManager().GetSkillsCDMap()[_cdtype];
                }

                if ((null != cd_struct && cd_struct.curTime <= 0) || _cdtype == (int)CDType.Null)
                {
                    // A cast forced over a skill still playing stops that skill's coroutines first,
                    // so its end callback cannot clear iActionSkilling mid-cast. Otherwise clearing
                    // the list drops the handles of an earlier cast without stopping those
                    // coroutines, so a later BreakInSkill can only cancel the coroutines of this
                    // cast.
                    if (iActionSkilling)
                    {
                        for (int c = 0; c < m_skillHiteList.Count; c++)
                        {
                            StopCoroutine(m_skillHiteList[c]);
                        }
                    }
                    m_skillHiteList.Clear();

                    if (nSkillsType == SkillsType.Initiative_Addition)
                    {
                        // Addition skills scale every time by action speed, so at speed 2 a
                        // _delay_logic of 0.4 s becomes 0.2 s. Other skill types keep their
                        // configured times.
                        float aclvel = GetAttributeManager().GetActionSpeed();
                        _actionTime_1 /= GetAttributeManager().GetActionSpeed();
                        _actionTime_2 /= GetAttributeManager().GetActionSpeed();
                        _actionTime_3 /= GetAttributeManager().GetActionSpeed();
                        _delay_logic /= GetAttributeManager().GetActionSpeed();
                        _interval /= GetAttributeManager().GetActionSpeed();
                    }

                    // The string "null" marks the absence of an immune buff. When
                    // _immuneBufInfoAction is 1 or there is no wind-up, the buff is set at once
                    // for _actionTime_2. Otherwise the five-argument SetImmuneBuf runs as a
                    // coroutine after _actionTime_1 and is stored so that BreakInSkill can cancel
                    // it.
                    if (_immuneBufInfo != null && false == _immuneBufInfo.Equals("null"))
                    {
                        if (1 == _immuneBufInfoAction || _actionTime_1 <= 0)
                        {
                            SetImmuneBuf(_immuneBufInfo, true, _actionTime_2, _sid);
                        }
                        else
                        {
                            Coroutine c_t = StartCoroutine(SetImmuneBuf(_immuneBufInfo, true, _actionTime_1, _sid, _actionTime_2));
                            m_skillHiteList.Add(c_t);
                        }
                    }

                    // With iAction false, the skill fires without changing the animation or
                    // marking the unit as skilling. For addition skills, the animation length is
                    // replaced by the common attack CD in seconds, so 1500 ms gives 1.5 s.
                    if (iAction)
                    {
                        GetInitiativenessManager().SetSkillIDCur(_sid);
                        if (_actionName != null && false == _actionName.Equals("null"))
                        {
                            iActionSkilling = true;
                            if (nSkillsType == SkillsType.Initiative_Addition)
                            {
                                _actionTime_1 = GetInitiativenessManager().GetCommonAtkCD() * 1.0f / 1000.0f;
                            }
                            GetStatusManager().ChangeAnimation(_actionName, _actionTime_1);
                            // Only Initiative, Summon_Skill and forcibly casts schedule the end
                            // callback, after _actionTime_1 + _actionTime_2. For other types,
                            // iActionSkilling stays set until something else clears it, such as
                            // Common_Attack_Callback or BreakInSkill.
                            if (nSkillsType == SkillsType.Initiative || nSkillsType == SkillsType.Summon_Skill || nSkillsType == SkillsType.forcibly)
                            {
                                Coroutine c_t = StartCoroutine(UseSkill_Unit_Callback_Action(_actionName, _actionTime_1 + _actionTime_2, _sid));
                                m_skillHiteList.Add(c_t);
                            }
                        }
                        else
                        {
                            iActionSkilling = false;
                        }
                    }
                    else
                    {
                        iActionSkilling = false;
                    }

                    // The target position is captured now, and the delayed hits use it even if the
                    // target moves later.
                    Vector3 nPosition = nUnit.transform.position;
                    // An addition skill fires only entry nSelect, and only when that index is in
                    // range, after _delay_logic. Other skills fire every entry at i × _interval +
                    // _delay_logic: three entries with interval 0.2 and delay 0.5 fire at 0.5, 0.7
                    // and 0.9 s, and _skillTime is raised to at least 0.6.
                    if (nSkillsType == SkillsType.Initiative_Addition)
                    {
                        if (nSelect < battleSkillInfoVec.Count && nSelect >= 0)
                        {
                            BattleSkillInfo battleSkillInfo = battleSkillInfoVec[nSelect];
                            Coroutine c_t = StartCoroutine(UseSkill__Base_IE((BattleSkillInfo)battleSkillInfo, nUnit, nPosition, (0) * _interval + _delay_logic, (int)nSelect, true));
                            m_skillHiteList.Add(c_t);
                        }
                    }
                    else
                    {
                        float nTime = battleSkillInfoVec.Count * _interval;
                        _skillTime = (_skillTime > nTime) ? _skillTime : nTime;
                        for (int i = 0; i < battleSkillInfoVec.Count; ++i)
                        {
                            BattleSkillInfo battleSkillInfo = battleSkillInfoVec[i];
                            Coroutine c_t = StartCoroutine(UseSkill__Base_IE((BattleSkillInfo)battleSkillInfo, nUnit, nPosition, (float)i * _interval + _delay_logic, (int)i, i <= _sEffectTime));
                            m_skillHiteList.Add(c_t);
                        }
                    }

                    // After scheduling, the skill logic's condition and Strang handlers receive
                    // the skills map, and the condition handler also gets the common attack flag
                    // and timer by ref. The skill's current CD is then updated through the
                    // manager.
                    Dictionary<int, BattleSequenceSkillInfo> skillsMap = GetInitiativenessManager().GetSkillsMap();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(normal, ref skillsMap, _sid, ref m_iAttack, ref m_countDowm_Atk, this);
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(normal, ref skillsMap, _sid, this);
                    GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0, 0);
                }
            }
            return true;
        }

        //点射类型的表现回调
        public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos)
        {
            return true;
        }

        //普通攻击的表现回调
        public override bool Common_Atk_Callback(int id, GameObject target)
        {
            // Returns the unit to fight idle with the skip flag, unless it is dead or the fight is
            // over, and always returns true.
            if (false == UnitIsDead() && false == m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(GetAttributeManager().GetSkip());
            }
            return true;
        }

        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
        {
            base.Update_Unit_Skill_Passiveness_Status(ref results);

            // Only the two result ids found at init are evaluated here; any other result returns
            // false and keeps its _enable. nValue starts at 0, so the threshold is max HP times
            // _percent_c. With max HP 1000 and a _percent_c of 0.3 the threshold is 300. A
            // negative _compare_c enables the result at HP ≤ 300, a positive one at HP > 300, and
            // 0 only at exactly 300.
            bool condition_r = false;
            if (results._rid == m_hpChangeFunction_rid || results._rid == m_addAtkFunction_rid)
            {
                //处理当前状态
                int nValue = 0;
                int nMaxHp = GetAttributeManager().GetMaxHp();
                nValue = (nValue <= 0) ? (int)(nMaxHp * results._percent_c * 100 / 100) : nValue;
                if (results._compare_c < 0)
                {
                    condition_r = (GetAttributeManager().GetCurHp() <= nValue);
                }
                else if (results._compare_c > 0)
                {
                    condition_r = (GetAttributeManager().GetCurHp() > nValue);
                }
                else
                {
                    condition_r = (GetAttributeManager().GetCurHp() == nValue);
                }

                results._enable = condition_r;
            }

            return condition_r;
        }

        public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, ulong key, PassiveResults result, bool operation, bool isShowEffect)
        {
            if (false == GetPassivenessManager().IsPassivenessFlagExist())
            {
                return false;
            }

            // The status is refreshed first so that result._enable reflects the current HP. Adding
            // needs operation true, a key not yet flagged and an enabled result; it records key to
            // _rid, applies the result, then forwards to the manager. Removing needs operation
            // false and a flagged key, and undoes the same steps. A duplicate add, a disabled
            // result or removing an unknown key returns false.
            Update_Unit_Skill_Passiveness_Status(ref result);

            if (operation && false == GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key) && result._enable)
            {
                GetPassivenessManager().GetpassivenessFlagDic().Add(key, result._rid);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, true);

                GetPassivenessManager().SetPassiveness(key, result, true);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, true, isShowEffect);
                return true;
            }
            else if (!operation && GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key))
            {
                bool removed_k = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);

                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, false);

                GetPassivenessManager().SetPassiveness(key, result, false);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false, isShowEffect);
                return removed_k;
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

        //停止任何行为至行为树清空子节点为止--传false为非强制执行，传true为强制执行
        public override void StopAction(string message, bool isCompel = false)
        {
            // A paused unit ignores stop requests, including forced ones.
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            base.StopAction(message, isCompel);
        }

        // 停止任何行为至结束--传false为非强制执行，传true为强制执行,当技能内部有单位死亡时处理.再被外界调用时处理.
        public override void UnitDead()
        {
            // Death handling is skipped entirely while the unit is paused.
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            base.UnitDead();
        }

        public override void UpdateFightInfo()
        {

        }

        //逻辑计时
        public override bool Update_Unit_Skill_Passiveness()
        {
            if (!GetPassivenessManager().IsPassivitySkillCountDownExist())
            {
                return false;
            }

            // Walks every countdown result of every result type and steps its timer. The nested
            // dictionaries are read through their enumerators, so they must not change while this
            // runs, or MoveNext throws.
            Dictionary<PassiveResultsType, Dictionary<ulong, PassiveResults>>.Enumerator etres = GetPassivenessManager().GetPassivitySkillCountDownDic().GetEnumerator();
            while (etres.MoveNext())
            {
                Dictionary<ulong, PassiveResults> oneSKill = etres.Current.Value;

                Dictionary<ulong, PassiveResults>.Enumerator resultsOne_etres = oneSKill.GetEnumerator();
                while (resultsOne_etres.MoveNext())
                {
                    PassiveResults results = resultsOne_etres.Current.Value;

                    Update_Unit_Skill_PassivenessDetail(results);
                }
            }

            return true;
        }

        //逻辑计时
        public bool Update_Unit_Skill_PassivenessDetail(PassiveResults info)
        {
            // Only enabled Recover_HP results do anything; Nothing and Recover_MP are no-ops. The
            // timer resets to 0 once it passes the interval, dropping any overshoot. Value plus
            // max HP times _percent then goes to UpdateHp as a Real amount, for example 50 + 2000
            // × 0.05 = 150. At 1/30 s ticks, a 1 s interval fires about every 30 ticks.
            switch ((PassiveResultsType)info._prType)
            {
                case PassiveResultsType.Nothing:
                    {
                        break;
                    }
                case PassiveResultsType.Result_Recover_HP:
                    {
                        if (false == info._enable)
                        {
                            break;
                        }

                        info._curTime += Time.deltaTime;
                        if (info._curTime >= info._intervalTime)
                        {
                            info._curTime = 0.0f;

                            int _maxhp = GetAttributeManager().GetMaxHp();
                            int _damage = info._value;
                            _damage += (int)(_maxhp * info._percent * 100 / 100);

                            GetAttributeManager().UpdateHp(0.0f, 0.0f, 0.0f, ref _damage, _maxhp, Harm_Type.Real, this);
                        }
                        break;
                    }
                case PassiveResultsType.Result_Recover_MP:
                    {
                        break;
                    }
            }
            return true;
        }

        public override bool UnitIsDead()
        {
            bool isDead = base.UnitIsDead();
            return isDead;
        }

        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {
            // Gathers units within radius on the ground plane, using only the x and z of this
            // unit's position, into the caller's dictionary.
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(base.transform.position.x, base.transform.position.z, radius, ref _dictObj);
        }

        private IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay, int sid)
        {
            int delayFixedCount = 0;
            // The delay is waited out as a number of fixed ticks computed by
            // Yielders.GetFixedUpdateCount. Idle plays only if the cast is still marked as
            // playing, the unit is alive and the fight goes on; the flag is cleared in every case.
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            if (false == UnitIsDead() && iActionSkilling && false == m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }
            iActionSkilling = false;
        }

        private IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay, int nIndex, bool iPlayEffect)
        {
            int delayFixedCount = 0;
            // After the delay, Single and MultipleSingle scopes need a target and are dropped
            // without one. A dead caster drops the hit and clears the skilling flag and
            // _skillTime. Common and unlisted trajectories start Logic_IE after _sDelay_takeHand +
            // _sDelay_hithand, while Bullet, Link and Disperse start nothing here.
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
                if (null == unit)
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
                            StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, (_takeHandTime + _hithandTime), nIndex));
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
                    default:
                        {
                            StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, (_takeHandTime + _hithandTime), nIndex));
                            break;
                        }
                }
            }
        }

        private IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            // After the hand delay, the hit goes to Skill_Logic_IE with this unit's shared
            // _dictObj and _dictTroop, which are not cleared here. It is skipped when the target
            // is null.
            if (null != unit && null != m_battleManager.GetBattlefieldLodgic().m_skillLogic)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
            }
        }

        //逻辑判断
        public int JudgeStructDownFunction(ref int function_rid, PassiveResultsType nPassiveResultsType)
        {
            // Returns 0 when there are no passives. Within one passive only the first result of
            // the wanted type counts, since break leaves only the inner loop. The outer loop
            // continues, so when several passives match, the last one in enumeration order sets
            // both the returned psid and function_rid. With no match, function_rid keeps its
            // value.
            int nPassivity_ID = 0;

            if (!GetPassivenessManager().IsPassivityExist())
            {
                return 0;
            }

            foreach (var oneKeyValue in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas experiences = oneKeyValue.Value;
                if (null != experiences._passiveResultsList && experiences._passiveResultsList.Count > 0)
                {
                    for (int i = 0; i < experiences._passiveResultsList.Count; i++)
                    {
                        PassiveResults results = experiences._passiveResultsList[i];

                        if (results._prType == (int)nPassiveResultsType)
                        {
                            nPassivity_ID = experiences._psid;
                            function_rid = results._rid;
                            break;
                        }
                    }
                }
            }

            return nPassivity_ID;
        }

        public void AttackEffectOpen()
        {
        }

        public void AttackEffectClose()
        {
        }
    }
}
