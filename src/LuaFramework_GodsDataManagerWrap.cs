/*
 * Binds a god-data manager to Lua through ToLua. Register opens a class entry whose base is
 * Manager's entry, adds three methods and two read-only properties, and then closes the entry.
 * Each bound method reads the manager from stack slot 1, calls into C#, pushes one value and
 * returns 1, which is the number of Lua results. A thrown exception is turned into a Lua error by
 * toluaL_exception and does not unwind through native code.
 */
using System;
using LuaInterface;

public class LuaFramework_GodsDataManagerWrap
{
	/// <summary>
	/// The static fields keep each delegate alive while native Lua holds it, and the ?? in Register
	/// creates each delegate only once, even if Register runs again.
	/// </summary>
	private static LuaCSFunction _GetGodCur;
	private static LuaCSFunction _GetGodDataById;
	private static LuaCSFunction _GetSkillList;
	private static LuaCSFunction _get_CurGodId;
	private static LuaCSFunction _get_MainSkillLv;
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.GodsDataManager), typeof(Manager));
		L.RegFunction("GetGodCur", _GetGodCur ?? (_GetGodCur = GetGodCur));
		L.RegFunction("GetGodDataById", _GetGodDataById ?? (_GetGodDataById = GetGodDataById));
		L.RegFunction("GetSkillList", _GetSkillList ?? (_GetSkillList = GetSkillList));
		// No setter is passed, so Lua can read CurGodId but cannot assign it.
		L.RegVar("CurGodId", _get_CurGodId ?? (_get_CurGodId = get_CurGodId), null);
		L.RegVar("MainSkillLv", _get_MainSkillLv ?? (_get_MainSkillLv = get_MainSkillLv), null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetGodCur(IntPtr L)
	{
		try
		{
			// The count includes the manager itself, so the Lua call obj:GetGodCur() passes
			// exactly 1.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.GodsDataManager obj = (LuaFramework.GodsDataManager)ToLua.CheckObject<LuaFramework.GodsDataManager>(L, 1);
			LuaFramework.GodData o = obj.GetGodCur();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetGodDataById(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.GodsDataManager obj = (LuaFramework.GodsDataManager)ToLua.CheckObject<LuaFramework.GodsDataManager>(L, 1);
			// luaL_checknumber returns a double, and the cast truncates it, so 3.7 becomes 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// A hero the player does not have gives nil.
			LuaFramework.GodData o = obj.GetGodDataById(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetSkillList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.GodsDataManager obj = (LuaFramework.GodsDataManager)ToLua.CheckObject<LuaFramework.GodsDataManager>(L, 1);
			System.Collections.Generic.List<int> o = obj.GetSkillList();
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CurGodId(IntPtr L)
	{
		// o is declared outside the try so that the catch can pass it along, and a null o selects
		// the nil-index message below.
		object o = null;

		try
		{
			// ToObject does not check the type, so a wrong or nil self fails at the cast or the
			// property read, and the catch handles that failure.
			o = ToLua.ToObject(L, 1);
			LuaFramework.GodsDataManager obj = (LuaFramework.GodsDataManager)o;
			int ret = obj.CurGodId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CurGodId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MainSkillLv(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.GodsDataManager obj = (LuaFramework.GodsDataManager)o;
			int ret = obj.MainSkillLv;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MainSkillLv on a nil value");
		}
	}
}
