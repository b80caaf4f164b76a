/*
 * Exposes FairyGUI.LongPressGesture to Lua through tolua. Register declares the class under its
 * EventDispatcher base and binds each Lua-visible name to one of the static callbacks below. Each
 * callback follows the Lua C-function contract: it reads its arguments off the Lua stack behind
 * the state pointer L and returns how many values it pushed back. The constructor and instance
 * methods check their arguments with CheckArgsCount and CheckObject. The property accessors fetch
 * the receiver with ToObject and leave a nil receiver to the exception path. Every callback
 * catches managed exceptions and turns them into Lua errors through toluaL_exception, so none
 * crosses into native code.
 */
using LuaInterface;

public class FairyGUI_LongPressGestureWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Naming EventDispatcher as the base lets Lua lookups of names not registered here go on
		// to the base class binding. Every registration up to EndClass belongs to this class.
		L.BeginClass(typeof(FairyGUI.LongPressGesture), typeof(FairyGUI.EventDispatcher));
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("Enable", Enable);
		L.RegFunction("Cancel", Cancel);
		L.RegFunction("New", _CreateFairyGUI_LongPressGesture);
		// __tostring lets Lua's tostring() on an instance reach the managed ToString through
		// ToLua.op_ToString.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("trigger", get_trigger, set_trigger);
		L.RegVar("interval", get_interval, set_interval);
		L.RegVar("once", get_once, set_once);
		L.RegVar("holdRangeRadius", get_holdRangeRadius, set_holdRangeRadius);
		// TRIGGER and INTERVAL are static members of LongPressGesture. Their accessors read no
		// instance, and assigning them from Lua changes the one shared value rather than a single
		// gesture.
		L.RegVar("TRIGGER", get_TRIGGER, set_TRIGGER);
		L.RegVar("INTERVAL", get_INTERVAL, set_INTERVAL);
		// A null setter makes host and the three event listeners read-only from Lua, so scripts
		// can only work with the objects these getters return.
		L.RegVar("host", get_host, null);
		L.RegVar("onBegin", get_onBegin, null);
		L.RegVar("onEnd", get_onEnd, null);
		L.RegVar("onAction", get_onAction, null);
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute lets ahead-of-time compiled builds hand this static method
	/// to native Lua as a callback; the same holds for every callback below.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFairyGUI_LongPressGesture(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the argument count. Only exactly one, the host GObject, is
			// accepted, so New() or New(a, b) reaches luaL_throw.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				FairyGUI.GObject arg0 = (FairyGUI.GObject)LuaInterface.ToLua.CheckObject<FairyGUI.GObject>(L, 1);
				FairyGUI.LongPressGesture obj = new FairyGUI.LongPressGesture(arg0);
				// One value is pushed, hence the return of 1.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error; its int result is returned so the method keeps
				// the callback's int-returning shape.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FairyGUI.LongPressGesture.New");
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
			// Dispose takes only the receiver. CheckObject raises a Lua error when argument 1 is
			// not a LongPressGesture.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FairyGUI.LongPressGesture obj = (FairyGUI.LongPressGesture)LuaInterface.ToLua.CheckObject<FairyGUI.LongPressGesture>(L, 1);
			obj.Dispose();
			// Nothing is pushed, so the call reports zero results.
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
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FairyGUI.LongPressGesture obj = (FairyGUI.LongPressGesture)LuaInterface.ToLua.CheckObject<FairyGUI.LongPressGesture>(L, 1);
			// The enable flag is read from position 2, after the receiver.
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
	static int Cancel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FairyGUI.LongPressGesture obj = (FairyGUI.LongPressGesture)LuaInterface.ToLua.CheckObject<FairyGUI.LongPressGesture>(L, 1);
			obj.Cancel();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_trigger(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass it, with the message, to
		// toluaL_exception to report a nil receiver. ToObject does no type check: with a nil self
		// the cast of null succeeds, and reading trigger then throws.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.LongPressGesture obj = (FairyGUI.LongPressGesture)o;
			float ret = obj.trigger;
			// trigger is a float and reaches Lua as a number.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index trigger on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_interval(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.LongPressGesture obj = (FairyGUI.LongPressGesture)o;
			float ret = obj.interval;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index interval on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_once(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.LongPressGesture obj = (FairyGUI.LongPressGesture)o;
			bool ret = obj.once;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index once on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_holdRangeRadius(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.LongPressGesture obj = (FairyGUI.LongPressGesture)o;
			// holdRangeRadius is an int, so it is pushed with lua_pushinteger rather than as a
			// float.
			int ret = obj.holdRangeRadius;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index holdRangeRadius on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_TRIGGER(System.IntPtr L)
	{
		try
		{
			// No receiver is read, so the catch uses the plain toluaL_exception form with no
			// object or message.
			LuaInterface.LuaDLL.lua_pushnumber(L, FairyGUI.LongPressGesture.TRIGGER);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_INTERVAL(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushnumber(L, FairyGUI.LongPressGesture.INTERVAL);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_host(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.LongPressGesture obj = (FairyGUI.LongPressGesture)o;
			FairyGUI.GObject ret = obj.host;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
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
			FairyGUI.LongPressGesture obj = (FairyGUI.LongPressGesture)o;
			// The getter returns the listener object itself, so handlers added to it from Lua
			// attach to this gesture's onBegin; onEnd and onAction work the same way.
			FairyGUI.EventListener ret = obj.onBegin;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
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
			FairyGUI.LongPressGesture obj = (FairyGUI.LongPressGesture)o;
			FairyGUI.EventListener ret = obj.onEnd;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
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
			FairyGUI.LongPressGesture obj = (FairyGUI.LongPressGesture)o;
			FairyGUI.EventListener ret = obj.onAction;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onAction on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_trigger(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.LongPressGesture obj = (FairyGUI.LongPressGesture)o;
			// luaL_checknumber yields a double, and the narrowing cast rounds it to the nearest
			// float. For example, 0.1 from Lua is stored as about 0.100000001.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.trigger = arg0;
			// Setters push nothing and return 0.
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index trigger on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_interval(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.LongPressGesture obj = (FairyGUI.LongPressGesture)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.interval = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index interval on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_once(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.LongPressGesture obj = (FairyGUI.LongPressGesture)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.once = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index once on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_holdRangeRadius(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.LongPressGesture obj = (FairyGUI.LongPressGesture)o;
			// The cast truncates toward zero, so assigning 12.7 stores 12 and assigning -3.9
			// stores -3.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.holdRangeRadius = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index holdRangeRadius on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_TRIGGER(System.IntPtr L)
	{
		try
		{
			// The value is read from position 2, the same slot the instance setters use; position
			// 1 is never examined.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			FairyGUI.LongPressGesture.TRIGGER = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_INTERVAL(System.IntPtr L)
	{
		try
		{
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			FairyGUI.LongPressGesture.INTERVAL = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
