/*
 * Runs one battle hero's skills: it keeps active skills with shared cooldown entries, charges an
 * energy meter for skills in the 70000000 id band, records casts that feed weapon combos and fires
 * the resulting link skills, then picks targets and applies harm, assist or summon effects. Awake
 * allocates the collections; initHero clears them and sets identity and manager, so it must follow
 * Awake. FixedUpdate, only while the fight runs, ticks cooldowns, charges energy, matches combos
 * and fires queued link skills. Casts select targets into _dictTroop and the goal, then start
 * delayed coroutines that place effects and call Logic_IE, which reads the shared _dictObj and
 * _dictTroop.
 */
using System.Collections;
using System.Collections.Generic;
using LuaFramework;
using UnityEngine;
public partial class CHero : MonoBehaviour
{
    /// <summary>
    /// While true, FixedUpdate returns at once, so cooldowns, energy charge and combo matching all
    /// stop; the flag does not touch coroutines that casts have already started.
    /// </summary>
    public bool Pause
    {
        set
        {
            m_Pause = value;
        }
        get
        {
            return m_Pause;
        }
    }
    /// <summary>
    /// The camp stored by initHero; compared with unit and troop camps throughout to tell the
    /// hero's side from the opposing one.
    /// </summary>
    public int GetCamp()
    {
        return _camp;
    }
    /// <summary>
    /// Adds each offset to the matching stat of m_LordStruct_Info; SetLordStruct_Info overwrites
    /// instead, so calling Set after Update discards the offsets accumulated so far.
    /// </summary>
    public void UpdateLordStruct_Info(float nPowerOffset, float nDefOffset, float nIntelligenceOffset, float nMdefOffset)
    {
        m_LordStruct_Info.m_power += nPowerOffset;
        m_LordStruct_Info.m_def += nDefOffset;
        m_LordStruct_Info.m_Intelligence += nIntelligenceOffset;
        m_LordStruct_Info.m_mdef += nMdefOffset;
    }
    public void SetLordStruct_Info(float nPower, float nDef, float nIntelligence, float nMdef)
    {
        m_LordStruct_Info.m_power = nPower;
        m_LordStruct_Info.m_def = nDef;
        m_LordStruct_Info.m_Intelligence = nIntelligence;
        m_LordStruct_Info.m_mdef = nMdef;
    }
    public LordStruct GetLordStruct_Info()
    {
        return m_LordStruct_Info;
    }
    /// <summary>
    /// Exposes the live list rather than a copy, so callers that change it change what
    /// UpdateSkillLinkTree_Hero reads.
    /// </summary>
    public List<int> SkillTree
    {
        get { return _skillsTree; }
    }
    /// <summary>
    /// The setters replace the whole dictionary; initHero, UpdateSkillLinkTree_Hero and the combo
    /// matching then work on whatever instance is current, and a null assigned here makes their
    /// Clear and Add calls throw.
    /// </summary>
    public Dictionary<int, BattleSequenceSkillInfo> LinkSkillsDic
    {
        set { _linkSkillsDic = value; }
        get { return _linkSkillsDic; }
    }

    public Dictionary<int, List<BaseWeaponComboInfo>> SequenceSkillsConditionDic
    {
        set { _sequenceSkillsConditionDic = value; }
        get { return _sequenceSkillsConditionDic; }
    }
    public Dictionary<int, List<SerialInformation_Skills>> SequenceSkillsDic
    {
        set { _sequenceSkillsDic = value; }
        get { return _sequenceSkillsDic; }
    }
    /// <summary>
    /// Resets the hero for a battle by clearing the collections Awake created, so Awake must
    /// already have run, then stores identity, camp and manager. bmgr must not be null because
    /// GetBattlefieldLodgic is called on it, and m_battleManager has to be assigned before
    /// initGodSkillChargedData, which returns early without it.
    /// </summary>
    public void initHero(string _name, uint _uid, uint _tid, int __camp, BattleManager bmgr)
    {

        m_Pause = false;
        // Renames the helper object and reparents it under the hero's current parent, as Awake
        // did, so GetGoldPos positions it among the hero's siblings.
        m_ArtifactLinePos.name = "m_ArtifactLinePos";
        m_ArtifactLinePos.transform.parent = this.gameObject.transform.parent;

        _skillsPasMap.Clear();
        _skillsMap.Clear();
        m_skillsCDMap.Clear();
        m_skillsCDKeysList.Clear();
        _dictObj.Clear();
        _dictTroop.Clear();
        _linkSkillsDic.Clear();
        _skillsTree.Clear();
        _sequenceSkillsDic.Clear();
        _sequenceSkillsConditionDic.Clear();

        _linkSkillsFireList.Clear();
        // Four slots, one per skill1..skill4 field of a combo condition; CombinationOrder_0 resets
        // and refills them in place and never resizes the list.
        int weaponComboCount = 4;
        _combinationOrderList.Clear();
        for (int i = 0; i < weaponComboCount; ++i)
        {
            CombinationOrder temp = new CombinationOrder();
            _combinationOrderList.Add(temp);
        }
        // Restarts the link-fire timer, so a queued link skill has to wait for the timer to pass
        // 0.5 s again.
        _linkSkillTime = 0f;

        mName = _name;
        uID = _uid;
        tID = _tid;
        _camp = __camp;
        m_battleManager = bmgr;
        m_battlefieldLogic = m_battleManager.GetBattlefieldLodgic();
        m_skipStatus = false;
        m_tempInt.Clear();
        m_linkList.Clear();

        // Runs after m_battleManager is set; leaves mGodSkillsChargedData as it was when no charge
        // data exists for the map.
        initGodSkillChargedData();
        // The meter starts empty and charging stays off until AddOneSkill_Hero adds a skill in the
        // 70000000 band while charge data is loaded.
        mCurEnergy = 0;
        mIsNeedCharge = false;
    }
    #region MonoBehaviour
    /// <summary>
    /// Creates the collections and the m_ArtifactLinePos helper once per component; initHero later
    /// clears rather than reallocates them. The helper is parented to the hero's parent, not the
    /// hero, so it does not follow the hero's own transform.
    /// </summary>
    void Awake()
    {
        // Fetched from the framework facade; UpdateSkillLinkTree_Hero depends on it for the
        // weapon-combo lookups.
        m_WeaponDataManager = AppFacade.Instance.GetManager<WeaponDataManager>("WeaponDataManager");
        m_Pause = false;
        m_skipStatus = false;
        m_ArtifactLinePos = new GameObject();
        m_ArtifactLinePos.name = "m_ArtifactLinePos";
        m_ArtifactLinePos.transform.parent = this.gameObject.transform.parent;
        _skillsPasMap = new Dictionary<int, BattleSequenceSkillInfo_Pas>();
        _skillsMap = new Dictionary<int, BattleSequenceSkillInfo>();
        m_skillsCDMap = new Dictionary<int, CDStruct>();
        m_skillsCDKeysList = new List<int>();
        _dictObj = new Dictionary<uint, CUnit>();
        _dictTroop = new Dictionary<uint, CTroop>();
        _linkSkillsDic = new Dictionary<int, BattleSequenceSkillInfo>();
        _skillsTree = new List<int>();
        _sequenceSkillsDic = new Dictionary<int, List<SerialInformation_Skills>>();
        _sequenceSkillsConditionDic = new Dictionary<int, List<BaseWeaponComboInfo>>();
        _linkSkillsFireList = new List<SerialInformation_Skills>();
        int weaponComboCount = 4;
        _combinationOrderList = new List<CombinationOrder>();
        for (int i = 0; i < weaponComboCount; ++i)
        {
            CombinationOrder temp = new CombinationOrder();
            _combinationOrderList.Add(temp);
        }
        m_tempInt = new List<int>();
        m_linkList = new List<CUnit>();

    }
    /// <summary>
    /// Resets the link-fire timer once more before the first FixedUpdate.
    /// </summary>
    void Start()
    {
        _linkSkillTime = 0f;
    }
    void OnDestroy()
    {
    }
    #endregion

    #region 圣器充能
    /// <summary>
    /// Copies the per-map charge settings field by field into mGodSkillsChargedData, creating it on
    /// first use. A reused instance is overwritten, which also restores the mEnergyMax that
    /// ResetGodSkillEnergy raised during the previous battle.
    /// </summary>
    private void initGodSkillChargedData()
    {
        // The map id is read before the null checks, so
        // BattleResourcesManager.Instance.m_BattleMap must already exist when initHero runs.
        int mapid = BattleResourcesManager.Instance.m_BattleMap.mapid;
        // Without a manager, a config manager or data for this map the method returns early; if no
        // data was ever loaded GetEnergyProgress keeps returning 0 and AddOneSkill_Hero leaves
        // charging off.
        if (m_battleManager == null || m_battleManager.m_ConfigManager == null || m_battleManager.m_ConfigManager.GetGodSkillsChargedData(mapid) == null)
        {
            return;
        }

        if(mGodSkillsChargedData == null)
        {
            mGodSkillsChargedData = new GodSkillsChargedData();
        }

        // Each field re-queries GetGodSkillsChargedData(mapid); the config object is read but not
        // kept.
        mGodSkillsChargedData.mEnergyMax = m_battleManager.m_ConfigManager.GetGodSkillsChargedData(mapid).mEnergyMax;
        mGodSkillsChargedData.mEnergyGrow = m_battleManager.m_ConfigManager.GetGodSkillsChargedData(mapid).mEnergyGrow;
        mGodSkillsChargedData.mTimeCharged = m_battleManager.m_ConfigManager.GetGodSkillsChargedData(mapid).mTimeCharged;
        mGodSkillsChargedData.mSelfLoseHpCharged = m_battleManager.m_ConfigManager.GetGodSkillsChargedData(mapid).mSelfLoseHpCharged;
        mGodSkillsChargedData.mEnemyLoseHpCharged = m_battleManager.m_ConfigManager.GetGodSkillsChargedData(mapid).mEnemyLoseHpCharged;
        mGodSkillsChargedData.mSelfTroopDeadCharged = m_battleManager.m_ConfigManager.GetGodSkillsChargedData(mapid).mSelfTroopDeadCharged;
        mGodSkillsChargedData.mEnemyTroopDeadCharged = m_battleManager.m_ConfigManager.GetGodSkillsChargedData(mapid).mEnemyTroopDeadCharged;
    }
    #endregion

    #region APIs
    /// <summary>
    /// Goes through the Pause property, so it freezes FixedUpdate exactly as setting Pause does.
    /// </summary>
    public void SetPause(bool iPause)
    {
        Pause = iPause;
    }

