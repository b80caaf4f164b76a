using System;
using LuaInterface;

public class FairyGUI_UIPackageWrap
{
	public static void Register(LuaState L)
	{
		// Only the static CreateObject(pkgName, resName) is bound: Lua creates a package item by name.
		L.BeginClass(typeof(FairyGUI.UIPackage), typeof(System.Object));
		L.RegFunction("CreateObject", CreateObject);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateObject(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Called with a dot, so the package and item names are at 1 and 2; any other count
			// raises a Lua error.
			if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				FairyGUI.GObject o = FairyGUI.UIPackage.CreateObject(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: FairyGUI.UIPackage.CreateObject");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
