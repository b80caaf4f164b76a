using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LuaFramework;
using System;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using Debug = UnityEngine.Debug;
using SLua;

namespace LuaFramework
{
    public partial class CHellEvilSpirit : CUnit
    {
        public CHellEvilSpirit(uint id)
            : base(id)
        {

        }
        public override void Awake()
        {
            base.Awake();
            _dictObj = new Dictionary<uint, CUnit>();
            _dictTroop = new Dictionary<uint, CTroop>();

            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0;
            m_iAttack = false;
            m_hiterList = new List<Hiter>();
            m_skillHiteList = new List<Coroutine>();

            m_InjuredCallbackFunction = 0;
            m_InjuredCallbackFunction_rid = 0;
            m_InjuredValue = 0;

            m_HarmReduceFunction_rid = 0;
            m_HarmReduceFunction = 0;

        }

        private void ReSetData()
        {
            m_hiterList.Clear();
            m_skillHiteList.Clear();

            _dictObj.Clear();
            _dictTroop.Clear();

            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0;
            m_iAttack = false;

            m_InjuredCallbackFunction = 0;
            m_InjuredCallbackFunction_rid = 0;
            m_InjuredValue = 0;

            m_HarmReduceFunction_rid = 0;
            m_HarmReduceFunction = 0;

        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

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

        public override void UpdateExt()
        {
            if (GetAttributeManager().GetPause())
                return;
            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool ||
                !m_battleManager.GetBattlefieldLodgic().StartFight_Bool ||
                m_battleManager.GetBattlefieldLodgic().OverFight)
                return;

            base.UpdateFightInfoExt();

            base.UpdateFightInfo();
           
            base.UpdateExt();   
        }

        public override void TakeBackHand()
        {

        }
        public override void FixedUpdate()
        {
            if (GetAttributeManager().GetPause())
                return;
            if (!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool ||
                !m_battleManager.GetBattlefieldLodgic().StartFight_Bool ||
                m_battleManager.GetBattlefieldLodgic().OverFight)
                return;

            base.FixedUpdate();
            //Atk CD---------------------
            _skillTime = (_skillTime > 0.000001f) ? (_skillTime - Time.deltaTime) : 0;
            //Atk CD---------------------

            GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);

            Attack_IE_Update();

            Common_Attack_Callback();
            UpdateSkillCD();
        }

       
       

        public override void init(UInt32 tid, UInt32 id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
        {
            base.init(tid, id, name, mid, script, gameMgr, info);

        
            ReSetData();

            m_battleManager = gameMgr;         

            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());

            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitProfessionalSkill(info, GetAttributeManager().GetLeader());        

            //init skill fixed effect
            for (int i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp(), null);
            }

            AI = HeroAIFactory.Inst.CreateAI(this, script);

