/*
 * Holds InitiativenessManager's state as public fields: common attack cooldown values and offsets,
 * the current skill id, per-skill cooldowns and skill infos keyed by int, a log flag, and links to
 * the unit, battle manager, attribute manager and passiveness manager.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

public partial class InitiativenessManager
{
    public int _basecommonAtkCD;
    public int _commonAtkCD;
    public int _commonAtkOffset;
    public int _commonAtkOffsetExt;
    public int _skillIDCur;
    public List<int> _skillsCDKeysList;
    public Dictionary<int, CDStruct> _skillsCDMap;
    public Dictionary<int, BattleSequenceSkillInfo> _skillsMap;
    public bool log;
    public CUnit mUnit;
    public List<int> m_UnMasterIDList;
    public float m_atkCurTime;
    public BattleManager m_battleManager;
    public List<int> m_commonPassivenessVec;
    public BattleSequenceSkillInfo m_commonSkill;
    public BattleSequenceSkillInfo m_commonSkill_addition;
    public int m_hiterID;
    public AttributeManager m_AttributeManager;
    public PassivenessManager m_PassivenessManager;
}
