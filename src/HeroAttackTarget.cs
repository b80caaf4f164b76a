/*
 * Action that, while the unit may attack its current target, picks an entry of the common skill's
 * addition table, plays the attack with that choice and advances the attack counters. The pick
 * comes either from the attack count reaching the table's frequency or from one random draw
 * against per-entry probabilities. For that draw, UpdateCommonSkill_Addition_Probability raises
 * the probabilities and then reverts them. updateTransformRotation turns the unit toward the
 * target at a rate that depends on the unit's radius. The task keeps returning Running until the
 * unit, the target or the common skill becomes unusable.
 */
using LuaFramework;
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

// 击中目标
public partial class HeroAttackTarget : Action
{
	/// <summary>
	/// Rate used by updateTransformRotation: 90 for units with a radius above 2, otherwise 180, so
	/// larger units turn more slowly.
	/// </summary>
	private float m_rotateSpeed;
    private float lerp_tm=0;
    public HeroAttackTarget()
    {
     
    }

    public override void OnAwake()
    {
        m_unit = gameObject.GetComponent<CUnit>();
        if (m_unit.GetAttributeManager().GetRadius() > 2)
        {
            m_rotateSpeed = 90;
        }
        else
        {
            m_rotateSpeed = 180;
        }
        lerp_tm = 0;
    }

	public override void OnStart()
	{
	}

    /// <summary>
    /// Adjusts the addition-table probabilities according to the common skill's condition type and
    /// returns the amount it added. The caller can undo this by passing the negated amount with
    /// nReset set. Without a unit or a target, or for any other condition type, it returns 0 and
    /// changes nothing.
    /// </summary>
    public int UpdateCommonSkill_Addition_Probability(int offset, bool nReset)
    {
        int nDelta = 0;
        if (null != m_unit && null != m_unit.CurTargetUnit)
        {
            if (m_unit.GetInitiativenessManager().GetCommonSkill()._conditionType == 6)
            {
                //  目标距离小于等于intA格时，设置概率为intValue。大于时，设置概率为intB;(6)
                float distance = Vector3.Distance(gameObject.transform.position, m_unit.CurTargetUnit.gameObject.transform.position);                
                // _probabilityChange packs three decimal fields: 5030070 gives intA = 5 grids,
                // intValue = 30 and intB = 70, so within 5 grid sizes every entry's probability
                // becomes 0.30 and beyond that 0.70.
                int intA = (m_unit.GetInitiativenessManager().GetCommonSkill()._probabilityChange / 1000000) % 100;
                int intValue = (m_unit.GetInitiativenessManager().GetCommonSkill()._probabilityChange / 1000) % 1000;
                int intB = m_unit.GetInitiativenessManager().GetCommonSkill()._probabilityChange % 1000;

                float lenght = intA * BattleSkillsManager.Instance.GridSize;
                if (distance <= lenght)
                {
                    if (m_unit.GetInitiativenessManager().GetCommonSkill_Addition() != null && 
                        null != m_unit.GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec &&
                        m_unit.GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec.Count > 0)
                    {
                        for (int i = 0; i < m_unit.GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec.Count; i++)
                        {
                            m_unit.GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec[i]._probability = (intValue * 0.01f);
                        }
                    }
                }
                else
                {
                    if (m_unit.GetInitiativenessManager().GetCommonSkill_Addition() != null &&
                        null != m_unit.GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec &&
                        m_unit.GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec.Count > 0)
                    {
                        for (int i = 0; i < m_unit.GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec.Count; i++)
                        {
                            m_unit.GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec[i]._probability = (intB * 0.01f);
                        }
                    }
                }
            }

            else if (m_unit.GetInitiativenessManager().GetCommonSkill()._conditionType == 51)
            {
                // Reset path: the offset is applied as given and nDelta stays 0, which takes back
                // an earlier increase.
                if (nReset)
                {
                    m_unit.GetInitiativenessManager().UpdateCommonAdditionProbability(offset);
                }
                else
                {
                    // Here _probabilityChange is read as an attribute type; only a target that has
                    // it adds its buff probability, and that amount is returned for the later
                    // reset.
                    int attributeType = m_unit.GetInitiativenessManager().GetCommonSkill()._probabilityChange;
                    if (m_unit.CurTargetUnit.IsHaveAttributeType(attributeType))
                    {
                        //  根据概率值提升buff获得概率
                        nDelta = m_unit.CurTargetUnit.GetAttributeManager().GetProbability_Buff();
                        m_unit.GetInitiativenessManager().UpdateCommonAdditionProbability(nDelta);
                    }
                }
            }
        }
        return nDelta;
    }

