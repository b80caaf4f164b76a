/*
 * Keeps the timed buffs and debuffs on one battle unit. Attribute entries change a stat or state
 * when applied and, when their _reset is 1, undo the change on removal; sequelae entries apply HP
 * changes on a repeating tick; an immunity table blocks incoming entries by buff type and
 * category. Incoming entries arrive on a BattleHarmInfo and pass through the
 * UpdateFightInfoDetail_Attribute and UpdateFightInfoDetail_Sequelaee overloads, which filter them
 * and either keep them in _attributeList or _sequelaeList or hand them back to the skill logic's
 * pool. FixedUpdate only advances timers, expires immunities and moves the unit for knock-away,
 * pull, launch and levitate states; expired entries are reverted and pooled by the parameterless
 * overloads. Removals are queued in _removeAttributeDic and _removsequelaeDic and carried out
 * inside those passes, so loops over the live lists keep valid indices.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

public partial class BufferManager : MonoBehaviour
{
    /// <summary>
    /// Sets up the empty collections and caches the unit's managers. The battle manager is found by
    /// scene path, so a scene without an object at "EnvironmentRoot/BattleRoot" carrying a
    /// BattleManager makes GetComponent throw here.
    /// </summary>
    public void Awake()
    {
        // Logging stays off until SetLog or Init turns it on; Debug_Info reads this flag.
        log = false;
        // The battlefield logic fetched from this manager (bFLogic) owns the skill logic whose
        // pools every removed entry goes back to, and it keeps the per-type counts updated below.
        m_battleManager = GameObject.Find("EnvironmentRoot/BattleRoot").GetComponent<BattleManager>();
        // _removeAttributeDic and _removsequelaeDic are lists used as removal queues; entries are
        // added while lists are being walked and removed later in one pass.
        _attributeList = new List<BattleFightInfo_Attribute>();
        _removeAttributeDic = new List<BattleFightInfo_Attribute>();
        _sequelaeList = new List<BattleFightInfo_Sequelae>();
        _removsequelaeDic = new List<BattleFightInfo_Sequelae>();
        // Immunities are keyed by the buff type digits followed by the category digits, the same
        // key FiltrationImmune builds from an incoming entry.
        _immuneBufDic = new Dictionary<string, BattleImmuneBuf>();
        _removeImmuneBufDic = new Dictionary<string, BattleImmuneBuf>();
        // mUnit must be a CUnit on the same GameObject; every manager below is read from it, and
        // FixedUpdate does nothing while it is null.
        mUnit = transform.GetComponent<CUnit>();
        bFLogic = m_battleManager.GetBattlefieldLodgic();
        m_AttributeManager = mUnit.GetAttributeManager();
        m_InitiativenessManager = mUnit.GetInitiativenessManager();
        m_StatusManager = mUnit.GetStatusManager();
        m_EffectManager = mUnit.GetEffectManager();
        m_UIPanelManager = mUnit.GetUIPanelManager();
    }
    /// <summary>
    /// Writes info to the Unity console only when log is true, so debug traces can be left in calls
    /// without cost in normal play.
    /// </summary>
    public void Debug_Info(string info)
    {
        if (log)
        {
            Debug.Log(info);
        }
    }
    /// <summary>
    /// Unity runs every Awake before any Start, so a manager that the unit had not yet created
    /// during this component's Awake can be picked up here. The attribute manager is not
    /// re-fetched, so it must already be set by Awake.
    /// </summary>
    public void Start()
    {
        if (m_InitiativenessManager == null)
        {
            m_InitiativenessManager = mUnit.GetInitiativenessManager();
        }
        if (m_StatusManager == null)
        {
            m_StatusManager = mUnit.GetStatusManager();
        }
        if (m_EffectManager == null)
        {
            m_EffectManager = mUnit.GetEffectManager();
        }
        if (m_UIPanelManager == null)
        {
            m_UIPanelManager = mUnit.GetUIPanelManager();
        }
    }
    /// <summary>
    /// Only swaps the unit reference; the cached managers still belong to the previous unit until
    /// Awake or Start reads them again.
    /// </summary>
    private void SetDelegate(CUnit nUnit)
    {
        mUnit = nUnit;
    }
    public void SetLog(bool nLog)
    {
        log = nLog;
    }
    /// <summary>
    /// Clears all lists first, returning their entries to the pools, then sets the log flag, so a
    /// reused unit starts with no buffs.
    /// </summary>
    public void Init(bool nLog)
    {
        ClearData();
        log = nLog;
    }
    /// <summary>
    /// Runs each physics step: timers first, then immunity expiry, then the four movement states.
    /// Reverting and pooling expired entries is not done here; it happens in the parameterless
    /// UpdateFightInfoDetail_Attribute and UpdateFightInfoDetail_Sequelaee.
    /// </summary>
    public void FixedUpdate()
    {
        if (mUnit == null)
        {
            return;
        }
        // While the attribute manager reports pause, no timer advances and no movement is applied,
        // so buff durations freeze in place.
        if (m_AttributeManager.GetPause())
        {
            return;
        }
        UpdateAttributeExt();
        UpdateSequelaeExt();
        UpdateImmuneBuf();
        // The movement updates read and write the same accelerated speed values on the attribute
        // manager, so at most one of impact and strike-to-fly should be active at a time for their
        // speed curves to hold.
        UpdateImpact();
        UpdateAttract();
        UpdateStrikeTofly();
        UpdateLevitate();
    }
    /// <summary>
    /// Returns every entry in the live and queued lists to the skill logic's pools and empties all
    /// collections. Unlike CleanAllAttribute it does not call UpdateAttribute with reset 1 or turn
    /// effects off, so stats changed by active entries are left as they are.
    /// </summary>
    public void ClearData()
    {
        // When bFLogic or its skill logic is missing, the lists are still cleared, but their
        // entries are dropped without going back to a pool.
        if (_attributeList != null)
        {
            //此处回收
            if ((bFLogic != null) && bFLogic.m_skillLogic != null)
            {
                for (int i = 0; i < _attributeList.Count; ++i)
                {
                    BattleFightInfo_Attribute child = _attributeList[i];
                    bFLogic.m_skillLogic.ReturnAttributePrefabToPool(ref child);
                }
            }
            _attributeList.Clear();
        }
        if (_removeAttributeDic != null)
        {
            if ((bFLogic != null) && bFLogic.m_skillLogic != null)
            {
                for (int i = 0; i < _removeAttributeDic.Count; ++i)
                {
                    BattleFightInfo_Attribute child = _removeAttributeDic[i];
                    bFLogic.m_skillLogic.ReturnAttributePrefabToPool(ref child);
                }
            }
            _removeAttributeDic.Clear();
        }
        if (_sequelaeList != null)
        {
            //此处回收
            if ((bFLogic != null) && bFLogic.m_skillLogic != null)
            {
                for (int i = 0; i < _sequelaeList.Count; ++i)
                {
                    BattleFightInfo_Sequelae child = _sequelaeList[i];
                    bFLogic.m_skillLogic.ReturnSequelaePrefabToPool(ref child);
                }
            }
            _sequelaeList.Clear();
        }
        if (_removsequelaeDic != null)
        {
            if ((bFLogic != null) && bFLogic.m_skillLogic != null)
            {
                for (int i = 0; i < _removsequelaeDic.Count; ++i)
                {
                    BattleFightInfo_Sequelae child = _removsequelaeDic[i];
                    bFLogic.m_skillLogic.ReturnSequelaePrefabToPool(ref child);
                }
            }
            _removsequelaeDic.Clear();
        }
        // Immunity records are plain objects created in SetImmuneBuf and are not pooled, so
        // clearing the dictionaries is enough to drop them.
        if (_immuneBufDic != null)
        {
            if (_immuneBufDic.Count > 0)
            {
                foreach (KeyValuePair<string, BattleImmuneBuf> item in _immuneBufDic)
                {
                    BattleImmuneBuf temp= item.Value;
                    temp = null;
                }
            }
            _immuneBufDic.Clear();
        }
        if (_removeImmuneBufDic != null)
        {
            if (_removeImmuneBufDic.Count > 0)
            {
                foreach (KeyValuePair<string, BattleImmuneBuf> item in _removeImmuneBufDic)
                {
                    BattleImmuneBuf temp = item.Value;
                    temp = null;
                }
            }
            _removeImmuneBufDic.Clear();
        }
    }
    /// <summary>
    /// Advances only immunities whose _updateType is 1; any other update type is never expired here
    /// and stays until SetImmuneBuf is called with operation false or ClearData runs.
    /// </summary>
    private void UpdateImmuneBuf()
    {
        if (_immuneBufDic != null && _immuneBufDic.Count > 0)
        {
            //遍历
            BattleImmuneBuf itemValue;
            Dictionary<string, BattleImmuneBuf>.Enumerator it = _immuneBufDic.GetEnumerator();
            while (it.MoveNext())
            {
                KeyValuePair<string, BattleImmuneBuf> item = it.Current;
                itemValue = item.Value;
                // Worked example: _sustainTime 3 and a 0.02 s step expire the record on the 150th
                // step, when _curTime reaches 3.
                if (itemValue._updateType == 1)
                {
                    itemValue._curTime += Time.deltaTime;
                    if (itemValue._curTime >= itemValue._sustainTime)
                    {
                        // _curTime is clamped so it never reports more than the full duration.
                        itemValue._curTime = itemValue._sustainTime;
                        //rm
                        if (!_removeImmuneBufDic.ContainsValue(itemValue))
                        {
                            _removeImmuneBufDic.Add(itemValue._key, itemValue);
                        }
                    }
                }
            }
        }
        // Second pass: removes each queued record from the live table after enumeration of that
        // table has finished, then empties the queue.
        if (_removeImmuneBufDic != null && _removeImmuneBufDic.Count > 0)
        {
            //遍历
            BattleImmuneBuf iBI;
            Dictionary<string, BattleImmuneBuf>.Enumerator it = _removeImmuneBufDic.GetEnumerator();
            while (it.MoveNext())
            {
                KeyValuePair<string, BattleImmuneBuf> item = it.Current;
                iBI = item.Value;
                if (_immuneBufDic.ContainsKey(iBI._key))
                {
                    _immuneBufDic.Remove(iBI._key);
                    iBI = null;
                }
            }
            _removeImmuneBufDic.Clear();
        }
    }
    /// <summary>
    /// Returns true and sets _enable to false on the incoming entry when an immunity with the same
    /// type and category key exists and either the entry's buff type is 1 or its level is below the
    /// immunity's level. With no immunities, or no matching key, the entry passes.
    /// </summary>
    private bool FiltrationImmune(BattleFightInfo_Sequelae nBattleFightInfo_Sequelae)
    {
        if ((_immuneBufDic == null) || (_immuneBufDic.Count <= 0))
        {
            return false;
        }
        int sbuffType = nBattleFightInfo_Sequelae._sbuffType;
        int sbuffLev = nBattleFightInfo_Sequelae._sbuffLev;
        int sbuffCategory = nBattleFightInfo_Sequelae._sbuffCategory;
        // Keys are built by string concatenation: type 2 and category 5 give "25", matching the
        // key SetImmuneBuf builds from its code1 and code3.
        string key = "" + sbuffType + "" + sbuffCategory;
        if (_immuneBufDic.ContainsKey(key))
        {
            BattleImmuneBuf iBI = _immuneBufDic[key];
            // Buff type 1 is blocked at any level; for other types an immunity of level 3 blocks
            // levels 0 to 2 and lets level 3 and above through.
            if (sbuffType == 1 || sbuffLev < iBI._sbuffLev)
            {
                nBattleFightInfo_Sequelae._enable = false;
                return true;
            }
            return false;
        }
        return false;
    }
    /// <summary>
    /// Same check as the sequelae overload, applied to attribute entries; it sets _enable to false
    /// on a blocked entry.
    /// </summary>
    private bool FiltrationImmune(BattleFightInfo_Attribute nBattleFightInfo_Attribute)
    {
        if ((_immuneBufDic == null) || (_immuneBufDic.Count <= 0))
        {
            return false;
        }
        int sbuffType = nBattleFightInfo_Attribute._sbuffType;
        int sbuffLev = nBattleFightInfo_Attribute._sbuffLev;
        int sbuffCategory = nBattleFightInfo_Attribute._sbuffCategory;
        string key = "" + sbuffType + "" + sbuffCategory;
        if (_immuneBufDic.ContainsKey(key))
        {
            BattleImmuneBuf iBI = _immuneBufDic[key];
            if (sbuffType == 1 || sbuffLev < iBI._sbuffLev)
            {
                nBattleFightInfo_Attribute._enable = false;
                return true;
            }
            return false;
        }
        return false;
    }

    /// <param name="immuneBufStr">示意字符：1000101&2000101</param>
    public void SetImmuneBuf(string immuneBufStr, bool operation, int updateType = 0, float sustainTime = 0)
    {
        // A null string, or the literal text "null", means there is nothing to set; every other
        // item must parse as an integer or int.Parse throws.
        if (_immuneBufDic == null || immuneBufStr == null || immuneBufStr.Equals("null"))
        {
            return;
        }
        // Items are separated by '&', and spaces around each item are trimmed before parsing.
        string[] items = immuneBufStr.Trim().Split('&');
        foreach (string item in items)
        {
            int intItem = int.Parse(item.Trim());
            if (intItem > 1000000) //判断是免疫BUF
            {
                // Worked example for an item 2003105: code1 = 2003105 / 1000000 = 2 is the buff
                // type, code2 = (2003105 - 2000000) / 1000 = 3 is the level, code3 = 2003105 % 100
                // = 5 is the category, and the key is "25". The hundreds digit does not enter any
                // field.
                int code1 = intItem / ((int)Mathf.Pow(10, 6));
                int code2 = (intItem - (code1 * ((int)Mathf.Pow(10, 6)))) / ((int)Mathf.Pow(10, 3));
                int code3 = intItem % ((int)Mathf.Pow(10, 2));
                string key = "" + code1 + "" + code3;
                // Three cases by key and operation: add a new record when absent and operation is
                // true, overwrite and restart the timer when present and operation is true, remove
                // when present and operation is false. Removing an absent key does nothing.
                if (!_immuneBufDic.ContainsKey(key.Trim()) && operation == true)
                {
                    BattleImmuneBuf iBI = new BattleImmuneBuf();
                    iBI._key = key;
                    iBI._sbuffType = code1;
                    iBI._sbuffLev = code2;
                    iBI._sbuffCategory = code3;
                    iBI._updateType = updateType;
                    iBI._sustainTime = sustainTime;
                    // A fresh record starts its timer at zero; UpdateImmuneBuf only counts it down
                    // when updateType is 1, using sustainTime in seconds.
                    iBI._curTime = 0;
                    _immuneBufDic.Add(key.Trim(), iBI);
                }
                else if (_immuneBufDic.ContainsKey(key.Trim()) && operation == true)
                {
                    BattleImmuneBuf iBI = _immuneBufDic[key.Trim()];
                    iBI._sbuffType = code1;
                    iBI._sbuffLev = code2;
                    iBI._sbuffCategory = code3;
                    iBI._updateType = updateType;
                    iBI._sustainTime = sustainTime;
                    // Re-setting an existing immunity restarts its duration from zero and may
                    // change its level, so a weaker reapplication lowers the level that
                    // FiltrationImmune compares against.
                    iBI._curTime = 0;
                }
                else if (_immuneBufDic.ContainsKey(key.Trim()) && operation != true)
                {
                    //释放
                    _immuneBufDic[key.Trim()] = null;
                    // The entry is nulled before removal; after this the key is gone, so a later
                    // UpdateImmuneBuf pass will not see it.
                    _immuneBufDic.Remove(key.Trim());
                }
            }
        }
    }
    /// <summary>
    /// Adds this unit's damage bonus to an outgoing hit. The bonus comes from the first revertible
    /// attribute entry found by the identifiers the hit requires, and it is added to the hit and to
    /// each sequelae and attribute entry the hit carries, so their later ticks use the same bonus.
    /// </summary>
    public void UpdateFightInfoDetai(ref BattleHarmInfo child)
    {
        // A null key makes the first search match only entries whose key is itself null; otherwise
        // the identifiers search picks the entry, provided _identifiersRequire is above zero.
        BattleFightInfo_Attribute attribute = GetAttribute(ref _attributeList, null, child._identifiersRequire);
        if (attribute != null)
        {
            if (attribute._percent != 0)
            {
                // _percent is a whole percentage turned into a fraction for the physical bonus: 20
                // adds 0.2.
                child._additionalDamagePercent_Phy += (float)attribute._percent / 100;
                //发起者，目标身上持有挂死的BUF
                for (int i = 0; i < child.sequelaeList.Count; ++i)
                {
                    child.sequelaeList[i]._additionalDamagePercent_Phy += (float)attribute._percent / 100;
                }
                //发起者，目标身上持有挂死的BUF
                for (int i = 0; i < child.attributeList.Count; ++i)
                {
                    child.attributeList[i]._additionalDamagePercent_Phy += (float)attribute._percent / 100;
                }
            }
            if (attribute._offset != 0)
            {
                // _offset is added as it is to the magic bonus, with no division, so 5 adds 5 to
                // _additionalDamagePercent_Mag.
                child._additionalDamagePercent_Mag += attribute._offset;
                //发起者，目标身上持有挂死的BUF
                for (int i = 0; i < child.sequelaeList.Count; ++i)
                {
                    child.sequelaeList[i]._additionalDamagePercent_Mag += attribute._offset;
                }
                //发起者，目标身上持有挂死的BUF
                for (int i = 0; i < child.attributeList.Count; ++i)
                {
                    child.attributeList[i]._additionalDamagePercent_Mag += attribute._offset;
                }
            }
        }
    }
    /// <summary>
    /// Adds the per-skill physical and magic bonuses for the hit's skill id. The dictionary is
    /// filled by UpdateAttribute_SkillDamageOffset_Attribute, which stores _percent / 100 and
    /// _percent2 / 100, so the values added here are already fractions.
    /// </summary>
    public void UpdateSkillDamagePercentInfo(ref BattleHarmInfo child)
    {
        //获取技能加成增幅
        Dictionary<int, SkillDamageOffsetStruct> skillDamageOffsetDic = mUnit.GetAttributeManager().GetSkillDamagetOffsetDic();
        // A skill id absent from the dictionary adds nothing; a zero physical or magic value skips
        // that half.
        if (skillDamageOffsetDic != null && skillDamageOffsetDic.ContainsKey(child._skillSid))
        {
            if (skillDamageOffsetDic[child._skillSid].phyDamagePercent != 0)
            {
                child._additionalDamagePercent_Phy += skillDamageOffsetDic[child._skillSid].phyDamagePercent;
                //发起者，目标身上持有挂死的BUF
                for (int i = 0; i < child.sequelaeList.Count; ++i)
                {
                    child.sequelaeList[i]._additionalDamagePercent_Phy += skillDamageOffsetDic[child._skillSid].phyDamagePercent;
                }
                //发起者，目标身上持有挂死的BUF
                for (int i = 0; i < child.attributeList.Count; ++i)
                {
                    child.attributeList[i]._additionalDamagePercent_Phy += skillDamageOffsetDic[child._skillSid].phyDamagePercent;
                }
            }
            if (skillDamageOffsetDic[child._skillSid].magicDamagePercent != 0)
            {
                child._additionalDamagePercent_Mag += skillDamageOffsetDic[child._skillSid].magicDamagePercent;
                //发起者，目标身上持有挂死的BUF
                for (int i = 0; i < child.sequelaeList.Count; ++i)
                {
                    child.sequelaeList[i]._additionalDamagePercent_Mag += skillDamageOffsetDic[child._skillSid].magicDamagePercent;
                }
                //发起者，目标身上持有挂死的BUF
                for (int i = 0; i < child.attributeList.Count; ++i)
                {
                    child.attributeList[i]._additionalDamagePercent_Mag += skillDamageOffsetDic[child._skillSid].magicDamagePercent;
                }
            }
        }
    }
    /// <summary>
    /// Queues every sequelae entry that matches the key, or whose positive identifiers equal the
    /// given ones, for removal, turns its effect off and lowers the battlefield's count for its
    /// sequelae id. The entries stay in _sequelaeList until the next parameterless
    /// UpdateFightInfoDetail_Sequelaee pools and removes them.
    /// </summary>
    private void CleanSequelaee(string nKey, int identifiers = 0)
    {
        for (int i = 0; i < _sequelaeList.Count; ++i)
        {
            BattleFightInfo_Sequelae child = _sequelaeList[i];
            // A null key matches only by identifiers, and identifiers 0 matches nothing by
            // identifiers, because entries need positive identifiers to match that way.
            if ((nKey != null && _sequelaeList[i]._sequelaeKey.Equals(nKey)) || (_sequelaeList[i]._identifiers > 0 && _sequelaeList[i]._identifiers == identifiers))
            {
                _removsequelaeDic.Add(_sequelaeList[i]);
                SetSequelaeEffect(child, 1);
                UpdateSequleaTypeCount(child._sequelaeid, false);
            }
        }
    }
    /// <summary>
    /// Removal pass over _sequelaeList: pools queued entries and removes the ones whose duration
    /// has run out.
    /// </summary>
    public void UpdateFightInfoDetail_Sequelaee()
    {
        UpdateFightInfoDetail_Sequelaee(ref _sequelaeList);
    }
    /// <summary>
    /// Admission pass: merges the sequelae carried by an incoming hit into this unit's list.
    /// </summary>
    public void UpdateFightInfoDetail_Sequelaee(ref BattleHarmInfo child)
    {
        UpdateFightInfoDetail_Sequelaee(ref child, ref _sequelaeList);
    }
    /// <summary>
    /// For each incoming sequelae entry, either keeps it, refreshes or replaces a matching entry,
    /// or returns the incoming one to the pool. An entry that fails the leader or army type mask,
    /// or is blocked by immunity, is pooled; one within its stack limit is added with its timers at
    /// zero and counted; one over the limit acts on the matching entry instead.
    /// </summary>
    private void UpdateFightInfoDetail_Sequelaee(ref BattleHarmInfo child, ref List<BattleFightInfo_Sequelae> nSequelaeList)
    {
        if (child.sequelaeList == null)
        {
            return;
        }

        // Sequelae are filtered by leader and army type but not by race, unlike attribute entries.
        for (int i = 0; i < child.sequelaeList.Count; ++i)
        {
            // TakeByteBy returns bit GetLeader of the customization mask, and 1 when the mask is
            // zero or negative, so an unset mask accepts any leader value.
            int leader = TakeByteBy(child.sequelaeList[i]._customization, m_AttributeManager.GetLeader());
            int type = IsIncldeArmyType(child.sequelaeList[i]._targetArmyType, m_AttributeManager.GetNumbering());
            if ((leader == 1 || child.sequelaeList[i]._customization == 0) && type == 1)
            {
                bool isImmune = FiltrationImmune(child.sequelaeList[i]);
                if (!isImmune)
                {
                    bool isSuperposition = FiltrationSuperposition(child.sequelaeList[i], ref nSequelaeList);
                    if (!isSuperposition)
                    {
                        // Both timers start from zero so the first tick comes after one full
                        // period of 0.5 * _rate seconds.
                        child.sequelaeList[i]._timeOffset = 0;
                        child.sequelaeList[i]._timeTotalOffset = 0;
                        SetSequelaeEffect(child.sequelaeList[i], 0);
                        // Each newly kept entry raises the battlefield's count for its sequelae
                        // id; removals lower it, which UpdateAttribute_ADD_Harm_By_Sequelae_Count
                        // reads back.
                        UpdateSequleaTypeCount(child.sequelaeList[i]._sequelaeid, true);
                        nSequelaeList.Add(child.sequelaeList[i]);
                    }
                    else
                    {
                        string key = child.sequelaeList[i]._sequelaeKey;
                        int identifiers = child.sequelaeList[i]._identifiers;
                        // The stack is full, so the new entry acts on the first matching kept
                        // entry, found by key and then by positive identifiers.
                        BattleFightInfo_Sequelae childUse = GetSequelae(ref nSequelaeList, key, identifiers);
                        if (childUse != null)
                        {
                            // With _additive_s 2 the existing entry keeps running with its total
                            // time reset, so the duration restarts while the tick phase in
                            // _timeOffset continues; the incoming copy is pooled.
                            if (childUse._additive_s == 2)
                            {
                                childUse._timeTotalOffset = 0;
                                SetSequelaeEffect(childUse, 2);
                                BattleFightInfo_Sequelae childTemp = child.sequelaeList[i];
                                bFLogic.m_skillLogic.ReturnSequelaePrefabToPool(ref childTemp);
                                continue;
                            }
                            // Otherwise the old entry is marked as fully elapsed and queued for
                            // removal, and the new one takes its place with fresh timers. The
                            // battlefield count is not changed, since one entry replaces another.
                            childUse._timeTotalOffset = childUse._time;
                            SetSequelaeEffect(childUse, 2);
                            _removsequelaeDic.Add(childUse);
                            child.sequelaeList[i]._timeOffset = 0;
                            child.sequelaeList[i]._timeTotalOffset = 0;
                            SetSequelaeEffect(child.sequelaeList[i], 2);
                            nSequelaeList.Add(child.sequelaeList[i]);
                            continue;
                        }
                    }
                    continue;
                }
                else
                {
                    // Immune entries are pooled here; FiltrationImmune has already set their
                    // _enable to false.
                    BattleFightInfo_Sequelae childTemp = child.sequelaeList[i];
                    bFLogic.m_skillLogic.ReturnSequelaePrefabToPool(ref childTemp);
                    continue;
                }
            }
            // Reached only when the leader or army type mask rejects the entry; it is pooled
            // without being kept.
            BattleFightInfo_Sequelae child_Null = child.sequelaeList[i];
            bFLogic.m_skillLogic.ReturnSequelaePrefabToPool(ref child_Null);
        }
    }
    /// <summary>
    /// First pools and removes entries queued earlier by CleanSequelaee, dispels or replacements,
    /// then queues entries whose duration has finished, gives each one last tick, turns its effect
    /// off and lowers its count, and finally pools and removes those as well.
    /// </summary>
    private void UpdateFightInfoDetail_Sequelaee(ref List<BattleFightInfo_Sequelae> nSequelaeList)
    {
        if (nSequelaeList == null || nSequelaeList.Count < 0)
        {
            return;
        }
        // Queued entries are removed without another effect-off or count change, because the code
        // that queued them has already done both.
        for (int i = 0; i < _removsequelaeDic.Count; ++i)
        {
            BattleFightInfo_Sequelae child = _removsequelaeDic[i];
            bFLogic.m_skillLogic.ReturnSequelaePrefabToPool(ref child);
            nSequelaeList.Remove(child);
        }
        _removsequelaeDic.Clear();
        for (int i = 0; i < nSequelaeList.Count; ++i)
        {
            BattleFightInfo_Sequelae child = nSequelaeList[i];
            // _timeOver is set by UpdateSequelaeExt, so an entry is only removed here after a
            // FixedUpdate has seen its total time pass _time.
            if (child._timeOver && child._timeTotalOffset >= child._time)
            {
                _removsequelaeDic.Add(child);
                // The final tick applies the entry's effect once more at removal, on top of the
                // ticks counted in UpdateSequelaeExt.
                UpdateSequelae(child);
                SetSequelaeEffect(child, 1);
                UpdateSequleaTypeCount(child._sequelaeid, false);
                continue;
            }
        }
        // Pools and removes the entries just queued, then empties the queue so the next pass
        // starts clean.
        for (int i = 0; i < _removsequelaeDic.Count; ++i)
        {
            BattleFightInfo_Sequelae child = _removsequelaeDic[i];
            bFLogic.m_skillLogic.ReturnSequelaePrefabToPool(ref child);
            nSequelaeList.Remove(child);
        }
        _removsequelaeDic.Clear();
    }
    /// <summary>
    /// Advances every sequelae entry by one physics step: a tick every 0.5 * _rate seconds while
    /// not over, and the over flag once the total reaches _time. Example: _rate 2 and _time 3 give
    /// a tick each second, at about 1, 2 and 3 seconds, before the entry is flagged.
    /// </summary>
    public void UpdateSequelaeExt()
    {
        if (_sequelaeList == null || _sequelaeList.Count < 0)
        {
            return;
        }
        for (int i = 0; i < _sequelaeList.Count; ++i)
        {
            BattleFightInfo_Sequelae child = _sequelaeList[i];
            child._timeOffset += Time.deltaTime;
            if (child._timeOffset >= 0.5f * child._rate && !child._timeOver)
            {
                // Subtracting the period, instead of setting the offset to zero, keeps leftover
                // time so the ticks do not drift later with uneven step lengths.
                child._timeOffset -= 0.5f * child._rate;
                UpdateSequelae(child);
            }
            child._timeTotalOffset += Time.deltaTime;
            // The tick check runs first, so a tick that falls due on the same step as the end is
            // still applied before the entry is flagged.
            if (child._timeTotalOffset >= child._time && !child._timeOver)
            {
                // Once over, the total is pinned at _time and the tick offset cleared; the entry
                // keeps its place until the removal pass.
                child._timeOffset = 0;
                child._timeTotalOffset = child._time;
                child._timeOver = true;
            }
        }
    }
    /// <summary>
    /// Passes the entry's effect string and bind point to the effect manager. Within this class,
    /// operation 0 is used when an entry is added, 1 when it is removed and 2 when it is refreshed
    /// or replaced.
    /// </summary>
    private void SetSequelaeEffect(BattleFightInfo_Sequelae sequelaeInfo, int operation)
    {
        if (m_EffectManager == null || sequelaeInfo == null)
        {
            return;
        }
        bool skip = m_AttributeManager.GetSkip();
        m_EffectManager.RefershStateEffect(sequelaeInfo._effectStr, sequelaeInfo._effectBind, operation, skip);
    }
    /// <summary>
    /// Skipped when the battlefield logic is missing, so counts only track units that have one.
    /// </summary>
    private void UpdateSequleaTypeCount(int aSequelaeid, bool aOperation)
    {
        if (bFLogic != null)
        {
            bFLogic.UpdateSequelaeTypeCount(aSequelaeid, aOperation);
        }
    }
    /// <summary>
    /// Returns true when the list already holds _additive_s_num or more entries with the same key,
    /// or the same positive identifiers. Example: a limit of 3 with two matches admits a third
    /// entry; with three matches the incoming one instead acts on an existing entry.
    /// </summary>
    private bool FiltrationSuperposition(BattleFightInfo_Sequelae nBattleFightInfo_Sequelae, ref List<BattleFightInfo_Sequelae> nSequelaeList)
    {
        // A limit of zero or below means no stacking limit, so every incoming entry is admitted.
        if (nBattleFightInfo_Sequelae._additive_s_num <= 0)
        {
            return false;
        }
        int count = 0;
        for (int i = 0; i < nSequelaeList.Count; ++i)
        {
            if (nSequelaeList[i]._sequelaeKey.Equals(nBattleFightInfo_Sequelae._sequelaeKey) || (nSequelaeList[i]._identifiers > 0 && nSequelaeList[i]._identifiers == nBattleFightInfo_Sequelae._identifiers))
            {
                count = count + 1;
            }
        }
        if (count >= nBattleFightInfo_Sequelae._additive_s_num)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Returns the first entry with the exact key and, only if none is found, the first with the
    /// given positive identifiers; null when neither matches.
    /// </summary>
    private BattleFightInfo_Sequelae GetSequelae(ref List<BattleFightInfo_Sequelae> nSequelaeList, string nKey, int identifiers)
    {
        BattleFightInfo_Sequelae sequelaeInfo = null;
        for (int i = 0; i < nSequelaeList.Count; ++i)
        {
            if (nSequelaeList[i]._sequelaeKey == nKey)
            {
                sequelaeInfo = nSequelaeList[i];
                break;
            }
        }
        if (sequelaeInfo == null && identifiers > 0)
        {
            for (int i = 0; i < nSequelaeList.Count; ++i)
            {
                if (nSequelaeList[i]._identifiers == identifiers)
                {
                    sequelaeInfo = nSequelaeList[i];
                    break;
                }
            }
        }
        return sequelaeInfo;
    }
    /// <summary>
    /// Adjusts a tick amount by the entry's condition id; only the HP condition changes it, and
    /// other ids leave offset untouched.
    /// </summary>
    private void UpdateSequelaeCondition(BattleFightInfo_Sequelae sequelaeInfo, ref int offset)
    {
        switch ((SequelaeCondition)sequelaeInfo._sequelaeConditionId)
        {
            case SequelaeCondition.Nothing:
                break;
            case SequelaeCondition.ConditionHP:
                UpdateSequelaeCondition_Hp(sequelaeInfo, ref offset);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Raises offset by _cAddPerpcent percent while the unit's HP percentage is below _cPercent.
    /// Example: 300 of 1000 HP is 30, below a threshold of 50, so an offset of 200 with
    /// _cAddPerpcent 25 becomes 200 + 50 = 250.
    /// </summary>
    private void UpdateSequelaeCondition_Hp(BattleFightInfo_Sequelae sequelaeInfo, ref int offset)
    {
        // The HP percentage is computed as 100 * current / max, so a max HP of zero would divide
        // by zero here.
        if (((100 * m_AttributeManager.GetCurHp()) / m_AttributeManager.GetMaxHp()) < sequelaeInfo._cPercent)
        {
            offset = offset + (int)(offset * sequelaeInfo._cAddPerpcent * 0.01);
        }
    }
    /// <summary>
    /// Runs one tick of a sequelae entry by its _sequelaeid. RecoveryMp, DecreaseMp, Nothing and
    /// ids without a case do nothing.
    /// </summary>
    private void UpdateSequelae(BattleFightInfo_Sequelae sequelaeInfo)
    {
        switch ((Sequelae)sequelaeInfo._sequelaeid)
        {
            case Sequelae.Nothing:
                break;
            case Sequelae.RecoveryHp:
                UpdateSequelae_Hp_With_MaxHp(sequelaeInfo);
                break;
            case Sequelae.RecoveryMp:
                break;
            case Sequelae.DecreaseHp:
                UpdateSequelae_DecreaseHp(sequelaeInfo, sequelaeInfo._offset);
                break;
            case Sequelae.DecreaseMp:
                break;
            case Sequelae.Decrease_HP_With_ATK:
                UpdateSequelae_HP_With_ATK(sequelaeInfo, sequelaeInfo._offset);
                break;
            case Sequelae.Bleed_Opp://BOtu：（百分比）经常增加施加自身攻击力的流血伤害
                UpdateSequelae_Bleed_Opp(sequelaeInfo, sequelaeInfo._offset);
                break;
            case Sequelae.Bleed_OPP_ByHarm://BDO5tU：掉血：（（自已leec的血量/（最大血量-当前血量）*N1*10%）流血伤害。
                UpdateSequelae_Bleed_Opp_ByHarm(sequelaeInfo, sequelaeInfo._offset);
                break;
            case Sequelae.RecoveryHpHarm://S8AD3n: 回血类持续性负效果：根据已掉血的量持续回血：回复量=（Leec1Hp-leec1currentHp）*0.1*N1。
                UpdateSequelae_HpHarm_With_MaxHp(sequelaeInfo);
                break;
            case Sequelae.Burn_Opp://BOgBnT：（百分比）灼烧持续性伤害
                UpdateSequelae_Burn_Opp(sequelaeInfo, sequelaeInfo._offset);
                break;
            case Sequelae.RecoveryHp_Skill://Sk3tdY: 回血类状态，每次技能释放3次回复3次，回复量=技能回复量。
                UpdateSequelae_Hp_With_Skill(sequelaeInfo);
                break;
            case Sequelae.Burn_Ext_Opp://BsWXFb：灼烧加强效果2判断（受灼烧类状态持续性伤害）引用buff网格 （0000000155）bufftype=5，buffcategory=1，attributeid=115
                UpdateSequelae_Burn_Ext_Opp(sequelaeInfo, sequelaeInfo._offset);
                break;
        }
    }
    /// <summary>
    /// Bases the tick on the HP amount the attribute manager reports as reduced: hp = reduced * 100
    /// * _percent / 100, that is reduced * _percent. Example: 400 reduced with _percent 0.1 gives
    /// 40.
    /// </summary>
    private void UpdateSequelae_Bleed_Opp_ByHarm(BattleFightInfo_Sequelae sequelaeInfo, int offset)
    {
        float percent = sequelaeInfo._percent;
        // The float result is cast to int, so fractions are dropped before the hit is applied.
        int hp = (int)(m_AttributeManager.GetHpReduce() * 100 * percent / 100);
        CUnit sender = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Sequelae(ref sender, ref hero, ref ambush, sequelaeInfo);
        m_AttributeManager.UpdateHp(sequelaeInfo._armorBreakValue, sequelaeInfo._additionalDamagePercent_Mag, sequelaeInfo._additionalDamagePercent_Phy, ref hp, m_AttributeManager.GetMaxHp(), sequelaeInfo._harmType, sender, hero, ambush, sequelaeInfo._sid, 0, (SBuffType)sequelaeInfo._sbuffType);
    }
    /// <summary>
    /// Tick from the attacker's stored attack: (base + extra) * _percent, plus _offset. Example:
    /// base 100 and extra 20 with _percent 0.5 give 60, and _offset 10 makes 70.
    /// </summary>
    private void UpdateSequelae_DecreaseHp(BattleFightInfo_Sequelae sequelaeInfo, int offset)
    {
        float percent = sequelaeInfo._percent;
        int atk = sequelaeInfo._atkBaseS;
        // The * 100 and / 100 cancel; the product is computed in float and then truncated to int.
        int hp = (int)((atk + sequelaeInfo._atkExtS) * 100 * percent / 100);
        int skillOffset = sequelaeInfo._offset;
        hp = hp + skillOffset;
        CUnit sender = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Sequelae(ref sender, ref hero, ref ambush, sequelaeInfo);
        m_AttributeManager.UpdateHp(sequelaeInfo._armorBreakValue, sequelaeInfo._additionalDamagePercent_Mag, sequelaeInfo._additionalDamagePercent_Phy, ref hp, m_AttributeManager.GetMaxHp(), sequelaeInfo._harmType, sender, hero, ambush, sequelaeInfo._sid, 0, (SBuffType)sequelaeInfo._sbuffType);
    }
    /// <summary>
    /// Same formula as the decrease-HP tick; only the case that routes here differs.
    /// </summary>
    private void UpdateSequelae_Bleed_Opp(BattleFightInfo_Sequelae sequelaeInfo, int offset)
    {
        float percent = sequelaeInfo._percent;
        int atk = sequelaeInfo._atkBaseS;
        int hp = (int)((atk + sequelaeInfo._atkExtS) * 100 * percent / 100);
        int skillOffset = sequelaeInfo._offset;
        hp = hp + skillOffset;
        CUnit sender = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Sequelae(ref sender, ref hero, ref ambush, sequelaeInfo);
        m_AttributeManager.UpdateHp(sequelaeInfo._armorBreakValue, sequelaeInfo._additionalDamagePercent_Mag, sequelaeInfo._additionalDamagePercent_Phy, ref hp, m_AttributeManager.GetMaxHp(), sequelaeInfo._harmType, sender, hero, ambush, sequelaeInfo._sid, 0, (SBuffType)sequelaeInfo._sbuffType);
    }
    /// <summary>
    /// Same formula as the bleed tick; Burn_Ext_Opp below adds the burn multiple on top.
    /// </summary>
    private void UpdateSequelae_Burn_Opp(BattleFightInfo_Sequelae sequelaeInfo, int offset)
    {
        float percent = sequelaeInfo._percent;
        int atk = sequelaeInfo._atkBaseS;
        int hp = (int)((atk + sequelaeInfo._atkExtS) * 100 * percent / 100);
        int skillOffset = sequelaeInfo._offset;
        hp = hp + skillOffset;
        CUnit sender = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Sequelae(ref sender, ref hero, ref ambush, sequelaeInfo);
        m_AttributeManager.UpdateHp(sequelaeInfo._armorBreakValue, sequelaeInfo._additionalDamagePercent_Mag, sequelaeInfo._additionalDamagePercent_Phy, ref hp, m_AttributeManager.GetMaxHp(), sequelaeInfo._harmType, sender, hero, ambush, sequelaeInfo._sid, 0, (SBuffType)sequelaeInfo._sbuffType);
    }
    /// <summary>
    /// Like the burn tick, then multiplied by the unit's burn multiple, which UpdateAttribute_Burn
    /// builds up by _offset / 100 per burn stack. Example: 70 with a multiple of 1.5 gives 105.
    /// </summary>
    private void UpdateSequelae_Burn_Ext_Opp(BattleFightInfo_Sequelae sequelaeInfo, int offset)
    {
        float percent = sequelaeInfo._percent;
        int atk = sequelaeInfo._atkBaseS;
        int hp = (int)((atk + sequelaeInfo._atkExtS) * 100 * percent / 100);
        int skillOffset = sequelaeInfo._offset;
        hp = hp + skillOffset;
        // A negative multiple is only logged; it is still applied below, which turns the sign of
        // hp around.
        float multiple = m_AttributeManager.GetBurnMultiple();
        if (multiple < 0)
        {
            Debug.Log("不正常的倍数--------------------UpdateSequelae_Burn_Ext_Opp");
        }
        hp = (int)(multiple * hp);
        CUnit sender = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Sequelae(ref sender, ref hero, ref ambush, sequelaeInfo);
        m_AttributeManager.UpdateHp(sequelaeInfo._armorBreakValue, sequelaeInfo._additionalDamagePercent_Mag, sequelaeInfo._additionalDamagePercent_Phy, ref hp, m_AttributeManager.GetMaxHp(), sequelaeInfo._harmType, sender, hero, ambush, sequelaeInfo._sid, 0, (SBuffType)sequelaeInfo._sbuffType);
    }
    /// <summary>
    /// (base + extra) * _percent plus the offset argument, which the caller passes as _offset; the
    /// skillOffset local is not used.
    /// </summary>
    private void UpdateSequelae_HP_With_ATK(BattleFightInfo_Sequelae sequelaeInfo, int offset)
    {
        int skillOffset = sequelaeInfo._offset;
        float percent = sequelaeInfo._percent;
        int atk = sequelaeInfo._atkBaseS;
        int hp = (int)((atk + sequelaeInfo._atkExtS) * percent);
        hp = hp + offset;
        CUnit sender = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Sequelae(ref sender, ref hero, ref ambush, sequelaeInfo);
        m_AttributeManager.UpdateHp(sequelaeInfo._armorBreakValue, sequelaeInfo._additionalDamagePercent_Mag, sequelaeInfo._additionalDamagePercent_Phy, ref hp, m_AttributeManager.GetMaxHp(), sequelaeInfo._harmType, sender, hero, ambush, sequelaeInfo._sid, 0, (SBuffType)sequelaeInfo._sbuffType);
    }
    /// <summary>
    /// Tick scaled by max HP: _offset + _percent * max. Example: _percent 0.02 on 5000 max HP with
    /// _offset 10 gives 110.
    /// </summary>
    private void UpdateSequelae_Hp_With_MaxHp(BattleFightInfo_Sequelae sequelaeInfo)
    {
        // These HP-based ticks report SBuffType.Nothing to UpdateHp, while the attack-based ticks
        // above pass the entry's own buff type.
        int hp = sequelaeInfo._offset + (int)(sequelaeInfo._percent * m_AttributeManager.GetMaxHp());
        CUnit sender = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Sequelae(ref sender, ref hero, ref ambush, sequelaeInfo);
        m_AttributeManager.UpdateHp(sequelaeInfo._armorBreakValue, sequelaeInfo._additionalDamagePercent_Mag, sequelaeInfo._additionalDamagePercent_Phy, ref hp, m_AttributeManager.GetMaxHp(), sequelaeInfo._harmType, sender, hero, ambush, sequelaeInfo._sid, 0, SBuffType.Nothing);
    }
    /// <summary>
    /// The tick grows _offset by _percent of itself: _offset 200 with _percent 50 gives 100 + 200 =
    /// 300, then the HP condition may raise it further.
    /// </summary>
    private void UpdateSequelae_Hp_With_Skill(BattleFightInfo_Sequelae sequelaeInfo)
    {
        int percent = (int)(sequelaeInfo._percent / 100 * sequelaeInfo._offset);
        int hp = sequelaeInfo._offset + percent;
        CUnit sender = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Sequelae(ref sender, ref hero, ref ambush, sequelaeInfo);
        // The condition is applied after the sender is resolved and before the hit, so the HP
        // threshold is checked against the unit's HP at tick time.
        UpdateSequelaeCondition(sequelaeInfo, ref hp);
        m_AttributeManager.UpdateHp(sequelaeInfo._armorBreakValue, sequelaeInfo._additionalDamagePercent_Mag, sequelaeInfo._additionalDamagePercent_Phy, ref hp, m_AttributeManager.GetMaxHp(), sequelaeInfo._harmType, sender, hero, ambush, sequelaeInfo._sid, 0, SBuffType.Nothing);
    }
    /// <summary>
    /// Tick scaled by missing HP: _offset + _percent * (max - current). Example: 1000 max, 700
    /// current and _percent 0.1 give 30 plus _offset.
    /// </summary>
    private void UpdateSequelae_HpHarm_With_MaxHp(BattleFightInfo_Sequelae sequelaeInfo)
    {
        int hp = sequelaeInfo._offset + (int)(sequelaeInfo._percent * (m_AttributeManager.GetMaxHp() - m_AttributeManager.GetCurHp()));
        CUnit sender = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Sequelae(ref sender, ref hero, ref ambush, sequelaeInfo);
        m_AttributeManager.UpdateHp(sequelaeInfo._armorBreakValue, sequelaeInfo._additionalDamagePercent_Mag, sequelaeInfo._additionalDamagePercent_Phy, ref hp, m_AttributeManager.GetMaxHp(), sequelaeInfo._harmType, sender, hero, ambush, sequelaeInfo._sid, 0, SBuffType.Nothing);
    }
    /// <summary>
    /// Removal pass over _attributeList: pools queued entries, then reverts and pools entries whose
    /// duration has finished.
    /// </summary>
    public void UpdateFightInfoDetail_Attribute()
    {
        UpdateFightInfoDetail_Attribute(ref _attributeList);
    }
    /// <summary>
    /// Admission pass for the attribute entries carried by an incoming hit.
    /// </summary>
    public void UpdateFightInfoDetail_Attribute(ref BattleHarmInfo child)
    {
        UpdateFightInfoDetail_Attribute(ref child, ref _attributeList);
    }
    /// <summary>
    /// For each incoming attribute entry, either applies and keeps it, acts on an existing entry,
    /// or returns it to the pool. Entries with _reset 1 go through immunity, discard, stacking and
    /// replacement checks and are counted by UpdateAttribute; other entries are only checked for
    /// immunity and discard and are applied with replace true, so they are never counted.
    /// </summary>
    private void UpdateFightInfoDetail_Attribute(ref BattleHarmInfo child, ref List<BattleFightInfo_Attribute> nAttributeList)
    {
        // When the unit is dead, nothing is applied and the incoming entries are left untouched
        // rather than pooled.
        if (child.attributeList == null || mUnit.UnitIsDead())
        {
            return;
        }
        for (int i = 0; i < child.attributeList.Count; ++i)
        {
            // _reset 1 marks an entry whose change is undone when it ends; the stack queries and
            // CleanAttribute only act on such entries.
            int reset =  child.attributeList[i]._reset;
            if (reset == 1)//重置属性状态
            {
                int leader = TakeByteBy(child.attributeList[i]._customization, m_AttributeManager.GetLeader());
                int type = IsIncldeArmyType(child.attributeList[i]._targetArmyType, m_AttributeManager.GetNumbering());
                int race = IsIncldeArmyRace(child.attributeList[i]._targetRace, m_AttributeManager.GetRace());
                // The entry must pass three bitmasks: leader, army type and race; a zero or
                // negative mask passes any value.
                if ((leader == 1 || child.attributeList[i]._customization == 0) && type == 1 && race == 1)
                {
                    // Immune entries are pooled in the else branch below without being applied.
                    bool IsImmune = FiltrationImmune(child.attributeList[i]);
                    if (!IsImmune)
                    {
                        //过滤失效掉的BUFF
                        bool IsDiscard = FiltrationBuff_Discard(child.attributeList[i], ref nAttributeList);
                        if (!IsDiscard)
                        {
                            // The stack limit only counts kept entries with _reset 1 that share
                            // the key or the positive identifiers.
                            bool IsSuperposition = FiltrationSuperposition(child.attributeList[i], ref nAttributeList);
                            if (!IsSuperposition)
                            {
                                // Faint, Dodge_WithNear_Distance_Warrior, Cooperate and
                                // Hide_Blood_Slot never coexist: a new one replaces any kept entry
                                // with the same attribute id.
                                BattleFightInfo_Attribute childReplayTag = FiltrationBuff_Replay(child.attributeList[i], ref nAttributeList);
                                if (childReplayTag == null)
                                {
                                    // The timer restarts from zero, and UpdateAttribute is called
                                    // with replace false so the battlefield's type count goes up.
                                    child.attributeList[i]._timeCur = 0;
                                    BattleFightInfo_Attribute childUse = child.attributeList[i];
                                    UpdateAttribute(ref childUse, 0, false);
                                    // _changeValue and _changeValueExt hold the deltas the apply
                                    // step recorded, such as UpdateMaxHpChange's max and current
                                    // HP changes, which the later revert subtracts.
                                    child.attributeList[i]._changeValue = childUse._changeValue;
                                    child.attributeList[i]._changeValueExt = childUse._changeValueExt;
                                    SetAttributeEffect(child.attributeList[i], 0);
                                    nAttributeList.Add(child.attributeList[i]);
                                }
                                else
                                {
                                    //需要替换=-=
                                    if (childReplayTag._additive_s == 2)
                                    {
                                        // With _additive_s 2 the existing entry only has its timer
                                        // restarted and its effect refreshed; the new copy is
                                        // pooled and nothing is re-applied.
                                        childReplayTag._timeCur = 0;
                                        SetAttributeEffect(childReplayTag, 2);
                                        BattleFightInfo_Attribute childTemp = child.attributeList[i];
                                        bFLogic.m_skillLogic.ReturnAttributePrefabToPool(ref childTemp);
                                        continue;
                                    }
                                    // The old entry is undone with replace true, so its type count
                                    // is not lowered, and its timer is set to the end so it is
                                    // pooled in the next removal pass without being reverted
                                    // again.
                                    UpdateAttribute(ref childReplayTag, 1, true);
                                    SetAttributeEffect(childReplayTag, 2);
                                    childReplayTag._timeCur = childReplayTag._time;
                                    _removeAttributeDic.Add(childReplayTag);
                                    child.attributeList[i]._timeCur = 0;
                                    BattleFightInfo_Attribute childUse = child.attributeList[i];
                                    // The new entry is applied with replace true, balancing the
                                    // uncounted revert above so the type count stays the same
                                    // across the swap.
                                    UpdateAttribute(ref childUse, 0, true);
                                    child.attributeList[i]._changeValue = childUse._changeValue;
                                    child.attributeList[i]._changeValueExt = childUse._changeValueExt;
                                    SetAttributeEffect(child.attributeList[i], 2);
                                    nAttributeList.Add(child.attributeList[i]);
                                    continue;
                                }
                            }
                            else
                            {
                                //如果操作次数大于原始次数  只更新时间
                                string key = child.attributeList[i]._attributeKey;
                                int identifiers = child.attributeList[i]._identifiers;
                                // The stack is full, so the new entry acts on the first kept entry
                                // with _reset 1 and the same key or positive identifiers.
                                BattleFightInfo_Attribute childUse = GetAttribute(ref nAttributeList, key, identifiers);
                                if (childUse != null)
                                {
                                    // Same rule as the replacement branch: _additive_s 2 refreshes
                                    // the existing entry's time and pools the new copy.
                                    if (childUse._additive_s == 2)
                                    {
                                        childUse._timeCur = 0;
                                        SetAttributeEffect(childUse, 2);
                                        BattleFightInfo_Attribute childTemp = child.attributeList[i];
                                        bFLogic.m_skillLogic.ReturnAttributePrefabToPool(ref childTemp);
                                        continue;
                                    }
                                    // Otherwise the oldest match is undone and queued and the new
                                    // entry is applied in its place, both with replace true so the
                                    // count does not move.
                                    UpdateAttribute(ref childUse, 1, true);
                                    SetAttributeEffect(childUse, 2);
                                    childUse._timeCur = childUse._time;
                                    _removeAttributeDic.Add(childUse);
                                    child.attributeList[i]._timeCur = 0;
                                    BattleFightInfo_Attribute childUse_New = child.attributeList[i];
                                    UpdateAttribute(ref childUse_New, 0, true);
                                    child.attributeList[i]._changeValue = childUse_New._changeValue;
                                    child.attributeList[i]._changeValueExt = childUse_New._changeValueExt;
                                    SetAttributeEffect(child.attributeList[i], 2);
                                    nAttributeList.Add(child.attributeList[i]);
                                    continue;
                                }
                            }
                        }
                        else
                        {
                            // A discarded entry, such as a levitate or strike-to-fly arriving
                            // while the unit is already in either state, is pooled unapplied.
                            BattleFightInfo_Attribute childTemp = child.attributeList[i];
                            bFLogic.m_skillLogic.ReturnAttributePrefabToPool(ref childTemp);
                            continue;
                        }
                        continue;
                    }
                    else
                    {
                        BattleFightInfo_Attribute childTemp = child.attributeList[i];
                        bFLogic.m_skillLogic.ReturnAttributePrefabToPool(ref childTemp);
                        continue;
                    }
                }
                // Reached only when a mask rejects the entry; it is pooled unapplied.
                BattleFightInfo_Attribute child_Null = child.attributeList[i];
                bFLogic.m_skillLogic.ReturnAttributePrefabToPool(ref child_Null);
                continue;
            }
            else//非重置属性状态
            {
                // Entries without _reset 1 skip the stacking and replacement checks; each one that
                // passes the masks, immunity and discard is applied and kept until its time runs
                // out.
                int leader = TakeByteBy(child.attributeList[i]._customization, m_AttributeManager.GetLeader());
                int type = IsIncldeArmyType(child.attributeList[i]._targetArmyType, m_AttributeManager.GetNumbering());
                int race = IsIncldeArmyRace(child.attributeList[i]._targetRace, m_AttributeManager.GetRace());
                if ((leader == 1 || child.attributeList[i]._customization == 0) && type == 1 && race == 1)
                {
                    bool IsImmune = FiltrationImmune(child.attributeList[i]);
                    if (!IsImmune)
                    {
                        bool IsDiscard = FiltrationBuff_Discard(child.attributeList[i], ref nAttributeList);
                        if (!IsDiscard)
                        {
                            child.attributeList[i]._timeCur = 0;
                            BattleFightInfo_Attribute childUse = child.attributeList[i];
                            // replace true keeps these entries out of the battlefield's type
                            // count, matching the removal pass, which never reverts them.
                            UpdateAttribute(ref childUse, 0, true);
                            child.attributeList[i]._changeValue = childUse._changeValue;
                            child.attributeList[i]._changeValueExt = childUse._changeValueExt;
                            SetAttributeEffect(child.attributeList[i], 0);
                            nAttributeList.Add(child.attributeList[i]);
                            continue;
                        }
                        else
                        {
                            BattleFightInfo_Attribute childTemp = child.attributeList[i];
                            bFLogic.m_skillLogic.ReturnAttributePrefabToPool(ref childTemp);
                            continue;
                        }
                    }
                    else
                    {
                        BattleFightInfo_Attribute childTemp = child.attributeList[i];
                        bFLogic.m_skillLogic.ReturnAttributePrefabToPool(ref childTemp);
                        continue;
                    }
                }
                BattleFightInfo_Attribute child_Null = child.attributeList[i];
                bFLogic.m_skillLogic.ReturnAttributePrefabToPool(ref child_Null);
            }
        }
    }
    /// <summary>
    /// First pools entries queued elsewhere, which were already undone when queued, so they are not
    /// reverted twice. Then it undoes each entry whose time has finished, turns its effects off and
    /// queues it, and finally pools and removes the queued ones.
    /// </summary>
    private void UpdateFightInfoDetail_Attribute(ref List<BattleFightInfo_Attribute> nAttributeList)
    {
        if (nAttributeList == null || nAttributeList.Count < 0)
        {
            return;
        }
        for (int i = 0; i < _removeAttributeDic.Count; ++i)
        {
            BattleFightInfo_Attribute child = _removeAttributeDic[i];
            bFLogic.m_skillLogic.ReturnAttributePrefabToPool(ref child);
            nAttributeList.Remove(child);
        }
        _removeAttributeDic.Clear();
        for (int i = 0; i < nAttributeList.Count; ++i)
        {
            //非持续性Buff状态
            BattleFightInfo_Attribute child = nAttributeList[i];
            // _timeOver is set only by UpdateAttributeExt, so a timer set to its end elsewhere, as
            // in CleanBattleFightInfo_Attribute_Delay_OneFrame, takes effect one physics step
            // later.
            if (child._timeOver && child._timeCur >= child._time)
            {
                // Only revertible entries are undone on expiry; the changes of others stay in
                // place.
                if (child._reset == 1)
                {
                    UpdateAttribute(ref child, 1, false);
                }
                SetAttributeEffect(child, 1);
                _removeAttributeDic.Add(child);
                continue;
            }
        }
        // Queued entries leave _attributeList here, after the scan above has finished, so the
        // scan's indices stay valid.
        for (int i = 0; i < _removeAttributeDic.Count; ++i)
        {
            BattleFightInfo_Attribute child = _removeAttributeDic[i];
            bFLogic.m_skillLogic.ReturnAttributePrefabToPool(ref child);
            nAttributeList.Remove(child);
        }
        _removeAttributeDic.Clear();
    }
    /// <summary>
    /// Advances every attribute entry by one physics step and flags it over when its time is
    /// reached or when one of two early-end rules holds.
    /// </summary>
    private void UpdateAttributeExt()
    {
        if (_attributeList == null || _attributeList.Count < 0)
        {
            return;
        }
        for (int i = 0; i < _attributeList.Count; ++i)
        {
            BattleFightInfo_Attribute child = _attributeList[i];
            // Example: _time 5 and 0.02 s steps flag the entry after 250 steps; _timeCur is then
            // pinned at 5.
            child._timeCur += Time.deltaTime;
            if (child._timeCur >= child._time && !child._timeOver)
            {
                child._timeCur = child._time;
                child._timeOver = true;
            }
            //基于重置状态 监管攻击释放。攻击完成后直接将重置打开
            if (child._harmCount <= 0 && child._sbuffType == 14)
            {
                child._timeCur = child._time;
                child._timeOver = true;
            }
            //基于持续性重置状态 状态因子为排异值
            if (child._sbuffType == 11 && child._changeValue <= 0)
            {
                child._timeCur = child._time;
                child._timeOver = true;
            }
        }
    }
    /// <summary>
    /// Lowers the hit counter of active buff type 14 entries each time this unit, identified by
    /// senderUid, lands a hit with the matching skill, and flags an entry over when its count
    /// reaches zero. Example: _harmCount 3 ends the entry on the third matching hit.
    /// </summary>
    public void UpdateAttributeHarmCount(uint senderUid, int sid)
    {
        if (_attributeList == null || _attributeList.Count < 0 || mUnit == null)
        {
            return;
        }
        for (int i = 0; i < _attributeList.Count; ++i)
        {
            BattleFightInfo_Attribute child = _attributeList[i];
            // The UID check compares this unit's own UID with senderUid, so hits reported for
            // another sender leave every counter unchanged.
            if ((!child._timeOver) && child._sbuffType == 14 && child._harmCount > 0 && mUnit.GetAttributeManager().GetUID() == senderUid)
            {
                int conditionSid = child._conditionSid;
                // A _conditionSid of zero means the unit's common attack skill is the one that
                // counts.
                if (conditionSid == 0)
                {
                    conditionSid = mUnit.GetInitiativenessManager().GetCommonSkill()._sid;
                }
                if (conditionSid != sid)
                {
                    continue;
                }
                child._harmCount--;
                if (child._harmCount <= 0)
                {
                    child._timeCur = child._time;
                    child._timeOver = true;
                }
            }
        }
    }
    /// <summary>
    /// Reverts every revertible entry before returning it, unlike ClearData. The pending removal list is left
    /// as it is.
    /// </summary>
    public void CleanAllAttribute()
    {
        // First pass undoes revertible entries and turns every entry's effects off; the second
        // pass pools them, so no entry is pooled before its revert has run.
        for (int i = 0; i < _attributeList.Count; ++i)
        {
            BattleFightInfo_Attribute child = _attributeList[i];
            if (child != null)
            {
                if (child._reset == 1)
                {
                    UpdateAttribute(ref child, 1, false);
                }
                SetAttributeEffect(child, 1);
            }
        }
        for (int i = 0; i < _attributeList.Count; ++i)
        {
            BattleFightInfo_Attribute child = _attributeList[i];
            if (child != null)
            {
                bFLogic.m_skillLogic.ReturnAttributePrefabToPool(ref child);
            }
        }
        _attributeList.Clear();
    }
    /// <summary>
    /// Undoes and queues every revertible entry matching the key, or the positive identifiers,
    /// without removing it from _attributeList; the next removal pass pools it. Entries without
    /// _reset 1 are left alone.
    /// </summary>
    public void CleanAttribute(string nKey, int identifiers = 0)
    {
        for (int i = 0; i < _attributeList.Count; ++i)
        {
            BattleFightInfo_Attribute child = _attributeList[i];
            // Identifiers 0, the default, only matches by key; callers that pass the literal
            // "null" as key match by identifiers or by entries keyed with that exact text.
            if ((nKey != null && _attributeList[i]._attributeKey.Equals(nKey)) || (_attributeList[i]._identifiers > 0 && _attributeList[i]._identifiers == identifiers))
            {
                // The revert runs with replace false, so the battlefield's type count goes down
                // for each cleared entry.
                if (_attributeList[i]._reset == 1)
                {
                    _removeAttributeDic.Add(child);
                    UpdateAttribute(ref child, 1, false);
                    SetAttributeEffect(child, 1);
                }
            }
        }
    }
    /// <summary>
    /// Counts revertible entries that match the key or the positive identifiers; used to see how
    /// many stacks of a buff are active.
    /// </summary>
    public int GetAttribute_Additive_Num(int identifiers, string nKey = null)
    {
        int count = 0;
        for (int i = 0; i < _attributeList.Count; ++i)
        {
            if ((nKey != null && _attributeList[i]._attributeKey.Equals(nKey)) || (_attributeList[i]._identifiers > 0 && _attributeList[i]._identifiers == identifiers))
            {
                if (_attributeList[i]._reset == 1)
                {
                    count = count + 1;
                }
            }
        }
        return count;
    }
    /// <summary>
    /// True as soon as one revertible entry matches the key or the positive identifiers.
    /// </summary>
    public bool GetAttribute_Status(string nKey, int identifiers = 0)
    {
        bool state = false;
        for (int i = 0; i < _attributeList.Count; ++i)
        {
            if ((nKey != null && _attributeList[i]._attributeKey.Equals(nKey)) || (_attributeList[i]._identifiers > 0 && _attributeList[i]._identifiers == identifiers))
            {
                if (_attributeList[i]._reset == 1)
                {
                    state = true;
                    break;
                }
            }
        }
        return state;
    }
    /// <summary>
    /// 根据属性Id和分类Id判定对象是否有属性
    /// </summary>
    public bool GetAttribute_Status(int nAttributeid, int nSbuffCategory)
    {
        // Unlike the key lookups, this match does not check _reset, so an entry waiting in the
        // list after an instant change still counts.
        if (_attributeList != null && _attributeList.Count > 0)
        {
            for (int i = 0; i < _attributeList.Count; ++i)
            {
                BattleFightInfo_Attribute child = _attributeList[i];
                if (child._sbuffCategory == nSbuffCategory && child._attributeid == nAttributeid)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// True when any kept attribute entry is in the given category, revertible or not.
    /// </summary>
    public bool GetTargetSbuffCategory_Status(int nSbuffCategory)
    {
        if (_attributeList != null && _attributeList.Count > 0)
        {
            for (int i = 0; i < _attributeList.Count; ++i)
            {
                BattleFightInfo_Attribute child = _attributeList[i];
                if (child._sbuffCategory == nSbuffCategory)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Counts sequelae entries matching the key or the positive identifiers; sequelae have no
    /// _reset filter.
    /// </summary>
    public int GetSequelae_Additive_Num(int identifiers, string nKey = null)
    {
        int count = 0;
        for (int i = 0; i < _sequelaeList.Count; ++i)
        {
            if ((nKey != null && _sequelaeList[i]._sequelaeKey.Equals(nKey)) || (_sequelaeList[i]._identifiers > 0 && _sequelaeList[i]._identifiers == identifiers))
            {
                count = count + 1;
            }
        }
        return count;
    }
    /// <summary>
    /// True as soon as one sequelae entry matches the key or the positive identifiers.
    /// </summary>
    public bool GetSequelae_Status(string nKey, int identifiers = 0)
    {
        bool state = false;
        for (int i = 0; i < _sequelaeList.Count; ++i)
        {
            if ((nKey != null && _sequelaeList[i]._sequelaeKey.Equals(nKey)) || (_sequelaeList[i]._identifiers > 0 && _sequelaeList[i]._identifiers == identifiers))
            {
                state = true;
                break;
            }
        }
        return state;
    }
    /// <summary>
    /// 根据属性Id和分类Id判定对象是否有属性
    /// </summary>
    public bool GetSequelae_Status(int nSequelaeid, int nSbuffCategory)
    {
        // Matches on both sequelae id and category; an empty or null list gives false.
        if (_sequelaeList != null && _sequelaeList.Count > 0)
        {
            for (int i = 0; i < _sequelaeList.Count; ++i)
            {
                BattleFightInfo_Sequelae child = _sequelaeList[i];
                if (child._sbuffCategory == nSbuffCategory && child._sequelaeid == nSequelaeid)
                {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// 根据属性Id判定双方目标状态
    /// </summary>
    public bool GetSequelae_Status(int nSequelaeid)
    {
        // Used by CUnit.IsHaveSequelaeType-style checks such as
        // UpdateAttribute_Skill_Crit_With_Sequelae; matches on the sequelae id alone.
        if (_sequelaeList != null && _sequelaeList.Count > 0)
        {
            for (int i = 0; i < _sequelaeList.Count; ++i)
            {
                BattleFightInfo_Sequelae child = _sequelaeList[i];
                if (child._sequelaeid == nSequelaeid)
                {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// 判定目标有某增益减益
    /// </summary>
    public bool GetBuffType(SBuffType nSBuffType)
    {
        // Checks sequelae first and then revertible attributes; both loops run, but the result is
        // only ever switched from false to true.
        bool state = false;
        for (int i = 0; i < _sequelaeList.Count; ++i)
        {
            BattleFightInfo_Sequelae child = _sequelaeList[i];
            if (child._sbuffType == (int)nSBuffType)
            {
                state = true;
                break;
            }
        }
        // Attribute entries count only when revertible, so an instant change of the same buff type
        // does not make this true.
        for (int i = 0; i < _attributeList.Count; ++i)
        {
            BattleFightInfo_Attribute child = _attributeList[i];
            if (child._sbuffType == (int)nSBuffType && child._reset == 1)
            {
                state = true;
                break;
            }
        }
        return state;
    }
    /// <summary>
    /// 判定目标有某增益减益的数量
    /// </summary>
    public int GetBuffTypeCount(SBuffType nSBuffType)
    {
        // Counts every sequelae entry and every revertible attribute entry of the given buff type;
        // each stack adds one.
        int count = 0;
        for (int i = 0; i < _sequelaeList.Count; ++i)
        {
            BattleFightInfo_Sequelae child = _sequelaeList[i];
            if (child._sbuffType == (int)nSBuffType)
            {
                count = count + 1;
            }
        }
        for (int i = 0; i < _attributeList.Count; ++i)
        {
            BattleFightInfo_Attribute child = _attributeList[i];
            if (child._sbuffType == (int)nSBuffType && child._reset == 1)
            {
                count = count + 1;
            }
        }
        return count;
    }
    /// <summary>
    /// Ends the first revertible entry with the key by setting its time to the end. It is flagged
    /// over by the next UpdateAttributeExt and reverted by the following removal pass; returns
    /// false when no entry matches.
    /// </summary>
    public bool CleanBattleFightInfo_Attribute_Delay_OneFrame(string nKey)
    {
        BattleFightInfo_Attribute child = GetAttribute(nKey);
        if (child == null)
        {
            return false;
        }
        child._timeCur = child._time;
        return true;
    }
    /// <summary>
    /// First revertible entry whose key equals nKey, or null; a kept entry with a null key would
    /// make Equals throw here.
    /// </summary>
    private BattleFightInfo_Attribute GetAttribute(string nKey)
    {
        BattleFightInfo_Attribute child = null;
        for (int i = 0; i < _attributeList.Count; ++i)
        {
            if (_attributeList[i]._attributeKey.Equals(nKey) && _attributeList[i]._reset == 1)
            {
                child = _attributeList[i];
                break;
            }
        }
        return child;
    }
    /// <summary>
    /// First kept entry with the attribute id, revertible or not, or null.
    /// </summary>
    public BattleFightInfo_Attribute GetAttribute(SAttribute nSAttribute)
    {
        BattleFightInfo_Attribute child = null;
        for (int i = 0; i < _attributeList.Count; ++i)
        {
            if (_attributeList[i]._attributeid == (int)nSAttribute)
            {
                child = _attributeList[i];
                break;
            }
        }
        return child;
    }
    /// <summary>
    /// Same id search over a given list; FiltrationBuff_Replay uses it to find the entry to
    /// replace.
    /// </summary>
    private BattleFightInfo_Attribute GetAttribute(ref List<BattleFightInfo_Attribute> nAttributeList, SAttribute nSAttribute)
    {
        BattleFightInfo_Attribute child = null;
        for (int i = 0; i < nAttributeList.Count; ++i)
        {
            if (nAttributeList[i]._attributeid == (int)nSAttribute)
            {
                child = nAttributeList[i];
                break;
            }
        }
        return child;
    }
    /// <summary>
    /// Appends to nList the first revertible entry in _attributeList with the given identifiers,
    /// searching _attributeList rather than nList; nothing is added when none matches.
    /// </summary>
    private void GetAttribute(ref List<BattleFightInfo_Attribute> nList, int identifiers)
    {
        for (int i = 0; i < _attributeList.Count; ++i)
        {
            if (_attributeList[i]._identifiers == identifiers && _attributeList[i]._reset == 1)
            {
                nList.Add(_attributeList[i]);
                break;
            }
        }
    }
    /// <summary>
    /// Key first, then positive identifiers, only among revertible entries; both searches return
    /// the first match in list order.
    /// </summary>
    private BattleFightInfo_Attribute GetAttribute(ref List<BattleFightInfo_Attribute> nAttributeList, string nKey, int identifiers)
    {
        BattleFightInfo_Attribute child = null;
        for (int i = 0; i < nAttributeList.Count; ++i)
        {
            if (nAttributeList[i]._attributeKey == nKey && nAttributeList[i]._reset == 1)
            {
                child = nAttributeList[i];
                break;
            }
        }
        // The identifiers search runs only when no key match was found, so a key match takes
        // precedence even if another entry shares the identifiers.
        if (child == null && identifiers > 0)
        {
            for (int i = 0; i < nAttributeList.Count; ++i)
            {
                if (nAttributeList[i]._identifiers == identifiers && nAttributeList[i]._reset == 1)
                {
                    child = nAttributeList[i];
                    break;
                }
            }
        }
        return child;
    }

    /// <summary>
    /// Rejects a new levitate or strike-to-fly entry while the unit is already levitating or struck
    /// into the air, so those states do not restart mid-flight. Other ids always pass.
    /// </summary>
    private bool FiltrationBuff_Discard(BattleFightInfo_Attribute nBattleFightInfo_Attribute, ref List<BattleFightInfo_Attribute> nAttributeList)
    {
        if (nBattleFightInfo_Attribute._attributeid == (int)SAttribute.Levitate || nBattleFightInfo_Attribute._attributeid == (int)SAttribute.StrikeTofly)
        {
            if (m_AttributeManager.GetLevitate_status() || m_AttributeManager.GetStrikeToFly_state())
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Returns the kept entry that a new Faint, near-range dodge, Cooperate or hidden-bar entry
    /// should replace, or null when none is kept or the id is not one of these four.
    /// </summary>
    private BattleFightInfo_Attribute FiltrationBuff_Replay(BattleFightInfo_Attribute nBattleFightInfo_Attribute, ref List<BattleFightInfo_Attribute> nAttributeList)
    {
        if (nBattleFightInfo_Attribute._attributeid == (int)SAttribute.Faint || nBattleFightInfo_Attribute._attributeid == (int)SAttribute.Dodge_WithNear_Distance_Warrior || nBattleFightInfo_Attribute._attributeid == (int)SAttribute.Cooperate || nBattleFightInfo_Attribute._attributeid == (int)SAttribute.Hide_Blood_Slot)
        {
            BattleFightInfo_Attribute childRet = GetAttribute(ref nAttributeList, (SAttribute)nBattleFightInfo_Attribute._attributeid);
            return childRet;
        }
        return null;
    }
    /// <summary>
    /// Attribute version of the stack check: only revertible entries that share the key or the
    /// positive identifiers are counted against _additive_s_num; zero or below means no limit.
    /// </summary>
    private bool FiltrationSuperposition(BattleFightInfo_Attribute nBattleFightInfo_Attribute, ref List<BattleFightInfo_Attribute> nAttributeList)
    {
        if (nBattleFightInfo_Attribute._additive_s_num <= 0)
        {
            return false;
        }

        int count = 0;
        for (int i = 0; i < nAttributeList.Count; ++i)
        {
            if (nAttributeList[i]._attributeKey.Equals(nBattleFightInfo_Attribute._attributeKey) || (nAttributeList[i]._identifiers > 0 && nAttributeList[i]._identifiers == nBattleFightInfo_Attribute._identifiers))
            {
                if (nAttributeList[i]._reset == 1)
                {
                    count = count + 1;
                }
            }
        }
        if (count >= nBattleFightInfo_Attribute._additive_s_num)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Refreshes both the particle effect and the shader effect of an entry; operation has the same
    /// meanings as in SetSequelaeEffect.
    /// </summary>
    private void SetAttributeEffect(BattleFightInfo_Attribute attributeInfo, int operation)
    {
        //刷新特效
        if (m_EffectManager == null || attributeInfo == null)
        {
            return;
        }
        // Any exception from the effect manager is logged with the entry's sid and swallowed, so
        // one bad effect does not stop the admission or removal loop that called this.
        try
        {
            bool skip = m_AttributeManager.GetSkip();
            m_EffectManager.RefershStateEffect(attributeInfo._effectStr, attributeInfo._effectBind, operation, skip);
            m_EffectManager.RefershShaderEffect(attributeInfo._shaderStr, operation, skip);
        }
        catch
        {
            Debug.LogError("attributeInfo.sid = " + attributeInfo._sid);
        }
    }
    /// <summary>
    /// Applies (reset 0) or undoes (reset 1) one attribute entry by its _attributeid. replace tells
    /// the handlers that the call is part of swapping one entry for another; several handlers then
    /// skip their revert, and the type count below is left alone. Ids without a case change nothing
    /// but are still counted.
    /// </summary>
    private void UpdateAttribute(ref BattleFightInfo_Attribute attributeInfo, int reset, bool replace)
    {
        // Most handlers flip the sign of _percent and _offset when reset is 1, so an undo
        // subtracts what the apply added; some ignore reset and do the same thing on both calls.
        switch ((SAttribute)attributeInfo._attributeid)
        {
            case SAttribute.Nothing:
                break;
            case SAttribute.ATK:
                UpdateAttribute_Atk(attributeInfo, reset);
                break;
            case SAttribute.DEF:
                UpdateAttribute_Def(attributeInfo, reset);
                break;
            case SAttribute.MDEF:
                UpdateAttribute_MDef(attributeInfo, reset);
                break;
            case SAttribute.HP:
                UpdateAttribute_Hp(attributeInfo, reset);
                break;
            case SAttribute.MP:
                UpdateAttribute_Mp(attributeInfo, reset);
                break;
            case SAttribute.MaxHpChange:
                UpdateMaxHpChange(ref attributeInfo, reset);
                break;
            case SAttribute.ATKSpeed:
                UpdateAttribute_AtkSpeed(attributeInfo, reset);
                break;
            case SAttribute.MoveSpeed:
                UpdateAttribute_MoveSpeed(attributeInfo, reset, false);
                break;
            case SAttribute.Faint:
                UpdateAttribute_Faint(attributeInfo, reset, false);
                break;
            case SAttribute.Fear:
                UpdateAttribute_Fear(attributeInfo, reset, false);
                break;
            case SAttribute.HP_With_ATK:
            case SAttribute.HP_With_ATK_EXT:
                UpdateAttribute_HP_With_ATK(attributeInfo, reset);
                break;
            case SAttribute.HP_With_ATK_Ext_By_Hp_Percent:
                UpdateAttribute_HP_With_ATK_Ext_By_Hp_Percent(attributeInfo, reset);
                break;
            case SAttribute.HP_With_ATK_By_Skill_Ext:
            case SAttribute.HP_With_ATK_By_Skill:
                UpdateAttribute_HP_With_ATK_By_Skill(attributeInfo, reset);
                break;
            case SAttribute.IMPACT:
                UpdateAttribute_IMPACT(attributeInfo, reset);
                break;
            case SAttribute.StrikeTofly:
                UpdateAttribute_StrikeTofly(attributeInfo, reset, false);
                break;
            case SAttribute.Crit:
                UpdateAttribute_Crit(attributeInfo, reset);
                break;
            case SAttribute.Parry:
                UpdateAttribute_Parry(attributeInfo, reset);
                break;
            case SAttribute.HP_With_ATK_Opp:
                UpdateAttribute_HP_With_ATK_Opp(attributeInfo, reset);
                break;
            case SAttribute.Attract:
                UpdateAttribute_Attract(attributeInfo, reset);
                break;
            case SAttribute.Forbidden_Magic:
                UpdateAttribute_Forbidden_Magic(attributeInfo, reset);
                break;
            case SAttribute.Shield_Real:
                UpdateAttribute_Shield_Real(attributeInfo, reset);
                break;
            case SAttribute.Discount_Harm:
                UpdateAttribute_DISCOUNT_HARM(attributeInfo, reset);
                break;
            case SAttribute.HP_Cur:
                UpdateAttribute_Hp_Cur(attributeInfo, reset);
                break;
            case SAttribute.SetCurHp:
                UpdateAttribute_SetCurHp(attributeInfo, reset);
                break;
            case SAttribute.MP_Cur:
                UpdateAttribute_Mp_Cur(attributeInfo, reset);
                break;
            case SAttribute.HP_Loss:
                UpdateAttribute_Hp_Loss(attributeInfo, reset);
                break;
            case SAttribute.MP_Loss:
                UpdateAttribute_Mp_Loss(attributeInfo, reset);
                break;
            case SAttribute.Levitate:
                UpdateAttribute_LEVITATE(attributeInfo, reset, replace);
                break;
            case SAttribute.UpdateSenderStatus:
                UpdateAttribute_SenderStatus(attributeInfo, reset);
                break;
            case SAttribute.UpdateSenderUseUid:
                UpdateAttribute_SenderUseUid(attributeInfo, reset);
                break;
            case SAttribute.HP_Suck:
                UpdateAttribute_HP_Suck(attributeInfo, reset);
                break;
            case SAttribute.To_Assault:
                UpdateAttribute_Assault(attributeInfo, reset);
                break;
            case SAttribute.To_Raid:
                UpdateAttribute_Raid(attributeInfo, reset);
                break;
            case SAttribute.BreakIn:
                UpdateAttribute_BreakIn(attributeInfo, reset);
                break;
            case SAttribute.Remove_SbuffCategory_Harm:
                UpdateAttribute_Remove_SbuffCategory(attributeInfo, reset, SBuffSbuffCategory.SbuffCategory_Harm, 0);
                break;
            case SAttribute.Remove_SbuffCategory_Harm_Higher:
                UpdateAttribute_Remove_SbuffCategory(attributeInfo, reset, SBuffSbuffCategory.SbuffCategory_Harm, 0,true);
                break;
            case SAttribute.Remove_SbuffCategory_Assist:
                UpdateAttribute_Remove_SbuffCategory(attributeInfo, reset, SBuffSbuffCategory.SbuffCategory_Assist, 0);
                break;
            case SAttribute.Binding:
                UpdateAttribute_Binding(attributeInfo, reset, false);
                break;
            case SAttribute.Dodge_WithLong_Distance_Warrior:
                UpdateAttribute_Dodge_WithLong_Distance_Warrior(attributeInfo, reset, false);
                break;
            case SAttribute.Dodge_WithNear_Distance_Warrior:
                UpdateAttribute_Dodge_WithNear_Distance_Warrior(attributeInfo, reset, false);
                break;
            case SAttribute.Jump:
                UpdateAttribute_Jump(attributeInfo, reset);
                break;
            case SAttribute.Burn:
                UpdateAttribute_Burn(attributeInfo, reset, replace);
                break;
            case SAttribute.Strengthen_Flame:
                UpdateAttribute_Strengthen_Flame(attributeInfo, reset, replace);
                break;
            case SAttribute.Feed:
                UpdateAttribute_Feed(attributeInfo, reset, replace);
                break;
            case SAttribute.Feed_Additional_Harm:
                UpdateAttribute_Feed_Additional_Harm(attributeInfo, reset, replace);
                break;
            case SAttribute.Tipsy:
                UpdateAttribute_Tipsy(attributeInfo, reset, replace);
                break;
            case SAttribute.Damnation:
                UpdateAttribute_Damnation(attributeInfo, reset, replace);
                break;
            case SAttribute.Damnation_Additional_Harm:
                UpdateAttribute_Damnation_Additional_Harm(attributeInfo, reset, replace);
                break;
            case SAttribute.Skill_Crit_With_Damnation:
                UpdateAttribute_Skill_Crit_With_Damnation(attributeInfo, reset);
                break;
            case SAttribute.Focus_Gold:
                UpdateAttribute_Focus_Gold(attributeInfo, reset, replace);
                break;
            case SAttribute.Focus_Silver:
                UpdateAttribute_Focus_Silver(attributeInfo, reset, replace);
                break;
            case SAttribute.Focus_Additional_Status:
                UpdateAttribute_Focus_Additional_Status(attributeInfo, reset, replace);
                break;
            case SAttribute.SuddenStrike:
                UpdateSudenStrike(attributeInfo, reset);
                break;
            case SAttribute.CleanAttributeByIdentifiers:
                UpdateCleanAttributeByIdentifiers(attributeInfo);
                break;
            case SAttribute.CleanSuddenStrikeStatus:
                UpdateCleanSuddenStrikeStatus(attributeInfo);
                break;
            case SAttribute.Deepne_Bleed_With_Harm:
                UpdateAttribute_Deepne_Bleed_With_Harm(attributeInfo, reset);
                break;
            case SAttribute.Crit_Common:
                UpdateAttribute_Crit_Common(attributeInfo, reset);
                break;
            case SAttribute.Charm:
                UpdateAttribute_Charm(attributeInfo, reset);
                break;
            case SAttribute.Taunt:
                UpdateAttribute_Taunt(attributeInfo, reset);
                break;
            case SAttribute.BacktrikeHarm:
                UpdateAttribute_BacktrikeHarm(attributeInfo, reset);
                break;
            case SAttribute.TigersHarmCountStatus:
                UpdateAttribute_TigersHarmCount(attributeInfo, reset, replace);
                break;
            case SAttribute.ADD_Harm_By_Anemia:
                UpdateAttribute_ADD_Harm_By_Anemia(attributeInfo, reset);
                break;
            case SAttribute.Morale:
                UpdateAttribute_Morale(attributeInfo, reset);
                break;
            case SAttribute.ADD_Harm_By_Sequelae_Count:
                UpdateAttribute_ADD_Harm_By_Sequelae_Count(attributeInfo, reset);
                break;
            case SAttribute.Skill_Crit_With_Sequelae:
                UpdateAttribute_Skill_Crit_With_Sequelae(attributeInfo, reset);
                break;
            case SAttribute.HP_With_ATK_And_Distance:
                UpdateAttribute_HP_With_ATK_And_Distance(attributeInfo, reset);
                break;
            case SAttribute.Strangle_With_Percent_Hp:
                UpdateAttributeStrangle_With_Percent_Hp(attributeInfo, reset);
                break;
            case SAttribute.HP_With_ATK_By_Morale:
                UpdateAttribute_HP_With_ATK_By_Morale(attributeInfo, reset);
                break;
            case SAttribute.Invincible:
                UpdateAttribute_Invincible(attributeInfo, reset);
                break;
            case SAttribute.Hide_Blood_Slot:
                UpdateAttribute_Hide_Blood_Slot(attributeInfo, reset);
                break;
            case SAttribute.Unit_Hide:
                UpdateAttribute_Unit_Hide(attributeInfo, reset);
                break;
            case SAttribute.Unit_Dead:
                UpdateAttribute_Unit_Dead(attributeInfo, reset);
                break;
            case SAttribute.Cooperate:
                UpdateAttribute_Cooperate(attributeInfo, reset);
                break;
            case SAttribute.HitRate:
                UpdateAttribute_HitRate(attributeInfo, reset);
                break;
            case SAttribute.AssignedDamagePercent:
                UpdateAttribute_AssignedDamagePercent(attributeInfo, reset);
                break;
            case SAttribute.CritValue:
                UpdateAttribute_CritValue(attributeInfo, reset);
                break;
            case SAttribute.CritHarm:
                UpdateAttribute_CritHarm(attributeInfo, reset);
                break;
            case SAttribute.CritHarmExt:
                UpdateAttribute_CritHarmExt(attributeInfo, reset);
                break;
            case SAttribute.SkilCdCut:
                UpdateAttribute_SkilCdCut(attributeInfo, reset);
                break;
            case SAttribute.Crit_Common_Satisfy:
                UpdateAttribute_Crit_Common_Satisfy(attributeInfo, reset);
                break;
            case SAttribute.DwarfHarmCountStatus:
                UpdateAttribute_DwarfHarmCount(attributeInfo, reset, replace);
                break;
            case SAttribute.HP_With_ATK_By_TargetCount:
                UpdateAttribute_HP_With_ATK_By_TargetCount(attributeInfo, reset);
                break;
            case SAttribute.HP_With_ATK_Condition_BuffType:
                UpdateAttribute_HP_With_ATK_Condition_BuffType(attributeInfo, reset);
                break;
            case SAttribute.HP_With_ATK_Condition_HPPecent:
                UpdateAttribute_HP_With_ATK_Condition_HPPecent(attributeInfo, reset);
                break;
            case SAttribute.SkillMaxCdCut:
                UpdateAttribute_SkilMaxCdCut(attributeInfo, reset);
                break;
            case SAttribute.AttributeCallback:
                UpdateAttribute_AttributeCallback(attributeInfo, reset);
                break;
            case SAttribute.ADD_Cure_Value:
                UpdateAttribute_ADD_Cure_Value(attributeInfo, reset);
                break;
            case SAttribute.UidExtType_Before_sAttribute:
                UpdateAttribute_UidExtType_Before_sAttribute(attributeInfo, reset, replace);
                break;
            case SAttribute.SkillDamageOffset_Attribute:
                UpdateAttribute_SkillDamageOffset_Attribute(attributeInfo, reset, replace);
                break;
            case SAttribute.ATKAttributeModify:
                UpdateAttribute_ATKAttributeModify(attributeInfo, reset, replace);
                break;
            case SAttribute.PhySuckBlood_Attribute:
                UpdateAttribute_PhySuckBlood(attributeInfo, reset, replace);
                break;
            case SAttribute.ConditionBuffBlindness:
                UpdateAttribute_ConditionBuffBlindness(attributeInfo, reset, replace);
                break;
            case SAttribute.GhostStatus:
                UpdateAttribute_GhostStatus(attributeInfo, reset);
                break;
        }
        // Apply passes true and undo passes false to the battlefield's per-type count, but only
        // for calls outside a replacement.
        if (!replace && bFLogic != null)
        {
            bFLogic.UpdateAttributeTypeCount(attributeInfo._attributeid, reset != 0 ? false : true);
        }
    }
    /// <summary>
    /// Adds attack once per skill info in the common skill: atk * _percent / 100 + _offset each.
    /// Example: infos with atk 100 and 200, _percent 10 and _offset 5 add 15 and 25, 40 in total;
    /// the offset is added once per info.
    /// </summary>
    private void UpdateAttribute_Atk(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        List<BattleSkillInfo> battleSkillInfoVec = m_InitiativenessManager.GetCommonSkill()._battleSkillInfoVec;
        for (int i = 0; i < battleSkillInfoVec.Count; ++i)
        {
            float _percent = reset != 1 ? attributeInfo._percent : attributeInfo._percent * -1;
            int _offset = reset != 1 ? attributeInfo._offset : attributeInfo._offset * -1;
            // The undo recomputes from the skill infos' current atk with negated values, so it
            // only cancels the apply exactly if atk has not changed in between.
            int value = (int)(battleSkillInfoVec[i]._atk * _percent / 100f) + _offset;
            m_AttributeManager.UpdateAttackExt(value);
        }
    }
    /// <summary>
    /// Adds a share of the current defence plus a flat offset to physical defence. Example: defence
    /// 400 and _percent 10 with _offset 5 give 45.
    /// </summary>
    private void UpdateAttribute_Def(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        float _percent = reset != 1 ? attributeInfo._percent : attributeInfo._percent * -1;
        int _offset = reset != 1 ? attributeInfo._offset : attributeInfo._offset * -1;
        // GetDef is read at the time of each call, and the magic half of UpdateDef receives 0.
        int value = (int)(m_AttributeManager.GetDef() * _percent / 100f);
        m_AttributeManager.UpdateDef(value + _offset, 0);
    }
    /// <summary>
    /// Same as the defence handler, but reads magic defence and writes only the second argument of
    /// UpdateDef.
    /// </summary>
    private void UpdateAttribute_MDef(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        float _percent = reset != 1 ? attributeInfo._percent : attributeInfo._percent * -1;
        int _offset = reset != 1 ? attributeInfo._offset : attributeInfo._offset * -1;
        int value = (int)(m_AttributeManager.GetMDef() * _percent / 100f);
        m_AttributeManager.UpdateDef(0, value + _offset);
    }
    /// <summary>
    /// Raises the hit rate by _percent of the base hit rate plus _offset, and separately adds
    /// _percent2 / 100 to the hit rate modifier.
    /// </summary>
    private void UpdateAttribute_HitRate(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        float _percent1 = reset != 1 ? attributeInfo._percent : attributeInfo._percent * -1;
        int _offset1 = reset != 1 ? attributeInfo._offset : attributeInfo._offset * -1;
        // Example: base 0.9 and _percent 10 give 0.09, then _offset is added on top.
        float value1 = m_AttributeManager.GetBaseHitRate() * (_percent1 * 1) / 100;
        m_AttributeManager.UpdateHitRate(value1 + _offset1);

        float _percent2 = reset != 1 ? attributeInfo._percent2 : attributeInfo._percent2 * -1;
        float value2 = (_percent2 * 1) / 100;
        m_AttributeManager.UpdateHitRateMod(value2);
    }
    /// <summary>
    /// Writes the percentage twice: into the common skill's slot chosen by _valueIntExt_0 and into
    /// its additional total; the float is truncated to int for both.
    /// </summary>
    private void UpdateAttribute_AssignedDamagePercent(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        float _percent1 = reset != 1 ? attributeInfo._percent : attributeInfo._percent * -1;

        int index = attributeInfo._valueIntExt_0;

        m_InitiativenessManager.UpdateCommonAssignedDamagePercent(index, (int)_percent1);

        m_InitiativenessManager.UpdateCommonAdditionAssignedDamagePercent((int)_percent1);
    }
    /// <summary>
    /// Flat crit value comes from _offset and the crit modifier from _percent / 100, so _percent 15
    /// adds 0.15.
    /// </summary>
    private void UpdateAttribute_CritValue(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        float _percent1 = reset != 1 ? attributeInfo._percent : attributeInfo._percent * -1;
        int _offset = reset != 1 ? attributeInfo._offset : attributeInfo._offset * -1;
        float value1 = (_percent1 * 1) / 100;
        m_AttributeManager.UpdateCritValue(_offset);
        m_AttributeManager.UpdateCritValueMod(value1);
    }
    /// <summary>
    /// _percent 50 adds 0.5 to crit damage, plus any _offset added as it is.
    /// </summary>
    private void UpdateAttribute_CritHarm(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        float _percent1 = reset != 1 ? attributeInfo._percent : attributeInfo._percent * -1;
        int _offset = reset != 1 ? attributeInfo._offset : attributeInfo._offset * -1;
        float value1 = (_percent1 * 1) / 100;
        m_AttributeManager.UpdateCritHarm(value1 + _offset);
    }
    private void UpdateAttribute_CritHarmExt(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        float _percent1 = reset != 1 ? attributeInfo._percent : attributeInfo._percent * -1;
        int _offset = reset != 1 ? attributeInfo._offset : attributeInfo._offset * -1;
        float value1 = (_percent1 * 1) / 100;
        m_AttributeManager.UpdateCritHarmExt(value1 + _offset);
    }
    /// <summary>
    /// Turns the guaranteed-crit flag on while applied and off on undo; UpdateAttribute_Crit_Common
    /// reads it from the sender to force a zero roll.
    /// </summary>
    private void UpdateAttribute_Crit_Common_Satisfy(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        float _percent1 = reset != 1 ? attributeInfo._percent : attributeInfo._percent * -1;
        m_AttributeManager.SetCrit_Common_Satisfy(reset == 1 ? false : true, (int)_percent1);
    }
    /// <summary>
    /// Refills cooldown energy for the skill in _conditionSid by _percent / 100 and a flat _offset,
    /// but only when the unit has that skill and its cooldown time is above zero. reset is not
    /// consulted, so an undo call refills again.
    /// </summary>
    private void UpdateAttribute_SkilCdCut(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        //技能Sid
        int sid = attributeInfo._conditionSid;
        if (mUnit.GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
        {
            int cdtype = mUnit.GetInitiativenessManager().GetSkillsMap()[sid]._cdtype;
            int cdTime1 = mUnit.Get_Unit_CD_Time(sid);
            int curTime1 = mUnit.Get_Unit_CD_Time_Cur(sid);
            //过滤已冷却技能
            if (cdTime1 <= 0)
            {
                return;
            }
            float percent = (attributeInfo._percent * 1) / 100;
            float offset = attributeInfo._offset * 1;
            mUnit.GetInitiativenessManager().ReplenishEnergy(sid, percent, offset);
        }
    }
    /// <summary>
    /// Finds the sender and, if the sender has the skill in _conditionSid, asks it to run its
    /// attribute callback for that skill; nothing happens without a sender.
    /// </summary>
    private void UpdateAttribute_AttributeCallback(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        //技能Sid
        int sid = attributeInfo._conditionSid;
        CUnit senderUnit = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);
        if ((senderUnit != null) && senderUnit.GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
        {
            senderUnit.UpdateAttributeCallback(senderUnit, sid);
        }
    }
    /// <summary>
    /// Healing modifiers: _percent becomes a fraction (20 gives 0.2) and _offset is used as it is;
    /// both are negated on undo.
    /// </summary>
    private void UpdateAttribute_ADD_Cure_Value(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        //生命恢复百分比
        float percent = reset != 1 ? (float)(attributeInfo._percent * 0.01) : (float)(attributeInfo._percent * -0.01);
        //生命恢复偏移值
        float offset = reset != 1 ? attributeInfo._offset : attributeInfo._offset * -1;
        m_AttributeManager.UpdateCureProCorrect(percent);
        m_AttributeManager.UpdateCureValueCorrect(offset);
    }
    /// <summary>
    /// Changes the maximum cooldown of the skill in _conditionSid by _percent / 100 and _offset,
    /// then sets the running cooldown to zero if it now exceeds the new maximum. reset is not
    /// consulted.
    /// </summary>
    private void UpdateAttribute_SkilMaxCdCut(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        //技能Sid
        int sid = attributeInfo._conditionSid;
        if (mUnit.GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
        {
            int cdtype = mUnit.GetInitiativenessManager().GetSkillsMap()[sid]._cdtype;
            //乘算
            float percent = (attributeInfo._percent * 1) / 100;
            //加算
            float offset = attributeInfo._offset * 1;
            mUnit.GetInitiativenessManager().Update_Unit_CD_Time(sid, percent, offset);
            //计算最大CD时间与当下的CD时间就
            int maxCD = mUnit.Get_Unit_CD_Time(sid);
            int curCD = mUnit.Get_Unit_CD_Time_Cur(sid);
            //当下CD时间大于CD时间直接就绪
            if (maxCD < curCD)
            {
                mUnit.GetInitiativenessManager().Update_Unit_CD_Time_Cur(sid, 0, 0);
            }
        }
    }
    /// <summary>
    /// Changes max HP and current HP by the same rule and stores each delta on the entry so the
    /// undo can subtract exactly that amount. Example: max 1000 and current 800 with _percent 10
    /// become 1100 and 880, storing 100 and 80.
    /// </summary>
    private void UpdateMaxHpChange(ref BattleFightInfo_Attribute attributeInfo, int reset)
    {
        // A unit at zero HP gets neither the change nor the undo, so an entry applied before death
        // does not alter HP afterwards.
        if (m_AttributeManager.GetCurHp() <= 0)
        {
            return;
        }
        if (reset == 0)
        {
            float _percent = attributeInfo._percent;
            int _offset = attributeInfo._offset;
            int value = (int)(m_AttributeManager.GetMaxHp() * _percent / 100f + _offset);
            int maxhp = m_AttributeManager.GetMaxHp() + value;
            // A negative change that would take max HP to zero or below is limited so max HP ends
            // at 1, and the stored delta is recomputed to that limited change.
            if (maxhp <= 0)
            {
                maxhp = 1;
                value = maxhp - m_AttributeManager.GetMaxHp();
            }
            attributeInfo._changeValue = value;
            m_AttributeManager.SetMaxHp(maxhp);

            // Current HP is scaled after max HP has been written, from the current HP read at that
            // moment.
            int value1 = (int)(m_AttributeManager.GetCurHp() * _percent / 100f + _offset);
            int maxhp1 = m_AttributeManager.GetCurHp() + value1;
            if (maxhp1 < 0)
            {
                maxhp1 = 1;
                value1 = maxhp1 - m_AttributeManager.GetCurHp();
            }
            attributeInfo._changeValueExt = value1;
            m_AttributeManager.SetCurHp(maxhp1);
        }
        else if (reset == 1)
        {
            // The undo subtracts the stored deltas rather than recomputing them, so a change in
            // max HP while the entry was active is not undone.
            int maxhp = m_AttributeManager.GetMaxHp() - attributeInfo._changeValue;
            if (maxhp < 0)
            {
                maxhp = 1;
            }
            m_AttributeManager.SetMaxHp(maxhp);

            int maxhp1 = m_AttributeManager.GetCurHp() - attributeInfo._changeValueExt;
            if (maxhp1 < 0)
            {
                maxhp1 = 1;
            }
            m_AttributeManager.SetCurHp(maxhp1);
        }
    }
    /// <summary>
    /// Changes HP by a share of max HP plus _offset, limited by _offset2 when both have the same
    /// sign. Example: 5000 max HP and _percent 10 give 500; _offset2 300 limits it to 300.
    /// </summary>
    private void UpdateAttribute_Hp(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        float _percent = reset != 1 ? attributeInfo._percent : attributeInfo._percent * -1;
        int _offset = reset != 1 ? attributeInfo._offset : attributeInfo._offset * -1;
        int hp = (int)(m_AttributeManager.GetMaxHp() * _percent / 100f + _offset);
        CUnit senderUnit = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);

        // _offset2 of zero sets no limit, because both branches of the check require a non-zero
        // limit.
        int max = reset != 1 ? attributeInfo._offset2 : attributeInfo._offset2 * -1;
        if ((hp > max && hp > 0 && max > 0) || (hp < max && hp < 0 && max < 0))
        {
            hp = max;
        }
        m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref hp, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
    }
    /// <summary>
    /// Changes MP by _percent of max MP plus _offset, always as real harm.
    /// </summary>
    private void UpdateAttribute_Mp(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        float _percent = reset != 1 ? attributeInfo._percent : attributeInfo._percent * -1;
        int _offset = reset != 1 ? attributeInfo._offset : attributeInfo._offset * -1;
        int mMaxMp = m_AttributeManager.GetMaxMp();
        int mp = (int)(mMaxMp * _percent / 100f + _offset);
        m_AttributeManager.UpdateMp(mp, mMaxMp, Harm_Type.Real);
    }
    /// <summary>
    /// Moves the common attack's speed offsets and recomputes its cooldown in milliseconds from
    /// BattleAlgorithm's frequency. Example: a frequency of 1.25 gives a cooldown of 1250.
    /// </summary>
    private void UpdateAttribute_AtkSpeed(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        //重置
        bool rest = reset == 0 ? true : false;
        //百分比
        int _percent = (int)attributeInfo._percent;
        //偏移值1出手间隔
        int _offset = attributeInfo._offset;
        //偏移值2调整动作系数
        int valueIntExt_0 = attributeInfo._valueIntExt_0;
        // The undo subtracts the same percent and offset, so apply followed by undo puts both
        // offsets back where they were.
        _percent = rest == true ? _percent : -_percent;
        _offset = rest == true ? _offset : -_offset;
        //出手间隔频率使用整数类型
        m_InitiativenessManager.UpdateCommonAtkOffset(_percent);
        m_InitiativenessManager.UpdateCommonAtkExtOffset(_offset);
        // The frequency is computed from the totals after the update, so several stacked entries
        // combine before the cooldown is set.
        double atkFrequency = BattleAlgorithm.GetAttactFrequency(m_InitiativenessManager.GetCommonAtkOffset(), m_InitiativenessManager.GetCommonAtkExtOffset());

        int ICount = (int)(atkFrequency * 1000);
        m_InitiativenessManager.SetCommonAtkCD(ICount);

        // A positive _valueIntExt_0 also installs a counted extra-speed mode under this entry's
        // key on apply and clears it on undo; zero leaves that mode untouched.
        if (valueIntExt_0 > 0)
        {
            if (rest)
            {
                m_AttributeManager.SetAtk_Speed_Ext_MaxCount(valueIntExt_0);
                m_AttributeManager.SetAtk_Speed_Ext_Count(0);
                m_AttributeManager.SetAtk_Speed_Ext_Key(attributeInfo._attributeKey);
            }
            else
            {
                m_AttributeManager.SetAtk_Speed_Ext_MaxCount(0);
                m_AttributeManager.SetAtk_Speed_Ext_Count(0);
                m_AttributeManager.SetAtk_Speed_Ext_Key(null);
            }
        }
    }
    /// <summary>
    /// Adds _percent of the base speed plus _offset / 100 to the current speed. Example: base 4
    /// with _percent 25 and _offset 50 add 1 + 0.5 = 1.5; the undo subtracts the same amount,
    /// computed from the base speed then.
    /// </summary>
    private void UpdateAttribute_MoveSpeed(BattleFightInfo_Attribute attributeInfo, int reset, bool replace)
    {
        //重置
        bool rest = reset == 0 ? true : false;
        //基础移动速度
        float baseSpeed = m_AttributeManager.GetSpeed();
        //百分比
        float _percent = baseSpeed * attributeInfo._percent / 100f;
        //偏移值
        float _offset = attributeInfo._offset / 100f;
        _percent = rest == true ? _percent : -_percent;
        _offset = rest == true ? _offset : -_offset;
        float unitSpeed = m_AttributeManager.GetSpeed_Update();
        m_AttributeManager.UpdateSpeed(unitSpeed + _percent + _offset);
    }
    /// <summary>
    /// Stunned while applied and released on undo; replace is not used, so a replacement undo also
    /// clears the flag before the new entry sets it again.
    /// </summary>
    private void UpdateAttribute_Faint(BattleFightInfo_Attribute attributeInfo, int reset, bool replace)
    {
        m_AttributeManager.SetFaint(reset == 0 ? true : false);
    }
    /// <summary>
    /// Sets the fear flag while applied and clears it on undo.
    /// </summary>
    private void UpdateAttribute_Fear(BattleFightInfo_Attribute attributeInfo, int reset, bool replace)
    {
        m_AttributeManager.SetKongJu(reset == 0 ? true : false);
    }
    /// <summary>
    /// HP change from the sender's stored attack: (base + extra) * _percent / 100 + _offset.
    /// Example: 120 attack and _percent 50 give 60, plus _offset.
    /// </summary>
    private void UpdateAttribute_HP_With_ATK(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        float _percent = reset != 1 ? attributeInfo._percent : attributeInfo._percent * -1;
        int _atk = attributeInfo._atkBaseS;
        int hp = (int)((_atk + attributeInfo._atkExtS) * _percent / 100f);
        hp = hp + (reset != 1 ? attributeInfo._offset : attributeInfo._offset * -1);
        CUnit senderUnit = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);
        m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref hp, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
    }
    /// <summary>
    /// Starts from the attack-based amount, then grows it by _percent2 percent for each percent of
    /// HP the unit is missing. Example: hp 100 at 600 of 1000 HP gives 40 missing percent; with
    /// _percent2 2 that adds 100 * 40 * 2 / 100 = 80, for 180. Current HP above max is treated as
    /// max.
    /// </summary>
    private void UpdateAttribute_HP_With_ATK_Ext_By_Hp_Percent(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        float _percent = reset != 1 ? attributeInfo._percent : attributeInfo._percent * -1;
        float _extpercent = reset != 1 ? attributeInfo._percent2 : attributeInfo._percent2 * -1;
        int _atk = attributeInfo._atkBaseS;
        int hp = (int)((_atk + attributeInfo._atkExtS) * _percent / 100f);
        hp = hp + (reset != 1 ? attributeInfo._offset : attributeInfo._offset * -1);
        //当前生命值
        int curHp = mUnit.GetAttributeManager().GetCurHp();
        //最大生命值
        int mxaHp = mUnit.GetAttributeManager().GetMaxHp();
        //防止异常出错
        if (mxaHp < curHp)
        {
            curHp = mxaHp;
        }
        //生命伤害基数
        int curHp_Damage = mxaHp - curHp;
        //计算比重单位数量
        int ext_Damage = (int)((curHp_Damage * 1f / (mxaHp * 1f)) / 0.01f);
        //获得新伤害值
        hp = hp + (int)(hp * (ext_Damage * _extpercent) / 100);
        CUnit senderUnit = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);
        m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref hp, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
    }
    /// <summary>
    /// Only acts while the unit holds the buff type in _conditionBuffType, counting sequelae and
    /// revertible attributes; otherwise nothing happens.
    /// </summary>
    private void UpdateAttribute_HP_With_ATK_Condition_BuffType(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        //条件状态类型
        int conditionBuffType = attributeInfo._conditionBuffType;
        //验证是否持有条件状态
        bool bResult = GetBuffType((SBuffType)conditionBuffType);
        if (!bResult)
        {
            return;
        }
        float _percent = reset != 1 ? attributeInfo._percent : attributeInfo._percent * -1;
        int _atk = attributeInfo._atkBaseS;
        int hp = (int)((_atk + attributeInfo._atkExtS) * _percent / 100f);
        hp = hp + (reset != 1 ? attributeInfo._offset : attributeInfo._offset * -1);
        CUnit senderUnit = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);
        m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref hp, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
    }
    /// <summary>
    /// Multiplies the attack-based amount by the number of targets; a target count of 1 or less
    /// does nothing, so this only fires for hits on two or more targets.
    /// </summary>
    private void UpdateAttribute_HP_With_ATK_By_TargetCount(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        int targetCount = attributeInfo._targetCount;
        //验证目标数量有效性 
        if (targetCount <= 1)
        {
            return;
        }
        float _percent = reset != 1 ? attributeInfo._percent : attributeInfo._percent * -1;
        int _atk = attributeInfo._atkBaseS;
        int hp = (int)((_atk + attributeInfo._atkExtS) * _percent / 100f);
        hp = hp + (reset != 1 ? attributeInfo._offset : attributeInfo._offset * -1);
        // Example: 60 per target and 3 targets give 180.
        hp = hp * targetCount;
        CUnit senderUnit = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);
        m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref hp, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
    }
    /// <summary>
    /// Uses the skill's own attack value instead of the sender's base and extra attack: _atkSkill *
    /// _percent / 100 + _offset.
    /// </summary>
    private void UpdateAttribute_HP_With_ATK_By_Skill(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        float _percent = reset != 1 ? attributeInfo._percent : attributeInfo._percent * -1;
        int _atkSkill = attributeInfo._atkSkill;
        int hp = (int)(_atkSkill * _percent / 100f);
        hp = hp + (reset != 1 ? attributeInfo._offset : attributeInfo._offset * -1);
        CUnit senderUnit = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);
        m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref hp, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
    }
    /// <summary>
    /// Needs positive morale; the amount is not negated on undo, so an undo call applies the same
    /// change again.
    /// </summary>
    private void UpdateAttribute_HP_With_ATK_By_Morale(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        CUnit senderUnit = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);
        int morale = mUnit.GetAttributeManager().GetMorale();
        if (morale <= 0)
        {
            return;
        }
        float _percent = attributeInfo._percent;
        int _atk = attributeInfo._atkBaseS;
        int hp = (int)((_atk + attributeInfo._atkExtS) * _percent / 100f);
        hp = hp + attributeInfo._offset;
        m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref hp, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
    }
    /// <summary>
    /// Invincible while applied, cleared on undo.
    /// </summary>
    private void UpdateAttribute_Invincible(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        m_AttributeManager.SetInvincible(reset == 1 ? false : true);
    }
    /// <summary>
    /// Calls SetUnitDead with false and _offset converted from milliseconds to seconds; reset is
    /// not consulted.
    /// </summary>
    private void UpdateAttribute_Unit_Dead(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        mUnit.SetUnitDead(false, attributeInfo._offset / 1000f);
    }
    /// <summary>
    /// Hidden while applied and shown on undo.
    /// </summary>
    private void UpdateAttribute_Unit_Hide(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        m_AttributeManager.SetUnitHide(reset == 1 ? false : true);
    }
    private void UpdateAttribute_Cooperate(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        m_AttributeManager.SetCooperate(reset == 1 ? false : true);
    }
    /// <summary>
    /// On apply the shadow is hidden and the unit's UI panel hidden; on undo both follow the skip
    /// flag from the attribute manager.
    /// </summary>
    private void UpdateAttribute_Hide_Blood_Slot(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        if (reset == 1)
        {
            m_AttributeManager.Hideshadow(m_AttributeManager.GetSkip() ? true : false);
            m_UIPanelManager.ShowUiPanel(m_AttributeManager.GetSkip() ? true : false);
        }
        else
        {
            m_AttributeManager.Hideshadow(true);
            m_UIPanelManager.HideUiPanel(0);
        }
    }
    /// <summary>
    /// Needs a sender; the attack-based amount is multiplied by the distance between sender and
    /// target in world units. Example: 50 at 3.2 units gives 160.
    /// </summary>
    private void UpdateAttribute_HP_With_ATK_And_Distance(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        CUnit senderUnit = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);
        // With no sender nothing is applied, since distance cannot be measured.
        if (senderUnit == null)
        {
            return;
        }
        Vector3 distanceSender = mUnit.gameObject.transform.position;
        Vector3 distanceTarget = senderUnit.gameObject.transform.position;
        float distance = Vector3.Distance(distanceSender, distanceTarget);
        float _percent = reset != 1 ? attributeInfo._percent : attributeInfo._percent * -1;
        int _atk = attributeInfo._atkBaseS;
        int hp = (int)((_atk + attributeInfo._atkExtS) * _percent / 100f);
        hp = hp + attributeInfo._offset;
        // Only _percent is negated on undo; _offset is added with its stored sign either way.
        hp = (int)(hp * distance);
        m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref hp, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
    }
    /// <summary>
    /// When current HP is at or below _percent of max HP, applies a real hit of minus the full max
    /// HP. Example: max 1000 and _percent 20 fire at 200 HP or less.
    /// </summary>
    private void UpdateAttributeStrangle_With_Percent_Hp(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        CUnit senderUnit = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);
        //当前生命值
        int curHp = mUnit.GetAttributeManager().GetCurHp();
        //最大生命值
        int mxaHp = mUnit.GetAttributeManager().GetMaxHp();

        if (curHp <= mxaHp * attributeInfo._percent / 100)
        {
            int hp = -mxaHp;
            m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref hp, m_AttributeManager.GetMaxHp(), Harm_Type.Real, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
        }
    }
    /// <summary>
    /// Multiplies the attack-based amount by how many sequelae of type _conditionSequelaeid the
    /// battlefield currently counts; that count is kept by UpdateSequleaTypeCount. Zero counted
    /// entries give zero.
    /// </summary>
    private void UpdateAttribute_ADD_Harm_By_Sequelae_Count(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        int indexCount = bFLogic.GetCurSequelaeCountByType(attributeInfo._conditionSequelaeid);
        float _percent = attributeInfo._percent;
        int _atk = attributeInfo._atkBaseS;
        int hp = (int)((_atk + attributeInfo._atkExtS) * _percent / 100f);
        int skillOffset = attributeInfo._offset;
        hp = hp + skillOffset;
        hp = hp * indexCount;
        CUnit senderUnit = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);
        m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref hp, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
    }
    /// <summary>
    /// Only acts while current HP is at or below _percent2 of max HP. Example: max 1000 and
    /// _percent2 30 fire at 300 HP or less.
    /// </summary>
    private void UpdateAttribute_ADD_Harm_By_Anemia(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        int mMaxHp = m_AttributeManager.GetMaxHp();
        int mCurHp = m_AttributeManager.GetCurHp();
        if (mCurHp > (int)((mMaxHp * attributeInfo._percent2) / 100))
        {
            return;
        }
        float _percent = reset != 1 ? attributeInfo._percent : attributeInfo._percent * -1;
        int _atk = attributeInfo._atkBaseS;
        int hp = (int)((_atk + attributeInfo._atkExtS) * _percent / 100f);
        int _offset = reset != 1 ? attributeInfo._offset : attributeInfo._offset * -1;
        hp = hp + _offset;
        CUnit senderUnit = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);
        m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref hp, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
    }
    /// <summary>
    /// Only acts while current HP is at or below _condition percent of max HP.
    /// </summary>
    private void UpdateAttribute_HP_With_ATK_Condition_HPPecent(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        int mMaxHp = m_AttributeManager.GetMaxHp();
        int mCurHp = m_AttributeManager.GetCurHp();
        if (mCurHp > (int)((mMaxHp * attributeInfo._condition) / 100))
        {
            //没有达到条件
            return;
        }
        float _percent = reset != 1 ? attributeInfo._percent : attributeInfo._percent * -1;
        float _percent2 = reset != 1 ? attributeInfo._percent2 : attributeInfo._percent2 * -1;
        // Example: _atkSkill 1000, _percent2 50 and _percent 20 give 500 + 100 = 600, negated to
        // -600 before _offset is added.
        int _atk = -(int)(attributeInfo._atkSkill * _percent2 / 100f + attributeInfo._atkSkill * _percent * _percent2 / 10000f);
        int _offset = reset != 1 ? attributeInfo._offset : attributeInfo._offset * -1;
        _atk = _atk + _offset;
        CUnit senderUnit = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);
        m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref _atk, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
    }
    /// <summary>
    /// Starts the knock-away state: the direction runs from the sender's position to the unit on
    /// the ground plane, normalized, and UpdateImpact does the movement. reset is not consulted.
    /// </summary>
    private void UpdateAttribute_IMPACT(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        Vector3 senderPosition = attributeInfo._senderPosition;
        senderPosition.y = 0;
        Vector3 unitPosition = transform.position;
        unitPosition.y = 0;
        // Heights are zeroed first so the push stays horizontal; a sender at the same spot gives a
        // zero vector.
        Vector3 direction = unitPosition - senderPosition;
        direction.Normalize();
        m_AttributeManager.SetImpact(true, attributeInfo._acceleratedSpeed, direction, attributeInfo._durationTime);
    }
    /// <summary>
    /// Starts the launch with the entry's speed on every call, reset included; UpdateStrikeTofly
    /// runs the rise and fall and ends the state itself.
    /// </summary>
    private void UpdateAttribute_StrikeTofly(BattleFightInfo_Attribute attributeInfo, int reset, bool replace)
    {
        m_AttributeManager.SetStrikeTofly(true, attributeInfo._acceleratedSpeed);
    }
    /// <summary>
    /// Turns the pull on for apply and off for undo, aiming at _targetPosition on the ground plane;
    /// UpdateAttract moves the unit.
    /// </summary>
    private void UpdateAttribute_Attract(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        Vector3 center = attributeInfo._targetPosition;
        center.y = 0;
        Vector3 unitPosition = transform.position;
        unitPosition.y = 0;
        // The vector here is not normalized; UpdateAttract recomputes and normalizes it from the
        // center each step.
        Vector3 direction = center - unitPosition;
        m_AttributeManager.SetAttract(reset == 0 ? true : false, attributeInfo._acceleratedSpeed, direction, center);
    }
    /// <summary>
    /// Blocks magic while applied and lifts it on undo.
    /// </summary>
    private void UpdateAttribute_Forbidden_Magic(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        m_AttributeManager.SetForbiddenMagic(reset == 0 ? true : false);
    }
    /// <summary>
    /// Sets a shield of _offset plus _percent2 of max HP plus _percent of attack on apply, and sets
    /// it to zero on undo. Example: 1000 max HP with _percent2 10 gives 100; 120 attack with
    /// _percent 50 adds 60; _offset 20 makes 180.
    /// </summary>
    private void UpdateAttribute_Shield_Real(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        int offset = attributeInfo._offset;

        float tempAdd = (attributeInfo._percent2 * 1) / 100;
        int tempAdd1 = (int)(tempAdd * m_AttributeManager.GetMaxHp());
        offset = offset + tempAdd1;

        float _percent1 = attributeInfo._percent;
        int _atk = attributeInfo._atkBaseS;
        int hp = (int)((_atk + attributeInfo._atkExtS) * _percent1 / 100f);
        hp = hp + offset;
        // Any reset other than 0 or 1 leaves the shield as it is.
        if (reset == 0)
        {
            m_AttributeManager.SetShieldReal_Value(ref attributeInfo, hp);
        }
        else if (reset == 1)
        {
            m_AttributeManager.SetShieldReal_Value(ref attributeInfo, 0);
        }
    }
    /// <summary>
    /// Changes physical harm reduction by _percent / 100 (the * 100 / 10000 reduces to that) and by
    /// _offset, both negated on undo. Example: _percent 25 gives 0.25.
    /// </summary>
    private void UpdateAttribute_DISCOUNT_HARM(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        bool flag = reset == 0 ? true : false;
        float _percent = flag ? attributeInfo._percent : -attributeInfo._percent;
        float _percent1 = (_percent * 100) / 10000;
        int _offset = flag ? attributeInfo._offset : -attributeInfo._offset;
        m_AttributeManager.SetDiscount_PhysicalHarm(_offset, _percent1);
    }
    /// <summary>
    /// Like UpdateAttribute_Hp but based on current HP: current * _percent / 100 + _offset, limited
    /// by _offset2 with the same sign rule.
    /// </summary>
    private void UpdateAttribute_Hp_Cur(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        float _percent = reset != 1 ? attributeInfo._percent : attributeInfo._percent * -1;
        int _offset = reset != 1 ? attributeInfo._offset : attributeInfo._offset * -1;
        int hp = (int)(m_AttributeManager.GetCurHp() * _percent / 100f + _offset);
        CUnit senderUnit = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);

        int maxCur = reset != 1 ? attributeInfo._offset2 : attributeInfo._offset2 * -1;
        if ((hp > maxCur && hp > 0 && maxCur > 0) || (hp < maxCur && hp < 0 && maxCur < 0))
        {
            hp = maxCur;
        }
        m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref hp, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
    }
    /// <summary>
    /// Sets current HP straight to _percent of max HP, with no stored delta and no undo. Example:
    /// _percent 50 on 4000 max sets 2000.
    /// </summary>
    private void UpdateAttribute_SetCurHp(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        float percent = (float)(attributeInfo._percent * 1);
        int canculateCurHp = (int)(m_AttributeManager.GetMaxHp() * (percent / 100));
        mUnit.GetAttributeManager().SetCurHp(canculateCurHp);
    }
    /// <summary>
    /// Changes MP by a share of current MP plus _offset, using the entry's harm type.
    /// </summary>
    private void UpdateAttribute_Mp_Cur(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        float _percent = reset != 1 ? attributeInfo._percent : attributeInfo._percent * -1;
        int _offset = reset != 1 ? attributeInfo._offset : attributeInfo._offset * -1;
        int mCurMp = m_AttributeManager.GetCurMp();
        int mMaxMp = m_AttributeManager.GetMaxMp();
        int mp = (int)(mCurMp * _percent / 100f + _offset);
        m_AttributeManager.UpdateMp(mp, mMaxMp, attributeInfo._harmType);
    }
    /// <summary>
    /// Changes HP by a share of missing HP plus _offset. Example: 1000 max, 700 current and
    /// _percent 10 give 30 plus _offset.
    /// </summary>
    private void UpdateAttribute_Hp_Loss(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        float _percent = reset != 1 ? attributeInfo._percent : attributeInfo._percent * -1;
        int _offset = reset != 1 ? attributeInfo._offset : attributeInfo._offset * -1;
        int hp = (int)((m_AttributeManager.GetMaxHp() - m_AttributeManager.GetCurHp()) * _percent / 100f + _offset);
        CUnit senderUnit = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);
        m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref hp, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
    }
    /// <summary>
    /// Changes MP by a share of missing MP plus _offset.
    /// </summary>
    private void UpdateAttribute_Mp_Loss(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        float _percent = reset != 1 ? attributeInfo._percent : attributeInfo._percent * -1;
        int _offset = reset != 1 ? attributeInfo._offset : attributeInfo._offset * -1;
        int mCurMp = m_AttributeManager.GetCurMp();
        int mMaxMp = m_AttributeManager.GetMaxMp();
        int mp = (int)((mMaxMp - mCurMp) * _percent / 100f + _offset);
        m_AttributeManager.UpdateMp(mp, mMaxMp, attributeInfo._harmType);
    }
    /// <summary>
    /// Builds up levitation in steps: each apply adds _percent2 / 100 to move speed and _percent2
    /// to a running total, and once that total reaches _valueIntExt_0 in absolute value the unit is
    /// lifted. Example: _percent2 30 and threshold 90 lift on the third stack, at totals 30, 60 and
    /// 90.
    /// </summary>
    private void UpdateAttribute_LEVITATE(BattleFightInfo_Attribute attributeInfo, int reset, bool replace)
    {
        // Nothing happens while a levitation is running or its timer is still positive.
        if (m_AttributeManager.GetLevitate_levitate() <= 0 && m_AttributeManager.GetLevitate_status() == false)
        {
            float _percent = attributeInfo._percent2 / 100;
            // A replacement undo is skipped so the running total carries over to the replacing
            // entry.
            if (replace && reset == 1)
            {
                return;
            }
            float unitSpeed = m_AttributeManager.GetSpeed_Update();
            // A real undo removes the whole running total from speed: a total of 60 subtracts 0.6.
            if (!replace && reset == 1)
            {
                _percent = m_AttributeManager.GetLevitate_move_speed_levitate() * -1f / 100f;
                m_AttributeManager.UpdateSpeed(unitSpeed + _percent);
                return;
            }
            m_AttributeManager.UpdateSpeed(unitSpeed + _percent);

            float percent1 = attributeInfo._percent2;
            // _percent is reused here as the raw _percent2 value for the running total, not the /
            // 100 value used for speed.
            _percent = reset != 0 ? -attributeInfo._percent2 : attributeInfo._percent2;
            int movesped = (int)(m_AttributeManager.GetLevitate_move_speed_levitate() + _percent);
            m_AttributeManager.SetLevitate_move_speed_levitate(movesped);
            if (Mathf.Abs(m_AttributeManager.GetLevitate_move_speed_levitate()) >= Mathf.Abs(attributeInfo._valueIntExt_0))
            {
                // Lifting first interrupts the current attack or skill.
                UpdateAttribute_BreakIn(attributeInfo, 0);
                m_AttributeManager.SetLevitate_move_harm_levitate(attributeInfo._offset2);
                m_AttributeManager.SetLevitate_move_height_levitate(2);
                m_AttributeManager.SetLevitate_status(true);
                // _durationTime is in seconds and the levitate timer in milliseconds: 1.5 becomes
                // 1500.
                m_AttributeManager.SetLevitate_levitate((int)(attributeInfo._durationTime * 1000));
                // Clears other kept entries with the same key or identifiers 2; the incoming entry
                // is not in the list yet, so it is not among them.
                CleanAttribute(attributeInfo._attributeKey, 2);
                m_StatusManager.PlayFightIdle(false);
                string id = attributeInfo._valueStr_0;
                string effect_Bind = attributeInfo._valueStr_1;
                m_AttributeManager.SetLevitate_effectMode_Opp(id);
                float time = (float)(m_AttributeManager.GetLevitate_levitate() * 1) / 1000;
                bool skip = m_AttributeManager.GetSkip();
                m_EffectManager.RefershEffect(EffectType.EEnvironmentEffects, id, time, mUnit.gameObject, transform.parent.gameObject, skip);
                float _percent1 = attributeInfo._percent;
                int _atk = attributeInfo._atkBaseS;
                int hp = (int)((_atk + attributeInfo._atkExtS) * _percent1 / 100f);
                hp = hp + attributeInfo._offset;
                CUnit senderUnit = null;
                CHero hero = null;
                CAmbush ambush = null;
                mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);
                m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref hp, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
            }
        }
    }

    /// <summary>
    /// Raises the harm probability by _percent and adds one to skill frequency on apply; undo
    /// lowers the probability and frequency again. The switch frequency _percent2 is passed with
    /// the same sign both times.
    /// </summary>
    private void UpdateAttribute_Tipsy(BattleFightInfo_Attribute attributeInfo, int reset, bool replace)
    {
        // Floats are truncated to int before being stored.
        if (reset == 1)
        {
            float harmProbability = attributeInfo._percent;
            float switchFrequency = attributeInfo._percent2;
            m_AttributeManager.UpdateTipsy((int)(-harmProbability), (int)(switchFrequency));
            m_AttributeManager.UpdateSkillFrequency(-1);
        }
        else
        {
            float harmProbability = attributeInfo._percent;
            float switchFrequency = attributeInfo._percent2;
            m_AttributeManager.UpdateTipsy((int)(harmProbability), (int)(switchFrequency));
            m_AttributeManager.UpdateSkillFrequency(1);
        }
    }

    /// <summary>
    /// Stores the flame boost's battle uid (from _offset) and long and near multipliers (from
    /// _percent and _percent2) on apply, and clears them on a real undo; a replacement undo leaves
    /// them.
    /// </summary>
    private void UpdateAttribute_Strengthen_Flame(BattleFightInfo_Attribute attributeInfo, int reset, bool replace)
    {
        float backMulti = attributeInfo._percent;
        float frontMulti = attributeInfo._percent2;
        int battleUid = attributeInfo._offset;
        if (reset == 0)
        {
            m_AttributeManager.SetStrengthen_Flame_BattleUid(battleUid);
            m_AttributeManager.SetStrengthen_Flame_Status(true);
            m_AttributeManager.SetStrengthen_Flame_Multiple_Long((int)backMulti);
            m_AttributeManager.SetStrengthen_Flame_Multiple_Near((int)frontMulti);
        }
        else if (replace == false && reset == 1)
        {
            m_AttributeManager.SetStrengthen_Flame_BattleUid(0);
            m_AttributeManager.SetStrengthen_Flame_Status(false);
            m_AttributeManager.SetStrengthen_Flame_Multiple_Long(0);
            m_AttributeManager.SetStrengthen_Flame_Multiple_Near(0);
        }
    }

    /// <summary>
    /// Each apply adds _percent layers and _offset / 100 to the burn multiple, until the layer
    /// count reaches the max layers in _percent2; then apply adds nothing. A real undo clears
    /// layers and multiple, and a replacement undo keeps them.
    /// </summary>
    private void UpdateAttribute_Burn(BattleFightInfo_Attribute attributeInfo, int reset, bool replace)
    {
        float everyLayerCutBlood = attributeInfo._percent;
        float maxLayer = attributeInfo._percent2;
        // Example: _offset 20 adds 0.2 to the multiple per stack, which Burn_Ext_Opp ticks
        // multiply by.
        float power = (attributeInfo._offset * 100f) / 10000f;
        if (reset == 0)
        {
            m_AttributeManager.SetBurnMaxLayer((int)maxLayer);
            // The max is written before the check, so a later entry with a higher max reopens
            // stacking.
            if (m_AttributeManager.GetBurnMaxLayer() <= m_AttributeManager.GetBurnLayer())
            {
                everyLayerCutBlood = 0;
                power = 0;
            }
            m_AttributeManager.UpdateBurnLayer((int)everyLayerCutBlood);
            m_AttributeManager.UpdateBurnMultiple(power);
        }
        else if (replace == true && reset == 1)
        {
            return;
        }
        else if (replace == false && reset == 1)
        {
            m_AttributeManager.SetBurnMaxLayer((int)maxLayer);
            m_AttributeManager.SetBurnLayer(0);
            m_AttributeManager.SetBurnMultiple(0);
        }
    }

    /// <summary>
    /// Apply sets one feed layer with this entry's percent and offset and zeroes the unit's
    /// physical harm; undo sets everything to zero.
    /// </summary>
    private void UpdateAttribute_Feed(BattleFightInfo_Attribute attributeInfo, int reset, bool replace)
    {
        if (reset == 1)
        {
            m_AttributeManager.SetFeedLayers(0, 0, 0);
        }
        else
        {
            m_AttributeManager.SetHarm_Phy(0);
            m_AttributeManager.SetFeedLayers(1, attributeInfo._percent, attributeInfo._offset);
        }
    }

    /// <summary>
    /// Reads the feed layers, percent and offset from the sender, not from this unit; no sender or
    /// no layers means no hit.
    /// </summary>
    private void UpdateAttribute_Feed_Additional_Harm(BattleFightInfo_Attribute attributeInfo, int reset, bool replace)
    {
        CUnit senderUnit = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);
        if (senderUnit == null)
        {
            return;
        }
        FeedStruct feedStruct = senderUnit.GetAttributeManager().GetFeedInfo();
        if (feedStruct.m_buffLayers <= 0)
        {
            return;
        }
        float _percent = feedStruct.m_percent;
        int _offset = feedStruct.m_offset;
        int _atk = attributeInfo._atkBaseS;
        // Example: 120 attack with the sender's percent 50 and offset 10 gives 70.
        int hp = (int)((_atk + attributeInfo._atkExtS) * _percent / 100f + _offset);
        m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref hp, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
    }

    /// <summary>
    /// Each apply adds one curse layer; a real undo clears all layers at once, and a replacement
    /// undo keeps them so the replacing entry adds one more.
    /// </summary>
    private void UpdateAttribute_Damnation(BattleFightInfo_Attribute attributeInfo, int reset, bool replace)
    {
        if (replace == true && reset == 1)
        {
            return;
        }
        else if (replace == false && reset == 1)
        {
            m_AttributeManager.setDamnationLayers(0);
            return;
        }
        m_AttributeManager.setDamnationLayers(m_AttributeManager.getDamnationLayers() + 1);
    }
    /// <summary>
    /// Stores _sid under the key in _conditionSid on apply and stores 0 on a real undo; a
    /// replacement undo changes nothing.
    /// </summary>
    private void UpdateAttribute_UidExtType_Before_sAttribute(BattleFightInfo_Attribute attributeInfo, int reset, bool replace)
    {
        if (replace == true && reset == 1)
        {
            return;
        }
        int sAttribute = attributeInfo._conditionSid;
        int uidExtValue = attributeInfo._sid;
        m_AttributeManager.SetUidExtTypeBeforesAttribute(reset != 0 ? 0 : uidExtValue, sAttribute);
    }
    /// <summary>
    /// Stores per-skill physical and magic bonuses (_percent / 100 and _percent2 / 100) on apply
    /// and zero on a real undo; UpdateSkillDamagePercentInfo adds them to outgoing hits.
    /// </summary>
    private void UpdateAttribute_SkillDamageOffset_Attribute(BattleFightInfo_Attribute attributeInfo, int reset, bool replace)
    {
        if (replace == true && reset == 1)
        {
            return;
        }
        //技能Sid
        int sid = attributeInfo._conditionSid;
        //物理伤害增幅比重
        float damageMultiPhy = (float)attributeInfo._percent / 100;
        //魔法伤害增幅比重
        float damageMultiMag = (float)attributeInfo._percent2 / 100;
        m_AttributeManager.SetSkillDamageOffsetDic(sid, reset != 0 ? 0 : damageMultiPhy, reset != 0 ? 0 : damageMultiMag);
    }
    /// <summary>
    /// Adds _percent to the modifier for the attribute id in _conditionAttributeid on apply and
    /// subtracts it on a real undo.
    /// </summary>
    private void UpdateAttribute_ATKAttributeModify(BattleFightInfo_Attribute attributeInfo, int reset, bool replace)
    {
        if (replace == true && reset == 1)
        {
            return;
        }
        //影响的属性类型
        int aSAttribute = attributeInfo._conditionAttributeid;
        //影响的属性类型的百分比
        int aPercent = reset != 0 ? -(int)attributeInfo._percent : (int)attributeInfo._percent;
        m_AttributeManager.UpdateATKAttributeModifyTimeDic(aSAttribute, aPercent);
    }
    /// <summary>
    /// Changes the life-steal percent and flat value for the buff type in _conditionBuffType,
    /// negated on a real undo; a zero part is not written at all.
    /// </summary>
    private void UpdateAttribute_PhySuckBlood(BattleFightInfo_Attribute attributeInfo, int reset, bool replace)
    {
        if (replace == true && reset == 1)
        {
            return;
        }
        //状态类型
        int conditionBuffType = attributeInfo._conditionBuffType;
        //吸血比重百分比
        float percent = reset != 0 ? -attributeInfo._percent : attributeInfo._percent;
        //吸血比重数值
        int value = reset != 0 ? -attributeInfo._offset : attributeInfo._offset;
        if (percent != 0)
        {
            m_AttributeManager.UpdatePSBPercentForBufFTypeDic(conditionBuffType, (int)percent);
        }
        if (value != 0)
        {
            m_AttributeManager.UpdatePSBValueForBufFTypeDic(conditionBuffType, value);
        }
    }
    /// <summary>
    /// Adds one to the blindness counter for the buff type in _conditionBuffType on apply and takes
    /// one off on a real undo.
    /// </summary>
    private void UpdateAttribute_ConditionBuffBlindness(BattleFightInfo_Attribute attributeInfo, int reset, bool replace)
    {
        if (replace == true && reset == 1)
        {
            return;
        }
        int conditionBuffType = attributeInfo._conditionBuffType;
        m_AttributeManager.UpdateBlindnessForBuffTypeDic(conditionBuffType, reset != 0 ? -1 : 1);
    }
    /// <summary>
    /// Adds _percent to the focus value for the range in _percent2 and to the buff probability;
    /// undo subtracts it. The silver handler below does the same.
    /// </summary>
    private void UpdateAttribute_Focus_Gold(BattleFightInfo_Attribute attributeInfo, int reset, bool replace)
    {
        float value = reset != 1 ? attributeInfo._percent : attributeInfo._percent * -1;
        float range = attributeInfo._percent2;
        m_AttributeManager.UpdateFocus((int)range, (int)value);
        m_AttributeManager.UpdateProbability_Buff((int)value);
    }
    /// <summary>
    /// Same body as the gold handler; both feed the same focus counters.
    /// </summary>
    private void UpdateAttribute_Focus_Silver(BattleFightInfo_Attribute attributeInfo, int reset, bool replace)
    {
        float value = reset != 1 ? attributeInfo._percent : attributeInfo._percent * -1;
        float range = attributeInfo._percent2;
        m_AttributeManager.UpdateFocus((int)range, (int)value);
        m_AttributeManager.UpdateProbability_Buff((int)value);
    }
    /// <summary>
    /// Hits only when the focus value for the range in _percent2 is at least 1, with (base + extra)
    /// * _percent / 100 + _offset. It reads no reset and is not negated.
    /// </summary>
    private void UpdateAttribute_Focus_Additional_Status(BattleFightInfo_Attribute attributeInfo, int reset, bool replace)
    {
        float range = attributeInfo._percent2;
        int offset = m_AttributeManager.GetFocusValue((int)range);
        if (offset >= 1)
        {
            CUnit senderUnit = null;
            CHero hero = null;
            CAmbush ambush = null;
            mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);
            float _percent = attributeInfo._percent;
            int _offset = attributeInfo._offset;
            int _atk = attributeInfo._atkBaseS + attributeInfo._atkExtS;
            int hp = (int)((_atk * _percent) / 100 + _offset);
            m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref hp, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
        }
    }
    /// <summary>
    /// Same stacking pattern as the curse layers: +1 per apply, cleared on a real undo, kept across
    /// a replacement.
    /// </summary>
    private void UpdateAttribute_TigersHarmCount(BattleFightInfo_Attribute attributeInfo, int reset, bool replace)
    {
        if (replace == true && reset == 1)
        {
            return;
        }
        else if (replace == false && reset == 1)
        {
            m_AttributeManager.setTigersHarmCoun(0);
            return;
        }
        m_AttributeManager.setTigersHarmCoun(m_AttributeManager.getTigersHarmCoun() + 1);
    }

    /// <summary>
    /// Same stacking pattern as the tiger hit counter, on a separate counter.
    /// </summary>
    private void UpdateAttribute_DwarfHarmCount(BattleFightInfo_Attribute attributeInfo, int reset, bool replace)
    {
        if (replace == true && reset == 1)
        {
            return;
        }
        else if (replace == false && reset == 1)
        {
            m_AttributeManager.setDwarfHarmCoun(0);
            return;
        }
        m_AttributeManager.setDwarfHarmCoun(m_AttributeManager.getDwarfHarmCoun() + 1);
    }
    /// <summary>
    /// Hits for the attack-based amount once per curse layer. Example: 60 per layer with 3 layers
    /// gives 180; no layers, no hit.
    /// </summary>
    private void UpdateAttribute_Damnation_Additional_Harm(BattleFightInfo_Attribute attributeInfo, int reset, bool replace)
    {
        if (m_AttributeManager.getDamnationLayers() > 0)
        {
            CUnit senderUnit = null;
            CHero hero = null;
            CAmbush ambush = null;
            mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);
            float _percent = attributeInfo._percent;
            int _offset = attributeInfo._offset;
            int _atk = attributeInfo._atkBaseS;
            int hp = (int)(((_atk + attributeInfo._atkExtS) * _percent / 100 + _offset) * m_AttributeManager.getDamnationLayers());
            m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref hp, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
        }
    }
    /// <summary>
    /// Rolls a crit only when the entry has crit tiers, a positive condition sequelae id and this
    /// unit holds that sequelae. One roll between 0 and 1 is made, tiers are tried in list order,
    /// and the first whose computed probability reaches the roll applies its flat value and then a
    /// crit hit; later tiers are skipped.
    /// </summary>
    private void UpdateAttribute_Skill_Crit_With_Sequelae(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        if (attributeInfo._critInfoVec == null || attributeInfo._critInfoVec.Count <= 0 || attributeInfo._conditionSequelaeid <= 0)
        {
            return;
        }
        CUnit senderUnit = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);
        //目标需持有条件持续性状态
        if (!mUnit.IsHaveSequelaeType(attributeInfo._conditionSequelaeid))
        {
            return;
        }
        float maxProbability = 1f;
        float probability = Util.Random(0, maxProbability);
        for (int i = 0; i < attributeInfo._critInfoVec.Count; ++i)
        {
            var critInfo = attributeInfo._critInfoVec[i];
            float _probability = critInfo._probability;
            int _percent = critInfo._percent;
            int _value = reset != 1 ? critInfo._value : critInfo._value * -1;
            // The sender's crit modifier is added to the tier's probability before BattleAlgorithm
            // weighs it against this unit's anti-crit values; without a sender the modifier is 0.
            _probability += (float)((senderUnit != null) ? senderUnit.GetAttributeManager().GetCritValueMod() : 0);
            double nProbability = BattleAlgorithm.GetCritProbability((senderUnit != null) ? senderUnit.GetAttributeManager().GetCritValue() : 0, m_AttributeManager.GetAntiriotValue(), _probability, m_AttributeManager.GetAntiriotMod());
            if (nProbability < probability)
            {
                continue;
            }
            _percent = reset != 1 ? _percent : _percent * -1;
            m_AttributeManager.UpdateCritStatus(true);
            // The flat _value is applied first, as its own UpdateHp call, before the crit hit.
            m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref _value, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
            // The sign of the tier's _percent sets the sign of the base amount, and its magnitude
            // becomes the crit multiple: _percent 150 gives 1.5.
            int sign = _percent >= 0 ? 1 : -1;
            int baseDamage = (attributeInfo._atkBaseS + attributeInfo._atkExtS) * sign;
            float critMultiple = _percent * 1.0f / 100;
            double tenacityBite = (senderUnit != null) ? senderUnit.GetAttributeManager().GetTenacityBite() : 0;
            double tenacity = m_AttributeManager.GetTenacity();
            double critHarm = ((senderUnit != null) ? senderUnit.GetAttributeManager().GetCritHarm() : 0) + m_AttributeManager.GetCritHarm();
            double critHarmExt = (senderUnit != null) ? senderUnit.GetAttributeManager().GetCritHarmExt() : 0;
            // Crit damage combines the sender's tenacity bite and crit harm with this unit's
            // tenacity and crit harm; the result is truncated to int.
            baseDamage = (int)BattleAlgorithm.GetCritDamage(baseDamage, Mathf.Abs(critMultiple), tenacityBite, tenacity, critHarm, critHarmExt);
            m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref baseDamage, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
            break;
        }
    }
    /// <summary>
    /// Same tier walk as the sequelae crit, but each tier's probability is multiplied by this
    /// unit's curse layers, so with no layers only the sender's crit modifier remains.
    /// </summary>
    private void UpdateAttribute_Skill_Crit_With_Damnation(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        if (attributeInfo._critInfoVec == null || attributeInfo._critInfoVec.Count <= 0)
        {
            return;
        }
        CUnit senderUnit = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);
        float maxProbability = 1f;
        float probability = Util.Random(0, maxProbability);
        for (int i = 0; i < attributeInfo._critInfoVec.Count; ++i)
        {
            var critInfo = attributeInfo._critInfoVec[i];
            //暴击概率随诅咒层数叠加
            float _probability = critInfo._probability * m_AttributeManager.getDamnationLayers();
            int _percent = critInfo._percent;
            int _value = reset != 1 ? critInfo._value : critInfo._value * -1;
            _probability += (float)((senderUnit != null) ? senderUnit.GetAttributeManager().GetCritValueMod() : 0);
            double nProbability = BattleAlgorithm.GetCritProbability((senderUnit != null) ? senderUnit.GetAttributeManager().GetCritValue() : 0, m_AttributeManager.GetAntiriotValue(), _probability, m_AttributeManager.GetAntiriotMod());
            if (nProbability < probability)
            {
                continue;
            }
            _percent = reset != 1 ? _percent : _percent * -1;
            m_AttributeManager.UpdateCritStatus(true);
            m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref _value, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
            int sign = _percent >= 0 ? 1 : -1;
            int baseDamage = (attributeInfo._atkBaseS + attributeInfo._atkExtS) * sign;
            float critMultiple = _percent * 1.0f / 100;
            double tenacityBite = (senderUnit != null) ? senderUnit.GetAttributeManager().GetTenacityBite() : 0;
            double tenacity = m_AttributeManager.GetTenacity();
            double critHarm = ((senderUnit != null) ? senderUnit.GetAttributeManager().GetCritHarm() : 0) + m_AttributeManager.GetCritHarm();
            double critHarmExt = (senderUnit != null) ? senderUnit.GetAttributeManager().GetCritHarmExt() : 0;
            baseDamage = (int)BattleAlgorithm.GetCritDamage(baseDamage, Mathf.Abs(critMultiple), tenacityBite, tenacity, critHarm, critHarmExt);
            m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref baseDamage, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
            break;
        }
    }

    /// <summary>
    /// While the unit holds a bleed buff type, hits for (base + extra) * _percent / 100 as physical
    /// harm with both additional damage percents set to zero.
    /// </summary>
    private void UpdateAttribute_Deepne_Bleed_With_Harm(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        bool bResult = GetBuffType(SBuffType.SBuffType_Bleed);
        if (bResult)
        {
            float _percent = attributeInfo._percent;
            int _atk = attributeInfo._atkBaseS;
            int hp = (int)((_atk + attributeInfo._atkExtS) * _percent / 100f);
            CUnit senderUnit = null;
            CHero hero = null;
            CAmbush ambush = null;
            mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);
            m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, 0, 0, ref hp, m_AttributeManager.GetMaxHp(), Harm_Type.Physics, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
        }
    }
    /// <summary>
    /// Rolls between 0 and the last tier's _probability, then applies the first tier whose computed
    /// probability reaches the roll, flat value first and crit hit second.
    /// </summary>
    private void UpdateAttribute_Crit(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        if (attributeInfo._critInfoVec == null || attributeInfo._critInfoVec.Count <= 0)
        {
            return;
        }
        CUnit senderUnit = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);
        int count = attributeInfo._critInfoVec.Count;
        // The last tier's probability sets the roll's upper bound, so listing tiers in rising
        // probability makes the last one the catch-all.
        float maxProbability = attributeInfo._critInfoVec[count - 1]._probability;
        float probability = Util.Random(0, maxProbability);
        for (int i = 0; i < attributeInfo._critInfoVec.Count; ++i)
        {
            float _probability = attributeInfo._critInfoVec[i]._probability;
            int _percent = attributeInfo._critInfoVec[i]._percent;
            int _value = attributeInfo._critInfoVec[i]._value;
            _value = reset != 1 ? _value : _value * -1;
            _probability += (float)((senderUnit != null) ? senderUnit.GetAttributeManager().GetCritValueMod() : 0);
            double nProbability = BattleAlgorithm.GetCritProbability((senderUnit != null) ? senderUnit.GetAttributeManager().GetCritValue() : 0, m_AttributeManager.GetAntiriotValue(), _probability, m_AttributeManager.GetAntiriotMod());
            if (nProbability >= probability)
            {
                _percent = reset != 1 ? _percent : _percent * -1;
                m_AttributeManager.UpdateCritStatus(true);
                m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref _value, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
                int _atk = attributeInfo._atkBaseS;
                int flag = _percent >= 0 ? 1 : -1;
                int baseDamage = (_atk + attributeInfo._atkExtS) * flag;
                float critMultiple = _percent * 1.0f / 100;
                double tenacityBite = (senderUnit != null) ? senderUnit.GetAttributeManager().GetTenacityBite() : 0;
                double tenacity = m_AttributeManager.GetTenacity();
                double critHarm = ((senderUnit != null) ? senderUnit.GetAttributeManager().GetCritHarm() : 0) + m_AttributeManager.GetCritHarm();
                double critHarmExt = (senderUnit != null) ? senderUnit.GetAttributeManager().GetCritHarmExt() : 0;
                baseDamage = (int)BattleAlgorithm.GetCritDamage(baseDamage, Mathf.Abs(critMultiple), tenacityBite, tenacity, critHarm, critHarmExt);
                m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref baseDamage, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
                break;
            }
        }
    }
    /// <summary>
    /// Passes the morale change, signed by reset, to the troop together with this entry's key, time
    /// and _reset; the returned flag is not used here.
    /// </summary>
    private void UpdateAttribute_Morale(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        int _offset = (reset != 1) ? attributeInfo._offset : attributeInfo._offset * -1;
        float _time = attributeInfo._time;

        CUnit senderUnit = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);

        CTroop troop = m_AttributeManager.GetTroop();
        bool bryout = troop.UpdateMoraleValue(attributeInfo._attributeKey, _offset, _time, reset, attributeInfo._reset);
    }
    /// <summary>
    /// Same tier walk as the other crit handlers, with a roll between 0 and 1.
    /// </summary>
    private void UpdateAttribute_Crit_Common(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        if (attributeInfo._critInfoVec == null || attributeInfo._critInfoVec.Count <= 0)
        {
            return;
        }
        CUnit senderUnit = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);

        float maxProbability = 1f;
        float probability = Util.Random(0, maxProbability);
        // A sender with the guaranteed-crit flag, set by UpdateAttribute_Crit_Common_Satisfy,
        // forces the roll to 0, so the first tier whose computed probability is zero or more
        // fires.
        if (senderUnit != null)
        {
            bool crit_Common_Satisfy = senderUnit.GetAttributeManager().GetCrit_Common_Satisfy();
            if (crit_Common_Satisfy)
            {
                probability = 0;
            }
        }
        for (int i = 0; i < attributeInfo._critInfoVec.Count; ++i)
        {
            float _probability = attributeInfo._critInfoVec[i]._probability;
            int _percent = attributeInfo._critInfoVec[i]._percent;
            int _value = attributeInfo._critInfoVec[i]._value;
            _value = reset != 1 ? _value : _value * -1;
            _probability += (float)((senderUnit != null) ? senderUnit.GetAttributeManager().GetCritValueMod() : 0);
            double nProbability = BattleAlgorithm.GetCritProbability((senderUnit != null) ? senderUnit.GetAttributeManager().GetCritValue() : 0, m_AttributeManager.GetAntiriotValue(), _probability, m_AttributeManager.GetAntiriotMod());
            if (nProbability >= probability)
            {
                _percent = reset != 1 ? _percent : _percent * -1;
                m_AttributeManager.UpdateCritStatus(true);
                m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref _value, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
                int _atk = attributeInfo._atkBaseS;
                int flag = _percent >= 0 ? 1 : -1;
                int baseDamage = (_atk + attributeInfo._atkExtS) * flag;
                float critMultiple = _percent * 1.0f / 100;
                double tenacityBite = (senderUnit != null) ? senderUnit.GetAttributeManager().GetTenacityBite() : 0;
                double tenacity = m_AttributeManager.GetTenacity();
                double critHarm = ((senderUnit != null) ? senderUnit.GetAttributeManager().GetCritHarm() : 0) + m_AttributeManager.GetCritHarm();
                double critHarmExt = (senderUnit != null) ? senderUnit.GetAttributeManager().GetCritHarmExt() : 0;
                baseDamage = (int)BattleAlgorithm.GetCritDamage(baseDamage, Mathf.Abs(critMultiple), tenacityBite, tenacity, critHarm, critHarmExt);
                m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref baseDamage, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
                break;
            }
        }
    }
    /// <summary>
    /// Charmed while applied, released on undo; the entry is passed along.
    /// </summary>
    private void UpdateAttribute_Charm(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        m_AttributeManager.SetCharm(reset == 0 ? true : false, attributeInfo);
    }
    /// <summary>
    /// Taunted while applied, released on undo; the entry is passed along.
    /// </summary>
    private void UpdateAttribute_Taunt(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        m_AttributeManager.SetTaunt(reset == 0 ? true : false, attributeInfo);
    }
    /// <summary>
    /// Hits only when there is a sender, the sender holds the attribute type in _needIdentifiers,
    /// and the sender stands behind this unit.
    /// </summary>
    private void UpdateAttribute_BacktrikeHarm(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        CUnit senderUnit = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);
        if (senderUnit == null)
        {
            return;
        }
        if (!senderUnit.IsHaveAttributeType(attributeInfo._needIdentifiers))
        {
            return;
        }
        if (!mUnit.TargetIsOnBehind(senderUnit))
        {
            return;
        }
        float _percent = reset != 1 ? attributeInfo._percent : attributeInfo._percent * -1;
        int _offset = reset != 1 ? attributeInfo._offset : attributeInfo._offset * -1;
        int _atk = attributeInfo._atkBaseS;
        int hp = (int)(((_atk + attributeInfo._atkExtS) * _percent / 100f + _offset));
        m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref hp, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
    }
    private void UpdateAttribute_Parry(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        m_AttributeManager.SetParryStruct_parry(reset != 1 ? (int)attributeInfo._percent : 0); //通过修改格挡属性成为0，成为虚弱状态
        m_AttributeManager.SetHarm_Phy(0);//取消物理伤害减免效果
    }
    /// <summary>
    /// Hits once per skill info in the common skill, each for (that info's atk + extra) * _percent
    /// / 100, with no _offset.
    /// </summary>
    private void UpdateAttribute_HP_With_ATK_Opp(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        if (m_InitiativenessManager.GetCommonSkill() != null)
        {
            CUnit senderUnit = null;
            CHero hero = null;
            CAmbush ambush = null;
            mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);
            List<BattleSkillInfo> battleSkillInfoVec = m_InitiativenessManager.GetCommonSkill()._battleSkillInfoVec;
            for (int i = 0; i < battleSkillInfoVec.Count; ++i)
            {
                float _percent = reset != 1 ? attributeInfo._percent : attributeInfo._percent * -1;
                int _atk = battleSkillInfoVec[i]._atk;
                int value = (int)(((_atk + attributeInfo._atkExtS) * _percent / 100f));
                m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref value, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
            }
        }
    }
    /// <summary>
    /// Looks the sender up by _uidS on the battlefield and, if it is alive, tells it to update its
    /// state against this unit.
    /// </summary>
    private void UpdateAttribute_SenderStatus(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        CUnit senderUnit = m_battleManager.GetBattlefieldLodgic().FindUnit_By_ID(attributeInfo._uidS);
        if (senderUnit != null && !senderUnit.UnitIsDead())
        {
            senderUnit.UpdateSenderStatus(mUnit);
        }
    }
    /// <summary>
    /// Same lookup as the status handler; a living sender is told to record this unit.
    /// </summary>
    private void UpdateAttribute_SenderUseUid(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        CUnit senderUnit = m_battleManager.GetBattlefieldLodgic().FindUnit_By_ID(attributeInfo._uidS);
        if (senderUnit != null && !senderUnit.UnitIsDead())
        {
            senderUnit.UpdateSenderSenderUseUid(mUnit);
        }
    }
    /// <summary>
    /// Amount from missing HP: (max - current) * _percent / 100 + _offset, not negated on undo.
    /// Example: 400 missing with _percent 25 gives 100 plus _offset.
    /// </summary>
    private void UpdateAttribute_HP_Suck(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        CUnit senderUnit = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);
        int sub = m_AttributeManager.GetMaxHp() - m_AttributeManager.GetCurHp();
        float _percent = attributeInfo._percent;
        int hp_suck = (int)(sub * _percent / 100);
        hp_suck += attributeInfo._offset;
        m_AttributeManager.UpdateHp(attributeInfo._armorBreakValue, attributeInfo._additionalDamagePercent_Mag, attributeInfo._additionalDamagePercent_Phy, ref hp_suck, m_AttributeManager.GetMaxHp(), attributeInfo._harmType, senderUnit, hero, ambush, attributeInfo._sid, 0, SBuffType.Nothing);
    }
    /// <summary>
    /// Clears revertible entries sharing this entry's identifiers, on this unit when _offset is
    /// zero or below and on the sender's buffer manager otherwise.
    /// </summary>
    private void UpdateCleanAttributeByIdentifiers(BattleFightInfo_Attribute attributeInfo)
    {
        CUnit senderUnit = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);
        // The key "null" is passed as literal text, so matching is by identifiers unless an entry
        // is keyed with that exact text.
        if (attributeInfo._offset <= 0)
        {
            CleanAttribute("null", attributeInfo._identifiers);
        }
        else
        {
            senderUnit.GetBufferManager().CleanAttribute("null", attributeInfo._identifiers);
        }
    }
    /// <summary>
    /// Same clearing as UpdateCleanAttributeByIdentifiers, then turns the sudden-strike flag off on
    /// this unit.
    /// </summary>
    private void UpdateCleanSuddenStrikeStatus(BattleFightInfo_Attribute attributeInfo)
    {
        CUnit senderUnit = null;
        CHero hero = null;
        CAmbush ambush = null;
        mUnit.AnalyzeFightInfo_Attribute(ref senderUnit, ref hero, ref ambush, attributeInfo);
        if (attributeInfo._offset <= 0)
        {
            CleanAttribute("null", attributeInfo._identifiers);
        }
        else
        {
            senderUnit.GetBufferManager().CleanAttribute("null", attributeInfo._identifiers);
        }
        //去除暗袭状态
        m_AttributeManager.SetSudenStrike(false);
    }
    /// <summary>
    /// Changes speed by _percent of the base speed plus _offset / 100 and sets the assault flag;
    /// the undo subtracts and clears. A dead unit is skipped on both apply and undo.
    /// </summary>
    private void UpdateAttribute_Assault(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        if (!m_AttributeManager.UnitIsDead())
        {
            bool resets = reset == 0 ? true : false;
            float _percent = m_AttributeManager.GetSpeed() * attributeInfo._percent / 100;
            float _offsetSpd = attributeInfo._offset / 100f;
            _percent = !resets ? -_percent : _percent;
            _offsetSpd = !resets ? -_offsetSpd : _offsetSpd;
            m_AttributeManager.UpdateSpeed(m_AttributeManager.GetSpeed_Update() + _percent + _offsetSpd);
            m_AttributeManager.SetAssault(resets);
        }
    }
    /// <summary>
    /// Same speed rule as the assault handler, with the ghost flag instead.
    /// </summary>
    private void UpdateAttribute_GhostStatus(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        if (!m_AttributeManager.UnitIsDead())
        {
            bool resets = reset == 0 ? true : false;
            float _percent = m_AttributeManager.GetSpeed() * attributeInfo._percent / 100;
            float _offsetSpd = attributeInfo._offset / 100f;
            _percent = !resets ? -_percent : _percent;
            _offsetSpd = !resets ? -_offsetSpd : _offsetSpd;
            m_AttributeManager.UpdateSpeed(m_AttributeManager.GetSpeed_Update() + _percent + _offsetSpd);
            m_AttributeManager.SetGhost(resets);
        }
    }
    /// <summary>
    /// Same speed rule as the assault handler, with the raid flag instead.
    /// </summary>
    private void UpdateAttribute_Raid(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        if (!m_AttributeManager.UnitIsDead())
        {
            bool resets = reset == 0 ? true : false;
            float _percent = m_AttributeManager.GetSpeed() * attributeInfo._percent / 100;
            float _offsetSpd = attributeInfo._offset / 100f;
            _percent = !resets ? -_percent : _percent;
            _offsetSpd = !resets ? -_offsetSpd : _offsetSpd;
            m_AttributeManager.UpdateSpeed(m_AttributeManager.GetSpeed_Update() + _percent + _offsetSpd);
            m_AttributeManager.SetRaid(resets);
        }
    }
    /// <summary>
    /// Same speed rule as the assault handler, plus _percent2 / 100 added to both physical and
    /// magic harm reduction, and the sudden-strike flag.
    /// </summary>
    private void UpdateSudenStrike(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        if (!m_AttributeManager.UnitIsDead())
        {
            bool resets = reset == 0 ? true : false;
            float _percent = m_AttributeManager.GetSpeed() * attributeInfo._percent / 100;
            float _offsetSpd = attributeInfo._offset / 100f;
            _percent = !resets ? -_percent : _percent;
            _offsetSpd = !resets ? -_offsetSpd : _offsetSpd;
            m_AttributeManager.UpdateSpeed(m_AttributeManager.GetSpeed_Update() + _percent + _offsetSpd);
            // Example: _percent2 20 adds 0.2 to each reduction on apply and takes 0.2 off on undo.
            float perc = (attributeInfo._percent2 * 100) / 10000;
            perc = !resets ? -perc : perc;
            //物理伤害减免和魔法伤害减免
            float value = m_AttributeManager.GetDiscount_harm_StructStruct().m_PhysicalHarmPercent + perc;
            m_AttributeManager.SetDiscount_harm_StructStruct_Harm_1(value);
            float value1 = m_AttributeManager.GetDiscount_harm_StructStruct().m_magicHarmPercent + perc;
            m_AttributeManager.SetDiscount_magicHarmPercent(value1);
            m_AttributeManager.SetSudenStrike(resets);
        }
    }
    /// <summary>
    /// Sets the jump flag when _offset is 1 and clears it otherwise; reset is not consulted.
    /// </summary>
    private void UpdateAttribute_Jump(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        if (!m_AttributeManager.UnitIsDead())
        {
            m_AttributeManager.SetJump(attributeInfo._offset == 1 ? true : false);
        }
    }
    /// <summary>
    /// Interrupts whatever the unit is doing. With no current skill id, a common attack in progress
    /// is broken off; with one, passive skills are always broken off, and others only when their
    /// _breakIn is 1 or more, subject to the skill action checks below.
    /// </summary>
    private void UpdateAttribute_BreakIn(BattleFightInfo_Attribute attributeInfo, int reset)
    {
        string actionName = m_StatusManager.GetActionName();
        bool isInAction = m_StatusManager.isInAction();
        int skillIDCur = m_InitiativenessManager.GetSkillIDCur();
        // A current skill id of zero or below means no skill is running, so only the common attack
        // can be interrupted.
        if (skillIDCur <= 0)
        {//当前是攻击动作
            if (isInAction)
            {
                mUnit.BreakInCommonAttack("BreakIn", true);
            }
        }
        else
        {//当前是技能动作
            if (skillIDCur <= 0)
            {
                return;
            }
            // For a skill the initiative manager reports as additioning, the break is done without
            // checking _breakIn.
            bool result = m_InitiativenessManager.iCommonSkill_Additioning(skillIDCur);
            //判定当前技能是不是被动技能
            if (result)
            {
                //被动技能只能中断但不是清除标记为
                mUnit.BreakInSkill("BreakInSkill-2", true);
                m_EffectManager.StopAllEffectByType(EffectType.EBodyEffect);
                m_EffectManager.StopAllActionEventEffect();
                mUnit.GetUnitSoundManager().OnAnimatorSoundStop3D(skillIDCur);
                m_EffectManager.StopAllEarlyWarningEffect();
            }
            else
            {
                // Skills with a skill action of 2 or more are broken when _breakIn allows; lower
                // actions also require the status manager to report skilling.
                int skillAction = m_InitiativenessManager.GetSkillAction(skillIDCur);
                if (skillAction >= 2)
                {
                    bool transition = m_StatusManager.isInTransition();
                    int breakIn = m_InitiativenessManager.GetSkillsMap()[skillIDCur]._breakIn;
                    if (breakIn >= 1)
                    {
                        mUnit.BreakInSkill("BreakInSkill-2", true);
                        m_EffectManager.StopAllEffectByType(EffectType.EBodyEffect);
                        m_EffectManager.StopAllActionEventEffect();
                        mUnit.GetUnitSoundManager().OnAnimatorSoundStop3D(skillIDCur);
                        m_EffectManager.StopAllEarlyWarningEffect();
                    }
                }
                else
                {
                    bool skilling = m_StatusManager.isInSkilling();
                    if (skilling)
                    {
                        int breakIn = m_InitiativenessManager.GetSkillsMap()[skillIDCur]._breakIn;
                        if (breakIn >= 1)
                        {
                            mUnit.BreakInSkill("BreakInSkill-2", true);
                            m_EffectManager.StopAllEffectByType(EffectType.EBodyEffect);
                            m_EffectManager.StopAllActionEventEffect();
                            mUnit.GetUnitSoundManager().OnAnimatorSoundStop3D(skillIDCur);
                            m_EffectManager.StopAllEarlyWarningEffect();
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Dispels entries in a category, or with category 0, from both lists. Buff type 1 is never
    /// dispelled; _disperseType 0 matches any other type; the entry's level must be below the
    /// dispeller's unless higher is true; sid 0 matches any sid.
    /// </summary>
    private void UpdateAttribute_Remove_SbuffCategory(BattleFightInfo_Attribute attributeInfo, int reset, SBuffSbuffCategory nSBuffSbuffCategory, int sid = 0, bool higher=false)
    {
        if (_sequelaeList != null && _sequelaeList.Count > 0)
        {
            for (int i = 0; i < _sequelaeList.Count; ++i)
            {
                BattleFightInfo_Sequelae child = _sequelaeList[i];
                // Category 0 entries match every dispel category.
                if (child._sbuffCategory == (int)nSBuffSbuffCategory || child._sbuffCategory == 0)
                {
                    if (child._sbuffType == 1)
                    {//正式负效果
                        continue;
                    }
                    if (attributeInfo._disperseType == 0 || attributeInfo._disperseType == child._sbuffType)
                    {
                        // Example: a level 3 dispeller removes levels 0 to 2; higher true removes
                        // any level.
                        if (attributeInfo._sbuffLev > child._sbuffLev || higher)
                        {
                            if (sid == 0 || sid == child._sid)
                            {
                                // Sequelae are queued with effect off and count lowered; the
                                // removal pass pools them.
                                _removsequelaeDic.Add(_sequelaeList[i]);
                                SetSequelaeEffect(child, 1);
                                UpdateSequleaTypeCount(child._sequelaeid, false);
                            }
                        }
                    }
                }
            }
        }
        if (_attributeList != null && _attributeList.Count > 0)
        {
            for (int i = 0; i < _attributeList.Count; ++i)
            {
                BattleFightInfo_Attribute child = _attributeList[i];
                if (child._sbuffCategory == (int)nSBuffSbuffCategory || child._sbuffCategory == 0)
                {
                    if (child._sbuffType == 1)
                    {//正式负效果
                        continue;
                    }
                    if (attributeInfo._disperseType == 0 || attributeInfo._disperseType == child._sbuffType)
                    {
                        if (attributeInfo._sbuffLev > child._sbuffLev || higher)
                        {
                            if (sid == 0 || sid == child._sid)
                            {
                                // Only revertible attributes are dispelled; they are undone with
                                // replace false, so the type count drops, and queued for pooling.
                                if (_attributeList[i]._reset == 1)
                                {
                                    _removeAttributeDic.Add(child);
                                    UpdateAttribute(ref child, 1, false);
                                    SetAttributeEffect(child, 1);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Bound while applied, freed on undo; the entry is passed along.
    /// </summary>
    private void UpdateAttribute_Binding(BattleFightInfo_Attribute attributeInfo, int reset, bool replace)
    {
        m_AttributeManager.SetBinding(reset == 1 ? false : true, attributeInfo);
    }
    /// <summary>
    /// Changes dodge against long-range attackers by _percent and the modifier by _offset / 100,
    /// both negated on any non-zero reset.
    /// </summary>
    private void UpdateAttribute_Dodge_WithLong_Distance_Warrior(BattleFightInfo_Attribute attributeInfo, int reset, bool replace)
    {
        float value = reset != 0 ? attributeInfo._percent * -1 : attributeInfo._percent;
        float value1 = (reset != 0 ? attributeInfo._offset * -1 : attributeInfo._offset) / 100f;
        m_AttributeManager.UpdateDodge_With_Long_Distance_Warrion(value);
        m_AttributeManager.UpdateDodge_With_Long_Distance_Warrion_Mod(value1);
    }
    /// <summary>
    /// Same as the long-range dodge, for near-range attackers.
    /// </summary>
    private void UpdateAttribute_Dodge_WithNear_Distance_Warrior(BattleFightInfo_Attribute attributeInfo, int reset, bool replace)
    {
        float value = reset != 0 ? attributeInfo._percent * -1 : attributeInfo._percent;
        float value1 = (reset != 0 ? attributeInfo._offset * -1 : attributeInfo._offset) / 100f;
        m_AttributeManager.UpdateDodge_With_Near_Distance_Warrion(value);
        m_AttributeManager.UpdateDodge_With_Near_Distance_Warrion_Mod(value1);
    }
    /// <summary>
    /// Moves a knocked-away unit: after an optional delay, each step moves it along the stored
    /// direction by speed * step time and halves the speed, until the speed is 0.1 or less.
    /// Example: starting at 8, speeds run 4, 2, 1, 0.5, 0.25, 0.125, 0.0625, so the state ends
    /// after the seventh moving step.
    /// </summary>
    private void UpdateImpact()
    {
        if (m_AttributeManager.GetImpact())
        {
            // The delay counts down in seconds; no movement happens until it has run out.
            if (m_AttributeManager.GetAcceleratedTimeDelay() > 0f)
            {
                float delay = m_AttributeManager.GetAcceleratedTimeDelay() - Time.deltaTime;
                m_AttributeManager.SetAcceleratedTimeDelay(delay);
            }
            else
            {
                m_AttributeManager.SetAcceleratedTimeDelay(0);
                transform.position += (m_AttributeManager.GetAcceleratedDir() * m_AttributeManager.GetAcceleratedSpeed() * Time.deltaTime);
                // speed - speed / 2 halves the speed each step.
                float speed = m_AttributeManager.GetAcceleratedSpeed() - m_AttributeManager.GetAcceleratedSpeed() / 2;
                m_AttributeManager.SetAcceleratedSpeed(speed);
                // Speed is clamped to the stored maximum after halving, so a start above the
                // maximum is moved once at full speed before being limited.
                if (Math.Abs(m_AttributeManager.GetAcceleratedSpeed()) > m_AttributeManager.GetAcceleratedSpeedMax())
                {
                    if (m_AttributeManager.GetAcceleratedSpeed() > 0)
                    {
                        m_AttributeManager.SetAcceleratedSpeed(m_AttributeManager.GetAcceleratedSpeedMax());
                    }
                    else
                    {
                        m_AttributeManager.SetAcceleratedSpeed(-m_AttributeManager.GetAcceleratedSpeedMax());
                    }
                }
                // A negative speed also meets this check, so it ends the state after one step.
                if (m_AttributeManager.GetAcceleratedSpeed() <= 0.1f)
                {
                    m_AttributeManager.SetAcceleratedSpeed(0);
                    m_AttributeManager.SetImpact(false, m_AttributeManager.GetAcceleratedSpeed(), Vector3.zero, 0);
                }
            }
        }
    }
    /// <summary>
    /// Moves the unit toward the stored center at the stored speed each step while pulled and
    /// alive; the pull only ends when the attribute is undone.
    /// </summary>
    private void UpdateAttract()
    {
        if (m_AttributeManager.GetAttract() && !m_AttributeManager.UnitIsDead())
        {
            // The direction is recomputed each step, so the unit keeps aiming at the center; when
            // it reaches it the normalized vector is zero.
            Vector3 direction = m_AttributeManager.GetAcceleratedCenter() - transform.position;
            direction.Normalize();
            transform.position += (direction * m_AttributeManager.GetAcceleratedSpeed() * Time.deltaTime);
        }
    }
    /// <summary>
    /// Runs the launch: up while _isUp, halving speed each step until it is 0.01 or less, then down
    /// from the stored move height, ending on the ground.
    /// </summary>
    private void UpdateStrikeTofly()
    {
        if (m_AttributeManager.GetStrikeToFly_state())
        {
            if (m_AttributeManager.GetStrikeToFly_isUp())
            {
                transform.position += Vector3.up * m_AttributeManager.GetAcceleratedSpeed() * Time.deltaTime;
                float m_AttributeSpeed = m_AttributeManager.GetAcceleratedSpeed() - m_AttributeManager.GetAcceleratedSpeed() / 2;
                m_AttributeManager.SetAcceleratedSpeed(m_AttributeSpeed);
                // At the top, the fall starts with the stored move height as its speed.
                if (m_AttributeManager.GetAcceleratedSpeed() <= 0.01f)
                {
                    m_AttributeManager.SetStrikeToFly_isUp(false);
                    m_AttributeManager.SetAcceleratedSpeed(m_AttributeManager.GetStrikeToFly_move_height());
                }
            }
            else
            {
                transform.position += Vector3.down * m_AttributeManager.GetAcceleratedSpeed() * Time.deltaTime;
                // speed - speed * 2 negates the speed, so the check below is met on the first
                // falling step, which moves down once and then snaps the unit to the ground.
                float m_AttributeSpeed = m_AttributeManager.GetAcceleratedSpeed() - m_AttributeManager.GetAcceleratedSpeed() * 2;
                m_AttributeManager.SetAcceleratedSpeed(m_AttributeSpeed);
                if (m_AttributeManager.GetAcceleratedSpeed() <= 0.01f)
                {
                    m_AttributeManager.SetAcceleratedSpeed(0);
                    // Snaps to height 0.08 at the same x and z and makes that the goal position,
                    // so movement resumes from the landing point.
                    transform.position = transform.position.x * Vector3.right + transform.position.z * Vector3.forward + Vector3.up * 0.08f;
                    m_AttributeManager.SetGoalPosition(transform.position);
                    m_AttributeManager.SetStrikeTofly(false, 0);
                }
            }
        }
    }
    /// <summary>
    /// Runs levitation: a millisecond timer counts down while the unit spins at 500 degrees per
    /// second. The unit rises while the timer is positive, hovers once the rise is spent, and falls
    /// when the timer has ended, then takes the stored fall harm and loses the stored speed bonus.
    /// </summary>
    private void UpdateLevitate()
    {
        if (m_AttributeManager.GetLevitate_status())
        {
            // The step is truncated to whole milliseconds: a 0.02 s step takes 20 off the timer.
            int levitime = m_AttributeManager.GetLevitate_levitate() > 0 ? m_AttributeManager.GetLevitate_levitate() - (int)(Time.deltaTime * 1000) : 0;
            m_AttributeManager.SetLevitate_levitate(levitime);
            float rotation = Time.deltaTime * 500;
            transform.Rotate(Vector3.up * rotation, Space.Self);
            // Rise: the stored height is halved each step and the unit moves up by the new value,
            // 1 + 0.5 + 0.25 + ... with a start of 2, so it rises almost 2 units.
            if (m_AttributeManager.GetLevitate_levitate() > 0 && m_AttributeManager.GetLevitate_move_height_levitate() > 0.001f)
            {
                float heights = m_AttributeManager.GetLevitate_move_height_levitate() - m_AttributeManager.GetLevitate_move_height_levitate() / 2;
                m_AttributeManager.SetLevitate_move_height_levitate(heights);
                heights = m_AttributeManager.GetLevitate_move_height_levitate() <= 0.001f ? 0 : m_AttributeManager.GetLevitate_move_height_levitate();
                m_AttributeManager.SetLevitate_move_height_levitate(heights);
                transform.position += Vector3.up * m_AttributeManager.GetLevitate_move_height_levitate();
            }
            else if (m_AttributeManager.GetLevitate_levitate() <= 0 && m_AttributeManager.GetLevitate_move_height_levitate() <= 0.001f)
            {
                // The timer has ended and the rise is spent, so the height is reset to 2 to start
                // the fall on the next step.
                m_AttributeManager.SetLevitate_move_height_levitate(2);
            }
            else if (m_AttributeManager.GetLevitate_levitate() <= 0 && m_AttributeManager.GetLevitate_move_height_levitate() > 0)
            {
                // Fall: the same halving moves the unit down by about the 2 units it rose.
                float heights = m_AttributeManager.GetLevitate_move_height_levitate() - m_AttributeManager.GetLevitate_move_height_levitate() / 2;
                m_AttributeManager.SetLevitate_move_height_levitate(heights);
                heights = m_AttributeManager.GetLevitate_move_height_levitate() <= 0.001f ? 0 : m_AttributeManager.GetLevitate_move_height_levitate();
                m_AttributeManager.SetLevitate_move_height_levitate(heights);
                transform.position -= Vector3.up * m_AttributeManager.GetLevitate_move_height_levitate();
                // Once the fall is spent the unit lands at height 0.08, takes the stored harm as
                // physical damage and has its levitate state cleared.
                if (m_AttributeManager.GetLevitate_move_height_levitate() <= 0.001f)
                {
                    transform.position = (transform.position.x * Vector3.right) + (transform.position.z * Vector3.forward) + Vector3.up * 0.08f;
                    m_AttributeManager.SetGoalPosition(transform.position);
                    int harm = m_AttributeManager.GetLevitate_move_harm_levitate();
                    m_AttributeManager.UpdateHp(0, 0, 0, ref harm, m_AttributeManager.GetMaxHp(), Harm_Type.Physics);
                    m_AttributeManager.SetLevitate_move_harm_levitate(0);
                    // Removes the whole running speed total added by UpdateAttribute_LEVITATE
                    // stacks: a total of 90 subtracts 0.9.
                    float movespped_0 = m_AttributeManager.GetLevitate_move_speed_levitate() * -1f / 100f;
                    float unitSpeed = m_AttributeManager.GetSpeed_Update();
                    m_AttributeManager.UpdateSpeed(unitSpeed + movespped_0);
                    m_AttributeManager.SetLevitate_move_speed_levitate(0);
                    m_AttributeManager.SetLevitate_status(false);
                    m_AttributeManager.SetLevitate_levitate(0);
                    m_AttributeManager.SetLevitate_effectMode_Opp(null);
                    // Navigation is reset with the speed read before the bonus was removed.
                    m_AttributeManager.SetCommonNav(unitSpeed, true, true, m_AttributeManager.GetRadius());
                }
            }
        }
    }
    /// <summary>
    /// 获得byte节点This==1 or 阵位属性
    /// </summary>
    private int TakeByteBy(int number, int nLeader)
    {
        // A mask of zero or below places no restriction, so every leader value passes.
        if (number <= 0)
        {
            return 1;
        }
        // Returns bit nLeader of the mask as 0 or 1. Example: mask 6, binary 110, gives 1 for
        // leader 1 and 0 for leader 0.
        return (number & (1 << nLeader)) >> nLeader;
    }
    /// <summary>
    /// 此兵种 是被兵种类型包含  1是 0不是
    /// </summary>
    private int IsIncldeArmyType(int number, int type)
    {
        // A mask of zero or below accepts every army type.
        if (number <= 0)
        {
            return 1;
        }
        // Bit test on the army type number: mask 6 accepts types 1 and 2 only.
        return (number & (1 << type)) >> type;
    }
    /// <summary>
    /// 此兵种 是被种族类型包含  1是 0不是
    /// </summary>
    private int IsIncldeArmyRace(int number, int type)
    {
        // A mask of zero or below accepts every race.
        if (number <= 0)
        {
            return 1;
        }
        // Bit test on the race number, same rule as the army type test.
        return (number & (1 << type)) >> type;
    }
}
