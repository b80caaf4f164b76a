/*
 * Declares BattlefieldReports' public references to the config manager and the battle manager.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using LuaFramework;

public partial class BattlefieldReports
{
    public ConfigManager m_ConfigManager;
    public BattleManager m_battleManager;
}
