using System;
using LuaInterface;

public class FairyGUI_GComponentWrap
{
	public static void Register(LuaState L)
	{
		// Registering GObject as the base lets Lua fall back to its members (text).
		L.BeginClass(typeof(FairyGUI.GComponent), typeof(FairyGUI.GObject));
		L.RegFunction("GetChild", GetChild);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetChild(IntPtr L)
	{
		try
		{
			// The count of 2 includes the component itself at index 1.
			ToLua.CheckArgsCount(L, 2);
			FairyGUI.GComponent obj = (FairyGUI.GComponent)ToLua.CheckObject<FairyGUI.GComponent>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			FairyGUI.GObject o = obj.GetChild(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
