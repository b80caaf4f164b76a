/*
 * Makes LuaFramework.CorpsData usable from Lua scripts through the ToLua binding layer. Register
 * declares the class in a LuaState and maps Lua names to the static callbacks below: a constructor
 * dispatcher, two instance methods, a tostring hook, and a getter/setter pair for each data
 * member. Every callback gets only the raw Lua state pointer. It reads its arguments from fixed
 * stack slots, converts them to CLR types, reads or writes the CorpsData instance, and returns how
 * many values it pushed back. Any managed exception is caught and handed to
 * LuaDLL.toluaL_exception, so a failure shows up as a Lua error and does not escape into the
 * native caller.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static members, so nothing is instantiated and no state is kept between callbacks.
/// Everything a call needs arrives on the Lua stack of that call.
/// </summary>
public class LuaFramework_CorpsDataWrap
{
	/// <summary>
	/// Must run while the LuaState is registering types. The Lua-visible key for each member is the
	/// string literal, not the C# member name, so changing a literal changes the script API and
	/// leaves CorpsData untouched.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the class declaration. System.Object is given as the base type, and every
		// RegFunction and RegVar call until EndClass attaches to CorpsData, so these calls must
		// stay between BeginClass and EndClass.
		L.BeginClass(typeof(LuaFramework.CorpsData), typeof(System.Object));
		// The two methods bound here are the only CorpsData methods reachable from Lua through
		// this class. Other public methods of CorpsData stay invisible to scripts unless they are
		// registered in this block.
		L.RegFunction("GetSkillLv", GetSkillLv);
		L.RegFunction("SetSkillsLv", SetSkillsLv);
		// Lua builds instances with CorpsData.New(...), which goes to the dispatcher below. It
		// accepts either no arguments or exactly four.
		L.RegFunction("New", _CreateLuaFramework_CorpsData);
		// Sends Lua's tostring on a wrapped CorpsData to ToLua's shared op_ToString helper instead
		// of a helper in this class.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar ties a key to a getter and a setter. Reading obj.key in Lua runs the getter,
		// and assigning obj.key = v runs the setter. baseMonsterFormationData is the only member
		// here whose value is another wrapped object.
		L.RegVar("baseMonsterFormationData", get_baseMonsterFormationData, set_baseMonsterFormationData);
		// The eight skill value slots are plain Int32 members, exposed one by one with no array or
		// index form. A script has to pick the slot by its key.
		L.RegVar("_skill_1_Value", get__skill_1_Value, set__skill_1_Value);
		L.RegVar("_skill_2_Value", get__skill_2_Value, set__skill_2_Value);
		L.RegVar("_skill_3_Value", get__skill_3_Value, set__skill_3_Value);
		L.RegVar("_skill_4_Value", get__skill_4_Value, set__skill_4_Value);
		L.RegVar("_skill_5_Value", get__skill_5_Value, set__skill_5_Value);
		L.RegVar("_skill_6_Value", get__skill_6_Value, set__skill_6_Value);
		L.RegVar("_skill_7_Value", get__skill_7_Value, set__skill_7_Value);
		L.RegVar("_skill_8_Value", get__skill_8_Value, set__skill_8_Value);
		// Tid is the only UInt32 member. DoBattle, Enable and Loadeded are Boolean, AuraPath is a
		// string, and all the other scalar keys are Int32.
		L.RegVar("Tid", get_Tid, set_Tid);
		L.RegVar("DoBattle", get_DoBattle, set_DoBattle);
		L.RegVar("PlaceID", get_PlaceID, set_PlaceID);
		L.RegVar("Enable", get_Enable, set_Enable);
		// The key is registered exactly as spelled, Loadeded, so scripts must use that spelling.
		L.RegVar("Loadeded", get_Loadeded, set_Loadeded);
		L.RegVar("CorpsId", get_CorpsId, set_CorpsId);
		L.RegVar("OwnerId", get_OwnerId, set_OwnerId);
		L.RegVar("BaseId", get_BaseId, set_BaseId);
		L.RegVar("Lv", get_Lv, set_Lv);
		L.RegVar("OldLv", get_OldLv, set_OldLv);
		L.RegVar("Star", get_Star, set_Star);
		L.RegVar("OldExp", get_OldExp, set_OldExp);
		L.RegVar("Exp", get_Exp, set_Exp);
		// Soldier_1 through Soldier_5, Equip1 through Equip4 and soulHeart1 through soulHeart6 are
		// separate numbered keys. Adding a slot means adding both accessors and a RegVar line
		// here.
		L.RegVar("Soldier_1", get_Soldier_1, set_Soldier_1);
		L.RegVar("Soldier_2", get_Soldier_2, set_Soldier_2);
		L.RegVar("Soldier_3", get_Soldier_3, set_Soldier_3);
		L.RegVar("Soldier_4", get_Soldier_4, set_Soldier_4);
		L.RegVar("Soldier_5", get_Soldier_5, set_Soldier_5);
		L.RegVar("PieceTimes", get_PieceTimes, set_PieceTimes);
		L.RegVar("Equip1", get_Equip1, set_Equip1);
		L.RegVar("Equip2", get_Equip2, set_Equip2);
		L.RegVar("Equip3", get_Equip3, set_Equip3);
		L.RegVar("Equip4", get_Equip4, set_Equip4);
		L.RegVar("Quality", get_Quality, set_Quality);
		L.RegVar("litStar", get_litStar, set_litStar);
		L.RegVar("advLv", get_advLv, set_advLv);
		L.RegVar("oldAdvLv", get_oldAdvLv, set_oldAdvLv);
		L.RegVar("advExp", get_advExp, set_advExp);
		L.RegVar("power", get_power, set_power);
		L.RegVar("Formation", get_Formation, set_Formation);
		L.RegVar("soulHeart1", get_soulHeart1, set_soulHeart1);
		L.RegVar("soulHeart2", get_soulHeart2, set_soulHeart2);
		L.RegVar("soulHeart3", get_soulHeart3, set_soulHeart3);
		L.RegVar("soulHeart4", get_soulHeart4, set_soulHeart4);
		L.RegVar("soulHeart5", get_soulHeart5, set_soulHeart5);
		L.RegVar("soulHeart6", get_soulHeart6, set_soulHeart6);
		L.RegVar("raceScore", get_raceScore, set_raceScore);
		L.RegVar("actionQueueId", get_actionQueueId, set_actionQueueId);
		L.RegVar("AuraPath", get_AuraPath, set_AuraPath);
		// Closes the declaration. Registering more members for CorpsData after this line would not
		// place them in this class block.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a callback that native Lua code invokes through a
	/// function pointer. Mono-based ahead-of-time builds need this for every method passed to
	/// RegFunction or RegVar.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaFramework_CorpsData(System.IntPtr L)
	{
		try
		{
			// New is called without a receiver, so the stack holds only the constructor arguments.
			// CorpsData.New() gives 0, and CorpsData.New(5, 7, 2, group) gives 4.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				// With no arguments the parameterless constructor is used, and all fields start
				// with whatever defaults CorpsData gives them.
				LuaFramework.CorpsData obj = new LuaFramework.CorpsData();
				ToLua.PushObject(L, obj);
				// The return value is the number of results left on the Lua stack. Here it is the
				// one new wrapped instance.
				return 1;
			}
			else if (count == 4)
			{
				// luaL_checknumber raises a Lua error if slot 1 is not a number. Otherwise the
				// double is cast to Int32, which truncates toward zero, so 5.9 becomes 5 and -2.5
				// becomes -2.
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 1);
				// The second constructor argument is cast to UInt32. Only numbers from 0 to
				// 4294967295 convert predictably, and a fractional value such as 7.8 becomes 7.
				System.UInt32 arg1 = (System.UInt32)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				// CheckObject requires a CopyNpcGroupInfo in slot 4 and raises a Lua error for any
				// other type. The order of the four reads matches the parameter order of the
				// constructor.
				LuaFramework.CopyNpcGroupInfo arg3 = (LuaFramework.CopyNpcGroupInfo)ToLua.CheckObject<LuaFramework.CopyNpcGroupInfo>(L, 4);
				// All four arguments are checked before the constructor runs. A bad argument in
				// any slot means no object is created.
				LuaFramework.CorpsData obj = new LuaFramework.CorpsData(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, obj);
				return 1;
			}
			// Any other count, such as 1, 2, 3 or 5 arguments, ends here with a Lua error carrying
			// this message. The int result only satisfies the callback signature.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.CorpsData.New");
		}
		catch (Exception e)
		{
			// An exception from either CorpsData constructor becomes a Lua error here, with no
			// receiver or member name attached.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Bound as GetSkillLv. Scripts call obj:GetSkillLv(n), and the colon puts obj in slot 1 and n
	/// in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkillLv(System.IntPtr L)
	{
		try
		{
			// Exactly two stack values are required. A dot-style call obj.GetSkillLv(n) supplies
			// only one, and passing extra arguments also fails.
			ToLua.CheckArgsCount(L, 2);
			// Unlike the accessors further down, this method checks the receiver's type with
			// CheckObject. A non-CorpsData value in slot 1 gives a typed Lua error rather than a
			// cast exception.
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)ToLua.CheckObject<LuaFramework.CorpsData>(L, 1);
			// The skill index is truncated to Int32, so 2.7 asks for index 2. Which indexes are
			// valid is decided by CorpsData.GetSkillLv, not here.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 o = obj.GetSkillLv(arg0);
			// The Int32 result is pushed as a Lua integer, and the 1 returned says there is one
			// result.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Bound as SetSkillsLv and called as obj:SetSkillsLv(a, b). Slot 1 is the receiver and slots 2
	/// and 3 are forwarded in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSkillsLv(System.IntPtr L)
	{
		try
		{
			// Three stack values are required: the receiver and two numbers. Any other count
			// raises a Lua error before CorpsData is touched.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)ToLua.CheckObject<LuaFramework.CorpsData>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// Both numbers are truncated toward zero before the call, so obj:SetSkillsLv(3.9,
			// 10.2) passes 3 and 10.
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			obj.SetSkillsLv(arg0, arg1);
			// Returning 0 means the Lua call yields no values, matching the void method.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter behind obj.baseMonsterFormationData. o is declared before the try so the catch block
	/// can still pass whatever was found in slot 1 to the error handler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_baseMonsterFormationData(System.IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject does no type check. A non-CorpsData object fails at the cast on the next
			// line, and a nil receiver fails at the member read. Both failures are caught below.
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			LuaFramework.BaseMonsterFormationData ret = obj.baseMonsterFormationData;
			// The member's current value is pushed as a wrapped object, and the getter reports one
			// result.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The receiver o and a message naming this member go to toluaL_exception together with
			// the exception, so a failure reading from nil can be reported against
			// baseMonsterFormationData.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index baseMonsterFormationData on a nil value");
		}
	}

	/// <summary>
	/// Getter for the first skill value slot. The getters for slots 1 to 8 differ only in which
	/// field they read and in the member name inside their error message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__skill_1_Value(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			// The Int32 field is read directly, with no range check, and pushed as a Lua integer.
			System.Int32 ret = obj._skill_1_Value;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skill_1_Value on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__skill_2_Value(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj._skill_2_Value;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skill_2_Value on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__skill_3_Value(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj._skill_3_Value;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skill_3_Value on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__skill_4_Value(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj._skill_4_Value;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skill_4_Value on a nil value");
		}
	}

	/// <summary>
	/// Same shape as the other skill getters. Slot 1 must hold a CorpsData, or the cast or member
	/// read throws and is reported as a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__skill_5_Value(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj._skill_5_Value;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skill_5_Value on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__skill_6_Value(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj._skill_6_Value;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skill_6_Value on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__skill_7_Value(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj._skill_7_Value;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skill_7_Value on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__skill_8_Value(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj._skill_8_Value;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skill_8_Value on a nil value");
		}
	}

	/// <summary>
	/// Getter for Tid. This is the one scalar pushed with lua_pushnumber instead of
	/// lua_pushinteger, so the UInt32 goes to Lua as a double. Every value up to 4294967295 fits
	/// exactly in a double, so none is rounded.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Tid(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.UInt32 ret = obj.Tid;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Tid on a nil value");
		}
	}

	/// <summary>
	/// Getter for DoBattle. lua_pushboolean gives Lua true or false, not 1 or 0, so scripts must
	/// test it as a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DoBattle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Boolean ret = obj.DoBattle;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DoBattle on a nil value");
		}
	}

	/// <summary>
	/// Getter for PlaceID. It follows the Int32 read-and-push shape used by most getters in this
	/// class.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlaceID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.PlaceID;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PlaceID on a nil value");
		}
	}

	/// <summary>
	/// Getter for Enable, pushed as a Lua boolean just like DoBattle.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Enable(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Boolean ret = obj.Enable;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Enable on a nil value");
		}
	}

	/// <summary>
	/// Getter for Loadeded, pushed as a Lua boolean. The member name is used exactly as spelled in
	/// the C# type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Loadeded(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Boolean ret = obj.Loadeded;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Loadeded on a nil value");
		}
	}

	/// <summary>
	/// The CorpsId, OwnerId and BaseId getters each read one Int32 field and push it unchanged.
	/// None of them looks up or validates the id.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CorpsId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.CorpsId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CorpsId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OwnerId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.OwnerId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OwnerId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BaseId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.BaseId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BaseId on a nil value");
		}
	}

	/// <summary>
	/// Getter for Lv. It returns only the stored field. Nothing here compares it with OldLv or
	/// derives one from the other.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Lv(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.Lv;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Lv on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OldLv(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.OldLv;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OldLv on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Star(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.Star;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Star on a nil value");
		}
	}

	/// <summary>
	/// The OldExp and Exp getters read two independent fields. Any link between them lives inside
	/// CorpsData, not in this binding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OldExp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.OldExp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OldExp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Exp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.Exp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Exp on a nil value");
		}
	}

	/// <summary>
	/// The Soldier_1 to Soldier_5 getters are identical apart from the field. Each pushes the
	/// stored Int32 as is.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Soldier_1(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.Soldier_1;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Soldier_1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Soldier_2(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.Soldier_2;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Soldier_2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Soldier_3(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.Soldier_3;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Soldier_3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Soldier_4(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.Soldier_4;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Soldier_4 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Soldier_5(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.Soldier_5;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Soldier_5 on a nil value");
		}
	}

	/// <summary>
	/// Getter for PieceTimes. The Int32 is pushed unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PieceTimes(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.PieceTimes;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PieceTimes on a nil value");
		}
	}

	/// <summary>
	/// The Equip1 to Equip4 getters each push one Int32 field. An unfilled slot shows up in Lua as
	/// whatever number CorpsData stores for it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Equip1(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.Equip1;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Equip1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Equip2(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.Equip2;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Equip2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Equip3(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.Equip3;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Equip3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Equip4(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.Equip4;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Equip4 on a nil value");
		}
	}

	/// <summary>
	/// The Quality and litStar getters push their Int32 fields with no mapping or clamping.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Quality(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.Quality;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Quality on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_litStar(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.litStar;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index litStar on a nil value");
		}
	}

	/// <summary>
	/// The advLv, oldAdvLv and advExp getters read three separate fields. Reading one never changes
	/// another.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_advLv(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.advLv;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index advLv on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_oldAdvLv(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.oldAdvLv;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index oldAdvLv on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_advExp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.advExp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index advExp on a nil value");
		}
	}

	/// <summary>
	/// Getter for power. The binding reads only the stored field and does no calculation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_power(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.power;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index power on a nil value");
		}
	}

	/// <summary>
	/// Getter for Formation. It is pushed as an Int32 and is separate from the
	/// baseMonsterFormationData object member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Formation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.Formation;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Formation on a nil value");
		}
	}

	/// <summary>
	/// The soulHeart1 to soulHeart6 getters are identical apart from the field read and the name in
	/// their error message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_soulHeart1(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.soulHeart1;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index soulHeart1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_soulHeart2(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.soulHeart2;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index soulHeart2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_soulHeart3(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.soulHeart3;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index soulHeart3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_soulHeart4(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.soulHeart4;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index soulHeart4 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_soulHeart5(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.soulHeart5;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index soulHeart5 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_soulHeart6(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.soulHeart6;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index soulHeart6 on a nil value");
		}
	}

	/// <summary>
	/// The raceScore and actionQueueId getters each push one stored Int32.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_raceScore(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.raceScore;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index raceScore on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_actionQueueId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 ret = obj.actionQueueId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index actionQueueId on a nil value");
		}
	}

	/// <summary>
	/// Getter for AuraPath, the only string member. lua_pushstring hands the CLR string to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AuraPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			string ret = obj.AuraPath;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AuraPath on a nil value");
		}
	}

	/// <summary>
	/// Setter behind obj.baseMonsterFormationData = value. Lua passes the receiver in slot 1 and
	/// the new value in slot 2, and 0 is returned because an assignment yields nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_baseMonsterFormationData(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			// CheckObject requires a BaseMonsterFormationData in slot 2. A value of another type
			// raises an error before the assignment, so the field keeps its old value.
			LuaFramework.BaseMonsterFormationData arg0 = (LuaFramework.BaseMonsterFormationData)ToLua.CheckObject<LuaFramework.BaseMonsterFormationData>(L, 2);
			obj.baseMonsterFormationData = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index baseMonsterFormationData on a nil value");
		}
	}

	/// <summary>
	/// Setter for the first skill value slot. The setters for slots 1 to 8 differ only in the
	/// target field and the name in the error message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__skill_1_Value(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			// A non-number raises a Lua error before anything is stored. A fractional number is
			// truncated, so assigning 4.6 stores 4.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj._skill_1_Value = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skill_1_Value on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__skill_2_Value(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj._skill_2_Value = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skill_2_Value on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__skill_3_Value(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj._skill_3_Value = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skill_3_Value on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__skill_4_Value(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj._skill_4_Value = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skill_4_Value on a nil value");
		}
	}

	/// <summary>
	/// Same shape as the other skill setters. The value is converted first and stored second, so a
	/// failed conversion leaves the old value in place.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__skill_5_Value(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj._skill_5_Value = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skill_5_Value on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__skill_6_Value(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj._skill_6_Value = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skill_6_Value on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__skill_7_Value(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj._skill_7_Value = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skill_7_Value on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__skill_8_Value(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj._skill_8_Value = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skill_8_Value on a nil value");
		}
	}

	/// <summary>
	/// Setter for Tid. The number is cast to UInt32, so 42 stores 42. Only values from 0 to
	/// 4294967295 convert predictably under the C# double-to-uint conversion.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Tid(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.UInt32 arg0 = (System.UInt32)LuaDLL.luaL_checknumber(L, 2);
			obj.Tid = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Tid on a nil value");
		}
	}

	/// <summary>
	/// Setter for DoBattle. luaL_checkboolean requires an actual Lua boolean, so a number such as 1
	/// is rejected and not read as true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DoBattle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.DoBattle = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DoBattle on a nil value");
		}
	}

	/// <summary>
	/// Setter for PlaceID. The value is truncated to Int32 and stored with no further check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PlaceID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.PlaceID = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PlaceID on a nil value");
		}
	}

	/// <summary>
	/// Setter for Enable. It takes a Lua boolean only, like the DoBattle setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Enable(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.Enable = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Enable on a nil value");
		}
	}

	/// <summary>
	/// Setter for Loadeded. It takes a Lua boolean and stores it directly, with no other field
	/// changed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Loadeded(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.Loadeded = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Loadeded on a nil value");
		}
	}

	/// <summary>
	/// The CorpsId, OwnerId and BaseId setters store the truncated number directly. This binding
	/// does not check whether the id exists or is unique.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CorpsId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.CorpsId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CorpsId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OwnerId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.OwnerId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OwnerId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BaseId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.BaseId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BaseId on a nil value");
		}
	}

	/// <summary>
	/// Setter for Lv. It writes only Lv. If a script wants OldLv to hold the previous level, it
	/// must assign OldLv itself, because nothing here copies it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Lv(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.Lv = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Lv on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OldLv(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.OldLv = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OldLv on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Star(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.Star = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Star on a nil value");
		}
	}

	/// <summary>
	/// The OldExp and Exp setters are independent. Assigning Exp = 150.0 stores 150 and leaves
	/// OldExp unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OldExp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.OldExp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OldExp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Exp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.Exp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Exp on a nil value");
		}
	}

	/// <summary>
	/// The Soldier_1 to Soldier_5 setters each truncate slot 2 to Int32 and assign it to their own
	/// field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Soldier_1(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.Soldier_1 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Soldier_1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Soldier_2(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.Soldier_2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Soldier_2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Soldier_3(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.Soldier_3 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Soldier_3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Soldier_4(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.Soldier_4 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Soldier_4 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Soldier_5(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.Soldier_5 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Soldier_5 on a nil value");
		}
	}

	/// <summary>
	/// Setter for PieceTimes. A negative number passes through unchanged, because there is no range
	/// check here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PieceTimes(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.PieceTimes = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PieceTimes on a nil value");
		}
	}

	/// <summary>
	/// The Equip1 to Equip4 setters store whatever Int32 the script gives. What a given number
	/// means is decided elsewhere in CorpsData's users.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Equip1(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.Equip1 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Equip1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Equip2(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.Equip2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Equip2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Equip3(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.Equip3 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Equip3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Equip4(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.Equip4 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Equip4 on a nil value");
		}
	}

	/// <summary>
	/// The Quality and litStar setters truncate and store the number without clamping.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Quality(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.Quality = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Quality on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_litStar(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.litStar = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index litStar on a nil value");
		}
	}

	/// <summary>
	/// The advLv, oldAdvLv and advExp setters each write a single field. Keeping them consistent
	/// with each other is left to the calling script.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_advLv(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.advLv = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index advLv on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_oldAdvLv(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.oldAdvLv = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index oldAdvLv on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_advExp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.advExp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index advExp on a nil value");
		}
	}

	/// <summary>
	/// Setter for power. The stored value is whatever the script assigns. It is not recalculated
	/// from other fields here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_power(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.power = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index power on a nil value");
		}
	}

	/// <summary>
	/// Setter for Formation. It truncates to Int32 and assigns, and baseMonsterFormationData is not
	/// touched.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Formation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.Formation = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Formation on a nil value");
		}
	}

	/// <summary>
	/// The soulHeart1 to soulHeart6 setters each store a truncated Int32 into their own field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_soulHeart1(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.soulHeart1 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index soulHeart1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_soulHeart2(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.soulHeart2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index soulHeart2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_soulHeart3(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.soulHeart3 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index soulHeart3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_soulHeart4(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.soulHeart4 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index soulHeart4 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_soulHeart5(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.soulHeart5 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index soulHeart5 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_soulHeart6(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.soulHeart6 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index soulHeart6 on a nil value");
		}
	}

	/// <summary>
	/// The raceScore and actionQueueId setters use the same convert-then-assign steps as the other
	/// Int32 setters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_raceScore(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.raceScore = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index raceScore on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_actionQueueId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.actionQueueId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index actionQueueId on a nil value");
		}
	}

	/// <summary>
	/// Setter for AuraPath. ToLua.CheckString reads slot 2 as a string and raises a Lua error for
	/// values it does not accept, before the field is changed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AuraPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CorpsData obj = (LuaFramework.CorpsData)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.AuraPath = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AuraPath on a nil value");
		}
	}
}
