/*
 * Exposes BattlefieldReports' getters to Lua as C functions through ToLua. Register must run on a
 * LuaState to add them to the BattlefieldReports class table. It registers no constructor, so Lua
 * can only call them on instances handed to it from C#. Each function follows one pattern: check
 * the argument count, take the instance from stack slot 1, and read a camp or troop id from slot 2
 * where needed. It then calls the same-named method and pushes its single result. Exceptions are
 * turned into Lua errors instead of escaping into native code.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// Lua binding for BattlefieldReports: the battle's result and check string, and the report's getters by
/// camp, by troop and as lists.
/// </summary>
public class BattlefieldReportsWrap
{
	/// <summary>
	/// Each delegate is created once and kept in a static field, so repeated Register calls reuse
	/// it. The delegate also stays referenced while native Lua holds its function pointer.
	/// </summary>
	private static LuaCSFunction _GetResultItemsFunc;
	private static LuaCSFunction _GetResultPwdStrFunc;
	private static LuaCSFunction _GetTotalTimeFunc;
	private static LuaCSFunction _GetCurRoundCountFunc;
	private static LuaCSFunction _GetMaxRoundCountFunc;
	private static LuaCSFunction _GetHarmValueFunc;
	private static LuaCSFunction _GetCureValueFunc;
	private static LuaCSFunction _GetDefansValueFunc;
	private static LuaCSFunction _GetBe_Killed_NumFunc;
	private static LuaCSFunction _GetTroop_NumFunc;
	private static LuaCSFunction _GetHarmValue_TroopFunc;
	private static LuaCSFunction _GetCureValue_TroopFunc;
	private static LuaCSFunction _GetDefansValue_TroopFunc;
	private static LuaCSFunction _GetKilled_TroopFunc;
	private static LuaCSFunction _GetLifeTime_TroopFunc;
	private static LuaCSFunction _GetStatisticalCasualtiesFunc;
	private static LuaCSFunction _GetStatisticalCasualties_SkillFunc;

	/// <summary>
	/// Registers seventeen functions, and Lua finds them by these exact strings. Renaming one here
	/// breaks every Lua call site that uses the old name.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the class table with System.Object as base, and every RegFunction until EndClass
		// goes into it, so the order BeginClass, functions, EndClass must be kept.
		L.BeginClass(typeof(BattlefieldReports), typeof(System.Object), null);
		// The ?? creates and stores the delegate only on the first registration; later calls pass
		// the cached one.
		L.RegFunction("GetResultItems", _GetResultItemsFunc ?? (_GetResultItemsFunc = GetResultItems));
		L.RegFunction("GetResultPwdStr", _GetResultPwdStrFunc ?? (_GetResultPwdStrFunc = GetResultPwdStr));
		L.RegFunction("GetTotalTime", _GetTotalTimeFunc ?? (_GetTotalTimeFunc = GetTotalTime));
		L.RegFunction("GetCurRoundCount", _GetCurRoundCountFunc ?? (_GetCurRoundCountFunc = GetCurRoundCount));
		L.RegFunction("GetMaxRoundCount", _GetMaxRoundCountFunc ?? (_GetMaxRoundCountFunc = GetMaxRoundCount));
		// By camp: 1 the player's, 2 the enemy's; any other camp gives 0.
		L.RegFunction("GetHarmValue", _GetHarmValueFunc ?? (_GetHarmValueFunc = GetHarmValue));
		L.RegFunction("GetCureValue", _GetCureValueFunc ?? (_GetCureValueFunc = GetCureValue));
		L.RegFunction("GetDefansValue", _GetDefansValueFunc ?? (_GetDefansValueFunc = GetDefansValue));
		L.RegFunction("GetBe_Killed_Num", _GetBe_Killed_NumFunc ?? (_GetBe_Killed_NumFunc = GetBe_Killed_Num));
		L.RegFunction("GetTroop_Num", _GetTroop_NumFunc ?? (_GetTroop_NumFunc = GetTroop_Num));
		// By troop id; an unknown troop gives 0.
		L.RegFunction("GetHarmValue_Troop", _GetHarmValue_TroopFunc ?? (_GetHarmValue_TroopFunc = GetHarmValue_Troop));
		L.RegFunction("GetCureValue_Troop", _GetCureValue_TroopFunc ?? (_GetCureValue_TroopFunc = GetCureValue_Troop));
		L.RegFunction("GetDefansValue_Troop", _GetDefansValue_TroopFunc ?? (_GetDefansValue_TroopFunc = GetDefansValue_Troop));
		L.RegFunction("GetKilled_Troop", _GetKilled_TroopFunc ?? (_GetKilled_TroopFunc = GetKilled_Troop));
		L.RegFunction("GetLifeTime_Troop", _GetLifeTime_TroopFunc ?? (_GetLifeTime_TroopFunc = GetLifeTime_Troop));
		// The lists: nil for a camp other than 1 or 2.
		L.RegFunction("GetStatisticalCasualties", _GetStatisticalCasualtiesFunc ?? (_GetStatisticalCasualtiesFunc = GetStatisticalCasualties));
		L.RegFunction("GetStatisticalCasualties_Skill", _GetStatisticalCasualties_SkillFunc ?? (_GetStatisticalCasualties_SkillFunc = GetStatisticalCasualties_Skill));
		// Closes the class table opened by BeginClass.
		L.EndClass();
	}

	/// <summary>
	/// Marks the static method as a native callback so Lua can call it on ahead-of-time platforms
	/// such as IL2CPP.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetResultItems(IntPtr L)
	{
		try
		{
			// Exactly one argument, the instance itself, as a Lua colon call like
			// r:GetResultItems() supplies; any other count raises a Lua error.
			ToLua.CheckArgsCount(L, 1);
			// Raises a Lua error if slot 1 holds anything other than a BattlefieldReports.
			BattlefieldReports obj = (BattlefieldReports)ToLua.CheckObject<BattlefieldReports>(L, 1);
			string o = obj.GetResultItems();
			// The string goes back as a Lua string, and return 1 tells Lua that one value was
			// pushed.
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			// Converts the C# exception into a Lua error rather than letting it unwind through the
			// native Lua call.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetResultPwdStr(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			BattlefieldReports obj = (BattlefieldReports)ToLua.CheckObject<BattlefieldReports>(L, 1);
			// Same shape as GetResultItems, returning the check string instead.
			string o = obj.GetResultPwdStr();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTotalTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			BattlefieldReports obj = (BattlefieldReports)ToLua.CheckObject<BattlefieldReports>(L, 1);
			float o = obj.GetTotalTime();
			// The float widens to a Lua number, so 12.5 seconds arrives in Lua as 12.5.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurRoundCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			BattlefieldReports obj = (BattlefieldReports)ToLua.CheckObject<BattlefieldReports>(L, 1);
			// Round counts come back as int and are pushed as Lua integers, like all the later int
			// getters.
			int o = obj.GetCurRoundCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMaxRoundCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			BattlefieldReports obj = (BattlefieldReports)ToLua.CheckObject<BattlefieldReports>(L, 1);
			int o = obj.GetMaxRoundCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHarmValue(IntPtr L)
	{
		try
		{
			// Two arguments: the instance, then the camp number.
			ToLua.CheckArgsCount(L, 2);
			BattlefieldReports obj = (BattlefieldReports)ToLua.CheckObject<BattlefieldReports>(L, 1);
			// luaL_checknumber raises a Lua error for a non-number, and the cast then drops any
			// fraction, so 1.9 asks for camp 1 and 2.0 for camp 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetHarmValue(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCureValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BattlefieldReports obj = (BattlefieldReports)ToLua.CheckObject<BattlefieldReports>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetCureValue(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDefansValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BattlefieldReports obj = (BattlefieldReports)ToLua.CheckObject<BattlefieldReports>(L, 1);
			// Reads the camp exactly as GetHarmValue does; only the C# method called differs.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetDefansValue(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBe_Killed_Num(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BattlefieldReports obj = (BattlefieldReports)ToLua.CheckObject<BattlefieldReports>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetBe_Killed_Num(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTroop_Num(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BattlefieldReports obj = (BattlefieldReports)ToLua.CheckObject<BattlefieldReports>(L, 1);
			// The last of the camp getters, with the same two-argument check and truncating cast.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetTroop_Num(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHarmValue_Troop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BattlefieldReports obj = (BattlefieldReports)ToLua.CheckObject<BattlefieldReports>(L, 1);
			// Troop ids are read as uint, and the cast drops the fraction, so 1005.0 and 1005.7
			// both ask for troop 1005.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetHarmValue_Troop(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCureValue_Troop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BattlefieldReports obj = (BattlefieldReports)ToLua.CheckObject<BattlefieldReports>(L, 1);
			// Reads the troop id exactly as GetHarmValue_Troop does.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetCureValue_Troop(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDefansValue_Troop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BattlefieldReports obj = (BattlefieldReports)ToLua.CheckObject<BattlefieldReports>(L, 1);
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetDefansValue_Troop(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKilled_Troop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BattlefieldReports obj = (BattlefieldReports)ToLua.CheckObject<BattlefieldReports>(L, 1);
			// Same uint troop id read, passed to the killed-count getter.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetKilled_Troop(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLifeTime_Troop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BattlefieldReports obj = (BattlefieldReports)ToLua.CheckObject<BattlefieldReports>(L, 1);
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			// The lifetime is an int here, so Lua receives a whole number.
			int o = obj.GetLifeTime_Troop(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStatisticalCasualties(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BattlefieldReports obj = (BattlefieldReports)ToLua.CheckObject<BattlefieldReports>(L, 1);
			// The camp is read with the same truncating cast as the camp getters.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			List<Report_Troop> o = obj.GetStatisticalCasualties(arg0);
			// Pushes the list as ToLua userdata rather than a Lua table, so Lua reads it through
			// ToLua's binding for that list type.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStatisticalCasualties_Skill(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BattlefieldReports obj = (BattlefieldReports)ToLua.CheckObject<BattlefieldReports>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// An int-keyed dictionary of skill reports, pushed the same way as the list above.
			Dictionary<int, Reports_Skills> o = obj.GetStatisticalCasualties_Skill(arg0);
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
