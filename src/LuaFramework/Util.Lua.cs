using System;
using LuaInterface;

namespace LuaFramework {
    public static partial class Util {
        /// <summary>
        /// Calls the Lua function module.func with args; returns what it returns, or null when
        /// there is no LuaManager or no such function.
        /// </summary>
        public static object[] CallMethod(string module, string func, params object[] args) {
            LuaManager luaMgr = AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua);
            if (luaMgr == null) return null;
            return luaMgr.CallFunction(module + "." + func, args);
        }

        /// <summary>
        /// table[key] as T: numbers converted, a Lua table as object[] (its array part); default(T)
        /// when the key is absent.
        /// </summary>
        public static T GetLuaTableValue<T>(LuaTable table, string key) {
            object value = table[key];
            if (value == null) return default(T);
            if (value is T) return (T)value;
            if (typeof(T) == typeof(object[]) && value is LuaTable) return (T)(object)((LuaTable)value).ToArray();
            return (T)Convert.ChangeType(value, typeof(T));
        }
    }
}
