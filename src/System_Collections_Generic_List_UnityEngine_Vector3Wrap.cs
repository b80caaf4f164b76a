/*
 * Lets Lua build a List<Vector3> and append to it: New makes an empty list and Add stores one
 * vector. Lua cannot read elements through this class, only create and append, so the list's
 * contents are reached from C#.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class System_Collections_Generic_List_UnityEngine_Vector3Wrap
{
	private static LuaInterface.LuaCSFunction _Addlist;
	private static LuaInterface.LuaCSFunction _Createlist_UnityEngine_Vector3;
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(System.Collections.Generic.List<UnityEngine.Vector3>), typeof(System.Object), "List_UnityEngine_Vector3");
		L.RegFunction("Add", _Addlist ?? (_Addlist = _Add));
		L.RegFunction("New", _Createlist_UnityEngine_Vector3 ?? (_Createlist_UnityEngine_Vector3 = _CreateSystem_Collections_Generic_List_UnityEngine_Vector3));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateSystem_Collections_Generic_List_UnityEngine_Vector3(System.IntPtr L)
	{
		try
		{
			// New accepts no arguments at all. A capacity or a source collection falls through to
			// the ctor error below.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				System.Collections.Generic.List<UnityEngine.Vector3> obj = new System.Collections.Generic.List<UnityEngine.Vector3>();
				ToLua.PushSealed(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: System.Collections.Generic.List<UnityEngine.Vector3>.New");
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
			System.Collections.Generic.List<UnityEngine.Vector3> obj = (System.Collections.Generic.List<UnityEngine.Vector3>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.Vector3>));
			// Vector3 is a struct, so the value is copied into the list. Later changes to the Lua
			// vector do not reach the stored element.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.Add(arg0);
			// Add returns nothing to Lua, so it reports zero results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
