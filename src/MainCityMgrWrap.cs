/*
 * Binds a MainCityMgr, registered with Manager as its base type, to Lua through tolua: two methods
 * with integer arguments plus the equality and tostring metamethods. Each callback checks the
 * argument count, reads the receiver from slot 1 and the numbers after it, and calls the method.
 * It pushes nothing and raises any exception as a Lua error.
 */
using System;
using LuaInterface;


public class MainCityMgrWrap
{ 
    public static void Register(LuaState L)
    {
       L.BeginClass(typeof(MainCityMgr), typeof(Manager));
       L.RegFunction("onSceneInitFinish", new LuaCSFunction(onSceneInitFinish));
       L.RegFunction("onLoadingStep", new LuaCSFunction(onLoadingStep));
       L.RegFunction("__eq", new LuaCSFunction(op_Equality));
       L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
       L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int onSceneInitFinish(IntPtr L)
    {
        try
        {
            // Two slots are required: the receiver and one number, so Lua must use a colon call
            // such as mgr:onSceneInitFinish(n). The number is truncated to int, so 1.8 becomes 1.
            ToLua.CheckArgsCount(L, 2);
            MainCityMgr obj = (MainCityMgr)ToLua.CheckObject<MainCityMgr>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.onSceneInitFinish(arg0);
            return 0;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int onLoadingStep(IntPtr L)
    {
        try
        {
            // Three slots are required: the receiver plus two numbers, each truncated toward zero
            // before onLoadingStep is called.
            ToLua.CheckArgsCount(L, 3);
            MainCityMgr obj = (MainCityMgr)ToLua.CheckObject<MainCityMgr>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
            obj.onLoadingStep(arg0, arg1);
            return 0;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
            // Unity's == treats a destroyed object as equal to null, unlike plain reference
            // equality.
            bool o = arg0 == arg1;
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }     
    }    
}
