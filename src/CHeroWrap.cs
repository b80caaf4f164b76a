/*
 * Exposes the CHero component to Lua scripts. Register declares a Lua class for CHero, maps each
 * Lua-visible method name to a static callback, and maps fields or properties to getter and setter
 * callbacks. Each callback receives the raw Lua state pointer and reads its arguments from fixed
 * stack slots, where slot 1 holds the CHero instance (or the object being indexed, for fields). It
 * forwards the values to CHero, pushes any results back, and returns how many values it pushed.
 * Exceptions raised while reading arguments or calling CHero become Lua errors through
 * toluaL_exception instead of escaping into native code.
 */
using System;
using LuaInterface;
using LuaFramework;

public class CHeroWrap
{
	/// <summary>
	/// The class keeps no state and every binding is static, so this constructor does nothing.
	/// </summary>
	public CHeroWrap()
	{
	}

	/// <summary>
	/// Must run against a LuaState before any Lua code uses these names. Every RegFunction and
	/// RegVar call sits between BeginClass and EndClass, which attaches them to the CHero class
	/// table; a registration placed after EndClass would not belong to CHero.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Declares CHero with MonoBehaviour as its base type in the Lua class hierarchy, so the
		// class table is built on top of the MonoBehaviour binding.
		L.BeginClass(typeof(CHero), typeof(UnityEngine.MonoBehaviour), null);
		// Each RegFunction pairs the name Lua code calls, usually as hero:Name(...), with the
		// static callback of the same name below; the colon syntax is what places the hero in
		// stack slot 1.
		L.RegFunction("GetCamp", GetCamp);
		L.RegFunction("UpdateLordStruct_Info", UpdateLordStruct_Info);
		L.RegFunction("SetLordStruct_Info", SetLordStruct_Info);
		L.RegFunction("GetLordStruct_Info", GetLordStruct_Info);
		L.RegFunction("initHero", initHero);
		L.RegFunction("SetPause", SetPause);
		L.RegFunction("SetSkip", SetSkip);
		L.RegFunction("GetSkip", GetSkip);
		L.RegFunction("AddOneSkill_Pas_Hero", AddOneSkill_Pas_Hero);
		L.RegFunction("AddOneSkill_Hero", AddOneSkill_Hero);
		L.RegFunction("RemoveAllSkill", RemoveAllSkill);
		L.RegFunction("Skill_Hero_List", Skill_Hero_List);
		L.RegFunction("DamageCallback", DamageCallback);
		L.RegFunction("TroopDeadEvent", TroopDeadEvent);
		L.RegFunction("GetEnergyProgress", GetEnergyProgress);
		L.RegFunction("Get_Hero_CD_Time", Get_Hero_CD_Time);
		L.RegFunction("Get_Hero_CD_Time_Cur", Get_Hero_CD_Time_Cur);
		L.RegFunction("GetSkillInfo_Radius_Seq", GetSkillInfo_Radius_Seq);
		L.RegFunction("GetSkillInfo_Nocuity", GetSkillInfo_Nocuity);
		L.RegFunction("GetSkillInfo_Rect_Seq", GetSkillInfo_Rect_Seq);
		L.RegFunction("SetOneSkillStatus", SetOneSkillStatus);
		L.RegFunction("GetOneSkillStatus", GetOneSkillStatus);
		L.RegFunction("GetSelectType", GetSelectType);
		L.RegFunction("ReplenishEnergy", ReplenishEnergy);
		L.RegFunction("ReplenishEnergy_Max", ReplenishEnergy_Max);
		L.RegFunction("UpdateSkillLinkTree_Hero", UpdateSkillLinkTree_Hero);
		L.RegFunction("UpdateGoalInfo", UpdateGoalInfo);
		L.RegFunction("ClearDictTroop", ClearDictTroop);
		L.RegFunction("SelectTargetObject_Manual", SelectTargetObject_Manual);
		L.RegFunction("SelectTargetObject_Auto", SelectTargetObject_Auto);
		L.RegFunction("UseSkill_Hero", UseSkill_Hero);
		L.RegFunction("UpdateSkillLink", UpdateSkillLink);
		L.RegFunction("UseGodSkill_Hero", UseGodSkill_Hero);
		L.RegFunction("UseSkill_Projectile_Callback", UseSkill_Projectile_Callback);
		L.RegFunction("GetDestinationObjects", GetDestinationObjects);
		L.RegFunction("Logic_IE", Logic_IE);
		L.RegFunction("GetArtifactLinePos", GetArtifactLinePos);
		// The __eq metamethod makes Lua's == on two bound objects run op_Equality instead of
		// comparing userdata identity.
		L.RegFunction("__eq", op_Equality);
		// The __tostring metamethod routes tostring(hero) and print(hero) through the shared ToLua
		// helper.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar makes reading hero._linkSkillsFireList in Lua call the getter and assigning
		// to it call the setter.
		L.RegVar("_linkSkillsFireList", get__linkSkillsFireList, set__linkSkillsFireList);
		L.RegVar("_combinationOrderList", get__combinationOrderList, set__combinationOrderList);
		L.RegVar("_skillsMap", get__skillsMap, set__skillsMap);
		L.RegVar("_skillsPasMap", get__skillsPasMap, set__skillsPasMap);
		L.RegVar("Pause", get_Pause, set_Pause);
		// The setter is null, so SkillTree can be read from Lua but not assigned.
		L.RegVar("SkillTree", get_SkillTree, null);
		L.RegVar("LinkSkillsDic", get_LinkSkillsDic, set_LinkSkillsDic);
		L.RegVar("SequenceSkillsConditionDic", get_SequenceSkillsConditionDic, set_SequenceSkillsConditionDic);
		L.RegVar("SequenceSkillsDic", get_SequenceSkillsDic, set_SequenceSkillsDic);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks this static method as a native callback of the LuaCSFunction delegate
	/// type, which ahead-of-time compiled platforms require for functions the Lua runtime calls
	/// back into.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetCamp(IntPtr L)
	{
		// Every callback wraps its work in try/catch, because a C# exception must not unwind
		// through the native Lua call frame.
		try
		{
			// Raises an error unless exactly one value was passed; hero:GetCamp() passes the hero
			// itself as that one value.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject<CHero> rejects a slot that does not hold a CHero, so calling with dot
			// syntax and no self fails here.
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			int camp = cHero.GetCamp();
			LuaDLL.lua_pushinteger(L, camp);
			// The return value tells Lua how many results were pushed; here one integer.
			return 1;
		}
		catch (Exception e)
		{
			// toluaL_exception turns the caught exception into a Lua error, and its result is what
			// the callback returns to Lua.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int UpdateLordStruct_Info(IntPtr L)
	{
		try
		{
			// Five values are required: the hero followed by four numbers.
			ToLua.CheckArgsCount(L, 5);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			// luaL_checknumber yields a double, and the cast narrows it to float, so digits beyond
			// float precision are lost; 0.1234567891 arrives as roughly 0.1234568.
			float d = (float)LuaDLL.luaL_checknumber(L, 2);
			float d1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float d2 = (float)LuaDLL.luaL_checknumber(L, 4);
			float d3 = (float)LuaDLL.luaL_checknumber(L, 5);
			cHero.UpdateLordStruct_Info(d, d1, d2, d3);
			// Returning 0 means the Lua call produces no values.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetLordStruct_Info(IntPtr L)
	{
		try
		{
			// Same argument layout as UpdateLordStruct_Info; the wrapper treats both identically,
			// so any difference between them comes from CHero.
			ToLua.CheckArgsCount(L, 5);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			float d = (float)LuaDLL.luaL_checknumber(L, 2);
			float d1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float d2 = (float)LuaDLL.luaL_checknumber(L, 4);
			float d3 = (float)LuaDLL.luaL_checknumber(L, 5);
			cHero.SetLordStruct_Info(d, d1, d2, d3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetLordStruct_Info(IntPtr L)
	{
		try
		{
			// Only the hero is passed; the result is the single pushed value.
			ToLua.CheckArgsCount(L, 1);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			LordStruct lordStructInfo = cHero.GetLordStruct_Info();
			// The LordStruct result is pushed through the generic PushValue path.
			ToLua.PushValue<LordStruct>(L, lordStructInfo);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int initHero(IntPtr L)
	{
		try
		{
			// Six values in order: hero, a string, two unsigned numbers, an integer and a
			// BattleManager.
			ToLua.CheckArgsCount(L, 6);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			// CheckString raises an error if slot 2 cannot be read as a string.
			string str = ToLua.CheckString(L, 2);
			// The cast drops any fractional part of the Lua number, so 12.9 arrives as 12.
			uint num = (uint)LuaDLL.luaL_checknumber(L, 3);
			uint num1 = (uint)LuaDLL.luaL_checknumber(L, 4);
			// The int cast truncates toward zero, so 3.7 becomes 3 and -3.7 becomes -3.
			int d = (int)LuaDLL.luaL_checknumber(L, 5);
			// Slot 6 must hold a BattleManager object, or CheckObject raises an error before
			// initHero is reached.
			BattleManager battleManager = (BattleManager)ToLua.CheckObject<BattleManager>(L, 6);
			cHero.initHero(str, num, num1, d, battleManager);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetPause(IntPtr L)
	{
		try
		{
			// Two values: the hero and one flag.
			ToLua.CheckArgsCount(L, 2);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			// luaL_checkboolean requires an actual Lua boolean in slot 2 rather than accepting any
			// truthy or falsy value.
			bool flag = LuaDLL.luaL_checkboolean(L, 2);
			cHero.SetPause(flag);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetSkip(IntPtr L)
	{
		try
		{
			// SetSkip stores the flag that GetSkip below reads back through the same hero.
			ToLua.CheckArgsCount(L, 2);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			bool flag = LuaDLL.luaL_checkboolean(L, 2);
			cHero.SetSkip(flag);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetSkip(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			bool skip = cHero.GetSkip();
			// The boolean from CHero is pushed as a Lua boolean.
			LuaDLL.lua_pushboolean(L, skip);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int AddOneSkill_Pas_Hero(IntPtr L)
	{
		try
		{
			// Three values: the hero and two numbers, both truncated to int.
			ToLua.CheckArgsCount(L, 3);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			// A fractional argument is truncated, so 2.5 arrives as 2.
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			int d = (int)LuaDLL.luaL_checknumber(L, 3);
			bool flag = cHero.AddOneSkill_Pas_Hero(num, d);
			// The boolean result of CHero's add call is returned to Lua as the single result.
			LuaDLL.lua_pushboolean(L, flag);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int AddOneSkill_Hero(IntPtr L)
	{
		try
		{
			// Same layout as AddOneSkill_Pas_Hero: the hero and two truncated integers.
			ToLua.CheckArgsCount(L, 3);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			int d = (int)LuaDLL.luaL_checknumber(L, 3);
			bool flag = cHero.AddOneSkill_Hero(num, d);
			LuaDLL.lua_pushboolean(L, flag);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int RemoveAllSkill(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			// RemoveAllSkill takes no arguments beyond the hero and reports its boolean result.
			bool flag = cHero.RemoveAllSkill();
			LuaDLL.lua_pushboolean(L, flag);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Skill_Hero_List(IntPtr L)
	{
		try
		{
			// Two values: the hero and a list object.
			ToLua.CheckArgsCount(L, 2);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			// Slot 2 must hold a List<int> object bound on the Lua side; CheckObject checks it
			// against that exact type.
			System.Collections.Generic.List<int> nums = (System.Collections.Generic.List<int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<int>));
			// The list is passed by ref, so CHero may replace the reference as well as change the
			// list's contents.
			bool flag = cHero.Skill_Hero_List(ref nums);
			LuaDLL.lua_pushboolean(L, flag);
			// The list is pushed after the call, so Lua receives whichever list the variable holds
			// once CHero returns.
			ToLua.PushSealed<System.Collections.Generic.List<int>>(L, nums);
			// Two results reach Lua: the boolean first, then the list, so the Lua call reads as
			// local ok, list = hero:Skill_Hero_List(list).
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int DamageCallback(IntPtr L)
	{
		try
		{
			// Six values: the hero, three integers, a CUnit and a second CHero.
			ToLua.CheckArgsCount(L, 6);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			int d = (int)LuaDLL.luaL_checknumber(L, 3);
			int d1 = (int)LuaDLL.luaL_checknumber(L, 4);
			CUnit cUnit = (CUnit)ToLua.CheckObject<CUnit>(L, 5);
			// The CHero in slot 6 is a separate argument from the receiving hero in slot 1.
			CHero cHero1 = (CHero)ToLua.CheckObject<CHero>(L, 6);
			cHero.DamageCallback(num, d, d1, cUnit, cHero1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int TroopDeadEvent(IntPtr L)
	{
		try
		{
			// Three values: the hero and two integers.
			ToLua.CheckArgsCount(L, 3);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			int d = (int)LuaDLL.luaL_checknumber(L, 3);
			cHero.TroopDeadEvent(num, d);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetEnergyProgress(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			// The float result is widened to double for Lua, which is exact, so no precision is
			// lost on the way out.
			float energyProgress = cHero.GetEnergyProgress();
			LuaDLL.lua_pushnumber(L, (double)energyProgress);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Get_Hero_CD_Time(IntPtr L)
	{
		try
		{
			// Two values: the hero and one integer index.
			ToLua.CheckArgsCount(L, 2);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			// CHero resolves the integer from the given index; the wrapper only truncates the
			// argument and pushes the result.
			int num1 = cHero.Get_Hero_CD_Time(num);
			LuaDLL.lua_pushinteger(L, num1);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Get_Hero_CD_Time_Cur(IntPtr L)
	{
		try
		{
			// Same shape as Get_Hero_CD_Time, calling the _Cur variant.
			ToLua.CheckArgsCount(L, 2);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			int num1 = cHero.Get_Hero_CD_Time_Cur(num);
			LuaDLL.lua_pushinteger(L, num1);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetSkillInfo_Radius_Seq(IntPtr L)
	{
		try
		{
			// Two values: the hero and an integer; the float result is widened to double before
			// pushing.
			ToLua.CheckArgsCount(L, 2);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			float skillInfoRadiusSeq = cHero.GetSkillInfo_Radius_Seq(num);
			LuaDLL.lua_pushnumber(L, (double)skillInfoRadiusSeq);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetSkillInfo_Nocuity(IntPtr L)
	{
		try
		{
			// Two values: the hero and an integer; the integer result is pushed unchanged.
			ToLua.CheckArgsCount(L, 2);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			int skillInfoNocuity = cHero.GetSkillInfo_Nocuity(num);
			LuaDLL.lua_pushinteger(L, skillInfoNocuity);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetSkillInfo_Rect_Seq(IntPtr L)
	{
		try
		{
			// Same shape as GetSkillInfo_Nocuity, with an integer result.
			ToLua.CheckArgsCount(L, 2);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			int skillInfoRectSeq = cHero.GetSkillInfo_Rect_Seq(num);
			LuaDLL.lua_pushinteger(L, skillInfoRectSeq);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetOneSkillStatus(IntPtr L)
	{
		try
		{
			// Four values: the hero, an integer and two booleans.
			ToLua.CheckArgsCount(L, 4);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			// Both flags must be real Lua booleans; they reach CHero in slot order, slot 3 then
			// slot 4.
			bool flag = LuaDLL.luaL_checkboolean(L, 3);
			bool flag1 = LuaDLL.luaL_checkboolean(L, 4);
			bool flag2 = cHero.SetOneSkillStatus(num, flag, flag1);
			LuaDLL.lua_pushboolean(L, flag2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetOneSkillStatus(IntPtr L)
	{
		try
		{
			// Two values: the hero and an integer; a boolean result is pushed.
			ToLua.CheckArgsCount(L, 2);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			bool oneSkillStatus = cHero.GetOneSkillStatus(num);
			LuaDLL.lua_pushboolean(L, oneSkillStatus);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetSelectType(IntPtr L)
	{
		try
		{
			// Two values: the hero and an integer; an integer result is pushed.
			ToLua.CheckArgsCount(L, 2);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			int selectType = cHero.GetSelectType(num);
			LuaDLL.lua_pushinteger(L, selectType);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ReplenishEnergy(IntPtr L)
	{
		try
		{
			// Four values: the hero, an integer and two numbers narrowed to float.
			ToLua.CheckArgsCount(L, 4);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			float d = (float)LuaDLL.luaL_checknumber(L, 3);
			float d1 = (float)LuaDLL.luaL_checknumber(L, 4);
			cHero.ReplenishEnergy(num, d, d1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ReplenishEnergy_Max(IntPtr L)
	{
		try
		{
			// Same layout as ReplenishEnergy, forwarded to the _Max variant.
			ToLua.CheckArgsCount(L, 4);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			float d = (float)LuaDLL.luaL_checknumber(L, 3);
			float d1 = (float)LuaDLL.luaL_checknumber(L, 4);
			cHero.ReplenishEnergy_Max(num, d, d1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int UpdateSkillLinkTree_Hero(IntPtr L)
	{
		try
		{
			// Only the hero is passed; the boolean result of the tree update is pushed.
			ToLua.CheckArgsCount(L, 1);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			bool flag = cHero.UpdateSkillLinkTree_Hero();
			LuaDLL.lua_pushboolean(L, flag);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int UpdateGoalInfo(IntPtr L)
	{
		try
		{
			// Six values: the hero, a float, two integers, a vector and a boolean.
			ToLua.CheckArgsCount(L, 6);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			float d = (float)LuaDLL.luaL_checknumber(L, 2);
			int num = (int)LuaDLL.luaL_checknumber(L, 3);
			int d1 = (int)LuaDLL.luaL_checknumber(L, 4);
			// ToVector3 reads slot 5 as a Unity Vector3.
			UnityEngine.Vector3 vector3 = ToLua.ToVector3(L, 5);
			bool flag = LuaDLL.luaL_checkboolean(L, 6);
			cHero.UpdateGoalInfo(d, num, d1, vector3, flag);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ClearDictTroop(IntPtr L)
	{
		try
		{
			// Only the hero is passed, and nothing is returned.
			ToLua.CheckArgsCount(L, 1);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			cHero.ClearDictTroop();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SelectTargetObject_Manual(IntPtr L)
	{
		try
		{
			// Six values: the hero, an integer, a skill dictionary, two integers and a boolean.
			ToLua.CheckArgsCount(L, 6);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			// Slot 3 must hold a Dictionary<int, BattleSequenceSkillInfo> object; it is passed by
			// value, so CHero cannot swap the Lua-side reference.
			System.Collections.Generic.Dictionary<int, BattleSequenceSkillInfo> nums = (System.Collections.Generic.Dictionary<int, BattleSequenceSkillInfo>)ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.Dictionary<int, BattleSequenceSkillInfo>));
			int d = (int)LuaDLL.luaL_checknumber(L, 4);
			int d1 = (int)LuaDLL.luaL_checknumber(L, 5);
			bool flag = LuaDLL.luaL_checkboolean(L, 6);
			bool flag1 = cHero.SelectTargetObject_Manual(num, nums, d, d1, flag);
			LuaDLL.lua_pushboolean(L, flag1);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SelectTargetObject_Auto(IntPtr L)
	{
		try
		{
			// Three values: the hero and two integers; a boolean result is pushed.
			ToLua.CheckArgsCount(L, 3);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			int d = (int)LuaDLL.luaL_checknumber(L, 3);
			bool flag = cHero.SelectTargetObject_Auto(num, d);
			LuaDLL.lua_pushboolean(L, flag);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int UseSkill_Hero(IntPtr L)
	{
		try
		{
			// Four values: the hero, an integer and two GameObjects.
			ToLua.CheckArgsCount(L, 4);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			// Both slots are checked against GameObject; CheckObject raises an error for any other
			// object type.
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)ToLua.CheckObject(L, 3, typeof(UnityEngine.GameObject));
			UnityEngine.GameObject gameObject1 = (UnityEngine.GameObject)ToLua.CheckObject(L, 4, typeof(UnityEngine.GameObject));
			// The first GameObject is passed by ref, so CHero can hand back a different object
			// through it; the second is passed by value.
			bool flag = cHero.UseSkill_Hero(num, ref gameObject, gameObject1);
			LuaDLL.lua_pushboolean(L, flag);
			// The post-call reference is pushed as the second result, so Lua receives (ok,
			// gameObject).
			ToLua.PushSealed<UnityEngine.GameObject>(L, gameObject);
			// Two results: the boolean, then the GameObject.
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int UpdateSkillLink(IntPtr L)
	{
		try
		{
			// Three values: the hero, an integer and a vector.
			ToLua.CheckArgsCount(L, 3);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 vector3 = ToLua.ToVector3(L, 3);
			// The boolean result of the link update is the single value returned.
			bool flag = cHero.UpdateSkillLink(num, vector3);
			LuaDLL.lua_pushboolean(L, flag);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int UseGodSkill_Hero(IntPtr L)
	{
		try
		{
			// Same layout and ref handling as UseSkill_Hero, calling the god-skill variant.
			ToLua.CheckArgsCount(L, 4);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)ToLua.CheckObject(L, 3, typeof(UnityEngine.GameObject));
			UnityEngine.GameObject gameObject1 = (UnityEngine.GameObject)ToLua.CheckObject(L, 4, typeof(UnityEngine.GameObject));
			bool flag = cHero.UseGodSkill_Hero(num, ref gameObject, gameObject1);
			LuaDLL.lua_pushboolean(L, flag);
			// As in UseSkill_Hero, Lua gets the GameObject as it stands after the call.
			ToLua.PushSealed<UnityEngine.GameObject>(L, gameObject);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int UseSkill_Projectile_Callback(IntPtr L)
	{
		try
		{
			// Six values: the receiving hero, a second CHero, a BattleSkillInfo, a CUnit, a vector
			// and an integer.
			ToLua.CheckArgsCount(L, 6);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			// Slot 2 is a second hero passed as an argument, separate from the receiver in slot 1.
			CHero cHero1 = (CHero)ToLua.CheckObject<CHero>(L, 2);
			BattleSkillInfo battleSkillInfo = (BattleSkillInfo)ToLua.CheckObject<BattleSkillInfo>(L, 3);
			CUnit cUnit = (CUnit)ToLua.CheckObject<CUnit>(L, 4);
			UnityEngine.Vector3 vector3 = ToLua.ToVector3(L, 5);
			int d = (int)LuaDLL.luaL_checknumber(L, 6);
			bool flag = cHero.UseSkill_Projectile_Callback(cHero1, battleSkillInfo, cUnit, vector3, d);
			LuaDLL.lua_pushboolean(L, flag);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetDestinationObjects(IntPtr L)
	{
		try
		{
			// Six values: the hero, a vector, an integer, a float, a unit dictionary and a
			// GameObject.
			ToLua.CheckArgsCount(L, 6);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			UnityEngine.Vector3 vector3 = ToLua.ToVector3(L, 2);
			int num = (int)LuaDLL.luaL_checknumber(L, 3);
			float d = (float)LuaDLL.luaL_checknumber(L, 4);
			// Slot 5 must hold a Dictionary<uint, CUnit> object.
			System.Collections.Generic.Dictionary<uint, CUnit> nums = (System.Collections.Generic.Dictionary<uint, CUnit>)ToLua.CheckObject(L, 5, typeof(System.Collections.Generic.Dictionary<uint, CUnit>));
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)ToLua.CheckObject(L, 6, typeof(UnityEngine.GameObject));
			// The dictionary is passed by ref, so CHero may fill it or replace it entirely.
			bool flag = cHero.GetDestinationObjects(vector3, num, d, ref nums, gameObject);
			LuaDLL.lua_pushboolean(L, flag);
			// The dictionary is pushed after the call, so Lua sees the result as it stands once
			// CHero returns.
			ToLua.PushSealed<System.Collections.Generic.Dictionary<uint, CUnit>>(L, nums);
			// Two results: the boolean, then the dictionary.
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Logic_IE(IntPtr L)
	{
		try
		{
			// Six values: the receiving hero, a second hero, a vector, a boolean, a
			// BattleSkillInfo and an integer.
			ToLua.CheckArgsCount(L, 6);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			CHero cHero1 = (CHero)ToLua.CheckObject<CHero>(L, 2);
			UnityEngine.Vector3 vector3 = ToLua.ToVector3(L, 3);
			bool flag = LuaDLL.luaL_checkboolean(L, 4);
			BattleSkillInfo battleSkillInfo = (BattleSkillInfo)ToLua.CheckObject<BattleSkillInfo>(L, 5);
			int d = (int)LuaDLL.luaL_checknumber(L, 6);
			// Returns nothing to Lua; any effect of Logic_IE happens inside CHero.
			cHero.Logic_IE(cHero1, vector3, flag, battleSkillInfo, d);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetArtifactLinePos(IntPtr L)
	{
		try
		{
			// Only the hero is passed.
			ToLua.CheckArgsCount(L, 1);
			CHero cHero = (CHero)ToLua.CheckObject<CHero>(L, 1);
			UnityEngine.GameObject artifactLinePos = cHero.GetArtifactLinePos();
			// The GameObject returned by CHero is pushed as the single result.
			ToLua.PushSealed<UnityEngine.GameObject>(L, artifactLinePos);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			// Lua passes both operands of == as the two values.
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a value that is not a UnityEngine.Object makes the
			// cast throw, and the catch below reports it.
			UnityEngine.Object objA = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object objB = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Uses Unity's overloaded == for UnityEngine.Object, so a destroyed object compares
			// equal to null rather than only matching by reference.
			bool flag = objA == objB;
			LuaDLL.lua_pushboolean(L, flag);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get__linkSkillsFireList(IntPtr L)
	{
		// obj is declared before the try so the catch can hand it to toluaL_exception, which pairs
		// it with the nil-index message.
		object obj = null;
		try
		{
			// Slot 1 is the object being indexed; ToObject reads it without a type check.
			obj = ToLua.ToObject(L, 1);
			// If slot 1 held nil, obj is null and this member access throws, which produces the
			// "attempt to index" error below.
			System.Collections.Generic.List<SerialInformation_Skills> _linkSkillsFireList = ((CHero)obj)._linkSkillsFireList;
			// PushSealed pushes the list as it is stored on the hero at the moment of reading.
			ToLua.PushSealed<System.Collections.Generic.List<SerialInformation_Skills>>(L, _linkSkillsFireList);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _linkSkillsFireList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get__combinationOrderList(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Same getter pattern: cast slot 1 to CHero, read the member, push it.
			System.Collections.Generic.List<CombinationOrder> _combinationOrderList = ((CHero)obj)._combinationOrderList;
			ToLua.PushSealed<System.Collections.Generic.List<CombinationOrder>>(L, _combinationOrderList);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _combinationOrderList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get__skillsMap(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Reads the dictionary of skills keyed by integer and pushes it as one value.
			System.Collections.Generic.Dictionary<int, BattleSequenceSkillInfo> _skillsMap = ((CHero)obj)._skillsMap;
			ToLua.PushSealed<System.Collections.Generic.Dictionary<int, BattleSequenceSkillInfo>>(L, _skillsMap);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _skillsMap on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get__skillsPasMap(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Reads the passive-skill dictionary and pushes it as one value.
			System.Collections.Generic.Dictionary<int, BattleSequenceSkillInfo_Pas> _skillsPasMap = ((CHero)obj)._skillsPasMap;
			ToLua.PushSealed<System.Collections.Generic.Dictionary<int, BattleSequenceSkillInfo_Pas>>(L, _skillsPasMap);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _skillsPasMap on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Pause(IntPtr L)
	{
		object obj = null;
		try
		{
			// For a value-type member the getter pushes a plain Lua boolean.
			obj = ToLua.ToObject(L, 1);
			bool pause = ((CHero)obj).Pause;
			LuaDLL.lua_pushboolean(L, pause);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Pause on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_SkillTree(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// SkillTree has no setter binding, so this getter is its only Lua access.
			System.Collections.Generic.List<int> skillTree = ((CHero)obj).SkillTree;
			ToLua.PushSealed<System.Collections.Generic.List<int>>(L, skillTree);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SkillTree on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_LinkSkillsDic(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Getter pattern again; the dictionary reference is pushed as one value.
			System.Collections.Generic.Dictionary<int, BattleSequenceSkillInfo> linkSkillsDic = ((CHero)obj).LinkSkillsDic;
			ToLua.PushSealed<System.Collections.Generic.Dictionary<int, BattleSequenceSkillInfo>>(L, linkSkillsDic);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index LinkSkillsDic on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_SequenceSkillsConditionDic(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// The member maps each integer key to a list of BaseWeaponComboInfo.
			System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<BaseWeaponComboInfo>> sequenceSkillsConditionDic = ((CHero)obj).SequenceSkillsConditionDic;
			ToLua.PushSealed<System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<BaseWeaponComboInfo>>>(L, sequenceSkillsConditionDic);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SequenceSkillsConditionDic on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_SequenceSkillsDic(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// The member maps each integer key to a list of SerialInformation_Skills.
			System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<SerialInformation_Skills>> sequenceSkillsDic = ((CHero)obj).SequenceSkillsDic;
			ToLua.PushSealed<System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<SerialInformation_Skills>>>(L, sequenceSkillsDic);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SequenceSkillsDic on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set__linkSkillsFireList(IntPtr L)
	{
		object obj = null;
		try
		{
			// A Lua assignment hero.field = value supplies the hero in slot 1 and the new value in
			// slot 2.
			obj = ToLua.ToObject(L, 1);
			// The new value must be a List<SerialInformation_Skills> object, otherwise CheckObject
			// raises an error and the member keeps its old value.
			System.Collections.Generic.List<SerialInformation_Skills> _linkSkillsFireList = (System.Collections.Generic.List<SerialInformation_Skills>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<SerialInformation_Skills>));
			((CHero)obj)._linkSkillsFireList = _linkSkillsFireList;
			// Setters push nothing, since a Lua assignment produces no values.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _linkSkillsFireList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set__combinationOrderList(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// The value in slot 2 must be a List<CombinationOrder> object; the cast on the next
			// line assigns it to the hero.
			System.Collections.Generic.List<CombinationOrder> _combinationOrderList = (System.Collections.Generic.List<CombinationOrder>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<CombinationOrder>));
			((CHero)obj)._combinationOrderList = _combinationOrderList;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _combinationOrderList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set__skillsMap(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Replaces the whole dictionary reference on the hero instead of merging entries into
			// the existing one.
			System.Collections.Generic.Dictionary<int, BattleSequenceSkillInfo> _skillsMap = (System.Collections.Generic.Dictionary<int, BattleSequenceSkillInfo>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, BattleSequenceSkillInfo>));
			((CHero)obj)._skillsMap = _skillsMap;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _skillsMap on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set__skillsPasMap(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Replaces the whole passive-skill dictionary reference on the hero.
			System.Collections.Generic.Dictionary<int, BattleSequenceSkillInfo_Pas> _skillsPasMap = (System.Collections.Generic.Dictionary<int, BattleSequenceSkillInfo_Pas>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, BattleSequenceSkillInfo_Pas>));
			((CHero)obj)._skillsPasMap = _skillsPasMap;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _skillsPasMap on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Pause(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// The assigned value must be a real Lua boolean; any other type raises an error before
			// Pause changes.
			bool pau = LuaDLL.luaL_checkboolean(L, 2);
			((CHero)obj).Pause = pau;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Pause on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_LinkSkillsDic(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Replaces the whole LinkSkillsDic reference with the dictionary from slot 2.
			System.Collections.Generic.Dictionary<int, BattleSequenceSkillInfo> linkSkillsDic = (System.Collections.Generic.Dictionary<int, BattleSequenceSkillInfo>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, BattleSequenceSkillInfo>));
			((CHero)obj).LinkSkillsDic = linkSkillsDic;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index LinkSkillsDic on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_SequenceSkillsConditionDic(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// The value must match the nested dictionary-of-lists type exactly for CheckObject to
			// accept it.
			System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<BaseWeaponComboInfo>> sequenceSkillsConditionDic = (System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<BaseWeaponComboInfo>>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<BaseWeaponComboInfo>>));
			((CHero)obj).SequenceSkillsConditionDic = sequenceSkillsConditionDic;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SequenceSkillsConditionDic on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_SequenceSkillsDic(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// The value must be a dictionary of SerialInformation_Skills lists keyed by integer.
			System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<SerialInformation_Skills>> sequenceSkillsDic = (System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<SerialInformation_Skills>>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<SerialInformation_Skills>>));
			((CHero)obj).SequenceSkillsDic = sequenceSkillsDic;
			return 0;
		}
		catch (Exception e)
		{
			// As in every accessor here, a nil object in slot 1 surfaces as an error naming the
			// member.
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SequenceSkillsDic on a nil value");
		}
	}
}
