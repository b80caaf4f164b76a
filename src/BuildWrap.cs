/*
 * Registers Build with the ToLua state so Lua can call zoomCamera and set_m_currBuild on a Build
 * object, compare two Unity objects with ==, and turn one into a string. Each callback checks the
 * argument count and types, calls into C#, pushes any result, and turns a thrown exception into a
 * Lua error through toluaL_exception.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for Build: the zoom calls Lua makes on the main-city buildings.
/// </summary>
public class BuildWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Build), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("zoomCamera", new LuaCSFunction(zoomCamera));
		L.RegFunction("set_m_currBuild", new LuaCSFunction(set_m_currBuild));
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int zoomCamera(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Build obj = (Build)ToLua.CheckObject<Build>(L, 1);
			// luaL_checknumber raises a Lua error on a non-number; the double it returns is
			// narrowed to float here.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.zoomCamera(arg0);
			// Returning 0 tells Lua that nothing was pushed as a result.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_currBuild(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Build obj = (Build)ToLua.CheckObject<Build>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.set_m_currBuild(arg0);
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
			// Uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal to
			// nil.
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
