/// <summary>
/// Exposes LuaFramework.CorpsSoulHeartsData to Lua through the ToLua runtime. Register binds a
/// zero-argument constructor, a tostring handler and forty-seven integer fields to static
/// callbacks, and every field gets both a getter and a setter. Each getter takes the instance from
/// Lua stack slot 1 and pushes one integer. Each setter takes the instance from slot 1 and a number
/// from slot 2, truncates the number to int and stores it. The class holds no state of its own:
/// each callback works only on the stack it is handed and the C# object found there, and each
/// catches every managed exception and hands it to toluaL_exception.
/// </summary>
public class LuaFramework_CorpsSoulHeartsDataWrap {
	public static void Register(LuaInterface.LuaState L) {
		// BeginClass opens the registration scope for this type, and each RegFunction and RegVar
		// call below attaches to it until EndClass. System.Object is given as the base type.
		L.BeginClass(typeof(LuaFramework.CorpsSoulHeartsData),typeof(System.Object), null);
		// "New" is bound to the constructor callback below. That callback accepts only a call that
		// leaves no arguments on the Lua stack.
		L.RegFunction("New", _CreateLuaFramework_CorpsSoulHeartsData);
		// __tostring is the Lua metamethod behind tostring() and print. It is served by the shared
		// ToLua.op_ToString helper, not by a callback in this class.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a Lua key with a getter and a setter. The string is the key Lua code
		// uses, so renaming the C# member does not change the Lua key, and changing the string
		// breaks scripts that use the old key.
		L.RegVar("SoulHeartId", get_SoulHeartId,set_SoulHeartId);
		L.RegVar("OwnerId", get_OwnerId,set_OwnerId);
		L.RegVar("BaseId", get_BaseId,set_BaseId);
		L.RegVar("CorpsId", get_CorpsId,set_CorpsId);
		// Lua keys keep exactly the spelling given here, so scripts read this field as obj.type,
		// with lowercase "type" just as "Lv" and "exp" keep their own casing.
		L.RegVar("type", get_type,set_type);
		L.RegVar("Lv", get_Lv,set_Lv);
		L.RegVar("exp", get_exp,set_exp);
		// The extAttr, extValue, maxValue and extlock members come in five numbered groups of
		// four, registered in the same order each time. Adding a sixth group takes one RegVar line
		// per member plus a matching get_ and set_ callback for each.
		L.RegVar("extAttr1", get_extAttr1,set_extAttr1);
		L.RegVar("extValue1", get_extValue1,set_extValue1);
		L.RegVar("maxValue1", get_maxValue1,set_maxValue1);
		L.RegVar("extlock1", get_extlock1,set_extlock1);
		L.RegVar("extAttr2", get_extAttr2,set_extAttr2);
		L.RegVar("extValue2", get_extValue2,set_extValue2);
		L.RegVar("maxValue2", get_maxValue2,set_maxValue2);
		L.RegVar("extlock2", get_extlock2,set_extlock2);
		L.RegVar("extAttr3", get_extAttr3,set_extAttr3);
		L.RegVar("extValue3", get_extValue3,set_extValue3);
		L.RegVar("maxValue3", get_maxValue3,set_maxValue3);
		L.RegVar("extlock3", get_extlock3,set_extlock3);
		L.RegVar("extAttr4", get_extAttr4,set_extAttr4);
		L.RegVar("extValue4", get_extValue4,set_extValue4);
		L.RegVar("maxValue4", get_maxValue4,set_maxValue4);
		L.RegVar("extlock4", get_extlock4,set_extlock4);
		L.RegVar("extAttr5", get_extAttr5,set_extAttr5);
		L.RegVar("extValue5", get_extValue5,set_extValue5);
		L.RegVar("maxValue5", get_maxValue5,set_maxValue5);
		L.RegVar("extlock5", get_extlock5,set_extlock5);
		// The new-prefixed members mirror the five groups above one for one. Each has its own pair
		// of callbacks and shares no code with the unprefixed member of the same number.
		L.RegVar("newExtAttr1", get_newExtAttr1,set_newExtAttr1);
		L.RegVar("newExtValue1", get_newExtValue1,set_newExtValue1);
		L.RegVar("newMaxValue1", get_newMaxValue1,set_newMaxValue1);
		L.RegVar("newExtlock1", get_newExtlock1,set_newExtlock1);
		L.RegVar("newExtAttr2", get_newExtAttr2,set_newExtAttr2);
		L.RegVar("newExtValue2", get_newExtValue2,set_newExtValue2);
		L.RegVar("newMaxValue2", get_newMaxValue2,set_newMaxValue2);
		L.RegVar("newExtlock2", get_newExtlock2,set_newExtlock2);
		L.RegVar("newExtAttr3", get_newExtAttr3,set_newExtAttr3);
		L.RegVar("newExtValue3", get_newExtValue3,set_newExtValue3);
		L.RegVar("newMaxValue3", get_newMaxValue3,set_newMaxValue3);
		L.RegVar("newExtlock3", get_newExtlock3,set_newExtlock3);
		L.RegVar("newExtAttr4", get_newExtAttr4,set_newExtAttr4);
		L.RegVar("newExtValue4", get_newExtValue4,set_newExtValue4);
		L.RegVar("newMaxValue4", get_newMaxValue4,set_newMaxValue4);
		L.RegVar("newExtlock4", get_newExtlock4,set_newExtlock4);
		L.RegVar("newExtAttr5", get_newExtAttr5,set_newExtAttr5);
		L.RegVar("newExtValue5", get_newExtValue5,set_newExtValue5);
		L.RegVar("newMaxValue5", get_newMaxValue5,set_newMaxValue5);
		L.RegVar("newExtlock5", get_newExtlock5,set_newExtlock5);
		// EndClass closes the scope that BeginClass opened. The two calls must stay paired, and
		// every member registration for this type belongs between them.
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks a static method that native Lua code calls back into; on
	/// ahead-of-time compiled Mono targets this is needed to pass it as a native callback. The
	/// LuaCSFunction signature takes the Lua state pointer and returns how many results were
	/// pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateLuaFramework_CorpsSoulHeartsData(System.IntPtr L) {
		try {
			// lua_gettop returns how many values are on the stack, which at entry to a C function
			// is the number of arguments passed to New.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only a parameterless call creates an object. New(5), or any call with one or more
			// arguments, goes to the else branch and raises an error.
			if (count == 0)
			{
				LuaFramework.CorpsSoulHeartsData obj = new LuaFramework.CorpsSoulHeartsData();
				// PushObject places the new instance on the Lua stack so the caller receives it as
				// the result of New.
				LuaInterface.ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that exactly one result, the instance just pushed, sits on
				// top of the stack.
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error carrying this message. Its return value is
				// returned here so the method still meets the int signature.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.CorpsSoulHeartsData.New");
			}
		}
		catch(System.Exception e) {
			// Any managed exception, such as one thrown by the CorpsSoulHeartsData constructor, is
			// caught here and passed to toluaL_exception to be reported to Lua.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Each getter reads its instance from stack slot 1 and returns one value. For example, a
	/// SoulHeartId of 7 reaches Lua as the integer 7.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_SoulHeartId(System.IntPtr L) {
		// o is declared before the try so the catch block can pass whatever was found in slot 1 to
		// toluaL_exception. It stays null if ToObject itself throws.
		object o = null;
		try {
			// Whatever ToObject returns is stored in o before the cast, so the catch block still
			// has that object if the cast fails.
			o = LuaInterface.ToLua.ToObject(L, 1);
			// This reference cast passes null through unchanged. An object of another type throws
			// InvalidCastException, which the catch below reports to Lua.
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			// Reading the member is where a null obj fails. The resulting NullReferenceException
			// is caught and reported with the nil-index message below.
			int ret = obj.SoulHeartId;
			// lua_pushinteger pushes the int as a Lua number. An int always fits, so no range
			// check is needed, and for example -3 reads back as -3.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			// One result is on the stack, so returning 1 hands exactly that integer back to the
			// Lua expression that read the field.
			return 1;
		}
		catch(System.Exception e) {
			// The message names SoulHeartId so the Lua error points at this field. It is passed to
			// toluaL_exception together with the exception and o, and the string is the same
			// whichever exception reached the catch, including a failed cast.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SoulHeartId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_OwnerId(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.OwnerId;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index OwnerId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_BaseId(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.BaseId;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index BaseId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CorpsId(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.CorpsId;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CorpsId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_type(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			// Reads the member literally named type. If it holds 2, obj.type in Lua returns 2, and
			// this callback does no number-to-name mapping.
			int ret = obj.type;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index type on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Lv(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			// Lv goes to Lua as stored. Neither this getter nor set_Lv clamps it, so any range
			// limit has to be enforced elsewhere.
			int ret = obj.Lv;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Lv on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_exp(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			// exp is passed as a plain int even at the top of its range. For example, 2147483647
			// arrives in Lua as 2147483647, and this getter does not scale or offset it.
			int ret = obj.exp;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index exp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_extAttr1(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			// extAttr1 opens the first numbered group. This callback reads only extAttr1, so
			// reading all four members of a group from Lua takes four separate field accesses,
			// each its own callback.
			int ret = obj.extAttr1;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extAttr1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_extValue1(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.extValue1;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extValue1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_maxValue1(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.maxValue1;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index maxValue1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_extlock1(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			// extlock1 crosses to Lua as a number, not a boolean. A stored 0 reads back as 0,
			// which Lua treats as true in a condition, so scripts have to compare it with a number
			// explicitly.
			int ret = obj.extlock1;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extlock1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_extAttr2(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.extAttr2;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extAttr2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_extValue2(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			// extValue2 is a separately named key rather than an element of an array, so Lua code
			// cannot index the groups by number through this binding.
			int ret = obj.extValue2;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extValue2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_maxValue2(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			// maxValue2 is pushed without any comparison to extValue2. A ratio such as extValue2 /
			// maxValue2 is left to Lua: for 30 and 120 it gives 0.25, and a maxValue2 of 0 is not
			// guarded here.
			int ret = obj.maxValue2;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index maxValue2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_extlock2(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.extlock2;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extlock2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_extAttr3(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.extAttr3;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extAttr3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_extValue3(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.extValue3;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extValue3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_maxValue3(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.maxValue3;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index maxValue3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_extlock3(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.extlock3;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extlock3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_extAttr4(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.extAttr4;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extAttr4 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_extValue4(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.extValue4;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extValue4 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_maxValue4(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.maxValue4;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index maxValue4 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_extlock4(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.extlock4;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extlock4 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_extAttr5(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.extAttr5;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extAttr5 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_extValue5(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.extValue5;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extValue5 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_maxValue5(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.maxValue5;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index maxValue5 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_extlock5(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.extlock5;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extlock5 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_newExtAttr1(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			// This callback reads only newExtAttr1 and never falls back to extAttr1. A newExtAttr1
			// of 0 therefore reads as 0 even when extAttr1 holds a value.
			int ret = obj.newExtAttr1;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtAttr1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_newExtValue1(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.newExtValue1;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtValue1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_newMaxValue1(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.newMaxValue1;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newMaxValue1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_newExtlock1(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.newExtlock1;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtlock1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_newExtAttr2(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.newExtAttr2;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtAttr2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_newExtValue2(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.newExtValue2;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtValue2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_newMaxValue2(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.newMaxValue2;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newMaxValue2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_newExtlock2(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.newExtlock2;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtlock2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_newExtAttr3(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.newExtAttr3;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtAttr3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_newExtValue3(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.newExtValue3;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtValue3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_newMaxValue3(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.newMaxValue3;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newMaxValue3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_newExtlock3(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.newExtlock3;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtlock3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_newExtAttr4(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.newExtAttr4;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtAttr4 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_newExtValue4(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.newExtValue4;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtValue4 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_newMaxValue4(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.newMaxValue4;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newMaxValue4 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_newExtlock4(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.newExtlock4;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtlock4 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_newExtAttr5(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.newExtAttr5;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtAttr5 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_newExtValue5(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.newExtValue5;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtValue5 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_newMaxValue5(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int ret = obj.newMaxValue5;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newMaxValue5 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_newExtlock5(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			// This is the last getter. Every getter above follows the same slot-1, read,
			// push-one-integer path, and the setters below are bound through the same RegVar
			// lines.
			int ret = obj.newExtlock5;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtlock5 on a nil value");
		}
	}

	/// <summary>
	/// Setters read the instance from slot 1 and the new value from slot 2. They return no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_SoulHeartId(System.IntPtr L) {
		object o = null;
		try {
			// As in the getters, the instance is stored in o first, so the catch can report it
			// whichever later step throws.
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			// luaL_checknumber raises a Lua argument error if slot 2 cannot be read as a number; a
			// numeric string such as "12" is converted. The returned double is then cast to int,
			// truncating toward zero: 12.9 becomes 12 and -12.9 becomes -12. A double outside the
			// int range gives an unspecified int in C#'s default unchecked context.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The assignment is where a null instance fails, and it comes after the number check.
			// With a nil self and a non-numeric value, the argument error is therefore raised
			// instead of the nil-index message.
			obj.SoulHeartId = arg0;
			// Returning 0 tells Lua that nothing was pushed, since an assignment needs no result.
			return 0;
		}
		catch(System.Exception e) {
			// Setters reuse the getter's message, so the error text alone does not show whether a
			// read or a write of SoulHeartId failed.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SoulHeartId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_OwnerId(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.OwnerId = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index OwnerId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_BaseId(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.BaseId = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index BaseId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_CorpsId(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.CorpsId = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CorpsId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_type(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// For example, obj.type = 3.5 stores 3, because the int cast above drops the
			// fractional part.
			obj.type = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index type on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Lv(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Lv accepts any int, including 0 and negative numbers, because nothing between the
			// number check and this line tests the value.
			obj.Lv = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Lv on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_exp(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.exp = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index exp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_extAttr1(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// This callback assigns only extAttr1. Its group partners extValue1, maxValue1 and
			// extlock1 are not written here, so updating a whole group from Lua takes four
			// assignments.
			obj.extAttr1 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extAttr1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_extValue1(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.extValue1 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extValue1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_maxValue1(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// This callback does not tie maxValue1 to extValue1. For example, setting maxValue1 to
			// 50 while extValue1 holds 80 stores 50 as given.
			obj.maxValue1 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index maxValue1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_extlock1(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// extlock1 takes a number, not a boolean. obj.extlock1 = true fails the number check
			// with an argument error, so scripts pass 1 or 0.
			obj.extlock1 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extlock1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_extAttr2(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.extAttr2 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extAttr2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_extValue2(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.extValue2 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extValue2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_maxValue2(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.maxValue2 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index maxValue2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_extlock2(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// A value such as 1.0 produced by Lua arithmetic is accepted and stored as 1. NaN,
			// from 0/0, passes the number check and becomes an unspecified int after the cast.
			obj.extlock2 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extlock2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_extAttr3(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.extAttr3 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extAttr3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_extValue3(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.extValue3 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extValue3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_maxValue3(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// After the assignment this callback only returns 0. Any value derived from maxValue3
			// elsewhere is not recomputed by this call.
			obj.maxValue3 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index maxValue3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_extlock3(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.extlock3 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extlock3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_extAttr4(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.extAttr4 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extAttr4 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_extValue4(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.extValue4 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extValue4 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_maxValue4(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.maxValue4 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index maxValue4 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_extlock4(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.extlock4 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extlock4 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_extAttr5(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.extAttr5 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extAttr5 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_extValue5(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.extValue5 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extValue5 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_maxValue5(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.maxValue5 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index maxValue5 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_extlock5(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.extlock5 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extlock5 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_newExtAttr1(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// This callback assigns only newExtAttr1 and does not write extAttr1 or any other
			// member of the unprefixed groups.
			obj.newExtAttr1 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtAttr1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_newExtValue1(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.newExtValue1 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtValue1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_newMaxValue1(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.newMaxValue1 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newMaxValue1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_newExtlock1(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.newExtlock1 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtlock1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_newExtAttr2(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.newExtAttr2 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtAttr2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_newExtValue2(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.newExtValue2 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtValue2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_newMaxValue2(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.newMaxValue2 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newMaxValue2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_newExtlock2(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.newExtlock2 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtlock2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_newExtAttr3(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.newExtAttr3 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtAttr3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_newExtValue3(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.newExtValue3 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtValue3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_newMaxValue3(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.newMaxValue3 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newMaxValue3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_newExtlock3(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.newExtlock3 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtlock3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_newExtAttr4(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.newExtAttr4 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtAttr4 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_newExtValue4(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// A value of 4.99 from Lua stores 4. Because the cast only truncates, any rounding has
			// to happen in Lua before the assignment.
			obj.newExtValue4 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtValue4 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_newMaxValue4(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.newMaxValue4 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newMaxValue4 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_newExtlock4(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.newExtlock4 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtlock4 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_newExtAttr5(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.newExtAttr5 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtAttr5 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_newExtValue5(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.newExtValue5 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtValue5 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_newMaxValue5(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.newMaxValue5 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newMaxValue5 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_newExtlock5(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.CorpsSoulHeartsData obj = (LuaFramework.CorpsSoulHeartsData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// This is the last setter. Like each setter above, it writes a single member from the
			// truncated slot-2 number and returns 0.
			obj.newExtlock5 = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index newExtlock5 on a nil value");
		}
	}
}
