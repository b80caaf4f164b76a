/// <summary>
/// Exposes FairyGUI.Relations to Lua through ToLua. Register declares a Lua class and binds each
/// Lua-visible name to one of the static callbacks below. Each callback reads its arguments from
/// the Lua stack, where slot 1 holds the Relations instance for instance calls, then calls the
/// matching Relations member, pushes any result and returns how many values it pushed. Bad argument
/// counts become Lua errors, and each callback catches managed exceptions and hands them to
/// toluaL_exception so they do not escape into native code. The cached delegate fields are shared
/// by every Register call.
/// </summary>
public class FairyGUI_RelationsWrap
{
	/// <summary>
	/// Each delegate is created on the first Register call by the null-coalescing assignment and
	/// reused after that, so registering into several Lua states binds the same delegate instances.
	/// </summary>
	private static LuaInterface.LuaCSFunction addFunction = null;
	private static LuaInterface.LuaCSFunction removeFunction = null;
	private static LuaInterface.LuaCSFunction containsFunction = null;
	private static LuaInterface.LuaCSFunction clearForFunction = null;
	private static LuaInterface.LuaCSFunction clearAllFunction = null;
	private static LuaInterface.LuaCSFunction copyFromFunction = null;
	private static LuaInterface.LuaCSFunction disposeFunction = null;
	private static LuaInterface.LuaCSFunction onOwnerSizeChangedFunction = null;
	private static LuaInterface.LuaCSFunction setupFunction = null;
	private static LuaInterface.LuaCSFunction createFunction = null;
	private static LuaInterface.LuaCSFunction toStringFunction = null;
	private static LuaInterface.LuaCSFunction getHandlingFunction = null;
	private static LuaInterface.LuaCSFunction getIsEmptyFunction = null;
	private static LuaInterface.LuaCSFunction setHandlingFunction = null;

