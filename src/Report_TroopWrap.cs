/*
 * Exposes the C# Report_Troop type to Lua scripts through the ToLua binding layer. Register
 * declares the Lua-side class: a zero-argument constructor, a getSoldierList method and a
 * getter/setter pair for each of eight fields. Every callback receives the raw Lua state pointer,
 * reads the receiver from stack slot 1 and any value from slot 2, then reads or writes the
 * matching field. Each callback reports the number of values it pushed, and any C# exception
 * thrown inside it becomes a Lua error instead of escaping into native code.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class Report_TroopWrap
{
	/// <summary>
	/// Must run once against a LuaState before any script uses Report_Troop; the string names given
	/// here are the keys scripts index, so renaming one breaks every script that uses the old name.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar call between this and EndClass attaches to the class opened
		// here, so this call must come first.
		L.BeginClass(typeof(Report_Troop), typeof(System.Object), null);
		// Scripts can reach the list both through this method and through the soldierList field
		// registered below.
		L.RegFunction("getSoldierList", getSoldierList);
		L.RegFunction("New", _CreateReport_Troop);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Passing both a getter and a setter makes the field readable and writable from Lua.
		L.RegVar("_tid", get__tid, set__tid);
		L.RegVar("_camp", get__camp, set__camp);
		L.RegVar("_corpsid", get__corpsid, set__corpsid);
		L.RegVar("_cid", get__cid, set__cid);
		L.RegVar("_cidStatus", get__cidStatus, set__cidStatus);
		L.RegVar("_destruction", get__destruction, set__destruction);
		L.RegVar("_destructionStatus", get__destructionStatus, set__destructionStatus);
		L.RegVar("soldierList", get_soldierList, set_soldierList);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets a static method be handed to native Lua as a callback on ahead-of-time
	/// compiled targets, so every callback here carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateReport_Troop(IntPtr L)
	{
		try
		{
			// The stack height equals the number of arguments the script passed to New.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Report_Troop obj = new Report_Troop();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any argument at all is rejected, so Report_Troop.New(5) raises a Lua error
				// rather than ignoring the 5.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Report_Troop.New");
			}
		}
		catch (Exception e)
		{
			// Turns the C# exception into a Lua error so it does not unwind through the native
			// caller.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSoldierList(IntPtr L)
	{
		try
		{
			// Exactly one value is allowed, the receiver, so the script must call this with colon
			// syntax, as troop:getSoldierList().
			ToLua.CheckArgsCount(L, 1);
			// Unlike the field accessors, this checks the receiver's type up front and raises a
			// Lua error on a mismatch.
			Report_Troop obj = (Report_Troop)ToLua.CheckObject<Report_Troop>(L, 1);
			List<Report_Unit> o = obj.getSoldierList();
			// One return value, the list, is pushed back to the script.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__tid(IntPtr L)
	{
		// Declared outside the try block so the catch can pass the receiver, or null, on to the
		// error helper.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// If slot 1 holds nil, the cast gives null and the field read below throws
			// NullReferenceException; an object of another type makes the cast itself throw
			// InvalidCastException.
			Report_Troop obj = (Report_Troop)o;
			uint ret = obj._tid;
			// A uint goes out as a Lua number, which holds every uint value exactly.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The message describes the case where the receiver in slot 1 was nil.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _tid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__camp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Report_Troop obj = (Report_Troop)o;
			int ret = obj._camp;
			// Signed int fields are pushed as integers, unlike the uint _tid above.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _camp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__corpsid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Report_Troop obj = (Report_Troop)o;
			int ret = obj._corpsid;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _corpsid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__cid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Report_Troop obj = (Report_Troop)o;
			int ret = obj._cid;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _cid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__cidStatus(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Report_Troop obj = (Report_Troop)o;
			bool ret = obj._cidStatus;
			// The bool is pushed as a real Lua boolean, not as 0 or 1.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _cidStatus on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__destruction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Report_Troop obj = (Report_Troop)o;
			bool ret = obj._destruction;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _destruction on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__destructionStatus(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Report_Troop obj = (Report_Troop)o;
			bool ret = obj._destructionStatus;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _destructionStatus on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_soldierList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Report_Troop obj = (Report_Troop)o;
			List<Report_Unit> ret = obj.soldierList;
			// The list goes back to the script as a single value.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index soldierList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__tid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Report_Troop obj = (Report_Troop)o;
			// The Lua number is converted to uint by truncation, so assigning 3.7 from a script
			// stores 3.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj._tid = arg0;
			// Setters push nothing, so they return zero results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _tid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__camp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Report_Troop obj = (Report_Troop)o;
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
	static int set__corpsid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Report_Troop obj = (Report_Troop)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._corpsid = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _corpsid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__cid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Report_Troop obj = (Report_Troop)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._cid = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _cid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__cidStatus(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Report_Troop obj = (Report_Troop)o;
			// The boolean comes from slot 2, the value on the right side of the script's
			// assignment.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj._cidStatus = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _cidStatus on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__destruction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Report_Troop obj = (Report_Troop)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj._destruction = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _destruction on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__destructionStatus(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Report_Troop obj = (Report_Troop)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj._destructionStatus = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _destructionStatus on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_soldierList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Report_Troop obj = (Report_Troop)o;
			// Slot 2 is checked against List<Report_Unit> before the assignment, so a value of
			// another type raises a Lua error instead of being stored.
			List<Report_Unit> arg0 = (List<Report_Unit>)ToLua.CheckObject(L, 2, typeof(List<Report_Unit>));
			obj.soldierList = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index soldierList on a nil value");
		}
	}
}
