/*
 * Binds AlarmClockManager into Lua, registered with MonoBehaviour as its base: five instance
 * methods, Unity equality, __tostring and a read-only Instance field. Each method checks a count
 * that includes the instance at index 1, so Lua calls them with a colon, as in
 * AlarmClockManager.Instance:GetTime().
 */
using System;
using LuaInterface;

public class AlarmClockManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(AlarmClockManager), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("SetStartTime", SetStartTime);
		L.RegFunction("GetAccurateTime", GetAccurateTime);
		L.RegFunction("GetTime", GetTime);
		L.RegFunction("AddACTime", AddACTime);
		L.RegFunction("RemoveACItem", RemoveACItem);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// The null setter makes Instance read-only from Lua, and each read runs get_Instance
		// again.
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetStartTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AlarmClockManager obj = (AlarmClockManager)ToLua.CheckObject<AlarmClockManager>(L, 1);
			// The start time stays a double, so a fractional value such as 12.25 reaches
			// SetStartTime unchanged.
			double arg0 = (double)LuaDLL.luaL_checknumber(L, 2);
			obj.SetStartTime(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetAccurateTime(IntPtr L)
	{
		try
		{
			// GetAccurateTime returns a double while GetTime returns an int, so only this call
			// gives Lua fractional seconds.
			ToLua.CheckArgsCount(L, 1);
			AlarmClockManager obj = (AlarmClockManager)ToLua.CheckObject<AlarmClockManager>(L, 1);
			double o = obj.GetAccurateTime();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AlarmClockManager obj = (AlarmClockManager)ToLua.CheckObject<AlarmClockManager>(L, 1);
			int o = obj.GetTime();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddACTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AlarmClockManager obj = (AlarmClockManager)ToLua.CheckObject<AlarmClockManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// Index 3 must hold an AlarmClockItem made with AlarmClockItem.New; a plain Lua table
			// fails CheckObject.
			AlarmClockItem arg1 = (AlarmClockItem)ToLua.CheckObject<AlarmClockItem>(L, 3);
			obj.AddACTime(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveACItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AlarmClockManager obj = (AlarmClockManager)ToLua.CheckObject<AlarmClockManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.RemoveACItem(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both sides go through UnityEngine.Object's == operator, so a destroyed manager
			// compares equal to nil.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// There are no argument checks; it pushes whatever AlarmClockManager.Instance returns,
			// which is looked up through AppFacade under ManagerName.AlarmClock.
			ToLua.Push(L, AlarmClockManager.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
