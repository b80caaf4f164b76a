/*
 * Registers FairyGUI.Window with GComponent as its base, so Lua reaches GetChild and the GObject
 * members through the base class. Show and Hide are called with a colon, so the window is at index
 * 1 and no further arguments are accepted. contentPane is read and written like a field. Its
 * setter takes the new pane from index 2 and checks it with CheckObject as a GComponent, while the
 * window itself comes through an unchecked ToObject and a cast.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes FairyGUI.Window to Lua, the base of LuaWindow: the content pane and showing or hiding
/// the window.
/// </summary>
public class FairyGUI_WindowWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FairyGUI.Window), typeof(FairyGUI.GComponent));
		L.RegFunction("Show", Show);
		L.RegFunction("Hide", Hide);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("contentPane", get_contentPane, set_contentPane);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Show(IntPtr L)
	{
		try
		{
			// The count includes the window itself, so window:Show(x) raises a Lua error rather
			// than ignoring x.
			ToLua.CheckArgsCount(L, 1);
			FairyGUI.Window obj = (FairyGUI.Window)ToLua.CheckObject<FairyGUI.Window>(L, 1);
			obj.Show();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Hide(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FairyGUI.Window obj = (FairyGUI.Window)ToLua.CheckObject<FairyGUI.Window>(L, 1);
			obj.Hide();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_contentPane(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject does no type check, so a non-Window here makes the cast throw and the catch
			// report it.
			o = ToLua.ToObject(L, 1);
			FairyGUI.Window obj = (FairyGUI.Window)o;
			FairyGUI.GComponent ret = obj.contentPane;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index contentPane on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_contentPane(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.Window obj = (FairyGUI.Window)o;
			FairyGUI.GComponent arg0 = (FairyGUI.GComponent)ToLua.CheckObject<FairyGUI.GComponent>(L, 2);
			obj.contentPane = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index contentPane on a nil value");
		}
	}
}
