/*
 * Exposes LuaFramework.CorpsHeartsWashEvent to Lua scripts through the ToLua binding layer.
 * Register declares the class to a LuaState and attaches a zero-argument constructor, a tostring
 * handler and ten integer properties, each backed by a getter and a setter delegate. Every
 * callback reads its receiver from Lua stack slot 1. Getters push one integer result. Setters read
 * a number from slot 2, truncate it to int and store it. Any exception inside a callback is turned
 * into a Lua error instead of escaping into native code.
 */
using System;
using LuaInterface;

public class LuaFramework_CorpsHeartsWashEventWrap
{
	/// <summary>
	/// Storing the delegates in static fields keeps them alive as long as the class exists, so the
	/// native side can keep calling the function pointers made from them.
	/// </summary>
	private static LuaCSFunction _New = new LuaCSFunction(_CreateLuaFramework_CorpsHeartsWashEvent);
	private static LuaCSFunction _tostring = new LuaCSFunction(ToLua.op_ToString);
	private static LuaCSFunction _get_eventId = new LuaCSFunction(get_eventId);
	private static LuaCSFunction _set_eventId = new LuaCSFunction(set_eventId);
	private static LuaCSFunction _get_OwnerId = new LuaCSFunction(get_OwnerId);
	private static LuaCSFunction _set_OwnerId = new LuaCSFunction(set_OwnerId);
	private static LuaCSFunction _get_soulHeartId = new LuaCSFunction(get_soulHeartId);
	private static LuaCSFunction _set_soulHeartId = new LuaCSFunction(set_soulHeartId);
	private static LuaCSFunction _get_arrayIndex = new LuaCSFunction(get_arrayIndex);
	private static LuaCSFunction _set_arrayIndex = new LuaCSFunction(set_arrayIndex);
	private static LuaCSFunction _get_eventType = new LuaCSFunction(get_eventType);
	private static LuaCSFunction _set_eventType = new LuaCSFunction(set_eventType);
	private static LuaCSFunction _get_params1 = new LuaCSFunction(get_params1);
	private static LuaCSFunction _set_params1 = new LuaCSFunction(set_params1);
	private static LuaCSFunction _get_params2 = new LuaCSFunction(get_params2);
	private static LuaCSFunction _set_params2 = new LuaCSFunction(set_params2);
	private static LuaCSFunction _get_params3 = new LuaCSFunction(get_params3);
	private static LuaCSFunction _set_params3 = new LuaCSFunction(set_params3);
	private static LuaCSFunction _get_params4 = new LuaCSFunction(get_params4);
	private static LuaCSFunction _set_params4 = new LuaCSFunction(set_params4);
	private static LuaCSFunction _get_params5 = new LuaCSFunction(get_params5);
	private static LuaCSFunction _set_params5 = new LuaCSFunction(set_params5);

