/*
 * Exposes SlgObjectManager to Lua through ToLua-style bindings. Register opens a Lua class for the
 * manager, binds each static callback below to a Lua name, and adds getter and setter pairs for
 * the LOADZONE and _recycleRoot fields. At call time, each callback reads its arguments from the
 * Lua stack, with the manager instance at index 1. It then forwards the call to the real C# method
 * and pushes any result back to Lua. Exceptions thrown on the C# side are caught and turned into
 * Lua errors instead of escaping into native code.
 */
using System;
using LuaInterface;
using UnityEngine;

public class SlgObjectManagerWrap
{
	/// <summary>
	/// Cached delegates, one per bound callback. Register fills each on first use, so later
	/// registrations pass the same delegate instance instead of allocating a new one.
	/// </summary>
	private static LuaCSFunction _m0;

	private static LuaCSFunction _m1;

	private static LuaCSFunction _m2;

	private static LuaCSFunction _m3;

	private static LuaCSFunction _m4;

	private static LuaCSFunction _m5;

	private static LuaCSFunction _m6;

	private static LuaCSFunction _m7;

	private static LuaCSFunction _m8;

	private static LuaCSFunction _m9;

	private static LuaCSFunction _ma;

	private static LuaCSFunction _mb;

	private static LuaCSFunction _mc;

	private static LuaCSFunction _md;

	private static LuaCSFunction _me;

	private static LuaCSFunction _mf;

