/*
 * Grants battle mobilization skills to units and casts queued one-shot mobilization skills before
 * the fight begins. InitCommonSkillsLogic reads each side's mobilization entries from Lua and
 * splits them in two: entries without a use count become persistent grants, and the rest become a
 * per-camp queue of castable skills. Persistent grants go to chosen units and are recorded by unit
 * id, so a later refresh can strip them and apply them again. Once the battlefield reports the
 * fight ready and started, Update pops one queued skill per camp each interval; every cast selects
 * targets, then starts coroutines that wait fixed-update steps before showing effects and applying
 * harm or assist through the battlefield's skill logic. When both queues are empty, every troop's
 * war logic is started once, and ClearData drops the state so the component must be initialised
 * again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Pathfinding;

using LuaFramework;
using System;
using DG.Tweening;

public partial class CommonSkillsLogic : MonoBehaviour 
{
    /// <summary>
    /// Releases all mobilization state. The grant lists and the per-camp cast queue are cleared and
    /// set to null, while the target caches are only cleared. Afterwards God_Punishing_Hands_iExist
    /// returns false and Update returns early. InitCommonSkillsLogic must run again before
    /// ClearData or any grant refresh is called, because both read the now-null lists.
    /// </summary>
    public void ClearData()
    {
        for (int i = 0; i < m_mobilization_skill_1.Count; i++)
        {
            MobilizationData m = m_mobilization_skill_1[i];
            m = null;
        }
        m_mobilization_skill_1.Clear();
        m_mobilization_skill_1 = null;
        for (int i = 0; i < m_mobilization_skill_2.Count; i++)
        {
            MobilizationData m = m_mobilization_skill_2[i];
            m = null;
        }
        m_mobilization_skill_2.Clear();
        m_mobilization_skill_2 = null;
        // Each recorded list of grants per unit id is emptied before the map itself is dropped;
        // skills already given to units stay on them, since nothing here calls the remove paths.
        foreach (KeyValuePair<uint, List<MobilizationData>> pair in m_mobilization_skill_1_record)
        {
            List<MobilizationData> ml = pair.Value;
            if (ml != null && ml.Count > 0)
            {
                ml.Clear();
            }
        }
        m_mobilization_skill_1_record.Clear();
        m_mobilization_skill_1_record = null;


        for (int i = 0; i < m_God_Punishing_Hands_1.Count; i++)
        {
            MobilizationData m = m_God_Punishing_Hands_1[i];
            m = null;
        }
        m_God_Punishing_Hands_1.Clear();
        m_God_Punishing_Hands_1 = null;
        for (int i = 0; i < m_God_Punishing_Hands_2.Count; i++)
        {
            MobilizationData m = m_God_Punishing_Hands_2[i];
            m = null;
        }
        m_God_Punishing_Hands_2.Clear();
        m_God_Punishing_Hands_2 = null;
        foreach (KeyValuePair<int, List<BattleSequenceSkillInfo>> pair in m_God_Punishing_Hands)
        {
            List<BattleSequenceSkillInfo> ml = pair.Value;
            if (ml != null)
            {
                int m = 0;
                while (m < ml.Count)
                {
                    ml[m] = null;
                    m++;
                }
                ml.Clear();
            }
        }
        m_God_Punishing_Hands.Clear();
        m_God_Punishing_Hands = null;
        // m_dictObj, m_dictTroop and m_SelectObj are only emptied, not nulled, so they stay usable
        // until the next initialisation replaces them.
        m_dictObj.Clear();
        m_dictTroop.Clear();
        m_SelectObj.Clear();
        // Resetting both flags lets a fresh initialisation run the cast queue again and start the
        // fight once more.
        m_God_Punishing_Hands_end = false;
        m_Fighting = false;
    }
    /// <summary>
    /// Wires the component to a battle and builds all mobilization state in a fixed order: entries
    /// are loaded first, the cast queue is built from the use-counted entries, and only then are
    /// persistent grants applied to every troop. It always returns true.
    /// </summary>
    public bool InitCommonSkillsLogic(BattleManager nBattleManager, ref Dictionary<uint, CTroop> nTroopDic, GameObject nGameobject)
    {
        m_battleField = nGameobject;
        m_BattleManager = nBattleManager;
        m_BattlefieldLogic = nBattleManager.GetBattlefieldLodgic();
        // Stores a reference to the caller's troop map, so troops added to or removed from it
        // later are seen by Update, StartFight and the refresh overloads.
        m_troopObjDic = nTroopDic;
        // Starting the elapsed time equal to the interval (1.0 against 1.0) makes the first queued
        // cast fire on the first frame the fight is running, not one second later.
        m_PutIntoTimeCur = 1.0f;
        m_PutIntoTimeInterval = 1.0f;
        m_God_Punishing_Hands_end = false;
        m_Fighting = false;
        // Fresh collections are made on every call, so a second initialisation starts with empty
        // queues and an empty record even without ClearData.
        m_dictObj = new Dictionary<uint, CUnit>();
        m_SelectObj = new List<CUnit>();
        m_dictTroop = new Dictionary<uint, CTroop>();
        m_mobilization_skill_1 = new List<MobilizationData>();
        m_mobilization_skill_2 = new List<MobilizationData>();
        m_mobilization_skill_1_record = new Dictionary<uint, List<MobilizationData>>();
        m_God_Punishing_Hands_1 = new List<MobilizationData>();
        m_God_Punishing_Hands_2 = new List<MobilizationData>();
        m_God_Punishing_Hands = new Dictionary<int, List<BattleSequenceSkillInfo>>();
        // Fills the four lists from Lua; outside the Battle scene they stay empty, so no grants or
        // casts happen.
        OnMobilizationData(ref m_mobilization_skill_1, ref m_mobilization_skill_2, ref m_God_Punishing_Hands_1, ref m_God_Punishing_Hands_2, (SceneName)nBattleManager.m_modeOfOperation);
        OnGod_Punishing_HandsData(ref m_God_Punishing_Hands, m_God_Punishing_Hands_1, m_God_Punishing_Hands_2);
        // Passing false applies every persistent entry whatever its _assignmented_by_fighting
        // value; the record is still empty here, so nothing is stripped on this first pass.
        OnUpdateUnitSkill_By_Mobilization(ref nTroopDic, ref m_mobilization_skill_1, ref m_mobilization_skill_2, ref m_mobilization_skill_1_record, false);
        return true;
    }
    /// <summary>
    /// Turns the use-counted entries of each side into ready-to-cast skill info, keyed 1 for the
    /// own side and 2 for the other. A side with no such entries gets no key, which
    /// Execute_God_Punishing_Hand treats as nothing to cast. Dictionary.Add throws on a repeated
    /// key, so this expects a freshly created map.
    /// </summary>
    private void OnGod_Punishing_HandsData(ref Dictionary<int, List<BattleSequenceSkillInfo>> nGod_Punishing_Hands, List<MobilizationData> nGod_Punishing_Hands_1, List<MobilizationData> nGod_Punishing_Hands_2)
    {
        if (nGod_Punishing_Hands_1 != null && nGod_Punishing_Hands_1.Count > 0)
        {
            List<BattleSequenceSkillInfo> mbss = new List<BattleSequenceSkillInfo>();
            OnGod_Punishing_HandsData(ref mbss, ref nGod_Punishing_Hands_1);
            nGod_Punishing_Hands.Add(1, mbss);
        }
        if (nGod_Punishing_Hands_2 != null && nGod_Punishing_Hands_2.Count > 0)
        {
            List<BattleSequenceSkillInfo> mbss = new List<BattleSequenceSkillInfo>();
            OnGod_Punishing_HandsData(ref mbss, ref nGod_Punishing_Hands_2);
            nGod_Punishing_Hands.Add(2, mbss);
        }
    }
    /// <summary>
    /// Builds one BattleSequenceSkillInfo per entry in list order, and that order becomes the cast
    /// order, because the queue is always consumed from index 0.
    /// </summary>
    private void OnGod_Punishing_HandsData(ref List<BattleSequenceSkillInfo> nList, ref List<MobilizationData> nGod_Punishing_Hands)
    {
        for (int i = 0; i < nGod_Punishing_Hands.Count; i++)
        {
            MobilizationData mandata = nGod_Punishing_Hands[i];
            BattleSequenceSkillInfo mbss = new BattleSequenceSkillInfo();
            // The base info is fetched by sid and then raised to the entry's level and intensify
            // level. The skill's resources are prepared through initBattleSkillsResData before any
            // cast needs them.
            BattleSkillsManager.Instance.GetSequenceSkillInfo(mandata._sid, ref mbss);
            BattleSkillsManager.Instance.UpdateSkillInfo(ref mbss, mandata._lev, mandata._intensifyLev, 0);
            BattleSkillsManager.Instance.initBattleSkillsResData(mandata._sid, true, 90000000, 1);

            nList.Add(mbss);
        }
    }
    /// <summary>
    /// Appends a new default MobilizationData to the own-side list when nCamp is 1, and to the
    /// enemy list for any other value. Nothing applies it to units until a grant refresh runs.
    /// </summary>
    public void OnMobilization_Skill_Add(int nSkillsType, int sid, int value, int nCamp)
    {
        MobilizationData temp = new MobilizationData();
        if (nCamp == 1)
        {
            m_mobilization_skill_1.Add(temp);
        }
        else
        {
            m_mobilization_skill_2.Add(temp);
        }
    }
    /// <summary>
    /// 
    /// 接口数据
    /// 技能Id
    /// 技能等级
    /// 技能战斗强化等级
    /// 技能类型
    ///              1受动技能
    ///              2被动技能
    /// </summary>
    /// <param name="nMobilization_skill_1"></param>
    /// <param name="nMobilization_skill_2"></param>
    private void OnMobilizationData(ref List<MobilizationData> nMobilization_skill_1, ref List<MobilizationData> nMobilization_skill_2, ref List<MobilizationData> nGod_Punishing_Hands_1, ref List<MobilizationData> nGod_Punishing_Hands_2, SceneName nSceneName)
    {
        // Mobilization is loaded only for the Battle scene; any other mode returns with the lists
        // left as created.
        if (nSceneName != SceneName.Battle)
            return;
        // Asks the Lua function GetMobilizationData for the data. Only the first returned value is
        // read, as a table holding the MyMobilization and OtherMobilization arrays.
        object[] _ArrMobilizationData = Util.CallMethod("GlobalFunc", "GetMobilizationData");
        if (_ArrMobilizationData == null || _ArrMobilizationData.Length <= 0)
        {
            Debug.Log("find not GetMobilizationData data ");
            return;
        }
        //读字段
        object[] _ArrMyMobilization = BattleSkillsManager.Instance.GetSkillinfo_Common_Table(_ArrMobilizationData[0], "MyMobilization");
        int i = 0;
        //我方战斗动员
        if (_ArrMyMobilization != null && _ArrMyMobilization.Length > 0)
        {
            for (i = 0; i < _ArrMyMobilization.Length; i++)
            {
                OnUpdateMobilizationData(ref nMobilization_skill_1, ref nGod_Punishing_Hands_1, _ArrMyMobilization[i]);
            }
        }
        // OtherMobilization is read the same way and fills the enemy-side lists, which later
        // become queue key 2 and the grants applied for Camp.Enemy.
        object[] _ArrOtherMobilization = BattleSkillsManager.Instance.GetSkillinfo_Common_Table(_ArrMobilizationData[0], "OtherMobilization");
        //敌方战斗动员
        if (_ArrOtherMobilization != null && _ArrOtherMobilization.Length > 0)
        {
            for (i = 0; i < _ArrOtherMobilization.Length; i++)
            {
                OnUpdateMobilizationData(ref nMobilization_skill_2, ref nGod_Punishing_Hands_2, _ArrOtherMobilization[i]);
            }
        }
    }
    /// <summary>
    /// Reads sid, lev, intensifyLev and ntype from one Lua table entry, then fills in the
    /// targeting, use count and fighting-assignment fields from the loaded skill tables. The
    /// dictionary indexers throw KeyNotFoundException when the sid is missing from the table that
    /// ntype selects.
    /// </summary>
    private void OnUpdateMobilizationData(ref List<MobilizationData> nMobilization_skill, ref List<MobilizationData> nGod_Punishing_Hands, object mobilization)
    {
        int _sid = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(mobilization, "sid");
        int _lev = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(mobilization, "lev");
        int _intensifyLev = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(mobilization, "intensifyLev");
        int _ntype = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(mobilization, "ntype");
        MobilizationData battleMobilization = new MobilizationData();
        battleMobilization._sid = _sid;
        battleMobilization._lev = _lev;
        battleMobilization._intensifyLev = _intensifyLev;
        battleMobilization._ntype = _ntype;

        // Type 2 entries are read from the passive table, which alone supplies _influenced; every
        // other type is read from the active table and gets _influenced 0.
        if (_ntype == 2)
        {
            battleMobilization._skills_auto_location = BattleSkillsManager.Instance.BattleSequenceSkillInfo_PasDic[_sid]._skills_auto_location;
            battleMobilization._useTimes = BattleSkillsManager.Instance.BattleSequenceSkillInfo_PasDic[_sid]._useTimes;
            battleMobilization._assignmented_by_fighting = BattleSkillsManager.Instance.BattleSequenceSkillInfo_PasDic[_sid]._assignmented_by_fighting;
            battleMobilization._influenced = BattleSkillsManager.Instance.BattleSequenceSkillInfo_PasDic[_sid]._influenced;
        }
        else
        {
            battleMobilization._skills_auto_location = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._skills_auto_location;
            battleMobilization._useTimes = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._useTimes;
            battleMobilization._assignmented_by_fighting = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._assignmented_by_fighting;
            battleMobilization._influenced = 0;
        }
        // The use count decides the entry's path. A count of zero or less makes it a persistent
        // grant applied to units. A positive count, e.g. 1, sends it to the cast queue instead,
        // where it is popped and cast once before the fight starts.
        if (battleMobilization._useTimes <= 0)
        {
            nMobilization_skill.Add(battleMobilization);
        }
        else
        {
            nGod_Punishing_Hands.Add(battleMobilization);
            Debug.Log("有使用次数的另外容器赋加----------------------------");
        }
    }
    /// <summary>
    /// Applies the current persistent grants to a single troop, for example one joining during the
    /// battle. With nSupportTroop true, only entries whose _assignmented_by_fighting is above 0 are
    /// given. Unlike the whole-map refresh, nothing is stripped first.
    /// </summary>
    public void OnUpdateUnitSkill_By_Mobilization(ref CTroop nTroop, bool nSupportTroop)
    {
        OnUpdateUnitSkill_By_Mobilization(ref nTroop, ref this.m_mobilization_skill_1, ref this.m_mobilization_skill_2, ref this.m_mobilization_skill_1_record, nSupportTroop);
    }
    /// <summary>
    /// 增益效果刷新调用
    /// </summary>
    /// <param name="nSupportTroop"></param>
    public void OnUpdateUnitSkill_By_Mobilization(bool nSupportTroop)
    {
        // Strips every recorded grant and reapplies all persistent grants across the full troop
        // map, so buffs follow whichever troops the target rules pick now.
        OnUpdateUnitSkill_By_Mobilization(ref m_troopObjDic, ref this.m_mobilization_skill_1, ref this.m_mobilization_skill_2, ref this.m_mobilization_skill_1_record, nSupportTroop);
    }
    /// <summary>
    /// 刷新战士兵技能赋值专用
    /// </summary>
    /// <param name="nTroop"></param>
    /// <param name="nMobilization_skill_1"></param>
    /// <param name="nMobilization_skill_2"></param>
    /// <param name="nMobilization_skill_1_record"></param>
    private void OnUpdateUnitSkill_By_Mobilization(ref CTroop nTroop, ref List<MobilizationData> nMobilization_skill_1, ref List<MobilizationData> nMobilization_skill_2, ref Dictionary<uint, List<MobilizationData>> nMobilization_skill_1_record, bool nSupportTroop)
    {
        // Own-side entries are applied as Camp.Self and recorded under their unit ids.
        for (int i = 0; i < nMobilization_skill_1.Count; i++)
        {
            MobilizationData mbd = nMobilization_skill_1[i];
            OnUpdateUnitSkill_By_Mobilization(Camp.Self, ref nTroop, ref mbd, ref nMobilization_skill_1_record, nSupportTroop);
        }
        // Enemy-side grants on this path get a null record, so OnUpdateMobilizationRecord returns
        // without storing them, and a later full refresh does not remove them.
        Dictionary<uint, List<MobilizationData>> nMobilization_skill_1_record_enemy = null;
        for (int i = 0; i < nMobilization_skill_2.Count; i++)
        {
            MobilizationData mbd = nMobilization_skill_2[i];
            OnUpdateUnitSkill_By_Mobilization(Camp.Enemy, ref nTroop, ref mbd, ref nMobilization_skill_1_record_enemy, nSupportTroop);
        }
    }
    /// <summary>
    /// Full refresh. Removing the old grants first stops a re-run from adding the same skill twice
    /// to a unit that was already chosen. It also lets selection move a grant to a different unit
    /// when troop stats have changed.
    /// </summary>
    private void OnUpdateUnitSkill_By_Mobilization(ref Dictionary<uint, CTroop> nTroopDic, ref List<MobilizationData> nMobilization_skill_1, ref List<MobilizationData> nMobilization_skill_2, ref Dictionary<uint, List<MobilizationData>> nMobilization_skill_1_record, bool nSupportTroop)
    {
        OnUpdateMobilizationRecord(ref nTroopDic, ref nMobilization_skill_1_record);
        for (int i = 0; i < nMobilization_skill_1.Count; i++)
        {
            MobilizationData mbd = nMobilization_skill_1[i];
            OnUpdateUnitSkill_By_Mobilization(Camp.Self, ref nTroopDic, ref mbd, ref nMobilization_skill_1_record, nSupportTroop);
        }
        // Enemy grants share the same record, so the refresh above strips them as well.
        Dictionary<uint, List<MobilizationData>> nMobilization_skill_1_record_enemy = nMobilization_skill_1_record;
        for (int i = 0; i < nMobilization_skill_2.Count; i++)
        {
            MobilizationData mbd = nMobilization_skill_2[i];
            OnUpdateUnitSkill_By_Mobilization(Camp.Enemy, ref nTroopDic, ref mbd, ref nMobilization_skill_1_record_enemy, nSupportTroop);
        }
        // Called once after both sides have been applied, not once per grant.
        BattleSkillsManager.Instance.initBattleSkillsObjectToPool(true);
    }
    /// <summary>
    /// Applies one entry to the units of a single troop, choosing the unit by the entry's
    /// _skills_auto_location read as a DesType rule. Random and the Opposite rules do nothing on
    /// this path.
    /// </summary>
    private void OnUpdateUnitSkill_By_Mobilization(Camp nCamp, ref CTroop nTroops, ref MobilizationData nMobilizationData, ref Dictionary<uint, List<MobilizationData>> nMobilization_skill_1_record, bool nSupportTroop)
    {
        int _ntype = nMobilizationData._ntype;
        // _value packs level and intensify level into one int as lev + intensifyLev * 1000. For
        // lev 5 and intensifyLev 2 this gives 2005, which is passed as the value argument of the
        // add calls.
        int _intensifyLevSum = 1000;
        int _value = nMobilizationData._lev + nMobilizationData._intensifyLev * _intensifyLevSum;
        int _useTimes = nMobilizationData._useTimes;
        int _assigned_by_fightig = nMobilizationData._assignmented_by_fighting;

        // During a support refresh, entries whose _assignmented_by_fighting is 0 or less are
        // skipped, so only entries marked above 0 reach reinforcing troops.
        if (nSupportTroop && nMobilizationData._assignmented_by_fighting <= 0)
        {
            return;
        }
        // Each side's skills go only to a troop whose units belong to that side's camp.
        foreach (KeyValuePair<uint, CUnit> pair in nTroops.UnitsMap)
        {
            // The camp is read from the first unit only, and the loop breaks after it; an empty
            // troop skips the check and goes on to targeting.
            if (pair.Value.GetAttributeManager().GetCamp() != (int)nCamp)
                return;
            break;
        }
        DesType curNodeType = (DesType)(nMobilizationData._skills_auto_location);
        switch (curNodeType)
        {
            case DesType.Random:
                break;
            case DesType.Friend_Troop_Min_Hp_Unit_Min_Hp:
                {
                    CUnit u = BattleToolkits.FindUnit_With_Hp(nTroops.UnitsMap, 1, null);
                    
                    if (u != null)
                    {
                        // Type 2 entries become passive skills and are also registered in the
                        // initiative manager's common list together with _influenced; other types
                        // are added as active unit skills. Both paths pass the unit's leader.
                        if (_ntype == 2)
                        {
                            u.GetPassivenessManager().AddOnePassivitySkill(nMobilizationData._sid, _value, u.GetAttributeManager().GetLeader());
                            u.GetInitiativenessManager().AddOnePassivitySkill_To_Common(nMobilizationData._sid, nMobilizationData._influenced);
                        }
                        else
                        {
                            u.GetInitiativenessManager().AddOneSkill_Unit(nMobilizationData._sid, _value, u.GetAttributeManager().GetLeader());
                        }
                        // Each grant is recorded under the unit's uid so the next full refresh can
                        // remove exactly this skill from this unit.
                        OnUpdateMobilizationRecord(u.GetAttributeManager().GetUID(), ref nMobilizationData, ref nMobilization_skill_1_record);
                    }
                }
                break;
            case DesType.Opposite_Troop_Max_Atk_Unit_Max_Atk:
                break;
            case DesType.Friend_Troop_Max_Atk_Unit_Max_Atk:
                {
                    CUnit u = BattleToolkits.FindUnit_With_AttackValue(nTroops.UnitsMap, 0);

                    if (u != null)
                    {
                        if (_ntype == 2)
                        {
                            u.GetPassivenessManager().AddOnePassivitySkill(nMobilizationData._sid, _value, u.GetAttributeManager().GetLeader());
                            u.GetInitiativenessManager().AddOnePassivitySkill_To_Common(nMobilizationData._sid, nMobilizationData._influenced);
                        }
                        else
                        {
                            u.GetInitiativenessManager().AddOneSkill_Unit(nMobilizationData._sid, _value, u.GetAttributeManager().GetLeader());
                        }
                        OnUpdateMobilizationRecord(u.GetAttributeManager().GetUID(), ref nMobilizationData, ref nMobilization_skill_1_record);
                    }
                }
                break;
            case DesType.Opposite_Troop_Max_Amount_Unit_Max_Hp:
                break;
            case DesType.Friend_Troop_Max_Hp_Unit_Require_Near_Distance_Warrior:
                {
                    CUnit u = BattleToolkits.FindUnit_With_Hp(nTroops.UnitsMap, 0);
                    
                    if (u != null)
                    {
                        if (_ntype == 2)
                        {
                            u.GetPassivenessManager().AddOnePassivitySkill(nMobilizationData._sid, _value, u.GetAttributeManager().GetLeader());
                            u.GetInitiativenessManager().AddOnePassivitySkill_To_Common(nMobilizationData._sid, nMobilizationData._influenced);
                        }
                        else
                        {
                            u.GetInitiativenessManager().AddOneSkill_Unit(nMobilizationData._sid, _value, u.GetAttributeManager().GetLeader());
                        }
                        OnUpdateMobilizationRecord(u.GetAttributeManager().GetUID(), ref nMobilizationData, ref nMobilization_skill_1_record);
                    }
                }
                break;
            case DesType.Opposite_Troop_Max_Atk_Unit_Require_Long_Distance_Warrior:
                break;
            case DesType.Friend_Troop_Race_Human:
            case DesType.Friend_Troop_Race_Orcs:
            case DesType.Friend_Troop_Race_Forest:
            case DesType.Friend_Troop_Race_Ghost:
            case DesType.Friend_Troop_Race_Hell:
            case DesType.Friend_Troop_Race_Machine:
            case DesType.Friend_Troop_Race_Nagas:
                {
                    // Race targets are numbered 100 above the Army_Race values, so the race is the
                    // location minus 100; a location of 103, for example, selects race 3.
                    Army_Race race = (Army_Race)(nMobilizationData._skills_auto_location - 100);
                    // In the single-troop path the troop's own Race must match. Then every unit in
                    // the troop receives the skill and its own record entry.
                    if ((int)race == nTroops.Race)
                    {
                        foreach (KeyValuePair<uint, CUnit> pair in nTroops.UnitsMap)
                        {
                            CUnit u = pair.Value;
                            if (_ntype == 2)
                            {
                                u.GetPassivenessManager().AddOnePassivitySkill(nMobilizationData._sid, _value, u.GetAttributeManager().GetLeader());
                                u.GetInitiativenessManager().AddOnePassivitySkill_To_Common(nMobilizationData._sid, nMobilizationData._influenced);
                            }
                            else
                            {
                                u.GetInitiativenessManager().AddOneSkill_Unit(nMobilizationData._sid, _value, u.GetAttributeManager().GetLeader());
                            }
                            OnUpdateMobilizationRecord(u.GetAttributeManager().GetUID(), ref nMobilizationData, ref nMobilization_skill_1_record);
                        }
                    }
                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Applies one entry across the whole troop map. It first picks a troop of nCamp by the target
    /// rule and then a unit inside that troop, so each entry lands on one unit. The exception is
    /// the race targets, which cover every unit of every matching troop.
    /// </summary>
    private void OnUpdateUnitSkill_By_Mobilization(Camp nCamp, ref Dictionary<uint, CTroop> nTroopDic, ref MobilizationData nMobilizationData, ref Dictionary<uint, List<MobilizationData>> nMobilization_skill_1_record, bool nSupportTroop)
    {
        int _ntype = nMobilizationData._ntype;
        int _intensifyLevSum = 1000;
        int _value = nMobilizationData._lev + nMobilizationData._intensifyLev * _intensifyLevSum;
        int _useTimes = nMobilizationData._useTimes;
        int _assigned_by_fightig = nMobilizationData._assignmented_by_fighting;

        if (nSupportTroop && nMobilizationData._assignmented_by_fighting <= 0)
        {
            return;
        }
        // Random, Opposite_Troop_Max_Atk_Unit_Max_Atk, Opposite_Troop_Max_Amount_Unit_Max_Hp and
        // any unlisted value fall through without granting anything.
        switch ((DesType)(nMobilizationData._skills_auto_location))
        {
            case DesType.Random:
                break;
            case DesType.Friend_Troop_Min_Hp_Unit_Min_Hp:
                {
                    uint nMinHp_TrooID;
                    // Demanded_Troop_Min_Hp writes the chosen troop id to nMinHp_TrooID. The id
                    // must be above 0 and present in the map before the troop is used, so an empty
                    // camp grants nothing.
                    BattleToolkits.Demanded_Troop_Min_Hp(out nMinHp_TrooID, (int)nCamp, nTroopDic, null);
                    if (nMinHp_TrooID > 0 && nTroopDic.ContainsKey(nMinHp_TrooID))
                    {
                        CTroop nMinHp_TrooObj = nTroopDic[nMinHp_TrooID];
                        // Within the chosen troop, the unit is picked by FindUnit_With_Hp with
                        // mode 1 and a null filter, the same call the single-troop path uses for
                        // this rule.
                        CUnit u = BattleToolkits.FindUnit_With_Hp(nMinHp_TrooObj.UnitsMap, 1, null);
                        if (u != null)
                        {
                            if (_ntype == 2)
                            {
                                u.GetPassivenessManager().AddOnePassivitySkill(nMobilizationData._sid, _value, u.GetAttributeManager().GetLeader());
                                u.GetInitiativenessManager().AddOnePassivitySkill_To_Common(nMobilizationData._sid, nMobilizationData._influenced);
                            }
                            else
                            {
                                u.GetInitiativenessManager().AddOneSkill_Unit(nMobilizationData._sid, _value, u.GetAttributeManager().GetLeader());
                            }
                            OnUpdateMobilizationRecord(u.GetAttributeManager().GetUID(), ref nMobilizationData, ref nMobilization_skill_1_record);
                        }
                    }
                }
                break;
            case DesType.Opposite_Troop_Max_Atk_Unit_Max_Atk:
                break;
            case DesType.Opposite_Troop_Max_Amount_Unit_Max_Hp:
                break;
            case DesType.Friend_Troop_Max_Atk_Unit_Max_Atk:
                {
                    uint nMaxAtk_TrooID;
                   
                    BattleToolkits.Demanded_Troop_Max_Atk(out nMaxAtk_TrooID, (int)nCamp, nTroopDic);

                    if (nMaxAtk_TrooID > 0 && nTroopDic.ContainsKey(nMaxAtk_TrooID))
                    {
                        CTroop nMaxAtk_TroopObj = nTroopDic[nMaxAtk_TrooID];
                        // Within the strongest-attack troop, the unit is chosen by
                        // FindUnit_With_AttackValue with mode 0.
                        CUnit u = BattleToolkits.FindUnit_With_AttackValue(nMaxAtk_TroopObj.UnitsMap, 0);
                        if (u != null)
                        {
                            if (_ntype == 2)
                            {
                                u.GetPassivenessManager().AddOnePassivitySkill(nMobilizationData._sid, _value, u.GetAttributeManager().GetLeader());
                                u.GetInitiativenessManager().AddOnePassivitySkill_To_Common(nMobilizationData._sid, nMobilizationData._influenced);
                            }
                            else
                            {
                                u.GetInitiativenessManager().AddOneSkill_Unit(nMobilizationData._sid, _value, u.GetAttributeManager().GetLeader());
                            }

                            OnUpdateMobilizationRecord(u.GetAttributeManager().GetUID(), ref nMobilizationData, ref nMobilization_skill_1_record);
                        }
                    }
                }
                break;
            // This rule picks from the opposite camp even though it is a grant, so an own-side
            // entry lands on a unit of the other side.
            case DesType.Opposite_Troop_Max_Atk_Unit_Require_Long_Distance_Warrior:
                {
                    // The camp is flipped: Camp.Self maps to camp 2, and any other nCamp maps to
                    // camp 1.
                    int nUnitCamp = nCamp != Camp.Self ? 1 : 2;
                    BattleToolkits.TempInt.Clear();
                    // TempInt is a shared scratch list of BattleToolkits, so it is cleared before
                    // it is filled with that camp's long-range troops.
                    BattleToolkits.Demanded_Troop_Career_Long(ref BattleToolkits.TempInt, nUnitCamp, nTroopDic);
                    uint nMost_TrooID;
                    // If no long-range troop is found, the strongest-attack troop is chosen from
                    // the whole camp; otherwise only the long-range ids are compared. An enemy
                    // made only of melee troops, for example, still yields its highest-attack
                    // troop.
                    if (BattleToolkits.TempInt.Count <= 0)
                    {
                        BattleToolkits.Demanded_Troop_Max_Atk(out nMost_TrooID, nUnitCamp, nTroopDic);
                    }
                    else
                    {
                        BattleToolkits.Demanded_Troop_Max_Atk(out nMost_TrooID, BattleToolkits.TempInt, nTroopDic);
                    }
                    if (nMost_TrooID > 0 && nTroopDic.ContainsKey(nMost_TrooID))
                    {
                        CTroop nMost_TroopObj = nTroopDic[nMost_TrooID];
                        CUnit u = BattleToolkits.FindUnit_With_Hp(nMost_TroopObj.UnitsMap, 0);
                        if (u != null)
                        {

                            if (_ntype == 2)
                            {
                                u.GetPassivenessManager().AddOnePassivitySkill(nMobilizationData._sid, _value, u.GetAttributeManager().GetLeader());
                                u.GetInitiativenessManager().AddOnePassivitySkill_To_Common(nMobilizationData._sid, nMobilizationData._influenced);
                            }
                            else
                            {
                                u.GetInitiativenessManager().AddOneSkill_Unit(nMobilizationData._sid, _value, u.GetAttributeManager().GetLeader());
                            }
                            OnUpdateMobilizationRecord(u.GetAttributeManager().GetUID(), ref nMobilizationData, ref nMobilization_skill_1_record);
                        }
                    }
                }
                break;
            // The near-range rule stays in nCamp. It prefers near-range troops and picks among
            // them through Demanded_Troop_Max_Amount, falling back to all of the camp's troops
            // when none are near-range.
            case DesType.Friend_Troop_Max_Hp_Unit_Require_Near_Distance_Warrior:
                {
                    BattleToolkits.TempInt.Clear();
                    BattleToolkits.Demanded_Troop_Career_Near(ref BattleToolkits.TempInt, (int)nCamp, nTroopDic);
                    uint nMost_TrooID;
                    if (BattleToolkits.TempInt.Count <= 0)
                    {
                        BattleToolkits.Demanded_Troop_Max_Amount(out nMost_TrooID, (int)nCamp, nTroopDic);
                    }
                    else
                    {
                        BattleToolkits.Demanded_Troop_Max_Amount(out nMost_TrooID, BattleToolkits.TempInt, nTroopDic);
                    }
                    if (nMost_TrooID > 0 && nTroopDic.ContainsKey(nMost_TrooID))
                    {
                        CTroop nMost_TroopObj = nTroopDic[nMost_TrooID];
                        CUnit u = BattleToolkits.FindUnit_With_Hp(nMost_TroopObj.UnitsMap, 0);

                        if (u != null)
                        {
                            if (_ntype == 2)
                            {
                                u.GetPassivenessManager().AddOnePassivitySkill(nMobilizationData._sid, _value, u.GetAttributeManager().GetLeader());
                                u.GetInitiativenessManager().AddOnePassivitySkill_To_Common(nMobilizationData._sid, nMobilizationData._influenced);
                            }
                            else
                            {
                                u.GetInitiativenessManager().AddOneSkill_Unit(nMobilizationData._sid, _value, u.GetAttributeManager().GetLeader());
                            }
                            OnUpdateMobilizationRecord(u.GetAttributeManager().GetUID(), ref nMobilizationData, ref nMobilization_skill_1_record);
                        }
                    }
                }
                break;
            case DesType.Friend_Troop_Race_Human:
            case DesType.Friend_Troop_Race_Orcs:
            case DesType.Friend_Troop_Race_Forest:
            case DesType.Friend_Troop_Race_Ghost:
            case DesType.Friend_Troop_Race_Hell:
            case DesType.Friend_Troop_Race_Machine:
            case DesType.Friend_Troop_Race_Nagas:
                {
                    Army_Race race = (Army_Race)(nMobilizationData._skills_auto_location - 100);
                    BattleToolkits.TempUInt.Clear();
                    // TempUInt, another shared scratch list, receives the ids of every nCamp troop
                    // of that race; each id is then read straight from the map.
                    BattleToolkits.Demanded_Troop_Race(ref BattleToolkits.TempUInt, (int)nCamp, race, nTroopDic);
                    for (int i = 0; i < BattleToolkits.TempUInt.Count; i++)
                    {
                        uint _key = BattleToolkits.TempUInt[i];

                        CTroop _troop = nTroopDic[_key];
                        foreach (KeyValuePair<uint, CUnit> pair in _troop.UnitsMap)
                        {
                            CUnit u = pair.Value;
                            if (_ntype == 2)
                            {
                                u.GetPassivenessManager().AddOnePassivitySkill(nMobilizationData._sid, _value, u.GetAttributeManager().GetLeader());
                                u.GetInitiativenessManager().AddOnePassivitySkill_To_Common(nMobilizationData._sid, nMobilizationData._influenced);
                            }
                            else
                            {
                                u.GetInitiativenessManager().AddOneSkill_Unit(nMobilizationData._sid, _value, u.GetAttributeManager().GetLeader());
                            }
                            OnUpdateMobilizationRecord(u.GetAttributeManager().GetUID(), ref nMobilizationData, ref nMobilization_skill_1_record);
                        }
                    }
                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Appends the entry to the list kept for uid and creates that list on first use; a null record
    /// means grants are not tracked. One unit can hold several entries, and one entry can appear
    /// under many uids.
    /// </summary>
    private void OnUpdateMobilizationRecord(uint uid, ref MobilizationData nMobilizationData, ref Dictionary<uint, List<MobilizationData>> nMobilization_skill_1_record)
    {
        if (nMobilization_skill_1_record == null)
        {
            return;
        }
        if (!nMobilization_skill_1_record.ContainsKey(uid))
        {
            List<MobilizationData> mbdList = new List<MobilizationData>();
            mbdList.Add(nMobilizationData);
            nMobilization_skill_1_record.Add(uid, mbdList);
        }
        else
        {
            List<MobilizationData> mbdList = nMobilization_skill_1_record[uid];
            mbdList.Add(nMobilizationData);
        }
    }
    /// <summary>
    /// Undoes every recorded grant, using the same type split as the add paths, and then empties
    /// the record so the caller can reapply from scratch.
    /// </summary>
    private void OnUpdateMobilizationRecord(ref Dictionary<uint, CTroop> nTroopDic, ref Dictionary<uint, List<MobilizationData>> nMobilization_skill_1_record)
    {
        if (nMobilization_skill_1_record == null)
        {
            return;
        }
        foreach (KeyValuePair<uint, List<MobilizationData>> pair in nMobilization_skill_1_record)
        {
            // Units are looked up by uid through the battlefield logic. When none is found, that
            // uid's entries are skipped but still dropped with the rest of the record.
            CUnit u = m_BattlefieldLogic.FindUnit_By_ID(pair.Key);
            List<MobilizationData> mbdList = pair.Value;
            if (mbdList != null && mbdList.Count > 0)
            {
                for (int i = 0; i < mbdList.Count; i++)
                {
                    MobilizationData mbd = mbdList[i];
                    if (u == null)
                    {
                        continue;
                    }

                    // Type 2 entries were added as a passive skill plus a common-list skill, so
                    // both are removed; other types were added as unit skills.
                    if (mbd._ntype == 2)
                    {
                        u.GetPassivenessManager().RemoveOnePassivitySkill(mbd._sid, u.GetAttributeManager().GetLeader());
                        u.GetInitiativenessManager().RemoveOnePassivitySkill_To_Common(mbd._sid);
                    }
                    else
                    {
                        u.GetInitiativenessManager().RemoveOneSkill_Unit(mbd._sid, u.GetAttributeManager().GetLeader());
                    }
                    
                }
                mbdList.Clear();
            }
        }
        nMobilization_skill_1_record.Clear();
    }
    /// <summary>
    /// Starts every troop's war logic in the stored map with the identity rotation, then switches
    /// hero behaviour to manual updates. Update calls this once, after both cast queues are empty.
    /// </summary>
    private void StartFight()
    {
        Dictionary<uint, CTroop>.Enumerator emu = m_troopObjDic.GetEnumerator();
        while (emu.MoveNext())
        {
            CTroop troop = emu.Current.Value;
            m_BattlefieldLogic.Attend_A_War_Logic_Start(ref troop, false, Quaternion.identity);
        }
        m_BattlefieldLogic.HeroBehaviorMgr.SetUpdateManual();
    }
    /// <summary>
    /// Reports whether any camp still has a queue key. A list that has been emptied under an
    /// existing key still counts, because only the key count is checked.
    /// </summary>
    public bool God_Punishing_Hands_iExist()
    {
        if (m_God_Punishing_Hands == null || m_God_Punishing_Hands.Count <= 0)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Drives the pre-fight cast sequence. Nothing happens without a battlefield or without queue
    /// keys, or unless the battlefield is ready, started and not over.
    /// </summary>
    void Update()
    {
        if (m_BattlefieldLogic == null)
            return;
        if (m_God_Punishing_Hands == null || m_God_Punishing_Hands.Count <= 0)
        {
            return;
        }
        if (m_BattlefieldLogic.ReadyFight_Bool == true && m_BattlefieldLogic.StartFight_Bool == true && m_BattlefieldLogic.OverFight == false)
        {
            // Elapsed time grows only while the fight is running, so time before the start or
            // after the end does not count toward the next cast.
            m_PutIntoTimeCur += Time.deltaTime;
            if (m_PutIntoTimeCur >= m_PutIntoTimeInterval)
            {
                // Once both queues have run dry, the next due tick starts the fight; m_Fighting
                // stops StartFight from being called a second time.
                if (this.m_God_Punishing_Hands_end == true && this.m_Fighting == false)
                {
                    this.m_Fighting = true;
                    StartFight();
                }
                else
                {
                    // Pops one skill from each camp in turn, own side first. The status value
                    // tells whether the cast actually went out, and iExist whether an entry was
                    // popped at all.
                    bool status_1 = false;
                    bool status_2 = false;
                    bool iExist_1 = Execute_God_Punishing_Hand(1, ref status_1);
                    bool iExist_2 = Execute_God_Punishing_Hand(2, ref status_2);
                    // If neither side managed to cast, the timer stays at the interval so the next
                    // frame tries again. If either side cast, it restarts from 0 and waits a full
                    // interval; with an interval of 1.0, successful casts are at least one second
                    // apart.
                    if (status_1 == false && status_2 == false)
                        m_PutIntoTimeCur = m_PutIntoTimeInterval;
                    else
                        m_PutIntoTimeCur = 0.0f;
                    // Nothing is cast on the tick where neither camp pops an entry, so the timer
                    // is left at the interval and StartFight runs on the very next running frame.
                    if (iExist_1 == false && iExist_2 == false)
                    {
                        this.m_God_Punishing_Hands_end = true;
                    }
                }
            }
        
        }
    }
    /// <summary>
    /// Casts the head of every camp queue at once and removes it whether or not the cast succeeded.
    /// It returns false only when there is no queue at all.
    /// </summary>
    public bool Execute_God_Punishing_Hand()
    {
        if (m_God_Punishing_Hands == null || m_God_Punishing_Hands.Count <= 0)
        {
            return false;
        }
        foreach (KeyValuePair<int, List<BattleSequenceSkillInfo>> pair in m_God_Punishing_Hands)
        {
            List<BattleSequenceSkillInfo> mandataList = pair.Value;
            if (mandataList != null && mandataList.Count > 0)
            {
                UseSkill_God_Punishing_Hand(mandataList[0], pair.Key);
                mandataList.RemoveAt(0);
            }
        }
        return true;
    }
    /// <summary>
    /// Casts and removes the first queued skill of one camp. The loop body runs at most once, so
    /// one call uses at most one entry. The entry is removed even when UseSkill_God_Punishing_Hand
    /// reports failure, and iUseStatus is left untouched when the camp has nothing queued.
    /// </summary>
    public bool Execute_God_Punishing_Hand(int nCamp, ref bool iUseStatus)
    {
        bool iExist = false;
        if (m_God_Punishing_Hands == null || m_God_Punishing_Hands.Count <= 0)
        {
            return iExist;
        }
        if (m_God_Punishing_Hands.ContainsKey(nCamp) == false)
        {
            return iExist;
        }
        List<BattleSequenceSkillInfo> mandataList = m_God_Punishing_Hands[nCamp];
        for (int i = 0; i < mandataList.Count; i++)
        {
            iUseStatus = UseSkill_God_Punishing_Hand(mandataList[i], nCamp);
            mandataList.RemoveAt(0);
            iExist = true;
            break;
        }
        return iExist;
    }
    //nList目标列表
    //nBattleSequenceSkillInfo    淘汰动员技能data
    //nCamp所属单位阵营信息
    //nTroopDic阵营精灵群数据
    public bool SelectTargetObject_Auto(ref List<CUnit> nList, BattleSequenceSkillInfo nBattleSequenceSkillInfo, int nCamp, ref Dictionary<uint, CTroop> nTroopDic)
    {
        // Fills nList with the targets for a cast and aims the battlefield goal at them through
        // SetGoalInfo, returning true only when a target was found. The goal is first set at
        // Vector3.zero with this skill's radius and rect, so a failed selection leaves the goal at
        // the origin.
        bool status = false;
        float _Radius = nBattleSequenceSkillInfo._radius;
        int _Rect = nBattleSequenceSkillInfo._rect;
        m_BattlefieldLogic.SetGoalInfo(_Radius, _Rect, Vector3.zero, false, nCamp);
        DesType curNodeType = (DesType)(nBattleSequenceSkillInfo._skills_auto_location);
        switch (curNodeType)
        {
            case DesType.Friend_Troop_Race_Human:
            case DesType.Friend_Troop_Race_Orcs:
            case DesType.Friend_Troop_Race_Forest:
            case DesType.Friend_Troop_Race_Ghost:
            case DesType.Friend_Troop_Race_Hell:
            case DesType.Friend_Troop_Race_Machine:
            case DesType.Friend_Troop_Race_Nagas:
                {

                    BattleToolkits.TempUInt.Clear();
                    BattleToolkits.Demanded_Troop_Race(ref BattleToolkits.TempUInt, nCamp, (Army_Race)(nBattleSequenceSkillInfo._skills_auto_location - 100), nTroopDic);
                    for (int i = 0; i < BattleToolkits.TempUInt.Count; i++)
                    {
                        uint _key = BattleToolkits.TempUInt[i];

                        CTroop _troop = nTroopDic[_key];
                        // The goal is placed on the unit at half the troop size, e.g. index 2 for
                        // a troop of 5 units. With several matching troops the goal moves once per
                        // troop, so the last troop decides.
                        int key = _troop.UnitsMap.Count / 2;
                        foreach (KeyValuePair<uint, CUnit> pair in _troop.UnitsMap)
                        {
                            CUnit u = pair.Value;
                            nList.Add(u);
                        }
                        Vector3 target = nList[key].gameObject.transform.position;
                        m_BattlefieldLogic.SetGoalInfo(_Radius, _Rect, target, false, nCamp);
                        status = true;
                    }
                }
                break;
            case DesType.Opposite_Troop_Race_Human:
            case DesType.Opposite_Troop_Race_Orcs:
            case DesType.Opposite_Troop_Race_Forest:
            case DesType.Opposite_Troop_Race_Ghost:
            case DesType.Opposite_Troop_Race_Hell:
            case DesType.Opposite_Troop_Race_Machine:
            case DesType.Opposite_Troop_Race_Nagas:
                {
                    // Opposite rules read the other camp: nCamp 1 maps to 2 and every other value
                    // to 1, and the race is the location minus 200.
                    int nUnitCamp = nCamp != 1 ? 1 : 2;
                    BattleToolkits.TempUInt.Clear();
                    BattleToolkits.Demanded_Troop_Race(ref BattleToolkits.TempUInt, nUnitCamp, (Army_Race)(nBattleSequenceSkillInfo._skills_auto_location - 200), nTroopDic);
                    for (int i = 0; i < BattleToolkits.TempUInt.Count; i++)
                    {
                        uint _key = BattleToolkits.TempUInt[i];

                        CTroop _troop = nTroopDic[_key];
                        int key = _troop.UnitsMap.Count / 2;
                        foreach (KeyValuePair<uint, CUnit> pair in _troop.UnitsMap)
                        {
                            CUnit u = pair.Value;
                            nList.Add(u);
                        }
                        Vector3 target = nList[key].gameObject.transform.position;
                        m_BattlefieldLogic.SetGoalInfo(_Radius, _Rect, target, false, nCamp);
                        status = true;
                        // Only the first matching troop of the other camp is taken, unlike the
                        // friendly race case, which adds all of them.
                        break;
                    }
                }
                break;
            case DesType.Random:
                break;
            case DesType.Friend_Troop_Min_Hp_Unit_Min_Hp:
                {
                    uint nMinHp_TrooID;
                    BattleToolkits.Demanded_Troop_Min_Hp(out nMinHp_TrooID, nCamp, nTroopDic);
                    if (nMinHp_TrooID > 0 && nTroopDic.ContainsKey(nMinHp_TrooID))
                    {
                        CTroop nMinHp_TrooObj = nTroopDic[nMinHp_TrooID];
                        CUnit u = BattleToolkits.FindUnit_With_Hp(nMinHp_TrooObj.UnitsMap, 1);
                        if (u != null)
                        {
                            nList.Add(u);
                            Vector3 target = u.gameObject.transform.position;
                            m_BattlefieldLogic.SetGoalInfo(_Radius, _Rect, target, false, nCamp);
                            status = true;
                        }
                    }
                }
                break;
            case DesType.Opposite_Troop_Max_Atk_Unit_Max_Atk:
                break;
            case DesType.Friend_Troop_Max_Atk_Unit_Max_Atk:
                {
                    uint nMaxAtk_TrooID;
                    BattleToolkits.Demanded_Troop_Max_Atk(out nMaxAtk_TrooID, nCamp, nTroopDic);

                    if (nMaxAtk_TrooID > 0 && nTroopDic.ContainsKey(nMaxAtk_TrooID))
                    {
                        CTroop nMaxAtk_TroopObj = nTroopDic[nMaxAtk_TrooID];
                        CUnit u = BattleToolkits.FindUnit_With_AttackValue(nMaxAtk_TroopObj.UnitsMap, 0);
                        if (u != null)
                        {
                            nList.Add(u);
                            Vector3 target = u.gameObject.transform.position;
                            m_BattlefieldLogic.SetGoalInfo(_Radius, _Rect, target, false, nCamp);
                            status = true;
                        }
                    }
                }
                break;
            case DesType.Opposite_Troop_Max_Amount_Unit_Max_Hp:
                break;
            case DesType.Opposite_Troop_Max_Atk_Unit_Require_Long_Distance_Warrior:
                {
                    // As in the grant path, the long-range rule searches the other camp and falls
                    // back to its strongest-attack troop when no long-range troop exists.
                    int nUnitCamp = nCamp != 1 ? 1 : 2;
                    BattleToolkits.TempInt.Clear();
                    BattleToolkits.Demanded_Troop_Career_Long(ref BattleToolkits.TempInt, nUnitCamp, nTroopDic);
                    uint nMost_TrooID;
                    if (BattleToolkits.TempInt.Count <= 0)
                    {
                        BattleToolkits.Demanded_Troop_Max_Atk(out nMost_TrooID, nUnitCamp, nTroopDic);
                    }
                    else
                    {
                        BattleToolkits.Demanded_Troop_Max_Atk(out nMost_TrooID, BattleToolkits.TempInt, nTroopDic);
                    }
                    if (nMost_TrooID > 0 && nTroopDic.ContainsKey(nMost_TrooID))
                    {
                        CTroop nMost_TroopObj = nTroopDic[nMost_TrooID];
                        CUnit u = BattleToolkits.FindUnit_With_Hp(nMost_TroopObj.UnitsMap, 0);
                        if (u != null)
                        {
                            nList.Add(u);
                            Vector3 target = u.gameObject.transform.position;
                            m_BattlefieldLogic.SetGoalInfo(_Radius, _Rect, target, false, nCamp);
                            status = true;
                        }
                    }
                }
                break;
            case DesType.Friend_Troop_Max_Hp_Unit_Require_Near_Distance_Warrior:
                {
                    BattleToolkits.TempInt.Clear();
                    BattleToolkits.Demanded_Troop_Career_Near(ref BattleToolkits.TempInt, nCamp, nTroopDic);
                    uint nMost_TrooID;
                    if (BattleToolkits.TempInt.Count <= 0)
                    {
                        BattleToolkits.Demanded_Troop_Max_Amount(out nMost_TrooID, nCamp, nTroopDic);
                    }
                    else
                    {
                        BattleToolkits.Demanded_Troop_Max_Amount(out nMost_TrooID, BattleToolkits.TempInt, nTroopDic);
                    }
                    if (nMost_TrooID > 0 && nTroopDic.ContainsKey(nMost_TrooID))
                    {
                        CTroop nMost_TroopObj = nTroopDic[nMost_TrooID];
                        CUnit u = BattleToolkits.FindUnit_With_Hp(nMost_TroopObj.UnitsMap, 0);
                        if (u != null)
                        {
                            nList.Add(u);
                            Vector3 target = u.gameObject.transform.position;
                            m_BattlefieldLogic.SetGoalInfo(_Radius, _Rect, target, false, nCamp);
                            status = true;
                        }
                    }
                }
                break;
            // Random, the two other Opposite stat rules and any unlisted value leave nList empty
            // and return false, so UseSkill_God_Punishing_Hand stops before scheduling anything.
            default:
                status = false;
                break;
        }
        return status;
    }
    #region  战斗动员
    /// <summary>
    /// 启动战斗动员技能
    /// </summary>
    public bool UseSkill_God_Punishing_Hand(BattleSequenceSkillInfo nBattleSequenceSkillInfo, int nCamp)
    {
        // Casts one queued skill. It selects targets into the shared m_SelectObj, then schedules
        // the opening effect, each sub-skill's logic and an optional hero shake as coroutines. It
        // returns false when no target is found or the skill is disabled, and in that case nothing
        // is scheduled.
        m_SelectObj.Clear();
        bool sus = SelectTargetObject_Auto(ref m_SelectObj, nBattleSequenceSkillInfo, nCamp, ref m_troopObjDic);
        if (sus == false)
        {
            return false;
        }
        int _cdtype = nBattleSequenceSkillInfo._cdtype;
        _cdtype = _cdtype == 6 ? nBattleSequenceSkillInfo._sid : _cdtype;
        string _actionName = nBattleSequenceSkillInfo._actionName;
        float _intervalTime = nBattleSequenceSkillInfo._intervalTime;
        string _effectMode = nBattleSequenceSkillInfo._effectMode;
        string _effectPath = nBattleSequenceSkillInfo._effectPath;
        string _effectModeHero = nBattleSequenceSkillInfo._effectModeHero;
        string _effectPathHero = nBattleSequenceSkillInfo._effectPathHero;
        int _typeOfCartoon = nBattleSequenceSkillInfo._cartoonType;
        List<BattleSkillInfo> _battleSkillInfoVec = nBattleSequenceSkillInfo._battleSkillInfoVec;
        float _sustainTime = nBattleSequenceSkillInfo._sustainTime;
        float _Delay_TakeHand = nBattleSequenceSkillInfo._delay_takehand;
        float _Delay_Logic = nBattleSequenceSkillInfo._delay_logic;
        float _shake = nBattleSequenceSkillInfo._shake;
        float _shakeAngle = nBattleSequenceSkillInfo._shakeAngle;
        float _Delay_shakeTime = nBattleSequenceSkillInfo._delay_shakeTime;
        int _rect = nBattleSequenceSkillInfo._rect;
        bool _enable = nBattleSequenceSkillInfo._enable;
        int _sEffectTime = nBattleSequenceSkillInfo._sEffectTime;
        int _isBehined = nBattleSequenceSkillInfo._isBehined;

        // The enable flag is checked after target selection, so a disabled skill still moves the
        // battlefield goal before returning false.
        if (_enable == false)
            return false;
        // The goal object that SetGoalInfo positioned during selection is the anchor for every
        // effect of this cast.
        GameObject goldPos = m_BattlefieldLogic.GetGoal(nCamp);

        // An _effectMode holding the text "null" means the cast has no opening effect to show.
        if (_effectMode.Equals("null") == false)
        {
            StartCoroutine(PlaySkillTop_TakeHand_IE(GetGoldPos(goldPos, _isBehined, nCamp), _effectMode, _sustainTime, _Delay_TakeHand));
        }
        for (int i = 0; i < _battleSkillInfoVec.Count; i++)
        {
            BattleSkillInfo battleSkillInfo = _battleSkillInfoVec[i];
            // Sub-skill i starts after i * _intervalTime + _Delay_Logic seconds, e.g. 1.0, 1.5 and
            // 2.0 for an interval of 0.5 and a logic delay of 1.0. Only indexes up to _sEffectTime
            // play their visual effect. A copy of m_SelectObj is passed because the next cast
            // clears the shared list before these coroutines run.
            StartCoroutine(UseSkill__Base_IE(new List<CUnit>(m_SelectObj), nCamp, battleSkillInfo, GetGoldPos(goldPos, battleSkillInfo._isBehined, nCamp), i * _intervalTime + _Delay_Logic, i, i <= _sEffectTime ? true : false));
        }

        // The shake runs only when _shake is at least 1.0, and starts after the logic delay plus
        // its own delay.
        if (_shake >= 1.0f)
        {
            StartCoroutine(m_BattlefieldLogic.m_skillLogic.OnShakeHero(_Delay_Logic + _Delay_shakeTime, _shake, _shakeAngle));
        }
        return true;
    }
    /// <summary>
    /// Waits the delay as the number of fixed-update steps that Yielders.GetFixedUpdateCount gives
    /// for it. Then it takes the named effect from the pool, places it at the target under the
    /// battlefield root, and returns it to the pool after sustainTime.
    /// </summary>
    private IEnumerator PlaySkillTop_TakeHand_IE(GameObject mouseTarget, string nameStr, float sustainTime, float delay)
    {
        int delayFixedCount = 0;
        Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
        {
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
        }

        GameObject nGameObject = BattlePrefabManager.Instance.GetBattlePoolObject(nameStr);

        if (nGameObject != null)
        {
            nGameObject.transform.parent = m_battleField.transform;
            // The pooled object's current height is kept as a vertical offset above the target; an
            // object at y 2, for example, appears 2 units above the target.
            Vector3 _addV3 = nGameObject.transform.position.y * Vector3.up;
            nGameObject.transform.position = mouseTarget.transform.position + _addV3;
            nGameObject.transform.rotation = mouseTarget.transform.rotation;
            StartCoroutine(ReturnSkill_IE(nGameObject, nameStr, sustainTime));
        }
    }
    /// <summary>
    /// Hands a pooled effect back after the delay; the name must match the one it was taken under.
    /// </summary>
    private IEnumerator ReturnSkill_IE(GameObject obj, string nameStr, float delay)
    {
        yield return Yielders.GetWaitForSeconds(delay);

        BattlePrefabManager.Instance.ReturnBattleObjectToPool(nameStr, obj);
    }
    /// <summary>
    /// Waits its start delay in fixed steps and then runs one sub-skill. Only Common and unlisted
    /// trajectories continue; Bullet, Link and Disperse end here without logic or effect. The hit
    /// logic waits take-hand plus hit-hand delay, while the effect waits take-hand alone; with 0.3
    /// and 0.2, the effect shows at 0.3 and the logic runs at 0.5.
    /// </summary>
    private IEnumerator UseSkill__Base_IE(List<CUnit> nSelectList, int nCamp, BattleSkillInfo battleSkillInfo, GameObject targetObj, float delay, int nIndex, bool iPlayEffect = true)
    {
        int delayFixedCount = 0;
        Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
        {
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
        }
        string nameStr = battleSkillInfo._modeName;
        string projectileStr = battleSkillInfo._projectile;
        STarget _target = (STarget)(battleSkillInfo._sTarget);
        Trajectory _trajectory = (Trajectory)(battleSkillInfo._trajectory);
        float _takeHandTime = battleSkillInfo._sDelay_takeHand;
        float _hithandTime = battleSkillInfo._sDelay_hithand;
        switch (_trajectory)
        {
            case Trajectory.Common:
                break;
            case Trajectory.Bullet:
                yield break;
            case Trajectory.Link:
                yield break;
            case Trajectory.Disperse:
                yield break;
            default:
                break;
        }

        StartCoroutine(Logic_IE(nSelectList, nCamp, this, targetObj, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex));

        // The effect needs a name that is neither null nor the text "null", and it is shown only
        // when this index is within _sEffectTime.
        if (nameStr != null && nameStr.Equals("null") == false && iPlayEffect == true)
        {
            StartCoroutine(PlaySkill_TakeHand_IE(targetObj, _target, nameStr, battleSkillInfo, _takeHandTime));
        }
    }
    private IEnumerator PlaySkill_TakeHand_IE(GameObject mouseTarget, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay)
    {
        int delayFixedCount = 0;
        Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
        {
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
        }
        GameObject nGameObject = BattlePrefabManager.Instance.GetBattlePoolObject(nameStr);

        if (nGameObject != null)
        {
            // Effects for STarget.Other are parented to this object's parent and set, as a local
            // position, at the target's world position plus the object's own height. Any other
            // target attaches the effect to this object at its origin.
            if (_target == STarget.Other)
            {
                nGameObject.transform.parent = this.transform.parent;

                Vector3 _addV3 = nGameObject.transform.position.y * Vector3.up;

                nGameObject.transform.localPosition = mouseTarget.transform.position + _addV3;

                nGameObject.transform.rotation = mouseTarget.transform.rotation;
            }
            else
            {
                nGameObject.transform.parent = this.transform;
                nGameObject.transform.localPosition = Vector3.zero;
            }

            float sustainTime = battleSkillInfo._sustainTime;

            StartCoroutine(ReturnSkill_IE(nGameObject, nameStr, sustainTime));
        }
    }
    //nSelectObject        unit单位单元数组列表
    //nCamp                单位阵营
    //nCommonSkillsLogic   技能逻辑单元
    //mouseTarget          播放技能池对象目标
    //iHit                 是否执行技能判定逻辑
    //battleSkillInfo      技能数据
    //delay                逻辑执行时间
    //nIndex               执行次序
    private IEnumerator Logic_IE(List<CUnit> nSelectList, int nCamp, CommonSkillsLogic nCommonSkillsLogic, GameObject mouseTarget,
        bool iHit, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
    {
        // Coroutine wrapper that waits the delay as fixed-update steps and then calls the
        // immediate Logic_IE overload with the same arguments.
        int delayFixedCount = 0;
        Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
        {
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
        }
        Logic_IE(nSelectList, nCamp, nCommonSkillsLogic, mouseTarget, iHit, battleSkillInfo, nIndex);
    }
    /// <summary>
    /// Applies a sub-skill by its scope. The single, part and multiple scopes act only on the
    /// preselected list, FullField on a whole camp, Team on the troop of the first selected unit,
    /// and Race on nothing. FullField and Team clear the shared caches first, so results from an
    /// earlier cast are not mixed in.
    /// </summary>
    public void Logic_IE(List<CUnit> nSelectList, int nCamp, CommonSkillsLogic nCommonSkillsLogic, GameObject mouseTarget,
        bool iHit, BattleSkillInfo battleSkillInfo, int nIndex)
    {
        ScopeType _scopeType = (ScopeType)(battleSkillInfo._scope);
        int atkDamage = battleSkillInfo._atk;
        float _radius = battleSkillInfo._radius;
        int rect = battleSkillInfo._rect;
        Nocuity _nocuity = (Nocuity)(battleSkillInfo._nocuity);
        Impacts _impacts = (Impacts)(battleSkillInfo._impacts);
        string nameStr = battleSkillInfo._endMode;
        int nEndModeCategory = battleSkillInfo._endModeCategory;
        int _acount = battleSkillInfo._acount;
        Vector3 mouseTargetPos = mouseTarget.transform.position;
        switch (_scopeType)
        {
            case ScopeType.Single:
            case ScopeType.Part:
            case ScopeType.MultipleSingle:
            case ScopeType.MultiplePart:
            case ScopeType.SelfOffsetPosPart:
                Logic_IE_Single(nSelectList, nCamp, nCommonSkillsLogic, mouseTarget, mouseTargetPos, _nocuity, _impacts, battleSkillInfo, nIndex);
                break;
            case ScopeType.FullField:
                m_dictObj.Clear();
                m_dictTroop.Clear();
                {
                    Logic_IE_FullField(nCamp, nCommonSkillsLogic, mouseTarget, mouseTargetPos, _nocuity, _impacts, battleSkillInfo, _acount, nIndex);
                }
                break;
            case ScopeType.Team:
                m_dictObj.Clear();
                m_dictTroop.Clear();
                Logic_IE_Team(nSelectList, nCamp, nCommonSkillsLogic, mouseTarget, mouseTargetPos, _nocuity, _impacts, battleSkillInfo, nIndex);
                break;
            case ScopeType.Race:
                break;
            default:
                break;
        }
    }
    #region 副逻辑函数
    public bool GetDestinationObjects(Vector3 mouseTargetPos, int rect, float radius, ref Dictionary<uint, CUnit> _arroyObj, GameObject sender)
    {
        // Delegates to the battlefield skill logic with zero offsets and the front anchor, and
        // always reports true.
        m_BattleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(mouseTargetPos, rect, radius, ref _arroyObj, sender, 0, 0, CollectionAnchors.Front);
        return true;
    }
    /// <summary>
    /// Applies harm or assist to each living selected unit. Harm needs Opposite with a unit of
    /// another camp, or Both with a unit of any camp; assist needs Friendly with a unit of nCamp.
    /// Other combinations, such as Friendly with Harm, do nothing.
    /// </summary>
    private void Logic_IE_Single(List<CUnit> nSelectObject, int nCamp, CommonSkillsLogic nCommonSkillsLogic, GameObject mouseTarget, Vector3 mouseTargetPos,
            Nocuity _nocuity, Impacts _impacts, BattleSkillInfo battleSkillInfo, int nIndex)
    {
        for (int i = 0; i < nSelectObject.Count; i++)
        {
            CUnit u = nSelectObject[i];
            bool _battleUnitIsDead = u.UnitIsDead();
            if (_battleUnitIsDead == false)
            {
                if ((_nocuity == Nocuity.Opposite && nCamp != u.GetAttributeManager().GetCamp() && _impacts == Impacts.Harm)
                    || (_nocuity == Nocuity.Both && _impacts == Impacts.Harm))
                {
                    m_BattlefieldLogic.m_skillLogic.HarmFunction(null, ref u, battleSkillInfo, false, mouseTarget.transform.position, nIndex, this);
                }
                else if (_nocuity == Nocuity.Friendly && nCamp == u.GetAttributeManager().GetCamp() && _impacts == Impacts.Assist)
                {
                    m_BattlefieldLogic.m_skillLogic.AssistFuntion(null, ref u, battleSkillInfo, mouseTarget.transform.position, nIndex, this);
                }
            }
        }
    }
    /// <summary>
    /// Works through the cached m_dictObj in enumeration order and stops after num living units,
    /// e.g. at most three units for num 3. Dead and null units do not count toward num, but a
    /// living unit counts even when its camp makes it skip both effects.
    /// </summary>
    private void Logic_IE_Part(int nCamp, CommonSkillsLogic nCommonSkillsLogic, GameObject mouseTarget, Vector3 mouseTargetPos,
            Nocuity _nocuity, Impacts _impacts, BattleSkillInfo battleSkillInfo, int num, int nIndex)
    {
        int count = 0;
        if (m_dictObj != null && m_dictObj.Count > 0)
        {

            Dictionary<uint, CUnit>.Enumerator emu = m_dictObj.GetEnumerator();
            while (emu.MoveNext())
            {
                if (count >= num)
                {
                    break;
                }
                CUnit u = emu.Current.Value;

                if (u != null)
                {
                    bool isDeath = u.UnitIsDead();
                    if (isDeath == false)
                    {
                        if ((_nocuity == Nocuity.Opposite && nCamp != u.GetAttributeManager().GetCamp() && _impacts == Impacts.Harm)
                                || (_nocuity == Nocuity.Both && _impacts == Impacts.Harm))
                        {
                            m_BattlefieldLogic.m_skillLogic.HarmFunction(null, ref u, battleSkillInfo, false, mouseTarget.transform.position, nIndex, this);
                        }
                        else if (_nocuity == Nocuity.Friendly && nCamp == u.GetAttributeManager().GetCamp() && _impacts == Impacts.Assist)
                        {
                            m_BattlefieldLogic.m_skillLogic.AssistFuntion(null, ref u, battleSkillInfo, mouseTarget.transform.position, nIndex, this);
                        }
                        count++;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Opposite harm fetches all troops of the other camp, where nCamp 2 maps to 1 and any other
    /// value to 2, and harms every living unit of a different camp. Friendly assist fetches nCamp's
    /// troops and assists each of their living units in that camp.
    /// </summary>
    private void Logic_IE_FullField(int nCamp, CommonSkillsLogic nCommonSkillsLogic, GameObject mouseTarget, Vector3 mouseTargetPos,
            Nocuity _nocuity, Impacts _impacts, BattleSkillInfo battleSkillInfo, int num, int nIndex)
    {
        if (_nocuity == Nocuity.Opposite && _impacts == Impacts.Harm)
        {
            m_BattleManager.FindTroop(ref m_dictTroop, (nCamp == 2 ? 1 : 2));
            Dictionary<uint, CTroop>.Enumerator _troop_emu = m_dictTroop.GetEnumerator();
            while (_troop_emu.MoveNext())
            {
                CTroop _troop = _troop_emu.Current.Value;
                Dictionary<uint, CUnit>.Enumerator emu = _troop.UnitsMap.GetEnumerator();
                while (emu.MoveNext())
                {

                    CUnit u = emu.Current.Value;
                    if (u != null && nCamp != u.GetAttributeManager().GetCamp())
                    {
                        bool isDeath = u.UnitIsDead();
                        if (isDeath == false)
                        {
                            m_BattlefieldLogic.m_skillLogic.HarmFunction(null, ref u, battleSkillInfo, false, mouseTarget.transform.position, nIndex, this);
                        }
                    }
                }
            }
        }
        else if (_nocuity == Nocuity.Friendly && _impacts == Impacts.Assist)
        {
            m_BattleManager.FindTroop(ref m_dictTroop, nCamp);
            Dictionary<uint, CTroop>.Enumerator emu = m_dictTroop.GetEnumerator();
            while (emu.MoveNext())
            {
                CTroop _troop = emu.Current.Value;
                Dictionary<uint, CUnit>.Enumerator _troop_emu = _troop.UnitsMap.GetEnumerator();
                while (_troop_emu.MoveNext())
                {

                    CUnit u = _troop_emu.Current.Value;
                    if (u != null && nCamp == u.GetAttributeManager().GetCamp())
                    {
                        bool isDeath = u.UnitIsDead();
                        if (isDeath == false)
                        {
                            m_BattlefieldLogic.m_skillLogic.AssistFuntion(null, ref u, battleSkillInfo, mouseTarget.transform.position, nIndex, this);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Acts on the whole troop of the first selected unit, found by its troop id; an empty or null
    /// selection returns at once. Assist reaches living units of nCamp, harm reaches units of
    /// another camp, and any other pairing only logs.
    /// </summary>
    private void Logic_IE_Team(List<CUnit> nSelectObject, int nCamp, CommonSkillsLogic nCommonSkillsLogic, GameObject mouseTarget, Vector3 mouseTargetPos,
            Nocuity _nocuity, Impacts _impacts, BattleSkillInfo battleSkillInfo, int nIndex)
    {
        if (nSelectObject == null || nSelectObject.Count <= 0)
            return;
        CTroop _teamTroop = m_BattleManager.FindTroop(nSelectObject[0].GetAttributeManager().GetTID());
        Dictionary<uint, CUnit>.Enumerator emu = _teamTroop.UnitsMap.GetEnumerator();
        while (emu.MoveNext())
        {
            CUnit u = emu.Current.Value;
            if (u != null)
            {
                if (_nocuity == Nocuity.Friendly && nCamp == u.GetAttributeManager().GetCamp() && _impacts == Impacts.Assist)
                {
                    bool isDeath = u.UnitIsDead();
                    if (isDeath == false)
                    {
                        m_BattlefieldLogic.m_skillLogic.AssistFuntion(null, ref u, battleSkillInfo, mouseTargetPos, nIndex, this);
                    }
                }
                else if (_nocuity == Nocuity.Opposite && nCamp != u.GetAttributeManager().GetCamp() && _impacts == Impacts.Harm)
                {
                    m_BattlefieldLogic.m_skillLogic.HarmFunction(null, ref u, battleSkillInfo, false, mouseTarget.transform.position, nIndex, this);
                }
                else
                {
                    Debug.Log("---------------todo");
                }
            }
        }
    }
    /// <summary>
    /// Returns the goal as it is unless isBehined is 1. In that case it moves the hero's artifact
    /// line object to the goal, turns it to the hero's rotation, and shifts it backwards along that
    /// rotation by the hero-to-goal distance. For a goal 10 units from the hero, the anchor ends 10
    /// units behind the goal along the hero's facing. The same object is reused, so each call
    /// overwrites the previous position.
    /// </summary>
    private GameObject GetGoldPos(GameObject gold, int isBehined, int nCamp)
    {
        if (isBehined == 1)
        {
            GameObject hero = m_BattlefieldLogic.GetHero(nCamp);
            CHero nCHero = m_BattlefieldLogic.GetHeroScript(nCamp);
            Quaternion rotation = hero.gameObject.transform.rotation;

            nCHero.GetArtifactLinePos().transform.localRotation = rotation;
            nCHero.GetArtifactLinePos().transform.position = gold.transform.position;
            float label = Vector3.Distance(gold.transform.position, hero.gameObject.transform.position);
            nCHero.GetArtifactLinePos().transform.position = nCHero.GetArtifactLinePos().transform.position + rotation * Vector3.back * label;

            return nCHero.GetArtifactLinePos();
        }
        return gold;
    }
    #endregion
    #endregion
}
