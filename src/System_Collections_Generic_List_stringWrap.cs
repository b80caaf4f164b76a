/*
 * Lets Lua create an empty List<string> and append strings to it, registered as List_string. There
 * is no way to read elements back from Lua here.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class System_Collections_Generic_List_stringWrap
{
	private static LuaInterface.LuaCSFunction _Addlist;
	private static LuaInterface.LuaCSFunction _Createlist_string;
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(System.Collections.Generic.List<string>), typeof(System.Object), "List_string");
		L.RegFunction("Add", _Addlist ?? (_Addlist = _Add));
		L.RegFunction("New", _Createlist_string ?? (_Createlist_string = _CreateSystem_Collections_Generic_List_string));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateSystem_Collections_Generic_List_string(System.IntPtr L)
	{
		try
		{
			// New rejects any argument count other than zero.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				System.Collections.Generic.List<string> obj = new System.Collections.Generic.List<string>();
				ToLua.PushSealed(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: System.Collections.Generic.List<string>.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _Add(System.IntPtr L)
	{
		try
		{
			// Takes self and the string to add. Other counts raise an error before the list is
			// read.
			ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<string> obj = (System.Collections.Generic.List<string>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<string>));
			// Slot 2 must pass CheckString. A value that fails raises a Lua error, and nothing is
			// added.
			string arg0 = ToLua.CheckString(L, 2);
			obj.Add(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
