using System;
using LuaInterface;

/// <summary>
/// Exposes ExUIPackage to Lua: scripts load and unload UI packages by their package name, with
/// the related packages and reference counts ExUIPackage keeps.
/// </summary>
public class ExUIPackageWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ExUIPackage), typeof(System.Object));
		L.RegFunction("LoadPackage", LoadPackage);
		L.RegFunction("UnloadPackage", UnloadPackage);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadPackage(IntPtr L)
	{
		try
		{
			// Static: ExUIPackage.LoadPackage(pkgName), e.g. "加载界面".
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			ExUIPackage.LoadPackage(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnloadPackage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			ExUIPackage.UnloadPackage(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
