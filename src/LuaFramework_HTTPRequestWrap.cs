using System;
using LuaInterface;

/// <summary>
/// Exposes HTTPRequest to Lua, as Mina.MinaClient.CreateHTTPRequest returns it: scripts add form
/// fields and start the request; the reply comes to the callback given at creation.
/// </summary>
public class LuaFramework_HTTPRequestWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.HTTPRequest), typeof(System.Object));
		L.RegFunction("AddPostData", AddPostData);
		L.RegFunction("Start", Start);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddPostData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.HTTPRequest obj = (LuaFramework.HTTPRequest)ToLua.CheckObject<LuaFramework.HTTPRequest>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			obj.AddPostData(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Start(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.HTTPRequest obj = (LuaFramework.HTTPRequest)ToLua.CheckObject<LuaFramework.HTTPRequest>(L, 1);
			obj.Start();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
