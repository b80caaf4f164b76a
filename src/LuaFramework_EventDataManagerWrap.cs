/*
 * Registers LuaFramework.EventDataManager with a Lua state as a class derived from Manager,
 * exposing four lookup methods plus __eq and __tostring metamethods. Each lookup wrapper checks
 * the argument count, reads the manager from slot 1 and, where needed, an int from slot 2. It then
 * calls the same-named manager method and pushes its single result back to Lua. The dictionary
 * result goes through PushSealed, while EventDatas results go through PushObject. The function
 * delegates are created on the first Register call and cached in static fields. Exceptions in any
 * wrapper become Lua errors through toluaL_exception.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LuaFramework_EventDataManagerWrap
{
    /// <summary>
    /// These fields cache one delegate per registered function so native code keeps pointing at
    /// live objects across repeated registrations.
    /// </summary>
    static LuaInterface.LuaCSFunction getAllEventDatasFunction;
    static LuaInterface.LuaCSFunction getAllEventDatasCountFunction;
    static LuaInterface.LuaCSFunction getEventDatasByIdFunction;
    static LuaInterface.LuaCSFunction getEventDatasByIndexFunction;
    static LuaInterface.LuaCSFunction equalityFunction;
    static LuaInterface.LuaCSFunction toStringFunction;

    public LuaFramework_EventDataManagerWrap()
    {
    }

    public static void Register(LuaInterface.LuaState L)
    {
        L.BeginClass(typeof(LuaFramework.EventDataManager), typeof(Manager), null);
        L.RegFunction("getAllEventDatas", getAllEventDatasFunction == null ? getAllEventDatasFunction = new LuaInterface.LuaCSFunction(getAllEventDatas) : getAllEventDatasFunction);
        L.RegFunction("getAllEventDatasCount", getAllEventDatasCountFunction == null ? getAllEventDatasCountFunction = new LuaInterface.LuaCSFunction(getAllEventDatasCount) : getAllEventDatasCountFunction);
        L.RegFunction("getEventDatasById", getEventDatasByIdFunction == null ? getEventDatasByIdFunction = new LuaInterface.LuaCSFunction(getEventDatasById) : getEventDatasByIdFunction);
        L.RegFunction("getEventDatasByIndex", getEventDatasByIndexFunction == null ? getEventDatasByIndexFunction = new LuaInterface.LuaCSFunction(getEventDatasByIndex) : getEventDatasByIndexFunction);
        L.RegFunction("__eq", equalityFunction == null ? equalityFunction = new LuaInterface.LuaCSFunction(op_Equality) : equalityFunction);
        L.RegFunction("__tostring", toStringFunction == null ? toStringFunction = new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString) : toStringFunction);
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int getAllEventDatas(System.IntPtr L)
    {
        try
        {
            // Only the manager is expected, so a Lua call takes the form obj:getAllEventDatas()
            // with no further arguments.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            LuaFramework.EventDataManager obj = (LuaFramework.EventDataManager)LuaInterface.ToLua.CheckObject<LuaFramework.EventDataManager>(L, 1);
            System.Collections.Generic.Dictionary<int, LuaFramework.EventDatas> o = obj.getAllEventDatas();
            // The Dictionary<int, EventDatas> is pushed as that exact sealed generic type, so Lua
            // code works with it through whatever wrapper is registered for that type.
            LuaInterface.ToLua.PushSealed<System.Collections.Generic.Dictionary<int, LuaFramework.EventDatas>>(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int getAllEventDatasCount(System.IntPtr L)
    {
        try
        {
            // Unlike getAllEventDatas, this count function needs a second argument, an int taken
            // from slot 2 and passed straight to the manager.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            LuaFramework.EventDataManager obj = (LuaFramework.EventDataManager)LuaInterface.ToLua.CheckObject<LuaFramework.EventDataManager>(L, 1);
            // The int cast truncates the Lua number toward zero, so an id of 5.9 becomes 5. The id
            // and index lookups below read their argument the same way.
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            int o = obj.getAllEventDatasCount(arg0);
            LuaInterface.LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int getEventDatasById(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            LuaFramework.EventDataManager obj = (LuaFramework.EventDataManager)LuaInterface.ToLua.CheckObject<LuaFramework.EventDataManager>(L, 1);
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            LuaFramework.EventDatas o = obj.getEventDatasById(arg0);
            // The manager's result is pushed as is. The wrapper adds no handling of its own for a
            // missing id.
            LuaInterface.ToLua.PushObject(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int getEventDatasByIndex(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            LuaFramework.EventDataManager obj = (LuaFramework.EventDataManager)LuaInterface.ToLua.CheckObject<LuaFramework.EventDataManager>(L, 1);
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            LuaFramework.EventDatas o = obj.getEventDatasByIndex(arg0);
            // Index and id lookups differ only in which manager method they call; both push one
            // EventDatas result and report one return value.
            LuaInterface.ToLua.PushObject(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int op_Equality(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
            // Both stack values must be UnityEngine.Object or the casts above throw, which becomes
            // a Lua error. Unity's == operator then decides equality, including treating destroyed
            // objects as null.
            bool o = arg0 == arg1;
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
}
