/*
 * Exposes the FairyGUI UIPainter component to a ToLua Lua state, so Lua scripts can call its
 * methods and read or write its properties. Register opens a class entry for UIPainter with
 * MonoBehaviour as its base. It then binds each method wrapper by name and each property as a
 * getter/setter pair, and closes the class; this must happen before any Lua code indexes a
 * UIPainter. Each wrapper takes the raw Lua state pointer, reads self from stack index 1 and any
 * arguments after it, and calls the matching UIPainter member. It returns how many values it
 * pushed, and turns any thrown exception into a Lua error through toluaL_exception.
 */
using System;
using FairyGUI;
using LuaInterface;

public class FairyGUI_UIPainterWrap
{
	/// <summary>
	/// Each static field caches one delegate, created on first use in Register and reused on later
	/// calls. setSortingOrderFn backs the SetSortingOrder method, while setSortingOrderVarFn backs
	/// the setter of the separate sortingOrder property.
	/// </summary>
	private static LuaCSFunction setSortingOrderFn;
	private static LuaCSFunction createUIFn;
	private static LuaCSFunction applyModifiedPropertiesFn;
	private static LuaCSFunction onUpdateSourceFn;
	private static LuaCSFunction emBeforeUpdateFn;
	private static LuaCSFunction emUpdateFn;
	private static LuaCSFunction emReloadFn;
	private static LuaCSFunction equalityFn;
	private static LuaCSFunction toStringFn;
	private static LuaCSFunction getPackageNameFn;
	private static LuaCSFunction setPackageNameFn;
	private static LuaCSFunction getComponentNameFn;
	private static LuaCSFunction setComponentNameFn;
	private static LuaCSFunction getSortingOrderFn;
	private static LuaCSFunction setSortingOrderVarFn;
	private static LuaCSFunction getContainerFn;
	private static LuaCSFunction getUiFn;
	private static LuaCSFunction getEmSortingOrderFn;
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar call between here and EndClass adds an entry to the
		// UIPainter class table opened here.
		L.BeginClass(typeof(UIPainter), typeof(UnityEngine.MonoBehaviour), null);
		// state is only an alias that is reset to L before each registration, so every entry goes
		// into the same state.
		LuaState state = L;
		string name = "SetSortingOrder";
		if (setSortingOrderFn == null)
		{
		setSortingOrderFn = new LuaCSFunction(SetSortingOrder);
		}
		state.RegFunction(name, setSortingOrderFn);
		state = L;
		name = "CreateUI";
		if (createUIFn == null)
		{
		createUIFn = new LuaCSFunction(CreateUI);
		}
		state.RegFunction(name, createUIFn);
		state = L;
		name = "ApplyModifiedProperties";
		if (applyModifiedPropertiesFn == null)
		{
		applyModifiedPropertiesFn = new LuaCSFunction(ApplyModifiedProperties);
		}
		state.RegFunction(name, applyModifiedPropertiesFn);
		state = L;
		name = "OnUpdateSource";
		if (onUpdateSourceFn == null)
		{
		onUpdateSourceFn = new LuaCSFunction(OnUpdateSource);
		}
		state.RegFunction(name, onUpdateSourceFn);
		state = L;
		name = "EM_BeforeUpdate";
		if (emBeforeUpdateFn == null)
		{
		emBeforeUpdateFn = new LuaCSFunction(EM_BeforeUpdate);
		}
		state.RegFunction(name, emBeforeUpdateFn);
		state = L;
		name = "EM_Update";
		if (emUpdateFn == null)
		{
		emUpdateFn = new LuaCSFunction(EM_Update);
		}
		state.RegFunction(name, emUpdateFn);
		state = L;
		name = "EM_Reload";
		if (emReloadFn == null)
		{
		emReloadFn = new LuaCSFunction(EM_Reload);
		}
		state.RegFunction(name, emReloadFn);
		state = L;
		// __eq is the Lua equality metamethod, so Lua's == between two wrapped painters runs
		// op_Equality instead of comparing the Lua userdata.
		name = "__eq";
		if (equalityFn == null)
		{
		equalityFn = new LuaCSFunction(op_Equality);
		}
		state.RegFunction(name, equalityFn);
		state = L;
		// __tostring lets Lua's tostring and print use ToLua's shared conversion rather than a
		// UIPainter-specific one.
		name = "__tostring";
		if (toStringFn == null)
		{
		toStringFn = new LuaCSFunction(ToLua.op_ToString);
		}
		state.RegFunction(name, toStringFn);
		state = L;
		name = "packageName";
		// The getter local starts from the cache and is replaced only when the cache is empty, so
		// it holds the cached delegate either way.
		LuaCSFunction getter = getPackageNameFn;
		if (getPackageNameFn == null)
		{
		getPackageNameFn = new LuaCSFunction(get_packageName);
		getter = getPackageNameFn;
		}
		LuaCSFunction setter = setPackageNameFn;
		if (setPackageNameFn == null)
		{
		setPackageNameFn = new LuaCSFunction(set_packageName);
		setter = setPackageNameFn;
		}
		state.RegVar(name, getter, setter);
		state = L;
		name = "componentName";
		getter = getComponentNameFn;
		if (getComponentNameFn == null)
		{
		getComponentNameFn = new LuaCSFunction(get_componentName);
		getter = getComponentNameFn;
		}
		setter = setComponentNameFn;
		if (setComponentNameFn == null)
		{
		setComponentNameFn = new LuaCSFunction(set_componentName);
		setter = setComponentNameFn;
		}
		state.RegVar(name, getter, setter);
		state = L;
		name = "sortingOrder";
		getter = getSortingOrderFn;
		if (getSortingOrderFn == null)
		{
		getSortingOrderFn = new LuaCSFunction(get_sortingOrder);
		getter = getSortingOrderFn;
		}
		setter = setSortingOrderVarFn;
		if (setSortingOrderVarFn == null)
		{
		setSortingOrderVarFn = new LuaCSFunction(set_sortingOrder);
		setter = setSortingOrderVarFn;
		}
		state.RegVar(name, getter, setter);
		state = L;
		name = "container";
		getter = getContainerFn;
		if (getContainerFn == null)
		{
		getContainerFn = new LuaCSFunction(get_container);
		getter = getContainerFn;
		}
		// Passing null as the setter makes container read-only from Lua; ui and EM_sortingOrder
		// below are registered the same way.
		state.RegVar(name, getter, null);
		state = L;
		name = "ui";
		getter = getUiFn;
		if (getUiFn == null)
		{
		getUiFn = new LuaCSFunction(get_ui);
		getter = getUiFn;
		}
		state.RegVar(name, getter, null);
		state = L;
		name = "EM_sortingOrder";
		getter = getEmSortingOrderFn;
		if (getEmSortingOrderFn == null)
		{
		getEmSortingOrderFn = new LuaCSFunction(get_EM_sortingOrder);
		getter = getEmSortingOrderFn;
		}
		state.RegVar(name, getter, null);
		L.EndClass();
	}

	/// <summary>
	/// Marks the method as a callback from native code, which ahead-of-time compiled platforms need
	/// for a delegate handed to native code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSortingOrder(IntPtr L)
	{
		int result;
		try
		{
			// Expects exactly three values, which are self, the order and the init flag; any other
			// count raises a Lua error.
			ToLua.CheckArgsCount(L, 3);
			UIPainter uIPainter = (UIPainter)ToLua.CheckObject<UIPainter>(L, 1);
			// luaL_checknumber yields a double, and the cast truncates toward zero, so 2.9 becomes
			// 2 and -1.5 becomes -1.
			int sortingOrder = (int)LuaDLL.luaL_checknumber(L, 2);
			bool init = LuaDLL.luaL_checkboolean(L, 3);
			uIPainter.SetSortingOrder(sortingOrder, init);
			// Zero tells Lua that nothing was pushed, so the call returns no values.
			result = 0;
		}
		catch (Exception e)
		{
			// The exception becomes a Lua error carrying its message, so Lua code sees it instead
			// of the native caller.
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateUI(IntPtr L)
	{
		int result;
		try
		{
			// Only self is expected; a call with extra arguments fails the count check.
			ToLua.CheckArgsCount(L, 1);
			UIPainter uIPainter = (UIPainter)ToLua.CheckObject<UIPainter>(L, 1);
			uIPainter.CreateUI();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ApplyModifiedProperties(IntPtr L)
	{
		int result;
		try
		{
			// Expects self plus one boolean, which is passed straight through as the initing flag.
			ToLua.CheckArgsCount(L, 2);
			UIPainter uIPainter = (UIPainter)ToLua.CheckObject<UIPainter>(L, 1);
			bool initing = LuaDLL.luaL_checkboolean(L, 2);
			uIPainter.ApplyModifiedProperties(initing);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdateSource(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIPainter uIPainter = (UIPainter)ToLua.CheckObject<UIPainter>(L, 1);
			// Converts the Lua value at index 2 into an object array, so the source update
			// receives it as plain C# objects.
			object[] param = ToLua.CheckObjectArray(L, 2);
			uIPainter.OnUpdateSource(param);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EM_BeforeUpdate(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIPainter uIPainter = (UIPainter)ToLua.CheckObject<UIPainter>(L, 1);
			uIPainter.EM_BeforeUpdate();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EM_Update(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIPainter uIPainter = (UIPainter)ToLua.CheckObject<UIPainter>(L, 1);
			// The second argument must be a wrapped UpdateContext; any other type fails
			// CheckObject and becomes a Lua error.
			UpdateContext context = (UpdateContext)ToLua.CheckObject<UpdateContext>(L, 2);
			uIPainter.EM_Update(context);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EM_Reload(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIPainter uIPainter = (UIPainter)ToLua.CheckObject<UIPainter>(L, 1);
			uIPainter.EM_Reload();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check here, so a value that is not a UnityEngine.Object makes
			// the cast throw, and that throw is reported as a Lua error.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded ==, under which a destroyed object compares
			// equal to null.
			bool b = x == y;
			LuaDLL.lua_pushboolean(L, b);
			// One boolean is left on the stack as the result of the comparison.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_packageName(IntPtr L)
	{
		// obj is declared outside the try so the catch can hand toluaL_exception whatever self was
		// read, or null, together with the nil-index message.
		object obj = null;
		int result;
		try
		{
			// Property accessors skip the argument-count check; when self is nil, obj is null and
			// reading the property throws, which ends in the catch below.
			obj = ToLua.ToObject(L, 1);
			UIPainter uIPainter = (UIPainter)obj;
			string s = uIPainter.packageName;
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index packageName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_componentName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIPainter uIPainter = (UIPainter)obj;
			string s = uIPainter.componentName;
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index componentName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_sortingOrder(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIPainter uIPainter = (UIPainter)obj;
			int i = uIPainter.sortingOrder;
			// The int goes to Lua as an integer, so Lua reads back whole numbers.
			LuaDLL.lua_pushinteger(L, i);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index sortingOrder on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_container(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIPainter uIPainter = (UIPainter)obj;
			Container container = uIPainter.container;
			// PushObject wraps the C# Container so Lua receives it as userdata, not a copy of its
			// fields.
			ToLua.PushObject(L, container);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index container on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ui(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIPainter uIPainter = (UIPainter)obj;
			GComponent ui = uIPainter.ui;
			// The GComponent goes out through the same wrapping, so Lua can go on to call its own
			// bound members.
			ToLua.PushObject(L, ui);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ui on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EM_sortingOrder(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIPainter uIPainter = (UIPainter)obj;
			// EM_sortingOrder has only this getter, so Lua can read it but cannot assign it.
			int i = uIPainter.EM_sortingOrder;
			LuaDLL.lua_pushinteger(L, i);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index EM_sortingOrder on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_packageName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIPainter uIPainter = (UIPainter)obj;
			// The new value is read from index 2, right after self, which is how ToLua passes the
			// value to a property setter.
			string packageName = ToLua.CheckString(L, 2);
			uIPainter.packageName = packageName;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index packageName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_componentName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIPainter uIPainter = (UIPainter)obj;
			// The string is assigned as given; this wrapper does nothing else after the
			// assignment.
			string componentName = ToLua.CheckString(L, 2);
			uIPainter.componentName = componentName;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index componentName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_sortingOrder(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIPainter uIPainter = (UIPainter)obj;
			// The same truncation as SetSortingOrder applies, so assigning 3.7 stores 3.
			int sortingOrder = (int)LuaDLL.luaL_checknumber(L, 2);
			// Plain property assignment, with no init flag; Lua code that needs the flag must call
			// SetSortingOrder instead.
			uIPainter.sortingOrder = sortingOrder;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index sortingOrder on a nil value");
		}
		return result;
	}
}
