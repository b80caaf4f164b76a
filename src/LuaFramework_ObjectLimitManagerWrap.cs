using System;
using LuaInterface;

/// <summary>
/// Exposes LuaFramework.ObjectLimitManager to Lua: a script steps a limit pool (made with
/// CorpsDataManager:CreateLimitPool) to its next or previous model.
/// </summary>
public class LuaFramework_ObjectLimitManagerWrap
{
	private static LuaInterface.LuaCSFunction _NextObjectFromLimitlimit;
	private static LuaInterface.LuaCSFunction _LastObjectFromLimitlimit;
	private static LuaInterface.LuaCSFunction op_ToString;
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.ObjectLimitManager), typeof(Manager), null);
		L.RegFunction("NextObjectFromLimit", _NextObjectFromLimitlimit ?? (_NextObjectFromLimitlimit = NextObjectFromLimit));
		L.RegFunction("LastObjectFromLimit", _LastObjectFromLimitlimit ?? (_LastObjectFromLimitlimit = LastObjectFromLimit));
		L.RegFunction("__tostring", op_ToString ?? (op_ToString = ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int NextObjectFromLimit(IntPtr L)
	{
		try
		{
			// mgr:NextObjectFromLimit(name); nil past the last model or for an unknown pool.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ObjectLimitManager obj = (LuaFramework.ObjectLimitManager)ToLua.CheckObject<LuaFramework.ObjectLimitManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			UnityEngine.GameObject o = obj.NextObjectFromLimit(arg0);
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LastObjectFromLimit(IntPtr L)
	{
		try
		{
			// mgr:LastObjectFromLimit(name); nil before the first model or for an unknown pool.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ObjectLimitManager obj = (LuaFramework.ObjectLimitManager)ToLua.CheckObject<LuaFramework.ObjectLimitManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			UnityEngine.GameObject o = obj.LastObjectFromLimit(arg0);
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