    /// <summary>
    /// m_skipStatus suppresses hand effects, sub-skill effects, chain lightning, the light flash
    /// and camera shake in casts, while the game logic of those casts still runs.
    /// </summary>
    public void SetSkip(bool nSkip)
    {
        m_skipStatus = nSkip;
    }
    public bool GetSkip()
    {
        return m_skipStatus;
    }
    #endregion
    /// <summary>
    /// Counts every shared cooldown entry down by the step length in whole milliseconds: a 0.02 s
    /// step subtracts 20. Entries are reached through m_skillsCDKeysList, which AddOneSkill_Hero
    /// keeps in step with m_skillsCDMap.
    /// </summary>
    private void UpdateSkillCD()
    {
        for (int i = 0, iMax = m_skillsCDKeysList.Count; i < iMax; ++i)
        {
            CDStruct cdStruct = m_skillsCDMap[m_skillsCDKeysList[i]];
            // An entry above zero can end below zero (15 ms left minus 20 gives -5); UseSkill_Hero
            // treats any value at or below zero as ready, and ReplenishEnergy turns a non-positive
            // value into 0.
            cdStruct.curTime = (cdStruct.curTime > 0) ? cdStruct.curTime - (int)(UnityEngine.Time.deltaTime * 1000) : 0;
        }
    }
    /// <summary>
    /// Per physics step: nothing runs while paused or outside the fight window reported by
    /// m_battlefieldLogic. Inside it the order matters: combos completed this step are queued by
    /// UpdateCombinationOrder before the fire check below can launch one.
    /// </summary>
    void FixedUpdate()
    {
        if (Pause)
        {
            return;
        }

        // Before the fight is both ready and started, or once OverFight is set, no cooldowns tick
        // and no energy charges.
        if (m_battlefieldLogic != null && m_battlefieldLogic.ReadyFight_Bool && m_battlefieldLogic.StartFight_Bool && !m_battlefieldLogic.OverFight)
        {
            UpdateSkillCD();

            UpdateCharged();

            UpdateCombinationOrder(ref _linkSkillsFireList);


            // Queued link skills fire one at a time: the timer grows only while the queue is
            // non-empty, and once it passes 0.5 s the head entry fires and the timer drops to 0,
            // so two combos completed together fire about half a second apart.
            if (_linkSkillsFireList != null && _linkSkillsFireList.Count > 0)
            {
                if (_linkSkillTime > 0.5f)
                {
                    // The camp's goal-link object is moved to the position recorded with the
                    // combo's last triggering cast and then serves as the goal for the link skill.
                    m_battlefieldLogic.GetGoalLink(_camp).transform.position = _linkSkillsFireList[0]._targetPosition;
                    UseSkillLink_Hero(_linkSkillsFireList[0]._sid, m_battlefieldLogic.GetGoalLink(_camp), null);
                    SerialInformation_Skills temp = _linkSkillsFireList[0];
                    temp = null;
                    // The head entry is removed after the attempt even when UseSkillLink_Hero
                    // returned false for a missing or disabled link skill.
                    _linkSkillsFireList.RemoveAt(0);
                    _linkSkillTime = 0;
                }
                else
                {
                    _linkSkillTime += UnityEngine.Time.deltaTime;
                }
            }
        }

    }
    #region 被动技能 操作
    /// <summary>
    /// Reads the passive skill data for sid into a fresh object and applies the three fields packed
    /// into value through UpdateSkillPasInfo.
    /// </summary>
    public bool AddOneSkill_Pas_Hero(int sid, int value)
    {
        BattleSequenceSkillInfo_Pas tempSkill = new BattleSequenceSkillInfo_Pas();
        BattleSkillsManager.Instance.GetSequencePassiveSkillInfo(sid, ref tempSkill);
        int GATHER = 1000;
        // value packs three base-1000 fields, lowest first: 2003005 gives _linkChange 5,
        // _linkdistance 3 and _linkTotalCount 2. Any value below 1000 yields only _linkChange, and
        // a value of 0 or less yields all zeros.
        int _linkChange = (value <= 0) ? 0 : value % GATHER;
        int _linkdistance = (value < GATHER) ? 0 : (value / GATHER) % GATHER;
        int _linkTotalCount = (value < GATHER * GATHER) ? 0 : (value / (GATHER * GATHER)) % GATHER;

        BattleSkillsManager.Instance.UpdateSkillPasInfo(ref tempSkill, _linkChange, _linkdistance, _linkTotalCount);
        return true;
    }
    #endregion
    #region 主动技能 操作
    /// <summary>
    /// Loads the skill's sequence data, applies the packed link fields, registers the skill in
    /// _skillsMap and _skillsTree and creates its cooldown entry. A repeated sid keeps the first
    /// registration and only logs; the recomputed data then serves only to find the cooldown key.
    /// Skills in the 90000000 and 70000000 bands also get their cooldowns initialised here, and the
    /// latter switch energy charging on.
    /// </summary>
    public bool AddOneSkill_Hero(int sid, int value)
    {
        BattleSequenceSkillInfo tempSkill = new BattleSequenceSkillInfo();
        BattleSkillsManager.Instance.GetSequenceSkillInfo(sid, ref tempSkill);
        int GATHER = 1000;
        int _linkChange = (value <= 0) ? 0 : value % GATHER;
        int _linkdistance = (value < GATHER) ? 0 : (value / GATHER) % GATHER;
        int _linkTotalCount = (value < GATHER * GATHER) ? 0 : (value / (GATHER * GATHER)) % GATHER;

        // sid / 10000000 * 10000000 keeps only the leading digit band under integer division:
        // 71234567 becomes 70000000, so this test covers ids 70000000 to 79999999 and routes them
        // to UpdateSkillInfoGod.
        if (sid / 10000000 * 10000000 == 70000000)
            BattleSkillsManager.Instance.UpdateSkillInfoGod(ref tempSkill, _linkChange, _linkdistance, _linkTotalCount);
        else
            BattleSkillsManager.Instance.UpdateSkillInfo(ref tempSkill, _linkChange, _linkdistance, _linkTotalCount);

        if (!_skillsMap.ContainsKey(sid))
        {
            _skillsMap.Add(sid, tempSkill);

            _skillsTree.Add(sid);
        }
        else
        {
            Debug.Log("--------------same-id-BattleSkillInfo-------");
        }
        // The cooldown key is _cdtype, except that 6 means the skill's own sid; skills sharing any
        // other _cdtype share one CDStruct, so casting one of them puts the others on cooldown
        // too.
        int cdtype = tempSkill._cdtype;
        cdtype = (cdtype == 6) ? sid : cdtype;

        // Only the first skill with a given key creates the entry, so its sid is the one kept in
        // CDStruct.sid; later skills with the same key reuse it and only log.
        if (!m_skillsCDMap.ContainsKey(cdtype))
        {
            CDStruct tempCDStruct = new CDStruct();
            tempCDStruct.sid = sid;
            tempCDStruct.maxCDProCorrect = 0;
            tempCDStruct.maxCDValCorrect = 0;
            tempCDStruct.nowCDProCorrect = 0;
            tempCDStruct.nowCDValCorrect = 0;
            m_skillsCDMap.Add(cdtype, tempCDStruct);
            m_skillsCDKeysList.Add(cdtype);
        }
        else
        {
            Debug.Log("--------------same-id-BattleSkillInfo--CD-----");
        }
        // Order matters below: Update_Hero_CD_Time stores maxTime first, and
        // Update_Hero_CD_Time_Cur reads that maxTime to compute the starting curTime.
        if (sid / 10000000 * 10000000 == 90000000)
        {
            Update_Hero_CD_Time(sid, 0f, 0f);
            // The starting cooldown of a 90000000-band skill uses the camp's EArtifactStartCD
            // privilege value as its proportional correction, with no flat correction.
            Update_Hero_CD_Time_Cur(sid, BattlePrivilegeBuffManager.Instance.GetPrivailegeBuffValue(BattlePrivilegeBuffType.EArtifactStartCD, GetCamp()), 0f);
        }
        if (sid / 10000000 * 10000000 == 70000000)
        {
            Update_Hero_CD_Time(sid, 0f, 0f);
            Update_Hero_CD_Time_Cur(sid, 0f, 0f);
            // Charging turns on only when initHero loaded charge data for the map; otherwise the
            // meter never fills and UseGodSkill_Hero refuses every cast.
            mIsNeedCharge = (mGodSkillsChargedData != null);
        }
        return true;
    }
    /// <summary>
    /// Drops every active skill and cooldown entry but leaves _linkSkillsDic, the combo records and
    /// the queued link skills as they are. m_tempInt is shared scratch space, also used by target
    /// selection, so its content is replaced here.
    /// </summary>
    public bool RemoveAllSkill()
    {
        m_tempInt.Clear();
        foreach (KeyValuePair<int, BattleSequenceSkillInfo> tempValue in _skillsMap)
        {
            m_tempInt.Add(tempValue.Value._sid);
        }
        for (int i = 0, iMax = m_tempInt.Count; i < iMax; ++i)
        {
            _skillsMap[m_tempInt[i]] = null;
        }
        _skillsMap.Clear();
        m_skillsCDMap.Clear();
        m_skillsCDKeysList.Clear();
        _skillsTree.Clear();
        return true;
    }
    /// <summary>
    /// Appends the active skill ids to the caller's list without clearing it first, in the
    /// dictionary's enumeration order; sidList must not be null.
    /// </summary>
    public bool Skill_Hero_List(ref List<int> sidList)
    {
        var tempEnumerator = _skillsMap.GetEnumerator();
        while (tempEnumerator.MoveNext())
        {
            sidList.Add(tempEnumerator.Current.Key);
        }
        return true;
    }
    /// <summary>
    /// Empties the meter and raises the threshold for the next charge by mEnergyGrow: with
    /// mEnergyMax 100 and mEnergyGrow 20 the next cast needs 120. Needs charge data;
    /// UseGodSkill_Hero only calls it after the progress check, which fails without data.
    /// </summary>
    private void ResetGodSkillEnergy()
    {
        mCurEnergy = 0;
        mGodSkillsChargedData.mEnergyMax += mGodSkillsChargedData.mEnergyGrow;
    }

    /// <summary>
    /// Adds time-based energy each physics step at (mTimeCharged + the camp's EGodCD privilege
    /// value) per second, capped at mEnergyMax: with 5 and 1 and a 0.02 s step that is 0.12 per
    /// step, 6 per second. Inside FixedUpdate Unity's Time.deltaTime reports the fixed step.
    /// </summary>
    private void UpdateCharged()
    {
        if(!mIsNeedCharge)
        {
            return;
        }

        float rate = BattlePrivilegeBuffManager.Instance.GetPrivailegeBuffValue(BattlePrivilegeBuffType.EGodCD, GetCamp());

        mCurEnergy += (mGodSkillsChargedData.mTimeCharged + rate) * Time.deltaTime;
        if(mCurEnergy > mGodSkillsChargedData.mEnergyMax)
        {
            mCurEnergy = mGodSkillsChargedData.mEnergyMax;
        }
    }

    /// <summary>
    /// Turns HP lost in the fight into energy. Healing or no change (hpOffset &gt;= 0) adds
    /// nothing. Damage counts when a unit sent it, or when a hero sent it with a skill outside the
    /// 70000000 band, so damage from 70000000-band skills dealt by a hero with no sender unit does
    /// not charge the meter.
    /// </summary>
    public void DamageCallback(int sid, int hpOffset, int damageCamp, CUnit sender, CHero hero)
    {
        if(!mIsNeedCharge || hpOffset >= 0)
        {
            return;
        }

        if(m_battleManager == null)
        {
            return;
        }

        if(sender != null || (hero != null && (sid / 10000000 * 10000000 != 70000000)))
        {
            // Damage to a camp other than this hero's uses the enemy rate and the opposing total
            // HP; damage to its own camp uses the self rate and its own total.
            int energy = (damageCamp != GetCamp()) ? mGodSkillsChargedData.mEnemyLoseHpCharged : mGodSkillsChargedData.mSelfLoseHpCharged;
            int toatlHp = (damageCamp != GetCamp()) ? m_battleManager.TroopOpTotalHp : m_battleManager.TroopTotalHp;
            // Energy per percent of that camp's total HP: losing 50 HP out of 1000 with a rate of
            // 2 gives 50 / 10 * 2 = 10 energy, which is then clamped to mEnergyMax.
            float offsetEnergy = -hpOffset/ ((float)toatlHp * 0.01f) * (float)energy;
            mCurEnergy += offsetEnergy;
            if (mCurEnergy > mGodSkillsChargedData.mEnergyMax)
            {
                mCurEnergy = mGodSkillsChargedData.mEnergyMax;
            }
        }
    }

    /// <summary>
    /// Adds a flat amount per dead troop, the enemy or self rate chosen by comparing nCamp with
    /// this hero's camp, and clamps to mEnergyMax.
    /// </summary>
    public void TroopDeadEvent(int nCamp, int nRace)
    {
        if(!mIsNeedCharge)
        {
            return;
        }

        float energy = (nCamp != GetCamp()) ? mGodSkillsChargedData.mEnemyTroopDeadCharged : mGodSkillsChargedData.mSelfTroopDeadCharged;
        mCurEnergy += energy;
        if (mCurEnergy > mGodSkillsChargedData.mEnergyMax)
        {
            mCurEnergy = mGodSkillsChargedData.mEnergyMax;
        }
    }

    /// <summary>
    /// Fraction of the meter filled, 0 when no charge data exists: 90 of 120 gives 0.75. Every
    /// charge path clamps at mEnergyMax, so the value tops out at 1, the level UseGodSkill_Hero
    /// requires.
    /// </summary>
    public float GetEnergyProgress()
    {
        return (mGodSkillsChargedData == null) ? 0f : ((float)mCurEnergy) / (((float)mGodSkillsChargedData.mEnergyMax) * 1f);
    }
    #endregion


    #region API For HERO Skill
    /// <summary>
    /// Stores the current-cooldown corrections on the skill's shared entry and returns, in
    /// milliseconds, what BattleAlgorithm.GetCDTimeOffset yields for the entry's maxTime in
    /// seconds; 0 for an unknown sid or an empty map. ReplenishEnergy adds the result to a running
    /// cooldown.
    /// </summary>
    private int Update_Hero_CD_Time_Cur_Offset(int sid, float nowCDProCorrect, float nowCDValCorrect)
    {
        if (_skillsMap == null || _skillsMap.Count <= 0)
        {
            return 0;
        }
        int CDTimeCur = 0;
        if (_skillsMap.ContainsKey(sid))
        {
            int cdtype = _skillsMap[sid]._cdtype;
            cdtype = (cdtype == 6) ? sid : cdtype;
            CDStruct tempCDStruct = m_skillsCDMap[cdtype];
            tempCDStruct.nowCDProCorrect = nowCDProCorrect;
            tempCDStruct.nowCDValCorrect = nowCDValCorrect;
            // maxTime is kept in milliseconds and the algorithm works in seconds, so 8000 becomes
            // 8.0; the result is scaled back by 1000 and truncated toward zero.
            float CD = (((float)tempCDStruct.maxTime) * 1f / 1000f);
            double sdTime = BattleAlgorithm.GetCDTimeOffset(CD, nowCDProCorrect, nowCDValCorrect);
            CDTimeCur = (int)((sdTime) * 1000);
        }
        return CDTimeCur;
    }
    /// <summary>
    /// Restarts the skill's shared cooldown: curTime becomes GetNowCDTime of maxTime in seconds
    /// with the given corrections, in whole milliseconds. Because it reads maxTime,
    /// Update_Hero_CD_Time must have set that first; UseSkill_Hero calls this with zero corrections
    /// on each cast.
    /// </summary>
    private int Update_Hero_CD_Time_Cur(int sid, float nowCDProCorrect, float nowCDValCorrect)
    {
        if (_skillsMap == null || _skillsMap.Count <= 0)
        {
            return 0;
        }
        int CDTimeCur = 0;
        if (_skillsMap.ContainsKey(sid))
        {
            int cdtype = _skillsMap[sid]._cdtype;
            cdtype = (cdtype == 6) ? sid : cdtype;
            CDStruct tempCDStruct = m_skillsCDMap[cdtype];
            tempCDStruct.nowCDProCorrect = nowCDProCorrect;
            tempCDStruct.nowCDValCorrect = nowCDValCorrect;

            float CD = (((float)tempCDStruct.maxTime) * 1f / 1000f);
            double sdTime = (((float)tempCDStruct.curTime) / 1000f);
            double sdTime_ = BattleAlgorithm.GetNowCDTime(CD, nowCDProCorrect, nowCDValCorrect);
            CDTimeCur = (int)((sdTime_) * 1000);
            tempCDStruct.curTime = CDTimeCur;
            return CDTimeCur;
        }
        return CDTimeCur;
    }
    /// <summary>
    /// Derives the full cooldown from the skill's configured _cd in milliseconds through
    /// GetMaxCDTime and stores it as maxTime of the shared entry along with the corrections. With a
    /// shared key, the last skill updated sets maxTime for the whole group.
    /// </summary>
    private int Update_Hero_CD_Time(int sid, float maxCDProCorrect, float maxCDValCorrect)
    {
        if (_skillsMap == null || _skillsMap.Count <= 0)
        {
            return 0;
        }
        int CDTime = 0;
        if (_skillsMap.ContainsKey(sid))
        {
            // A _cd of 12000 becomes 12.0 seconds here; the seconds returned by GetMaxCDTime are
            // multiplied by 1000 and truncated to an int.
            float CD = (((float)_skillsMap[sid]._cd) * 1f / 1000f);
            int cdtype = _skillsMap[sid]._cdtype;
            cdtype = (cdtype == 6) ? sid : cdtype;
            CDStruct tempCDStruct = m_skillsCDMap[cdtype];
            tempCDStruct.maxCDProCorrect = maxCDProCorrect;
            tempCDStruct.maxCDValCorrect = maxCDValCorrect;
            CDTime = (int)(BattleAlgorithm.GetMaxCDTime(CD, maxCDProCorrect, maxCDValCorrect) * 1000);
            tempCDStruct.maxTime = CDTime;
            return CDTime;
        }
        return CDTime;
    }

    /// <summary>
    /// Returns the shared entry's stored maxTime in milliseconds rather than the raw _cd, so it
    /// reflects corrections applied by Update_Hero_CD_Time; 0 for an unknown sid.
    /// </summary>
    public int Get_Hero_CD_Time(int sid)
    {
        if (_skillsMap == null || _skillsMap.Count <= 0)
        {
            return 0;
        }
        int CDTime = 0;
        if (_skillsMap.ContainsKey(sid))
        {
            float CD = (((float)_skillsMap[sid]._cd) * 1f / 1000f);
            int cdtype = _skillsMap[sid]._cdtype;
            cdtype = (cdtype == 6) ? sid : cdtype;
            CDStruct tempCDStruct = m_skillsCDMap[cdtype];
            CDTime = tempCDStruct.maxTime;
            return CDTime;
        }
        return CDTime;
    }
    /// <summary>
    /// Remaining cooldown in milliseconds from the shared entry; it can be slightly negative right
    /// after expiry because UpdateSkillCD overshoots, and it is 0 for an unknown sid.
    /// </summary>
    public int Get_Hero_CD_Time_Cur(int sid)
    {
        if (_skillsMap == null || _skillsMap.Count <= 0)
        {
            return 0;
        }
        int CDTime = 0;
        if (_skillsMap.ContainsKey(sid))
        {
            int cdtype = _skillsMap[sid]._cdtype;
            cdtype = (cdtype == 6) ? sid : cdtype;
            CDStruct tempCDStruct = m_skillsCDMap[cdtype];
            CDTime = tempCDStruct.curTime;
            return CDTime;
        }
        return CDTime;
    }
    /// <summary>
    /// Radius of the registered sequence skill, 0 when sid is unknown or no skills are registered.
    /// </summary>
    public float GetSkillInfo_Radius_Seq(int sid)
    {
        if (_skillsMap == null || _skillsMap.Count <= 0)
        {
            return 0;
        }
        if (_skillsMap.ContainsKey(sid))
        {
            return _skillsMap[sid]._radius;
        }
        return 0;
    }
    /// <summary>
    /// Returns the skill's targeting side flipped: Opposite gives Friendly and Friendly gives
    /// Opposite, while Both and any other value give 0, the same result as an unknown sid.
    /// </summary>
    public int GetSkillInfo_Nocuity(int sid)
    {
        int nocuity = 0;
        if (_skillsMap == null || _skillsMap.Count <= 0)
        {
            return 0;
        }
        if (_skillsMap.ContainsKey(sid))
        {
            switch (_skillsMap[sid]._nocuity)
            {
                case (int)Nocuity.Opposite:
                    nocuity = (int)Nocuity.Friendly;
                    break;
                case (int)Nocuity.Friendly:
                    nocuity = (int)Nocuity.Opposite;
                    break;
                case (int)Nocuity.Both:
                    nocuity = 0;
                    break;
                default:
                    break;
            }
        }
        return nocuity;
    }
    /// <summary>
    /// Area shape value of the registered sequence skill, 0 when sid is unknown or no skills are
    /// registered.
    /// </summary>
    public int GetSkillInfo_Rect_Seq(int sid)
    {
        if (_skillsMap == null || _skillsMap.Count <= 0)
        {
            return 0;
        }
        if (_skillsMap.ContainsKey(sid))
        {
            return _skillsMap[sid]._rect;
        }
        return 0;
    }

