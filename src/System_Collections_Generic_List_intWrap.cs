/*
 * Lets Lua build a List<int>, append to it and read it back by zero-based index and Count,
 * registered as List_int. Handlers that work on a list read it from stack slot 1, so scripts call
 * them with a colon. New is the exception and takes no arguments.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class System_Collections_Generic_List_intWrap
{
	/// <summary>
	/// Delegate cache for Register. Each field is filled the first time and reused afterwards.
	/// </summary>
	private static LuaInterface.LuaCSFunction _Addlist;
	private static LuaInterface.LuaCSFunction _Createlist_int;
	private static LuaInterface.LuaCSFunction _getilist;
	private static LuaInterface.LuaCSFunction _get_Itemlist;
	private static LuaInterface.LuaCSFunction get_Count = null;
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(System.Collections.Generic.List<int>), typeof(System.Object), "List_int");
		L.RegFunction("Add", _Addlist ?? (_Addlist = _Add));
		L.RegFunction("New", _Createlist_int ?? (_Createlist_int = _CreateSystem_Collections_Generic_List_int));
		// ".geti" and "get_Item" share one handler; indices are zero-based C# indices.
		L.RegFunction(".geti", _getilist ?? (_getilist = get_Item));
		L.RegFunction("get_Item", _get_Itemlist ?? (_get_Itemlist = get_Item));
		L.RegVar("Count", get_Count ?? (get_Count = _get_Count), null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateSystem_Collections_Generic_List_int(System.IntPtr L)
	{
		try
		{
			// Zero arguments is the only accepted form, so List_int.New(5) ends in the ctor error.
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
			// The double from Lua is truncated toward zero, so Add(3.9) stores 3 and Add(-3.9)
			// stores -3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Add(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Item(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<int> obj = (System.Collections.Generic.List<int>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<int>));
			// The index is truncated the same way. With elements {10, 20}, get_Item(1) pushes 20
			// and get_Item(2) throws inside the indexer.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj[arg0];
			// Elements go back as Lua integers, the same push that Count uses.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _get_Count(System.IntPtr L)
	{
		object o = null;
		try
		{
			// A receiver of another type fails at the cast below and lands in the catch.
			o = ToLua.ToObject(L, 1);
			System.Collections.Generic.List<int> obj = (System.Collections.Generic.List<int>)o;
			int ret = obj.Count;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Count on a nil value");
		}
	}
}
