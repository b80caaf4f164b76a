using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class BattleReliefTroopsManager
    {
        public BattleManager m_BattleManager;
        public ConfigManager m_ConfigManager;
    }
}
