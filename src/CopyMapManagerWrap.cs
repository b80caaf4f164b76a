/*
 * Exposes CopyMapManager to Lua through the ToLua binding layer. Register opens a Lua class for
 * the type and binds each exported name to one of the static callbacks below. Each callback reads
 * its arguments from the Lua stack by position, calls the matching CopyMapManager member, pushes
 * any result and returns how many values it pushed. Instance members take the manager object from
 * stack slot 1; static fields are read and written on CopyMapManager itself, so every Lua caller
 * shares them. Exceptions are caught in each callback and passed to LuaDLL.toluaL_exception, which
 * turns them into Lua errors.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class CopyMapManagerWrap
{
	/// <summary>
	/// Registration only attaches names to the class opened by BeginClass, so every RegFunction and
	/// RegVar call has to stay between BeginClass and EndClass. Passing MonoBehaviour as the base
	/// type links this class to the bindings registered for that base type.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(CopyMapManager), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("SetBDoTaskWhenArriving", SetBDoTaskWhenArriving);
		L.RegFunction("Get_RangeX", Get_RangeX);
		L.RegFunction("Get_RangeY", Get_RangeY);
		L.RegFunction("Get_RangeZ", Get_RangeZ);
		L.RegFunction("addSelectNpc", addSelectNpc);
		L.RegFunction("clearSelectNpc", clearSelectNpc);
		L.RegFunction("InitData", InitData);
		L.RegFunction("SetRolePosition", SetRolePosition);
		L.RegFunction("GetPlayerPrefabModelAddr", GetPlayerPrefabModelAddr);
		L.RegFunction("RecordCurPosition", RecordCurPosition);
		L.RegFunction("SetPayrArmTransformVisible", SetPayrArmTransformVisible);
		L.RegFunction("HideObject", HideObject);
		L.RegFunction("GetMapItemById", GetMapItemById);
		L.RegFunction("SetObjectRunAway", SetObjectRunAway);
		L.RegFunction("SetObjectVisible", SetObjectVisible);
		L.RegFunction("HasPath", HasPath);
		L.RegFunction("MoveAndTrigger", MoveAndTrigger);
		L.RegFunction("InitCopyMap", InitCopyMap);
		L.RegFunction("AddFx", AddFx);
		L.RegFunction("RemoveFx", RemoveFx);
		L.RegFunction("CreateBoxOpenEffect", CreateBoxOpenEffect);
		L.RegFunction("GetBoxOpenEffectObject", GetBoxOpenEffectObject);
		L.RegFunction("HideBuildingEffect", HideBuildingEffect);
		L.RegFunction("CreateFireworksEffect", CreateFireworksEffect);
		L.RegFunction("ResourceBuild_OccupyAction", ResourceBuild_OccupyAction);
		L.RegFunction("CameraFollow_Close", CameraFollow_Close);
		L.RegFunction("CameraFollow_Open", CameraFollow_Open);
		L.RegFunction("CameraFollow_Move", CameraFollow_Move);
		L.RegFunction("MapEffect_Create", MapEffect_Create);
		L.RegFunction("MapEffect_Clear", MapEffect_Clear);
		L.RegFunction("MapNode_Create", MapNode_Create);
		L.RegFunction("MapNode_Action", MapNode_Action);
		L.RegFunction("MapNode_Move", MapNode_Move);
		L.RegFunction("MapModel_Clear", MapModel_Clear);
		// Binds Lua's == operator to op_Equality and tostring() to ToLua's shared string helper,
		// so comparisons and printing of manager objects from Lua go through C#.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// A null setter makes the name read-only from Lua. TEST and the string path fields through
		// clickPath can only be read from scripts, because no setter is registered for them.
		L.RegVar("TEST", get_TEST, null);
		L.RegVar("strMapImportPath", get_strMapImportPath, null);
		L.RegVar("strNewPrefabPath", get_strNewPrefabPath, null);
		L.RegVar("strObjectsRoot", get_strObjectsRoot, null);
		L.RegVar("strRobotRoot", get_strRobotRoot, null);
		L.RegVar("strTerrainsRoot", get_strTerrainsRoot, null);
		L.RegVar("strMainCamera", get_strMainCamera, null);
		L.RegVar("strMainCameraSize", get_strMainCameraSize, null);
		L.RegVar("strDirectionalLight", get_strDirectionalLight, null);
		L.RegVar("strRole", get_strRole, null);
		L.RegVar("strMapLoad", get_strMapLoad, null);
		L.RegVar("strRoleLine", get_strRoleLine, null);
		L.RegVar("clickPath", get_clickPath, null);
		// These names register both a getter and a setter. RoleAreaIndex, RoleAreaMask and Current
		// are static fields, so a write from any script changes the value for all instances. The
		// names from m_bInit onward are per-instance fields of the object in slot 1.
		L.RegVar("RoleAreaIndex", get_RoleAreaIndex, set_RoleAreaIndex);
		L.RegVar("RoleAreaMask", get_RoleAreaMask, set_RoleAreaMask);
		L.RegVar("Current", get_Current, set_Current);
		L.RegVar("m_bInit", get_m_bInit, set_m_bInit);
		L.RegVar("cameraTrans", get_cameraTrans, set_cameraTrans);
		L.RegVar("lightTrans", get_lightTrans, set_lightTrans);
		L.RegVar("parentTrans", get_parentTrans, set_parentTrans);
		L.RegVar("performance_MapEffectDic", get_performance_MapEffectDic, set_performance_MapEffectDic);
		L.RegVar("performance_MapModelDic", get_performance_MapModelDic, set_performance_MapModelDic);
		L.RegVar("MapData", get_MapData, set_MapData);
		L.EndClass();
	}

	/// <summary>
	/// Marks the method as a native Lua callback. Ahead-of-time compiled platforms require this on
	/// static methods that are passed to native code as function pointers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBDoTaskWhenArriving(IntPtr L)
	{
		try
		{
			// The argument count must match exactly, and slot 1 counts as an argument. A Lua call
			// like mgr:SetBDoTaskWhenArriving(true) passes mgr as slot 1 and true as slot 2, which
			// gives the two arguments required here. A call written with a dot and no self has one
			// argument too few and is rejected.
			ToLua.CheckArgsCount(L, 2);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			// Slot 2 is read with a boolean check rather than Lua truthiness, so it is meant to
			// receive an actual boolean value.
			bool bDoTaskWhenArriving = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetBDoTaskWhenArriving(bDoTaskWhenArriving);
			// Returning 0 tells Lua the call produced no results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get_RangeX(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			// The float is widened to a Lua number when it is pushed. Returning 1 makes it the
			// single value the Lua call returns.
			float o = obj.Get_RangeX();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get_RangeY(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			float o = obj.Get_RangeY();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get_RangeZ(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			float o = obj.Get_RangeZ();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addSelectNpc(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			// The non-generic CheckObject overload checks the argument against typeof(GameObject).
			// The cast to GameObject then gives it the static type that addSelectNpc needs.
			UnityEngine.GameObject o = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.addSelectNpc(o);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int clearSelectNpc(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			// Takes no arguments beyond self, so the argument count is exactly 1.
			obj.clearSelectNpc();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			// Forwards to the instance with no arguments. The Lua caller only has to supply the
			// manager object in slot 1.
			obj.InitData();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRolePosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			// The position is converted with ToVector3 rather than a Check call. It is the only
			// argument here that is not read with a luaL_check or ToLua.Check helper.
			UnityEngine.Vector3 pos = ToLua.ToVector3(L, 2);
			obj.SetRolePosition(pos);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlayerPrefabModelAddr(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			// Lua numbers arrive as doubles, and the int cast truncates toward zero. For example,
			// 2.9 becomes kind 2 and -2.9 becomes -2, so callers should pass whole numbers.
			int kind = (int)LuaDLL.luaL_checknumber(L, 2);
			string o = obj.GetPlayerPrefabModelAddr(kind);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RecordCurPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			// Takes no arguments beyond the manager object in slot 1 and returns nothing to Lua.
			obj.RecordCurPosition();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPayrArmTransformVisible(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			// The arguments are read in call order: slot 2 is the name string and slot 3 the
			// visibility flag. Both are checked before the instance method runs.
			string name = ToLua.CheckString(L, 2);
			bool visibile = LuaDLL.luaL_checkboolean(L, 3);
			obj.SetPayrArmTransformVisible(name, visibile);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HideObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			// The id is truncated to an int in the same way as other numeric ids in this class.
			int id = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.HideObject(id);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMapItemById(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			int id = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.GameObject o = obj.GetMapItemById(id);
			// PushSealed pushes the result using the metatable of its declared sealed type,
			// GameObject, so Lua receives a GameObject userdata.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetObjectRunAway(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			int id = (int)LuaDLL.luaL_checknumber(L, 2);
			// Returns 0, so from Lua this call produces no value.
			obj.SetObjectRunAway(id);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetObjectVisible(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			int id = (int)LuaDLL.luaL_checknumber(L, 2);
			// The visibility flag comes from slot 3, after the id in slot 2. Passing them in the
			// other order fails the number check on slot 2.
			bool bShow = LuaDLL.luaL_checkboolean(L, 3);
			obj.SetObjectVisible(id, bShow);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasPath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			// Each coordinate is narrowed from a Lua double to a float. A call looks like
			// mgr:HasPath(x, y, z), which is four stack slots counting self.
			float x = (float)LuaDLL.luaL_checknumber(L, 2);
			float y = (float)LuaDLL.luaL_checknumber(L, 3);
			float z = (float)LuaDLL.luaL_checknumber(L, 4);
			bool o = obj.HasPath(x, y, z);
			// The boolean result from HasPath is pushed as a Lua boolean, so scripts can test it
			// directly.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveAndTrigger(IntPtr L)
	{
		try
		{
			// Five slots: self, then id, x, z and the callback string. No y coordinate is passed,
			// so the target is given only in the x and z plane.
			ToLua.CheckArgsCount(L, 5);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			int id = (int)LuaDLL.luaL_checknumber(L, 2);
			float x = (float)LuaDLL.luaL_checknumber(L, 3);
			float z = (float)LuaDLL.luaL_checknumber(L, 4);
			// The callback is passed to MoveAndTrigger as a string, not as a Lua function.
			// CheckString rejects values that are not strings.
			string cb = ToLua.CheckString(L, 5);
			obj.MoveAndTrigger(id, x, z, cb);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitCopyMap(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			// Lua receives the IEnumerator object itself. Work deferred inside it runs only as
			// something steps the enumerator, so the Lua caller has to hand it to whatever drives
			// coroutines.
			System.Collections.IEnumerator o = obj.InitCopyMap();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddFx(IntPtr L)
	{
		try
		{
			// Four slots: self, the effect id string, the resource path and the position.
			ToLua.CheckArgsCount(L, 4);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			string id = ToLua.CheckString(L, 2);
			string resRelativePath = ToLua.CheckString(L, 3);
			UnityEngine.Vector3 pos = ToLua.ToVector3(L, 4);
			// AddFx reports its outcome as a boolean, which is pushed as the call's single return
			// value.
			bool o = obj.AddFx(id, resRelativePath, pos);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveFx(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			// The id is a string here, unlike MapEffect_Clear, which takes an int id. Fx ids and
			// map-effect ids are therefore separate key spaces in the Lua interface.
			string id = ToLua.CheckString(L, 2);
			obj.RemoveFx(id);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateBoxOpenEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			obj.CreateBoxOpenEffect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBoxOpenEffectObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			UnityEngine.GameObject o = obj.GetBoxOpenEffectObject();
			// Returns the effect object as a GameObject userdata, pushed the same way as
			// GetMapItemById.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HideBuildingEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			UnityEngine.GameObject go = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			// The index is truncated from the Lua number to an int before it reaches
			// HideBuildingEffect.
			int index = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.HideBuildingEffect(go, index);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateFireworksEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			obj.CreateFireworksEffect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResourceBuild_OccupyAction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			UnityEngine.GameObject go = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			// The occupy state is a truncated number in slot 3, and the ownership flag is a
			// boolean in slot 4.
			int occupyState = (int)LuaDLL.luaL_checknumber(L, 3);
			bool isYourSelf = LuaDLL.luaL_checkboolean(L, 4);
			obj.ResourceBuild_OccupyAction(go, occupyState, isYourSelf);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CameraFollow_Close(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			// The open, close and move camera-follow calls are bound separately. Each one forwards
			// a single call to the instance.
			obj.CameraFollow_Close();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CameraFollow_Open(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			obj.CameraFollow_Open();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CameraFollow_Move(IntPtr L)
	{
		try
		{
			// Six slots: self, then the row, column, row step, column step and step time. All five
			// values are truncated to ints, so a fractional step time such as 0.5 reaches
			// CameraFollow_Move as 0.
			ToLua.CheckArgsCount(L, 6);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			int curRow = (int)LuaDLL.luaL_checknumber(L, 2);
			int curCol = (int)LuaDLL.luaL_checknumber(L, 3);
			int RowStep = (int)LuaDLL.luaL_checknumber(L, 4);
			int ColStep = (int)LuaDLL.luaL_checknumber(L, 5);
			int stepTime = (int)LuaDLL.luaL_checknumber(L, 6);
			obj.CameraFollow_Move(curRow, curCol, RowStep, ColStep, stepTime);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MapEffect_Create(IntPtr L)
	{
		try
		{
			// Seven slots. The coordinates and the rotation are all truncated to ints, so an x of
			// 1.5 places the effect as if 1 had been passed.
			ToLua.CheckArgsCount(L, 7);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			int id = (int)LuaDLL.luaL_checknumber(L, 2);
			string path = ToLua.CheckString(L, 3);
			int x = (int)LuaDLL.luaL_checknumber(L, 4);
			int y = (int)LuaDLL.luaL_checknumber(L, 5);
			int z = (int)LuaDLL.luaL_checknumber(L, 6);
			int rotateY = (int)LuaDLL.luaL_checknumber(L, 7);
			obj.MapEffect_Create(id, path, x, y, z, rotateY);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MapEffect_Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			// Clears by the same int id that MapEffect_Create received in slot 2.
			int id = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MapEffect_Clear(id);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MapNode_Create(IntPtr L)
	{
		try
		{
			// Eight slots: self, then the id, path, three int coordinates, the direction value and
			// the kind id. A missing trailing argument fails the exact count check before any
			// value is read.
			ToLua.CheckArgsCount(L, 8);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			int tempSimdId = (int)LuaDLL.luaL_checknumber(L, 2);
			string path = ToLua.CheckString(L, 3);
			int x = (int)LuaDLL.luaL_checknumber(L, 4);
			int y = (int)LuaDLL.luaL_checknumber(L, 5);
			int z = (int)LuaDLL.luaL_checknumber(L, 6);
			int bDir = (int)LuaDLL.luaL_checknumber(L, 7);
			int kindId = (int)LuaDLL.luaL_checknumber(L, 8);
			obj.MapNode_Create(tempSimdId, path, x, y, z, bDir, kindId);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MapNode_Action(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			int tempSimdId = (int)LuaDLL.luaL_checknumber(L, 2);
			// The action name is passed as a string in slot 3. Any string that passes CheckString
			// reaches MapNode_Action unchanged.
			string act = ToLua.CheckString(L, 3);
			obj.MapNode_Action(tempSimdId, act);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MapNode_Move(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			// The target coordinates are truncated to ints, matching the int coordinates used by
			// MapNode_Create.
			int rtempSimdId = (int)LuaDLL.luaL_checknumber(L, 2);
			int targetX = (int)LuaDLL.luaL_checknumber(L, 3);
			int targetY = (int)LuaDLL.luaL_checknumber(L, 4);
			int targetZ = (int)LuaDLL.luaL_checknumber(L, 5);
			obj.MapNode_Move(rtempSimdId, targetX, targetY, targetZ);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MapModel_Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CopyMapManager obj = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 1);
			int tempSimdId = (int)LuaDLL.luaL_checknumber(L, 2);
			// Takes the same int id used by MapNode_Create and MapNode_Action.
			obj.MapModel_Clear(tempSimdId);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			// Both operands are fetched with ToObject, which performs no type check. A Lua value
			// that is not a UnityEngine.Object fails the cast with an exception, which the catch
			// block reports as a Lua error.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj1 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// UnityEngine.Object's == operator is used here, so a destroyed Unity object compares
			// equal to null rather than being judged by reference alone.
			bool o = obj1 == obj2;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TEST(IntPtr L)
	{
		try
		{
			// Static getters read no arguments and do no argument count check. They push the
			// current value of the static field on every access.
			LuaDLL.lua_pushboolean(L, CopyMapManager.TEST);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_strMapImportPath(IntPtr L)
	{
		try
		{
			// The path strings are pushed as Lua strings each time they are read. There is no
			// setter, so scripts cannot change them.
			LuaDLL.lua_pushstring(L, CopyMapManager.strMapImportPath);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_strNewPrefabPath(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, CopyMapManager.strNewPrefabPath);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_strObjectsRoot(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, CopyMapManager.strObjectsRoot);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_strRobotRoot(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, CopyMapManager.strRobotRoot);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_strTerrainsRoot(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, CopyMapManager.strTerrainsRoot);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_strMainCamera(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, CopyMapManager.strMainCamera);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_strMainCameraSize(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, CopyMapManager.strMainCameraSize);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_strDirectionalLight(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, CopyMapManager.strDirectionalLight);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_strRole(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, CopyMapManager.strRole);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_strMapLoad(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, CopyMapManager.strMapLoad);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_strRoleLine(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, CopyMapManager.strRoleLine);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_clickPath(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, CopyMapManager.clickPath);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RoleAreaIndex(IntPtr L)
	{
		try
		{
			// Pushed as a Lua integer rather than as a float number.
			LuaDLL.lua_pushinteger(L, CopyMapManager.RoleAreaIndex);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RoleAreaMask(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, CopyMapManager.RoleAreaMask);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Current(IntPtr L)
	{
		try
		{
			// The general Push overload is used for the manager, so Lua receives the
			// CopyMapManager userdata currently stored in the static field.
			ToLua.Push(L, CopyMapManager.Current);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_bInit(IntPtr L)
	{
		// o is declared outside the try so the catch block can pass it to toluaL_exception with
		// the "attempt to index" message. This gives a clearer error when slot 1 holds no object.
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// If slot 1 is nil, o is null and the cast succeeds, but reading the field then
			// throws. The catch block turns that into the nil-index error.
			CopyMapManager obj = (CopyMapManager)o;
			bool ret = obj.m_bInit;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_bInit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cameraTrans(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CopyMapManager obj = (CopyMapManager)o;
			// Transforms are pushed with the general Push overload, which resolves the Lua type
			// from the runtime object.
			UnityEngine.Transform ret = obj.cameraTrans;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cameraTrans on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lightTrans(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CopyMapManager obj = (CopyMapManager)o;
			UnityEngine.Transform ret = obj.lightTrans;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lightTrans on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_parentTrans(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CopyMapManager obj = (CopyMapManager)o;
			UnityEngine.Transform ret = obj.parentTrans;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index parentTrans on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_performance_MapEffectDic(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CopyMapManager obj = (CopyMapManager)o;
			System.Collections.Generic.Dictionary<int, UnityEngine.GameObject> ret = obj.performance_MapEffectDic;
			// Pushed with PushSealed using the declared type Dictionary<int, GameObject>, so Lua
			// gets that dictionary type's bindings.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index performance_MapEffectDic on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_performance_MapModelDic(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CopyMapManager obj = (CopyMapManager)o;
			System.Collections.Generic.Dictionary<int, UnityEngine.GameObject> ret = obj.performance_MapModelDic;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index performance_MapModelDic on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MapData(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CopyMapManager obj = (CopyMapManager)o;
			LitJson.JsonData ret = obj.MapData;
			// JsonData is pushed with PushObject, so Lua receives it as an object userdata.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MapData on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RoleAreaIndex(IntPtr L)
	{
		try
		{
			// For static setters only the new value in slot 2 is read. Slot 1 is not used, and the
			// number is truncated to an int before it is stored.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CopyMapManager.RoleAreaIndex = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RoleAreaMask(IntPtr L)
	{
		try
		{
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CopyMapManager.RoleAreaMask = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Current(IntPtr L)
	{
		try
		{
			// The new value must be a CopyMapManager. Because Current is static, assigning it from
			// Lua replaces the manager that every later get_Current returns.
			CopyMapManager arg0 = (CopyMapManager)ToLua.CheckObject<CopyMapManager>(L, 2);
			CopyMapManager.Current = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_bInit(IntPtr L)
	{
		object o = null;
		try
		{
			// The object in slot 1 is fetched before the new value in slot 2 is checked. If slot 1
			// is nil, the assignment in the try still fails, and the error carries the nil-index
			// message.
			o = ToLua.ToObject(L, 1);
			CopyMapManager obj = (CopyMapManager)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_bInit = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_bInit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cameraTrans(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CopyMapManager obj = (CopyMapManager)o;
			// The generic CheckObject overload requires slot 2 to be a Transform before the field
			// is overwritten.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.cameraTrans = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cameraTrans on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lightTrans(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CopyMapManager obj = (CopyMapManager)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.lightTrans = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lightTrans on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_parentTrans(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CopyMapManager obj = (CopyMapManager)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.parentTrans = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index parentTrans on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_performance_MapEffectDic(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CopyMapManager obj = (CopyMapManager)o;
			// The value must match the exact type Dictionary<int, GameObject>. A Lua table is not
			// converted into one, so scripts must pass a dictionary object they obtained from C#.
			System.Collections.Generic.Dictionary<int, UnityEngine.GameObject> arg0 = (System.Collections.Generic.Dictionary<int, UnityEngine.GameObject>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, UnityEngine.GameObject>));
			obj.performance_MapEffectDic = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index performance_MapEffectDic on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_performance_MapModelDic(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CopyMapManager obj = (CopyMapManager)o;
			System.Collections.Generic.Dictionary<int, UnityEngine.GameObject> arg0 = (System.Collections.Generic.Dictionary<int, UnityEngine.GameObject>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, UnityEngine.GameObject>));
			obj.performance_MapModelDic = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index performance_MapModelDic on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MapData(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CopyMapManager obj = (CopyMapManager)o;
			// Slot 2 must already be a LitJson.JsonData object. JSON text is not parsed here; the
			// object is stored as given.
			LitJson.JsonData arg0 = (LitJson.JsonData)ToLua.CheckObject<LitJson.JsonData>(L, 2);
			obj.MapData = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MapData on a nil value");
		}
	}
}
