/*
 * Exposes LuaFramework.BattleManager's methods to Lua through the tolua runtime. Register enters
 * each C# entry point in a class table under its Lua name. Each entry point reads the
 * BattleManager at stack index 1 and its arguments from index 2 on, calls the matching method,
 * pushes any result and returns how many values it pushed. Every entry point turns a thrown .NET
 * exception into a Lua error with toluaL_exception, so a failure reaches the calling script
 * instead of crossing the native boundary.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds LuaFramework.BattleManager to Lua: the members the battle UI scripts call to deploy and
/// withdraw troops, start the fight, summon a troop and leave the battle.
/// </summary>
public class LuaFramework_BattleManagerWrap
{
	/// <summary>
	/// The RegFunction calls sit between BeginClass and EndClass, which open and close the
	/// BattleManager class table, with MonoBehaviour given as its base type. Lua names match the C#
	/// method names except for the two metamethods at the end.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.BattleManager), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("fightStart", fightStart);
		L.RegFunction("Attend_Custom_War", Attend_Custom_War);
		L.RegFunction("SetForcesPosition", SetForcesPosition);
		L.RegFunction("GetCorpsOppDataList", GetCorpsOppDataList);
		L.RegFunction("GetCorpsOwerDataList", GetCorpsOwerDataList);
		L.RegFunction("SetEmbattleTable", SetEmbattleTable);
		L.RegFunction("GetEmbattleTable", GetEmbattleTable);
		L.RegFunction("GetEmbattleKey", GetEmbattleKey);
		L.RegFunction("GetEmbattlePlaceID", GetEmbattlePlaceID);
		L.RegFunction("SetEmbattleTableEffect", SetEmbattleTableEffect);
		L.RegFunction("GetEmptyEmbattleTablePosition", GetEmptyEmbattleTablePosition);
		L.RegFunction("GetEmptyEmbattleTableString", GetEmptyEmbattleTableString);
		L.RegFunction("UpdateEmbattleTableStatus", UpdateEmbattleTableStatus);
		L.RegFunction("SetEmbattleTableStatus", SetEmbattleTableStatus);
		L.RegFunction("SetEmbattleTableStatus_Upate", SetEmbattleTableStatus_Upate);
		L.RegFunction("GetEmbattlePosition", GetEmbattlePosition);
		L.RegFunction("WereInFormations", WereInFormations);
		L.RegFunction("UpdateForcesPosition", UpdateForcesPosition);
		L.RegFunction("ReSetForcesPosition", ReSetForcesPosition);
		L.RegFunction("Withdraw_All_War", Withdraw_All_War);
		L.RegFunction("AddNewTroop", AddNewTroop);
		L.RegFunction("ShutOut", ShutOut);
		L.RegFunction("GetGodSkillCutInObject", GetGodSkillCutInObject);
		L.RegFunction("GetGodSkillObject", GetGodSkillObject);
		L.RegFunction("PlayCG", PlayCG);
		// __eq is Lua's equality metamethod, so comparing two BattleManager userdata with == in a
		// script goes through op_Equality; __tostring reuses tolua's shared converter.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the static method as callable from native Lua code, which
	/// ahead-of-time compiled platforms need for such callbacks. The returned int is the number of
	/// results left on the Lua stack, here one boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int fightStart(IntPtr L)
	{
		try
		{
			// The count includes the object itself: a script call mgr:fightStart() passes mgr as
			// the only value, so a call with extra arguments, or fightStart() without the colon
			// and so without mgr, fails this check.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error when the value at index 1 is of another type, so obj
			// has the expected type before the method is called.
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			bool o = obj.fightStart();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			// toluaL_exception converts the caught exception into a Lua error, and its return
			// value is handed back as this function's result count.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Attend_Custom_War(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			// luaL_checknumber yields a double and raises a Lua error on a non-number. The int
			// cast drops the fraction toward zero, so 3.9 becomes 3 and -2.5 becomes -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.Attend_Custom_War(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetForcesPosition(IntPtr L)
	{
		try
		{
			// Three stack slots: the manager, a CTroop and a boolean. luaL_checkboolean rejects a
			// non-boolean value, unlike lua_toboolean in the overload branches further down.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			LuaFramework.CTroop arg0 = (LuaFramework.CTroop)ToLua.CheckObject(L, 2, typeof(LuaFramework.CTroop));
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			bool o = obj.SetForcesPosition(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCorpsOppDataList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			System.Collections.Generic.List<LuaFramework.CorpsData> o = obj.GetCorpsOppDataList();
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCorpsOwerDataList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			System.Collections.Generic.List<LuaFramework.CorpsData> o = obj.GetCorpsOwerDataList();
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEmbattleTable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			string arg0 = ToLua.CheckString(L, 2);
			// The third argument reaches SetEmbattleTable through a double-to-uint cast that drops
			// the fraction, so 7.8 is passed as 7.
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 3);
			obj.SetEmbattleTable(arg0, arg1);
			// SetEmbattleTable returns nothing, so zero results are pushed and the script's call
			// yields no value.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEmbattleTable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			string arg0 = ToLua.CheckString(L, 2);
			uint o = obj.GetEmbattleTable(arg0);
			// lua_pushnumber takes a double, which holds every uint value exactly, so the stored
			// value reaches Lua unchanged.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEmbattleKey(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string o = obj.GetEmbattleKey(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEmbattlePlaceID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetEmbattlePlaceID(arg0);
			// GetEmbattlePlaceID returns an int, so it is pushed with lua_pushinteger instead of
			// as a double.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEmbattleTableEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			string arg0 = ToLua.CheckString(L, 2);
			bool o = obj.SetEmbattleTableEffect(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEmptyEmbattleTablePosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			UnityEngine.Vector3 o = obj.GetEmptyEmbattleTablePosition();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEmptyEmbattleTableString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			string o = obj.GetEmptyEmbattleTableString();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateEmbattleTableStatus(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.UpdateEmbattleTableStatus(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEmbattleTableStatus(IntPtr L)
	{
		try
		{
			// Overload dispatch: lua_gettop gives the number of values on the stack, self
			// included, so 3 means self plus two arguments.
			int count = LuaDLL.lua_gettop(L);

			// CheckTypes<int, bool>(L, 2) tests slots 2 and 3 together. The int form is tried
			// first, so a numeric second argument with a boolean third takes this branch.
			if (count == 3 && TypeChecker.CheckTypes<int, bool>(L, 2))
			{
				LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
				// Both types were already tested, so the unchecked lua_tonumber and lua_toboolean
				// read the values directly.
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				bool arg1 = LuaDLL.lua_toboolean(L, 3);
				bool o = obj.SetEmbattleTableStatus(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<string, bool>(L, 2))
			{
				LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
				string arg0 = ToLua.ToString(L, 2);
				bool arg1 = LuaDLL.lua_toboolean(L, 3);
				bool o = obj.SetEmbattleTableStatus(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				// Any other shape raises a Lua error that names the method, for example only two
				// values, or a boolean as the second argument.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.BattleManager.SetEmbattleTableStatus");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEmbattleTableStatus_Upate(IntPtr L)
	{
		try
		{
			// Four slots: the manager, a string and two booleans, each checked before the call.
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			string arg0 = ToLua.CheckString(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			bool o = obj.SetEmbattleTableStatus_Upate(arg0, arg1, arg2);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEmbattlePosition(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Both forms take an int first and differ in the second argument.
			// mgr:GetEmbattlePosition(1, 2) resolves to the (int, int) overload, and
			// mgr:GetEmbattlePosition(1, "a") resolves to (int, string).
			if (count == 3 && TypeChecker.CheckTypes<int, int>(L, 2))
			{
				LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				UnityEngine.Vector3 o = obj.GetEmbattlePosition(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<int, string>(L, 2))
			{
				LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				string arg1 = ToLua.ToString(L, 3);
				UnityEngine.Vector3 o = obj.GetEmbattlePosition(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.BattleManager.GetEmbattlePosition");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WereInFormations(IntPtr L)
	{
		try
		{
			// Eight slots: the manager plus seven arguments in the order int, uint, three floats,
			// int, bool. The float arguments narrow from double, so values finer than float
			// precision are rounded.
			ToLua.CheckArgsCount(L, 8);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			float arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
			int arg5 = (int)LuaDLL.luaL_checknumber(L, 7);
			bool arg6 = LuaDLL.luaL_checkboolean(L, 8);
			LuaFramework.CTroop o = obj.WereInFormations(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			// The CTroop that WereInFormations returns is pushed as the single result.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateForcesPosition(IntPtr L)
	{
		try
		{
			// The three floats after the troop are passed to UpdateForcesPosition in order, and
			// the Vector3 it returns is pushed as the one result.
			ToLua.CheckArgsCount(L, 5);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			LuaFramework.CTroop arg0 = (LuaFramework.CTroop)ToLua.CheckObject(L, 2, typeof(LuaFramework.CTroop));
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			UnityEngine.Vector3 o = obj.UpdateForcesPosition(arg0, arg1, arg2, arg3);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReSetForcesPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			LuaFramework.CTroop arg0 = (LuaFramework.CTroop)ToLua.CheckObject(L, 2, typeof(LuaFramework.CTroop));
			bool o = obj.ReSetForcesPosition(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Withdraw_All_War(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.Withdraw_All_War(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddNewTroop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Slots 3 and 4 carry a Lua vector and quaternion converted to Unity's Vector3 and
			// Quaternion, while slots 2 and 5 are integers truncated like the others.
			UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
			UnityEngine.Quaternion arg2 = ToLua.ToQuaternion(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			LuaFramework.CTroop o = obj.AddNewTroop(arg0, arg1, arg2, arg3);
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShutOut(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			bool o = obj.ShutOut();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGodSkillCutInObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			// GetGodSkillCutInObject and GetGodSkillObject share one shape: only the manager is
			// passed, and the returned GameObject is pushed as the one result.
			UnityEngine.GameObject o = obj.GetGodSkillCutInObject();
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGodSkillObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			UnityEngine.GameObject o = obj.GetGodSkillObject();
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayCG(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			bool o = obj.PlayCG();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject reads both values without a type test. A value that is not a
			// UnityEngine.Object makes the cast throw, and the catch turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// The comparison uses UnityEngine.Object's == operator, so two references to the same
			// object compare equal and a destroyed object compares equal to null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
