/*
 * Exposes the C# UnitPropertyInfo type to Lua scripts through ToLua by registering a class table
 * whose functions and fields are backed by static callbacks. Register must run while the Lua state
 * is being set up; it binds each Lua-visible name to a cached LuaCSFunction delegate. At call
 * time, each callback reads its arguments from the Lua stack, converts them to C# types, calls the
 * constructor, the copy method or a field on the instance, pushes any result, and returns how many
 * values it pushed. The only shared state is the set of static delegate fields, which are filled
 * on first registration and reused afterwards. Managed exceptions never leave a callback; each
 * catch turns them into a Lua error.
 */
using System;
using LuaInterface;
using LuaFramework;

/// <summary>
/// Holds only static members, because Lua reaches each callback through a LuaCSFunction delegate
/// that receives nothing but the raw Lua state pointer.
/// </summary>
public class UnitPropertyInfoWrap
{
	/// <summary>
	/// Each of these fields caches one delegate, created the first time Register runs. Later
	/// Register calls reuse the same instance, and the field keeps a managed reference to every
	/// delegate handed to the Lua side.
	/// </summary>
	private static LuaCSFunction copyUnitPropertyFn;
	private static LuaCSFunction createFn;
	private static LuaCSFunction toStringFn;
	private static LuaCSFunction getCampFn;
	private static LuaCSFunction setCampFn;
	private static LuaCSFunction getUidFn;
	private static LuaCSFunction setUidFn;
	private static LuaCSFunction getServerIdFn;
	private static LuaCSFunction setServerIdFn;
	private static LuaCSFunction getMaxHpFn;
	private static LuaCSFunction setMaxHpFn;
	private static LuaCSFunction getAtkFn;
	private static LuaCSFunction setAtkFn;
	private static LuaCSFunction getDefFn;
	private static LuaCSFunction setDefFn;
	private static LuaCSFunction getMDefFn;
	private static LuaCSFunction setMDefFn;
	private static LuaCSFunction getCritFn;
	private static LuaCSFunction setCritFn;
	private static LuaCSFunction getDefCritFn;
	private static LuaCSFunction setDefCritFn;
	private static LuaCSFunction getHitFn;
	private static LuaCSFunction setHitFn;
	private static LuaCSFunction getDodgeFn;
	private static LuaCSFunction setDodgeFn;
	private static LuaCSFunction getCritRatioFn;
	private static LuaCSFunction setCritRatioFn;
	private static LuaCSFunction getDefCritRatioFn;
	private static LuaCSFunction setDefCritRatioFn;
	private static LuaCSFunction getHitRatioFn;
	private static LuaCSFunction setHitRatioFn;
	private static LuaCSFunction getDodgeRatioFn;
	private static LuaCSFunction setDodgeRatioFn;
	private static LuaCSFunction getRecoveryRateFn;
	private static LuaCSFunction setRecoveryRateFn;
	private static LuaCSFunction getSDamageReduceFn;
	private static LuaCSFunction setSDamageReduceFn;
	private static LuaCSFunction getPDamageReduceFn;
	private static LuaCSFunction setPDamageReduceFn;
	private static LuaCSFunction getPPenetrabilityFn;
	private static LuaCSFunction setPPenetrabilityFn;
	/// <summary>
	/// Only a getter is cached for ServerID, since Register passes no setter for it.
	/// </summary>
	private static LuaCSFunction getServerIDPropFn;

