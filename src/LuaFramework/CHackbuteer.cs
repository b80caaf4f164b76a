/*
 * Drives a ranged battle unit that fires projectiles for its common attack and casts sequenced
 * skills, with all timers ticked from FixedUpdate and only while the battle is started, not over
 * and not paused. PlayAttack queues one pooled hiter per common-skill entry in m_hiterList.
 * Attack_IE_Update counts their delays down, starts the attack animation, then fires a bullet or,
 * for a non-negative addition id, casts the common addition skill through UseSkill_Unit, and
 * returns the hiter to the pool. UseSkill_Unit and UseSkill_Unit_Morale start one
 * UseSkill__Base_IE coroutine per skill entry; each waits its delay, then applies area logic,
 * shows an effect or launches a projectile whose hit returns through the projectile callbacks.
 * iActionSkilling, m_iAttack and m_countDowm_Atk are shared by these paths and decide whether a
 * new attack or skill may start.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace LuaFramework {
    public class CHackbuteer : CUnit {

        public CHackbuteer(uint id) : base(id){

        }
            
        /// <summary>
        /// Allocates every collection the unit uses. ReSetData, Start and init only clear these
        /// collections, so Awake must run before them or they would hit null lists.
        /// </summary>
        public override void Awake()
        {
            base.Awake();
            m_hiterList             = new List<Hiter>();
            m_hiterList_Remove      = new List<Hiter>();

            _dictObj                = new Dictionary<uint, CUnit>();
            _dictTroop              = new Dictionary<uint, CTroop>();

            m_skillHiteList         = new List<Coroutine>();
            iActionSkilling         = false;
            _skillTime              = 0.0f;
            m_countDowm_Atk         = 0.0f;
            m_iAttack               = false;

            // Defaults for the angle and speed handed to every CProjectile.CreateOneBullet call in
            // this class. ReSetData and Start restore the same values.
            m_bulletSpeed           = 60.0f;
            m_bulletAngle           = 2.0f;
        }

        /// <summary>
        /// Restores the Awake defaults without reallocating, so a unit reused through init starts
        /// with an empty attack queue, no tracked skill coroutines and empty area-collection
        /// dictionaries.
        /// </summary>
        private void ReSetData()
        {
            m_hiterList.Clear();
            m_hiterList_Remove.Clear();

            m_skillHiteList.Clear();
            _dictObj.Clear();
            _dictTroop.Clear();
            iActionSkilling         = false;
            _skillTime              = 0.0f;
            m_countDowm_Atk         = 0.0f;
            m_iAttack               = false;

            m_bulletSpeed           = 60.0f;
            m_bulletAngle           = 2.0f;
        }
        /// <summary>
        /// Empty override: the base OnDestroy is not run from here.
        /// </summary>
        public override void OnDestroy()
        {
            
        }
        /// <summary>
        /// Resets attack timers and empties both hiter queues and the tracked skill coroutines.
        /// Unlike ReSetData, it leaves _dictObj and _dictTroop as they are.
        /// </summary>
        public override void Start()
        {
            base.Start();
            m_countDowm_Atk         = 0.0f;
            m_bulletSpeed           = 60.0f;
            m_bulletAngle           = 2.0f;
            m_iAttack               = false;
            iActionSkilling         = false;
            _skillTime              = 0.0f;

            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            
            m_skillHiteList.Clear();
        }
        
        /// <summary>
        /// Per-frame work runs only in the fight phase: not paused, ready and started, and not
        /// over. Any failed check skips the whole frame.
        /// </summary>
        public override void UpdateExt()
        {
            if ( GetAttributeManager().GetPause() )
            {
                return;
            }
            if( ! m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool ) {
                return;
            }
            if( ! m_battleManager.GetBattlefieldLodgic().StartFight_Bool) {
                return;
            }
            if(m_battleManager.GetBattlefieldLodgic().OverFight) {
                return;
            }
            UpdateFightInfoExt();
            // Calls the base UpdateFightInfo directly, because this class overrides
            // UpdateFightInfo with an empty body; the base logic still runs once per frame from
            // here.
            base.UpdateFightInfo();
            base.UpdateExt();
        }

        /// <summary>
        /// Applies each common-skill entry to nUnit immediately, with no projectile. Single and
        /// multiple-single scopes go straight to HarmFunction. Any other scope goes through
        /// Skill_Logic_IE, which fills the shared dictionaries.
        /// </summary>
        private void AttackCallBack_IE(ref CUnit nUnit,Vector3 targetPosition)
        {
            if( ! GetInitiativenessManager().IsInitiativenessExist())
            {
                return;
            }
            var _battleSkillList_Temp = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            {
                int iCount = _battleSkillList_Temp.Count;
                for (int i = 0; i < iCount; i++)
                {
                    if( _battleSkillList_Temp[i]._scope == (int)ScopeType.Single || _battleSkillList_Temp[i]._scope == (int)ScopeType.MultipleSingle)
                    {
                        m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, _battleSkillList_Temp[i], true, targetPosition,0, null, null, null, null);

                    }
                    else
                    {
                        // The shared dictionaries are cleared before every area entry, so units
                        // collected for one entry are not carried into the next.
                        _dictObj.Clear();
                        _dictTroop.Clear();
                        m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, _battleSkillList_Temp[i],this, ref _dictObj, ref _dictTroop, 0, null);
                    }
                }
            }
        }

        /// <summary>
        /// Advances the common-attack queue once per fixed step. Every queued hiter loses time, but
        /// only the head is acted on. The head needs two passes: the first sets iAction and plays
        /// the animation, and a later pass with zero delay fires and dequeues it. So even a
        /// zero-delay hiter fires one step after its animation starts.
        /// </summary>
        private void Attack_IE_Update()
        {
            if(m_hiterList != null && m_hiterList.Count > 0)
            {
                // While the unit is dead, the queue is frozen: no delays drop and nothing fires.
                if(UnitIsDead())
                {
                    return;
                }
                int iCount = m_hiterList.Count;
                {
                    for (int i = 0; i < iCount; i++)
                    {
                        Hiter hiter = m_hiterList[i];
                        hiter._delayTime -= Time.deltaTime;   
                        // Clamps at zero. For example, 0.01 s left with a 0.02 s step becomes 0
                        // rather than -0.01.
                        hiter._delayTime = hiter._delayTime <= 0 ? 0:hiter._delayTime;
                    }
                }
                
                Hiter _hiter = m_hiterList[0];
                if(_hiter._delayTime <= 0)
                {
                    if(_hiter.iAction)
                    {
                        if( ! _hiter._iBreakin)
                        {
                            
                            // A negative addition id marks a plain common attack, which shoots
                            // this hiter's own skill entry. A non-negative id casts the common
                            // addition skill and passes the id as the entry index to use.
                            if(_hiter._additionID < 0)
                            {
                                Shoot_IE_Update_IE(_hiter._hiter,_hiter._additionID,0.0f,_hiter._battleSkillInfo);
                            }
                            else
                            {
                                int _sid = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                            
                                UseSkill_Unit(_sid, _hiter._hiter, _hiter._additionID,true,null);
                            }
                        }
                        else
                        {
                            // A broken-in hiter fires nothing and stops the common-attack
                            // countdown, so Common_Attack_Callback will not run its end callback
                            // for this attack.
                            m_iAttack = false;
                            m_countDowm_Atk = 0;
                        }
                        // The hiter goes back to the pool before it leaves the list, so each
                        // processed head is recycled exactly once.
                        m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref _hiter);
                        m_hiterList.Remove(_hiter);
                    }
                    else
                    {
                        // First pass on a hiter whose delay is already zero. The shot waits for
                        // the next fixed step.
                        _hiter.iAction = true;
                        if(_hiter._additionID < 0 && !_hiter._iBreakin)
                        {
                            PlayAttackRandom(_hiter._hiter,true,_hiter._additionID,"Attack","Attack");
                        }
                    }
                }
                else
                {
                    // Same first-pass start as above, reached while the hiter's delay is still
                    // running.
                    if(! _hiter.iAction)
                    {
                        _hiter.iAction = true;
                        if(_hiter._additionID < 0 && !_hiter._iBreakin)
                        {
                            PlayAttackRandom(_hiter._hiter,true,_hiter._additionID,"Attack","Attack");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Picks between two animation names. Units whose leader value is 0 always get action_1;
        /// others get action_1 or action_2 depending on Util.Random(0, 2). Every caller in this
        /// class passes "Attack" for both.
        /// </summary>
        public void PlayAttackRandom(CUnit unit,bool iCase,int nSelect,string action_1,string action_2)
        {
            int iLeader         = GetAttributeManager().GetLeader();
            int iRandom         = Util.Random(0 , 2);
            if(iRandom == 0 || iLeader == 0)
            {
                base.PlayAttack(unit,iCase,nSelect,action_1);
            }
            else
            {
                base.PlayAttack(unit,iCase,nSelect,action_2);
            }

        }
        public override void TakeBackHand()
        {
        }
        /// <summary>
        /// Measures the common-attack cooldown in seconds against a value in milliseconds. With a
        /// 1200 ms cooldown and a 0.02 s step, the condition holds on the 60th step (1.2 * 1000
        /// &gt;= 1200). It then clears the attack and skill flags and returns the unit to fight
        /// idle through Common_Atk_Callback.
        /// </summary>
        public void Common_Attack_Callback()
        {
            if(m_iAttack)
            {
                m_countDowm_Atk +=Time.deltaTime;
                int _cd = GetInitiativenessManager().GetCommonAtkCD() ;
                if ((m_countDowm_Atk * 1000) >= (_cd))
                {
                    m_iAttack = false;
                    m_countDowm_Atk = 0;
                    iActionSkilling = false;
                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, gameObject);
                }
            }
        }
        /// <summary>
        /// Only compulsory break-ins act. The unit drops to fight idle if it is alive and the fight
        /// is not over. Then the first queued hiter whose _hiterID equals the manager's current
        /// hiter ID is flagged, and Attack_IE_Update later discards it without shooting.
        /// </summary>
        public override void BreakInCommonAttack(string message , bool isCompel)
        {
            if(GetAttributeManager().GetPause())
            {
                return;
            }
            if(! isCompel)
            {
                return;
            }

            if(! UnitIsDead())
            {
                if( ! m_battleManager.GetBattlefieldLodgic().OverFight)
                {
                    GetStatusManager().PlayFightIdle(true);
                }
                
            }
            
            if(m_hiterList != null && m_hiterList.Count > 0)
            {
                int _iHiterID = GetInitiativenessManager().GetHiterID();
                for (int j = 0; j < m_hiterList.Count; j++)
                {
                    if(_iHiterID == m_hiterList[j]._hiterID)
                    {
                        m_hiterList[j]._iBreakin = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Only compulsory break-ins act. Only coroutines recorded in m_skillHiteList are stopped.
        /// Coroutines that those started with their own StartCoroutine calls (Logic_IE,
        /// Shoot_Skill_IE, effect display), and the untracked ones from UseSkill_Unit_Morale and
        /// Atk_Projectile_Callback, keep running.
        /// </summary>
        public override void BreakInSkill(string message,bool isCompel)
        {
            if(GetAttributeManager().GetPause())
            {
                return;
            }
            if(! isCompel)
            {
                return;
            }
            if(m_skillHiteList != null && m_skillHiteList.Count > 0)
            {
                int iCount = m_skillHiteList.Count;
                {
                    for (int i = 0; i < iCount; i++)
                {
                    Coroutine _coroutine = m_skillHiteList[i];
                    StopCoroutine(_coroutine);
                }
                m_skillHiteList.Clear();
                }
            }
            if( ! UnitIsDead())
            {
                if( ! m_battleManager.GetBattlefieldLodgic().OverFight)
                {
                    GetStatusManager().PlayFightIdle(true);
                }
            }
            // Clearing these lets UseSkill_Unit accept a new cast without ForceConjure, and a
            // current skill id of 0 marks that nothing is being cast.
            iActionSkilling         = false;
            _skillTime              = 0.0f;
            GetInitiativenessManager().SetSkillIDCur(0);
        }
        private void UpdateSkillCD()
        {
            GetInitiativenessManager().UpdateSkillCD();
        }
        /// <summary>
        /// Fixed-step driver for every timer in the class, gated by the same pause and fight-phase
        /// checks as UpdateExt. Inside FixedUpdate, Unity's Time.deltaTime returns the fixed step,
        /// so all timers advance in fixed-step seconds.
        /// </summary>
        public override void FixedUpdate()
        {
            if(GetAttributeManager().GetPause())
            {
                return;
            }
            if(! m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool) {
                return;
            }
            if(! m_battleManager.GetBattlefieldLodgic().StartFight_Bool) {
                return;
            }
            if(m_battleManager.GetBattlefieldLodgic().OverFight) {
                return;
            }
            base.FixedUpdate();
            // The countdown can dip below zero for one step (0.01 - 0.02 = -0.01) and is then
            // snapped to 0 on the next step by the 0.000001 threshold.
            _skillTime          = _skillTime <= 0.000001f ? 0 : (_skillTime -Time.deltaTime);
            GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);
            
            // The queue runs before the cooldown check. A break-in handled in Attack_IE_Update
            // that clears m_iAttack therefore stops Common_Attack_Callback in the same step.
            Attack_IE_Update();
            Common_Attack_Callback();
            UpdateSkillCD();
        }
        /// <summary>
        /// Prepares a pooled unit for a battle. It clears leftover state, stores the battle manager
        /// used by every later skill call, and builds the passive, common and active skill trees
        /// for this leader flag. It then loads resources for morale skill ids 50020000 to 50020039
        /// and creates the AI from the script name. ReSetData must follow base.init and come before
        /// the trees are built.
        /// </summary>
        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
        {
            base.init(tid, id, name, mid, script, gameMgr, info);
            ReSetData();
            m_battleManager = gameMgr;
            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());
            // Loads the 40 morale skill ids 50020000 to 50020039. UseSkill_Unit_Morale computes
            // ids inside that range as long as its offset stays below 40.
            for(int i=0; i<40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000+i,true,GetAttributeManager().GetLeader(),GetAttributeManager().GetCamp(),null);
            }
            AI = HeroAIFactory.Inst.CreateAI(this, script);
        }

        /// <summary>
        /// Mirrors init: it resets the attack clock, releases the skill trees, and calls the same
        /// resource loader with false for the same 40 morale ids.
        /// </summary>
        public override void uninit()
        {
            GetInitiativenessManager().SetAtkCurTime(0.0f);
            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());
            for(int i=0; i<40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000+i,false,GetAttributeManager().GetLeader(),GetAttributeManager().GetCamp(),null);
            }
        }

        public override void SetPause(bool iPause)
        {
            base.SetPause(iPause);
        }
        /// <summary>
        /// Reports true whatever the base implementation does.
        /// </summary>
        public override bool ShowVictory()
        {
            base.ShowVictory();
            return true;
        }

        public override void MoveAgent(Vector3 targetPosition,MoveType moveType)
        {
            base.MoveAgent(targetPosition,moveType);
        }

        /// <summary>
        /// Animation-event handler for camera shake. The int parameter is a skill id, and values of
        /// 0 or below are ignored. The shake strength comes from the matched skill, or from the
        /// common addition skill when neither id matches. A shake starts only when the strength is
        /// at least 1 and the unit's leader value is at least 1. OnShakeNow receives the event's
        /// int id, not the id that matched.
        /// </summary>
        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            int iID = nAnimationEvent.intParameter;
            if (iID <= 0)
            {
                return;
            }
            string selectStr = nAnimationEvent.stringParameter;
            bool isInitiativenessSkillMap   = false;
            int iSkillID                    = iID;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(iID))
            {
                isInitiativenessSkillMap                                    = true;
            }
            // If the id is not a known skill, the string parameter is parsed as a second skill id.
            // A string that is not a number matches no skill.
            int iStrID;
            if (!isInitiativenessSkillMap && int.TryParse(selectStr, out iStrID) && GetInitiativenessManager().GetSkillsMap().ContainsKey(iStrID))
            {
                isInitiativenessSkillMap                                    = true;
                iSkillID                                                    = iStrID;
            }
            // Shake values come from whichever id matched a skill.
            float fShake                    = !isInitiativenessSkillMap ? GetInitiativenessManager().GetCommonSkill_Addition()._shake : GetInitiativenessManager().GetSkillsMapContainsKey(iSkillID)._shake;
            float fDelayShakeTime           = !isInitiativenessSkillMap ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : GetInitiativenessManager().GetSkillsMapContainsKey(iSkillID)._delay_shakeTime;
            if(fShake >= 1 && GetAttributeManager().GetLeader() >= 1)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(fShake,this,iID);
            }
        }
        /// <summary>
        /// Animation-event handler that shows a skill name. The int parameter selects the skill
        /// from the skills map, falling back to the common addition skill when the id is unknown.
        /// The event's float parameter is passed as the display delay.
        /// </summary>
        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            int iID = nAnimationEvent.intParameter;
            if (iID <= 0)
            {
                return;
            }
            bool isInitiativenessSkillMap               = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(iID))
            {
                isInitiativenessSkillMap                = true;
            }
            string fName                                = nAnimationEvent.stringParameter;
            float fDelayTime                      = nAnimationEvent.floatParameter;
            SetSkillName( !isInitiativenessSkillMap ? GetInitiativenessManager().GetCommonSkill_Addition() : GetInitiativenessManager().GetSkillsMap()[iID] , fDelayTime);
        }

        /// <summary>
        /// Queues one common attack. It is refused when the unit is paused, dead, unmovable, busy
        /// with a skill, or when iCase is false. With a null target it still resets the attack
        /// clock and current skill id and returns true, but queues nothing. Each common-skill entry
        /// becomes its own pooled hiter with a fresh hiter id.
        /// </summary>
        public override bool PlayAttack(CUnit unit,bool iCase,int nSelect) 
        {
            if(GetAttributeManager().GetPause())
            {
                return false;
            }
            if(UnitIsDead())
            {
                return false;
            }
            if(Unmovable())
            {
                return false;
            }

            if(iActionSkilling)
            {
                return false;
            }
            if(! iCase)
            {
                return false;
            }
            
            GetInitiativenessManager().SetAtkCurTime(0);
            GetInitiativenessManager().SetSkillIDCur(0);

            if(unit != null)
            {
                m_countDowm_Atk     = 0.0f;
                m_iAttack           = true;
                //攻击速度影响延迟参数
                float fActionSpeed  = GetAttributeManager().GetActionSpeed();
                float fRealDelay    = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                // For example, a 0.6 s logic delay at action speed 1.5 gives 0.4 s before the
                // hiter fires.
                fRealDelay          /= fActionSpeed;
                
                List<BattleSkillInfo> _battleSkillList_Temp = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                {
                    int iCount = _battleSkillList_Temp.Count;
                    {
                        for (int i = 0; i < iCount; i++)
                        {
                            BattleSkillInfo nBattleSkillInfo    = _battleSkillList_Temp[i];

                            Hiter _hiter                    = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                            _hiter._hiter                   = unit;
                            _hiter._sid                     = GetInitiativenessManager().GetCommonSkill()._sid;
                            _hiter._additionID              = nSelect;
                            GetInitiativenessManager().UpdateHiterID(1);
                            _hiter._hiterID                 = GetInitiativenessManager().GetHiterID();
                            _hiter._iBreakin                = false;
                            _hiter.iAction                  = false;
                            // Plain attacks (negative nSelect) wait the scaled delay. Addition
                            // attacks get zero delay because UseSkill_Unit applies the addition
                            // skill's own timing.
                            _hiter._delayTime               = nSelect < 0.0f ? fRealDelay : 0;
                            _hiter._battleSkillInfo         = nBattleSkillInfo;
                            m_hiterList.Add(_hiter);
                        }
                    }
                }
                
            }
            return true;
        }


        public override Dictionary<int,BattleSequenceSkillInfo> Skill_Unit_List()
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
        /// Maps a morale change to a morale skill id. A positive value adds value to 50020000, a
        /// negative value adds nCount plus its magnitude, and zero uses 50020000 itself. For
        /// example, value 5 gives 50020005, and value -3 with nCount 20 gives 50020023. It returns
        /// true even when the inner call finds no such skill, and always casts on this unit rather
        /// than nUnit.
        /// </summary>
        public override bool UseSkill_Unit_Morale(CUnit nUnit, int value, int nCount) 
        {
            if(value > 0)
            {
                UseSkill_Unit_Morale(50020000+value,this);
            }
            else if (value < 0)
            {
                UseSkill_Unit_Morale(50020000+nCount+Math.Abs(value),this);
            }
            else
            {
                UseSkill_Unit_Morale(50020000,this);
            }
            return true;
        }
        /// <summary>
        /// Casts a skill from the global BattleSkillsManager table rather than this unit's own
        /// skill map, with no cooldown, pause or busy checks. It returns false only for an unknown
        /// id, and only Initiative skills schedule anything. Its coroutines are not tracked, so
        /// BreakInSkill cannot stop them.
        /// </summary>
        public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit) 
        {
            if(! BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
            {
                return false;
            }
            SkillsType _utype                       = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
            int         _cd                         = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int         _cdtype                     = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
            float       _intervalTime               = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;//控制每个技能触发间隔
            List<BattleSkillInfo> _battleSkillList  = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
            float       _sDelay_logic               = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int         _sEffectTime                = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
            List<float>  _intervalTimeList          = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;
            
            // nUnit's position at cast time is used as the target position of every entry, so
            // later entries do not follow a moving unit.
            Vector3     _senderPoint                = nUnit.transform.position;
            
            if (_utype == SkillsType.Initiative)
            {
                for (int i = 0; i < _battleSkillList.Count; i++)
                {
                    BattleSkillInfo _battleSkillInfo    = _battleSkillList[i];
                    // A per-entry interval list is used only when it covers every entry; otherwise
                    // entries are spaced evenly. For example, a 0.2 s interval and a 0.3 s logic
                    // delay start three entries at 0.3, 0.5 and 0.7 s. Only entries whose index is
                    // at most _sEffectTime show their effect.
                    if(_intervalTimeList != null  && _intervalTimeList.Count > 0 && _battleSkillList.Count <= _intervalTimeList.Count)
                    {
                        StartCoroutine(UseSkill__Base_IE(_battleSkillInfo,nUnit,_senderPoint,( _intervalTimeList[i]+_sDelay_logic),i,(i<= _sEffectTime)));
                    }
                    else
                    {
                        StartCoroutine(UseSkill__Base_IE(_battleSkillInfo,nUnit,_senderPoint,(i * _intervalTime+_sDelay_logic),i,(i<= _sEffectTime)));
                    }
                }
            }
            return true;
        }
        
        
        /// <summary>
        /// Main skill cast. It checks pause, the enabled flag, unmovable and busy states (both
        /// bypassed by ForceConjure) and death. It reads the skill's timing from the skills map, or
        /// from the common addition skill when _sid is not in the map. It casts only when the
        /// cooldown slot is ready or the skill has no cooldown. It returns true both when the cast
        /// happens and when the cooldown blocks it, so callers cannot use the result to tell
        /// whether the skill fired.
        /// </summary>
        public override bool UseSkill_Unit(int _sid, CUnit nUnit,int nSelect,bool iAction = true, string nActionName = null) 
        {
            if (GetAttributeManager().GetPause())
            {
                return false;
            }

            bool isInitiativenessSkillMap   = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                isInitiativenessSkillMap    = true;
            }
            if (isInitiativenessSkillMap && !GetInitiativenessManager().GetSkillsMap()[_sid]._enable)
            {
                UnityEngine.Debug.Log("Skill is Disenable<------------------------");
                return false;
            }
            if(Unmovable() && !GetInitiativenessManager().ForceConjure(_sid))
            {
                return false;
            }
            if(iActionSkilling && !GetInitiativenessManager().ForceConjure(_sid))
            {
                UnityEngine.Debug.Log("Skill is playing<------------------------");
                return false;
            }
            if(UnitIsDead())
            {
                UnityEngine.Debug.Log("unit is dead<------------------------");
                return false;
            }

            SkillsType _utype                       = (SkillsType)(!isInitiativenessSkillMap ? GetInitiativenessManager().GetCommonSkill_Addition()._utype : GetInitiativenessManager().GetSkillsMap()[_sid]._utype);
            int         _cd                         = !isInitiativenessSkillMap ? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager().GetSkillsMap()[_sid]._cd;
            int         _cdtype                     = !isInitiativenessSkillMap ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
            // A cooldown type of 6 uses the skill's own id as its cooldown key, giving that skill
            // a private cooldown slot instead of one shared by type.
            _cdtype                                 = _cdtype == 6 ? _sid: _cdtype;
            string      _actionName                 = !isInitiativenessSkillMap ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;
            float       _intervalTime               = !isInitiativenessSkillMap ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;//控制每个技能触发间隔
            List<BattleSkillInfo> _battleSkillList  = !isInitiativenessSkillMap ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;
            float       _sDelay_logic               = !isInitiativenessSkillMap ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;

            float       _sActionTime_1              = !isInitiativenessSkillMap ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
            float       _sActionTime_2              = !isInitiativenessSkillMap ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
            float       _sActionTime_3              = !isInitiativenessSkillMap ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;

            int         _sEffectTime                = !isInitiativenessSkillMap ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;
            string      _immuneBufInfo              = !isInitiativenessSkillMap ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            int         _immuneBufInfoAction        = !isInitiativenessSkillMap ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;

            List<float>  _intervalTimeList          = !isInitiativenessSkillMap ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
            
            

            // A cooldown type of 0 means no cooldown: the cast goes ahead with no CD entry. A
            // non-zero type needs an entry whose curTime has reached 0.
            if(GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_cdtype) || _cdtype == 0)
            {
                bool _isInitiativenessSkillsCDMap    = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_cdtype);
                CDStruct _cdStruct                  = null;
                if(_isInitiativenessSkillsCDMap)
                {
                    _cdStruct                       = GetInitiativenessManager().GetSkillsCDMap()[_cdtype];
                }
                //插入条件
                //是否做CD时间的判断
                
                if((_cdStruct != null && _cdStruct.curTime <= 0) || _cdtype == 0)
                {
                    // A cast forced over a skill still playing stops that skill's coroutines
                    // first, so its end callback cannot clear iActionSkilling mid-cast. Otherwise
                    // this only forgets the tracked coroutines of a finished cast; it does not
                    // stop them.
                    if(iActionSkilling)
                    {
                        for (int c = 0; c < m_skillHiteList.Count; c++)
                        {
                            StopCoroutine(m_skillHiteList[c]);
                        }
                    }
                    m_skillHiteList.Clear();
                    
                    // Addition skills speed up with action speed. At speed 2, every action, delay
                    // and interval time is halved.
                    if(_utype == SkillsType.Initiative_Addition)
                    {
                        float fActionSpeed  = GetAttributeManager().GetActionSpeed();

                        _sActionTime_1  /= GetAttributeManager().GetActionSpeed();                                                                                                                  
                        _sActionTime_2  /= GetAttributeManager().GetActionSpeed();                                                                                                                  
                        _sActionTime_3  /= GetAttributeManager().GetActionSpeed();
                        _sDelay_logic   /= GetAttributeManager().GetActionSpeed();
                        _intervalTime   /= GetAttributeManager().GetActionSpeed();
                    }
                    // The literal string "null" is treated the same as a missing immune buff. When
                    // no first action time is given, or the action flag is 1, the buff is set at
                    // once; otherwise a tracked coroutine sets it so a break-in can cancel it.
                    if(_immuneBufInfo != null && !_immuneBufInfo.Equals("null"))
                    {
                        if(_immuneBufInfoAction == 1 || _sActionTime_1 <= 0)
                        {
                            SetImmuneBuf(_immuneBufInfo,true,_sActionTime_2,_sid,0,0.0f);
                        }
                        else
                        {   
                            Coroutine _coroutine = StartCoroutine(SetImmuneBuf(_immuneBufInfo,true,_sActionTime_1,_sid,_sActionTime_2));
                            m_skillHiteList.Add(_coroutine);
                        }
                    }
                
                
                    // Marks the unit busy. The branches below clear the flag again when there is
                    // nothing to wait for: no animation with move type 0, or iAction false.
                    // Initiative, summon and forcible skills with an animation clear it through
                    // UseSkill_Unit_Callback_Action. Other types with an animation stay busy until
                    // Common_Attack_Callback, BreakInSkill or a caster death in UseSkill__Base_IE
                    // clears the flag.
                    iActionSkilling         = true;
                    if(iAction)
                    {
                        GetInitiativenessManager().SetSkillIDCur(_sid);

                        if(_actionName != null && !_actionName.Equals("null"))
                        {
                            if(_utype == SkillsType.Initiative_Addition)
                            {
                                // For addition skills, the animation length is replaced by the
                                // common-attack cooldown in seconds. For example, 1200 ms gives
                                // 1.2 s, overriding the speed-scaled _sActionTime_1 from above.
                                _sActionTime_1  =(GetInitiativenessManager().GetCommonAtkCD() * 1.0f)/ 1000;
                            }

                            GetStatusManager().ChangeAnimation(_actionName,_sActionTime_1);
                            if(_utype == SkillsType.Initiative || _utype == SkillsType.Summon_Skill || _utype == SkillsType.forcibly)
                            {
                                Coroutine _coroutine = StartCoroutine(UseSkill_Unit_Callback_Action(_actionName,_sActionTime_1 + _sActionTime_2,_sid));
                                m_skillHiteList.Add(_coroutine);
                            }
                        }
                        else if((!isInitiativenessSkillMap ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType) == 0)
                        {
                            iActionSkilling = false;
                        }
                    }
                    else
                    {
                        iActionSkilling = false;
                    }
                    Vector3     _senderPoint                = nUnit.transform.position;
                    // An addition skill fires only the single entry chosen by nSelect, after the
                    // scaled logic delay, always with its effect. An out-of-range nSelect
                    // schedules nothing, but the cooldown and condition hooks below still run.
                    if(_utype == SkillsType.Initiative_Addition)
                    {
                        if(nSelect < _battleSkillList.Count && nSelect >= 0)
                        {
                            BattleSkillInfo _battleSkillInfo    = _battleSkillList[nSelect];
                            Coroutine _coroutine = StartCoroutine(UseSkill__Base_IE(_battleSkillInfo,nUnit,_senderPoint,(0 * _intervalTime + _sDelay_logic),nSelect,true));
                            m_skillHiteList.Add(_coroutine);

                        }
                    }
                    else
                    {
                        //设置状态条时间
                        float _delayTime                = _battleSkillList.Count * _intervalTime;
                        // The status-bar time only grows here. Four entries at a 0.25 s interval
                        // give 1.0 s, but an existing 1.5 s is kept. This uses the base interval
                        // even when the per-entry list sets the actual timings.
                        _skillTime                      = _skillTime <= _delayTime ? _delayTime : _skillTime;

                        for (int i = 0; i < _battleSkillList.Count; i++)
                        {
                            BattleSkillInfo _battleSkillInfo    = _battleSkillList[i];
                            if(_intervalTimeList != null  && _intervalTimeList.Count > 0 && _battleSkillList.Count <= _intervalTimeList.Count)
                            {
                                Coroutine _coroutine = StartCoroutine(UseSkill__Base_IE(_battleSkillInfo,nUnit,_senderPoint,( _intervalTimeList[i]+_sDelay_logic),i,(i<= _sEffectTime)));
                                m_skillHiteList.Add(_coroutine);
                            }
                            else
                            {
                                Coroutine _coroutine = StartCoroutine(UseSkill__Base_IE(_battleSkillInfo,nUnit,_senderPoint,(i * _intervalTime+_sDelay_logic),i,(i<= _sEffectTime)));
                                m_skillHiteList.Add(_coroutine);

                            }
                        }
                    }

                    // Hands the cast to the shared skill logic. m_iAttack and m_countDowm_Atk are
                    // passed by ref, so that code can change this unit's common-attack state. The
                    // cooldown time is then updated for this skill.
                    Dictionary<int,BattleSequenceSkillInfo > _battleSequenceInfo    = GetInitiativenessManager().GetSkillsMap();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition( isInitiativenessSkillMap, ref _battleSequenceInfo, _sid,ref m_iAttack,ref m_countDowm_Atk,this);
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(isInitiativenessSkillMap, ref _battleSequenceInfo, _sid,this);

                    GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid,0.0f,0.0f);
                }
            }
            return true;
        }

        /// <summary>
        /// Called back when a common-attack projectile lands. A non-negative nSelect applies that
        /// entry of the common addition skill at the hit point immediately through an untracked
        /// coroutine. Then the oldest hiter waiting in m_hiterList_Remove, if any, is returned to
        /// the pool; at most one is returned per call.
        /// </summary>
        public override bool Atk_Projectile_Callback(int sid,int nSelect,CUnit m_target,Vector3 targetPos)
        {
            if(GetInitiativenessManager().GetCommonSkill_Addition() != null && nSelect >= 0)
            {
                List<BattleSkillInfo> _battleSkillList = GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec;
                if(_battleSkillList != null && nSelect < _battleSkillList.Count && nSelect >= 0)
                {
                    BattleSkillInfo _battleSkillInfo    = _battleSkillList[nSelect];
                    StartCoroutine(UseSkill__Base_IE(_battleSkillInfo,m_target,targetPos,0.0f,nSelect,true));
                }
            }
            
            if(m_hiterList_Remove != null && m_hiterList_Remove.Count > 0)
            {
                Hiter m_hiter       = m_hiterList_Remove[0];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref m_hiter);
                m_hiterList_Remove.Remove(m_hiter);
            }
            return true;
        }
       

        

        /// <summary>
        /// Returns the unit to fight idle if it is alive and the fight is not over, using the skip
        /// flag. The id and target arguments are not read.
        /// </summary>
        public override bool Common_Atk_Callback(int id,GameObject target)
        {
            if( ! UnitIsDead())
            {
                if( ! m_battleManager.GetBattlefieldLodgic().OverFight)
                {
                    GetStatusManager().PlayFightIdle(GetAttributeManager().GetSkip());
                }
                
            }
            
            return true;
        }
        
        /// <summary>
        /// After the base update, it always marks the results as enabled and returns true. Because
        /// results is passed by ref, the caller sees _enable set.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
        {
            base.Update_Unit_Skill_Passiveness_Status(ref results);
            bool iCount                     = false;
            iCount                         = true;
            results._enable                = iCount;
            return iCount;
        }

        /// <summary>
        /// Adds or removes one passive flag by key. Adding needs operation true, a key not already
        /// stored and enabled results; it records the key's rid, applies the passive to the skill,
        /// and forwards the mark to the manager. Removing needs operation false and a stored key,
        /// and undoes the same steps. A duplicate add, a removal of an absent key, or a missing
        /// flag store returns false and changes nothing.
        /// </summary>
        public override bool Mark_Unit_Skill_Passiveness_Flag(int psid,ulong key, PassiveResults result, bool operation,bool isShowEffect)
        {
            if(! GetPassivenessManager().IsPassivenessFlagExist())
            {
                return false;
            }
            //更新状态

            Update_Unit_Skill_Passiveness_Status(ref result);

            if(operation && !GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key) && result._enable)
            {
                GetPassivenessManager().GetpassivenessFlagDic().Add(key,result._rid);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key,result,true);
                GetPassivenessManager().SetPassiveness(key,result,true);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid,key,result,true,isShowEffect);
                return true;

            }
            else if(!operation && GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key))
            {
                bool iRemove = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key,result,false);
                GetPassivenessManager().SetPassiveness(key,result,false);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid,key,result,false,isShowEffect);
                return iRemove;
            }
            return false;
        }
        /// <summary>
        /// Called back when a skill projectile lands. It runs area logic at the hit with the shared
        /// _dictObj and _dictTroop, which are not cleared first here. It then recycles at most one
        /// waiting hiter and shows the entry's effect at once, unless the effect name is missing or
        /// "null" or the skip flag is set.
        /// </summary>
        public override bool UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo,CUnit m_target,Vector3 m_targetPos,int nIndex)
        {
            base.UseSkill_Projectile_Callback(battleSkillInfo,m_target,m_targetPos,nIndex);
            
            string nameStr                  = battleSkillInfo._modeName;
            STarget _target                 = (STarget)battleSkillInfo._sTarget;

            if(m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(m_target,m_targetPos,false,battleSkillInfo,this, ref _dictObj,ref _dictTroop,nIndex,null);
            }
            if(m_hiterList_Remove != null && m_hiterList_Remove.Count > 0)
            {
                Hiter m_hiter       = m_hiterList_Remove[0];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref m_hiter);
                m_hiterList_Remove.Remove(m_hiter);
            }

            bool _skip = GetAttributeManager().GetSkip();
            if(nameStr == null || nameStr.Equals("null") || _skip)
            {
                return true;
            }
            PlaySkill_TakeHand_Course(m_target,m_targetPos,_target,nameStr,battleSkillInfo,0);
            return true;
        }
        public override void PlayHit()
        {
            base.PlayHit();
        }
        /// <summary>
        /// Stop requests and death are ignored while paused and go to the base class otherwise.
        /// </summary>
        public override void StopAction(string message,bool isCompel=false)
        {
            if(GetAttributeManager().GetPause())
            {
                return;
            }
            base.StopAction(message,isCompel);
        }
        public override void UnitDead()
        {
            if(GetAttributeManager().GetPause())
            {
                return;
            }
            base.UnitDead();
        }

        /// <summary>
        /// Empty so that base.UpdateFightInfo runs only through the explicit call in UpdateExt.
        /// </summary>
        public override void UpdateFightInfo() {}

        /// <summary>
        /// 主动动技能的被动技能更新
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness()
        {
            // Returns false when there is no countdown store. Otherwise it visits every passive
            // result in every result type and returns true. Update_Unit_Skill_PassivenessDetail
            // currently only returns true.
            if(! GetPassivenessManager().IsPassivitySkillCountDownExist())
            {
                return false;
            }
            Dictionary<PassiveResultsType,Dictionary<ulong, PassiveResults>>.Enumerator enumerator = GetPassivenessManager().GetPassivitySkillCountDownDic().GetEnumerator();
            while (enumerator.MoveNext()) {
                Dictionary<ulong, PassiveResults>  _passivitySkillIndexDic = enumerator.Current.Value;
                foreach (var item in _passivitySkillIndexDic){
                    Update_Unit_Skill_PassivenessDetail(item.Value);

                }
            }
            return true;

        }


        /// <summary>
        /// 主动技能的被动更新细节
        /// </summary>
        public bool Update_Unit_Skill_PassivenessDetail(PassiveResults info)
        {
            return true;
        }
        public override bool UnitIsDead()
        {
            bool _isDead = base.UnitIsDead();
            return _isDead;
        }
        /// <summary>
        /// 获取该单位周围范围内的所有小兵
        /// </summary>
        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {
            // Collects units within radius of this unit's x/z position through the battle grid.
            // The ref parameter shadows the _dictObj field, so the caller's dictionary is filled,
            // not the field.
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(transform.position.x,transform.position.z,radius, ref _dictObj, 0);
        }
    
        /// <summary>
        /// Ends a skill's animation phase after delay seconds, converted to a count of fixed steps
        /// by Yielders. The unit goes back to fight idle only if it is alive, still busy and the
        /// fight is not over. iActionSkilling is cleared in every case.
        /// </summary>
        IEnumerator UseSkill_Unit_Callback_Action(string  actionName,float delay,int sid)
        {
            int iCount = 0;
            Yielders.GetFixedUpdateCount(ref iCount,delay);
            for (int i = 0; i < iCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            if(!UnitIsDead())
            {
                if(iActionSkilling)
                {
                    if( ! m_battleManager.GetBattlefieldLodgic().OverFight)
                    {
                        GetStatusManager().PlayFightIdle(true);
                    }
                    
                }
            }
            iActionSkilling = false;
        }
        /// <summary>
        /// Runs one skill entry after delay: it waits, then acts by trajectory. Common applies the
        /// logic after take-hand plus hit-hand time and shows the effect after take-hand time;
        /// Bullet launches a projectile after take-hand time; Link and Disperse do nothing. For
        /// example, entry 2 with a 0.2 s interval and a 0.3 s logic delay reaches this step at 0.7
        /// s; with 0.1 s take-hand and 0.15 s hit-hand time, the effect shows at 0.8 s and the
        /// logic applies at 0.95 s.
        /// </summary>
        IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo,CUnit unit,Vector3 targetPositon,float delay,int nIndex,bool iPlayEffect)
        {
            int iCount = 0;
            Yielders.GetFixedUpdateCount(ref iCount,delay);
            for (int i = 0; i < iCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            string nameStr                  = battleSkillInfo._modeName;
            string projectileStr            = battleSkillInfo._projectile;
            STarget _target                 = (STarget)battleSkillInfo._sTarget;
            Trajectory _trajectory          = (Trajectory)battleSkillInfo._trajectory;
            float _takeHandTime             = battleSkillInfo._sDelay_takeHand;
            float _hithandTime              = battleSkillInfo._sDelay_hithand;
            ScopeType _scope                = (ScopeType)battleSkillInfo._scope;

            bool iContinue = true;

            // Single-target scopes need a target. Area scopes may run with a null unit and rely on
            // targetPositon.
            if(_scope == ScopeType.Single || _scope == ScopeType.MultipleSingle)
            {
                if(unit == null)
                {
                    iContinue = false;
                }
            }
            // If the caster died during the wait, this entry is dropped and the busy state and
            // status-bar time are cleared, so no later cast is blocked.
            if(UnitIsDead())
            {
                iContinue = false;
                iActionSkilling = false;
                _skillTime = 0.0f;
            }
            if(iContinue)
            {
                switch(_trajectory)
                {
                    case  Trajectory.Common:
                        StartCoroutine(Logic_IE(unit,targetPositon,false,battleSkillInfo,(_takeHandTime+_hithandTime),nIndex));
                        bool _skip = GetAttributeManager().GetSkip();
                        if(nameStr == null || nameStr.Equals("null") || ! iPlayEffect  || _skip)
                        {
                            break;
                        }
                        StartCoroutine(PlaySkill_TakeHand_Course_IE(unit,targetPositon,_target,nameStr,battleSkillInfo,_takeHandTime));
                        break;
                    case  Trajectory.Bullet:
                        // The entry's projectile name is passed as the mode name, so
                        // Shoot_Skill_IE ends up using the same prefab either way.
                        StartCoroutine(Shoot_Skill_IE(this,unit,targetPositon,_takeHandTime,battleSkillInfo,projectileStr,nIndex));
                        break;
                    case  Trajectory.Link:
                    break;
                    case  Trajectory.Disperse:
                    break;
                    default:
                        
                    break;
                    
                }
            }

        }
        
        /// <summary>
        /// Waits delay seconds in fixed steps, then shows the effect. The delay passed on is not
        /// read by PlaySkill_TakeHand_Course.
        /// </summary>
        IEnumerator PlaySkill_TakeHand_Course_IE(CUnit unit,Vector3 targetPositon,STarget _target,string nameStr,BattleSkillInfo battleSkillInfo,float delay)
        {
            int iCount = 0;
            Yielders.GetFixedUpdateCount(ref iCount,delay);
            for (int i = 0; i < iCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            
            PlaySkill_TakeHand_Course(unit,targetPositon,_target,nameStr,battleSkillInfo,delay);
        }

        /// <summary>
        /// 技能展示
        /// </summary>
        private void PlaySkill_TakeHand_Course(CUnit unit,Vector3 targetPositon,STarget _target,string nameStr,BattleSkillInfo battleSkillInfo,float delay)
        {
            // Takes the effect from the pool and places it by target kind, then returns it to the
            // pool after the entry's sustain time. When the pool has no object for the name,
            // nothing is shown.
            GameObject obj = BattlePrefabManager.Instance.GetBattlePoolObject(nameStr);
            
            if(obj != null)
            {
                // Effects aimed at a position keep their current world height and take only the
                // target's x and z, because the y term is multiplied by Vector3.zero. For example,
                // target (5, 3, 8) with the effect at y 1.2 places it at (5, 1.2, 8).
                if(_target == STarget.Other)
                {
                    obj.transform.parent    = transform.parent;
                    Vector3 _localPos       = obj.transform.position.y*Vector3.up;
                    {
                        Vector3 _targetPosition = targetPositon.x * Vector3.right + targetPositon.y*Vector3.zero + targetPositon.z * Vector3.forward;
                        obj.transform.position = _targetPosition + _localPos;
                    }
                }
                else if(_target == STarget.Target && unit != null)
                {
                    Vector3 _targetPosition         = unit.transform.position;
                    obj.transform.parent            = unit.gameObject.transform.parent;
                    // The target's world position is written as a local position under the
                    // target's parent.
                    obj.transform.localPosition     = _targetPosition;
                }
                else
                {
                    // All other cases attach the effect to this unit's child named "Bip", at that
                    // child's origin.
                    obj.transform.parent            = transform.Find("Bip").transform;
                    obj.transform.localPosition     = Vector3.zero;
                    
                }
                float _sustainTime              = battleSkillInfo._sustainTime;

                StartCoroutine(ReturnSkill_IE(obj,nameStr,_sustainTime));
            }
        }
        /// <summary>
        /// Returns a displayed effect to its pool under the same name once delay seconds have
        /// passed in fixed steps.
        /// </summary>
        IEnumerator ReturnSkill_IE(GameObject obj,string nameStr,float delay)
        {
            int iCount = 0;
            Yielders.GetFixedUpdateCount(ref iCount,delay);
            for (int i = 0; i < iCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            BattlePrefabManager.Instance.ReturnBattleObjectToPool(nameStr,obj);
        }

        /// <summary>
        /// 持续性输出的发射模式
        /// </summary>
        private void Shoot_IE_Update_IE(CUnit objUnit,int _additionID,float delay,BattleSkillInfo hitSkillInfo)
        {
            //获取主动普攻系列
            List<BattleSkillInfo> m_battleSkillList = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            // Fires the bullet for one queued common-attack hiter. Nothing is fired when the unit
            // has no common-skill entries. The delay argument is not used; the hiter queue has
            // already waited.
            if(m_battleSkillList == null || m_battleSkillList.Count <= 0)
            {
                return;
            }
            // the queued hit's own entry
            var _battleSkiInfo  = hitSkillInfo;
            //获取投射物
            string _projectileStr = _battleSkiInfo._projectile;
            
            CUnit m_hiter       = this;
            bool _skip = GetAttributeManager().GetSkip();
            // Muzzle offset from the skill entry's sender-point fields, given to the projectile
            // along with the target's current world position.
            Vector3 _senderPoint = (Vector3.right * _battleSkiInfo._senderPointX)+(Vector3.up * _battleSkiInfo._senderPointY)+(Vector3.forward * _battleSkiInfo._senderPointZ);
            CProjectile _projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(_projectileStr);
            // The index is the hit entry's position in the common-skill list; IndexOf gives -1 if
            // the entry is not in that list.
            _projectile.CreateOneBullet(m_hiter, objUnit, objUnit.gameObject.transform.position, m_bulletAngle, m_bulletSpeed, _projectileStr, m_battleManager, _battleSkiInfo, GetInitiativenessManager().GetCommonSkill(), false, m_battleSkillList.IndexOf(_battleSkiInfo),_senderPoint, _skip);
            
            // The projectile carries the addition id and this unit as its delegate, so its landing
            // can come back through Atk_Projectile_Callback or UseSkill_Projectile_Callback.
            _projectile.SetAdditionID(_additionID);
            _projectile.SetDelegate(this,"CHackbuteer");
            if(BFLogic)
            {
                BFLogic.AddOneCProjectile(_projectile);
            }
        }
        /// <summary>
        /// 投射飞行
        /// </summary>
        IEnumerator Shoot_Skill_IE(CUnit unit,CUnit obj,Vector3 targetPositon,float delay,BattleSkillInfo nBattleSkillInfo,string modeName,int nIndex)
        {
            // Launches one skill projectile after delay seconds in fixed steps. Unless modeName is
            // the string "null", modeName replaces the entry's projectile name.
            int iCount = 0;
            Yielders.GetFixedUpdateCount(ref iCount,delay);
            for (int i = 0; i < iCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            string projectileStr  = nBattleSkillInfo._projectile;
            if(! modeName.Equals("null"))
            {
                projectileStr  = modeName;
            }
            bool nSkip = GetAttributeManager().GetSkip();
            Vector3 senderPoint = (Vector3.right * nBattleSkillInfo._senderPointX)+(Vector3.up * nBattleSkillInfo._senderPointY)+(Vector3.forward * nBattleSkillInfo._senderPointZ);
            CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(projectileStr);
            // Unlike the common-attack bullet, this passes no sequence info and the skill flag
            // true, and aims at the target position given at schedule time.
            projectile.CreateOneBullet(unit, obj, targetPositon, m_bulletAngle, m_bulletSpeed, projectileStr, m_battleManager, nBattleSkillInfo, null, true, nIndex, senderPoint, nSkip);
            projectile.SetDelegate(this,"CHackbuteer");
            if(BFLogic)
            {
                BFLogic.AddOneCProjectile(projectile);
            }
        }
        /// <summary>
        /// Applies a skill entry's area and damage logic after delay seconds in fixed steps, with
        /// the shared _dictObj and _dictTroop. When the target is null or the skill logic is
        /// missing, the entry is skipped silently.
        /// </summary>
        IEnumerator Logic_IE(CUnit unit,Vector3 targetPositon,bool iCommon,BattleSkillInfo battleSkillInfo,float delay,int nIndex)
        {
            int iCount = 0;
            Yielders.GetFixedUpdateCount(ref iCount,delay);
            for (int i = 0; i < iCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            if(unit != null)
            {
                if(unit != null && m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit,targetPositon,iCommon,battleSkillInfo,this, ref _dictObj,ref _dictTroop,nIndex,null);
                }
            }
            
        }
        
    }
    
    
}
