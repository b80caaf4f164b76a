/*
 * Exposes DeviceUtil to Lua as a class with a zero-argument constructor, a __tostring handler and
 * nine read-only static values about the device and network. Register must run against a LuaState
 * before scripts use the class; it binds each Lua name to one of the static callbacks below. Each
 * callback pushes its result onto the Lua stack and returns the number of values pushed. Any C#
 * exception is turned into a Lua error through toluaL_exception.
 */
using System;
using LuaInterface;

public class DeviceUtilWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DeviceUtil), typeof(System.Object));
		L.RegFunction("New", _CreateDeviceUtil);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// A null setter makes each value read-only from Lua; assigning it in a script reaches no
		// C# code.
		L.RegVar("NetAvailable", get_NetAvailable, null);
		L.RegVar("GetSystemLanguage", get_GetSystemLanguage, null);
		L.RegVar("UUID", get_UUID, null);
		L.RegVar("DeviceModel", get_DeviceModel, null);
		L.RegVar("SystemVersion", get_SystemVersion, null);
		L.RegVar("IsWifi", get_IsWifi, null);
		L.RegVar("DeviceType", get_DeviceType, null);
		L.RegVar("IpAddress", get_IpAddress, null);
		L.RegVar("MacAddress", get_MacAddress, null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua code call this static method on AOT-compiled platforms.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateDeviceUtil(IntPtr L)
	{
		try
		{
			// lua_gettop gives the argument count: DeviceUtil.New() gives 0 and builds an object,
			// while DeviceUtil.New(1) gives 1 and raises the error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				DeviceUtil obj = new DeviceUtil();
				ToLua.PushObject(L, obj);
				// Returns 1 because exactly one value, the new object, was pushed.
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: DeviceUtil.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_NetAvailable(IntPtr L)
	{
		try
		{
			// The static property is read again on every Lua access, so scripts see its current
			// value rather than a cached one.
			LuaDLL.lua_pushboolean(L, DeviceUtil.NetAvailable);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_GetSystemLanguage(IntPtr L)
	{
		try
		{
			// GetSystemLanguage is a property here, so Lua reads it as a field rather than calling
			// it.
			LuaDLL.lua_pushstring(L, DeviceUtil.GetSystemLanguage);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UUID(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, DeviceUtil.UUID);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DeviceModel(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, DeviceUtil.DeviceModel);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SystemVersion(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, DeviceUtil.SystemVersion);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsWifi(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, DeviceUtil.IsWifi);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DeviceType(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, DeviceUtil.DeviceType);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IpAddress(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, DeviceUtil.IpAddress);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MacAddress(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, DeviceUtil.MacAddress);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
