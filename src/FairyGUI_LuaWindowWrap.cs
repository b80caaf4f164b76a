/*
 * Exposes FairyGUI.LuaWindow to Lua under the Window binding, so base members stay reachable. New
 * takes no arguments, ConnectLua passes a Lua table to the window, and Dispose calls the window's
 * Dispose. Each method checks its argument count and receiver type first and reports managed
 * exceptions as Lua errors.
 */
using LuaInterface;

public class FairyGUI_LuaWindowWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FairyGUI.LuaWindow), typeof(FairyGUI.Window));
		L.RegFunction("ConnectLua", ConnectLua);
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("New", _CreateFairyGUI_LuaWindow);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFairyGUI_LuaWindow(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Any argument at all, even nil, makes the count nonzero and ends in luaL_throw.
			if (count == 0)
			{
				FairyGUI.LuaWindow obj = new FairyGUI.LuaWindow();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FairyGUI.LuaWindow.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ConnectLua(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FairyGUI.LuaWindow obj = (FairyGUI.LuaWindow)LuaInterface.ToLua.CheckObject<FairyGUI.LuaWindow>(L, 1);
			// CheckLuaTable requires a table at position 2 and wraps it as a LuaTable for the
			// managed ConnectLua call.
			LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 2);
			obj.ConnectLua(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Dispose(System.IntPtr L)
	{
		try
		{
			// Only the receiver is allowed; a second argument fails CheckArgsCount before any
			// cast.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FairyGUI.LuaWindow obj = (FairyGUI.LuaWindow)LuaInterface.ToLua.CheckObject<FairyGUI.LuaWindow>(L, 1);
			obj.Dispose();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
