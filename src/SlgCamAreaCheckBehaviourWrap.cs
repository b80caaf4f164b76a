/*
 * Registers SlgCamAreaCheckBehaviour's Lua calls. Each handler checks the argument count and
 * types, forwards to the C# method and pushes any result. An exception becomes a Lua error instead
 * of escaping into native code.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for SlgCamAreaCheckBehaviour: hiding objects on a cell and the ground cell type.
/// </summary>
public class SlgCamAreaCheckBehaviourWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SlgCamAreaCheckBehaviour), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("HideObjInPosition", new LuaCSFunction(HideObjInPosition));
		// GetGroundCellType is static, so Lua calls it without an instance and its arguments start
		// at stack index 1.
		L.RegFunction("GetGroundCellType", new LuaCSFunction(GetGroundCellType));
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HideObjInPosition(IntPtr L)
	{
		try
		{
			// The count includes the instance at index 1, so two coordinates make 3.
			ToLua.CheckArgsCount(L, 3);
			SlgCamAreaCheckBehaviour obj = (SlgCamAreaCheckBehaviour)ToLua.CheckObject<SlgCamAreaCheckBehaviour>(L, 1);
			// Lua numbers are doubles and are narrowed to float for the C# call.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			obj.HideObjInPosition(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetGroundCellType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// The int cast truncates toward zero, so 3.7 becomes cell 3 and -0.5 becomes 0.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = SlgCamAreaCheckBehaviour.GetGroundCellType(arg0, arg1);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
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
			// This uses UnityEngine.Object's == operator, so a destroyed object compares equal to
			// nil, which ToObject reads as null.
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
