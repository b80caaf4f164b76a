/*
 * Manages the passive skills of one battle unit. It keeps a table of passive skill infos keyed by
 * passive id, decodes their packed levels, and applies or reverses each passive result on the
 * unit's attribute and initiative managers. SetPassiveness is the single entry point: it sends a
 * result by its type to an UpdatePassiveness handler, where operation true applies the bonus and
 * false takes it back, mostly by adding the negated amount. Awake must run before any other
 * member, because it builds the dictionaries and caches the managers that the handlers read.
 * Visual effects spawned for passives are pooled objects kept per effect key, and ClearData hands
 * them back to the pool.
 */
using System.Collections.Generic;
using LuaFramework;
using UnityEngine;

public partial class PassivenessManager : MonoBehaviour
{
    /// <summary>
    /// Finds the battle manager by a fixed scene path and the sibling CUnit, then creates three
    /// dictionaries that ClearData and the handlers use without null checks. The skill tree
    /// dictionary is left null here and is built lazily on the first add.
    /// </summary>
    private void Awake()
    {
        log = false;
        // GameObject.Find returns null when the path is missing, and calling GetComponent on that
        // throws, so the scene must contain this object when the unit wakes.
        m_battleManager = GameObject.Find("EnvironmentRoot/BattleRoot").GetComponent<BattleManager>();
        mUnit = transform.GetComponent<CUnit>();
        m_passivitySkillEffectDic = new Dictionary<string, GameObject>();
        m_passivitySkillCountDownDic = new Dictionary<PassiveResultsType, Dictionary<ulong, PassiveResults>>();
        _passivenessFlagDic = new Dictionary<ulong, int>();
        m_AttributeManager = mUnit.GetAttributeManager();
        // The initiative manager may not be ready during Awake, depending on component order;
        // Start retries below.
        m_InitiativenessManager = mUnit.GetInitiativenessManager();
    }

    private void Start()
    {
        // Gives a second chance to cache the manager if Awake got null. The attack and skill
        // handlers dereference it directly and would throw on null.
        if (m_InitiativenessManager == null) m_InitiativenessManager = mUnit.GetInitiativenessManager();
    }

    private void Update()
    {
    }


    public void Debug_Info(string info)
    {
        // All debug output goes through this gate, so a unit logs only after Init or SetLog has
        // turned its flag on.
        if (log) Debug.Log(info);
    }

    public void SetLog(bool nLog)
    {
        log = nLog;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init(bool nLog)
    {
        // ClearData runs first so that pooled effects and counters from earlier use are released
        // before the flag is set; the skill tree table itself is not emptied here.
        ClearData();
        log = nLog;
    }

    /// <summary>
    /// 显示被动技能信息
    /// </summary>
    public void Debug_SkillsMap_Info(uint uid)
    {
        // Only ids are printed. An id whose value, with its last seven digits dropped, equals
        // 50000000 (for example 50001234) is logged as a warning together with the unit's UID;
        // every other id is logged as a plain line.
        if (m_passivitySkillTreeDic == null || m_passivitySkillTreeDic.Count <= 0) return;
        using (var enumerator = m_passivitySkillTreeDic.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                var item = enumerator.Current;
                if (item.Key / 10000000 * 10000000 == 50000000)
                    Debug.LogWarning("------------------psid:" + item.Key + " UID:" + mUnit.GetAttributeManager().GetUID());
                else
                    Debug.Log("------------------psid:" + item.Key);
            }
        }
    }
    
    /// <summary>
    /// 清除数据
    /// </summary>
    public void ClearData()
    {
        // Counters and flags are simply emptied, but each spawned effect is first returned to the
        // battle pool under its key; clearing the dictionary alone would lose track of those
        // pooled objects.
        _passivenessFlagDic.Clear();
        m_passivitySkillCountDownDic.Clear();
        if (m_passivitySkillEffectDic != null)
        {
            using (var enumerator = m_passivitySkillEffectDic.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var item = enumerator.Current;
                    BattlePrefabManager.Instance.ReturnBattleObjectToPool(item.Key, item.Value);
                }
            }
            m_passivitySkillEffectDic.Clear();
        }

        // The scratch dictionaries used by skill logic are dropped, so the next UseSkill_Start
        // call creates fresh ones.
        if (_dictObj != null)
        {
            _dictObj.Clear();
            _dictObj = null;
        }

