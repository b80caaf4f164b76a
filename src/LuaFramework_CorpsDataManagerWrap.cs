/*
 * Exposes a CorpsDataManager instance to Lua scripts through ToLua, so script code can read corps,
 * soldier, equipment, soul-heart and wash-event data, manage embattle groups and object pools, and
 * update unit info. Register installs each callback under a Lua name on the class table. Every
 * callback then follows the same path: check the argument count, take the manager from stack slot
 * 1 and typed arguments from later slots, call the matching C# method, push its results and return
 * how many it pushed. A C# exception is turned into a Lua error so it does not unwind through
 * native Lua frames. Callbacks with ref parameters push the possibly replaced object back, so Lua
 * callers must use the returned value rather than their own argument.
 */
using System;
using System.Collections.Generic;
using LuaFramework;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Holds no state of its own. Each callback reads everything it needs from the Lua stack it is
/// handed and writes its results back to that same stack.
/// </summary>
public class LuaFramework_CorpsDataManagerWrap
{
	/// <summary>
	/// Builds the Lua-side class table for CorpsDataManager. Each string given to RegFunction or
	/// RegVar is the name scripts call. Renaming one here breaks those scripts even when the C#
	/// method keeps its name, and renaming the C# method needs only the callback below to change.
	/// Scripts must not use these names until this has run on their LuaState.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing Manager as the base type lets a lookup that misses on this table fall back to
		// members registered for Manager.
		L.BeginClass(typeof(CorpsDataManager), typeof(Manager), null);
		L.RegFunction("SetCorpsSkillsLv", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.SetCorpsSkillsLv));
		L.RegFunction("getDictionaryCorpsData", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getDictionaryCorpsData));
		L.RegFunction("getDictionaryCorpsDataOrder", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getDictionaryCorpsDataOrder));
		L.RegFunction("getDictionaryCorpsDataOrderPower", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getDictionaryCorpsDataOrderPower));
		L.RegFunction("getDictionaryCorpsDataCount", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getDictionaryCorpsDataCount));
		L.RegFunction("getCorpsDataByIndex", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getCorpsDataByIndex));
		L.RegFunction("getCorpsDataById", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getCorpsDataById));
		L.RegFunction("getDictionarySoldierData", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getDictionarySoldierData));
		L.RegFunction("getDictionarySoldierDataCount", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getDictionarySoldierDataCount));
		L.RegFunction("getSoldierDataByIndex", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getSoldierDataByIndex));
		L.RegFunction("getSoldierDataById", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getSoldierDataById));
		L.RegFunction("getCanEmbattleCropsArg", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getCanEmbattleCropsArg));
		L.RegFunction("getDictionaryCorpsEquipData", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getDictionaryCorpsEquipData));
		L.RegFunction("getDictionaryCorpsEquipDataCount", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getDictionaryCorpsEquipDataCount));
		L.RegFunction("getCorpsEquipDataByIndex", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getCorpsEquipDataByIndex));
		L.RegFunction("getCorpsEquipDataById", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getCorpsEquipDataById));
		L.RegFunction("getDictionaryCorpsSoulHeartsData", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getDictionaryCorpsSoulHeartsData));
		L.RegFunction("getDictionaryCorpsSoulHeartsDataCount", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getDictionaryCorpsSoulHeartsDataCount));
		L.RegFunction("getCorpsSoulHeartsDataById", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getCorpsSoulHeartsDataById));
		L.RegFunction("getCorpsSoulHeartsDataByIndex", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getCorpsSoulHeartsDataByIndex));
		L.RegFunction("getDictionaryCorpsHeartsWashEvent", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getDictionaryCorpsHeartsWashEvent));
		L.RegFunction("getDictionaryCorpsHeartsWashEventCount", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getDictionaryCorpsHeartsWashEventCount));
		L.RegFunction("getCorpsHeartsWashEventById", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getCorpsHeartsWashEventById));
		L.RegFunction("getCorpsHeartsWashEventByIndex", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getCorpsHeartsWashEventByIndex));
		L.RegFunction("getCorpsSkillData", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getCorpsSkillData));
		L.RegFunction("UpdateBaseCorpsInfo", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.UpdateBaseCorpsInfo));
		L.RegFunction("UpdateBaseCorpsFormation", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.UpdateBaseCorpsFormation));
		L.RegFunction("UpdateUnitSquareInfo_Hp", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.UpdateUnitSquareInfo_Hp));
		L.RegFunction("UpdateUnitInfoCopyData", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.UpdateUnitInfoCopyData));
		L.RegFunction("UpdateUnitInfo", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.UpdateUnitInfo));
		L.RegFunction("InitEmbattleFromConfig", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.InitEmbattleFromConfig));
		L.RegFunction("SaveEmbattleToConfig", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.SaveEmbattleToConfig));
		L.RegFunction("AddEmbattleData", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.AddEmbattleData));
		L.RegFunction("AddEmbattleDataByKey", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.AddEmbattleDataByKey));
		L.RegFunction("GetEmbatData", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.GetEmbatData));
		L.RegFunction("GetEmbatDataTid", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.GetEmbatDataTid));
		L.RegFunction("getCorpsRaceDataByRace", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getCorpsRaceDataByRace));
		L.RegFunction("preloadCorpsShowModelTemp", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.preloadCorpsShowModelTemp));
		L.RegFunction("CreateLimitPool", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.CreateLimitPool));
		L.RegFunction("UpdateLimitPrefList", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.UpdateLimitPrefList));
		L.RegFunction("CreateObjPool", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.CreateObjPool));
		L.RegFunction("GetPoolObject", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.GetPoolObject));
		L.RegFunction("ReturnObjectToPool", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.ReturnObjectToPool));
		L.RegFunction("DestroyObjectToPool", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.DestroyObjectToPool));
		L.RegFunction("DestroyCorpsShowModel", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.DestroyCorpsShowModel));
		L.RegFunction("getReliefTroopsCorpsDataList", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getReliefTroopsCorpsDataList));
		L.RegFunction("getEmReliefTroopsTalkId", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getEmReliefTroopsTalkId));
		L.RegFunction("getCorpsOppDataList", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getCorpsOppDataList));
		L.RegFunction("getWeaponOppDataList", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getWeaponOppDataList));
		L.RegFunction("OnUpdateWin_MagicBattleData", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.OnUpdateWin_MagicBattleData));
		L.RegFunction("OnUpdateCorpsOppDataList", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.OnUpdateCorpsOppDataList));
		L.RegFunction("OnUpdateReliefTroopsCorpData", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.OnUpdateReliefTroopsCorpData));
		L.RegFunction("UpdateCorpsData", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.UpdateCorpsData));
		L.RegFunction("getEnemyCorpsDataById", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getEnemyCorpsDataById));
		L.RegFunction("getEnemySoldierDataById", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getEnemySoldierDataById));
		L.RegFunction("getEnemyDictionaryCorpsData", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getEnemyDictionaryCorpsData));
		L.RegFunction("getEnemyDictionaryCorpsEquipData", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getEnemyDictionaryCorpsEquipData));
		L.RegFunction("getEnemyCorpsEquipDataById", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.getEnemyCorpsEquipDataById));
		// Lua's == between two wrapped objects of this class is routed to op_Equality below
		// instead of comparing userdata identity.
		L.RegFunction("__eq", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.op_Equality));
		// __tostring uses the shared ToLua.op_ToString helper rather than a callback defined in
		// this class.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// The null setter makes CorpsPoolName read-only from Lua, so an assignment from script has
		// no callback to run.
		L.RegVar("CorpsPoolName", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.get_CorpsPoolName), null);
		// m_poolNameMap gets both a getter and a setter, so scripts can read the dictionary and
		// also replace it as a whole.
		L.RegVar("m_poolNameMap", new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.get_m_poolNameMap), new LuaCSFunction(LuaFramework_CorpsDataManagerWrap.set_m_poolNameMap));
		// EndClass closes the table opened by BeginClass. Every RegFunction and RegVar call must
		// sit between the two.
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets ahead-of-time builds hand this static method to native Lua as a function
	/// pointer. Every callback below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCorpsSkillsLv(IntPtr L)
	{
		int result;
		try
		{
			// The count includes the manager in slot 1, so Lua must call this with colon syntax
			// plus two CorpsData objects. Any other count raises a Lua error before anything else
			// runs.
			ToLua.CheckArgsCount(L, 3);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			// corpsData is a local copy of the reference so it can be passed by ref. The value
			// held by the Lua caller is not rebound by the call.
			CorpsData corpsData = (CorpsData)ToLua.CheckObject<CorpsData>(L, 2);
			CorpsData src = (CorpsData)ToLua.CheckObject<CorpsData>(L, 3);
			corpsDataManager.SetCorpsSkillsLv(ref corpsData, src);
			// Pushing the local after the call gives Lua whatever the manager left in the ref
			// slot, which may be a different object from the one passed in.
			ToLua.PushObject(L, corpsData);
			// The return value tells Lua how many values this callback left on the stack, here
			// exactly one.
			result = 1;
		}
		catch (Exception e)
		{
			// toluaL_exception converts the C# exception into a Lua error, so a failure inside the
			// manager surfaces in the calling script.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getDictionaryCorpsData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			Dictionary<int, CorpsData> dictionaryCorpsData = corpsDataManager.getDictionaryCorpsData();
			// The dictionary is pushed as a userdata reference, not copied into a Lua table.
			// Script reads and writes therefore act on the very object the manager returned,
			// through the Dictionary wrapper's members.
			ToLua.PushSealed<Dictionary<int, CorpsData>>(L, dictionaryCorpsData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getDictionaryCorpsDataOrder(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			// Same shape as getDictionaryCorpsData. Only the manager method differs, and any
			// ordering of the result is decided there, not in this callback.
			Dictionary<int, CorpsData> dictionaryCorpsDataOrder = corpsDataManager.getDictionaryCorpsDataOrder();
			ToLua.PushSealed<Dictionary<int, CorpsData>>(L, dictionaryCorpsDataOrder);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getDictionaryCorpsDataOrderPower(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			// Again only the manager call differs from the two callbacks above. Whatever order or
			// filter the name implies is applied inside getDictionaryCorpsDataOrderPower.
			Dictionary<int, CorpsData> dictionaryCorpsDataOrderPower = corpsDataManager.getDictionaryCorpsDataOrderPower();
			ToLua.PushSealed<Dictionary<int, CorpsData>>(L, dictionaryCorpsDataOrderPower);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getDictionaryCorpsDataCount(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			int dictionaryCorpsDataCount = corpsDataManager.getDictionaryCorpsDataCount();
			// The count crosses as a plain Lua number, so no wrapper object is created for it.
			LuaDLL.lua_pushinteger(L, dictionaryCorpsDataCount);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getCorpsDataByIndex(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			// luaL_checknumber raises a Lua error on a non-number. The resulting double is
			// truncated toward zero by the cast, so 2.9 from Lua becomes index 2 and -0.5 becomes
			// 0.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			CorpsData corpsDataByIndex = corpsDataManager.getCorpsDataByIndex(index);
			// If the manager returns null, ToLua pushes nil, so scripts should test the result
			// before indexing it.
			ToLua.PushObject(L, corpsDataByIndex);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getCorpsDataById(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			// The id goes through the same truncation, so 7.0 and 7.6 both look up id 7.
			int id = (int)LuaDLL.luaL_checknumber(L, 2);
			CorpsData corpsDataById = corpsDataManager.getCorpsDataById(id);
			ToLua.PushObject(L, corpsDataById);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getDictionarySoldierData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			Dictionary<int, SoldierData> dictionarySoldierData = corpsDataManager.getDictionarySoldierData();
			// Pushed by reference like the corps dictionary, so the script sees the manager's own
			// SoldierData dictionary object.
			ToLua.PushSealed<Dictionary<int, SoldierData>>(L, dictionarySoldierData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getDictionarySoldierDataCount(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			int dictionarySoldierDataCount = corpsDataManager.getDictionarySoldierDataCount();
			// Pushed as a plain Lua number.
			LuaDLL.lua_pushinteger(L, dictionarySoldierDataCount);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getSoldierDataByIndex(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			// Slot 2 is read as a number and truncated to int. For example, passing "3" as a
			// string is accepted only if Lua can convert it to a number; otherwise
			// luaL_checknumber raises an error.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			SoldierData soldierDataByIndex = corpsDataManager.getSoldierDataByIndex(index);
			// A null from the manager reaches Lua as nil.
			ToLua.PushObject(L, soldierDataByIndex);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getSoldierDataById(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			// Looks up by id rather than by position; the call shape is otherwise identical to
			// getSoldierDataByIndex.
			int id = (int)LuaDLL.luaL_checknumber(L, 2);
			SoldierData soldierDataById = corpsDataManager.getSoldierDataById(id);
			ToLua.PushObject(L, soldierDataById);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getCanEmbattleCropsArg(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			// The @ prefix only lets the contextual keyword group serve as an identifier. The
			// variable is the same group passed to the manager below.
			int @group = (int)LuaDLL.luaL_checknumber(L, 2);
			List<CorpsData> canEmbattleCropsArg = corpsDataManager.getCanEmbattleCropsArg(group);
			// The List is pushed as a C# object reference rather than a Lua array, so scripts
			// iterate it through the List wrapper's members and see later changes the manager
			// makes to that same list.
			ToLua.PushSealed<List<CorpsData>>(L, canEmbattleCropsArg);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getDictionaryCorpsEquipData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			Dictionary<int, CorpsEquipData> dictionaryCorpsEquipData = corpsDataManager.getDictionaryCorpsEquipData();
			// The equipment dictionary crosses by reference, like the other dictionary getters.
			ToLua.PushSealed<Dictionary<int, CorpsEquipData>>(L, dictionaryCorpsEquipData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getDictionaryCorpsEquipDataCount(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			int dictionaryCorpsEquipDataCount = corpsDataManager.getDictionaryCorpsEquipDataCount();
			// Pushed as a plain Lua number, with no wrapper object.
			LuaDLL.lua_pushinteger(L, dictionaryCorpsEquipDataCount);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getCorpsEquipDataByIndex(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			// The index is truncated from the Lua number before the manager sees it, so fractional
			// values round toward zero.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			CorpsEquipData corpsEquipDataByIndex = corpsDataManager.getCorpsEquipDataByIndex(index);
			ToLua.PushObject(L, corpsEquipDataByIndex);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getCorpsEquipDataById(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			int id = (int)LuaDLL.luaL_checknumber(L, 2);
			// A missing id is handled entirely by getCorpsEquipDataById. Whatever it returns is
			// pushed as is, and null becomes nil.
			CorpsEquipData corpsEquipDataById = corpsDataManager.getCorpsEquipDataById(id);
			ToLua.PushObject(L, corpsEquipDataById);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getDictionaryCorpsSoulHeartsData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			Dictionary<int, CorpsSoulHeartsData> dictionaryCorpsSoulHeartsData = corpsDataManager.getDictionaryCorpsSoulHeartsData();
			// The soul-heart dictionary is pushed by reference, so scripts act on the object the
			// manager returned.
			ToLua.PushSealed<Dictionary<int, CorpsSoulHeartsData>>(L, dictionaryCorpsSoulHeartsData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getDictionaryCorpsSoulHeartsDataCount(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			int dictionaryCorpsSoulHeartsDataCount = corpsDataManager.getDictionaryCorpsSoulHeartsDataCount();
			LuaDLL.lua_pushinteger(L, dictionaryCorpsSoulHeartsDataCount);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getCorpsSoulHeartsDataById(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			// The lookup argument is named key here but is read and truncated exactly like the ids
			// in the other ById callbacks.
			int key = (int)LuaDLL.luaL_checknumber(L, 2);
			CorpsSoulHeartsData corpsSoulHeartsDataById = corpsDataManager.getCorpsSoulHeartsDataById(key);
			ToLua.PushObject(L, corpsSoulHeartsDataById);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getCorpsSoulHeartsDataByIndex(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			// Same as the ById variant except for the manager method called.
			CorpsSoulHeartsData corpsSoulHeartsDataByIndex = corpsDataManager.getCorpsSoulHeartsDataByIndex(index);
			ToLua.PushObject(L, corpsSoulHeartsDataByIndex);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getDictionaryCorpsHeartsWashEvent(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			Dictionary<int, CorpsHeartsWashEvent> dictionaryCorpsHeartsWashEvent = corpsDataManager.getDictionaryCorpsHeartsWashEvent();
			// The wash-event dictionary is pushed by reference.
			ToLua.PushSealed<Dictionary<int, CorpsHeartsWashEvent>>(L, dictionaryCorpsHeartsWashEvent);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getDictionaryCorpsHeartsWashEventCount(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			int dictionaryCorpsHeartsWashEventCount = corpsDataManager.getDictionaryCorpsHeartsWashEventCount();
			// Pushed as a plain Lua number.
			LuaDLL.lua_pushinteger(L, dictionaryCorpsHeartsWashEventCount);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getCorpsHeartsWashEventById(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			// The key is truncated to int before the lookup.
			int key = (int)LuaDLL.luaL_checknumber(L, 2);
			CorpsHeartsWashEvent corpsHeartsWashEventById = corpsDataManager.getCorpsHeartsWashEventById(key);
			ToLua.PushObject(L, corpsHeartsWashEventById);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getCorpsHeartsWashEventByIndex(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			// A null wash event from the manager reaches Lua as nil.
			CorpsHeartsWashEvent corpsHeartsWashEventByIndex = corpsDataManager.getCorpsHeartsWashEventByIndex(index);
			ToLua.PushObject(L, corpsHeartsWashEventByIndex);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getCorpsSkillData(IntPtr L)
	{
		int result;
		try
		{
			// The call needs six values: the manager plus five numbers in fixed order (skill
			// level, corps level, then the front, back and self skill ids). All five are plain
			// numbers, so swapping two positions in the Lua call is not detected here and silently
			// passes the wrong values.
			ToLua.CheckArgsCount(L, 6);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			int corpsSkillLv = (int)LuaDLL.luaL_checknumber(L, 2);
			int corpsLv = (int)LuaDLL.luaL_checknumber(L, 3);
			int corpsSkillID_Front = (int)LuaDLL.luaL_checknumber(L, 4);
			int corpsSkillID_Back = (int)LuaDLL.luaL_checknumber(L, 5);
			int corpsSkillID_Self = (int)LuaDLL.luaL_checknumber(L, 6);
			// Each of the five values was truncated to int before this call. For example, a corps
			// level of 10.5 reaches the manager as 10.
			CorpsSkillData corpsSkillData = corpsDataManager.getCorpsSkillData(corpsSkillLv, corpsLv, corpsSkillID_Front, corpsSkillID_Back, corpsSkillID_Self);
			ToLua.PushObject(L, corpsSkillData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateBaseCorpsInfo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			// CheckObject<T> rejects a slot holding an object of another type with a Lua error, so
			// slots 2 and 3 must be a BaseCorpsInfo and a CorpsData in that order.
			BaseCorpsInfo baseCorpsInfo = (BaseCorpsInfo)ToLua.CheckObject<BaseCorpsInfo>(L, 2);
			CorpsData corpsData = (CorpsData)ToLua.CheckObject<CorpsData>(L, 3);
			// baseCorpsInfo is passed by ref. The push that follows returns the value the manager
			// left there, which scripts must take as the call's result.
			corpsDataManager.UpdateBaseCorpsInfo(ref baseCorpsInfo, corpsData);
			ToLua.PushObject(L, baseCorpsInfo);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateBaseCorpsFormation(IntPtr L)
	{
		int result;
		try
		{
			// Four values are needed: the manager, a BaseCorpsInfo, a Report_Troop and a numeric
			// index, in that order.
			ToLua.CheckArgsCount(L, 4);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			BaseCorpsInfo baseCorpsInfo = (BaseCorpsInfo)ToLua.CheckObject<BaseCorpsInfo>(L, 2);
			Report_Troop troop = (Report_Troop)ToLua.CheckObject<Report_Troop>(L, 3);
			int index = (int)LuaDLL.luaL_checknumber(L, 4);
			// Only baseCorpsInfo is passed by ref. troop and index are plain inputs, and only
			// baseCorpsInfo is pushed back.
			corpsDataManager.UpdateBaseCorpsFormation(ref baseCorpsInfo, troop, index);
			ToLua.PushObject(L, baseCorpsInfo);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateUnitSquareInfo_Hp(IntPtr L)
	{
		int result;
		try
		{
			// Takes the same argument shape as UpdateBaseCorpsFormation, but slot 2 must be a
			// UnitSquareInfo instead.
			ToLua.CheckArgsCount(L, 4);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			UnitSquareInfo unitSquareInfo = (UnitSquareInfo)ToLua.CheckObject<UnitSquareInfo>(L, 2);
			Report_Troop troop = (Report_Troop)ToLua.CheckObject<Report_Troop>(L, 3);
			int index = (int)LuaDLL.luaL_checknumber(L, 4);
			// The updated unitSquareInfo, possibly a different object from the one passed in, is
			// the single value returned to Lua.
			corpsDataManager.UpdateUnitSquareInfo_Hp(ref unitSquareInfo, troop, index);
			ToLua.PushObject(L, unitSquareInfo);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateUnitInfoCopyData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			UnitSquareInfo unitSquareInfo = (UnitSquareInfo)ToLua.CheckObject<UnitSquareInfo>(L, 2);
			UnitInfo unitInfo = (UnitInfo)ToLua.CheckObject<UnitInfo>(L, 3);
			CorpsData target = (CorpsData)ToLua.CheckObject<CorpsData>(L, 4);
			// Two ref parameters are updated in one call, and target is only passed in.
			corpsDataManager.UpdateUnitInfoCopyData(ref unitSquareInfo, ref unitInfo, target);
			ToLua.PushObject(L, unitSquareInfo);
			// The results are pushed in the order square info, then unit info, so a Lua caller
			// receives them as two return values in that order.
			ToLua.PushObject(L, unitInfo);
			// Two values were pushed, so the callback returns 2. This count must match the number
			// of pushes above or Lua sees the wrong results.
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateUnitInfo(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop counts every argument including the manager. The branches below use it to
			// tell the two call shapes apart instead of calling CheckArgsCount.
			int num = LuaDLL.lua_gettop(L);
			if (num == 4)
			{
				CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
				UnitInfo unitInfo = (UnitInfo)ToLua.CheckObject<UnitInfo>(L, 2);
				int pos = (int)LuaDLL.luaL_checknumber(L, 3);
				int bgData = (int)LuaDLL.luaL_checknumber(L, 4);
				// The four-argument form passes 0 as unitId, so a call with four arguments behaves
				// like a five-argument call whose last value is 0.
				corpsDataManager.UpdateUnitInfo(ref unitInfo, pos, bgData, 0);
				ToLua.PushObject(L, unitInfo);
				result = 1;
			}
			else if (num == 5)
			{
				CorpsDataManager corpsDataManager2 = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
				UnitInfo unitInfo2 = (UnitInfo)ToLua.CheckObject<UnitInfo>(L, 2);
				int pos2 = (int)LuaDLL.luaL_checknumber(L, 3);
				int bgData2 = (int)LuaDLL.luaL_checknumber(L, 4);
				int unitId = (int)LuaDLL.luaL_checknumber(L, 5);
				// The five-argument form passes the caller's unitId, truncated to int like the
				// other numbers.
				corpsDataManager2.UpdateUnitInfo(ref unitInfo2, pos2, bgData2, unitId);
				ToLua.PushObject(L, unitInfo2);
				result = 1;
			}
			else
			{
				// Any other argument count, such as three or six, raises a Lua error naming this
				// method. luaL_throw's return value is handed back as the result.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.CorpsDataManager.UpdateUnitInfo");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitEmbattleFromConfig(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			// Takes no arguments beyond the manager, and any data it loads stays inside the
			// manager.
			corpsDataManager.InitEmbattleFromConfig();
			// Nothing was pushed, so the Lua call returns no values.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SaveEmbattleToConfig(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			// Also returns nothing to Lua. A failure surfaces only as a Lua error raised from the
			// catch block.
			corpsDataManager.SaveEmbattleToConfig();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddEmbattleData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			int group = (int)LuaDLL.luaL_checknumber(L, 2);
			int pos = (int)LuaDLL.luaL_checknumber(L, 3);
			// corpsTid arrives as a Lua number and is cast to uint. A value within uint range,
			// such as 100234, passes through unchanged.
			uint corpsTid = (uint)LuaDLL.luaL_checknumber(L, 4);
			corpsDataManager.AddEmbattleData(group, pos, corpsTid);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddEmbattleDataByKey(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			int group = (int)LuaDLL.luaL_checknumber(L, 2);
			// This variant addresses the slot by a string key, the same key type as the
			// Dictionary<string, uint> that GetEmbatData returns, rather than by the int position
			// that AddEmbattleData takes.
			string key = ToLua.CheckString(L, 3);
			uint corpsTid = (uint)LuaDLL.luaL_checknumber(L, 4);
			corpsDataManager.AddEmbattleDataByKey(group, key, corpsTid);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetEmbatData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			int group = (int)LuaDLL.luaL_checknumber(L, 2);
			Dictionary<string, uint> embatData = corpsDataManager.GetEmbatData(group);
			// The group's dictionary is pushed by reference, so scripts read the manager's
			// returned object directly.
			ToLua.PushSealed<Dictionary<string, uint>>(L, embatData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetEmbatDataTid(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			int group = (int)LuaDLL.luaL_checknumber(L, 2);
			string key = ToLua.CheckString(L, 3);
			uint embatDataTid = corpsDataManager.GetEmbatDataTid(group, key);
			// The uint is widened to a double, which holds every uint exactly. For example,
			// 3000000000 arrives in Lua unchanged.
			LuaDLL.lua_pushnumber(L, (double)embatDataTid);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getCorpsRaceDataByRace(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			// race is truncated to int, and a null result from the manager is pushed as nil.
			int race = (int)LuaDLL.luaL_checknumber(L, 2);
			CorpsRaceData corpsRaceDataByRace = corpsDataManager.getCorpsRaceDataByRace(race);
			ToLua.PushObject(L, corpsRaceDataByRace);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int preloadCorpsShowModelTemp(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			// Only the manager is passed, and nothing comes back to Lua.
			corpsDataManager.preloadCorpsShowModelTemp();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateLimitPool(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			string objName = ToLua.CheckString(L, 2);
			// This overload of CheckObject requires slot 3 to be an actual C# List<string>
			// userdata of that exact type.
			List<string> prefList = (List<string>)ToLua.CheckObject(L, 3, typeof(List<string>));
			corpsDataManager.CreateLimitPool(objName, prefList);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateLimitPrefList(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			string key = ToLua.CheckString(L, 2);
			// CheckStringArray produces a string[], unlike the List<string> check in
			// CreateLimitPool, so the two calls expect differently shaped lists from script.
			string[] prefList = ToLua.CheckStringArray(L, 3);
			corpsDataManager.UpdateLimitPrefList(key, prefList);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateObjPool(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 5);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			string objName = ToLua.CheckString(L, 2);
			string prefResPath = ToLua.CheckString(L, 3);
			// initCount and maxCount are truncated to int but not compared or range-checked here.
			// Any rule between them is up to CreateObjPool.
			int initCount = (int)LuaDLL.luaL_checknumber(L, 4);
			int maxCount = (int)LuaDLL.luaL_checknumber(L, 5);
			corpsDataManager.CreateObjPool(objName, prefResPath, initCount, maxCount);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPoolObject(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			string objName = ToLua.CheckString(L, 2);
			GameObject poolObject = corpsDataManager.GetPoolObject(objName);
			// GameObject is a sealed type, which is why the sealed push path is used for it.
			ToLua.PushSealed<GameObject>(L, poolObject);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReturnObjectToPool(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			string objName = ToLua.CheckString(L, 2);
			// slot 3 must be a GameObject. Both it and objName are handed to the manager
			// unchanged, and nothing is returned.
			GameObject clone = (GameObject)ToLua.CheckObject(L, 3, typeof(GameObject));
			corpsDataManager.ReturnObjectToPool(objName, clone);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DestroyObjectToPool(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			string objName = ToLua.CheckString(L, 2);
			// Only the pool name is passed on. What gets destroyed is decided by the manager.
			corpsDataManager.DestroyObjectToPool(objName);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DestroyCorpsShowModel(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			// Takes no argument beyond the manager and returns nothing.
			corpsDataManager.DestroyCorpsShowModel();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getReliefTroopsCorpsDataList(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			List<CorpsData> reliefTroopsCorpsDataList = corpsDataManager.getReliefTroopsCorpsDataList();
			// The list is pushed by reference, like the other List getters.
			ToLua.PushSealed<List<CorpsData>>(L, reliefTroopsCorpsDataList);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getEmReliefTroopsTalkId(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			int emReliefTroopsTalkId = corpsDataManager.getEmReliefTroopsTalkId();
			// The talk id is pushed as a plain Lua number.
			LuaDLL.lua_pushinteger(L, emReliefTroopsTalkId);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getCorpsOppDataList(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			List<CorpsData> corpsOppDataList = corpsDataManager.getCorpsOppDataList();
			// Pushed by reference through the List<CorpsData> wrapper.
			ToLua.PushSealed<List<CorpsData>>(L, corpsOppDataList);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getWeaponOppDataList(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			List<WeaponData> weaponOppDataList = corpsDataManager.getWeaponOppDataList();
			// The element type here is WeaponData, not CorpsData, so scripts must use the
			// WeaponData members on its items.
			ToLua.PushSealed<List<WeaponData>>(L, weaponOppDataList);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdateWin_MagicBattleData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			int group = (int)LuaDLL.luaL_checknumber(L, 2);
			// group is truncated to int. The call pushes nothing, so Lua gets no return value.
			corpsDataManager.OnUpdateWin_MagicBattleData(group);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdateCorpsOppDataList(IntPtr L)
	{
		int result;
		try
		{
			// The three numbers must come in the order num, type, group. They are not
			// distinguished by type, so a wrong order is not caught here.
			ToLua.CheckArgsCount(L, 4);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			int type = (int)LuaDLL.luaL_checknumber(L, 3);
			int group = (int)LuaDLL.luaL_checknumber(L, 4);
			corpsDataManager.OnUpdateCorpsOppDataList(num, type, group);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdateReliefTroopsCorpData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			// num comes before talkId, and both are truncated to int.
			int talkId = (int)LuaDLL.luaL_checknumber(L, 3);
			corpsDataManager.OnUpdateReliefTroopsCorpData(num, talkId);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateCorpsData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			// index comes before group here, the reverse of AddEmbattleData where group leads.
			// Both are numbers, so swapping them would not raise an error.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			int group = (int)LuaDLL.luaL_checknumber(L, 3);
			corpsDataManager.UpdateCorpsData(index, group);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getEnemyCorpsDataById(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			int id = (int)LuaDLL.luaL_checknumber(L, 2);
			// Mirrors getCorpsDataById but calls the enemy lookup. A null result reaches Lua as
			// nil.
			CorpsData enemyCorpsDataById = corpsDataManager.getEnemyCorpsDataById(id);
			ToLua.PushObject(L, enemyCorpsDataById);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getEnemySoldierDataById(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			int id = (int)LuaDLL.luaL_checknumber(L, 2);
			// Mirrors getSoldierDataById for the enemy side, with the same truncation of id.
			SoldierData enemySoldierDataById = corpsDataManager.getEnemySoldierDataById(id);
			ToLua.PushObject(L, enemySoldierDataById);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getEnemyDictionaryCorpsData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			Dictionary<int, CorpsData> enemyDictionaryCorpsData = corpsDataManager.getEnemyDictionaryCorpsData();
			// The enemy corps dictionary is pushed by reference, like its own-side counterpart.
			ToLua.PushSealed<Dictionary<int, CorpsData>>(L, enemyDictionaryCorpsData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getEnemyDictionaryCorpsEquipData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			Dictionary<int, CorpsEquipData> enemyDictionaryCorpsEquipData = corpsDataManager.getEnemyDictionaryCorpsEquipData();
			// Pushed by reference, like getDictionaryCorpsEquipData.
			ToLua.PushSealed<Dictionary<int, CorpsEquipData>>(L, enemyDictionaryCorpsEquipData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getEnemyCorpsEquipDataById(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CorpsDataManager corpsDataManager = (CorpsDataManager)ToLua.CheckObject<CorpsDataManager>(L, 1);
			int id = (int)LuaDLL.luaL_checknumber(L, 2);
			// id is truncated to int before the enemy equipment lookup.
			CorpsEquipData enemyCorpsEquipDataById = corpsDataManager.getEnemyCorpsEquipDataById(id);
			ToLua.PushObject(L, enemyCorpsEquipDataById);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject, not CheckObject, is used, so nil in either slot becomes null. An operand
			// that is not a UnityEngine.Object makes the cast throw, and that becomes a Lua error.
			UnityEngine.Object a = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object b = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Because both operands are typed as UnityEngine.Object, == uses Unity's overload,
			// under which a destroyed object compares equal to null.
			bool flag = a == b;
			LuaDLL.lua_pushboolean(L, flag);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CorpsPoolName(IntPtr L)
	{
		int result;
		try
		{
			// CorpsPoolName is static, so no instance is read from the stack.
			LuaDLL.lua_pushstring(L, CorpsDataManager.CorpsPoolName);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_poolNameMap(IntPtr L)
	{
		// obj is declared before the try so the catch block can pass whatever was read from slot 1
		// to the error path.
		object obj = null;
		int result;
		try
		{
			// Slot 1 is not type-checked. A nil self yields null, and the field access below then
			// throws, which the catch reports with the nil-index message.
			obj = ToLua.ToObject(L, 1);
			CorpsDataManager corpsDataManager = (CorpsDataManager)obj;
			Dictionary<string, int> o = corpsDataManager.m_poolNameMap;
			// The live dictionary reference is pushed, so script edits to it act on the field's
			// object.
			ToLua.PushSealed<Dictionary<string, int>>(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_poolNameMap on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_poolNameMap(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CorpsDataManager corpsDataManager = (CorpsDataManager)obj;
			// The new value must be a Dictionary<string, int> userdata. Assigning it replaces the
			// field's reference, and code holding the old dictionary keeps the old one.
			Dictionary<string, int> m_poolNameMap = (Dictionary<string, int>)ToLua.CheckObject(L, 2, typeof(Dictionary<string, int>));
			corpsDataManager.m_poolNameMap = m_poolNameMap;
			// A setter pushes nothing, so it returns 0.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_poolNameMap on a nil value");
		}
		return result;
	}
}
