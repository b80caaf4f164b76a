/*
 * Holds CTroopsData's references to a CorpsDataManager, its CTroop and a ConfigManager.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CTroopsData
    {
        public CorpsDataManager corpsDataManager;
        public CTroop m_CTroop;
        public ConfigManager m_ConfigManager;
    }
}
