/*
 * Runs one battle unit's common attacks and skill casts. Common attacks become pooled Hiter
 * entries in a queue, and skills become delayed coroutines, one for each entry of a skill's
 * sequence info. FixedUpdate drives everything, but only while the fight is ready, started, not
 * over and not paused: it advances the hit queue, the common-attack cooldown and the skill
 * cooldowns. The shared flag iActionSkilling blocks new attacks and casts while one is in
 * progress. m_skillHiteList holds the coroutine handles that a compelled BreakInSkill stops. init
 * must run before battle use because it resets all of this state and builds the skill trees that
 * the other methods read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
	public class CApes : CUnit
	{
		public CApes(uint id) : base(id)
		{
		}

		/// <summary>
		/// Allocates the collections that Start, ReSetData and the update paths later Clear without
		/// null checks, so Awake must run before any of them.
		/// </summary>
		public override void Awake()
		{
			base.Awake();
			this._dictObj = new Dictionary<uint, CUnit>();
			this._dictTroop = new Dictionary<uint, CTroop>();
			this.iActionSkilling = false;
			this._skillTime = 0f;
			this.m_countDowm_Atk = 0f;
			this.m_iAttack = false;
			this.m_hiterList = new List<Hiter>();
			this.m_skillHiteList = new List<Coroutine>();
		}

		/// <summary>
		/// Called from init so a unit that is initialised again starts with an empty hit queue, no
		/// tracked skill coroutines, empty target caches and both attack and skill flags cleared.
		/// </summary>
		private void ReSetData()
		{
			this.m_hiterList.Clear();
			this.m_skillHiteList.Clear();
			this._dictObj.Clear();
			this._dictTroop.Clear();
			this.iActionSkilling = false;
			this._skillTime = 0f;
			this.m_countDowm_Atk = 0f;
			this.m_iAttack = false;
		}

		public override void OnDestroy()
		{
		}

		public override void Start()
		{
			base.Start();
			this.iActionSkilling = false;
			this._skillTime = 0f;
			this.m_countDowm_Atk = 0f;
			this.m_iAttack = false;
			this.m_hiterList.Clear();
			this.m_skillHiteList.Clear();
		}

		public override void UpdateExt()
		{
			// Same four gates as FixedUpdate: fight info is refreshed only during active, unpaused
			// combat.
			if (this.GetAttributeManager().GetPause())
			{
				return;
			}
			if (!this.m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool)
			{
				return;
			}
			if (!this.m_battleManager.GetBattlefieldLodgic().StartFight_Bool)
			{
				return;
			}
			if (this.m_battleManager.GetBattlefieldLodgic().OverFight)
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
		/// Returns early unless the fight is active and unpaused, so hit delays, the common-attack
		/// cooldown and skill cooldowns all freeze while paused or outside combat.
		/// </summary>
		public override void FixedUpdate()
		{
			if (this.GetAttributeManager().GetPause())
			{
				return;
			}
			if (!this.m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool)
			{
				return;
			}
			if (!this.m_battleManager.GetBattlefieldLodgic().StartFight_Bool)
			{
				return;
			}
			if (this.m_battleManager.GetBattlefieldLodgic().OverFight)
			{
				return;
			}
			base.FixedUpdate();
			// Counts the skill timer down by the frame delta and snaps it to 0 once it is at or
			// below 1e-6. For example, 0.01 with a 0.02 step becomes -0.01, and the next step sets
			// it to 0.
			this._skillTime = ((this._skillTime <= 1E-06f) ? 0f : (this._skillTime - Time.deltaTime));
			// Order per step: attack timer, then the head of the hit queue, then the common-attack
			// cooldown, then skill cooldowns.
			this.GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);
			this.Attack_IE_Update();
			this.Common_Attack_Callback();
			this.UpdateSkillCD();
		}

		public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
		{
			// Base init runs first and ReSetData second, so the skill trees and AI below are built
			// on a clean state. Each tree is built for this unit's Leader value.
			base.init(tid, id, name, mid, script, gameMgr, info);
			this.ReSetData();
			this.m_battleManager = gameMgr;
			this.GetPassivenessManager().InitPassivitySkillTree(info, this.GetAttributeManager().GetLeader());
			this.GetInitiativenessManager().InitCommonSkillTree(info, this.GetAttributeManager().GetLeader());
			this.GetInitiativenessManager().InitSkillTree(info, this.GetAttributeManager().GetLeader());
			this.GetInitiativenessManager().InitProfessionalSkill(info, this.GetAttributeManager().GetLeader());
			// Registers resource data for skill ids 50020000 through 50020039. This is the same
			// range UseSkill_Unit_Morale computes ids in, and uninit releases it with false.
			for (int i = 0; i < 40; i++)
			{
				BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, true, this.GetAttributeManager().GetCamp(), this.GetAttributeManager().GetLeader(), null);
			}
			// The AI is created last, after every skill tree it may query exists.
			this.AI = HeroAIFactory.Inst.CreateAI(this, script);
		}

		/// <summary>
		/// Mirrors init: clears the attack timer, removes the common, active and passive skill
		/// trees, and releases the same 40 resource ids.
		/// </summary>
		public override void uninit()
		{
			this.GetInitiativenessManager().SetAtkCurTime(0f);
			this.GetInitiativenessManager().UnInitCommonSkillTree(this.GetAttributeManager().GetLeader());
			this.GetInitiativenessManager().UnInitSkillTree(this.GetAttributeManager().GetLeader());
			this.GetPassivenessManager().UnInitPassivitySkillTree(this.GetAttributeManager().GetLeader());
			for (int i = 0; i < 40; i++)
			{
				BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, false, this.GetAttributeManager().GetCamp(), this.GetAttributeManager().GetLeader(), null);
			}
		}

		public override void SetPause(bool iPause)
		{
			base.SetPause(iPause);
		}

		/// <summary>
		/// Applies every entry of the common skill at the hit target's current position. Scopes 1
		/// and 8 go straight to HarmFunction. Any other scope clears the target caches and runs the
		/// area logic, so one entry's collected targets never carry into the next.
		/// </summary>
		private void AttackCallBack_IE(ref Hiter nHiter)
		{
			if (!this.GetInitiativenessManager().IsInitiativenessExist())
			{
				return;
			}
			List<BattleSkillInfo> battleSkillInfoVec = this.GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
			for (int i = 0; i < battleSkillInfoVec.Count; i++)
			{
				if (battleSkillInfoVec[i]._scope == 1 || battleSkillInfoVec[i]._scope == 8)
				{
					this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nHiter._hiter, battleSkillInfoVec[i], true, nHiter._hiter.gameObject.transform.position, 0, null, null, null, null);
				}
				else
				{
					this._dictObj.Clear();
					this._dictTroop.Clear();
					this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nHiter._hiter, nHiter._hiter.gameObject.transform.position, true, battleSkillInfoVec[i], this, ref this._dictObj, ref this._dictTroop, 0, null);
				}
			}
		}

		/// <summary>
		/// Returns false without queuing anything when the unit is paused, dead, unmovable or
		/// mid-skill, or when iCase is false. Otherwise it resets the attack timer and current
		/// skill id and returns true, even when unit is null and nothing is queued.
		/// </summary>
		public override bool PlayAttack(CUnit unit, bool iCase, int nSelect)
		{
			if (this.GetAttributeManager().GetPause())
			{
				return false;
			}
			if (this.UnitIsDead())
			{
				return false;
			}
			if (this.Unmovable())
			{
				return false;
			}
			if (this.iActionSkilling)
			{
				return false;
			}
			if (!iCase)
			{
				return false;
			}
			this.GetInitiativenessManager().SetAtkCurTime(0f);
			this.GetInitiativenessManager().SetSkillIDCur(0);
			if (null != unit)
			{
				// Starts the common-attack cooldown that Common_Attack_Callback counts up each
				// fixed step.
				this.m_countDowm_Atk = 0f;
				this.m_iAttack = true;
				float actionSpeed = this.GetAttributeManager().GetActionSpeed();
				float num = (float)this.GetInitiativenessManager().GetCommonSkill()._delay_logic;
				// Scales the common skill's logic delay by action speed. For example, 0.6 at speed
				// 1.5 becomes 0.4.
				num /= actionSpeed;
				List<BattleSkillInfo> battleSkillInfoVec = this.GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
				// Queues one hit for each entry of the common skill. Attack_IE_Update lands them
				// one by one from the head.
				for (int i = 0; i < battleSkillInfoVec.Count; i++)
				{
					BattleSkillInfo battleSkillInfo = battleSkillInfoVec[i];
					Hiter hiterPrefabToPool = this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
					hiterPrefabToPool._hiter = unit;
					hiterPrefabToPool._sid = this.GetInitiativenessManager().GetCommonSkill()._sid;
					hiterPrefabToPool._additionID = nSelect;
					// The id is advanced before it is read, so each hit gets a new id. The last
					// hit queued matches GetHiterID, which BreakInCommonAttack uses to find it.
					this.GetInitiativenessManager().UpdateHiterID(1);
					hiterPrefabToPool._hiterID = this.GetInitiativenessManager().GetHiterID();
					hiterPrefabToPool._iBreakin = false;
					hiterPrefabToPool.iAction = false;
					// A non-negative nSelect makes the hit due at once. Attack_IE_Update later
					// casts the common addition skill for it instead of applying damage. A
					// negative nSelect waits the scaled delay.
					hiterPrefabToPool._delayTime = ((nSelect >= 0f) ? 0f : num);
					hiterPrefabToPool._battleSkillInfo = battleSkillInfo;
					this.m_hiterList.Add(hiterPrefabToPool);
				}
			}
			return true;
		}

		public override Dictionary<int, BattleSequenceSkillInfo> Skill_Unit_List()
		{
			return this.GetInitiativenessManager().GetSkillsMap();
		}

		public override int Get_Unit_CD_Time(int sid)
		{
			return this.GetInitiativenessManager().Get_Unit_CD_Time(sid);
		}

		public override int Get_Unit_CD_Time_Cur(int sid)
		{
			return this.GetInitiativenessManager().Get_Unit_CD_Time_Cur(sid);
		}

		public override bool UseSkill_Unit_Morale(CUnit nUnit, int value, int nCount)
		{
			// Maps value to a morale skill id. Value 3 gives 50020003; value -2 with nCount 10
			// gives 50020012; value 0 gives 50020000. The cast is always made by this unit, and
			// the method returns true whatever the inner call returns.
			if (value > 0)
			{
				this.UseSkill_Unit_Morale(50020000 + value, this);
			}
			else if (value < 0)
			{
				this.UseSkill_Unit_Morale(50020000 + nCount + Math.Abs(value), this);
			}
			else
			{
				this.UseSkill_Unit_Morale(50020000, this);
			}
			return true;
		}

		public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit)
		{
			// Unknown ids return false. A known id that is not an Initiative skill returns true
			// without doing anything. No cooldown is checked here, and the started coroutines are
			// not added to m_skillHiteList.
			if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
			{
				return false;
			}
			SkillsType skillsType = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
			int num = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
			int num2 = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
			float num3 = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
			List<BattleSkillInfo> battleSkillInfoVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
			float delay_logic = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
			int sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
			List<float> intervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;
			Vector3 position = nUnit.transform.position;
			if (skillsType == SkillsType.Initiative)
			{
				for (int i = 0; i < battleSkillInfoVec.Count; i++)
				{
					BattleSkillInfo battleSkillInfo = battleSkillInfoVec[i];
					// Uses the per-entry interval list when it has at least one value per entry.
					// Otherwise entries fire i × interval apart after the logic delay. With
					// interval 0.2 and delay 0.5, they fire at 0.5, 0.7 and 0.9. Only entries with
					// index up to sEffectTime, inclusive, play their effect.
					if (intervalTimeList != null && intervalTimeList.Count > 0 && battleSkillInfoVec.Count <= intervalTimeList.Count)
					{
						base.StartCoroutine(this.UseSkill__Base_IE(battleSkillInfo, nUnit, position, intervalTimeList[i] + delay_logic, i, i <= sEffectTime));
					}
					else
					{
						base.StartCoroutine(this.UseSkill__Base_IE(battleSkillInfo, nUnit, position, (float)i * num3 + delay_logic, i, i <= sEffectTime));
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Returns false when paused, when the skill is disabled, when dead, or when unmovable or
		/// mid-skill unless ForceConjure allows the skill. Otherwise it returns true, including
		/// when a cooldown blocks the cast.
		/// </summary>
		public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null)
		{
			if (this.GetAttributeManager().GetPause())
			{
				return false;
			}
			bool flag = false;
			// An id missing from this unit's skill map is cast using every parameter of the common
			// addition skill instead.
			if (this.GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
			{
				flag = true;
			}
			if (flag && !this.GetInitiativenessManager().GetSkillsMap()[_sid]._enable)
			{
				Debug.Log("Skill is Disenable<------------------------");
				return false;
			}
			if (this.Unmovable() && !this.GetInitiativenessManager().ForceConjure(_sid))
			{
				return false;
			}
			if (this.iActionSkilling && !this.GetInitiativenessManager().ForceConjure(_sid))
			{
				Debug.Log("Skill is playing<------------------------");
				return false;
			}
			if (this.UnitIsDead())
			{
				Debug.Log("unit is dead<------------------------");
				return false;
			}
			// Clears the struck-down counters before the cooldown check, so even a cast blocked by
			// cooldown clears them.
			this.GetAttributeManager().ClearAllSkillStruckDownCount();
			SkillsType skillsType = (SkillsType)((!flag) ? this.GetInitiativenessManager().GetCommonSkill_Addition()._utype : this.GetInitiativenessManager().GetSkillsMap()[_sid]._utype);
			int num = (!flag) ? this.GetInitiativenessManager().GetCommonSkill_Addition()._cd : this.GetInitiativenessManager().GetSkillsMap()[_sid]._cd;
			int num2 = ((!flag) ? this.GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : this.GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype);
			// A cd type of 6 keys the cooldown by the skill id itself. Any other value is used
			// directly as the cooldown key.
			num2 = ((num2 != 6) ? num2 : _sid);
			string text = (!flag) ? this.GetInitiativenessManager().GetCommonSkill_Addition()._actionName : this.GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;
			float num3 = (!flag) ? this.GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : this.GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
			List<BattleSkillInfo> list = (!flag) ? this.GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : this.GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;
			float num4 = (!flag) ? this.GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : this.GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
			float num5 = (!flag) ? this.GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : this.GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
			float num6 = (!flag) ? this.GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : this.GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
			float num7 = (!flag) ? this.GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : this.GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
			int num8 = (!flag) ? this.GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : this.GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;
			string text2 = (!flag) ? this.GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : this.GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
			int num9 = (!flag) ? this.GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : this.GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;
			List<float> list2 = (!flag) ? this.GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : this.GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
			int num10 = (!flag) ? ((int)this.GetInitiativenessManager().GetCommonSkill_Addition()._moveType) : ((int)this.GetInitiativenessManager().GetSkillsMap()[_sid]._moveType);
			// A key of 0 casts without a cooldown record. A non-zero key with no record in the
			// cooldown map casts nothing.
			if (this.GetInitiativenessManager().GetSkillsCDMap().ContainsKey(num2) || num2 == 0)
			{
				bool flag2 = this.GetInitiativenessManager().GetSkillsCDMap().ContainsKey(num2);
				CDStruct cdstruct = null;
				if (flag2)
				{
					cdstruct = this.GetInitiativenessManager().GetSkillsCDMap()[num2];
				}
				// With a record, the cast proceeds only once its current time has run down to 0 or
				// below.
				if ((cdstruct != null && cdstruct.curTime <= 0) || num2 == 0)
				{
					// A cast forced over a skill still playing stops that skill's coroutines first,
					// so its end callback cannot clear iActionSkilling mid-cast. Otherwise handles
					// from a previous cast are dropped here. From this point, only this cast's
					// coroutines can be stopped by BreakInSkill.
					if (this.iActionSkilling)
					{
						for (int c = 0; c < this.m_skillHiteList.Count; c++)
						{
							base.StopCoroutine(this.m_skillHiteList[c]);
						}
					}
					this.m_skillHiteList.Clear();
					// Initiative_Addition skills have every timing divided by action speed. At
					// speed 2, an action time of 1.0 becomes 0.5.
					if (skillsType == SkillsType.Initiative_Addition)
					{
						float actionSpeed = this.GetAttributeManager().GetActionSpeed();
						num5 /= this.GetAttributeManager().GetActionSpeed();
						num6 /= this.GetAttributeManager().GetActionSpeed();
						num7 /= this.GetAttributeManager().GetActionSpeed();
						num4 /= this.GetAttributeManager().GetActionSpeed();
						num3 /= this.GetAttributeManager().GetActionSpeed();
					}
					// The text "null" is treated like a missing immunity string.
					if (text2 != null && !text2.Equals("null"))
					{
						// An immunity action flag of 1, or no first action phase, applies the
						// immunity at once for the second phase's time. Otherwise the coroutine
						// overload is started, and its handle is kept so BreakInSkill can stop it.
						if (num9 == 1 || num5 <= 0f)
						{
							this.SetImmuneBuf(text2, true, num6, _sid, 0, 0f);
						}
						else
						{
							Coroutine item = base.StartCoroutine(this.SetImmuneBuf(text2, true, num5, _sid, num6));
							this.m_skillHiteList.Add(item);
						}
					}
					// Set before the animation starts. It is cleared just below when there is no
					// action or no animation to end the cast, and otherwise by
					// UseSkill_Unit_Callback_Action after both action phases.
					this.iActionSkilling = true;
					if (iAction)
					{
						this.GetInitiativenessManager().SetSkillIDCur(_sid);
						if (text != null && !text.Equals("null"))
						{
							this.GetStatusManager().ChangeAnimation(text, num5);
							// Move types 4, 6 and 7 start no end-of-action coroutine, so the flag
							// stays set until BreakInSkill, Common_Attack_Callback or the caster's
							// death clears it.
							if (num10 != 4 && num10 != 6 && num10 != 7)
							{
								if (skillsType == SkillsType.Initiative || skillsType == SkillsType.Summon_Skill || skillsType == SkillsType.forcibly)
								{
									Coroutine item2 = base.StartCoroutine(this.UseSkill_Unit_Callback_Action(text, num5 + num6, _sid));
									this.m_skillHiteList.Add(item2);
								}
							}
						}
						else if (num10 == 0 && (skillsType == SkillsType.Initiative || skillsType == SkillsType.Summon_Skill || skillsType == SkillsType.forcibly))
						{
							this.iActionSkilling = false;
						}
					}
					else
					{
						this.iActionSkilling = false;
					}
					Vector3 position = nUnit.transform.position;
					// Initiative_Addition skills start no entry coroutines here, but the
					// condition, strengthening and cooldown steps below still run for them.
					if (skillsType != SkillsType.Initiative_Addition)
					{
						float num11 = (float)list.Count * num3;
						// Caps the skill timer at entries × interval; it is never raised here.
						// Three entries at 0.2 give a cap of 0.6.
						this._skillTime = ((this._skillTime <= num11) ? this._skillTime : num11);
						for (int i = 0; i < list.Count; i++)
						{
							BattleSkillInfo battleSkillInfo = list[i];
							if (list2 != null && list2.Count > 0 && list.Count <= list2.Count)
							{
								Coroutine item3 = base.StartCoroutine(this.UseSkill__Base_IE(battleSkillInfo, nUnit, position, list2[i] + num4, i, i <= num8));
								this.m_skillHiteList.Add(item3);
							}
							else
							{
								Coroutine item4 = base.StartCoroutine(this.UseSkill__Base_IE(battleSkillInfo, nUnit, position, (float)i * num3 + num4, i, i <= num8));
								this.m_skillHiteList.Add(item4);
							}
						}
					}
					Dictionary<int, BattleSequenceSkillInfo> skillsMap = this.GetInitiativenessManager().GetSkillsMap();
					// The common-attack flag and countdown are passed by reference, so the skill
					// logic can change the common-attack state as part of the cast.
					this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(flag, ref skillsMap, _sid, ref this.m_iAttack, ref this.m_countDowm_Atk, this);
					this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(flag, ref skillsMap, _sid, this);
					// Runs only for a cast that passed the cooldown check.
					this.GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0f, 0f);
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
			// Returns to fight idle unless the unit is dead or the fight is over. The id and
			// target arguments are not read.
			if (!this.UnitIsDead() && !this.m_battleManager.GetBattlefieldLodgic().OverFight)
			{
				this.GetStatusManager().PlayFightIdle(this.GetAttributeManager().GetSkip());
			}
			return true;
		}

		public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
		{
			// Forces _enable to true after the base update, whatever the base call set.
			// Mark_Unit_Skill_Passiveness_Flag's enable check therefore passes whenever its flag
			// store exists.
			base.Update_Unit_Skill_Passiveness_Status(ref results);
			bool flag = false;
			flag = true;
			results._enable = flag;
			return flag;
		}

		public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, ulong key, PassiveResults result, bool operation, bool isShowEffect)
		{
			// Adds a flag only when operation is true and the key is new. Removes one only when
			// operation is false and the key is present. Adding a duplicate key or removing a
			// missing key returns false with no side effects.
			if (!this.GetPassivenessManager().IsPassivenessFlagExist())
			{
				return false;
			}
			this.Update_Unit_Skill_Passiveness_Status(ref result);
			if (operation && !this.GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key) && result._enable)
			{
				// The rid is recorded before the skill, the passiveness state and the manager's
				// own flag are updated, and the same order is kept on removal.
				this.GetPassivenessManager().GetpassivenessFlagDic().Add(key, result._rid);
				this.GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, true);
				this.GetPassivenessManager().SetPassiveness(key, result, true);
				this.GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, true, isShowEffect);
				return true;
			}
			if (!operation && this.GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key))
			{
				bool result2 = this.GetPassivenessManager().GetpassivenessFlagDic().Remove(key);
				this.GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, false);
				this.GetPassivenessManager().SetPassiveness(key, result, false);
				this.GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false, isShowEffect);
				return result2;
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
			if (this.GetAttributeManager().GetPause())
			{
				return;
			}
			base.StopAction(message, isCompel);
		}

		public override void UnitDead()
		{
			if (this.GetAttributeManager().GetPause())
			{
				return;
			}
			base.UnitDead();
		}

		public override void UpdateFightInfo()
		{
		}

		/// <summary>
		/// Visits every countdown entry of every result type. Returns false only when no countdown
		/// store exists.
		/// </summary>
		public override bool Update_Unit_Skill_Passiveness()
		{
			if (!this.GetPassivenessManager().IsPassivitySkillCountDownExist())
			{
				return false;
			}
			using (Dictionary<PassiveResultsType, Dictionary<ulong, PassiveResults>>.Enumerator enumerator = this.GetPassivenessManager().GetPassivitySkillCountDownDic().GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					using (Dictionary<ulong, PassiveResults>.Enumerator enumerator2 = enumerator.Current.Value.GetEnumerator())
					{
						while (enumerator2.MoveNext())
						{
							this.Update_Unit_Skill_PassivenessDetail(enumerator2.Current.Value);
						}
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
			bool result = base.UnitIsDead();
			return result;
		}

		public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
		{
			// Collects units within radius of this unit's ground position, using x and z only,
			// into the caller's dictionary.
			this.m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(base.transform.position.x, base.transform.position.z, radius, ref _dictObj, 0);
		}

		private IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay, int sid)
		{
			// Turns the delay into a count of fixed steps and waits that many FixedUpdate yields,
			// so the timing follows the physics step rather than frame time.
			int fixedUpdateCount = 0;
			Yielders.GetFixedUpdateCount(ref fixedUpdateCount, delay);
			for (int fi = 0; fi < fixedUpdateCount; fi++)
			{
				yield return Yielders.FixedUpdate;
			}
			// Returns to idle only if the unit is alive and the cast was not already ended. The
			// flag is cleared either way.
			if (!this.UnitIsDead() && this.iActionSkilling)
			{
				if (!this.m_battleManager.GetBattlefieldLodgic().OverFight)
				{
					this.GetStatusManager().PlayFightIdle(true);
				}
			}
			this.iActionSkilling = false;
			yield break;
		}

		private IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay, int nIndex, bool iPlayEffect)
		{
			int fixedUpdateCount = 0;
			Yielders.GetFixedUpdateCount(ref fixedUpdateCount, delay);
			for (int fi = 0; fi < fixedUpdateCount; fi++)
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
			// Single and multiple-single scopes need a target reference; area scopes can run with
			// a null target.
			if (_scope == ScopeType.Single || _scope == ScopeType.MultipleSingle)
			{
				if (null == unit)
				{
					iContinue = false;
				}
			}
			// If the caster died during the wait, the cast state is cleared and nothing is
			// applied.
			if (this.UnitIsDead())
			{
				iContinue = false;
				this.iActionSkilling = false;
				this._skillTime = 0f;
			}
			if (iContinue)
			{
				// Only the Common trajectory applies the entry. It does so through Logic_IE after
				// the take-hand and hit-hand delays, and that nested coroutine's handle is not
				// tracked in m_skillHiteList.
				switch (_trajectory)
				{
				case Trajectory.Common:
					this.StartCoroutine(this.Logic_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex));
					break;
				case Trajectory.Bullet:
					break;
				case Trajectory.Link:
					break;
				case Trajectory.Disperse:
					break;
				}
			}
			yield break;
		}

		private IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
		{
			int fixedUpdateCount = 0;
			Yielders.GetFixedUpdateCount(ref fixedUpdateCount, delay);
			for (int fi = 0; fi < fixedUpdateCount; fi++)
			{
				yield return Yielders.FixedUpdate;
			}
			// Applies the entry only if the target still exists and is alive when the delay ends.
			if (null != unit)
			{
				if (!unit.UnitIsDead())
				{
					if (null != this.m_battleManager.GetBattlefieldLodgic().m_skillLogic)
					{
						this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this, ref this._dictObj, ref this._dictTroop, nIndex, null);
					}
				}
			}
			yield break;
		}

		/// <summary>
		/// Returns the psid of a passive skill that has a result of the requested type, and writes
		/// that result's rid. The break leaves only the inner loop, so with several matching skills
		/// the last one visited wins. With no passives or no match, it returns 0 and leaves the rid
		/// untouched.
		/// </summary>
		private int JudgeStructDownFunction(ref int structDownFunction_rid, PassiveResultsType nPassiveResultsType)
		{
			int result = 0;
			if (!this.GetPassivenessManager().IsPassivityExist())
			{
				return 0;
			}
			foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> keyValuePair in this.GetPassivenessManager().GetPassivitySkillTreeDic())
			{
				BattleSequenceSkillInfo_Pas value = keyValuePair.Value;
				if (value._passiveResultsList != null && value._passiveResultsList.Count > 0)
				{
					for (int i = 0; i < value._passiveResultsList.Count; i++)
					{
						PassiveResults passiveResults = value._passiveResultsList[i];
						if (passiveResults._prType == (int)nPassiveResultsType)
						{
							result = value._psid;
							structDownFunction_rid = passiveResults._rid;
							break;
						}
					}
				}
			}
			return result;
		}

		private void DetectionRoundObject(Camp nCamp, float radius, ref Dictionary<uint, CUnit> nDictObj)
		{
			// Cleared first so only targets found on this call remain. The search uses the front
			// collection anchor around this unit's position.
			nDictObj.Clear();
			this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(base.transform.position, 0, radius, ref nDictObj, this.gameObject, 0, 0, CollectionAnchors.Front);
		}

		public void OnShakeCallBack(AnimationEvent nAnimationEvent)
		{
			// Animation-event handler. An int parameter of 0 or less means no skill and is
			// ignored.
			int num = nAnimationEvent.intParameter;
			if (num <= 0)
			{
				return;
			}
			string text = nAnimationEvent.stringParameter;
			bool flag = false;
			int num4 = num;
			if (this.GetInitiativenessManager().GetSkillsMap().ContainsKey(num))
			{
				flag = true;
			}
			// When the int id is not in the skill map, the string parameter is tried as a skill id;
			// a string that is not numeric matches no skill.
			int num5;
			if (!flag && int.TryParse(text, out num5) && this.GetInitiativenessManager().GetSkillsMap().ContainsKey(num5))
			{
				flag = true;
				num4 = num5;
			}
			// Shake values come from the matched skill or, failing that, the common addition
			// skill.
			float num2 = ((!flag) ? this.GetInitiativenessManager().GetCommonSkill_Addition()._shake : this.GetInitiativenessManager().GetSkillsMapContainsKey(num4)._shake);
			float num3 = ((!flag) ? this.GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : this.GetInitiativenessManager().GetSkillsMapContainsKey(num4)._delay_shakeTime);
			// The camera shake runs only for a shake strength of at least 1 on a unit whose Leader
			// value is at least 1.
			if (num2 >= 1f && this.GetAttributeManager().GetLeader() >= 1)
			{
				this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(num2, this, num);
			}
		}

		public void OnSkillName(AnimationEvent nAnimationEvent)
		{
			// Animation-event handler that shows a skill name. There is no string fallback here:
			// an id not in the skill map uses the common addition skill. The float parameter is
			// passed to SetSkillName.
			int num = nAnimationEvent.intParameter;
			if (num <= 0)
			{
				return;
			}
			bool flag = false;
			if (this.GetInitiativenessManager().GetSkillsMap().ContainsKey(num))
			{
				flag = true;
			}
			string text = nAnimationEvent.stringParameter;
			float num2 = nAnimationEvent.floatParameter;
			BattleSequenceSkillInfo skillInfo = (!flag) ? this.GetInitiativenessManager().GetCommonSkill_Addition() : this.GetInitiativenessManager().GetSkillsMap()[num];
			this.SetSkillName(skillInfo, num2);
		}

		/// <summary>
		/// Every queued delay counts down each step, but only the head hit is handled, so at most
		/// one hit lands per step. The head takes two phases. First it is marked as acting and its
		/// attack animation plays. On a later step, with its delay at 0, it lands and leaves the
		/// queue, so even a zero-delay hit needs two steps.
		/// </summary>
		private void Attack_IE_Update()
		{
			if (null == this.m_hiterList || this.m_hiterList.Count <= 0 || this.UnitIsDead())
			{
				return;
			}
			for (int i = 0; i < this.m_hiterList.Count; i++)
			{
				Hiter hiter = this.m_hiterList[i];
				hiter._delayTime -= Time.deltaTime;
				// Clamps at 0 so a long step cannot push a delay negative.
				hiter._delayTime = ((hiter._delayTime <= 0f) ? 0f : hiter._delayTime);
			}
			Hiter hiter2 = this.m_hiterList[0];
			if (hiter2._delayTime <= 0f)
			{
				if (hiter2.iAction)
				{
					if (!hiter2._iBreakin)
					{
						if (hiter2._additionID < 0)
						{
							// Limits AttackCallBack_IE to this hit's own entry. A common skill
							// with three entries queues three hits, each applying one entry.
							this.m_curHitSkillInfo = hiter2._battleSkillInfo;
							this.AttackCallBack_IE(ref hiter2._hiter, hiter2._hiter.gameObject.transform.position);
						}
						else
						{
							int sid = this.GetInitiativenessManager().GetCommonSkill_Addition()._sid;
							// Addition hits cast the common addition skill on the target instead
							// of applying damage.
							this.UseSkill_Unit(sid, hiter2._hiter, hiter2._additionID, true, null);
						}
					}
					else
					{
						// A broken-in hit applies nothing and ends the common-attack cooldown
						// early, so Common_Attack_Callback will not later send the unit to idle
						// for it.
						this.m_iAttack = false;
						this.m_countDowm_Atk = 0f;
					}
					// The hit goes back to the pool before the same reference is removed from the
					// queue.
					this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref hiter2);
					this.m_hiterList.Remove(hiter2);
				}
				else
				{
					hiter2.iAction = true;
					// Only plain, not broken-in hits play an attack animation. Addition hits rely
					// on the skill's own action.
					if (hiter2._additionID < 0 && !hiter2._iBreakin)
					{
						this.PlayAttackRandom(hiter2._hiter, true, hiter2._additionID, "Attack", "Attack_1");
					}
				}
			}
			else if (!hiter2.iAction)
			{
				hiter2.iAction = true;
				if (hiter2._additionID < 0 && !hiter2._iBreakin)
				{
					this.PlayAttackRandom(hiter2._hiter, true, hiter2._additionID, "Attack", "Attack_1");
				}
			}
		}

		public void PlayAttackRandom(CUnit unit, bool iCase, int nSelect, string action_1, string action_2)
		{
			// A Leader value of 0 always plays action_1. Otherwise a random result of 0 picks
			// action_1 and any other result picks action_2.
			int num = global::LuaFramework.Util.Random(0, 2);
			if (num == 0 || this.GetAttributeManager().GetLeader() == 0)
			{
				base.PlayAttack(unit, iCase, nSelect, action_1);
			}
			else
			{
				base.PlayAttack(unit, iCase, nSelect, action_2);
			}
		}

		// The landing hit's entry of the common skill; each queued hit applies only its own entry.
		private BattleSkillInfo m_curHitSkillInfo;

		private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
		{
			if (!this.GetInitiativenessManager().IsInitiativenessExist())
			{
				return;
			}
			List<BattleSkillInfo> battleSkillInfoVec = this.GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
			for (int i = 0; i < battleSkillInfoVec.Count; i++)
			{
				// Compares by reference. With no current entry set, every entry of the common
				// skill is applied.
				if (this.m_curHitSkillInfo != null && battleSkillInfoVec[i] != this.m_curHitSkillInfo)
				{
					continue;
				}
				if (battleSkillInfoVec[i]._scope == 1 || battleSkillInfoVec[i]._scope == 8)
				{
					this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, battleSkillInfoVec[i], true, targetPosition, 0, null, null, null, null);
				}
				else
				{
					// The target caches are cleared for each area entry so an earlier entry's
					// targets do not leak into this one.
					this._dictObj.Clear();
					this._dictTroop.Clear();
					this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, battleSkillInfoVec[i], this, ref this._dictObj, ref this._dictTroop, 0, null);
				}
			}
		}

		public void Common_Attack_Callback()
		{
			if (this.m_iAttack)
			{
				// Accumulates seconds and compares them in milliseconds. A common-attack cooldown
				// of 800 is reached after 0.8 s, which is 40 steps of 0.02.
				this.m_countDowm_Atk += Time.deltaTime;
				int commonAtkCD = this.GetInitiativenessManager().GetCommonAtkCD();
				if (this.m_countDowm_Atk * 1000f >= (float)commonAtkCD)
				{
					this.m_iAttack = false;
					this.m_countDowm_Atk = 0f;
					// Ending the cooldown also clears iActionSkilling, so a skill flag left set is
					// released here as well.
					this.iActionSkilling = false;
					this.Common_Atk_Callback(this.GetInitiativenessManager().GetCommonSkill()._sid, base.gameObject);
				}
			}
		}

		public override void BreakInCommonAttack(string message, bool isCompel)
		{
			if (this.GetAttributeManager().GetPause())
			{
				return;
			}
			// Only a compelled break acts. A non-compelled request leaves the attack and its
			// animation running.
			if (!isCompel)
			{
				return;
			}
			if (!this.UnitIsDead())
			{
				if (!this.m_battleManager.GetBattlefieldLodgic().OverFight)
				{
					this.GetStatusManager().PlayFightIdle(true);
				}
			}
			if (null == this.m_hiterList || this.m_hiterList.Count <= 0)
			{
				return;
			}
			// Marks only the hit whose id equals the latest one issued, the last hit queued by the
			// most recent PlayAttack. Earlier queued hits still land.
			int hiterID = this.GetInitiativenessManager().GetHiterID();
			for (int i = 0; i < this.m_hiterList.Count; i++)
			{
				if (hiterID == this.m_hiterList[i]._hiterID)
				{
					this.m_hiterList[i]._iBreakin = true;
					break;
				}
			}
		}

		public override void BreakInSkill(string message, bool isCompel)
		{
			if (this.GetAttributeManager().GetPause())
			{
				return;
			}
			// A non-compelled request leaves the cast running.
			if (!isCompel)
			{
				return;
			}
			if (null != this.m_skillHiteList && this.m_skillHiteList.Count > 0)
			{
				// Stops each tracked coroutine: entry coroutines, the end-of-action callback and
				// delayed immunity. The hit queue is not touched.
				for (int i = 0; i < this.m_skillHiteList.Count; i++)
				{
					Coroutine original = this.m_skillHiteList[i];
					base.StopCoroutine(original);
				}
				this.m_skillHiteList.Clear();
			}
			if (!this.UnitIsDead())
			{
				if (!this.m_battleManager.GetBattlefieldLodgic().OverFight)
				{
					this.GetStatusManager().PlayFightIdle(true);
				}
			}
			// Clearing the flag, timer and current skill id lets the next PlayAttack or
			// UseSkill_Unit start at once.
			this.iActionSkilling = false;
			this._skillTime = 0f;
			this.GetInitiativenessManager().SetSkillIDCur(0);
		}

		private void UpdateSkillCD()
		{
			// Delegates once per active fixed step, so skill cooldowns advance only while the
			// fight gates in FixedUpdate pass.
			this.GetInitiativenessManager().UpdateSkillCD();
		}
	}
}
