/*
 * Shares battle state through public fields: units and troops keyed by uint, flags keyed by ulong,
 * and skill data keyed by name or int. It also links to the battle, attribute and initiativeness
 * managers. None of these fields is initialized here, so each stays null until assigned.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

public partial class PassivenessManager
{
    public Dictionary<uint, CUnit> _dictObj;
    public Dictionary<uint, CTroop> _dictTroop;
    public Dictionary<ulong, int> _passivenessFlagDic;
    public bool log;
    public CUnit mUnit;
    public BattleManager m_battleManager;
    /// <summary>
    /// This map is nested: the outer key is PassiveResultsType, and the inner key is a ulong
    /// mapping to PassiveResults.
    /// </summary>
    public Dictionary<PassiveResultsType, Dictionary<ulong, PassiveResults>> m_passivitySkillCountDownDic;
    public Dictionary<string, GameObject> m_passivitySkillEffectDic;
    public Dictionary<int, BattleSequenceSkillInfo_Pas> m_passivitySkillTreeDic;
    public AttributeManager m_AttributeManager;
    public InitiativenessManager m_InitiativenessManager;
}
