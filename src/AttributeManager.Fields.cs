/*
 * Public fields link AttributeManager to its CUnit, BattleManager and BattleProviderManager,
 * beside a log flag.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using LuaFramework;

public partial class AttributeManager
{
    public bool log;
    public CUnit mUnit;
    public BattleManager m_battleManager;
    public BattleProviderManager m_providerMgr;
}
