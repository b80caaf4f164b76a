/*
 * Exposes HTTPResponse to Lua. Register declares the class table with System.Object as its base
 * and binds each Lua name to a static callback that takes the raw Lua state pointer. Each callback
 * reads its arguments by stack index, with the target object at index 1, calls the matching C#
 * member, pushes any result and returns how many values it pushed. Exceptions are caught and
 * turned into Lua errors through toluaL_exception.
 */
using System;
using LuaInterface;

public class LuaFramework_HTTPResponseWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar call must sit between BeginClass and EndClass. RegVar pairs
		// a getter with a setter, so Lua reads and writes of StatusCode and Error go through the
		// callbacks below.
		L.BeginClass(typeof(LuaFramework.HTTPResponse), typeof(System.Object));
		L.RegFunction("GetResponseText", GetResponseText);
		L.RegFunction("SaveResponseToFile", SaveResponseToFile);
		L.RegFunction("New", _CreateLuaFramework_HTTPResponse);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("StatusCode", get_StatusCode, set_StatusCode);
		L.RegVar("Error", get_Error, set_Error);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaFramework_HTTPResponse(IntPtr L)
	{
		try
		{
			// The overload is chosen by how many values Lua passed. New() gives an empty response,
			// New(bytes) builds one from the byte buffer at index 1, and any other count raises a
			// Lua error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				LuaFramework.HTTPResponse obj = new LuaFramework.HTTPResponse();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1)
			{
				System.Byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
				LuaFramework.HTTPResponse obj = new LuaFramework.HTTPResponse(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.HTTPResponse.New");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetResponseText(IntPtr L)
	{
		try
		{
			// A colon call such as resp:GetResponseText() puts the object at index 1, so exactly
			// one value is expected and any other count is rejected.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.HTTPResponse obj = (LuaFramework.HTTPResponse)ToLua.CheckObject<LuaFramework.HTTPResponse>(L, 1);
			System.String o = obj.GetResponseText();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SaveResponseToFile(IntPtr L)
	{
		try
		{
			// Expects two values, the response at index 1 and the destination path string at index
			// 2, and returns 0 because nothing is pushed back.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.HTTPResponse obj = (LuaFramework.HTTPResponse)ToLua.CheckObject<LuaFramework.HTTPResponse>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.SaveResponseToFile(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StatusCode(IntPtr L)
	{
		// o is declared outside the try so the catch can pass whatever ToObject read, null for a
		// nil self, together with the nil-index message.
		object o = null;
		try
		{
			// ToObject does no type check. A nil self makes the property access throw, a wrong
			// type makes the cast throw, and both cases end up in the catch.
			o = ToLua.ToObject(L, 1);
			LuaFramework.HTTPResponse obj = (LuaFramework.HTTPResponse)o;
			System.Int32 ret = obj.StatusCode;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index StatusCode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Error(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.HTTPResponse obj = (LuaFramework.HTTPResponse)o;
			System.String ret = obj.Error;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Error on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StatusCode(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.HTTPResponse obj = (LuaFramework.HTTPResponse)o;
			// The cast truncates the Lua number toward zero, so writing 404.9 stores 404.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.StatusCode = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index StatusCode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Error(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.HTTPResponse obj = (LuaFramework.HTTPResponse)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.Error = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Error on a nil value");
		}
	}
}
