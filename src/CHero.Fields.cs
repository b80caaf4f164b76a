/*
 * Declares CHero's state: its camp and two uint ids, the units and troops it tracks by uint id,
 * int-keyed tables of sequence, link and passive skills, a CD map with an int key list, energy and
 * charge data, pause flags, and references to battle, battlefield and weapon managers.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

public partial class CHero
{
    public int _camp;
    public List<CombinationOrder> _combinationOrderList;
    public Dictionary<uint, CUnit> _dictObj;
    public Dictionary<uint, CTroop> _dictTroop;
    public float _linkSkillTime;
    public Dictionary<int, BattleSequenceSkillInfo> _linkSkillsDic;
    public List<SerialInformation_Skills> _linkSkillsFireList;
    /// <summary>
    /// _sequenceSkillsConditionDic and _sequenceSkillsDic both map an int key to a list, one of
    /// combo info and one of skill records.
    /// </summary>
    public Dictionary<int, List<BaseWeaponComboInfo>> _sequenceSkillsConditionDic;
    public Dictionary<int, List<SerialInformation_Skills>> _sequenceSkillsDic;
    public Dictionary<int, BattleSequenceSkillInfo> _skillsMap;
    public Dictionary<int, BattleSequenceSkillInfo_Pas> _skillsPasMap;
    public List<int> _skillsTree;
    public float mCurEnergy;
    public GodSkillsChargedData mGodSkillsChargedData;
    public bool mIsNeedCharge;
    public string mName;
    public GameObject m_ArtifactLinePos;
    public LordStruct m_LordStruct_Info;
    public bool m_Pause;
    public WeaponDataManager m_WeaponDataManager;
    public BattleManager m_battleManager;
    public List<CUnit> m_linkList;
    public List<int> m_skillsCDKeysList;
    public Dictionary<int, CDStruct> m_skillsCDMap;
    public bool m_skipStatus;
    public List<int> m_tempInt;
    public uint tID;
    public uint uID;
    public BattlefieldLogic m_battlefieldLogic;
}
