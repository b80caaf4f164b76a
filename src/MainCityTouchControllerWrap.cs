/*
 * Binds the same six calls as the MainCityCameraCtrl binding, here for MainCityTouchController,
 * whose fields mirror that class's camera, border and drag settings. A script picks the behaviour
 * by the object it calls through. Each callback checks slot 1 as a MainCityTouchController, so
 * passing a MainCityCameraCtrl there raises a Lua error.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for MainCityTouchController: the touch, camera-callback and centring calls Lua makes.
/// </summary>
public class MainCityTouchControllerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MainCityTouchController), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("DealTouchEvent", new LuaCSFunction(DealTouchEvent));
		L.RegFunction("SetCameraMoveBegin", new LuaCSFunction(SetCameraMoveBegin));
		L.RegFunction("SetCameraMoveCall", new LuaCSFunction(SetCameraMoveCall));
		L.RegFunction("SetCameraMoveEnd", new LuaCSFunction(SetCameraMoveEnd));
		L.RegFunction("GetCenterPoint", new LuaCSFunction(GetCenterPoint));
		L.RegFunction("SetNewCenterPoint", new LuaCSFunction(SetNewCenterPoint));
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DealTouchEvent(IntPtr L)
	{
		try
		{
			// Exactly four stack values are needed. Because the controller counts as one,
			// mgr:DealTouchEvent(a, pos, b) supplies an int, a Vector2 and a second int.
			ToLua.CheckArgsCount(L, 4);
			MainCityTouchController obj = (MainCityTouchController)ToLua.CheckObject<MainCityTouchController>(L, 1);
			// luaL_checknumber rejects values that are not numbers. The cast then drops any
			// fraction, so 3.9 arrives as 3 and -1.2 as -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector2 arg1 = ToLua.ToVector2(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.DealTouchEvent(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetCameraMoveBegin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MainCityTouchController obj = (MainCityTouchController)ToLua.CheckObject<MainCityTouchController>(L, 1);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.SetCameraMoveBegin(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetCameraMoveCall(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MainCityTouchController obj = (MainCityTouchController)ToLua.CheckObject<MainCityTouchController>(L, 1);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.SetCameraMoveCall(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetCameraMoveEnd(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MainCityTouchController obj = (MainCityTouchController)ToLua.CheckObject<MainCityTouchController>(L, 1);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.SetCameraMoveEnd(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCenterPoint(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MainCityTouchController obj = (MainCityTouchController)ToLua.CheckObject<MainCityTouchController>(L, 1);
			// The returned centre is a fresh Lua Vector3. Pushing copies the struct, so the result
			// is a snapshot taken at the time of the call.
			UnityEngine.Vector3 o = obj.GetCenterPoint();
			ToLua.Push(L, o);
			return 1;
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
			ToLua.CheckArgsCount(L, 2);
			MainCityTouchController obj = (MainCityTouchController)ToLua.CheckObject<MainCityTouchController>(L, 1);
			// ToVector3 reads the Lua Vector3 at slot 2 into a Unity struct. Only that copy is
			// passed on, so later edits to the Lua value have no effect on this call.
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
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Both slots go through UnityEngine.Object's overloaded ==. That makes a destroyed
			// controller equal to null even though its Lua userdata still exists.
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
