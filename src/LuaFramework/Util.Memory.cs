using System;

namespace LuaFramework {
    public static partial class Util {
        /// <summary>
        /// Collects the .NET heap and the Lua heap.
        /// </summary>
        public static void ClearMemory() {
            GC.Collect();
            LuaManager mgr = AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua);
            if (mgr != null) {
                mgr.LuaGC();
            }
        }
    }
}
