/*
 * Holds ItemDataManager's two-level table of ItemData and its ConfigManager.
 */
using System.Collections.Generic;

namespace LuaFramework
{
    public partial class ItemDataManager
    {
        private Dictionary<int, Dictionary<int, ItemData>> m_BagData;//类型 -> 道具ID -> 道具
        private ConfigManager m_ConfigManager;
    }
}
