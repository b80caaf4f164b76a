/*
 * Exposes the ResManager.LanguageType enum to Lua as three read-only members and an IntToEnum
 * converter. It also installs the check and push hooks that ToLua uses for this enum type.
 */
using System;
using LuaInterface;
 
public class ResManager_LanguageTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(ResManager.LanguageType));
		// A null setter makes each member read-only from Lua.
		L.RegVar("None", get_None, null);
		L.RegVar("Zh_cn", get_Zh_cn, null);
		L.RegVar("En", get_En, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These hooks let generic ToLua code check and push LanguageType through CheckType and
		// Push below.
		TypeTraits<ResManager.LanguageType>.Check = CheckType;
		StackTraits<ResManager.LanguageType>.Push = Push;
	}
 
	static void Push(IntPtr L, ResManager.LanguageType arg)
	{
		ToLua.Push(L, arg);
	}
 
	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(ResManager.LanguageType), L, pos);
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_None(System.IntPtr L)
	{
		ToLua.Push(L, ResManager.LanguageType.None);
		return 1;
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Zh_cn(System.IntPtr L)
	{
		ToLua.Push(L, ResManager.LanguageType.Zh_cn);
		return 1;
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_En(System.IntPtr L)
	{
		ToLua.Push(L, ResManager.LanguageType.En);
		return 1;
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber does no type check, and the cast to the enum accepts any int. So
		// IntToEnum(1.9) yields the value 1 whether or not a member has that value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		ResManager.LanguageType o = (ResManager.LanguageType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
