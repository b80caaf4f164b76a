/*
 * Exposes two BuildingManager methods to Lua under ToLua. Each takes the manager and one number,
 * which is truncated to int, and returns one integer; an exception thrown in C# becomes a Lua
 * error.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for BuildingManager: the summed max and current hp of a camp's buildings.
/// </summary>
public class BuildingManagerWrap
{
	/// <summary>
	/// Cached in static fields so repeated Register calls reuse one delegate instance each instead
	/// of allocating new ones.
	/// </summary>
	private static LuaCSFunction _GetAllBuildingMaxHpFunc;
	private static LuaCSFunction _GetAllBuildingCurHpFunc;

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(BuildingManager), typeof(System.Object), null);
		L.RegFunction("GetAllBuildingMaxHp", _GetAllBuildingMaxHpFunc ?? (_GetAllBuildingMaxHpFunc = GetAllBuildingMaxHp));
		L.RegFunction("GetAllBuildingCurHp", _GetAllBuildingCurHpFunc ?? (_GetAllBuildingCurHpFunc = GetAllBuildingCurHp));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllBuildingMaxHp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BuildingManager obj = (BuildingManager)ToLua.CheckObject<BuildingManager>(L, 1);
			// luaL_checknumber returns a double, and the cast truncates toward zero, so passing
			// 1.9 passes 1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetAllBuildingMaxHp(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllBuildingCurHp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BuildingManager obj = (BuildingManager)ToLua.CheckObject<BuildingManager>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetAllBuildingCurHp(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
