/*
 * Lets Lua scripts drive a LuaFramework.CunitBase object. Each static method is a native callback
 * that takes the Lua state L, reads its arguments from the stack, acts on the object in slot 1,
 * pushes any results and returns how many it pushed. init and uninit check the argument count and
 * types before forwarding to the instance methods of the same names. op_Equality and the getters
 * instead read their operands loosely with ToObject and let the cast or member access throw. Every
 * body runs inside a try whose catch returns the result of LuaDLL.toluaL_exception. The methods
 * share no state, and no call order among them is enforced here.
 */
using System;
using LuaInterface;

// The entry points of LuaFramework_CunitBaseWrap that its Register names but no other part defines:
// the init/uninit calls, the __eq metamethod and the field getters, in the generated style of the other parts.
public partial class LuaFramework_CunitBaseWrap
{
	/// <summary>
	/// Entry point for obj:uninit() from Lua. The attribute marks this static method as a callback
	/// that native code may invoke, which AOT-compiled Unity builds need before the method can be
	/// handed to the Lua runtime.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int uninit(IntPtr L)
	{
		try
		{
			// Only one slot is allowed: the object itself. Extra or missing arguments fail here,
			// before uninit can run.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises an argument error if slot 1 holds a value of another type, so the
			// cast that follows sees either a CunitBase or null.
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)ToLua.CheckObject(L, 1, typeof(LuaFramework.CunitBase));
			obj.uninit();
			// Nothing is pushed, so the Lua call yields no values.
			return 0;
		}
		catch(Exception e)
		{
			// Any exception from the checks or from uninit itself ends here. Its result becomes
			// this callback's return value, so the failure is reported to Lua instead of
			// propagating out of the method.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Entry point for obj:init(...) with seven arguments after self. Slots 2 to 8 map in order to
	/// the parameters of CunitBase.init, so the read order below must follow that signature
	/// exactly.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int init(IntPtr L)
	{
		try
		{
			// Eight is self plus seven arguments. A Lua call that omits a trailing argument is
			// rejected here rather than passed on with a default.
			ToLua.CheckArgsCount(L, 8);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)ToLua.CheckObject(L, 1, typeof(LuaFramework.CunitBase));
			// luaL_checknumber raises a Lua error for a non-number and otherwise returns a double.
			// The cast to uint drops the fraction, so 12.9 becomes 12.
			System.UInt32 arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			// Slot 3 goes through the same double-to-uint conversion as slot 2.
			System.UInt32 arg1 = (uint)LuaDLL.luaL_checknumber(L, 3);
			// Slots 4 and 6 must hold strings, read with CheckString; this one becomes the third
			// init parameter.
			System.String arg2 = ToLua.CheckString(L, 4);
			// The int cast truncates toward zero, so 7.5 becomes 7 and -2.5 becomes -2.
			System.Int32 arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			// The second string, from slot 6, becomes the fifth init parameter.
			System.String arg4 = ToLua.CheckString(L, 6);
			// Slots 7 and 8 must hold a BattleManager and a UnitInfo. CheckObject verifies each
			// type before its cast.
			LuaFramework.BattleManager arg5 = (LuaFramework.BattleManager)ToLua.CheckObject(L, 7, typeof(LuaFramework.BattleManager));
			LuaFramework.UnitInfo arg6 = (LuaFramework.UnitInfo)ToLua.CheckObject(L, 8, typeof(LuaFramework.UnitInfo));
			// init runs only after all eight slots have passed their checks, so a bad value in any
			// slot stops the call before the unit is touched.
			obj.init(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			// No result is pushed, so Lua receives no values from init.
			return 0;
		}
		catch(Exception e)
		{
			// As in uninit, an exception from any check or from init itself is turned into the
			// return value here.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua passes the two compared operands in slots 1 and 2 and gets exactly one boolean back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// This uses ToObject, not CheckObject, so either operand may be nil. A value that is
			// not a UnityEngine.Object makes this cast throw, and the catch reports it.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// UnityEngine.Object overloads ==, so this is not a plain reference test. An object
			// whose native side was destroyed compares equal to null, and two nulls compare equal.
			bool o = arg0 == arg1;
			// lua_pushboolean takes the C# bool and leaves a Lua boolean, not a number, on the
			// stack.
			LuaDLL.lua_pushboolean(L, o);
			// One value, the boolean just pushed, is returned to Lua.
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter for uID. Every get_ method below repeats this shape: take the object from slot 1,
	/// read one member, push it and return 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_uID(IntPtr L)
	{
		// Declared before the try so that the catch can pass whatever was read from slot 1 to
		// toluaL_exception along with the message.
		object o = null;

		try
		{
			// ToObject performs no type check. Nil in slot 1 leaves obj null, so the member read
			// throws; a value of another type fails at the cast. Both paths reach the catch.
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// The member is read at call time, so Lua sees its current value on each access rather
			// than one kept from an earlier read.
			System.UInt32 ret = obj.uID;
			// A uint pushed as a Lua number, which is a double and holds every uint exactly;
			// 4294967295 arrives unchanged.
			LuaDLL.lua_pushnumber(L, ret);
			// One value is left on the stack for the Lua caller.
			return 1;
		}
		catch(Exception e)
		{
			// The message is written for the nil-self case; o lets toluaL_exception see what slot
			// 1 actually held.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uID on a nil value");
		}
	}

	/// <summary>
	/// tID is also a uint, but unlike uID it goes through PushObject, which receives it boxed as an
	/// object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_tID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// The cast is this getter's only type check, so a non-null value of another type in
			// slot 1 throws here.
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			uint ret = obj.tID;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tID on a nil value");
		}
	}

	/// <summary>
	/// m_serverSoliderID is an int, boxed and pushed through PushObject like the other int members
	/// up to get_m_Proportion.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_serverSoliderID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			int ret = obj.m_serverSoliderID;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_serverSoliderID on a nil value");
		}
	}

	/// <summary>
	/// The string is handed to PushObject as it is; none of the string getters here check it for
	/// null first.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_AIScriptName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			string ret = obj.m_AIScriptName;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_AIScriptName on a nil value");
		}
	}

	/// <summary>
	/// m_gridIndexX is a uint boxed through PushObject; get_m_gridIndexY below matches it apart
	/// from the member it reads.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_gridIndexX(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			uint ret = obj.m_gridIndexX;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_gridIndexX on a nil value");
		}
	}

	/// <summary>
	/// Reads the Y index on its own, so Lua gets the two indices through two separate calls.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_gridIndexY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			uint ret = obj.m_gridIndexY;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_gridIndexY on a nil value");
		}
	}

	/// <summary>
	/// A bool boxed through PushObject. The boolean getters from get_m_SupportUnit onward use
	/// lua_pushboolean instead.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_Pause(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			bool ret = obj.m_Pause;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Pause on a nil value");
		}
	}

	/// <summary>
	/// m_camp is an int boxed like m_serverSoliderID. A failed cast or a null object lands in the
	/// catch with a message naming m_camp.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_camp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			int ret = obj.m_camp;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_camp on a nil value");
		}
	}

	/// <summary>
	/// m_skipStatus is another bool that goes through PushObject rather than lua_pushboolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_skipStatus(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			bool ret = obj.m_skipStatus;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_skipStatus on a nil value");
		}
	}

	/// <summary>
	/// m_NameUnit is a string, pushed the same way as m_AIScriptName.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_NameUnit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			string ret = obj.m_NameUnit;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_NameUnit on a nil value");
		}
	}

	/// <summary>
	/// m_modeId is an int read in the same boxed PushObject style.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_modeId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			int ret = obj.m_modeId;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_modeId on a nil value");
		}
	}

	/// <summary>
	/// m_Troop holds a LuaFramework.CTroop and is passed to the same PushObject call that the boxed
	/// primitives use.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_Troop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			LuaFramework.CTroop ret = obj.m_Troop;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Troop on a nil value");
		}
	}

	/// <summary>
	/// m_BossTroop is a bool, not a troop object, even though it sits next to m_Troop; it is boxed
	/// through PushObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_BossTroop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			bool ret = obj.m_BossTroop;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_BossTroop on a nil value");
		}
	}

	/// <summary>
	/// m_script is a string, pushed like the other string members through PushObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_script(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			string ret = obj.m_script;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_script on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_leader(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			int ret = obj.m_leader;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_leader on a nil value");
		}
	}

	/// <summary>
	/// m_modeName is a string, while get_m_modeId above reads an int, so Lua gets the two through
	/// separate calls.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_modeName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			string ret = obj.m_modeName;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_modeName on a nil value");
		}
	}

	/// <summary>
	/// m_moveCollision and m_stopCollision below are ints, each boxed through PushObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_moveCollision(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			int ret = obj.m_moveCollision;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_moveCollision on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_stopCollision(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			int ret = obj.m_stopCollision;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_stopCollision on a nil value");
		}
	}

	/// <summary>
	/// m_collisionRadius is a float boxed through PushObject. Float members from
	/// get_m_arriveDistance onward go through lua_pushnumber instead.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_collisionRadius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			float ret = obj.m_collisionRadius;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_collisionRadius on a nil value");
		}
	}

	/// <summary>
	/// m_uType and m_Race below are ints boxed through PushObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_uType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			int ret = obj.m_uType;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_uType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_Race(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			int ret = obj.m_Race;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Race on a nil value");
		}
	}

	/// <summary>
	/// Uses PushValue rather than PushObject for the Foe_Unit member. m_LordStruct_Info,
	/// m_strikeTofly_Info and m_levitateStruct_Info below are pushed the same way.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_Foe_Unit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			LuaFramework.Foe_Unit ret = obj.m_Foe_Unit;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Foe_Unit on a nil value");
		}
	}

	/// <summary>
	/// m_Morale is an int read and boxed like the other early int members.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_Morale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			int ret = obj.m_Morale;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Morale on a nil value");
		}
	}

	/// <summary>
	/// cureProCorrect and the three cure getters after it each read one float member and box it
	/// through PushObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_cureProCorrect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			float ret = obj.cureProCorrect;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cureProCorrect on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_cureValueCorrect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			float ret = obj.cureValueCorrect;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cureValueCorrect on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_cureToProCorrect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			float ret = obj.cureToProCorrect;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cureToProCorrect on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_cureToValueCorrect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			float ret = obj.cureToValueCorrect;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cureToValueCorrect on a nil value");
		}
	}

	/// <summary>
	/// m_tenacity and m_tenacityBite are separate float members with separate getters; nothing here
	/// combines them.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_tenacity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			float ret = obj.m_tenacity;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_tenacity on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_tenacityBite(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			float ret = obj.m_tenacityBite;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_tenacityBite on a nil value");
		}
	}

	/// <summary>
	/// Returns the stored m_critHarm alone, without m_critHarmExt from the next getter added to it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_critHarm(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			float ret = obj.m_critHarm;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_critHarm on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_critHarmExt(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			float ret = obj.m_critHarmExt;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_critHarmExt on a nil value");
		}
	}

	/// <summary>
	/// m_magDamageCorrect and m_phyDamageCorrect are floats boxed through PushObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_magDamageCorrect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			float ret = obj.m_magDamageCorrect;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_magDamageCorrect on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_phyDamageCorrect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			float ret = obj.m_phyDamageCorrect;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_phyDamageCorrect on a nil value");
		}
	}

	/// <summary>
	/// m_baseCritValue and m_critValue are separate float members; this getter returns only the
	/// base one.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_baseCritValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			float ret = obj.m_baseCritValue;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_baseCritValue on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_critValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			float ret = obj.m_critValue;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_critValue on a nil value");
		}
	}

	/// <summary>
	/// m_antiriotValue and m_antiriotMod are float members with one getter each.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_antiriotValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			float ret = obj.m_antiriotValue;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_antiriotValue on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_antiriotMod(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			float ret = obj.m_antiriotMod;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_antiriotMod on a nil value");
		}
	}

	/// <summary>
	/// m_critValue_Mod is the only double member read in this class part, and it is boxed through
	/// PushObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_critValue_Mod(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			double ret = obj.m_critValue_Mod;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_critValue_Mod on a nil value");
		}
	}

	/// <summary>
	/// m_critStatus is a bool boxed through PushObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_critStatus(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			bool ret = obj.m_critStatus;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_critStatus on a nil value");
		}
	}

	/// <summary>
	/// m_baseHitRate, m_hitRate and m_hitRateMod are three float members, each returned as stored
	/// with no combining.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_baseHitRate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			float ret = obj.m_baseHitRate;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_baseHitRate on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_hitRate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			float ret = obj.m_hitRate;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_hitRate on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_hitRateMod(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			float ret = obj.m_hitRateMod;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_hitRateMod on a nil value");
		}
	}

	/// <summary>
	/// m_LordStruct_Info goes through PushValue, like m_Foe_Unit.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_LordStruct_Info(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			LuaFramework.LordStruct ret = obj.m_LordStruct_Info;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_LordStruct_Info on a nil value");
		}
	}

	/// <summary>
	/// m_ArmorBreakValue is a float boxed through PushObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_ArmorBreakValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			float ret = obj.m_ArmorBreakValue;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_ArmorBreakValue on a nil value");
		}
	}

	/// <summary>
	/// m_placeID, m_fetter, m_stanceMarker and m_numbering are ints, each with its own boxed
	/// PushObject getter.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_placeID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			int ret = obj.m_placeID;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_placeID on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_fetter(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			int ret = obj.m_fetter;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_fetter on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_stanceMarker(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			int ret = obj.m_stanceMarker;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_stanceMarker on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_numbering(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			int ret = obj.m_numbering;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_numbering on a nil value");
		}
	}

	/// <summary>
	/// m_radius, m_height and m_hpHeight are floats boxed through PushObject. They are separate
	/// from the m_collisionRadius member above.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_radius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			float ret = obj.m_radius;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_radius on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_height(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			float ret = obj.m_height;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_height on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_hpHeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			float ret = obj.m_hpHeight;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_hpHeight on a nil value");
		}
	}

	/// <summary>
	/// From this getter on, int members are pushed with lua_pushinteger, so no boxing happens on
	/// the way to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_Proportion(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Int32 ret = obj.m_Proportion;
			// lua_pushinteger takes the Int32 directly; a stored -5 arrives in Lua as the number
			// -5.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Proportion on a nil value");
		}
	}

	/// <summary>
	/// The first float pushed with lua_pushnumber, which widens it to double, so 0.1f arrives as
	/// 0.10000000149011612 rather than 0.1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_arriveDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Single ret = obj.m_arriveDistance;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_arriveDistance on a nil value");
		}
	}

	/// <summary>
	/// m_attackDistance and m_guardDistance below are floats pushed the same way as
	/// m_arriveDistance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_attackDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Single ret = obj.m_attackDistance;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_attackDistance on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_guardDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Single ret = obj.m_guardDistance;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_guardDistance on a nil value");
		}
	}

	/// <summary>
	/// The only Vector3 member read here, pushed by the ToLua.Push overload for
	/// UnityEngine.Vector3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_goalPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			UnityEngine.Vector3 ret = obj.m_goalPosition;
			// The overload is picked at compile time from the declared type of ret.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_goalPosition on a nil value");
		}
	}

	/// <summary>
	/// m_lifeTime is a float widened to double by lua_pushnumber.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_lifeTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Single ret = obj.m_lifeTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_lifeTime on a nil value");
		}
	}

	/// <summary>
	/// The first bool pushed directly with lua_pushboolean, without the boxing that get_m_Pause and
	/// the other early bool getters do.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_SupportUnit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Boolean ret = obj.m_SupportUnit;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_SupportUnit on a nil value");
		}
	}

	/// <summary>
	/// m_MDef and m_MDef_Update are separate int members; this getter reads only m_MDef.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_MDef(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Int32 ret = obj.m_MDef;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_MDef on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_MDef_Update(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Int32 ret = obj.m_MDef_Update;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_MDef_Update on a nil value");
		}
	}

	/// <summary>
	/// m_def and m_def_Update are read the same way as m_MDef and m_MDef_Update.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_def(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Int32 ret = obj.m_def;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_def on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_def_Update(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Int32 ret = obj.m_def_Update;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_def_Update on a nil value");
		}
	}

	/// <summary>
	/// m_TroopCountUpdateDef and m_TroopCountATKExt are ints pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_TroopCountUpdateDef(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Int32 ret = obj.m_TroopCountUpdateDef;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_TroopCountUpdateDef on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_TroopCountATKExt(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Int32 ret = obj.m_TroopCountATKExt;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_TroopCountATKExt on a nil value");
		}
	}

	/// <summary>
	/// mPhySuckBloodPercent and mPhySuckBloodValue are ints pushed with lua_pushinteger. The
	/// percent goes out as the stored int, so a stored 25 reaches Lua as 25, not 0.25.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mPhySuckBloodPercent(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Int32 ret = obj.mPhySuckBloodPercent;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mPhySuckBloodPercent on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mPhySuckBloodValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Int32 ret = obj.mPhySuckBloodValue;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mPhySuckBloodValue on a nil value");
		}
	}

	/// <summary>
	/// This Dictionary&lt;int,int&gt; member goes through PushSealed. The other two buff-type
	/// dictionaries below and m_UidExtTypeBeforesAttributeDic use the same call.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mPSBPercentForBufFTypeDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// The dictionary reference is read at call time, and whatever it refers to then is
			// what gets pushed.
			System.Collections.Generic.Dictionary<System.Int32,System.Int32> ret = obj.mPSBPercentForBufFTypeDic;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mPSBPercentForBufFTypeDic on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mPSBValueForBuffTypeDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Collections.Generic.Dictionary<System.Int32,System.Int32> ret = obj.mPSBValueForBuffTypeDic;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mPSBValueForBuffTypeDic on a nil value");
		}
	}

	/// <summary>
	/// mBlindnessForBuffTypeDic is the third Dictionary&lt;int,int&gt; in a row, pushed like the
	/// two before it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mBlindnessForBuffTypeDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Collections.Generic.Dictionary<System.Int32,System.Int32> ret = obj.mBlindnessForBuffTypeDic;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mBlindnessForBuffTypeDic on a nil value");
		}
	}

	/// <summary>
	/// m_baseATK, m_baseDEF and m_baseHP are ints pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_baseATK(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Int32 ret = obj.m_baseATK;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_baseATK on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_baseDEF(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Int32 ret = obj.m_baseDEF;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_baseDEF on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_baseHP(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Int32 ret = obj.m_baseHP;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_baseHP on a nil value");
		}
	}

	/// <summary>
	/// m_maxHp and m_curHp come through separate calls, so Lua reads them one at a time. Nothing
	/// here checks that the current value stays at or below the maximum.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_maxHp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Int32 ret = obj.m_maxHp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_maxHp on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_curHp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Int32 ret = obj.m_curHp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_curHp on a nil value");
		}
	}

	/// <summary>
	/// m_maxMp and m_curMp are likewise separate int getters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_maxMp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Int32 ret = obj.m_maxMp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_maxMp on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_curMp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Int32 ret = obj.m_curMp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_curMp on a nil value");
		}
	}

	/// <summary>
	/// m_Speed, m_Speed_Update, m_maxSpeed and m_Speed_Action are floats, each widened to double by
	/// lua_pushnumber and returned as stored.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_Speed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Single ret = obj.m_Speed;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Speed on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_Speed_Update(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Single ret = obj.m_Speed_Update;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Speed_Update on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_maxSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Single ret = obj.m_maxSpeed;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_maxSpeed on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_Speed_Action(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Single ret = obj.m_Speed_Action;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Speed_Action on a nil value");
		}
	}

	/// <summary>
	/// m_atkExt and m_atk are separate int members; this getter returns m_atkExt alone.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_atkExt(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Int32 ret = obj.m_atkExt;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_atkExt on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_atk(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Int32 ret = obj.m_atk;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_atk on a nil value");
		}
	}

	/// <summary>
	/// m_summon is an int pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_summon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Int32 ret = obj.m_summon;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_summon on a nil value");
		}
	}

	/// <summary>
	/// m_activate starts a run of bool members pushed directly with lua_pushboolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_activate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Boolean ret = obj.m_activate;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_activate on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_Cooperate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Boolean ret = obj.m_Cooperate;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Cooperate on a nil value");
		}
	}

	/// <summary>
	/// m_UnitHide, m_Sacrifice and m_Invincible are bools pushed with lua_pushboolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_UnitHide(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Boolean ret = obj.m_UnitHide;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_UnitHide on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_Sacrifice(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Boolean ret = obj.m_Sacrifice;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Sacrifice on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_Invincible(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Boolean ret = obj.m_Invincible;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Invincible on a nil value");
		}
	}

	/// <summary>
	/// m_binding, m_impact and m_attract are bools read the same way.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_binding(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Boolean ret = obj.m_binding;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_binding on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_impact(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Boolean ret = obj.m_impact;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_impact on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_attract(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Boolean ret = obj.m_attract;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_attract on a nil value");
		}
	}

	/// <summary>
	/// m_strikeTofly_Info goes through PushValue, like m_Foe_Unit and m_LordStruct_Info.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_strikeTofly_Info(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			LuaFramework.StrikeToFlyStruct ret = obj.m_strikeTofly_Info;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_strikeTofly_Info on a nil value");
		}
	}

	/// <summary>
	/// m_dizziness and m_fear are bools pushed with lua_pushboolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_dizziness(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Boolean ret = obj.m_dizziness;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_dizziness on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_fear(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Boolean ret = obj.m_fear;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_fear on a nil value");
		}
	}

	/// <summary>
	/// The last of the four Dictionary&lt;int,int&gt; getters, pushed through PushSealed like the
	/// others.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_UidExtTypeBeforesAttributeDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Collections.Generic.Dictionary<System.Int32,System.Int32> ret = obj.m_UidExtTypeBeforesAttributeDic;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_UidExtTypeBeforesAttributeDic on a nil value");
		}
	}

	/// <summary>
	/// m_levitateStruct_Info is the last member read through PushValue.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_levitateStruct_Info(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			LuaFramework.LevitateStruct ret = obj.m_levitateStruct_Info;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_levitateStruct_Info on a nil value");
		}
	}

	/// <summary>
	/// m_ghost and m_assault are bools pushed with lua_pushboolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_ghost(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Boolean ret = obj.m_ghost;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_ghost on a nil value");
		}
	}

	/// <summary>
	/// The last getter in this class part, following the uID pattern exactly with lua_pushboolean
	/// for its bool.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_assault(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Boolean ret = obj.m_assault;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// As in every getter, the catch returns the toluaL_exception result together with o
			// and a message naming the member.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_assault on a nil value");
		}
	}

}