        if (_dictTroop != null)
        {
            _dictTroop.Clear();
            _dictTroop = null;
        }
    }

    /// <summary>
    /// 添加1个被动技能
    /// </summary>
    public bool AddOnePassivitySkill(int _psid, int value, int nLeader)
    {
        // value packs three levels in base 1000: the skill level is in the lowest three digits,
        // the strengthen level in the next three, and the evolution level above them. For example,
        // 2003005 gives skill 5, strengthen 3 and evolution 2, and any value of zero or less gives
        // all zeros.
        if (m_passivitySkillTreeDic == null) m_passivitySkillTreeDic = new Dictionary<int, BattleSequenceSkillInfo_Pas>();
        var battleSequenceSkillInfo_Pas = new BattleSequenceSkillInfo_Pas();
        BattleSkillsManager.Instance.GetSequencePassiveSkillInfo(_psid, ref battleSequenceSkillInfo_Pas);
        var num = 1000;
        var skillLev = value <= 0 ? 0 : value % num;
        var strengthenLev = value < num ? 0 : (value / num) % num;
        var evolutionLev = value < num * num ? 0 : (value / (num * num)) % num;
        battleSequenceSkillInfo_Pas._lev = skillLev;
        battleSequenceSkillInfo_Pas._intensifyLev = strengthenLev;
        battleSequenceSkillInfo_Pas._evolutionLev = evolutionLev;
        // The levels are written into the info before this call, so UpdateSkillPasInfo can work
        // from both the info and the three level arguments.
        BattleSkillsManager.Instance.UpdateSkillPasInfo(ref battleSequenceSkillInfo_Pas, skillLev, strengthenLev, evolutionLev);
        // A psid that is already in the table keeps its stored entry, and the freshly built info
        // is discarded. The resource registration below still runs for it.
        if (!m_passivitySkillTreeDic.ContainsKey(_psid)) m_passivitySkillTreeDic.Add(_psid, battleSequenceSkillInfo_Pas);
        // Registers the skill's battle resources for the unit's camp. RemoveOnePassivitySkill and
        // UnInitPassivitySkillTree call the same method with false.
        BattleSkillsManager.Instance.initBattleSkillsResData_Pas(_psid, true, nLeader, mUnit.GetAttributeManager().GetCamp());
        return true;
    }

    private bool AddPasSkillByCondition(int nPsid, ref BattleSequenceSkillInfo_Pas nBattleSequenceSkillInfo_Pas)
    {
        return true;
    }

    /// <summary>
    /// 删除1个被动技能
    /// </summary>
    public bool RemoveOnePassivitySkill(int _psid, int nLeader)
    {
        // Returns false only when no table has ever been created. An absent id still yields true,
        // and no resource call is made.
        if (m_passivitySkillTreeDic == null) return false;
        if (m_passivitySkillTreeDic.ContainsKey(_psid))
        {
            var battleSequenceSkillInfo_Pas = m_passivitySkillTreeDic[_psid];
            battleSequenceSkillInfo_Pas = null;
            m_passivitySkillTreeDic.Remove(_psid);
            BattleSkillsManager.Instance.initBattleSkillsResData_Pas(_psid, false, nLeader, mUnit.GetAttributeManager().GetCamp());
        }

        return true;
    }

    /// <summary>
    /// Releases every passive currently held before adding any, so calling this twice for the same
    /// unit does not register the resources twice.
    /// </summary>
    public void InitPassivitySkillTree(UnitInfo nUnitInfo, int nLeader)
    {
        UnInitPassivitySkillTree(nLeader);
        if (nUnitInfo._passivitySkillTreeDic != null && nUnitInfo._passivitySkillTreeDic.Count > 0)
        {
            if (m_passivitySkillTreeDic == null) m_passivitySkillTreeDic = new Dictionary<int, BattleSequenceSkillInfo_Pas>();
            using (var enumerator = nUnitInfo._passivitySkillTreeDic.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var keyValuePair = enumerator.Current;
                    // The values of the unit info's tree dictionary are passive ids. The packed
                    // level for each comes from _skillInfoExtDic under that id, and an id with no
                    // entry there is skipped entirely.
                    var num2 = keyValuePair.Value;
                    if (nUnitInfo._skillInfoExtDic.ContainsKey(num2))
                    {
                        var value = nUnitInfo._skillInfoExtDic[keyValuePair.Value];
                        AddOnePassivitySkill(num2, value, nLeader);
                    }
                }
            }
        }
    }

    public void UnInitPassivitySkillTree(int nLeader)
    {
        if (m_passivitySkillTreeDic == null) return;
        // Each held id is released with the camp read at this moment. The table is emptied only
        // after the loop, because removing entries during enumeration would invalidate the
        // enumerator.
        using (var enumerator = m_passivitySkillTreeDic.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                var keyValuePair = enumerator.Current;
                var key = keyValuePair.Key;
                var battleSequenceSkillInfo_Pas = m_passivitySkillTreeDic[key];
                battleSequenceSkillInfo_Pas = null;
                BattleSkillsManager.Instance.initBattleSkillsResData_Pas(key, false, nLeader, mUnit.GetAttributeManager().GetCamp());
            }
        }

        m_passivitySkillTreeDic.Clear();
    }

    /// <summary>
    /// Returns the stored info object itself, so changes made by the caller affect this table.
    /// Returns null when the id is absent or the table is empty or missing.
    /// </summary>
    public BattleSequenceSkillInfo_Pas PassivityContainsKey(int nKey)
    {
        if (m_passivitySkillTreeDic != null && m_passivitySkillTreeDic.Count > 0 && m_passivitySkillTreeDic.ContainsKey(nKey))
        {
            var result = m_passivitySkillTreeDic[nKey];
            return result;
        }

        return null;
    }

    public bool IsPassivityContainsKey(int nKey)
    {
        // Gives the same answer as a null check on PassivityContainsKey, without fetching the
        // entry.
        if (m_passivitySkillTreeDic != null && m_passivitySkillTreeDic.Count > 0 && m_passivitySkillTreeDic.ContainsKey(nKey)) return true;
        return false;
    }

    public bool IsPassivityExist()
    {
        if (m_passivitySkillTreeDic != null && m_passivitySkillTreeDic.Count > 0) return true;
        return false;
    }

    public Dictionary<ulong, int> GetpassivenessFlagDic()
    {
        // Returns the live dictionary, not a copy; callers that modify it modify this manager's
        // state.
        return _passivenessFlagDic;
    }

    public bool IsPassivenessFlagExist()
    {
        // Checks only that the dictionary exists, not that it has entries; after Awake it is
        // always non-null.
        if (_passivenessFlagDic != null) return true;
        return false;
    }

    public Dictionary<int, BattleSequenceSkillInfo_Pas> GetPassivitySkillTreeDic()
    {
        // May be null until the first passive is added, and stays empty but non-null after
        // UnInitPassivitySkillTree.
        return m_passivitySkillTreeDic;
    }

    public Dictionary<PassiveResultsType, Dictionary<ulong, PassiveResults>> GetPassivitySkillCountDownDic()
    {
        // Holds results that are recorded rather than applied at once, grouped by result type and
        // then by the caller's key. Only HP recovery is routed here.
        return m_passivitySkillCountDownDic;
    }

    public bool IsPassivitySkillCountDownExist()
    {
        if (m_passivitySkillCountDownDic != null && m_passivitySkillCountDownDic.Count > 0) return true;
        return false;
    }

    /// <summary>
    /// operation true applies a result and false reverses it. Each apply must be paired with a
    /// reverse using the same results object, because most handlers undo the change by adding the
    /// negation of the same computed amount. Types with no case, and the MP and opponent cases
    /// below, change nothing.
    /// </summary>
    public void SetPassiveness(ulong key, PassiveResults results, bool operation)
    {
        var standardPrTp = (PassiveResultsType) results._prType;
        switch (standardPrTp)
        {
            case PassiveResultsType.Result_Recover_HP:
                // HP recovery is not added to any attribute here; it is stored in the countdown
                // dictionary for whatever reads GetPassivitySkillCountDownDic.
                UpdatePassiveness_Dic(PassiveResultsType.Result_Recover_HP, key, results, operation);
                break;
            case PassiveResultsType.Result_Recover_MP:
                break;
            case PassiveResultsType.Result_ADD_ATK:
                UpdatePassiveness_Result_ADD_ATK(key, results, operation);
                break;
            case PassiveResultsType.Result_ADD_ATK_By_BaseATK:
                UpdatePassiveness_Result_ADD_ATK_By_BaseATK(key, results, operation);
                break;
            case PassiveResultsType.Result_ADD_ATK_HARM_OPP:
            case PassiveResultsType.Result_ADD_ATK_ASSIST_OPP:
                break;
            case PassiveResultsType.Result_ADD_DEF:
                UpdatePassiveness_Result_ADD_DEF(key, results, operation);
                break;
            case PassiveResultsType.Result_ADD_DEF_By_BaseDEF:
                UpdatePassiveness_Result_ADD_DEF_By_BaseDEF(key, results, operation);
                break;
            case PassiveResultsType.Result_ADD_DEF_By_RaceTroop_Count:
                UpdatePassiveness_Result_ADD_DEF_By_RaceTroop_Count(key, results, operation);
                break;
            case PassiveResultsType.Result_ADD_ATK_DIS:
                UpdatePassiveness_Result_ADD_ATK_DIS(key, results, operation);
                break;
            case PassiveResultsType.Result_DISCOUNT_HARM:
                UpdatePassiveness_Result_DISCOUNT_HARM(key, results, operation);
                break;
            case PassiveResultsType.Result_ADD_DEADLY:
                UpdatePassiveness_Result_Result_ADD_DEADLY(key, results, operation);
                break;
            case PassiveResultsType.Result_ADD_MOVE_SPEED:
                UpdatePassiveness_Result_ADD_MOVE_SPEED(key, results, operation);
                break;
            case PassiveResultsType.Result_ADD_ATK_SPEED:
                UpdatePassiveness_Result_ADD_ATK_SPEED(key, results, operation);
                break;
            case PassiveResultsType.Result_Skill_Strengthen:
                UpdatePassiveness_Result_Skill_Strengthen(key, results, operation);
                break;
            case PassiveResultsType.Result_ADD_DODGE_WITH_Long_Distance_Warrior:
                UpdatePassiveness_Result_ADD_DODGE_WITH_Long_Distance_Warrior(key, results, operation);
                break;
            case PassiveResultsType.Result_ADD_DODGE_WITH_Near_Distance_Warrior:
                UpdatePassiveness_Result_ADD_DODGE_WITH_Near_Distance_Warrior(key, results, operation);
                break;
            case PassiveResultsType.Result_Weapon_Mastery_Stick:
                UpdatePassiveness_Weapon_Mastery_Stick(key, results, operation);
                break;
            case PassiveResultsType.Result_Weapon_Mastery_Nunchucks:
                UpdatePassiveness_Result_Weapon_Mastery_Nunchucks(key, results, operation);
                break;
            case PassiveResultsType.Result_Weapon_Mastery_Gloves:
                UpdatePassiveness_Result_Weapon_Mastery_Gloves(key, results, operation);
                break;
            case PassiveResultsType.Result_ADD_MAX_HP_By_BaseHP:
                UpdatePassiveness_Result_ADD_MAX_HP_By_BaseHP(key, results, operation);
                break;
            case PassiveResultsType.Result_ADD_MAX_HP:
                UpdatePassiveness_Result_ADD_MAX_HP(key, results, operation);
                break;
            case PassiveResultsType.Result_ADD_CRIT_HARM_EXT:
                UpdatePassiveness_Result_ADD_CRIT_HARM_EXT(key, results, operation);
                break;
            case PassiveResultsType.Result_ADD_PhyDamageCorrect:
                UpdatePassiveness_Result_PhyDamageCorrect(key, results, operation);
                break;
            case PassiveResultsType.Result_ADD_MagDamageCorrect:
                UpdatePassiveness_Result_MagDamageCorrect(key, results, operation);
                break;
            case PassiveResultsType.Result_BuffType_Damage_Percent:
                UpdatePassiveness_Result_BuffType_Damage_Percent(key, results, operation);
                break;
            case PassiveResultsType.Result_ADD_Fervor:
                UpdatePassiveness_Result_ADD_Fervor(key, results, operation);
                break;
            case PassiveResultsType.Result_ADD_Cure_Value:
                UpdatePassiveness_Result_ADD_Cure_Value(key, results, operation);
                break;
            case PassiveResultsType.Result_ADD_Hp_Limit:
                UpdatePassiveness_Result_ADD_Hp_Limit(key, results, operation);
                break;
            case PassiveResultsType.Result_ADD_ArmorBreak:
                UpdatePassiveness_Result_ADD_ArmorBreak(key, results, operation);
                break;
            case PassiveResultsType.Result_ADD_ATK_By_RaceTroop_Count:
                UpdatePassiveness_Result_ADD_ATK_By_RaceTroop_Count(key, results, operation);
                break;
            case PassiveResultsType.Result_ADD_UseSkill_Start:
                UpdatePassiveness_Result_ADD_UseSkill_Start(key, results, operation);
                break;
        }
    }

    public void UpdatePassiveness_Result_ADD_Fervor(ulong key, PassiveResults results, bool operation)
    {
        // The bonus is added once for each entry in the common skill's info list, so a list of two
        // entries adds it twice and an empty list adds nothing.
        var unitAtkSequenceSkillInfoVec = m_InitiativenessManager.GetCommonSkill()._battleSkillInfoVec;
        for (var i = 0; i < unitAtkSequenceSkillInfoVec.Count; i++)
        {
            var num = results._value;
            // Percent is whole-number based, as in the other attack handlers: atk 200 with
            // percent 10 adds 20.
            num += (int) (unitAtkSequenceSkillInfoVec[i]._atk * results._percent * 100 / 10000f);
            num = !operation ? num * -1 : num;
            m_AttributeManager.UpdateAttackExt(num);
        }
    }

    public void UpdatePassiveness_Result_ADD_Cure_Value(ulong key, PassiveResults results, bool operation)
    {
        // Both percentages are passed through unscaled; reversal passes their negations.
        var tempcap = !operation ? results._percent * -1f : results._percent;
        var tempcureInc = !operation ? results._percent_c * -1f : results._percent_c;
        m_AttributeManager.UpdateCureProCorrect(tempcap);
        m_AttributeManager.UpdateCureValueCorrect(tempcureInc);
    }

    public void UpdatePassiveness_Result_ADD_Hp_Limit(ulong key, PassiveResults results, bool operation)
    {
        // The offset is a percent of the current max HP plus the flat value: percent 10 on a max
        // HP of 1000, with value 50, gives 150.
        var newOffset = (!operation ? results._percent * -0.01f : results._percent * 0.01f) * m_AttributeManager.GetMaxHp();
        var newValue = !operation ? results._value * -1 : results._value;
        m_AttributeManager.SetHpOffset((int) newOffset + newValue);
    }

    public void UpdatePassiveness_Result_Skill_Strengthen(ulong key, PassiveResults results, bool operation)
    {
        // First searches every skill sequence for an info whose _uid equals _strengthenUId. The
        // inner break ends only the info scan, so the outer loop continues and a later matching
        // sequence replaces an earlier one.
        var enumerator = m_InitiativenessManager.GetSkillsMap();
        BattleSequenceSkillInfo battleSequenceSkillInfo = null;
        using (var enumerator2 = enumerator.GetEnumerator())
        {
            while (enumerator2.MoveNext())
            {
                var keyValuePair = enumerator2.Current;
                var value = keyValuePair.Value;
                if (null != value._battleSkillInfoVec && value._battleSkillInfoVec.Count > 0)
                    for (var i = 0; i < value._battleSkillInfoVec.Count; i++)
                    {
                        var unitAtkSequenceSkillInfo = value._battleSkillInfoVec[i];
                        if (results._strengthenUId != unitAtkSequenceSkillInfo._uid) continue;
                        battleSequenceSkillInfo = keyValuePair.Value;
                        break;
                    }
            }
        }

        // If no sequence matched, falls back to the additional common skill, matching either an
        // info's own uid or any uid in its _uidExtData list.
        if (null == battleSequenceSkillInfo)
        {
            var temp_AdditionSkill = m_InitiativenessManager.GetCommonSkill_Addition();
            if (null != temp_AdditionSkill._battleSkillInfoVec && temp_AdditionSkill._battleSkillInfoVec.Count > 0)
                for (var j = 0; j < temp_AdditionSkill._battleSkillInfoVec.Count; j++)
                {
                    if (null != battleSequenceSkillInfo) break;
                    var battleSkillInfo = temp_AdditionSkill._battleSkillInfoVec[j];
                    if (results._strengthenUId == battleSkillInfo._uid)
                    {
                        battleSequenceSkillInfo = m_InitiativenessManager.GetCommonSkill_Addition();
                        break;
                    }

                    if (null == battleSkillInfo._uidExtData || battleSkillInfo._uidExtData.Count <= 0) continue;
                    for (var k = 0; k < battleSkillInfo._uidExtData.Count; k++)
                        if (results._strengthenUId == battleSkillInfo._uidExtData[k]._uid)
                        {
                            battleSequenceSkillInfo = m_InitiativenessManager.GetCommonSkill_Addition();
                            break;
                        }
                }
        }

        // A uid found nowhere leaves every skill untouched.
        if (null == battleSequenceSkillInfo) return;

        // The strengthen kind decides which field grows; any string other than the three cases
        // below changes nothing.
        var sv = results._strengthenValueType;

        switch (sv)
        {
            case "atk":
                for (var temp = 0; temp < battleSequenceSkillInfo._battleSkillInfoVec.Count; temp++)
                {
                    var battleSkillInfoTemp = battleSequenceSkillInfo._battleSkillInfoVec[temp];
                    // atk grows by the flat value for each info whose own uid matches. When the
                    // sequence was found only through _uidExtData, no info matches here, so atk is
                    // unchanged.
                    if (results._strengthenUId == battleSkillInfoTemp._uid) battleSkillInfoTemp._atk += results._value;
                }

                break;
            case "probability":
                for (var temp = 0; temp < battleSequenceSkillInfo._battleSkillInfoVec.Count; temp++)
                {
                    var battleSkillInfoTemp = battleSequenceSkillInfo._battleSkillInfoVec[temp];
                    // Probability is stored as a fraction, so value 5 adds 0.05.
                    if (results._strengthenUId == battleSkillInfoTemp._uid) battleSkillInfoTemp._probability += results._value / 100f;
                }

                break;
            case "attributedata":
                for (var temp = 0; temp < battleSequenceSkillInfo._battleSkillInfoVec.Count; temp++)
                {
                    var battleSkillInfoTemp = battleSequenceSkillInfo._battleSkillInfoVec[temp];
                    // A duration grows by value percent of itself, so a _time of 4 with value 50
                    // becomes 6. Only entries whose attribute id equals _needAttributesid are
                    // changed.
                    if (results._strengthenUId == battleSkillInfoTemp._uid && null != battleSkillInfoTemp._sattributeData && battleSkillInfoTemp._sattributeData.Count > 0)
                        foreach (var sattributeData in battleSkillInfoTemp._sattributeData)
                            if (sattributeData._attributesid == results._needAttributesid)
                                sattributeData._time += sattributeData._time * results._value / 100f;
                    // Ext entries are scanned for every info in the sequence, whether or not the
                    // info's own uid matched, so an ext entry carrying the strengthen uid is
                    // scaled here as well.
                    if (null != battleSkillInfoTemp._uidExtData && battleSkillInfoTemp._uidExtData.Count > 0)
                        for (var l = 0; l < battleSkillInfoTemp._uidExtData.Count; l++)
                            if (battleSkillInfoTemp._uidExtData[l]._uid == results._strengthenUId && null != battleSkillInfoTemp._uidExtData[l]._sattributeData &&
                                battleSkillInfoTemp._uidExtData[l]._sattributeData.Count > 0)
                            foreach (var sattributeData in battleSkillInfoTemp._uidExtData[l]._sattributeData)
                                if (sattributeData._attributesid == results._needAttributesid)
                                    sattributeData._time += sattributeData._time * results._value / 100f;
                }

                break;
        }
    }

    public void UpdatePassiveness_Result_ADD_ATK_SPEED(ulong key, PassiveResults results, bool operation)
    {
        // Both offsets accumulate in the initiative manager. The attack cooldown is then rebuilt
        // from their totals, so it reflects every active speed passive, not only this one.
        var newCommonAtkOffset = !operation ? results._value * -1 : results._value;
        var newCommonAtkExtOffset = !operation ? results._value_c * -1 : results._value_c;
        m_InitiativenessManager.UpdateCommonAtkOffset(newCommonAtkOffset);
        m_InitiativenessManager.UpdateCommonAtkExtOffset(newCommonAtkExtOffset);
        // The result of GetAttactFrequency is scaled by 1000 and truncated, so 1.25 becomes 1250.
        var temp_newCommonAtkCD = (int) (BattleAlgorithm.GetAttactFrequency(m_InitiativenessManager.GetCommonAtkOffset(), m_InitiativenessManager.GetCommonAtkExtOffset()) * 1000d);
        m_InitiativenessManager.SetCommonAtkCD(temp_newCommonAtkCD);
    }

    public void UpdatePassiveness_Result_ADD_DODGE_WITH_Long_Distance_Warrior(ulong key, PassiveResults results, bool operation)
    {
        // The flat dodge is passed as it is, while the modifier is divided by 100, so a _value_c
        // of 15 becomes 0.15.
        var newDodge = !operation ? results._value * -1 : results._value;
        var newDodgeMod = (!operation ? results._value_c * -1 : results._value_c) / 100f;
        m_AttributeManager.UpdateDodge_With_Long_Distance_Warrion(newDodge);
        m_AttributeManager.UpdateDodge_With_Long_Distance_Warrion_Mod(newDodgeMod);
    }

    public void UpdatePassiveness_Result_ADD_DODGE_WITH_Near_Distance_Warrior(ulong key, PassiveResults results, bool operation)
    {
        var newDodge = !operation ? results._value * -1 : results._value;
        var newDodgeMod = (!operation ? results._value_c * -1 : results._value_c) / 100f;
        m_AttributeManager.UpdateDodge_With_Near_Distance_Warrion(newDodge);
        m_AttributeManager.UpdateDodge_With_Near_Distance_Warrion_Mod(newDodgeMod);
    }

    public void UpdatePassiveness_Result_ADD_MOVE_SPEED(ulong key, PassiveResults results, bool operation)
    {
        // Percent is a fraction here, not a whole number. Speed 10 with percent 0.2 and value 2
        // becomes 14, and reversal computes (14 - 2) / 1.2 = 10, undoing the two steps in the
        // opposite order.
        var newSpeed = m_AttributeManager.GetSpeed();
        if (operation)
            newSpeed = newSpeed * (1 + results._percent) + results._value;
        else
            newSpeed = (newSpeed - results._value) / (1 + results._percent);

        m_AttributeManager.SetSpeed(newSpeed, 20);
    }

    public void UpdatePassiveness_Result_Result_ADD_DEADLY(ulong key, PassiveResults results, bool operation)
    {
        // Reversal passes zero rather than a negated amount, and the percent is truncated to an
        // int before it is passed.
        m_AttributeManager.SetDeadlyStruct_Deadly(!operation ? 0 : results._value);
        m_AttributeManager.SetDeadlyStruct_Value(!operation ? 0 : (int) results._percent);
    }

    public void UpdatePassiveness_Result_DISCOUNT_HARM(ulong key, PassiveResults results, bool operation)
    {
        // Follows the same pattern: reversal passes zeros, not negated amounts.
        m_AttributeManager.SetDiscount_PhysicalHarm(!operation ? 0 : results._value, !operation ? 0 : results._percent);
    }

    public void UpdatePassiveness_Result_ADD_DEF(ulong key, PassiveResults results, bool operation)
    {
        // Flat defence goes through UpdateDef_Update. The long-range and near-range extras are
        // read, changed and written back: _value_c goes to the long extra and _value_h to the near
        // extra.
        var l_def = !operation ? results._value * -1 : results._value;
        m_AttributeManager.UpdateDef_Update(l_def);
        var temp_Long_Ext = m_AttributeManager.GetDef_Update_Long_Ext();
        var long_def = !operation ? results._value_c * -1 : results._value_c;
        temp_Long_Ext += long_def;
        var temp_Near_Ext = m_AttributeManager.GetDef_Update_Near_Ext();
        var near_def = !operation ? results._value_h * -1 : results._value_h;
        temp_Near_Ext += near_def;
        m_AttributeManager.SetDef_Update_Long_Ext(temp_Long_Ext);
        m_AttributeManager.SetDef_Update_Near_Ext(temp_Near_Ext);
    }

    public void UpdatePassiveness_Result_ADD_DEF_By_BaseDEF(ulong key, PassiveResults results, bool operation)
    {
        // Base defence is scaled by percent as a whole number, then the flat value is added: base
        // 300, percent 10 and value 5 give 35.
        var value = (int) (m_AttributeManager.GetBaseDEF() * 1f * results._percent / 100f);
        value += results._value;
        value = !operation ? value * -1 : value;
        m_AttributeManager.UpdateDef_Update(value);
    }

    public void UpdatePassiveness_Result_ADD_DEF_By_RaceTroop_Count(ulong key, PassiveResults results, bool operation)
    {
        // Reversal removes the whole amount tracked as the troop-count defence total, not just
        // this passive's share, and subtracts the same amount from the defence update.
        if (!operation)
        {
            var troopCount = m_AttributeManager.GetTroopCountUpdateDef();
            m_AttributeManager.UpdateTroopCountUpdateDef(-troopCount);
            m_AttributeManager.UpdateDef_Update(-troopCount);
        }
        else
        {
            // With no troop dictionary the apply is skipped, so nothing is tracked for a later
            // reversal either.
            var tmpDic = mUnit.BFLogic.TroopObjDic;
            if (tmpDic == null)
                return;
            var count = 0;
            // Camps are taken to be 1 and 2. A _targetCamp of 1 counts the unit's own camp, and
            // any other value counts the other camp.
            var campId = mUnit.GetAttributeManager().GetCamp() != 1 ? 2 : 1;
            if (results._targetCamp != 1)
                campId = mUnit.GetAttributeManager().GetCamp() != 1 ? 1 : 2;
            using (var enumerator = tmpDic.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var current = enumerator.Current;
                    int camp = current.Value.Camp;
                    var race = current.Value.Race;
                    uint tid = current.Value.Tid;
                    // Counts matching troops other than the one whose Tid equals this unit's tID;
                    // the tier checks below add 1 for the unit itself.
                    if (camp == campId && race == results._targetRace && tid != mUnit.tID) count++;
                }
            }

            var def = m_AttributeManager.GetDef();
            var raceDef = results._value * count;
            // The flat value per troop times the count, plus a percent of current defence: value 4
            // with 3 troops, and percent 10 on defence 200, gives 12 + 20 = 32.
            raceDef += (int) (def * results._percent * 100 / 10000f);
            var conditionPlus = 0;
            var conditionPlusC = 0;
            var cc = results._conditionCount;
            var cc_c = results._conditionCount_c;
            // At most one tier applies, and the _conditionCount_c tier is checked first; a
            // threshold of zero disables its tier. With 3 other troops, a cc_c of 5 and a cc of 3,
            // the team size is 4, so the first tier fails and the second adds _value_h plus
            // _percent_h percent of defence.
            if (count + 1 >= cc_c && cc_c != 0)
            {
                conditionPlus = results._value_c;
                conditionPlus += (int) (def * results._percent_c * 100 / 10000f);
            }
            else if (count + 1 >= cc && cc != 0)
            {
                conditionPlusC = results._value_h;
                conditionPlusC += (int) (def * results._percent_h * 100 / 10000f);
            }

            var add_def = raceDef + conditionPlus + conditionPlusC;
            // The amount is also added to its own total, which is what reversal reads to take the
            // bonus back.
            m_AttributeManager.UpdateTroopCountUpdateDef(add_def);
            m_AttributeManager.UpdateDef_Update(add_def);
        }
    }

    public void UpdatePassiveness_Result_ADD_UseSkill_Start(ulong key, PassiveResults results, bool operation)
    {
        // Only applying triggers anything. Reversal, a null result or a null ext list return at
        // once.
        if (results == null || results._uidExtData == null || !operation) return;

        // The scratch dictionaries are created once, reused across calls, passed by ref to the
        // skill logic, and released by ClearData.
        if (_dictObj == null)
            _dictObj = new Dictionary<uint, CUnit>();
        if (_dictTroop == null)
            _dictTroop = new Dictionary<uint, CTroop>();
        // The unit is passed in both unit positions, together with its current world position.
        if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(mUnit, transform.position, false, results._uidExtData, mUnit, ref _dictObj, ref _dictTroop, 0, null);
    }

    public void UpdatePassiveness_Result_ADD_ATK_By_RaceTroop_Count(ulong key, PassiveResults results, bool operation)
    {
        // Reversal takes back the whole attack total tracked for troop counts and returns before
        // any counting.
        if (!operation)
        {
            var troopCount = m_AttributeManager.GetTroopCountATKExt();
            m_AttributeManager.UpdateTroopCountATKExt(-troopCount);
            m_AttributeManager.UpdateAttackExt(-troopCount);
            return;
        }

        var tmpDic = mUnit.BFLogic.TroopObjDic;
        if (tmpDic == null) return;
        var count = 0;
        var campId = mUnit.GetAttributeManager().GetCamp() != 1 ? 2 : 1;
        if (results._targetCamp != 1) campId = mUnit.GetAttributeManager().GetCamp() != 1 ? 1 : 2;
        using (var enumerator = tmpDic.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                var current = enumerator.Current;
                int camp = current.Value.Camp;
                var race = current.Value.Race;
                uint tid = current.Value.Tid;
                if (camp == campId && race == results._targetRace && tid != mUnit.tID) count++;
            }
        }

        // Uses the same counting and tier rules as the defence version. The differences are that
        // the tier bonuses are measured on current ATK and the base term has no percent part:
        // value 5 with 2 troops gives 10 before the tiers.
        var addNum = results._value * count;
        var conditionPlusC = 0;
        var conditionPlusH = 0;
        var cc = results._conditionCount;
        var cc_c = results._conditionCount_c;
        if (count + 1 >= cc_c && cc_c != 0)
        {
            var atk = m_AttributeManager.GetATK();
            conditionPlusC = results._value_c;
            conditionPlusC += (int) (atk * results._percent_c * 100 / 10000f);
        }
        else if (count + 1 >= cc && cc != 0)
        {
            var atk = m_AttributeManager.GetATK();
            conditionPlusH = results._value_h;
            conditionPlusH += (int) (atk * results._percent_h * 100 / 10000f);
        }

        var total = addNum + conditionPlusC + conditionPlusH;
        // The total is applied, and added to the tracked total, once for each entry in the common
        // skill's info list.
        var unitAtkSequenceSkillInfoVec = m_InitiativenessManager.GetCommonSkill()._battleSkillInfoVec;
        for (var i = 0; i < unitAtkSequenceSkillInfoVec.Count; i++)
        {
            total = !operation ? total * -1 : total;
            m_AttributeManager.UpdateTroopCountATKExt(total);
            m_AttributeManager.UpdateAttackExt(total);
        }
    }


    public void UpdatePassiveness_Result_ADD_MAX_HP(ulong key, PassiveResults results, bool operation)
    {
        var value = !operation ? results._value * -1 : results._value;
        m_AttributeManager.SetHpOffset(value);
    }

    public void UpdatePassiveness_Result_ADD_MAX_HP_By_BaseHP(ulong key, PassiveResults results, bool operation)
    {
        // Base HP is scaled by percent as a whole number, then the flat value is added: base 800,
        // percent 25 and value 0 give 200.
        var value = (int) (m_AttributeManager.GetBaseHP() * 1f * results._percent / 100f);
        value += results._value;
        value = !operation ? value * -1 : value;
        m_AttributeManager.SetHpOffset(value);
    }

    public void UpdatePassiveness_Result_ADD_CRIT_HARM_EXT(ulong key, PassiveResults results, bool operation)
    {
        var newCritHarmExt = !operation ? results._value * -1 : results._value;
        m_AttributeManager.UpdateCritHarmExt(newCritHarmExt);
    }

    public void UpdatePassiveness_Result_PhyDamageCorrect(ulong key, PassiveResults results, bool operation)
    {
        var newPhyDamageCorrect = !operation ? results._value * -1 : results._value;
        // Turns a whole-number percent into a fraction, so 15 becomes 0.15.
        var temp = newPhyDamageCorrect * 1f / 100;
        m_AttributeManager.UpdatePhyDamageCorrect(temp);
    }

    public void UpdatePassiveness_Result_MagDamageCorrect(ulong key, PassiveResults results, bool operation)
    {
        var newMagDamageCorrect = !operation ? results._value * -1 : results._value;
        var temp = newMagDamageCorrect * 1f / 100;
        m_AttributeManager.UpdateMagDamageCorrect(temp);
    }

    public void UpdatePassiveness_Result_BuffType_Damage_Percent(ulong key, PassiveResults results, bool operation)
    {
        // _value is reused as the buff type to change, and _percent, truncated to an int, is the
        // amount.
        var newBuffTypeDamagePercent = (int) (!operation ? results._percent * -1 : results._percent);
        m_AttributeManager.UpdateBufTypeDamagePercent((SBuffType) results._value, newBuffTypeDamagePercent);
    }

    public void UpdatePassiveness_Result_ADD_ArmorBreak(ulong key, PassiveResults results, bool operation)
    {
        var newValue = !operation ? results._value * -1 : results._value;
        m_AttributeManager.UpdateArmorBreakValue(newValue);
    }


    /// <summary>
    ///     技艺类型-兵器：棒类型
    /// </summary>
    public void UpdatePassiveness_Weapon_Mastery_Stick(ulong key, PassiveResults results, bool operation)
    {
        // Works the same way as ADD_ATK: the value plus a percent of each common skill entry's
        // atk, applied once per entry.
        var unitAtkSequenceSkillInfoVec = m_InitiativenessManager.GetCommonSkill()._battleSkillInfoVec;
        for (var i = 0; i < unitAtkSequenceSkillInfoVec.Count; i++)
        {
            var num = results._value;
            num += (int) (unitAtkSequenceSkillInfoVec[i]._atk * results._percent * 100 / 10000f);
            num = !operation ? num * -1 : num;
            m_AttributeManager.UpdateAttackExt(num);
        }
    }

    /// <summary>
    ///     技艺类型-兵器：拳套类型
    /// </summary>
    public void UpdatePassiveness_Result_Weapon_Mastery_Gloves(ulong key, PassiveResults results, bool operation)
    {
        // One pair of amounts raises dodge against both long-range and near-range attackers.
        var newDodge = !operation ? results._value * -1 : results._value;
        var newDodgeMod = (!operation ? results._value_c * -1 : results._value_c) / 100f;
        m_AttributeManager.UpdateDodge_With_Long_Distance_Warrion(newDodge);
        m_AttributeManager.UpdateDodge_With_Long_Distance_Warrion_Mod(newDodgeMod);
        m_AttributeManager.UpdateDodge_With_Near_Distance_Warrion(newDodge);
        m_AttributeManager.UpdateDodge_With_Near_Distance_Warrion_Mod(newDodgeMod);
    }

    /// <summary>
    ///     技艺类型-兵器：双节棍类型
    /// </summary>
    public void UpdatePassiveness_Result_Weapon_Mastery_Nunchucks(ulong key, PassiveResults results, bool operation)
    {
        // The modifier is divided by 100, but the flat crit value is not.
        var newCritValue = !operation ? results._value * -1 : results._value;
        var newCritValueMod = (!operation ? results._value_c * -1 : results._value_c) / 100f;
        m_AttributeManager.UpdateCritValue(newCritValue);
        m_AttributeManager.UpdateCritValueMod(newCritValueMod);
    }

    /// <summary>
    ///     被动攻击
    /// </summary>
    public void UpdatePassiveness_Result_ADD_ATK(ulong key, PassiveResults results, bool operation)
    {
        var unitAtkSequenceSkillInfoVec = m_InitiativenessManager.GetCommonSkill()._battleSkillInfoVec;
        for (var i = 0; i < unitAtkSequenceSkillInfoVec.Count; i++)
        {
            var num = results._value;
            // Percent is a whole number measured on each entry's own atk, so atk 150 with percent
            // 20 adds 30 on top of the flat value.
            num += (int) (unitAtkSequenceSkillInfoVec[i]._atk * results._percent * 100 / 10000f);
            num = !operation ? num * -1 : num;
            m_AttributeManager.UpdateAttackExt(num);
        }
    }

    /// <summary>
    ///     被动攻击
    /// </summary>
    public void UpdatePassiveness_Result_ADD_ATK_By_BaseATK(ulong key, PassiveResults results, bool operation)
    {
        var unitAtkSequenceSkillInfoVec = m_InitiativenessManager.GetCommonSkill()._battleSkillInfoVec;
        for (var i = 0; i < unitAtkSequenceSkillInfoVec.Count; i++)
        {
            var num = results._value;
            // Uses base ATK instead of each entry's atk, so every entry adds the same amount, once
            // per entry.
            num += (int) (m_AttributeManager.GetBaseATK() * results._percent * 100 / 10000f);
            num = !operation ? num * -1 : num;
            m_AttributeManager.UpdateAttackExt(num);
        }
    }

    /// <summary>
    ///     被动攻击距离
    /// </summary>
    public void UpdatePassiveness_Result_ADD_ATK_DIS(ulong key, PassiveResults results, bool operation)
    {
        // Percent is scaled by 0.1 before being added to the attack distance, so 5 adds 0.5.
        var deltaValue = !operation ? results._percent * -0.1f : results._percent * 0.1f;
        var newAttackDistance = m_AttributeManager.GetAttackDistance() + deltaValue;
        m_AttributeManager.SetAttackDistance(newAttackDistance);
    }

    private void UpdatePassiveness_Dic(PassiveResultsType PsKey, ulong key, PassiveResults results, bool operation)
    {
        // The first result of a type creates that type's inner dictionary.
        if (operation && !m_passivitySkillCountDownDic.ContainsKey(PsKey))
        {
            var tempDic = new Dictionary<ulong, PassiveResults>();
            tempDic.Add(key, results);
            m_passivitySkillCountDownDic.Add(PsKey, tempDic);
        }
        else if (operation && m_passivitySkillCountDownDic.ContainsKey(PsKey))
        {
            // Adding a key that is already present under this type throws, so a key must be
            // removed before it is added again.
            m_passivitySkillCountDownDic[PsKey].Add(key, results);
        }
        else if (!operation && m_passivitySkillCountDownDic.ContainsKey(PsKey) && m_passivitySkillCountDownDic[PsKey].ContainsKey(key))
        {
            // Removing an unknown key is ignored, and the inner dictionary remains even after it
            // is emptied.
            m_passivitySkillCountDownDic[PsKey].Remove(key);
        }
    }

    public bool UpdateOneSkill_By_Passiveness(ulong key, PassiveResults results, bool operation)
    {
        // Returns false when there is no skills map or the result is disabled. Otherwise it
        // returns true whatever the type, even when nothing was changed.
        if (null == m_InitiativenessManager || null == m_InitiativenessManager.GetSkillsMap()
                                            || m_InitiativenessManager.GetSkillsMap().Count <= 0) return false;
        if (!results._enable) return false;
        var standardPrTp = (PassiveResultsType) results._prType;
        switch (standardPrTp)
        {
            case PassiveResultsType.Nothing:
                break;
            case PassiveResultsType.Result_ADD_ATK_DIS:
                // Unlike UpdatePassiveness_Result_ADD_ATK_DIS, this adds the raw percent to every
                // skill's radius with no scaling.
                var newVaule = !operation ? results._percent * -1 : results._percent * 1;
                var enumerator = m_InitiativenessManager.GetSkillsMap().GetEnumerator();
                while (enumerator.MoveNext())
                {
                    var keyValue = enumerator.Current;
                    keyValue.Value._radius += newVaule;
                }

                break;
        }

        return true;
    }

    /// <summary>
    ///     标记：团体技能产生的buff
    /// </summary>
    public bool Mark_Unit_Skill_Passiveness_Flag(int _psid, ulong key, PassiveResults result, bool operation, bool isShowEffect)
    {
        // Returns false when the id is not held, and true whenever it is held, whether or not an
        // effect was changed.
        if (null == m_passivitySkillTreeDic) return false;
        if (m_passivitySkillTreeDic.Count <= 0) return false;
        if (m_passivitySkillTreeDic.ContainsKey(_psid))
        {
            var skip = m_AttributeManager.GetSkip();
            var effectMode = m_passivitySkillTreeDic[_psid]._effectMode;
            var effectPath = m_passivitySkillTreeDic[_psid]._effectPath;
            var enable = m_passivitySkillTreeDic[_psid]._enable;
            var bind = (ROLE_EFFECT_BIND) m_passivitySkillTreeDic[_psid]._effectBind;

            // An effect mode or path that is null, or is the literal string "null", means the
            // passive has no visual.
            if (null != effectMode && null != effectPath
                                   && !effectMode.Equals("null") && !effectPath.Equals("null"))
            {
                if (!operation)
                {
                    // Effects are keyed by effect mode, so passives sharing one mode share a
                    // single instance, and the first removal returns it to the pool.
                    if (null != m_passivitySkillEffectDic && m_passivitySkillEffectDic.ContainsKey(effectMode))
                    {
                        BattlePrefabManager.Instance.ReturnBattleObjectToPool(effectMode, m_passivitySkillEffectDic[effectMode]);
                        m_passivitySkillEffectDic.Remove(effectMode);
                    }
                }
                else if (operation)
                {
                    // A second apply with the same mode spawns nothing, and nothing spawns while
                    // the skip flag is set or the info is disabled.
                    if (enable && null != m_passivitySkillEffectDic && !m_passivitySkillEffectDic.ContainsKey(effectMode) && !skip)
                    {
                        var temp = BattlePrefabManager.Instance.GetBattlePoolObject(effectMode);
                        // The pooled object is parented to the unit's bind point and reset to zero
                        // position, zero rotation and unit scale, so it sits exactly on that point
                        // whatever transform it had in the pool.
                        temp.transform.parent = mUnit.GetBind(bind);
                        temp.transform.localPosition = Vector3.zero;
                        temp.transform.localScale = Vector3.one;
                        temp.transform.localRotation = Quaternion.Euler(Vector3.zero);
                        m_passivitySkillEffectDic.Add(effectMode, temp);
                    }
                }
            }

            return true;
        }

        return false;
    }
}
