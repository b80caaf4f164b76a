/*
 * Exposes the Torrenex.DeviceType enum to Lua. Register opens an enum table on the LuaState, binds
 * a getter for each of the nine members plus an IntToEnum function, and closes the table. It then
 * installs type-check and push delegates in TypeTraits and StackTraits, so generic marshalling
 * code can handle DeviceType values. Delegates are created only on the first Register call and
 * reused afterwards.
 */
using System;
using LuaInterface;

public class Torrenex_DeviceTypeWrap
{
	/// <summary>
	/// Static fields hold each delegate, so the same instance is reused across Register calls and
	/// stays referenced for as long as Lua may call it.
	/// </summary>
	private static LuaCSFunction _get_None;
	private static LuaCSFunction _get_iPhone;
	private static LuaCSFunction _get_iPad;
	private static LuaCSFunction _get_iTouch;
	private static LuaCSFunction _get_Mac;
	private static LuaCSFunction _get_Android;
	private static LuaCSFunction _get_Windows;
	private static LuaCSFunction _get_AndroidTV;
	private static LuaCSFunction _get_WP;
	private static LuaCSFunction _IntToEnum;
	private static Func<IntPtr, int, bool> _CheckType;
	private static Action<IntPtr, Torrenex.DeviceType> _Push;

	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(Torrenex.DeviceType));

		if(_get_None == null)
		{
			_get_None = new LuaCSFunction(get_None);
		}

		// The setter argument is null, so only a getter is bound for this member.
		L.RegVar("None", _get_None, null);

		if(_get_iPhone == null)
		{
			_get_iPhone = new LuaCSFunction(get_iPhone);
		}

		L.RegVar("iPhone", _get_iPhone, null);

		if(_get_iPad == null)
		{
			_get_iPad = new LuaCSFunction(get_iPad);
		}

		L.RegVar("iPad", _get_iPad, null);

		if(_get_iTouch == null)
		{
			_get_iTouch = new LuaCSFunction(get_iTouch);
		}

		L.RegVar("iTouch", _get_iTouch, null);

		if(_get_Mac == null)
		{
			_get_Mac = new LuaCSFunction(get_Mac);
		}

		L.RegVar("Mac", _get_Mac, null);

		if(_get_Android == null)
		{
			_get_Android = new LuaCSFunction(get_Android);
		}

		L.RegVar("Android", _get_Android, null);

		if(_get_Windows == null)
		{
			_get_Windows = new LuaCSFunction(get_Windows);
		}

		L.RegVar("Windows", _get_Windows, null);

		if(_get_AndroidTV == null)
		{
			_get_AndroidTV = new LuaCSFunction(get_AndroidTV);
		}

		L.RegVar("AndroidTV", _get_AndroidTV, null);

		if(_get_WP == null)
		{
			_get_WP = new LuaCSFunction(get_WP);
		}

		L.RegVar("WP", _get_WP, null);

		if(_IntToEnum == null)
		{
			_IntToEnum = new LuaCSFunction(IntToEnum);
		}

		L.RegFunction("IntToEnum", _IntToEnum);
		// EndEnum closes the table opened by BeginEnum, so every RegVar and RegFunction call for
		// this enum must come before it.
		L.EndEnum();

		if(_CheckType == null)
		{
			_CheckType = new Func<IntPtr, int, bool>(CheckType);
		}

		// Lets generic code test whether a Lua stack slot holds a DeviceType.
		TypeTraits<Torrenex.DeviceType>.Check = _CheckType;

		if(_Push == null)
		{
			_Push = new Action<IntPtr, Torrenex.DeviceType>(Push);
		}

		StackTraits<Torrenex.DeviceType>.Push = _Push;
	}

	static void Push(IntPtr L, Torrenex.DeviceType arg)
	{
		// Casting to Enum selects ToLua's Enum overload of Push.
		ToLua.Push(L, (Enum)arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(Torrenex.DeviceType), L, pos);
	}

	/// <summary>
	/// Marks the static method as a native callback, which Mono AOT targets need before native code
	/// can call it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
		ToLua.Push(L, (Enum)Torrenex.DeviceType.None);
		// A Lua C function returns the count of values it pushed. Here that is the single enum
		// value.
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_iPhone(IntPtr L)
	{
		ToLua.Push(L, (Enum)Torrenex.DeviceType.iPhone);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_iPad(IntPtr L)
	{
		ToLua.Push(L, (Enum)Torrenex.DeviceType.iPad);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_iTouch(IntPtr L)
	{
		ToLua.Push(L, (Enum)Torrenex.DeviceType.iTouch);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Mac(IntPtr L)
	{
		ToLua.Push(L, (Enum)Torrenex.DeviceType.Mac);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Android(IntPtr L)
	{
		ToLua.Push(L, (Enum)Torrenex.DeviceType.Android);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Windows(IntPtr L)
	{
		ToLua.Push(L, (Enum)Torrenex.DeviceType.Windows);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AndroidTV(IntPtr L)
	{
		ToLua.Push(L, (Enum)Torrenex.DeviceType.AndroidTV);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_WP(IntPtr L)
	{
		ToLua.Push(L, (Enum)Torrenex.DeviceType.WP);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields a double, and the int cast truncates toward zero, so 2.7 becomes 2.
		// An argument that is not a number reads as 0.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// C# enum casts do not check for defined members, so an int with no matching member still
		// becomes a DeviceType holding that number.
		Torrenex.DeviceType o = (Torrenex.DeviceType)arg0;
		ToLua.Push(L, (Enum)o);
		return 1;
	}
}
