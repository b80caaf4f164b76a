/*
 * Exposes the SceneName enum to Lua: Register opens an enum table on the LuaState, adds a getter
 * for each of the six members plus an IntToEnum function, then installs the check and push hooks
 * for SceneName. Each callback pushes one value and returns 1, the number of results left on the
 * Lua stack.
 */
using System;
using LuaInterface;

public class SceneNameWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(SceneName));
		// A null setter is passed, so Lua gets only a getter for each member.
		L.RegVar("Main", get_Main, null);
		L.RegVar("Battle", get_Battle, null);
		L.RegVar("GameCopy", get_GameCopy, null);
		L.RegVar("Login", get_Login, null);
		L.RegVar("Build", get_Build, null);
		L.RegVar("DownloadByStep", get_DownloadByStep, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These hooks route generic type checks and pushes of SceneName to this class's functions.
		TypeTraits<SceneName>.Check = CheckType;
		StackTraits<SceneName>.Push = Push;
	}

	static void Push(IntPtr L, SceneName arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(SceneName), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Main(IntPtr L)
	{
		ToLua.Push(L, SceneName.Main);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Battle(IntPtr L)
	{
		ToLua.Push(L, SceneName.Battle);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_GameCopy(IntPtr L)
	{
		ToLua.Push(L, SceneName.GameCopy);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Login(IntPtr L)
	{
		ToLua.Push(L, SceneName.Login);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Build(IntPtr L)
	{
		ToLua.Push(L, SceneName.Build);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DownloadByStep(IntPtr L)
	{
		ToLua.Push(L, SceneName.DownloadByStep);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The Lua number is cast to int, which truncates toward zero, so 2.7 becomes 2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast accepts any int, including values that match no declared member.
		SceneName o = (SceneName)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
