/*
 * Exposes SerialInformation_Skills to Lua as a class whose base is System.Object, with a
 * zero-argument constructor New, __tostring, and read-write fields _sid, _time and
 * _targetPosition. Register creates each callback delegate the first time it runs, then attaches
 * them all between BeginClass and EndClass. Every callback takes the object from Lua stack slot 1
 * and any new value from slot 2. Its int result is the number of values pushed back to Lua: one
 * for New and the getters, zero for the setters.
 */
using System;
using LuaInterface;

public class SerialInformation_SkillsWrap {
	/// <summary>
	/// These static fields hold the delegates, so later Register calls reuse the same instances
	/// rather than creating new ones.
	/// </summary>
	static LuaCSFunction _CreateSerialInformation_Skills = null;
	static LuaCSFunction op_ToString = null;
	static LuaCSFunction get__sid = null;
	static LuaCSFunction get__time = null;
	static LuaCSFunction get__targetPosition = null;

	static LuaCSFunction set__sid = null;
	static LuaCSFunction set__time = null;
	static LuaCSFunction set__targetPosition = null;

	public static void Register(LuaState L) {
		// Everything registered before EndClass is attached to this class table.
		L.BeginClass(typeof(SerialInformation_Skills), typeof(System.Object),null);

		if (_CreateSerialInformation_Skills == null) {
			_CreateSerialInformation_Skills = new LuaCSFunction(_CreateSerialInformation_Skills_s); 
		}

		if (op_ToString == null) {
			op_ToString = new LuaCSFunction(LuaInterface.ToLua.op_ToString);		
		}

		if (get__sid == null) {
			get__sid = new LuaCSFunction(_get__sid_s);				
		}

		if (get__time == null) {
			get__time = new LuaCSFunction(_get__time_s);				
		}

		if (get__targetPosition == null) {
			get__targetPosition = new LuaCSFunction(_get__targetPosition_s);				
		}

		if (set__sid == null) {
			set__sid = new LuaCSFunction(_set__sid_s);				
		}

		if (set__time == null) {
			set__time = new LuaCSFunction(_set__time_s);				
		}

		if (set__targetPosition == null) {
			set__targetPosition = new LuaCSFunction(_set__targetPosition_s);				
		}

		L.RegFunction("New", _CreateSerialInformation_Skills);
		L.RegFunction("__tostring",op_ToString);
		// Each RegVar pairs a getter with a setter, so Lua reads and writes of obj._sid run the
		// callbacks below.
		L.RegVar("_sid",get__sid,set__sid);
		L.RegVar("_time",get__time,set__time);
		L.RegVar("_targetPosition",get__targetPosition,set__targetPosition);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateSerialInformation_Skills_s(IntPtr L) {
		try {
		
		// lua_gettop gives the number of arguments; only argc 0 builds an object, so New(5) has
		// argc 1 and reaches the throw.
		System.Int32 argc = LuaDLL.lua_gettop(L);

			if (argc == 0) {
				SerialInformation_Skills obj = new SerialInformation_Skills();
				ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SerialInformation_Skills.New");
		}
		catch(Exception e) {
			// A C# exception becomes a Lua error here instead of escaping the callback.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _get__sid_s(IntPtr L) {
		// o is declared outside the try so the catch can pass it, null or not, with the nil-index
		// message to toluaL_exception.
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			SerialInformation_Skills obj = (SerialInformation_Skills)o;
			// The Int32 field is pushed as a Lua integer, while _time below, a Single, is pushed
			// as a Lua number.
			System.Int32 ret = obj._sid;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _sid on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _get__time_s(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			SerialInformation_Skills obj = (SerialInformation_Skills)o;
			System.Single ret = obj._time;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _time on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _get__targetPosition_s(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			SerialInformation_Skills obj = (SerialInformation_Skills)o;
			UnityEngine.Vector3 ret = obj._targetPosition;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _targetPosition on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _set__sid_s(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			SerialInformation_Skills obj = (SerialInformation_Skills)o;
		    // luaL_checknumber returns a double, and the cast drops the fraction toward zero, so
		    // 3.7 from Lua stores 3.
		    System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj._sid = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _sid on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _set__time_s(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			SerialInformation_Skills obj = (SerialInformation_Skills)o;
		    // Narrowing the double to Single can lose precision in the stored value.
		    System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			obj._time = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _time on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _set__targetPosition_s(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			SerialInformation_Skills obj = (SerialInformation_Skills)o;
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			// Vector3 is a struct, so the field gets a copy of the value read from slot 2.
			obj._targetPosition = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _targetPosition on a nil value");
		}
	}
}
