/*
 * Binds the Domain, Code and Description members of Error to Lua through tolua. Register opens a
 * class entry with System.Object as its base, registers each member with a cached getter and a
 * null setter, then closes the class. Each getter takes the object in stack slot 1, casts it to
 * Error, pushes the member's value and returns one result. Any exception becomes a Lua error
 * carrying a nil-index message.
 */
using System;
using LuaInterface;

/// <summary>
/// Lets a script read the Error the SDK's login, binding and purchase callbacks hand it. The
/// fields are read-only from Lua.
/// </summary>
public class ErrorWrap
{
	/// <summary>
	/// The static caches keep one delegate per getter alive and reuse it if Register runs again.
	/// </summary>
	private static LuaCSFunction _get_Domain;
	private static LuaCSFunction _get_Code;
	private static LuaCSFunction _get_Description;

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Error), typeof(System.Object));
		// The conditional builds the delegate only when the cache is still null. The final null
		// argument registers no setter.
		L.RegVar("Domain", _get_Domain != null ? _get_Domain : _get_Domain = new LuaCSFunction(get_Domain), null);
		L.RegVar("Code", _get_Code != null ? _get_Code : _get_Code = new LuaCSFunction(get_Code), null);
		L.RegVar("Description", _get_Description != null ? _get_Description : _get_Description = new LuaCSFunction(get_Description), null);
		L.EndClass();
	}

	/// <summary>
	/// Needed on ahead-of-time platforms so that native Lua code can call this static method
	/// through a delegate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Domain(IntPtr L)
	{
		// Declared outside the try so that the catch can hand whatever was read, possibly null, to
		// the exception helper.
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			// A nil or non-Error argument throws here or on the next line, and the catch turns
			// that into a Lua error.
			Error o = (Error)obj;
			int ret = o.Domain;
			// Domain is an int, so it goes to Lua as an integer.
			LuaDLL.lua_pushinteger(L, ret);
			// The return value tells Lua how many values were pushed, here one.
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Domain on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Code(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			Error o = (Error)obj;
			int ret = o.Code;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Code on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Description(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			Error o = (Error)obj;
			string ret = o.Description;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Description on a nil value");
		}
	}
}
