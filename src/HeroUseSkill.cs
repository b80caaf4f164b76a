/*
 * Tries to cast the unit's current skill, or the common addition skill when m_IsAdditionSkill is
 * set, and returns Failure at the first check that blocks it. After the checks on skill id, action
 * state, death and control effects, the skill's _nocuity picks the branch. Opposite gets a target
 * through CanAttack, Friendly targets the caster, and Both casts on the caster. In the first two
 * branches, cooperate and zoarium skills go through CooperateFunction, which has every unit in
 * m_CooperateDic cast its linked skill. Any path that reaches the end resets the matching attack
 * or skill counter.
 */
using System.Collections.Generic;
using BehaviorDesigner.Runtime.Tasks;
using LuaFramework;
using UnityEngine;

public partial class HeroUseSkill : Action
{
	/// <summary>
	/// When true, the common addition skill is cast instead, and its _sid overwrites CurSkillId
	/// before the cast.
	/// </summary>
	public bool m_IsAdditionSkill;

	public override void OnAwake()
	{
		m_unit            = gameObject.GetComponent<CUnit>();
		m_CooperateDic = new Dictionary<uint, CUnit>();
	}


	public override void OnStart()
	{
	}

	public override TaskStatus OnUpdate()
	{
		if (null == m_unit)
		{
			return TaskStatus.Failure;
		}

		// A zero id means no skill is selected, unless the addition skill is used, whose id is
		// filled in further down.
		if (m_unit.CurSkillId == 0 && m_IsAdditionSkill == false)
		{
			return TaskStatus.Failure;
		}
		//加技能需要判空
		if (m_IsAdditionSkill)
		{
			if (m_unit.GetInitiativenessManager().GetCommonSkill_Addition() == null ||
				m_unit.GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec == null)
			{
				return TaskStatus.Failure;
			}
		}

		var tbool = m_unit.GetStatusManager()
		                  .isInAction();
		var uBool = m_unit.GetStatusManager()
		                  .isInSequenceSkill();

		// A unit already in an action or a skill sequence cannot start another cast.
		if (tbool || uBool)
		{
			return TaskStatus.Failure;
		}

		if (m_unit.UnitIsDead())
		{
			return TaskStatus.Failure;
		}

		if (m_IsAdditionSkill == false)
		{
			//技能是否存在？
			if (m_unit.Skill_Unit_List()
			          .ContainsKey(m_unit.CurSkillId) == false)
			{
				return TaskStatus.Failure;
			}

			//规则内的技能释放条件
			if (m_unit.AI.CanUseSkillId(m_unit.CurSkillId) == false)
			{
				return TaskStatus.Failure;
			}

			var targetSkillInfo = m_unit.GetInitiativenessManager()
			                            .GetSkillsMapContainsKey(m_unit.CurSkillId);
			//冥想 不作为判定
			if (targetSkillInfo != null && targetSkillInfo._utype != 5)
			{
				// Only skills whose _utype is not 5 are blocked by Unmovable or Forbidden_magic; a
				// null skill entry skips this check as well.
				if (m_unit.Unmovable() || m_unit.Forbidden_magic())
				{
					return TaskStatus.Failure;
				}
			}
		}
		else
		{
			var targetSkillInfo = m_unit.GetInitiativenessManager().GetCommonSkill_Addition();
			//冥想 不作为判定
			if (targetSkillInfo != null && targetSkillInfo._utype != 5)
			{
				if (m_unit.Unmovable() || m_unit.Forbidden_magic())
				{
					return TaskStatus.Failure;
				}
			}
			// From here on CurSkillId holds the addition skill's id, so the lookups, casts and
			// counters below use it.
			m_unit.CurSkillId = m_unit.GetInitiativenessManager().GetCommonSkill_Addition()._sid;
		}

		//技能类型分为有目标技、群体技。群体技不需要搜索敌人
		var sType = Nocuity_Sequence.Opposite;
		if (m_IsAdditionSkill == false)
		{
			sType = (Nocuity_Sequence)m_unit.Skill_Unit_List()[m_unit.CurSkillId]._nocuity;
		}
		else
		{
			sType = (Nocuity_Sequence)m_unit.GetInitiativenessManager().GetCommonSkill_Addition()._nocuity;
		}


		var cType = m_unit.AI.IsCooperateType(m_unit.CurSkillId);
		var zType = m_unit.AI.IsZoariumType(m_unit.CurSkillId);

		// The dictionary is cleared and refilled by FindUnit_With_Fetter from the troop's UnitsMap
		// and the unit's fetter; CooperateFunction needs at least two entries.
		m_CooperateDic.Clear();
		var have = BattleToolkits.FindUnit_With_Fetter(ref m_CooperateDic, m_unit.GetAttributeManager().GetTroop().UnitsMap, m_unit.GetAttributeManager().GetFetter(), false);

		var target = m_unit.CurTargetUnit;

		switch (sType)
		{
			case Nocuity_Sequence.Opposite:
			{
				//主动找目标
				m_unit.AI.CanAttack(ref target);
				if (null == target)
				{
					return TaskStatus.Failure;
				}

				if (cType || zType)
				{
					var canUse = CooperateFunction(ref m_CooperateDic, target, cType == true ? ConditionType.Cooperate_Skill : ConditionType.Zoarium_Skill);
					if (canUse == false)
					{
						return TaskStatus.Failure;
					}
				}
				else
				{
					//自己先释放技能做预处理
					var skillS = m_unit.GetInitiativenessManager()
					                   .GetSkillsMapContainsKey(m_unit.CurSkillId);
					// A skill with a positive _nBattleSkillInfoBy first adds a pre battle skill on
					// the caster at its own position.
					if (skillS != null)
						if (skillS._nBattleSkillInfoBy > 0)
						{
							m_unit.AddOneBattleSkill_Pre(m_unit, m_unit.transform.position, false, skillS._nBattleSkillInfoBy, 0f, 0);
						}


					// UseSkillEvent runs only if UseSkill_Unit returns true; the task succeeds
					// either way.
					var skillResult = m_unit.UseSkill_Unit(m_unit.CurSkillId, target, 0);
					//释放后马上记为 技能释放后事件
					if (skillResult == true)
					{
						m_unit.UseSkillEvent(m_unit.CurSkillId,m_unit);

					}
				}

				break;
			}
			case Nocuity_Sequence.Friendly:
			{
				// Friendly skills use the caster as the target, so the lookups on target below are
				// the caster's own.
				target = m_unit;
				if (cType || zType)
				{
					var canUse = CooperateFunction(ref m_CooperateDic, target, cType == true ? ConditionType.Cooperate_Skill : ConditionType.Zoarium_Skill);
					if (canUse == false)
					{
						return TaskStatus.Failure;
					}
				}
				else
				{
					//自己先释放技能做预处理
					var skillS = target.GetInitiativenessManager()
					                   .GetSkillsMapContainsKey(target.CurSkillId);
					if (skillS != null)
						if (skillS._nBattleSkillInfoBy > 0)
						{
							target.AddOneBattleSkill_Pre(target, target.transform.position, false, skillS._nBattleSkillInfoBy, 0f, 0);
						}


					var skillResult = target.UseSkill_Unit(target.CurSkillId, target, 0);
					//释放后马上记为 技能释放后事件
					if (skillResult == true)
					{
						m_unit.UseSkillEvent(m_unit.CurSkillId,m_unit);

					}
				}

				break;
			}
			case Nocuity_Sequence.Both:
			{
				//自己先释放技能做预处理
				var skillS = m_unit.GetInitiativenessManager()
				                   .GetSkillsMapContainsKey(m_unit.CurSkillId);
				if (skillS != null)
					if (skillS._nBattleSkillInfoBy > 0)
					{
						m_unit.AddOneBattleSkill_Pre(m_unit, m_unit.transform.position, false, skillS._nBattleSkillInfoBy, 0f, 0);
					}

				// Both casts with the caster as target and never uses CanAttack or the cooperate
				// path.
				var skillResult = m_unit.UseSkill_Unit(m_unit.CurSkillId, m_unit, 0);
				//释放后马上记为 技能释放后事件
				if (skillResult == true)
				{
					m_unit.UseSkillEvent(m_unit.CurSkillId,m_unit);

				}

				break;
			}
		}

		// This reset runs for every path that reaches here, whether or not the cast succeeded.
		OnUpdateCountType(m_unit, m_unit.CurSkillId);

		return TaskStatus.Success;
	}

