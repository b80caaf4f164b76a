/*
 * Declares CommonSkillsLogic's state: battle and battlefield references, the units and troops it
 * tracks by uint id, selected units, a fighting flag, a put-into timer pair, and the
 * God_Punishing_Hands and mobilization skill lists, with mobilization records kept per uint id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;
using DG.Tweening;

public partial class CommonSkillsLogic
{
    public BattleManager m_BattleManager;
    public BattlefieldLogic m_BattlefieldLogic;
    public bool m_Fighting;
    public Dictionary<int, List<BattleSequenceSkillInfo>> m_God_Punishing_Hands;
    public List<MobilizationData> m_God_Punishing_Hands_1;
    public List<MobilizationData> m_God_Punishing_Hands_2;
    public bool m_God_Punishing_Hands_end;
    public float m_PutIntoTimeCur;
    public float m_PutIntoTimeInterval;
    public List<CUnit> m_SelectObj;
    public GameObject m_battleField;
    public Dictionary<uint, CUnit> m_dictObj;
    public Dictionary<uint, CTroop> m_dictTroop;
    public List<MobilizationData> m_mobilization_skill_1;
    public Dictionary<uint, List<MobilizationData>> m_mobilization_skill_1_record;
    public List<MobilizationData> m_mobilization_skill_2;
    public Dictionary<uint, CTroop> m_troopObjDic;
}