    /// <summary>
    /// Sets the enabled flag on the stored skill and keeps _skillsTree, which
    /// UpdateSkillLinkTree_Hero reads, in line with it. With iInit the sid is removed from the tree
    /// whatever _enable is; otherwise enabling adds it when missing and disabling leaves the tree
    /// unchanged. Returns false only for an unknown sid.
    /// </summary>
    public bool SetOneSkillStatus(int sid, bool _enable, bool iInit)
    {
        if (_skillsMap.ContainsKey(sid))
        {
            BattleSequenceSkillInfo tempSkill = _skillsMap[sid];
            // The flag is written on the object held in _skillsMap, so UseSkill_Hero and
            // GetOneSkillStatus see it on their next call.
            tempSkill._enable = _enable;
            if (iInit)
            {
                for (int i = 0; i < _skillsTree.Count; ++i)
                {
                    if (sid == _skillsTree[i])
                    {
                        // List.Remove deletes the first match; the loop only confirms the sid is
                        // present before removing it.
                        _skillsTree.Remove(sid);
                        break;
                    }
                }
            }
            else
            {
                bool isExist = false;
                if (_enable)
                {
                    for (int i = 0; i < _skillsTree.Count; ++i)
                    {
                        if (sid == _skillsTree[i])
                        {
                            isExist = true;
                            break;
                        }
                    }
                    if (!isExist)
                    {
                        _skillsTree.Add(sid);
                    }
                }
            }
            return true;
        }
        return false;
    }
    /// <summary>
    /// Enabled flag of the registered skill; an unknown sid reads as disabled.
    /// </summary>
    public bool GetOneSkillStatus(int sid)
    {
        if (_skillsMap.ContainsKey(sid))
        {
            BattleSequenceSkillInfo tempSkill = _skillsMap[sid];
            return tempSkill._enable;
        }
        return false;
    }

    /// <summary>
    /// Selection type of the skill; 1 makes SelectTargetObject_Auto_Local run the manual target
    /// search, and an unknown sid gives 0.
    /// </summary>
    public int GetSelectType(int sid)
    {
        if (_skillsMap.ContainsKey(sid))
        {
            BattleSequenceSkillInfo tempSkill = _skillsMap[sid];
            return tempSkill._selectType;
        }
        return 0;
    }

    /// <summary>
    /// Shifts a running cooldown by the offset GetCDTimeOffset computes from the given corrections,
    /// in milliseconds. A cooldown already at or below zero is set to 0 instead, so a ready skill
    /// stays ready.
    /// </summary>
    public void ReplenishEnergy(int sid, float nowCDProCorrect, float nowCDValCorrect)
    {
        if (_skillsMap == null || _skillsMap.Count <= 0)
        {
            return;
        }
        int CDTimeCurOffset = this.Update_Hero_CD_Time_Cur_Offset(sid, nowCDProCorrect, nowCDValCorrect);
        if (_skillsMap.ContainsKey(sid))
        {
            int cdtype = _skillsMap[sid]._cdtype;
            cdtype = (cdtype == 6) ? sid : cdtype;
            CDStruct tempCDStruct = m_skillsCDMap[cdtype];
            tempCDStruct.nowCDProCorrect = nowCDProCorrect;
            tempCDStruct.nowCDValCorrect = nowCDValCorrect;
            // Example: curTime 3000 with an offset of -1000 leaves 2000, while a curTime of -5
            // becomes 0.
            tempCDStruct.curTime = (tempCDStruct.curTime > 0) ? tempCDStruct.curTime + CDTimeCurOffset : 0;
        }
    }
    /// <summary>
    /// Recomputes the full cooldown with new max corrections; the running curTime is left as it is,
    /// so the new length applies from the next cast.
    /// </summary>
    public void ReplenishEnergy_Max(int sid, float maxCDProCorrect, float maxCDValCorrect)
    {
        int CDTime = this.Update_Hero_CD_Time(sid, maxCDProCorrect, maxCDValCorrect);
    }
    #endregion
    #region 连线技
    /// <summary>
    /// 连线技树
    /// </summary>
    public bool UpdateSkillLinkTree_Hero()
    {
        // Builds the link skills from the listed skills: only ids above 90000000 take part, padded
        // or cut to four slots for the weapon-combo lookup, and each combo found becomes an entry
        // in _linkSkillsDic with an empty record list and its condition list. Returns true even
        // when the tree is empty.
        if (_skillsTree != null && _skillsTree.Count > 0)
        {
            int weaponComboCount = 4;

            List<WeaponComboData> comboList = new List<WeaponComboData>();
            List<int> skillList = new List<int>();
            for (int i = 0; i < _skillsTree.Count; ++i)
            {
                int sid = _skillsTree[i];
                // Strictly greater than 90000000, so that id itself is left out, while
                // UseSkill_Hero records casts for the whole band from 90000000 to 99999999.
                if (sid > 90000000)
                    skillList.Add(sid);
            }
            // Pads with zeros up to four entries: two qualifying ids give [a, b, 0, 0]. With more
            // than four the loop count is negative, nothing is added, and only the first four ids
            // are passed on.
            for (int i = 0, iMax = weaponComboCount - skillList.Count; i < iMax; ++i)
            {
                skillList.Add(0);
            }
            m_WeaponDataManager.getWeaponComboBySkillId(ref comboList, skillList[0], skillList[1], skillList[2], skillList[3]);
            skillList.Clear();
            skillList = null;
            for (int i = 0; i < comboList.Count; ++i)
            {
                var tempWeaponComboData = comboList[i];
                var tempBaseWeaponComboInfo =  tempWeaponComboData.ComboInfo;
                BattleSequenceSkillInfo tempSkill = new BattleSequenceSkillInfo();
                BattleSkillsManager.Instance.GetSequenceSkillInfo(tempBaseWeaponComboInfo.comboskill, ref tempSkill);
                int GATHER = 1000;
                int starLevel = tempWeaponComboData.Star;
                // The GATHER terms are multiplied by zero, so the value is just the combo's star
                // level; it goes in UpdateSkillInfo's fourth argument, the slot AddOneSkill_Hero
                // fills with its highest packed field.
                int _linkChange = starLevel + 0 * GATHER + 0 * GATHER * GATHER;
                BattleSkillsManager.Instance.UpdateSkillInfo(ref tempSkill, 0, 0, _linkChange);

                // Dictionary.Add throws on a repeated key, so these three maps must hold no entry
                // for this link sid: initHero clears them, and two combos naming the same combo
                // skill would collide.
                _linkSkillsDic.Add(tempSkill._sid, tempSkill);

                List<SerialInformation_Skills> tempSkillsList = new List<SerialInformation_Skills>();

                _sequenceSkillsDic.Add(tempSkill._sid, tempSkillsList);

                List<BaseWeaponComboInfo> tempWeaponComboList = new List<BaseWeaponComboInfo>();

                // Loads the conditions, with their skill fields, positions and time window, that
                // UpdateCombinationOrder checks for this link skill.
                m_WeaponDataManager.getWeaponComboBySkillId(tempSkill._sid, ref tempWeaponComboList);

                _sequenceSkillsConditionDic.Add(tempSkill._sid, tempWeaponComboList);
            }

        }
        return true;
    }

    /// <summary>
    /// Tests whether one recorded cast may stand at position nIndex: it claims the first unused
    /// slot among the first nCount holding the same sid whose _nIndex is nIndex + 1, or 0 for any
    /// position, and marks it used so no two records share a slot. Example: slots A/1 and B/2
    /// accept records A then B, but for B then A the first record finds no slot with index 1 and
    /// the check fails.
    /// </summary>
    private bool CombinationOrder_1(ref SerialInformation_Skills nSerialInformation_Skills, ref List<CombinationOrder> nCombinationOrderList, int nIndex, int nCount)
    {
        bool temp = false;
        for (int i = 0; i < nCount; ++i)
        {
            CombinationOrder tempCombinationOrder = nCombinationOrderList[i];
            if (!tempCombinationOrder._used && tempCombinationOrder._sid == nSerialInformation_Skills._sid)
            {
                if ((nIndex + 1 == tempCombinationOrder._nIndex) || (tempCombinationOrder._nIndex == 0))
                {
                    tempCombinationOrder._used = true;
                    temp = true;
                    break;
                }
            }
        }
        return temp;
    }

    /// <summary>
    /// Matches the recorded casts in nList against one combo condition. With too few records they
    /// are aged by this step and expire at the condition's times limit. With enough, the first
    /// keyCount are checked in order; on a match the combo skill is queued on nLinkSkillsFireList
    /// at the last record's target and those records are consumed, otherwise the oldest record is
    /// dropped, so the window slides by one per step. Returns true in every case.
    /// </summary>
    private bool CombinationOrder_0(ref BaseWeaponComboInfo nBaseWeaponComboInfo, ref List<SerialInformation_Skills> nList, ref List<SerialInformation_Skills> nLinkSkillsFireList)
    {
        // Number of skill fields set in the condition: skill1 and skill3 positive with the others
        // 0 gives 2.
        int keyCount = ((nBaseWeaponComboInfo.skill1 <= 0) ? 0 : 1) +
            ((nBaseWeaponComboInfo.skill2 <= 0) ? 0 : 1) +
            ((nBaseWeaponComboInfo.skill3 <= 0) ? 0 : 1) +
            ((nBaseWeaponComboInfo.skill4 <= 0) ? 0 : 1);
        if (nList.Count < keyCount)
        {
            if (nList.Count <= 0)
            {
                return false;
            }

            // UpdateSkillLink resets _time on all records whenever it appends one, so expiry
            // counts from the most recent recorded cast rather than from each record's own cast.
            for (int i = 0; i < nList.Count; ++i)
            {
                SerialInformation_Skills tempSerialInfo = nList[i];
                tempSerialInfo._time += UnityEngine.Time.deltaTime;
                if (tempSerialInfo._time >= nBaseWeaponComboInfo.times)
                {
                    nList.Remove(tempSerialInfo);
                    tempSerialInfo = null;
                }
            }
            return false;
        }
        // The four shared slots are reset and refilled from this condition on each call, since
        // every condition checked in a step reuses the same _combinationOrderList.
        for (int i = 0; i < _combinationOrderList.Count; ++i)
        {
            _combinationOrderList[i]._sid = 0;
            _combinationOrderList[i]._nIndex = 0;
            _combinationOrderList[i]._used = false;
        }
        // Positive skill fields fill the slots front to back, so the first keyCount slots hold
        // exactly the condition's skills and CombinationOrder_1 only needs to search those.
        if (nBaseWeaponComboInfo.skill1 > 0)
        {
            for (int i = 0; i < _combinationOrderList.Count; ++i)
            {
                if (_combinationOrderList[i]._sid <= 0)
                {
                    _combinationOrderList[i]._sid = nBaseWeaponComboInfo.skill1;
                    _combinationOrderList[i]._nIndex = nBaseWeaponComboInfo.list1;
                    break;
                }
            }
        }
        if (nBaseWeaponComboInfo.skill2 > 0)
        {
            for (int i = 0; i < _combinationOrderList.Count; ++i)
            {
                if (_combinationOrderList[i]._sid <= 0)
                {
                    _combinationOrderList[i]._sid = nBaseWeaponComboInfo.skill2;
                    _combinationOrderList[i]._nIndex = nBaseWeaponComboInfo.list2;
                    break;
                }
            }
        }
        if (nBaseWeaponComboInfo.skill3 > 0)
        {
            for (int i = 0; i < _combinationOrderList.Count; ++i)
            {
                if (_combinationOrderList[i]._sid <= 0)
                {
                    _combinationOrderList[i]._sid = nBaseWeaponComboInfo.skill3;
                    _combinationOrderList[i]._nIndex = nBaseWeaponComboInfo.list3;
                    break;
                }
            }
        }
        if (nBaseWeaponComboInfo.skill4 > 0)
        {
            for (int i = 0; i < _combinationOrderList.Count; ++i)
            {
                if (_combinationOrderList[i]._sid <= 0)
                {
                    _combinationOrderList[i]._sid = nBaseWeaponComboInfo.skill4;
                    _combinationOrderList[i]._nIndex = nBaseWeaponComboInfo.list4;
                    break;
                }
            }
        }

        bool result = true;
        // Records are checked from the oldest; the first one without a free matching slot ends the
        // check and the oldest record is discarded, even when a later record caused the mismatch.
        for (int i = 0; i < keyCount; ++i)
        {
            SerialInformation_Skills tempSerialInfo = nList[i];
            result = CombinationOrder_1(ref tempSerialInfo, ref _combinationOrderList, i, keyCount);
            if (!result)
            {
                SerialInformation_Skills temp = nList[0];
                temp = null;
                nList.RemoveAt(0);
                break;
            }
        }

        if (result)
        {
            // The combo fires at the target of the last record in the matched run, the point where
            // the final required skill was aimed.
            SerialInformation_Skills tempSerialInfo = nList[keyCount - 1];
            SerialInformation_Skills temp = new SerialInformation_Skills();
            temp._sid = nBaseWeaponComboInfo.comboskill;
            temp._targetPosition = tempSerialInfo._targetPosition;
            nLinkSkillsFireList.Add(temp);

            for (int i = 0; i < keyCount; ++i)
            {
                var tempComboInfo = nList[i];
                tempComboInfo = null;
            }
            // Removes the matched run; extra records after it stay for later matches.
            nList.RemoveRange(0, keyCount);
        }
        return true;
    }

