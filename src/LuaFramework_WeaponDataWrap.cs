/*
 * Exposes LuaFramework.WeaponData to Lua scripts through the ToLua binding layer, so scripts can
 * create instances and read and write sixteen of its members as if they were Lua fields. Register
 * runs first and maps each Lua-side name to a static callback in this class. Every later access
 * from Lua comes back through one of those callbacks, carrying the Lua state pointer. Each getter
 * takes the target object from stack slot 1 and pushes one value. Each setter takes the object
 * from slot 1 and the new value from slot 2 and pushes nothing. C# exceptions thrown inside a
 * callback are turned into Lua errors through toluaL_exception.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no state of its own; every member is static and works only on the Lua stack it is handed.
/// </summary>
public class LuaFramework_WeaponDataWrap
{
	/// <summary>
	/// Must run on a LuaState before Lua code uses WeaponData, because the Lua-side names New,
	/// __tostring and the fields exist only after this registration.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the class block with System.Object as the base type, so every RegFunction and
		// RegVar call up to EndClass attaches to WeaponData.
		L.BeginClass(typeof(LuaFramework.WeaponData), typeof(System.Object));
		// New maps to the constructor callback below, which accepts only a call with no arguments.
		L.RegFunction("New", _CreateLuaFramework_WeaponData);
		// Reuses the shared ToLua handler for __tostring rather than a WeaponData-specific one.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a Lua field name with a getter and a setter: reading the field in Lua
		// calls the get_ method, and assigning to it calls the set_ method.
		L.RegVar("WeaponId", get_WeaponId, set_WeaponId);
		L.RegVar("OwnerId", get_OwnerId, set_OwnerId);
		L.RegVar("BaseId", get_BaseId, set_BaseId);
		L.RegVar("PartId1", get_PartId1, set_PartId1);
		L.RegVar("PartId2", get_PartId2, set_PartId2);
		L.RegVar("PartId3", get_PartId3, set_PartId3);
		L.RegVar("PartId4", get_PartId4, set_PartId4);
		L.RegVar("PartId5", get_PartId5, set_PartId5);
		L.RegVar("PartId6", get_PartId6, set_PartId6);
		L.RegVar("Star", get_Star, set_Star);
		// unLocked is the only member carried as a Lua boolean; every other registered member
		// travels as a number.
		L.RegVar("unLocked", get_unLocked, set_unLocked);
		L.RegVar("SkillId", get_SkillId, set_SkillId);
		L.RegVar("Lv", get_Lv, set_Lv);
		L.RegVar("advLv", get_advLv, set_advLv);
		L.RegVar("power", get_power, set_power);
		// isUnLocked crosses as an integer, not a boolean, since both its getter and setter use
		// the integer path; Lua receives a number here and must supply one.
		L.RegVar("isUnLocked", get_isUnLocked, set_isUnLocked);
		// Closes the class block; registrations made after this point would no longer apply to
		// WeaponData.
		L.EndClass();
	}

	/// <summary>
	/// Marks the method as a native-callable Lua C function, which ahead-of-time compiled platforms
	/// need before a static method pointer can be handed to the Lua runtime.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateLuaFramework_WeaponData(IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of values on the stack, which here is the number of
			// arguments passed to New.
			int count = LuaDLL.lua_gettop(L);

			// Only the zero-argument form is supported: WeaponData.New() builds an object, while
			// WeaponData.New(5) falls into the error branch.
			if (count == 0)
			{
				LuaFramework.WeaponData obj = new LuaFramework.WeaponData();
				// Pushes the new object to Lua so the caller receives it as the single return
				// value counted below.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Raises a Lua error with this message for any call to New that passes arguments.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.WeaponData.New");
			}
		}
		catch(Exception e)
		{
			// Converts any C# exception from construction into a Lua error so it does not cross
			// the native boundary.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_WeaponId(IntPtr L)
	{
		// Declared before the try so the catch block can pass the looked-up object, which may be
		// null, to toluaL_exception together with the nil-value message.
		object o = null;

		try
		{
			// Slot 1 holds the object the field is read from, the left side of the Lua index
			// expression.
			o = ToLua.ToObject(L, 1);
			// Uses a direct cast, so an object of another type in slot 1 throws
			// InvalidCastException; a nil makes the next line throw NullReferenceException. Both
			// land in the catch.
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
			int ret = obj.WeaponId;
			// The int is pushed as a Lua integer, and returning 1 tells Lua that one result was
			// left on the stack.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index WeaponId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OwnerId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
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
			// The remaining getters follow the WeaponId pattern and differ only in the member read
			// and, for unLocked, the push call.
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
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
	static int get_PartId1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
			int ret = obj.PartId1;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PartId1 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PartId2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
			int ret = obj.PartId2;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PartId2 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PartId3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
			int ret = obj.PartId3;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PartId3 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PartId4(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
			int ret = obj.PartId4;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PartId4 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PartId5(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
			int ret = obj.PartId5;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PartId5 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PartId6(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
			int ret = obj.PartId6;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PartId6 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Star(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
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
	static int get_unLocked(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
			// unLocked is read as a bool and pushed with lua_pushboolean, so Lua sees true or
			// false.
			bool ret = obj.unLocked;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index unLocked on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SkillId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
			int ret = obj.SkillId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SkillId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Lv(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
			int ret = obj.Lv;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Lv on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_advLv(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
			int ret = obj.advLv;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index advLv on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_power(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
			int ret = obj.power;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index power on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isUnLocked(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
			// isUnLocked is an int on the C# side and is pushed as a Lua integer, just like the id
			// fields.
			int ret = obj.isUnLocked;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isUnLocked on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_WeaponId(IntPtr L)
	{
		object o = null;

		try
		{
			// Slot 1 is the object being assigned to, and slot 2 is the value on the right of the
			// Lua assignment.
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
			// luaL_checknumber rejects a non-number in slot 2 with a Lua error. The cast to int
			// then drops any fraction toward zero, so assigning 3.7 stores 3 and assigning -2.5
			// stores -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.WeaponId = arg0;
			// Returning 0 means the assignment leaves no results on the stack for Lua.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index WeaponId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OwnerId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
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
			// The remaining numeric setters follow the same check-and-truncate step as WeaponId
			// before storing the value.
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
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
	static int set_PartId1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.PartId1 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PartId1 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_PartId2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.PartId2 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PartId2 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_PartId3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.PartId3 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PartId3 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_PartId4(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.PartId4 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PartId4 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_PartId5(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.PartId5 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PartId5 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_PartId6(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.PartId6 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PartId6 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Star(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Star = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Star on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_unLocked(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
			// luaL_checkboolean expects a boolean in slot 2 rather than a number, unlike the
			// isUnLocked setter further down.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.unLocked = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index unLocked on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_SkillId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SkillId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SkillId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Lv(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// Lv is stored as given; no code here ties it to advLv or limits its range.
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Lv = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Lv on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_advLv(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.advLv = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index advLv on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_power(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
			// No range check is made, so any number that survives the int cast, negatives
			// included, is stored as power.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.power = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index power on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isUnLocked(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.WeaponData obj = (LuaFramework.WeaponData)o;
			// The value is checked as a number and truncated to int, so Lua must assign a number
			// here rather than true or false.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.isUnLocked = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isUnLocked on a nil value");
		}
	}
}