	/// <summary>
	/// Call this once per LuaState before scripts touch CorpsHeartsWashEvent. Every RegFunction and
	/// RegVar call has to sit between BeginClass and EndClass, because they fill in the class table
	/// that BeginClass opened.
	/// </summary>
	public static void Register(LuaState L)
	{
		// System.Object is given as the base, so no other wrapped C# type supplies inherited
		// members for this class.
		L.BeginClass(typeof(LuaFramework.CorpsHeartsWashEvent), typeof(System.Object));
		L.RegFunction("New", _New);
		L.RegFunction("__tostring", _tostring);
		// Each RegVar pairs a property name with a getter and a setter, so reading obj.eventId in
		// Lua runs get_eventId and assigning to it runs set_eventId.
		L.RegVar("eventId", _get_eventId, _set_eventId);
		L.RegVar("OwnerId", _get_OwnerId, _set_OwnerId);
		L.RegVar("soulHeartId", _get_soulHeartId, _set_soulHeartId);
		L.RegVar("arrayIndex", _get_arrayIndex, _set_arrayIndex);
		L.RegVar("eventType", _get_eventType, _set_eventType);
		L.RegVar("params1", _get_params1, _set_params1);
		L.RegVar("params2", _get_params2, _set_params2);
		L.RegVar("params3", _get_params3, _set_params3);
		L.RegVar("params4", _get_params4, _set_params4);
		L.RegVar("params5", _get_params5, _set_params5);
		// Closes the class table. A later BeginClass would otherwise nest inside this one.
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets AOT-compiled builds hand this static method to native Lua as a callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int _CreateLuaFramework_CorpsHeartsWashEvent(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of values on the stack, which is the number of arguments
			// passed to New.
			int count = LuaDLL.lua_gettop(L);

			// Only the parameterless form is supported. CorpsHeartsWashEvent.New() makes an
			// object, while New(5) has a count of 1 and falls to the error branch.
			if (count == 0)
			{
				LuaFramework.CorpsHeartsWashEvent obj = new LuaFramework.CorpsHeartsWashEvent();
				// The pushed userdata is the single result, which is why the method returns 1.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Raises a Lua error whose text names the constructor. Nothing is pushed on this
				// path.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.CorpsHeartsWashEvent.New");
			}
		}
		catch (Exception e)
		{
			// Any exception thrown while building the object becomes a Lua error here instead of
			// crossing the native boundary.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int get_eventId(IntPtr L)
	{
		// Declared outside the try so the catch block can pass whatever was read, possibly null,
		// to the error reporter.
		object obj = null;

		try
		{
			// When Lua evaluates obj.eventId, the receiver sits in stack slot 1.
			obj = ToLua.ToObject(L, 1);
			// If slot 1 holds a different C# type, this cast throws and the catch turns it into a
			// Lua error. If it holds nil, the field access below throws instead.
			LuaFramework.CorpsHeartsWashEvent o = (LuaFramework.CorpsHeartsWashEvent)obj;
			int ret = o.eventId;
			// Returning 1 tells Lua that exactly one result, the pushed integer, is on the stack.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// The message describes a nil receiver. It is passed along with obj so the reporter
			// can use it when the object read from slot 1 was missing.
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index eventId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int get_OwnerId(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.CorpsHeartsWashEvent o = (LuaFramework.CorpsHeartsWashEvent)obj;
			int ret = o.OwnerId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index OwnerId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int get_soulHeartId(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.CorpsHeartsWashEvent o = (LuaFramework.CorpsHeartsWashEvent)obj;
			int ret = o.soulHeartId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index soulHeartId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int get_arrayIndex(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.CorpsHeartsWashEvent o = (LuaFramework.CorpsHeartsWashEvent)obj;
			int ret = o.arrayIndex;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index arrayIndex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int get_eventType(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.CorpsHeartsWashEvent o = (LuaFramework.CorpsHeartsWashEvent)obj;
			// This follows the same read, cast, push pattern as the other getters. Only the field
			// and the message text differ.
			int ret = o.eventType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index eventType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int get_params1(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.CorpsHeartsWashEvent o = (LuaFramework.CorpsHeartsWashEvent)obj;
			int ret = o.params1;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index params1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int get_params2(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.CorpsHeartsWashEvent o = (LuaFramework.CorpsHeartsWashEvent)obj;
			// Each getter returns a copy of the field's current int value, so changing the Lua
			// number afterwards does not affect the C# object.
			int ret = o.params2;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index params2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int get_params3(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.CorpsHeartsWashEvent o = (LuaFramework.CorpsHeartsWashEvent)obj;
			int ret = o.params3;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index params3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int get_params4(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.CorpsHeartsWashEvent o = (LuaFramework.CorpsHeartsWashEvent)obj;
			int ret = o.params4;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index params4 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int get_params5(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.CorpsHeartsWashEvent o = (LuaFramework.CorpsHeartsWashEvent)obj;
			// This is the last getter. The catch message text is the only place where a getter
			// names its field.
			int ret = o.params5;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index params5 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int set_eventId(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.CorpsHeartsWashEvent o = (LuaFramework.CorpsHeartsWashEvent)obj;
			// For a setter, Lua passes the receiver in slot 1 and the assigned value in slot 2. A
			// non-number there raises a Lua error. The double is truncated toward zero, so 3.7
			// becomes 3 and -2.9 becomes -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.eventId = arg0;
			// Returning 0 means nothing is left on the stack for Lua, since an assignment produces
			// no value.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index eventId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int set_OwnerId(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.CorpsHeartsWashEvent o = (LuaFramework.CorpsHeartsWashEvent)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.OwnerId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index OwnerId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int set_soulHeartId(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.CorpsHeartsWashEvent o = (LuaFramework.CorpsHeartsWashEvent)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.soulHeartId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index soulHeartId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int set_arrayIndex(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.CorpsHeartsWashEvent o = (LuaFramework.CorpsHeartsWashEvent)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.arrayIndex = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index arrayIndex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int set_eventType(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.CorpsHeartsWashEvent o = (LuaFramework.CorpsHeartsWashEvent)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// eventType is stored as a plain int, and no range check is made on the number given.
			o.eventType = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index eventType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int set_params1(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.CorpsHeartsWashEvent o = (LuaFramework.CorpsHeartsWashEvent)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.params1 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index params1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int set_params2(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.CorpsHeartsWashEvent o = (LuaFramework.CorpsHeartsWashEvent)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.params2 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index params2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int set_params3(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.CorpsHeartsWashEvent o = (LuaFramework.CorpsHeartsWashEvent)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.params3 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index params3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int set_params4(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.CorpsHeartsWashEvent o = (LuaFramework.CorpsHeartsWashEvent)obj;
			// Setters write to the object the Lua userdata refers to, so other Lua references to
			// the same object see the new value.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.params4 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index params4 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	static int set_params5(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.CorpsHeartsWashEvent o = (LuaFramework.CorpsHeartsWashEvent)obj;
			// This is the last setter, and it truncates its value the same way as the others
			// before writing params5.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.params5 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index params5 on a nil value");
		}
	}
}
