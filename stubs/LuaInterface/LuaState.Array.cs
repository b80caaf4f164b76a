// Stand-in for ToLua#'s System.Array binding: arrays pushed to Lua have Length, [i] (from 0) and ToTable().
using System;

namespace LuaInterface
{
    public partial class LuaState
    {
        void RegisterArray()
        {
            BeginClass(typeof(Array), typeof(object));
            RegVar("Length", ArrayLength, null);
            RegFunction(".geti", ArrayGet);
            RegFunction(".seti", ArraySet);
            RegFunction("ToTable", ArrayToTable);
            EndClass();
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ArrayLength(IntPtr L)
        {
            try
            {
                Array a = (Array)ToLua.CheckObject(L, 1, typeof(Array));
                LuaDLL.lua_pushinteger(L, a.Length);
                return 1;
            }
            catch (Exception e) { return LuaDLL.toluaL_exception(L, e); }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ArrayGet(IntPtr L)
        {
            try
            {
                Array a = (Array)ToLua.CheckObject(L, 1, typeof(Array));
                ToLua.Push(L, a.GetValue((int)LuaDLL.luaL_checknumber(L, 2)));
                return 1;
            }
            catch (Exception e) { return LuaDLL.toluaL_exception(L, e); }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ArraySet(IntPtr L)
        {
            try
            {
                Array a = (Array)ToLua.CheckObject(L, 1, typeof(Array));
                a.SetValue(ToLua.CheckObject(L, 3, a.GetType().GetElementType()), (int)LuaDLL.luaL_checknumber(L, 2));
                return 0;
            }
            catch (Exception e) { return LuaDLL.toluaL_exception(L, e); }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ArrayToTable(IntPtr L)
        {
            try
            {
                Array a = (Array)ToLua.CheckObject(L, 1, typeof(Array));
                LuaDLL.lua_createtable(L, a.Length, 0);
                for (int i = 0; i < a.Length; i++)
                {
                    ToLua.Push(L, a.GetValue(i));
                    LuaDLL.lua_rawseti(L, -2, i + 1);
                }
                return 1;
            }
            catch (Exception e) { return LuaDLL.toluaL_exception(L, e); }
        }
    }
}
