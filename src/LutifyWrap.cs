/*
 * Exposes a Lutify component to Lua through tolua. Register opens a Lua class for Lutify with
 * MonoBehaviour as its base and binds one method, the equality and tostring metamethods, and a set
 * of properties. Each property gets a getter and, where Lua may write it, a setter. Every bound
 * function is a static callback that takes the raw Lua state pointer and reads its arguments from
 * stack slots, with slot 1 holding the Lutify receiver. It then calls the matching member, pushes
 * any result and returns the number of values it pushed. Exceptions thrown inside a callback are
 * caught and raised as Lua errors instead of escaping into the native caller.
 */
using System;
using LuaInterface;


public class LutifyWrap
{ 
    /// <summary>
    /// Every RegFunction and RegVar call sits between BeginClass and EndClass because they add to
    /// the class that BeginClass opened.
    /// </summary>
    public static void Register(LuaState L)
    {
       // Passing MonoBehaviour as the base type links this Lua class to that base type's
       // registration, so inherited members are not bound again here.
       L.BeginClass(typeof(Lutify), typeof(UnityEngine.MonoBehaviour));
       L.RegFunction("ValidDimensions", new LuaCSFunction(ValidDimensions));
       // __eq routes Lua's == to the Unity object comparison in op_Equality, and __tostring reuses
       // the shared tolua helper instead of a Lutify-specific one.
       L.RegFunction("__eq", new LuaCSFunction(op_Equality));
       L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
       // Each RegVar pairs a Lua field name with a getter and a setter callback; the names match
       // the C# members exactly, including the leading underscores on the thumbnail and preview
       // fields.
       L.RegVar("LookupTexture", new LuaCSFunction(get_LookupTexture), new LuaCSFunction(set_LookupTexture));
       L.RegVar("Split", new LuaCSFunction(get_Split), new LuaCSFunction(set_Split));
       L.RegVar("ForceCompatibility", new LuaCSFunction(get_ForceCompatibility), new LuaCSFunction(set_ForceCompatibility));
       L.RegVar("LutFiltering", new LuaCSFunction(get_LutFiltering), new LuaCSFunction(set_LutFiltering));
       L.RegVar("Blend", new LuaCSFunction(get_Blend), new LuaCSFunction(set_Blend));
       L.RegVar("_LastSelectedCategory", new LuaCSFunction(get__LastSelectedCategory), new LuaCSFunction(set__LastSelectedCategory));
       L.RegVar("_ThumbWidth", new LuaCSFunction(get__ThumbWidth), new LuaCSFunction(set__ThumbWidth));
       L.RegVar("_ThumbHeight", new LuaCSFunction(get__ThumbHeight), new LuaCSFunction(set__ThumbHeight));
       L.RegVar("_PreviewRT", new LuaCSFunction(get__PreviewRT), new LuaCSFunction(set__PreviewRT));
       L.RegVar("Shader2D", new LuaCSFunction(get_Shader2D), new LuaCSFunction(set_Shader2D));
       L.RegVar("Shader3D", new LuaCSFunction(get_Shader3D), new LuaCSFunction(set_Shader3D));
       // IsLinear and Material get a null setter, so Lua can read them but no write path is bound
       // for them.
       L.RegVar("IsLinear", new LuaCSFunction(get_IsLinear), null);
       L.RegVar("Material", new LuaCSFunction(get_Material), null);
       L.EndClass();
    }

