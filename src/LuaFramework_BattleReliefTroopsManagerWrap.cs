/*
 * Exposes BattleReliefTroopsManager to Lua through the ToLua binding layer, so Lua scripts can
 * create it, call its methods and read its list properties. Register builds the Lua class table
 * and binds each name to a static callback. Each callback reads its arguments from the Lua stack,
 * checks their count and types, calls the managed member, and pushes any result. Each callback
 * returns how many values it pushed. A managed exception is turned into a Lua error instead of
 * crossing back into native code.
 */
using System;
using LuaInterface;

public class LuaFramework_BattleReliefTroopsManagerWrap
{
	/// <summary>
	/// Each delegate is cached in a static field, so repeated Register calls reuse one instance,
	/// and the delegate stays reachable while Lua holds a native pointer to it.
	/// </summary>
	private static LuaCSFunction clearCorpsDataListFunc;
	private static LuaCSFunction updateExtFunc;
	private static LuaCSFunction checkAwaitRelierfTroopDicFunc;
	private static LuaCSFunction addCorpsByAwaitListFunc;
	private static LuaCSFunction setBattleManagerFunc;
	private static LuaCSFunction initReliefTroopsDataFunc;
	private static LuaCSFunction initReliefTroopsConfigFunc;
	private static LuaCSFunction setAddTroopsCallbackFunc;
	private static LuaCSFunction removAddTroopsCallbackFunc;
	private static LuaCSFunction createFunc;
	private static LuaCSFunction toStringFunc;
	private static LuaCSFunction getInstanceFunc;
	private static LuaCSFunction getSelfBattleAwaitIrdersRelierfTroopDataFunc;
	private static LuaCSFunction getEnemyBattleAwaitIrdersRelierfTroopDataFunc;
	private static LuaCSFunction getSelfEmReliefTroopsCorpsDataListFunc;
	private static LuaCSFunction getEnemyEmReliefTroopsCorpsDataListFunc;

