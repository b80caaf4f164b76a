/*
 * Lua thread status codes 1 to 5, plus delegate signatures for native functions and debug hooks.
 */
using System;

namespace LuaInterface
{
    public enum LuaThreadStatus
    {
        LUA_YIELD = 1,
        LUA_ERRRUN,
        LUA_ERRSYNTAX,
        LUA_ERRMEM,
        LUA_ERRERR,
    }

    public delegate int LuaCSFunction(IntPtr luaState);
    public delegate void LuaHook(IntPtr L, ref Lua_Debug ar);
}
