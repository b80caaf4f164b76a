/*
 * Exposes the CorpType enum to Lua as a read-only table of its four values plus IntToEnum. It also
 * registers Push and CheckType with ToLua's generic traits, so other wrappers can pass and check
 * CorpType values.
 */
using System;
using LuaInterface;

public class CorpConfigBehaviour_CorpTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(CorpConfigBehaviour.CorpType));
		L.RegVar("Copy", get_Copy, null);
		L.RegVar("Battle", get_Battle, null);
		L.RegVar("Slg", get_Slg, null);
		L.RegVar("UI", get_UI, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
        // With these traits set, generic ToLua code can check and push CorpType values without
        // going through this table.
        TypeTraits<CorpConfigBehaviour.CorpType>.Check = CheckType;
        StackTraits<CorpConfigBehaviour.CorpType>.Push = Push;
	}

	static void Push(IntPtr L, CorpConfigBehaviour.CorpType arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(CorpConfigBehaviour.CorpType), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Copy(IntPtr L)
	{
		ToLua.Push(L, CorpConfigBehaviour.CorpType.Copy);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Battle(IntPtr L)
	{
		ToLua.Push(L, CorpConfigBehaviour.CorpType.Battle);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Slg(IntPtr L)
	{
		ToLua.Push(L, CorpConfigBehaviour.CorpType.Slg);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UI(IntPtr L)
	{
		ToLua.Push(L, CorpConfigBehaviour.CorpType.UI);
		return 1;
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int IntToEnum(IntPtr L)
    {
        // The int cast truncates the Lua number, so 2.9 becomes 2, which is Slg. The value is not
        // range-checked, so 7 gives a CorpType with no named member.
        int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        CorpConfigBehaviour.CorpType o = (CorpConfigBehaviour.CorpType)arg0;
        ToLua.Push(L, o);
        return 1;
    }
}
