/*
 * Exposes the C# type LuaFramework.BaseWeaponComboInfo to Lua scripts through the ToLua binding
 * layer. Register builds a Lua class table: its New entry runs a parameterless constructor, and
 * each of its fifteen named variables maps to a getter and setter pair below. Every accessor is a
 * static callback that reads the target object from Lua stack slot 1, and the setters also read
 * the new value from slot 2. Values leave as Lua integers and come back as Lua numbers truncated
 * to int. Register must run against a LuaState before scripts can use the class.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static members and keeps no state of its own, so every call works purely on the Lua
/// stack and the object found there.
/// </summary>
public class LuaFramework_BaseWeaponComboInfoWrap
{
	/// <summary>
	/// Called during binding setup for a given LuaState. BeginClass and EndClass bracket the
	/// registrations, so any new entry has to go between them.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.BaseWeaponComboInfo), typeof(System.Object));
		// New is registered as a function, not a variable, so Lua scripts call it rather than read
		// it.
		L.RegFunction("New", _CreateLuaFramework_BaseWeaponComboInfo);
		// Printing or calling tostring on an instance in Lua goes to the shared ToLua.op_ToString
		// helper, not to code in this wrapper.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar ties a Lua-visible key to a getter and setter by name. The key string, the
		// accessor names and the field they touch must stay in step, since nothing checks that
		// get_id really reads id.
		L.RegVar("id", get_id, set_id);
		L.RegVar("weapon1", get_weapon1, set_weapon1);
		L.RegVar("skill1", get_skill1, set_skill1);
		L.RegVar("list1", get_list1, set_list1);
		L.RegVar("weapon2", get_weapon2, set_weapon2);
		L.RegVar("skill2", get_skill2, set_skill2);
		L.RegVar("list2", get_list2, set_list2);
		L.RegVar("weapon3", get_weapon3, set_weapon3);
		L.RegVar("skill3", get_skill3, set_skill3);
		L.RegVar("list3", get_list3, set_list3);
		L.RegVar("weapon4", get_weapon4, set_weapon4);
		L.RegVar("skill4", get_skill4, set_skill4);
		L.RegVar("list4", get_list4, set_list4);
		L.RegVar("times", get_times, set_times);
		L.RegVar("comboskill", get_comboskill, set_comboskill);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native-callable Lua C function, which
	/// ahead-of-time compiled builds need in order to hand it to the Lua runtime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaFramework_BaseWeaponComboInfo(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments Lua passed. BaseWeaponComboInfo.New() gives
			// 0, while the colon form BaseWeaponComboInfo:New() passes the class table as a hidden
			// first argument, giving 1 and taking the error branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				LuaFramework.BaseWeaponComboInfo obj = new LuaFramework.BaseWeaponComboInfo();
				// The return of 1 tells Lua that one result, the new object pushed here, is on the
				// stack.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any argument count other than zero raises a Lua error with this message instead
				// of returning an object.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.BaseWeaponComboInfo.New");
			}
		}
		catch(Exception e)
		{
			// Exceptions thrown while constructing go through toluaL_exception and become a Lua
			// error instead of escaping into native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter: stack slot 1 holds the instance that Lua indexed. The field value goes back as a Lua
	/// integer, and the return of 1 counts that single pushed result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_id(IntPtr L)
	{
		// o is declared outside the try so the catch can report what was read. If ToObject throws,
		// o is still null. If ToObject returns null, reading obj.id throws NullReferenceException
		// with o null. If slot 1 held another type, the cast throws with o set.
		object o = null;

		try
		{
			// Slot 1 is the value Lua indexed, and ToObject maps it back to the managed object
			// behind it.
			o = ToLua.ToObject(L, 1);
			// A direct cast rather than as, so a wrong type fails here with InvalidCastException
			// and lands in the same catch.
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			int ret = obj.id;
			// The int is pushed unchanged with no range or sign check, so negative values reach
			// Lua as they are.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// The exception, o and a fixed message go to toluaL_exception, and its result is
			// returned as this callback's result count.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}

	/// <summary>
	/// Same pattern as get_id; only the field read and the message differ. The remaining getters
	/// down to get_comboskill repeat it field by field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_weapon1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			int ret = obj.weapon1;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index weapon1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skill1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			int ret = obj.skill1;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index skill1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_list1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			// list1 is read and pushed as a plain int, exactly like the weapon and skill fields.
			int ret = obj.list1;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index list1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_weapon2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			int ret = obj.weapon2;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index weapon2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skill2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			int ret = obj.skill2;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index skill2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_list2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			int ret = obj.list2;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index list2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_weapon3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			int ret = obj.weapon3;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index weapon3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skill3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			int ret = obj.skill3;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index skill3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_list3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			int ret = obj.list3;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index list3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_weapon4(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			int ret = obj.weapon4;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index weapon4 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skill4(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			int ret = obj.skill4;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index skill4 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_list4(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			int ret = obj.list4;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index list4 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_times(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			// times is pushed the same way as the others; the wrapper applies no limit or default
			// to it.
			int ret = obj.times;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index times on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_comboskill(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			// comboskill is read and pushed like the per-slot fields; nothing here links its value
			// to the weapon or skill fields.
			int ret = obj.comboskill;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index comboskill on a nil value");
		}
	}

	/// <summary>
	/// Setter: Lua calls it with the instance in slot 1 and the assigned value in slot 2. It pushes
	/// nothing, so it returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			// luaL_checknumber raises a Lua error if slot 2 is not a number, and a numeric string
			// such as "7" is accepted as 7. The cast to int truncates toward zero, so assigning
			// 3.9 stores 3 and -3.9 stores -3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// The field is written only after both the object and the value have been read, so a
			// failed read of either leaves the field unchanged.
			obj.id = arg0;
			return 0;
		}
		catch(Exception e)
		{
			// The setter reports errors with the same message text as the matching getter.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}

	/// <summary>
	/// Same pattern as set_id for weapon1. Each later setter differs only in the field assigned and
	/// the error message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_weapon1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.weapon1 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index weapon1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skill1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.skill1 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index skill1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_list1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// list1 takes a single truncated number like every other field; a Lua table passed
			// here fails the number check.
			obj.list1 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index list1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_weapon2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.weapon2 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index weapon2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skill2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.skill2 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index skill2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_list2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.list2 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index list2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_weapon3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.weapon3 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index weapon3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skill3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.skill3 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index skill3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_list3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.list3 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index list3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_weapon4(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.weapon4 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index weapon4 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skill4(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.skill4 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index skill4 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_list4(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.list4 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index list4 on a nil value");
		}
	}

	/// <summary>
	/// times accepts any number Lua passes, including zero and negatives, because no range is
	/// enforced here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_times(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.times = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index times on a nil value");
		}
	}

	/// <summary>
	/// comboskill is the last registered variable. A new field needs its own getter, its own setter
	/// and a RegVar line in Register before Lua can see it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_comboskill(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BaseWeaponComboInfo obj = (LuaFramework.BaseWeaponComboInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// As in every setter, the truncated value goes straight into the field with no
			// validation against the other fields.
			obj.comboskill = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index comboskill on a nil value");
		}
	}
}
