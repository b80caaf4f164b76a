/*
 * Lets Lua drive a Mina.MinaClient: connect, send numbered calls, query connection state, close,
 * and create HTTP requests. The class is registered with System.Object as its base. Instance calls
 * take the client as slot 1, while CreateHTTPRequest and the app getter need no instance.
 */
using System;
using LuaInterface;

public class Mina_MinaClientWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Mina.MinaClient), typeof(System.Object));
		L.RegFunction("ConnectServer", ConnectServer);
		L.RegFunction("SendClientCall", SendClientCall);
		L.RegFunction("IsConnecting", IsConnecting);
		L.RegFunction("Close", Close);
		L.RegFunction("CreateHTTPRequest", CreateHTTPRequest);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// The client made by initMinaClient; scripts reach it as Mina.MinaClient.app.
		L.RegVar("app", get_app, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ConnectServer(IntPtr L)
	{
		try
		{
			// Exactly three slots are needed: the client, a string, and a number cast to int, so a
			// fractional value loses its fraction.
			ToLua.CheckArgsCount(L, 3);
			Mina.MinaClient obj = (Mina.MinaClient)ToLua.CheckObject<Mina.MinaClient>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.ConnectServer(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SendClientCall(IntPtr L)
	{
		try
		{
			// client:SendClientCall(id, name1, value1, name2, value2, ...): everything after the id
			// goes in the params array (Lua numbers arrive as double, tables as LuaTable).
			int count = LuaDLL.lua_gettop(L);
			// No argument count is enforced here. With only the client and id on the stack, count
			// is 2 and zero params are read. With client:SendClientCall(7, "hp", 10), count is 4
			// and two values, "hp" and 10.0, follow id 7.
			Mina.MinaClient obj = (Mina.MinaClient)ToLua.CheckObject<Mina.MinaClient>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			object[] arg1 = ToLua.ToParamsObject(L, 3, count - 2);
			obj.SendClientCall(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsConnecting(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Mina.MinaClient obj = (Mina.MinaClient)ToLua.CheckObject<Mina.MinaClient>(L, 1);
			bool o = obj.IsConnecting();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Close(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Mina.MinaClient obj = (Mina.MinaClient)ToLua.CheckObject<Mina.MinaClient>(L, 1);
			obj.Close();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateHTTPRequest(IntPtr L)
	{
		try
		{
			// Static: Mina.MinaClient.CreateHTTPRequest(url, method, callback).
			ToLua.CheckArgsCount(L, 3);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			LuaFunction arg2 = ToLua.CheckLuaFunction(L, 3);
			// The Lua callback goes in as a LuaFunction reference, and the resulting C# request
			// goes back to the script as userdata.
			LuaFramework.HTTPRequest o = Mina.MinaClient.CreateHTTPRequest(arg0, arg1, arg2);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_app(IntPtr L)
	{
		try
		{
			// This pushes whatever the static app holds at the moment of the read. A read made
			// before any assignment gets that field's current value, which can be null.
			ToLua.PushObject(L, Mina.MinaClient.app);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
