/*
 * Exposes LuaFramework.CTroopsData to Lua scripts through the ToLua binding layer. Register
 * declares the class, its callable methods, a zero-argument constructor named New, a tostring hook
 * and a getter/setter pair for each field. Every other member is a static callback that Lua
 * invokes with the raw state pointer. Each callback reads its arguments from the Lua stack,
 * converts them to C# types, forwards them to the CTroopsData instance, and returns the number of
 * values it pushed back. Exceptions are caught inside each callback and passed to
 * LuaDLL.toluaL_exception, so C# failures reach the Lua caller as errors instead of propagating
 * out of the callback.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// Holds no state of its own; the callbacks below are private and reachable from Lua only after
/// Register has run on a LuaState.
/// </summary>
public class LuaFramework_CTroopsDataWrap
{
	/// <summary>
	/// All bindings sit between BeginClass and EndClass, so a new method or field must be
	/// registered between those two calls to attach to CTroopsData.
	/// </summary>
	public static void Register(LuaState L)
	{
		// System.Object is named as the base type for the Lua-side class, and the third argument
		// is left null.
		L.BeginClass(typeof(LuaFramework.CTroopsData), typeof(System.Object), null);
		// The string is the key Lua code looks up, not the C# callback name, though here they
		// match; scripts must use the exact spelling, such as initDTroopsdata with its lower-case
		// i.
		L.RegFunction("GetTroopData", GetTroopData);
		L.RegFunction("UpdateDTroopsdata_MaxHp", UpdateDTroopsdata_MaxHp);
		L.RegFunction("UpdateDTroopsdata", UpdateDTroopsdata);
		L.RegFunction("initDTroopsdata", initDTroopsdata);
		L.RegFunction("UpdateLifeTime", UpdateLifeTime);
		// Lua builds instances with CTroopsData.New(), which routes to the constructor callback
		// below.
		L.RegFunction("New", _CreateLuaFramework_CTroopsData);
		// __tostring is the Lua metamethod used by tostring(obj), and it is handed to
		// ToLua.op_ToString rather than to a callback in this class.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a Lua field name with its getter and setter, so every field listed is
		// both readable and assignable from Lua with dot syntax, for example obj.CorpsID = 5.
		L.RegVar("CorpsID", get_CorpsID, set_CorpsID);
		L.RegVar("Tid", get_Tid, set_Tid);
		L.RegVar("Cid", get_Cid, set_Cid);
		L.RegVar("SupportTroop", get_SupportTroop, set_SupportTroop);
		L.RegVar("BossTroop", get_BossTroop, set_BossTroop);
		L.RegVar("Race", get_Race, set_Race);
		L.RegVar("ArmyType", get_ArmyType, set_ArmyType);
		L.RegVar("UnitCount", get_UnitCount, set_UnitCount);
		L.RegVar("Camp", get_Camp, set_Camp);
		L.RegVar("CtroopHp", get_CtroopHp, set_CtroopHp);
		L.RegVar("CtroopMaxHp", get_CtroopMaxHp, set_CtroopMaxHp);
		L.RegVar("IsBoss", get_IsBoss, set_IsBoss);
		L.RegVar("IsBest", get_IsBest, set_IsBest);
		L.RegVar("Icon", get_Icon, set_Icon);
		L.RegVar("IsDead", get_IsDead, set_IsDead);
		L.RegVar("Star", get_Star, set_Star);
		L.RegVar("Level", get_Level, set_Level);
		L.RegVar("Quality", get_Quality, set_Quality);
		L.RegVar("CurExp", get_CurExp, set_CurExp);
		L.RegVar("LevelNeedLevel", get_LevelNeedLevel, set_LevelNeedLevel);
		L.RegVar("SurvivalTime", get_SurvivalTime, set_SurvivalTime);
		L.RegVar("IsSuperLegion", get_IsSuperLegion, set_IsSuperLegion);
		L.RegVar("HarmValue", get_HarmValue, set_HarmValue);
		L.RegVar("AttackValue", get_AttackValue, set_AttackValue);
		L.RegVar("Defense", get_Defense, set_Defense);
		L.RegVar("Treatment", get_Treatment, set_Treatment);
		L.RegVar("SkillDic", get_SkillDic, set_SkillDic);
		L.RegVar("Name", get_Name, set_Name);
		L.RegVar("ModelIcon", get_ModelIcon, set_ModelIcon);
		L.RegVar("UnitInfoMap_Record", get_UnitInfoMap_Record, set_UnitInfoMap_Record);
		L.RegVar("KillCount", get_KillCount, set_KillCount);
		L.RegVar("KillList", get_KillList, set_KillList);
		// Closes the class opened by BeginClass above; the two calls must stay paired.
		L.EndClass();
	}
	
	/// <summary>
	/// Creates a CTroopsData for Lua's New call and leaves it as the single return value. Only the
	/// zero-argument form is accepted: CTroopsData.New() returns an object, while
	/// CTroopsData.New(1) raises the invalid-arguments error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateLuaFramework_CTroopsData(IntPtr L)
	{
		try
		{
			// For a plain function call, lua_gettop gives the number of values on the stack, which
			// is the argument count.
			int count = LuaDLL.lua_gettop(L);

			// Any argument counts toward the top, even an explicit nil as in New(nil), so such a
			// call lands in the error branch.
			if (count == 0)
			{
				LuaFramework.CTroopsData obj = new LuaFramework.CTroopsData();
				// PushObject puts the new instance on the stack, and returning 1 tells Lua that
				// one result is there.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// The result of luaL_throw is returned so that this path still yields an int from
				// the callback.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.CTroopsData.New");
			}
		}
		catch(Exception e)
		{
			// Anything thrown, including by the CTroopsData constructor, is turned into a Lua
			// error here.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Called from Lua as a:GetTroopData(b). CheckArgsCount(L, 2) demands exactly the instance plus
	/// one argument, so a:GetTroopData() or an extra argument fails before any conversion. The
	/// callback returns 0, so Lua gets no result, and any effect stays on the objects themselves.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetTroopData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Method callbacks fetch self with CheckObject, which verifies the type, whereas the
			// field accessors below rely on a C# cast.
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)ToLua.CheckObject<LuaFramework.CTroopsData>(L, 1);
			LuaFramework.CTroopsData arg0 = (LuaFramework.CTroopsData)ToLua.CheckObject<LuaFramework.CTroopsData>(L, 2);
			obj.GetTroopData(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Passes the CTroop by ref, so the callee may reassign the variable. Lua has no by-ref
	/// parameters, so whatever arg0 holds afterwards is pushed as the single return value. Lua code
	/// that needs the updated value must use the result, as in troop =
	/// data:UpdateDTroopsdata_MaxHp(troop).
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int UpdateDTroopsdata_MaxHp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)ToLua.CheckObject<LuaFramework.CTroopsData>(L, 1);
			// Slot 2 must hold a CTroop; CheckObject rejects any other type before the method
			// runs.
			LuaFramework.CTroop arg0 = (LuaFramework.CTroop)ToLua.CheckObject<LuaFramework.CTroop>(L, 2);
			obj.UpdateDTroopsdata_MaxHp(ref arg0);
			// This push is the only way a reassignment made through ref becomes visible to Lua,
			// which is also why the callback returns 1 instead of 0.
			ToLua.Push(L, arg0);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Has the same argument shape as the MaxHp variant, but the CTroop is passed without ref and
	/// nothing is pushed back, so the call yields no value in Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int UpdateDTroopsdata(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)ToLua.CheckObject<LuaFramework.CTroopsData>(L, 1);
			LuaFramework.CTroop arg0 = (LuaFramework.CTroop)ToLua.CheckObject<LuaFramework.CTroop>(L, 2);
			obj.UpdateDTroopsdata(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Requires the instance plus a CTroop, checked the same way as in UpdateDTroopsdata, and
	/// returns no values; Lua must call it by this lower-case name.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int initDTroopsdata(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)ToLua.CheckObject<LuaFramework.CTroopsData>(L, 1);
			LuaFramework.CTroop arg0 = (LuaFramework.CTroop)ToLua.CheckObject<LuaFramework.CTroop>(L, 2);
			obj.initDTroopsdata(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Accepts the instance and a number, and luaL_checknumber rejects any non-numeric argument.
	/// The double is then narrowed to float before the call, so 0.1 from Lua arrives as the nearest
	/// float, about 0.100000001.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int UpdateLifeTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)ToLua.CheckObject<LuaFramework.CTroopsData>(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateLifeTime(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Pattern shared by every get_ callback: read slot 1 with ToObject, cast it to CTroopsData,
	/// read the field, push it and return 1. If slot 1 is nil, the cast yields null and the field
	/// read throws; if it holds another type, the cast throws. Either way the catch below runs.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_CorpsID(IntPtr L)
	{
		// Declared before the try so the catch can pass it along; it stays null if ToObject itself
		// fails.
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int ret = obj.CorpsID;
			// Int fields go out through lua_pushinteger, so Lua sees an integer value.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// The exception travels with the object read, possibly null, and a message naming
			// CorpsID, so a nil receiver can be reported in terms of this field.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CorpsID on a nil value");
		}
	}
	
	/// <summary>
	/// Tid is a uint, so it is pushed with lua_pushnumber as a double rather than with
	/// lua_pushinteger. A value such as 4000000000, above int's maximum of 2147483647, still
	/// arrives exactly because a double holds every uint.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Tid(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			uint ret = obj.Tid;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Tid on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Cid(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int ret = obj.Cid;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Cid on a nil value");
		}
	}
	
	/// <summary>
	/// Booleans go out through lua_pushboolean, so Lua sees true or false rather than 1 or 0.
	/// BossTroop, IsBoss, IsBest, IsDead and IsSuperLegion follow the same path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_SupportTroop(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			bool ret = obj.SupportTroop;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SupportTroop on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_BossTroop(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			bool ret = obj.BossTroop;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BossTroop on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Race(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int ret = obj.Race;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Race on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_ArmyType(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int ret = obj.ArmyType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ArmyType on a nil value");
		}
	}
	
	/// <summary>
	/// Returned as an integer; nothing in this accessor relates it to the number of entries in
	/// UnitInfoMap_Record.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_UnitCount(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int ret = obj.UnitCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UnitCount on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Camp(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int ret = obj.Camp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Camp on a nil value");
		}
	}
	
	/// <summary>
	/// Returns whatever CtroopHp currently holds; no clamping against CtroopMaxHp happens in this
	/// getter.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_CtroopHp(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int ret = obj.CtroopHp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CtroopHp on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_CtroopMaxHp(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int ret = obj.CtroopMaxHp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CtroopMaxHp on a nil value");
		}
	}
	
	/// <summary>
	/// IsBoss and BossTroop are separate bool fields with their own accessors, so reading one says
	/// nothing about the other.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_IsBoss(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			bool ret = obj.IsBoss;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsBoss on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_IsBest(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			bool ret = obj.IsBest;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsBest on a nil value");
		}
	}
	
	/// <summary>
	/// Strings are pushed with lua_pushstring, and Name and ModelIcon take the same route.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Icon(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			string ret = obj.Icon;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Icon on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_IsDead(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			bool ret = obj.IsDead;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsDead on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Star(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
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
	private static int get_Level(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int ret = obj.Level;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Level on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Quality(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int ret = obj.Quality;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Quality on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_CurExp(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int ret = obj.CurExp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CurExp on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_LevelNeedLevel(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int ret = obj.LevelNeedLevel;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LevelNeedLevel on a nil value");
		}
	}
	
	/// <summary>
	/// Reports the stored int, while UpdateLifeTime takes a float argument; this getter only reads
	/// the field.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_SurvivalTime(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int ret = obj.SurvivalTime;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SurvivalTime on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_IsSuperLegion(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			bool ret = obj.IsSuperLegion;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsSuperLegion on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_HarmValue(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int ret = obj.HarmValue;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HarmValue on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_AttackValue(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int ret = obj.AttackValue;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AttackValue on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Defense(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int ret = obj.Defense;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Defense on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Treatment(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int ret = obj.Treatment;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Treatment on a nil value");
		}
	}
	
	/// <summary>
	/// The uint-keyed dictionary is pushed with ToLua.PushSealed instead of one of the raw LuaDLL
	/// pushes used for scalar fields. UnitInfoMap_Record and KillList go out the same way.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_SkillDic(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			Dictionary<uint, LuaFramework.TroopsSkill> ret = obj.SkillDic;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SkillDic on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Name(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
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
	private static int get_ModelIcon(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			string ret = obj.ModelIcon;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ModelIcon on a nil value");
		}
	}
	
	/// <summary>
	/// This map is keyed by int, unlike the uint keys of SkillDic, and is also pushed with
	/// PushSealed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_UnitInfoMap_Record(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			Dictionary<int, LuaFramework.UnitInfo> ret = obj.UnitInfoMap_Record;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UnitInfoMap_Record on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_KillCount(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int ret = obj.KillCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index KillCount on a nil value");
		}
	}
	
	/// <summary>
	/// KillList and KillCount are independent fields, and nothing in these accessors keeps
	/// KillCount equal to the list's length.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_KillList(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			List<uint> ret = obj.KillList;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index KillList on a nil value");
		}
	}
	
	/// <summary>
	/// Pattern shared by every set_ callback: slot 1 is the instance and slot 2 is the new value.
	/// The callback returns 0 because an assignment gives nothing back to Lua. luaL_checknumber
	/// raises a Lua error for a non-number in slot 2 before the field changes.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_CorpsID(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			// The cast truncates the double toward zero, so 7.9 stores 7 and -7.9 stores -7.
			// Values outside int's range give an unspecified result under C#'s default unchecked
			// conversion.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.CorpsID = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CorpsID on a nil value");
		}
	}
	
	/// <summary>
	/// Converts to uint with the same truncation, so 12.5 stores 12. Negative numbers have no uint
	/// equivalent, so the value stored for them is unspecified under an unchecked conversion.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Tid(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.Tid = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Tid on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Cid(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Cid = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Cid on a nil value");
		}
	}
	
	/// <summary>
	/// luaL_checkboolean requires a boolean in slot 2, and the same check guards BossTroop, IsBoss,
	/// IsBest, IsDead and IsSuperLegion.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_SupportTroop(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SupportTroop = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SupportTroop on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_BossTroop(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.BossTroop = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BossTroop on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Race(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Race = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Race on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_ArmyType(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ArmyType = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ArmyType on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_UnitCount(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UnitCount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UnitCount on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Camp(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Camp = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Camp on a nil value");
		}
	}
	
	/// <summary>
	/// Stores the truncated number as given, with no check against CtroopMaxHp, so keeping the two
	/// consistent is up to the caller.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_CtroopHp(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.CtroopHp = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CtroopHp on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_CtroopMaxHp(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.CtroopMaxHp = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CtroopMaxHp on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_IsBoss(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsBoss = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsBoss on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_IsBest(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsBest = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsBest on a nil value");
		}
	}
	
	/// <summary>
	/// ToLua.CheckString validates slot 2 as a string before it replaces Icon; Name and ModelIcon
	/// use the same check.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Icon(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Icon = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Icon on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_IsDead(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsDead = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsDead on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Star(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Star = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Star on a nil value");
		}
	}
	
	/// <summary>
	/// Truncates like the other int setters, so a Level of 10.99 from Lua stores 10.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Level(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Level = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Level on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Quality(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Quality = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Quality on a nil value");
		}
	}
	
	/// <summary>
	/// Replaces CurExp with the truncated number; this setter enforces no link to Level or
	/// LevelNeedLevel.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_CurExp(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.CurExp = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CurExp on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_LevelNeedLevel(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.LevelNeedLevel = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LevelNeedLevel on a nil value");
		}
	}
	
	/// <summary>
	/// Truncated to int like the other numeric setters, so 12.75 from Lua is stored as 12.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_SurvivalTime(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SurvivalTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SurvivalTime on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_IsSuperLegion(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsSuperLegion = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsSuperLegion on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_HarmValue(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.HarmValue = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HarmValue on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_AttackValue(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.AttackValue = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AttackValue on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Defense(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Defense = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Defense on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Treatment(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Treatment = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Treatment on a nil value");
		}
	}
	
	/// <summary>
	/// Replaces the whole dictionary rather than editing its entries. Slot 2 must pass CheckObject
	/// against the exact Dictionary&lt;uint, TroopsSkill&gt; type, and set_UnitInfoMap_Record and
	/// set_KillList apply the same rule with their own types.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_SkillDic(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			Dictionary<uint, LuaFramework.TroopsSkill> arg0 = (Dictionary<uint, LuaFramework.TroopsSkill>)ToLua.CheckObject(L, 2, typeof(Dictionary<uint, LuaFramework.TroopsSkill>));
			obj.SkillDic = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SkillDic on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Name(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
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
	private static int set_ModelIcon(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.ModelIcon = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ModelIcon on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_UnitInfoMap_Record(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			Dictionary<int, LuaFramework.UnitInfo> arg0 = (Dictionary<int, LuaFramework.UnitInfo>)ToLua.CheckObject(L, 2, typeof(Dictionary<int, LuaFramework.UnitInfo>));
			obj.UnitInfoMap_Record = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UnitInfoMap_Record on a nil value");
		}
	}
	
	/// <summary>
	/// Truncates like the other int setters, so 3.0 stores 3, and leaves KillList untouched.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_KillCount(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.KillCount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index KillCount on a nil value");
		}
	}
	
	/// <summary>
	/// Puts a different List&lt;uint&gt; in the field, so the previous list is no longer referenced
	/// through it, and KillCount keeps its old value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_KillList(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroopsData obj = (LuaFramework.CTroopsData)o;
			List<uint> arg0 = (List<uint>)ToLua.CheckObject(L, 2, typeof(List<uint>));
			obj.KillList = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index KillList on a nil value");
		}
	}
}
