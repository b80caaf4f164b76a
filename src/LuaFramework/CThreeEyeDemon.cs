/*
 * A battle unit that queues common attacks as pooled hit records and casts skills through
 * coroutines that wait a number of fixed-update steps before running skill logic, bullets or
 * effects. FixedUpdate drives it only while unpaused and while the fight is ready, started and not
 * over: it counts down the skill timer, handles the head of m_hiterList, checks the common attack
 * cooldown and updates skill cooldowns. PlayAttack fills the queue, and the Break methods either
 * mark a queued hit as interrupted or stop the coroutines tracked in m_skillHiteList.
 * iActionSkilling is set during a cast and blocks PlayAttack and unforced casts.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace LuaFramework
{
	public partial class CThreeEyeDemon : CUnit
	{
		/// <summary>
		/// Only forwards the id to CUnit; collections and timers are set up in Awake and reset
		/// again in init and Start.
		/// </summary>
		public CThreeEyeDemon(uint id):
			base(id)
		{

		}
		/// <summary>
		/// 初始化 如注入脚本 赋相应的值
		/// </summary>
		public override void Awake()
		{
			// Creates every collection that ReSetData, Start and the update methods later call
			// Clear on, so Awake must run before init or Start.
			base.Awake();
			m_hiterList = new List<Hiter>();
			m_hiterList_Remove = new List<Hiter>();
			
			_dictObj = new Dictionary<uint, CUnit>();
			_dictTroop = new Dictionary<uint, CTroop>();

			m_skillHiteList = new List<Coroutine>();
			iActionSkilling = false;
			_skillTime = 0.0f;
			m_countDowm_Atk = 0f;
			m_iAttack = false;
			// Speed and angle handed to every bullet from Shoot_IE_Update_IE and Shoot_Skill_IE;
			// within this class they are only ever set to these defaults.
			m_bulletSpeed = 45f;
			m_bulletAngle = 0f;

			m_multipleTargetDic = new Dictionary<uint,CUnit>();

			// Passive skill id and result id found by JudgeStructDownFunction in init; 0 means no
			// kill-count passive, and UpdateStructDown acts only when the id is above 0.
			m_structDownFunction = 0;
			m_structDownFunction_rid = 0;
		}
		
		/// <summary>
		/// Returns per-battle state to its defaults so a unit initialised again through init starts
		/// with empty queues, no running skill and no pending common attack.
		/// </summary>
		private void ReSetData()
		{
			m_hiterList.Clear();
			m_hiterList_Remove.Clear();
			_dictObj.Clear();
			_dictTroop.Clear();
			iActionSkilling = false;
			_skillTime = 0.0f;
			m_countDowm_Atk = 0f;
			m_iAttack = false;
			m_bulletSpeed = 45f;
			m_bulletAngle = 0f;
			// Unlike the other collections, this dictionary is replaced with a new instance rather
			// than cleared.
			m_multipleTargetDic = new Dictionary<uint,CUnit>();
			
			m_structDownFunction = 0;
			m_structDownFunction_rid = 0;

			m_skillHiteList.Clear();
		}
		
		public override void OnDestroy()
		{
			
		}
		
		/// <summary>
		/// Repeats the timer and queue reset from ReSetData, but clears m_multipleTargetDic in
		/// place instead of replacing it.
		/// </summary>
		public  override void Start() 
		{
			base.Start();
			
			m_countDowm_Atk = 0f;
			m_bulletSpeed = 45f;
			m_bulletAngle = 0f;
			m_iAttack = false;
			
			iActionSkilling = false;
			_skillTime = 0.0f;
			
			m_hiterList.Clear();
			m_hiterList_Remove.Clear();
			
			m_multipleTargetDic.Clear();

			m_skillHiteList.Clear();
			
		}
		
		public  override void UpdateExt()
		{
			if(GetAttributeManager().GetPause()) 
			{
				return ;
			}
			
			// The fight must be ready and started and not yet over; the same three checks gate
			// FixedUpdate.
			if(!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_battleManager.GetBattlefieldLodgic().OverFight)
			{
				return ;
			}
			
			base.UpdateFightInfoExt();
			
			base.UpdateFightInfo();
			
			base.UpdateExt();
			
		}
		
		
		/// <summary>
		/// For each entry of the common skill, scopes 1 and 8 deal harm straight to nUnit after the
		/// entry's main target id is set to that unit's UID; every other scope goes through
		/// Skill_Logic_IE instead.
		/// </summary>
		private void AttackCallBack_IE(ref CUnit nUnit,Vector3 targetPosition)
		{
			if(!GetInitiativenessManager().IsInitiativenessExist())
			{
				return ;
			}
			
			List<BattleSkillInfo> mBattleSkillInfoList =  GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
			for(int i = 0;i < mBattleSkillInfoList.Count; i++)
			{
				if(mBattleSkillInfoList[i]._scope == 1 || mBattleSkillInfoList[i]._scope == 8)
				{
					BattleSkillInfo mBattleSkillInfo = mBattleSkillInfoList[i];
					mBattleSkillInfo._mainTargetUnitId = nUnit.GetAttributeManager().GetUID();
					m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this,ref nUnit,mBattleSkillInfo,true,targetPosition,0);
				}
				else
				{
					// The shared target dictionaries are emptied before each entry so results from
					// an earlier entry or call are not carried into this one.
					_dictObj.Clear();
					_dictTroop.Clear();
					m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit,targetPosition,true,mBattleSkillInfoList[i],this,ref _dictObj,ref _dictTroop,0);
				}
			}
		}
		
		/// <summary>
		/// 执行攻击队列
		/// </summary>
		private void Attack_IE_Update()
		{
			// Nothing to do with an empty queue, and a dead unit leaves its queued hits untouched.
			if(m_hiterList == null || m_hiterList.Count <= 0 || UnitIsDead())
			{
				return;
			}
			
			// Every queued entry counts down at once, clamped at 0, so later entries wait in
			// parallel with the head. Two entries queued together with 0.5 s each both reach 0
			// after 0.5 s, and the second fires on a step after the first is removed.
			for(int i = 0;i < m_hiterList.Count;i++)
			{
				Hiter targetHiter = m_hiterList[i];
				targetHiter._delayTime -= Time.deltaTime;
				targetHiter._delayTime = targetHiter._delayTime <= 0?0f:targetHiter._delayTime;
			}
			
			{
				// Only the head entry is handled per call, in two phases: the first call that sees
				// it marks it active and may start the attack animation, and a later call with its
				// delay at 0 fires and removes it. So every entry takes at least two calls, even
				// one queued with zero delay.
				Hiter hiter = m_hiterList[0];
				
				if(hiter._delayTime <= 0)
				{
					if(hiter.iAction)
					{
						if(!hiter._iBreakin)
						{
							// A negative addition id means a plain attack fired as a bullet from
							// the entry's own skill info; zero or more casts the common addition
							// skill with that id as the selected index.
							if(hiter._additionID < 0)
							{
								Shoot_IE_Update_IE(hiter._hiter,hiter._additionID,0f,hiter._battleSkillInfo);
							}
							else
							{
							
								int _CommonSkill_Addition_ID = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
								UseSkill_Unit(_CommonSkill_Addition_ID,hiter._hiter,hiter._additionID);
							}
						}
						else
						{
							// An interrupted entry fires nothing and also cancels the running
							// common attack timer, so Common_Attack_Callback will not finish it.
							m_iAttack = false;
							m_countDowm_Atk = 0.0f;
						}
						
						// The finished entry goes back to the pool and leaves the queue in the
						// same step, whether or not it fired.
						m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref hiter);
						m_hiterList.Remove(hiter);
					}
					else
					{
						hiter.iAction = true;
						
						if(hiter._additionID < 0 && !hiter._iBreakin)
						{
							PlayAttackRandom(hiter._hiter,true,hiter._additionID,"Attack","Attack");
						}
					}
				}
				else
				{
					if(!hiter.iAction)
					{
						hiter.iAction = true;
						
						if(hiter._additionID < 0 && !hiter._iBreakin)
						{
							PlayAttackRandom(hiter._hiter,true,hiter._additionID,"Attack","Attack");
						}
					}
				}
			}
		}
		
		public void PlayAttackRandom(CUnit unit,bool iCase,int nSelect,string action_1,string action_2)
		{
			// Picks action_1 when the random value is 0 or the unit's leader value is 0, else
			// action_2; both callers in this class pass "Attack" for both names.
			int number = Util.Random(0,2);
			if(number == 0 || GetAttributeManager().GetLeader() == 0)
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
		/// While a common attack runs, seconds are summed each step and compared in milliseconds
		/// with the common attack cooldown. With a cooldown of 800, the attack ends once the sum
		/// reaches 0.8 s; the skilling flag is then cleared and the fight idle is played through
		/// Common_Atk_Callback.
		/// </summary>
		public void Common_Attack_Callback()
		{
			if(m_iAttack)
			{
				m_countDowm_Atk += Time.deltaTime;
				
				int atk_CD = GetInitiativenessManager().GetCommonAtkCD();
				
				if(m_countDowm_Atk * 1000 >= atk_CD)
				{
					m_iAttack = false;
					m_countDowm_Atk = 0.0f;
					
					iActionSkilling = false;
					
					Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid,this.gameObject);
				}
			}
		}
		
		/// <summary>
		/// 打断普通技能
		/// </summary>
		/// <param name="message">Message.</param>
		/// <param name="isCompel">If set to <c>true</c> is compel.</param>
		public override void BreakInCommonAttack(string message,bool isCompel) 
		{
            // Ignored while paused, and a non-compelling request does nothing at all, not even the
            // idle animation.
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
			
			if(m_hiterList == null || m_hiterList.Count <= 0)
			{
				return;
			}

			// Only the first queued entry whose _hiterID equals the manager's current hiter id is
			// marked; PlayAttack stores that id on the entry it created last. The marked entry is
			// removed later by Attack_IE_Update without firing.
			int dataTableID = GetInitiativenessManager().GetHiterID();
			for(int i = 0;i < m_hiterList.Count;i++)
			{
				if(dataTableID == m_hiterList[i]._hiterID)
				{
					m_hiterList[i]._iBreakin = true;
					break;
				}
			}

		}


		/// <summary>
		/// 打断被动技能.
		/// </summary>
		/// <param name="message">Message.</param>
		/// <param name="isCompel">If set to <c>true</c> is compel.</param>
		public override void  BreakInSkill(string message,bool isCompel) 
		{
			// Ignored while paused or when not compelling.
			if(GetAttributeManager().GetPause())
			{
				return ;
			}
			
			if(!isCompel)
			{
				return ;
			}
			
			//停止所有技能协程
			if(m_skillHiteList != null && m_skillHiteList.Count > 0)
			{
				// Only coroutines stored in m_skillHiteList are stopped; ones started without
				// being tracked, such as the logic and bullet coroutines launched inside
				// UseSkill__Base_IE or the morale skill coroutines, keep running.
				for(int i = 0;i < m_skillHiteList.Count;i++)
				{
					Coroutine hiter = m_skillHiteList[i];
					StopCoroutine(hiter);
				}
				
				m_skillHiteList.Clear();
			}	
			
			if(!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
			{
				GetStatusManager().PlayFightIdle(true);
			}
			
			// Clearing the flag, timer and current skill id lets the next cast or common attack go
			// ahead at once.
			iActionSkilling = false;
			_skillTime = 0f;
			
			GetInitiativenessManager().SetSkillIDCur(0);
		}
		
		void UpdateSkillCD()
		{
			GetInitiativenessManager().UpdateSkillCD();
		}
		
		/// <summary>
		/// The order matters: the hit queue is advanced before the common attack cooldown is
		/// checked, and skill cooldowns are updated last.
		/// </summary>
		public override void FixedUpdate()
		{
			if(GetAttributeManager().GetPause()) 
			{
				return ;
			}
			
			if(!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_battleManager.GetBattlefieldLodgic().OverFight)
			{
				return ; 
			}
			
			base.FixedUpdate();
			
			// Once the timer is at or below 1e-6 it snaps to 0; otherwise deltaTime is subtracted,
			// so it can dip below 0 for one step, as in 0.01 - 0.02 = -0.01, before the next step
			// sets it to 0.
			_skillTime = _skillTime <= 0.000001f?0.0f:(_skillTime - Time.deltaTime);
			
			GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);
			
			Attack_IE_Update();
			
			Common_Attack_Callback();

			UpdateSkillCD();
		}
		
		/// <summary>
		/// Must run after Awake, because ReSetData clears the collections Awake created; it then
		/// stores the battle manager and builds the passive, common and active skill trees for the
		/// unit's leader value.
		/// </summary>
		public  override void init(uint tid,uint id,string name,int mid,string script,BattleManager gameMgr,UnitInfo info)
		{
			base.init(tid,id,name,mid,script,gameMgr,info);
			
			ReSetData();
			
			m_battleManager = gameMgr;
			
			//---------------初始化被动技能------------------
			GetPassivenessManager().InitPassivitySkillTree(info,GetAttributeManager().GetLeader());
			//------------------------------------------------
			
			//---------------初始化普通攻击技能----------------
			GetInitiativenessManager().InitCommonSkillTree(info,GetAttributeManager().GetLeader());
			//------------------------------------------------
			
			//---------------初始化技能------------------
			GetInitiativenessManager().InitSkillTree(info,GetAttributeManager().GetLeader());
			//------------------------------------------------
			
			//---------------初始化战斗需要的资源--------------
			for(int i = 0;i < 40;i++)
			{
				// Registers forty consecutive resource ids from 50020000 for this leader and camp;
				// uninit passes false for the same range, and UseSkill_Unit_Morale draws its skill
				// ids from the same base.
				int nOrder = 50020000 + i;
				BattleSkillsManager.Instance.initBattleSkillsResData(nOrder,true,GetAttributeManager().GetLeader(),GetAttributeManager().GetCamp());
			}
			//------------------------------------------------
			
			AI = HeroAIFactory.Inst.CreateAI(this, script);
			
			// Finds the passive whose results include an attribute gain by kill count, keeping its
			// result id in m_structDownFunction_rid for UpdateStructDown.
			m_structDownFunction = JudgeStructDownFunction(ref m_structDownFunction_rid,PassiveResultsType.Result_ADD_Attribute_By_Kill_Count);
		}
		
		/// <summary>
		/// 销毁在AI顶负工厂里面调用
		/// </summary>
		public override void uninit()
		{
			// Releases what init set up, using the same leader value and the same forty resource
			// ids, and resets the attack timer.
			GetInitiativenessManager().SetAtkCurTime(0f);
			GetInitiativenessManager().UnInitCommonSkillTree(GetAttributeManager().GetLeader());
			GetInitiativenessManager().UnInitSkillTree(GetAttributeManager().GetLeader());
			GetPassivenessManager().UnInitPassivitySkillTree(GetAttributeManager().GetLeader());
			for(int i = 0;i < 40;i++)
			{
				int nOrder = 50020000 + i;
				BattleSkillsManager.Instance.initBattleSkillsResData(nOrder,false,GetAttributeManager().GetLeader(),GetAttributeManager().GetCamp());
			}
		}
		
		public override void SetPause(bool iPause)
		{
			base.SetPause(iPause);
		}
		
		/// <summary>
		/// 执行胜利表现.
		/// </summary>
		public override bool ShowVictory()
		{
			// Reports true whatever the base call does.
			base.ShowVictory();
			
			return true;
		}
		
		/// <summary>
		/// 移动到指定位置.
		/// </summary>
		/// <param name="targetPosition">Target position.</param>
		public override void MoveAgent(Vector3 targetPosition,MoveType moveType)
		{
			base.MoveAgent(targetPosition,moveType);
		}


		/// <summary>
		/// 屏幕震动回调
		/// </summary>
		public void OnShakeCallBack(AnimationEvent nAnimationEvent)
		{
			// The int parameter is the skill id, and 0 or below means no shake. When the id is
			// not in the skills map, the string parameter is tried as an id; a string that is not
			// an int matches nothing.
			int nSkillId = nAnimationEvent.intParameter;

			if(nSkillId <= 0)
			{
				return ;
			}
			string nStr = nAnimationEvent.stringParameter;

			bool normalSkill = false;
			if(GetInitiativenessManager().GetSkillsMap().ContainsKey(nSkillId) == true)
			{
				normalSkill = true;
			}

			int nLookupId = nSkillId;
			int nStrId;
			if(!normalSkill && int.TryParse(nStr, out nStrId) && GetInitiativenessManager().GetSkillsMap().ContainsKey(nStrId))
			{
				normalSkill = true;
				nLookupId = nStrId;
			}

			// The string parameter decides whether the unit's own skill or the common addition
			// is used. The shake value is looked up by whichever id was found in the skills map.
			float nShake = !normalSkill?GetInitiativenessManager().GetCommonSkill_Addition()._shake:GetInitiativenessManager().GetSkillsMapContainsKey(nLookupId)._shake;
			
			float nDelay_ShakeTime = !normalSkill?GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime:GetInitiativenessManager().GetSkillsMapContainsKey(nLookupId)._delay_shakeTime;
			
			// No shake for a value below 1 or a unit whose leader value is below 1; the event's
			// own int id is passed on, not nLookupId.
			if(nShake >= 1f && GetAttributeManager().GetLeader() >= 1)
			{
				m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(nShake,this,nSkillId);
			}

		}

		public void OnSkillName(AnimationEvent nAnimationEvent)
		{
			// Unlike OnShakeCallBack there is no fallback to the string parameter: any id missing
			// from the skills map shows the common addition's name, after the delay held in the
			// float parameter.
			int nSkillId = nAnimationEvent.intParameter;
			
			if(nSkillId <= 0)
			{
				return ;
			}
			
			bool normalSkill = false;
			if(GetInitiativenessManager().GetSkillsMap().ContainsKey(nSkillId) == true)
			{
				normalSkill = true;
			}

			string nStr = nAnimationEvent.stringParameter;
			float nDelay_SkillNameTime = nAnimationEvent.floatParameter;

			SetSkillName(!normalSkill?GetInitiativenessManager().GetCommonSkill_Addition():GetInitiativenessManager().GetSkillsMap()[nSkillId],nDelay_SkillNameTime);
		}
		
		
		/// <summary>
		/// 播放普通攻击动作
		/// </summary>
		/// <param name="unit">Unit.</param>
		/// <param name="iCase">If set to <c>true</c> i case.</param>
		/// <param name="nSelect">If set to <c>true</c> n select.</param>
		public override bool PlayAttack(CUnit unit,bool iCase,int nSelect)
		{
			// Refuses while paused, dead, unmovable, casting a skill, or when iCase is false. With
			// a null unit it still returns true after resetting the attack time and skill id, but
			// starts no attack and queues nothing.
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
			
			if(!iCase)
			{
				return false;
			}

			GetInitiativenessManager().SetAtkCurTime(0f);
			GetInitiativenessManager().SetSkillIDCur(0);
			
			if(unit != null)
			{
				m_countDowm_Atk = 0f;
				
				m_iAttack = true;
				
				float attackSpeed = GetAttributeManager().GetActionSpeed();
				
				float skill_delayTime = GetInitiativenessManager().GetCommonSkill()._delay_logic;
				
				// The logic delay shrinks with action speed: 0.6 s at speed 1.5 becomes 0.4 s.
				skill_delayTime/= attackSpeed;
				
				List<BattleSkillInfo> battleSkillInfoList = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
				
				// One pooled entry is queued per entry of the common skill, all with the same
				// delay, so they fire on consecutive calls of Attack_IE_Update.
				for(int i = 0;i < battleSkillInfoList.Count;i++)
				{
					BattleSkillInfo battleSkillInfo = battleSkillInfoList[i];
					
					Hiter hiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
					
					hiter._hiter = unit;
					
					hiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
					
					hiter._additionID = nSelect;
					
					// The hiter id is advanced for every entry, so each queued entry carries a
					// different id and BreakInCommonAttack can single out the newest.
					GetInitiativenessManager().UpdateHiterID(1);
					hiter._hiterID = GetInitiativenessManager().GetHiterID();

					hiter._iBreakin = false;
					
					hiter.iAction = false;
					
					// A negative nSelect is a plain attack that waits the scaled delay; zero or
					// more selects an addition cast that fires with no delay.
					hiter._delayTime = nSelect < 0 ?skill_delayTime:0;
					
					hiter._battleSkillInfo = battleSkillInfo;
					
					m_hiterList.Add(hiter);
				}
			}
			
			return true;
		}
		
		public override Dictionary<int,BattleSequenceSkillInfo> Skill_Unit_List()
		{
			return GetInitiativenessManager().GetSkillsMap();
		}

		public override int Get_Unit_CD_Time (int sid)
		{
			return GetInitiativenessManager().Get_Unit_CD_Time(sid);
		}

		public override int Get_Unit_CD_Time_Cur (int sid)
		{
			return GetInitiativenessManager().Get_Unit_CD_Time_Cur(sid);
		}
		
		public override bool UseSkill_Unit_Morale(CUnit nUnit,int value,int nCount)
		{
			{
				// Maps value to a skill id from the base 50020000: a positive value adds itself, a
				// negative value adds nCount plus its magnitude, zero uses the base. For value -2
				// and nCount 5 the id is 50020007.
				if(value > 0)
				{
					UseSkill_Unit_Morale(50020000 + value,this);
				}
				else if(value < 0)
				{
					UseSkill_Unit_Morale(50020000 + nCount + Math.Abs(value),this);
				}
				else
				{
					UseSkill_Unit_Morale(50020000,this);
				}
			}

			
			return true;
		}
		
		public override bool UseSkill_Unit_Morale(int _sid,CUnit nUnit)
		{
			{
				// Data comes straight from BattleSkillsManager rather than this unit's skills map,
				// and only the Initiative type does anything; the coroutines started are not
				// tracked, so BreakInSkill cannot stop them.
				SkillsType _SKillType = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
				int _SKillCD = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
				int _SKillCDType = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
				float _SKillInterval = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
				List<BattleSkillInfo> _SKillList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
				
				float _SKillTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
				
				int _sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;

				List<float> _SKillInterval_List = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;
				
				Vector3 _triggerPoint = nUnit.transform.position;
				
				if((int)_SKillType == (int) SkillsType.Initiative)
				{
					for(int m = 0;m < _SKillList.Count;m++)
					{
						BattleSkillInfo _battleSkillInfo = _SKillList[m];
						
						// The per-entry interval list is used only when it has at least one value
						// for every skill entry; otherwise entries are spaced evenly. With
						// interval 0.2 and delay 0.5 the entries start at 0.5, 0.7 and 0.9 s, and
						// only entries with index up to _sEffectTime show effects.
						if(_SKillInterval_List != null && _SKillInterval_List.Count > 0 && _SKillList.Count <= _SKillInterval_List.Count)
						{
							StartCoroutine(UseSkill__Base_IE(_battleSkillInfo,nUnit,_triggerPoint,_SKillInterval_List[m] + _SKillTime,m,m <= _sEffectTime));
						}
						else
						{
							StartCoroutine(UseSkill__Base_IE(_battleSkillInfo,nUnit,_triggerPoint,m * _SKillInterval + _SKillTime,m,m <= _sEffectTime));
						}
					}
				}

			}
			
			
			
			return true;
		}
		
		
		public override bool UseSkill_Unit(int _sid,CUnit nUnit,int nSelect,bool iAction = true,string nActionName = null)
		{
			if(GetAttributeManager().GetPause())
			{
				return false;
			}
			
			//判定该技能动画是否存在
			bool normalSkill = false;
			// An id found in the skills map is a normal skill; any other id takes every parameter
			// below from the common addition skill.
			if(GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid) == true)
			{
				normalSkill = true;
			}
			
			// Ids missing from the map count as enabled.
			bool skillEnable = normalSkill?GetInitiativenessManager().GetSkillsMap()[_sid]._enable:true;
			
			if(normalSkill == true && skillEnable == false)
			{
				Debug.Log("Skill is Disenable<------------------------");
				return false;
			}
			
			// ForceConjure lets a skill bypass both the unmovable check and the already-casting
			// check.
			if (Unmovable() && !GetInitiativenessManager().ForceConjure(_sid))
			{
				return false;
			}
            
            if(iActionSkilling && !GetInitiativenessManager().ForceConjure(_sid))
			{
				Debug.Log("Skill is playing<------------------------");
				return false;
			}
			
			if(UnitIsDead())
			{
				Debug.Log("unit is dead<------------------------");
				return false;
			}
			
			SkillsType _SKillType = (SkillsType)(normalSkill?GetInitiativenessManager().GetSkillsMap()[_sid]._utype:GetInitiativenessManager().GetCommonSkill_Addition()._utype);
			
			int _SKillCD = normalSkill?GetInitiativenessManager().GetSkillsMap()[_sid]._cd:GetInitiativenessManager().GetCommonSkill_Addition()._cd;
			
			int _SKillCDType = normalSkill?GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype:GetInitiativenessManager().GetCommonSkill_Addition()._cdtype;
			// A cooldown type of 6 is replaced by the skill id, so that skill uses its own
			// cooldown entry; a type of 0 casts without any cooldown check.
			_SKillCDType = _SKillCDType != 6 ? _SKillCDType:_sid;
			
			string nameStr = normalSkill?GetInitiativenessManager().GetSkillsMap()[_sid]._actionName:GetInitiativenessManager().GetCommonSkill_Addition()._actionName;
			
			float _SKillInterval = normalSkill?GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime:GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime;
			
			List<BattleSkillInfo> _SKillList = normalSkill?GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec:GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec;
			
			float _SKillTime = normalSkill?GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic:GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic;
			
			float _SKillActionTime1 = normalSkill?GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1:GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1;
			float _SKillActionTime2 = normalSkill?GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2:GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2;
			float _SKillActionTime3 = normalSkill?GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3:GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3;

			int _sEffectTime = normalSkill?GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime:GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime;
			
			string nImmuneBufInfo = normalSkill?GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo:GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo;
			
			int nUnitBufInfoAction = normalSkill?GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction:GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction;
			
			List<float> _SKillInterval_List = normalSkill?GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList:GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList;
			
			// A cast goes ahead only when the cooldown entry exists and has run down to 0 or
			// below, or when the type is 0. If it is blocked, nothing happens and the method still
			// returns true.
			if(GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_SKillCDType) || _SKillCDType == 0)
			{
				
				bool _bool = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_SKillCDType);
				
				CDStruct _CDSku = null;
				
				if(_bool)
				{
					_CDSku = GetInitiativenessManager().GetSkillsCDMap()[_SKillCDType];
				}
				
				if((_CDSku != null && _CDSku.curTime <= 0) || _SKillCDType == 0)
				{
					
					// A cast forced over a skill still playing stops that skill's coroutines
					// first; a finished cast's coroutines are only dropped from the tracking list.
					if(iActionSkilling)
					{
						for(int c = 0;c < m_skillHiteList.Count;c++)
						{
							StopCoroutine(m_skillHiteList[c]);
						}
					}
					m_skillHiteList.Clear();
					
					// Addition casts scale every timing by action speed: at speed 2, an action
					// time of 0.8 s becomes 0.4 s.
					if((int)_SKillType == (int) SkillsType.Initiative_Addition)
					{
						float attackSpeed = GetAttributeManager().GetActionSpeed();
						_SKillActionTime1/= GetAttributeManager().GetActionSpeed();
						_SKillActionTime2/= GetAttributeManager().GetActionSpeed();
						_SKillActionTime3/= GetAttributeManager().GetActionSpeed();
						_SKillTime/= GetAttributeManager().GetActionSpeed();
						_SKillInterval/= GetAttributeManager().GetActionSpeed();
					}
					
					// A missing or "null" immune buff string skips the buff. With action flag 1 or
					// no first action phase the buff call is made here for action time 2;
					// otherwise it runs as a tracked coroutine after action time 1, so
					// BreakInSkill can cancel it.
					if(nImmuneBufInfo != null && !nImmuneBufInfo.Equals("null"))
					{
						if(nUnitBufInfoAction == 1 || _SKillActionTime1 <= 0)
						{
							SetImmuneBuf(nImmuneBufInfo,true,_SKillActionTime2,_sid,0);
						}
						else
						{
							Coroutine hiter = StartCoroutine(SetImmuneBuf(nImmuneBufInfo,true,_SKillActionTime1,_sid,_SKillActionTime2));
							m_skillHiteList.Add(hiter);
						}
					}
					
					// The flag is raised before the animation starts. For Initiative, Summon_Skill
					// and forcibly casts it is lowered by UseSkill_Unit_Callback_Action after
					// action times 1 and 2; other types with an animation leave it to be cleared
					// elsewhere, such as by Common_Attack_Callback.
					iActionSkilling = true;
					
					if(iAction )
					{
						GetInitiativenessManager().SetSkillIDCur(_sid);
						
						if(nameStr != null && !nameStr.Equals("null"))
						{
							if((int)_SKillType == (int) SkillsType.Initiative_Addition)
							{
								// An addition cast's animation lasts exactly the common attack
								// cooldown in seconds: 1200 becomes 1.2 s.
								_SKillActionTime1 = GetInitiativenessManager().GetCommonAtkCD()*1.0f/1000;
							}
							
							GetStatusManager().ChangeAnimation(nameStr, _SKillActionTime1);
							
							switch((int)_SKillType)
							{
							case (int) SkillsType.Initiative:
							case (int) SkillsType.Summon_Skill:
							case (int) SkillsType.forcibly :
								{
									Coroutine hiter = StartCoroutine(UseSkill_Unit_Callback_Action(nameStr,_SKillActionTime1 + _SKillActionTime2 ,_sid));
									m_skillHiteList.Add(hiter);
								}
								
								break;
								
							default:
								
								
								break;
							}
						}
						else if((normalSkill?GetInitiativenessManager().GetSkillsMap()[_sid]._moveType:GetInitiativenessManager().GetCommonSkill_Addition()._moveType)==0)
						{
							iActionSkilling = false;
						}
					}
					else
					{
						iActionSkilling = false;
					}
					
					// The target position is taken now, so later effects land where nUnit stood at
					// cast time; nUnit must not be null here.
					Vector3 _triggerPoint = nUnit.transform.position;
					
					if((int)_SKillType == (int) SkillsType.Initiative_Addition)
					{
						//施放定点普通攻击
						if(nSelect < (_SKillList.Count) && nSelect >= 0)
						{
							BattleSkillInfo _battleSkillInfo = _SKillList[nSelect];
							
							{
								Coroutine hiter = StartCoroutine(UseSkill__Base_IE(_battleSkillInfo,nUnit,_triggerPoint,0 * _SKillInterval + _SKillTime,nSelect,true));
								m_skillHiteList.Add(hiter);
							}
						}
					}
					else
					{
						// The skill timer is raised to at least count times interval and never
						// lowered here: three entries at 0.25 s give 0.75 s.
						float skillInterval = _SKillList.Count * _SKillInterval;
						_skillTime = _skillTime <= skillInterval?skillInterval:_skillTime;
						for(int m = 0;m < _SKillList.Count;m++)
						{
							BattleSkillInfo _battleSkillInfo = _SKillList[m];
							
							if(_SKillInterval_List != null && _SKillInterval_List.Count > 0 && _SKillList.Count <= _SKillInterval_List.Count)
							{
								{
									Coroutine hiter = StartCoroutine(UseSkill__Base_IE(_battleSkillInfo,nUnit,_triggerPoint,_SKillInterval_List[m] + _SKillTime,m,m <= _sEffectTime));
									m_skillHiteList.Add(hiter);
								}
							}
							else
							{
								{
									Coroutine hiter = StartCoroutine(UseSkill__Base_IE(_battleSkillInfo,nUnit,_triggerPoint,m * _SKillInterval + _SKillTime,m,m <= _sEffectTime));
									m_skillHiteList.Add(hiter);
								}
							}
						}
					}
					
					Dictionary<int,BattleSequenceSkillInfo> _SkillMap = GetInitiativenessManager().GetSkillsMap();
					
					// m_iAttack and the attack countdown are passed by ref, so these calls can
					// change the common attack state.
					m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(normalSkill,ref _SkillMap,_sid,ref m_iAttack,ref m_countDowm_Atk,this);
					m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(normalSkill,ref _SkillMap,_sid,this);
					
					
					
					// Cooldown bookkeeping for the skill is updated only on a cast that passed the
					// cooldown check.
					GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid,0,0);
				}
			}
			
			return true;
		}
		
		/// <summary>
		/// 普通攻击回调
		/// </summary>
		public override bool Atk_Projectile_Callback(int sid,int nSelect,CUnit m_target,Vector3 targetPos)
		{
			// A selected index within the common addition's entries runs that entry at once on the
			// given target and position, as an untracked coroutine.
			if(GetInitiativenessManager().GetCommonSkill_Addition() != null && nSelect >= 0)
			{
				List<BattleSkillInfo> _SKillList = GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec;
				
				if(_SKillList != null && nSelect < _SKillList.Count && nSelect >= 0)
				{
					BattleSkillInfo _battleSkillInfo = _SKillList[nSelect];
					
					StartCoroutine(UseSkill__Base_IE(_battleSkillInfo,m_target,targetPos,0,nSelect,true));
				}
			}
			
			// At most one pending entry of m_hiterList_Remove is returned to the pool per
			// callback.
			if(m_hiterList_Remove != null && m_hiterList_Remove.Count > 0)
			{
				Hiter temp = m_hiterList_Remove[0];
				m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref temp);
				m_hiterList_Remove.Remove(temp);
			}

			return true;
		}


		/// <summary>
		/// 通用攻击部分回调.
		/// </summary>
		/// <returns><c>true</c>, if attack callback was commoned, <c>false</c> otherwise.</returns>
		/// <param name="id">Identifier.</param>
		/// <param name="target">Target.</param>
		public override bool Common_Atk_Callback(int id,GameObject target)
		{
			// The id and target are not consulted; the fight idle is played unless the unit is
			// dead or the fight is over.
			if(!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
			{
				GetStatusManager().PlayFightIdle(false);
			}
			
			return true;
		}

		//被动技能
		public  override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
		{
			// After the base update, this class always marks the result enabled and returns true.
			base.Update_Unit_Skill_Passiveness_Status(ref results);
			
			bool _bool = false;

			_bool = true;
			
			results._enable = _bool;
			
			return _bool;
		}
		
		public override bool Mark_Unit_Skill_Passiveness_Flag(int psid,ulong key,PassiveResults result,bool operation,bool isShowEffect)
		{
			// No flag table means no change and false.
			if(!GetPassivenessManager().IsPassivenessFlagExist())
			{
				return false;
			}


			Update_Unit_Skill_Passiveness_Status(ref result);

			// Adding applies the passive only for a key not yet present, so a repeated key returns
			// false; since _enable is always set true above, an absent key is always added.
			// Removal returns whether the key was actually removed.
			if(operation == true)
			{
				if(!GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key))
				{
					if(result._enable)
					{
						GetPassivenessManager().GetpassivenessFlagDic().Add(key,result._rid);
						
						GetPassivenessManager().UpdateOneSkill_By_Passiveness(key,result,true);
						
						GetPassivenessManager().SetPassiveness(key,result,true);

						GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid,key,result,true,isShowEffect);
						
						return true;
					}
				}
			}
			else
			{
				if(GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key))
				{
					bool tmp = GetPassivenessManager().GetpassivenessFlagDic().Remove(key);

					GetPassivenessManager().UpdateOneSkill_By_Passiveness(key,result,false);

					GetPassivenessManager().SetPassiveness(key,result,false);

					GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid,key,result,false,isShowEffect);

					return tmp;
				}
			}

			return false;
		}
		
		public override bool UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo,CUnit m_target,Vector3 m_targetPos,int nIndex)
		{
			// On arrival the skill logic runs at once for the hit target and position, one pending
			// removal entry is pooled, then the visual is shown with no delay unless skipping or
			// the mode name is missing or "null".
			base.UseSkill_Projectile_Callback(battleSkillInfo,m_target,m_targetPos,nIndex);
			
			string nameStr = battleSkillInfo._modeName;
			
			STarget _target = (STarget)battleSkillInfo._sTarget;
			
			if(m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
			{
				m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(m_target,m_targetPos,false,battleSkillInfo,this,ref _dictObj,ref _dictTroop,nIndex);
			}
			
			if(m_hiterList_Remove != null && m_hiterList_Remove.Count > 0)
			{
				Hiter temp = m_hiterList_Remove[0];
				m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref temp);
				m_hiterList_Remove.Remove(temp);
			}
			
			bool bSkip = GetAttributeManager().GetSkip();
			if(nameStr == null || nameStr.Equals("null") || bSkip == true)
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
		/// 停止动作
		/// </summary>
		/// <param name="message">Message.</param>
		/// <param name="isCompel">If set to <c>true</c> is compel.</param>
		public override void StopAction(string message,bool isCompel = false)
		{
			// Paused units ignore stop requests.
			if(GetAttributeManager().GetPause())
			{
				return ;
			}
			
			base.StopAction(message,isCompel);
		}
		
		
		/// <summary>
		/// 单位死亡
		/// </summary>
		public override void UnitDead()
		{
			// Paused units ignore death until unpaused.
			if(GetAttributeManager().GetPause())
			{
				return ;
			}

			base.UnitDead();
		}
		
		
		
		
		public override void UpdateFightInfo()
		{
		}
		
		//被动技能
		public override bool Update_Unit_Skill_Passiveness()
		{
			// Every countdown entry is visited, but Update_Unit_Skill_PassivenessDetail returns
			// true for each, so the result only reflects whether the countdown table exists.
			if(!GetPassivenessManager().IsPassivitySkillCountDownExist())
			{
				return false;
			}

			foreach(KeyValuePair<PassiveResultsType,Dictionary<ulong,PassiveResults>> element in GetPassivenessManager().GetPassivitySkillCountDownDic())
			{
				Dictionary<ulong,PassiveResults> targetPassiveDic = element.Value;
				
				foreach(KeyValuePair<ulong,PassiveResults> passiveElement in targetPassiveDic)
				{
					Update_Unit_Skill_PassivenessDetail(passiveElement.Value);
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
			// Returns exactly the base result.
			bool _bool = base.UnitIsDead();

			if(!_bool)
			{
				return false;
			}

			return _bool;
		}
		
		/// <summary>
		/// 搜索圆内的所有对象
		/// </summary>
		/// <param name="radius">Radius.</param>
		/// <param name="_dictObj">Dict object.</param>
		public override void CollectRoundAsObject(float radius,ref Dictionary<uint,CUnit> _dictObj)
		{
			// Only the x and z of the unit's position are used, so the search circle lies on the
			// ground plane.
			m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(transform.position.x,transform.position.z,radius,ref _dictObj);
		}
		
		//执行技能
		private IEnumerator UseSkill_Unit_Callback_Action(string actionName,float delay,int sid)
		{
			// The delay in seconds is turned into a count of fixed-update steps by Yielders, and
			// the coroutine waits that many steps.
			int delayFixedCount = 0;
			Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; ++i)
			{
				yield return Yielders.FixedUpdate;
			}
			
			// Idle is played only if the cast is still marked as running, so a cast already broken
			// by BreakInSkill does not replay it.
			if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
			{
				GetStatusManager().PlayFightIdle(true);
			}

			iActionSkilling = false;
		}
		
		/// <summary>
		/// Every skill entry path funnels through here: wait the delay in fixed steps, check the
		/// target and the caster, then dispatch on the trajectory.
		/// </summary>
		private IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo,CUnit unit,Vector3 targetPositon,float delay,int nIndex,bool iPlayEffect)
		{
			int delayFixedCount = 0;
			Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; ++i)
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
			// Single and MultipleSingle scopes need a live target object; area scopes go ahead
			// with a null unit.
			if(_scope == ScopeType.Single || _scope == ScopeType.MultipleSingle)
			{
				if(unit == null)
				{
					iContinue = false;
				}
			}

			// A caster that died during the wait cancels the entry and releases the cast state so
			// nothing stays blocked.
			if(UnitIsDead())
			{
				iContinue = false;
				iActionSkilling = false;
				_skillTime = 0f;

			}
			
			if(iContinue)
			{
				switch(_trajectory)
				{
				// Skill logic runs after the take-hand and hit-hand delays added together, while
				// the visual only waits the take-hand delay.
				case Trajectory.Common:
					
					StartCoroutine(Logic_IE(unit,targetPositon,false,battleSkillInfo,_takeHandTime + _hithandTime,nIndex));
					
					bool bSkip = GetAttributeManager().GetSkip();
					if(nameStr == null || nameStr.Equals("null")  || !iPlayEffect || bSkip == true)
					{
						// The logic coroutine has already been started, so skipping here drops
						// only the visual.
						yield break;
					}
					
					StartCoroutine(PlaySkill_TakeHand_Course_IE(unit,targetPositon,_target,nameStr,battleSkillInfo,_takeHandTime));
					
					break;
				case Trajectory.Bullet:
					StartCoroutine(Shoot_Skill_IE(this,unit,targetPositon,_takeHandTime,battleSkillInfo,projectileStr,nIndex));
					break;
				case Trajectory.MultipleBullet:
					StartCoroutine(multiple_Shoot_Skill_IE(this,unit,targetPositon,_takeHandTime,battleSkillInfo,projectileStr,nIndex));
					break;
				case Trajectory.Link:
					break;
				case Trajectory.Disperse:
					break;
				}
			}
		}
		
		/// <summary>
		/// The main target is always shot. Extra enemies in the sector are then shot up to a total
		/// of _multipleCount. Dead units, allies, the main target and units of the wrong
		/// destination type are skipped. The wait is applied here only; each shot then starts at once.
		/// </summary>
		private IEnumerator multiple_Shoot_Skill_IE(CUnit unit,CUnit obj,Vector3 targetPositon,float delay,BattleSkillInfo battleSkillInfo,string modeName,int nIndex)
		{
			int delayFixedCount = 0;
			Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; ++i)
			{
				yield return Yielders.FixedUpdate;
			}
			//第一次 广播主目标
			StartCoroutine(Shoot_Skill_IE(this,obj,targetPositon, 0,battleSkillInfo, modeName,nIndex));
			
			//广播副目标
			m_multipleTargetDic.Clear();
			// The radius comes from the skill in m_curSkillId, not from battleSkillInfo, plus the
			// caster's own radius; m_curSkillId must be a key of the skills map, or the indexer
			// throws.
			float collectionRadius = GetMultipleBulletRadius(m_curSkillId) + GetAttributeManager().GetRadius();
			float sectorAngle = battleSkillInfo._sectorAngle;		
			DetectionSecotrObject(collectionRadius,sectorAngle,ref m_multipleTargetDic);
			
			//计算次数
			int curCount = 1;
			
			//寻找单位
			DesType desType = (DesType)Skill_Unit_List()[m_curSkillId]._destinationType;
			
			// curCount starts at 1 for the main target: with _multipleCount 3 at most two extra
			// enemies are shot, picked in the dictionary's enumeration order.
			if(m_multipleTargetDic != null && m_multipleTargetDic.Count > 0)
			{
				foreach(KeyValuePair<uint,CUnit> element in m_multipleTargetDic)
				{
					CUnit target = element.Value;
					if(!target.UnitIsDead() && target.GetAttributeManager().GetCamp() != GetAttributeManager().GetCamp() && target.GetAttributeManager().GetUID() != obj.GetAttributeManager().GetUID()  && target.IsFindDestType(desType))
					{					
						if(curCount < battleSkillInfo._multipleCount)
						{
							++curCount;
							StartCoroutine(Shoot_Skill_IE(this,target,target.gameObject.transform.position, 0,battleSkillInfo, modeName,nIndex));
						}
						else
						{
							break;
						}
					}
				}
			}
		}
		
		public float GetMultipleBulletRadius(int _skillId)
		{
			// A radius of 9999 or more means the skill reaches as far as the unit's attack
			// distance.
			float radius = Skill_Unit_List()[_skillId]._radius;
			
			if(radius >= 9999f)
			{
				radius = GetAttributeManager().GetAttackDistance();
			}
			
			return radius;
		}
		
		/// <summary>
		/// 探测圆形内的目标
		/// </summary>
		/// <param name="radius">Radius.</param>
		/// <param name="nDictObj">N dict object.</param>
		private void DetectionRoundObject(float radius,ref Dictionary<uint,CUnit> nDictObj)
		{
			// Clears the caller's dictionary first, so it only ever holds this search's results.
			nDictObj.Clear();
			m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(transform.position,0,radius,ref nDictObj,this.gameObject, 0, 0, CollectionAnchors.Front);
		}
		
		/// <summary>
		/// 探测扇形内的目标
		/// </summary>
		/// <param name="radius">Radius.</param>
		/// <param name="sectorAngle">Sector angle.</param>
		/// <param name="nDictObj">N dict object.</param>
		private void DetectionSecotrObject(float radius,float sectorAngle,ref Dictionary<uint,CUnit> nDictObj)
		{
			// Same clearing as DetectionRoundObject, with the search limited to a sector of the
			// given angle.
			nDictObj.Clear();
			m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetSectorDestinationObjects(transform.position,0,radius,ref nDictObj,this.gameObject,sectorAngle,0, 0f);
		}
		
		private void PlaySkill_TakeHand_Course(CUnit unit,Vector3 targetPositon,STarget _target,string nameStr,BattleSkillInfo battleSkillInfo,float delay)
		{
			// Nothing is shown if the pool has no object for this name.
			GameObject gameObject = BattlePrefabManager.Instance.GetBattlePoolObject(nameStr);
			
			if(gameObject != null)
			{
				// For Other, the visual sits at the target's x and z while keeping the pooled
				// object's own height; the target's y is multiplied by Vector3.zero and adds
				// nothing.
				if(_target == STarget.Other)
				{
					gameObject.transform.parent = this.transform.parent;
					Vector3 heightVec = gameObject.transform.position.y * Vector3.up;
					{
						Vector3 targetPositonVec = targetPositon.x * Vector3.right + targetPositon.y * Vector3.zero + targetPositon.z * Vector3.forward;
						gameObject.transform.position = targetPositonVec + heightVec;
					}
				}
				else if(_target == STarget.Target && unit != null)
				{
					// For Target, the visual joins the target's parent and takes the target's
					// world position as its local position.
					Vector3 vector3Temp = unit.transform.position;
					
					gameObject.transform.parent = unit.gameObject.transform.parent;
					gameObject.transform.localPosition = vector3Temp;
				}
				else
				{
					// Any other case attaches the visual to the child named "Bip" at its origin,
					// so the unit needs that child.
					gameObject.transform.parent = this.transform.Find("Bip").transform;
					gameObject.transform.localPosition = Vector3.zero;
        	
				}

				{
					float nTimes = battleSkillInfo._sustainTime;
					// Each visual is returned to its pool after the entry's sustain time.
					StartCoroutine(ReturnSkill_IE(gameObject,nameStr,nTimes));
				}
			}

		}
		
		private IEnumerator PlaySkill_TakeHand_Course_IE(CUnit unit,Vector3 targetPositon,STarget _target,string nameStr,BattleSkillInfo battleSkillInfo,float delay)
		{
			// Unlike the other coroutines, this one waits real seconds rather than counting
			// fixed-update steps.
			yield return Yielders.GetWaitForSeconds(delay);

			PlaySkill_TakeHand_Course(unit,targetPositon,_target,nameStr,battleSkillInfo,delay);
			
		}
		
		private IEnumerator ReturnSkill_IE(GameObject obj,string nameStr,float delay)
		{
			yield return Yielders.GetWaitForSeconds(delay);
			BattlePrefabManager.Instance.ReturnBattleObjectToPool(nameStr,obj);
		}
		/// <summary>
		/// 射击回调
		/// </summary>
		private void Shoot_IE_Update_IE(CUnit objUnit,int _additionID,float delay,BattleSkillInfo hitSkillInfo)
		{
			// An empty or missing common skill list fires nothing.
			List<BattleSkillInfo> list = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
			if(list == null || list.Count <= 0)
			{
				return ;
			}
			
			BattleSkillInfo battleSkillInfo = hitSkillInfo;
			
			string projectileStr = battleSkillInfo._projectile;
			CUnit atk = this;
			
			bool nSkip = GetAttributeManager().GetSkip();
			
			Vector3 senderPoint = Vector3.right * battleSkillInfo._senderPointX + Vector3.up * battleSkillInfo._senderPointY + Vector3.forward * battleSkillInfo._senderPointZ;
			CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(projectileStr);
			
			// The bullet aims at objUnit's current position, and its index is the hit entry's
			// position in the common skill list.
			projectile.CreateOneBullet(atk,objUnit, objUnit.gameObject.transform.position,m_bulletAngle,
			                           m_bulletSpeed,projectileStr,m_battleManager,
			                           battleSkillInfo,GetInitiativenessManager().GetCommonSkill(),false,list.IndexOf(battleSkillInfo),senderPoint,nSkip);
			
			// The addition id goes with the bullet, so the hit callback can tell a plain attack
			// from an addition cast.
			projectile.SetAdditionID(_additionID);
			
			projectile.SetDelegate(this,"CHackbuteer");
			
			// The projectile is registered only when BFLogic exists.
			if(BFLogic)
			{
				BFLogic.AddOneCProjectile(projectile);
			}
		}
		
	private IEnumerator Shoot_Skill_IE(CUnit unit,CUnit obj,Vector3 targetPositon,float delay,BattleSkillInfo nBattleSkillInfo,string modeName,int nIndex)
	{
		int delayFixedCount = 0;
		Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
		for (int i = 0; i < delayFixedCount; ++i)
		{
			yield return Yielders.FixedUpdate;
		}
		
		// Any mode name other than "null" replaces the entry's projectile; a null modeName would
		// throw on the Equals call.
		string projectileStr = nBattleSkillInfo._projectile;
		if(! modeName.Equals("null"))
		{
			projectileStr = modeName;	
		}

		bool nSkip = GetAttributeManager().GetSkip();

		Vector3 senderPoint = Vector3.right * nBattleSkillInfo._senderPointX + Vector3.up * nBattleSkillInfo._senderPointY + Vector3.forward * nBattleSkillInfo._senderPointZ;
		CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(projectileStr);
		
		// Skill bullets pass no common skill and the opposite flag to the common attack bullet
		// from Shoot_IE_Update_IE.
		projectile.CreateOneBullet(unit,obj, targetPositon,
		                           m_bulletAngle,m_bulletSpeed,projectileStr,
		                           m_battleManager,nBattleSkillInfo, null,true,nIndex,senderPoint,nSkip);

		projectile.SetDelegate(this,"CHackbuteer");
		
		if(BFLogic)
		{
			BFLogic.AddOneCProjectile(projectile);
		}
	}
		
		private IEnumerator Logic_IE(CUnit unit,Vector3 targetPositon,bool iCommon,BattleSkillInfo battleSkillInfo,float delay,int nIndex)
		{
			int delayFixedCount = 0;
			Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; ++i)
			{
				yield return Yielders.FixedUpdate;
			}
			
			// The logic is skipped when the target is gone after the wait.
			if(unit != null && m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
			{
				m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit,targetPositon,iCommon,battleSkillInfo,this,ref _dictObj,ref _dictTroop,nIndex);
			}
		}
		
		
		public int JudgeStructDownFunction(ref int function_rid,PassiveResultsType nPassiveResultsType)
		{
			// Returns 0 and leaves function_rid unchanged when the unit has no passives or none
			// has a result of the given type.
			int psid = 0;

			if(!GetPassivenessManager().IsPassivityExist())
			{
				return 0;
			}

			foreach(KeyValuePair<int,BattleSequenceSkillInfo_Pas> element in GetPassivenessManager().GetPassivitySkillTreeDic())
			{
				BattleSequenceSkillInfo_Pas passive = element.Value;
				
				if(passive._passiveResultsList != null && passive._passiveResultsList.Count > 0)
				{
					for(int passiveIndex = 0;passiveIndex < passive._passiveResultsList.Count;passiveIndex++)
					{
						PassiveResults passiveResult = passive._passiveResultsList[passiveIndex];
						
						// Matches overwrite earlier ones, so the last matching result in
						// enumeration order decides both ids.
						if(passiveResult._prType == (int)nPassiveResultsType)
						{
							psid = passive._psid;
							function_rid = passiveResult._rid;
						}
					}
				}
			}
			
			return psid;
		}
		
		
		private IEnumerator UsePSkill(BattleSkillInfo battleSkillInfo,float delay)
		{
			int delayFixedCount = 0;
			Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; ++i)
			{
				yield return Yielders.FixedUpdate;
			}
			
			// The caster is both target and origin, at its position when the wait ends.
			if(m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
			{
				m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(this,transform.position,false,battleSkillInfo,this,ref _dictObj,ref _dictTroop,0);
			}
		}
		
		public override void UpdateStructDown(CUnit victim,int sid = 0)
		{	
			// The base call always gets sid 0; a positive sid additionally triggers that skill's
			// extra effects.
			base.UpdateStructDown(victim,0);
			
			if(sid > 0)
			{
				UpdateSkillStruceDownEffect(sid,victim);
			}
			
			if(m_structDownFunction > 0)
			{
				UpdatePSkillStruceDown(m_structDownFunction,m_structDownFunction_rid);
			}
			
		}
		
		private void UpdatePSkillStruceDown(int psid,int rid)
		{
			BattleSequenceSkillInfo_Pas item = GetPassivenessManager().PassivityContainsKey(psid);
			
			if(item == null)
			{
				return ;
			}
			
			for(int index = 0; index < item._passiveResultsList.Count; index++)
			{
				PassiveResults result = item._passiveResultsList[index];
				
				// Only the first result with the stored id counts, and it fires on every multiple
				// of its kill count: with 3, on the 3rd, 6th and 9th kills.
				if(result._rid == rid && GetAttributeManager().GetStruckDownCount()%result._struckDownCount == 0)
				{
					if(result._rid != 0)
					{
						CUnit m_target = this;
						// A result id of 0 or no extra data ends the search without casting
						// anything.
						if(result._uidExtData != null)
						{
							CUnit atk_unit = this;
							Vector3 atk_position = atk_unit.transform.position;
							StartCoroutine(UseSkill__Base_IE(result._uidExtData,atk_unit,atk_position,0,0,false));
						}
					}

					break;
				}
			}
		}
		
		private void UpdateSkillStruceDownEffect(int sid,CUnit victim)
		{
			// Runs only for a skill in the map that has at least one entry.
			if(GetInitiativenessManager().GetSkillsMap().ContainsKey(sid)
			   && GetInitiativenessManager().GetSkillsMap()[sid]._battleSkillInfoVec != null
			   && GetInitiativenessManager().GetSkillsMap()[sid]._battleSkillInfoVec.Count > 0)
			{
				CUnit atk_unit = this;
				Vector3 atk_position = atk_unit.transform.position;
				float nInterval = GetInitiativenessManager().GetSkillsMap()[sid]._intervalTime;
				
				for(int index = 0;index < GetInitiativenessManager().GetSkillsMap()[sid]._battleSkillInfoVec.Count;index++)
				{
					BattleSkillInfo result = GetInitiativenessManager().GetSkillsMap()[sid]._battleSkillInfoVec[index];
					
					//当前技能效果表不为空
					if(result._uidExtData != null && result._uidExtData.Count > 0)
					{
						for(int resultIndex = 0;resultIndex < result._uidExtData.Count;resultIndex++)
						{
							BattleSkillInfo _SkillInfo = result._uidExtData[resultIndex];
							
							// Buff refresh entries need a victim with a leader value of at least
							// 1; other entries always run. Extra entries are spaced by the skill
							// interval, so at 0.3 s they start at 0, 0.3 and 0.6 s, and only the
							// first of each list shows its visual.
							if(_SkillInfo._uidExtType == (int)BattleSkillInfo.TargetUidExtType.CONDITION_REFRESH_UNIT_BUFF)
							{
								if(victim != null && victim.GetAttributeManager().GetLeader() >= 1)
								{
									StartCoroutine(UseSkill__Base_IE(_SkillInfo,atk_unit,atk_position,resultIndex * nInterval,resultIndex,resultIndex==0));
								}
							}
							else
							{
								StartCoroutine(UseSkill__Base_IE(_SkillInfo,atk_unit,atk_position,resultIndex * nInterval,resultIndex,resultIndex==0));
							}
						}
					}
				}
			}
		}
	}
}
