/*
 * Exposes LuaFramework.CopyManager to Lua through the tolua binding layer. Register declares the
 * class with Manager as its base, binds each Lua-visible name to a static callback, and binds
 * fields as getter and setter pairs. Each callback reads its arguments from the Lua stack by
 * position, with the CopyManager instance at index 1 for instance members. It then calls the
 * matching C# member, pushes any result and returns how many values it pushed. Every callback
 * catches exceptions and hands them to toluaL_exception so they surface as Lua errors instead of
 * crossing back into native code.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds only static callbacks and no state of its own; everything each call needs arrives on the
/// Lua stack behind the pointer.
/// </summary>
public class LuaFramework_CopyManagerWrap
{
    /// <summary>
    /// Everything between BeginClass and EndClass is attached to the CopyManager class table, so
    /// new bindings must be added inside that bracket. The Lua names on the left may differ from
    /// the C# members on the right, as with __eq, which maps to op_Equality.
    /// </summary>
    public static void Register(LuaInterface.LuaState L)
    {
        // Passing Manager as the base type ties this class to Manager's registration, rather than
        // registering CopyManager as a standalone type.
        L.BeginClass(typeof(LuaFramework.CopyManager), typeof(Manager), null);
        L.RegFunction("onSceneInitFinish", onSceneInitFinish);
        L.RegFunction("SetLoadingStep", SetLoadingStep);
        L.RegFunction("onLoadingStep", onLoadingStep);
        L.RegFunction("PreloadCopyMap", PreloadCopyMap);
        L.RegFunction("InitCopyMap", InitCopyMap);
        L.RegFunction("PreloadItem", PreloadItem);
        L.RegFunction("InitRobotManager", InitRobotManager);
        L.RegFunction("initField", initField);
        L.RegFunction("CreateCopyMapItemObjPool", CreateCopyMapItemObjPool);
        L.RegFunction("GetCopyMapItemObjPool", GetCopyMapItemObjPool);
        L.RegFunction("ReturnCopyMapItemObjectToPool", ReturnCopyMapItemObjectToPool);
        L.RegFunction("DestroyCopyMapItemObjectToPool", DestroyCopyMapItemObjectToPool);
        L.RegFunction("DestroyCopyMapField", DestroyCopyMapField);
        L.RegFunction("UpdateMonster_Clear_CreateMonster", UpdateMonster_Clear_CreateMonster);
        L.RegFunction("GetBottomStatePath", GetBottomStatePath);
        L.RegFunction("SetModelForCopy", SetModelForCopy);
        L.RegFunction("SetDutyEffectPreform", SetDutyEffectPreform);
        L.RegFunction("UpdateMonster", UpdateMonster);
        L.RegFunction("UpdateRes", UpdateRes);
        L.RegFunction("UpdateRandomItem", UpdateRandomItem);
        // __eq and __tostring are Lua metamethods, so Lua's == and tostring() on CopyManager
        // values run these callbacks.
        L.RegFunction("__eq", op_Equality);
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        // objectPoolManager is the only variable given a setter; the four string variables pass
        // null, which leaves them without a setter and so read-only from Lua.
        L.RegVar("objectPoolManager", get_objectPoolManager, set_objectPoolManager);
        // These are static members of CopyManager, so their getters ignore any instance on the
        // stack.
        L.RegVar("namePrefPath", get_namePrefPath, null);
        L.RegVar("StateEffect_Red", get_StateEffect_Red, null);
        L.RegVar("StateEffect_Red2", get_StateEffect_Red2, null);
        L.RegVar("StateEffect_Green", get_StateEffect_Green, null);
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int onSceneInitFinish(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            LuaFramework.CopyManager obj = (LuaFramework.CopyManager)LuaInterface.ToLua.CheckObject<LuaFramework.CopyManager>(L, 1);
            // luaL_checknumber returns a double, and the cast to Int32 truncates toward zero, so
            // 2.9 becomes 2 and -2.9 becomes -2. A double outside the Int32 range gives an
            // unspecified value under C#'s default unchecked conversion.
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.onSceneInitFinish(arg0);
            // Returning 0 tells Lua the call produced no results.
            return 0;
        }
        catch (Exception e)
        {
            // The exception is passed to tolua, which reports it as a Lua error. Whatever it
            // returns becomes this callback's result count.
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetLoadingStep(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            LuaFramework.CopyManager obj = (LuaFramework.CopyManager)LuaInterface.ToLua.CheckObject<LuaFramework.CopyManager>(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.SetLoadingStep(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int onLoadingStep(IntPtr L)
    {
        try
        {
            // Three stack slots are required: the instance and two numbers, read from index 2 and
            // index 3 in that order.
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            LuaFramework.CopyManager obj = (LuaFramework.CopyManager)LuaInterface.ToLua.CheckObject<LuaFramework.CopyManager>(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
            obj.onLoadingStep(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int PreloadCopyMap(IntPtr L)
    {
        try
        {
            // A count of 1 means only the instance; calling with any extra argument fails the
            // count check.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            LuaFramework.CopyManager obj = (LuaFramework.CopyManager)LuaInterface.ToLua.CheckObject<LuaFramework.CopyManager>(L, 1);
            obj.PreloadCopyMap();
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int InitCopyMap(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            LuaFramework.CopyManager obj = (LuaFramework.CopyManager)LuaInterface.ToLua.CheckObject<LuaFramework.CopyManager>(L, 1);
            // The returned IEnumerator is pushed to Lua as an object. The wrapper does not advance
            // it, so the Lua caller must drive it, for example by starting it as a coroutine.
            System.Collections.IEnumerator o = obj.InitCopyMap();
            LuaInterface.ToLua.Push(L, o);
            // One value, the enumerator, is left on the stack for Lua.
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int PreloadItem(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            LuaFramework.CopyManager obj = (LuaFramework.CopyManager)LuaInterface.ToLua.CheckObject<LuaFramework.CopyManager>(L, 1);
            obj.PreloadItem();
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int InitRobotManager(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            LuaFramework.CopyManager obj = (LuaFramework.CopyManager)LuaInterface.ToLua.CheckObject<LuaFramework.CopyManager>(L, 1);
            obj.InitRobotManager();
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int initField(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            LuaFramework.CopyManager obj = (LuaFramework.CopyManager)LuaInterface.ToLua.CheckObject<LuaFramework.CopyManager>(L, 1);
            obj.initField();
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int CreateCopyMapItemObjPool(IntPtr L)
    {
        try
        {
            // Five slots are required: the instance, two strings at indexes 2 and 3, and two
            // numbers at indexes 4 and 5. These map to arg0 through arg3 in order.
            LuaInterface.ToLua.CheckArgsCount(L, 5);
            LuaFramework.CopyManager obj = (LuaFramework.CopyManager)LuaInterface.ToLua.CheckObject<LuaFramework.CopyManager>(L, 1);
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            string arg1 = LuaInterface.ToLua.CheckString(L, 3);
            System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
            System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
            obj.CreateCopyMapItemObjPool(arg0, arg1, arg2, arg3);
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetCopyMapItemObjPool(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            LuaFramework.CopyManager obj = (LuaFramework.CopyManager)LuaInterface.ToLua.CheckObject<LuaFramework.CopyManager>(L, 1);
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            // The GameObject is pushed with PushSealed, the tolua push routine used here for the
            // sealed GameObject type.
            UnityEngine.GameObject o = obj.GetCopyMapItemObjPool(arg0);
            LuaInterface.ToLua.PushSealed(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int ReturnCopyMapItemObjectToPool(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            LuaFramework.CopyManager obj = (LuaFramework.CopyManager)LuaInterface.ToLua.CheckObject<LuaFramework.CopyManager>(L, 1);
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            // CheckObject with an explicit type requires the value at index 3 to be a GameObject,
            // so a wrong type raises an error through the catch.
            UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityEngine.GameObject));
            obj.ReturnCopyMapItemObjectToPool(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int DestroyCopyMapItemObjectToPool(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            LuaFramework.CopyManager obj = (LuaFramework.CopyManager)LuaInterface.ToLua.CheckObject<LuaFramework.CopyManager>(L, 1);
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            // Only the string at index 2 is passed on; no value is returned to Lua.
            obj.DestroyCopyMapItemObjectToPool(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int DestroyCopyMapField(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            LuaFramework.CopyManager obj = (LuaFramework.CopyManager)LuaInterface.ToLua.CheckObject<LuaFramework.CopyManager>(L, 1);
            // The bool result is pushed as a Lua boolean, and returning 1 makes it the call's
            // single result.
            System.Boolean o = obj.DestroyCopyMapField();
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int UpdateMonster_Clear_CreateMonster(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            LuaFramework.CopyManager obj = (LuaFramework.CopyManager)LuaInterface.ToLua.CheckObject<LuaFramework.CopyManager>(L, 1);
            obj.UpdateMonster_Clear_CreateMonster();
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetBottomStatePath(IntPtr L)
    {
        try
        {
            // GetBottomStatePath is static, so no instance occupies index 1 and the three numbers
            // sit at indexes 1 to 3. Lua must call it with dot syntax:
            // CopyManager.GetBottomStatePath(1, 2, 3) passes three values. A colon call would put
            // the receiver at index 1, make four values, and fail this count check.
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
            string o = LuaFramework.CopyManager.GetBottomStatePath(arg0, arg1, arg2);
            // The string result is pushed as a Lua string, giving one return value.
            LuaInterface.LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetModelForCopy(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            LuaFramework.CopyManager obj = (LuaFramework.CopyManager)LuaInterface.ToLua.CheckObject<LuaFramework.CopyManager>(L, 1);
            // Index 2 must hold a GameObject; the type is checked before SetModelForCopy runs.
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
            obj.SetModelForCopy(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetDutyEffectPreform(IntPtr L)
    {
        try
        {
            // Four slots are required: the instance, a GameObject at index 2, a number at index 3
            // and a Vector3 at index 4.
            LuaInterface.ToLua.CheckArgsCount(L, 4);
            LuaFramework.CopyManager obj = (LuaFramework.CopyManager)LuaInterface.ToLua.CheckObject<LuaFramework.CopyManager>(L, 1);
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
            System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
            // The Vector3 is read from index 4 with ToLua.ToVector3. The other arguments here use
            // the Check routines instead.
            UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
            obj.SetDutyEffectPreform(arg0, arg1, arg2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int UpdateMonster(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            LuaFramework.CopyManager obj = (LuaFramework.CopyManager)LuaInterface.ToLua.CheckObject<LuaFramework.CopyManager>(L, 1);
            // As with InitCopyMap, the enumerator is handed to Lua unstarted.
            System.Collections.IEnumerator o = obj.UpdateMonster();
            LuaInterface.ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int UpdateRes(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            LuaFramework.CopyManager obj = (LuaFramework.CopyManager)LuaInterface.ToLua.CheckObject<LuaFramework.CopyManager>(L, 1);
            // The IEnumerator from UpdateRes is pushed without being advanced; Lua decides when
            // and whether it runs.
            System.Collections.IEnumerator o = obj.UpdateRes();
            LuaInterface.ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int UpdateRandomItem(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            LuaFramework.CopyManager obj = (LuaFramework.CopyManager)LuaInterface.ToLua.CheckObject<LuaFramework.CopyManager>(L, 1);
            // Takes only the instance and returns nothing to Lua.
            obj.UpdateRandomItem();
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            // Both operands are read with ToObject and cast to UnityEngine.Object, so the
            // comparison uses UnityEngine.Object's == operator rather than plain reference
            // equality. A nil operand casts to null; an operand of another type makes the cast
            // throw, and the catch turns that into a Lua error.
            UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
            // Comparing through the static UnityEngine.Object type is what selects Unity's
            // overloaded operator for this equality test.
            bool o = arg0 == arg1;
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_objectPoolManager(IntPtr L)
    {
        // o is declared outside the try block so the catch can pass the indexed value to
        // toluaL_exception along with the nil-index message.
        object o = null;

        try
        {
            // There is no argument-count check here, because tolua calls field getters with the
            // object at index 1. If that slot is nil, o is null and the cast gives null. Reading
            // the field then throws NullReferenceException, and the catch reports it as "attempt
            // to index objectPoolManager on a nil value".
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.CopyManager obj = (LuaFramework.CopyManager)o;
            LuaFramework.ObjectPoolManager ret = obj.objectPoolManager;
            // The field's current ObjectPoolManager reference is pushed as the single result.
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index objectPoolManager on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_namePrefPath(IntPtr L)
    {
        try
        {
            // The static field is read on every access, so Lua always sees its current value
            // rather than a copy taken at registration.
            LuaInterface.LuaDLL.lua_pushstring(L, LuaFramework.CopyManager.namePrefPath);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_StateEffect_Red(IntPtr L)
    {
        try
        {
            // Like namePrefPath, this getter reads a static field and never touches the stack's
            // index 1.
            LuaInterface.LuaDLL.lua_pushstring(L, LuaFramework.CopyManager.StateEffect_Red);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_StateEffect_Red2(IntPtr L)
    {
        try
        {
            LuaInterface.LuaDLL.lua_pushstring(L, LuaFramework.CopyManager.StateEffect_Red2);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_StateEffect_Green(IntPtr L)
    {
        try
        {
            LuaInterface.LuaDLL.lua_pushstring(L, LuaFramework.CopyManager.StateEffect_Green);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_objectPoolManager(IntPtr L)
    {
        object o = null;

        try
        {
            // The instance comes from index 1 without a type check. A nil instance leads to a
            // NullReferenceException at the assignment, which the catch reports as the nil-index
            // error.
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.CopyManager obj = (LuaFramework.CopyManager)o;
            // The new value at index 2 must be an ObjectPoolManager, checked by CheckObject before
            // the field is overwritten.
            LuaFramework.ObjectPoolManager arg0 = (LuaFramework.ObjectPoolManager)LuaInterface.ToLua.CheckObject<LuaFramework.ObjectPoolManager>(L, 2);
            obj.objectPoolManager = arg0;
            // A setter returns 0 because assignment in Lua produces no value.
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index objectPoolManager on a nil value");
        }
    }
}
