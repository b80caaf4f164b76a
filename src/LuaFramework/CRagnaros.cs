/*
 * Drives one battle unit's common attacks and active skills, step by step in FixedUpdate.
 * PlayAttack queues a pooled Hiter into m_hiterList, and Attack_IE_Update counts its delay down.
 * When the delay ends, the hiter either deals melee damage through AttackCallBack_IE or fires a
 * projectile through Shoot_IE_Update_IE; a fired hiter is parked in m_hiterList_Remove until a
 * projectile callback returns it to the pool. UseSkill_Unit checks enable, state and cooldown,
 * then starts timed coroutines and tracks most of them in m_skillHiteList so that BreakInSkill can
 * stop them. Most entry points do nothing while the unit is paused, and the per-step updates run
 * only while the fight is ready, started and not over.
 */
using System;  
using System.Collections;  
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.UI.Tool;
using LuaInterface;

namespace LuaFramework {
    public partial class CRagnaros : CUnit {

		/// <summary>
		/// Awake, ReSetData and Start all set the close-attack distance back to 14. PlayAttack
		/// compares the target's distance with it to choose between the near and the long common
		/// skill.
		/// </summary>
		public CRagnaros(uint id) : base(id) {
            m_attackCloseDis = 14.0f;
        }
        
        /// <summary>
        /// Allocates every collection the unit uses. ReSetData and Start only Clear them, so Awake
        /// has to run before either one, or their Clear calls would hit null fields.
        /// </summary>
        public override void Awake()
        {
            base.Awake();
            _dictObj = new Dictionary<uint, CUnit>();
            _dictTroop = new Dictionary<uint, CTroop>();
            m_hiterList = new List<Hiter>();
            m_hiterList_Remove = new List<Hiter>();
            m_skillHiteList = new List<Coroutine>();
            iActionSkilling = false;
            _skillTime = 0.0f;
            m_countDowm_Atk = 0.0f;
            m_bulletSpeed = 80.0f;
            m_bulletAngle = 3.0f;
            m_iAttack = false;
            m_partDictObj = new Dictionary<uint, CUnit>();
            m_multipleTargetDic = new Dictionary<uint, CUnit>();
            // Near and Long are indexes into the common skill's _battleSkillInfoVec. Num is the
            // minimum entry count that AttackCallBack_IE and Shoot_IE_Update_IE check before they
            // index that list.
            m_CommonSkill_Near = 0;
            m_CommonSkill_Long = 1;
            m_CommonSkill_Num = 2;
            m_attackCloseDis = 14.0f;
            m_ProjectileParenct = null;
            m_Projectile = null;
        }

        /// <summary>
        /// Called by init right after base.init. It returns every field to its Awake value by
        /// clearing the existing collections instead of allocating new ones.
        /// </summary>
        private void ReSetData()
        {
            _dictObj.Clear();
            _dictTroop.Clear();
            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            m_skillHiteList.Clear();
            iActionSkilling = false;
            _skillTime = 0.0f;
            m_countDowm_Atk = 0.0f;
            m_bulletSpeed = 80.0f;
            m_bulletAngle = 3.0f;
            m_iAttack = false;
            m_partDictObj.Clear();
            m_multipleTargetDic.Clear();
            m_CommonSkill_Near = 0;
            m_CommonSkill_Long = 1;
            m_CommonSkill_Num = 2;
            m_attackCloseDis = 14.0f;
            m_ProjectileParenct = null;
            m_Projectile = null;
        }
        
        /// <summary>
        /// The body is empty, so the base OnDestroy does not run for this unit.
        /// </summary>
        public override void OnDestroy()
        {}
        
        /// <summary>
        /// Repeats the same reset as ReSetData on the Unity Start callback, after base.Start.
        /// </summary>
        public override void Start()
        {
            base.Start();
            m_countDowm_Atk = 0.0f;
            m_bulletSpeed = 80.0f;
            m_bulletAngle = 3.0f;
            m_iAttack = false;
            iActionSkilling = false;
            _skillTime = 0.0f;
            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            m_partDictObj.Clear();
            m_skillHiteList.Clear();
            m_multipleTargetDic.Clear();
            m_CommonSkill_Near = 0;
            m_CommonSkill_Long = 1;
            m_CommonSkill_Num = 2;
            m_attackCloseDis = 14.0f;
            m_ProjectileParenct = null;
            m_Projectile = null;
        }
        
        /// <summary>
        /// Returns early while paused or outside the active fight window, which needs
        /// ReadyFight_Bool and StartFight_Bool set and OverFight clear. The base.UpdateFightInfo
        /// call runs the base implementation, not this class's empty override.
        /// </summary>
        public override void UpdateExt()
        {
            if(GetAttributeManager().GetPause())
            {
                return;
            }
            if(!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                return;
            }
            base.UpdateFightInfoExt ();
            base.UpdateFightInfo ();
            base.UpdateExt ();
        }
       
