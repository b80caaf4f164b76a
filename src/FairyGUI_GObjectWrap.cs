/*
 * Binds FairyGUI.GObject to Lua with EventDispatcher as its base. Scripts can read and write text,
 * and can read onClick, whose EventListener they pass to Add or Remove. Each accessor takes the
 * object from stack index 1 and pushes one value, or none for the setter.
 */
using System;
using LuaInterface;

public class FairyGUI_GObjectWrap
{
	public static void Register(LuaState L)
	{
		// text is virtual, so a text field or button read through this class shows its own text.
		L.BeginClass(typeof(FairyGUI.GObject), typeof(FairyGUI.EventDispatcher));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("text", get_text, set_text);
		// The null setter makes onClick read-only from Lua, so a script changes handlers on the
		// listener it returns and cannot replace the listener.
		L.RegVar("onClick", get_onClick, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_text(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.GObject obj = (FairyGUI.GObject)o;
			string ret = obj.text;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// o is declared outside the try so the handler can pass the object read (null if
			// reading failed) along with the nil-index message.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index text on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_text(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.GObject obj = (FairyGUI.GObject)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.text = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index text on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_onClick(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.GObject obj = (FairyGUI.GObject)o;
			FairyGUI.EventListener ret = obj.onClick;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onClick on a nil value");
		}
	}
}