	/// <summary>
	/// With at least two units in the dictionary, each unit casts its cooperate or zoarium skill on
	/// nTarget and the method returns true. With fewer than two, nothing is cast and it returns
	/// false. The dictionary is emptied in both cases.
	/// </summary>
	private bool CooperateFunction(ref Dictionary<uint, CUnit> nCooperateDic, CUnit nTarget, ConditionType nType)
	{
		const int num = 2;
		if (nCooperateDic != null && nCooperateDic.Count >= num)
		{
			foreach (var tuple in nCooperateDic)
			{
				var nSID = 0;
				if (nType == ConditionType.Cooperate_Skill)
				{
					// If nType is neither kind, nSID stays 0 for the lookup and the cast.
					nSID = tuple.Value.AI.GetCooperateSkillID();
				}
				else if (nType == ConditionType.Zoarium_Skill)
				{
					nSID = tuple.Value.AI.GetZoariumSkillID();
				}

				var skillS = tuple.Value.GetInitiativenessManager()
				                  .GetSkillsMapContainsKey(nSID);
				if (skillS != null)
				{
					if (skillS._nBattleSkillInfoBy > 0)
					{
						tuple.Value.AddOneBattleSkill_Pre(tuple.Value, tuple.Value.transform.position, false, skillS._nBattleSkillInfoBy, 0f, 0);
					}
				}

				// The caster skips the suppression removal, the CooperateStart call and the
				// ReplenishEnergy call with -1; only the other units go through them.
				if (tuple.Value.GetAttributeManager()
				         .GetUID() != m_unit.GetAttributeManager()
				                            .GetUID())
				{
					tuple.Value.RemoveSuppressStatus();
					tuple.Value.UseCooperateSkill("CooperateStart", true);
					//如果是自己以外的人，要扣除技能能量
					tuple.Value.GetInitiativenessManager()
					     .ReplenishEnergy(nSID, -1, 0f);
				}

				// If the caster is in the dictionary, its CurSkillId also becomes nSID, so
				// OnUpdateCountType afterwards sees that id.
				tuple.Value.CurSkillId = nSID;
				tuple.Value.UseSkill_Unit(nSID, nTarget, 0);
			}

			nCooperateDic.Clear();
			return true;
		}
		else
		{
			nCooperateDic.Clear();
			return false;
		}
	}

	/// <summary>
	/// Attack-count skills reset the attack count to 0; otherwise skill-count skills reset the
	/// skill frequency to 0. A skill of neither kind changes nothing.
	/// </summary>
	void OnUpdateCountType(CUnit nUnit, int sid)
	{
		if (nUnit.AI.IsAttackCountType(sid))
		{
			nUnit.GetAttributeManager().SetAttackCount(0);
		}
		else if (nUnit.AI.IsSkillCountType(sid))
		{
			nUnit.GetAttributeManager().SetSkillFrequency(0);
		}
	}
}
