using System;
using LuaInterface;

/// <summary>
/// Binds LuaFramework.BattleManager to Lua: the members the battle UI scripts call to deploy and
/// withdraw troops, start the fight, summon a troop and leave the battle.
/// </summary>
public class LuaFramework_BattleManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.BattleManager), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("fightStart", fightStart);
		L.RegFunction("Attend_Custom_War", Attend_Custom_War);
		L.RegFunction("SetForcesPosition", SetForcesPosition);
		L.RegFunction("Withdraw_All_War", Withdraw_All_War);
		L.RegFunction("AddNewTroop", AddNewTroop);
		L.RegFunction("ShutOut", ShutOut);
		L.RegFunction("GetGodSkillCutInObject", GetGodSkillCutInObject);
		L.RegFunction("GetGodSkillObject", GetGodSkillObject);
		L.RegFunction("PlayCG", PlayCG);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int fightStart(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			bool o = obj.fightStart();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Attend_Custom_War(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.Attend_Custom_War(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetForcesPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			LuaFramework.CTroop arg0 = (LuaFramework.CTroop)ToLua.CheckObject(L, 2, typeof(LuaFramework.CTroop));
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			bool o = obj.SetForcesPosition(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Withdraw_All_War(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.Withdraw_All_War(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddNewTroop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
			UnityEngine.Quaternion arg2 = ToLua.ToQuaternion(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			LuaFramework.CTroop o = obj.AddNewTroop(arg0, arg1, arg2, arg3);
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShutOut(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			bool o = obj.ShutOut();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGodSkillCutInObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			UnityEngine.GameObject o = obj.GetGodSkillCutInObject();
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGodSkillObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			UnityEngine.GameObject o = obj.GetGodSkillObject();
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayCG(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattleManager obj = (LuaFramework.BattleManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.BattleManager));
			bool o = obj.PlayCG();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
