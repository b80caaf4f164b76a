/*
 * Exposes LuaFramework.RoleCopyData to Lua: Register declares the class with System.Object as its
 * base, binds a parameterless New constructor and __tostring, and maps thirteen fields to getter
 * and setter callbacks. Every accessor finds the target object in stack slot 1. Getters push one
 * value and return 1. Setters read the new value from slot 2 and return 0. Integer fields cross as
 * Lua numbers and the two dictionary fields as C# objects, and any exception inside a callback is
 * caught and turned into a Lua error by toluaL_exception instead of leaving the callback.
 */
using System;
using LuaInterface;

public class LuaFramework_RoleCopyDataWrap
{
	/// <summary>
	/// Must run on the LuaState before any Lua code touches RoleCopyData. All registrations sit
	/// between BeginClass and EndClass because they attach to the class that BeginClass opened.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.RoleCopyData), typeof(System.Object));
		L.RegFunction("New", _CreateLuaFramework_RoleCopyData);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar exposes a field under its exact C# name and pairs it with one getter and one
		// setter below, so renaming a field means changing the string, both callbacks and the
		// field access inside them together.
		L.RegVar("m_nNormMaxFloor", get_m_nNormMaxFloor, set_m_nNormMaxFloor);
		L.RegVar("m_nAdvMaxFloor", get_m_nAdvMaxFloor, set_m_nAdvMaxFloor);
		L.RegVar("m_nNormCurrFloor", get_m_nNormCurrFloor, set_m_nNormCurrFloor);
		L.RegVar("m_nAdvCurrFloor", get_m_nAdvCurrFloor, set_m_nAdvCurrFloor);
		L.RegVar("m_CurrEnterFloor", get_m_CurrEnterFloor, set_m_CurrEnterFloor);
		L.RegVar("m_killCount", get_m_killCount, set_m_killCount);
		L.RegVar("m_occupiedCount", get_m_occupiedCount, set_m_occupiedCount);
		L.RegVar("m_gotCount", get_m_gotCount, set_m_gotCount);
		L.RegVar("m_wishWellLevel", get_m_wishWellLevel, set_m_wishWellLevel);
		L.RegVar("m_wishWellExp", get_m_wishWellExp, set_m_wishWellExp);
		L.RegVar("m_wishTimes", get_m_wishTimes, set_m_wishTimes);
		L.RegVar("m_guildBossKilleds", get_m_guildBossKilleds, set_m_guildBossKilleds);
		L.RegVar("m_curGuildBossNodeId", get_m_curGuildBossNodeId, set_m_curGuildBossNodeId);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the static method as callable from native Lua code, which
	/// ahead-of-time compiled platforms need for these reverse P/Invoke entry points.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateLuaFramework_RoleCopyData(IntPtr L)
	{
		try
		{
			// lua_gettop is the number of arguments passed to New. Only a call with none builds an
			// object: RoleCopyData.New() succeeds, while RoleCopyData.New(1) or the colon form
			// RoleCopyData:New(), which passes the class table, reaches the error branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				LuaFramework.RoleCopyData obj = new LuaFramework.RoleCopyData();
				// Returning 1 tells Lua that exactly one value, the new object, was left on the
				// stack as the result.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.RoleCopyData.New");
			}
		}
		catch(Exception e)
		{
			// Any exception from the constructor becomes a Lua error here instead of escaping into
			// native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_nNormMaxFloor(IntPtr L)
	{
		// o is declared outside the try so the catch can hand whatever ToObject produced, possibly
		// null, to toluaL_exception together with the nil-index message.
		object o = null;

		try
		{
			// Slot 1 is the object being indexed. If it is nil, obj is null and reading the field
			// throws. If it holds another type, the cast throws. Both cases land in the catch.
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleCopyData obj = (LuaFramework.RoleCopyData)o;
			System.Int32 ret = obj.m_nNormMaxFloor;
			// lua_pushinteger passes the Int32 to Lua as an integer, and the return of 1 reports
			// that single result.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_nNormMaxFloor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_nAdvMaxFloor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleCopyData obj = (LuaFramework.RoleCopyData)o;
			System.Int32 ret = obj.m_nAdvMaxFloor;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_nAdvMaxFloor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_nNormCurrFloor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleCopyData obj = (LuaFramework.RoleCopyData)o;
			System.Int32 ret = obj.m_nNormCurrFloor;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_nNormCurrFloor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_nAdvCurrFloor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleCopyData obj = (LuaFramework.RoleCopyData)o;
			System.Int32 ret = obj.m_nAdvCurrFloor;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_nAdvCurrFloor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_CurrEnterFloor(IntPtr L)
	{
		object o = null;

		try
		{
			// Same sequence as every integer getter: fetch self from slot 1, cast, read one field,
			// push it, return 1.
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleCopyData obj = (LuaFramework.RoleCopyData)o;
			System.Int32 ret = obj.m_CurrEnterFloor;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_CurrEnterFloor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_killCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleCopyData obj = (LuaFramework.RoleCopyData)o;
			System.Int32 ret = obj.m_killCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_killCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_occupiedCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleCopyData obj = (LuaFramework.RoleCopyData)o;
			System.Int32 ret = obj.m_occupiedCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_occupiedCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_gotCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleCopyData obj = (LuaFramework.RoleCopyData)o;
			System.Int32 ret = obj.m_gotCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_gotCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_wishWellLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleCopyData obj = (LuaFramework.RoleCopyData)o;
			System.Int32 ret = obj.m_wishWellLevel;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_wishWellLevel on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_wishWellExp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleCopyData obj = (LuaFramework.RoleCopyData)o;
			System.Int32 ret = obj.m_wishWellExp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_wishWellExp on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_wishTimes(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleCopyData obj = (LuaFramework.RoleCopyData)o;
			// The dictionary field is read by reference like any other field, and nothing here
			// checks it for null before it is pushed.
			System.Collections.Generic.Dictionary<System.Int32, LuaFramework.WishTimeClass> ret = obj.m_wishTimes;
			// Dictionary fields are not converted element by element. PushSealed pushes the object
			// typed as its exact generic Dictionary type, unlike the Int32 fields, which go
			// through lua_pushinteger.
			ToLua.PushSealed<System.Collections.Generic.Dictionary<System.Int32, LuaFramework.WishTimeClass>>(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_wishTimes on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_guildBossKilleds(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleCopyData obj = (LuaFramework.RoleCopyData)o;
			// Same pattern as m_wishTimes, with Int32 values instead of WishTimeClass.
			System.Collections.Generic.Dictionary<System.Int32, System.Int32> ret = obj.m_guildBossKilleds;
			ToLua.PushSealed<System.Collections.Generic.Dictionary<System.Int32, System.Int32>>(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_guildBossKilleds on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_curGuildBossNodeId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleCopyData obj = (LuaFramework.RoleCopyData)o;
			System.Int32 ret = obj.m_curGuildBossNodeId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_curGuildBossNodeId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_nNormMaxFloor(IntPtr L)
	{
		object o = null;

		try
		{
			// A setter runs when Lua assigns a field, for example data.m_nNormMaxFloor = 5: the
			// object arrives in slot 1 and the assigned value in slot 2.
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleCopyData obj = (LuaFramework.RoleCopyData)o;
			// luaL_checknumber raises a Lua error when slot 2 is not a number. Otherwise it
			// returns a double, and the C# cast drops the fraction toward zero, so 3.7 stores 3
			// and -3.7 stores -3.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.m_nNormMaxFloor = arg0;
			// Returning 0 tells Lua the setter leaves no results on the stack.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_nNormMaxFloor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_nAdvMaxFloor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleCopyData obj = (LuaFramework.RoleCopyData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.m_nAdvMaxFloor = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_nAdvMaxFloor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_nNormCurrFloor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleCopyData obj = (LuaFramework.RoleCopyData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.m_nNormCurrFloor = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_nNormCurrFloor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_nAdvCurrFloor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleCopyData obj = (LuaFramework.RoleCopyData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// No bound is enforced: a current-floor value above the matching max-floor field is
			// stored as given, because each field is set on its own.
			obj.m_nAdvCurrFloor = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_nAdvCurrFloor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_CurrEnterFloor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleCopyData obj = (LuaFramework.RoleCopyData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.m_CurrEnterFloor = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_CurrEnterFloor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_killCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleCopyData obj = (LuaFramework.RoleCopyData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// The count setters accept any Int32, including zero and negative values, since arg0
			// is never range-checked before assignment.
			obj.m_killCount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_killCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_occupiedCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleCopyData obj = (LuaFramework.RoleCopyData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.m_occupiedCount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_occupiedCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_gotCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleCopyData obj = (LuaFramework.RoleCopyData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.m_gotCount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_gotCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_wishWellLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleCopyData obj = (LuaFramework.RoleCopyData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// Level and experience are independent fields, so a change to one never adjusts the
			// other.
			obj.m_wishWellLevel = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_wishWellLevel on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_wishWellExp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleCopyData obj = (LuaFramework.RoleCopyData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.m_wishWellExp = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_wishWellExp on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_wishTimes(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleCopyData obj = (LuaFramework.RoleCopyData)o;
			// CheckObject checks slot 2 against the exact Dictionary<Int32, WishTimeClass> type
			// before the cast, so a value of some other type becomes an argument error instead of
			// reaching the field.
			System.Collections.Generic.Dictionary<System.Int32, LuaFramework.WishTimeClass> arg0 = (System.Collections.Generic.Dictionary<System.Int32, LuaFramework.WishTimeClass>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<System.Int32, LuaFramework.WishTimeClass>));
			// The whole field is replaced in one step. Changing single entries is done on the
			// object that the getter returned, not through this setter.
			obj.m_wishTimes = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_wishTimes on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_guildBossKilleds(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleCopyData obj = (LuaFramework.RoleCopyData)o;
			// Same check as the m_wishTimes setter, here against Dictionary<Int32, Int32>.
			System.Collections.Generic.Dictionary<System.Int32, System.Int32> arg0 = (System.Collections.Generic.Dictionary<System.Int32, System.Int32>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<System.Int32, System.Int32>));
			obj.m_guildBossKilleds = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_guildBossKilleds on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_curGuildBossNodeId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleCopyData obj = (LuaFramework.RoleCopyData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// The node id is stored as given, with the same truncation of fractional numbers as
			// the other integer setters.
			obj.m_curGuildBossNodeId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_curGuildBossNodeId on a nil value");
		}
	}
}
