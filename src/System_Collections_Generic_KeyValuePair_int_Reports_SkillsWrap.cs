/*
 * Gives Lua read-only Key and Value on a KeyValuePair<int, Reports_Skills>, such as the pair the
 * dictionary enumerator's Current pushes. The null setters make both properties read-only.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class System_Collections_Generic_KeyValuePair_int_Reports_SkillsWrap
{
	private static LuaInterface.LuaCSFunction get_Key = null;
	private static LuaInterface.LuaCSFunction get_Value = null;
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(System.Collections.Generic.KeyValuePair<int, Reports_Skills>), null, "KeyValuePair_int_Reports_Skills");
		L.RegVar("Key", get_Key ?? (get_Key = _get_Key), null);
		L.RegVar("Value", get_Value ?? (get_Value = _get_Value), null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _get_Key(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// Unboxing throws InvalidCastException for a value of another type, and
			// NullReferenceException when o is null. The catch reports either, with the nil
			// message.
			System.Collections.Generic.KeyValuePair<int, Reports_Skills> obj = (System.Collections.Generic.KeyValuePair<int, Reports_Skills>)o;
			int ret = obj.Key;
			// The int key reaches Lua as an integer.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Key on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _get_Value(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Collections.Generic.KeyValuePair<int, Reports_Skills> obj = (System.Collections.Generic.KeyValuePair<int, Reports_Skills>)o;
			Reports_Skills ret = obj.Value;
			// Value is a Reports_Skills and is pushed with PushObject, unlike Key.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Value on a nil value");
		}
	}
}
