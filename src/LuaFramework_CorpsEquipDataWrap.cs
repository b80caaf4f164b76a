/*
 * Exposes LuaFramework.CorpsEquipData to Lua through ToLua. Register builds a class table holding
 * a zero-argument constructor named New, a __tostring metamethod, and six integer properties, each
 * with a getter and a setter. Every binding is a static callback that reads its arguments from the
 * Lua stack behind the IntPtr, works on the C# object, pushes any result and returns how many
 * values it pushed. Exceptions are caught inside each callback and turned into Lua errors, so none
 * leave the callback.
 */
using System;
using LuaInterface;

public class LuaFramework_CorpsEquipDataWrap
{
	/// <summary>
	/// Cached delegates: Register builds each one only on its first call and reuses it after that,
	/// and these static fields keep the delegates referenced while the type is loaded.
	/// </summary>
	private static LuaCSFunction createFunction;
	private static LuaCSFunction toStringFunction;
	private static LuaCSFunction getEquipIdFunction;
	private static LuaCSFunction setEquipIdFunction;
	private static LuaCSFunction getOwnerIdFunction;
	private static LuaCSFunction setOwnerIdFunction;
	private static LuaCSFunction getBaseIdFunction;
	private static LuaCSFunction setBaseIdFunction;
	private static LuaCSFunction getCorpsIdFunction;
	private static LuaCSFunction setCorpsIdFunction;
	private static LuaCSFunction getLvFunction;
	private static LuaCSFunction setLvFunction;
	private static LuaCSFunction getQualityFunction;
	private static LuaCSFunction setQualityFunction;

	public LuaFramework_CorpsEquipDataWrap()
	{
	}

	public static void Register(LuaState L)
	{
		// BeginClass and EndClass must bracket every RegFunction and RegVar call so that the
		// registrations go into this class table.
		L.BeginClass(typeof(LuaFramework.CorpsEquipData), typeof(object), null);
		L.RegFunction("New", createFunction ?? (createFunction = new LuaCSFunction(_CreateLuaFramework_CorpsEquipData)));
		L.RegFunction("__tostring", toStringFunction ?? (toStringFunction = new LuaCSFunction(ToLua.op_ToString)));
		// RegVar pairs a getter with a setter, so reading obj.EquipId in Lua calls get_EquipId and
		// assigning to it calls set_EquipId.
		L.RegVar("EquipId", getEquipIdFunction ?? (getEquipIdFunction = new LuaCSFunction(get_EquipId)), setEquipIdFunction ?? (setEquipIdFunction = new LuaCSFunction(set_EquipId)));
		L.RegVar("OwnerId", getOwnerIdFunction ?? (getOwnerIdFunction = new LuaCSFunction(get_OwnerId)), setOwnerIdFunction ?? (setOwnerIdFunction = new LuaCSFunction(set_OwnerId)));
		L.RegVar("BaseId", getBaseIdFunction ?? (getBaseIdFunction = new LuaCSFunction(get_BaseId)), setBaseIdFunction ?? (setBaseIdFunction = new LuaCSFunction(set_BaseId)));
		L.RegVar("CorpsId", getCorpsIdFunction ?? (getCorpsIdFunction = new LuaCSFunction(get_CorpsId)), setCorpsIdFunction ?? (setCorpsIdFunction = new LuaCSFunction(set_CorpsId)));
		L.RegVar("Lv", getLvFunction ?? (getLvFunction = new LuaCSFunction(get_Lv)), setLvFunction ?? (setLvFunction = new LuaCSFunction(set_Lv)));
		L.RegVar("Quality", getQualityFunction ?? (getQualityFunction = new LuaCSFunction(get_Quality)), setQualityFunction ?? (setQualityFunction = new LuaCSFunction(set_Quality)));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateLuaFramework_CorpsEquipData(IntPtr L)
	{
		try
		{
			// Number of arguments on the Lua stack. Only zero is accepted: CorpsEquipData.New()
			// builds an object, and CorpsEquipData.New(5) gives a count of 1 and raises the ctor
			// error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				LuaFramework.CorpsEquipData obj = new LuaFramework.CorpsEquipData();
				ToLua.PushObject(L, obj);
				// One value, the new object, is left on the stack for Lua.
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.CorpsEquipData.New");
			}
		}
		catch (Exception e)
		{
			// Turns any C# exception into a Lua error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_EquipId(IntPtr L)
	{
		// o is declared outside the try so the catch block can pass the object it reached to
		// toluaL_exception together with the nil-index message.
		object o = null;

		try
		{
			// Stack slot 1 holds the receiver, the object whose property is read. If it is nil,
			// obj is null and reading the property throws, which the catch block reports.
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsEquipData obj = (LuaFramework.CorpsEquipData)o;
			int ret = obj.EquipId;
			// The int goes to Lua as an integer, and the return value of 1 tells Lua one result
			// was pushed.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EquipId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_OwnerId(IntPtr L)
	{
		// Same pattern as get_EquipId, reading OwnerId.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsEquipData obj = (LuaFramework.CorpsEquipData)o;
			int ret = obj.OwnerId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OwnerId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_BaseId(IntPtr L)
	{
		// Same pattern as get_EquipId, reading BaseId.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsEquipData obj = (LuaFramework.CorpsEquipData)o;
			int ret = obj.BaseId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BaseId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_CorpsId(IntPtr L)
	{
		// Same pattern as get_EquipId, reading CorpsId.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsEquipData obj = (LuaFramework.CorpsEquipData)o;
			int ret = obj.CorpsId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CorpsId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Lv(IntPtr L)
	{
		// Same pattern as get_EquipId, reading Lv.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsEquipData obj = (LuaFramework.CorpsEquipData)o;
			int ret = obj.Lv;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Lv on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Quality(IntPtr L)
	{
		// Same pattern as get_EquipId, reading Quality.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsEquipData obj = (LuaFramework.CorpsEquipData)o;
			int ret = obj.Quality;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Quality on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_EquipId(IntPtr L)
	{
		object o = null;

		try
		{
			// Slot 1 is the receiver and slot 2 is the value being assigned.
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsEquipData obj = (LuaFramework.CorpsEquipData)o;
			// luaL_checknumber raises a Lua error if slot 2 is not a number. The C# cast drops the
			// fraction toward zero, so 3.7 becomes 3 and -2.5 becomes -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.EquipId = arg0;
			// A setter pushes nothing, so it returns 0.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EquipId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_OwnerId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsEquipData obj = (LuaFramework.CorpsEquipData)o;
			// Same truncating conversion as set_EquipId, for OwnerId.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.OwnerId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OwnerId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_BaseId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsEquipData obj = (LuaFramework.CorpsEquipData)o;
			// Same truncating conversion as set_EquipId, for BaseId.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.BaseId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BaseId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_CorpsId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsEquipData obj = (LuaFramework.CorpsEquipData)o;
			// Same truncating conversion as set_EquipId, for CorpsId.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.CorpsId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CorpsId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Lv(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsEquipData obj = (LuaFramework.CorpsEquipData)o;
			// Same truncating conversion as set_EquipId, for Lv. Values like 4.9 are stored as 4.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Lv = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Lv on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Quality(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsEquipData obj = (LuaFramework.CorpsEquipData)o;
			// Same truncating conversion as set_EquipId, for Quality.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Quality = arg0;
			return 0;
		}
		catch (Exception e)
		{
			// A nil receiver or a non-numeric value ends up here as a Lua error.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Quality on a nil value");
		}
	}
}