	/// <summary>
	/// Every RegFunction and RegVar call must sit between BeginClass and EndClass so that it lands
	/// in this class's table. BeginClass names Manager as the Lua-side base type.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SlgObjectManager), typeof(Manager), null);
		LuaState L2 = L;
		string name = "RemoveAllData";
		// Lazy cache: on the first Register the method group becomes a delegate stored in _m0, and
		// later calls reuse that stored delegate. The same pattern repeats for every entry below.
		object obj = _m0;
		if (obj == null)
		{
			obj = (_m0 = RemoveAllData);
		}
		L2.RegFunction(name, (LuaCSFunction)obj);
		LuaState L3 = L;
		string name2 = "RemoveAllAsync";
		object obj2 = _m1;
		if (obj2 == null)
		{
			obj2 = (_m1 = RemoveAllAsync);
		}
		L3.RegFunction(name2, (LuaCSFunction)obj2);
		LuaState L4 = L;
		string name3 = "RemoveLoadTaskByKey";
		object obj3 = _m2;
		if (obj3 == null)
		{
			obj3 = (_m2 = RemoveLoadTaskByKey);
		}
		L4.RegFunction(name3, (LuaCSFunction)obj3);
		LuaState L5 = L;
		string name4 = "CreateObjectAsync";
		object obj4 = _m3;
		if (obj4 == null)
		{
			obj4 = (_m3 = CreateObjectAsync);
		}
		L5.RegFunction(name4, (LuaCSFunction)obj4);
		LuaState L6 = L;
		string name5 = "SetCenterVec";
		object obj5 = _m4;
		if (obj5 == null)
		{
			obj5 = (_m4 = SetCenterVec);
		}
		L6.RegFunction(name5, (LuaCSFunction)obj5);
		LuaState L7 = L;
		string name6 = "CreateObject";
		object obj6 = _m5;
		if (obj6 == null)
		{
			obj6 = (_m5 = CreateObject);
		}
		L7.RegFunction(name6, (LuaCSFunction)obj6);
		LuaState L8 = L;
		string name7 = "ReleaseObject";
		object obj7 = _m6;
		if (obj7 == null)
		{
			obj7 = (_m6 = ReleaseObject);
		}
		L8.RegFunction(name7, (LuaCSFunction)obj7);
		LuaState L9 = L;
		string name8 = "ClearAllChild";
		object obj8 = _m7;
		if (obj8 == null)
		{
			obj8 = (_m7 = ClearAllChild);
		}
		L9.RegFunction(name8, (LuaCSFunction)obj8);
		LuaState L10 = L;
		string name9 = "BindCollision2GO";
		object obj9 = _m8;
		if (obj9 == null)
		{
			obj9 = (_m8 = BindCollision2GO);
		}
		L10.RegFunction(name9, (LuaCSFunction)obj9);
		LuaState L11 = L;
		string name10 = "BindAttackModelScript";
		object obj10 = _m9;
		if (obj10 == null)
		{
			obj10 = (_m9 = BindAttackModelScript);
		}
		L11.RegFunction(name10, (LuaCSFunction)obj10);
		LuaState L12 = L;
		// __eq and __tostring are Lua metamethods, so Lua's == operator and tostring() on a
		// manager value are routed to these callbacks.
		string name11 = "__eq";
		object obj11 = _ma;
		if (obj11 == null)
		{
			obj11 = (_ma = op_Equality);
		}
		L12.RegFunction(name11, (LuaCSFunction)obj11);
		LuaState L13 = L;
		string name12 = "__tostring";
		object obj12 = _mb;
		if (obj12 == null)
		{
			obj12 = (_mb = ToLua.op_ToString);
		}
		L13.RegFunction(name12, (LuaCSFunction)obj12);
		LuaState L14 = L;
		// RegVar binds a property-like name to a getter and a setter. Reading or assigning
		// LOADZONE from Lua runs get_LOADZONE or set_LOADZONE.
		string name13 = "LOADZONE";
		object obj13 = _mc;
		if (obj13 == null)
		{
			obj13 = (_mc = get_LOADZONE);
		}
		LuaCSFunction get = (LuaCSFunction)obj13;
		object obj14 = _md;
		if (obj14 == null)
		{
			obj14 = (_md = set_LOADZONE);
		}
		L14.RegVar(name13, get, (LuaCSFunction)obj14);
		LuaState L15 = L;
		string name14 = "_recycleRoot";
		object obj15 = _me;
		if (obj15 == null)
		{
			obj15 = (_me = get__recycleRoot);
		}
		LuaCSFunction get2 = (LuaCSFunction)obj15;
		object obj16 = _mf;
		if (obj16 == null)
		{
			obj16 = (_mf = set__recycleRoot);
		}
		L15.RegVar(name14, get2, (LuaCSFunction)obj16);
		// Closes the class table opened by BeginClass; registrations must not follow this call.
		L.EndClass();
	}

	/// <summary>
	/// Callback contract: the returned int is the number of values left on the Lua stack for the
	/// caller. It is 0 for void methods and 1 when a result is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveAllData(IntPtr L)
	{
		try
		{
			// The count includes the instance itself. A colon call such as mgr:RemoveAllData()
			// passes exactly one argument, and any other count raises a Lua error.
			ToLua.CheckArgsCount(L, 1);
			SlgObjectManager slgObjectManager = (SlgObjectManager)ToLua.CheckObject<SlgObjectManager>(L, 1);
			slgObjectManager.RemoveAllData();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveAllAsync(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SlgObjectManager slgObjectManager = (SlgObjectManager)ToLua.CheckObject<SlgObjectManager>(L, 1);
			slgObjectManager.RemoveAllAsync();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveLoadTaskByKey(IntPtr L)
	{
		try
		{
			// Two arguments: the instance, then a key that must be a Lua string.
			ToLua.CheckArgsCount(L, 2);
			SlgObjectManager slgObjectManager = (SlgObjectManager)ToLua.CheckObject<SlgObjectManager>(L, 1);
			string key = ToLua.CheckString(L, 2);
			slgObjectManager.RemoveLoadTaskByKey(key);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateObjectAsync(IntPtr L)
	{
		try
		{
			// Expected order is the instance, pool name, asset name, x, y and a Lua function. Lua
			// numbers arrive as doubles and are narrowed to float, so very precise coordinates
			// lose digits.
			ToLua.CheckArgsCount(L, 6);
			SlgObjectManager slgObjectManager = (SlgObjectManager)ToLua.CheckObject<SlgObjectManager>(L, 1);
			string poolName = ToLua.CheckString(L, 2);
			string assetName = ToLua.CheckString(L, 3);
			float centerLocalPos_X = (float)LuaDLL.luaL_checknumber(L, 4);
			float centerLocalPos_Y = (float)LuaDLL.luaL_checknumber(L, 5);
			LuaFunction callbackFunc = ToLua.CheckLuaFunction(L, 6);
			slgObjectManager.CreateObjectAsync(poolName, assetName, centerLocalPos_X, centerLocalPos_Y, callbackFunc);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCenterVec(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SlgObjectManager slgObjectManager = (SlgObjectManager)ToLua.CheckObject<SlgObjectManager>(L, 1);
			float localPos_X = (float)LuaDLL.luaL_checknumber(L, 2);
			float localPos_Y = (float)LuaDLL.luaL_checknumber(L, 3);
			slgObjectManager.SetCenterVec(localPos_X, localPos_Y);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SlgObjectManager slgObjectManager = (SlgObjectManager)ToLua.CheckObject<SlgObjectManager>(L, 1);
			string poolName = ToLua.CheckString(L, 2);
			// Pushes the GameObject returned by the manager as the single Lua result; a null
			// result reaches Lua as nil.
			GameObject go = slgObjectManager.CreateObject(poolName);
			ToLua.PushSealed(L, go);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReleaseObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SlgObjectManager slgObjectManager = (SlgObjectManager)ToLua.CheckObject<SlgObjectManager>(L, 1);
			// CheckObject with an explicit type raises a Lua error if argument 2 is not a
			// GameObject, before ReleaseObject is ever called.
			GameObject go = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			slgObjectManager.ReleaseObject(go);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearAllChild(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SlgObjectManager slgObjectManager = (SlgObjectManager)ToLua.CheckObject<SlgObjectManager>(L, 1);
			GameObject poolObj = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			slgObjectManager.ClearAllChild(poolObj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BindCollision2GO(IntPtr L)
	{
		try
		{
			// Five arguments: instance, target GameObject, local position vector, size vector and
			// a Lua callback, in that order.
			ToLua.CheckArgsCount(L, 5);
			SlgObjectManager slgObjectManager = (SlgObjectManager)ToLua.CheckObject<SlgObjectManager>(L, 1);
			GameObject targetGo = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			Vector3 localPos = ToLua.ToVector3(L, 3);
			Vector3 size = ToLua.ToVector3(L, 4);
			LuaFunction func = ToLua.CheckLuaFunction(L, 5);
			slgObjectManager.BindCollision2GO(targetGo, localPos, size, func);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BindAttackModelScript(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SlgObjectManager slgObjectManager = (SlgObjectManager)ToLua.CheckObject<SlgObjectManager>(L, 1);
			GameObject targetGo = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			slgObjectManager.BindAttackModelScript(targetGo);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does not check the type. A value that is not a UnityEngine.Object fails the
			// cast, and the catch below reports it. Comparing as UnityEngine.Object uses Unity's
			// overloaded ==, not plain reference equality.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool b = x == y;
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LOADZONE(IntPtr L)
	{
		try
		{
			// LOADZONE is static, so the getter reads no instance from the stack and pushes the
			// value as a Lua integer.
			LuaDLL.lua_pushinteger(L, SlgObjectManager.LOADZONE);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__recycleRoot(IntPtr L)
	{
		// obj is declared outside the try so that the catch can pass the possibly null instance,
		// together with the nil-index message, to the error handler.
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SlgObjectManager slgObjectManager = (SlgObjectManager)obj;
			GameObject gameObject = slgObjectManager._recycleRoot;
			ToLua.PushSealed(L, gameObject);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _recycleRoot on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_LOADZONE(IntPtr L)
	{
		try
		{
			// A setter receives the target at index 1 and the new value at index 2. The cast to
			// int truncates toward zero, so 3.7 stores 3 and -2.5 stores -2.
			int lOADZONE = (int)LuaDLL.luaL_checknumber(L, 2);
			SlgObjectManager.LOADZONE = lOADZONE;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__recycleRoot(IntPtr L)
	{
		object obj = null;
		try
		{
			// ToObject performs no type check here either. A nil instance makes the field
			// assignment below throw, and the catch reports it with the nil-index message.
			obj = ToLua.ToObject(L, 1);
			SlgObjectManager slgObjectManager = (SlgObjectManager)obj;
			GameObject recycleRoot = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			slgObjectManager._recycleRoot = recycleRoot;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _recycleRoot on a nil value");
		}
	}
}
