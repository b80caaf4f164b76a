/*
 * Holds ObjectLimitManager's LimitObjectList pools by string key, an init flag and two root
 * transforms.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework {
    public partial class ObjectLimitManager {
        private Dictionary<string, LimitObjectList> m_limitPools;
        private bool m_isInit;
        private Transform m_PoolRootObject;
        private Transform m_PoolRecycleObject;
    }
}
