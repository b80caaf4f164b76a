/*
 * Lua calls into SlgTouchController: each handler checks the exact argument count, fetches the
 * controller from stack index 1, reads the rest and forwards them. Every handler returns 0 except
 * the equality handler, which returns the one boolean it pushes. Any exception, including a wrong
 * type or count, is turned into a Lua error by toluaL_exception.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for SlgTouchController: the camera calls Lua makes on the world map (listeners, new centre, bounds, size, position).
/// </summary>
public class SlgTouchControllerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SlgTouchController), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("SetCameraListener", new LuaCSFunction(SetCameraListener));
		L.RegFunction("SetNewCenterPoint", new LuaCSFunction(SetNewCenterPoint));
		L.RegFunction("SetVisibleVec", new LuaCSFunction(SetVisibleVec));
		L.RegFunction("SetCameraSize", new LuaCSFunction(SetCameraSize));
		L.RegFunction("SetCameraPosition", new LuaCSFunction(SetCameraPosition));
		// __eq lets Lua compare two wrapped controllers as Unity objects rather than as userdata
		// identities.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetCameraListener(IntPtr L)
	{
		try
		{
			// Three counts the controller plus the two Lua functions.
			ToLua.CheckArgsCount(L, 3);
			SlgTouchController obj = (SlgTouchController)ToLua.CheckObject<SlgTouchController>(L, 1);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			// Both functions go to SetCameraListener in the order Lua passes them.
			obj.SetCameraListener(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetNewCenterPoint(IntPtr L)
	{
		try
		{
			// The count includes the controller, so one Vector3 makes 2.
			ToLua.CheckArgsCount(L, 2);
			SlgTouchController obj = (SlgTouchController)ToLua.CheckObject<SlgTouchController>(L, 1);
			// The new centre comes from a Lua Vector3 at index 2.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.SetNewCenterPoint(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetVisibleVec(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SlgTouchController obj = (SlgTouchController)ToLua.CheckObject<SlgTouchController>(L, 1);
			// The two Vector2 values are read from indices 2 and 3 and passed in that order.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			UnityEngine.Vector2 arg1 = ToLua.ToVector2(L, 3);
			obj.SetVisibleVec(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetCameraSize(IntPtr L)
	{
		try
		{
			// Three numbers after the controller make 4, and each is narrowed from double to
			// float.
			ToLua.CheckArgsCount(L, 4);
			SlgTouchController obj = (SlgTouchController)ToLua.CheckObject<SlgTouchController>(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.SetCameraSize(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetCameraPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SlgTouchController obj = (SlgTouchController)ToLua.CheckObject<SlgTouchController>(L, 1);
			// Like SetNewCenterPoint, this takes one Vector3 at index 2.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.SetCameraPosition(arg0);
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
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's == treats a destroyed object as equal to null, so a destroyed controller
			// equals nil in Lua.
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
