/*
 * Exposes Dictionary<int, Reports_Skills> to Lua as Dictionary_int_Reports_Skills, with read
 * access only: ContainsKey, indexing, enumeration and Count. Each handler takes the dictionary
 * from stack index 1, converts a key with luaL_checknumber and an int cast, and pushes one result.
 * An exception becomes a Lua error. Walking entries uses the enumerator wrap, and each entry's Key
 * and Value use the KeyValuePair wrap.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class System_Collections_Generic_Dictionary_int_Reports_SkillsWrap
{
	/// <summary>
	/// These static fields cache the delegates. Register's ?? assignments create each one on first
	/// registration and reuse it after that.
	/// </summary>
	private static LuaInterface.LuaCSFunction _ContainsKeydict;
	private static LuaInterface.LuaCSFunction _GetEnumeratordict;
	private static LuaInterface.LuaCSFunction _getidict;
	private static LuaInterface.LuaCSFunction _get_Itemdict;
	private static LuaInterface.LuaCSFunction get_Count = null;
	public static void Register(LuaInterface.LuaState L)
	{
		// The third argument is the name the type has in Lua.
		L.BeginClass(typeof(System.Collections.Generic.Dictionary<int, Reports_Skills>), typeof(System.Object), "Dictionary_int_Reports_Skills");
		L.RegFunction("ContainsKey", _ContainsKeydict ?? (_ContainsKeydict = _ContainsKey));
		L.RegFunction("GetEnumerator", _GetEnumeratordict ?? (_GetEnumeratordict = _GetEnumerator));
		// ".geti" and "get_Item" share one handler, so dict[key] and dict:get_Item(key) behave the same;
		// a key that is not there raises a Lua error.
		L.RegFunction(".geti", _getidict ?? (_getidict = get_Item));
		L.RegFunction("get_Item", _get_Itemdict ?? (_get_Itemdict = get_Item));
		// A null setter makes Count read-only from Lua.
		L.RegVar("Count", get_Count ?? (get_Count = _get_Count), null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _ContainsKey(System.IntPtr L)
	{
		try
		{
			// Two counts the dictionary plus the key.
			ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.Dictionary<int, Reports_Skills> obj = (System.Collections.Generic.Dictionary<int, Reports_Skills>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.Dictionary<int, Reports_Skills>));
			// The int cast truncates, so a key of 2.9 checks key 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.ContainsKey(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _GetEnumerator(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.Dictionary<int, Reports_Skills> obj = (System.Collections.Generic.Dictionary<int, Reports_Skills>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.Dictionary<int, Reports_Skills>));
			// The struct enumerator is boxed once here; MoveNext through the interface moves that box, so
			// Lua walks it with e:MoveNext() and e.Current (its Key and Value).
			System.Collections.IEnumerator o = (System.Collections.IEnumerator)obj.GetEnumerator();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Item(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.Dictionary<int, Reports_Skills> obj = (System.Collections.Generic.Dictionary<int, Reports_Skills>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.Dictionary<int, Reports_Skills>));
			// The key is converted the same way as in ContainsKey, so 2.9 reads key 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Reports_Skills o = obj[arg0];
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _get_Count(System.IntPtr L)
	{
		// o is declared before the try so the catch can give toluaL_exception the object it read,
		// possibly null, with the nil-index message.
		object o = null;
		try
		{
			// The getter has no count check and uses ToObject with a plain cast. A nil receiver
			// leaves o null, and the Count read then throws into the catch.
			o = ToLua.ToObject(L, 1);
			System.Collections.Generic.Dictionary<int, Reports_Skills> obj = (System.Collections.Generic.Dictionary<int, Reports_Skills>)o;
			System.Int32 ret = obj.Count;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Count on a nil value");
		}
	}
}
