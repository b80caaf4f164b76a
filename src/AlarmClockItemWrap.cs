/*
 * Registers AlarmClockItem for Lua as a class deriving from System.Object, with a New constructor
 * callback and __tostring. Register must run on the LuaState before Lua can call
 * AlarmClockItem.New.
 */
using System;
using LuaInterface;

public class AlarmClockItemWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(AlarmClockItem), typeof(System.Object));
		L.RegFunction("New", _CreateAlarmClockItem);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateAlarmClockItem(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// A constructor call has no instance on the stack, so New(30) has count 1 and New(30,
			// fn) has count 2. Any other count raises the ctor error.
			if (count == 1)
			{
				double arg0 = (double)LuaDLL.luaL_checknumber(L, 1);
				AlarmClockItem obj = new AlarmClockItem(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 2)
			{
				double arg0 = (double)LuaDLL.luaL_checknumber(L, 1);
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 2);
				AlarmClockItem obj = new AlarmClockItem(arg0, arg1);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: AlarmClockItem.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
