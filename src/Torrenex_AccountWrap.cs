/*
 * Registers Torrenex.Account with Lua: methods that take only the account as self, three string
 * readers, and four handler slots that Lua can set but not read. Register must run before scripts
 * index an account, such as the one SDKCenter.GetAccount returns. Each method handler checks the
 * argument count, takes the account from slot 1 and forwards the call. Each setter replaces one
 * delegate field on the account.
 */
using System;
using LuaInterface;

/// <summary>
/// Lets a script sign in, sign out and bind through the SDK's account module and hand it Lua
/// functions for the results, which arrive later through the run loop.
/// </summary>
public class Torrenex_AccountWrap
{
	/// <summary>
	/// One cached delegate per handler, created on the first Register and reused on later ones, so
	/// the native side keeps getting the same instance.
	/// </summary>
	private static LuaCSFunction _Login;
	private static LuaCSFunction _Logout;
	private static LuaCSFunction _BindingAccount;
	private static LuaCSFunction _Id;
	private static LuaCSFunction _Name;
	private static LuaCSFunction _SessionId;
	private static LuaCSFunction _set_DidLoginFinishedCallback;
	private static LuaCSFunction _set_DidLoginCancelCallback;
	private static LuaCSFunction _set_DidLogoutFinishedCallback;
	private static LuaCSFunction _set_DidBindingFinishedCallback;

	public static void Register(LuaState L)
	{
		// No constructor is registered, so scripts cannot create an account and work with one
		// handed over from C#.
		L.BeginClass(typeof(Torrenex.Account), typeof(System.Object));
		// Id, Name and SessionId are registered as functions rather than variables, so scripts
		// call account:Id() instead of reading account.Id.
		L.RegFunction("Login", _Login != null ? _Login : _Login = new LuaCSFunction(Login));
		L.RegFunction("Logout", _Logout != null ? _Logout : _Logout = new LuaCSFunction(Logout));
		L.RegFunction("BindingAccount", _BindingAccount != null ? _BindingAccount : _BindingAccount = new LuaCSFunction(BindingAccount));
		L.RegFunction("Id", _Id != null ? _Id : _Id = new LuaCSFunction(Id));
		L.RegFunction("Name", _Name != null ? _Name : _Name = new LuaCSFunction(Name));
		L.RegFunction("SessionId", _SessionId != null ? _SessionId : _SessionId = new LuaCSFunction(SessionId));
		// The handlers are write-only from Lua: the function is turned into the handler's delegate
		// type through DelegateFactory, and assigning replaces the handler set before.
		L.RegVar("DidLoginFinishedCallback", null, _set_DidLoginFinishedCallback != null ? _set_DidLoginFinishedCallback : _set_DidLoginFinishedCallback = new LuaCSFunction(set_DidLoginFinishedCallback));
		L.RegVar("DidLoginCancelCallback", null, _set_DidLoginCancelCallback != null ? _set_DidLoginCancelCallback : _set_DidLoginCancelCallback = new LuaCSFunction(set_DidLoginCancelCallback));
		L.RegVar("DidLogoutFinishedCallback", null, _set_DidLogoutFinishedCallback != null ? _set_DidLogoutFinishedCallback : _set_DidLogoutFinishedCallback = new LuaCSFunction(set_DidLogoutFinishedCallback));
		L.RegVar("DidBindingFinishedCallback", null, _set_DidBindingFinishedCallback != null ? _set_DidBindingFinishedCallback : _set_DidBindingFinishedCallback = new LuaCSFunction(set_DidBindingFinishedCallback));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Login(IntPtr L)
	{
		try
		{
			// Takes exactly one slot, the account itself. account:Login() passes it, while
			// account.Login() passes none and raises an argument-count error.
			ToLua.CheckArgsCount(L, 1);
			Torrenex.Account obj = (Torrenex.Account)ToLua.CheckObject<Torrenex.Account>(L, 1);
			obj.Login();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Logout(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Torrenex.Account obj = (Torrenex.Account)ToLua.CheckObject<Torrenex.Account>(L, 1);
			obj.Logout();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BindingAccount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Like Login and Logout, it takes no arguments beyond self and returns nothing to Lua.
			Torrenex.Account obj = (Torrenex.Account)ToLua.CheckObject<Torrenex.Account>(L, 1);
			obj.BindingAccount();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Id(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Torrenex.Account obj = (Torrenex.Account)ToLua.CheckObject<Torrenex.Account>(L, 1);
			// Id, Name and SessionId follow one pattern: check self only, call the account method,
			// and push its string as the single result.
			string o = obj.Id();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Name(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Torrenex.Account obj = (Torrenex.Account)ToLua.CheckObject<Torrenex.Account>(L, 1);
			string o = obj.Name();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SessionId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject<Account> rejects a receiver of any other type with a Lua error instead
			// of a cast failure.
			Torrenex.Account obj = (Torrenex.Account)ToLua.CheckObject<Torrenex.Account>(L, 1);
			string o = obj.SessionId();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DidLoginFinishedCallback(IntPtr L)
	{
		object obj = null;

		try
		{
			// ToObject reads slot 1 without a type check, and a nil account makes the assignment
			// below throw. Because obj is kept outside the try, the catch can report the nil-index
			// message.
			obj = ToLua.ToObject(L, 1);
			Torrenex.Account o = (Torrenex.Account)obj;
			// Slot 2 is checked and converted into a DidLoginFinished delegate. A value that
			// cannot be converted fails here, before the assignment, so the previous handler is
			// kept.
			Torrenex.Account.DidLoginFinished arg0 = (Torrenex.Account.DidLoginFinished)ToLua.CheckDelegate<Torrenex.Account.DidLoginFinished>(L, 2);
			o.DidLoginFinishedCallback = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index DidLoginFinishedCallback on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DidLoginCancelCallback(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			Torrenex.Account o = (Torrenex.Account)obj;
			// Same shape as the login-finished setter, using the DidLoginCancel delegate type.
			Torrenex.Account.DidLoginCancel arg0 = (Torrenex.Account.DidLoginCancel)ToLua.CheckDelegate<Torrenex.Account.DidLoginCancel>(L, 2);
			o.DidLoginCancelCallback = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index DidLoginCancelCallback on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DidLogoutFinishedCallback(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			// If slot 1 holds a different type, this cast throws and the catch reports it.
			Torrenex.Account o = (Torrenex.Account)obj;
			Torrenex.Account.DidLogoutFinished arg0 = (Torrenex.Account.DidLogoutFinished)ToLua.CheckDelegate<Torrenex.Account.DidLogoutFinished>(L, 2);
			o.DidLogoutFinishedCallback = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index DidLogoutFinishedCallback on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DidBindingFinishedCallback(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			Torrenex.Account o = (Torrenex.Account)obj;
			Torrenex.Account.DidBindingFinished arg0 = (Torrenex.Account.DidBindingFinished)ToLua.CheckDelegate<Torrenex.Account.DidBindingFinished>(L, 2);
			o.DidBindingFinishedCallback = arg0;
			return 0;
		}
		catch(Exception e)
		{
			// The message names the field, so a nil-receiver error points at the handler being
			// set.
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index DidBindingFinishedCallback on a nil value");
		}
	}
}
