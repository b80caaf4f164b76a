/*
 * Exposes the class CorpsSkillData to Lua through ToLua: Register declares the Lua class with a
 * zero-argument New, a __tostring, and getter/setter pairs for BaseId, Name and Des. Each callback
 * reads the receiver from Lua stack slot 1 and any value from slot 2, then returns how many
 * results it pushed. The static fields hold the delegates handed to LuaState, so every Register
 * call after the first reuses the same instances, and the fields keep them referenced. Any
 * exception is turned into a Lua error by toluaL_exception.
 */
using System;
using LuaInterface;

public class LuaFramework_CorpsSkillDataWrap
{
	/// <summary>
	/// Stays null until the first Register call creates the delegate; later calls reuse it.
	/// </summary>
	private static LuaCSFunction createFunction;
	private static LuaCSFunction toStringFunction;
	private static LuaCSFunction getBaseIdFunction;
	private static LuaCSFunction setBaseIdFunction;
	private static LuaCSFunction getNameFunction;
	private static LuaCSFunction setNameFunction;
	private static LuaCSFunction getDesFunction;
	private static LuaCSFunction setDesFunction;

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.CorpsSkillData), typeof(System.Object));
		L.RegFunction("New", createFunction = (createFunction != null) ? createFunction : new LuaCSFunction(_CreateLuaFramework_CorpsSkillData));
		L.RegFunction("__tostring", toStringFunction = (toStringFunction != null) ? toStringFunction : new LuaCSFunction(ToLua.op_ToString));
		// RegVar binds one property name to a getter and a setter callback, so Lua reads and
		// writes of obj.BaseId both go through C#.
		L.RegVar("BaseId", getBaseIdFunction = (getBaseIdFunction != null) ? getBaseIdFunction : new LuaCSFunction(get_BaseId), setBaseIdFunction = (setBaseIdFunction != null) ? setBaseIdFunction : new LuaCSFunction(set_BaseId));
		L.RegVar("Name", getNameFunction = (getNameFunction != null) ? getNameFunction : new LuaCSFunction(get_Name), setNameFunction = (setNameFunction != null) ? setNameFunction : new LuaCSFunction(set_Name));
		L.RegVar("Des", getDesFunction = (getDesFunction != null) ? getDesFunction : new LuaCSFunction(get_Des), setDesFunction = (setDesFunction != null) ? setDesFunction : new LuaCSFunction(set_Des));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateLuaFramework_CorpsSkillData(IntPtr L)
	{
		try
		{
			// Counts the arguments Lua passed, so New() gives 0 and New(5) gives 1.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				LuaFramework.CorpsSkillData obj = new LuaFramework.CorpsSkillData();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any argument count other than zero ends here, so New(5) raises this error.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.CorpsSkillData.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_BaseId(IntPtr L)
	{
		object o = null;

		try
		{
			// Slot 1 holds the object before the dot in obj.BaseId; if it is nil the cast gives
			// null and reading BaseId throws, which the catch reports with the nil message.
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsSkillData obj = (LuaFramework.CorpsSkillData)o;
			int ret = obj.BaseId;
			// Returning 1 tells Lua that one value was pushed.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BaseId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsSkillData obj = (LuaFramework.CorpsSkillData)o;
			string ret = obj.Name;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Name on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Des(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsSkillData obj = (LuaFramework.CorpsSkillData)o;
			string ret = obj.Des;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Des on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_BaseId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsSkillData obj = (LuaFramework.CorpsSkillData)o;
			// luaL_checknumber gives a double, and the int cast truncates toward zero, so 3.7 is
			// stored as 3 and -3.7 as -3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.BaseId = arg0;
			// Returns 0 because a setter pushes no results.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BaseId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsSkillData obj = (LuaFramework.CorpsSkillData)o;
			// Slot 2 holds the assigned value and is checked through ToLua before the field is
			// set.
			string arg0 = ToLua.CheckString(L, 2);
			obj.Name = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Name on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Des(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsSkillData obj = (LuaFramework.CorpsSkillData)o;
			// Same flow as set_Name, writing Des instead.
			string arg0 = ToLua.CheckString(L, 2);
			obj.Des = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Des on a nil value");
		}
	}
}