    /// <summary>
    /// Requires exactly two stack values: the Lutify receiver and a Texture2D. A Lua colon call
    /// such as lutify:ValidDimensions(tex) supplies both, while a dot call without the receiver
    /// fails the count check. Both arguments are type-checked before the C# method runs, and its
    /// boolean result is pushed as the single return value.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int ValidDimensions(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Lutify obj = (Lutify)ToLua.CheckObject<Lutify>(L, 1);
            UnityEngine.Texture2D arg0 = (UnityEngine.Texture2D)ToLua.CheckObject(L, 2, typeof(UnityEngine.Texture2D));
            bool o = obj.ValidDimensions(arg0);
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch(Exception e)
        {
            // The caught exception is raised as a Lua error, so a failed type or count check
            // surfaces in the calling script.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Both sides are read with the unchecked ToObject and then cast to UnityEngine.Object. A value
    /// that is not a Unity object makes the cast throw, and the catch reports it as a Lua error.
    /// The comparison uses Unity's overloaded ==, so a destroyed object and a null reference
    /// compare equal, unlike plain reference equality.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
            bool o = arg0 == arg1;
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }     
    }

    /// <summary>
    /// Every getter follows one pattern. Slot 1 is read without a type check and cast to Lutify,
    /// the member is read and pushed, and 1 is returned as the result count. A receiver of the
    /// wrong type makes the cast throw, and a nil receiver yields null so the member access throws;
    /// both end in the catch.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_LookupTexture(IntPtr L)
    {
        // o is declared outside the try so the catch can pass the error helper whatever was read
        // from slot 1, or null if that read never happened, along with the message.
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Lutify obj = (Lutify)o;
            UnityEngine.Texture2D ret = obj.LookupTexture;
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch(Exception e)
        { 
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index LookupTexture on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Split(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Lutify obj = (Lutify)o;
            // SplitMode is an enum and goes through the general Push overload; set_Split checks
            // the incoming value against the same enum type.
            Lutify.SplitMode ret = obj.Split;
            ToLua.Push(L, ret);
            return 1;
        }
        catch(Exception e)
        { 
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Split on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ForceCompatibility(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Lutify obj = (Lutify)o;
            bool ret = obj.ForceCompatibility;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch(Exception e)
        { 
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index ForceCompatibility on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_LutFiltering(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Lutify obj = (Lutify)o;
            UnityEngine.FilterMode ret = obj.LutFiltering;
            ToLua.Push(L, ret);
            return 1;
        }
        catch(Exception e)
        { 
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index LutFiltering on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Blend(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Lutify obj = (Lutify)o;
            float ret = obj.Blend;
            // Blend is widened from float to a Lua number when read; set_Blend narrows it again,
            // so values keep only float precision.
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch(Exception e)
        { 
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Blend on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get__LastSelectedCategory(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Lutify obj = (Lutify)o;
            // _LastSelectedCategory, _ThumbWidth and _ThumbHeight are pushed as Lua integers, and
            // their setters cast the incoming number back to int, so whole numbers round-trip
            // exactly.
            int ret = obj._LastSelectedCategory;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch(Exception e)
        { 
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index _LastSelectedCategory on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get__ThumbWidth(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Lutify obj = (Lutify)o;
            int ret = obj._ThumbWidth;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch(Exception e)
        { 
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index _ThumbWidth on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get__ThumbHeight(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Lutify obj = (Lutify)o;
            int ret = obj._ThumbHeight;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch(Exception e)
        { 
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index _ThumbHeight on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get__PreviewRT(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Lutify obj = (Lutify)o;
            UnityEngine.RenderTexture ret = obj._PreviewRT;
            ToLua.Push(L, ret);
            return 1;
        }
        catch(Exception e)
        { 
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index _PreviewRT on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Shader2D(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Lutify obj = (Lutify)o;
            UnityEngine.Shader ret = obj.Shader2D;
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch(Exception e)
        { 
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Shader2D on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Shader3D(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Lutify obj = (Lutify)o;
            UnityEngine.Shader ret = obj.Shader3D;
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch(Exception e)
        { 
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Shader3D on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_IsLinear(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Lutify obj = (Lutify)o;
            // IsLinear has no setter, so this getter is the only binding Lua has for it.
            bool ret = obj.IsLinear;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch(Exception e)
        { 
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsLinear on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Material(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Lutify obj = (Lutify)o;
            // Material is also read-only from Lua; each access reads obj.Material again and pushes
            // whatever it returns.
            UnityEngine.Material ret = obj.Material;
            ToLua.Push(L, ret);
            return 1;
        }
        catch(Exception e)
        { 
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Material on a nil value");
        }
    }

    /// <summary>
    /// Every setter mirrors the getter pattern, with the new value in slot 2. That value is
    /// type-checked before the assignment, so a wrong type raises an error and leaves the property
    /// unchanged. The setter returns 0 because it pushes nothing.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_LookupTexture(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Lutify obj = (Lutify)o;
            // The checked read rejects anything that is not a Texture2D before LookupTexture is
            // replaced.
            UnityEngine.Texture2D arg0 = (UnityEngine.Texture2D)ToLua.CheckObject(L, 2, typeof(UnityEngine.Texture2D));
            obj.LookupTexture = arg0;
            return 0;
        }
        catch(Exception e)
        { 
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index LookupTexture on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_Split(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Lutify obj = (Lutify)o;
            // CheckObject with the enum type rejects a value that is not a SplitMode before Split
            // is written.
            Lutify.SplitMode arg0 = (Lutify.SplitMode)ToLua.CheckObject(L, 2, typeof(Lutify.SplitMode));
            obj.Split = arg0;
            return 0;
        }
        catch(Exception e)
        { 
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Split on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_ForceCompatibility(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Lutify obj = (Lutify)o;
            // The checked boolean reader raises an error when slot 2 is not a boolean.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.ForceCompatibility = arg0;
            return 0;
        }
        catch(Exception e)
        { 
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index ForceCompatibility on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_LutFiltering(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Lutify obj = (Lutify)o;
            // FilterMode is checked against its enum type the same way SplitMode is in set_Split.
            UnityEngine.FilterMode arg0 = (UnityEngine.FilterMode)ToLua.CheckObject(L, 2, typeof(UnityEngine.FilterMode));
            obj.LutFiltering = arg0;
            return 0;
        }
        catch(Exception e)
        { 
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index LutFiltering on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_Blend(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Lutify obj = (Lutify)o;
            // The Lua number is a double narrowed to float: a script setting 0.1 stores 0.1f, and
            // get_Blend then returns about 0.100000001.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            obj.Blend = arg0;
            return 0;
        }
        catch(Exception e)
        { 
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Blend on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set__LastSelectedCategory(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Lutify obj = (Lutify)o;
            // Casting the double to int truncates toward zero, so 3.9 is stored as 3 and -1.5 as
            // -1; no range check is applied.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj._LastSelectedCategory = arg0;
            return 0;
        }
        catch(Exception e)
        { 
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index _LastSelectedCategory on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set__ThumbWidth(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Lutify obj = (Lutify)o;
            // Same truncation as _LastSelectedCategory. Zero or negative widths are stored exactly
            // as given, since nothing here validates them.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj._ThumbWidth = arg0;
            return 0;
        }
        catch(Exception e)
        { 
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index _ThumbWidth on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set__ThumbHeight(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Lutify obj = (Lutify)o;
            // Height follows the same rule as width: truncated toward zero, with no bounds
            // applied.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj._ThumbHeight = arg0;
            return 0;
        }
        catch(Exception e)
        { 
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index _ThumbHeight on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set__PreviewRT(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Lutify obj = (Lutify)o;
            // The generic CheckObject overload still verifies that slot 2 is a RenderTexture
            // before _PreviewRT is replaced.
            UnityEngine.RenderTexture arg0 = (UnityEngine.RenderTexture)ToLua.CheckObject<UnityEngine.RenderTexture>(L, 2);
            obj._PreviewRT = arg0;
            return 0;
        }
        catch(Exception e)
        { 
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index _PreviewRT on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_Shader2D(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Lutify obj = (Lutify)o;
            // Shader2D and Shader3D share this checked Shader read, so either setter rejects a
            // non-Shader value before assigning.
            UnityEngine.Shader arg0 = (UnityEngine.Shader)ToLua.CheckObject(L, 2, typeof(UnityEngine.Shader));
            obj.Shader2D = arg0;
            return 0;
        }
        catch(Exception e)
        { 
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Shader2D on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_Shader3D(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Lutify obj = (Lutify)o;
            // Same checked Shader read as set_Shader2D; only the target property differs.
            UnityEngine.Shader arg0 = (UnityEngine.Shader)ToLua.CheckObject(L, 2, typeof(UnityEngine.Shader));
            obj.Shader3D = arg0;
            return 0;
        }
        catch(Exception e)
        { 
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Shader3D on a nil value");
        }
    }
}
