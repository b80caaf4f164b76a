/*
 * Exposes three LuaFramework.WeaponDataManager lookups to Lua: the whole weapon list, one weapon
 * by id, and one weapon part by id. The delegates are cached in static fields on the first
 * Register, so later registrations reuse the same instances.
 */
using System;
using LuaInterface;

public class LuaFramework_WeaponDataManagerWrap
{
	private static LuaCSFunction _getListWeaponData;
	private static LuaCSFunction _getListWeaponDataById;
	private static LuaCSFunction _getListWeaponPartDataById;
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.WeaponDataManager), typeof(Manager));
		L.RegFunction("getListWeaponData", _getListWeaponData ?? (_getListWeaponData = getListWeaponData));
		L.RegFunction("getListWeaponDataById", _getListWeaponDataById ?? (_getListWeaponDataById = getListWeaponDataById));
		L.RegFunction("getListWeaponPartDataById", _getListWeaponPartDataById ?? (_getListWeaponPartDataById = getListWeaponPartDataById));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getListWeaponData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.WeaponDataManager obj = (LuaFramework.WeaponDataManager)ToLua.CheckObject<LuaFramework.WeaponDataManager>(L, 1);
			System.Collections.Generic.List<LuaFramework.WeaponData> o = obj.getListWeaponData();
			// The list goes to Lua as a userdata wrapping the C# List, not as a Lua table.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getListWeaponDataById(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.WeaponDataManager obj = (LuaFramework.WeaponDataManager)ToLua.CheckObject<LuaFramework.WeaponDataManager>(L, 1);
			// A Lua number is a double, and the cast truncates toward zero, so 12.9 looks up id 12
			// and -0.5 looks up id 0.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// An id not owned gives nil.
			LuaFramework.WeaponData o = obj.getListWeaponDataById(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getListWeaponPartDataById(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.WeaponDataManager obj = (LuaFramework.WeaponDataManager)ToLua.CheckObject<LuaFramework.WeaponDataManager>(L, 1);
			// The id is truncated the same way as in getListWeaponDataById, but this lookup
			// returns a WeaponPartData rather than a WeaponData.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.WeaponPartData o = obj.getListWeaponPartDataById(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
