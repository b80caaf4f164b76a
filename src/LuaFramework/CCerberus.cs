/*
 * Runs a battle unit's combat only while the battlefield's phase flags allow it, turning common
 * attacks into a queue of pooled hits and skills into delayed coroutines. PlayAttack queues one
 * hit per common-skill entry. On each fixed step, Attack_IE_Update ages that queue and resolves
 * its head, and Common_Attack_Callback times the attack cooldown. UseSkill_Unit checks enable
 * state, the iActionSkilling cast lock and the cooldown, then starts one coroutine per skill entry
 * and keeps the handles in m_skillHiteList for BreakInSkill. init must run before updates, because
 * it sets the battle manager, builds the skill trees and finds the passives that the damage hooks
 * read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace LuaFramework
{
	public partial class CCerberus : CUnit
	{
		public CCerberus(uint id) : base(id)
		{
		}

		/// <summary>
		/// Creates the hit queue, the coroutine-handle list and the scratch target dictionaries.
		/// ReSetData and Start only clear these, so Awake must have run first. The two passive ids
		/// and their result ids start at 0 until init resolves them.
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
			this.m_InjuredCallbackFunction = 0;
			this.m_InjuredCallbackFunction_rid = 0;
			this.m_InjuredValue = 0f;
			this.m_HarmReduceFunction_rid = 0;
			this.m_HarmReduceFunction = 0;
		}

		/// <summary>
		/// Returns the unit to an idle combat state. init calls it before resolving the passive
		/// ids, so a passive not found there leaves its result id at 0 rather than a value from an
		/// earlier use.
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
			this.m_InjuredCallbackFunction = 0;
			this.m_InjuredCallbackFunction_rid = 0;
			this.m_InjuredValue = 0f;
			this.m_HarmReduceFunction_rid = 0;
			this.m_HarmReduceFunction = 0;
		}

		public override void OnDestroy()
		{
		}

		/// <summary>
		/// Clears the cast lock, the timers, the hit queue and the handle list. It leaves the
		/// scratch dictionaries and the passive ids that init sets.
		/// </summary>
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

		/// <summary>
		/// Does nothing while paused or outside the running phase of the fight: before ready,
		/// before start, or after it is over. base.UpdateFightInfo calls the base implementation
		/// directly, so the empty UpdateFightInfo override below does not stop it here.
		/// </summary>
		public override void UpdateExt()
		{
			if (base.GetAttributeManager().GetPause())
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
		/// Uses the same phase gate as UpdateExt, then advances everything time-based in a fixed
		/// order: skill timer, attack time, hit queue, common-attack cooldown, skill cooldowns. A
		/// hit that resolves in a step is therefore handled before Common_Attack_Callback can clear
		/// the cast lock in that same step.
		/// </summary>
		public override void FixedUpdate()
		{
			if (base.GetAttributeManager().GetPause())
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
			// Inside FixedUpdate, Unity's Time.deltaTime returns the fixed step length, so all
			// timers here advance in fixed increments. _skillTime snaps to 0 once it is at or
			// below 1e-6, and can overshoot below zero by at most one step.
			this._skillTime = ((this._skillTime <= 1E-06f) ? 0f : (this._skillTime - Time.deltaTime));
			base.GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);
			this.Attack_IE_Update();
			this.Common_Attack_Callback();
			this.UpdateSkillCD();
		}

		/// <summary>
		/// Order matters here. Base init runs first, then ReSetData, then the battle manager is
		/// stored, which everything after reads. JudgeStructDownFunction runs last because it scans
		/// the passive tree built just before.
		/// </summary>
		public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
		{
			base.init(tid, id, name, mid, script, gameMgr, info);
			this.ReSetData();
			this.m_battleManager = gameMgr;
			base.GetPassivenessManager().InitPassivitySkillTree(info, base.GetAttributeManager().GetLeader());
			base.GetInitiativenessManager().InitCommonSkillTree(info, base.GetAttributeManager().GetLeader());
			base.GetInitiativenessManager().InitSkillTree(info, base.GetAttributeManager().GetLeader());
			base.GetInitiativenessManager().InitProfessionalSkill(info, base.GetAttributeManager().GetLeader());
			// Registers resource data for the 40 ids 50020000 to 50020039, the block
			// UseSkill_Unit_Morale draws its skill ids from. uninit passes false for the same ids.
			for (int i = 0; i < 40; i++)
			{
				BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, true, base.GetAttributeManager().GetLeader(), base.GetAttributeManager().GetCamp(), null);
			}
			this.AI = HeroAIFactory.Inst.CreateAI(this, script);
			// Each call returns the psid of a passive holding a result of the given type and
			// writes that result's id into the ref field. Both stay 0 when no passive matches.
			this.m_InjuredCallbackFunction = this.JudgeStructDownFunction(ref this.m_InjuredCallbackFunction_rid, PassiveResultsType.Result_Injured_Callback);
			this.m_HarmReduceFunction = this.JudgeStructDownFunction(ref this.m_HarmReduceFunction_rid, PassiveResultsType.Result_Harm_Reduce_probability);
		}

		/// <summary>
		/// Undoes init's registrations using the leader flag: resets the attack time and removes
		/// the common and skill trees, the passive tree and the 40 morale skill resources.
		/// </summary>
		public override void uninit()
		{
			base.GetInitiativenessManager().SetAtkCurTime(0f);
			base.GetInitiativenessManager().UnInitCommonSkillTree(base.GetAttributeManager().GetLeader());
			base.GetInitiativenessManager().UnInitSkillTree(base.GetAttributeManager().GetLeader());
			base.GetPassivenessManager().UnInitPassivitySkillTree(base.GetAttributeManager().GetLeader());
			for (int i = 0; i < 40; i++)
			{
				BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, false, base.GetAttributeManager().GetLeader(), base.GetAttributeManager().GetCamp(), null);
			}
		}

		public override void SetPause(bool iPause)
		{
			base.SetPause(iPause);
		}

		/// <summary>
		/// Applies every entry of the common skill to the hit's target at its current position,
		/// with no per-hit filtering. Scopes 1 and 8 go straight through HarmFunction. Any other
		/// scope clears the scratch dictionaries and runs the area skill logic. Attack_IE_Update
		/// calls the overload taking a unit and a position, defined further below.
		/// </summary>
		private void AttackCallBack_IE(ref Hiter nHiter)
		{
			if (!base.GetInitiativenessManager().IsInitiativenessExist())
			{
				return;
			}
			List<BattleSkillInfo> battleSkillInfoVec = base.GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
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
		/// Starts a common attack. It refuses while paused, dead or void, unmovable or casting, or
		/// when iCase is false. Otherwise it returns true even if unit is null. With a target, it
		/// starts the timer read by Common_Attack_Callback and queues one pooled hit per
		/// common-skill entry, each stamped with a fresh hit id.
		/// </summary>
		public override bool PlayAttack(CUnit unit, bool iCase, int nSelect)
		{
			if (base.GetAttributeManager().GetPause())
			{
				return false;
			}
			if (base.UnitIsDead() || base.Unit_Void())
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
			// These resets happen before the target check, so a call with a null unit still clears
			// the attack time and the current skill id.
			base.GetInitiativenessManager().SetAtkCurTime(0f);
			base.GetInitiativenessManager().SetSkillIDCur(0);
			if (unit != null)
			{
				this.m_countDowm_Atk = 0f;
				this.m_iAttack = true;
				float actionSpeed = base.GetAttributeManager().GetActionSpeed();
				// The common skill's logic delay shrinks with action speed: a 0.6 s delay at speed
				// 1.5 gives 0.4 s.
				float num = base.GetInitiativenessManager().GetCommonSkill()._delay_logic;
				num /= actionSpeed;
				List<BattleSkillInfo> battleSkillInfoVec = base.GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
				for (int i = 0; i < battleSkillInfoVec.Count; i++)
				{
					BattleSkillInfo battleSkillInfo = battleSkillInfoVec[i];
					Hiter hiterPrefabToPool = this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
					hiterPrefabToPool._hiter = unit;
					hiterPrefabToPool._sid = base.GetInitiativenessManager().GetCommonSkill()._sid;
					// A negative nSelect marks a plain attack. A value of zero or more makes
					// Attack_IE_Update cast the common addition skill for this hit instead.
					hiterPrefabToPool._additionID = nSelect;
					base.GetInitiativenessManager().UpdateHiterID(1);
					hiterPrefabToPool._hiterID = base.GetInitiativenessManager().GetHiterID();
					hiterPrefabToPool._iBreakin = false;
					hiterPrefabToPool.iAction = false;
					// The int nSelect is compared as a float. An addition hit waits 0. A plain hit
					// waits the scaled delay, for example 0.4 s from the case above.
					hiterPrefabToPool._delayTime = ((nSelect >= 0f) ? 0f : num);
					hiterPrefabToPool._battleSkillInfo = battleSkillInfo;
					this.m_hiterList.Add(hiterPrefabToPool);
				}
			}
			return true;
		}

		public override Dictionary<int, BattleSequenceSkillInfo> Skill_Unit_List()
		{
			return base.GetInitiativenessManager().GetSkillsMap();
		}

		public override int Get_Unit_CD_Time(int sid)
		{
			return base.GetInitiativenessManager().Get_Unit_CD_Time(sid);
		}

		public override int Get_Unit_CD_Time_Cur(int sid)
		{
			return base.GetInitiativenessManager().Get_Unit_CD_Time_Cur(sid);
		}

		/// <summary>
		/// Maps a morale value to a skill id in the 50020000 block and always casts it on this
		/// unit; nUnit is not the target. Positive values add value to the base id, negative ones
		/// add nCount plus the magnitude, and zero uses the base id. For example, value -3 with
		/// nCount 20 gives 50020023. Always returns true.
		/// </summary>
		public override bool UseSkill_Unit_Morale(CUnit nUnit, int value, int nCount)
		{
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

		/// <summary>
		/// Casts from the global skill table, bypassing this unit's enable state, cast lock and
		/// cooldown. Only Initiative skills fire; other types return true with no effect. Effects
		/// play only for entry indices up to sEffectTime. These handles are not stored in
		/// m_skillHiteList.
		/// </summary>
		public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit)
		{
			if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
			{
				return false;
			}
			SkillsType utype = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
			int cd = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
			int cdtype = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
			float intervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
			List<BattleSkillInfo> battleSkillInfoVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
			float sDelay_logic = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
			int sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
			List<float> intervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;
			// The cast position is read once here. Every entry's coroutine targets it, not
			// wherever the unit moves later.
			Vector3 position = nUnit.transform.position;
			if (utype == SkillsType.Initiative)
			{
				for (int i = 0; i < battleSkillInfoVec.Count; i++)
				{
					BattleSkillInfo battleSkillInfo = battleSkillInfoVec[i];
					if (intervalTimeList != null && intervalTimeList.Count > 0 && battleSkillInfoVec.Count <= intervalTimeList.Count)
					{
						base.StartCoroutine(this.UseSkill__Base_IE(battleSkillInfo, nUnit, position, intervalTimeList[i] + sDelay_logic, i, i <= sEffectTime));
					}
					else
					{
						base.StartCoroutine(this.UseSkill__Base_IE(battleSkillInfo, nUnit, position, (float)i * intervalTime + sDelay_logic, i, i <= sEffectTime));
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Casts a skill of this unit, or the common addition skill when the id is not in its skill
		/// map. Unmovable and casting are waived when ForceConjure allows the id. False comes only
		/// from the pause, disabled, unmovable, casting and dead gates. A running cooldown, or a
		/// cooldown key absent from the CD map, skips the cast but still returns true.
		/// </summary>
		public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null)
		{
			if (base.GetAttributeManager().GetPause())
			{
				return false;
			}
			bool flag = false;
			if (base.GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
			{
				flag = true;
			}
			if (flag && !base.GetInitiativenessManager().GetSkillsMap()[_sid]._enable)
			{
				Debug.Log("Skill is Disenable<------------------------");
				return false;
			}
			if (this.Unmovable() && !base.GetInitiativenessManager().ForceConjure(_sid))
			{
				return false;
			}
			if (this.iActionSkilling && !base.GetInitiativenessManager().ForceConjure(_sid))
			{
				Debug.Log("Skill is playing<------------------------");
				return false;
			}
			if (base.UnitIsDead() || base.Unit_Void())
			{
				Debug.Log("unit is dead<------------------------");
				return false;
			}
			// Struck-down counts are cleared before the cooldown check, so a call that the
			// cooldown then skips has still cleared them.
			base.GetAttributeManager().ClearAllSkillStruckDownCount();
			// Every value below is read from the skill map entry when flag is set, otherwise from
			// the common addition skill.
			SkillsType skillsType = (SkillsType)(flag ? base.GetInitiativenessManager().GetSkillsMap()[_sid]._utype : base.GetInitiativenessManager().GetCommonSkill_Addition()._utype);
			int num = (!flag) ? base.GetInitiativenessManager().GetCommonSkill_Addition()._cd : base.GetInitiativenessManager().GetSkillsMap()[_sid]._cd;
			int num2 = (!flag) ? base.GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : base.GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
			// Cooldown type 6 keys the cooldown by the skill id itself. Other types key a shared
			// CD entry, and type 0 skips the cooldown check.
			num2 = ((num2 != 6) ? num2 : _sid);
			string text = (!flag) ? base.GetInitiativenessManager().GetCommonSkill_Addition()._actionName : base.GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;
			float num3 = (!flag) ? base.GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : base.GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
			List<BattleSkillInfo> list = (!flag) ? base.GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : base.GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;
			float num4 = (!flag) ? base.GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : base.GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
			float num5 = (!flag) ? base.GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : base.GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
			float actionTime_ = (!flag) ? base.GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : base.GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
			float num6 = (!flag) ? base.GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : base.GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
			int num7 = (!flag) ? base.GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : base.GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;
			string text2 = (!flag) ? base.GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : base.GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
			int num8 = (!flag) ? base.GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : base.GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;
			List<float> list2 = (!flag) ? base.GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : base.GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
			int num9 = (!flag) ? base.GetInitiativenessManager().GetCommonSkill_Addition()._moveType : base.GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;
			// The cast goes ahead when the key is 0, or when its CD entry exists and its curTime
			// is 0 or less.
			if (base.GetInitiativenessManager().GetSkillsCDMap().ContainsKey(num2) || num2 == 0)
			{
				bool flag2 = base.GetInitiativenessManager().GetSkillsCDMap().ContainsKey(num2);
				CDStruct cdstruct = null;
				if (flag2)
				{
					cdstruct = base.GetInitiativenessManager().GetSkillsCDMap()[num2];
				}
				if ((cdstruct != null && cdstruct.curTime <= 0) || num2 == 0)
				{
					// A cast forced over a skill still playing stops that skill's coroutines first,
					// so its end callback cannot clear iActionSkilling mid-cast. Otherwise clearing
					// only drops the handles: a finished cast's late hits keep running.
					if (this.iActionSkilling)
					{
						for (int c = 0; c < this.m_skillHiteList.Count; c++)
						{
							base.StopCoroutine(this.m_skillHiteList[c]);
						}
					}
					this.m_skillHiteList.Clear();
					// Addition skills scale every timing by action speed: at speed 2, an action
					// time of 0.8 s becomes 0.4 s. Other skill types keep their configured times.
					if (skillsType == SkillsType.Initiative_Addition)
					{
						float actionSpeed = base.GetAttributeManager().GetActionSpeed();
						num5 /= base.GetAttributeManager().GetActionSpeed();
						actionTime_ /= base.GetAttributeManager().GetActionSpeed();
						num6 /= base.GetAttributeManager().GetActionSpeed();
						num4 /= base.GetAttributeManager().GetActionSpeed();
						num3 /= base.GetAttributeManager().GetActionSpeed();
					}
					// An immune buff named "null" counts as none. Action flag 1, or no first
					// action time, applies the buff at once for the second action time. Otherwise
					// a tracked coroutine applies it after the first action time, so a break can
					// stop it.
					if (text2 != null && !text2.Equals("null"))
					{
						if (num8 == 1 || num5 <= 0f)
						{
							this.SetImmuneBuf(text2, true, actionTime_, _sid, 0, 0f);
						}
						else
						{
							Coroutine item = base.StartCoroutine(this.SetImmuneBuf(text2, true, num5, _sid, actionTime_));
							this.m_skillHiteList.Add(item);
						}
					}
					// The lock is set before the animation branches, which then schedule its
					// release, clear it at once, or leave it set. Within this class,
					// Common_Attack_Callback, BreakInSkill, UseSkill_Unit_Callback_Action and a
					// dead caster in UseSkill__Base_IE clear it.
					this.iActionSkilling = true;
					if (iAction)
					{
						base.GetInitiativenessManager().SetSkillIDCur(_sid);
						if (text != null && !text.Equals("null"))
						{
							if (skillsType == SkillsType.Initiative_Addition)
							{
								// For addition skills, the animation length becomes the common
								// attack cooldown converted from milliseconds: 1500 gives 1.5 s.
								num5 = (float)base.GetInitiativenessManager().GetCommonAtkCD() * 1f / 1000f;
							}
							base.GetStatusManager().ChangeAnimation(text, num5);
							int num10 = num9;
							// Move types 4, 6 and 7 schedule no end callback, so the lock outlives
							// the animation. For other move types, Initiative, Summon_Skill,
							// forcibly and Initiative_Addition casts free the lock after the first
							// plus the second action time.
							if (num10 != 4 && num10 != 6 && num10 != 7)
							{
								SkillsType skillsType2 = skillsType;
								if (skillsType2 != SkillsType.Initiative && skillsType2 != SkillsType.Summon_Skill && skillsType2 != SkillsType.forcibly)
								{
									if (skillsType2 == SkillsType.Initiative_Addition)
									{
										Coroutine item2 = base.StartCoroutine(this.UseSkill_Unit_Callback_Action(text, num5 + actionTime_, _sid));
										this.m_skillHiteList.Add(item2);
									}
								}
								else
								{
									Coroutine item2 = base.StartCoroutine(this.UseSkill_Unit_Callback_Action(text, num5 + actionTime_, _sid));
									this.m_skillHiteList.Add(item2);
								}
							}
						}
						else if (num9 == 0 && (skillsType == SkillsType.Initiative || skillsType == SkillsType.Summon_Skill || skillsType == SkillsType.forcibly || skillsType == SkillsType.Initiative_Addition))
						{
							this.iActionSkilling = false;
						}
					}
					else
					{
						// With iAction false, no animation or current skill id is set and the lock
						// is freed at once. The hits below are still scheduled.
						this.iActionSkilling = false;
					}
					Vector3 position = nUnit.transform.position;
					// Caps _skillTime at entry count times interval: three entries 0.2 s apart
					// give a cap of 0.6 s.
					float delay_ = (float)list.Count * num3;
					this._skillTime = ((this._skillTime <= delay_) ? this._skillTime : delay_);
					for (int i = 0; i < list.Count; i++)
					{
						BattleSkillInfo battleSkillInfo = list[i];
						// Each entry waits its interval-list value when that list covers every
						// entry, otherwise its index times the interval, plus the logic delay. For
						// example, list [0.1, 0.5] with a 0.2 s logic delay fires at 0.3 s and 0.7
						// s. Handles are tracked for breaks and forced recasts.
						if (list2 != null && list2.Count > 0 && list.Count <= list2.Count)
						{
							Coroutine item3 = base.StartCoroutine(this.UseSkill__Base_IE(battleSkillInfo, nUnit, position, list2[i] + num4, i, i <= num7));
							this.m_skillHiteList.Add(item3);
						}
						else
						{
							Coroutine item3 = base.StartCoroutine(this.UseSkill__Base_IE(battleSkillInfo, nUnit, position, (float)i * num3 + num4, i, i <= num7));
							this.m_skillHiteList.Add(item3);
						}
					}
					Dictionary<int, BattleSequenceSkillInfo> skillsMap = base.GetInitiativenessManager().GetSkillsMap();
					// The attack flag and countdown are passed by ref, so the skill logic can
					// change the common-attack timer.
					this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(flag, ref skillsMap, _sid, ref this.m_iAttack, ref this.m_countDowm_Atk, this);
					this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(flag, ref skillsMap, _sid, this);
					base.GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0f, 0f);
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

		/// <summary>
		/// Ends a common attack by returning to the fight idle pose, passing the skip flag. A dead
		/// unit, or a fight that is over, keeps its current pose.
		/// </summary>
		public override bool Common_Atk_Callback(int id, GameObject target)
		{
			if (!this.UnitIsDead())
			{
				if (!this.m_battleManager.GetBattlefieldLodgic().OverFight)
				{
					base.GetStatusManager().PlayFightIdle(base.GetAttributeManager().GetSkip());
				}
			}
			return true;
		}

		/// <summary>
		/// Lets the base update the result, then forces it enabled. Every result passed here
		/// therefore counts as enabled, and true is always returned.
		/// </summary>
		public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
		{
			base.Update_Unit_Skill_Passiveness_Status(ref results);
			bool enable_ = false;
			enable_ = true;
			results._enable = enable_;
			return enable_;
		}

		/// <summary>
		/// Adds or removes the passive flag for key. An add needs operation true and a key not yet
		/// present; a removal needs operation false and a present key. Each applies or undoes the
		/// passive on the skill and the unit, then forwards to the manager. A duplicate add,
		/// removal of an absent key, or a missing flag store returns false.
		/// </summary>
		public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, ulong key, PassiveResults result, bool operation, bool isShowEffect)
		{
			if (!base.GetPassivenessManager().IsPassivenessFlagExist())
			{
				return false;
			}
			// The refresh always sets _enable, so the enable check in the add path never blocks an
			// add.
			this.Update_Unit_Skill_Passiveness_Status(ref result);
			if (operation && !base.GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key) && result._enable)
			{
				base.GetPassivenessManager().GetpassivenessFlagDic().Add(key, result._rid);
				base.GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, true);
				base.GetPassivenessManager().SetPassiveness(key, result, true);
				base.GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, true, isShowEffect);
				return true;
			}
			if (!operation && base.GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key))
			{
				bool result2 = base.GetPassivenessManager().GetpassivenessFlagDic().Remove(key);
				base.GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, false);
				base.GetPassivenessManager().SetPassiveness(key, result, false);
				base.GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false, isShowEffect);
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

		/// <summary>
		/// A stop request that arrives while paused is dropped, not deferred.
		/// </summary>
		public override void StopAction(string message, bool isCompel = false)
		{
			if (base.GetAttributeManager().GetPause())
			{
				return;
			}
			base.StopAction(message, isCompel);
		}

		/// <summary>
		/// Death is not processed while paused; the call has no effect then.
		/// </summary>
		public override void UnitDead()
		{
			if (base.GetAttributeManager().GetPause())
			{
				return;
			}
			base.UnitDead();
		}

		/// <summary>
		/// Empty, so any call through the virtual member does nothing for this unit.
		/// </summary>
		public override void UpdateFightInfo()
		{
		}

		/// <summary>
		/// Walks every countdown result of every passive result type and hands each to
		/// Update_Unit_Skill_PassivenessDetail, which returns true with no effect. Returns false
		/// only when no countdown store exists.
		/// </summary>
		public override bool Update_Unit_Skill_Passiveness()
		{
			if (!base.GetPassivenessManager().IsPassivitySkillCountDownExist())
			{
				return false;
			}
			using (Dictionary<PassiveResultsType, Dictionary<ulong, PassiveResults>>.Enumerator enumerator = base.GetPassivenessManager().GetPassivitySkillCountDownDic().GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Dictionary<ulong, PassiveResults> value = enumerator.Current.Value;
					using (Dictionary<ulong, PassiveResults>.Enumerator enumerator2 = value.GetEnumerator())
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
			bool flag = base.UnitIsDead();
			return flag;
		}

		public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
		{
			// Only x and z are passed, so the grid search around this unit ignores height.
			this.m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(base.transform.position.x, base.transform.position.z, radius, ref _dictObj, 0);
		}

		/// <summary>
		/// Closes a cast after its animation. It waits the delay as whole fixed-update steps, then
		/// returns to fight idle only if the unit lives, the lock is still set and the fight goes
		/// on. Afterwards it clears the lock in every case.
		/// </summary>
		private IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay, int sid)
		{
			int delayFixedCount = 0;
			Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; i++)
			{
				yield return Yielders.FixedUpdate;
			}
			if (!this.UnitIsDead() && this.iActionSkilling && !this.m_battleManager.GetBattlefieldLodgic().OverFight)
			{
				base.GetStatusManager().PlayFightIdle(true);
			}
			this.iActionSkilling = false;
			yield break;
		}

		/// <summary>
		/// Fires one skill entry after its delay. Single and multiple-single scopes need a target,
		/// and a destroyed Unity object compares equal to null here. A dead caster cancels the hit
		/// and frees the cast lock and the skill timer. Common and any unlisted trajectory run
		/// Logic_IE after take-hand plus hit-hand time; Bullet, Link and Disperse end without
		/// applying anything.
		/// </summary>
		private IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay, int nIndex, bool iPlayEffect)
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
			if (_scope == ScopeType.Single || _scope == ScopeType.MultipleSingle)
			{
				if (unit == null)
				{
					iContinue = false;
				}
			}
			if (this.UnitIsDead())
			{
				iContinue = false;
				this.iActionSkilling = false;
				this._skillTime = 0f;
			}
			if (iContinue)
			{
				switch (_trajectory)
				{
				case Trajectory.Common:
					// Logic_IE runs as a separate, untracked coroutine, so stopping this one after
					// this point does not cancel the hit.
					base.StartCoroutine(this.Logic_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex));
					yield break;
				case Trajectory.Bullet:
					yield break;
				case Trajectory.Link:
					yield break;
				case Trajectory.Disperse:
					yield break;
				}
				base.StartCoroutine(this.Logic_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex));
			}
			yield break;
		}

		/// <summary>
		/// Waits the delay in fixed steps, then runs the skill logic on the target at the position
		/// captured when the cast began. A destroyed target, or missing skill logic, skips the hit.
		/// The shared scratch dictionaries are used without clearing them first.
		/// </summary>
		private IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
		{
			int delayFixedCount = 0;
			Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; i++)
			{
				yield return Yielders.FixedUpdate;
			}
			if (null != unit && null != this.m_battleManager.GetBattlefieldLodgic().m_skillLogic)
			{
				this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this, ref this._dictObj, ref this._dictTroop, nIndex, null);
			}
			yield break;
		}

		/// <summary>
		/// break leaves only the inner loop, so when several passives match, the last one in
		/// dictionary order wins. With no passives or no match, it returns 0 and leaves the ref
		/// unchanged.
		/// </summary>
		private int JudgeStructDownFunction(ref int structDownFunction_rid, PassiveResultsType nPassiveResultsType)
		{
			int result = 0;
			if (!base.GetPassivenessManager().IsPassivityExist())
			{
				return 0;
			}
			foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> keyValuePair in base.GetPassivenessManager().GetPassivitySkillTreeDic())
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
			nDictObj.Clear();
			// Refills nDictObj with objects within radius of this unit's position, using the front
			// collection anchor.
			this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(base.transform.position, 0, radius, ref nDictObj, base.gameObject, 0, 0, CollectionAnchors.Front);
		}

		/// <summary>
		/// Animation event; an int parameter of 0 or less is ignored. Shake strength comes from the
		/// matched skill, or from the common addition skill when nothing matches. A shake happens
		/// only at strength 1 or more on a unit whose leader value is at least 1. OnShakeNow
		/// receives the raw int parameter even when the string chose the skill.
		/// </summary>
		public void OnShakeCallBack(AnimationEvent nAnimationEvent)
		{
			int intParameter = nAnimationEvent.intParameter;
			if (intParameter <= 0)
			{
				return;
			}
			string stringParameter = nAnimationEvent.stringParameter;
			bool flag = false;
			if (base.GetInitiativenessManager().GetSkillsMap().ContainsKey(intParameter))
			{
				flag = true;
			}
			// The string parameter is read only when the int parameter is not a known skill; a
			// string that is not numeric is no match. When this check matches, the shake values
			// below are looked up by the skill the string parameter names.
			int skillKey = intParameter;
			int stringSid;
			if (!flag && int.TryParse(stringParameter, out stringSid) && base.GetInitiativenessManager().GetSkillsMap().ContainsKey(stringSid))
			{
				flag = true;
				skillKey = stringSid;
			}
			float shake = (!flag) ? base.GetInitiativenessManager().GetCommonSkill_Addition()._shake : base.GetInitiativenessManager().GetSkillsMapContainsKey(skillKey)._shake;
			float delay_shakeTime = (!flag) ? base.GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : base.GetInitiativenessManager().GetSkillsMapContainsKey(skillKey)._delay_shakeTime;
			if (shake >= 1f && base.GetAttributeManager().GetLeader() >= 1)
			{
				this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(shake, this, intParameter);
			}
		}

		/// <summary>
		/// Animation event that shows the name of the skill given by the int parameter, or of the
		/// common addition skill when the id is unknown. The event's float parameter is the delay.
		/// Ids of 0 or less are ignored.
		/// </summary>
		public void OnSkillName(AnimationEvent nAnimationEvent)
		{
			int intParameter = nAnimationEvent.intParameter;
			if (intParameter <= 0)
			{
				return;
			}
			bool flag = false;
			if (base.GetInitiativenessManager().GetSkillsMap().ContainsKey(intParameter))
			{
				flag = true;
			}
			string stringParameter = nAnimationEvent.stringParameter;
			float skillNameDelayTime = nAnimationEvent.floatParameter;
			base.SetSkillName((!flag) ? base.GetInitiativenessManager().GetCommonSkill_Addition() : base.GetInitiativenessManager().GetSkillsMap()[intParameter], skillNameDelayTime);
		}

		/// <summary>
		/// Ages every queued hit, clamped at 0, but acts only on the head, so at most one hit
		/// resolves per step. A head is first marked as acting, which plays an attack animation for
		/// a plain, unbroken hit. It resolves on a later step once its delay is 0. For two 0.4 s
		/// hits, the second is marked the step after the first resolves, then resolves the step
		/// after that.
		/// </summary>
		private void Attack_IE_Update()
		{
			if (this.m_hiterList == null || this.m_hiterList.Count <= 0 || this.UnitIsDead())
			{
				return;
			}
			for (int i = 0; i < this.m_hiterList.Count; i++)
			{
				Hiter hiter = this.m_hiterList[i];
				hiter._delayTime -= Time.deltaTime;
				hiter._delayTime = ((hiter._delayTime <= 0f) ? 0f : hiter._delayTime);
			}
			Hiter hiter2 = this.m_hiterList[0];
			if (hiter2._delayTime <= 0f)
			{
				if (hiter2.iAction)
				{
					if (!hiter2._iBreakin)
					{
						// A plain hit applies only its own common-skill entry at the target's
						// current position. An addition hit casts the common addition skill
						// through UseSkill_Unit and ends the common-attack timer.
						if (hiter2._additionID < 0)
						{
							this.m_curHitSkillInfo = hiter2._battleSkillInfo;
							this.AttackCallBack_IE(ref hiter2._hiter, hiter2._hiter.gameObject.transform.position);
						}
						else
						{
							int sid = base.GetInitiativenessManager().GetCommonSkill_Addition()._sid;
							this.UseSkill_Unit(sid, hiter2._hiter, hiter2._additionID, true, null);
							this.m_iAttack = false;
							this.m_countDowm_Atk = 0f;
						}
					}
					else
					{
						// A broken-in hit applies nothing but still ends the common-attack timer.
						this.m_iAttack = false;
						this.m_countDowm_Atk = 0f;
					}
					this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref hiter2);
					this.m_hiterList.Remove(hiter2);
				}
				else
				{
					hiter2.iAction = true;
					if (hiter2._additionID < 0 && !hiter2._iBreakin)
					{
						this.PlayAttackRandom(hiter2._hiter, true, hiter2._additionID, "Attack", "Attack");
					}
				}
			}
			else if (!hiter2.iAction)
			{
				hiter2.iAction = true;
				if (hiter2._additionID < 0 && !hiter2._iBreakin)
				{
					this.PlayAttackRandom(hiter2._hiter, true, hiter2._additionID, "Attack", "Attack");
				}
			}
		}

		/// <summary>
		/// Picks one of two actions with Util.Random(0, 2). A unit whose leader value is 0 always
		/// uses the first.
		/// </summary>
		public void PlayAttackRandom(CUnit unit, bool iCase, int nSelect, string action_1, string action_2)
		{
			int num = Util.Random(0, 2);
			if (num == 0 || base.GetAttributeManager().GetLeader() == 0)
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

		/// <summary>
		/// When m_curHitSkillInfo is set, only the entry that is the same object runs; when it is
		/// null, every entry runs. Scopes 1 and 8 hit nUnit through HarmFunction. Other scopes
		/// clear the scratch dictionaries and run the area logic at targetPosition.
		/// </summary>
		private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
		{
			if (!base.GetInitiativenessManager().IsInitiativenessExist())
			{
				return;
			}
			List<BattleSkillInfo> battleSkillInfoVec = base.GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
			for (int i = 0; i < battleSkillInfoVec.Count; i++)
			{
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
					this._dictObj.Clear();
					this._dictTroop.Clear();
					this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, battleSkillInfoVec[i], this, ref this._dictObj, ref this._dictTroop, 0, null);
				}
			}
		}

		/// <summary>
		/// Counts seconds while a common attack is timing and compares them, in milliseconds, with
		/// the common attack cooldown. With a 1200 ms cooldown and 0.02 s steps, it fires after
		/// about 60 steps. It then clears the timer and the cast lock and returns the unit to idle.
		/// </summary>
		public void Common_Attack_Callback()
		{
			if (this.m_iAttack)
			{
				this.m_countDowm_Atk += Time.deltaTime;
				int commonAtkCD = base.GetInitiativenessManager().GetCommonAtkCD();
				if (this.m_countDowm_Atk * 1000f >= (float)commonAtkCD)
				{
					this.m_iAttack = false;
					this.m_countDowm_Atk = 0f;
					this.iActionSkilling = false;
					this.Common_Atk_Callback(base.GetInitiativenessManager().GetCommonSkill()._sid, base.gameObject);
				}
			}
		}

		/// <summary>
		/// Acts only on a compelled break while unpaused. It returns the unit to fight idle when
		/// alive and the fight goes on. It then flags the first queued hit whose id equals the
		/// manager's current hit id, which PlayAttack stamps on queued hits. Hits with other ids
		/// are not flagged and still land.
		/// </summary>
		public override void BreakInCommonAttack(string message, bool isCompel)
		{
			if (base.GetAttributeManager().GetPause())
			{
				return;
			}
			if (!isCompel)
			{
				return;
			}
			if (!this.UnitIsDead())
			{
				if (!this.m_battleManager.GetBattlefieldLodgic().OverFight)
				{
					base.GetStatusManager().PlayFightIdle(true);
				}
			}
			if (this.m_hiterList == null || this.m_hiterList.Count <= 0)
			{
				return;
			}
			int hiterID = base.GetInitiativenessManager().GetHiterID();
			for (int i = 0; i < this.m_hiterList.Count; i++)
			{
				if (hiterID == this.m_hiterList[i]._hiterID)
				{
					this.m_hiterList[i]._iBreakin = true;
					break;
				}
			}
		}

		/// <summary>
		/// Acts only on a compelled break while unpaused. It stops every tracked skill coroutine,
		/// returns to idle when alive and the fight goes on, then frees the lock, resets the skill
		/// timer and clears the current skill id. Coroutines from UseSkill_Unit_Morale,
		/// UpdateHarmCallback or passives, and already-launched Logic_IE runs, are not in the list
		/// and keep running.
		/// </summary>
		public override void BreakInSkill(string message, bool isCompel)
		{
			if (base.GetAttributeManager().GetPause())
			{
				return;
			}
			if (!isCompel)
			{
				return;
			}
			if (this.m_skillHiteList != null && this.m_skillHiteList.Count > 0)
			{
				for (int i = 0; i < this.m_skillHiteList.Count; i++)
				{
					Coroutine coroutine = this.m_skillHiteList[i];
					base.StopCoroutine(coroutine);
				}
				this.m_skillHiteList.Clear();
			}
			if (!this.UnitIsDead())
			{
				if (!this.m_battleManager.GetBattlefieldLodgic().OverFight)
				{
					base.GetStatusManager().PlayFightIdle(true);
				}
			}
			this.iActionSkilling = false;
			this._skillTime = 0f;
			base.GetInitiativenessManager().SetSkillIDCur(0);
		}

		private void UpdateSkillCD()
		{
			base.GetInitiativenessManager().UpdateSkillCD();
		}

		/// <summary>
		/// Fires the injured passive once accumulated damage reaches a share of max HP. Without
		/// that passive, it returns before base.InjuredCallback runs. Example: 10000 HP with
		/// _percent_c 0.2 gives a 2000 threshold. Once the HP-reduce total reaches 2000 in
		/// magnitude, the passive's skill is cast on this unit after 0.01 s and the total resets to
		/// 0.
		/// </summary>
		public override void InjuredCallback()
		{
			BattleSequenceSkillInfo_Pas battleSequenceSkillInfo_Pas = base.GetPassivenessManager().PassivityContainsKey(this.m_InjuredCallbackFunction);
			if (battleSequenceSkillInfo_Pas == null)
			{
				return;
			}
			CUnit victim = this;
			base.InjuredCallback();
			for (int i = 0; i < battleSequenceSkillInfo_Pas._passiveResultsList.Count; i++)
			{
				PassiveResults passiveResults = battleSequenceSkillInfo_Pas._passiveResultsList[i];
				if (passiveResults._rid == this.m_InjuredCallbackFunction_rid)
				{
					float percent_c = passiveResults._percent_c;
					int maxHp = base.GetAttributeManager().GetMaxHp();
					int hpReduce = base.GetAttributeManager().GetHpReduce();
					int num = (int)((float)maxHp * percent_c);
					if (Mathf.Abs(num) <= Mathf.Abs(hpReduce))
					{
						base.StartCoroutine(this.UsePassiveSkill(victim, passiveResults._uidExtData, 0.01f));
						base.GetAttributeManager().SetHpReduce(0);
					}
				}
			}
		}

		/// <summary>
		/// Waits in fixed steps, then runs the skill on the victim where it stands at that moment,
		/// not where it stood when the coroutine started.
		/// </summary>
		private IEnumerator UsePassiveSkill(CUnit victim, BattleSkillInfo battleSkillInfo, float delay)
		{
			int delayFixedCount = 0;
			Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; i++)
			{
				yield return Yielders.FixedUpdate;
			}
			if (null != this.m_battleManager.GetBattlefieldLodgic().m_skillLogic)
			{
				this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(victim, victim.transform.position, false, battleSkillInfo, this, ref this._dictObj, ref this._dictTroop, 0, null);
			}
			yield break;
		}

		/// <summary>
		/// Damage arrives as a negative offset. Healing is left alone and zero passes through;
		/// without the passive, it returns before the base call. Random.value below _percent_c, a
		/// 0-to-1 chance, lowers the damage. Example: offset -1000, _percent 30, _value 0 gives
		/// -300, leaving -700. A reduction larger than the offset is clamped, leaving 0.
		/// </summary>
		public override void HarmReduceprobability(ref int nHpOffset)
		{
			if (nHpOffset > 0)
			{
				return;
			}
			BattleSequenceSkillInfo_Pas battleSequenceSkillInfo_Pas = base.GetPassivenessManager().PassivityContainsKey(this.m_HarmReduceFunction);
			if (battleSequenceSkillInfo_Pas == null)
			{
				return;
			}
			CUnit victim = this;
			base.HarmReduceprobability(ref nHpOffset);
			for (int i = 0; i < battleSequenceSkillInfo_Pas._passiveResultsList.Count; i++)
			{
				PassiveResults passiveResults = battleSequenceSkillInfo_Pas._passiveResultsList[i];
				if (passiveResults._rid == this.m_HarmReduceFunction_rid)
				{
					float percent_c = passiveResults._percent_c;
					float value = UnityEngine.Random.value;
					if (value < percent_c)
					{
						float num = passiveResults._percent / 100f;
						int value2 = passiveResults._value;
						int num2 = (int)((float)nHpOffset * num + (float)value2);
						if (Mathf.Abs(num2) > Mathf.Abs(nHpOffset))
						{
							num2 = nHpOffset;
						}
						nHpOffset -= num2;
						// A result with extra skill data also casts that skill on this unit, with
						// delay 0.
						if (passiveResults._uidExtData != null)
						{
							base.StartCoroutine(this.UsePassiveSkill(victim, passiveResults._uidExtData, 0f));
						}
					}
				}
			}
		}

		/// <summary>
		/// After the base handler, casts the type-7 follow-ups in each entry's extra data for skill
		/// _sid at the hit unit's position. Each delay is its index within that extra list times
		/// the skill's interval, so first follow-ups of different entries fire together. Only index
		/// 0 plays effects. nUnit must not be null, and these coroutines are untracked.
		/// </summary>
		public override void UpdateHarmCallback(CUnit nUnit, int _sid)
		{
			base.UpdateHarmCallback(nUnit, _sid);
			if (!this.UnitIsDead() && base.GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid) && base.GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec != null && base.GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count > 0)
			{
				float intervalTime = base.GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
				for (int i = 0; i < base.GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec.Count; i++)
				{
					BattleSkillInfo battleSkillInfo = base.GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec[i];
					if (battleSkillInfo._uidExtData != null && battleSkillInfo._uidExtData.Count > 0)
					{
						for (int j = 0; j < battleSkillInfo._uidExtData.Count; j++)
						{
							BattleSkillInfo battleSkillInfo2 = battleSkillInfo._uidExtData[j];
							if (battleSkillInfo2._uidExtType == 7)
							{
								base.StartCoroutine(this.UseSkill__Base_IE(battleSkillInfo2, nUnit, nUnit.transform.position, (float)j * intervalTime, j, j == 0));
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// After the base handler, heals this unit on direct hits only; a null target, a dead unit
		/// or buff damage skips this. Each buff type the target carries heals a share of the damage
		/// magnitude from the percent table and a flat amount from the value table, each capped at
		/// max HP. Example: offset -800 with a 25 entry heals 200. Matches stack.
		/// </summary>
		public override void DamageCallback(int offset, int skillId, CUnit target, SBuffType nDamageBuffType)
		{
			base.DamageCallback(offset, skillId, target, nDamageBuffType);
			if (target == null || base.UnitIsDead() || nDamageBuffType != SBuffType.Invalid)
			{
				return;
			}
			Dictionary<int, int> pSBPercentForBufFTypeDic = base.GetAttributeManager().GetPSBPercentForBufFTypeDic();
			Dictionary<int, int> pSBValueForBuffTypeDic = base.GetAttributeManager().GetPSBValueForBuffTypeDic();
			if (pSBPercentForBufFTypeDic != null)
			{
				using (Dictionary<int, int>.Enumerator enumerator = pSBPercentForBufFTypeDic.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						KeyValuePair<int, int> keyValuePair = enumerator.Current;
						int key = keyValuePair.Key;
						if (target.GetBufferManager().GetBuffType((SBuffType)key))
						{
							int value = keyValuePair.Value;
							int num = (int)((float)Mathf.Abs(offset) * (float)value / 100f);
							int num2 = base.GetAttributeManager().GetCurHp();
							num2 += num;
							if (num2 > base.GetAttributeManager().GetMaxHp())
							{
								num2 = base.GetAttributeManager().GetMaxHp();
							}
							base.GetAttributeManager().SetCurHp(num2);
						}
					}
				}
			}
			if (pSBValueForBuffTypeDic != null)
			{
				using (Dictionary<int, int>.Enumerator enumerator2 = pSBValueForBuffTypeDic.GetEnumerator())
				{
					while (enumerator2.MoveNext())
					{
						KeyValuePair<int, int> keyValuePair2 = enumerator2.Current;
						int key2 = keyValuePair2.Key;
						if (target.GetBufferManager().GetBuffType((SBuffType)key2))
						{
							int value2 = keyValuePair2.Value;
							int num3 = base.GetAttributeManager().GetCurHp();
							num3 += value2;
							if (num3 > base.GetAttributeManager().GetMaxHp())
							{
								num3 = base.GetAttributeManager().GetMaxHp();
							}
							base.GetAttributeManager().SetCurHp(num3);
						}
					}
				}
			}
		}
	}
}