		/// <summary>
		/// Resolves a melee common hit with the near skill entry. A Single or MultipleSingle scope
		/// damages only nUnit through HarmFunction; any other scope lets Skill_Logic_IE gather the
		/// affected units around targetPosition. The method returns quietly when there is no
		/// initiativeness data or when the common skill has fewer than m_CommonSkill_Num entries.
		/// </summary>
		private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
		{
			if(!GetInitiativenessManager().IsInitiativenessExist())
			{
				return;
			}
			List<BattleSkillInfo> _battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
			if(_battleSkillInfoVec == null || _battleSkillInfoVec.Count < m_CommonSkill_Num)
			{
				return;
			}
			BattleSkillInfo _battleSkillInfo_Near = _battleSkillInfoVec[m_CommonSkill_Near];
			if (_battleSkillInfo_Near._scope == (int)ScopeType.Single || _battleSkillInfo_Near._scope == (int)ScopeType.MultipleSingle)
			{
				m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, _battleSkillInfo_Near, true, targetPosition);
			}
            else
            {
                // _dictObj and _dictTroop are shared with Logic_IE and
                // UseSkill_Projectile_Callback. They are emptied here so that units collected for
                // an earlier hit don't carry over into this one.
                _dictObj.Clear();
				_dictTroop.Clear();
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, _battleSkillInfo_Near, this, ref _dictObj, ref _dictTroop);
            }			
		}
		
		/// <summary>
		/// Every queued hiter's delay is counted down on each step, but only the head of the queue
		/// is acted on, so at most one hiter resolves per step. Each hiter is handled in two
		/// visits. The first visit sets iAction and starts the attack animation; a later visit,
		/// once the delay is zero, resolves the hit. For example, a plain attack queued with a 0.4
		/// s delay animates on its first step and resolves after about 0.4 s of steps.
		/// </summary>
		private void Attack_IE_Update()
		{
			if (m_hiterList == null || m_hiterList.Count <= 0)
			{
				return;
			}
			if(UnitIsDead())
			{
				return;
			}
			
			for(int i = 0; i < m_hiterList.Count; i++)  
            {  
                Hiter _curHiter_0 = m_hiterList[i];
				// The delay is clamped at zero so that a hiter waiting behind the head never goes
				// negative. It then resolves as soon as it reaches the front.
				_curHiter_0._delayTime -= Time.deltaTime;
				_curHiter_0._delayTime = (_curHiter_0._delayTime > 0.0f) ? _curHiter_0._delayTime : 0.0f;
            }  
			
			// Only the head is examined. A hiter whose delay ended early still waits until the
			// hiters ahead of it are removed.
			Hiter curHiter = m_hiterList[0];
			if(curHiter._delayTime <= 0.0f)
			{
				if(curHiter.iAction)
				{
					// _iBreakin is set by BreakInCommonAttack. A broken-in hiter is removed
					// without dealing damage when its turn comes.
					if(!curHiter._iBreakin)
					{
						// A negative _additionID takes the plain common-attack path. Any other
						// value casts the common addition skill's sid at the hiter's unit through
						// UseSkill_Unit, passing the id through as nSelect.
						if(curHiter._additionID < 0)
						{
							if(!curHiter.iBullet)
							{
								// Melee resolves at the target's position at this moment. The
								// hiter goes back to the pool straight away because nothing else
								// refers to it afterwards.
								AttackCallBack_IE(ref curHiter._hiter, curHiter._hiter.gameObject.transform.position);
								m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref curHiter);
								m_hiterList.Remove(curHiter);
							}
							else
							{
								// A ranged hiter fires its projectile and moves to
								// m_hiterList_Remove instead of going back to the pool.
								// Atk_Projectile_Callback or UseSkill_Projectile_Callback later
								// pools the first entry of that list.
								Shoot_IE_Update_IE(curHiter._hiter, curHiter._additionID, 0.0f);
								m_hiterList.Remove(curHiter);
								m_hiterList_Remove.Add(curHiter);
							}
						}
						else
						{
							int _additionSid = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
							UseSkill_Unit(_additionSid, curHiter._hiter, curHiter._additionID, true, null);
							m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref curHiter);
							m_hiterList.Remove(curHiter);
						}
					}
					else
					{
						// Clearing m_iAttack stops Common_Attack_Callback from running the
						// end-of-attack idle for an interrupted attack. A broken-in ranged hiter
						// is still parked in m_hiterList_Remove, to be pooled by a later
						// projectile callback.
						m_iAttack = false;
						m_countDowm_Atk = 0.0f;
						if(!curHiter.iBullet)
						{
							m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref curHiter);
							m_hiterList.Remove(curHiter);
						}
						else
						{
							m_hiterList.Remove(curHiter);
							m_hiterList_Remove.Add(curHiter);
						}
					}
				}
				else
				{
					// The delay was already zero on the first visit, which is the case for
					// addition hits queued with a zero delay. The flag is set here and the hit
					// resolves on the next step.
					curHiter.iAction = true;
					if(curHiter._additionID < 0)
                    {
						if(!curHiter.iBullet)
						{
	                        if(!curHiter._iBreakin)
	                        {
	                            // Both action names are the same, so PlayAttackRandom plays
	                            // "Attack" for melee whichever branch it takes; ranged hiters use
	                            // "Attack_1". Hiters with an additionID play no animation here.
	                            PlayAttackRandom(curHiter._hiter, true, curHiter._additionID, "Attack", "Attack");
	                        }
						}
                        else
                        {
                            if(!curHiter._iBreakin)
                            {
                                PlayAttackRandom(curHiter._hiter, true, curHiter._additionID, "Attack_1", "Attack_1");
                            }
                        }
                    }
                }
			}
			else
			{
				// The delay is still running. The animation starts on the first visit so that it
				// plays while the hit waits.
				if(!curHiter.iAction)
				{
					curHiter.iAction = true;
					if(curHiter._additionID < 0)
                    {
						if(!curHiter.iBullet)
						{
	                        if(!curHiter._iBreakin)
	                        {
	                            PlayAttackRandom(curHiter._hiter, true, curHiter._additionID, "Attack", "Attack");
	                        }
						}
						else
						{
	                        if(!curHiter._iBreakin)
	                        {
	                            PlayAttackRandom(curHiter._hiter, true, curHiter._additionID, "Attack_1", "Attack_1");
	                        }
						}
                    }
                }
			}
		}
		

	    /// <summary>
	    /// The body is empty, so the base TakeBackHand does not run for this unit.
	    /// </summary>
	    public override void TakeBackHand()
	    {}
        
        /// <summary>
        /// Runs each fixed step while a common attack is in progress. It adds up the elapsed
        /// seconds and compares them, in milliseconds, with GetCommonAtkCD. For example, with a
        /// cooldown of 800 and 0.02 s steps, the callback fires on the 40th step. It then clears
        /// the attack and skilling flags and calls Common_Atk_Callback, which returns the unit to
        /// its fight idle.
        /// </summary>
        public void Common_Attack_Callback()
        {
            if(m_iAttack)
            {
                m_countDowm_Atk += Time.deltaTime;
                int _delay_logic = GetInitiativenessManager().GetCommonAtkCD();
                if(m_countDowm_Atk*1000 >= _delay_logic)
                {
                    m_iAttack = false;
                    m_countDowm_Atk = 0.0f;
                    iActionSkilling = false;
                    Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, gameObject);
                }
                else
                {}
            }
            else
            {}
        }

        /// <summary>
        /// Works only for a compelled break while not paused. It puts the unit back into fight
        /// idle, then marks the queued hiter whose id equals the manager's current hiter id.
        /// PlayAttack advances that id for every hiter it queues, so this is the most recently
        /// queued one. The hiter is not removed here; Attack_IE_Update drops it when it reaches the
        /// head with a zero delay.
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

        /// <summary>
        /// A compelled break stops every coroutine stored in m_skillHiteList. Coroutines that those
        /// coroutines started themselves are not in the list and keep running. The method then
        /// resets the skilling state and the current skill id and interrupts the missile held in
        /// m_Projectile, which is the last one created by UseSkill_Unit.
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
					Coroutine _regSKC = m_skillHiteList[i];
                    StopCoroutine(_regSKC);
                }
                m_skillHiteList.Clear();
            }
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(true);
            }
            iActionSkilling = false;
            _skillTime = 0.0f;
            GetInitiativenessManager().SetSkillIDCur(0);
            if(m_Projectile != null)
            {
                m_Projectile.BreakIn();
            }
        }

        private void UpdateSkillCD ()
        {
            GetInitiativenessManager().UpdateSkillCD();
        }

        /// <summary>
        /// The order of the calls matters. Timers advance first, then the hiter queue resolves, and
        /// only then does Common_Attack_Callback decide whether the attack has ended, so an attack
        /// queued and finished in one step is seen as finished.
        /// </summary>
        public override void FixedUpdate()
        {
            if(GetAttributeManager().GetPause())
            {
                return;
            }
            if(!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                return;
            }
            base.FixedUpdate();
            // _skillTime may go slightly negative on its last decrement, and the next step snaps
            // it to zero. For example, 0.01 minus 0.02 gives -0.01, which is not above 0.000001,
            // so it becomes 0.0.
            _skillTime = (_skillTime > 0.000001f) ? (_skillTime-Time.deltaTime) : 0.0f;
            GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);
            Attack_IE_Update();
            Common_Attack_Callback();
            UpdateSkillCD();
        }
        
        /// <summary>
        /// ReSetData has to follow base.init so that the state is fresh for each use. The skill
        /// trees are built from info and the leader value before the AI is created, and the AI
        /// receives this unit together with the script string.
        /// </summary>
        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info) {
            base.init(tid, id, name, mid, script, gameMgr, info);
            ReSetData();
            m_battleManager = gameMgr;
            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());
            // Registers the skill resource data for ids 50020000 through 50020039 for this unit's
            // leader value and camp. UseSkill_Unit_Morale builds its sids from the same base, and
            // uninit releases the same 40 ids by passing false.
            for(int i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp());
            }
            AI = HeroAIFactory.Inst.CreateAI (this, script);
            GetAttributeManager().SetBinding(true);
            string BafPar = "1003002";
            // Applies an immune buff from the given string, with the given duration and id, as
            // soon as the unit is set up.
            SetImmuneBuf (BafPar, true, 9999.0f, 9999);
        }
        
        /// <summary>
        /// Returns the world position of the child found by the "Bip/" path, or the zero vector
        /// when there is no such child. Callers use only its y value, which they add to a
        /// projectile's sender point as height.
        /// </summary>
        public Vector3 GetBipOffset()
        {
            Vector3 _BipOffset = Vector3.zero;
            string _unitString = "Bip/";
            Transform _bindTransform = gameObject.transform.Find(_unitString);
            if (_bindTransform != null)
            {
                _BipOffset = _bindTransform.transform.position;
            }
            return _BipOffset;
        }

        /// <summary>
        /// Undoes init. It resets the attack timer, tears down the common, active and passive skill
        /// trees and releases the same 40 resource ids that init registered.
        /// </summary>
        public override void uninit()
        {
            GetInitiativenessManager().SetAtkCurTime(0.0f);
            GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
            GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
            GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());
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
        /// Always returns true, whatever the base call does.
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
        /// Animation event handler. A skill id of zero or less is ignored. The shake strength comes
        /// from the skill found by intParameter, or else by the parsed stringParameter, or else
        /// from the common addition skill.
        /// </summary>
        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            int nSkillID = nAnimationEvent.intParameter;
            if (nSkillID <= 0)
            {
                return;
            }                
            string nNameStr = nAnimationEvent.stringParameter;
            bool bHint = false;
            int nLookupID = nSkillID;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(nSkillID))
            {
                bHint = true;
            }
            // This only runs when intParameter is not a known skill; a stringParameter that is
            // not an integer is ignored.
            int nNameID;
            if (!bHint && int.TryParse(nNameStr, out nNameID) && GetInitiativenessManager().GetSkillsMap().ContainsKey(nNameID))
            {
                bHint = true;
                nLookupID = nNameID;
            }                                
            // When bHint was set through the parsed name, the lookup uses that id.
            float _shake = bHint ? GetInitiativenessManager().GetSkillsMapContainsKey(nLookupID)._shake : GetInitiativenessManager().GetCommonSkill_Addition()._shake;
            float _delay_shakeTime = bHint ? GetInitiativenessManager().GetSkillsMapContainsKey(nLookupID)._delay_shakeTime : GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime;
            // Both conditions have to hold: a shake strength of at least 1 and a leader value of
            // at least 1. A unit whose leader value is 0 never shakes.
            if (_shake >= 1.0f && GetAttributeManager().GetLeader() >= 1)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(_shake, this, nSkillID);
            }                
        }
            
        /// <summary>
        /// Animation event handler that shows the skill name after floatParameter seconds. It uses
        /// the skill found by intParameter, or the common addition skill when that id isn't in the
        /// map. Ids of zero or less are ignored.
        /// </summary>
        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            int nSkillID = nAnimationEvent.intParameter;
            if (nSkillID <= 0)
            {
                return;
            }                
            bool bHint = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(nSkillID))
            {
                bHint = true;
            }                
            string nNameStr = nAnimationEvent.stringParameter;
            float nSkillNameDelay = nAnimationEvent.floatParameter;                
            SetSkillName(bHint ? GetInitiativenessManager().GetSkillsMap()[nSkillID] : GetInitiativenessManager().GetCommonSkill_Addition(), nSkillNameDelay);
        }            

        /// <summary>
        /// Returns false while paused, dead, unmovable, casting a skill or when iCase is false. In
        /// every other case it returns true, even when unit is null and nothing is queued.
        /// Otherwise it restarts the attack countdown and queues one pooled Hiter for unit. The
        /// hiter records whether the attack is ranged, a new hiter id and its delay.
        /// </summary>
        public override bool PlayAttack(CUnit unit, bool iCase, int nSelect)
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
            if (iActionSkilling)
            {
                return false;
            }
            if(!iCase)
            {
                return false;
            }
            GetInitiativenessManager().SetAtkCurTime(0.0f);
            GetInitiativenessManager().SetSkillIDCur(0);
            if (unit != null)
            {
                m_countDowm_Atk = 0.0f;
                m_iAttack = true;
                float _actionSpeed = GetAttributeManager().GetActionSpeed();
                float _delay_logic = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                // The logic delay is shortened by action speed. For example, 0.6 s at an action
                // speed of 1.5 gives a 0.4 s delay.
                _delay_logic = _delay_logic/ _actionSpeed;
                List<BattleSkillInfo> _battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                bool bHintAttack = JudgeAttackDisFunction(unit, m_attackCloseDis) ? false : true;
                BattleSkillInfo _curSkillInfo = null; 
                if (bHintAttack)
                {
                    _curSkillInfo = _battleSkillInfoVec[m_CommonSkill_Long];
                }
                else
                {
                    _curSkillInfo = _battleSkillInfoVec[m_CommonSkill_Near];
                }
                Hiter curHiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                curHiter._hiter = unit;
                curHiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                curHiter._additionID = nSelect;
                // The hiter id is advanced before it is read, so every queued hiter gets a new id.
                // BreakInCommonAttack compares against that latest id.
                GetInitiativenessManager().UpdateHiterID(1);
                curHiter._hiterID = GetInitiativenessManager().GetHiterID();
                curHiter._iBreakin = false;
                curHiter.iAction = false;
                curHiter.iBullet = JudgeAttackDisFunction(unit, m_attackCloseDis) ? false : true;
                // Addition hits (nSelect of 0 or more) start with a zero delay. Attack_IE_Update
                // then resolves them one step after their first visit.
                curHiter._delayTime = nSelect < 0 ? _delay_logic : 0.0f;
                curHiter._battleSkillInfo = _curSkillInfo;
                m_hiterList.Add(curHiter);
            }
            else
            {}
            return true;
        }
        
		/// <summary>
		/// When the leader value is 0, action_1 is always used. Otherwise a Util.Random(0, 2)
		/// result of 0 picks action_1 and any other value picks action_2. Both call the
		/// four-argument PlayAttack overload, not the three-argument override in this class.
		/// </summary>
		public void PlayAttackRandom(CUnit unit, bool iCase, int nSelect, string action_1, string action_2)
		{
			int _randomActionIndex = Util.Random(0, 2);
			if (_randomActionIndex == 0 || GetAttributeManager().GetLeader() == 0)
			{
				PlayAttack(unit, iCase, nSelect, action_1);
			}
			else
			{
				PlayAttack(unit, iCase, nSelect, action_2);
			}
		}
        
        /// <summary>
        /// This getter and the two CD getters below hand the call straight to the initiativeness
        /// manager. GetMultipleSkillRadius and the multi-target coroutines index the returned map
        /// by sid.
        /// </summary>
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
        /// Maps a morale value to a sid and casts that skill on this unit itself. A positive value
        /// v gives 50020000 + v. A negative value gives 50020000 + nCount + |value|; for example,
        /// value -3 with nCount 20 gives 50020023. Zero gives 50020000. The method returns true
        /// even if the inner call finds no such skill.
        /// </summary>
        public override bool UseSkill_Unit_Morale(CUnit nUnit, int value, int nCount)
        {
            if(value > 0)
            {
                UseSkill_Unit_Morale(50020000+value, (CUnit)this);
            }
            else if(value < 0)
            {
                int _random = nCount + Math.Abs(value);
                UseSkill_Unit_Morale(50020000+_random, (CUnit)this);
            }
            else
            {
                UseSkill_Unit_Morale(50020000, (CUnit)this);
            }
            return true;
        }

        /// <summary>
        /// Looks the sid up in the global skill dictionary and returns false if it is missing. Only
        /// the Initiative type schedules any hits: one UseSkill__Base_IE per skill entry, all aimed
        /// at nUnit's position at call time. These coroutines are not added to m_skillHiteList, so
        /// BreakInSkill does not stop them.
        /// </summary>
        public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit)
        {
            if (!(BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid)))
            {
                return false;
            }
            SkillsType _utype = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
            int _cd = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int _cdtype = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
            float _intervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
            List<BattleSkillInfo> _battleSkillInfoVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
            float _delay_logic = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int _sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
            List<float> _intervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;
            Vector3 targetPosition = nUnit.transform.position;
            if (_utype == SkillsType.Initiative)
            {
                for (int i = 0; i < _battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo _curSkillInfo = _battleSkillInfoVec[i];
                    // The per-hit interval list is used only when it has at least one entry for
                    // every skill entry. Otherwise the hits are spaced evenly. For example, with
                    // an interval of 0.2 and a logic delay of 0.1, three hits fire at 0.1, 0.3 and
                    // 0.5 s. Entries with an index up to _sEffectTime also play their effect.
                    if (_intervalTimeList != null && _intervalTimeList.Count > 0 && _battleSkillInfoVec.Count <= _intervalTimeList.Count)
                    {
                        StartCoroutine(UseSkill__Base_IE(_curSkillInfo, nUnit, targetPosition, _intervalTimeList[i] + _delay_logic, i, i <= _sEffectTime));
                    }
                    else
                    {
                        StartCoroutine(UseSkill__Base_IE(_curSkillInfo, nUnit, targetPosition, i * _intervalTime + _delay_logic, i, i <= _sEffectTime));
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Casts a skill from this unit's skill map, or otherwise the common addition skill, in
        /// which case every value below comes from the addition skill whatever _sid is. The gates
        /// are: not paused, not disabled, not dead, and, while unmovable or already casting,
        /// ForceConjure must allow it. Each rejection returns false. If the cooldown stops the
        /// cast, the method still returns true and does nothing.
        /// </summary>
        public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null)
        {
            if (GetAttributeManager().GetPause())
            {
                return false;
            }
            bool bHint = false;
            if (GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                bHint = true;
            }
            if (bHint)
            {
                if(!GetInitiativenessManager().GetSkillsMap()[_sid]._enable)
                {
                    UnityEngine.Debug.Log("Skill is Disenable<------------------------"); 
                    return false;
                }
            }
            if(Unmovable())
            {
                if(!GetInitiativenessManager().ForceConjure(_sid))
                {
                    return false;
                }
            }
            if(iActionSkilling)
            {
                if(!GetInitiativenessManager().ForceConjure(_sid))
                {
                    UnityEngine.Debug.Log("Skill is playing<------------------------"); 
                    return false;
                }
            }
            if(UnitIsDead())
            {
                UnityEngine.Debug.Log("unit is dead<------------------------"); 
                return false;
            }
            SkillsType _utype = (SkillsType)(bHint ? GetInitiativenessManager().GetSkillsMap()[_sid]._utype : GetInitiativenessManager().GetCommonSkill_Addition()._utype);
            int _cd = bHint ? GetInitiativenessManager().GetSkillsMap()[_sid]._cd : GetInitiativenessManager().GetCommonSkill_Addition()._cd;
            int _cdtype = bHint ? GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype : GetInitiativenessManager().GetCommonSkill_Addition()._cdtype;
            // A Forbidden cooldown type is replaced by the sid itself, so the skill is looked up
            // in the cooldown map under its own id.
            _cdtype = (_cdtype != (int)CooldownType.Forbidden) ? _cdtype : _sid;
            string _actionName = bHint ? GetInitiativenessManager().GetSkillsMap()[_sid]._actionName : GetInitiativenessManager().GetCommonSkill_Addition()._actionName;
            float _intervalTime = bHint ? GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime : GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime;
            List<BattleSkillInfo> _battleSkillInfoVec = bHint ? GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec : GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec;
            float _delay_logic = bHint ? GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic : GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic;
            float _actionTime_1 = bHint ? GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1 : GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1;
            float _actionTime_2 = bHint ? GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2 : GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2;
            float _actionTime_3 = bHint ? GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3 : GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3;
            int _sEffectTime = bHint ? GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime : GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime;
            string _immuneBufInfo = bHint ? GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo : GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo;
            int _immuneBufInfoAction = bHint ? GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction : GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction;
            List<float> _intervalTimeList = bHint ? GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList : GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList;
            int _moveType = bHint ? GetInitiativenessManager().GetSkillsMap()[_sid]._moveType : GetInitiativenessManager().GetCommonSkill_Addition()._moveType;
            float _sustainTime = bHint ? GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime : GetInitiativenessManager().GetCommonSkill_Addition()._sustainTime;
            int _summonCount = bHint ? GetInitiativenessManager().GetSkillsMap()[_sid]._summonCount : GetInitiativenessManager().GetCommonSkill_Addition()._summonCount;
            // The cast goes ahead when the cooldown entry exists with curTime at or below zero, or
            // when _cdtype is 0. A cooldown type of 0 skips the cooldown check completely.
            if(GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_cdtype) || _cdtype == 0)
            {
                bool isContainsKey = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_cdtype);
                CDStruct item = null;
                if(isContainsKey)
                {
                    item = GetInitiativenessManager().GetSkillsCDMap()[_cdtype];
                }
                if((item != null && item.curTime <= 0) || _cdtype == 0)
                {
                    //clear histList
                    if (iActionSkilling)
                    {
                        // The previous skill's coroutines are stopped only when a forced cast
                        // interrupts it. The list is cleared in every case, so coroutines that
                        // were not stopped can no longer be reached by BreakInSkill.
                        for (int c = 0; c < m_skillHiteList.Count; c++)
                        {
                            StopCoroutine(m_skillHiteList[c]);
                        }
                    }
                    m_skillHiteList.Clear();
                    // Only addition-type skills have their timings scaled by action speed. For
                    // example, a speed of 2 turns 0.8 s into 0.4 s. Other skill types use the
                    // values as configured.
                    if (_utype == SkillsType.Initiative_Addition)
                    {
                        float _actionSpeed = GetAttributeManager().GetActionSpeed();
                        _actionTime_1 = _actionTime_1 / GetAttributeManager().GetActionSpeed();
                        _actionTime_2 = _actionTime_2 / GetAttributeManager().GetActionSpeed();
                        _actionTime_3 = _actionTime_3 / GetAttributeManager().GetActionSpeed();
                        _delay_logic = _delay_logic / GetAttributeManager().GetActionSpeed();
                        _intervalTime = _intervalTime / GetAttributeManager().GetActionSpeed();
                    }
                    //pre....
                    if (_immuneBufInfo != null && !_immuneBufInfo.Equals("null"))
                    {
                        if (_immuneBufInfoAction == 1 || _actionTime_1 <= 0.0f)
                        {
                            SetImmuneBuf(_immuneBufInfo, true, _actionTime_2, _sid);
                        }
                        else
                        {
                            Coroutine regSK = StartCoroutine(SetImmuneBuf(_immuneBufInfo, true, _actionTime_1, _sid, _actionTime_2));
                            m_skillHiteList.Add(regSK);
                        }
                    }
                    //play...
                    iActionSkilling = true;
                    if (iAction)
                    {
                        GetInitiativenessManager().SetSkillIDCur(_sid);
                        if (_actionName != null && !_actionName.Equals("null"))
                        {
                            if (_utype == SkillsType.Initiative_Addition)
                            {
                                // For addition skills the animation length becomes the common
                                // attack cooldown in seconds. For example, 800 becomes 0.8.
                                _actionTime_1 = (GetInitiativenessManager().GetCommonAtkCD())*1.0f/1000;
                            }
                            GetStatusManager().ChangeAnimation(_actionName, _actionTime_1);
                            if (_utype == SkillsType.Initiative
                                || _utype == SkillsType.Summon_Skill
                                || _utype == SkillsType.forcibly)
                            {
                                // Only Initiative, Summon_Skill and forcibly skills schedule the
                                // idle return after _actionTime_1 + _actionTime_2. Other types
                                // leave iActionSkilling set here.
                                Coroutine regSK = StartCoroutine(UseSkill_Unit_Callback_Action(_actionName, (_actionTime_1 + _actionTime_2), _sid));
                                m_skillHiteList.Add(regSK);
                            }
                            else
                            {}
                        }
                        else if (_moveType == 0)
                        {
                            iActionSkilling = false;
                        }
                    }
                    else
                    {
                        iActionSkilling = false;
                    }
                    
                    // The target position is captured once at cast time, so every scheduled hit
                    // aims at this point even if nUnit moves.
                    Vector3 targetPosition = nUnit.transform.position;
                    if (_utype == SkillsType.Initiative_Addition)
                    {
                        // _skillTime is only ever extended here, never shortened. For example,
                        // four entries with a 0.25 s interval raise it to at least 1.0 s.
                        float sustainTime = _battleSkillInfoVec.Count * _intervalTime;
                        _skillTime = _skillTime > sustainTime ? _skillTime : sustainTime;
                        for (int i = 0; i < _battleSkillInfoVec.Count; i++)
                        {
                            BattleSkillInfo _curSkillInfo = _battleSkillInfoVec[i];
                            if(_intervalTimeList != null && _intervalTimeList.Count > 0 && _battleSkillInfoVec.Count <= _intervalTimeList.Count)
                            {
                                Coroutine regSK = StartCoroutine(UseSkill__Base_IE(_curSkillInfo, nUnit, targetPosition, _intervalTimeList[i] + _delay_logic, i, i <= _sEffectTime));
                                m_skillHiteList.Add(regSK);
                            }
                            else
                            {
                                Coroutine regSK = StartCoroutine(UseSkill__Base_IE(_curSkillInfo, nUnit, targetPosition, i * _intervalTime + _delay_logic, i, i <= _sEffectTime));
                                m_skillHiteList.Add(regSK);
                            }
                        }
                    }
                    else if (_utype == SkillsType.Summon_Skill)
                    {
                        // The summon path indexes the skill map directly, so it needs _sid to be
                        // in this unit's map.
                        Coroutine regSK = StartCoroutine(CreateSummom(_summonCount, this, GetInitiativenessManager().GetSkillsMap()[_sid], nUnit, targetPosition, _sustainTime, _delay_logic));
                        m_skillHiteList.Add(regSK);
                    }
                    else
                    {
                        float sustainTime = _battleSkillInfoVec.Count * _intervalTime;
                        _skillTime = _skillTime > sustainTime ? _skillTime : sustainTime;
                        for (int i = 0; i < _battleSkillInfoVec.Count; i++)
                        {
                            BattleSkillInfo _curSkillInfo = _battleSkillInfoVec[i];
                            // CreateOneMissile returns null unless the entry's trajectory is
                            // Missile. m_Projectile ends up holding the missile from the last
                            // entry, or null, and that is the only one BreakInSkill interrupts.
                            CProjectile _curProjectile = CreateOneMissile(_curSkillInfo, ROLE_EFFECT_BIND.WeaponPoint);
                            m_Projectile = _curProjectile;
                            if(_intervalTimeList != null && _intervalTimeList.Count > 0 && _battleSkillInfoVec.Count <= _intervalTimeList.Count)
                            {
                                Coroutine regSK = StartCoroutine(UseSkill__Base_IE(_curSkillInfo, nUnit, targetPosition, _intervalTimeList[i] + _delay_logic, i, i <= _sEffectTime, _curProjectile));
                                m_skillHiteList.Add(regSK);
                            }
                            else
                            {
                                Coroutine regSK = StartCoroutine(UseSkill__Base_IE(_curSkillInfo, nUnit, targetPosition, i * _intervalTime + _delay_logic, i, i <= _sEffectTime, _curProjectile));
                                m_skillHiteList.Add(regSK);
                            }
                        }
                    }
                    Dictionary<int, BattleSequenceSkillInfo> _BSSIDIC = GetInitiativenessManager().GetSkillsMap();
                    // Hands the skill map and the common-attack state to the skill logic by
                    // reference, so those calls can change m_iAttack and m_countDowm_Atk. The
                    // skill's current CD time is then updated with zero values.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(bHint, ref _BSSIDIC, _sid, ref m_iAttack, ref m_countDowm_Atk, this);
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(bHint, ref _BSSIDIC, _sid, this);
                    GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0.0f, 0.0f);
                }
                else
                {}
            }
            else
            {}
            return true;
        }

        /// <summary>
        /// Prepares a Missile-trajectory projectile in advance. It takes one from the pool, plays
        /// its effect, saves its pool parent in m_ProjectileParenct and attaches it to the weapon
        /// bind at the local origin. Missile_Skill_IE later detaches it. Because a single field
        /// holds the parent, only the most recent one is remembered.
        /// </summary>
        private CProjectile CreateOneMissile(BattleSkillInfo nBattleSkillInfo, ROLE_EFFECT_BIND nBind)
        {
            CProjectile _bulletProjectile = null;
            if (nBattleSkillInfo._trajectory != (int)Trajectory.Missile)
            {
                return null;
            }
            string projectileStr = nBattleSkillInfo._projectile;
            _bulletProjectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(projectileStr);
            _bulletProjectile.PlayEffect(true);
            Transform weaponBinding = GetBind(nBind);
            m_ProjectileParenct = _bulletProjectile.transform.parent.gameObject;
            _bulletProjectile.transform.parent = weaponBinding;
            _bulletProjectile.transform.localPosition = Vector3.zero;
            _bulletProjectile.SetModeName(projectileStr);
            return _bulletProjectile;
        }
        
        //CREATE Summom
        IEnumerator CreateSummom(int count, CUnit nParent, BattleSequenceSkillInfo nBattleSequenceSkillInfo, CUnit nTargetUnit, Vector3 targetPosition, float lifeTime, float delay)
        {
            // Waits for the fixed-step count that Yielders.GetFixedUpdateCount derives from delay,
            // then summons at the primary target. It then summons at up to count - 1 more live
            // enemy units of another camp that match the skill's destination type, excluding the
            // primary target. For example, a count of 3 adds at most two more summons.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            bool nSkip = GetAttributeManager().GetSkip();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this, nBattleSequenceSkillInfo, nTargetUnit, targetPosition, lifeTime, nSkip);

            // m_multipleTargetDic is shared with multiple_Skill_IE, so each of them clears and
            // refills it right before use.
            m_multipleTargetDic.Clear();
            float collectionRadius = GetMultipleSkillRadius(nBattleSequenceSkillInfo._sid) + GetAttributeManager().GetRadius();
            DetectionRoundObject(collectionRadius, ref m_multipleTargetDic);
            int curCount = 1;
            // The destination type is read from this unit's skill map, so the sid has to be
            // present there.
            DesType desType = (DesType)Skill_Unit_List()[nBattleSequenceSkillInfo._sid]._destinationType;
            if (m_multipleTargetDic != null && m_multipleTargetDic.Count > 0)
            {
                foreach (KeyValuePair<uint, CUnit> curValue in m_multipleTargetDic)
                {
                    CUnit obj = curValue.Value;
                    bool isFind = obj.IsFindDestType(desType);
                    if (!obj.UnitIsDead() && obj.GetAttributeManager().GetCamp() != GetAttributeManager().GetCamp()
                        && obj.GetAttributeManager().GetUID() != nTargetUnit.GetAttributeManager().GetUID() && isFind)
                    {
                        if (curCount < count)
                        {
                            curCount = curCount + 1;
                            m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this, nBattleSequenceSkillInfo, obj, obj.transform.position, lifeTime, nSkip);
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
        }
        
        IEnumerator multiple_Skill_IE(CUnit unit, CUnit obj, Vector3 targetPositon, float delay, BattleSkillInfo battleSkillInfo, string modeName, int nIndex)
        {
            // After the delay, it runs the skill logic on unit. It then applies the same logic to
            // up to _multipleCount - 1 other live enemy units of another camp within the
            // collection radius that match the destination type, excluding obj. The radius and
            // destination type come from m_curSkillId, not from battleSkillInfo.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
                yield return Yielders.FixedUpdate;
            StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, 0, nIndex));

            m_multipleTargetDic.Clear();
            float collectionRadius = GetMultipleSkillRadius(m_curSkillId) + GetAttributeManager().GetRadius();
            DetectionRoundObject(collectionRadius, ref m_multipleTargetDic);
            int curCount = 1;
            DesType desType = (DesType)Skill_Unit_List()[m_curSkillId]._destinationType;
            if (m_multipleTargetDic != null && m_multipleTargetDic.Count > 0)
            {
                foreach (KeyValuePair<uint, CUnit> curValue in m_multipleTargetDic)
                {
                    CUnit obj1 = curValue.Value;
                    bool isFind = obj1.IsFindDestType(desType);
                    if (!obj1.UnitIsDead() && obj1.GetAttributeManager().GetCamp() != GetAttributeManager().GetCamp()
                        && obj1.GetAttributeManager().GetUID() != obj.GetAttributeManager().GetUID() && isFind)
                    {
                        if (curCount < battleSkillInfo._multipleCount)
                        {
                            curCount = curCount + 1;
                            StartCoroutine(Logic_IE(obj1, obj1.gameObject.transform.position, false, battleSkillInfo, 0, nIndex));
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
        }
		
		/// <summary>
		/// A configured radius of 9999 or more is replaced by the unit's attack distance. For
		/// example, with an attack distance of 12 the callers collect within 12 plus the unit's own
		/// radius.
		/// </summary>
		public float GetMultipleSkillRadius(int _skillId)
        {
            float radius = Skill_Unit_List()[_skillId]._radius;
            if (radius >= 9999)
            {
                radius = GetAttributeManager().GetAttackDistance();
            }
            return radius;
        }
		
        /// <summary>
        /// Clears the dictionary and refills it with every object around this unit within radius.
        /// The destination type is NoSeted, so callers filter by camp, life and type themselves.
        /// </summary>
        private void DetectionRoundObject(float radius, ref Dictionary<uint, CUnit> nDictObj)
        {
            nDictObj.Clear();

            // 搜索范围内物体
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(transform.position, (int)DesType.NoSeted, radius, ref nDictObj, gameObject, (int)LeaderState.NULL, (int)AssistantState.NULL, CollectionAnchors.Front);
        }

        /// <summary>
        /// Returns the oldest parked hiter to the pool. The first entry is always the one taken,
        /// without matching it to the projectile that arrived. The method always returns true.
        /// </summary>
        public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos)
        {
            if (m_hiterList_Remove != null && m_hiterList_Remove.Count > 0)
            {
                Hiter curHiter = m_hiterList_Remove[0];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref curHiter);
                m_hiterList_Remove.Remove(curHiter);
            }
            return true;
        }

        /// <summary>
        /// Puts the unit back into fight idle unless it is dead or the fight is over, passing the
        /// skip flag. The method always returns true.
        /// </summary>
        public override bool Common_Atk_Callback(int id, GameObject target)
        {
            if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle(GetAttributeManager().GetSkip());
            }
            return true;
        }
       
        //UnitPassiveness

        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
        {
            // After the base update, _enable is always set to true, so
            // Mark_Unit_Skill_Passiveness_Flag below is never stopped by it.
            base.Update_Unit_Skill_Passiveness_Status(ref results);
            bool isContinue = false;
            isContinue = true;
            results._enable = isContinue;
            return isContinue;
        }

        /// <summary>
        /// Returns false when there is no passive flag data. Adding a key that is already present,
        /// or removing one that is absent, also returns false and changes nothing. Otherwise the
        /// key is added or removed and the change is passed on to the skill update, the passive
        /// state and the manager's own flag mark, in that order.
        /// </summary>
        public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, UInt64 key, PassiveResults result, bool operation, bool isShowEffect)
        {
            if (!GetPassivenessManager().IsPassivenessFlagExist())
            {
                return false;
            }
            Update_Unit_Skill_Passiveness_Status(ref result);
            if (operation)
            {
                if (!GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key) && result._enable)
                {
                    GetPassivenessManager().GetpassivenessFlagDic().Add(key, result._rid);
                    GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, true);
                    GetPassivenessManager().SetPassiveness(key, result, true);
                    GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, true, isShowEffect);
                    return true;
                }
            }
            else
            {
                if (GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key))
                {
                    bool rst = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);
                    GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, false);
                    GetPassivenessManager().SetPassiveness(key, result, false);
                    GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false, isShowEffect);
                    return rst;
                }
            }
            return false;
        }


        public override bool UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo, CUnit m_target, Vector3 m_targetPos, int nIndex)
        {
            // The hit is resolved with the shared _dictObj and _dictTroop before the oldest parked
            // hiter is pooled. The effect then plays unless its name is null or "null", or the
            // skip flag is set.
            base.UseSkill_Projectile_Callback(battleSkillInfo, m_target, m_targetPos, nIndex);
            string nameStr = battleSkillInfo._modeName;
            STarget _target = (STarget)battleSkillInfo._sTarget;
            if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(m_target, m_targetPos, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
            }
            //remove
            if (m_hiterList_Remove != null && m_hiterList_Remove.Count > 0)
            {
                Hiter curHiter = m_hiterList_Remove[0];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref curHiter);
                m_hiterList_Remove.Remove(curHiter);
            }
            //skip...
            bool nSkip = GetAttributeManager().GetSkip();
            if (nameStr == null || nameStr.Equals("null") || nSkip)
            {
                return true;
            }
            PlaySkill_TakeHand_Course(m_target, m_targetPos, _target, nameStr, battleSkillInfo, 0.0f);
            return true;
        }

        public override void PlayHit()
        {
            base.PlayHit();
        }

        /// <summary>
        /// While paused, the stop request is ignored.
        /// </summary>
        public override void StopAction(string message, bool isCompel = false)
        {
            if(GetAttributeManager().GetPause())
            {
                return;
            }
            base.StopAction(message, isCompel);
        }

        /// <summary>
        /// While paused, the death is ignored, and the base UnitDead does not run.
        /// </summary>
        public override void UnitDead()
        {
            if(GetAttributeManager().GetPause())
            {
                return;
            }
            base.UnitDead();
        }

        /// <summary>
        /// Empty override, so calls to UpdateFightInfo on this unit do nothing. Only the direct
        /// base call in UpdateExt does any work.
        /// </summary>
        public override void UpdateFightInfo()
        {
            return;
        }

        /// <summary>
        /// Returns false only when there is no countdown data. Otherwise it visits every passive
        /// result of every result type, passes each one to Update_Unit_Skill_PassivenessDetail,
        /// which only returns true, and returns true.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness()
        {
            if(!GetPassivenessManager().IsPassivitySkillCountDownExist())
            {
                return false;
            }
            Dictionary<PassiveResultsType, Dictionary<UInt64, PassiveResults>>.Enumerator _passivitySkillCountDownEnumerator = GetPassivenessManager().GetPassivitySkillCountDownDic().GetEnumerator();
            while(_passivitySkillCountDownEnumerator.MoveNext())
            {
                Dictionary<UInt64, PassiveResults> _passivitySkillCountDownDic = _passivitySkillCountDownEnumerator.Current.Value;
                Dictionary<UInt64, PassiveResults>.Enumerator _passivitySkillCountDownDicEnumerator = _passivitySkillCountDownDic.GetEnumerator();
                while(_passivitySkillCountDownDicEnumerator.MoveNext())
                {
                    PassiveResults info = _passivitySkillCountDownDicEnumerator.Current.Value;
                    Update_Unit_Skill_PassivenessDetail(info);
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
        
        /// <summary>
        /// The parameter _dictObj hides the field of the same name, so the caller's dictionary is
        /// filled and the field is left alone. The grid search uses x and z only, and always passes
        /// A_REDCAMP whatever camp this unit is in.
        /// </summary>
        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
		{
		    //get new DictObj
		    m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(transform.position.x, transform.position.z, radius, ref _dictObj, (int)SCOPE_CAMP.A_REDCAMP);
		}
		
        IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay, int sid)
        {
            // After the delay, it plays fight idle only if the skill is still marked as casting. A
            // break-in that already cleared the flag therefore gets no second idle. The flag is
            // cleared either way.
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
		
		//Hurt Delay
        IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay, int nIndex, bool iPlayEffect, CProjectile nProjectile=null)
        {
            // Waits the given delay in fixed steps, then sends one skill entry down its trajectory
            // path. Single and MultipleSingle scopes need a non-null unit. A dead caster only
            // clears iActionSkilling, and the hit is still dispatched.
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
            //condition...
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
                iActionSkilling = false;
            }
            if(iContinue)
            {
                switch (_trajectory)
                {
                    case Trajectory.Bullet:
                        StartCoroutine(Shoot_Skill_IE(this, unit, targetPositon, _takeHandTime, battleSkillInfo, projectileStr, nIndex));
                        break;
                    case Trajectory.Missile:
                        StartCoroutine(Missile_Skill_IE(this, unit, targetPositon, _takeHandTime, battleSkillInfo, projectileStr, nIndex, nProjectile));
                        break;
                    case Trajectory.Common:
                    default:
                        // For Common trajectories, damage lands after the take-hand and hit-hand
                        // delays added together, and the effect plays after the take-hand delay
                        // alone. For example, with 0.2 s and 0.1 s, the effect plays at 0.2 s and
                        // the damage lands at 0.3 s.
                        StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex));
                        bool nSkip = GetAttributeManager().GetSkip();
                        if (nameStr != null && !nameStr.Equals("null") && iPlayEffect && !nSkip)
                        {
                            StartCoroutine(PlaySkill_TakeHand_Course_IE(unit, targetPositon, _target, nameStr, battleSkillInfo, _takeHandTime));
                        }
                        else
                        {}
                        break;
                }
            }
            else
            {}
        }
        
        /// <summary>
        /// Places a pooled effect and returns it to the pool after the entry's _sustainTime. For
        /// Other, it goes at the target point's x and z. For Target with a unit, it goes under the
        /// unit's parent. In every remaining case it is attached to this unit's "Bip" child at the
        /// local origin.
        /// </summary>
        private void PlaySkill_TakeHand_Course(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            GameObject curSkillEffect = BattlePrefabManager.Instance.GetBattlePoolObject(nameStr);
            if (curSkillEffect != null)
            {
                if (_target == STarget.Other)
                {
                    curSkillEffect.transform.parent = transform.parent;
                    Vector3 mPositionDelta = curSkillEffect.transform.position.y * Vector3.up;
                    // The y term is multiplied by the zero vector, so the effect keeps its own
                    // height. For example, a target of (3, 5, 7) with the effect at y 1.2 places
                    // it at (3, 1.2, 7).
                    Vector3 mPosition = targetPositon.x * Vector3.right + targetPositon.y * Vector3.zero + targetPositon.z * Vector3.forward;
                    curSkillEffect.transform.position = mPosition + mPositionDelta;
                }
                else if (_target == STarget.Target && unit != null)
                {
                    Vector3 localPosition = unit.transform.position;
                    curSkillEffect.transform.parent = unit.gameObject.transform.parent;
                    curSkillEffect.transform.localPosition = localPosition;
                }
                else
                {
                    curSkillEffect.transform.parent = transform.Find("Bip").transform;
                    curSkillEffect.transform.localPosition = Vector3.zero;
                }
                float sustain = battleSkillInfo._sustainTime;
                StartCoroutine(ReturnSkill_IE(curSkillEffect, nameStr, sustain));
            }
        }
        private IEnumerator PlaySkill_TakeHand_Course_IE(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay)
        {
            // Unlike the fixed-step waits elsewhere in this class, this delay goes through
            // Yielders.GetWaitForSeconds.
            yield return Yielders.GetWaitForSeconds(delay);
            PlaySkill_TakeHand_Course(unit, targetPositon, _target, nameStr, battleSkillInfo, delay);
        }
        IEnumerator UpdateAnimationStatus(GameObject obj, float delay, bool status)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            // Sets the object's active state after the delay.
            obj.SetActive(status);
        }
        IEnumerator ReturnSkill_IE(GameObject obj, string nameStr, float delay)
        {
            // Returns the effect to the pool under the same name it was fetched with after the
            // delay.
            yield return Yielders.GetWaitForSeconds(delay);
            BattlePrefabManager.Instance.ReturnBattleObjectToPool(nameStr, obj);
        }
        //missions
        public void Shoot_IE_Update_IE(CUnit objUnit, int _additionID, float delay)
        {
            // Fires the common ranged projectile at once from the long skill entry, aimed at the
            // target's current position. The sender point is the entry's offset raised by the Bip
            // height. The projectile carries the additionID, has this unit registered through
            // SetDelegate, and is added to BFLogic when one exists.
            List<BattleSkillInfo> _battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            if(_battleSkillInfoVec == null || _battleSkillInfoVec.Count < m_CommonSkill_Num)
            {
                return;
            }
            BattleSkillInfo _battleSkillInfo_Long = _battleSkillInfoVec[m_CommonSkill_Long];
            string projectileStr = _battleSkillInfo_Long._projectile;
            CUnit unit = (CUnit)this;
            bool nSkip = GetAttributeManager().GetSkip();
            Vector3 senderPoint = Vector3.right * _battleSkillInfo_Long._senderPointX + Vector3.up * _battleSkillInfo_Long._senderPointY + Vector3.forward * _battleSkillInfo_Long._senderPointZ;
            senderPoint.y = senderPoint.y + GetBipOffset().y;
            // Takes the projectile from the pool by the projectile name of the long entry.
            CProjectile missile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(projectileStr);
            missile.CreateOneMagicBall(unit, objUnit, objUnit.gameObject.transform.position, m_bulletAngle, m_bulletSpeed, 
                projectileStr, m_battleManager, _battleSkillInfo_Long, GetInitiativenessManager().GetCommonSkill(), false, m_CommonSkill_Long, senderPoint, true, nSkip);
            missile.SetAdditionID(_additionID);
            missile.SetDelegate((CUnit)this, "CRagnaros");
            if(BFLogic)
            {
                BFLogic.AddOneCProjectile(missile);
            }
        }
        IEnumerator Missile_Skill_IE(CUnit unit, CUnit obj, Vector3 targetPositon, float delay, BattleSkillInfo nBattleSkillInfo, string modeName, int nIndex, CProjectile nProjectile)
        {
            // Detaches the missile prepared by CreateOneMissile, or takes a new one from the pool
            // when none was prepared. A modeName other than "null" replaces the projectile name.
            // Clearing m_Projectile and m_ProjectileParenct after the detach means BreakInSkill no
            // longer interrupts a missile once it has been launched.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            // A missile made by CreateOneMissile is detached from the weapon. It goes back to the
            // saved pool parent when one is still held, otherwise to the scene root.
            if (nProjectile != null)
            {
                nProjectile.transform.parent = m_ProjectileParenct != null ? m_ProjectileParenct.transform : null;
            }
            bool nSkip = GetAttributeManager().GetSkip();
            Vector3 senderPoint = Vector3.right * nBattleSkillInfo._senderPointX + Vector3.up * nBattleSkillInfo._senderPointY + Vector3.forward * nBattleSkillInfo._senderPointZ;
            m_ProjectileParenct = null;
            m_Projectile = null;

            string projectileStr = nBattleSkillInfo._projectile;
            if (!modeName.Equals("null"))
            {
                projectileStr = modeName;
            }
            if (nProjectile == null)
            {
                nProjectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(projectileStr);
            }
            nProjectile.CreateOneMissile(unit, obj, targetPositon, m_bulletAngle, m_bulletSpeed, projectileStr, 
                                         m_battleManager, nBattleSkillInfo, null, true, nIndex, senderPoint, true, nSkip);
            nProjectile.SetDelegate((CUnit)this, "CRagnaros");
            if(BFLogic)
            {
                BFLogic.AddOneCProjectile(nProjectile);
            }
        }
        IEnumerator Shoot_Skill_IE(CUnit unit, CUnit obj, Vector3 targetPositon, float delay, BattleSkillInfo nBattleSkillInfo, string modeName, int nIndex)
        {
            // Launches a skill bullet after the take-hand delay. It builds the sender point the
            // same way as the common ranged shot and applies the same modeName override as
            // Missile_Skill_IE.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            string projectileStr = nBattleSkillInfo._projectile;
            if (!modeName.Equals("null"))
            {
                projectileStr = modeName;
            }
            bool nSkip = GetAttributeManager().GetSkip();
            Vector3 senderPoint = Vector3.right * nBattleSkillInfo._senderPointX + Vector3.up * nBattleSkillInfo._senderPointY + Vector3.forward * nBattleSkillInfo._senderPointZ;
            senderPoint.y = senderPoint.y + GetBipOffset().y;
            CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(projectileStr);
            projectile.CreateOneMagicBall(unit, obj, targetPositon, m_bulletAngle, m_bulletSpeed, projectileStr, 
                                          m_battleManager, nBattleSkillInfo, null, true, nIndex, senderPoint, false, nSkip);
            projectile.SetDelegate((CUnit)this, "CRagnaros");
            if(BFLogic)
            {
                BFLogic.AddOneCProjectile(projectile);
            }
        }
        IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
        {
            // Resolves the skill entry after the delay, using the shared _dictObj and _dictTroop.
            // It is skipped when the unit is null or when there is no skill logic.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            if (unit != null && m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex);
            }
        }

        //判定范围 配合 检测搜索范围的 检测类型
        private void DetectionRoundObject(Camp nCamp, float radius, ref Dictionary<uint, CUnit> nDictObj)
        {
            // Clears nDictObj and refills it with the same collection call as the radius-only
            // overload.
            nDictObj.Clear();

            // 搜索范围内物体
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(transform.position, (int)DesType.NoSeted, radius, ref nDictObj, gameObject, (int)LeaderState.NULL, (int)AssistantState.NULL, CollectionAnchors.Front);
        }

        /// <summary>
        /// Uses the 3D distance and includes the boundary. For example, a target exactly 14 units
        /// away with radius 14 counts as in range, so PlayAttack picks melee.
        /// </summary>
        public bool JudgeAttackDisFunction(CUnit target, float radius)
        {
            bool m_bHint = false;
            float _distanceToTarget = Vector3.Distance(transform.position, target.gameObject.transform.position);
            if (_distanceToTarget <= radius)
            {
                m_bHint = true;
            }
            return m_bHint;
        }

        /// <summary>
        /// Returns the psid of a passive skill that has a result of the requested type and writes
        /// that result's rid into defFunction_rid. The break only leaves the inner loop, so a later
        /// matching skill in the enumeration overwrites an earlier one. When nothing matches, the
        /// method returns 0 and leaves defFunction_rid as it was.
        /// </summary>
        public int JudgeStructDownFunction(ref int defFunction_rid, PassiveResultsType nPassiveResultsType)
        {
            int _psid = 0;
            if(!GetPassivenessManager().IsPassivityExist())
            {
                return 0;
            }
            foreach(KeyValuePair<int, BattleSequenceSkillInfo_Pas> item in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas nPassivity = item.Value;
                if (nPassivity._passiveResultsList != null && nPassivity._passiveResultsList.Count > 0)
                {
                    for (int i = 0; i < nPassivity._passiveResultsList.Count; i++)
                    {
                        PassiveResults passiveResults = nPassivity._passiveResultsList[i];
                        if(passiveResults._prType == (int)nPassiveResultsType)
                        {
                            _psid = nPassivity._psid;
                            defFunction_rid = passiveResults._rid;
                            break;
                        }
                    }
                }
            }
            return _psid;
        }

        /// <summary>
        /// Adds extra damage calls after a hit while the strengthen-flame status is on and its
        /// skill info exists. The number of calls depends on the victim's warrior type. For
        /// example, a near multiple of 3 gives three more HarmFunction calls against a
        /// near-distance victim. Other warrior types get none.
        /// </summary>
        public override void UpdateHiterCallback(CUnit victim, WarriorType nTypeS)
        {
            bool mStrengthenFlame_Status = GetAttributeManager().GetStrengthen_Flame_Status();
            int _Multiple_Near = GetAttributeManager().GetStrengthen_Flame_Multiple_Near();
            int _Multiple_Long = GetAttributeManager().GetStrengthen_Flame_Multiple_Long();
            int _BattleUid = GetAttributeManager().GetStrengthen_Flame_BattleUid();
            BattleSkillInfo _curBattleSkillInfo = null;
            if(BattleSkillsManager.Instance.BattleSkillInfoDic.ContainsKey(_BattleUid))
            {
                _curBattleSkillInfo = BattleSkillsManager.Instance.BattleSkillInfoDic[_BattleUid];
            }
            if(_curBattleSkillInfo == null)
            {
                return;
            }
            if(!mStrengthenFlame_Status)
            {
                return;
            }
            if (nTypeS == WarriorType.Near_Distance_Warrior)
            {
                for(int i = 0; i < _Multiple_Near; i++)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref victim, _curBattleSkillInfo, false, victim.transform.position);
                }
            }
            else if(nTypeS == WarriorType.Long_Distance_Warrior)
            {
                for(int i = 0; i < _Multiple_Long; i++)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref victim, _curBattleSkillInfo, false, victim.transform.position); 
                }
            }
        }

        public override void UpdateStructDown(CUnit victim, int sid = 0)
        {
            // The base receives 0, not sid. Then every Part-type extra entry of every entry of the
            // skill is launched at the victim's position with no delay, index 0 and effects
            // enabled. These coroutines are not stored in m_skillHiteList.
            base.UpdateStructDown(victim, 0);
            if(!GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
            { 
                return;
            }
            if (GetInitiativenessManager().GetSkillsMap()[sid]._battleSkillInfoVec != null && GetInitiativenessManager().GetSkillsMap()[sid]._battleSkillInfoVec.Count > 0)
            {
                for (int i = 0; i < GetInitiativenessManager().GetSkillsMap()[sid]._battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo _curBattleSkillInfo = GetInitiativenessManager().GetSkillsMap()[sid]._battleSkillInfoVec[i];
                    if (_curBattleSkillInfo._uidExtData != null && _curBattleSkillInfo._uidExtData.Count > 0)
                    {
                        for (int k = 0; k < _curBattleSkillInfo._uidExtData.Count; k++)
                        {
                            BattleSkillInfo curBattleSkillInfo = _curBattleSkillInfo._uidExtData[k];
                            if (curBattleSkillInfo._uidExtType == (int)UidExtType.Part)
                            {
                                StartCoroutine(UseSkill__Base_IE(curBattleSkillInfo, victim, victim.transform.position, 0, 0, true));
                            }
                            else
                            {}
                        }
                    }
                }
            }
        }
    }
}
