/*
 * Exposes LuaFramework.CorpsRaceData to Lua through ToLua in the same way as the other wrapper.
 * Register creates a class with a zero-argument New, a tostring handler and four integer
 * properties. Getters read the object from stack slot 1 and push the field as an integer. Setters
 * truncate the number in slot 2 to int before assigning it, and exceptions are reported back as
 * Lua errors.
 */
using System;
using LuaInterface;

public class LuaFramework_CorpsRaceDataWrap
{
	/// <summary>
	/// Held in static fields so the delegates stay reachable while native Lua keeps pointers to
	/// them.
	/// </summary>
	private static LuaCSFunction _New = new LuaCSFunction(_CreateLuaFramework_CorpsRaceData);
	private static LuaCSFunction _tostring = new LuaCSFunction(ToLua.op_ToString);
	private static LuaCSFunction _get_raceId = new LuaCSFunction(get_raceId);
	private static LuaCSFunction _set_raceId = new LuaCSFunction(set_raceId);
	private static LuaCSFunction _get_OwnerId = new LuaCSFunction(get_OwnerId);
	private static LuaCSFunction _set_OwnerId = new LuaCSFunction(set_OwnerId);
	private static LuaCSFunction _get_Race = new LuaCSFunction(get_Race);
	private static LuaCSFunction _set_Race = new LuaCSFunction(set_Race);
	private static LuaCSFunction _get_Score = new LuaCSFunction(get_Score);
	private static LuaCSFunction _set_Score = new LuaCSFunction(set_Score);

	/// <summary>
	/// Must run on a LuaState before scripts use CorpsRaceData. The registrations only take effect
	/// between BeginClass and EndClass.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.CorpsRaceData), typeof(System.Object));
		L.RegFunction("New", _New);
		L.RegFunction("__tostring", _tostring);
		L.RegVar("raceId", _get_raceId, _set_raceId);
		L.RegVar("OwnerId", _get_OwnerId, _set_OwnerId);
		L.RegVar("Race", _get_Race, _set_Race);
		L.RegVar("Score", _get_Score, _set_Score);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int _CreateLuaFramework_CorpsRaceData(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Any argument makes count nonzero and leads to the thrown error. CorpsRaceData.New()
			// is the only accepted form.
			if (count == 0)
			{
				LuaFramework.CorpsRaceData obj = new LuaFramework.CorpsRaceData();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.CorpsRaceData.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int get_raceId(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.CorpsRaceData o = (LuaFramework.CorpsRaceData)obj;
			// A receiver of the wrong type fails the cast above, and a nil receiver fails here.
			// Both cases go to the catch block.
			int ret = o.raceId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index raceId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int get_OwnerId(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.CorpsRaceData o = (LuaFramework.CorpsRaceData)obj;
			int ret = o.OwnerId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index OwnerId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int get_Race(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.CorpsRaceData o = (LuaFramework.CorpsRaceData)obj;
			// Race is exposed as a plain integer, so Lua sees the raw stored number with no
			// conversion.
			int ret = o.Race;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Race on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int get_Score(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.CorpsRaceData o = (LuaFramework.CorpsRaceData)obj;
			int ret = o.Score;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Score on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int set_raceId(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.CorpsRaceData o = (LuaFramework.CorpsRaceData)obj;
			// Truncation toward zero applies, so assigning 99.9 to raceId stores 99.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.raceId = arg0;
			// Returns 0 because an assignment leaves no results on the Lua stack.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index raceId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int set_OwnerId(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.CorpsRaceData o = (LuaFramework.CorpsRaceData)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.OwnerId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index OwnerId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int set_Race(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.CorpsRaceData o = (LuaFramework.CorpsRaceData)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.Race = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Race on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int set_Score(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.CorpsRaceData o = (LuaFramework.CorpsRaceData)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.Score = arg0;
			return 0;
		}
		catch(Exception e)
		{
			// The message mentions a nil receiver, and obj is passed so the reporter can tell when
			// the object in slot 1 was missing.
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Score on a nil value");
		}
	}
}
