/*
 * Exposes the C# Report_Unit type to Lua scripts through the ToLua binding layer. Register
 * declares a zero-argument constructor and a getter/setter pair for each of six fields. Each
 * accessor reads the receiver from Lua stack slot 1; getters push the field's value, and setters
 * convert the number in slot 2 to the field's C# type. Any exception inside a callback, including
 * a nil or wrongly typed receiver, becomes a Lua error through the shared error helper.
 */
using System;
using UnityEngine;
using LuaInterface;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class Report_UnitWrap
{
	/// <summary>
	/// Must run once against a LuaState before scripts use Report_Unit; the registered strings are
	/// the names scripts index, and Report_TroopWrap hands out lists of these objects.
	/// </summary>
	public static void Register(LuaState L)
	{
		// The class must be opened here first, because the registrations that follow attach to it
		// until EndClass.
		L.BeginClass(typeof(Report_Unit), typeof(System.Object), null);
		L.RegFunction("New", _CreateReport_Unit);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("_camp", get__camp, set__camp);
		L.RegVar("_modeid", get__modeid, set__modeid);
		L.RegVar("_ratio", get__ratio, set__ratio);
		L.RegVar("_serverId", get__serverId, set__serverId);
		L.RegVar("_curHp", get__curHp, set__curHp);
		L.RegVar("_place", get__place, set__place);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateReport_Unit(IntPtr L)
	{
		try
		{
			// Counts the arguments passed to New; only a call with none creates an object.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Report_Unit obj = new Report_Unit();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Report_Unit.New(1) fails with this error instead of ignoring its argument.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Report_Unit.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__camp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// A nil receiver casts to null and the field read then throws, which the catch turns
			// into the nil-index error below.
			Report_Unit obj = (Report_Unit)o;
			int ret = obj._camp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _camp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__modeid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Report_Unit obj = (Report_Unit)o;
			int ret = obj._modeid;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _modeid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__ratio(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Report_Unit obj = (Report_Unit)o;
			float ret = obj._ratio;
			// A float goes out as a Lua number, so a value such as 0.5 reaches the script
			// unchanged.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _ratio on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__serverId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Report_Unit obj = (Report_Unit)o;
			int ret = obj._serverId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _serverId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__curHp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Report_Unit obj = (Report_Unit)o;
			int ret = obj._curHp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _curHp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__place(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Report_Unit obj = (Report_Unit)o;
			int ret = obj._place;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _place on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__camp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Report_Unit obj = (Report_Unit)o;
			// The Lua number is truncated when cast to int, so assigning 2.9 stores 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._camp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _camp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__modeid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Report_Unit obj = (Report_Unit)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._modeid = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _modeid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__ratio(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Report_Unit obj = (Report_Unit)o;
			// The Lua number is narrowed to float, so a value such as 0.1 is stored only to single
			// precision.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._ratio = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _ratio on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__serverId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Report_Unit obj = (Report_Unit)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._serverId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _serverId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__curHp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Report_Unit obj = (Report_Unit)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// The number is truncated, not checked against any range, before it is stored.
			obj._curHp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _curHp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__place(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Report_Unit obj = (Report_Unit)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._place = arg0;
			return 0;
		}
		catch (Exception e)
		{
			// The error message applies when the receiver in slot 1 was nil.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _place on a nil value");
		}
	}
}
