/*
 * Turns Lua functions into .NET Comparison, Predicate and Action delegates for int, float, string,
 * Vector3 and several game data types, with matching check and push helpers for the Lua stack.
 * Each factory returns a lazily created do-nothing delegate, cached in a field, when no Lua
 * function is given. Otherwise it wraps the function in a per-type event object and makes that
 * object's Call or CallWithSelf method the delegate's target. The flag argument picks the plain or
 * the self-bound wrapper. Check helpers ask TypeChecker whether a stack slot holds the exact
 * closed delegate type, and push helpers pass a delegate to ToLua.Push.
 */
using System;
using UnityEngine;
using LuaInterface;

public partial class DelegateFactory
{        
    /// <summary>
    /// Makes a Comparison&lt;int&gt; from a Lua function; a null func yields the shared default,
    /// and otherwise flag chooses whether self is bound into the wrapper.
    /// </summary>
    public System.Comparison<int> System_Comparison_int(LuaFunction func, LuaTable self, bool flag)
    {
        // With no Lua function there is nothing to wrap, so a placeholder delegate is returned
        // instead of null, and callers can invoke the result without checking it.
        if (func == null)
        {
            // The default is built on the first null request only; later null requests reuse the
            // instance stored in gvk.
            if (gvk == null)
            {
                // Returning 0 makes every pair of ints compare equal, so a sort that uses this
                // comparison has nothing to order the elements by.
                gvk = delegate (System.Int32 param0, System.Int32 param1)
                {
                    return 0;
                };
            }

            // Each null request returns this same delegate object, so two results from null input
            // compare equal as delegates.
            return gvk;
        }

        // With flag false, self is ignored entirely and only func goes into the wrapper.
        if (!flag)
        {
            // A new wrapper is made on every call with a function, so each returned delegate has
            // its own target object.
            System_Comparison_int_Event target = new System_Comparison_int_Event(func);
            System.Comparison<System.Int32> result = new System.Comparison<System.Int32>(target.Call);
            // The MethodInfo is read from the finished delegate, so it names the bound Call
            // method; this assignment has to follow the delegate's creation.
            target.method = result.Method;
            return result;
        }
        else
        {
            // With flag true, self is passed to the wrapper unchanged, null included, and
            // CallWithSelf becomes the target instead of Call.
            System_Comparison_int_Event target = new System_Comparison_int_Event(func, self);
            System.Comparison<System.Int32> result = new System.Comparison<System.Int32>(target.CallWithSelf);
            // As on the plain path, the method field records the MethodInfo of the bound method,
            // here CallWithSelf.
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Tests the value at stack index pos against Comparison&lt;int&gt;; L and pos go to
    /// TypeChecker unchanged.
    /// </summary>
    private bool Check_System_Comparison_int(IntPtr L, int pos)
    {
        // The C# alias int is System.Int32, so this typeof names the same type that
        // System_Comparison_int returns.
        return TypeChecker.CheckDelegateType(typeof(System.Comparison<int>), L, pos);
    }

    /// <summary>
    /// Pushes a Comparison&lt;int&gt; with ToLua.Push, the counterpart of the check helper above.
    /// </summary>
    private void Push_System_Comparison_int(IntPtr L, System.Comparison<int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Makes a Predicate&lt;float&gt; from a Lua function by the same null, plain and self-bound
    /// routes as the int comparison factory.
    /// </summary>
    public System.Predicate<System.Single> System_Predicate_float(LuaFunction func, LuaTable self, bool flag)
    {
        // A null func gives the shared placeholder predicate from gvl, built on first use.
        if (func == null)
        {
            if (gvl == null)
            {
                gvl = delegate (System.Single param0)
                {
                    // The default predicate rejects every float, so a search or filter that uses
                    // it matches nothing.
                    return false;
                };
            }

            return gvl;
        }

        // Plain path: only func is handed to the float predicate wrapper.
        if (!flag)
        {
            System_Predicate_float_Event target = new System_Predicate_float_Event(func);
            System.Predicate<System.Single> result = new System.Predicate<System.Single>(target.Call);
            // The recorded MethodInfo comes from the finished delegate, so it is the wrapper's
            // Call method.
            target.method = result.Method;
            return result;
        }
        else
        {
            // Self-bound path: func and self both go to the wrapper, and CallWithSelf is the bound
            // method.
            System_Predicate_float_Event target = new System_Predicate_float_Event(func, self);
            System.Predicate<System.Single> result = new System.Predicate<System.Single>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_System_Predicate_float(IntPtr L, int pos)
    {
        // float is the alias of System.Single, so this is the same Predicate type the factory
        // returns.
        return TypeChecker.CheckDelegateType(typeof(System.Predicate<float>), L, pos);
    }

    private void Push_System_Predicate_float(IntPtr L, System.Predicate<float> o)
    {
        // Hands the float predicate to ToLua.Push unchanged.
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Makes an Action&lt;float&gt; from a Lua function; it returns no value, so the default simply
    /// does nothing.
    /// </summary>
    public System.Action<System.Single> System_Action_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The do-nothing action is created once and stored in gvm for all later null requests.
            if (gvm == null)
            {
                gvm = delegate (System.Single param0)
                {
                    // The empty body ignores its argument; invoking the default has no effect.
                    return;
                };
            }

            return gvm;
        }

        // Without flag, self is dropped and the wrapper holds only func.
        if (!flag)
        {
            System_Action_float_Event target = new System_Action_float_Event(func);
            System.Action<System.Single> result = new System.Action<System.Single>(target.Call);
            // Records the MethodInfo of the bound Call method after the delegate exists to supply
            // it.
            target.method = result.Method;
            return result;
        }
        else
        {
            // With flag, the wrapper is built with self as well and bound through CallWithSelf.
            System_Action_float_Event target = new System_Action_float_Event(func, self);
            System.Action<System.Single> result = new System.Action<System.Single>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_System_Action_float(IntPtr L, int pos)
    {
        // Checks the stack slot for Action<float> exactly; a Predicate<float> has a different type
        // and is not this one.
        return TypeChecker.CheckDelegateType(typeof(System.Action<float>), L, pos);
    }

    private void Push_System_Action_float(IntPtr L, System.Action<float> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Makes a Comparison&lt;float&gt; from a Lua function, with gvn caching the default for null
    /// input.
    /// </summary>
    public System.Comparison<System.Single> System_Comparison_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (gvn == null)
            {
                gvn = delegate (System.Single param0, System.Single param1)
                {
                    // Every pair of floats compares as equal under the default, for example (1.5,
                    // 2.5) gives 0, the same as (2.5, 2.5).
                    return 0;
                };
            }

            return gvn;
        }

        // Plain wrapper holds only func; flag false means self is not used.
        if (!flag)
        {
            System_Comparison_float_Event target = new System_Comparison_float_Event(func);
            System.Comparison<System.Single> result = new System.Comparison<System.Single>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            // Self-bound wrapper: func and self both go in, and CallWithSelf becomes the delegate
            // target.
            System_Comparison_float_Event target = new System_Comparison_float_Event(func, self);
            System.Comparison<System.Single> result = new System.Comparison<System.Single>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_System_Comparison_float(IntPtr L, int pos)
    {
        // Checks for Comparison<float>, the same closed type that System_Comparison_float returns.
        return TypeChecker.CheckDelegateType(typeof(System.Comparison<float>), L, pos);
    }

    private void Push_System_Comparison_float(IntPtr L, System.Comparison<float> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Makes a Predicate&lt;string&gt; from a Lua function; null input gives the cached default in
    /// gvo.
    /// </summary>
    public System.Predicate<System.String> System_Predicate_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (gvo == null)
            {
                gvo = delegate (System.String param0)
                {
                    // The default predicate answers false for every string, including null and
                    // empty strings, since it never reads its argument.
                    return false;
                };
            }

            return gvo;
        }

        // Plain path; each call allocates a new string predicate wrapper.
        if (!flag)
        {
            System_Predicate_string_Event target = new System_Predicate_string_Event(func);
            System.Predicate<System.String> result = new System.Predicate<System.String>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            // Self-bound path: self is stored alongside func, and CallWithSelf is the bound
            // method.
            System_Predicate_string_Event target = new System_Predicate_string_Event(func, self);
            System.Predicate<System.String> result = new System.Predicate<System.String>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_System_Predicate_string(IntPtr L, int pos)
    {
        // Checks the slot for Predicate<string>; string is the alias of System.String.
        return TypeChecker.CheckDelegateType(typeof(System.Predicate<string>), L, pos);
    }

    private void Push_System_Predicate_string(IntPtr L, System.Predicate<string> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Makes an Action&lt;string&gt; from a Lua function, with gvp caching the empty action.
    /// </summary>
    public System.Action<System.String> System_Action_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (gvp == null)
            {
                gvp = delegate (System.String param0)
                {
                    // The default action ignores the string it receives.
                    return;
                };
            }

            return gvp;
        }

        if (!flag)
        {
            // Plain wrapper for the string action, bound through Call.
            System_Action_string_Event target = new System_Action_string_Event(func);
            System.Action<System.String> result = new System.Action<System.String>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            // Self-bound wrapper for the string action, bound through CallWithSelf.
            System_Action_string_Event target = new System_Action_string_Event(func, self);
            System.Action<System.String> result = new System.Action<System.String>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_System_Action_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<string>), L, pos);
    }

    private void Push_System_Action_string(IntPtr L, System.Action<string> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Makes a Comparison&lt;string&gt; from a Lua function; the default in gvq treats all strings
    /// as equal.
    /// </summary>
    public System.Comparison<System.String> System_Comparison_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (gvq == null)
            {
                gvq = delegate (System.String param0, System.String param1)
                {
                    // Returning 0 for any two strings, for example ("a", "b"), gives a sort
                    // nothing to order by.
                    return 0;
                };
            }

            return gvq;
        }

        if (!flag)
        {
            // Plain path; the wrapper's Call method becomes the delegate target.
            System_Comparison_string_Event target = new System_Comparison_string_Event(func);
            System.Comparison<System.String> result = new System.Comparison<System.String>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            // Self-bound path; self is handed over unchanged, even when null.
            System_Comparison_string_Event target = new System_Comparison_string_Event(func, self);
            System.Comparison<System.String> result = new System.Comparison<System.String>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_System_Comparison_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Comparison<string>), L, pos);
    }

    private void Push_System_Comparison_string(IntPtr L, System.Comparison<string> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Makes a Predicate&lt;Vector3&gt; from a Lua function; gvr holds the default that rejects
    /// every vector.
    /// </summary>
    public System.Predicate<UnityEngine.Vector3> System_Predicate_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (gvr == null)
            {
                gvr = delegate (UnityEngine.Vector3 param0)
                {
                    // Vector3 is a struct, so the default still receives a value, but it ignores
                    // it and answers false.
                    return false;
                };
            }

            return gvr;
        }

        if (!flag)
        {
            // Plain path for the Vector3 predicate, bound through Call.
            System_Predicate_UnityEngine_Vector3_Event target = new System_Predicate_UnityEngine_Vector3_Event(func);
            System.Predicate<UnityEngine.Vector3> result = new System.Predicate<UnityEngine.Vector3>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            // Self-bound path for the Vector3 predicate, bound through CallWithSelf.
            System_Predicate_UnityEngine_Vector3_Event target = new System_Predicate_UnityEngine_Vector3_Event(func, self);
            System.Predicate<UnityEngine.Vector3> result = new System.Predicate<UnityEngine.Vector3>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_System_Predicate_UnityEngine_Vector3(IntPtr L, int pos)
    {
        // The check names the fully qualified UnityEngine.Vector3 closed type that the factory
        // returns.
        return TypeChecker.CheckDelegateType(typeof(System.Predicate<UnityEngine.Vector3>), L, pos);
    }

    private void Push_System_Predicate_UnityEngine_Vector3(IntPtr L, System.Predicate<UnityEngine.Vector3> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Makes an Action&lt;Vector3&gt; from a Lua function; gvs caches the empty action returned for
    /// null input.
    /// </summary>
    public System.Action<UnityEngine.Vector3> System_Action_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (gvs == null)
            {
                gvs = delegate (UnityEngine.Vector3 param0)
                {
                    return;
                };
            }

            return gvs;
        }

        if (!flag)
        {
            // Plain path: only func is given to the wrapper.
            System_Action_UnityEngine_Vector3_Event target = new System_Action_UnityEngine_Vector3_Event(func);
            System.Action<UnityEngine.Vector3> result = new System.Action<UnityEngine.Vector3>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            // Self-bound path: func and self are both given to the wrapper.
            System_Action_UnityEngine_Vector3_Event target = new System_Action_UnityEngine_Vector3_Event(func, self);
            System.Action<UnityEngine.Vector3> result = new System.Action<UnityEngine.Vector3>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_System_Action_UnityEngine_Vector3(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.Vector3>), L, pos);
    }

    private void Push_System_Action_UnityEngine_Vector3(IntPtr L, System.Action<UnityEngine.Vector3> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Makes a Comparison&lt;Vector3&gt; from a Lua function; gvt caches the default that returns
    /// 0.
    /// </summary>
    public System.Comparison<UnityEngine.Vector3> System_Comparison_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (gvt == null)
            {
                gvt = delegate (UnityEngine.Vector3 param0, UnityEngine.Vector3 param1)
                {
                    // Any two vectors compare as equal under the default, so a sort that uses it
                    // has nothing to order by.
                    return 0;
                };
            }

            return gvt;
        }

        if (!flag)
        {
            // Plain wrapper; the method field is filled from the finished delegate on the next
            // lines.
            System_Comparison_UnityEngine_Vector3_Event target = new System_Comparison_UnityEngine_Vector3_Event(func);
            System.Comparison<UnityEngine.Vector3> result = new System.Comparison<UnityEngine.Vector3>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            // Self-bound wrapper, bound through CallWithSelf.
            System_Comparison_UnityEngine_Vector3_Event target = new System_Comparison_UnityEngine_Vector3_Event(func, self);
            System.Comparison<UnityEngine.Vector3> result = new System.Comparison<UnityEngine.Vector3>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_System_Comparison_UnityEngine_Vector3(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Comparison<UnityEngine.Vector3>), L, pos);
    }

    private void Push_System_Comparison_UnityEngine_Vector3(IntPtr L, System.Comparison<UnityEngine.Vector3> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Makes a Predicate&lt;LuaFramework.CorpsData&gt; from a Lua function; gvu caches the default
    /// that rejects everything.
    /// </summary>
    public System.Predicate<LuaFramework.CorpsData> System_Predicate_LuaFramework_CorpsData(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (gvu == null)
            {
                gvu = delegate (LuaFramework.CorpsData param0)
                {
                    // The default answers false even for a null CorpsData, since the argument is
                    // never read.
                    return false;
                };
            }

            return gvu;
        }

        if (!flag)
        {
            // Plain path for CorpsData predicates, bound through Call.
            System_Predicate_LuaFramework_CorpsData_Event target = new System_Predicate_LuaFramework_CorpsData_Event(func);
            System.Predicate<LuaFramework.CorpsData> result = new System.Predicate<LuaFramework.CorpsData>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            // Self-bound path for CorpsData predicates, bound through CallWithSelf.
            System_Predicate_LuaFramework_CorpsData_Event target = new System_Predicate_LuaFramework_CorpsData_Event(func, self);
            System.Predicate<LuaFramework.CorpsData> result = new System.Predicate<LuaFramework.CorpsData>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_System_Predicate_LuaFramework_CorpsData(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Predicate<LuaFramework.CorpsData>), L, pos);
    }

    private void Push_System_Predicate_LuaFramework_CorpsData(IntPtr L, System.Predicate<LuaFramework.CorpsData> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Makes an Action&lt;LuaFramework.CorpsData&gt; from a Lua function; gvv caches the empty
    /// action.
    /// </summary>
    public System.Action<LuaFramework.CorpsData> System_Action_LuaFramework_CorpsData(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (gvv == null)
            {
                gvv = delegate (LuaFramework.CorpsData param0)
                {
                    return;
                };
            }

            return gvv;
        }

        if (!flag)
        {
            // Plain wrapper for the CorpsData action.
            System_Action_LuaFramework_CorpsData_Event target = new System_Action_LuaFramework_CorpsData_Event(func);
            System.Action<LuaFramework.CorpsData> result = new System.Action<LuaFramework.CorpsData>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            // Self-bound wrapper for the CorpsData action; self passes through unchanged.
            System_Action_LuaFramework_CorpsData_Event target = new System_Action_LuaFramework_CorpsData_Event(func, self);
            System.Action<LuaFramework.CorpsData> result = new System.Action<LuaFramework.CorpsData>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_System_Action_LuaFramework_CorpsData(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<LuaFramework.CorpsData>), L, pos);
    }

    private void Push_System_Action_LuaFramework_CorpsData(IntPtr L, System.Action<LuaFramework.CorpsData> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Makes a Comparison&lt;LuaFramework.CorpsData&gt; from a Lua function; gvw caches the default
    /// that returns 0.
    /// </summary>
    public System.Comparison<LuaFramework.CorpsData> System_Comparison_LuaFramework_CorpsData(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (gvw == null)
            {
                gvw = delegate (LuaFramework.CorpsData param0, LuaFramework.CorpsData param1)
                {
                    return 0;
                };
            }

            return gvw;
        }

        if (!flag)
        {
            // Plain path; a new wrapper per call, so the delegates returned are distinct objects.
            System_Comparison_LuaFramework_CorpsData_Event target = new System_Comparison_LuaFramework_CorpsData_Event(func);
            System.Comparison<LuaFramework.CorpsData> result = new System.Comparison<LuaFramework.CorpsData>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            // Self-bound path, bound through CallWithSelf.
            System_Comparison_LuaFramework_CorpsData_Event target = new System_Comparison_LuaFramework_CorpsData_Event(func, self);
            System.Comparison<LuaFramework.CorpsData> result = new System.Comparison<LuaFramework.CorpsData>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_System_Comparison_LuaFramework_CorpsData(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Comparison<LuaFramework.CorpsData>), L, pos);
    }

    private void Push_System_Comparison_LuaFramework_CorpsData(IntPtr L, System.Comparison<LuaFramework.CorpsData> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Makes a Predicate&lt;LuaFramework.BaseWeaponComboInfo&gt; from a Lua function; gvx caches
    /// the default that always answers false.
    /// </summary>
    public System.Predicate<LuaFramework.BaseWeaponComboInfo> System_Predicate_LuaFramework_BaseWeaponComboInfo(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (gvx == null)
            {
                gvx = delegate (LuaFramework.BaseWeaponComboInfo param0)
                {
                    return false;
                };
            }

            return gvx;
        }

        if (!flag)
        {
            // Plain path for the BaseWeaponComboInfo predicate.
            System_Predicate_LuaFramework_BaseWeaponComboInfo_Event target = new System_Predicate_LuaFramework_BaseWeaponComboInfo_Event(func);
            System.Predicate<LuaFramework.BaseWeaponComboInfo> result = new System.Predicate<LuaFramework.BaseWeaponComboInfo>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            // Self-bound path for the BaseWeaponComboInfo predicate.
            System_Predicate_LuaFramework_BaseWeaponComboInfo_Event target = new System_Predicate_LuaFramework_BaseWeaponComboInfo_Event(func, self);
            System.Predicate<LuaFramework.BaseWeaponComboInfo> result = new System.Predicate<LuaFramework.BaseWeaponComboInfo>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_System_Predicate_LuaFramework_BaseWeaponComboInfo(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Predicate<LuaFramework.BaseWeaponComboInfo>), L, pos);
    }

    private void Push_System_Predicate_LuaFramework_BaseWeaponComboInfo(IntPtr L, System.Predicate<LuaFramework.BaseWeaponComboInfo> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Makes an Action&lt;LuaFramework.BaseWeaponComboInfo&gt; from a Lua function; gvy caches the
    /// empty action.
    /// </summary>
    public System.Action<LuaFramework.BaseWeaponComboInfo> System_Action_LuaFramework_BaseWeaponComboInfo(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (gvy == null)
            {
                gvy = delegate (LuaFramework.BaseWeaponComboInfo param0)
                {
                    return;
                };
            }

            return gvy;
        }

        if (!flag)
        {
            // Plain wrapper, bound through Call.
            System_Action_LuaFramework_BaseWeaponComboInfo_Event target = new System_Action_LuaFramework_BaseWeaponComboInfo_Event(func);
            System.Action<LuaFramework.BaseWeaponComboInfo> result = new System.Action<LuaFramework.BaseWeaponComboInfo>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            // Self-bound wrapper, bound through CallWithSelf.
            System_Action_LuaFramework_BaseWeaponComboInfo_Event target = new System_Action_LuaFramework_BaseWeaponComboInfo_Event(func, self);
            System.Action<LuaFramework.BaseWeaponComboInfo> result = new System.Action<LuaFramework.BaseWeaponComboInfo>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_System_Action_LuaFramework_BaseWeaponComboInfo(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<LuaFramework.BaseWeaponComboInfo>), L, pos);
    }

    private void Push_System_Action_LuaFramework_BaseWeaponComboInfo(IntPtr L, System.Action<LuaFramework.BaseWeaponComboInfo> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Makes a Comparison&lt;LuaFramework.BaseWeaponComboInfo&gt; from a Lua function; gvz caches
    /// the default that returns 0.
    /// </summary>
    public System.Comparison<LuaFramework.BaseWeaponComboInfo> System_Comparison_LuaFramework_BaseWeaponComboInfo(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (gvz == null)
            {
                gvz = delegate (LuaFramework.BaseWeaponComboInfo param0, LuaFramework.BaseWeaponComboInfo param1)
                {
                    return 0;
                };
            }

            return gvz;
        }

        if (!flag)
        {
            // Plain path; the method field records the bound Call method once the delegate exists.
            System_Comparison_LuaFramework_BaseWeaponComboInfo_Event target = new System_Comparison_LuaFramework_BaseWeaponComboInfo_Event(func);
            System.Comparison<LuaFramework.BaseWeaponComboInfo> result = new System.Comparison<LuaFramework.BaseWeaponComboInfo>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            // Self-bound path; the method field records CallWithSelf.
            System_Comparison_LuaFramework_BaseWeaponComboInfo_Event target = new System_Comparison_LuaFramework_BaseWeaponComboInfo_Event(func, self);
            System.Comparison<LuaFramework.BaseWeaponComboInfo> result = new System.Comparison<LuaFramework.BaseWeaponComboInfo>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_System_Comparison_LuaFramework_BaseWeaponComboInfo(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Comparison<LuaFramework.BaseWeaponComboInfo>), L, pos);
    }

    private void Push_System_Comparison_LuaFramework_BaseWeaponComboInfo(IntPtr L, System.Comparison<LuaFramework.BaseWeaponComboInfo> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Makes a Predicate&lt;SerialInformation_Skills&gt; from a Lua function; gwa caches the
    /// default that always answers false.
    /// </summary>
    public System.Predicate<SerialInformation_Skills> System_Predicate_SerialInformation_Skills(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (gwa == null)
            {
                gwa = delegate (SerialInformation_Skills param0)
                {
                    return false;
                };
            }

            return gwa;
        }

        if (!flag)
        {
            // Plain path for the SerialInformation_Skills predicate.
            System_Predicate_SerialInformation_Skills_Event target = new System_Predicate_SerialInformation_Skills_Event(func);
            System.Predicate<SerialInformation_Skills> result = new System.Predicate<SerialInformation_Skills>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            // Self-bound path for the SerialInformation_Skills predicate.
            System_Predicate_SerialInformation_Skills_Event target = new System_Predicate_SerialInformation_Skills_Event(func, self);
            System.Predicate<SerialInformation_Skills> result = new System.Predicate<SerialInformation_Skills>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_System_Predicate_SerialInformation_Skills(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Predicate<SerialInformation_Skills>), L, pos);
    }

    private void Push_System_Predicate_SerialInformation_Skills(IntPtr L, System.Predicate<SerialInformation_Skills> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Makes an Action&lt;SerialInformation_Skills&gt; from a Lua function; gwb caches the empty
    /// action.
    /// </summary>
    public System.Action<SerialInformation_Skills> System_Action_SerialInformation_Skills(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (gwb == null)
            {
                gwb = delegate (SerialInformation_Skills param0)
                {
                    return;
                };
            }

            return gwb;
        }

        if (!flag)
        {
            // Plain wrapper for the SerialInformation_Skills action.
            System_Action_SerialInformation_Skills_Event target = new System_Action_SerialInformation_Skills_Event(func);
            System.Action<SerialInformation_Skills> result = new System.Action<SerialInformation_Skills>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            // Self-bound wrapper for the SerialInformation_Skills action.
            System_Action_SerialInformation_Skills_Event target = new System_Action_SerialInformation_Skills_Event(func, self);
            System.Action<SerialInformation_Skills> result = new System.Action<SerialInformation_Skills>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_System_Action_SerialInformation_Skills(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<SerialInformation_Skills>), L, pos);
    }

    private void Push_System_Action_SerialInformation_Skills(IntPtr L, System.Action<SerialInformation_Skills> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Makes a Comparison&lt;SerialInformation_Skills&gt; from a Lua function; gwc caches the
    /// default that returns 0 for every pair.
    /// </summary>
    public System.Comparison<SerialInformation_Skills> System_Comparison_SerialInformation_Skills(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (gwc == null)
            {
                gwc = delegate (SerialInformation_Skills param0, SerialInformation_Skills param1)
                {
                    return 0;
                };
            }

            return gwc;
        }

        if (!flag)
        {
            // Plain path, bound through Call, with self ignored.
            System_Comparison_SerialInformation_Skills_Event target = new System_Comparison_SerialInformation_Skills_Event(func);
            System.Comparison<SerialInformation_Skills> result = new System.Comparison<SerialInformation_Skills>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            // Self-bound path, bound through CallWithSelf, with self stored alongside func.
            System_Comparison_SerialInformation_Skills_Event target = new System_Comparison_SerialInformation_Skills_Event(func, self);
            System.Comparison<SerialInformation_Skills> result = new System.Comparison<SerialInformation_Skills>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_System_Comparison_SerialInformation_Skills(IntPtr L, int pos)
    {
        // Checks the stack slot for Comparison<SerialInformation_Skills>, the type this last
        // factory returns.
        return TypeChecker.CheckDelegateType(typeof(System.Comparison<SerialInformation_Skills>), L, pos);
    }

    private void Push_System_Comparison_SerialInformation_Skills(IntPtr L, System.Comparison<SerialInformation_Skills> o)
    {
        // Pushes the comparison with ToLua.Push; like the other push helpers it adds no logic of
        // its own.
        ToLua.Push(L, o);
    }
}
