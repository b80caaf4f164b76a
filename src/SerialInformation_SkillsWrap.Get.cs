using System;
using LuaInterface;

// Entry points of SerialInformation_SkillsWrap that its Register names but no other part defines, in the generated style.
public partial class SerialInformation_SkillsWrap
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__sid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SerialInformation_Skills obj = (SerialInformation_Skills)o;
			int ret = obj._sid;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _sid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__sid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SerialInformation_Skills obj = (SerialInformation_Skills)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._sid = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _sid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__time(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SerialInformation_Skills obj = (SerialInformation_Skills)o;
			float ret = obj._time;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _time on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__time(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SerialInformation_Skills obj = (SerialInformation_Skills)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._time = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _time on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__targetPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SerialInformation_Skills obj = (SerialInformation_Skills)o;
			UnityEngine.Vector3 ret = obj._targetPosition;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _targetPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__targetPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SerialInformation_Skills obj = (SerialInformation_Skills)o;
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj._targetPosition = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _targetPosition on a nil value");
		}
	}

}
