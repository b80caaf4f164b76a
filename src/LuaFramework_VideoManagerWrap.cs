/*
 * Lets Lua scripts drive LuaFramework.VideoManager. Register declares the class to the Lua state
 * with MonoBehaviour as its base and binds each script-visible name to a static callback. Each
 * callback reads its arguments from the Lua stack, with the manager as argument 1 under colon
 * syntax, then forwards to the C# method. It returns how many results it pushed. A C# exception is
 * turned into a Lua error by toluaL_exception instead of escaping the callback.
 */
using System;
using LuaInterface;

public class LuaFramework_VideoManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.VideoManager), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("InitVideoObj", InitVideoObj);
		L.RegFunction("LoadVideo", LoadVideo);
		L.RegFunction("playLoadVideo", playLoadVideo);
		L.RegFunction("stopLoadVideo", stopLoadVideo);
		L.RegFunction("setLoadVideoLoop", setLoadVideoLoop);
		L.RegFunction("releaseGloaderTexture", releaseGloaderTexture);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Instance is read-only from Lua: the setter slot is null, so scripts can read
		// VideoManager.Instance but not assign it.
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InitVideoObj(IntPtr L)
	{
		try
		{
			// There are three stack slots: the manager, a GameObject and a FairyGUI GLoader. A
			// missing or wrong-typed value raises a Lua error before InitVideoObj runs.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.VideoManager obj = (LuaFramework.VideoManager)ToLua.CheckObject<LuaFramework.VideoManager>(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			FairyGUI.GLoader arg1 = (FairyGUI.GLoader)ToLua.CheckObject<FairyGUI.GLoader>(L, 3);
			obj.InitVideoObj(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadVideo(IntPtr L)
	{
		try
		{
			// The overload is chosen by stack size, which counts the manager too.
			// mgr:LoadVideo("a") gives 2 and calls LoadVideo(string), while mgr:LoadVideo("a",
			// true) gives 3 and calls LoadVideo(string, bool). Any other count reaches the throw
			// below.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				LuaFramework.VideoManager obj = (LuaFramework.VideoManager)ToLua.CheckObject<LuaFramework.VideoManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.LoadVideo(arg0);
				return 0;
			}
			else if (count == 3)
			{
				LuaFramework.VideoManager obj = (LuaFramework.VideoManager)ToLua.CheckObject<LuaFramework.VideoManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				obj.LoadVideo(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.VideoManager.LoadVideo");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int playLoadVideo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.VideoManager obj = (LuaFramework.VideoManager)ToLua.CheckObject<LuaFramework.VideoManager>(L, 1);
			obj.playLoadVideo();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int stopLoadVideo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.VideoManager obj = (LuaFramework.VideoManager)ToLua.CheckObject<LuaFramework.VideoManager>(L, 1);
			obj.stopLoadVideo();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int setLoadVideoLoop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.VideoManager obj = (LuaFramework.VideoManager)ToLua.CheckObject<LuaFramework.VideoManager>(L, 1);
			// Takes one boolean after the manager, read from slot 2.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.setLoadVideoLoop(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int releaseGloaderTexture(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.VideoManager obj = (LuaFramework.VideoManager)ToLua.CheckObject<LuaFramework.VideoManager>(L, 1);
			obj.releaseGloaderTexture();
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
			// This uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal
			// to null. A value that is not a UnityEngine.Object fails the cast and comes back to
			// Lua as an error through the catch.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			ToLua.Push(L, LuaFramework.VideoManager.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