	public static void Register(LuaState L)
	{
		// Opens the Lua class table for UnitPropertyInfo with System.Object as its base. Every
		// RegFunction and RegVar call below is meant for this table, so they must stay between
		// this call and EndClass.
		L.BeginClass(typeof(UnitPropertyInfo), typeof(System.Object), null);
		// Registered as a plain function, so Lua passes the instance explicitly, as in
		// obj:CopyUnitProperty(unit), which gives the two arguments the callback checks for.
		L.RegFunction("CopyUnitProperty", copyUnitPropertyFn ?? (copyUnitPropertyFn = new LuaCSFunction(CopyUnitProperty)));
		// "New" is the name Lua code uses to construct an instance. The callback picks the
		// constructor overload by argument count.
		L.RegFunction("New", createFn ?? (createFn = new LuaCSFunction(_CreateUnitPropertyInfo)));
		// Setting the __tostring metamethod makes Lua's tostring(obj) go through ToLua's generic
		// converter instead of printing a raw userdata address.
		L.RegFunction("__tostring", toStringFn ?? (toStringFn = new LuaCSFunction(ToLua.op_ToString)));
		// RegVar links a Lua field name to a getter and setter. Reading obj._camp in Lua calls
		// get__camp, and assigning to it calls set__camp. The Lua names match the C# member names,
		// so renaming a C# field means updating this string as well.
		L.RegVar("_camp", getCampFn ?? (getCampFn = new LuaCSFunction(get__camp)), setCampFn ?? (setCampFn = new LuaCSFunction(set__camp)));
		L.RegVar("_uid", getUidFn ?? (getUidFn = new LuaCSFunction(get__uid)), setUidFn ?? (setUidFn = new LuaCSFunction(set__uid)));
		L.RegVar("_serverId", getServerIdFn ?? (getServerIdFn = new LuaCSFunction(get__serverId)), setServerIdFn ?? (setServerIdFn = new LuaCSFunction(set__serverId)));
		L.RegVar("_maxHp", getMaxHpFn ?? (getMaxHpFn = new LuaCSFunction(get__maxHp)), setMaxHpFn ?? (setMaxHpFn = new LuaCSFunction(set__maxHp)));
		L.RegVar("_atk", getAtkFn ?? (getAtkFn = new LuaCSFunction(get__atk)), setAtkFn ?? (setAtkFn = new LuaCSFunction(set__atk)));
		L.RegVar("_def", getDefFn ?? (getDefFn = new LuaCSFunction(get__def)), setDefFn ?? (setDefFn = new LuaCSFunction(set__def)));
		L.RegVar("_mDef", getMDefFn ?? (getMDefFn = new LuaCSFunction(get__mDef)), setMDefFn ?? (setMDefFn = new LuaCSFunction(set__mDef)));
		L.RegVar("_crit", getCritFn ?? (getCritFn = new LuaCSFunction(get__crit)), setCritFn ?? (setCritFn = new LuaCSFunction(set__crit)));
		L.RegVar("_defCrit", getDefCritFn ?? (getDefCritFn = new LuaCSFunction(get__defCrit)), setDefCritFn ?? (setDefCritFn = new LuaCSFunction(set__defCrit)));
		L.RegVar("_hit", getHitFn ?? (getHitFn = new LuaCSFunction(get__hit)), setHitFn ?? (setHitFn = new LuaCSFunction(set__hit)));
		L.RegVar("_dodge", getDodgeFn ?? (getDodgeFn = new LuaCSFunction(get__dodge)), setDodgeFn ?? (setDodgeFn = new LuaCSFunction(set__dodge)));
		L.RegVar("_critRatio", getCritRatioFn ?? (getCritRatioFn = new LuaCSFunction(get__critRatio)), setCritRatioFn ?? (setCritRatioFn = new LuaCSFunction(set__critRatio)));
		L.RegVar("_defCritRatio", getDefCritRatioFn ?? (getDefCritRatioFn = new LuaCSFunction(get__defCritRatio)), setDefCritRatioFn ?? (setDefCritRatioFn = new LuaCSFunction(set__defCritRatio)));
		L.RegVar("_hitRatio", getHitRatioFn ?? (getHitRatioFn = new LuaCSFunction(get__hitRatio)), setHitRatioFn ?? (setHitRatioFn = new LuaCSFunction(set__hitRatio)));
		L.RegVar("_dodgeRatio", getDodgeRatioFn ?? (getDodgeRatioFn = new LuaCSFunction(get__dodgeRatio)), setDodgeRatioFn ?? (setDodgeRatioFn = new LuaCSFunction(set__dodgeRatio)));
		L.RegVar("_recoveryRate", getRecoveryRateFn ?? (getRecoveryRateFn = new LuaCSFunction(get__recoveryRate)), setRecoveryRateFn ?? (setRecoveryRateFn = new LuaCSFunction(set__recoveryRate)));
		L.RegVar("_sDamageReduce", getSDamageReduceFn ?? (getSDamageReduceFn = new LuaCSFunction(get__sDamageReduce)), setSDamageReduceFn ?? (setSDamageReduceFn = new LuaCSFunction(set__sDamageReduce)));
		L.RegVar("_pDamageReduce", getPDamageReduceFn ?? (getPDamageReduceFn = new LuaCSFunction(get__pDamageReduce)), setPDamageReduceFn ?? (setPDamageReduceFn = new LuaCSFunction(set__pDamageReduce)));
		L.RegVar("_pPenetrability", getPPenetrabilityFn ?? (getPPenetrabilityFn = new LuaCSFunction(get__pPenetrability)), setPPenetrabilityFn ?? (setPPenetrabilityFn = new LuaCSFunction(set__pPenetrability)));
		// The setter slot is null, so Lua scripts can read ServerID but no callback exists here to
		// assign it.
		L.RegVar("ServerID", getServerIDPropFn ?? (getServerIDPropFn = new LuaCSFunction(get_ServerID)), null);
		// Closes the class table opened by BeginClass, ending the registrations for
		// UnitPropertyInfo.
		L.EndClass();
	}

