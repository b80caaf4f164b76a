/*
 * Registers itself as the Lua file loader; AppConst sets bundle mode.
 */
using UnityEngine;
using LuaInterface;

namespace LuaFramework {
    public class LuaLoader : LuaFileUtils {
        public LuaLoader() {
			instance = this;
			beZip = AppConst.LuaBundleMode;
        }
    }
}
