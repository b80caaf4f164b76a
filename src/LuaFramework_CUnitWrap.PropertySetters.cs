/*
 * Lua-callable setters for members of a LuaFramework.CUnit. Every method follows one pattern: read
 * the target from Lua stack slot 1, convert slot 2 to the member's type, assign it, and return 0.
 * The conversion depends on the member type: luaL_checknumber with a narrowing cast for float and
 * int, luaL_checkboolean for bool, ToVector3 for vectors, generic CheckObject for class types, and
 * CheckObject with a Type argument for enums. Any exception, including a bad cast or a nil target,
 * is raised as a Lua error through toluaL_exception, with a message naming the member. The methods
 * share no state, so calls are independent of one another.
 */
using System;
using UnityEngine;

public partial class LuaFramework_CUnitWrap
{
    /// <summary>
    /// Marks the static method so it can be handed to native Lua code as a LuaCSFunction callback,
    /// which ahead-of-time compiled Unity builds need. Every setter below carries the same
    /// attribute.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set__skillTime(System.IntPtr L)
    {
        // Declared outside the try block so the catch can pass on whatever slot 1 produced. If
        // ToObject itself throws, obj is still null when the error is raised.
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            // A nil target leaves obj null, so the cast succeeds with null and the assignment
            // below throws NullReferenceException, which the catch reports. A slot 1 value of
            // another type throws InvalidCastException here instead.
            LuaFramework.CUnit v = (LuaFramework.CUnit)obj;
            // luaL_checknumber returns a double, which is narrowed to float. For example, 0.1 from
            // Lua is stored as the nearest float, about 0.100000001, and a value such as 1e39
            // becomes positive infinity.
            float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            v._skillTime = arg0;
            // Zero tells Lua that the setter pushes no results back onto the stack.
            return 0;
        }
        catch (System.Exception e)
        {
            // Every failure in the try block ends here, so the exception does not escape the
            // native callback and the Lua caller gets an error instead. The fixed message names
            // the member being set.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index _skillTime on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_iResurgence(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.CUnit v = (LuaFramework.CUnit)obj;
            // Bool members are read with luaL_checkboolean, the same call the m_BehaviorTreeReady,
            // IsOpenAIMove and IsOpenRotate setters use.
            bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            v.iResurgence = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index iResurgence on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_m_BehaviorTreeReady(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.CUnit v = (LuaFramework.CUnit)obj;
            bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            v.m_BehaviorTreeReady = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_BehaviorTreeReady on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_m_sharedUnit(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.CUnit v = (LuaFramework.CUnit)obj;
            // Class-typed members read slot 2 through the generic CheckObject<T> and then cast the
            // result to the member's type. The same applies to AI, CurTargetBuilding,
            // CurTargetUnit, CharmTargetUnit, BFLogic and ProviderMgr.
            LuaFramework.CUnit arg0 = (LuaFramework.CUnit)LuaInterface.ToLua.CheckObject<LuaFramework.CUnit>(L, 2);
            v.m_sharedUnit = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_sharedUnit on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_m_curTargetPos(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.CUnit v = (LuaFramework.CUnit)obj;
            // Vector3 members use ToVector3 rather than a Check-prefixed read, as the
            // AIMoveTargetPos setter does. Vector3 is a struct, so the unit receives its own value
            // and later changes to the local copy do not reach it.
            UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
            v.m_curTargetPos = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_curTargetPos on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_m_curSkillId(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.CUnit v = (LuaFramework.CUnit)obj;
            // The int cast truncates the double toward zero, so 3.7 becomes 3 and -3.7 becomes -3.
            // In the default unchecked context, a value outside int range gives an unspecified
            // result rather than an error.
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            v.m_curSkillId = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_curSkillId on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_m_skillTreeChangeType(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.CUnit v = (LuaFramework.CUnit)obj;
            // Enum members use the non-generic CheckObject overload with the enum's Type, and the
            // cast unboxes the returned value. The m_moveType and UnitSkillTreeChangeType setters
            // read slot 2 the same way.
            LuaFramework.SkillTreeChangeType arg0 = (LuaFramework.SkillTreeChangeType)LuaInterface.ToLua.CheckObject(L, 2, typeof(LuaFramework.SkillTreeChangeType));
            v.m_skillTreeChangeType = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_skillTreeChangeType on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_m_moveType(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.CUnit v = (LuaFramework.CUnit)obj;
            LuaFramework.MoveType arg0 = (LuaFramework.MoveType)LuaInterface.ToLua.CheckObject(L, 2, typeof(LuaFramework.MoveType));
            v.m_moveType = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_moveType on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_AIMoveTargetPos(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.CUnit v = (LuaFramework.CUnit)obj;
            UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
            v.AIMoveTargetPos = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index AIMoveTargetPos on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_IsOpenAIMove(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.CUnit v = (LuaFramework.CUnit)obj;
            bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            v.IsOpenAIMove = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsOpenAIMove on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_AI(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.CUnit v = (LuaFramework.CUnit)obj;
            // The assigned HeroAI is whatever CheckObject returns for slot 2; this setter adds no
            // further checks before replacing the unit's current AI member.
            LuaFramework.HeroAI arg0 = (LuaFramework.HeroAI)LuaInterface.ToLua.CheckObject<LuaFramework.HeroAI>(L, 2);
            v.AI = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index AI on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_UnitSkillTreeChangeType(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.CUnit v = (LuaFramework.CUnit)obj;
            LuaFramework.SkillTreeChangeType arg0 = (LuaFramework.SkillTreeChangeType)LuaInterface.ToLua.CheckObject(L, 2, typeof(LuaFramework.SkillTreeChangeType));
            v.UnitSkillTreeChangeType = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index UnitSkillTreeChangeType on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_CurTargetBuilding(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.CUnit v = (LuaFramework.CUnit)obj;
            CBuilding arg0 = (CBuilding)LuaInterface.ToLua.CheckObject<CBuilding>(L, 2);
            v.CurTargetBuilding = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index CurTargetBuilding on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_CurTargetUnit(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.CUnit v = (LuaFramework.CUnit)obj;
            LuaFramework.CUnit arg0 = (LuaFramework.CUnit)LuaInterface.ToLua.CheckObject<LuaFramework.CUnit>(L, 2);
            v.CurTargetUnit = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index CurTargetUnit on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_CharmTargetUnit(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.CUnit v = (LuaFramework.CUnit)obj;
            LuaFramework.CUnit arg0 = (LuaFramework.CUnit)LuaInterface.ToLua.CheckObject<LuaFramework.CUnit>(L, 2);
            v.CharmTargetUnit = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index CharmTargetUnit on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_CurSkillId(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.CUnit v = (LuaFramework.CUnit)obj;
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            // CurSkillId and m_curSkillId have separate setters, and this one assigns only
            // CurSkillId. It does nothing here to keep the two values in step.
            v.CurSkillId = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index CurSkillId on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_SqrAttDistance(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.CUnit v = (LuaFramework.CUnit)obj;
            // Uses the same float narrowing as _skillTime. The value is stored without any check
            // of its range or sign.
            float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            v.SqrAttDistance = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index SqrAttDistance on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_BFLogic(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.CUnit v = (LuaFramework.CUnit)obj;
            LuaFramework.BattlefieldLogic arg0 = (LuaFramework.BattlefieldLogic)LuaInterface.ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 2);
            v.BFLogic = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index BFLogic on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_ProviderMgr(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.CUnit v = (LuaFramework.CUnit)obj;
            LuaFramework.BattleProviderManager arg0 = (LuaFramework.BattleProviderManager)LuaInterface.ToLua.CheckObject<LuaFramework.BattleProviderManager>(L, 2);
            v.ProviderMgr = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index ProviderMgr on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_IsOpenRotate(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.CUnit v = (LuaFramework.CUnit)obj;
            bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            v.IsOpenRotate = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsOpenRotate on a nil value");
        }
    }
}