	public static void Register(LuaState L)
	{
		// Class registration must open with BeginClass and close with EndClass, and every
		// RegFunction and RegVar between them lands on this class's table.
		L.BeginClass(typeof(global::LuaFramework.BattleReliefTroopsManager), typeof(object), null);
		L.RegFunction("ClearCorpsDataList", clearCorpsDataListFunc ?? (clearCorpsDataListFunc = new LuaCSFunction(ClearCorpsDataList)));
		L.RegFunction("UpdateExt", updateExtFunc ?? (updateExtFunc = new LuaCSFunction(UpdateExt)));
		L.RegFunction("CheckAwaitRelierfTroopDic", checkAwaitRelierfTroopDicFunc ?? (checkAwaitRelierfTroopDicFunc = new LuaCSFunction(CheckAwaitRelierfTroopDic)));
		L.RegFunction("AddCorpsByAwaitList", addCorpsByAwaitListFunc ?? (addCorpsByAwaitListFunc = new LuaCSFunction(AddCorpsByAwaitList)));
		L.RegFunction("SetBattleManager", setBattleManagerFunc ?? (setBattleManagerFunc = new LuaCSFunction(SetBattleManager)));
		L.RegFunction("InitReliefTroopsData", initReliefTroopsDataFunc ?? (initReliefTroopsDataFunc = new LuaCSFunction(InitReliefTroopsData)));
		L.RegFunction("InitReliefTroopsConfig", initReliefTroopsConfigFunc ?? (initReliefTroopsConfigFunc = new LuaCSFunction(InitReliefTroopsConfig)));
		L.RegFunction("SetAddTroopsCallback", setAddTroopsCallbackFunc ?? (setAddTroopsCallbackFunc = new LuaCSFunction(SetAddTroopsCallback)));
		L.RegFunction("RemovAddTroopsCallback", removAddTroopsCallbackFunc ?? (removAddTroopsCallbackFunc = new LuaCSFunction(RemovAddTroopsCallback)));
		// The Lua name New maps to the constructor wrapper, so Lua creates instances with
		// BattleReliefTroopsManager.New().
		L.RegFunction("New", createFunc ?? (createFunc = new LuaCSFunction(_CreateLuaFramework_BattleReliefTroopsManager)));
		L.RegFunction("__tostring", toStringFunc ?? (toStringFunc = new LuaCSFunction(ToLua.op_ToString)));
		// RegVar gets a null setter for every property here, so these fields are read-only from
		// Lua and only the getters are wired.
		L.RegVar("Instance", getInstanceFunc ?? (getInstanceFunc = new LuaCSFunction(get_Instance)), null);
		L.RegVar("SelfBattleAwaitIrdersRelierfTroopData", getSelfBattleAwaitIrdersRelierfTroopDataFunc ?? (getSelfBattleAwaitIrdersRelierfTroopDataFunc = new LuaCSFunction(get_SelfBattleAwaitIrdersRelierfTroopData)), null);
		L.RegVar("EnemyBattleAwaitIrdersRelierfTroopData", getEnemyBattleAwaitIrdersRelierfTroopDataFunc ?? (getEnemyBattleAwaitIrdersRelierfTroopDataFunc = new LuaCSFunction(get_EnemyBattleAwaitIrdersRelierfTroopData)), null);
		L.RegVar("SelfEmReliefTroopsCorpsDataList", getSelfEmReliefTroopsCorpsDataListFunc ?? (getSelfEmReliefTroopsCorpsDataListFunc = new LuaCSFunction(get_SelfEmReliefTroopsCorpsDataList)), null);
		L.RegVar("EnemyEmReliefTroopsCorpsDataList", getEnemyEmReliefTroopsCorpsDataListFunc ?? (getEnemyEmReliefTroopsCorpsDataListFunc = new LuaCSFunction(get_EnemyEmReliefTroopsCorpsDataList)), null);
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute lets ahead-of-time compiled builds hand this static method
	/// to native Lua as a C function pointer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaFramework_BattleReliefTroopsManager(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds an instance, so New(x) with any argument raises
			// a Lua error instead of being ignored.
			if (count == 0)
			{
				LuaFramework.BattleReliefTroopsManager obj = new LuaFramework.BattleReliefTroopsManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.BattleReliefTroopsManager.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearCorpsDataList(IntPtr L)
	{
		try
		{
			// The argument count includes the receiver, so a call such as mgr:ClearCorpsDataList()
			// passes exactly 1. CheckObject raises a Lua error if slot 1 is not a manager.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattleReliefTroopsManager obj = (LuaFramework.BattleReliefTroopsManager)ToLua.CheckObject<LuaFramework.BattleReliefTroopsManager>(L, 1);
			obj.ClearCorpsDataList();
			// Returning 0 tells Lua the call yields no values.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateExt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattleReliefTroopsManager obj = (LuaFramework.BattleReliefTroopsManager)ToLua.CheckObject<LuaFramework.BattleReliefTroopsManager>(L, 1);
			// luaL_checknumber yields a double, which is narrowed to float here. A Lua number that
			// cannot be held exactly, such as 0.1, reaches UpdateExt slightly rounded.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateExt(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckAwaitRelierfTroopDic(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattleReliefTroopsManager obj = (LuaFramework.BattleReliefTroopsManager)ToLua.CheckObject<LuaFramework.BattleReliefTroopsManager>(L, 1);
			// The list must already be a managed List of that element type wrapped as userdata. A
			// plain Lua table fails the type check.
			System.Collections.Generic.List<LuaFramework.BattleAwaitIrdersRelierfTroop> arg0 = (System.Collections.Generic.List<LuaFramework.BattleAwaitIrdersRelierfTroop>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<LuaFramework.BattleAwaitIrdersRelierfTroop>));
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			// The list goes in by ref, so the callee may replace it. The wrapper then pushes arg0
			// as it stands after the call, and Lua code must use the returned list, because its
			// own variable still points to the one it passed in.
			obj.CheckAwaitRelierfTroopDic(ref arg0, arg1);
			ToLua.PushSealed(L, arg0);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddCorpsByAwaitList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattleReliefTroopsManager obj = (LuaFramework.BattleReliefTroopsManager)ToLua.CheckObject<LuaFramework.BattleReliefTroopsManager>(L, 1);
			obj.AddCorpsByAwaitList();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBattleManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattleReliefTroopsManager obj = (LuaFramework.BattleReliefTroopsManager)ToLua.CheckObject<LuaFramework.BattleReliefTroopsManager>(L, 1);
			// The second argument must be a BattleManager userdata, and the receiver in slot 1 is
			// checked separately, so mgr:SetBattleManager(bm) is the expected form.
			LuaFramework.BattleManager arg0 = (LuaFramework.BattleManager)ToLua.CheckObject<LuaFramework.BattleManager>(L, 2);
			obj.SetBattleManager(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitReliefTroopsData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattleReliefTroopsManager obj = (LuaFramework.BattleReliefTroopsManager)ToLua.CheckObject<LuaFramework.BattleReliefTroopsManager>(L, 1);
			// The double-to-int cast drops the fractional part, so a Lua value of 2.7 reaches
			// InitReliefTroopsData as 2 and -2.7 as -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.InitReliefTroopsData(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitReliefTroopsConfig(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattleReliefTroopsManager obj = (LuaFramework.BattleReliefTroopsManager)ToLua.CheckObject<LuaFramework.BattleReliefTroopsManager>(L, 1);
			// This uses the same truncating conversion as InitReliefTroopsData, so non-integral
			// ids silently lose their fraction.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.InitReliefTroopsConfig(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAddTroopsCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattleReliefTroopsManager obj = (LuaFramework.BattleReliefTroopsManager)ToLua.CheckObject<LuaFramework.BattleReliefTroopsManager>(L, 1);
			// CheckLuaFunction wraps the Lua function passed in slot 2 as a LuaFunction that the
			// manager can invoke later.
			LuaInterface.LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.SetAddTroopsCallback(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemovAddTroopsCallback(IntPtr L)
	{
		try
		{
			// Only the receiver is accepted, and passing the function that was registered is
			// rejected by the count check.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattleReliefTroopsManager obj = (LuaFramework.BattleReliefTroopsManager)ToLua.CheckObject<LuaFramework.BattleReliefTroopsManager>(L, 1);
			obj.RemovAddTroopsCallback();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// Instance is static, so no receiver is read from the stack and the current static
			// value is pushed as it is.
			ToLua.PushObject(L, LuaFramework.BattleReliefTroopsManager.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SelfBattleAwaitIrdersRelierfTroopData(IntPtr L)
	{
		// o is declared outside the try block so the catch handler can report whether the receiver
		// was missing.
		object o = null;

		try
		{
			// ToObject performs no type check, so a nil receiver leaves o null and the property
			// read below throws inside the try block.
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleReliefTroopsManager obj = (LuaFramework.BattleReliefTroopsManager)o;
			System.Collections.Generic.List<LuaFramework.BattleAwaitIrdersRelierfTroop> ret = obj.SelfBattleAwaitIrdersRelierfTroopData;
			// PushSealed pushes the list as a managed userdata object rather than copying it into
			// a Lua table.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The handler receives o and a message naming the property, so indexing a nil receiver
			// reports which property was read.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SelfBattleAwaitIrdersRelierfTroopData on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EnemyBattleAwaitIrdersRelierfTroopData(IntPtr L)
	{
		object o = null;

		try
		{
			// As with the other property getters, the receiver is fetched untyped, and a failed
			// cast or a null object surfaces through the catch block below.
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleReliefTroopsManager obj = (LuaFramework.BattleReliefTroopsManager)o;
			System.Collections.Generic.List<LuaFramework.BattleAwaitIrdersRelierfTroop> ret = obj.EnemyBattleAwaitIrdersRelierfTroopData;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EnemyBattleAwaitIrdersRelierfTroopData on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SelfEmReliefTroopsCorpsDataList(IntPtr L)
	{
		object o = null;

		try
		{
			// The same untyped fetch and rethrow pattern applies here, and the pushed value is the
			// property's current list.
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleReliefTroopsManager obj = (LuaFramework.BattleReliefTroopsManager)o;
			System.Collections.Generic.List<LuaFramework.BattleAwaitIrdersRelierfTroop> ret = obj.SelfEmReliefTroopsCorpsDataList;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SelfEmReliefTroopsCorpsDataList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EnemyEmReliefTroopsCorpsDataList(IntPtr L)
	{
		object o = null;

		try
		{
			// This last getter also hands Lua the list returned by the property, and it follows
			// the same error path when the receiver is nil.
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleReliefTroopsManager obj = (LuaFramework.BattleReliefTroopsManager)o;
			System.Collections.Generic.List<LuaFramework.BattleAwaitIrdersRelierfTroop> ret = obj.EnemyEmReliefTroopsCorpsDataList;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EnemyEmReliefTroopsCorpsDataList on a nil value");
		}
	}
}
