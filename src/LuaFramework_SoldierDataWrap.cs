/*
 * Exposes the C# SoldierData class to Lua scripts through the ToLua binding layer, so Lua code can
 * create soldier records and read or write their fields. Register runs once against a LuaState and
 * builds the class table: a zero-argument constructor, a tostring handler and one getter/setter
 * pair per field. Every callback follows the same stack convention: slot 1 holds the SoldierData
 * instance and, for setters, slot 2 holds the new value. Integer fields travel as Lua integers and
 * the string fields (PassivitySkill_3, Hp, Atk, Mp, Def) as Lua strings. Any managed exception is
 * caught and handed to toluaL_exception instead of escaping into native Lua code.
 */
using System;
using LuaInterface;

public class LuaFramework_SoldierDataWrap
{
	/// <summary>
	/// Builds the Lua-side class for SoldierData on the given state. Every RegFunction and RegVar
	/// call must sit between BeginClass and EndClass, because they attach entries to the class
	/// table that BeginClass opened and EndClass closes. Adding a field to SoldierData needs a new
	/// RegVar line here plus a matching get_/set_ callback below, or Lua will not see it.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the class table for SoldierData and gives it object as its base type.
		L.BeginClass(typeof(LuaFramework.SoldierData), typeof(object), null);
		// Lua scripts create instances by calling SoldierData.New(), which runs the constructor
		// callback below.
		L.RegFunction("New", LuaFramework_SoldierDataWrap._CreateLuaFramework_SoldierData);
		// Lets Lua's tostring() on a SoldierData userdata go through ToLua's shared op_ToString
		// helper instead of a handler written in this file.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a Lua field name with one getter and one setter. Reading
		// soldier.SoldierId in Lua calls get_SoldierId, and assigning it calls set_SoldierId.
		L.RegVar("SoldierId", LuaFramework_SoldierDataWrap.get_SoldierId, LuaFramework_SoldierDataWrap.set_SoldierId);
		L.RegVar("OwnerId", LuaFramework_SoldierDataWrap.get_OwnerId, LuaFramework_SoldierDataWrap.set_OwnerId);
		L.RegVar("BaseId", LuaFramework_SoldierDataWrap.get_BaseId, LuaFramework_SoldierDataWrap.set_BaseId);
		L.RegVar("Skill_1", LuaFramework_SoldierDataWrap.get_Skill_1, LuaFramework_SoldierDataWrap.set_Skill_1);
		L.RegVar("Skill_2", LuaFramework_SoldierDataWrap.get_Skill_2, LuaFramework_SoldierDataWrap.set_Skill_2);
		L.RegVar("Skill_3", LuaFramework_SoldierDataWrap.get_Skill_3, LuaFramework_SoldierDataWrap.set_Skill_3);
		L.RegVar("Skill_4", LuaFramework_SoldierDataWrap.get_Skill_4, LuaFramework_SoldierDataWrap.set_Skill_4);
		L.RegVar("Skill_5", LuaFramework_SoldierDataWrap.get_Skill_5, LuaFramework_SoldierDataWrap.set_Skill_5);
		L.RegVar("Skill_6", LuaFramework_SoldierDataWrap.get_Skill_6, LuaFramework_SoldierDataWrap.set_Skill_6);
		L.RegVar("Skill_7", LuaFramework_SoldierDataWrap.get_Skill_7, LuaFramework_SoldierDataWrap.set_Skill_7);
		L.RegVar("Skill_8", LuaFramework_SoldierDataWrap.get_Skill_8, LuaFramework_SoldierDataWrap.set_Skill_8);
		L.RegVar("PassivitySkill_1", LuaFramework_SoldierDataWrap.get_PassivitySkill_1, LuaFramework_SoldierDataWrap.set_PassivitySkill_1);
		L.RegVar("PassivitySkill_2", LuaFramework_SoldierDataWrap.get_PassivitySkill_2, LuaFramework_SoldierDataWrap.set_PassivitySkill_2);
		L.RegVar("PassivitySkill_3", LuaFramework_SoldierDataWrap.get_PassivitySkill_3, LuaFramework_SoldierDataWrap.set_PassivitySkill_3);
		// From Hp through Def, and for PassivitySkill_3 above, the fields are strings rather than
		// ints. Their callbacks therefore push and check Lua strings, and Lua code must assign
		// strings to them.
		L.RegVar("Hp", LuaFramework_SoldierDataWrap.get_Hp, LuaFramework_SoldierDataWrap.set_Hp);
		L.RegVar("Atk", LuaFramework_SoldierDataWrap.get_Atk, LuaFramework_SoldierDataWrap.set_Atk);
		L.RegVar("Mp", LuaFramework_SoldierDataWrap.get_Mp, LuaFramework_SoldierDataWrap.set_Mp);
		L.RegVar("Def", LuaFramework_SoldierDataWrap.get_Def, LuaFramework_SoldierDataWrap.set_Def);
		// Seals the class table. Registration made after this point would not attach to
		// SoldierData.
		L.EndClass();
	}

	/// <summary>
	/// Constructor callback behind SoldierData.New. Like every callback here, it returns how many
	/// values it left on the Lua stack for the caller.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLuaFramework_SoldierData(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop counts the arguments on the stack. With dot syntax, SoldierData.New()
			// passes none, so the count is 0. With colon syntax, SoldierData:New() passes the
			// class table as an argument, so the count is 1 and the call falls into the error
			// branch.
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				LuaFramework.SoldierData o = new LuaFramework.SoldierData();
				// Wraps the new managed object as Lua userdata on the stack. The return value of 1
				// then tells Lua that one result, the new instance, is waiting.
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				// Any argument at all is rejected, since SoldierData offers only a parameterless
				// constructor through this binding.
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.SoldierData.New");
			}
		}
		catch (Exception e)
		{
			// Turns a managed exception thrown during construction into a Lua error. No object or
			// nil message is passed, because construction has no target instance yet.
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for SoldierId. Lua passes the instance in stack slot 1 and receives the field back as
	/// an integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SoldierId(IntPtr L)
	{
		// obj is declared outside the try block so the catch clause can pass it to
		// toluaL_exception. If slot 1 held nil, obj stays null there, and the nil-value message
		// explains the failure.
		object obj = null;
		int result;
		try
		{
			// Slot 1 is the table or userdata being indexed, so for soldier.SoldierId it is the
			// soldier.
			obj = ToLua.ToObject(L, 1);
			// A null obj passes the cast and then throws NullReferenceException on the field read.
			// An object of another type throws InvalidCastException here. Both end in the catch
			// block.
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			int soldierId = soldierData.SoldierId;
			// Leaves the int on the Lua stack. The return of 1 below tells Lua to take that single
			// value as the field's result.
			LuaDLL.lua_pushinteger(L, soldierId);
			result = 1;
		}
		catch (Exception e)
		{
			// Converts the exception into a Lua error. The supplied text describes the case where
			// the indexed value was nil.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index SoldierId on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same pattern as get_SoldierId, reading OwnerId from the instance in slot 1 and returning it
	/// as an integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OwnerId(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			int ownerId = soldierData.OwnerId;
			LuaDLL.lua_pushinteger(L, ownerId);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index OwnerId on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads BaseId from the instance in slot 1 and returns it to Lua as an integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_BaseId(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			int baseId = soldierData.BaseId;
			LuaDLL.lua_pushinteger(L, baseId);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index BaseId on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The eight active skill getters, Skill_1 to Skill_8, differ only in the field they read. Each
	/// returns its int slot to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Skill_1(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			int skill_ = soldierData.Skill_1;
			LuaDLL.lua_pushinteger(L, skill_);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Skill_1 on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Skill_2(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			int skill_ = soldierData.Skill_2;
			LuaDLL.lua_pushinteger(L, skill_);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Skill_2 on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Skill_3(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			int skill_ = soldierData.Skill_3;
			LuaDLL.lua_pushinteger(L, skill_);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Skill_3 on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Skill_4(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			int skill_ = soldierData.Skill_4;
			LuaDLL.lua_pushinteger(L, skill_);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Skill_4 on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Skill_5(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			int skill_ = soldierData.Skill_5;
			LuaDLL.lua_pushinteger(L, skill_);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Skill_5 on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Skill_6(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			int skill_ = soldierData.Skill_6;
			LuaDLL.lua_pushinteger(L, skill_);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Skill_6 on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Skill_7(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			int skill_ = soldierData.Skill_7;
			LuaDLL.lua_pushinteger(L, skill_);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Skill_7 on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Skill_8(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			int skill_ = soldierData.Skill_8;
			LuaDLL.lua_pushinteger(L, skill_);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Skill_8 on a nil value");
		}
		return result;
	}

	/// <summary>
	/// PassivitySkill_1 and PassivitySkill_2 are ints, unlike PassivitySkill_3, so these getters
	/// push Lua integers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PassivitySkill_1(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			int passivitySkill_ = soldierData.PassivitySkill_1;
			LuaDLL.lua_pushinteger(L, passivitySkill_);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index PassivitySkill_1 on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PassivitySkill_2(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			int passivitySkill_ = soldierData.PassivitySkill_2;
			LuaDLL.lua_pushinteger(L, passivitySkill_);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index PassivitySkill_2 on a nil value");
		}
		return result;
	}

	/// <summary>
	/// PassivitySkill_3 is held as a C# string, so this getter returns a Lua string rather than a
	/// number, even though its two sibling fields are ints.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PassivitySkill_3(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			string passivitySkill_ = soldierData.PassivitySkill_3;
			// lua_pushstring puts the string on the Lua stack as the single result.
			LuaDLL.lua_pushstring(L, passivitySkill_);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index PassivitySkill_3 on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Hp, Atk, Mp and Def are strings on SoldierData. Lua code comparing or adding them must
	/// convert explicitly if it needs numbers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Hp(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			string hp = soldierData.Hp;
			LuaDLL.lua_pushstring(L, hp);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Hp on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Atk(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			string atk = soldierData.Atk;
			LuaDLL.lua_pushstring(L, atk);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Atk on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Mp(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			string mp = soldierData.Mp;
			LuaDLL.lua_pushstring(L, mp);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Mp on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The last string getter, returning Def unchanged as a Lua string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Def(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			string def = soldierData.Def;
			LuaDLL.lua_pushstring(L, def);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Def on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for SoldierId. Lua passes the instance in slot 1 and the assigned value in slot 2, as
	/// in soldier.SoldierId = 5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_SoldierId(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// The instance is read before the value, so a nil target fails on the field write and
			// reaches the nil-value message, even when slot 2 is fine.
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			// luaL_checknumber rejects a non-number in slot 2 with a Lua error and returns a
			// double. The int cast drops the fraction toward zero: assigning 3.9 stores 3 and -2.7
			// stores -2. No range check is made before the cast.
			int soldierId = (int)LuaDLL.luaL_checknumber(L, 2);
			soldierData.SoldierId = soldierId;
			// Setters return 0 because a Lua assignment expects no result values.
			result = 0;
		}
		catch (Exception e)
		{
			// Failures in the setter are reported with the same nil-value message as the getter
			// for this field.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index SoldierId on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same integer setter pattern for OwnerId, truncating any fractional value from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OwnerId(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			int ownerId = (int)LuaDLL.luaL_checknumber(L, 2);
			soldierData.OwnerId = ownerId;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index OwnerId on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Integer setter for BaseId. A string in slot 2 is rejected by luaL_checknumber rather than
	/// stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_BaseId(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			int baseId = (int)LuaDLL.luaL_checknumber(L, 2);
			soldierData.BaseId = baseId;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index BaseId on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The Skill_1 to Skill_8 setters all share the int conversion above. For example,
	/// soldier.Skill_4 = 12.5 stores 12 in Skill_4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Skill_1(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			int skill_ = (int)LuaDLL.luaL_checknumber(L, 2);
			soldierData.Skill_1 = skill_;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Skill_1 on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Skill_2(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			int skill_ = (int)LuaDLL.luaL_checknumber(L, 2);
			soldierData.Skill_2 = skill_;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Skill_2 on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Skill_3(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			int skill_ = (int)LuaDLL.luaL_checknumber(L, 2);
			soldierData.Skill_3 = skill_;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Skill_3 on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Skill_4(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			int skill_ = (int)LuaDLL.luaL_checknumber(L, 2);
			soldierData.Skill_4 = skill_;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Skill_4 on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Skill_5(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			int skill_ = (int)LuaDLL.luaL_checknumber(L, 2);
			soldierData.Skill_5 = skill_;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Skill_5 on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Skill_6(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			int skill_ = (int)LuaDLL.luaL_checknumber(L, 2);
			soldierData.Skill_6 = skill_;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Skill_6 on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Skill_7(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			int skill_ = (int)LuaDLL.luaL_checknumber(L, 2);
			soldierData.Skill_7 = skill_;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Skill_7 on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Skill_8(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			int skill_ = (int)LuaDLL.luaL_checknumber(L, 2);
			soldierData.Skill_8 = skill_;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Skill_8 on a nil value");
		}
		return result;
	}

	/// <summary>
	/// PassivitySkill_1 and PassivitySkill_2 take numbers, truncated to int like the active skills.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_PassivitySkill_1(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			int passivitySkill_ = (int)LuaDLL.luaL_checknumber(L, 2);
			soldierData.PassivitySkill_1 = passivitySkill_;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index PassivitySkill_1 on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_PassivitySkill_2(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			int passivitySkill_ = (int)LuaDLL.luaL_checknumber(L, 2);
			soldierData.PassivitySkill_2 = passivitySkill_;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index PassivitySkill_2 on a nil value");
		}
		return result;
	}

	/// <summary>
	/// PassivitySkill_3 is a string field, so its setter checks slot 2 for a string rather than a
	/// number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_PassivitySkill_3(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			// ToLua.CheckString validates slot 2 and converts it to a C# string before the
			// assignment. An unsuitable value ends in an error rather than being stored.
			string passivitySkill_ = ToLua.CheckString(L, 2);
			soldierData.PassivitySkill_3 = passivitySkill_;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index PassivitySkill_3 on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Hp is stored as a string, so Lua must assign a string value here rather than rely on a
	/// numeric conversion.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Hp(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			string hp = ToLua.CheckString(L, 2);
			soldierData.Hp = hp;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Hp on a nil value");
		}
		return result;
	}

	/// <summary>
	/// String setter for Atk, following the same check-then-assign order as set_Hp.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Atk(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			string atk = ToLua.CheckString(L, 2);
			soldierData.Atk = atk;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Atk on a nil value");
		}
		return result;
	}

	/// <summary>
	/// String setter for Mp. The instance in slot 1 is fetched first, so a nil target produces the
	/// Mp nil-value message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Mp(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			string mp = ToLua.CheckString(L, 2);
			soldierData.Mp = mp;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Mp on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Final string setter, for Def. It returns 0 values to Lua after the assignment succeeds.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Def(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SoldierData soldierData = (LuaFramework.SoldierData)obj;
			string def = ToLua.CheckString(L, 2);
			soldierData.Def = def;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Def on a nil value");
		}
		return result;
	}
}
