/// <summary>
/// Exposes FairyGUI.PinchGesture to Lua. Register, called with a LuaState, declares the class under
/// EventDispatcher and binds Lua names to the static callbacks below. Each callback reads its
/// arguments from the Lua stack of the state pointer it receives, with the gesture itself at index
/// 1. It then calls the matching C# member, pushes any result and returns how many values it
/// pushed. Exceptions thrown inside a callback are caught and passed to toluaL_exception instead of
/// propagating back through the native Lua call. From Lua, scale and delta can be read and written,
/// while host and the three listeners are read-only.
/// </summary>
public class FairyGUI_PinchGestureWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar call up to EndClass attaches to this class, so new bindings
		// must go between BeginClass and EndClass.
		L.BeginClass(typeof(FairyGUI.PinchGesture), typeof(FairyGUI.EventDispatcher));
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("Enable", Enable);
		// Lua code builds a gesture with PinchGesture.New(gobject), which is routed to the
		// constructor callback below.
		L.RegFunction("New", _CreateFairyGUI_PinchGesture);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("scale", get_scale, set_scale);
		L.RegVar("delta", get_delta, set_delta);
		// A null setter leaves host without a Lua setter; only the getter is bound.
		L.RegVar("host", get_host, null);
		// The listeners have no setters, so Lua code works through the returned EventListener
		// object instead of assigning a new one.
		L.RegVar("onBegin", get_onBegin, null);
		L.RegVar("onEnd", get_onEnd, null);
		L.RegVar("onAction", get_onAction, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFairyGUI_PinchGesture(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The constructor takes exactly one argument. For example, New() with no arguments
			// gives a count of 0 and falls through to the error branch.
			if (count == 1)
			{
				FairyGUI.GObject arg0 = (FairyGUI.GObject)LuaInterface.ToLua.CheckObject<FairyGUI.GObject>(L, 1);
				FairyGUI.PinchGesture obj = new FairyGUI.PinchGesture(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// The string passed here is the error message that Lua code receives for a wrong
				// argument count.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FairyGUI.PinchGesture.New");
			}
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
			// The count includes the object itself, so Lua calls this as obj:Dispose() with no
			// further arguments.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FairyGUI.PinchGesture obj = (FairyGUI.PinchGesture)LuaInterface.ToLua.CheckObject<FairyGUI.PinchGesture>(L, 1);
			obj.Dispose();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Enable(System.IntPtr L)
	{
		try
		{
			// Two slots are expected, self plus the flag, as in obj:Enable(true).
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FairyGUI.PinchGesture obj = (FairyGUI.PinchGesture)LuaInterface.ToLua.CheckObject<FairyGUI.PinchGesture>(L, 1);
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.Enable(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_scale(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass on whatever was read from slot 1,
		// possibly null, together with the message.
		object o = null;

		try
		{
			// ToObject does no type check here; a null or wrongly typed value makes the cast or
			// the member access throw, and that exception reaches the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PinchGesture obj = (FairyGUI.PinchGesture)o;
			float ret = obj.scale;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scale on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_delta(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PinchGesture obj = (FairyGUI.PinchGesture)o;
			float ret = obj.delta;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index delta on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_host(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PinchGesture obj = (FairyGUI.PinchGesture)o;
			FairyGUI.GObject ret = obj.host;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index host on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onBegin(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PinchGesture obj = (FairyGUI.PinchGesture)o;
			FairyGUI.EventListener ret = obj.onBegin;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onBegin on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onEnd(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PinchGesture obj = (FairyGUI.PinchGesture)o;
			FairyGUI.EventListener ret = obj.onEnd;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onEnd on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onAction(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PinchGesture obj = (FairyGUI.PinchGesture)o;
			FairyGUI.EventListener ret = obj.onAction;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onAction on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_scale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PinchGesture obj = (FairyGUI.PinchGesture)o;
			// The Lua number arrives as a double and is narrowed to float, so precision beyond
			// float range is lost.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.scale = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scale on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_delta(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PinchGesture obj = (FairyGUI.PinchGesture)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.delta = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index delta on a nil value");
		}
	}
}
