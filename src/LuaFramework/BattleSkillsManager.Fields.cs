/*
 * Declares BattleSkillsManager's one public field, a ConfigManager reference.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace LuaFramework
{
    public partial class BattleSkillsManager
    {
        public ConfigManager m_ConfigManager;
    }
}
