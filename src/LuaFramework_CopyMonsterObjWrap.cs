/*
 * Exposes LuaFramework.CopyMonsterObj to Lua through ToLua. Register declares the class, a
 * zero-argument constructor, a tostring handler and seven integer fields, and binds each field to
 * a getter and setter callback. Every field callback takes the instance from Lua stack slot 1.
 * Getters push the field's value as a Lua integer and return 1. Setters read a number from slot 2,
 * truncate it to int, store it and return 0. An exception thrown inside any callback is passed to
 * toluaL_exception, which turns it into a Lua error.
 */
using System;
using LuaInterface;

public class LuaFramework_CopyMonsterObjWrap
{
	public static void Register(LuaState L)
	{
		// All registrations sit between BeginClass and EndClass. Passing object as the base type
		// means no wrapped parent class is linked.
		L.BeginClass(typeof(LuaFramework.CopyMonsterObj), typeof(object));
		L.RegFunction("New", _CreateLuaFramework_CopyMonsterObj);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar ties a Lua field name to a getter and setter pair, so reading obj.nType in
		// Lua calls get_nType and assigning to it calls set_nType.
		L.RegVar("nType", get_nType, set_nType);
		L.RegVar("nTrigger", get_nTrigger, set_nTrigger);
		L.RegVar("nMonsterType", get_nMonsterType, set_nMonsterType);
		L.RegVar("nMonsterGroupId", get_nMonsterGroupId, set_nMonsterGroupId);
		L.RegVar("nStar", get_nStar, set_nStar);
		L.RegVar("nRemainCount", get_nRemainCount, set_nRemainCount);
		L.RegVar("nFloorId", get_nFloorId, set_nFloorId);
		L.EndClass();
	}

	/// <summary>
	/// This Mono attribute marks the static method as a callback that native Lua code can invoke,
	/// which ahead-of-time compiled builds need.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaFramework_CopyMonsterObj(IntPtr L)
	{
		try
		{
			// Only the no-argument form is accepted. CopyMonsterObj.New() gives count 0, while
			// CopyMonsterObj:New() passes the class table, so count is 1 and the constructor error
			// is raised.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				LuaFramework.CopyMonsterObj obj = new LuaFramework.CopyMonsterObj();
				ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one value, the new instance, was pushed.
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.CopyMonsterObj.New");
			}
		}
		catch (Exception e)
		{
			// Converts the managed exception into a Lua error so it does not cross back into
			// native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nType(IntPtr L)
	{
		// o is declared outside the try so the catch can pass whatever was fetched to the error
		// report.
		object o = null;

		try
		{
			// Slot 1 is the indexed value. If it is nil, the cast yields null and the field read
			// throws. If it is some other type, the cast throws. In both cases the catch reports
			// the error with this field's message.
			o = ToLua.ToObject(L, 1);
			LuaFramework.CopyMonsterObj obj = (LuaFramework.CopyMonsterObj)o;
			int ret = obj.nType;
			// The int field is pushed as a Lua integer, so Lua sees a whole number.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nTrigger(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CopyMonsterObj obj = (LuaFramework.CopyMonsterObj)o;
			int ret = obj.nTrigger;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nTrigger on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nMonsterType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CopyMonsterObj obj = (LuaFramework.CopyMonsterObj)o;
			int ret = obj.nMonsterType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nMonsterType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nMonsterGroupId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CopyMonsterObj obj = (LuaFramework.CopyMonsterObj)o;
			int ret = obj.nMonsterGroupId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nMonsterGroupId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nStar(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CopyMonsterObj obj = (LuaFramework.CopyMonsterObj)o;
			int ret = obj.nStar;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nStar on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nRemainCount(IntPtr L)
	{
		object o = null;

		try
		{
			// Follows the same read-cast-push pattern as get_nType, with nRemainCount as the
			// field.
			o = ToLua.ToObject(L, 1);
			LuaFramework.CopyMonsterObj obj = (LuaFramework.CopyMonsterObj)o;
			int ret = obj.nRemainCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nRemainCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nFloorId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CopyMonsterObj obj = (LuaFramework.CopyMonsterObj)o;
			// A nil receiver fails here and is reported as an attempt to index nFloorId.
			int ret = obj.nFloorId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nFloorId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CopyMonsterObj obj = (LuaFramework.CopyMonsterObj)o;
			// luaL_checknumber raises a Lua error if slot 2 is not a number. The (int) cast
			// truncates toward zero, so 3.9 is stored as 3 and -2.5 as -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.nType = arg0;
			// Returning 0 means the assignment pushes no results back to Lua.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nTrigger(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CopyMonsterObj obj = (LuaFramework.CopyMonsterObj)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.nTrigger = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nTrigger on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nMonsterType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CopyMonsterObj obj = (LuaFramework.CopyMonsterObj)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.nMonsterType = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nMonsterType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nMonsterGroupId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CopyMonsterObj obj = (LuaFramework.CopyMonsterObj)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.nMonsterGroupId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nMonsterGroupId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nStar(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CopyMonsterObj obj = (LuaFramework.CopyMonsterObj)o;
			// Values pass through without a range check, so any number Lua supplies is truncated
			// and stored as the star value.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.nStar = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nStar on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nRemainCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CopyMonsterObj obj = (LuaFramework.CopyMonsterObj)o;
			// As with the other setters, assigning 1.5 stores 1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.nRemainCount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nRemainCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nFloorId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CopyMonsterObj obj = (LuaFramework.CopyMonsterObj)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// The write goes to the instance that slot 1 refers to, so Lua sees the new value on
			// the next read of nFloorId.
			obj.nFloorId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nFloorId on a nil value");
		}
	}
}
