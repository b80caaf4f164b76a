/*
 * Holds one combat unit's active skills: a common attack sequence with an optional addition
 * attack, a map of other skills keyed by sid, and cooldown records keyed by a CD group key. The
 * init methods read skill data from BattleSkillsManager, decode packed level values, register
 * skill resources, and drop passive IDs the unit's passiveness manager does not hold. The modifier
 * methods change stage data in place, shifting probabilities, damage percents and crit entries.
 * Cooldowns run in three steps: AddOneSkill_Unit creates the record, Update_Unit_CD_Time sets its
 * maximum, and Update_Unit_CD_Time_Cur and UpdateSkillCD move the current time. InitSkillTree must
 * run before AddOneSkill_Unit or InitProfessionalSkill, and SetCommonAtk must run before the
 * common passive methods.
 */
using UnityEngine;
using System.Collections.Generic;
using LuaFramework;
using System.Linq;

/// <summary>
/// 主动技能管理
/// </summary>
public partial class InitiativenessManager : MonoBehaviour {

    /// <summary>
    /// Caches the battle manager, the sibling CUnit, its attribute manager and its passiveness
    /// manager. It also creates the two int lists that the passive bookkeeping fills later. Logging
    /// starts off.
    /// </summary>
    private void Awake()
    {
        log = false;
        // Finds the battle root by its full scene path. The lookup fails with an exception if that
        // object or its BattleManager component is absent.
        m_battleManager = GameObject.Find("EnvironmentRoot/BattleRoot").GetComponent<LuaFramework.BattleManager>();
        mUnit = transform.GetComponent<LuaFramework.CUnit>();
        m_AttributeManager = mUnit.GetAttributeManager();

        // Holds the passive IDs added through AddOnePassivitySkill_To_Common, so that
        // UpdatePassivitySkill_Common can strip exactly those again before the common skill is
        // reloaded.
        m_commonPassivenessVec = new List<int>();
        m_PassivenessManager = mUnit.GetPassivenessManager();
        // Scratch list reused by SetCommonAtk and SetSkillPassiveList. It collects passive IDs the
        // passiveness manager lacks, and both methods clear it before and after use.
        m_UnMasterIDList = new List<int>();
    }

    void Start()
    {
        // The passiveness manager may not be available yet when Awake runs, so the lookup is
        // repeated once here.
        if (m_PassivenessManager == null)
        {
            m_PassivenessManager = mUnit.GetPassivenessManager();
        }
        
    }

    /// <summary>
    /// Writes to the Unity log only while the log flag set by SetLog or Init is true.
    /// </summary>
    public void Debug_Info(string info)
    {
        if (log == false)
            return;

        Debug.Log(info);
    }

    public void SetLog(bool nLog)
    {
        log = nLog;
    }

    /// <summary>
    /// Calls ClearData, which is currently empty, and then sets the log flag.
    /// </summary>
    public void Init(bool nLog)
    {
        ClearData();
        log = nLog;
    }

    public void ClearData()
    {
    }

    /// <summary>
    /// 设置攻击对应的目标ID
    /// </summary>
    /// <param name="value"></param>
    public void SetHiterID(int value)
    {
        m_hiterID = value;
    }

    /// <summary>
    /// 得到攻击对应的目标ID
    /// </summary>
    public int GetHiterID()
    {
        return m_hiterID;
    }

    /// <summary>
    /// 追加攻击目标ID
    /// </summary>
    /// <param name="offset"></param>
    public void UpdateHiterID(int offset)
    {
        // Counter with wraparound: once the value passes 1000000 it restarts at 0. For example,
        // 999999 plus 5 gives 1000004, which becomes 0.
        m_hiterID += offset;
        if (m_hiterID > 1000000)
            m_hiterID = 0;
    }

    /// <summary>
    /// 设置普攻技能释放所用时间
    /// </summary>
    /// <param name="value"></param>
    public void SetAtkCurTime(float value)
    {
        m_atkCurTime = value;
    }

    /// <summary>
    /// 设置当前普攻释放技能结束播放动画所用时间
    /// </summary>
    /// <param name="value"></param>
    public void UpdateAtkCurTime(float value)
    {
        // Adds the value to the accumulated attack time rather than replacing it. SetAtkCurTime is
        // the call that resets the total.
        m_atkCurTime += value;
    }

    public float GetAtkCurTime()
    {
        return m_atkCurTime;
    }

    /// <summary>
    /// 设置普攻
    /// </summary>
    /// <param name="id"></param>
    public void SetCommonAtk(int id)
    {
        // Reuses the existing instance when there is one, so GetSequenceSkillInfo fills the same
        // object that GetCommonSkill has already handed out.
        if (m_commonSkill == null)
        {
            m_commonSkill = new BattleSequenceSkillInfo();
        }
        
        // Must run before the reload below. It removes the passive IDs added at runtime from the
        // old passive and stage lists, and it empties m_commonPassivenessVec.
        UpdatePassivitySkill_Common();

        // Fills m_commonSkill with the sequence data for the given id. The CD, radius and passive
        // lists read below all come from this call.
        BattleSkillsManager.Instance.GetSequenceSkillInfo(id, ref m_commonSkill);

        _commonAtkOffset = (int)m_commonSkill._cd;
        _commonAtkOffsetExt = 0;
        // _cd is the base attack offset, and the extra offset is reset to 0. BattleAlgorithm turns
        // the pair into an attack frequency in seconds, which is then scaled to integer
        // milliseconds. For example, a result of 1.25 gives 1250.
        _commonAtkCD = (int)(BattleAlgorithm.GetAttactFrequency(_commonAtkOffset, _commonAtkOffsetExt) * 1000); //本体CD*1000
        // Keeps the freshly computed CD as the base value. GetBaseCommonAtkCD returns it even
        // after SetCommonAtkCD changes the live value.
        _basecommonAtkCD = _commonAtkCD;

        float tAttackRange = m_commonSkill._radius;
        // The common attack's radius becomes the unit's attack distance in the attribute manager.
        m_AttributeManager.SetAttackDistance(tAttackRange); //获取普攻攻击范围


        //清空
        if (!m_PassivenessManager.IsPassivityExist())
        {
            // When the unit has no passives at all, the sequence-level passive list and every
            // stage's passive list are emptied and set to null. This happens only if the
            // sequence-level list is non-null.
            if (m_commonSkill._battlePassivenessVec != null)
            {
                m_commonSkill._battlePassivenessVec.Clear();
                m_commonSkill._battlePassivenessVec = null;

                if (m_commonSkill._battleSkillInfoVec != null && m_commonSkill._battleSkillInfoVec.Count > 0)
                {
                    for (int i = 0; i < m_commonSkill._battleSkillInfoVec.Count; i++)
                    {
                        BattleSkillInfo nBattleSkillInfo = m_commonSkill._battleSkillInfoVec[i];
                        if (nBattleSkillInfo._passivenessList != null)
                        {
                            nBattleSkillInfo._passivenessList.Clear();
                        }

                        nBattleSkillInfo._passivenessList = null;
                    }
                }
            }
        }
        else 
        {
            // Otherwise the passive IDs the manager does not contain are collected. The loop
            // breaks at the first such ID, so at most one ID is collected and then removed from
            // every stage's passive list.
            m_UnMasterIDList.Clear();
            if (m_commonSkill._battlePassivenessVec != null)
            {
                for (int i = 0; i < m_commonSkill._battlePassivenessVec.Count; i++)
                {
                    if (!m_PassivenessManager.IsPassivityContainsKey(m_commonSkill._battlePassivenessVec[i]))
                    {
                        m_UnMasterIDList.Add(m_commonSkill._battlePassivenessVec[i]);
                        break;
                    }
                }
            }

            if (m_commonSkill._battleSkillInfoVec != null && m_commonSkill._battleSkillInfoVec.Count > 0)
            {
                if (m_UnMasterIDList != null && m_UnMasterIDList.Count > 0)
                {
                    for (int i = 0; i < m_commonSkill._battleSkillInfoVec.Count; i++)
                    {
                        BattleSkillInfo nBattleSkillInfo = m_commonSkill._battleSkillInfoVec[i];
                        if (nBattleSkillInfo._passivenessList != null && nBattleSkillInfo._passivenessList.Count > 0)
                        {
                            for (int j = 0; j < m_UnMasterIDList.Count; j++)
                            {
                                int value = m_UnMasterIDList[j];
                                nBattleSkillInfo._passivenessList.Remove(value);
                            }
                        }
                    }
                }
                // Emptied here so that later callers start from an empty scratch list.
                m_UnMasterIDList.Clear();
            }
        }
    }

