using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class BattleSkillsManager
    {
        public ConfigManager m_ConfigManager;
    }
}
