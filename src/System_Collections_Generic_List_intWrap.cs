using System;
using System.Collections.Generic;
using LuaInterface;

public class System_Collections_Generic_List_intWrap
{
	private static LuaInterface.LuaCSFunction _Addlist;
	private static LuaInterface.LuaCSFunction _Createlist_int;
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(System.Collections.Generic.List<int>), typeof(System.Object), "List_int");
		L.RegFunction("Add", _Addlist ?? (_Addlist = _Add));
		L.RegFunction("New", _Createlist_int ?? (_Createlist_int = _CreateSystem_Collections_Generic_List_int));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateSystem_Collections_Generic_List_int(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				System.Collections.Generic.List<int> obj = new System.Collections.Generic.List<int>();
				ToLua.PushSealed(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: System.Collections.Generic.List<int>.New");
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
			ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<int> obj = (System.Collections.Generic.List<int>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<int>));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Add(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
