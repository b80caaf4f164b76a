/*
 * Exposes the battle skills manager to Lua scripts through the ToLua binding layer. Register
 * builds a Lua class table and maps each Lua-visible name to one static callback or getter/setter
 * pair. Each callback reads its arguments from the Lua stack, where index 1 holds the manager
 * instance, converts and checks them, calls the matching instance method, pushes any results and
 * returns how many it pushed. Overloads are chosen by argument count, and in two places also by
 * argument type. C# ref and out values cannot flow back through Lua arguments, so their final
 * values come back as extra return values, and any exception becomes a Lua error.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no state of its own; every member is static and works only on the Lua stack and the
/// manager object passed in from Lua.
/// </summary>
public class LuaFramework_BattleSkillsManagerWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call must sit between BeginClass and EndClass, because they add
	/// entries to the class table that BeginClass opens and EndClass closes.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Declaring System.Object as the base lets lookups for names not registered here fall
		// through to the members shared by all wrapped objects.
		L.BeginClass(typeof(LuaFramework.BattleSkillsManager), typeof(System.Object));
		L.RegFunction("SetConfigManagerInstance", SetConfigManagerInstance);
		L.RegFunction("initConfig", initConfig);
		L.RegFunction("initSequenceSkills", initSequenceSkills);
		L.RegFunction("SetArmyCount", SetArmyCount);
		L.RegFunction("UpdateBuffResourcesInfoDic", UpdateBuffResourcesInfoDic);
		L.RegFunction("UpdateResourcesInfo", UpdateResourcesInfo);
		L.RegFunction("initBattleSkillsResData_Pas", initBattleSkillsResData_Pas);
		L.RegFunction("initBattleSkillsResData", initBattleSkillsResData);
		L.RegFunction("initAnimationEventsEffect", initAnimationEventsEffect);
		L.RegFunction("CalculateNum", CalculateNum);
		L.RegFunction("initBattleSkillsObjectToPool", initBattleSkillsObjectToPool);
		L.RegFunction("DestroyBattleRes", DestroyBattleRes);
		L.RegFunction("GetSequenceSkillInfo", GetSequenceSkillInfo);
		L.RegFunction("GetSkillInfo", GetSkillInfo);
		L.RegFunction("initSequencePassiveSkills", initSequencePassiveSkills);
		L.RegFunction("GetSequencePassiveSkillInfo", GetSequencePassiveSkillInfo);
		L.RegFunction("initPassiveConditions", initPassiveConditions);
		L.RegFunction("initPassiveResults", initPassiveResults);
		L.RegFunction("GetSkillType", GetSkillType);
		L.RegFunction("UpdateSkillPasInfo", UpdateSkillPasInfo);
		L.RegFunction("ParseInheritfo", ParseInheritfo);
		L.RegFunction("ParseInheritfoStr", ParseInheritfoStr);
		L.RegFunction("UpdateSkillInfoGod", UpdateSkillInfoGod);
		L.RegFunction("UpdateSkillInfo", UpdateSkillInfo);
		L.RegFunction("AnalysisStringInfo", AnalysisStringInfo);
		L.RegFunction("SetSkillInfo_Common_Int", SetSkillInfo_Common_Int);
		L.RegFunction("GetSkillInfo_Common_Int", GetSkillInfo_Common_Int);
		L.RegFunction("SetSkillInfo_Common_String", SetSkillInfo_Common_String);
		L.RegFunction("GetSkillInfo_Common_String", GetSkillInfo_Common_String);
		L.RegFunction("SetSkillInfo_Common_Float", SetSkillInfo_Common_Float);
		L.RegFunction("GetSkillInfo_Common_Float", GetSkillInfo_Common_Float);
		L.RegFunction("GetSkillinfo_Common_Table", GetSkillinfo_Common_Table);
		// Binds the Lua __tostring metamethod, so tostring(manager) in Lua goes through the shared
		// ToLua string conversion.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// A variable is registered with a getter and a setter; Lua field reads and writes on the
		// instance are routed to get_ and set_ callbacks further down.
		L.RegVar("m_owerCount", get_m_owerCount, set_m_owerCount);
		L.RegVar("m_otherCount", get_m_otherCount, set_m_otherCount);
		// A null setter makes the field read-only from Lua: reads work, but an assignment from Lua
		// has no handler.
		L.RegVar("Instance", get_Instance, null);
		L.RegVar("BattleSequenceSkillInfoDic", get_BattleSequenceSkillInfoDic, null);
		L.RegVar("BattleSkillInfoDic", get_BattleSkillInfoDic, null);
		L.RegVar("BattleSequenceSkillInfo_PasDic", get_BattleSequenceSkillInfo_PasDic, null);
		L.RegVar("GridSize", get_GridSize, null);
		L.EndClass();
	}

	/// <summary>
	/// Marks the static method as a native callback that the Lua runtime can invoke, which
	/// ahead-of-time compiled Unity builds need in order to keep the entry point reachable.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 SetConfigManagerInstance(IntPtr L)
	{
		try
		{
			// The count includes the instance itself, so 2 means self plus one config manager. A
			// call with any other count raises a Lua error before anything else runs.
			ToLua.CheckArgsCount(L, 2);
			// Index 1 is the receiver, which is there because Lua calls this with colon syntax
			// (mgr:SetConfigManagerInstance(cfg)); a value of the wrong type fails here.
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
			LuaFramework.ConfigManager arg0 = (LuaFramework.ConfigManager)ToLua.CheckObject<LuaFramework.ConfigManager>(L, 2);
			obj.SetConfigManagerInstance(arg0);
			// Returning 0 tells Lua that the call produces no results.
			return 0;
		}
		catch (Exception e)
		{
			// Converts the managed exception into a Lua error so that it does not unwind across
			// the native Lua frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 initConfig(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
			// Requires a string at index 2 and raises a Lua error for a non-string argument
			// instead of passing null on.
			string arg0 = ToLua.CheckString(L, 2);
			bool o = obj.initConfig(arg0);
			LuaDLL.lua_pushboolean(L, o);
			// One result: the boolean pushed just above.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 initSequenceSkills(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			bool o = obj.initSequenceSkills(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 SetArmyCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
			// Lua numbers arrive as doubles and the cast truncates toward zero, so 3.9 becomes 3
			// and -3.9 becomes -3.
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			Int32 arg1 = (Int32)LuaDLL.luaL_checknumber(L, 3);
			obj.SetArmyCount(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 UpdateBuffResourcesInfoDic(IntPtr L)
	{
		try
		{
			// The number of values on the stack, self included, is the only thing that picks
			// between the two overloads here.
			int count = LuaDLL.lua_gettop(L);

			// 8 means self plus seven arguments: two strings, two ints, a bool and two more ints.
			if (count == 8)
			{
				LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				Int32 arg2 = (Int32)LuaDLL.luaL_checknumber(L, 4);
				Int32 arg3 = (Int32)LuaDLL.luaL_checknumber(L, 5);
				bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
				Int32 arg5 = (Int32)LuaDLL.luaL_checknumber(L, 7);
				Int32 arg6 = (Int32)LuaDLL.luaL_checknumber(L, 8);
				obj.UpdateBuffResourcesInfoDic(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				return 0;
			}
			else if (count == 9)
			{
				// The nine-value form matches the eight-value form with one extra trailing int,
				// passed as the last argument to the longer overload.
				LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				Int32 arg2 = (Int32)LuaDLL.luaL_checknumber(L, 4);
				Int32 arg3 = (Int32)LuaDLL.luaL_checknumber(L, 5);
				bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
				Int32 arg5 = (Int32)LuaDLL.luaL_checknumber(L, 7);
				Int32 arg6 = (Int32)LuaDLL.luaL_checknumber(L, 8);
				Int32 arg7 = (Int32)LuaDLL.luaL_checknumber(L, 9);
				obj.UpdateBuffResourcesInfoDic(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				return 0;
			}
			else
			{
				// Any count other than 8 or 9 has no overload and is reported to Lua as an error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.BattleSkillsManager.UpdateBuffResourcesInfoDic");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 UpdateResourcesInfo(IntPtr L)
	{
		try
		{
			// Two overloads both take seven stack values, so for that count the branches below
			// also check argument types.
			int count = LuaDLL.lua_gettop(L);

			// The dictionary-first signature is tested before the string-first one; a call whose
			// index 2 holds a dictionary never reaches the second branch.
			if (count == 7 && TypeChecker.CheckTypes<System.Collections.Generic.Dictionary<string, LuaFramework.BattlePrefabResInfo>, string, string, Int32, Int32, bool>(L, 2))
			{
				LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
				// Plain To* conversions are enough here, because CheckTypes has already confirmed
				// every type from index 2 to 7.
				System.Collections.Generic.Dictionary<string, LuaFramework.BattlePrefabResInfo> arg0 = (System.Collections.Generic.Dictionary<string, LuaFramework.BattlePrefabResInfo>)ToLua.ToObject(L, 2);
				string arg1 = ToLua.ToString(L, 3);
				string arg2 = ToLua.ToString(L, 4);
				Int32 arg3 = (Int32)LuaDLL.lua_tonumber(L, 5);
				Int32 arg4 = (Int32)LuaDLL.lua_tonumber(L, 6);
				bool arg5 = LuaDLL.lua_toboolean(L, 7);
				// arg0 is passed by ref, so the method may replace the dictionary; the value it
				// holds afterwards is what is pushed back.
				obj.UpdateResourcesInfo(ref arg0, arg1, arg2, arg3, arg4, arg5);
				// Lua receives the post-call dictionary as the only result and must use that
				// result rather than the table variable it passed in.
				ToLua.PushSealed(L, arg0);
				return 1;
			}
			else if (count == 7 && TypeChecker.CheckTypes<string, string, Int32, Int32, bool, Int32>(L, 2))
			{
				// The other seven-value overload: strings at 2 and 3, ints at 4 and 5, a bool at 6
				// and an int at 7, with no ref argument.
				LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
				string arg0 = ToLua.ToString(L, 2);
				string arg1 = ToLua.ToString(L, 3);
				Int32 arg2 = (Int32)LuaDLL.lua_tonumber(L, 4);
				Int32 arg3 = (Int32)LuaDLL.lua_tonumber(L, 5);
				bool arg4 = LuaDLL.lua_toboolean(L, 6);
				Int32 arg5 = (Int32)LuaDLL.lua_tonumber(L, 7);
				obj.UpdateResourcesInfo(arg0, arg1, arg2, arg3, arg4, arg5);
				// No ref parameter here, so nothing is returned to Lua.
				return 0;
			}
			else if (count == 8)
			{
				// For 8, 9 and 10 values there is only one overload each, so the checking
				// conversions below validate types and raise an error on a mismatch.
				LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
				System.Collections.Generic.Dictionary<string, LuaFramework.BattlePrefabResInfo> arg0 = (System.Collections.Generic.Dictionary<string, LuaFramework.BattlePrefabResInfo>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, LuaFramework.BattlePrefabResInfo>));
				string arg1 = ToLua.CheckString(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				Int32 arg3 = (Int32)LuaDLL.luaL_checknumber(L, 5);
				Int32 arg4 = (Int32)LuaDLL.luaL_checknumber(L, 6);
				bool arg5 = LuaDLL.luaL_checkboolean(L, 7);
				// Counts 8, 9 and 10 share one growing argument list; each adds one trailing
				// parameter to the previous form, here a second bool.
				bool arg6 = LuaDLL.luaL_checkboolean(L, 8);
				obj.UpdateResourcesInfo(ref arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				ToLua.PushSealed(L, arg0);
				return 1;
			}
			else if (count == 9)
			{
				LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
				System.Collections.Generic.Dictionary<string, LuaFramework.BattlePrefabResInfo> arg0 = (System.Collections.Generic.Dictionary<string, LuaFramework.BattlePrefabResInfo>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, LuaFramework.BattlePrefabResInfo>));
				string arg1 = ToLua.CheckString(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				Int32 arg3 = (Int32)LuaDLL.luaL_checknumber(L, 5);
				Int32 arg4 = (Int32)LuaDLL.luaL_checknumber(L, 6);
				bool arg5 = LuaDLL.luaL_checkboolean(L, 7);
				bool arg6 = LuaDLL.luaL_checkboolean(L, 8);
				// The nine-value form appends one int after the two bools.
				Int32 arg7 = (Int32)LuaDLL.luaL_checknumber(L, 9);
				obj.UpdateResourcesInfo(ref arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				ToLua.PushSealed(L, arg0);
				return 1;
			}
			else if (count == 10)
			{
				LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
				System.Collections.Generic.Dictionary<string, LuaFramework.BattlePrefabResInfo> arg0 = (System.Collections.Generic.Dictionary<string, LuaFramework.BattlePrefabResInfo>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, LuaFramework.BattlePrefabResInfo>));
				string arg1 = ToLua.CheckString(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				Int32 arg3 = (Int32)LuaDLL.luaL_checknumber(L, 5);
				Int32 arg4 = (Int32)LuaDLL.luaL_checknumber(L, 6);
				bool arg5 = LuaDLL.luaL_checkboolean(L, 7);
				bool arg6 = LuaDLL.luaL_checkboolean(L, 8);
				Int32 arg7 = (Int32)LuaDLL.luaL_checknumber(L, 9);
				// The ten-value form appends a second trailing int.
				Int32 arg8 = (Int32)LuaDLL.luaL_checknumber(L, 10);
				obj.UpdateResourcesInfo(ref arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
				ToLua.PushSealed(L, arg0);
				return 1;
			}
			else
			{
				// Counts outside 7 to 10, or a seven-value call matching neither type pattern,
				// fall through to this error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.BattleSkillsManager.UpdateResourcesInfo");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 initBattleSkillsResData_Pas(IntPtr L)
	{
		try
		{
			// Five values: self, an int, a bool and two ints, in that order.
			ToLua.CheckArgsCount(L, 5);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			Int32 arg2 = (Int32)LuaDLL.luaL_checknumber(L, 4);
			Int32 arg3 = (Int32)LuaDLL.luaL_checknumber(L, 5);
			bool o = obj.initBattleSkillsResData_Pas(arg0, arg1, arg2, arg3);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 initBattleSkillsResData(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// 5 selects the four-parameter overload; 6 adds a sequence skill info object as the
			// last argument.
			if (count == 5)
			{
				LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
				Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				Int32 arg2 = (Int32)LuaDLL.luaL_checknumber(L, 4);
				Int32 arg3 = (Int32)LuaDLL.luaL_checknumber(L, 5);
				bool o = obj.initBattleSkillsResData(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 6)
			{
				LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
				Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				Int32 arg2 = (Int32)LuaDLL.luaL_checknumber(L, 4);
				Int32 arg3 = (Int32)LuaDLL.luaL_checknumber(L, 5);
				// The sixth value must be a wrapped sequence skill info; any other type fails the
				// check and raises a Lua error.
				LuaFramework.BattleSequenceSkillInfo arg4 = (LuaFramework.BattleSequenceSkillInfo)ToLua.CheckObject<LuaFramework.BattleSequenceSkillInfo>(L, 6);
				bool o = obj.initBattleSkillsResData(arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.BattleSkillsManager.initBattleSkillsResData");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 initAnimationEventsEffect(IntPtr L)
	{
		try
		{
			// Self plus two strings and two ints.
			ToLua.CheckArgsCount(L, 5);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			Int32 arg2 = (Int32)LuaDLL.luaL_checknumber(L, 4);
			Int32 arg3 = (Int32)LuaDLL.luaL_checknumber(L, 5);
			bool o = obj.initAnimationEventsEffect(arg0, arg1, arg2, arg3);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 CalculateNum(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			// The second argument stays fractional; only the int parameters are truncated.
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			Int32 arg2 = (Int32)LuaDLL.luaL_checknumber(L, 4);
			Int32 arg3 = (Int32)LuaDLL.luaL_checknumber(L, 5);
			// arg0 is passed by ref, so the method's output replaces the value Lua passed in.
			obj.CalculateNum(ref arg0, arg1, arg2, arg3);
			// Lua gets the updated int as the single result; for example, mgr:CalculateNum(5, 1.5,
			// a, b) returns whatever the method left in the first parameter rather than 5
			// unchanged.
			LuaDLL.lua_pushinteger(L, arg0);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 initBattleSkillsObjectToPool(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
			// luaL_checkboolean requires an actual boolean; nil or a number at index 2 raises an
			// error rather than being read as false.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.initBattleSkillsObjectToPool(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 DestroyBattleRes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
			// Takes no arguments beyond self and returns the method's boolean result.
			bool o = obj.DestroyBattleRes();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 GetSequenceSkillInfo(IntPtr L)
	{
		try
		{
			// Three overloads, chosen only by stack size: 2, 3 or 4 values.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
				Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
				// Two values: look up by int and return the object, which Lua sees as nil if the
				// method returns null.
				LuaFramework.BattleSequenceSkillInfo o = obj.GetSequenceSkillInfo(arg0);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3)
			{
				LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
				Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
				LuaFramework.BattleSequenceSkillInfo arg1 = (LuaFramework.BattleSequenceSkillInfo)ToLua.CheckObject<LuaFramework.BattleSequenceSkillInfo>(L, 3);
				// Three values: the info object at index 3 is a ref parameter, so the method may
				// replace it.
				bool o = obj.GetSequenceSkillInfo(arg0, ref arg1);
				LuaDLL.lua_pushboolean(L, o);
				ToLua.PushObject(L, arg1);
				// Two results: the boolean, then the info object as it stands after the call.
				return 2;
			}
			else if (count == 4)
			{
				LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
				// Four values: two info objects and an int; only the first is a ref parameter.
				LuaFramework.BattleSequenceSkillInfo arg0 = (LuaFramework.BattleSequenceSkillInfo)ToLua.CheckObject<LuaFramework.BattleSequenceSkillInfo>(L, 2);
				LuaFramework.BattleSequenceSkillInfo arg1 = (LuaFramework.BattleSequenceSkillInfo)ToLua.CheckObject<LuaFramework.BattleSequenceSkillInfo>(L, 3);
				Int32 arg2 = (Int32)LuaDLL.luaL_checknumber(L, 4);
				obj.GetSequenceSkillInfo(ref arg0, arg1, arg2);
				// Returns the possibly replaced first info object; the second argument is not
				// returned.
				ToLua.PushObject(L, arg0);
				return 1;
			}
			else
			{
				// Any other count has no matching overload.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.BattleSkillsManager.GetSequenceSkillInfo");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 GetSkillInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
			LuaFramework.BattleSkillInfo arg0 = (LuaFramework.BattleSkillInfo)ToLua.CheckObject<LuaFramework.BattleSkillInfo>(L, 2);
			LuaFramework.BattleSkillInfo arg1 = (LuaFramework.BattleSkillInfo)ToLua.CheckObject<LuaFramework.BattleSkillInfo>(L, 3);
			// arg1 is a ref parameter; the second info object may be replaced by the method.
			obj.GetSkillInfo(arg0, ref arg1);
			// The single result is arg1 after the call, not arg0.
			ToLua.PushObject(L, arg1);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 initSequencePassiveSkills(IntPtr L)
	{
		try
		{
			// Self plus one string.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			bool o = obj.initSequencePassiveSkills(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 GetSequencePassiveSkillInfo(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Two values return the object directly; three values use the ref form and return two
			// results.
			if (count == 2)
			{
				LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
				Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
				LuaFramework.BattleSequenceSkillInfo_Pas o = obj.GetSequencePassiveSkillInfo(arg0);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3)
			{
				LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
				Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
				LuaFramework.BattleSequenceSkillInfo_Pas arg1 = (LuaFramework.BattleSequenceSkillInfo_Pas)ToLua.CheckObject<LuaFramework.BattleSequenceSkillInfo_Pas>(L, 3);
				// The object at index 3 is passed by ref, so the second result reflects any
				// replacement made by the method.
				bool o = obj.GetSequencePassiveSkillInfo(arg0, ref arg1);
				LuaDLL.lua_pushboolean(L, o);
				ToLua.PushObject(L, arg1);
				return 2;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.BattleSkillsManager.GetSequencePassiveSkillInfo");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 initPassiveConditions(IntPtr L)
	{
		try
		{
			// Self plus one string; returns the method's boolean.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			bool o = obj.initPassiveConditions(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 initPassiveResults(IntPtr L)
	{
		try
		{
			// Self plus one string; returns the method's boolean.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			bool o = obj.initPassiveResults(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 GetSkillType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			// The result is an enum value.
			LuaFramework.SkillsType o = obj.GetSkillType(arg0);
			// This Push overload sends the enum value to Lua in its enum form, not as a plain
			// integer.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 UpdateSkillPasInfo(IntPtr L)
	{
		try
		{
			// Self, a passive sequence info object and three ints.
			ToLua.CheckArgsCount(L, 5);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
			LuaFramework.BattleSequenceSkillInfo_Pas arg0 = (LuaFramework.BattleSequenceSkillInfo_Pas)ToLua.CheckObject<LuaFramework.BattleSequenceSkillInfo_Pas>(L, 2);
			Int32 arg1 = (Int32)LuaDLL.luaL_checknumber(L, 3);
			Int32 arg2 = (Int32)LuaDLL.luaL_checknumber(L, 4);
			Int32 arg3 = (Int32)LuaDLL.luaL_checknumber(L, 5);
			// The info object is a ref parameter; both the success flag and the post-call object
			// go back to Lua.
			bool o = obj.UpdateSkillPasInfo(ref arg0, arg1, arg2, arg3);
			LuaDLL.lua_pushboolean(L, o);
			ToLua.PushObject(L, arg0);
			// Two results in order: boolean first, then the updated info object.
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 ParseInheritfo(IntPtr L)
	{
		try
		{
			// Four values are required even though only three are read: the fourth slot stands for
			// the out parameter, so a Lua caller must pass a placeholder such as nil, e.g.
			// mgr:ParseInheritfo(a, b, nil).
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			// Never read from the stack; the method assigns it through out.
			int arg2;
			bool o = obj.ParseInheritfo(arg0, arg1, out arg2);
			LuaDLL.lua_pushboolean(L, o);
			// Second result: the int produced through the out parameter.
			LuaDLL.lua_pushinteger(L, arg2);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 ParseInheritfoStr(IntPtr L)
	{
		try
		{
			// As with ParseInheritfo, the fourth value is only a placeholder for the out string
			// and is not read.
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			// Starts as null only to satisfy definite assignment; the out call assigns it before
			// it is pushed.
			string arg2 = null;
			bool o = obj.ParseInheritfoStr(arg0, arg1, out arg2);
			LuaDLL.lua_pushboolean(L, o);
			// Second result: the string produced through the out parameter.
			LuaDLL.lua_pushstring(L, arg2);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 UpdateSkillInfoGod(IntPtr L)
	{
		try
		{
			// Self, a sequence info object and three ints.
			ToLua.CheckArgsCount(L, 5);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
			LuaFramework.BattleSequenceSkillInfo arg0 = (LuaFramework.BattleSequenceSkillInfo)ToLua.CheckObject<LuaFramework.BattleSequenceSkillInfo>(L, 2);
			Int32 arg1 = (Int32)LuaDLL.luaL_checknumber(L, 3);
			Int32 arg2 = (Int32)LuaDLL.luaL_checknumber(L, 4);
			Int32 arg3 = (Int32)LuaDLL.luaL_checknumber(L, 5);
			// The info object is passed by ref; Lua gets back the boolean and then the object as
			// left by the method.
			bool o = obj.UpdateSkillInfoGod(ref arg0, arg1, arg2, arg3);
			LuaDLL.lua_pushboolean(L, o);
			ToLua.PushObject(L, arg0);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 UpdateSkillInfo(IntPtr L)
	{
		try
		{
			// Same argument shape and return pair as UpdateSkillInfoGod.
			ToLua.CheckArgsCount(L, 5);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
			LuaFramework.BattleSequenceSkillInfo arg0 = (LuaFramework.BattleSequenceSkillInfo)ToLua.CheckObject<LuaFramework.BattleSequenceSkillInfo>(L, 2);
			Int32 arg1 = (Int32)LuaDLL.luaL_checknumber(L, 3);
			Int32 arg2 = (Int32)LuaDLL.luaL_checknumber(L, 4);
			Int32 arg3 = (Int32)LuaDLL.luaL_checknumber(L, 5);
			// ref lets the method swap in a different info object, which is what the second result
			// carries.
			bool o = obj.UpdateSkillInfo(ref arg0, arg1, arg2, arg3);
			LuaDLL.lua_pushboolean(L, o);
			ToLua.PushObject(L, arg0);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 AnalysisStringInfo(IntPtr L)
	{
		try
		{
			// Four values: self, two strings, and a placeholder for the out int that is never
			// read.
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			int arg2;
			// arg0 is both input and output through ref, and arg2 is filled through out.
			bool o = obj.AnalysisStringInfo(ref arg0, arg1, out arg2);
			LuaDLL.lua_pushboolean(L, o);
			LuaDLL.lua_pushstring(L, arg0);
			LuaDLL.lua_pushinteger(L, arg2);
			// Three results in order: success flag, updated first string, and the out int.
			return 3;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 SetSkillInfo_Common_Int(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
			// Accepts any Lua value at index 2 without a type check and hands it on as a plain
			// object; the method decides what it accepts.
			object arg0 = ToLua.ToVarObject(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			// The int value to store is truncated toward zero like every other int argument here.
			Int32 arg2 = (Int32)LuaDLL.luaL_checknumber(L, 4);
			bool o = obj.SetSkillInfo_Common_Int(arg0, arg1, arg2);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 GetSkillInfo_Common_Int(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
			object arg0 = ToLua.ToVarObject(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			// The target object and a string select the value to read.
			Int32 o = obj.GetSkillInfo_Common_Int(arg0, arg1);
			// Pushes the int as a Lua integer.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 SetSkillInfo_Common_String(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
			object arg0 = ToLua.ToVarObject(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			// The value to store must be a string; a number at index 4 is rejected by CheckString.
			string arg2 = ToLua.CheckString(L, 4);
			bool o = obj.SetSkillInfo_Common_String(arg0, arg1, arg2);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 GetSkillInfo_Common_String(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
			object arg0 = ToLua.ToVarObject(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			// The target object and a string select the value to read.
			string o = obj.GetSkillInfo_Common_String(arg0, arg1);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 SetSkillInfo_Common_Float(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
			object arg0 = ToLua.ToVarObject(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			// The value is narrowed from the Lua double to float, so very precise values lose
			// digits.
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			bool o = obj.SetSkillInfo_Common_Float(arg0, arg1, arg2);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 GetSkillInfo_Common_Float(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
			object arg0 = ToLua.ToVarObject(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			// The target object and a string select the value to read.
			float o = obj.GetSkillInfo_Common_Float(arg0, arg1);
			// The float is widened to a Lua number on the way out.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 GetSkillinfo_Common_Table(IntPtr L)
	{
		try
		{
			// Only three-value calls are valid; the type at index 3 picks the overload.
			int count = LuaDLL.lua_gettop(L);

			// An int key is tried first, so a numeric value at index 3 always takes this branch.
			if (count == 3 && TypeChecker.CheckTypes<int>(L, 3))
			{
				LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
				object arg0 = ToLua.ToVarObject(L, 2);
				// A fractional number at index 3 is truncated before the lookup, so 2.7 selects
				// key 2.
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				object[] o = obj.GetSkillinfo_Common_Table(arg0, arg1);
				// The object array is pushed as a single result.
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<string>(L, 3))
			{
				// A string key selects the string overload of the same method.
				LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)ToLua.CheckObject<LuaFramework.BattleSkillsManager>(L, 1);
				object arg0 = ToLua.ToVarObject(L, 2);
				string arg1 = ToLua.ToString(L, 3);
				object[] o = obj.GetSkillinfo_Common_Table(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// A third argument that is neither a number nor a string, or a count other than 3,
				// ends here.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.BattleSkillsManager.GetSkillinfo_Common_Table");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 get_m_owerCount(IntPtr L)
	{
		// Declared outside the try so the catch block can tell whether the receiver was nil when
		// it builds the error.
		object o = null;

		try
		{
			// No type check: a nil receiver gives null, which fails on the field access below, and
			// a value of another type fails the cast.
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)o;
			Int32 ret = obj.m_owerCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The extra message is for the case where o is null, so a Lua script indexing a nil
			// manager gets a readable error.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_owerCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 get_m_otherCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)o;
			// Reads the current field value on every access; Lua holds no cached copy of the
			// number.
			Int32 ret = obj.m_otherCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_otherCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 get_Instance(IntPtr L)
	{
		try
		{
			// Static property: no receiver is read from the stack, so Lua can read it on the class
			// table itself.
			ToLua.PushObject(L, LuaFramework.BattleSkillsManager.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 get_BattleSequenceSkillInfoDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)o;
			// The dictionary is pushed as a wrapped object rather than turned into a Lua table, so
			// Lua uses dictionary methods on it.
			System.Collections.Generic.Dictionary<int, LuaFramework.BattleSequenceSkillInfo> ret = obj.BattleSequenceSkillInfoDic;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BattleSequenceSkillInfoDic on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 get_BattleSkillInfoDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)o;
			// Same pattern: a nil receiver ends in the catch with the nil-value message.
			System.Collections.Generic.Dictionary<int, LuaFramework.BattleSkillInfo> ret = obj.BattleSkillInfoDic;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BattleSkillInfoDic on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 get_BattleSequenceSkillInfo_PasDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)o;
			// Pushed as a wrapped object, like the two dictionaries above.
			System.Collections.Generic.Dictionary<int, LuaFramework.BattleSequenceSkillInfo_Pas> ret = obj.BattleSequenceSkillInfo_PasDic;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BattleSequenceSkillInfo_PasDic on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 get_GridSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)o;
			// The float widens to a Lua number; there is no setter, so Lua can only read it.
			float ret = obj.GridSize;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index GridSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 set_m_owerCount(IntPtr L)
	{
		object o = null;

		try
		{
			// Index 1 is the receiver and index 2 the value being assigned, the order Lua uses for
			// a field write.
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)o;
			// Non-numbers raise an error; fractions are truncated, so 4.8 stores 4.
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.m_owerCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_owerCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 set_m_otherCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSkillsManager obj = (LuaFramework.BattleSkillsManager)o;
			// Same rule as m_owerCount: the value must be a number and is truncated toward zero.
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.m_otherCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_otherCount on a nil value");
		}
	}
}