	/// <summary>
	/// Marks the method as a callback that native code can invoke, which ahead-of-time compiled
	/// platforms need for reverse P/Invoke. Every callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnitPropertyInfo(IntPtr L)
	{
		try
		{
			// On entry the Lua stack holds only the call's arguments, so its top index equals the
			// argument count. For example, New() gives 0 and New(unit) gives 1.
			int count = LuaDLL.lua_gettop(L);

			// With no arguments, the parameterless constructor runs, and the new object is pushed
			// as the single return value.
			if (count == 0)
			{
				UnitPropertyInfo obj = new UnitPropertyInfo();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1)
			{
				// Validates that argument 1 is a CUnit before the CUnit-taking constructor runs. A
				// colon call such as UnitPropertyInfo:New(unit) would put the class table in slot
				// 1 and make the count 2, which falls to the error branch.
				CUnit arg0 = (CUnit)ToLua.CheckObject<CUnit>(L, 1);
				UnitPropertyInfo obj = new UnitPropertyInfo(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any other count, such as two or more arguments, raises a Lua error that names
				// this constructor.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnitPropertyInfo.New");
			}
		}
		catch(Exception e)
		{
			// Converts any managed exception, including one thrown inside a constructor, into a
			// Lua error, so it does not unwind through the native Lua frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CopyUnitProperty(IntPtr L)
	{
		try
		{
			// Requires exactly two stack values: the instance and the source unit. Passing only
			// the unit, without the instance, fails here before any cast is attempted.
			ToLua.CheckArgsCount(L, 2);
			// Slot 1 must hold a UnitPropertyInfo and slot 2 a CUnit. Each is checked separately,
			// so an error points to the argument that is wrong.
			UnitPropertyInfo obj = (UnitPropertyInfo)ToLua.CheckObject<UnitPropertyInfo>(L, 1);
			CUnit arg0 = (CUnit)ToLua.CheckObject<CUnit>(L, 2);
			obj.CopyUnitProperty(arg0);
			// Returns zero because the method pushes nothing, so the Lua call yields no values.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__camp(IntPtr L)
	{
		// Declared outside the try block so the catch can pass the indexed value to the error
		// formatter, whether or not the cast succeeded.
		object o = null;

		try
		{
			// For a field read such as obj._camp, Lua passes obj in slot 1. ToObject fetches it
			// without a type check, so a wrong type only fails at the cast on the next line.
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			// When o is null, reading the field throws a NullReferenceException, and the catch
			// reports it using the nil-index message.
			int ret = obj._camp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// Passes o along with the message so the error conversion can tell a nil receiver
			// apart from other failures. The same pattern repeats in every accessor below.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _camp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__uid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			// The field is unsigned, so it is pushed as a Lua number rather than an integer. A
			// double represents every uint exactly, so 4294967295 reaches Lua unchanged.
			uint ret = obj._uid;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _uid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__serverId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			// This getter reads the _serverId field. The separate ServerID property is read by
			// get_ServerID further down.
			int ret = obj._serverId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _serverId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__maxHp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			// Signed int fields such as this one are pushed with lua_pushinteger, so Lua receives
			// whole numbers.
			int ret = obj._maxHp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _maxHp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__atk(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			int ret = obj._atk;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _atk on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__def(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			int ret = obj._def;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _def on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__mDef(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			int ret = obj._mDef;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _mDef on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__crit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			// Float fields are widened to double for Lua. The widening is exact, but a float value
			// such as 0.1f shows up in Lua as 0.100000001490116.
			float ret = obj._crit;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _crit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__defCrit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			float ret = obj._defCrit;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _defCrit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__hit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			float ret = obj._hit;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _hit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__dodge(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			float ret = obj._dodge;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _dodge on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__critRatio(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			// Ratio fields follow the same float-to-number path as the plain stats. Nothing here
			// clamps or rescales them.
			float ret = obj._critRatio;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _critRatio on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__defCritRatio(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			float ret = obj._defCritRatio;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _defCritRatio on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__hitRatio(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			float ret = obj._hitRatio;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _hitRatio on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__dodgeRatio(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			float ret = obj._dodgeRatio;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _dodgeRatio on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__recoveryRate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			float ret = obj._recoveryRate;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _recoveryRate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__sDamageReduce(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			// The value is pushed exactly as stored, and no range check is applied on read.
			float ret = obj._sDamageReduce;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _sDamageReduce on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__pDamageReduce(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			float ret = obj._pDamageReduce;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _pDamageReduce on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__pPenetrability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			float ret = obj._pPenetrability;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _pPenetrability on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ServerID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			// Reads the ServerID property rather than a field. Any logic inside that property's
			// getter runs on each Lua read.
			int ret = obj.ServerID;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// The message uses the Lua-visible name ServerID, so the error text matches what the
			// script indexed.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ServerID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__camp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			// luaL_checknumber raises a Lua error if the value in slot 2 is not a number. The cast
			// to int truncates toward zero, so assigning 3.7 stores 3 and -2.9 stores -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._camp = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _camp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__uid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			// The Lua number arrives as a double and is cast straight to uint, so any fractional
			// part is dropped, as in 12.9 becoming 12.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj._uid = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _uid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__serverId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			// This setter writes the _serverId field only. Assignments to ServerID from Lua have
			// no callback here.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._serverId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _serverId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__maxHp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			// The same truncating conversion applies to all int stat setters, so fractional values
			// from Lua scripts never reach these fields.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._maxHp = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _maxHp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__atk(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._atk = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _atk on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__def(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._def = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _def on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__mDef(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._mDef = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _mDef on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__crit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			// Narrows the Lua double to float, which can lose precision. For example, 0.1 is
			// stored as 0.1f and reads back as 0.100000001490116.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._crit = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _crit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__defCrit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._defCrit = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _defCrit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__hit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._hit = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _hit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__dodge(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._dodge = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _dodge on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__critRatio(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._critRatio = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _critRatio on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__defCritRatio(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			// A value written from Lua and read back through the getter can differ slightly from
			// what was written, because of the float narrowing.
			obj._defCritRatio = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _defCritRatio on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__hitRatio(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._hitRatio = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _hitRatio on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__dodgeRatio(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._dodgeRatio = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _dodgeRatio on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__recoveryRate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			// No validation is applied, so a negative or very large value from Lua is stored as
			// given after the float conversion.
			obj._recoveryRate = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _recoveryRate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__sDamageReduce(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._sDamageReduce = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _sDamageReduce on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__pDamageReduce(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._pDamageReduce = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _pDamageReduce on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__pPenetrability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitPropertyInfo obj = (UnitPropertyInfo)o;
			// Like every setter in this class, it reads the new value from slot 2, because slot 1
			// holds the instance being assigned to.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._pPenetrability = arg0;
			// Setters return zero because a Lua assignment expects no results.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _pPenetrability on a nil value");
		}
	}
}
