/*
 * Declares BattleReliefTroopsManager's public references to a BattleManager and a ConfigManager,
 * both assignable from outside the class.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace LuaFramework
{
    public partial class BattleReliefTroopsManager
    {
        public BattleManager m_BattleManager;
        public ConfigManager m_ConfigManager;
    }
}
