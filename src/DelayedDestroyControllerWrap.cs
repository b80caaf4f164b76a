/*
 * Exposes DelayedDestroyController's destroyDelay to Lua as a number that can be read and written,
 * plus Unity-aware equality and tostring metamethods.
 */
using System;
using LuaInterface;

public class DelayedDestroyControllerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DelayedDestroyController), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("destroyDelay", get_destroyDelay, set_destroyDelay);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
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
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_destroyDelay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DelayedDestroyController obj = (DelayedDestroyController)o;
			float ret = obj.destroyDelay;
			// Lua numbers are doubles, so the float widens exactly on the way out.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The catch also covers a nil or wrong target, because ToObject does not check the
			// type before the cast.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index destroyDelay on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_destroyDelay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DelayedDestroyController obj = (DelayedDestroyController)o;
			// luaL_checknumber raises a Lua error for a value that is not a number. The double is
			// narrowed to float, so 0.1 is stored as the nearest float, about 0.100000001.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.destroyDelay = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index destroyDelay on a nil value");
		}
	}
}
