/*
 * Read-only Lua view of a List<Report_Unit>, registered as List_Report_Unit. It offers item lookup
 * and Count and nothing that alters the list.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class System_Collections_Generic_List_Report_UnitWrap
{
	/// <summary>
	/// Each field keeps its handler's delegate after the first Register, so registering on another
	/// state reuses it.
	/// </summary>
	private static LuaInterface.LuaCSFunction _getilist;
	private static LuaInterface.LuaCSFunction _get_Itemlist;
	private static LuaInterface.LuaCSFunction get_Count = null;
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(System.Collections.Generic.List<Report_Unit>), typeof(System.Object), "List_Report_Unit");
		// ".geti" and "get_Item" share one handler; indices are zero-based C# indices.
		L.RegFunction(".geti", _getilist ?? (_getilist = get_Item));
		L.RegFunction("get_Item", _get_Itemlist ?? (_get_Itemlist = get_Item));
		L.RegVar("Count", get_Count ?? (get_Count = _get_Count), null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Item(System.IntPtr L)
	{
		try
		{
			// Called as list:get_Item(i), so slot 1 is the list and slot 2 the index.
			ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<Report_Unit> obj = (System.Collections.Generic.List<Report_Unit>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<Report_Unit>));
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// Negative indices, or ones at or past Count, make the indexer throw
			// ArgumentOutOfRangeException. The catch turns it into a Lua error.
			Report_Unit o = obj[arg0];
			ToLua.PushObject(L, o);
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
			o = ToLua.ToObject(L, 1);
			System.Collections.Generic.List<Report_Unit> obj = (System.Collections.Generic.List<Report_Unit>)o;
			System.Int32 ret = obj.Count;
			// Count is pushed as a Lua integer, and an empty list gives 0.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Count on a nil value");
		}
	}
}
