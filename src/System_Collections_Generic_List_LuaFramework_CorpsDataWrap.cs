/*
 * Exposes a generic list of CorpsData to Lua scripts through ToLua, so Lua code can create such
 * lists and call the list's methods, indexers and properties on them. Register runs first: between
 * BeginClass and EndClass it binds each Lua-visible name to a static callback, and it caches each
 * callback delegate in a static field so repeated registrations reuse one instance. Each callback
 * reads its arguments from the Lua stack, with the list itself at index 1. It calls the matching
 * List member and pushes the result, returning how many values it pushed. Any C# exception is
 * caught and turned into a Lua error. Overloaded members pick their C# overload by the number of
 * Lua arguments and, in a few cases, by the type of an argument.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using LuaFramework;

public class System_Collections_Generic_List_LuaFramework_CorpsDataWrap
{
	/// <summary>
	/// Cached delegates handed to RegFunction. A static field keeps each delegate reachable for as
	/// long as the class is loaded, so the callback registered with the Lua state stays valid. A
	/// second Register call reuses the stored instance instead of creating a new one.
	/// </summary>
	private static LuaInterface.LuaCSFunction _Addlist;
	private static LuaInterface.LuaCSFunction _AddRangelist;
	private static LuaInterface.LuaCSFunction _AsReadOnlylist;
	private static LuaInterface.LuaCSFunction _BinarySearchlist;
	private static LuaInterface.LuaCSFunction _Clearlist;
	private static LuaInterface.LuaCSFunction _Containslist;
	private static LuaInterface.LuaCSFunction _CopyTolist;
	private static LuaInterface.LuaCSFunction _Existslist;
	private static LuaInterface.LuaCSFunction _Findlist;
	private static LuaInterface.LuaCSFunction _FindAlllist;
	private static LuaInterface.LuaCSFunction _FindIndexlist;
	private static LuaInterface.LuaCSFunction _FindLastlist;
	private static LuaInterface.LuaCSFunction _FindLastIndexlist;
	private static LuaInterface.LuaCSFunction _ForEachlist;
	private static LuaInterface.LuaCSFunction _GetEnumeratorlist;
	private static LuaInterface.LuaCSFunction _GetRangelist;
	private static LuaInterface.LuaCSFunction _IndexOflist;
	private static LuaInterface.LuaCSFunction _Insertlist;
	private static LuaInterface.LuaCSFunction _InsertRangelist;
	private static LuaInterface.LuaCSFunction _LastIndexOflist;
	private static LuaInterface.LuaCSFunction _Removelist;
	private static LuaInterface.LuaCSFunction _RemoveAlllist;
	private static LuaInterface.LuaCSFunction _RemoveAtlist;
	private static LuaInterface.LuaCSFunction _RemoveRangelist;
	private static LuaInterface.LuaCSFunction _Reverselist;
	private static LuaInterface.LuaCSFunction _Sortlist;
	private static LuaInterface.LuaCSFunction _ToArraylist;
	private static LuaInterface.LuaCSFunction _TrimExceslist;
	private static LuaInterface.LuaCSFunction _TrueForAlllist;
	private static LuaInterface.LuaCSFunction _getilist;
	private static LuaInterface.LuaCSFunction _get_Itemlist;
	private static LuaInterface.LuaCSFunction _setilist;
	private static LuaInterface.LuaCSFunction _set_Itemlist;
	/// <summary>
	/// Holds the constructor callback that Register binds to the Lua name New.
	/// </summary>
	private static LuaInterface.LuaCSFunction _Createlist_LuaFramework_CorpsData;
	/// <summary>
	/// Filled lazily by _this rather than by Register, so both stay null until the first time Lua
	/// reads the this variable.
	/// </summary>
	private static LuaInterface.LuaCSFunction _get_thislist;
	private static LuaInterface.LuaCSFunction _set_thislist;
	/// <summary>
	/// Getter bound to the Lua variable this. Register passes it no setter.
	/// </summary>
	private static LuaInterface.LuaCSFunction _thislist;
	/// <summary>
	/// Caches the library's shared tostring handler, so printing a list in Lua goes through ToLua's
	/// own conversion rather than anything defined in this class.
	/// </summary>
	private static LuaInterface.LuaCSFunction op_ToString;
	/// <summary>
	/// Caches the property accessors for Capacity and Count. Count has no setter field because
	/// Register gives that variable a null setter, which makes it read-only from Lua.
	/// </summary>
	private static LuaInterface.LuaCSFunction get_Capacity = null;
	private static LuaInterface.LuaCSFunction get_Count = null;
	private static LuaInterface.LuaCSFunction set_Capacity = null;
	/// <summary>
	/// Must be called with the Lua state before any Lua script uses List_LuaFramework_CorpsData.
	/// Every RegFunction and RegVar call has to sit between BeginClass and EndClass, or the names
	/// would attach to whatever class is open at that moment.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Declares the Lua type with System.Object as its base, so lookups that miss the names
		// below fall through to the object-level bindings.
		L.BeginClass(typeof(System.Collections.Generic.List<LuaFramework.CorpsData>), typeof(System.Object), "List_LuaFramework_CorpsData");
		L.RegFunction("Add", _Addlist ?? (_Addlist = _Add));
		L.RegFunction("AddRange", _AddRangelist ?? (_AddRangelist = _AddRange));
		L.RegFunction("AsReadOnly", _AsReadOnlylist ?? (_AsReadOnlylist = _AsReadOnly));
		L.RegFunction("BinarySearch", _BinarySearchlist ?? (_BinarySearchlist = _BinarySearch));
		L.RegFunction("Clear", _Clearlist ?? (_Clearlist = _Clear));
		L.RegFunction("Contains", _Containslist ?? (_Containslist = _Contains));
		L.RegFunction("CopyTo", _CopyTolist ?? (_CopyTolist = _CopyTo));
		L.RegFunction("Exists", _Existslist ?? (_Existslist = _Exists));
		L.RegFunction("Find", _Findlist ?? (_Findlist = _Find));
		L.RegFunction("FindAll", _FindAlllist ?? (_FindAlllist = _FindAll));
		L.RegFunction("FindIndex", _FindIndexlist ?? (_FindIndexlist = _FindIndex));
		L.RegFunction("FindLast", _FindLastlist ?? (_FindLastlist = _FindLast));
		L.RegFunction("FindLastIndex", _FindLastIndexlist ?? (_FindLastIndexlist = _FindLastIndex));
		L.RegFunction("ForEach", _ForEachlist ?? (_ForEachlist = _ForEach));
		L.RegFunction("GetEnumerator", _GetEnumeratorlist ?? (_GetEnumeratorlist = _GetEnumerator));
		L.RegFunction("GetRange", _GetRangelist ?? (_GetRangelist = _GetRange));
		L.RegFunction("IndexOf", _IndexOflist ?? (_IndexOflist = _IndexOf));
		L.RegFunction("Insert", _Insertlist ?? (_Insertlist = _Insert));
		L.RegFunction("InsertRange", _InsertRangelist ?? (_InsertRangelist = _InsertRange));
		L.RegFunction("LastIndexOf", _LastIndexOflist ?? (_LastIndexOflist = _LastIndexOf));
		L.RegFunction("Remove", _Removelist ?? (_Removelist = _Remove));
		L.RegFunction("RemoveAll", _RemoveAlllist ?? (_RemoveAlllist = _RemoveAll));
		L.RegFunction("RemoveAt", _RemoveAtlist ?? (_RemoveAtlist = _RemoveAt));
		L.RegFunction("RemoveRange", _RemoveRangelist ?? (_RemoveRangelist = _RemoveRange));
		L.RegFunction("Reverse", _Reverselist ?? (_Reverselist = _Reverse));
		L.RegFunction("Sort", _Sortlist ?? (_Sortlist = _Sort));
		L.RegFunction("ToArray", _ToArraylist ?? (_ToArraylist = _ToArray));
		L.RegFunction("TrimExcess", _TrimExceslist ?? (_TrimExceslist = _TrimExcess));
		L.RegFunction("TrueForAll", _TrueForAlllist ?? (_TrueForAlllist = _TrueForAll));
		// The .geti and .seti entries point at the same get_Item and set_Item callbacks as the
		// named methods. Integer indexing from Lua therefore uses the same zero-based C# index,
		// with no shift to Lua's one-based convention.
		L.RegFunction(".geti", _getilist ?? (_getilist = get_Item));
		L.RegFunction("get_Item", _get_Itemlist ?? (_get_Itemlist = get_Item));
		L.RegFunction(".seti", _setilist ?? (_setilist = set_Item));
		L.RegFunction("set_Item", _set_Itemlist ?? (_set_Itemlist = set_Item));
		// New maps to the constructor dispatcher, which chooses an overload from what Lua passed.
		L.RegFunction("New", _Createlist_LuaFramework_CorpsData ?? (_Createlist_LuaFramework_CorpsData = _CreateSystem_Collections_Generic_List_LuaFramework_CorpsData));
		// The null setter makes this read-only: Lua can read list.this to get an indexable proxy
		// but cannot assign to the variable itself.
		L.RegVar("this", _thislist ?? (_thislist = _this), null);
		L.RegFunction("__tostring", op_ToString ?? (op_ToString = LuaInterface.ToLua.op_ToString));
		// Capacity gets both a getter and a setter. Writing it from Lua resizes the list's backing
		// storage directly.
		L.RegVar("Capacity", get_Capacity ?? (get_Capacity = _get_Capacity), set_Capacity ?? (set_Capacity = _set_Capacity));
		L.RegVar("Count", get_Count ?? (get_Count = _get_Count), null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateSystem_Collections_Generic_List_LuaFramework_CorpsData(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				System.Collections.Generic.List<LuaFramework.CorpsData> obj = new System.Collections.Generic.List<LuaFramework.CorpsData>();
				ToLua.PushSealed(L, obj);
				return 1;
			}
			else if (count == 1 && TypeChecker.CheckTypes<System.Int32>(L, 1))
			{
				// TypeChecker has already confirmed the value is a number, so the unchecked
				// lua_tonumber read is enough. The double is truncated toward zero, so 5.9
				// requests capacity 5. A negative value makes List throw
				// ArgumentOutOfRangeException, which the catch below reports.
				System.Int32 arg0 = (System.Int32)LuaDLL.lua_tonumber(L, 1);
				System.Collections.Generic.List<LuaFramework.CorpsData> obj = new System.Collections.Generic.List<LuaFramework.CorpsData>(arg0);
				ToLua.PushSealed(L, obj);
				return 1;
			}
			else if (count == 1 && TypeChecker.CheckTypes<System.Collections.Generic.IEnumerable<LuaFramework.CorpsData>>(L, 1))
			{
				// ToObject is used instead of CheckObject because the type test in the branch
				// condition has already matched.
				System.Collections.Generic.IEnumerable<LuaFramework.CorpsData> arg0 = (System.Collections.Generic.IEnumerable<LuaFramework.CorpsData>)ToLua.ToObject(L, 1);
				System.Collections.Generic.List<LuaFramework.CorpsData> obj = new System.Collections.Generic.List<LuaFramework.CorpsData>(arg0);
				ToLua.PushSealed(L, obj);
				return 1;
			}
			// Reached only when no branch matched, and raises a Lua error naming the constructor.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: System.Collections.Generic.List<LuaFramework.CorpsData>.New");
		}
		catch (Exception e)
		{
			// Converts any managed exception from the list constructor into a Lua error instead of
			// letting it cross the native boundary.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _get_this(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
			// luaL_checknumber raises a Lua error for a non-number. A fractional index is
			// truncated, so 2.5 reads element 2.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.CorpsData o = obj[arg0];
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _set_this(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.CorpsData arg1 = (LuaFramework.CorpsData)ToLua.CheckObject<LuaFramework.CorpsData>(L, 3);
			obj[arg0] = arg1;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _this(System.IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushvalue(L, 1);
			LuaDLL.tolua_bindthis(L, _get_thislist != null ? _get_thislist : (_get_thislist = new LuaCSFunction(_get_this)), _set_thislist != null ? _set_thislist : (_set_thislist = new LuaCSFunction(_set_this)));
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _Add(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
			LuaFramework.CorpsData arg0 = (LuaFramework.CorpsData)ToLua.CheckObject<LuaFramework.CorpsData>(L, 2);
			obj.Add(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _AddRange(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
			System.Collections.Generic.IEnumerable<LuaFramework.CorpsData> arg0 = (System.Collections.Generic.IEnumerable<LuaFramework.CorpsData>)ToLua.CheckObject<System.Collections.Generic.IEnumerable<LuaFramework.CorpsData>>(L, 2);
			obj.AddRange(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _AsReadOnly(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
			System.Collections.ObjectModel.ReadOnlyCollection<LuaFramework.CorpsData> o = obj.AsReadOnly();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _BinarySearch(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
				LuaFramework.CorpsData arg0 = (LuaFramework.CorpsData)ToLua.CheckObject<LuaFramework.CorpsData>(L, 2);
				// Returns the zero-based index when the element is found. Otherwise it returns the
				// bitwise complement of the insertion point. For example, if the value belongs
				// between indexes 1 and 2, the insertion point is 2 and Lua receives -3.
				System.Int32 o = obj.BinarySearch(arg0);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
				LuaFramework.CorpsData arg0 = (LuaFramework.CorpsData)ToLua.CheckObject<LuaFramework.CorpsData>(L, 2);
				System.Collections.Generic.IComparer<LuaFramework.CorpsData> arg1 = (System.Collections.Generic.IComparer<LuaFramework.CorpsData>)ToLua.CheckObject<System.Collections.Generic.IComparer<LuaFramework.CorpsData>>(L, 3);
				System.Int32 o = obj.BinarySearch(arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 5)
			{
				System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				LuaFramework.CorpsData arg2 = (LuaFramework.CorpsData)ToLua.CheckObject<LuaFramework.CorpsData>(L, 4);
				System.Collections.Generic.IComparer<LuaFramework.CorpsData> arg3 = (System.Collections.Generic.IComparer<LuaFramework.CorpsData>)ToLua.CheckObject<System.Collections.Generic.IComparer<LuaFramework.CorpsData>>(L, 5);
				// Searches only the given range: with arg0 = 2 and arg1 = 3, only indexes 2, 3 and
				// 4 are examined. The returned index is still relative to the whole list.
				System.Int32 o = obj.BinarySearch(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<LuaFramework.CorpsData>.BinarySearch");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _Clear(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
			obj.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _Contains(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
			LuaFramework.CorpsData arg0 = (LuaFramework.CorpsData)ToLua.CheckObject<LuaFramework.CorpsData>(L, 2);
			System.Boolean o = obj.Contains(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CopyTo(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
				LuaFramework.CorpsData[] arg0 = (LuaFramework.CorpsData[])ToLua.CheckObjectArray<LuaFramework.CorpsData>(L, 2);
				obj.CopyTo(arg0);
				return 0;
			}
			else if (count == 3)
			{
				System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
				LuaFramework.CorpsData[] arg0 = (LuaFramework.CorpsData[])ToLua.CheckObjectArray<LuaFramework.CorpsData>(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				obj.CopyTo(arg0, arg1);
				return 0;
			}
			else if (count == 5)
			{
				System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				LuaFramework.CorpsData[] arg1 = (LuaFramework.CorpsData[])ToLua.CheckObjectArray<LuaFramework.CorpsData>(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
				// Argument order is source index, array, destination index, count. With arg0 = 1,
				// arg2 = 0 and arg3 = 2, list elements 1 and 2 land in array slots 0 and 1.
				obj.CopyTo(arg0, arg1, arg2, arg3);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<LuaFramework.CorpsData>.CopyTo");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _Exists(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
			System.Predicate<LuaFramework.CorpsData> arg0 = (System.Predicate<LuaFramework.CorpsData>)ToLua.CheckDelegate<System.Predicate<LuaFramework.CorpsData>>(L, 2);
			System.Boolean o = obj.Exists(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _Find(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
			System.Predicate<LuaFramework.CorpsData> arg0 = (System.Predicate<LuaFramework.CorpsData>)ToLua.CheckDelegate<System.Predicate<LuaFramework.CorpsData>>(L, 2);
			LuaFramework.CorpsData o = obj.Find(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _FindAll(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
			System.Predicate<LuaFramework.CorpsData> arg0 = (System.Predicate<LuaFramework.CorpsData>)ToLua.CheckDelegate<System.Predicate<LuaFramework.CorpsData>>(L, 2);
			System.Collections.Generic.List<LuaFramework.CorpsData> o = obj.FindAll(arg0);
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _FindIndex(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
				System.Predicate<LuaFramework.CorpsData> arg0 = (System.Predicate<LuaFramework.CorpsData>)ToLua.CheckDelegate<System.Predicate<LuaFramework.CorpsData>>(L, 2);
				System.Int32 o = obj.FindIndex(arg0);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Predicate<LuaFramework.CorpsData> arg1 = (System.Predicate<LuaFramework.CorpsData>)ToLua.CheckDelegate<System.Predicate<LuaFramework.CorpsData>>(L, 3);
				System.Int32 o = obj.FindIndex(arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4)
			{
				System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				System.Predicate<LuaFramework.CorpsData> arg2 = (System.Predicate<LuaFramework.CorpsData>)ToLua.CheckDelegate<System.Predicate<LuaFramework.CorpsData>>(L, 4);
				System.Int32 o = obj.FindIndex(arg0, arg1, arg2);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<LuaFramework.CorpsData>.FindIndex");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _FindLast(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
			System.Predicate<LuaFramework.CorpsData> arg0 = (System.Predicate<LuaFramework.CorpsData>)ToLua.CheckDelegate<System.Predicate<LuaFramework.CorpsData>>(L, 2);
			LuaFramework.CorpsData o = obj.FindLast(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _FindLastIndex(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
				System.Predicate<LuaFramework.CorpsData> arg0 = (System.Predicate<LuaFramework.CorpsData>)ToLua.CheckDelegate<System.Predicate<LuaFramework.CorpsData>>(L, 2);
				System.Int32 o = obj.FindLastIndex(arg0);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Predicate<LuaFramework.CorpsData> arg1 = (System.Predicate<LuaFramework.CorpsData>)ToLua.CheckDelegate<System.Predicate<LuaFramework.CorpsData>>(L, 3);
				System.Int32 o = obj.FindLastIndex(arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4)
			{
				System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				System.Predicate<LuaFramework.CorpsData> arg2 = (System.Predicate<LuaFramework.CorpsData>)ToLua.CheckDelegate<System.Predicate<LuaFramework.CorpsData>>(L, 4);
				System.Int32 o = obj.FindLastIndex(arg0, arg1, arg2);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<LuaFramework.CorpsData>.FindLastIndex");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _ForEach(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
			System.Action<LuaFramework.CorpsData> arg0 = (System.Action<LuaFramework.CorpsData>)ToLua.CheckDelegate<System.Action<LuaFramework.CorpsData>>(L, 2);
			obj.ForEach(arg0);
			return 0;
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
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
			// List's enumerator is a struct, so casting it to the interface boxes it into one heap
			// object. MoveNext state then carries over between Lua calls instead of being reset by
			// copies. Changing the list mid-iteration makes the next MoveNext throw.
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
	static int _GetRange(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			System.Collections.Generic.List<LuaFramework.CorpsData> o = obj.GetRange(arg0, arg1);
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _IndexOf(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
				LuaFramework.CorpsData arg0 = (LuaFramework.CorpsData)ToLua.CheckObject<LuaFramework.CorpsData>(L, 2);
				System.Int32 o = obj.IndexOf(arg0);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
				LuaFramework.CorpsData arg0 = (LuaFramework.CorpsData)ToLua.CheckObject<LuaFramework.CorpsData>(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				System.Int32 o = obj.IndexOf(arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4)
			{
				System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
				LuaFramework.CorpsData arg0 = (LuaFramework.CorpsData)ToLua.CheckObject<LuaFramework.CorpsData>(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
				System.Int32 o = obj.IndexOf(arg0, arg1, arg2);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<LuaFramework.CorpsData>.IndexOf");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _Insert(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.CorpsData arg1 = (LuaFramework.CorpsData)ToLua.CheckObject<LuaFramework.CorpsData>(L, 3);
			obj.Insert(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _InsertRange(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Collections.Generic.IEnumerable<LuaFramework.CorpsData> arg1 = (System.Collections.Generic.IEnumerable<LuaFramework.CorpsData>)ToLua.CheckObject<System.Collections.Generic.IEnumerable<LuaFramework.CorpsData>>(L, 3);
			obj.InsertRange(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _LastIndexOf(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
				LuaFramework.CorpsData arg0 = (LuaFramework.CorpsData)ToLua.CheckObject<LuaFramework.CorpsData>(L, 2);
				System.Int32 o = obj.LastIndexOf(arg0);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
				LuaFramework.CorpsData arg0 = (LuaFramework.CorpsData)ToLua.CheckObject<LuaFramework.CorpsData>(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				System.Int32 o = obj.LastIndexOf(arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4)
			{
				System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
				LuaFramework.CorpsData arg0 = (LuaFramework.CorpsData)ToLua.CheckObject<LuaFramework.CorpsData>(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
				System.Int32 o = obj.LastIndexOf(arg0, arg1, arg2);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<LuaFramework.CorpsData>.LastIndexOf");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _Remove(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
			LuaFramework.CorpsData arg0 = (LuaFramework.CorpsData)ToLua.CheckObject<LuaFramework.CorpsData>(L, 2);
			System.Boolean o = obj.Remove(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _RemoveAll(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
			System.Predicate<LuaFramework.CorpsData> arg0 = (System.Predicate<LuaFramework.CorpsData>)ToLua.CheckDelegate<System.Predicate<LuaFramework.CorpsData>>(L, 2);
			System.Int32 o = obj.RemoveAll(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _RemoveAt(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.RemoveAt(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _RemoveRange(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			obj.RemoveRange(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _Reverse(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
				obj.Reverse();
				return 0;
			}
			else if (count == 3)
			{
				System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				obj.Reverse(arg0, arg1);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<LuaFramework.CorpsData>.Reverse");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _Sort(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
				obj.Sort();
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<System.Comparison<LuaFramework.CorpsData>>(L, 2))
			{
				System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
				// ToObject suffices here because the branch condition has already checked the
				// type.
				System.Comparison<LuaFramework.CorpsData> arg0 = (System.Comparison<LuaFramework.CorpsData>)ToLua.ToObject(L, 2);
				obj.Sort(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<System.Collections.Generic.IComparer<LuaFramework.CorpsData>>(L, 2))
			{
				System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
				System.Collections.Generic.IComparer<LuaFramework.CorpsData> arg0 = (System.Collections.Generic.IComparer<LuaFramework.CorpsData>)ToLua.ToObject(L, 2);
				obj.Sort(arg0);
				return 0;
			}
			else if (count == 4)
			{
				System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				System.Collections.Generic.IComparer<LuaFramework.CorpsData> arg2 = (System.Collections.Generic.IComparer<LuaFramework.CorpsData>)ToLua.CheckObject<System.Collections.Generic.IComparer<LuaFramework.CorpsData>>(L, 4);
				obj.Sort(arg0, arg1, arg2);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<LuaFramework.CorpsData>.Sort");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _ToArray(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
			LuaFramework.CorpsData[] o = obj.ToArray();
			ToLua.Push(L, (System.Array)o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _TrimExcess(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
			obj.TrimExcess();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _TrueForAll(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
			System.Predicate<LuaFramework.CorpsData> arg0 = (System.Predicate<LuaFramework.CorpsData>)ToLua.CheckDelegate<System.Predicate<LuaFramework.CorpsData>>(L, 2);
			System.Boolean o = obj.TrueForAll(arg0);
			LuaDLL.lua_pushboolean(L, o);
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
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.CorpsData o = obj[arg0];
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Item(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<LuaFramework.CorpsData>));
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.CorpsData arg1 = (LuaFramework.CorpsData)ToLua.CheckObject<LuaFramework.CorpsData>(L, 3);
			obj[arg0] = arg1;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _get_Capacity(System.IntPtr L)
	{
		// Declared outside the try so the catch can pass the object, possibly null, to
		// toluaL_exception along with the nil-index message.
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// If Lua passed nil, obj is null here and reading Capacity throws
			// NullReferenceException. A value of another type fails the cast instead.
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)o;
			System.Int32 ret = obj.Capacity;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Capacity on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _get_Count(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)o;
			System.Int32 ret = obj.Count;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Count on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _set_Capacity(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Collections.Generic.List<LuaFramework.CorpsData> obj = (System.Collections.Generic.List<LuaFramework.CorpsData>)o;
			// The new capacity is truncated toward zero before the assignment, so 7.8 sets 7.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.Capacity = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Capacity on a nil value");
		}
	}
}
