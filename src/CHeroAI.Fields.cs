using UnityEngine;
using System.Collections.Generic;
using LuaFramework;

/// <summary>
/// CHeroAI's state: the hero it drives, its camp and battle type, and the skills waiting to be sent.
/// </summary>
public partial class CHeroAI
{
    private bool mAutoSkill;
    private MENU_WIN_TYPE mBattleType;
    private int mCamp;
    private CHero mHero;
    private Dictionary<int, BattleSequenceSkillInfo> mSpecialSummonDic;
    private Dictionary<int, BattleSequenceSkillInfo> mStandByDic;
    private CHeroAI_Parme m_CHeroAI_Parme;
    private ConfigManager m_ConfigManager;
    private Vector3 m_PutIntoPosition;
    private float m_PutIntoTimeCur;
    private float m_PutIntoTimeInterval;
    private BattleManager m_battleManager;
}