    /// <summary>
    /// Runs every condition of every link skill against that link skill's record list once per
    /// physics step. Conditions of one link skill share a single record list, so a record consumed
    /// or dropped by one condition is gone for the next. nLinkSkillsFireList collects the combos to
    /// fire.
    /// </summary>
    private bool UpdateCombinationOrder(ref List<SerialInformation_Skills> nLinkSkillsFireList)
    {
        var sequenceSkillsDicTemperator = _sequenceSkillsConditionDic.GetEnumerator();
        while (sequenceSkillsDicTemperator.MoveNext())
        {
            int sid = sequenceSkillsDicTemperator.Current.Key;
            List<BaseWeaponComboInfo> tempList = sequenceSkillsDicTemperator.Current.Value;
            for (int i = 0; i < tempList.Count; ++i)
            {
                var tempConditionList = tempList[i];
                if (_sequenceSkillsDic.ContainsKey(sid))
                {
                    var tempSkillsList = _sequenceSkillsDic[sid];
                    CombinationOrder_0(ref tempConditionList, ref tempSkillsList, ref nLinkSkillsFireList);
                }
            }
        }
        return true;
    }
    #endregion
    #region 事件
    #region Update
    /// <summary>
    /// Sends the computed goal to the battlefield logic: the normal goal for regular casts and the
    /// link goal when nLink is set, tagged with the caller's camp.
    /// </summary>
    public void UpdateGoalInfo(float radius, int rect, int nCamp, Vector3 targetPosition, bool nLink)
    {
        if (!nLink)
        {
            m_battlefieldLogic.SetGoalInfo(radius, rect, targetPosition, false, nCamp);
        }
        else
        {
            m_battlefieldLogic.SetGoalLinkInfo(radius, rect, targetPosition, false, nCamp);
        }
    }
    #endregion
    #region Search manual

    /// <summary>
    /// Empties the troop selection that Team-scope sub-skills hit and that the troop search helpers
    /// receive.
    /// </summary>
    public void ClearDictTroop()
    {
        _dictTroop.Clear();
    }
    /// <summary>
    /// Chooses a target by the rule nLocatin names, cast to DesType, and moves the goal or link
    /// goal through UpdateGoalInfo. Most troop rules put the goal on a chosen unit and add its
    /// troop to _dictTroop, which Team-scope sub-skills later hit; on failure they send the goal to
    /// Vector3.zero and return false. Several rules return true even when nothing is found, and a
    /// few do nothing at all.
    /// </summary>
    public bool SelectTargetObject_Manual(int sid, Dictionary<int, BattleSequenceSkillInfo> nSkillsMap, int nCamp, int nLocatin, bool nLink)
    {
        bool selectResult = true;
        if (!nSkillsMap.ContainsKey(sid))
        {
            return false;
        }
        BattleSequenceSkillInfo tempSkill = nSkillsMap[sid];
        float radius = tempSkill._radius;
        int rect = tempSkill._rect;
        int nocuity = tempSkill._nocuity;
        int destinationCount = tempSkill._destinationCount;
        DesType _desType = (DesType)nLocatin;
        switch (_desType)
        {
            case DesType.Opposite_Troop_Unit_Require_Random_Leader:
                {
                    // The opposing camp is Enemy for a Player caster and Player for any other
                    // camp; the same rule repeats in the cases below.
                    int selectCamp = (nCamp == (int)Camp.Player) ? (int)(Camp.Enemy) : (int)(Camp.Player);
                    m_tempInt.Clear();
                    // m_tempInt is shared scratch space, cleared before each use; here it receives
                    // candidate ids at Platoon rank from the opposing camp.
                    BattleToolkits.Demanded_Troop_MilitaryRank(ref m_tempInt, selectCamp, MilitaryRank.Platoon,
                        m_battlefieldLogic.TroopObjDic);
                    // No candidates: fall back to a random unit of the opposing camp; with no unit
                    // at all the goal goes to Vector3.zero and the search fails.
                    if (m_tempInt.Count <= 0)
                    {
                        CUnit tempCUnit = BattleToolkits.Demanded_Troop_Random_Unit(selectCamp,
                            m_battlefieldLogic.TroopObjDic);
                        if (tempCUnit != null)
                        {
                            Vector3 targetPosition = tempCUnit.gameObject.transform.position;
                            UpdateGoalInfo(radius, rect, nCamp, targetPosition, nLink);
                        }
                        else
                        {
                            UpdateGoalInfo(radius, rect, nCamp, Vector3.zero, nLink);
                            selectResult = false;
                        }
                    }
                    else
                    {
                        // Picks a candidate index with Util.Random over 0 to Count - 1 and
                        // resolves it to a unit by id.
                        int temCampIndex = Util.Random(0, m_tempInt.Count - 1);
                        CUnit tempCUnit = m_battlefieldLogic.FindUnit_By_ID((uint)m_tempInt[temCampIndex]);
                        if (tempCUnit != null)
                        {
                            Vector3 targetPosition = tempCUnit.gameObject.transform.position;
                            UpdateGoalInfo(radius, rect, nCamp, targetPosition, nLink);
                        }
                        else
                        {
                            UpdateGoalInfo(radius, rect, nCamp, Vector3.zero, nLink);
                            selectResult = false;
                        }
                    }
                    break;
                }
            case DesType.Opposite_Troop_Unit_Require_Leader:
                break;
            case DesType.Opposite_Troop_Unit_Require_LittleArmor:
                break;
            // The troop helpers receive _dictTroop along with the troop map; a returned troop id
            // of 0 counts as nothing found.
            case DesType.Enemy_MaximumHp_Troop:
                {
                    int selectCamp = (nCamp == (int)Camp.Player) ? (int)(Camp.Enemy) : (int)(Camp.Player);
                    uint tempResult = 0;
                    BattleToolkits.Demanded_Troop_Max_Hp(out tempResult, selectCamp,
                        m_battlefieldLogic.TroopObjDic, _dictTroop);
                    if (tempResult <= 0)
                    {
                        UpdateGoalInfo(radius, rect, nCamp, Vector3.zero, nLink);
                        selectResult = false;
                    }
                    else if (m_battlefieldLogic.TroopObjDic.ContainsKey(tempResult))
                    {
                        CTroop temCTroop = m_battlefieldLogic.TroopObjDic[tempResult];
                        CUnit temCUnit = BattleToolkits.FindUnit_With_Hp(temCTroop.UnitsMap, 0);
                        if (temCUnit != null)
                        {
                            Vector3 targetPosition = temCUnit.gameObject.transform.position;
                            UpdateGoalInfo(radius, rect, nCamp, targetPosition, nLink);
                            // Dictionary.Add throws if this troop id is already present, so
                            // repeated selections within one cast depend on the helper not
                            // returning a troop already in _dictTroop.
                            _dictTroop.Add(tempResult, temCTroop);
                        }
                        else
                        {
                            UpdateGoalInfo(radius, rect, nCamp, Vector3.zero, nLink);
                            selectResult = false;
                        }
                    }
                    else
                    {
                        UpdateGoalInfo(radius, rect, nCamp, Vector3.zero, nLink);
                        selectResult = false;
                    }
                    break;
                }
            case DesType.Friend_MinimumHp_Troop:
                {
                    uint tempResult = 0;
                    BattleToolkits.Demanded_Troop_Min_Hp(out tempResult, nCamp,
                        m_battlefieldLogic.TroopObjDic, _dictTroop);
                    if (tempResult <= 0)
                    {
                        UpdateGoalInfo(radius, rect, nCamp, Vector3.zero, nLink);
                        selectResult = false;
                    }
                    else if (m_battlefieldLogic.TroopObjDic.ContainsKey(tempResult))
                    {
                        CTroop temCTroop = m_battlefieldLogic.TroopObjDic[tempResult];
                        CUnit temCUnit = BattleToolkits.FindUnit_With_Hp(temCTroop.UnitsMap, 1);
                        if (temCUnit != null)
                        {
                            Vector3 targetPosition = temCUnit.gameObject.transform.position;
                            UpdateGoalInfo(radius, rect, nCamp, targetPosition, nLink);
                            _dictTroop.Add(tempResult, temCTroop);
                        }
                        else
                        {
                            UpdateGoalInfo(radius, rect, nCamp, Vector3.zero, nLink);
                            selectResult = false;
                        }
                    }
                    else
                    {
                        UpdateGoalInfo(radius, rect, nCamp, Vector3.zero, nLink);
                        selectResult = false;
                    }
                    break;
                }
            // The goal goes to this hero's own position, found through the manager by _camp rather
            // than nCamp, and the result stays true.
            case DesType.Friend_Support:
                {
                    Vector3 targetPosition = m_battleManager.GetBattlefieldLodgic().GetHero(_camp).transform.position;
                    UpdateGoalInfo(radius, rect, nCamp, targetPosition, nLink);
                    break;
                }
            case DesType.Enemy_MaxCount_Troop_Center:
                {
                    int selectCamp = (nCamp == (int)Camp.Player) ? (int)(Camp.Enemy) : (int)(Camp.Player);
                    uint tempResult = 0;
                    BattleToolkits.Demanded_Troop_Max_Amount(out tempResult, selectCamp,
                        m_battlefieldLogic.TroopObjDic, _dictTroop);
                    if (tempResult <= 0)
                    {
                        UpdateGoalInfo(radius, rect, nCamp, Vector3.zero, nLink);
                        selectResult = false;
                    }
                    else if (m_battlefieldLogic.TroopObjDic.ContainsKey(tempResult))
                    {
                        CTroop temCTroop = m_battlefieldLogic.TroopObjDic[tempResult];
                        if (temCTroop != null)
                        {
                            // Here the goal is the troop's centre rather than a single unit's
                            // position.
                            Vector3 targetPosition = temCTroop.GetTroopPosition_Center();
                            UpdateGoalInfo(radius, rect, nCamp, targetPosition, nLink);
                            _dictTroop.Add(tempResult, temCTroop);
                        }
                        else
                        {
                            UpdateGoalInfo(radius, rect, nCamp, Vector3.zero, nLink);
                            selectResult = false;
                        }
                    }
                    else
                    {
                        UpdateGoalInfo(radius, rect, nCamp, Vector3.zero, nLink);
                        selectResult = false;
                    }
                    break;
                }
            // The ids from Demanded_Troop_Defensive narrow the Demanded_Troop_Max_Amount search;
            // an empty list falls back to Demanded_Troop_Min_Hp over the whole camp. The goal
            // lands on the unit FindUnit_With_Leader returns.
            case DesType.Friend_Defensive_Troop:
                {
                    m_tempInt.Clear();
                    BattleToolkits.Demanded_Troop_Defensive(ref m_tempInt, nCamp,
                        m_battlefieldLogic.TroopObjDic, _dictTroop);
                    uint tempResult = 0;
                    if (m_tempInt.Count <= 0)
                    {
                        BattleToolkits.Demanded_Troop_Min_Hp(out tempResult, nCamp,
                            m_battlefieldLogic.TroopObjDic, _dictTroop);
                    }
                    else
                    {
                        BattleToolkits.Demanded_Troop_Max_Amount(out tempResult, m_tempInt,
                            m_battlefieldLogic.TroopObjDic, _dictTroop);
                    }
                    // Unlike the rules above there is no final else: a positive troop id absent
                    // from TroopObjDic changes neither the goal nor the result.
                    if (tempResult <= 0)
                    {
                        selectResult = false;
                        UpdateGoalInfo(radius, rect, nCamp, Vector3.zero, nLink);
                    }
                    else if (m_battlefieldLogic.TroopObjDic.ContainsKey(tempResult))
                    {
                        CTroop temCTroop = m_battlefieldLogic.TroopObjDic[tempResult];
                        CUnit temCUnit = BattleToolkits.FindUnit_With_Leader(temCTroop.UnitsMap, 0);
                        if (temCUnit != null)
                        {
                            Vector3 targetPosition = temCUnit.gameObject.transform.position;
                            UpdateGoalInfo(radius, rect, nCamp, targetPosition, nLink);
                            _dictTroop.Add(tempResult, temCTroop);
                        }
                        else
                        {
                            UpdateGoalInfo(radius, rect, nCamp, Vector3.zero, nLink);
                            selectResult = false;
                        }
                    }
                    break;
                }
            // As in the previous rule, a positive troop id absent from TroopObjDic returns true
            // without moving the goal.
            case DesType.Friend_Troop_Min_Hp_Unit_Min_Hp:
                {
                    uint tempResult = 0;
                    BattleToolkits.Demanded_Troop_Min_Hp(out tempResult, nCamp,
                        m_battlefieldLogic.TroopObjDic, _dictTroop);
                    if (tempResult <= 0)
                    {
                        selectResult = false;
                        UpdateGoalInfo(radius, rect, nCamp, Vector3.zero, nLink);
                    }
                    else if (m_battlefieldLogic.TroopObjDic.ContainsKey(tempResult))
                    {
                        CTroop temCTroop = m_battlefieldLogic.TroopObjDic[tempResult];
                        CUnit temCUnit = BattleToolkits.FindUnit_With_Hp(temCTroop.UnitsMap, 1);
                        if (temCUnit != null)
                        {
                            Vector3 targetPosition = temCUnit.gameObject.transform.position;
                            UpdateGoalInfo(radius, rect, nCamp, targetPosition, nLink);
                            _dictTroop.Add(tempResult, temCTroop);
                        }
                        else
                        {
                            selectResult = false;
                            UpdateGoalInfo(radius, rect, nCamp, Vector3.zero, nLink);
                        }
                    }
                    break;
                }
            case DesType.Opposite_Troop_Max_Atk_Unit_Max_Atk:
                {
                    int selectCamp = (nCamp == (int)Camp.Player) ? (int)(Camp.Enemy) : (int)(Camp.Player);
                    uint tempResult = 0;
                    BattleToolkits.Demanded_Troop_Max_Atk(out tempResult,
                        selectCamp, m_battlefieldLogic.TroopObjDic, _dictTroop, 0);
                    if (tempResult <= 0)
                    {
                        selectResult = false;
                        UpdateGoalInfo(radius, rect, nCamp, Vector3.zero, nLink);
                    }
                    else if (m_battlefieldLogic.TroopObjDic.ContainsKey(tempResult))
                    {
                        CTroop temCTroop = m_battlefieldLogic.TroopObjDic[tempResult];
                        CUnit temCUnit = BattleToolkits.FindUnit_With_AttackValue(temCTroop.UnitsMap, 0);
                        if (temCUnit != null)
                        {
                            Vector3 targetPosition = temCUnit.gameObject.transform.position;
                            UpdateGoalInfo(radius, rect, nCamp, targetPosition, nLink);
                            _dictTroop.Add(tempResult, temCTroop);
                        }
                        else
                        {
                            selectResult = false;
                            UpdateGoalInfo(radius, rect, nCamp, Vector3.zero, nLink);
                        }
                    }
                    break;
                }
            case DesType.Opposite_Troop_Max_Amount_Unit_Max_Hp:
                {
                    int selectCamp = (nCamp == (int)Camp.Player) ? (int)(Camp.Enemy) : (int)(Camp.Player);
                    uint tempResult = 0;
                    BattleToolkits.Demanded_Troop_Max_Amount(out tempResult,
                        selectCamp, m_battlefieldLogic.TroopObjDic, _dictTroop);
                    if (tempResult <= 0)
                    {
                        selectResult = false;
                        UpdateGoalInfo(radius, rect, nCamp, Vector3.zero, nLink);
                    }
                    else if (m_battlefieldLogic.TroopObjDic.ContainsKey(tempResult))
                    {
                        CTroop temCTroop = m_battlefieldLogic.TroopObjDic[tempResult];
                        CUnit temCUnit = BattleToolkits.FindUnit_With_Hp(temCTroop.UnitsMap, 0);
                        if (temCUnit != null)
                        {
                            Vector3 targetPosition = temCUnit.gameObject.transform.position;
                            UpdateGoalInfo(radius, rect, nCamp, targetPosition, nLink);
                            _dictTroop.Add(tempResult, temCTroop);
                        }
                        else
                        {
                            selectResult = false;
                            UpdateGoalInfo(radius, rect, nCamp, Vector3.zero, nLink);
                        }
                    }
                    break;
                }
            // Ids from Demanded_Troop_Career_Near narrow the Demanded_Troop_Max_Amount search, and
            // an empty list searches the whole camp. If the troop yields no unit, the goal goes to
            // Vector3.zero but the result stays true.
            case DesType.Friend_Troop_Max_Hp_Unit_Require_Near_Distance_Warrior:
                {
                    m_tempInt.Clear();
                    BattleToolkits.Demanded_Troop_Career_Near(ref m_tempInt, nCamp,
                        m_battlefieldLogic.TroopObjDic, _dictTroop);
                    uint tempResult = 0;
                    if (m_tempInt.Count <= 0)
                    {
                        BattleToolkits.Demanded_Troop_Max_Amount(out tempResult, nCamp,
                            m_battlefieldLogic.TroopObjDic, _dictTroop);
                    }
                    else
                    {
                        BattleToolkits.Demanded_Troop_Max_Amount(out tempResult, m_tempInt,
                            m_battlefieldLogic.TroopObjDic, _dictTroop);
                    }

                    if (tempResult <= 0)
                    {
                        selectResult = false;
                        UpdateGoalInfo(radius, rect, nCamp, Vector3.zero, nLink);
                    }
                    else if (m_battlefieldLogic.TroopObjDic.ContainsKey(tempResult))
                    {
                        CTroop temCTroop = m_battlefieldLogic.TroopObjDic[tempResult];
                        CUnit temCUnit = BattleToolkits.FindUnit_With_Hp(temCTroop.UnitsMap, 0);
                        if (temCUnit != null)
                        {
                            Vector3 targetPosition = temCUnit.gameObject.transform.position;
                            UpdateGoalInfo(radius, rect, nCamp, targetPosition, nLink);
                            _dictTroop.Add(tempResult, temCTroop);
                        }
                        else
                        {
                            UpdateGoalInfo(radius, rect, nCamp, Vector3.zero, nLink);
                        }
                    }
                    break;
                }
            // Same narrowing with Demanded_Troop_Career_Long on the opposing camp. This rule does
            // not pass _dictTroop to the search and stores the troop with the indexer, so choosing
            // the same troop twice in one cast overwrites the entry instead of throwing.
            case DesType.Opposite_Troop_Max_Atk_Unit_Require_Long_Distance_Warrior:
                {
                    int selectCamp = (nCamp == (int)Camp.Player) ? (int)(Camp.Enemy) : (int)(Camp.Player);
                    m_tempInt.Clear();
                    BattleToolkits.Demanded_Troop_Career_Long(ref m_tempInt, selectCamp,
                        m_battlefieldLogic.TroopObjDic, _dictTroop);

                    uint tempResult = 0;
                    if (m_tempInt.Count <= 0)
                    {
                        BattleToolkits.Demanded_Troop_Max_Atk(out tempResult, selectCamp,
                            m_battlefieldLogic.TroopObjDic);
                    }
                    else
                    {
                        BattleToolkits.Demanded_Troop_Max_Atk(out tempResult, m_tempInt,
                            m_battlefieldLogic.TroopObjDic);
                    }

                    if (tempResult <= 0)
                    {
                        selectResult = false;
                        UpdateGoalInfo(radius, rect, nCamp, Vector3.zero, nLink);
                    }
                    else if (m_battlefieldLogic.TroopObjDic.ContainsKey(tempResult))
                    {
                        CTroop temCTroop = m_battlefieldLogic.TroopObjDic[tempResult];
                        CUnit temCUnit = BattleToolkits.FindUnit_With_Hp(temCTroop.UnitsMap, 0);
                        if (temCUnit != null)
                        {
                            Vector3 targetPosition = temCUnit.gameObject.transform.position;
                            UpdateGoalInfo(radius, rect, nCamp, targetPosition, nLink);
                            _dictTroop[tempResult] = temCTroop;
                        }
                        else
                        {
                            UpdateGoalInfo(radius, rect, nCamp, Vector3.zero, nLink);
                        }
                    }
                    break;
                }
            // The chosen troop is not recorded in _dictTroop, so Team-scope sub-skills of this
            // cast cannot hit it through this rule; a missing unit still returns true.
            case DesType.Friend_Troop_Max_Atk_Unit_Max_Atk:
                {
                    uint tempResult = 0;
                    BattleToolkits.Demanded_Troop_Max_Atk(out tempResult, nCamp,
                        m_battlefieldLogic.TroopObjDic);
                    if (tempResult <= 0)
                    {
                        selectResult = false;
                        UpdateGoalInfo(radius, rect, nCamp, Vector3.zero, nLink);
                    }
                    else if (m_battlefieldLogic.TroopObjDic.ContainsKey(tempResult))
                    {
                        CTroop temCTroop = m_battlefieldLogic.TroopObjDic[tempResult];
                        CUnit temCUnit = BattleToolkits.FindUnit_With_AttackValue(temCTroop.UnitsMap, 0);
                        if (temCUnit != null)
                        {
                            Vector3 targetPosition = temCUnit.gameObject.transform.position;
                            UpdateGoalInfo(radius, rect, nCamp, targetPosition, nLink);
                        }
                        else
                        {
                            UpdateGoalInfo(radius, rect, nCamp, Vector3.zero, nLink);
                        }
                    }
                    break;
                }
            // Like the Require_Leader and Require_LittleArmor rules, this returns true without
            // moving the goal.
            case DesType.Opposite_Troop_Max_Atk:
                {
                    selectResult = true;
                    break;
                }
            // Sends the goal to Vector3.zero and still succeeds.
            case DesType.Random:
                {
                    UpdateGoalInfo(radius, rect, nCamp, Vector3.zero, nLink);
                    break;
                }
            // The side comes from the skill's own _nocuity against this hero's _camp, so nCamp
            // only tags the goal; when no unit is found the goal stays where it was and the result
            // stays true.
            case DesType.Lost_Hp_Max:
                {
                    int selectCamp = nCamp;

                    if (nocuity == (int)Nocuity.Friendly)
                    {
                        selectCamp = _camp;
                    }
                    else
                    {
                        selectCamp = (_camp == (int)Camp.Player) ? (int)(Camp.Enemy) : (int)(Camp.Player);
                    }
                    CUnit tempCUnit = BattleToolkits.FindUnit_With_Lost_Hp(m_battlefieldLogic.TroopObjDic, selectCamp, 0);
                    if (tempCUnit != null)
                    {
                        Vector3 targetPosition = tempCUnit.gameObject.transform.position;
                        UpdateGoalInfo(radius, rect, nCamp, targetPosition, nLink);
                    }
                    break;
                }
            // Same side rule as Lost_Hp_Max, placing the goal on the unit FindUnit_With_ATK
            // returns.
            case DesType.ATK_MAX_Unit:
                {
                    int selectCamp = nCamp;

                    if (nocuity == (int)Nocuity.Friendly)
                    {
                        selectCamp = _camp;
                    }
                    else
                    {
                        selectCamp = (_camp == (int)Camp.Player) ? (int)(Camp.Enemy) : (int)(Camp.Player);
                    }
                    CUnit tempCUnit = BattleToolkits.FindUnit_With_ATK(m_battlefieldLogic.TroopObjDic, selectCamp, 0);
                    if (tempCUnit != null)
                    {
                        Vector3 targetPosition = tempCUnit.gameObject.transform.position;
                        UpdateGoalInfo(radius, rect, nCamp, targetPosition, nLink);
                    }
                    break;
                }
            // Any other rule value moves the goal to Vector3.zero and succeeds.
            default:
                UpdateGoalInfo(radius, rect, nCamp, Vector3.zero, nLink);
                break;
        }
        return selectResult;
    }
    #endregion
    #region Search auto

