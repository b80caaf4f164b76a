/*
 * Exposes a CopyDataManager instance to Lua. Register fills a Lua class table whose entries each
 * point at a static bridge method. Each bridge reads its arguments off the Lua stack, calls the
 * matching manager method or member, pushes any results and returns how many it pushed. Apart from
 * __eq and strManagerNameChain, every bridge takes the manager itself in stack slot 1, which Lua's
 * colon syntax supplies, so mgr:GetCurrentFloor() arrives with exactly one stack value. Every
 * bridge wraps its work in try/catch, so a bad argument or an exception inside the manager becomes
 * a Lua error instead of unwinding into the native Lua runtime.
 */
using System;
using System.Collections.Generic;
using LitJson;
using LuaFramework;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Holds only static members: a registration routine, one bridge per exposed method, and a getter
/// or setter per exposed member. None of them keep state between calls; all state lives in the
/// CopyDataManager object passed in from Lua.
/// </summary>
public class LuaFramework_CopyDataManagerWrap
{
	/// <summary>
	/// Must run once per LuaState before any script uses these names. Each RegFunction pairs a
	/// Lua-side name with a bridge, and each RegVar pairs a member name with a getter and an
	/// optional setter. The Lua names match the C# names exactly, odd spellings included, so
	/// renaming a manager member means changing the string here as well.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Registers Manager as the base type, so a lookup that misses in this table can continue
		// through whatever the Manager registration exposes.
		L.BeginClass(typeof(CopyDataManager), typeof(Manager));
		L.RegFunction("GetCurrentFloor", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.GetCurrentFloor));
		L.RegFunction("QuestionEffect_Get", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.QuestionEffect_Get));
		L.RegFunction("ShockEffect_Get", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.ShockEffect_Get));
		L.RegFunction("DutyCanAccept_Chk", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.DutyCanAccept_Chk));
		L.RegFunction("DutyWasAccept_Chk", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.DutyWasAccept_Chk));
		L.RegFunction("DutyCanFinish_Chk", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.DutyCanFinish_Chk));
		L.RegFunction("DutyWasCompleted_Chk", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.DutyWasCompleted_Chk));
		L.RegFunction("ConditionWasCompleted_Chk", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.ConditionWasCompleted_Chk));
		L.RegFunction("RefreshConditionStateEffect", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.RefreshConditionStateEffect));
		L.RegFunction("RefreshDutyStateEffect", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.RefreshDutyStateEffect));
		L.RegFunction("onPushConditionUpdate", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.onPushConditionUpdate));
		L.RegFunction("onGetDutyList", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.onGetDutyList));
		L.RegFunction("onDutyUpdate", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.onDutyUpdate));
		L.RegFunction("OnUpdateWhenDutyFinish", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.OnUpdateWhenDutyFinish));
		L.RegFunction("onFinishDuty", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.onFinishDuty));
		L.RegFunction("onFinishDutyNotify", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.onFinishDutyNotify));
		L.RegFunction("onStartDuty", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.onStartDuty));
		L.RegFunction("onDutyUpdateBatch", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.onDutyUpdateBatch));
		L.RegFunction("onDnfAnswer", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.onDnfAnswer));
		L.RegFunction("UpdateConditionData", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.UpdateConditionData));
		L.RegFunction("UpdateDutyData", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.UpdateDutyData));
		L.RegFunction("SetNodeStateInDuty_ChangeEffect", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.SetNodeStateInDuty_ChangeEffect));
		L.RegFunction("SetNodeStateInDuty_GetGameObject", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.SetNodeStateInDuty_GetGameObject));
		L.RegFunction("SetNodeStateInDuty_ChangeColor_Green", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.SetNodeStateInDuty_ChangeColor_Green));
		L.RegFunction("SetNodeStateInDuty_ChangeColor_Red", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.SetNodeStateInDuty_ChangeColor_Red));
		L.RegFunction("getCurrentPosition", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.getCurrentPosition));
		L.RegFunction("setCurrentPosition", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.setCurrentPosition));
		L.RegFunction("UpdateMapItemData", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.UpdateMapItemData));
		L.RegFunction("updateMapItemBuildOccupyState", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.updateMapItemBuildOccupyState));
		L.RegFunction("UpdateRandomMapItemData", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.UpdateRandomMapItemData));
		L.RegFunction("UpdateRandomMonsterData", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.UpdateRandomMonsterData));
		L.RegFunction("getNodeBaseInfo", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.getNodeBaseInfo));
		L.RegFunction("getNodeMonsterInfo", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.getNodeMonsterInfo));
		L.RegFunction("SetModelStartAction", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.SetModelStartAction));
		L.RegFunction("getCopyData", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.getCopyData));
		L.RegFunction("getCopyMonsterObjs", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.getCopyMonsterObjs));
		L.RegFunction("getCurrFloorMonserDic", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.getCurrFloorMonserDic));
		L.RegFunction("GetCopyRandomObj", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.GetCopyRandomObj));
		L.RegFunction("getAdvMonsterObj", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.getAdvMonsterObj));
		L.RegFunction("getCopyCount", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.getCopyCount));
		L.RegFunction("GetAdvCopyData", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.GetAdvCopyData));
		L.RegFunction("GetAdvCopyMonster", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.GetAdvCopyMonster));
		L.RegFunction("GetAdvCopyGift", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.GetAdvCopyGift));
		L.RegFunction("GetAdvCopyBuild", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.GetAdvCopyBuild));
		L.RegFunction("ClearCreateLsit_Empty", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.ClearCreateLsit_Empty));
		L.RegFunction("GetAdvCopyRandomobj", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.GetAdvCopyRandomobj));
		L.RegFunction("GetMonsterIsKill", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.GetMonsterIsKill));
		L.RegFunction("GetMonsterIsKillRandom", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.GetMonsterIsKillRandom));
		L.RegFunction("GetGiftIsPick", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.GetGiftIsPick));
		L.RegFunction("CheckCopyLevelIsPass", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.CheckCopyLevelIsPass));
		L.RegFunction("GetLevelIsCanGO", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.GetLevelIsCanGO));
		L.RegFunction("AdvCopyIsPass", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.AdvCopyIsPass));
		L.RegFunction("AdvCopyIsSweep", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.AdvCopyIsSweep));
		L.RegFunction("DestroyBuildObj", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.DestroyBuildObj));
		L.RegFunction("DestroMonsterObj", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.DestroMonsterObj));
		L.RegFunction("GetModelSaogaoInNodeId", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.GetModelSaogaoInNodeId));
		L.RegFunction("ReleaseRes", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.ReleaseRes));
		L.RegFunction("HideObject", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.HideObject));
		L.RegFunction("GetObject", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.GetObject));
		L.RegFunction("SetObjectVisible", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.SetObjectVisible));
		L.RegFunction("SetRolePosition", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.SetRolePosition));
		L.RegFunction("AddArrowTarget", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.AddArrowTarget));
		L.RegFunction("stopArrowCheck", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.stopArrowCheck));
		L.RegFunction("AddTargetFx", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.AddTargetFx));
		L.RegFunction("RemoveTargetFx", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.RemoveTargetFx));
		L.RegFunction("HasPathTo", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.HasPathTo));
		L.RegFunction("MoveAndTrigger", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.MoveAndTrigger));
		L.RegFunction("SetCopyWishTimesByNodeId", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.SetCopyWishTimesByNodeId));
		L.RegFunction("GetCopyWishTimesByNodeId", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.GetCopyWishTimesByNodeId));
		L.RegFunction("getTargetInfo", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.getTargetInfo));
		L.RegFunction("IsOccupyThis", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.IsOccupyThis));
		L.RegFunction("AddOccupyId", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.AddOccupyId));
		L.RegFunction("NodeIdClear", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.NodeIdClear));
		L.RegFunction("setCopyMainCameraBindState", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.setCopyMainCameraBindState));
		L.RegFunction("getCopyMainCameraBindState", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.getCopyMainCameraBindState));
		L.RegFunction("GetMonsterObj", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.GetMonsterObj));
		L.RegFunction("GetGameObject", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.GetGameObject));
		L.RegFunction("GetGameObject_NodeBaseInfo", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.GetGameObject_NodeBaseInfo));
		L.RegFunction("ShowMapMonsterModel", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.ShowMapMonsterModel));
		L.RegFunction("HideMapMonsterModel", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.HideMapMonsterModel));
		L.RegFunction("GetMapMonsterModel", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.GetMapMonsterModel));
		L.RegFunction("SetCopyMonsterDieHandle", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.SetCopyMonsterDieHandle));
		L.RegFunction("CreateOneMonster", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.CreateOneMonster));
		L.RegFunction("AddKillMonsterCache", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.AddKillMonsterCache));
		L.RegFunction("DeleteKillMonsterCache", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.DeleteKillMonsterCache));
		L.RegFunction("ckeckKillMonsterCache", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.ckeckKillMonsterCache));
		L.RegFunction("UpdateGuildBossNodeId", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.UpdateGuildBossNodeId));
		L.RegFunction("CreateOneEffectInCopy", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.CreateOneEffectInCopy));
		L.RegFunction("CreateOneEffectInUnitPos", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.CreateOneEffectInUnitPos));
		L.RegFunction("DestoryOneEffectInCopy", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.DestoryOneEffectInCopy));
		L.RegFunction("CameraShakeAction", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.CameraShakeAction));
		// Lua's == operator reaches op_Equality through this __eq metamethod when two userdata
		// values are compared.
		L.RegFunction("__eq", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.op_Equality));
		// Lets tostring(mgr) in Lua produce text through ToLua's shared op_ToString helper instead
		// of a bridge defined in this class.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// The setter slot is null, so Lua can read this name but cannot assign it.
		L.RegVar("strManagerNameChain", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.get_strManagerNameChain), null);
		// This line and the RegVar lines below it pass both a getter and a setter, so a Lua read
		// such as mgr.ArrowIndex and a Lua assignment such as mgr.ArrowIndex = 3 each go to the
		// matching bridge.
		L.RegVar("ArrowIndex", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.get_ArrowIndex), new LuaCSFunction(LuaFramework_CopyDataManagerWrap.set_ArrowIndex));
		L.RegVar("DicArrowTarget", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.get_DicArrowTarget), new LuaCSFunction(LuaFramework_CopyDataManagerWrap.set_DicArrowTarget));
		L.RegVar("AdvCopyDic", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.get_AdvCopyDic), new LuaCSFunction(LuaFramework_CopyDataManagerWrap.set_AdvCopyDic));
		L.RegVar("ItemGotCopyDic", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.get_ItemGotCopyDic), new LuaCSFunction(LuaFramework_CopyDataManagerWrap.set_ItemGotCopyDic));
		L.RegVar("MapItemDic", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.get_MapItemDic), new LuaCSFunction(LuaFramework_CopyDataManagerWrap.set_MapItemDic));
		L.RegVar("EffectDic", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.get_EffectDic), new LuaCSFunction(LuaFramework_CopyDataManagerWrap.set_EffectDic));
		L.RegVar("RandomGotCopyDic", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.get_RandomGotCopyDic), new LuaCSFunction(LuaFramework_CopyDataManagerWrap.set_RandomGotCopyDic));
		L.RegVar("MapMonsterDic", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.get_MapMonsterDic), new LuaCSFunction(LuaFramework_CopyDataManagerWrap.set_MapMonsterDic));
		L.RegVar("MapRandomRoleDic", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.get_MapRandomRoleDic), new LuaCSFunction(LuaFramework_CopyDataManagerWrap.set_MapRandomRoleDic));
		L.RegVar("JailInfo", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.get_JailInfo), new LuaCSFunction(LuaFramework_CopyDataManagerWrap.set_JailInfo));
		L.RegVar("ClearInfo", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.get_ClearInfo), new LuaCSFunction(LuaFramework_CopyDataManagerWrap.set_ClearInfo));
		L.RegVar("ClearCreateLsit", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.get_ClearCreateLsit), new LuaCSFunction(LuaFramework_CopyDataManagerWrap.set_ClearCreateLsit));
		L.RegVar("cacheKillMonsterList", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.get_cacheKillMonsterList), new LuaCSFunction(LuaFramework_CopyDataManagerWrap.set_cacheKillMonsterList));
		L.RegVar("m_passdoors", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.get_m_passdoors), new LuaCSFunction(LuaFramework_CopyDataManagerWrap.set_m_passdoors));
		L.RegVar("KillMonsterId", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.get_KillMonsterId), new LuaCSFunction(LuaFramework_CopyDataManagerWrap.set_KillMonsterId));
		L.RegVar("NodeIdDic", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.get_NodeIdDic), new LuaCSFunction(LuaFramework_CopyDataManagerWrap.set_NodeIdDic));
		L.RegVar("Server_DutyData", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.get_Server_DutyData), new LuaCSFunction(LuaFramework_CopyDataManagerWrap.set_Server_DutyData));
		L.RegVar("Server_ConditionData", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.get_Server_ConditionData), new LuaCSFunction(LuaFramework_CopyDataManagerWrap.set_Server_ConditionData));
		L.RegVar("ModelData", new LuaCSFunction(LuaFramework_CopyDataManagerWrap.get_ModelData), new LuaCSFunction(LuaFramework_CopyDataManagerWrap.set_ModelData));
		// Closes the class table that BeginClass opened. Any RegFunction or RegVar meant for this
		// class has to come before this call.
		L.EndClass();
	}

	/// <summary>
	/// Lua call: mgr:GetCurrentFloor(), which returns the floor as a Lua integer. The
	/// MonoPInvokeCallback attribute marks the method as a native-callable delegate target under
	/// ahead-of-time compilation; every bridge in this class carries the same attribute.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCurrentFloor(IntPtr L)
	{
		int result;
		try
		{
			// Exactly one stack value is allowed, the manager. A dot call such as
			// mgr.GetCurrentFloor() leaves the stack empty and fails here.
			ToLua.CheckArgsCount(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int currentFloor = copyDataManager.GetCurrentFloor();
			LuaDLL.lua_pushinteger(L, currentFloor);
			// The bridge returns the count of values pushed for Lua, not the floor itself. A value
			// of 1 means the Lua caller receives one result.
			result = 1;
		}
		catch (Exception e)
		{
			// A wrong receiver from CheckObject, or an exception thrown inside the manager, ends
			// up here. toluaL_exception turns it into a Lua error, and its return value replaces
			// the result count.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Passes an Effect_Question from Lua to the manager and returns the manager's string as the
	/// single Lua result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int QuestionEffect_Get(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			// The non-generic CheckObject tests slot 2 against typeof(Effect_Question) before the
			// cast. An object of another type raises a Lua error rather than an
			// InvalidCastException.
			Effect_Question effect = (Effect_Question)ToLua.CheckObject(L, 2, typeof(Effect_Question));
			string s = copyDataManager.QuestionEffect_Get(effect);
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Same shape as QuestionEffect_Get, but slot 2 must be an Effect_Shock. Passing an
	/// Effect_Question here fails the type check; it is never converted.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShockEffect_Get(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			Effect_Shock effect_Shock = (Effect_Shock)ToLua.CheckObject(L, 2, typeof(Effect_Shock));
			string s = copyDataManager.ShockEffect_Get(effect_Shock);
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Lua call: mgr:DutyCanAccept_Chk(id). Returns true or false from the manager's acceptance
	/// check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DutyCanAccept_Chk(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			// luaL_checknumber yields a double and the cast truncates toward zero, so 12.9 becomes
			// 12 and -3.5 becomes -3. A non-numeric argument raises a Lua error before the manager
			// is called.
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			bool b = copyDataManager.DutyCanAccept_Chk(num);
			// lua_pushboolean hands Lua a real boolean, so Lua code should test the result
			// directly rather than compare it with 1 or 0.
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Already-accepted counterpart of DutyCanAccept_Chk, with the same layout: one numeric id
	/// after the receiver and one boolean back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DutyWasAccept_Chk(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			bool b = copyDataManager.DutyWasAccept_Chk(num);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Three stack values: manager, condition type, condition id, in that order. Both numbers pass
	/// the same numeric check, so swapping them in Lua is not caught here; the manager simply tests
	/// different values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DutyCanFinish_Chk(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int dutyConditionType = (int)LuaDLL.luaL_checknumber(L, 2);
			int dutyConditionId = (int)LuaDLL.luaL_checknumber(L, 3);
			bool b = copyDataManager.DutyCanFinish_Chk(dutyConditionType, dutyConditionId);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Single-id completion query. Slot 2 becomes dutyConditionId after truncation to int, and the
	/// manager's boolean is the only Lua result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DutyWasCompleted_Chk(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int dutyConditionId = (int)LuaDLL.luaL_checknumber(L, 2);
			bool b = copyDataManager.DutyWasCompleted_Chk(dutyConditionId);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Same two-slot layout as DutyWasCompleted_Chk. Only the manager method that receives the id
	/// differs, so Lua code must choose the right name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ConditionWasCompleted_Chk(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int dutyConditionId = (int)LuaDLL.luaL_checknumber(L, 2);
			bool b = copyDataManager.ConditionWasCompleted_Chk(dutyConditionId);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Four stack values: manager, condition type number, a BaseDuty object, and a boolean for
	/// canExcuteFinish. The manager returns an int, which is pushed back as the one Lua result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RefreshConditionStateEffect(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int dutyConditionType = (int)LuaDLL.luaL_checknumber(L, 2);
			// The generic CheckObject<BaseDuty> requires a BaseDuty userdata in slot 3, so a plain
			// Lua number or table there raises an error.
			BaseDuty baseDuty = (BaseDuty)ToLua.CheckObject<BaseDuty>(L, 3);
			bool canExcuteFinish = LuaDLL.luaL_checkboolean(L, 4);
			int num = copyDataManager.RefreshConditionStateEffect(dutyConditionType, baseDuty, canExcuteFinish);
			LuaDLL.lua_pushinteger(L, num);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Duty-level refresh. It takes an id and the canExcuteFinish flag and returns no values,
	/// unlike the condition-level bridge above it, which returns an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RefreshDutyStateEffect(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int dutyId = (int)LuaDLL.luaL_checknumber(L, 2);
			bool canExcuteFinish = LuaDLL.luaL_checkboolean(L, 3);
			copyDataManager.RefreshDutyStateEffect(dutyId, canExcuteFinish);
			// A result of 0 means the Lua caller receives no return values, not a zero.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards a NetMessageEvent from Lua to the manager's condition-update handler. The event
	/// must already be a NetMessageEvent object, which CheckObject&lt;NetMessageEvent&gt; confirms
	/// before the call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int onPushConditionUpdate(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			NetMessageEvent netMessageEvent = (NetMessageEvent)ToLua.CheckObject<NetMessageEvent>(L, 2);
			copyDataManager.onPushConditionUpdate(netMessageEvent);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Duty-list message handler with the two-slot layout of manager plus event. It pushes nothing,
	/// so anything the handler does is visible only through later reads of the manager.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int onGetDutyList(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			NetMessageEvent netMessageEvent = (NetMessageEvent)ToLua.CheckObject<NetMessageEvent>(L, 2);
			copyDataManager.onGetDutyList(netMessageEvent);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Routes one duty-update event. onDutyUpdateBatch below accepts exactly the same argument
	/// types, so nothing here checks which of the two a given event belongs to.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int onDutyUpdate(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			NetMessageEvent netMessageEvent = (NetMessageEvent)ToLua.CheckObject<NetMessageEvent>(L, 2);
			copyDataManager.onDutyUpdate(netMessageEvent);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a numeric task id instead of a message event. mgr:OnUpdateWhenDutyFinish(7) passes
	/// taskID = 7, and 7.8 would also arrive as 7.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdateWhenDutyFinish(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int taskID = (int)LuaDLL.luaL_checknumber(L, 2);
			copyDataManager.OnUpdateWhenDutyFinish(taskID);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Finish-message bridge. An exception thrown while the manager handles the event reaches Lua
	/// as an error raised by this call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int onFinishDuty(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			NetMessageEvent netMessageEvent = (NetMessageEvent)ToLua.CheckObject<NetMessageEvent>(L, 2);
			copyDataManager.onFinishDuty(netMessageEvent);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Notification variant of onFinishDuty with identical arguments. Both are separate Lua
	/// entries, so a script can invoke either handler on its own.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int onFinishDutyNotify(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			NetMessageEvent netMessageEvent = (NetMessageEvent)ToLua.CheckObject<NetMessageEvent>(L, 2);
			copyDataManager.onFinishDutyNotify(netMessageEvent);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Start-message bridge. Calling it without an event fails the exact two-value count check
	/// before any cast is tried.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int onStartDuty(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			NetMessageEvent netMessageEvent = (NetMessageEvent)ToLua.CheckObject<NetMessageEvent>(L, 2);
			copyDataManager.onStartDuty(netMessageEvent);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Batch form of onDutyUpdate. The bridge does no looping itself; it passes the whole event to
	/// the manager in one call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int onDutyUpdateBatch(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			NetMessageEvent netMessageEvent = (NetMessageEvent)ToLua.CheckObject<NetMessageEvent>(L, 2);
			copyDataManager.onDutyUpdateBatch(netMessageEvent);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Answer-message bridge with the same manager-plus-NetMessageEvent layout. It returns nothing
	/// to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int onDnfAnswer(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			NetMessageEvent netMessageEvent = (NetMessageEvent)ToLua.CheckObject<NetMessageEvent>(L, 2);
			copyDataManager.onDnfAnswer(netMessageEvent);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Three stack values: manager, a copy id number, and a LitJson JsonData object. The JsonData
	/// must already exist as a C# object; this bridge does not build one from a Lua table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateConditionData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int copyId = (int)LuaDLL.luaL_checknumber(L, 2);
			JsonData data = (JsonData)ToLua.CheckObject<JsonData>(L, 3);
			copyDataManager.UpdateConditionData(copyId, data);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Duty-side twin of UpdateConditionData with the same copy id and JsonData layout. The two
	/// entries differ only in which manager method they call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateDutyData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int copyId = (int)LuaDLL.luaL_checknumber(L, 2);
			JsonData data = (JsonData)ToLua.CheckObject<JsonData>(L, 3);
			copyDataManager.UpdateDutyData(copyId, data);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Node id in slot 2, then a BaseDuty in slot 3. Unlike RefreshConditionStateEffect, no type
	/// number comes before the duty object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetNodeStateInDuty_ChangeEffect(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int nodeId = (int)LuaDLL.luaL_checknumber(L, 2);
			BaseDuty bd = (BaseDuty)ToLua.CheckObject<BaseDuty>(L, 3);
			copyDataManager.SetNodeStateInDuty_ChangeEffect(nodeId, bd);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Reads rather than writes: it returns the GameObject the manager gives for the node id as a
	/// single Lua result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetNodeStateInDuty_GetGameObject(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int nodeId = (int)LuaDLL.luaL_checknumber(L, 2);
			GameObject go = copyDataManager.SetNodeStateInDuty_GetGameObject(nodeId);
			ToLua.PushSealed(L, go);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Node colour call that takes only the node id, with no colour argument and no Lua result. The
	/// red variant below uses the same layout.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetNodeStateInDuty_ChangeColor_Green(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int nodeId = (int)LuaDLL.luaL_checknumber(L, 2);
			copyDataManager.SetNodeStateInDuty_ChangeColor_Green(nodeId);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Red counterpart of the previous bridge: a single node id truncated to int, nothing returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetNodeStateInDuty_ChangeColor_Red(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int nodeId = (int)LuaDLL.luaL_checknumber(L, 2);
			copyDataManager.SetNodeStateInDuty_ChangeColor_Red(nodeId);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the manager's Vector3 position. ToLua's Vector3 overload of Push places it on the
	/// stack as the one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getCurrentPosition(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			Vector3 currentPosition = copyDataManager.getCurrentPosition();
			ToLua.Push(L, currentPosition);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes only x and z, with no y argument. mgr:setCurrentPosition(3.5, -2) passes x = 3.5f and
	/// z = -2f after narrowing from the Lua double to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setCurrentPosition(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			float x = (float)LuaDLL.luaL_checknumber(L, 2);
			float z = (float)LuaDLL.luaL_checknumber(L, 3);
			copyDataManager.setCurrentPosition(x, z);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Item id in slot 2 and a TriggerType in slot 3. The TriggerType is checked against
	/// typeof(TriggerType) by the non-generic CheckObject and then unboxed by the cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateMapItemData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int itemId = (int)LuaDLL.luaL_checknumber(L, 2);
			TriggerType type = (TriggerType)ToLua.CheckObject(L, 3, typeof(TriggerType));
			copyDataManager.UpdateMapItemData(itemId, type);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Four required stack values: manager, node id, TriggerType and a boolean flag. Leaving out
	/// the flag fails the count check instead of defaulting it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int updateMapItemBuildOccupyState(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int nodeId = (int)LuaDLL.luaL_checknumber(L, 2);
			TriggerType type = (TriggerType)ToLua.CheckObject(L, 3, typeof(TriggerType));
			bool flag = LuaDLL.luaL_checkboolean(L, 4);
			copyDataManager.updateMapItemBuildOccupyState(nodeId, type, flag);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// The TriggerType sits between the two numbers: node id, then type, then random id. Both ids
	/// are truncated to int separately.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateRandomMapItemData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int nodeId = (int)LuaDLL.luaL_checknumber(L, 2);
			TriggerType type = (TriggerType)ToLua.CheckObject(L, 3, typeof(TriggerType));
			int randomId = (int)LuaDLL.luaL_checknumber(L, 4);
			copyDataManager.UpdateRandomMapItemData(nodeId, type, randomId);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// The object comes first here: slot 2 is a CopyRandomObj and slot 3 the node id, the reverse
	/// of the id-first bridges above it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateRandomMonsterData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			CopyRandomObj randomObj = (CopyRandomObj)ToLua.CheckObject<CopyRandomObj>(L, 2);
			int nodeId = (int)LuaDLL.luaL_checknumber(L, 3);
			copyDataManager.UpdateRandomMonsterData(randomObj, nodeId);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Looks up node data by copy id and then node id. Both numbers are required, and the
	/// NodeBaseInfo comes back as a single result through PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getNodeBaseInfo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int copyId = (int)LuaDLL.luaL_checknumber(L, 2);
			int nodeId = (int)LuaDLL.luaL_checknumber(L, 3);
			NodeBaseInfo nodeBaseInfo = copyDataManager.getNodeBaseInfo(copyId, nodeId);
			ToLua.PushObject(L, nodeBaseInfo);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// A monster id goes in and a MonsterLuaInfo object comes back as the one Lua result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getNodeMonsterInfo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int monsterId = (int)LuaDLL.luaL_checknumber(L, 2);
			MonsterLuaInfo nodeMonsterInfo = copyDataManager.getNodeMonsterInfo(monsterId);
			ToLua.PushObject(L, nodeMonsterInfo);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a monster id and a GameObject. Slot 3 is checked against typeof(GameObject), so
	/// passing a component in place of its GameObject fails the check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetModelStartAction(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int monsterId = (int)LuaDLL.luaL_checknumber(L, 2);
			GameObject go = (GameObject)ToLua.CheckObject(L, 3, typeof(GameObject));
			copyDataManager.SetModelStartAction(monsterId, go);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes no arguments beyond the receiver and returns the manager's RoleCopyData object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getCopyData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			RoleCopyData copyData = copyDataManager.getCopyData();
			ToLua.PushObject(L, copyData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// A floor number goes in and a Dictionary&lt;int, CopyMonsterObj&gt; comes out. Lua receives
	/// the C# dictionary object itself, pushed with PushSealed, rather than a Lua table built from
	/// it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getCopyMonsterObjs(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int floor = (int)LuaDLL.luaL_checknumber(L, 2);
			Dictionary<int, CopyMonsterObj> copyMonsterObjs = copyDataManager.getCopyMonsterObjs(floor);
			ToLua.PushSealed(L, copyMonsterObjs);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the same dictionary type as getCopyMonsterObjs but takes no floor argument, so only
	/// the manager decides which dictionary comes back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getCurrFloorMonserDic(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			Dictionary<int, CopyMonsterObj> currFloorMonserDic = copyDataManager.getCurrFloorMonserDic();
			ToLua.PushSealed(L, currFloorMonserDic);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns an int rather than a CopyRandomObj object: the manager's integer result for the
	/// floor is pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCopyRandomObj(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int floor = (int)LuaDLL.luaL_checknumber(L, 2);
			int copyRandomObj = copyDataManager.GetCopyRandomObj(floor);
			LuaDLL.lua_pushinteger(L, copyRandomObj);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Two numeric keys, i from slot 2 and j from slot 3, in that order, select one CopyMonsterObj.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getAdvMonsterObj(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int i = (int)LuaDLL.luaL_checknumber(L, 2);
			int j = (int)LuaDLL.luaL_checknumber(L, 3);
			CopyMonsterObj advMonsterObj = copyDataManager.getAdvMonsterObj(i, j);
			ToLua.PushObject(L, advMonsterObj);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the manager's count as a Lua integer. No argument is allowed after the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getCopyCount(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int copyCount = copyDataManager.getCopyCount();
			LuaDLL.lua_pushinteger(L, copyCount);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes an advId and returns a Dictionary&lt;int, CopyMonsterObj&gt;, the same type as the
	/// inner values of the AdvCopyDic member registered above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAdvCopyData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int advId = (int)LuaDLL.luaL_checknumber(L, 2);
			Dictionary<int, CopyMonsterObj> advCopyData = copyDataManager.GetAdvCopyData(advId);
			ToLua.PushSealed(L, advCopyData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// The first number is i and the second a monster id; one CopyMonsterObj comes back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAdvCopyMonster(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int i = (int)LuaDLL.luaL_checknumber(L, 2);
			int monsterId = (int)LuaDLL.luaL_checknumber(L, 3);
			CopyMonsterObj advCopyMonster = copyDataManager.GetAdvCopyMonster(i, monsterId);
			ToLua.PushObject(L, advCopyMonster);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// The TriggerType comes first, then the advId, so the order differs from the id-first item
	/// bridges. Returns a CopyGiftObj.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAdvCopyGift(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			TriggerType type = (TriggerType)ToLua.CheckObject(L, 2, typeof(TriggerType));
			int advId = (int)LuaDLL.luaL_checknumber(L, 3);
			CopyGiftObj advCopyGift = copyDataManager.GetAdvCopyGift(type, advId);
			ToLua.PushObject(L, advCopyGift);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Same TriggerType-then-advId layout as GetAdvCopyGift, but returns a CopyBuildObj.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAdvCopyBuild(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			TriggerType type = (TriggerType)ToLua.CheckObject(L, 2, typeof(TriggerType));
			int advId = (int)LuaDLL.luaL_checknumber(L, 3);
			CopyBuildObj advCopyBuild = copyDataManager.GetAdvCopyBuild(type, advId);
			ToLua.PushObject(L, advCopyBuild);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Receiver-only call with no result. Any extra argument after the manager makes the count
	/// check fail.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearCreateLsit_Empty(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			copyDataManager.ClearCreateLsit_Empty();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// An advId goes in and a CopyRandomObj comes back through PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAdvCopyRandomobj(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int advId = (int)LuaDLL.luaL_checknumber(L, 2);
			CopyRandomObj advCopyRandomobj = copyDataManager.GetAdvCopyRandomobj(advId);
			ToLua.PushObject(L, advCopyRandomobj);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Floor first, then monster id; the manager's boolean is the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMonsterIsKill(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int floor = (int)LuaDLL.luaL_checknumber(L, 2);
			int monsterId = (int)LuaDLL.luaL_checknumber(L, 3);
			bool monsterIsKill = copyDataManager.GetMonsterIsKill(floor, monsterId);
			LuaDLL.lua_pushboolean(L, monsterIsKill);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Same layout as GetMonsterIsKill. Only the manager method behind it differs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMonsterIsKillRandom(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int floor = (int)LuaDLL.luaL_checknumber(L, 2);
			int monsterId = (int)LuaDLL.luaL_checknumber(L, 3);
			bool monsterIsKillRandom = copyDataManager.GetMonsterIsKillRandom(floor, monsterId);
			LuaDLL.lua_pushboolean(L, monsterIsKillRandom);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a single gift id with no floor argument and returns a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetGiftIsPick(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int giftId = (int)LuaDLL.luaL_checknumber(L, 2);
			bool giftIsPick = copyDataManager.GetGiftIsPick(giftId);
			LuaDLL.lua_pushboolean(L, giftIsPick);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Level check: one level id in, one boolean out.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckCopyLevelIsPass(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int levelId = (int)LuaDLL.luaL_checknumber(L, 2);
			bool b = copyDataManager.CheckCopyLevelIsPass(levelId);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Same one-level-id layout as CheckCopyLevelIsPass, calling the manager's separate
	/// GetLevelIsCanGO test.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLevelIsCanGO(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int levelId = (int)LuaDLL.luaL_checknumber(L, 2);
			bool levelIsCanGO = copyDataManager.GetLevelIsCanGO(levelId);
			LuaDLL.lua_pushboolean(L, levelIsCanGO);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes an advId and returns the manager's boolean pass state for it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AdvCopyIsPass(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int advId = (int)LuaDLL.luaL_checknumber(L, 2);
			bool b = copyDataManager.AdvCopyIsPass(advId);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Same advId-to-boolean layout as AdvCopyIsPass, routed to the sweep check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AdvCopyIsSweep(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int advId = (int)LuaDLL.luaL_checknumber(L, 2);
			bool b = copyDataManager.AdvCopyIsSweep(advId);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Floor and key, in that order, both truncated to int. DestroMonsterObj below takes only a
	/// key, so the two calls are not interchangeable.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DestroyBuildObj(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int floor = (int)LuaDLL.luaL_checknumber(L, 2);
			int key = (int)LuaDLL.luaL_checknumber(L, 3);
			copyDataManager.DestroyBuildObj(floor, key);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a single key with no floor argument and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DestroMonsterObj(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int key = (int)LuaDLL.luaL_checknumber(L, 2);
			copyDataManager.DestroMonsterObj(key);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// A node id goes in and the manager's int result comes back as a Lua integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetModelSaogaoInNodeId(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int nodeId = (int)LuaDLL.luaL_checknumber(L, 2);
			int modelSaogaoInNodeId = copyDataManager.GetModelSaogaoInNodeId(nodeId);
			LuaDLL.lua_pushinteger(L, modelSaogaoInNodeId);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Receiver-only call that returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReleaseRes(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			copyDataManager.ReleaseRes();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes an integer objindex. HideObject, GetObject and SetObjectVisible below all share this
	/// index argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HideObject(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int objindex = (int)LuaDLL.luaL_checknumber(L, 2);
			copyDataManager.HideObject(objindex);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetObject(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int objindex = (int)LuaDLL.luaL_checknumber(L, 2);
			GameObject @object = copyDataManager.GetObject(objindex);
			ToLua.PushSealed(L, @object);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// objindex plus a boolean visibility flag, both required; nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetObjectVisible(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int objindex = (int)LuaDLL.luaL_checknumber(L, 2);
			bool flag = LuaDLL.luaL_checkboolean(L, 3);
			copyDataManager.SetObjectVisible(objindex, flag);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Slot 2 is read with ToLua.ToVector3, so the Lua side passes one Vector3 value, not three
	/// separate numbers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetRolePosition(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			Vector3 position = ToLua.ToVector3(L, 2);
			copyDataManager.SetRolePosition(position);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// The only bridge here that picks between C# overloads. The number of stack values decides
	/// which AddArrowTarget is called.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddArrowTarget(IntPtr L)
	{
		int result;
		try
		{
			// There is no CheckArgsCount here, because the stack size itself is the overload
			// selector.
			int num = LuaDLL.lua_gettop(L);
			int num2;
			// Two values: the manager and a single ArrowTargetInfo object.
			if (num == 2)
			{
				CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
				ArrowTargetInfo arrowInfo = (ArrowTargetInfo)ToLua.CheckObject<ArrowTargetInfo>(L, 2);
				copyDataManager.AddArrowTarget(arrowInfo);
				num2 = 0;
			}
			else if (num == 7)
			{
				// Seven values: manager, arrow id, a List<Vector3> of positions, a List<int> of
				// targets, a List<float>, a List<string>, and a show flag. Each list must be the
				// matching C# List<T> object so that it passes its type check.
				CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
				int arrowId = (int)LuaDLL.luaL_checknumber(L, 2);
				List<Vector3> posList = (List<Vector3>)ToLua.CheckObject(L, 3, typeof(List<Vector3>));
				List<int> arrowTargetList = (List<int>)ToLua.CheckObject(L, 4, typeof(List<int>));
				List<float> end = (List<float>)ToLua.CheckObject(L, 5, typeof(List<float>));
				List<string> endangle = (List<string>)ToLua.CheckObject(L, 6, typeof(List<string>));
				bool showarrow = LuaDLL.luaL_checkboolean(L, 7);
				copyDataManager.AddArrowTarget(arrowId, posList, arrowTargetList, end, endangle, showarrow);
				num2 = 0;
			}
			else
			{
				// Any other count, for example three arguments, raises a Lua error that names the
				// method instead of guessing an overload.
				num2 = LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.CopyDataManager.AddArrowTarget");
			}
			// Both overloads push nothing, so num2 is 0 on success and holds luaL_throw's return
			// value only on the error path.
			result = num2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes one numeric argument after the receiver and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int stopArrowCheck(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			copyDataManager.stopArrowCheck(num);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes an integer key and returns nothing; RemoveTargetFx below takes a key the same way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddTargetFx(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int key = (int)LuaDLL.luaL_checknumber(L, 2);
			copyDataManager.AddTargetFx(key);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Key-based removal with the same layout as AddTargetFx.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveTargetFx(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int key = (int)LuaDLL.luaL_checknumber(L, 2);
			copyDataManager.RemoveTargetFx(key);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes three coordinates, kept as floats after narrowing from double, so fractional positions
	/// reach the manager intact, and returns a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HasPathTo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			float tempX = (float)LuaDLL.luaL_checknumber(L, 2);
			float tempY = (float)LuaDLL.luaL_checknumber(L, 3);
			// All three axes are required here, unlike setCurrentPosition, which takes only x and
			// z.
			float tempZ = (float)LuaDLL.luaL_checknumber(L, 4);
			bool b = copyDataManager.HasPathTo(tempX, tempY, tempZ);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes three coordinates and a trigger type string. Unlike HasPathTo, the coordinates are
	/// cast to int, so (2.9, 0, -1.6) reaches the manager as (2, 0, -1).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MoveAndTrigger(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 5);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int tempX = (int)LuaDLL.luaL_checknumber(L, 2);
			int tempY = (int)LuaDLL.luaL_checknumber(L, 3);
			int tempZ = (int)LuaDLL.luaL_checknumber(L, 4);
			// CheckString requires a Lua string or a value Lua can convert to one in slot 5.
			string triggertype = ToLua.CheckString(L, 5);
			copyDataManager.MoveAndTrigger(tempX, tempY, tempZ, triggertype);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Node id and new value, both truncated to int; nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCopyWishTimesByNodeId(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int nodeId = (int)LuaDLL.luaL_checknumber(L, 2);
			int newValue = (int)LuaDLL.luaL_checknumber(L, 3);
			copyDataManager.SetCopyWishTimesByNodeId(nodeId, newValue);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Reads the value stored by SetCopyWishTimesByNodeId for a node id and returns it as a Lua
	/// integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCopyWishTimesByNodeId(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int nodeId = (int)LuaDLL.luaL_checknumber(L, 2);
			int copyWishTimesByNodeId = copyDataManager.GetCopyWishTimesByNodeId(nodeId);
			LuaDLL.lua_pushinteger(L, copyWishTimesByNodeId);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Receiver-only call that returns a TargetInfo object as the one Lua result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getTargetInfo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			TargetInfo currentTargetInfo = copyDataManager.getTargetInfo();
			ToLua.PushObject(L, currentTargetInfo);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// A node id goes in and the manager's boolean for it comes back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsOccupyThis(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int nodeId = (int)LuaDLL.luaL_checknumber(L, 2);
			bool b = copyDataManager.IsOccupyThis(nodeId);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a node id and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddOccupyId(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int nodeId = (int)LuaDLL.luaL_checknumber(L, 2);
			copyDataManager.AddOccupyId(nodeId);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Receiver-only call with no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int NodeIdClear(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			copyDataManager.NodeIdClear();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a single boolean flag; getCopyMainCameraBindState below returns a boolean in the other
	/// direction.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setCopyMainCameraBindState(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			bool flag = LuaDLL.luaL_checkboolean(L, 2);
			copyDataManager.setCopyMainCameraBindState(flag);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the manager's boolean as the one Lua result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getCopyMainCameraBindState(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			bool copyMainCameraBindState = copyDataManager.getCopyMainCameraBindState();
			LuaDLL.lua_pushboolean(L, copyMainCameraBindState);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// A node id goes in and a GameObject comes back. The C# parameter here is spelled nodeid.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMonsterObj(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int nodeid = (int)LuaDLL.luaL_checknumber(L, 2);
			GameObject monsterObj = copyDataManager.GetMonsterObj(nodeid);
			ToLua.PushSealed(L, monsterObj);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Same node-id-to-GameObject layout as GetMonsterObj, calling the manager's GetGameObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetGameObject(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int nodeId = (int)LuaDLL.luaL_checknumber(L, 2);
			GameObject gameObject = copyDataManager.GetGameObject(nodeId);
			ToLua.PushSealed(L, gameObject);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes only a node id, with no copy id, and returns a NodeBaseInfo. getNodeBaseInfo above
	/// needs both ids.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetGameObject_NodeBaseInfo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int nodeId = (int)LuaDLL.luaL_checknumber(L, 2);
			NodeBaseInfo gameObject_NodeBaseInfo = copyDataManager.GetGameObject_NodeBaseInfo(nodeId);
			ToLua.PushObject(L, gameObject_NodeBaseInfo);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a node id and returns nothing; HideMapMonsterModel below has the same layout.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShowMapMonsterModel(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int nodeId = (int)LuaDLL.luaL_checknumber(L, 2);
			copyDataManager.ShowMapMonsterModel(nodeId);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a node id and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HideMapMonsterModel(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int nodeId = (int)LuaDLL.luaL_checknumber(L, 2);
			copyDataManager.HideMapMonsterModel(nodeId);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the GameObject the manager gives for a node id.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMapMonsterModel(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int nodeId = (int)LuaDLL.luaL_checknumber(L, 2);
			GameObject mapMonsterModel = copyDataManager.GetMapMonsterModel(nodeId);
			ToLua.PushSealed(L, mapMonsterModel);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Floor then monster id, both truncated to int; nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCopyMonsterDieHandle(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int floor = (int)LuaDLL.luaL_checknumber(L, 2);
			int monsterId = (int)LuaDLL.luaL_checknumber(L, 3);
			copyDataManager.SetCopyMonsterDieHandle(floor, monsterId);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// The only bridge that returns two values. Lua form: local go, v =
	/// mgr:CreateOneMonster(monsterId, n, 1.5).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateOneMonster(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int monsterId = (int)LuaDLL.luaL_checknumber(L, 2);
			int num = (int)LuaDLL.luaL_checknumber(L, 3);
			float num2 = (float)LuaDLL.luaL_checknumber(L, 4);
			// num2 is passed by ref, so whatever the manager leaves in it, or 1.5 unchanged in the
			// example, becomes the second Lua result.
			GameObject go = copyDataManager.CreateOneMonster(monsterId, num, ref num2);
			ToLua.PushSealed(L, go);
			LuaDLL.lua_pushnumber(L, (double)num2);
			// Two values were pushed, the GameObject and then the float as a Lua number, so the
			// count is 2 and the Lua caller receives them in that order.
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a file_id truncated to int; DeleteKillMonsterCache and ckeckKillMonsterCache below
	/// take the same id.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddKillMonsterCache(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int file_id = (int)LuaDLL.luaL_checknumber(L, 2);
			copyDataManager.AddKillMonsterCache(file_id);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a file_id and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DeleteKillMonsterCache(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int file_id = (int)LuaDLL.luaL_checknumber(L, 2);
			copyDataManager.DeleteKillMonsterCache(file_id);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a file_id and returns a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ckeckKillMonsterCache(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			int file_id = (int)LuaDLL.luaL_checknumber(L, 2);
			bool b = copyDataManager.ckeckKillMonsterCache(file_id);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Receiver-only call with no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateGuildBossNodeId(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			copyDataManager.UpdateGuildBossNodeId();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a path string and a Vector3 and returns the resulting GameObject. That object is what
	/// DestoryOneEffectInCopy below expects.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateOneEffectInCopy(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			string path = ToLua.CheckString(L, 2);
			Vector3 pos = ToLua.ToVector3(L, 3);
			GameObject go = copyDataManager.CreateOneEffectInCopy(path, pos);
			ToLua.PushSealed(L, go);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a path, an Id and a parentPath, all required, and returns nothing to Lua, unlike
	/// CreateOneEffectInCopy.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateOneEffectInUnitPos(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			string path = ToLua.CheckString(L, 2);
			int Id = (int)LuaDLL.luaL_checknumber(L, 3);
			string parentPath = ToLua.CheckString(L, 4);
			copyDataManager.CreateOneEffectInUnitPos(path, Id, parentPath);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes the GameObject to pass to the manager, checked against typeof(GameObject).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DestoryOneEffectInCopy(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			GameObject effect = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			copyDataManager.DestoryOneEffectInCopy(effect);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Receiver-only call with no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CameraShakeAction(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)ToLua.CheckObject<CopyDataManager>(L, 1);
			copyDataManager.CameraShakeAction();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Backs the __eq entry. Neither operand is required to be a CopyDataManager; both are treated
	/// as UnityEngine.Object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check. A value that is not a UnityEngine.Object makes the cast
			// throw, and the catch turns that into a Lua error.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == is used, so a destroyed object compares equal to null, where
			// plain reference equality would say they differ.
			bool b = x == y;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Reads the static CopyDataManager.strManagerNameChain and ignores the stack, so it works
	/// whether or not a manager is passed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_strManagerNameChain(IntPtr L)
	{
		int result;
		try
		{
			LuaDLL.lua_pushstring(L, CopyDataManager.strManagerNameChain);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter pattern shared by every get_ bridge below: slot 1 is the receiver and one value is
	/// pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ArrowIndex(IntPtr L)
	{
		// obj is declared outside the try so the catch can hand it to toluaL_exception along with
		// the member-specific message.
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// A plain cast with no CheckObject, so a receiver of another type throws here and is
			// reported through the catch.
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			int arrowIndex = copyDataManager.ArrowIndex;
			LuaDLL.lua_pushinteger(L, arrowIndex);
			result = 1;
		}
		catch (Exception e)
		{
			// The message text names this member, so each getter and setter passes its own string.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ArrowIndex on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns the Dictionary&lt;int, ArrowTargetInfo&gt; held by the manager as a single object
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DicArrowTarget(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			Dictionary<int, ArrowTargetInfo> dicArrowTarget = copyDataManager.DicArrowTarget;
			ToLua.PushSealed(L, dicArrowTarget);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index DicArrowTarget on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns the nested Dictionary&lt;int, Dictionary&lt;int, CopyMonsterObj&gt;&gt;. Its inner
	/// values have the same type as the result of GetAdvCopyData.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AdvCopyDic(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			Dictionary<int, Dictionary<int, CopyMonsterObj>> advCopyDic = copyDataManager.AdvCopyDic;
			ToLua.PushSealed(L, advCopyDic);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index AdvCopyDic on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The outer key is a TriggerType and the inner map is Dictionary&lt;int, ItemBase&gt;; both
	/// are reached through the one object returned here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ItemGotCopyDic(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			Dictionary<TriggerType, Dictionary<int, ItemBase>> itemGotCopyDic = copyDataManager.ItemGotCopyDic;
			ToLua.PushSealed(L, itemGotCopyDic);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ItemGotCopyDic on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Keyed first by TriggerType and then by int, ending in GameObject values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_MapItemDic(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			Dictionary<TriggerType, Dictionary<int, GameObject>> mapItemDic = copyDataManager.MapItemDic;
			ToLua.PushSealed(L, mapItemDic);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index MapItemDic on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns the int-to-GameObject EffectDic.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EffectDic(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			Dictionary<int, GameObject> effectDic = copyDataManager.EffectDic;
			ToLua.PushSealed(L, effectDic);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index EffectDic on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns the int-keyed dictionary of CopyRandomObj values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_RandomGotCopyDic(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			Dictionary<int, CopyRandomObj> randomGotCopyDic = copyDataManager.RandomGotCopyDic;
			ToLua.PushSealed(L, randomGotCopyDic);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index RandomGotCopyDic on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns the int-to-GameObject MapMonsterDic.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_MapMonsterDic(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			Dictionary<int, GameObject> mapMonsterDic = copyDataManager.MapMonsterDic;
			ToLua.PushSealed(L, mapMonsterDic);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index MapMonsterDic on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns a Dictionary&lt;int, int&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_MapRandomRoleDic(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			Dictionary<int, int> mapRandomRoleDic = copyDataManager.MapRandomRoleDic;
			ToLua.PushSealed(L, mapRandomRoleDic);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index MapRandomRoleDic on a nil value");
		}
		return result;
	}

	/// <summary>
	/// JailInfo is pushed with PushObject, the same call used for the class-typed method results
	/// above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_JailInfo(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			JailInfo jailInfo = copyDataManager.JailInfo;
			ToLua.PushObject(L, jailInfo);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index JailInfo on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Pushes the manager's ClearInfo object as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ClearInfo(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			ClearInfo clearInfo = copyDataManager.ClearInfo;
			ToLua.PushObject(L, clearInfo);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ClearInfo on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns a Dictionary&lt;int, CopyMapMonstarConfig&gt;; ClearCreateLsit_Empty is a separate
	/// method entry under a similar name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ClearCreateLsit(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			Dictionary<int, CopyMapMonstarConfig> clearCreateLsit = copyDataManager.ClearCreateLsit;
			ToLua.PushSealed(L, clearCreateLsit);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ClearCreateLsit on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Despite its name, the member is a Dictionary&lt;int, int&gt;, not a list.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cacheKillMonsterList(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			Dictionary<int, int> cacheKillMonsterList = copyDataManager.cacheKillMonsterList;
			ToLua.PushSealed(L, cacheKillMonsterList);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index cacheKillMonsterList on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns the int-to-GameObject m_passdoors dictionary.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_passdoors(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			Dictionary<int, GameObject> m_passdoors = copyDataManager.m_passdoors;
			ToLua.PushSealed(L, m_passdoors);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_passdoors on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns a plain int pushed as a Lua integer, like the ArrowIndex getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_KillMonsterId(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			int killMonsterId = copyDataManager.KillMonsterId;
			LuaDLL.lua_pushinteger(L, killMonsterId);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index KillMonsterId on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns the Dictionary&lt;int, int&gt; exposed as NodeIdDic.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NodeIdDic(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			Dictionary<int, int> nodeIdDic = copyDataManager.NodeIdDic;
			ToLua.PushSealed(L, nodeIdDic);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index NodeIdDic on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns the Dictionary&lt;int, DutyData&gt; exposed as Server_DutyData.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Server_DutyData(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			Dictionary<int, DutyData> server_DutyData = copyDataManager.Server_DutyData;
			ToLua.PushSealed(L, server_DutyData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Server_DutyData on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns the Dictionary&lt;int, ConditionData&gt; exposed as Server_ConditionData.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Server_ConditionData(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			Dictionary<int, ConditionData> server_ConditionData = copyDataManager.Server_ConditionData;
			ToLua.PushSealed(L, server_ConditionData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Server_ConditionData on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns the Dictionary&lt;int, ModelChangeInfo&gt; exposed as ModelData.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ModelData(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			Dictionary<int, ModelChangeInfo> modelData = copyDataManager.ModelData;
			ToLua.PushSealed(L, modelData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ModelData on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter pattern shared by every set_ bridge below: slot 1 is the receiver and slot 2 the new
	/// value, as in mgr.ArrowIndex = 4. Nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ArrowIndex(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			// Truncated like the other numeric arguments, so assigning 4.9 stores 4.
			int arrowIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			copyDataManager.ArrowIndex = arrowIndex;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ArrowIndex on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_DicArrowTarget(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			// Slot 2 must be a Dictionary<int, ArrowTargetInfo> object that passes the typeof
			// check. A value of another type raises an error and leaves the member unchanged.
			Dictionary<int, ArrowTargetInfo> dicArrowTarget = (Dictionary<int, ArrowTargetInfo>)ToLua.CheckObject(L, 2, typeof(Dictionary<int, ArrowTargetInfo>));
			copyDataManager.DicArrowTarget = dicArrowTarget;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index DicArrowTarget on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_AdvCopyDic(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			Dictionary<int, Dictionary<int, CopyMonsterObj>> advCopyDic = (Dictionary<int, Dictionary<int, CopyMonsterObj>>)ToLua.CheckObject(L, 2, typeof(Dictionary<int, Dictionary<int, CopyMonsterObj>>));
			// Replaces the manager's whole AdvCopyDic with the supplied dictionary rather than
			// merging the two.
			copyDataManager.AdvCopyDic = advCopyDic;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index AdvCopyDic on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ItemGotCopyDic(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			// The full nested generic type must match for the check to pass, down to the ItemBase
			// value type.
			Dictionary<TriggerType, Dictionary<int, ItemBase>> itemGotCopyDic = (Dictionary<TriggerType, Dictionary<int, ItemBase>>)ToLua.CheckObject(L, 2, typeof(Dictionary<TriggerType, Dictionary<int, ItemBase>>));
			copyDataManager.ItemGotCopyDic = itemGotCopyDic;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ItemGotCopyDic on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_MapItemDic(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			// Assigns a new TriggerType-keyed map of GameObject dictionaries in one step.
			Dictionary<TriggerType, Dictionary<int, GameObject>> mapItemDic = (Dictionary<TriggerType, Dictionary<int, GameObject>>)ToLua.CheckObject(L, 2, typeof(Dictionary<TriggerType, Dictionary<int, GameObject>>));
			copyDataManager.MapItemDic = mapItemDic;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index MapItemDic on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_EffectDic(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			Dictionary<int, GameObject> effectDic = (Dictionary<int, GameObject>)ToLua.CheckObject(L, 2, typeof(Dictionary<int, GameObject>));
			// Replaces EffectDic with the supplied dictionary.
			copyDataManager.EffectDic = effectDic;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index EffectDic on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_RandomGotCopyDic(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			Dictionary<int, CopyRandomObj> randomGotCopyDic = (Dictionary<int, CopyRandomObj>)ToLua.CheckObject(L, 2, typeof(Dictionary<int, CopyRandomObj>));
			// Replaces RandomGotCopyDic with the supplied dictionary.
			copyDataManager.RandomGotCopyDic = randomGotCopyDic;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index RandomGotCopyDic on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_MapMonsterDic(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			Dictionary<int, GameObject> mapMonsterDic = (Dictionary<int, GameObject>)ToLua.CheckObject(L, 2, typeof(Dictionary<int, GameObject>));
			// Replaces MapMonsterDic with the supplied dictionary.
			copyDataManager.MapMonsterDic = mapMonsterDic;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index MapMonsterDic on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_MapRandomRoleDic(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			Dictionary<int, int> mapRandomRoleDic = (Dictionary<int, int>)ToLua.CheckObject(L, 2, typeof(Dictionary<int, int>));
			// Replaces MapRandomRoleDic with the supplied Dictionary<int, int>.
			copyDataManager.MapRandomRoleDic = mapRandomRoleDic;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index MapRandomRoleDic on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_JailInfo(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			// The generic CheckObject<JailInfo> requires a JailInfo object in slot 2.
			JailInfo jailInfo = (JailInfo)ToLua.CheckObject<JailInfo>(L, 2);
			copyDataManager.JailInfo = jailInfo;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index JailInfo on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ClearInfo(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			// The generic CheckObject<ClearInfo> requires a ClearInfo object in slot 2.
			ClearInfo clearInfo = (ClearInfo)ToLua.CheckObject<ClearInfo>(L, 2);
			copyDataManager.ClearInfo = clearInfo;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ClearInfo on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ClearCreateLsit(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			Dictionary<int, CopyMapMonstarConfig> clearCreateLsit = (Dictionary<int, CopyMapMonstarConfig>)ToLua.CheckObject(L, 2, typeof(Dictionary<int, CopyMapMonstarConfig>));
			// Replaces ClearCreateLsit with the supplied Dictionary<int, CopyMapMonstarConfig>.
			copyDataManager.ClearCreateLsit = clearCreateLsit;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ClearCreateLsit on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cacheKillMonsterList(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			Dictionary<int, int> cacheKillMonsterList = (Dictionary<int, int>)ToLua.CheckObject(L, 2, typeof(Dictionary<int, int>));
			// Replaces cacheKillMonsterList with the supplied Dictionary<int, int>.
			copyDataManager.cacheKillMonsterList = cacheKillMonsterList;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index cacheKillMonsterList on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_passdoors(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			Dictionary<int, GameObject> m_passdoors = (Dictionary<int, GameObject>)ToLua.CheckObject(L, 2, typeof(Dictionary<int, GameObject>));
			// Replaces m_passdoors with the supplied int-to-GameObject dictionary.
			copyDataManager.m_passdoors = m_passdoors;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_passdoors on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_KillMonsterId(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			// The value is truncated toward zero before it is stored, so -2.7 becomes -2.
			int killMonsterId = (int)LuaDLL.luaL_checknumber(L, 2);
			copyDataManager.KillMonsterId = killMonsterId;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index KillMonsterId on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_NodeIdDic(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			Dictionary<int, int> nodeIdDic = (Dictionary<int, int>)ToLua.CheckObject(L, 2, typeof(Dictionary<int, int>));
			// Replaces NodeIdDic with the supplied Dictionary<int, int>.
			copyDataManager.NodeIdDic = nodeIdDic;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index NodeIdDic on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Server_DutyData(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			Dictionary<int, DutyData> server_DutyData = (Dictionary<int, DutyData>)ToLua.CheckObject(L, 2, typeof(Dictionary<int, DutyData>));
			// Replaces Server_DutyData with the supplied Dictionary<int, DutyData>.
			copyDataManager.Server_DutyData = server_DutyData;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Server_DutyData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Server_ConditionData(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			Dictionary<int, ConditionData> server_ConditionData = (Dictionary<int, ConditionData>)ToLua.CheckObject(L, 2, typeof(Dictionary<int, ConditionData>));
			// Replaces Server_ConditionData with the supplied Dictionary<int, ConditionData>.
			copyDataManager.Server_ConditionData = server_ConditionData;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Server_ConditionData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ModelData(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CopyDataManager copyDataManager = (CopyDataManager)obj;
			Dictionary<int, ModelChangeInfo> modelData = (Dictionary<int, ModelChangeInfo>)ToLua.CheckObject(L, 2, typeof(Dictionary<int, ModelChangeInfo>));
			// Replaces ModelData with the supplied Dictionary<int, ModelChangeInfo>.
			copyDataManager.ModelData = modelData;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ModelData on a nil value");
		}
		return result;
	}
}
