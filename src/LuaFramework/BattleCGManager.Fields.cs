/*
 * Keeps CG objects by string key, the CG prefab, and links to the battle and config managers.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class BattleCGManager
    {
        public Dictionary<string, GameObject> mCGObjDic;
        public GameObject mCGPrefabObj;
        public BattleManager m_BattleManager;
        public ConfigManager m_ConfigManager;
    }
}
