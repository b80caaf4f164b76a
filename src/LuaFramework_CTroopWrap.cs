/*
 * Lets Lua scripts drive LuaFramework.CTroop components through the ToLua runtime. Register builds
 * a Lua class table for CTroop, with MonoBehaviour as its base, and binds method names and
 * property names to the static callbacks below. Each callback receives the raw Lua state, reads
 * its arguments by stack slot with the troop in slot 1, calls the matching CTroop member, pushes
 * any result and returns how many values it pushed. Exceptions are caught inside every callback
 * and turned into Lua errors, so they never cross the native boundary. Ref parameters are read
 * from the stack, passed by reference, and whatever value they hold afterwards is pushed back as
 * the Lua return value.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no state of its own: every member is static, and each call works only on the Lua stack it
/// is handed.
/// </summary>
public class LuaFramework_CTroopWrap
{
	/// <summary>
	/// Must run once against the LuaState before any Lua code touches CTroop. Every RegFunction and
	/// RegVar call has to sit between BeginClass and EndClass, because they add entries to the
	/// class table that BeginClass opened.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Naming MonoBehaviour as the base type lets a Lua lookup that finds no entry in this
		// table fall through to the base class table, so inherited Unity members stay reachable
		// from Lua.
		L.BeginClass(typeof(LuaFramework.CTroop), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("UpdateLifeTime_Troop", UpdateLifeTime_Troop);
		L.RegFunction("CleanAllUnitsBuffer", CleanAllUnitsBuffer);
		L.RegFunction("UpdateUnitPropertyReport", UpdateUnitPropertyReport);
		L.RegFunction("UpdateExt", UpdateExt);
		L.RegFunction("UpdateMoraleValue", UpdateMoraleValue);
		L.RegFunction("GetTroopPosition_Center", GetTroopPosition_Center);
		L.RegFunction("InitUnitPrivilegeBuff", InitUnitPrivilegeBuff);
		L.RegFunction("init", init);
		L.RegFunction("initFormation", initFormation);
		L.RegFunction("SetIdle", SetIdle);
		L.RegFunction("SetFightIdle", SetFightIdle);
		L.RegFunction("SetVictory", SetVictory);
		L.RegFunction("SetFail", SetFail);
		L.RegFunction("HandleOnGetTroopSpace", HandleOnGetTroopSpace);
		L.RegFunction("HandleOnGetUnitCount", HandleOnGetUnitCount);
		L.RegFunction("HandleOnPlacePostion", HandleOnPlacePostion);
		L.RegFunction("SetPause", SetPause);
		L.RegFunction("GetSkip", GetSkip);
		L.RegFunction("SetSkip", SetSkip);
		L.RegFunction("SetDead", SetDead);
		L.RegFunction("UpdateMorale", UpdateMorale);
		L.RegFunction("RemoveUnit", RemoveUnit);
		L.RegFunction("RemoveAllUnit", RemoveAllUnit);
		L.RegFunction("FindUnit", FindUnit);
		L.RegFunction("GetScriptsTemplate", GetScriptsTemplate);
		L.RegFunction("PlayMorale_IE", PlayMorale_IE);
		// The __eq metamethod makes Lua's == operator on two troop userdata run op_Equality
		// instead of raw identity comparison.
		L.RegFunction("__eq", op_Equality);
		// __tostring reuses ToLua's shared string conversion, so tostring(troop) in Lua goes
		// through the object's C# ToString.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a Lua field name with a getter and a setter, so reading
		// troop._resetPosition in Lua runs get__resetPosition and assigning to it runs
		// set__resetPosition.
		L.RegVar("_resetPosition", get__resetPosition, set__resetPosition);
		L.RegVar("_WereInFormations", get__WereInFormations, set__WereInFormations);
		L.RegVar("_tid", get__tid, set__tid);
		L.RegVar("m_SupportTroop", get_m_SupportTroop, set_m_SupportTroop);
		L.RegVar("m_Morale", get_m_Morale, set_m_Morale);
		L.RegVar("m_Morale_Update", get_m_Morale_Update, set_m_Morale_Update);
		L.RegVar("m_MoraleOffsetDic", get_m_MoraleOffsetDic, set_m_MoraleOffsetDic);
		L.RegVar("m_MoraleOffsetList", get_m_MoraleOffsetList, set_m_MoraleOffsetList);
		// A null setter means TroopsData_Record has no write path from Lua; scripts can read the
		// reference but cannot replace it.
		L.RegVar("TroopsData_Record", get_TroopsData_Record, null);
		L.RegVar("Race", get_Race, set_Race);
		L.RegVar("ArmyType", get_ArmyType, set_ArmyType);
		L.RegVar("ISuper", get_ISuper, set_ISuper);
		L.RegVar("BossTroop", get_BossTroop, set_BossTroop);
		L.RegVar("CorpsID", get_CorpsID, set_CorpsID);
		L.RegVar("Tid", get_Tid, set_Tid);
		L.RegVar("Cid", get_Cid, set_Cid);
		L.RegVar("Camp", get_Camp, set_Camp);
		L.RegVar("TroopLv", get_TroopLv, set_TroopLv);
		L.RegVar("TroopStar", get_TroopStar, set_TroopStar);
		L.RegVar("TroopQuality", get_TroopQuality, set_TroopQuality);
		L.RegVar("UnitCount", get_UnitCount, set_UnitCount);
		// UnitsMap is read-only from Lua in the same way, though the dictionary it returns is the
		// live instance and its contents can still be changed through it.
		L.RegVar("UnitsMap", get_UnitsMap, null);
		L.RegVar("WipeOut", get_WipeOut, set_WipeOut);
		L.RegVar("PrivilegeBuffValue", get_PrivilegeBuffValue, set_PrivilegeBuffValue);
		L.RegVar("SupportTroop", get_SupportTroop, set_SupportTroop);
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute is what allows this static method to be handed to native
	/// Lua as a function pointer on ahead-of-time compiled platforms such as IL2CPP.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateLifeTime_Troop(IntPtr L)
	{
		try
		{
			// Exactly two stack values are accepted, the troop and the report; any other count
			// raises a Lua error before the troop is touched.
			ToLua.CheckArgsCount(L, 2);
			// CheckObject raises a Lua error if slot 1 is not a CTroop. Using the colon call form
			// in Lua is what puts the troop in this slot.
			LuaFramework.CTroop obj = (LuaFramework.CTroop)ToLua.CheckObject(L, 1, typeof(LuaFramework.CTroop));
			BattlefieldReports arg0 = (BattlefieldReports)ToLua.CheckObject(L, 2, typeof(BattlefieldReports));
			// The method takes the report by ref, so it may change or replace the value; pushing
			// arg0 afterwards hands that final value back to Lua.
			obj.UpdateLifeTime_Troop(ref arg0);
			ToLua.PushObject(L, arg0);
			// The return count tells Lua how many values on top of the stack are results: one
			// here, the report.
			return 1;
		}
		catch(Exception e)
		{
			// Turns the C# exception into a Lua error, so the Lua caller sees a script error
			// rather than a crash in native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CleanAllUnitsBuffer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)ToLua.CheckObject(L, 1, typeof(LuaFramework.CTroop));
			obj.CleanAllUnitsBuffer();
			// A return of zero means the Lua call yields no values.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateUnitPropertyReport(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)ToLua.CheckObject(L, 1, typeof(LuaFramework.CTroop));
			BattlefieldReports arg0 = (BattlefieldReports)ToLua.CheckObject(L, 2, typeof(BattlefieldReports));
			obj.UpdateUnitPropertyReport(ref arg0);
			ToLua.PushObject(L, arg0);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateExt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)ToLua.CheckObject(L, 1, typeof(LuaFramework.CTroop));
			BattlefieldReports arg0 = (BattlefieldReports)ToLua.CheckObject(L, 2, typeof(BattlefieldReports));
			obj.UpdateExt(ref arg0);
			ToLua.PushObject(L, arg0);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateMoraleValue(IntPtr L)
	{
		try
		{
			// Six slots are required: the troop plus five arguments. None of them is optional.
			ToLua.CheckArgsCount(L, 6);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)ToLua.CheckObject(L, 1, typeof(LuaFramework.CTroop));
			// CheckString requires slot 2 to hold a string value and raises a Lua error otherwise.
			System.String arg0 = ToLua.CheckString(L, 2);
			// luaL_checknumber yields a double, and the cast to int truncates toward zero, so 2.9
			// becomes 2 and -2.9 becomes -2.
			System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			// Narrowing the double to float can drop precision; 0.1 from Lua arrives as the
			// nearest float, about 0.100000001.
			System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			System.Int32 arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			System.Int32 arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
			System.Boolean o = obj.UpdateMoraleValue(arg0,arg1,arg2,arg3,arg4);
			// The bool result is pushed as a Lua boolean, so Lua sees true or false, not 1 or 0.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTroopPosition_Center(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)ToLua.CheckObject(L, 1, typeof(LuaFramework.CTroop));
			UnityEngine.Vector3 o = obj.GetTroopPosition_Center();
			// Vector3 is a struct, so Lua receives a copy of the position; changing it in Lua does
			// not move the troop.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitUnitPrivilegeBuff(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)ToLua.CheckObject(L, 1, typeof(LuaFramework.CTroop));
			obj.InitUnitPrivilegeBuff();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int init(IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of values on the stack, which counts the troop itself;
			// troop:init(a, b, c, d) therefore gives 5.
			int count = LuaDLL.lua_gettop(L);

			// With five values the trailing boolean parameter is absent, and false is supplied for
			// it below.
			if (count == 5)
			{
				LuaFramework.CTroop obj = (LuaFramework.CTroop)ToLua.CheckObject(L, 1, typeof(LuaFramework.CTroop));
				LuaFramework.UnitSquareInfo arg0 = (LuaFramework.UnitSquareInfo)ToLua.CheckObject(L, 2, typeof(LuaFramework.UnitSquareInfo));
				System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				LuaFramework.BattleManager arg2 = (LuaFramework.BattleManager)ToLua.CheckObject(L, 4, typeof(LuaFramework.BattleManager));
				// LordStruct is read through ToLua's generic StackTraits reader, which checks that
				// slot 5 holds a value of that type.
				LuaFramework.LordStruct arg3 = StackTraits<LuaFramework.LordStruct>.Check(L, 5);
				// The literal false stands in for the missing sixth argument, so init(a, b, c, d)
				// behaves like init(a, b, c, d, false).
				obj.init(ref arg0,arg1,arg2,arg3,false);
				// The unit-square info was passed by ref, so its post-call value is returned to
				// Lua as the single result.
				ToLua.PushObject(L, arg0);
				return 1;
			}
			else if (count == 6)
			{
				LuaFramework.CTroop obj = (LuaFramework.CTroop)ToLua.CheckObject(L, 1, typeof(LuaFramework.CTroop));
				LuaFramework.UnitSquareInfo arg0 = (LuaFramework.UnitSquareInfo)ToLua.CheckObject(L, 2, typeof(LuaFramework.UnitSquareInfo));
				System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				LuaFramework.BattleManager arg2 = (LuaFramework.BattleManager)ToLua.CheckObject(L, 4, typeof(LuaFramework.BattleManager));
				LuaFramework.LordStruct arg3 = StackTraits<LuaFramework.LordStruct>.Check(L, 5);
				System.Boolean arg4 = LuaDLL.luaL_checkboolean(L, 6);
				obj.init(ref arg0,arg1,arg2,arg3,arg4);
				ToLua.PushObject(L, arg0);
				return 1;
			}
			// Any count other than 5 or 6, for example a call that forgets the BattleManager, ends
			// here with a Lua error naming the method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.CTroop.init");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int initFormation(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 6);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)ToLua.CheckObject(L, 1, typeof(LuaFramework.CTroop));
			// The integer is truncated from the Lua number in the same way as the other int
			// arguments, so 3.7 becomes 3.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			// ToLua converts the Lua vector value in slot 4 into a Unity Vector3 struct, which
			// initFormation receives as a copy.
			UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
			// Slot 5 must hold a CFormation object; any other type raises a Lua error before
			// initFormation runs.
			LuaFramework.CFormation arg3 = (LuaFramework.CFormation)ToLua.CheckObject(L, 5, typeof(LuaFramework.CFormation));
			// The rotation in slot 6 is converted into a Unity Quaternion in the same way as the
			// position.
			UnityEngine.Quaternion arg4 = ToLua.ToQuaternion(L, 6);
			obj.initFormation(arg0,arg1,arg2,arg3,arg4);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIdle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)ToLua.CheckObject(L, 1, typeof(LuaFramework.CTroop));
			obj.SetIdle();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFightIdle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)ToLua.CheckObject(L, 1, typeof(LuaFramework.CTroop));
			obj.SetFightIdle();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVictory(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)ToLua.CheckObject(L, 1, typeof(LuaFramework.CTroop));
			obj.SetVictory();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFail(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)ToLua.CheckObject(L, 1, typeof(LuaFramework.CTroop));
			obj.SetFail();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HandleOnGetTroopSpace(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)ToLua.CheckObject(L, 1, typeof(LuaFramework.CTroop));
			System.Single o = obj.HandleOnGetTroopSpace();
			// The float result widens to a Lua double without loss, so Lua sees exactly the value
			// CTroop computed.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HandleOnGetUnitCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)ToLua.CheckObject(L, 1, typeof(LuaFramework.CTroop));
			System.Int32 o = obj.HandleOnGetUnitCount();
			// lua_pushinteger keeps the count an integer value on the Lua side.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HandleOnPlacePostion(IntPtr L)
	{
		try
		{
			// Five slots are required: the troop, three numbers and a rotation.
			ToLua.CheckArgsCount(L, 5);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)ToLua.CheckObject(L, 1, typeof(LuaFramework.CTroop));
			// Each of the three numbers is narrowed from double to float before the call.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			UnityEngine.Quaternion arg3 = ToLua.ToQuaternion(L, 5);
			UnityEngine.Vector3 o = obj.HandleOnPlacePostion(arg0,arg1,arg2,arg3);
			// The returned position is pushed as a Vector3 value, so Lua holds a copy.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)ToLua.CheckObject(L, 1, typeof(LuaFramework.CTroop));
			// The value in slot 2 is read through luaL_checkboolean before being passed on as the
			// pause flag.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetPause(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkip(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)ToLua.CheckObject(L, 1, typeof(LuaFramework.CTroop));
			System.Boolean o = obj.GetSkip();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSkip(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)ToLua.CheckObject(L, 1, typeof(LuaFramework.CTroop));
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetSkip(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDead(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)ToLua.CheckObject(L, 1, typeof(LuaFramework.CTroop));
			obj.SetDead();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateMorale(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)ToLua.CheckObject(L, 1, typeof(LuaFramework.CTroop));
			// Slot 2 is type-checked as CUnit, so passing a GameObject or a table raises a Lua
			// error.
			LuaFramework.CUnit arg0 = (LuaFramework.CUnit)ToLua.CheckObject(L, 2, typeof(LuaFramework.CUnit));
			obj.UpdateMorale(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveUnit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)ToLua.CheckObject(L, 1, typeof(LuaFramework.CTroop));
			// The id is cast from a Lua double to uint; a whole number such as 7 arrives as 7u.
			System.UInt32 arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			BattlefieldReports arg1 = (BattlefieldReports)ToLua.CheckObject(L, 3, typeof(BattlefieldReports));
			// Only the report is passed by ref; the id is passed by value.
			obj.RemoveUnit(arg0,ref arg1);
			// As with the other ref calls, the Lua caller should take this return value as the
			// current report.
			ToLua.PushObject(L, arg1);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAllUnit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)ToLua.CheckObject(L, 1, typeof(LuaFramework.CTroop));
			// The scene argument is read as an object and must be of type SceneName; any other
			// type raises a Lua error.
			SceneName arg0 = (SceneName)ToLua.CheckObject(L, 2, typeof(SceneName));
			System.Boolean o = obj.RemoveAllUnit(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindUnit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)ToLua.CheckObject(L, 1, typeof(LuaFramework.CTroop));
			// The id goes through the same double-to-uint cast as in RemoveUnit.
			System.UInt32 arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.GameObject o = obj.FindUnit(arg0);
			// GameObject is sealed, so PushSealed can push it using its known metatable without
			// looking up the runtime type.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetScriptsTemplate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)ToLua.CheckObject(L, 1, typeof(LuaFramework.CTroop));
			System.String arg0 = ToLua.CheckString(L, 2);
			// Slot 3 must be a GameObject.
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject(L, 3, typeof(UnityEngine.GameObject));
			LuaFramework.CUnit o = obj.GetScriptsTemplate(arg0,arg1);
			// Push picks the Lua representation from the returned CUnit's runtime type.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayMorale_IE(IntPtr L)
	{
		try
		{
			// Five slots are required: the troop, a vector, a string, a number and a boolean, in
			// that order.
			ToLua.CheckArgsCount(L, 5);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)ToLua.CheckObject(L, 1, typeof(LuaFramework.CTroop));
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			System.Boolean arg3 = LuaDLL.luaL_checkboolean(L, 5);
			obj.PlayMorale_IE(arg0,arg1,arg2,arg3);
			return 0;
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
			// ToObject does no type check, so a value that is not a UnityEngine.Object fails the
			// cast, and the exception is turned into a Lua error by the catch below.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == on UnityEngine.Object is used, so a troop whose native object
			// has been destroyed compares equal to null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__resetPosition(IntPtr L)
	{
		// o is declared outside the try so that the catch can pass it to toluaL_exception, which
		// uses it to report a nil receiver with the given message instead of the raw exception.
		object o = null;

		try
		{
			// ToObject fetches the receiver without a type check; the cast below is what enforces
			// CTroop.
			o = ToLua.ToObject(L, 1);
			// If slot 1 held nil, obj is null and the field read throws, which ends in the
			// "attempt to index ... on a nil value" error.
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Boolean ret = obj._resetPosition;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _resetPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__WereInFormations(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Boolean ret = obj._WereInFormations;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _WereInFormations on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__tid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.UInt32 ret = obj._tid;
			// The uint is pushed as a Lua double, which holds every value from 0 to 4294967295
			// exactly.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _tid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_SupportTroop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Boolean ret = obj.m_SupportTroop;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_SupportTroop on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_Morale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Int32 ret = obj.m_Morale;
			// m_Morale is pushed as an integer value.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Morale on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_Morale_Update(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Int32 ret = obj.m_Morale_Update;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Morale_Update on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_MoraleOffsetDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Collections.Generic.Dictionary<string,LuaFramework.CTroop.MoraleOffset> ret = obj.m_MoraleOffsetDic;
			// The dictionary is pushed by reference, so entries that Lua adds or removes change
			// the troop's own dictionary.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_MoraleOffsetDic on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_MoraleOffsetList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Collections.Generic.List<System.String> ret = obj.m_MoraleOffsetList;
			// As with the dictionary, Lua receives the live list, not a copy.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_MoraleOffsetList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TroopsData_Record(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			LuaFramework.CTroopsData ret = obj.TroopsData_Record;
			// PushObject pushes the CTroopsData reference with its own metatable.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TroopsData_Record on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Race(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Int32 ret = obj.Race;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Race on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ArmyType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Int32 ret = obj.ArmyType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ArmyType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ISuper(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Boolean ret = obj.ISuper;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ISuper on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BossTroop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Boolean ret = obj.BossTroop;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BossTroop on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CorpsID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Int32 ret = obj.CorpsID;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CorpsID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Tid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.UInt32 ret = obj.Tid;
			// Pushed as a Lua double, like _tid, so the whole uint range stays exact.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Tid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Cid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Int32 ret = obj.Cid;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Cid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Camp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Int32 ret = obj.Camp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Camp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TroopLv(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Int32 ret = obj.TroopLv;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TroopLv on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TroopStar(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Int32 ret = obj.TroopStar;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TroopStar on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TroopQuality(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Int32 ret = obj.TroopQuality;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TroopQuality on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UnitCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Int32 ret = obj.UnitCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UnitCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UnitsMap(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Collections.Generic.Dictionary<System.UInt32,LuaFramework.CUnit> ret = obj.UnitsMap;
			// The live dictionary is pushed, so Lua can iterate or change the troop's units
			// through it even though the property itself has no Lua setter.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UnitsMap on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WipeOut(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Boolean ret = obj.WipeOut;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index WipeOut on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PrivilegeBuffValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Single ret = obj.PrivilegeBuffValue;
			// The float widens to a Lua double with no loss.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PrivilegeBuffValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SupportTroop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Boolean ret = obj.SupportTroop;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SupportTroop on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__resetPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			// The new value is checked as a boolean before the assignment, so a failed check
			// leaves the field unchanged.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj._resetPosition = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _resetPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__WereInFormations(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj._WereInFormations = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _WereInFormations on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__tid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			// The Lua number is cast to uint, so 42 arrives as 42u and a fraction such as 42.8 is
			// truncated to 42u.
			System.UInt32 arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj._tid = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _tid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_SupportTroop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_SupportTroop = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_SupportTroop on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Morale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_Morale = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Morale on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Morale_Update(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_Morale_Update = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Morale_Update on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_MoraleOffsetDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			// Slot 2 must hold a dictionary of exactly this generic type. The troop then keeps the
			// new reference outright, so any other holder of the old dictionary no longer sees the
			// troop's data.
			System.Collections.Generic.Dictionary<System.String,LuaFramework.CTroop.MoraleOffset> arg0 = (System.Collections.Generic.Dictionary<System.String,LuaFramework.CTroop.MoraleOffset>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<System.String,LuaFramework.CTroop.MoraleOffset>));
			obj.m_MoraleOffsetDic = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_MoraleOffsetDic on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_MoraleOffsetList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			// The whole list reference is replaced, not merged, and slot 2 must hold a List of
			// strings.
			System.Collections.Generic.List<System.String> arg0 = (System.Collections.Generic.List<System.String>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<System.String>));
			obj.m_MoraleOffsetList = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_MoraleOffsetList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Race(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Race = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Race on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ArmyType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ArmyType = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ArmyType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ISuper(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.ISuper = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ISuper on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BossTroop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.BossTroop = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BossTroop on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CorpsID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.CorpsID = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CorpsID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Tid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			// The same double-to-uint cast as set__tid.
			System.UInt32 arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.Tid = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Tid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Cid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Cid = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Cid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Camp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Camp = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Camp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TroopLv(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.TroopLv = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TroopLv on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TroopStar(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.TroopStar = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TroopStar on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TroopQuality(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.TroopQuality = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TroopQuality on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UnitCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			// Writing UnitCount stores only the number; the UnitsMap dictionary is left as it is.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UnitCount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UnitCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_WipeOut(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.WipeOut = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index WipeOut on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PrivilegeBuffValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			// The Lua double is narrowed to float before it is stored, so Lua can read back a
			// slightly different value, for example 0.1 returning as about 0.100000001.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.PrivilegeBuffValue = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PrivilegeBuffValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SupportTroop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CTroop obj = (LuaFramework.CTroop)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SupportTroop = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SupportTroop on a nil value");
		}
	}
}