	public static void Register(LuaInterface.LuaState L)
	{
		// The RegFunction and RegVar calls below attach to this class only because they sit
		// between BeginClass and EndClass, with typeof(object) given as the base type.
		L.BeginClass(typeof(FairyGUI.Relations), typeof(object), null);
		L.RegFunction("Add", addFunction ?? (addFunction = new LuaInterface.LuaCSFunction(FairyGUI_RelationsWrap.Add)));
		L.RegFunction("Remove", removeFunction ?? (removeFunction = new LuaInterface.LuaCSFunction(FairyGUI_RelationsWrap.Remove)));
		L.RegFunction("Contains", containsFunction ?? (containsFunction = new LuaInterface.LuaCSFunction(FairyGUI_RelationsWrap.Contains)));
		L.RegFunction("ClearFor", clearForFunction ?? (clearForFunction = new LuaInterface.LuaCSFunction(FairyGUI_RelationsWrap.ClearFor)));
		L.RegFunction("ClearAll", clearAllFunction ?? (clearAllFunction = new LuaInterface.LuaCSFunction(FairyGUI_RelationsWrap.ClearAll)));
		L.RegFunction("CopyFrom", copyFromFunction ?? (copyFromFunction = new LuaInterface.LuaCSFunction(FairyGUI_RelationsWrap.CopyFrom)));
		L.RegFunction("Dispose", disposeFunction ?? (disposeFunction = new LuaInterface.LuaCSFunction(FairyGUI_RelationsWrap.Dispose)));
		L.RegFunction("OnOwnerSizeChanged", onOwnerSizeChangedFunction ?? (onOwnerSizeChangedFunction = new LuaInterface.LuaCSFunction(FairyGUI_RelationsWrap.OnOwnerSizeChanged)));
		L.RegFunction("Setup", setupFunction ?? (setupFunction = new LuaInterface.LuaCSFunction(FairyGUI_RelationsWrap.Setup)));
		// Lua code constructs an instance with Relations.New(owner), which maps to the constructor
		// wrapper rather than to a method of that name.
		L.RegFunction("New", createFunction ?? (createFunction = new LuaInterface.LuaCSFunction(FairyGUI_RelationsWrap._CreateFairyGUI_Relations)));
		// __tostring is the Lua metamethod used by tostring(), and it is handed to ToLua's generic
		// conversion.
		L.RegFunction("__tostring", toStringFunction ?? (toStringFunction = new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString)));
		// handling gets both a getter and a setter, so Lua can read it and assign it like a field.
		L.RegVar("handling", getHandlingFunction ?? (getHandlingFunction = new LuaInterface.LuaCSFunction(FairyGUI_RelationsWrap.get_handling)), setHandlingFunction ?? (setHandlingFunction = new LuaInterface.LuaCSFunction(FairyGUI_RelationsWrap.set_handling)));
		// Passing null as the setter makes isEmpty read-only from Lua.
		L.RegVar("isEmpty", getIsEmptyFunction ?? (getIsEmptyFunction = new LuaInterface.LuaCSFunction(FairyGUI_RelationsWrap.get_isEmpty)), null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets AOT platforms call this static method from native code. Like every
	/// callback here, it returns the number of values it left on the Lua stack for the caller.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateFairyGUI_Relations(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the argument count. New is called as a plain function, so the owner
			// GObject is the only argument expected.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				FairyGUI.GObject arg0 = (FairyGUI.GObject)LuaInterface.ToLua.CheckObject<FairyGUI.GObject>(L, 1);
				FairyGUI.Relations obj = new FairyGUI.Relations(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any other count, including zero, raises a Lua error instead of building a
				// Relations without an owner.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FairyGUI.Relations.New");
			}
		}
		catch (System.Exception e)
		{
			// Exceptions from the argument checks or from the constructor are turned into Lua
			// errors here.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Add(System.IntPtr L)
	{
		try
		{
			// The count includes the instance in slot 1, and it selects the overload.
			// r:Add(target, type) arrives as 3 values and calls the two-argument Add, while
			// r:Add(target, type, true) arrives as 4 and passes the boolean through.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				FairyGUI.Relations obj = (FairyGUI.Relations)LuaInterface.ToLua.CheckObject<FairyGUI.Relations>(L, 1);
				FairyGUI.GObject arg0 = (FairyGUI.GObject)LuaInterface.ToLua.CheckObject<FairyGUI.GObject>(L, 2);
				// RelationType is an enum, so the non-generic CheckObject is given the type
				// explicitly and the cast unboxes its result.
				FairyGUI.RelationType arg1 = (FairyGUI.RelationType)LuaInterface.ToLua.CheckObject(L, 3, typeof(FairyGUI.RelationType));
				obj.Add(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				FairyGUI.Relations obj = (FairyGUI.Relations)LuaInterface.ToLua.CheckObject<FairyGUI.Relations>(L, 1);
				FairyGUI.GObject arg0 = (FairyGUI.GObject)LuaInterface.ToLua.CheckObject<FairyGUI.GObject>(L, 2);
				FairyGUI.RelationType arg1 = (FairyGUI.RelationType)LuaInterface.ToLua.CheckObject(L, 3, typeof(FairyGUI.RelationType));
				bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				obj.Add(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// Any other count falls through to this error, for example r:Add(target) arriving
				// as 2 values.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: FairyGUI.Relations.Add");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Remove(System.IntPtr L)
	{
		try
		{
			// Unlike Add, Remove has a single overload, so it requires exactly 3 values: the
			// instance, the target and the relation type.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FairyGUI.Relations obj = (FairyGUI.Relations)LuaInterface.ToLua.CheckObject<FairyGUI.Relations>(L, 1);
			FairyGUI.GObject arg0 = (FairyGUI.GObject)LuaInterface.ToLua.CheckObject<FairyGUI.GObject>(L, 2);
			FairyGUI.RelationType arg1 = (FairyGUI.RelationType)LuaInterface.ToLua.CheckObject(L, 3, typeof(FairyGUI.RelationType));
			obj.Remove(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Contains(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FairyGUI.Relations obj = (FairyGUI.Relations)LuaInterface.ToLua.CheckObject<FairyGUI.Relations>(L, 1);
			FairyGUI.GObject arg0 = (FairyGUI.GObject)LuaInterface.ToLua.CheckObject<FairyGUI.GObject>(L, 2);
			// The boolean result is pushed as a Lua boolean, which is why this returns 1.
			bool o = obj.Contains(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearFor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FairyGUI.Relations obj = (FairyGUI.Relations)LuaInterface.ToLua.CheckObject<FairyGUI.Relations>(L, 1);
			FairyGUI.GObject arg0 = (FairyGUI.GObject)LuaInterface.ToLua.CheckObject<FairyGUI.GObject>(L, 2);
			obj.ClearFor(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearAll(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FairyGUI.Relations obj = (FairyGUI.Relations)LuaInterface.ToLua.CheckObject<FairyGUI.Relations>(L, 1);
			obj.ClearAll();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CopyFrom(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FairyGUI.Relations obj = (FairyGUI.Relations)LuaInterface.ToLua.CheckObject<FairyGUI.Relations>(L, 1);
			// Both slots must hold Relations objects. Slot 1 is the receiver of CopyFrom and slot
			// 2 is its argument.
			FairyGUI.Relations arg0 = (FairyGUI.Relations)LuaInterface.ToLua.CheckObject<FairyGUI.Relations>(L, 2);
			obj.CopyFrom(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Dispose(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FairyGUI.Relations obj = (FairyGUI.Relations)LuaInterface.ToLua.CheckObject<FairyGUI.Relations>(L, 1);
			obj.Dispose();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnOwnerSizeChanged(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			FairyGUI.Relations obj = (FairyGUI.Relations)LuaInterface.ToLua.CheckObject<FairyGUI.Relations>(L, 1);
			// luaL_checknumber returns a double, which is narrowed to float here. A width of 100.3
			// therefore reaches OnOwnerSizeChanged as the nearest float value, not exactly 100.3.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			obj.OnOwnerSizeChanged(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Setup(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FairyGUI.Relations obj = (FairyGUI.Relations)LuaInterface.ToLua.CheckObject<FairyGUI.Relations>(L, 1);
			// The buffer must arrive from Lua as a managed ByteBuffer object, and the boolean in
			// slot 3 becomes the second Setup argument.
			FairyGUI.Utils.ByteBuffer arg0 = (FairyGUI.Utils.ByteBuffer)LuaInterface.ToLua.CheckObject<FairyGUI.Utils.ByteBuffer>(L, 2);
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.Setup(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_handling(System.IntPtr L)
	{
		// o is declared outside the try block so the catch block can pass whatever was read from
		// slot 1 to toluaL_exception.
		object o = null;

		try
		{
			// Property accessors use ToObject with no type check. If slot 1 is nil, the cast
			// yields null and reading handling throws; if slot 1 holds a value of another type,
			// the cast itself throws.
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.Relations obj = (FairyGUI.Relations)o;
			FairyGUI.GObject ret = obj.handling;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// This passes the receiver along with a nil-index message, which toluaL_exception can
			// use when it reports the failure.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index handling on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isEmpty(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.Relations obj = (FairyGUI.Relations)o;
			bool ret = obj.isEmpty;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isEmpty on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_handling(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Slot 1 is the receiver and slot 2 is the value being assigned, which is how Lua
			// passes them for r.handling = g.
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.Relations obj = (FairyGUI.Relations)o;
			FairyGUI.GObject arg0 = (FairyGUI.GObject)LuaInterface.ToLua.CheckObject<FairyGUI.GObject>(L, 2);
			obj.handling = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			// The failures reported here match the getter's: a nil receiver in slot 1 ends up here
			// with the handling message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index handling on a nil value");
		}
	}
}
