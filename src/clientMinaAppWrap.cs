/*
 * Registers clientMinaApp with a ToLua state, with Mina.MinaMain as its base class, and exposes to
 * Lua three setters that hand Lua functions to the C# object as callbacks, plus __eq and
 * __tostring. Each setter wrapper requires exactly two Lua arguments (the object, then the
 * function), converts them, forwards the call and returns no values to Lua. Any exception is
 * turned into a Lua error.
 */
using System;
using LuaInterface;

public class clientMinaAppWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(clientMinaApp), typeof(Mina.MinaMain));
		L.RegFunction("SetNetPacketCall", SetNetPacketCall);
		L.RegFunction("SetWindEventCall", SetWindEventCall);
		L.RegFunction("SetConnectStateCall", SetConnectStateCall);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetNetPacketCall(IntPtr L)
	{
		try
		{
			// A nil function clears the callback.
			ToLua.CheckArgsCount(L, 2);
			clientMinaApp obj = (clientMinaApp)ToLua.CheckObject<clientMinaApp>(L, 1);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.SetNetPacketCall(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetWindEventCall(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			clientMinaApp obj = (clientMinaApp)ToLua.CheckObject<clientMinaApp>(L, 1);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.SetWindEventCall(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetConnectStateCall(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			clientMinaApp obj = (clientMinaApp)ToLua.CheckObject<clientMinaApp>(L, 1);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.SetConnectStateCall(arg0);
			return 0;
		}
		catch (Exception e)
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
			// ToObject does no type check, so a value that is not a Unity object makes the cast
			// throw, which reaches Lua as an error; Unity's == also counts a destroyed object as
			// equal to null.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
