/*
 * Exposes the FairyGUI EaseType enum to Lua through the ToLua binding layer. Register must be
 * called with a LuaState: it builds an enum table in which each named member is a read-only field
 * backed by a getter, adds an IntToEnum function, and installs type-check and push delegates. Each
 * getter callback pushes a single enum value onto the Lua stack and reports one result. IntToEnum
 * converts a Lua number into the enum, so scripts can turn stored integers back into ease types.
 */
using LuaInterface;

public class FairyGUI_EaseTypeWrap
{
	/// <summary>
	/// Fills the Lua-side enum table, then hooks the generic trait delegates so other bound code
	/// can check and push EaseType values through this wrapper.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginEnum opens the table that the following RegVar and RegFunction calls add to, and
		// EndEnum closes it, so every registration has to stay between those two calls.
		L.BeginEnum(typeof(FairyGUI.EaseType));
		// Each member is registered with a getter and a null setter, so only reading the field
		// from Lua is wired to C#.
		L.RegVar("Linear", get_Linear, null);
		L.RegVar("SineIn", get_SineIn, null);
		L.RegVar("SineOut", get_SineOut, null);
		L.RegVar("SineInOut", get_SineInOut, null);
		L.RegVar("QuadIn", get_QuadIn, null);
		L.RegVar("QuadOut", get_QuadOut, null);
		L.RegVar("QuadInOut", get_QuadInOut, null);
		L.RegVar("CubicIn", get_CubicIn, null);
		L.RegVar("CubicOut", get_CubicOut, null);
		L.RegVar("CubicInOut", get_CubicInOut, null);
		L.RegVar("QuartIn", get_QuartIn, null);
		L.RegVar("QuartOut", get_QuartOut, null);
		L.RegVar("QuartInOut", get_QuartInOut, null);
		L.RegVar("QuintIn", get_QuintIn, null);
		L.RegVar("QuintOut", get_QuintOut, null);
		L.RegVar("QuintInOut", get_QuintInOut, null);
		L.RegVar("ExpoIn", get_ExpoIn, null);
		L.RegVar("ExpoOut", get_ExpoOut, null);
		L.RegVar("ExpoInOut", get_ExpoInOut, null);
		L.RegVar("CircIn", get_CircIn, null);
		L.RegVar("CircOut", get_CircOut, null);
		L.RegVar("CircInOut", get_CircInOut, null);
		L.RegVar("ElasticIn", get_ElasticIn, null);
		L.RegVar("ElasticOut", get_ElasticOut, null);
		L.RegVar("ElasticInOut", get_ElasticInOut, null);
		L.RegVar("BackIn", get_BackIn, null);
		L.RegVar("BackOut", get_BackOut, null);
		L.RegVar("BackInOut", get_BackInOut, null);
		L.RegVar("BounceIn", get_BounceIn, null);
		L.RegVar("BounceOut", get_BounceOut, null);
		L.RegVar("BounceInOut", get_BounceInOut, null);
		// Custom is registered like the other members, and its getter simply pushes that value.
		L.RegVar("Custom", get_Custom, null);
		// IntToEnum is the only function in the table; every other entry is a value field.
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These assignments come after EndEnum and are process-wide static hooks, so generic code
		// that uses TypeTraits or StackTraits for EaseType is routed here once Register has run.
		TypeTraits<FairyGUI.EaseType>.Check = CheckType;
		StackTraits<FairyGUI.EaseType>.Push = Push;
	}
	
	/// <summary>
	/// Delegates to the general ToLua enum push, which StackTraits calls whenever it has to put an
	/// EaseType on the stack.
	/// </summary>
	static void Push(System.IntPtr L, FairyGUI.EaseType arg)
	{
		ToLua.Push(L, arg);
	}
	
	/// <summary>
	/// Reports whether the Lua value at stack index pos counts as an EaseType enum, as judged by
	/// TypeChecker.CheckEnumType.
	/// </summary>
	static bool CheckType(System.IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(FairyGUI.EaseType), L, pos);
	}
	
	/// <summary>
	/// The attribute marks each callback as safe to call from native Lua code under ahead-of-time
	/// compilation, where a static method passed as a LuaCSFunction needs it; every getter below
	/// follows the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Linear(System.IntPtr L)
	{
		// The getter ignores any arguments, pushes the enum value, and returns 1 to tell Lua how
		// many results are on the stack.
		ToLua.Push(L, FairyGUI.EaseType.Linear);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SineIn(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.SineIn);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SineOut(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.SineOut);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SineInOut(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.SineInOut);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_QuadIn(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.QuadIn);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_QuadOut(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.QuadOut);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_QuadInOut(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.QuadInOut);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CubicIn(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.CubicIn);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CubicOut(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.CubicOut);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CubicInOut(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.CubicInOut);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_QuartIn(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.QuartIn);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_QuartOut(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.QuartOut);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_QuartInOut(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.QuartInOut);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_QuintIn(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.QuintIn);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_QuintOut(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.QuintOut);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_QuintInOut(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.QuintInOut);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ExpoIn(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.ExpoIn);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ExpoOut(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.ExpoOut);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ExpoInOut(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.ExpoInOut);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CircIn(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.CircIn);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CircOut(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.CircOut);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CircInOut(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.CircInOut);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ElasticIn(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.ElasticIn);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ElasticOut(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.ElasticOut);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ElasticInOut(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.ElasticInOut);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_BackIn(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.BackIn);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_BackOut(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.BackOut);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_BackInOut(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.BackInOut);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_BounceIn(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.BounceIn);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_BounceOut(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.BounceOut);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_BounceInOut(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.BounceInOut);
		return 1;
	}
	
	/// <summary>
	/// Custom is handled the same way as the other getters; nothing about it is special in this
	/// wrapper.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Custom(System.IntPtr L)
	{
		ToLua.Push(L, FairyGUI.EaseType.Custom);
		return 1;
	}

    /// <summary>
    /// Lua calls this with the number as its first argument and gets back one enum value.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int IntToEnum(System.IntPtr L)
    {
        // lua_tonumber reads stack slot 1 as a double, giving 0 if the value is not a number, and
        // the int cast truncates toward zero, so 2.7 becomes 2 and -1.5 becomes -1.
        int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        // The cast does no range check, so an integer that matches no named member still produces
        // an EaseType carrying that raw value.
        FairyGUI.EaseType o = (FairyGUI.EaseType)arg0;
        // The result is pushed through the same enum path as the getters, so scripts get it in the
        // same form as the named fields.
        ToLua.Push(L, o);
        return 1;
    }
}
