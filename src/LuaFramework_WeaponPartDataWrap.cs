/*
 * Exposes LuaFramework.WeaponPartData to Lua through ToLua. Register declares a Lua class with a
 * constructor, a string conversion and four integer properties, and binds each property to a
 * getter and a setter callback. Each callback reads the object from Lua stack index 1 and any new
 * value from index 2, then returns how many results it pushed. Exceptions inside a callback are
 * caught and reported back to Lua through toluaL_exception.
 */
using System;
using LuaInterface;

public class LuaFramework_WeaponPartDataWrap
{
	/// <summary>
	/// Register this type
	/// </summary>
	public static void Register(LuaState L)
	{		
		// Every registration between BeginClass and EndClass lands on this class, so all
		// RegFunction and RegVar calls must stay inside that pair.
		L.BeginClass(typeof(LuaFramework.WeaponPartData), typeof(System.Object), null);
		L.RegFunction("New", _CreateLuaFramework_WeaponPartData);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("WeaponPartId", get_WeaponPartId, set_WeaponPartId);
		L.RegVar("OwnerId", get_OwnerId, set_OwnerId);
		L.RegVar("BaseId", get_BaseId, set_BaseId);
		L.RegVar("Star", get_Star, set_Star);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets the static method be handed to native Lua as a callback.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateLuaFramework_WeaponPartData(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds an object; New(5) gives count 1 and raises the
			// constructor error.
			if (count == 0)
			{
				LuaFramework.WeaponPartData obj = new LuaFramework.WeaponPartData();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.WeaponPartData.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_WeaponPartId(IntPtr L)
	{
		object o = null;

		try
		{
			// If index 1 holds nil, the cast yields null and the property read throws; o is kept
			// outside the try so the handler can name the property in its message.
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponPartData obj = (LuaFramework.WeaponPartData)o;
			int ret = obj.WeaponPartId;
			LuaDLL.lua_pushinteger(L, ret);
			// Returning 1 tells Lua that one value, the integer, was pushed.
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index WeaponPartId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OwnerId(IntPtr L)
	{
		object o = null;

		try
		{
			// This follows the same pattern as get_WeaponPartId, but for OwnerId.
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponPartData obj = (LuaFramework.WeaponPartData)o;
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
			// This follows the same pattern, but for BaseId.
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponPartData obj = (LuaFramework.WeaponPartData)o;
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
	static int get_Star(IntPtr L)
	{
		object o = null;

		try
		{
			// This follows the same pattern, but for Star.
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponPartData obj = (LuaFramework.WeaponPartData)o;
			int ret = obj.Star;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Star on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_WeaponPartId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponPartData obj = (LuaFramework.WeaponPartData)o;
			// luaL_checknumber raises a Lua error when argument 2 is not a number; the cast
			// truncates toward zero, so 3.7 is stored as 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.WeaponPartId = arg0;
			// A setter pushes nothing, so it returns 0.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index WeaponPartId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OwnerId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponPartData obj = (LuaFramework.WeaponPartData)o;
			// This converts the value the same way as set_WeaponPartId, so OwnerId also stores 3.7
			// as 3.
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
			LuaFramework.WeaponPartData obj = (LuaFramework.WeaponPartData)o;
			// This converts the value in the same way for BaseId.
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
	static int set_Star(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponPartData obj = (LuaFramework.WeaponPartData)o;
			// This converts the value in the same way for Star, so -1.5 becomes -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Star = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Star on a nil value");
		}
	}
}
