/*
 * Exposes LuaFramework.RoleDataManager, a Manager subclass, to Lua with two instance methods plus
 * the __eq and __tostring metamethods.
 */
using System;
using LuaInterface;

public class LuaFramework_RoleDataManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.RoleDataManager), typeof(Manager));
		L.RegFunction("onMsgUpdatePowerReceive", onMsgUpdatePowerReceive);
		L.RegFunction("getRoleData", getRoleData);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int onMsgUpdatePowerReceive(IntPtr L)
	{
		try
		{
			// Exactly two stack values are required, the manager and a NetMessageEvent, so Lua
			// must use a colon call with one argument.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.RoleDataManager obj = (LuaFramework.RoleDataManager)ToLua.CheckObject<LuaFramework.RoleDataManager>(L, 1);
			NetMessageEvent arg0 = (NetMessageEvent)ToLua.CheckObject<NetMessageEvent>(L, 2);
			obj.onMsgUpdatePowerReceive(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getRoleData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.RoleDataManager obj = (LuaFramework.RoleDataManager)ToLua.CheckObject<LuaFramework.RoleDataManager>(L, 1);
			// Whatever getRoleData returns is pushed as the single result.
			LuaFramework.RoleData o = obj.getRoleData();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// __eq fetches both operands with ToObject and no type check. A non-Object operand
			// makes the cast throw into the catch, and the comparison uses UnityEngine.Object's
			// overloaded == operator.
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
