/*
 * A unit's status state: Animator, current action and state, a float per clip name, the unit, an
 * attack flag and its attribute, initiative and battle provider managers.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

public partial class StatusManager
{
    public Animator ani;
    public ROLE_ANIMATION mAction;
    public Dictionary<string, float> mAniClipsTimeDic;
    public ROLE_STATE mStatus;
    public CUnit mUnit;
    public string m_actionName;
    public bool m_isCanAttack;
    public AttributeManager m_AttributeManager;
    public InitiativenessManager m_InitiativenessManager;
    public BattleProviderManager m_providerMgr;
}
