/*
 * Exposes ConfigManager to Lua scripts through the ToLua binding layer. Register declares the
 * class, maps each Lua-visible name to a static callback, and installs getter/setter pairs for
 * four dictionary fields. Each callback follows one pattern: read the instance from stack slot 1,
 * convert any further arguments, call the matching ConfigManager member, push the result, and
 * return how many values it pushed. Lua code therefore calls these with colon syntax so that the
 * instance arrives first. Any .NET exception thrown while reading arguments or inside
 * ConfigManager is caught and handed to toluaL_exception, which turns it into a Lua error instead
 * of letting it cross the native boundary.
 */
using System;
using System.Collections.Generic;
using LuaFramework;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Static-only holder for the callbacks. It keeps no state of its own, so every call works only on
/// the Lua stack it is given and the ConfigManager found there.
/// </summary>
public class LuaFramework_ConfigManagerWrap
{
	/// <summary>
	/// The BeginClass/EndClass pair brackets every registration. Any new RegFunction or RegVar line
	/// has to sit between them to be attached to the ConfigManager class.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ConfigManager), typeof(Manager), null);
		// The string is the name Lua sees. The callbacks do their own argument checking, so the
		// Lua call must match the slot layout each callback reads.
		L.RegFunction("Init", Init);
		L.RegFunction("getBaseDnfRdmNodeCfgDicById", getBaseDnfRdmNodeCfgDicById);
		L.RegFunction("getBaseDataConfigByDefId", getBaseDataConfigByDefId);
		L.RegFunction("GetJailMonsters", GetJailMonsters);
		L.RegFunction("GetClearMonsters", GetClearMonsters);
		L.RegFunction("GetGrasslandTaskIdMonsters", GetGrasslandTaskIdMonsters);
		L.RegFunction("GetHillTaskIdMonsters", GetHillTaskIdMonsters);
		L.RegFunction("GetLavaTaskIdMonsters", GetLavaTaskIdMonsters);
		L.RegFunction("GetForestTaskIdMonsters", GetForestTaskIdMonsters);
		L.RegFunction("GetDialogNpc", GetDialogNpc);
		L.RegFunction("GetDialogMonster", GetDialogMonster);
		L.RegFunction("GetBaseCondition", GetBaseCondition);
		L.RegFunction("GetBaseDuty", GetBaseDuty);
		L.RegFunction("GetBaseDutyInNode", GetBaseDutyInNode);
		L.RegFunction("GetBaseDutyAll", GetBaseDutyAll);
		L.RegFunction("getCopyConfig", getCopyConfig);
		L.RegFunction("GetCopyConfigDataByFloor", GetCopyConfigDataByFloor);
		L.RegFunction("GetCopyMapMonstarConfig", GetCopyMapMonstarConfig);
		L.RegFunction("GetCopyMapMonstarConfigByMonsterId", GetCopyMapMonstarConfigByMonsterId);
		L.RegFunction("GetDnfRdmNodeItem", GetDnfRdmNodeItem);
		L.RegFunction("GetBattleEndingConditionInfo", GetBattleEndingConditionInfo);
		L.RegFunction("GetBattleVictoryCondition", GetBattleVictoryCondition);
		L.RegFunction("GetMilitaryDeploymentInfo", GetMilitaryDeploymentInfo);
		L.RegFunction("GetAmbushInfo", GetAmbushInfo);
		L.RegFunction("GetBuildingsData", GetBuildingsData);
		L.RegFunction("GetSpecialBattleData", GetSpecialBattleData);
		L.RegFunction("GetCGBattleDataDic", GetCGBattleDataDic);
		L.RegFunction("GetBattlePowDespicableDic", GetBattlePowDespicableDic);
		L.RegFunction("GetBattleLvDespicableDic", GetBattleLvDespicableDic);
		L.RegFunction("GetGodSkillsChargedData", GetGodSkillsChargedData);
		L.RegFunction("GetRefreshMonsterData", GetRefreshMonsterData);
		L.RegFunction("GetBattlePrealoadDataDic", GetBattlePrealoadDataDic);
		L.RegFunction("GetBattleResPathDic", GetBattleResPathDic);
		L.RegFunction("GetBattleMapInfo", GetBattleMapInfo);
		L.RegFunction("getBaseWeaponInfoById", getBaseWeaponInfoById);
		L.RegFunction("getBaseWeaponComboInfo", getBaseWeaponComboInfo);
		L.RegFunction("getBaseCorpsConfigId", getBaseCorpsConfigId);
		L.RegFunction("getBaseCorpsConfig", getBaseCorpsConfig);
		L.RegFunction("getLevelUpExp", getLevelUpExp);
		L.RegFunction("GetCopyNPCGroupInfo", GetCopyNPCGroupInfo);
		L.RegFunction("getBaseHeroInfoById", getBaseHeroInfoById);
		L.RegFunction("GetSpeakContent", GetSpeakContent);
		L.RegFunction("getBaseHeroSkillById", getBaseHeroSkillById);
		// Lua's == on instances is routed to op_Equality below, which compares the operands as
		// UnityEngine.Object values.
		L.RegFunction("__eq", op_Equality);
		// tostring() on an instance uses the shared ToLua helper rather than a class-specific
		// callback.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar pairs a getter with a setter, so reading obj.CopyDic in Lua runs get_CopyDic and
		// assigning it runs set_CopyDic. The three lines after this do the same for ClearDic,
		// m_BaseDuty and m_NodeDuty.
		L.RegVar("CopyDic", get_CopyDic, set_CopyDic);
		L.RegVar("ClearDic", get_ClearDic, set_ClearDic);
		L.RegVar("m_BaseDuty", get_m_BaseDuty, set_m_BaseDuty);
		L.RegVar("m_NodeDuty", get_m_NodeDuty, set_m_NodeDuty);
		L.EndClass();
	}
	/// <summary>
	/// MonoPInvokeCallback marks the method as callable from native Lua code through a function
	/// pointer, which ahead-of-time builds such as IL2CPP require. Every callback in this class
	/// carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		// Holds the number of values left on the Lua stack for the caller. Both the success path
		// and the exception path assign it, so there is a single return.
		int result;
		try
		{
			// Exactly one argument, the instance itself, is accepted. A call such as mgr:Init(5)
			// fails here before Init runs.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject checks that slot 1 holds a ConfigManager and throws otherwise. The catch
			// below converts that into a Lua error.
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			configManager.Init();
			// Zero results, because Init gives nothing back to Lua.
			result = 0;
		}
		catch (Exception e)
		{

			// The null object and message arguments mean no extra context is attached. The field
			// accessors further down pass both.
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getBaseDnfRdmNodeCfgDicById(IntPtr L)
	{
		int result;
		try
		{
			// Two slots are required: the instance and one numeric id, as in
			// mgr:getBaseDnfRdmNodeCfgDicById(12).
			ToLua.CheckArgsCount(L, 2);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			// luaL_checknumber returns a double and the cast truncates toward zero, so a Lua value
			// of 12.7 becomes id 12 and -3.5 becomes -3. Values that are neither numbers nor
			// numeric strings make luaL_checknumber raise a Lua error.
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			BaseDnfRdmNodeCfg o = configManager.getBaseDnfRdmNodeCfgDicById(num);
			// PushObject hands the returned record to Lua as one value, and result = 1 tells Lua
			// to take it.
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getBaseDataConfigByDefId(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			// Same single-id shape as the previous wrapper: one integer key after the instance,
			// one object pushed back.
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			BaseDataInfo o = configManager.getBaseDataConfigByDefId(num);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetJailMonsters(IntPtr L)
	{
		int result;
		try
		{
			// Two integer keys follow the instance and are passed in stack order, slot 2 then slot
			// 3. Swapping them in the Lua call swaps the arguments ConfigManager receives.
			ToLua.CheckArgsCount(L, 3);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			int num2 = (int)LuaDLL.luaL_checknumber(L, 3);
			List<int> o = configManager.GetJailMonsters(num, num2);
			// PushSealed pushes the list under its exact List<int> type. Every List and Dictionary
			// result in this class goes through PushSealed, while single records use PushObject.
			ToLua.PushSealed<List<int>>(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClearMonsters(IntPtr L)
	{
		int result;
		try
		{
			// Unlike GetJailMonsters, only one key is read, so passing two keys fails the count
			// check.
			ToLua.CheckArgsCount(L, 2);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			List<int> o = configManager.GetClearMonsters(num);
			ToLua.PushSealed<List<int>>(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetGrasslandTaskIdMonsters(IntPtr L)
	{
		int result;
		try
		{
			// The four terrain task lookups (Grassland, Hill, Lava, Forest) share this layout:
			// instance, two integers in slots 2 and 3, one config object returned. Only the
			// ConfigManager method and the result type differ.
			ToLua.CheckArgsCount(L, 3);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			int num2 = (int)LuaDLL.luaL_checknumber(L, 3);
			CopyGrasslandTaskConfig o = configManager.GetGrasslandTaskIdMonsters(num, num2);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetHillTaskIdMonsters(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			int num2 = (int)LuaDLL.luaL_checknumber(L, 3);
			// Result type is CopyHillTaskConfig, pushed as a single object.
			CopyHillTaskConfig o = configManager.GetHillTaskIdMonsters(num, num2);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLavaTaskIdMonsters(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			// Each key is converted separately with the same truncation, so fractional values in
			// either slot are cut toward zero on their own.
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			int num2 = (int)LuaDLL.luaL_checknumber(L, 3);
			CopyLavaTaskConfig o = configManager.GetLavaTaskIdMonsters(num, num2);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetForestTaskIdMonsters(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			int num2 = (int)LuaDLL.luaL_checknumber(L, 3);
			// Result type is CopyForestTaskConfig. The argument layout is identical to the other
			// terrain lookups.
			CopyForestTaskConfig o = configManager.GetForestTaskIdMonsters(num, num2);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDialogNpc(IntPtr L)
	{
		int result;
		try
		{
			// Both dialog lookups, this one and GetDialogMonster, take two integer keys and pass
			// them on in the order they sit on the stack.
			ToLua.CheckArgsCount(L, 3);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			int num2 = (int)LuaDLL.luaL_checknumber(L, 3);
			CopyDialogNpcConfig o = configManager.GetDialogNpc(num, num2);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDialogMonster(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			int num2 = (int)LuaDLL.luaL_checknumber(L, 3);
			// Same layout as GetDialogNpc. Only the ConfigManager method and the
			// CopyDialogMonsterConfig result type differ.
			CopyDialogMonsterConfig o = configManager.GetDialogMonster(num, num2);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBaseCondition(IntPtr L)
	{
		int result;
		try
		{
			// Single-key lookup. The count check makes an omitted id fail with an argument-count
			// error instead of reaching luaL_checknumber on a missing slot.
			ToLua.CheckArgsCount(L, 2);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			BaseCondition o = configManager.GetBaseCondition(num);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBaseDuty(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			// Returns one BaseDuty for the given key.
			BaseDuty o = configManager.GetBaseDuty(num);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBaseDutyInNode(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			// GetBaseDuty returns one record, but this returns a whole Dictionary<int, BaseDuty>
			// for the given node key.
			Dictionary<int, BaseDuty> o = configManager.GetBaseDutyInNode(num);
			ToLua.PushSealed<Dictionary<int, BaseDuty>>(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBaseDutyAll(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			// No key is read. The nested dictionary, indexed by outer key then inner key, has the
			// same type as the m_NodeDuty field exposed below.
			Dictionary<int, Dictionary<int, BaseDuty>> o = configManager.GetBaseDutyAll();
			ToLua.PushSealed<Dictionary<int, Dictionary<int, BaseDuty>>>(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getCopyConfig(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			// Gives a Dictionary<int, CopyConfig>, the same type as the CopyDic field, read here
			// through a method call instead of the field accessor.
			Dictionary<int, CopyConfig> o = configManager.getCopyConfig();
			ToLua.PushSealed<Dictionary<int, CopyConfig>>(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCopyConfigDataByFloor(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			// The floor number is the only key, and one CopyConfig is pushed back.
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			CopyConfig o = configManager.GetCopyConfigDataByFloor(num);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCopyMapMonstarConfig(IntPtr L)
	{
		int result;
		try
		{
			// Both map-monster lookups, this one and the ByMonsterId variant, take two integers
			// and push a CopyMapMonstarConfig.
			ToLua.CheckArgsCount(L, 3);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			int num2 = (int)LuaDLL.luaL_checknumber(L, 3);
			CopyMapMonstarConfig o = configManager.GetCopyMapMonstarConfig(num, num2);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCopyMapMonstarConfigByMonsterId(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			int num2 = (int)LuaDLL.luaL_checknumber(L, 3);
			// Same argument layout and result type as GetCopyMapMonstarConfig, but resolved by a
			// different ConfigManager method.
			CopyMapMonstarConfig o = configManager.GetCopyMapMonstarConfigByMonsterId(num, num2);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDnfRdmNodeItem(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			// One id in, one RandomNodeItemConfig out.
			RandomNodeItemConfig o = configManager.GetDnfRdmNodeItem(num);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBattleEndingConditionInfo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			// This wrapper and the next four (victory condition, military deployment, ambush,
			// buildings) all take one integer id and push one object.
			BattleEndingCondition o = configManager.GetBattleEndingConditionInfo(num);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBattleVictoryCondition(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			BattleVictoryCondition o = configManager.GetBattleVictoryCondition(num);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMilitaryDeploymentInfo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			MilitaryDeployment o = configManager.GetMilitaryDeploymentInfo(num);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAmbushInfo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			Ambush o = configManager.GetAmbushInfo(num);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBuildingsData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			BuildingsData o = configManager.GetBuildingsData(num);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSpecialBattleData(IntPtr L)
	{
		int result;
		try
		{
			// Only the instance is read, so any extra argument makes CheckArgsCount(L, 1) fail.
			ToLua.CheckArgsCount(L, 1);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			Dictionary<int, SpecialBattlesData> o = configManager.GetSpecialBattleData();
			ToLua.PushSealed<Dictionary<int, SpecialBattlesData>>(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCGBattleDataDic(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			// Whole-table accessor with no key: the int-keyed BattleCGData dictionary is pushed as
			// is.
			Dictionary<int, BattleCGData> o = configManager.GetCGBattleDataDic();
			ToLua.PushSealed<Dictionary<int, BattleCGData>>(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBattlePowDespicableDic(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			// GetBattlePowDespicableDic and GetBattleLvDespicableDic share their argument layout
			// and the Dictionary<int, DespicableData> result type. Only the ConfigManager method
			// differs.
			Dictionary<int, DespicableData> o = configManager.GetBattlePowDespicableDic(num);
			ToLua.PushSealed<Dictionary<int, DespicableData>>(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBattleLvDespicableDic(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			// Same conversion of the single key as the Pow variant above.
			Dictionary<int, DespicableData> o = configManager.GetBattleLvDespicableDic(num);
			ToLua.PushSealed<Dictionary<int, DespicableData>>(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetGodSkillsChargedData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			// Single id in, one GodSkillsChargedData record out.
			GodSkillsChargedData o = configManager.GetGodSkillsChargedData(num);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRefreshMonsterData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			// Single id in, one RefreshMonsterData record out.
			RefreshMonsterData o = configManager.GetRefreshMonsterData(num);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBattlePrealoadDataDic(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			// Keys are strings here, unlike the int-keyed dictionaries elsewhere, and each value
			// is a list of BattlePreloadData.
			Dictionary<string, List<BattlePreloadData>> o = configManager.GetBattlePrealoadDataDic();
			ToLua.PushSealed<Dictionary<string, List<BattlePreloadData>>>(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBattleResPathDic(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			// A string-to-string dictionary, pushed whole with no key argument.
			Dictionary<string, string> o = configManager.GetBattleResPathDic();
			ToLua.PushSealed<Dictionary<string, string>>(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBattleMapInfo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			// One id in, one BattleMap out.
			BattleMap o = configManager.GetBattleMapInfo(num);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getBaseWeaponInfoById(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			// Looks up a single weapon record by id.
			BaseWeaponInfo o = configManager.getBaseWeaponInfoById(num);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getBaseWeaponComboInfo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			// No key is read. The whole int-keyed weapon combo dictionary is pushed.
			Dictionary<int, BaseWeaponComboInfo> o = configManager.getBaseWeaponComboInfo();
			ToLua.PushSealed<Dictionary<int, BaseWeaponComboInfo>>(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getBaseCorpsConfigId(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			// Single corps record by id. getBaseCorpsConfig below returns the full dictionary of
			// the same record type.
			BaseCorpsInfo o = configManager.getBaseCorpsConfigId(num);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getBaseCorpsConfig(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			// Whole Dictionary<int, BaseCorpsInfo>, with only the instance read from the stack.
			Dictionary<int, BaseCorpsInfo> o = configManager.getBaseCorpsConfig();
			ToLua.PushSealed<Dictionary<int, BaseCorpsInfo>>(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getLevelUpExp(IntPtr L)
	{
		int result;
		try
		{
			// Three slots: the instance and two integer keys, passed on in stack order.
			ToLua.CheckArgsCount(L, 3);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			int num2 = (int)LuaDLL.luaL_checknumber(L, 3);
			int num3 = configManager.getLevelUpExp(num, num2);
			// The int result is pushed with lua_pushinteger, so Lua receives a plain number rather
			// than a wrapped object.
			LuaDLL.lua_pushinteger(L, num3);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCopyNPCGroupInfo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			// Single id in, one CopyNpcGroupInfo out.
			CopyNpcGroupInfo o = configManager.GetCopyNPCGroupInfo(num);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getBaseHeroInfoById(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			// Single id in, one BaseHeroInfo out.
			BaseHeroInfo o = configManager.getBaseHeroInfoById(num);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSpeakContent(IntPtr L)
	{
		int result;
		try
		{
			// There is no fixed count check here. The number of stack values picks the overload: 2
			// means instance plus MonsterType, and 4 means instance, MonsterType, integer key and
			// SystemLanguage.
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
				// CheckObject verifies that slot 2 holds a MonsterType, and the cast unboxes it to
				// the enum value.
				MonsterType monsterType = (MonsterType)ToLua.CheckObject(L, 2, typeof(MonsterType));
				Dictionary<int, Dictionary<SystemLanguage, string>> o = configManager.GetSpeakContent(monsterType);
				// The two-argument form returns every entry keyed by int, each holding its text
				// per SystemLanguage.
				ToLua.PushSealed<Dictionary<int, Dictionary<SystemLanguage, string>>>(L, o);
				result = 1;
			}
			else
			{
				if (num == 4)
				{
					ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
					MonsterType monsterType = (MonsterType)ToLua.CheckObject(L, 2, typeof(MonsterType));
					int num2 = (int)LuaDLL.luaL_checknumber(L, 3);
					// Slot 3 goes through the same truncating number conversion as elsewhere, and
					// slot 4 must hold a SystemLanguage value.
					SystemLanguage sysLanguage = (SystemLanguage)ToLua.CheckObject(L, 4, typeof(SystemLanguage));
					string str = configManager.GetSpeakContent(monsterType, num2, sysLanguage);
					// The four-argument form returns a single string, pushed as a Lua string.
					LuaDLL.lua_pushstring(L, str);
					result = 1;
				}
				else
				{
					// Any other count, for example 3 when the language is omitted, reaches this
					// branch and reports invalid arguments to Lua with the method's full name.
					result = LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ConfigManager.GetSpeakContent");
				}
			}
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getBaseHeroSkillById(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ConfigManager configManager = (ConfigManager)ToLua.CheckObject<ConfigManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			// Single id in, one BaseHeroSkill out.
			BaseHeroSkill o = configManager.getBaseHeroSkillById(num);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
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
			// ToObject does no type check, so these casts throw InvalidCastException when an
			// operand is some other .NET object. The catch turns that into a Lua error.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded ==, which also treats a destroyed object as
			// equal to null, rather than plain reference comparison.
			bool flag = x == y;
			LuaDLL.lua_pushboolean(L, flag);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CopyDic(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass whatever was read from slot 1,
		// together with a nil-index message, to toluaL_exception.
		object obj = null;
		int result;
		try
		{
			// Slot 1 is read without a type check. If it holds no ConfigManager, either the cast
			// or the field read throws, and the catch reports it with the message below.
			obj = ToLua.ToObject(L, 1);
			ConfigManager configManager = (ConfigManager)obj;
			Dictionary<int, CopyConfig> copyDic = configManager.CopyDic;
			// Getters push exactly one value, the field's current dictionary.
			ToLua.PushSealed<Dictionary<int, CopyConfig>>(L, copyDic);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index CopyDic on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ClearDic(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ConfigManager configManager = (ConfigManager)obj;
			// Reads the ClearDic field, typed Dictionary<int, CopyClearConfig>.
			Dictionary<int, CopyClearConfig> clearDic = configManager.ClearDic;
			ToLua.PushSealed<Dictionary<int, CopyClearConfig>>(L, clearDic);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ClearDic on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_BaseDuty(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ConfigManager configManager = (ConfigManager)obj;
			// Reads the m_BaseDuty field. It has the same dictionary type GetBaseDutyInNode
			// returns.
			Dictionary<int, BaseDuty> mBaseDuty = configManager.m_BaseDuty;
			ToLua.PushSealed<Dictionary<int, BaseDuty>>(L, mBaseDuty);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_BaseDuty on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_NodeDuty(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ConfigManager configManager = (ConfigManager)obj;
			// Reads the m_NodeDuty field, indexed by outer key then inner key like the
			// GetBaseDutyAll result.
			Dictionary<int, Dictionary<int, BaseDuty>> mNodeDuty = configManager.m_NodeDuty;
			ToLua.PushSealed<Dictionary<int, Dictionary<int, BaseDuty>>>(L, mNodeDuty);
			result = 1;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_NodeDuty on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CopyDic(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ConfigManager configManager = (ConfigManager)obj;
			// CheckObject requires slot 2 to be a Dictionary<int, CopyConfig>. A value of another
			// type throws here, before the assignment, so a failed set leaves CopyDic as it was.
			Dictionary<int, CopyConfig> value = (Dictionary<int, CopyConfig>)ToLua.CheckObject(L, 2, typeof(Dictionary<int, CopyConfig>));
			configManager.CopyDic = value;
			// Setters push nothing, hence zero results.
			result = 0;
		}
		catch (Exception e)
		{

			// Failed writes use the same nil-index message as the getter for this field.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index CopyDic on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ClearDic(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ConfigManager configManager = (ConfigManager)obj;
			// Slot 2 must be a Dictionary<int, CopyClearConfig> before it replaces ClearDic.
			Dictionary<int, CopyClearConfig> value = (Dictionary<int, CopyClearConfig>)ToLua.CheckObject(L, 2, typeof(Dictionary<int, CopyClearConfig>));
			configManager.ClearDic = value;
			result = 0;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ClearDic on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_BaseDuty(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ConfigManager configManager = (ConfigManager)obj;
			// Slot 2 must match m_BaseDuty's type exactly, Dictionary<int, BaseDuty>, or the
			// assignment is skipped by the throw.
			Dictionary<int, BaseDuty> value = (Dictionary<int, BaseDuty>)ToLua.CheckObject(L, 2, typeof(Dictionary<int, BaseDuty>));
			configManager.m_BaseDuty = value;
			result = 0;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_BaseDuty on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_NodeDuty(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ConfigManager configManager = (ConfigManager)obj;
			// The nested dictionary type is checked as a whole before m_NodeDuty is replaced.
			Dictionary<int, Dictionary<int, BaseDuty>> value = (Dictionary<int, Dictionary<int, BaseDuty>>)ToLua.CheckObject(L, 2, typeof(Dictionary<int, Dictionary<int, BaseDuty>>));
			configManager.m_NodeDuty = value;
			result = 0;
		}
		catch (Exception e)
		{

			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_NodeDuty on a nil value");
		}
		return result;
	}
}
