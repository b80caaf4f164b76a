/*
 * Registers LuaFramework.DelegateDisposeManager with a Lua state as a class derived from Manager.
 * It exposes DelayDispose together with __eq and __tostring metamethods. The BeginClass call must
 * come before the RegFunction calls, and EndClass must close the registration.
 */
using System;
using UnityEngine;

public class LuaFramework_DelegateDisposeManagerWrap
{
    /// <summary>
    /// Keeping the callback delegates in static fields keeps them reachable while the class is
    /// loaded, because native code holds only a pointer to them. A second Register call reuses the
    /// cached instances.
    /// </summary>
    static LuaInterface.LuaCSFunction delayDisposeFunction;
    static LuaInterface.LuaCSFunction equalityFunction;
    static LuaInterface.LuaCSFunction toStringFunction;

    public LuaFramework_DelegateDisposeManagerWrap()
    {
    }

    public static void Register(LuaInterface.LuaState L)
    {
        L.BeginClass(typeof(LuaFramework.DelegateDisposeManager), typeof(Manager), null);
        L.RegFunction("DelayDispose", delayDisposeFunction == null ? delayDisposeFunction = new LuaInterface.LuaCSFunction(DelayDispose) : delayDisposeFunction);
        L.RegFunction("__eq", equalityFunction == null ? equalityFunction = new LuaInterface.LuaCSFunction(op_Equality) : equalityFunction);
        L.RegFunction("__tostring", toStringFunction == null ? toStringFunction = new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString) : toStringFunction);
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int DelayDispose(System.IntPtr L)
    {
        try
        {
            // Checks that two values were passed: the manager in slot 1 (a colon call) and the
            // delegate in slot 2.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            LuaFramework.DelegateDisposeManager obj = (LuaFramework.DelegateDisposeManager)LuaInterface.ToLua.CheckObject<LuaFramework.DelegateDisposeManager>(L, 1);
            System.Delegate arg0 = (System.Delegate)LuaInterface.ToLua.CheckObject<System.Delegate>(L, 2);
            obj.DelayDispose(arg0);
            return 0;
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
            // UnityEngine.Object's == operator treats a destroyed Unity object as equal to null.
            // Comparing a destroyed manager with nil in Lua therefore yields true.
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
