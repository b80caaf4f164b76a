/*
 * Exposes LuaFramework.TroopsSkill to Lua scripts through the ToLua binding layer. Register
 * declares the class with System.Object as its base and binds a one-argument constructor as New, a
 * tostring metamethod, and nine fields, each with a getter and a setter callback. Every callback
 * reads the TroopsSkill instance from stack slot 1. Getters push one value and return 1, and
 * setters read the new value from slot 2 and return 0. Any C# exception is turned into a Lua error
 * by toluaL_exception instead of crossing the native boundary.
 */
using LuaInterface;

public class LuaFramework_TroopsSkillWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// All RegFunction and RegVar calls must sit between BeginClass and EndClass, because they
		// register into the class table opened here.
		L.BeginClass(typeof(LuaFramework.TroopsSkill), typeof(System.Object));
		// New only accepts an existing TroopsSkill as its single argument, so Lua has no way to
		// call a parameterless constructor through this binding.
		L.RegFunction("New", _CreateLuaFramework_TroopsSkill);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a Lua field name with its getter and setter, so reading or assigning
		// skill.Id on the userdata dispatches to get_Id or set_Id.
		L.RegVar("Id", get_Id, set_Id);
		L.RegVar("Icon", get_Icon, set_Icon);
		L.RegVar("Name", get_Name, set_Name);
		L.RegVar("Level", get_Level, set_Level);
		L.RegVar("Des", get_Des, set_Des);
		L.RegVar("HarmValue", get_HarmValue, set_HarmValue);
		L.RegVar("Defense", get_Defense, set_Defense);
		L.RegVar("Treatment", get_Treatment, set_Treatment);
		L.RegVar("Effect", get_Effect, set_Effect);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks this static method as a native callback matching the LuaCSFunction
	/// delegate, which is how the Lua side invokes it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateLuaFramework_TroopsSkill(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the argument count. For example, New(skill) gives 1 and takes the
			// constructor branch, while New() gives 0 and New(a, b) gives 2, and both of these
			// reach the throw.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// CheckObject raises a Lua error if slot 1 is not a TroopsSkill. What the new
				// instance takes from arg0 is decided by the TroopsSkill(TroopsSkill) constructor.
				LuaFramework.TroopsSkill arg0 = (LuaFramework.TroopsSkill)LuaInterface.ToLua.CheckObject<LuaFramework.TroopsSkill>(L, 1);
				LuaFramework.TroopsSkill obj = new LuaFramework.TroopsSkill(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that exactly one result, the new object, is on the stack.
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.TroopsSkill.New");
			}
		}
		catch (System.Exception e)
		{
			// The exception becomes a Lua error, and its return value is handed straight back to
			// Lua as this callback's result.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Id(System.IntPtr L)
	{
		// obj is declared outside the try so the catch can pass it along with the nil-value
		// message, which names the field being read.
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			// A cast to the wrong type throws InvalidCastException. If slot 1 is nil, obj is null,
			// so reading o.Id throws instead; both cases land in the catch.
			LuaFramework.TroopsSkill o = (LuaFramework.TroopsSkill)obj;
			int ret = o.Id;
			// The int is pushed as a Lua integer, and the return of 1 reports that single value.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Id on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Icon(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.TroopsSkill o = (LuaFramework.TroopsSkill)obj;
			// Icon is one of the four string fields, with Name, Des and Effect; they are pushed
			// with lua_pushstring instead of lua_pushinteger.
			string ret = o.Icon;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Icon on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Name(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.TroopsSkill o = (LuaFramework.TroopsSkill)obj;
			string ret = o.Name;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Name on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Level(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.TroopsSkill o = (LuaFramework.TroopsSkill)obj;
			int ret = o.Level;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Level on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Des(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.TroopsSkill o = (LuaFramework.TroopsSkill)obj;
			string ret = o.Des;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Des on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_HarmValue(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.TroopsSkill o = (LuaFramework.TroopsSkill)obj;
			// HarmValue, Defense and Treatment follow the same integer path as Id and Level.
			int ret = o.HarmValue;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index HarmValue on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Defense(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.TroopsSkill o = (LuaFramework.TroopsSkill)obj;
			int ret = o.Defense;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Defense on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Treatment(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.TroopsSkill o = (LuaFramework.TroopsSkill)obj;
			int ret = o.Treatment;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Treatment on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Effect(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.TroopsSkill o = (LuaFramework.TroopsSkill)obj;
			string ret = o.Effect;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Effect on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Id(System.IntPtr L)
	{
		object obj = null;

		try
		{
			// Setters receive the target object in slot 1 and the assigned value in slot 2,
			// matching a Lua assignment such as skill.Id = 5.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.TroopsSkill o = (LuaFramework.TroopsSkill)obj;
			// luaL_checknumber raises a Lua error if slot 2 is not a number. The cast to int then
			// truncates toward zero, so 3.7 stores 3 and -2.5 stores -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.Id = arg0;
			// Returning 0 tells Lua this callback pushed no results.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Id on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Icon(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.TroopsSkill o = (LuaFramework.TroopsSkill)obj;
			// CheckString reads slot 2 as a string and raises a Lua error for values it cannot
			// accept as one.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			o.Icon = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Icon on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Name(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.TroopsSkill o = (LuaFramework.TroopsSkill)obj;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			o.Name = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Name on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Level(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.TroopsSkill o = (LuaFramework.TroopsSkill)obj;
			// Level gets the same truncating conversion, so assigning 4.9 from Lua stores 4.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.Level = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Level on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Des(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.TroopsSkill o = (LuaFramework.TroopsSkill)obj;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			o.Des = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Des on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_HarmValue(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.TroopsSkill o = (LuaFramework.TroopsSkill)obj;
			// HarmValue is truncated the same way, and a non-numeric value fails before the field
			// is touched, leaving the old value in place.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.HarmValue = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index HarmValue on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Defense(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.TroopsSkill o = (LuaFramework.TroopsSkill)obj;
			// Defense is written only after the number check succeeds.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.Defense = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Defense on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Treatment(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.TroopsSkill o = (LuaFramework.TroopsSkill)obj;
			// Treatment follows the same check-then-assign order as the other integer setters.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.Treatment = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Treatment on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Effect(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.TroopsSkill o = (LuaFramework.TroopsSkill)obj;
			// The string is checked before assignment, so a rejected value leaves Effect
			// unchanged.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			o.Effect = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			// A nil target or a failed check both end here and return the Lua error for the Effect
			// field.
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Effect on a nil value");
		}
	}
}