            m_InjuredCallbackFunction = JudgeStructDownFunction(ref m_InjuredCallbackFunction_rid, PassiveResultsType.Result_Injured_Callback);
            m_HarmReduceFunction = JudgeStructDownFunction(ref m_HarmReduceFunction_rid, PassiveResultsType.Result_Harm_Reduce_probability);
        }

        public override void uninit()
        {
            GetInitiativenessManager().SetAtkCurTime(0);
            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());

            for (int i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, false, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp(), null);
            }          
        }

        public override void SetPause(bool iPause)
        {
            base.SetPause(iPause);
        }

        //attck callback
        private void AttackCallBack_IE(ref Hiter nHiter)
        {

            if (!GetInitiativenessManager().IsInitiativenessExist())
            {
                return;
            }
            List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;

            for (int i = 0; i < battleSkillInfoVec.Count; i++)
            {
                if (battleSkillInfoVec[i]._scope == (int)ScopeType.Single ||
                    battleSkillInfoVec[i]._scope == (int)ScopeType.MultipleSingle)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nHiter._hiter, battleSkillInfoVec[i], true, nHiter._hiter.gameObject.transform.position, 0, null, null, null,null);
                }
                else
                {
                    _dictObj.Clear();
                    _dictTroop.Clear();

                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nHiter._hiter, nHiter._hiter.gameObject.transform.position, true, battleSkillInfoVec[i], this, ref _dictObj, ref _dictTroop, 0);
                }
            }

        }
        //attck callback

        public override bool PlayAttack(CUnit unit, bool iCase, int nSelect)
        {
            if (GetAttributeManager().GetPause())
                return false;
            if (UnitIsDead() || Unit_Void())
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

                float attackSpeed = GetAttributeManager().GetActionSpeed();
                float delay_logic = GetInitiativenessManager().GetCommonSkill()._delay_logic / attackSpeed;
                List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;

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
                    hiter._delayTime = (nSelect < 0) ? delay_logic : 0;
                    hiter._battleSkillInfo = battleSkillInfo;
                    m_hiterList.Add(hiter);
                }
            }


            return true;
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

        public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit)
        {
            //check effect skill
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
            {
                return false;
            }

            SkillsType utype = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
            int cd = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int cdType = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
            float intervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
            List<BattleSkillInfo> battleSkillInfoVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
            float delay_logic = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
            List<float> intervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;



            Vector3 targetPosition = nUnit.transform.position;

            if (utype == SkillsType.Initiative)
            {


                for (int i = 0; i < battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo vBattleSkillInfo = battleSkillInfoVec[i];

                    if (intervalTimeList != null && intervalTimeList.Count > 0 && battleSkillInfoVec.Count <= intervalTimeList.Count)
                        StartCoroutine(UseSkill__Base_IE(vBattleSkillInfo, nUnit, targetPosition, intervalTimeList[i] + delay_logic, i, i <= sEffectTime));
                    else
                        StartCoroutine(UseSkill__Base_IE(vBattleSkillInfo, nUnit, targetPosition, i * intervalTime + delay_logic, i, i <= sEffectTime));
                }
            }

            return true;
        }

        public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null)
        {
            if (GetAttributeManager().GetPause())
                return false;
            bool skillExist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
                skillExist = true;
            if (skillExist && !GetInitiativenessManager().GetSkillsMap()[_sid]._enable)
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

            if (UnitIsDead() || Unit_Void())
            {
                Debug.Log("unit is dead<------------------------");
                return false;
            }
            GetAttributeManager().ClearAllSkillStruckDownCount();//新技能  清掉之前的技能影响



            SkillsType utype = (SkillsType)((!skillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._utype : GetInitiativenessManager().GetSkillsMap()[_sid]._utype);
            int cd = (!skillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager().GetSkillsMap()[_sid]._cd;
            int cdType = (!skillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
            cdType = (cdType != (int)CDType.CLEARCD_SID) ? cdType : _sid;
            string actionName = (!skillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;
            float intervalTime = (!skillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
            List<BattleSkillInfo> battleSkillInfoVec = (!skillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;
            float delay_logic = (!skillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
            float actionTime_1 = (!skillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
            float actionTime_2 = (!skillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
            float actionTime_3 = (!skillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
            int sEffectTime = (!skillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;
            string immuneBufInfo = (!skillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            int immuneBufInfoAction = (!skillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;
            List<float> intervalTimeList = (!skillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
            int moveType = (!skillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;


            if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(cdType) || cdType == 0)
            {
                CDStruct cdstruct = null;
                if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(cdType))
                {
                    cdstruct = GetInitiativenessManager().GetSkillsCDMap()[cdType];
                }
                if (cdstruct != null && cdstruct.curTime <= 0 || cdType == 0)
                {
                    if (iActionSkilling)
                    {
                        for (int c = 0; c < m_skillHiteList.Count; c++)
                        {
                            StopCoroutine(m_skillHiteList[c]);
                        }
                    }
                    m_skillHiteList.Clear();
                    if (utype == SkillsType.Initiative_Addition)
                    {
                        float attackSpeed = GetAttributeManager().GetActionSpeed();
                        actionTime_1 /= GetAttributeManager().GetActionSpeed();
                        actionTime_2 /= GetAttributeManager().GetActionSpeed();
                        actionTime_3 /= GetAttributeManager().GetActionSpeed();
                        delay_logic /= GetAttributeManager().GetActionSpeed();
                        intervalTime /= GetAttributeManager().GetActionSpeed();
                    }

                    if (immuneBufInfo != null && !immuneBufInfo.Equals("null"))
                    {
                        if (immuneBufInfoAction == 1 || actionTime_1 <= 0)
                        {
                            SetImmuneBuf(immuneBufInfo, true, actionTime_2, _sid, 0);
                        }
                        else
                        {
                            Coroutine _ie = StartCoroutine(SetImmuneBuf(immuneBufInfo, true, actionTime_1, _sid, actionTime_2));
                            m_skillHiteList.Add(_ie);
                        }
                    }

                    iActionSkilling = true;

                    if (iAction)
                    {
                        GetInitiativenessManager().SetSkillIDCur(_sid);
#if UNITY_EDITOR
            Serch_Character_Deviation();
#endif
                        if (actionName != null && !actionName.Equals("null"))
                        {
                            GetStatusManager().ChangeAnimation(actionName, actionTime_1);
                            if (moveType != (int)MoveType.MOVETYPE_INPLACE && 
                                moveType != (int)MoveType.MOVETYPE_FIRE && 
                                moveType != (int)MoveType.MOVETYPE_SOUL && 
                                moveType != (int)MoveType.MOVETYPE_SHAKE &&
                                (utype == SkillsType.Initiative || utype == SkillsType.Summon_Skill || utype == SkillsType.forcibly))
                            {
                                Coroutine _ie = StartCoroutine(UseSkill_Unit_Callback_Action(actionName, actionTime_1 + actionTime_2, _sid));
                                m_skillHiteList.Add(_ie);
                            }
                        }
                        else if (moveType == 0 && (utype == SkillsType.Initiative || utype == SkillsType.Summon_Skill || utype == SkillsType.forcibly))
                        {
                            iActionSkilling = false;
                        }
                    }

                    else
                    {
                        iActionSkilling = false;
                    }

                    Vector3 targetPosition = nUnit.transform.position;
                    if (utype == SkillsType.Initiative_Addition)
                    { }
                    else
                    {
                        float _rt = battleSkillInfoVec.Count * intervalTime;
                        _skillTime = (_skillTime > _rt) ? _skillTime : _rt;
                        for (int i = 0; i < battleSkillInfoVec.Count; i++)
                        {
                            BattleSkillInfo vBattleSkillInfo = battleSkillInfoVec[i];

                            if (intervalTimeList != null && intervalTimeList.Count > 0 && battleSkillInfoVec.Count <= intervalTimeList.Count)
                            {
                                Coroutine _ie = StartCoroutine(UseSkill__Base_IE(vBattleSkillInfo, nUnit, targetPosition, intervalTimeList[i] + delay_logic, i, i <= sEffectTime));
                                m_skillHiteList.Add(_ie);
                            }
                            else
                            {
                                Coroutine _ie = StartCoroutine(UseSkill__Base_IE(vBattleSkillInfo, nUnit, targetPosition, i * intervalTime + delay_logic, i, i <= sEffectTime));
                                m_skillHiteList.Add(_ie);
                            }
                        }
                    }

                    //skill extra condition
                    Dictionary<int, BattleSequenceSkillInfo> dictionaryInfo = GetInitiativenessManager().GetSkillsMap();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(skillExist, ref dictionaryInfo, _sid, ref m_iAttack, ref m_countDowm_Atk, this);

                    //skill strang condition
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(skillExist, ref dictionaryInfo, _sid, this);

                    GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0.0f, 0.0f);
                }
            }
            return true;
        }

        public override bool SkillEnd_Callback(int skillId)
        {
            return false;
        }

        public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos)
        {
            return true;
        }

        public override bool Common_Atk_Callback(int id, GameObject target)
        {
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
                GetStatusManager().PlayFightIdle(GetAttributeManager().GetSkip());
            return true;
        }

        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
        {
            base.Update_Unit_Skill_Passiveness_Status(ref results);

            bool inflush = false;

            inflush = true;

            results._enable = inflush;

            return inflush;
        }

        public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, UInt64 key, PassiveResults result, bool operation, bool isShowEffect)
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
                bool value = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, false);
                GetPassivenessManager().SetPassiveness(key, result, false);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false, isShowEffect);

                return value;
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
            if (GetAttributeManager().GetPause())
                return;
            base.StopAction(message, isCompel);
        }

        public override void UnitDead()
        {
            if (GetAttributeManager().GetPause())
                return;
            base.UnitDead();
        }

        public override void UpdateFightInfo()
        {
        }

        public override bool Update_Unit_Skill_Passiveness()
        {
            if (!GetPassivenessManager().IsPassivitySkillCountDownExist())
            {
                return false;
            }
            Dictionary<PassiveResultsType, Dictionary<UInt64, PassiveResults>>.Enumerator fetorDic = GetPassivenessManager().GetPassivitySkillCountDownDic().GetEnumerator();
            while (fetorDic.MoveNext())
            {
                Dictionary<UInt64, PassiveResults> fetorMap = fetorDic.Current.Value;
                Dictionary<UInt64, PassiveResults>.Enumerator skillPassForeachIt = fetorMap.GetEnumerator();
                {
                    while (skillPassForeachIt.MoveNext())
                    {
                        Update_Unit_Skill_PassivenessDetail(skillPassForeachIt.Current.Value);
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
            bool isDead = base.UnitIsDead();

            return isDead;
        }

        public override void CollectRoundAsObject(
                    float radius,
                    ref Dictionary<uint, CUnit> _dictObj
                    )
        {
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(
                base.transform.position.x,
                base.transform.position.z,
                radius,
                ref _dictObj);
        }

     

        IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay, int sid)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
                yield return Yielders.FixedUpdate;

            if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
                GetStatusManager().PlayFightIdle(true);

            iActionSkilling = false;
        }
        IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay, int nIndex, bool iPlayEffect)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
                yield return Yielders.FixedUpdate;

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
                    case Trajectory.Common: break;
                    case Trajectory.Bullet:
                    case Trajectory.Link:
                    case Trajectory.Disperse: yield break;
                }



                StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex));
            }
        }

        IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
                yield return Yielders.FixedUpdate;

            if (unit != null && !unit.UnitIsDead() && m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
        }

        private int JudgeStructDownFunction(ref int structDownFunction_rid, PassiveResultsType nPassiveResultsType)
        {
            int psid = 0;

            if (!GetPassivenessManager().IsPassivityExist())
            {
                return psid;
            }

            foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> iter2 in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas passive = iter2.Value;

                if (passive._passiveResultsList != null && passive._passiveResultsList.Count > 0)
                {
                    for (int i = 0; i < passive._passiveResultsList.Count; i++)
                    {
                        PassiveResults results = passive._passiveResultsList[i];
                        if (results._prType == (int)nPassiveResultsType)
                        {
                            psid = passive._psid;
                            structDownFunction_rid = results._rid;
                            break;
                        }
                    }
                }
            }
            return psid;
        }

        private void DetectionRoundObject(Camp nCamp, float radius, ref Dictionary<uint, CUnit> nDictObj)
        {
            nDictObj.Clear();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(
                                        base.transform.position,
                                        TargetType.Enemy,
                                        radius,
                                        ref nDictObj,
                                        base.gameObject,
                                        Category.Leader,
                                        0,
                                        CollectionAnchors.Front);
        }

        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            int sid = nAnimationEvent.intParameter;
            if (sid <= 0)
                return;

            string actionName = nAnimationEvent.stringParameter;

            bool skillExist = false;
            int skillSid = sid;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
                skillExist = true;

            int actionSid;
            if (!skillExist && int.TryParse(actionName, out actionSid) && GetInitiativenessManager().GetSkillsMap().ContainsKey(actionSid))
            {
                skillExist = true;
                skillSid = actionSid;
            }

            float shake = (!skillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._shake : GetInitiativenessManager().GetSkillsMapContainsKey(skillSid)._shake;
            float delay_shakeTime = (!skillExist) ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : GetInitiativenessManager().GetSkillsMapContainsKey(skillSid)._delay_shakeTime;
            if (shake >= 1.0f && GetAttributeManager().GetLeader() >= 1)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(shake, this, sid);
            }
        }

        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            int sid = nAnimationEvent.intParameter;
            if (sid <= 0)
                return;

            bool skillExist = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
                skillExist = true;

            string nameStr = nAnimationEvent.stringParameter;
            float height = nAnimationEvent.floatParameter;

            SetSkillName((!skillExist) ? GetInitiativenessManager().GetCommonSkill_Addition() : GetInitiativenessManager().GetSkillsMap()[sid], height);
        }

        void Attack_IE_Update()
        {
            if (m_hiterList == null || m_hiterList.Count <= 0 || UnitIsDead())
                return;

            //attck list
            int i;
            Hiter tempHiter;
            for (i = 0; i < m_hiterList.Count; i++)
            {
                tempHiter = m_hiterList[i];
                tempHiter._delayTime -= Time.deltaTime;
                tempHiter._delayTime = (tempHiter._delayTime > 0) ? tempHiter._delayTime : 0;
            }
            Hiter vHiter = m_hiterList[0];

            if (vHiter._delayTime <= 0)
            {
                if (vHiter.iAction)
                {
                    if (!vHiter._iBreakin)
                    {
                        if (vHiter._additionID < 0)
                        {
                            m_curHitSkillInfo = vHiter._battleSkillInfo;
                            AttackCallBack_IE(ref vHiter._hiter, vHiter._hiter.gameObject.transform.position);
                        }
                        else
                        {
                            int skillId = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                            UseSkill_Unit(skillId, vHiter._hiter, vHiter._additionID);
                        }
                    }
                    else
                    {
                        m_iAttack = false;
                        m_countDowm_Atk = 0;
                    }

                    //attack complete  release sources...
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref vHiter);

                    m_hiterList.Remove(vHiter);
                }
                else
                {
                    vHiter.iAction = true;
                    if (vHiter._additionID < 0 && !vHiter._iBreakin)
                        PlayAttackRandom(vHiter._hiter, true, vHiter._additionID,
                                    "Attack", "Attack_1");
                }
            }
            else if (!vHiter.iAction)
            {
                vHiter.iAction = true;
                if (vHiter._additionID < 0 && !vHiter._iBreakin)
                    PlayAttackRandom(vHiter._hiter, true, vHiter._additionID,
                                    "Attack", "Attack_1");
            }
        }

        /// <summary>
        /// 攻击动作随机化
        /// </summary>
        public void PlayAttackRandom(CUnit unit, bool iCase , int nSelect, string action_1, string action_2)
        {
            int TARdom = Util.Random(0, 2);
            if (TARdom == 0 || GetAttributeManager().GetLeader() == 0)
            {
                base.PlayAttack(unit, iCase, nSelect, action_1);
            }
            else
            {
                base.PlayAttack(unit, iCase, nSelect, action_2);
            }
        }

        private BattleSkillInfo m_curHitSkillInfo;

        void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
        {

            if (!GetInitiativenessManager().IsInitiativenessExist())
            {
                return;
            }

            List<BattleSkillInfo> battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;

            for (int i = 0; i < battleSkillInfoVec.Count; i++)
            {
                if (m_curHitSkillInfo != null && battleSkillInfoVec[i] != m_curHitSkillInfo)
                {
                    continue;
                }
                if (battleSkillInfoVec[i]._scope == (int)ScopeType.Single ||
                    battleSkillInfoVec[i]._scope == (int)ScopeType.MultipleSingle)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, battleSkillInfoVec[i], true, targetPosition, 0, null,null,null,null);
                }
                else
                {
                    _dictObj.Clear();
                    _dictTroop.Clear();

                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, battleSkillInfoVec[i], this, ref _dictObj, ref _dictTroop, 0);
                }
            }
        }

        public void Common_Attack_Callback()
        {
            if (m_iAttack)
            {
                m_countDowm_Atk += Time.deltaTime;

                int commonAtkCD = GetInitiativenessManager().GetCommonAtkCD();
            
                //增加保险
                if ((m_countDowm_Atk * 1000) >= commonAtkCD)
                {
                    m_iAttack = false;
                    m_countDowm_Atk = 0;
                    iActionSkilling = false;
                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, this.gameObject);
                }
            }
        }

        public override void BreakInCommonAttack(string message, bool isCompel)
        {
            if (GetAttributeManager().GetPause())
                return;
            if (!isCompel)
            {
                return;
            }

            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
                GetStatusManager().PlayFightIdle(true);


            if (m_hiterList == null || m_hiterList.Count <= 0)
                return;

            int _hiterID = GetInitiativenessManager().GetHiterID();

            for (int i = 0; i < m_hiterList.Count; i++)
            {
                if (_hiterID == m_hiterList[i]._hiterID)
                {
                    m_hiterList[i]._iBreakin = true;
                    break;
                }
            }
        }

        public override void BreakInSkill(string message, bool isCompel)
        {
            if (GetAttributeManager().GetPause())
                return;
            if (!isCompel)
            {
                return;
            }

            if (m_skillHiteList != null && m_skillHiteList.Count > 0)
            {
                for (int i = 0; i < m_skillHiteList.Count; i++)
                {
                    Coroutine _ie = m_skillHiteList[i];
                    StopCoroutine(_ie);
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

        public override void InjuredCallback()
        {
            BattleSequenceSkillInfo_Pas result = GetPassivenessManager().PassivityContainsKey(m_InjuredCallbackFunction);
            if (result == null)
            {
                return;
            }
            CUnit victim = this;
            base.InjuredCallback();
            for (int i = 0; i < result._passiveResultsList.Count; i++)
            {
                PassiveResults vResult = result._passiveResultsList[i];
                if (vResult._rid == m_InjuredCallbackFunction_rid)
                {
                    float pertage = vResult._percent_c;
                    int maxhp = GetAttributeManager().GetMaxHp();
                    int currehp = GetAttributeManager().GetHpReduce();
                    int desirehp = (int)(maxhp * pertage);
                    if (Mathf.Abs(desirehp) <= Mathf.Abs(currehp))
                    {
                        StartCoroutine(UsePassiveSkill(victim, vResult._uidExtData, 0.01f));
                        GetAttributeManager().SetHpReduce(0);
                    }
                }
            }
        }
        IEnumerator UsePassiveSkill(CUnit victim, BattleSkillInfo battleSkillInfo, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
                yield return Yielders.FixedUpdate;
            if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(victim, victim.transform.position, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop, 0);
        }

        public override void HarmReduceprobability(ref int nHpOffset)
        {
            if (nHpOffset > 0)
            {
                return;
            }

            BattleSequenceSkillInfo_Pas result =  GetPassivenessManager().PassivityContainsKey(m_HarmReduceFunction);
            if (result == null)
            {
                return;
            }
            CUnit victim = this;
            base.HarmReduceprobability(ref nHpOffset);
            for (int i = 0; i < result._passiveResultsList.Count; i++)
            {
                PassiveResults vResult = result._passiveResultsList[i];
                if (vResult._rid == m_HarmReduceFunction_rid)
                {
                    float pertage = vResult._percent_c;
                    float randomVal = UnityEngine.Random.value;
                    if (randomVal < pertage)
                    {
                        float javeragePct = vResult._percent / 100f;

                        int value = vResult._value;

                        int finalDamage = (int)(nHpOffset * javeragePct + value);

                        if (Mathf.Abs(finalDamage) > Mathf.Abs(nHpOffset))
                        {
                            finalDamage = nHpOffset;
                        }
                        nHpOffset = nHpOffset - finalDamage;

                        if (vResult._uidExtData != null)
                        {
                            StartCoroutine(UsePassiveSkill(victim, vResult._uidExtData, 0));
                        }
                    }
                }
            }
        }
        public override void UpdateHarmCallback(CUnit nUnit, int _sid)
        {
            base.UpdateHarmCallback(nUnit, _sid);
            if (!UnitIsDead() && GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                if (GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null
                       && GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0)
                {
                    float delayTime = GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
                    for (int i = 0; i < GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; i++)
                    {
                        BattleSkillInfo battleSkillInfo = GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[i];
                        if (battleSkillInfo._uidExtData != null && battleSkillInfo._uidExtData.Count > 0)
                        {
                            for (int j = 0; j < battleSkillInfo._uidExtData.Count; j++)
                            {
                                BattleSkillInfo extData = battleSkillInfo._uidExtData[j];
                                if (extData._uidExtType == (int)ExtendType.Harm_Skill)
                                {
                                    StartCoroutine(UseSkill__Base_IE(extData, nUnit, nUnit.transform.position, j * delayTime, j, j == 0));
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