    /// <summary>
    /// 设置额外普攻
    /// </summary>
    public void SetCommonAdditionAtk()
    {
        // Does nothing until InitCommonSkillTree has created and filled the addition sequence.
        if (m_commonSkill_addition == null)
        {
            return;
        }

        //清空
        if (!m_PassivenessManager.IsPassivityExist())
        {
            // Same clearing as in SetCommonAtk: with no passives on the unit, the addition's
            // sequence and stage passive lists become null.
            if (m_commonSkill_addition._battlePassivenessVec != null)
            {
                m_commonSkill_addition._battlePassivenessVec.Clear();
                m_commonSkill_addition._battlePassivenessVec = null;

                if (m_commonSkill_addition._battleSkillInfoVec != null && m_commonSkill_addition._battleSkillInfoVec.Count > 0)
                {
                    for (int i = 0; i < m_commonSkill_addition._battleSkillInfoVec.Count; i++)
                    {
                        BattleSkillInfo nBattleSkillInfo = m_commonSkill_addition._battleSkillInfoVec[i];
                        if (nBattleSkillInfo._passivenessList != null)
                        {
                            nBattleSkillInfo._passivenessList.Clear();
                        }

                        nBattleSkillInfo._passivenessList = null;
                    }
                }
            }
        }
        else
        {
            // id stays 0 unless a passive ID of the addition is missing from the passiveness
            // manager. Only the first missing ID is recorded.
            int id = 0;
            if (m_commonSkill_addition._battlePassivenessVec != null)
            {
                for (int i = 0; i < m_commonSkill_addition._battlePassivenessVec.Count; i++)
                {
                    if (!m_PassivenessManager.IsPassivityContainsKey(m_commonSkill_addition._battlePassivenessVec[i]))
                    {
                        id = m_commonSkill_addition._battlePassivenessVec[i];
                        break;
                    }
                }
            }

            if (m_commonSkill_addition._battleSkillInfoVec != null && m_commonSkill_addition._battleSkillInfoVec.Count > 0)
            {
                // If any ID is missing, every stage's passive list of the addition is cleared and
                // set to null as a whole, rather than only the missing ID being removed.
                if (id > 0)
                {
                    for (int i = 0; i < m_commonSkill_addition._battleSkillInfoVec.Count; i++)
                    {
                        BattleSkillInfo nBattleSkillInfo = m_commonSkill_addition._battleSkillInfoVec[i];
                        if (nBattleSkillInfo._passivenessList != null)
                        {
                            nBattleSkillInfo._passivenessList.Clear();
                        }

                        nBattleSkillInfo._passivenessList = null;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 部分指定目标伤害加成
    /// </summary>
    public void UpdateCommonAssignedDamagePercent(int sid, int nValue)
    {
        if (m_commonSkill == null)
        {
            return;
        }

        if (m_commonSkill._battleSkillInfoVec == null || m_commonSkill._battleSkillInfoVec.Count <= 0)
        {
            return;
        }

        // Applies only when the sid matches the loaded common skill and is positive. Calls meant
        // for other skills are ignored.
        if (sid <= 0 || m_commonSkill._sid != sid)
        {
            return;
        }

        // nValue is a percentage. For example, 15 becomes 0.15 and is added to both the physical
        // and the magic extra damage percent of each stage.
        float tAssignedDamagePerc = nValue / 100.0f;
        for (int i = 0; i < m_commonSkill._battleSkillInfoVec.Count; i++)
        {
            BattleSkillInfo nBattleSkillInfo = m_commonSkill._battleSkillInfoVec[i];

            nBattleSkillInfo._additionalDamagePercent_Phy += tAssignedDamagePerc;
            nBattleSkillInfo._additionalDamagePercent_Mag += tAssignedDamagePerc;
        }
    }

    /// <summary>
    /// 2020新的暴击处理
    /// </summary>
    public void UpdateCommonCrit(float probabilityOffset, int percentOffset, int valueOffset)
    {
        if (m_commonSkill == null)
        {
            return;
        }

        if (m_commonSkill._battleSkillInfoVec == null || m_commonSkill._battleSkillInfoVec.Count <= 0)
        {
            return;
        }

        // Every stage is scanned. Each stage's _sattributeData must be non-null, because it is
        // read without a null check.
        for (int i = 0; i < m_commonSkill._battleSkillInfoVec.Count; i++)
        {
            BattleSkillInfo nBattleSkillInfo = m_commonSkill._battleSkillInfoVec[i];
            List<SattributeData> tSattributeDataVec = nBattleSkillInfo._sattributeData;
            for (int j = 0; j < tSattributeDataVec.Count; j++)
            {
                SattributeData tSattributeData = tSattributeDataVec[j];
                // Only attribute entries whose id equals Sattributes.MaxCrit are changed. Each of
                // their CritInfo entries is shifted by the three offsets.
                if (tSattributeData._attributesid == (int)Sattributes.MaxCrit) //150、暴击mapTalbe
                {
                    List<CritInfo> tCritInfoVec =  tSattributeData._critInfoVec;
                    for (int k = 0; k < tCritInfoVec.Count; k++)
                    {
                        CritInfo tCritInfo = tCritInfoVec[k];
                        // The offsets add to the stored values, so calling this twice applies the
                        // change twice. To undo it, pass the negated offsets.
                        tCritInfo._probability += probabilityOffset;
                        tCritInfo._percent += percentOffset;
                        tCritInfo._value += valueOffset;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 额外普攻，指定目标伤害加成
    /// </summary>
    public void UpdateCommonAdditionAssignedDamagePercent(int nValue)
    {
        if (m_commonSkill_addition == null)
        {
            return;
        }

        if (m_commonSkill_addition._battleSkillInfoVec == null || m_commonSkill_addition._battleSkillInfoVec.Count <= 0)
        {
            return;
        }

        // Unlike the common version, this takes no sid check and applies to the addition sequence
        // whatever its sid is.
        float tAssignedDamagePerc = nValue / 100.0f;
        for (int i = 0; i < m_commonSkill_addition._battleSkillInfoVec.Count; i++)
        {
            BattleSkillInfo nBattleSkillInfo = m_commonSkill_addition._battleSkillInfoVec[i];

            nBattleSkillInfo._additionalDamagePercent_Phy += tAssignedDamagePerc;
            nBattleSkillInfo._additionalDamagePercent_Mag += tAssignedDamagePerc;
        }
    }

    /// <summary>
    /// 修正概率
    /// </summary>
    public void UpdateCommonProbability(int sid, int nValue)
    {
        if (m_commonSkill == null)
        {
            return;
        }

        if (m_commonSkill._battleSkillInfoVec == null || m_commonSkill._battleSkillInfoVec.Count <= 0)
        {
            return;
        }

        if (sid <= 0 || m_commonSkill._sid != sid)
        {
            return;
        }
        
        // The percentage is added to each stage's trigger probability. For example, nValue 20 adds
        // 0.2.
        float tAssignedDamagePerc = nValue / 100.0f;
        for (int i = 0; i < m_commonSkill._battleSkillInfoVec.Count; i++)
        {
            BattleSkillInfo nBattleSkillInfo = m_commonSkill._battleSkillInfoVec[i];
            
            nBattleSkillInfo._probability += tAssignedDamagePerc;
        }
    }

    /// <summary>
    /// 额外普攻修正概率
    /// </summary>
    public void UpdateCommonAdditionProbability(int sid, int nValue)
    {
        if (m_commonSkill_addition == null)
        {
            return;
        }

        if (m_commonSkill_addition._battleSkillInfoVec == null || m_commonSkill_addition._battleSkillInfoVec.Count <= 0)
        {
            return;
        }

        // Applies only when the sid matches the loaded addition sequence. The overload below
        // applies without this check.
        if (sid <= 0 || m_commonSkill_addition._sid != sid)
        {
            return;
        }
        
        
        float tAssignedDamagePerc = nValue / 100.0f;
        for (int i = 0; i < m_commonSkill_addition._battleSkillInfoVec.Count; i++)
        {
            BattleSkillInfo nBattleSkillInfo = m_commonSkill_addition._battleSkillInfoVec[i];
            
            nBattleSkillInfo._probability += tAssignedDamagePerc;
        }
    }

    /// <summary>
    /// 额外普攻修正概率
    /// </summary>
    public void UpdateCommonAdditionProbability(int nValue)
    {
        if (m_commonSkill_addition == null)
        {
            return;
        }

        if (m_commonSkill_addition._battleSkillInfoVec == null || m_commonSkill_addition._battleSkillInfoVec.Count <= 0)
        {
            return;
        }


        // Same addition as the overload above, with no sid filter.
        float tAssignedDamagePerc = nValue / 100.0f;
        for (int i = 0; i < m_commonSkill_addition._battleSkillInfoVec.Count; i++)
        {
            BattleSkillInfo nBattleSkillInfo = m_commonSkill_addition._battleSkillInfoVec[i];

            nBattleSkillInfo._probability += tAssignedDamagePerc;
        }
    }

    private void UpdatePassivitySkill_Common()
    {
        //清空上次的被动技能
        if (m_commonSkill._battlePassivenessVec == null)
        {
            // Nothing to strip while the sequence has no passive list. In that case
            // m_commonPassivenessVec also keeps its entries.
            return;
        }

        if (m_commonPassivenessVec == null || m_commonPassivenessVec.Count <= 0)
        {
            return;
        }

        // Each tracked ID is removed once from the sequence list and once from each stage's list.
        // List.Remove deletes only the first occurrence, so an ID added twice leaves one copy
        // behind.
        for (int i = 0; i < m_commonPassivenessVec.Count; i++)
        {
            int value = (int)m_commonPassivenessVec[i];
            if (m_commonSkill._battlePassivenessVec.Contains(value))
            {
                m_commonSkill._battlePassivenessVec.Remove(value);
            }
            if (m_commonSkill._battleSkillInfoVec != null && m_commonSkill._battleSkillInfoVec.Count > 0)
            {
                for (int j = 0; j < m_commonSkill._battleSkillInfoVec.Count; j++)
                {
                    BattleSkillInfo nBattleSkillInfo = m_commonSkill._battleSkillInfoVec[j];
                    if (nBattleSkillInfo._passivenessList != null)
                    {
                        if (nBattleSkillInfo._passivenessList.Contains(value))
                        {
                            nBattleSkillInfo._passivenessList.Remove(value);
                        }
                    }
                }
            }
        }

        // Cleared only after every tracked ID has been removed, so a second call finds nothing to
        // do.
        m_commonPassivenessVec.Clear();
    }

    /// <summary>
    /// Adds a passive to the common attack only when influenced is positive. It then returns true,
    /// or false when nothing was added. m_commonSkill must already be loaded by SetCommonAtk.
    /// </summary>
    public bool AddOnePassivitySkill_To_Common(int psid, int influenced)
    {
        if (influenced <= 0)
        {
            return false;
        }

        if (m_commonSkill._battlePassivenessVec == null)
        {
            m_commonSkill._battlePassivenessVec = new List<int>();
        }
        // The ID is recorded both on the sequence and in m_commonPassivenessVec. The second list
        // is what lets UpdatePassivitySkill_Common remove it on the next reload.
        m_commonSkill._battlePassivenessVec.Add(psid);
        m_commonPassivenessVec.Add(psid);
        
        if (m_commonSkill._battleSkillInfoVec != null && m_commonSkill._battleSkillInfoVec.Count > 0)
        {
            for (int i = 0; i < m_commonSkill._battleSkillInfoVec.Count; i++)
            {
                BattleSkillInfo nBattleSkillInfo = m_commonSkill._battleSkillInfoVec[i];
                if (nBattleSkillInfo._passivenessList == null)
                {
                    // Creates a missing stage passive list on demand, so every stage receives the
                    // ID.
                    nBattleSkillInfo._passivenessList = new List<int>();
                }

                nBattleSkillInfo._passivenessList.Add(psid);
            }
        }
        
        return true;
    }

    public bool RemoveOnePassivitySkill_To_Common(int psid)
    {
        // Returns false only when the sequence has no passive list. Otherwise it returns true even
        // if the ID was never present.
        if (m_commonSkill._battlePassivenessVec == null)
        {
            return false;
        }
        // Each Remove deletes one occurrence of the ID from each list it appears in.
        if (m_commonSkill._battlePassivenessVec.Contains(psid))
        {
            m_commonSkill._battlePassivenessVec.Remove(psid);
        }
        if (m_commonPassivenessVec.Contains(psid))
        {
            m_commonPassivenessVec.Remove(psid);
        }
        
        
        if (m_commonSkill._battleSkillInfoVec != null && m_commonSkill._battleSkillInfoVec.Count > 0)
        {
            for (int i = 0; i < m_commonSkill._battleSkillInfoVec.Count; i++)
            {
                BattleSkillInfo nBattleSkillInfo = m_commonSkill._battleSkillInfoVec[i];
                if (nBattleSkillInfo._passivenessList != null)
                {
                    if (nBattleSkillInfo._passivenessList.Contains(psid))
                    {
                        nBattleSkillInfo._passivenessList.Remove(psid);
                    }
                }
            }
        }
        

        return true;
    }

    public bool SetCommonAtkValue(int value)
    {
        // With no common skill loaded yet, a fixed sequence id is loaded first so there are stages
        // to write into.
        if (m_commonSkill == null)
        {
            m_commonSkill = new BattleSequenceSkillInfo();
            BattleSkillsManager.Instance.GetSequenceSkillInfo(10001000, ref m_commonSkill);
        }
        for (int i = 0; i < m_commonSkill._battleSkillInfoVec.Count; i++)
        {
            // Every stage gets the same ATK value. The attribute manager's ATK is set to that
            // value once per stage, so the last write leaves the same value.
            BattleSkillInfo nBattleSkillInfo = m_commonSkill._battleSkillInfoVec[i];
            nBattleSkillInfo._atk = value;
            m_AttributeManager.SetATK(value);
        }
           
        return true;
    }

    public void UpdateCommonAtkOffset(int offset)
    {
        // These offsets only accumulate here. _commonAtkCD is computed from them only inside
        // SetCommonAtk.
        _commonAtkOffset += offset;
    }

    public void UpdateCommonAtkExtOffset(int offset)
    {
        _commonAtkOffsetExt += offset;
    }

    public int GetCommonAtkOffset()
    {
        return _commonAtkOffset;
    }

    public int GetCommonAtkExtOffset()
    {
        return _commonAtkOffsetExt;
    }
    public int GetBaseCommonAtkCD()
    {
        return _basecommonAtkCD;
    }

    public int GetCommonAtkCD()
    {
        return _commonAtkCD;
    }

    public void SetCommonAtkCD(int value)
    {
        _commonAtkCD = value;
    }

    /// <summary>
    /// 初始化普通技能
    /// </summary>
    /// <param name="nUnitInfo"></param>
    /// <param name="nLeader"></param>
    public void InitCommonSkillTree(UnitInfo nUnitInfo, int nLeader)
    {
        SetHiterID(0);

        // Key 0 of the skill tree must hold the common attack's sid. A missing key throws.
        int sid = (int)nUnitInfo._skillTreeDic[0];
        SetCommonAtk(sid);
        // The trailing true registers the common skill's resources for the unit's camp.
        // UnInitCommonSkillTree makes the matching call with false.
        BattleSkillsManager.Instance.initBattleSkillsResData(sid, true, nLeader, mUnit.GetAttributeManager().GetCamp());

        // The common sequence's extra-skill list is reused as the register of addition skill IDs.
        // It is emptied first and then refilled from the skill tree.
        List<int> addSkilList = m_commonSkill._battleSkillInfoExtVec;
        if (addSkilList != null)
        {
            addSkilList.Clear();
            if (m_commonSkill_addition == null)
            {
                m_commonSkill_addition = new BattleSequenceSkillInfo();
            }
            foreach (var value in nUnitInfo._skillTreeDic)
            {
                int nSkilID = value.Value;
                SkillsType tType = BattleSkillsManager.Instance.GetSkillType(nSkilID);
                // Only skills of type Initiative_Addition are treated as addition attacks. Each
                // one is loaded into the single m_commonSkill_addition, so with several of them
                // the last one processed leaves its data there.
                if (tType == SkillsType.Initiative_Addition)
                {
                    addSkilList.Add(nSkilID);
                    BattleSkillsManager.Instance.GetSequenceSkillInfo(nSkilID, ref m_commonSkill_addition);
                    if (nUnitInfo._skillInfoExtDic.ContainsKey(nSkilID))
                    {
                        int uInt = 1000;
                        int skillInfo = nUnitInfo._skillInfoExtDic[nSkilID];
                        // The packed value stores three levels in base-1000 digits. For example,
                        // 2003005 gives lev 5, intensify level 3 and evolution level 2. Values
                        // under 1000 give 0 for both higher levels.
                        int lev = (skillInfo <= 0 ? 0 : skillInfo % uInt);
                        int intensifyLev = (skillInfo < uInt ? 0 : skillInfo / uInt % uInt);
                        int evolutionLev = (skillInfo < uInt * uInt ? 0 : skillInfo / (uInt * uInt) % uInt);
                        BattleSkillsManager.Instance.UpdateSkillInfo(ref m_commonSkill_addition, lev, intensifyLev, evolutionLev);
                    }
                    // Applies the passive pruning right after each addition skill is loaded and
                    // levelled.
                    SetCommonAdditionAtk();
                }
            }

            for (int i = 0; i < addSkilList.Count; i++)
            {
                int nSkilID = addSkilList[i];
                // Resources for the addition skills are registered after the loop, once the ID
                // list is complete.
                BattleSkillsManager.Instance.initBattleSkillsResData(nSkilID, true, nLeader, mUnit.GetAttributeManager().GetCamp());
            }
        }
    }

    /// <summary>
    /// 反初始化普通技能
    /// </summary>
    /// <param name="nLeader"></param>
    public void UnInitCommonSkillTree(int nLeader)
    {
        if (m_commonSkill != null)
        {
            // Releases what InitCommonSkillTree registered, using the same sid list and camp.
            BattleSkillsManager.Instance.initBattleSkillsResData(m_commonSkill._sid, false, nLeader, mUnit.GetAttributeManager().GetCamp());
        }
        if (m_commonSkill != null)
        {
            // The addition IDs are read from the same extra list that InitCommonSkillTree filled.
            List<int> addSkilList = m_commonSkill._battleSkillInfoExtVec;
            if (addSkilList != null)
            {
                for (int i = 0; i < addSkilList.Count; i++)
                {
                    BattleSkillsManager.Instance.initBattleSkillsResData(addSkilList[i], false, nLeader, mUnit.GetAttributeManager().GetCamp());
                }
            }
        }
        
    }

    public BattleSequenceSkillInfo GetCommonSkill()
    {
        return m_commonSkill;
    }

    public BattleSequenceSkillInfo GetCommonSkill_Addition()
    {
        return m_commonSkill_addition;
    }

    /// <summary>
    /// 主动技能是否存在
    /// </summary>
    /// <returns></returns>
    public bool IsInitiativenessExist()
    {
        // True only when the common skill is loaded and has at least one stage.
        if (m_commonSkill == null || m_commonSkill._battleSkillInfoVec == null || m_commonSkill._battleSkillInfoVec.Count <= 0)
        {
            return false;
        }

        return true;
    }
    
    /// <summary>
    /// 技能专用 设置被动列表
    /// </summary>
    /// <param name="id"></param>
    public void SetSkillPassiveList(int id)
    {
        // Silently skips while InitSkillTree has not yet built the map, and skips ids that are not
        // in the map.
        if (_skillsMap == null)
        {
            return;
        }

        if (_skillsMap.ContainsKey(id))
        {
            if (!m_PassivenessManager.IsPassivityExist())
            {
                if (_skillsMap[id]._battlePassivenessVec != null)
                {
                    _skillsMap[id]._battlePassivenessVec.Clear();
                    _skillsMap[id]._battlePassivenessVec = null;

                    if (_skillsMap[id]._battleSkillInfoVec != null && _skillsMap[id]._battleSkillInfoVec.Count > 0)
                    {
                        for (int i = 0; i < _skillsMap[id]._battleSkillInfoVec.Count; i++)
                        {
                            BattleSkillInfo nBattleSkillInfo = _skillsMap[id]._battleSkillInfoVec[i];
                            if (nBattleSkillInfo._passivenessList != null)
                            {
                                nBattleSkillInfo._passivenessList.Clear();
                            }

                            nBattleSkillInfo._passivenessList = null;
                        }
                    }
                }
            }
            else
            {
                // Unlike the common attack version, every passive ID missing from the manager is
                // collected here. All of them are then removed from each stage's passive list.
                m_UnMasterIDList.Clear();
                if (_skillsMap[id]._battlePassivenessVec != null)
                {
                    for (int i = 0; i < _skillsMap[id]._battlePassivenessVec.Count; i++)
                    {
                        if (!m_PassivenessManager.IsPassivityContainsKey(_skillsMap[id]._battlePassivenessVec[i]))
                        {
                            m_UnMasterIDList.Add(_skillsMap[id]._battlePassivenessVec[i]);
                        }
                    }
                }

                if (_skillsMap[id]._battleSkillInfoVec != null && _skillsMap[id]._battleSkillInfoVec.Count > 0)
                {
                    if (m_UnMasterIDList != null && m_UnMasterIDList.Count > 0)
                    {
                        for (int i = 0; i < _skillsMap[id]._battleSkillInfoVec.Count; i++)
                        {
                            BattleSkillInfo nBattleSkillInfo = _skillsMap[id]._battleSkillInfoVec[i];
                            if (nBattleSkillInfo._passivenessList != null && nBattleSkillInfo._passivenessList.Count > 0)
                            {
                                for (int j = 0; j < m_UnMasterIDList.Count; j++)
                                {
                                    int value = m_UnMasterIDList[j];
                                    nBattleSkillInfo._passivenessList.Remove(value);
                                }
                            }
                        }
                    }
                    m_UnMasterIDList.Clear();
                }
            }
        }
    }

    /// <summary>
    /// 初始化技能树
    /// </summary>
    /// <param name="nUnitInfo"></param>
    /// <param name="nLeader"></param>
    public void InitSkillTree(UnitInfo nUnitInfo, int nLeader)
    {
        // Replaces all three collections. Earlier entries are dropped without the resource release
        // that UnInitSkillTree does.
        _skillsMap = new Dictionary<int, BattleSequenceSkillInfo>();
        _skillsCDMap = new Dictionary<int, CDStruct>();
        _skillsCDKeysList = new List<int>();

        int commonSID = (int)nUnitInfo._skillTreeDic[0];

        foreach (var value in nUnitInfo._skillTreeDic)
        {
            int nSkillID = value.Value;

            SkillsType tType = BattleSkillsManager.Instance.GetSkillType(nSkillID);
            // Skipped entries are the common attack, addition skills, and skills without a packed
            // level in _skillInfoExtDic. Those are handled by InitCommonSkillTree or not loaded.
            if (nSkillID != commonSID && tType != SkillsType.Initiative_Addition && nUnitInfo._skillInfoExtDic.ContainsKey(nSkillID))
            {
                int nLevel = nUnitInfo._skillInfoExtDic[nSkillID];

                AddOneSkill_Unit(nSkillID, nLevel, nLeader);
            }

            // Runs for every tree entry, including ones not added above. For those it returns
            // without effect because the id is not in the map.
            SetSkillPassiveList(nSkillID);
        }
    }

    public void InitProfessionalSkill(UnitInfo nUnitInfo, int nLeader)
    {
        if (nUnitInfo._ProfessionalSkill > 0)
        {
            // Uses the packed level 1, which decodes to lev 1 with intensify and evolution levels
            // of 0.
            AddOneSkill_Unit(nUnitInfo._ProfessionalSkill, 1, nLeader);
        }
    }

    /// <summary>
    /// 增加一个技能
    /// </summary>
    /// <param name="sid"></param>
    /// <returns></returns>
    public bool AddOneSkill_Unit(int sid, int value, int nLeader)
    {
        // A new sequence object per call, so each skill in the map owns its own stage data.
        BattleSequenceSkillInfo nBattleSequenceSkillInfo = new BattleSequenceSkillInfo();
        BattleSkillsManager.Instance.GetSequenceSkillInfo(sid, ref nBattleSequenceSkillInfo);

        int uInt = 1000;
        // Same base-1000 decoding as for addition skills. For example, 1002 gives lev 2, intensify
        // level 1 and evolution level 0.
        int lev = (value <= 0 ? 0 : value % uInt);
        int intensifyLev = (value < uInt ? 0 : value / uInt % uInt);
        int evolutionLev = (value < uInt * uInt ? 0 : value / (uInt * uInt) % uInt);
        nBattleSequenceSkillInfo._lev = lev;
        nBattleSequenceSkillInfo._intensifyLev = intensifyLev;
        nBattleSequenceSkillInfo._evolutionLev = evolutionLev;
        BattleSkillsManager.Instance.UpdateSkillInfo(ref nBattleSequenceSkillInfo, lev, intensifyLev, evolutionLev);

        BattleSkillsManager.Instance.initBattleSkillsResData(sid, true, nLeader, mUnit.GetAttributeManager().GetCamp());

        // With a duplicate sid the first entry stays and the new data is discarded. The resources
        // are still registered again above.
        if (!_skillsMap.ContainsKey(sid))
        {
            _skillsMap.Add(sid, nBattleSequenceSkillInfo);
        }
        else
        {
            Debug.Log("--------------same-id-BattleSkillInfo-------");
        }

        //CD修正
        int cdtype = nBattleSequenceSkillInfo._cdtype;
        // A CD type of 6 makes the skill use its own sid as the CD key. Any other type is shared
        // by all skills with that type, so those skills use one cooldown record.
        cdtype = cdtype == 6 ? sid : cdtype;
        if (!_skillsCDMap.ContainsKey(cdtype))
        {
            CDStruct nCDStruct = new CDStruct();
            nCDStruct.sid = sid;
            nCDStruct.maxCDProCorrect = 0;
            nCDStruct.maxCDValCorrect = 0;
            nCDStruct.nowCDProCorrect = 0;
            nCDStruct.nowCDValCorrect = 0;
            // The key list mirrors the map's keys, so UpdateSkillCD can walk them by index.
            _skillsCDMap.Add(cdtype, nCDStruct);
            _skillsCDKeysList.Add(cdtype);
        }
        else
        {
            Debug.Log("--------------same-id-BattleSkillInfo--CD-----");
        }
        // Order matters. The max time must be computed first, because Update_Unit_CD_Time_Cur
        // derives the current time from the stored maxTime. Both start with zero corrections.
        Update_Unit_CD_Time(sid, 0, 0);
        Update_Unit_CD_Time_Cur(sid, 0, 0);
        return true;
    }

    /// <summary>
    /// 删除一个技能
    /// </summary>
    /// <param name="sid"></param>
    /// <returns></returns>
    public bool RemoveOneSkill_Unit(int sid, int nLeader)
    {
        if (_skillsMap.ContainsKey(sid))
        {
            BattleSequenceSkillInfo nBattleSequenceSkillInfo = _skillsMap[sid];
            //CD修正
            int cdtype = nBattleSequenceSkillInfo._cdtype;
            cdtype = cdtype == 6 ? sid : cdtype;
            // Checks whether another skill still resolves to the same CD key. If so, the shared
            // cooldown record is kept.
            bool tShared = _skillsMap.Any(p => p.Key != sid && (p.Value._cdtype == 6 ? p.Key : p.Value._cdtype) == cdtype);
            if (!tShared && _skillsCDMap.ContainsKey(cdtype))
            {
                CDStruct nCDStruct = _skillsCDMap[cdtype];
                _skillsCDMap.Remove(cdtype);
                nCDStruct = null;

                _skillsCDKeysList.Remove(cdtype);
            }
            nBattleSequenceSkillInfo = null;

            _skillsMap.Remove(sid);
            // Releases the resources registered by AddOneSkill_Unit for this sid.
            BattleSkillsManager.Instance.initBattleSkillsResData(sid, false, nLeader, mUnit.GetAttributeManager().GetCamp());
        }

        return true;
    }

    /// <summary>
    /// 删除整个技能树
    /// </summary>
    /// <returns></returns>
    private bool RemoveAllSkill(int nLeader)
    {
        if (_skillsMap == null)
        {
            return false;
        }

        List<int> mKeyList = new List<int>();
        foreach (var v_pairs in _skillsMap)
        {
            // Collects sids while releasing resources, because the map cannot be changed inside
            // its own foreach.
            mKeyList.Add(v_pairs.Value._sid);
            BattleSkillsManager.Instance.initBattleSkillsResData(v_pairs.Value._sid, false, nLeader, mUnit.GetAttributeManager().GetCamp());
        }
        for (int i = 0; i < mKeyList.Count; i++)
        {
            _skillsMap[mKeyList[i]] = null;
        }
        _skillsMap.Clear();
        mKeyList.Clear();
        mKeyList = null;
        // The CD map and key list are emptied along with the skills, so no stale cooldown keeps
        // ticking in UpdateSkillCD.
        _skillsCDMap.Clear();
        _skillsCDKeysList.Clear();
        

        return true;
    }

    /// <summary>
    /// 技能概率修正
    /// </summary>
    public void UpdateSkillProbability(int sid, int nValue)
    {
        if (_skillsMap == null || _skillsMap.Count <= 0)
        {
            return;
        }

        if (!_skillsMap.ContainsKey(sid))
        {
            return;
        }

        BattleSequenceSkillInfo nBattleSequenceSkillInfo = _skillsMap[sid];

        // Same percent-to-fraction step as the common version. For example, -10 lowers each
        // stage's probability by 0.1.
        float tAssignedDamagePerc = nValue / 100.0f;
        for (int i = 0; i < nBattleSequenceSkillInfo._battleSkillInfoVec.Count; i++)
        {
            BattleSkillInfo nBattleSkillInfo = nBattleSequenceSkillInfo._battleSkillInfoVec[i];
            nBattleSkillInfo._probability += tAssignedDamagePerc;
        }
    }
    
    /// <summary>
    /// 获取释放阶段列表
    /// </summary>
    /// <param name="sid"></param>
    /// <returns></returns>
    public List<BattleSkillInfo> GetBattleSkillInfos(int sid)
    {
        if (_skillsMap == null || _skillsMap.Count <= 0)
        {
            return null;
        }

        if (!_skillsMap.ContainsKey(sid))
        {
            return null;
        }

        BattleSequenceSkillInfo nBattleSequenceSkillInfo = _skillsMap[sid];

        List<BattleSkillInfo> nSkillInfoList = nBattleSequenceSkillInfo._battleSkillInfoVec;

        // Returns the live list rather than a copy, so callers' changes reach the stored skill.
        if (nSkillInfoList == null || nSkillInfoList.Count < 0)
        {
            return null;
        }

        return nSkillInfoList;
    }

    /// <summary>
    /// 更新技能阶段信息
    /// </summary>
    /// <param name="sid"></param>
    /// <param name="nBattleSkillInfo"></param>
    public void UpdateBattleSkillInfos(int sid, BattleSkillInfo nBattleSkillInfo)
    {
        if (_skillsMap == null || _skillsMap.Count <= 0)
        {
            return;
        }

        if (!_skillsMap.ContainsKey(sid))
        {
            return;
        }

        BattleSequenceSkillInfo nBattleSequenceSkillInfo = _skillsMap[sid];

        List<BattleSkillInfo> nSkillInfoList = nBattleSequenceSkillInfo._battleSkillInfoVec;
        if (nSkillInfoList == null)
        {
            return;
        }

        // Inserts at the front, so the new stage becomes stage 0 and the existing stages shift
        // back by one.
        nSkillInfoList.Insert(0, nBattleSkillInfo);
    }

    public void UpdateBattleSequenceSkillInfo_Time(int sid, string nActionName, float nActionTime1, float nActionTime2, float nActionTime3, float nIntervalTime, float delay_logic, float delay_takehand, float sustainTime)
    {
        if (_skillsMap == null || _skillsMap.Count <= 0)
        {
            return;
        }

        if (!_skillsMap.ContainsKey(sid))
        {
            return;
        }
        
        BattleSequenceSkillInfo nBattleSequenceSkillInfo = _skillsMap[sid];

        nBattleSequenceSkillInfo._actionName = nActionName;
        nBattleSequenceSkillInfo._actionTime_1 = nActionTime1;
        nBattleSequenceSkillInfo._actionTime_2 = nActionTime2;
        nBattleSequenceSkillInfo._actionTime_3 = nActionTime3;
        nBattleSequenceSkillInfo._delay_logic = delay_logic;
        nBattleSequenceSkillInfo._delay_takehand = delay_takehand;
        nBattleSequenceSkillInfo._sustainTime = sustainTime;
        // The sequence count is taken from the current stage count. Any stage inserted later
        // through UpdateBattleSkillInfos is not reflected until this is called again.
        nBattleSequenceSkillInfo._sequenceCount = nBattleSequenceSkillInfo._battleSkillInfoVec.Count;
        nBattleSequenceSkillInfo._intervalTime = nIntervalTime;
    }

    public void UpdateBattleSequenceSkillInfo_Time(int sid, string nActionName, float nActionTime1, float nActionTime2, float nActionTime3, List<float> nLntervalTimeList, float delay_logic, float delay_takehand, float sustainTime)
    {
        if (_skillsMap == null || _skillsMap.Count <= 0)
        {
            return;
        }

        if (!_skillsMap.ContainsKey(sid))
        {
            return;
        }

        BattleSequenceSkillInfo nBattleSequenceSkillInfo = _skillsMap[sid];

        nBattleSequenceSkillInfo._actionName = nActionName;
        nBattleSequenceSkillInfo._actionTime_1 = nActionTime1;
        nBattleSequenceSkillInfo._actionTime_2 = nActionTime2;
        nBattleSequenceSkillInfo._actionTime_3 = nActionTime3;
        nBattleSequenceSkillInfo._delay_logic = delay_logic;
        nBattleSequenceSkillInfo._delay_takehand = delay_takehand;
        nBattleSequenceSkillInfo._sustainTime = sustainTime;
        nBattleSequenceSkillInfo._sequenceCount = nBattleSequenceSkillInfo._battleSkillInfoVec.Count;
        // With a null or empty interval list the timing fields are still updated, but the stored
        // interval list keeps its old contents.
        if (nLntervalTimeList == null || nLntervalTimeList.Count <= 0)
        {
            return;
        }
        if (nBattleSequenceSkillInfo._intervalTimeList == null)
        {
            nBattleSequenceSkillInfo._intervalTimeList = new List<float>();
        }
        // Replaces the contents element by element instead of keeping a reference to the caller's
        // list.
        nBattleSequenceSkillInfo._intervalTimeList.Clear();
        for (int i = 0; i < nLntervalTimeList.Count; i++)
        {
            nBattleSequenceSkillInfo._intervalTimeList.Add(nLntervalTimeList[i]);
        }
        
    }

    /// <summary>
    /// 更新技能的属性链
    /// </summary>
    /// <param name="sid"></param>
    /// <param name="nSattributeData"></param>
    public void UpdateSkillToAttributes(int sid, SattributeData nSattributeData)
    {
        if (_skillsMap == null || _skillsMap.Count <= 0)
        {
            return;
        }

        if (!_skillsMap.ContainsKey(sid))
        {
            return;
        }

        BattleSequenceSkillInfo nBattleSequenceSkillInfo = _skillsMap[sid];

        List<BattleSkillInfo> nSkillInfoList = nBattleSequenceSkillInfo._battleSkillInfoVec;
        if (nSkillInfoList == null || nSkillInfoList.Count < 0)
        {
            return;
        }

        for (int i = 0; i < nSkillInfoList.Count; i++)
        {
            List<SattributeData> nSattributesInfoList = nSkillInfoList[i]._sattributeData;
            if (nSattributesInfoList == null)
            {
                nSattributesInfoList = new List<SattributeData>();
            }

            // The new attribute goes in front of each stage's chain, and the same object is shared
            // by all stages.
            nSattributesInfoList.Insert(0, nSattributeData);
        }


    }

    /// <summary>
    /// 修正技能范围
    /// </summary>
    /// <param name="nBattleSkillInfo"></param>
    /// <param name="nRadius"></param>
    /// <param name="nRect"></param>
    public void SetSkillToBattleSkill_Radius(ref BattleSkillInfo nBattleSkillInfo, float nRadius, int nRect)
    {
        // Works on the passed stage object directly. The ref lets callers hand in a stage taken
        // from GetBattleSkillInfos.
        nBattleSkillInfo._radius = nRadius;
        nBattleSkillInfo._rect = nRect;
    }

    /// <summary>
    /// 修正打击特效
    /// </summary>
    /// <param name="nBattleSkillInfo"></param>
    /// <param name="nName"></param>
    /// <param name="nPath"></param>
    /// <param name="nEndModeCategory"></param>
    public void SetSkillToBattleSkill_Hit_Effect(ref BattleSkillInfo nBattleSkillInfo, string nName, string nPath, int nEndModeCategory)
    {
        nBattleSkillInfo._endMode = nName;
        nBattleSkillInfo._endModePath = nPath;
        nBattleSkillInfo._endModeCategory = nEndModeCategory;
    }

    /// <summary>
    /// 修正属性的特效
    /// </summary>
    /// <param name="nBattleSkillInfo"></param>
    /// <param name="nName"></param>
    /// <param name="nPath"></param>
    public void SetSkillToAttributes_EffectStr(ref BattleSkillInfo nBattleSkillInfo, string nName, string nPath)
    {
        List<SattributeData> nSattributesInfoList = nBattleSkillInfo._sattributeData;
        if (nSattributesInfoList == null || nSattributesInfoList.Count <= 0)
        {
            return;
        }

        for (int i = 0; i < nSattributesInfoList.Count; i++)
        {
            SattributeData nSattributeData = nSattributesInfoList[i];
            // Every attribute of the stage gets the same effect name and path.
            nSattributeData._effectStr = nName;
            nSattributeData._effectPath = nPath;
        }
    }

    /// <summary>
    /// 获取指定属性
    /// </summary>
    /// <param name="sid"></param>
    /// <param name="index"></param>
    public List<SattributeData> GetSkillToAttributes(int sid, int index)
    {
        if (_skillsMap == null || _skillsMap.Count <= 0)
        {
            return null;
        }

        if (!_skillsMap.ContainsKey(sid))
        {
            return null;
        }

        BattleSequenceSkillInfo nBattleSequenceSkillInfo = _skillsMap[sid];

        List<BattleSkillInfo> nSkillInfoList = nBattleSequenceSkillInfo._battleSkillInfoVec;
        if (nSkillInfoList == null || nSkillInfoList.Count < 0)
        {
            return null;
        }

        // An index past the last stage returns null. The index must not be negative.
        if (index > nSkillInfoList.Count - 1)
        {
            return null;
        }

        return nSkillInfoList[index]._sattributeData;
    }

    /// <summary>
    /// 能量补充
    /// </summary>
    /// <param name="sid"></param>
    /// <param name="nowCDProCorrect"></param>
    /// <param name="nowCDValCorrect"></param>
    public void ReplenishEnergy(int sid, float nowCDProCorrect, float nowCDValCorrect)
    {
        if (_skillsMap == null || _skillsMap.Count <= 0)
        {
            return;
        }

        // Computes the time offset first. That helper also stores the new current-time corrections
        // on the CD record.
        int nOffsetCurTime = Update_Unit_CD_Time_Cur_Offset(sid, nowCDProCorrect, nowCDValCorrect);

        if (_skillsMap.ContainsKey(sid))
        {
            int cdtype = _skillsMap[sid]._cdtype;
            cdtype = cdtype == 6 ? sid : cdtype;
            // A CD key of 0 or below has no cooldown handling and is left alone.
            if (cdtype <= 0)
            {
                return;
            }

            // The key must exist in the CD map. AddOneSkill_Unit creates it, and a missing key
            // throws.
            CDStruct nCDStruct = _skillsCDMap[cdtype];
            nCDStruct.nowCDProCorrect = nowCDProCorrect;
            nCDStruct.nowCDValCorrect = nowCDValCorrect;
            // Applies the offset and clamps at 0. For example, a current time of 3000 with an
            // offset of -1000 gives 2000, and an offset of -5000 gives 0.
            nCDStruct.curTime = nCDStruct.curTime + nOffsetCurTime > 0 ? nCDStruct.curTime + nOffsetCurTime : 0;
        }
    }

    private int Update_Unit_CD_Time_Cur_Offset(int sid, float nowCDProCorrect, float nowCDValCorrect)
    {
        if (_skillsMap == null || _skillsMap.Count <= 0)
        {
            return 0;
        }

        int re = 0;

        if (_skillsMap.ContainsKey(sid))
        {
            int cdtype = _skillsMap[sid]._cdtype;
            cdtype = cdtype == 6 ? sid : cdtype;
            if (cdtype <= 0)
            {
                return 0;
            }

            CDStruct nCDStruct = _skillsCDMap[cdtype];
            nCDStruct.nowCDProCorrect = nowCDProCorrect;
            nCDStruct.nowCDValCorrect = nowCDValCorrect;

            // maxTime is held in milliseconds and converted to seconds for BattleAlgorithm. The
            // seconds result is converted back to whole milliseconds and the fraction is
            // truncated.
            float maxtime = nCDStruct.maxTime * 1.0f / 1000;

            double tResultVal = BattleAlgorithm.GetCDTimeOffset(maxtime, (double)nowCDProCorrect, (double)nowCDValCorrect);

            re = (int)(tResultVal * 1000);
        }

        return re;
    }

    /// <summary>
    /// 更新技能CD实时时间(技能释放)
    /// </summary>
    /// <param name="sid"></param>
    /// <param name="maxCDProCorrect"></param>
    /// <param name="maxCDValCorrect"></param>
    public int Update_Unit_CD_Time(int sid, float maxCDProCorrect, float maxCDValCorrect)
    {
        if (_skillsMap == null || _skillsMap.Count <= 0)
        {
            return 0;
        }

        int re = 0;

        if (_skillsMap.ContainsKey(sid))
        {
            // The skill's _cd is read as milliseconds and passed to GetMaxCDTime in seconds. For
            // example, 8000 becomes 8.0.
            float maxCDTime = _skillsMap[sid]._cd * 1.0f / 1000;
            int cdtype = _skillsMap[sid]._cdtype;
            cdtype = cdtype == 6 ? sid : cdtype;
            if (cdtype <= 0)
            {
                return 0;
            }

            CDStruct nCDStruct = _skillsCDMap[cdtype];
            nCDStruct.maxCDProCorrect = maxCDProCorrect;
            nCDStruct.maxCDValCorrect = maxCDValCorrect;

            double resultMax = BattleAlgorithm.GetMaxCDTime((double)maxCDTime, (double)maxCDProCorrect, (double)maxCDValCorrect);

            re = (int)(resultMax * 1000);
            // Stored on the shared CD record, so every skill using this CD key sees the new
            // maximum.
            nCDStruct.maxTime = re;
        }

        return re;
    }

    /// <summary>
    /// 实时刷新cd时间(技能释放时)，当前时间雏形校正
    /// </summary>
    /// <param name="sid"></param>
    /// <param name="nowCDProCorrect"></param>
    /// <param name="nowCDValCorrect"></param>
    /// <returns></returns>
    public int Update_Unit_CD_Time_Cur(int sid, float nowCDProCorrect, float nowCDValCorrect)
    {
        if (_skillsMap == null || _skillsMap.Count <= 0)
        {
            return 0;
        }

        int re = 0;

        if (_skillsMap.ContainsKey(sid))
        {
            int cdtype = _skillsMap[sid]._cdtype;
            cdtype = cdtype == 6 ? sid : cdtype;
            if (cdtype <= 0)
            {
                return 0;
            }

            CDStruct nCDStruct = _skillsCDMap[cdtype];
            nCDStruct.nowCDProCorrect = nowCDProCorrect;
            nCDStruct.nowCDValCorrect = nowCDValCorrect;

            float maxtime = nCDStruct.maxTime * 1.0f / 1000;

            // The current time is derived from the stored maxTime, so Update_Unit_CD_Time must
            // have run for this key first.
            double tResultVal = BattleAlgorithm.GetNowCDTime(maxtime, (double)nCDStruct.nowCDProCorrect, (double)nCDStruct.nowCDValCorrect);

            re = (int)(tResultVal * 1000);
            // Overwrites the current time. It is not added to it as in ReplenishEnergy.
            nCDStruct.curTime = re;
        }

        return re;
    }

    /// <summary>
    /// 反初始化技能树
    /// </summary>
    /// <param name="nLeader"></param>
    public void UnInitSkillTree(int nLeader)
    {
        RemoveAllSkill(nLeader);
    }

    /// <summary>
    /// 部分调试信息
    /// </summary>
    public void Debug_SkillsMap_Info(uint uid)
    {
        // m_commonSkill must be loaded, because it is read without a null check.
        if (m_commonSkill._battlePassivenessVec != null)
        {
            for (int i = 0; i < m_commonSkill._battlePassivenessVec.Count; i++)
            {
                Debug.Log("-----m_commonSkill-Passiveness:" + m_commonSkill._battlePassivenessVec[i]);
            }
        }

        for (int i = 0; i < m_commonPassivenessVec.Count; i++)
        {
            Debug.Log("-----commonPassivenessID:" + m_commonPassivenessVec[i]);
        }

        if (_skillsMap == null || _skillsMap.Count <= 0)
        {
            return;
        }

        foreach (var v_pairs in _skillsMap)
        {
            //前缀为50000000 信息为正
            if (v_pairs.Key / 10000000 * 10000000 == 50000000)
            {
                Debug.LogWarning("------------------sid:" + v_pairs.Key + "  UID:" + mUnit.GetAttributeManager().GetUID());
            }
            else
            {
                Debug.Log("------------------sid:" + v_pairs.Key);
            }
        }

    }

    public Dictionary<int, BattleSequenceSkillInfo> GetSkillsMap()
    {
        return _skillsMap;
    }

    public BattleSequenceSkillInfo GetSkillsMapContainsKey(int sid)
    {
        // Unlike most lookups here, this needs _skillsMap to be non-null.
        if (_skillsMap.ContainsKey(sid))
        {
            return _skillsMap[sid];
        }
        return null;
    }

    public Dictionary<int, CDStruct> GetSkillsCDMap()
    {
        return _skillsCDMap;
    }

    /// <summary>
    /// 技能动画序列数
    /// </summary>
    public int GetSkillAction(int sid)
    {
        int re = 0;
        if (_skillsMap == null || _skillsMap.Count <= 0)
        {
            return re;
        }

        if (_skillsMap.ContainsKey(sid))
        {
            BattleSequenceSkillInfo nBattleSequenceSkillInfo = _skillsMap[sid];

            // Counts the positive action times, from 0 to 3, but only when the action name is set
            // and is not the literal text "null". For example, times of 0.5, 0 and 1.2 give 2.
            if (nBattleSequenceSkillInfo._actionName != null
                && !nBattleSequenceSkillInfo._actionName.Equals("null"))
            {
                if (nBattleSequenceSkillInfo._actionTime_1 > 0)
                {
                    re++;
                }
                if (nBattleSequenceSkillInfo._actionTime_2 > 0)
                {
                    re++;
                }
                if (nBattleSequenceSkillInfo._actionTime_3 > 0)
                {
                    re++;
                }
            }

            return re;
        }
        return re;
    }
    
    /// <summary>
    /// 获取当前时间
    /// </summary>
    /// <param name="sid"></param>
    /// <returns></returns>
    public int Get_Unit_CD_Time_Cur(int sid)
    {
        if (_skillsMap == null || _skillsMap.Count <= 0)
        {
            return 0;
        }

        if (_skillsMap.ContainsKey(sid))
        {
            int cdtype = _skillsMap[sid]._cdtype;
            cdtype = cdtype == 6 ? sid : cdtype;

            // Reads through the skill's CD key, so skills that share a key report the same value.
            // The key must exist in the CD map.
            return _skillsCDMap[cdtype].curTime;
        }

        return 0;
    }

    /// <summary>
    /// 获取最大时间
    /// </summary>
    /// <param name="sid"></param>
    /// <returns></returns>
    public int Get_Unit_CD_Time(int sid)
    {
        if (_skillsMap == null || _skillsMap.Count <= 0)
        {
            return 0;
        }

        if (_skillsMap.ContainsKey(sid))
        {
            int cdtype = _skillsMap[sid]._cdtype;
            cdtype = cdtype == 6 ? sid : cdtype;

            return _skillsCDMap[cdtype].maxTime;
        }

        return 0;
    }

    /// <summary>
    /// 该技能能否被强制释放
    /// </summary>
    /// <param name="sid"></param>
    /// <returns></returns>
    public bool ForceConjure(int sid)
    {
        if (_skillsMap == null || !_skillsMap.ContainsKey(sid))
        {
            return false;
        }

        // True only when the skill's condition type equals ConditionType.ForceConjure. Unknown
        // sids give false.
        if (_skillsMap[sid]._conditionType == (int)ConditionType.ForceConjure)
        {
            return true;
        }

        return false;
    }

    public void SetSkillIDCur(int sid)
    {
        _skillIDCur = sid;
    }

    public int GetSkillIDCur()
    {
        return _skillIDCur;
    }

    public bool iCommonSkill_Additioning(int sid)
    {
        if (m_commonSkill_addition == null)
        {
            return false;
        }

        // Compares the sid with the loaded addition sequence. It is false before any addition is
        // loaded.
        return m_commonSkill_addition._sid == sid;
    }

    /// <summary>
    /// 是否协同技
    /// </summary>
    /// <param name="sid"></param>
    /// <returns></returns>
    public bool iCooperateType(int sid)
    {
        if (_skillsMap == null)
        {
            return false;
        }

        if (_skillsMap.ContainsKey(sid))
        {
            BattleSequenceSkillInfo nBattleSequenceSkillInfo = null;
            if (_skillsMap.TryGetValue(sid, out nBattleSequenceSkillInfo))
            {
                // The condition type decides this. Unknown sids give false.
                return (int)ConditionType.CooperateType == nBattleSequenceSkillInfo._conditionType;
            }
        }

        return false;
    }

    /// <summary>
    /// 是否天赋技
    /// </summary>
    /// <param name="sid"></param>
    /// <returns></returns>
    public bool iZoariumType(int sid)
    {
        if (_skillsMap == null)
        {
            return false;
        }

        if (_skillsMap.ContainsKey(sid))
        {
            BattleSequenceSkillInfo nBattleSequenceSkillInfo = null;
            if (_skillsMap.TryGetValue(sid, out nBattleSequenceSkillInfo))
            {
                // Same check as iCooperateType, against ConditionType.ZoariumType.
                return (int)ConditionType.ZoariumType == nBattleSequenceSkillInfo._conditionType;
            }
        }

        return false;
    }

    public void UpdateSkillCD()
    {
        // Runs over every CD key, shared or not, so each cooldown record is ticked exactly once
        // per call even when several skills use it.
        for (int i = 0; i < _skillsCDKeysList.Count; i++)
        {

            CDStruct nCDStruct = _skillsCDMap[_skillsCDKeysList[i]];
            // Subtracts this frame's time in milliseconds. A value still above 0 can go slightly
            // negative, for example 10 minus 16 gives -6, and the next call resets it to 0.
            nCDStruct.curTime = nCDStruct.curTime > 0 ? nCDStruct.curTime - (int)(Time.deltaTime * 1000) : 0;
        }
    }

    void Update()
    {
        
    }
    
}
