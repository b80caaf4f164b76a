// Stand-in for ToLua#'s small LuaInterface types: constants, enums, LuaException, Debugger, Lua_Debug.
using System;

namespace LuaInterface
{
    public static class LuaIndexes
    {
        public const int LUA_REGISTRYINDEX = -1001000;
        public const int LUA_RIDX_GLOBALS = 2;
    }

    public enum LuaGCOptions
    {
        LUA_GCSTOP = 0,
        LUA_GCRESTART = 1,
        LUA_GCCOLLECT = 2,
        LUA_GCCOUNT = 3,
        LUA_GCCOUNTB = 4,
        LUA_GCSTEP = 5,
        LUA_GCSETPAUSE = 6,
        LUA_GCSETSTEPMUL = 7,
        LUA_GCISRUNNING = 9,
        LUA_GCGEN = 10,
        LUA_GCINC = 11,
    }

    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }

    /// <summary>Only named by LuaHook; the hook API is not used.</summary>
    public struct Lua_Debug
    {
        public IntPtr name;
        public IntPtr source;
    }

    public class LuaException : Exception
    {
        public LuaException(string msg, Exception inner = null) : base(msg, inner) { }
    }

    public static partial class Debugger
    {
        public static void Log(string msg) { Write(0, msg); }
        public static void LogWarning(string msg) { Write(1, msg); }
        public static void LogError(string msg) { Write(2, msg); }
        static partial void Route(int level, string msg, ref bool done);

        /// <summary>
        /// When no Route implementation sets done, the message goes to standard error. ToLua's
        /// Debugger writes through UnityEngine.Debug instead.
        /// </summary>
        static void Write(int level, string msg)
        {
            bool done = false;
            Route(level, msg, ref done);
            if (!done) Console.Error.WriteLine(msg);
        }
    }
}
