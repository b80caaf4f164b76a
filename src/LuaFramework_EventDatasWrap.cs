/*
 * Exposes LuaFramework.EventDatas to Lua through the ToLua binding layer. Register must run
 * against a LuaState to open the class, attach the constructor, the string conversion and seven
 * field properties, and then close it. After that, each callback runs when Lua creates an instance
 * or reads or writes a field. Every getter and setter reads the instance from stack slot 1, and
 * every setter reads the new value from slot 2. Integer fields travel as Lua numbers, expireTime
 * as a string and pEventParams as a List<int> object, and managed exceptions are turned into Lua
 * errors.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class LuaFramework_EventDatasWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call must sit between BeginClass and EndClass, because they
	/// attach to the class that BeginClass opened; each RegVar pairs a getter and a setter under
	/// the Lua field name.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.EventDatas), typeof(System.Object));
		L.RegFunction("New", _CreateLuaFramework_EventDatas);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("eventId", get_eventId, set_eventId);
		L.RegVar("OwnerId", get_OwnerId, set_OwnerId);
		L.RegVar("BaseId", get_BaseId, set_BaseId);
		L.RegVar("moduleId", get_moduleId, set_moduleId);
		L.RegVar("eventType", get_eventType, set_eventType);
		L.RegVar("expireTime", get_expireTime, set_expireTime);
		L.RegVar("pEventParams", get_pEventParams, set_pEventParams);
		L.EndClass();
	}

	/// <summary>
	/// Backs EventDatas.New: only a call with no arguments builds an instance and pushes it as the
	/// single result (return 1), while New(5) or any other argument count raises a Lua error naming
	/// the constructor.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateLuaFramework_EventDatas(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				LuaFramework.EventDatas obj = new LuaFramework.EventDatas();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.EventDatas.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_eventId(IntPtr L)
	{
		// o is declared outside the try so the catch can hand whatever was read from slot 1 to
		// toluaL_exception along with a field-specific message; a nil receiver leaves o null.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// The cast fails if slot 1 holds an object of another type, while a nil receiver
			// passes the cast as null and then fails on the field read.
			LuaFramework.EventDatas obj = (LuaFramework.EventDatas)o;
			int ret = obj.eventId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index eventId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OwnerId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.EventDatas obj = (LuaFramework.EventDatas)o;
			int ret = obj.OwnerId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OwnerId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BaseId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.EventDatas obj = (LuaFramework.EventDatas)o;
			int ret = obj.BaseId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BaseId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_moduleId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.EventDatas obj = (LuaFramework.EventDatas)o;
			int ret = obj.moduleId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index moduleId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_eventType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.EventDatas obj = (LuaFramework.EventDatas)o;
			int ret = obj.eventType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index eventType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_expireTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.EventDatas obj = (LuaFramework.EventDatas)o;
			string ret = obj.expireTime;
			// expireTime is the only field here pushed as a Lua string; the others are integers or
			// the list.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index expireTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_pEventParams(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.EventDatas obj = (LuaFramework.EventDatas)o;
			System.Collections.Generic.List<int> ret = obj.pEventParams;
			// The list is pushed as a C# object through PushSealed rather than being built into a
			// Lua table.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pEventParams on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_eventId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.EventDatas obj = (LuaFramework.EventDatas)o;
			// luaL_checknumber raises a Lua error when slot 2 is not a number, and the double is
			// then truncated toward zero, so 7.9 stores 7 and -2.5 stores -2. Setters return 0
			// because they push no result.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.eventId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index eventId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OwnerId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.EventDatas obj = (LuaFramework.EventDatas)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.OwnerId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OwnerId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_BaseId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.EventDatas obj = (LuaFramework.EventDatas)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.BaseId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BaseId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_moduleId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.EventDatas obj = (LuaFramework.EventDatas)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.moduleId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index moduleId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_eventType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.EventDatas obj = (LuaFramework.EventDatas)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.eventType = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index eventType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_expireTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.EventDatas obj = (LuaFramework.EventDatas)o;
			// expireTime takes its value through CheckString instead of a number check, so it
			// stays a string on both sides.
			string arg0 = ToLua.CheckString(L, 2);
			obj.expireTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index expireTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_pEventParams(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.EventDatas obj = (LuaFramework.EventDatas)o;
			// CheckObject is given the exact List<int> type, so a Lua table or any other object in
			// slot 2 is rejected with an error before the field is assigned.
			System.Collections.Generic.List<int> arg0 = (System.Collections.Generic.List<int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<int>));
			obj.pEventParams = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pEventParams on a nil value");
		}
	}
}
