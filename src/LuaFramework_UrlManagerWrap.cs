/*
 * Exposes LuaFramework.UrlManager to Lua through the ToLua runtime. Register opens a class entry
 * with Manager as its base, maps each Lua-side name to a static callback, and closes the entry. It
 * must run against a LuaState before Lua code can call these names. Each callback checks the exact
 * argument count, takes the UrlManager from stack slot 1 (the self of a colon call), reads any
 * further arguments, calls the matching instance method, pushes the result and returns how many
 * values it pushed. Exceptions inside a callback go to toluaL_exception instead of escaping into
 * native code.
 */
using System;
using LuaInterface;

public class LuaFramework_UrlManagerWrap
{
	/// <summary>
	/// Each RegFunction call must sit between BeginClass and EndClass so its name lands on the
	/// UrlManager class table.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.UrlManager), typeof(Manager), null);
		L.RegFunction("OnInitUrl", new LuaCSFunction(OnInitUrl));
		L.RegFunction("ParseServerJson", new LuaCSFunction(ParseServerJson));
		L.RegFunction("GetServerData", new LuaCSFunction(GetServerData));
		L.RegFunction("GetGameUrl", new LuaCSFunction(GetGameUrl));
		L.RegFunction("GetUpdateUrl", new LuaCSFunction(GetUpdateUrl));
		L.RegFunction("GetForceUpdateUrl", new LuaCSFunction(GetForceUpdateUrl));
		L.RegFunction("GetAccountUrl", new LuaCSFunction(GetAccountUrl));
		L.RegFunction("GetGameKey", new LuaCSFunction(GetGameKey));
		L.RegFunction("GetSource", new LuaCSFunction(GetSource));
		L.RegFunction("GetIsShowUpdateView", new LuaCSFunction(GetIsShowUpdateView));
		// Routes Lua's equality metamethod to op_Equality, so a == b in Lua uses Unity's object
		// comparison rather than userdata identity.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute lets this static method serve as a native callback under
	/// AOT runtimes such as IL2CPP.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnInitUrl(IntPtr L)
	{
		int result;
		try
		{
			// Only self is accepted, so a dot-call with no arguments fails here because no
			// instance is on the stack.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.UrlManager urlManager = (LuaFramework.UrlManager)ToLua.CheckObject<LuaFramework.UrlManager>(L, 1);
			urlManager.OnInitUrl();
			// Zero tells Lua that nothing was pushed as a return value.
			result = 0;
		}
		catch (Exception e)
		{
			// Converts the C# exception into a Lua error, and its return value becomes the
			// callback's result.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ParseServerJson(IntPtr L)
	{
		int result;
		try
		{
			// Slot 2 must hold a wrapped LitJson JsonData object created on the C# side.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.UrlManager urlManager = (LuaFramework.UrlManager)ToLua.CheckObject<LuaFramework.UrlManager>(L, 1);
			LitJson.JsonData host = (LitJson.JsonData)ToLua.CheckObject<LitJson.JsonData>(L, 2);
			urlManager.ParseServerJson(host);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetServerData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.UrlManager urlManager = (LuaFramework.UrlManager)ToLua.CheckObject<LuaFramework.UrlManager>(L, 1);
			string key = ToLua.CheckString(L, 2);
			string serverData = urlManager.GetServerData(key);
			LuaDLL.lua_pushstring(L, serverData);
			// One value, the looked-up string, stays on the stack for Lua.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetGameUrl(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.UrlManager urlManager = (LuaFramework.UrlManager)ToLua.CheckObject<LuaFramework.UrlManager>(L, 1);
			string s = urlManager.GetGameUrl();
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUpdateUrl(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.UrlManager urlManager = (LuaFramework.UrlManager)ToLua.CheckObject<LuaFramework.UrlManager>(L, 1);
			// Slot 2 is read as a boolean and passed on unchanged as bInner, which chooses the
			// update URL that is returned.
			bool bInner = LuaDLL.luaL_checkboolean(L, 2);
			string updateUrl = urlManager.GetUpdateUrl(bInner);
			LuaDLL.lua_pushstring(L, updateUrl);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetForceUpdateUrl(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.UrlManager urlManager = (LuaFramework.UrlManager)ToLua.CheckObject<LuaFramework.UrlManager>(L, 1);
			string forceUpdateUrl = urlManager.GetForceUpdateUrl();
			LuaDLL.lua_pushstring(L, forceUpdateUrl);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAccountUrl(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.UrlManager urlManager = (LuaFramework.UrlManager)ToLua.CheckObject<LuaFramework.UrlManager>(L, 1);
			string accountUrl = urlManager.GetAccountUrl();
			LuaDLL.lua_pushstring(L, accountUrl);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetGameKey(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.UrlManager urlManager = (LuaFramework.UrlManager)ToLua.CheckObject<LuaFramework.UrlManager>(L, 1);
			string gameKey = urlManager.GetGameKey();
			LuaDLL.lua_pushstring(L, gameKey);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSource(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.UrlManager urlManager = (LuaFramework.UrlManager)ToLua.CheckObject<LuaFramework.UrlManager>(L, 1);
			string source = urlManager.GetSource();
			LuaDLL.lua_pushstring(L, source);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetIsShowUpdateView(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.UrlManager urlManager = (LuaFramework.UrlManager)ToLua.CheckObject<LuaFramework.UrlManager>(L, 1);
			bool b = urlManager.GetIsShowUpdateView();
			// The flag goes back to Lua as a real boolean, so Lua code can test it directly.
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both operands are fetched without a type check, so the cast to UnityEngine.Object
			// throws for other types and the catch below turns that into a Lua error.
			UnityEngine.Object objectArgument = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object objectArgument2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == treats a destroyed object as equal to null, so comparing a
			// destroyed instance with nil gives true here.
			bool b = objectArgument == objectArgument2;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