    /// <summary>
    /// Turns the unit toward the target across updates. Within 20 degrees it snaps with LookAt and
    /// returns Success. Otherwise the Slerp factor grows by deltaTime times speed divided by the
    /// remaining angle and is capped at 1, and Running is returned. For example, speed 180 with 90
    /// degrees left adds 2 times deltaTime per frame.
    /// </summary>
    TaskStatus updateTransformRotation()
    {
        if (null == m_unit || null == m_unit.CurTargetUnit)
            return TaskStatus.Failure;
        Quaternion target = Quaternion.LookRotation(m_unit.CurTargetUnit.transform.position - transform.position);
        float rotation = Quaternion.Angle(transform.rotation, target);
        if (rotation < 20.0f)
        {
            if (rotation != 0)
            {
                transform.LookAt(m_unit.CurTargetUnit.transform.position);
            }
            lerp_tm = 0;
            return TaskStatus.Success;
        }
        else
        {
            float multiplier = m_rotateSpeed / rotation;
            lerp_tm += (Time.deltaTime * multiplier);
            if (lerp_tm > 1)
            {

                lerp_tm = 1;
            }
            transform.rotation = Quaternion.Slerp(transform.rotation, target, lerp_tm);
            return TaskStatus.Running;
        }
    }
    /// <summary>
    /// True for count-based addition tables (condition type 1); a missing table gives false.
    /// </summary>
    private bool IsAttackCountType()
    {
        if (m_unit.GetInitiativenessManager().GetCommonSkill_Addition() != null &&
            m_unit.GetInitiativenessManager().GetCommonSkill_Addition()._conditionType == 1)
        {
            return true;
        }
        return false;
    }
    private bool IsBuff_ProbabilityType()
    {
        if (m_unit.GetInitiativenessManager().GetCommonSkill_Addition() != null &&
            m_unit.GetInitiativenessManager().GetCommonSkill_Addition()._conditionType == 51)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Raises the probabilities, draws one number in [0, 1] and tests the entries in order. Each
    /// entry is compared on its own against the same draw rather than cumulatively: with 0.2 and
    /// 0.5 and a draw of 0.35, entry 1 is chosen. Negative probabilities are skipped, and nSelect
    /// is left unchanged when nothing matches.
    /// </summary>
    private void OnUpdateAdditionTable_Probability(ref int nSelect)
    {
        int nDelta = UpdateCommonSkill_Addition_Probability(0, false);
        //随机选择..
        if (m_unit.GetInitiativenessManager().GetCommonSkill_Addition() != null &&
            null != m_unit.GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec &&
            m_unit.GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec.Count > 0)
        {
            var probability = Util.Random(0f, 1f);
            for (int i = 0; i < m_unit.GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec.Count; i++)
            {
                double fProbability = m_unit.GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec[i]._probability;
                //  领袖属于玩家的单位
                if (m_unit.CurTargetUnit.GetAttributeManager().GetLeader() == 0)
                {
                    fProbability += m_unit.GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec[i]._probabilityExt;
                }
                if (fProbability < 0)
                    continue;
                if (probability > fProbability)
                    continue;

                nSelect = i;
                break;
            }
        }
        // Reverts the increase so that it lasts only for this one draw.
        UpdateCommonSkill_Addition_Probability(-nDelta, true);
    }
    /// <summary>
    /// Selects entry 0 once the attack count reaches _atkFrequency, otherwise -1; a frequency of 0
    /// or less never selects. With frequency 3, counts 0 to 2 give -1 and count 3 gives 0. Without
    /// a usable table, nSelect is left untouched.
    /// </summary>
    private void OnUpdateAdditionTable_Atk_Count(ref int nSelect)
    {
        if (m_unit.GetInitiativenessManager().GetCommonSkill_Addition() != null &&
            null != m_unit.GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec &&
            m_unit.GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec.Count > 0)
        {
            int frequency = m_unit.GetInitiativenessManager().GetCommonSkill_Addition()._atkFrequency;
            if (frequency > 0 && m_unit.GetAttributeManager().GetAttackCount() >= frequency)
            {
                nSelect = 0;
            }
            else
            {
                nSelect = -1;
            }
        }
    }
    /// <summary>
    /// Counts attacks toward the attack-speed bonus named by the key. When the count reaches the
    /// maximum, the buff data under that key is cleared one frame later. A null key or a maximum of
    /// 0 or less leaves everything as it is.
    /// </summary>
    public void OnUpdate_Atk_Speed_Ext_Count()
    {
        string strKey = m_unit.GetAttributeManager().GetAtk_Speed_Ext_Key();
        if (strKey == null) return;

        int nMaxCount = m_unit.GetAttributeManager().GetAtk_Speed_Ext_MaxCount();
        if (nMaxCount <= 0) return;

        m_unit.GetAttributeManager().UpdateAtk_Speed_Ext_Count(1);
        int nCurCount = m_unit.GetAttributeManager().GetAtk_Speed_Ext_Count();
        if (nCurCount >= nMaxCount)
        {
            m_unit.GetBufferManager().CleanBattleFightInfo_Attribute_Delay_OneFrame(strKey);
        }
    }


    public override TaskStatus OnUpdate()
	{
        CUnit uTargetUnit = m_unit.CurTargetUnit;
        if (null == m_unit || null == uTargetUnit)
        {
            return TaskStatus.Failure;
        }
        if (uTargetUnit.Unit_Void())
        {
            return TaskStatus.Failure;
        }

        int nSid = m_unit.GetInitiativenessManager().GetCommonSkill()._sid;
        if (nSid == 0)
        {
            return TaskStatus.Failure;
        }

        int nSelect = -1;

        //  计算与目标单位的距离，判断是否可以攻击
        bool bCanAttack = m_unit.AI.CanAttack(ref uTargetUnit);
        // CanAttack takes the target by ref, so uTargetUnit may be swapped before it reaches
        // PlayAttack.
        if(bCanAttack)
        {
            if(!m_unit.IsOpenRotate)
            {
                m_unit.IsOpenRotate = true;
            }
            if(IsAttackCountType())
            {
                OnUpdateAdditionTable_Atk_Count(ref nSelect);
            }
            else
            {
                OnUpdateAdditionTable_Probability(ref nSelect);
            }
            m_unit.PlayAttack(uTargetUnit, true, nSelect);
            // The counter rises after every attack and returns to 0 when a count-based entry
            // fires, so it measures attacks since the last trigger.
            int nCount = m_unit.GetAttributeManager().GetAttackCount();
            nCount++;
            m_unit.GetAttributeManager().SetAttackCount(nCount);
            if(IsAttackCountType() && nSelect >=0)
            {
                m_unit.GetAttributeManager().SetAttackCount(0);
            }

            OnUpdate_Atk_Speed_Ext_Count();
        }
        // Running is returned whether or not an attack happened, so the task keeps polling until
        // one of the failure checks above trips.
        return TaskStatus.Running;
	}
}
