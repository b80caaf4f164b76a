/*
 * Lets Lua step through a boxed Dictionary<int, Reports_Skills> enumerator. MoveNext advances the
 * box and returns whether an entry is there, and Current yields the present KeyValuePair.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// The enumerator that Dictionary_int_Reports_Skills's GetEnumerator hands Lua (boxed): MoveNext and Current.
/// </summary>
public class System_Collections_Generic_Dictionary_int_Reports_Skills_EnumeratorWrap
{
	private static LuaInterface.LuaCSFunction _MoveNextenum;
	private static LuaInterface.LuaCSFunction get_Current = null;
	public static void Register(LuaInterface.LuaState L)
	{
		// Lua sees the nested struct under this name, with no base type.
		L.BeginClass(typeof(System.Collections.Generic.Dictionary<int, Reports_Skills>.Enumerator), null, "Dictionary_int_Reports_Skills_Enumerator");
		L.RegFunction("MoveNext", _MoveNextenum ?? (_MoveNextenum = _MoveNext));
		L.RegVar("Current", get_Current ?? (get_Current = _get_Current), null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _MoveNext(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Called through the interface on the box Lua holds, so the box itself moves on (an unboxed
			// copy would not).
			System.Collections.IEnumerator obj = (System.Collections.IEnumerator)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.Dictionary<int, Reports_Skills>.Enumerator));
			// This returns false after the last entry. A change to the dictionary since
			// GetEnumerator makes it throw InvalidOperationException, which becomes a Lua error.
			bool o = obj.MoveNext();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _get_Current(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// The cast to the generic interface reads from the same box that MoveNext advanced.
			// Before the first move or after the end, Current is the default pair (key 0, null
			// value).
			System.Collections.Generic.IEnumerator<KeyValuePair<int, Reports_Skills>> obj = (System.Collections.Generic.IEnumerator<KeyValuePair<int, Reports_Skills>>)o;
			KeyValuePair<int, Reports_Skills> ret = obj.Current;
			// The pair is pushed boxed, and Lua reads its Key and Value through
			// KeyValuePair_int_Reports_Skills.
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Current on a nil value");
		}
	}
}