    /// <summary>
    /// Entry point for the hero's own skills; the search that follows runs with this hero's _camp
    /// whatever nCamp holds.
    /// </summary>
    public bool SelectTargetObject_Auto(int sid, int nCamp)
    {
        return SelectTargetObject_Auto_Local(sid, _skillsMap, nCamp);
    }

    /// <summary>
    /// Only skills with _selectType 1, or any call with nLink set, run the manual search, using the
    /// skill's _destinationType as the rule; the rest succeed at once and leave the goal where it
    /// is.
    /// </summary>
    private bool SelectTargetObject_Auto_Local(int sid, Dictionary<int, BattleSequenceSkillInfo> nSkillsMap, int nCamp, bool nLink = false)
    {
        if (!nSkillsMap.ContainsKey(sid))
        {
            return false;
        }
        BattleSequenceSkillInfo tempSkill = nSkillsMap[sid];

        float radius = tempSkill._radius;
        int rect = tempSkill._rect;
        int destinationType = tempSkill._destinationType;
        int skills_auto_location = tempSkill._skills_auto_location;
        int selectType = tempSkill._selectType;
        bool selectResult = false;
        if ((selectType == 1) || (nLink))
        {
            selectResult = SelectTargetObject_Manual(sid, nSkillsMap, _camp, destinationType, nLink);
        }
        else
        {
            selectResult = true;
        }

        return selectResult;
    }
    #endregion
    #region 特殊算法
    /// <summary>
    /// Builds a chain of up to count units, hop by hop. Each hop gathers the units within radius of
    /// the current centre into _dictObj and takes the first one not yet in the chain that passes
    /// the camp test: another camp for STarget.Other, the hero's camp for STarget.Self. The centre
    /// moves to each non-chain unit inspected, so the next hop searches around the last one looked
    /// at, matched or not. A hop that finds nothing adds no unit.
    /// </summary>
    private void CollectObject_Link(ref List<CUnit> nGather, int count, float radius, float x, float z, STarget _target)
    {
        for (int c = 0; c < count; c++)
        {
            _dictObj.Clear();
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(x, z, radius, ref _dictObj);
            var _CUnitEnumerator = _dictObj.GetEnumerator();
            while (_CUnitEnumerator.MoveNext())
            {
                bool isInclude = false;
                for (int i = 0; i < nGather.Count; ++i)
                {
                    if ((_CUnitEnumerator.Current.Key == nGather[i].GetAttributeManager().GetUID()) || (_CUnitEnumerator.Current.Key == uID && _target == STarget.Other))
                    {
                        isInclude = true;
                        break;
                    }
                }
                if (!isInclude)
                {
                    x = _CUnitEnumerator.Current.Value.transform.position.x;
                    z = _CUnitEnumerator.Current.Value.transform.position.z;
                    CUnit tempCUnit = _CUnitEnumerator.Current.Value;
                    // Any other STarget value passes no unit, which leaves the chain empty.
                    if ((_target == STarget.Other && (_camp != tempCUnit.GetAttributeManager().GetCamp())) || (_target == STarget.Self && (_camp == tempCUnit.GetAttributeManager().GetCamp())))
                    {
                        nGather.Add(tempCUnit);
                        break;
                    }
                }
            }
        }
        // _dictObj is shared with Logic_IE and its helpers, so it is emptied before returning.
        _dictObj.Clear();
    }
    #endregion
    #region 进行攻击
    /// <summary>
    /// Casts a regular skill when it is enabled, has a cooldown entry and that entry is at or below
    /// zero; otherwise returns false. For each of _destinationCount targets, at least 1, it selects
    /// a target, restarts the shared cooldown, shows the hand effect and schedules all sub-skills,
    /// so sub-skills run once per target. Casts in the 90000000 band are recorded for combos. The
    /// goal object is repositioned before returning true.
    /// </summary>
    public bool UseSkill_Hero(int _sid, ref GameObject goal, GameObject targetObj)
    {
        if (!_skillsMap.ContainsKey(_sid))
        {
            return false;
        }
        int cdtype = _skillsMap[_sid]._cdtype;
        cdtype = (cdtype == 6) ? _sid : cdtype;
        string actionName = _skillsMap[_sid]._actionName;
        float intervalTime = _skillsMap[_sid]._intervalTime;
        string effect_Mode = _skillsMap[_sid]._effectMode;
        string effect_Path = _skillsMap[_sid]._effectPath;
        string effect_ModeHero = _skillsMap[_sid]._effectModeHero;
        string effect_PathHero = _skillsMap[_sid]._effectPathHero;
        int cartoonType = _skillsMap[_sid]._cartoonType;
        List<BattleSkillInfo> battleSkillInfoVec = _skillsMap[_sid]._battleSkillInfoVec;
        float sustainTime = _skillsMap[_sid]._sustainTime;
        float delay_takeHand = _skillsMap[_sid]._delay_takehand;
        float delay_logic = _skillsMap[_sid]._delay_logic;
        float shake = _skillsMap[_sid]._shake;
        float shakeAngle = _skillsMap[_sid]._shakeAngle;
        float delay_shakeTime = _skillsMap[_sid]._delay_shakeTime;
        int rect = _skillsMap[_sid]._rect;
        bool _enable = _skillsMap[_sid]._enable;
        int iPlayEffectTime = _skillsMap[_sid]._sEffectTime;
        int isBehined = _skillsMap[_sid]._isBehined;

        int quadrantSequence = _skillsMap[_sid]._quadrantSequence;
        float quadrantRadius = _skillsMap[_sid]._quadrantRadius;
        // A positive _quadrantSequence scatters sub-skills into quadrants around the start point;
        // 0 or less keeps them on it.
        bool bQuadrant = (quadrantSequence > 0) ? true : false;

        List<float> intervalTimeList = _skillsMap[_sid]._intervalTimeList;
        if (!_enable)
        {
            return false;
        }
        if (!m_skillsCDMap.ContainsKey(cdtype))
        {
            return false;
        }
        CDStruct tempCDStruct = m_skillsCDMap[cdtype];
        if (tempCDStruct.curTime <= 0)
        {
            int destinationCount = _skillsMap[_sid]._destinationCount;
            if (destinationCount <= 0)
            {
                destinationCount = 1;
            }
            // The troop selection starts empty for each cast; Team-scope sub-skills later hit
            // whatever this loop puts in _dictTroop.
            _dictTroop.Clear();
            for (int i = 0; i < destinationCount; ++i)
            {
                bool result = SelectTargetObject_Auto_Local(_sid, _skillsMap, _camp);
                // A failed selection aborts the cast with false, except in the 70000000 band,
                // which carries on with whatever goal it has. When a later target fails, earlier
                // iterations have already restarted the cooldown and started their coroutines.
                if (!result && (_sid / 10000000 * 10000000 != 70000000))
                    return false;
                // With zero corrections curTime becomes GetNowCDTime of the stored maxTime.
                this.Update_Hero_CD_Time_Cur(_sid, 0f, 0f);
                if ((effect_Mode != null) && (!effect_Mode.Equals("null")) && !m_skipStatus)
                {
                    StartCoroutine(PlaySkillTop_TakeHand_IE(GetGoldPos(goal, isBehined).transform.position,
                        GetGoldPos(goal, isBehined).transform.rotation, effect_Mode, sustainTime, delay_takeHand));
                }

                int quadrantSequenceIndex = 0;
                // The start position and rotation are captured now, because GetGoldPos may return
                // the shared m_ArtifactLinePos, which later calls move again.
                Vector3 skillInitPosition = GetGoldPos(goal, isBehined).transform.position;
                Quaternion skillInitQuaternion = GetGoldPos(goal, isBehined).transform.rotation;
                for (int j = 0; j < battleSkillInfoVec.Count; ++j)
                {
                    // The sub-skill index picks one decimal digit of _quadrantSequence, units
                    // first, wrapping every five: for 4321, sub-skills 0 to 3 get quadrants 1, 2,
                    // 3 and 4, sub-skill 4 gets 0 and sub-skill 5 gets 1 again.
                    quadrantSequenceIndex = j % 5;
                    int quadrantIndex = (quadrantSequence % (int)(Mathf.Pow(10, (quadrantSequenceIndex + 1))) / (int)(Mathf.Pow(10, quadrantSequenceIndex)));
                    BattleSkillInfo battleSkillInfo = battleSkillInfoVec[j];
                    // Delays come from _intervalTimeList only when it covers every sub-skill;
                    // otherwise they are evenly spaced, so intervalTime 0.3 and delay_logic 0.5
                    // start sub-skills at 0.5, 0.8 and 1.1 s. The effect flag j <= _sEffectTime
                    // means a value of 1 shows effects for sub-skills 0 and 1 only.
                    if ((intervalTimeList != null) && (intervalTimeList.Count > 0) && (battleSkillInfoVec.Count <= intervalTimeList.Count))
                    {
                        StartCoroutine(UseSkill__Base_IE(battleSkillInfo, skillInitPosition, skillInitQuaternion, intervalTimeList[j] + delay_logic, j, (j <= iPlayEffectTime), ((!bQuadrant) ? -1 : quadrantIndex), ((!bQuadrant) ? 0f : quadrantRadius)));
                    }
                    else
                    {
                        StartCoroutine(UseSkill__Base_IE(battleSkillInfo, skillInitPosition, skillInitQuaternion, (j * intervalTime) + delay_logic, j, (j <= iPlayEffectTime), ((!bQuadrant) ? -1 : quadrantIndex), ((!bQuadrant) ? 0f : quadrantRadius)));
                    }
                }
                if ((_sid / 10000000 * 10000000 == 90000000))
                {
                    // Records this cast and the goal's position for every combo condition that
                    // lists the sid.
                    UpdateSkillLink(_sid, goal.transform.position);
                }
                if ((_sid / 10000000 * 10000000 == 70000000) && !m_skipStatus && (cartoonType == 1))
                {
                    // Shows the object from GetLight_God for 4.5 s, only for the 70000000 band
                    // with _cartoonType 1 and effects not skipped.
                    StartCoroutine(OnCameraBlackFlash(4.5f, m_battleManager.GetLight_God()));
                }
                if ((shake >= 1) && !m_skipStatus)
                {
                    // Camera shake starts after the logic delay plus its own delay, and only for a
                    // shake of at least 1.
                    StartCoroutine(m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeHero(delay_logic + delay_shakeTime, shake, shakeAngle));
                }
            }
        }
        else
        {
            return false;
        }
        // The passed goal object finishes the cast at the position of the camp's goal object held
        // by m_battlefieldLogic.
        goal.transform.position = m_battlefieldLogic.GetGoal(_camp).transform.position;
        return true;
    }

