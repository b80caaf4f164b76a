/*
 * Lets Lua read the manager's singleton and read or write its ServerRandomNum. Register binds each
 * property name to a cached static callback. Each callback works on the Lua stack: it takes self
 * from slot 1, pushes any result, and returns how many values it pushed.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for LuaFramework.BattleResourcesManager: the singleton and the server's random number that
/// BattlefieldReports.SetResultPwd builds the result's check string with.
/// </summary>
public class LuaFramework_BattleResourcesManagerWrap
{
	/// <summary>
	/// Each delegate is built on the first Register call and reused after that through the ??
	/// assignment below.
	/// </summary>
	private static LuaCSFunction getInstanceFunc;
	private static LuaCSFunction getServerRandomNumFunc;
	private static LuaCSFunction setServerRandomNumFunc;

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.BattleResourcesManager), typeof(System.Object), null);
		// Instance has a null setter, so it is read-only from Lua.
		L.RegVar("Instance", getInstanceFunc ?? (getInstanceFunc = new LuaCSFunction(get_Instance)), null);
		L.RegVar("ServerRandomNum", getServerRandomNumFunc ?? (getServerRandomNumFunc = new LuaCSFunction(get_ServerRandomNum)), setServerRandomNumFunc ?? (setServerRandomNumFunc = new LuaCSFunction(set_ServerRandomNum)));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, LuaFramework.BattleResourcesManager.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ServerRandomNum(IntPtr L)
	{
		// Declared outside the try so the catch can pass it to toluaL_exception along with the
		// nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleResourcesManager obj = (LuaFramework.BattleResourcesManager)o;
			int ret = obj.ServerRandomNum;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ServerRandomNum on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ServerRandomNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleResourcesManager obj = (LuaFramework.BattleResourcesManager)o;
			// The cast drops the fraction, so a Lua value of 7.9 is stored as 7.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ServerRandomNum = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ServerRandomNum on a nil value");
		}
	}
}
