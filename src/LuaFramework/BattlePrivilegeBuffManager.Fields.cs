/*
 * Declares BattlePrivilegeBuffManager's two public references, one to a BattleManager and one to a
 * ConfigManager.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

namespace LuaFramework
{
    public partial class BattlePrivilegeBuffManager
    {
        public BattleManager m_BattleManager;
        public ConfigManager m_ConfigManager;
    }
}