    /// <summary>
    /// Records a cast of _sid at _pos: for every link skill whose conditions name _sid in any of
    /// the four skill fields, one record is appended per matching condition, so a sid named by two
    /// conditions of one link skill is recorded twice. Any append then resets _time of all records
    /// in all lists, restarting their expiry windows. Returns true in every case.
    /// </summary>
    public bool UpdateSkillLink(int _sid, Vector3 _pos)
    {
        bool update = false;
        var linkSkillsDicTemperator = _linkSkillsDic.GetEnumerator();
        while (linkSkillsDicTemperator.MoveNext())
        {
            int sid = linkSkillsDicTemperator.Current.Key;
            if (_sequenceSkillsConditionDic.ContainsKey(sid))
            {
                List<BaseWeaponComboInfo> tempList = _sequenceSkillsConditionDic[sid];
                for (int i = 0; i < tempList.Count; ++i)
                {
                    BaseWeaponComboInfo temp = tempList[i];
                    if (temp != null)
                    {
                        if ((temp.skill1 == _sid) || (temp.skill2 == _sid) || (temp.skill3 == _sid) || (temp.skill4 == _sid))
                        {
                            SerialInformation_Skills skillsInfo = new SerialInformation_Skills();
                            skillsInfo._sid = _sid;
                            skillsInfo._time = 0;
                            skillsInfo._targetPosition = _pos;
                            // The record list is fetched with the indexer, so every link sid with
                            // conditions needs a list in _sequenceSkillsDic;
                            // UpdateSkillLinkTree_Hero adds both together.
                            _sequenceSkillsDic[sid].Add(skillsInfo);
                            update = true;
                        }
                    }
                }
            }
        }
        if (update)
        {
            var _sequenceSkillsDicTemperation = _sequenceSkillsDic.GetEnumerator();
            while (_sequenceSkillsDicTemperation.MoveNext())
            {
                List<SerialInformation_Skills> tempList = _sequenceSkillsDicTemperation.Current.Value;
                for (int i = 0, iMax = tempList.Count; i < iMax; ++i)
                {
                    SerialInformation_Skills temp = tempList[i];
                    temp._time = 0;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Casts a skill gated by energy instead of cooldown: it needs the skill enabled with a
    /// cooldown entry and a full meter, then empties the meter and raises its threshold before
    /// targeting. The cast proceeds whether or not a target is found; the hand effect is started
    /// _destinationCount times at the same spot and each sub-skill is scheduled once. Flash and
    /// shake follow UseSkill_Hero's rules without the id band test.
    /// </summary>
    public bool UseGodSkill_Hero(int _sid, ref GameObject goal, GameObject targetObj)
    {
        if (!_skillsMap.ContainsKey(_sid))
        {
            return false;
        }
        int cdtype = _skillsMap[_sid]._cdtype;
        cdtype = (cdtype == 6) ? _sid : cdtype;
        string actionName = _skillsMap[_sid]._actionName;
        float intervalTime = _skillsMap[_sid]._intervalTime;
        string effect_Mode = _skillsMap[_sid]._effectMode;
        string effect_Path = _skillsMap[_sid]._effectPath;
        string effect_ModeHero = _skillsMap[_sid]._effectModeHero;
        string effect_PathHero = _skillsMap[_sid]._effectPathHero;
        int cartoonType = _skillsMap[_sid]._cartoonType;
        List<BattleSkillInfo> battleSkillInfoVec = _skillsMap[_sid]._battleSkillInfoVec;
        float sustainTime = _skillsMap[_sid]._sustainTime;
        float delay_takeHand = _skillsMap[_sid]._delay_takehand;
        float delay_logic = _skillsMap[_sid]._delay_logic;
        float shake = _skillsMap[_sid]._shake;
        float shakeAngle = _skillsMap[_sid]._shakeAngle;
        float delay_shakeTime = _skillsMap[_sid]._delay_shakeTime;
        int rect = _skillsMap[_sid]._rect;
        bool _enable = _skillsMap[_sid]._enable;
        int iPlayEffectTime = _skillsMap[_sid]._sEffectTime;
        int isBehined = _skillsMap[_sid]._isBehined;

        int quadrantSequence = _skillsMap[_sid]._quadrantSequence;
        float quadrantRadius = _skillsMap[_sid]._quadrantRadius;
        bool bQuadrant = (quadrantSequence > 0) ? true : false;

        List<float> intervalTimeList = _skillsMap[_sid]._intervalTimeList;
        if (!_enable)
        {
            return false;
        }
        if (!m_skillsCDMap.ContainsKey(cdtype))
        {
            return false;
        }
        CDStruct tempCDStruct = m_skillsCDMap[cdtype];
        
        // Progress is capped at 1 by the charge methods, so this passes only with a full meter;
        // without charge data progress is 0 and the cast is refused.
        if(GetEnergyProgress() < 1)
        {
            return false;
        }
        // Energy is spent before target selection, so the cast consumes the meter even when no
        // target is found.
        ResetGodSkillEnergy();

        _dictTroop.Clear();
        bool result = SelectTargetObject_Auto_Local(_sid, _skillsMap, _camp);

        int destinationCount = _skillsMap[_sid]._destinationCount;
        if (destinationCount <= 0)
        {
            destinationCount = 1;
        }
        for (int i = 0; i < destinationCount; ++i)
        {
            if ((effect_Mode != null) && (!effect_Mode.Equals("null")) && !m_skipStatus)
            {
                StartCoroutine(PlaySkillTop_TakeHand_IE(GetGoldPos(goal, isBehined).transform.position,
                    GetGoldPos(goal, isBehined).transform.rotation, effect_Mode, sustainTime, delay_takeHand));
            }
        }

        int quadrantSequenceIndex2 = 0;
        Vector3 skillInitPosition = GetGoldPos(goal, isBehined).transform.position;
        Quaternion skillInitQuaternion = GetGoldPos(goal, isBehined).transform.rotation;
        for (int j = 0; j < battleSkillInfoVec.Count; ++j)
        {
            quadrantSequenceIndex2 = j % 5;
            int quadrantIndex = (quadrantSequence % (int)(Mathf.Pow(10, (quadrantSequenceIndex2 + 1))) / (int)(Mathf.Pow(10, quadrantSequenceIndex2)));
            BattleSkillInfo battleSkillInfo = battleSkillInfoVec[j];
            if ((intervalTimeList != null) && (intervalTimeList.Count > 0) && (battleSkillInfoVec.Count <= intervalTimeList.Count))
            {
                StartCoroutine(UseSkill__Base_IE(battleSkillInfo, skillInitPosition, skillInitQuaternion, intervalTimeList[j] + delay_logic, j, (j <= iPlayEffectTime), ((!bQuadrant) ? -1 : quadrantIndex), ((!bQuadrant) ? 0f : quadrantRadius)));
            }
            else
            {
                StartCoroutine(UseSkill__Base_IE(battleSkillInfo, skillInitPosition, skillInitQuaternion, (j * intervalTime) + delay_logic, j, (j <= iPlayEffectTime), ((!bQuadrant) ? -1 : quadrantIndex), ((!bQuadrant) ? 0f : quadrantRadius)));
            }
        }
        if (!m_skipStatus && (cartoonType == 1))
        {
            StartCoroutine(OnCameraBlackFlash(4.5f, m_battleManager.GetLight_God()));
        }
        if ((shake >= 1) && !m_skipStatus)
        {
            StartCoroutine(m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeHero(delay_logic + delay_shakeTime, shake, shakeAngle));
        }

        goal.transform.position = m_battlefieldLogic.GetGoal(_camp).transform.position;
        return true;
    }

    /// <summary>
    /// Turns the object from GetLight_God on, waits delay seconds and turns it off. The object is
    /// fetched again from the manager each time; nGo only decides whether each toggle happens, and
    /// a missing or destroyed nGo skips it.
    /// </summary>
    IEnumerator OnCameraBlackFlash(float delay,GameObject nGo)
	{
        if (nGo)
        {
            m_battleManager.GetLight_God().SetActive(true);
        }
		yield return Yielders.GetWaitForSeconds(delay);
        if (nGo)
        {
            m_battleManager.GetLight_God().SetActive(false);
        }
	}


    /// <summary>
    /// Casts a link skill from _linkSkillsDic at the goal-link object FixedUpdate positioned. There
    /// is no cooldown or energy gate, only the enabled flag. A failed selection only skips that
    /// target's hand effect, and sub-skills are spaced evenly by _intervalTime without the
    /// per-sub-skill list. Returns true whenever the skill exists and is enabled.
    /// </summary>
    private bool UseSkillLink_Hero(int _sid, GameObject goal, GameObject targetObj)
    {
        if (!_linkSkillsDic.ContainsKey(_sid))
        {
            return false;
        }
        int cdtype = _linkSkillsDic[_sid]._cdtype;
        cdtype = (cdtype == 6) ? _sid : cdtype;
        string actionName = _linkSkillsDic[_sid]._actionName;
        float intervalTime = _linkSkillsDic[_sid]._intervalTime;
        string effect_Mode = _linkSkillsDic[_sid]._effectMode;
        string effect_Path = _linkSkillsDic[_sid]._effectPath;
        string effect_ModeHero = _linkSkillsDic[_sid]._effectModeHero;
        string effect_PathHero = _linkSkillsDic[_sid]._effectPathHero;
        int cartoonType = _linkSkillsDic[_sid]._cartoonType;
        List<BattleSkillInfo> battleSkillInfoVec = _linkSkillsDic[_sid]._battleSkillInfoVec;
        float sustainTime = _linkSkillsDic[_sid]._sustainTime;
        float delay_takeHand = _linkSkillsDic[_sid]._delay_takehand;
        float delay_logic = _linkSkillsDic[_sid]._delay_logic;
        float shake = _linkSkillsDic[_sid]._shake;
        float shakeAngle = _linkSkillsDic[_sid]._shakeAngle;
        float delay_shakeTime = _linkSkillsDic[_sid]._delay_shakeTime;
        int rect = _linkSkillsDic[_sid]._rect;
        bool _enable = _linkSkillsDic[_sid]._enable;
        int iPlayEffectTime = _linkSkillsDic[_sid]._sEffectTime;
        int isBehined = _linkSkillsDic[_sid]._isBehined;

        int quadrantSequence = _linkSkillsDic[_sid]._quadrantSequence;
        float quadrantRadius = _linkSkillsDic[_sid]._quadrantRadius;
        bool bQuadrant = (quadrantSequence > 0) ? true : false;

        if (!_enable)
        {
            return false;
        }
        int destinationCount = _linkSkillsDic[_sid]._destinationCount;
        if (destinationCount <= 0)
        {
            destinationCount = 1;
        }



        _dictTroop.Clear();
        for (int i = 0; i < destinationCount; ++i)
        {
            // nLink makes selection run the manual rule for every link skill and move the link
            // goal instead of the normal one.
            bool result = SelectTargetObject_Auto_Local(_sid, _linkSkillsDic, _camp, true);
            if (!result)
            {
                continue;
            }

            if ((effect_Mode != null) && (!effect_Mode.Equals("null")) && !m_skipStatus)
            {
                StartCoroutine(PlaySkillTop_TakeHand_IE(GetGoldPos(goal, isBehined).transform.position,
                    GetGoldPos(goal, isBehined).transform.rotation, effect_Mode, sustainTime, delay_takeHand));
            }
        }

        int quadrantSequenceIndex3 = 0;
        Vector3 skillInitPosition = GetGoldPos(goal, isBehined).transform.position;
        Quaternion skillInitQuaternion = GetGoldPos(goal, isBehined).transform.rotation;
        for (int i = 0; i < battleSkillInfoVec.Count; ++i)
        {
            quadrantSequenceIndex3 = i % 5;
            int quadrantIndex = (quadrantSequence % (int)(Mathf.Pow(10, (quadrantSequenceIndex3 + 1))) / (int)(Mathf.Pow(10, quadrantSequenceIndex3)));
            BattleSkillInfo battleSkillInfo = battleSkillInfoVec[i];
            StartCoroutine(UseSkill__Base_IE(battleSkillInfo, skillInitPosition, skillInitQuaternion, ((i * intervalTime) + delay_logic), i, (i <= iPlayEffectTime), ((!bQuadrant) ? -1 : quadrantIndex), ((!bQuadrant) ? 0f : quadrantRadius)));
        }
        return true;
    }

    /// <summary>
    /// Offsets a position into one of four diagonal quadrants: index 1 is right-forward, 2
    /// left-forward, 3 left-back, 4 right-back, each at radius times sqrt(2) along both axes plus a
    /// jitter drawn by Util.Random between -radius and radius per axis. Index 0, negative indexes
    /// and values above 4 return the position unchanged. With radius 1, index 1 shifts about 1.41
    /// right and 1.41 forward, then up to 1 more either way.
    /// </summary>
    private Vector3 QuadrantSequencePosition(Vector3 targetPosition, int nIndex, float radius, bool random = true)
    {
        if (nIndex < 0)
        {
            return targetPosition;
        }
        float tempEdge = radius * 2;
        // sqrt((2r)^2 / 2) equals r times sqrt(2); with r = 2 that is about 2.83.
        float temp = Mathf.Sqrt(tempEdge * tempEdge / 2);
        float z = temp;
        float x1 = Util.Random(-(radius), radius);
        float z1 = Util.Random(-(radius), radius);
        switch (nIndex)
        {
            case 0:
                {
                    break;
                }
            case 1:
                {
                    targetPosition = targetPosition + Vector3.right * temp + Vector3.forward * z;
                    // The jitter uses the same direction vectors, but since x1 and z1 can be
                    // negative it can also pull the point back toward the centre.
                    targetPosition = targetPosition + Vector3.right * x1 + Vector3.forward * z1;
                    break;
                }
            case 2:
                {
                    targetPosition = targetPosition + Vector3.left * temp + Vector3.forward * z;
                    targetPosition = targetPosition + Vector3.left * x1 + Vector3.forward * z1;
                    break;
                }
            case 3:
                {
                    targetPosition = targetPosition + Vector3.left * temp + Vector3.back * z;
                    targetPosition = targetPosition + Vector3.left * x1 + Vector3.back * z1;
                    break;
                }
            case 4:
                {
                    targetPosition = targetPosition + Vector3.right * temp + Vector3.back * z;
                    targetPosition = targetPosition + Vector3.right * x1 + Vector3.back * z1;
                    break;
                }
            default:
                break;
        }
        return targetPosition;
    }
    /// <summary>
    /// Waits the scheduled delay in physics steps, then runs one sub-skill by trajectory. Common:
    /// the point is quadrant-scattered, game logic runs after the take-hand plus hit-hand delay and
    /// the effect after the take-hand delay alone, so the effect can show before the hit. Link: a
    /// chain is built and applied after the same combined delay. Bullet, Disperse and other
    /// trajectories do nothing.
    /// </summary>
    private IEnumerator UseSkill__Base_IE(
        BattleSkillInfo nBattleSkillInfo,
        Vector3 targetPos,
        Quaternion nRotation,
        float delay,
        int nIndex,
        bool iPlayEffect = true,
        int quadrantSequenceIndex = -1,
        float _quadrantRadius = 0)
    {
        int delayFixedCount = 0;
        // Yielders.GetFixedUpdateCount turns the delay in seconds into the number of physics steps
        // to wait.
        Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
        for (int t = 0; t < delayFixedCount; t++)
        {
            yield return Yielders.FixedUpdate;
        }
        string modeName = nBattleSkillInfo._modeName;
        string projectileStr = nBattleSkillInfo._projectile;
        STarget _target = (STarget)nBattleSkillInfo._sTarget;
        Trajectory _trajectory = (Trajectory)nBattleSkillInfo._trajectory;
        float _takeHandTime = nBattleSkillInfo._sDelay_takeHand;
        float _hithandTime = nBattleSkillInfo._sDelay_hithand;
        switch (_trajectory)
        {
            case Trajectory.Common:
                {
                    Vector3 _t = QuadrantSequencePosition(targetPos, quadrantSequenceIndex, _quadrantRadius);
                    StartCoroutine(Logic_IE(this, _t, false, nBattleSkillInfo, _takeHandTime + _hithandTime, nIndex));
                    if ((modeName != null) && (!modeName.Equals("null")) && iPlayEffect && !m_skipStatus)
                    {
                        StartCoroutine(PlaySkill_TakeHand_IE(_t, nRotation, _target,
                                  modeName, nBattleSkillInfo, _takeHandTime));
                    }
                    break;
                }
            case Trajectory.Bullet:
                {
                    break;
                }
            case Trajectory.Link:
                {
                    // The chain starts from the unscattered start position, not a quadrant point.
                    StartCoroutine(PlayLink_IE(this, targetPos, _target,
                            modeName, false, nBattleSkillInfo, _takeHandTime + _hithandTime, nIndex));
                    break;
                }
            case Trajectory.Disperse:
                {
                    break;
                }
            default:
                break;
        }

    }

    /// <summary>
    /// Applies one sub-skill to a target reported by a projectile. Because &amp;&amp; binds tighter
    /// than ||, harm applies to a unit of another camp for Opposite skills, or to any unit for Both
    /// skills, when the impact is Harm; assist needs a Friendly skill, a unit of the hero's camp
    /// and Assist. Other combinations do nothing, and the method returns true unless the skill
    /// logic is missing.
    /// </summary>
    public bool UseSkill_Projectile_Callback(CHero hero,
        BattleSkillInfo battleSkillInfo,
        CUnit nTarget,
        Vector3 nTargetPosition,
        int nIndex)
    {
        if (m_battleManager.GetBattlefieldLodgic().m_skillLogic == null)
        {
            return false;
        }
        Nocuity _nocuity = (Nocuity)battleSkillInfo._nocuity;
        Impacts _impacts = (Impacts)battleSkillInfo._impacts;

        if (_nocuity == Nocuity.Opposite && (_camp != nTarget.GetAttributeManager().GetCamp())
        && _impacts == Impacts.Harm
         || _nocuity == Nocuity.Both && _impacts == Impacts.Harm
        )

        {
            m_battlefieldLogic.m_skillLogic.HarmFunction(null, ref nTarget,

                  battleSkillInfo, false, nTargetPosition, nIndex, hero: hero);
        }
        else if (_nocuity == Nocuity.Friendly && _camp == nTarget.GetAttributeManager().GetCamp()
        && _impacts == Impacts.Assist)
        {
            m_battlefieldLogic.m_skillLogic.AssistFuntion(null, ref nTarget,

                battleSkillInfo,
                nTargetPosition, nIndex, hero: hero);
        }
        return true;
    }
    /// <summary>
    /// After delay, takes the named effect from the pool and places it by target kind: for Other it
    /// joins the hero's parent at targetPosition with the given rotation; for Custom it goes to
    /// world x = _sTargetX, z = _sTargetY without reparenting; otherwise it attaches to the hero at
    /// its origin. It is stopped after the sub-skill's _sustainTime.
    /// </summary>
    private IEnumerator PlaySkill_TakeHand_IE(Vector3 targetPosition,
        Quaternion nQuaternion,
        STarget _target,
        string nameStr,
        BattleSkillInfo battleSkillInfo,
        float delay
        )
    {
        int delayFixedCount = 0;
        Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
        for (int i = 0; i < delayFixedCount; i++)
        {
            yield return Yielders.FixedUpdate;
        }
        // A null effect from the pool skips placement, playback and the later stop.
        ModeEffect modeEffect = BattlePrefabManager.Instance.GetModeEffectToOutScreen(nameStr);
        if (modeEffect != null)
        {
            GameObject gameobj = modeEffect.gameObject;
            if (gameobj != null)
            {
                if (_target == STarget.Other)
                {
                    gameobj.transform.parent = this.transform.parent;
                    Vector3 posY = gameobj.transform.position.y * Vector3.up;
                    // localPosition rather than position: targetPosition is taken relative to the
                    // hero's parent.
                    gameobj.transform.localPosition = targetPosition;
                    gameobj.transform.rotation = nQuaternion;
                }
                else if (_target == STarget.Custom)
                {
                    Vector3 tempPosition = Vector3.right * battleSkillInfo._sTargetX + Vector3.forward * battleSkillInfo._sTargetY;
                    gameobj.transform.position = tempPosition;
                }
                else
                {
                    gameobj.transform.parent = this.transform;
                    gameobj.transform.localPosition = Vector3.zero;
                }
                modeEffect.PlayEffect();
                float sustainTime = battleSkillInfo._sustainTime;
                StartCoroutine(ReturnSkill_IE(modeEffect, nameStr, sustainTime));
            }
        }



    }

    /// <summary>
    /// Same pooled-effect pattern for the skill-level hand effect, placed in world space under the
    /// hero's parent and stopped after sustainTime.
    /// </summary>
    IEnumerator PlaySkillTop_TakeHand_IE(Vector3 pos,
    Quaternion rotation,
    string nameStr,
    float sustainTime,
    float delay
    )
    {
        int delayFixedCount = 0;
        Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
        for (int i = 0; i < delayFixedCount; i++)
        {
            yield return Yielders.FixedUpdate;
        }
        ModeEffect modeEffect = BattlePrefabManager.Instance.GetModeEffectToOutScreen(nameStr);
        if (modeEffect != null)
        {
            GameObject gameobj = modeEffect.gameObject;
            if (gameobj != null)
            {
                gameobj.transform.parent = this.transform.parent;
                Vector3 posY = gameobj.transform.position.y * Vector3.up;
                gameobj.transform.position = pos;
                gameobj.transform.rotation = rotation;
                modeEffect.PlayEffect();
                StartCoroutine(ReturnSkill_IE(modeEffect, nameStr, sustainTime));
            }
        }


    }
    /// <summary>
    /// Stops the effect after delay seconds; the GameObject overload returns an object to the pool
    /// instead.
    /// </summary>
    private IEnumerator ReturnSkill_IE(ModeEffect nModeEffect,
        string nameStr,
        float delay)
    {
        yield return Yielders.GetWaitForSeconds(delay);

        nModeEffect.StopEffect();
    }
    /// <summary>
    /// Returns a pooled object, such as a chain-lightning prefab, to the pool under nameStr after
    /// delay seconds.
    /// </summary>
    private IEnumerator ReturnSkill_IE(GameObject obj,
        string nameStr,
        float delay)
    {
        yield return Yielders.GetWaitForSeconds(delay);

        BattlePrefabManager.Instance.ReturnBattleObjectToPool(nameStr,obj);
    }
    /// <summary>
    /// Delegates the area query to the skill logic with zero offsets and a Front anchor; the units
    /// found fill _arroyObj. Returns true in every case.
    /// </summary>
    public bool GetDestinationObjects(Vector3 mouseTargetPos, int rect, float radius,
        ref Dictionary<uint, CUnit> _arroyObj, GameObject sender)
    {
        m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(mouseTargetPos, rect, radius,
           ref _arroyObj, sender, 0, 0,CollectionAnchors.Front);
        return true;
    }
    /// <summary>
    /// Applies one sub-skill's game effect at a point, dispatching on _scope. Single scopes summon
    /// at the point or hit the nearest collected unit; Part scopes summon on, or affect up to
    /// _acount of, the units collected around the point; FullField and Team act on whole troops.
    /// SelfOffsetPosPart, Race and other scope values do nothing.
    /// </summary>
    public void Logic_IE(CHero hero, Vector3 nTargetPosition, bool iHit,
       BattleSkillInfo battleSkillInfo, int nIndex)
    {
        ScopeType _scopeType = (ScopeType)battleSkillInfo._scope;
        int _count = battleSkillInfo._atk;
        float radius = battleSkillInfo._radius;
        int rect = battleSkillInfo._rect;
        Nocuity _nocuity = (Nocuity)battleSkillInfo._nocuity;
        Impacts _impacts = (Impacts)battleSkillInfo._impacts;

        string endMode = battleSkillInfo._endMode;
        int endModeCategory = battleSkillInfo._endModeCategory;
        int num = battleSkillInfo._acount;

        Vector3 mouseTargetPos = nTargetPosition;

        switch (_scopeType)
        {
            case ScopeType.Single:
            case ScopeType.MultipleSingle:
                if (_impacts == Impacts.Summon)
                {
                    m_battlefieldLogic.m_skillLogic.SummonFunction_Hero(this,
                        null, battleSkillInfo, mouseTargetPos,"CHero");
                }
                else
                {
                    _dictObj.Clear();
                    // The camp's goal object is the query's sender; _dictObj is cleared first
                    // because the Single and Part helpers read whatever it holds.
                    GetDestinationObjects(mouseTargetPos, rect, radius, ref _dictObj,
                        m_battlefieldLogic.GetGoal(_camp));
                    Logic_IE_Single(hero, mouseTargetPos, _nocuity, _impacts, battleSkillInfo, nIndex);
                }
                break;
            case ScopeType.Part:
            case ScopeType.MultiplePart:
                _dictObj.Clear();
                // For Part scopes the sender is resolved through GetGoldPos, so it may be the
                // shared m_ArtifactLinePos.
                GetDestinationObjects(mouseTargetPos, rect, radius, ref _dictObj,
                    GetGoldPos(m_battlefieldLogic.GetGoal(_camp), battleSkillInfo._rect));
                if (_impacts == Impacts.Summon)
                {
                    foreach (KeyValuePair<uint, CUnit> kvp in _dictObj)
                    {
                        m_battlefieldLogic.m_skillLogic.SummonFunction_Hero(this,
                           kvp.Value, battleSkillInfo, kvp.Value.transform.position,"CHero");
                    }
                }
                else
                {
                    Logic_IE_Part(hero, mouseTargetPos, _nocuity, _impacts, battleSkillInfo,num, nIndex);
                }
                break;
            case ScopeType.SelfOffsetPosPart:
                break;
            case ScopeType.FullField:
                _dictObj.Clear();
                Logic_IE_FullField(hero, mouseTargetPos, _nocuity,
                    _impacts, battleSkillInfo, num, nIndex);
                break;
            case ScopeType.Team:
                _dictObj.Clear();
                Logic_IE_Team(hero, _nocuity, _impacts, battleSkillInfo, num, nIndex);
                break;
            case ScopeType.Race:
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Coroutine form: waits delay in physics steps, then runs the synchronous overload with the
    /// same arguments.
    /// </summary>
    IEnumerator Logic_IE(CHero hero, Vector3 nTargetPosition, bool iHit,
         BattleSkillInfo battleSkillInfo, float delay, int nIndex)
    {
        int delayFixedCount = 0;
        Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
        for (int i = 0; i < delayFixedCount; i++)
        {
            yield return Yielders.FixedUpdate;
        }
        Logic_IE(hero, nTargetPosition, iHit,
            battleSkillInfo, nIndex);

    }
    /// <summary>
    /// Hits every living unit of the troops in _dictTroop, using each unit's own position. Nothing
    /// happens unless the sub-skill's sid belongs to a link skill or an active skill. Since
    /// _dictTroop is shared, a delayed sub-skill sees whatever the latest selection or FullField
    /// scope left there when it runs; Both with Harm does nothing.
    /// </summary>
    private void Logic_IE_Team(CHero hero, Nocuity _nocuity, Impacts _impacts, BattleSkillInfo battleSkillInfo, int num, int nIndex)
    {
        BattleSequenceSkillInfo tempBattleSequenceSkillInfo = null;
        if (_linkSkillsDic.ContainsKey(battleSkillInfo._sid))
        {
            tempBattleSequenceSkillInfo = _linkSkillsDic[battleSkillInfo._sid];
        }
        else if (_skillsMap.ContainsKey(battleSkillInfo._sid))
        {
            tempBattleSequenceSkillInfo = _skillsMap[battleSkillInfo._sid];
        }
        if (tempBattleSequenceSkillInfo == null || _dictTroop == null)
        {
            return;
        }

        float radius = tempBattleSequenceSkillInfo._radius;

        if (_nocuity == Nocuity.Opposite && _impacts == Impacts.Harm)
        {
            var _CTroopEnumerator = _dictTroop.GetEnumerator();
            while (_CTroopEnumerator.MoveNext())
            {
                CTroop tempCTroop;
                tempCTroop = _CTroopEnumerator.Current.Value;
                var _CUnitEnumerator = tempCTroop.UnitsMap.GetEnumerator();
                while (_CUnitEnumerator.MoveNext())
                {
                    CUnit temp;
                    temp = _CUnitEnumerator.Current.Value;
                    if (temp != null)
                    {
                        bool isDead = temp.UnitIsDead();
                        if (!isDead)
                        {

                            m_battlefieldLogic.m_skillLogic.HarmFunction(null, ref temp,
                                battleSkillInfo, false, temp.transform.position, nIndex, hero: hero);
                        }
                    }
                }
            }
        }
        else if (_nocuity == Nocuity.Both && _impacts == Impacts.Harm)
        {
        }
        else if (_nocuity == Nocuity.Friendly && _impacts == Impacts.Assist)
        {
            var _CTroopEnumerator = _dictTroop.GetEnumerator();
            while (_CTroopEnumerator.MoveNext())
            {
                CTroop tempCTroop = _CTroopEnumerator.Current.Value;
                var _CUnitEnumerator = tempCTroop.UnitsMap.GetEnumerator();
                while (_CUnitEnumerator.MoveNext())
                {
                    CUnit temp;
                    temp = _CUnitEnumerator.Current.Value;
                    if (temp != null)
                    {
                        bool isDead = temp.UnitIsDead();
                        if (!isDead)
                        {
                            m_battlefieldLogic.m_skillLogic.AssistFuntion(null, ref temp,
                                battleSkillInfo, temp.transform.position, nIndex, hero: hero);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Affects whole camps. Opposite with Harm fills _dictTroop with the opposing camp's troops and
    /// harms their living units; Friendly with Assist fills it with the hero's camp and assists
    /// them. The half rule walks all battle units: when _uidExtType is EImmuneDamageSkillEffect,
    /// opposing units take each extra entry in _uidExtData as harm and the rest get the main info
    /// as assist; any other _uidExtType does nothing. Hits report mouseTargetPos.
    /// </summary>
    private void Logic_IE_FullField(CHero hero, Vector3 mouseTargetPos,
       Nocuity _nocuity, Impacts _impacts,
       BattleSkillInfo battleSkillInfo, int num, int nIndex)
    {
        if (_nocuity == Nocuity.Opposite && _impacts == Impacts.Harm)
        {
            // FindTroop fills _dictTroop through ref, the same dictionary Team-scope sub-skills
            // read.
            m_battleManager.FindTroop(ref _dictTroop,
               ((_camp != (int)Camp.Enemy) ? (int)Camp.Enemy : (int)Camp.Player));
            var _CTroopEnumerator = _dictTroop.GetEnumerator();
            while (_CTroopEnumerator.MoveNext())
            {
                CTroop tempCTroop;
                tempCTroop = _CTroopEnumerator.Current.Value;
                if (tempCTroop == null)
                {
                    continue;
                }
                var _CUnitEnumerator = tempCTroop.UnitsMap.GetEnumerator();
                while (_CUnitEnumerator.MoveNext())
                {
                    CUnit temp;
                    temp = _CUnitEnumerator.Current.Value;
                    // The camp test runs on each unit, so a troop of the hero's own camp returned
                    // here is skipped.
                    if (temp != null && tempCTroop.Camp != _camp)
                    {
                        bool isDead = temp.UnitIsDead();
                        if (!isDead)
                        {
                            m_battlefieldLogic.m_skillLogic.HarmFunction(null, ref temp,
                                battleSkillInfo, false, mouseTargetPos, nIndex, hero: hero);
                        }
                    }
                }
            }
        }
        else if (_nocuity == Nocuity.Both && _impacts == Impacts.Harm)
        {
        }
        else if (_nocuity == Nocuity.Friendly && _impacts == Impacts.Assist)
        {
            m_battleManager.FindTroop(ref _dictTroop, _camp);
            var _CTroopEnumerator = _dictTroop.GetEnumerator();
            while (_CTroopEnumerator.MoveNext())
            {
                CTroop tempCTroop = _CTroopEnumerator.Current.Value;
                var _CUnitEnumerator = tempCTroop.UnitsMap.GetEnumerator();
                while (_CUnitEnumerator.MoveNext())
                {
                    CUnit temp;
                    temp = _CUnitEnumerator.Current.Value;
                    if (temp != null && tempCTroop.Camp == _camp)
                    {
                        bool isDead = temp.UnitIsDead();
                        if (!isDead)
                        {
                            m_battlefieldLogic.m_skillLogic.AssistFuntion(null, ref temp,
                                battleSkillInfo, mouseTargetPos, nIndex, hero: hero);
                        }
                    }
                }
            }
        }
        else if (_nocuity == Nocuity.Opposite_Harm_Friendly_Assist_Half)
        {
            // Opposing camp for this rule: Enemy when the hero is Player, otherwise Player.
            Dictionary<uint, CUnit> tmp = m_battlefieldLogic.GetBattleUnitMap();
            var _CUnitEnumerator = tmp.GetEnumerator();
            Camp checkCamp = (_camp == (int)Camp.Player) ? Camp.Enemy : Camp.Player;
            while (_CUnitEnumerator.MoveNext())
            {
                CUnit temp = _CUnitEnumerator.Current.Value;
                if (temp != null && !temp.UnitIsDead() && battleSkillInfo._uidExtType == (int)BuffType.EImmuneDamageSkillEffect)
                {
                    if (temp.GetAttributeManager().GetCamp() == (int)checkCamp)
                    {
                        List<BattleSkillInfo> battleSkillInfoTemporarily = battleSkillInfo._uidExtData;
                        if (battleSkillInfoTemporarily != null && battleSkillInfoTemporarily.Count > 0)
                        {
                            for (int i = 0; i < battleSkillInfoTemporarily.Count; i++)
                            {
                                m_battlefieldLogic.m_skillLogic.HarmFunction(null, ref temp,
                                battleSkillInfoTemporarily[i], false, mouseTargetPos, nIndex, hero: hero);
                            }
                        }
                    }
                    else
                    {
                        m_battlefieldLogic.m_skillLogic.AssistFuntion(null, ref temp,
                                battleSkillInfo, mouseTargetPos, nIndex, hero: hero);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Applies the sub-skill to at most num units from _dictObj in enumeration order, counting only
    /// units actually affected: with num 3 and a harm skill over one ally and four enemies, the
    /// first three enemies are hit. Dead units and units on the wrong side are skipped without
    /// using up the count.
    /// </summary>
    private void Logic_IE_Part(CHero hero, Vector3 mouseTargetPos, Nocuity _nocuity,
        Impacts _impacts, BattleSkillInfo battleSkillInfo, int num, int nIndex)
    {
        int I = 0;
        if (_dictObj != null && _dictObj.Count > 0)
        {
            var _CUnitEnumerator = _dictObj.GetEnumerator();
            while (_CUnitEnumerator.MoveNext())
            {
                if (I >= num)
                {
                    break;
                }
                CUnit tempCUnit = _CUnitEnumerator.Current.Value;
                if (tempCUnit != null)
                {
                    bool isDead = tempCUnit.UnitIsDead();
                    if (!isDead)
                    {
                        if ((_nocuity == Nocuity.Opposite && (_camp != tempCUnit.GetAttributeManager().GetCamp()) && _impacts == Impacts.Harm)
                         || (_nocuity == Nocuity.Both && _impacts == Impacts.Harm)
                        )
                        {
                            m_battlefieldLogic.m_skillLogic.HarmFunction(null, ref tempCUnit,
                                battleSkillInfo, false, mouseTargetPos, nIndex, hero: hero);
                            I++;
                        }
                        else if ((_nocuity == Nocuity.Friendly && _camp == tempCUnit.GetAttributeManager().GetCamp() && _impacts == Impacts.Assist))
                        {
                            m_battlefieldLogic.m_skillLogic.AssistFuntion(null, ref tempCUnit,
                                battleSkillInfo,
                                mouseTargetPos, nIndex, hero: hero);
                            I++;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Picks the unit in _dictObj nearest the point and applies the sub-skill to it if alive and on
    /// the right side. Units farther than 10000 are ignored, and because the test is &lt;=, a later
    /// unit at the same distance replaces an earlier one. If the nearest unit is on the wrong side
    /// nothing happens; the next nearest is not tried.
    /// </summary>
    private void Logic_IE_Single(CHero hero,
        Vector3 mouseTargetPos,
        Nocuity _nocuity,
        Impacts _impacts,
        BattleSkillInfo battleSkillInfo,
        int nIndex)
    {
        float distanceLimit = 10000;
        float distance = 0;
        CUnit tempCUnit = null;
        if (_dictObj != null && _dictObj.Count > 0)
        {
            var _CUnitEnumerator = _dictObj.GetEnumerator();
            while (_CUnitEnumerator.MoveNext())
            {
                distance = Vector3.Distance(mouseTargetPos, _CUnitEnumerator.Current.Value.gameObject.transform.position);
                if (distance <= distanceLimit)
                {
                    distanceLimit = distance;
                    tempCUnit = _CUnitEnumerator.Current.Value;
                }
            }
        }


        if (tempCUnit != null)
        {
            bool isDead = tempCUnit.UnitIsDead();
            if (!isDead)
            {
                if ((_nocuity == Nocuity.Opposite && (_camp != tempCUnit.GetAttributeManager().GetCamp()) && _impacts == Impacts.Harm)
                 || (_nocuity == Nocuity.Both && _impacts == Impacts.Harm)
                )
                {
                    m_battlefieldLogic.m_skillLogic.HarmFunction(null, ref tempCUnit,
                          battleSkillInfo, false, mouseTargetPos, nIndex, hero: hero);
                }
                else if ((_nocuity == Nocuity.Friendly && _camp == tempCUnit.GetAttributeManager().GetCamp() && _impacts == Impacts.Assist))
                {
                    m_battlefieldLogic.m_skillLogic.AssistFuntion(null, ref tempCUnit,
                battleSkillInfo,
                mouseTargetPos, nIndex, hero: hero);
                }
            }
        }
        else
        {
            Debug.Log("----------------find not obj------------------------");
        }
    }
    /// <summary>
    /// After delay, builds a chain of up to _acount units from nPosition and applies the sub-skill
    /// to each in chain order. Between consecutive units it shows a pooled chain-lightning effect
    /// from mid-height to mid-height, released after 0.5 s, unless effects are skipped. Each unit
    /// gets a fresh info whose percent argument grows with its place in the chain.
    /// </summary>
    private IEnumerator PlayLink_IE(CHero hero, Vector3 nPosition,
        STarget _target,
        string nameStr, bool iHit,
        BattleSkillInfo battleSkillInfo,
        float delay, int nIndex)
    {
        int delayFixedCount = 0;
        Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
        for (int i = 0; i < delayFixedCount; i++)
        {
            yield return Yielders.FixedUpdate;
        }
        float radius = battleSkillInfo._radius;
        // m_linkList is shared scratch space reused by each chain.
        m_linkList.Clear();
        int count = battleSkillInfo._acount;
        CollectObject_Link(ref m_linkList, count, radius, nPosition.x, nPosition.z, _target);
        for (int i = 0; i < m_linkList.Count; i++)
        {
            Transform tempTransform = m_linkList[i].gameObject.transform;
            if (i > 0)
            {
                if ((nameStr != null) && (!nameStr.Equals("null")) && !m_skipStatus)
                {
                    GameObject prefab = BattlePrefabManager.Instance.GetBattlePoolObject(nameStr);
                    UVChainLightning link = prefab.GetComponent<UVChainLightning>();

                    prefab.transform.parent = tempTransform.parent;

                    link.start = m_linkList[i - 1].gameObject.transform;

                    link.yOffset_Start = m_linkList[i - 1].GetAttributeManager().GetUnitHeight() * 0.5f;
                    link.target = m_linkList[i].gameObject.transform;
                    link.yOffset_End = m_linkList[i].GetAttributeManager().GetUnitHeight() * 0.5f;
                    float distance = Vector3.Distance(link.target.position, link.start.position);
                    // Jitter is a quarter of the hop length with a floor of 0.5: units 8 apart
                    // give 2, units 1 apart give 0.5.
                    link.displacement = distance * 0.25f;
                    link.displacement = (link.displacement <= 0.5f) ? 0.5f : link.displacement;
                    link.detail = 0.4f;
                    StartCoroutine(ReturnSkill_IE(prefab, nameStr, 0.5f));
                }
            }
            // The value passed to TransformPercentBattleSkillInfo scales with the unit's chain
            // index: with _linkChange 10 the first three units receive 0, 10 and 20. The sid must
            // be in one of the two maps or the indexer throws.
            BattleSkillInfo tempSkillInfo = new BattleSkillInfo(battleSkillInfo._sid);
            // _linkChange is read from linked skills first, then from _skillsMap.
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.TransformPercentBattleSkillInfo(
                battleSkillInfo, ref tempSkillInfo, (_linkSkillsDic.ContainsKey(battleSkillInfo._sid) ? _linkSkillsDic[battleSkillInfo._sid]._linkChange : _skillsMap[battleSkillInfo._sid]._linkChange) * i);
            Logic_IE(hero, m_linkList[i].gameObject.transform.position, false, tempSkillInfo, nIndex);
        }
    }

    /// <summary>
    /// Returns where a skill starts: isBehined 1 mirrors the goal behind the hero along its facing,
    /// 2 uses the hero's position and facing, and any other value returns gold unchanged. The first
    /// two reuse the single m_ArtifactLinePos object, so callers read the result before the next
    /// call.
    /// </summary>
    private GameObject GetGoldPos(GameObject gold, int isBehined)
    {
        if (isBehined == 1)
        {
            GameObject hero = m_battleManager.GetBattlefieldLodgic().GetHero(_camp);
            Quaternion rotation = hero.gameObject.transform.rotation;

            m_ArtifactLinePos.transform.localRotation = rotation;

            // Starts at the goal and moves back along the hero's facing by the goal-to-hero
            // distance: hero at the origin facing +z and goal at (6, 0, 8) gives distance 10 and a
            // point at (6, 0, -2); a goal straight ahead lands on the hero.
            m_ArtifactLinePos.transform.position = gold.transform.position;
            float distance = Vector3.Distance(gold.transform.position, hero.gameObject.transform.position);
            m_ArtifactLinePos.transform.position = m_ArtifactLinePos.transform.position + rotation * Vector3.back * distance;
            return m_ArtifactLinePos;
        }
        else if (isBehined == 2)
        {
            GameObject hero = m_battleManager.GetBattlefieldLodgic().GetHero(_camp);
            Quaternion rotation = hero.gameObject.transform.rotation;

            m_ArtifactLinePos.transform.localRotation = rotation;

            m_ArtifactLinePos.transform.position = hero.transform.position;
            return m_ArtifactLinePos;
        }

        return gold;
    }

    /// <summary>
    /// The same helper object GetGoldPos moves, so callers see its latest position.
    /// </summary>
    public GameObject GetArtifactLinePos()
    {
        return m_ArtifactLinePos;
    }

    #endregion
    #endregion
}
