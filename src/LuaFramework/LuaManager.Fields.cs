/*
 * Holds LuaManager's LuaState, LuaLoader and a LuaLooper that starts null.
 */
using LuaInterface;

namespace LuaFramework {
    public partial class LuaManager : Manager {
        public LuaState lua;
        private LuaLoader loader;
        private LuaLooper loop = null;
    }
}
