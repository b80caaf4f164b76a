/*
 * Lets Lua scripts assign fields of a LuaFramework.CunitBase, one callback per field. Every setter
 * follows the same path. It reads the receiver from stack slot 1 and the new value from slot 2. It
 * converts the value to the field's C# type, writes the field and returns 0. Any exception is
 * caught and handed to LuaDLL.toluaL_exception, so it surfaces in Lua as an error instead of
 * escaping into native code. None of the setters read or change any field other than their own,
 * and none validates ranges.
 */
using System;
using LuaInterface;

public partial class LuaFramework_CunitBaseWrap
{
	/// <summary>
	/// The attribute marks this static method as a callback that native Lua may invoke directly,
	/// which ahead-of-time compiled platforms require for delegates passed to native code. L is the
	/// Lua state, and the returned int is the count of values left on the stack for the caller.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_tID(IntPtr L)
	{
		// Declared before the try so the catch can pass whatever was read from slot 1 on to
		// toluaL_exception. It stays null if ToObject itself throws or slot 1 held nil.
		object o = null;

		try
		{
			// Slot 1 holds the object being assigned to and slot 2 holds the new value. Every
			// setter in this class reads them in that order.
			o = ToLua.ToObject(L, 1);
			// A nil receiver casts to null without error, so that failure only appears as a
			// NullReferenceException on the assignment. A receiver of some other class throws
			// InvalidCastException here instead.
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Lua numbers arrive as double, and the cast to uint drops the fraction, so 7.9 stores
			// 7. Negative values or values above uint's range have no specified result in
			// unchecked C# code, so callers must pass 0 or more.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.tID = arg0;
			// Zero results go back to Lua. The field is only written once both the receiver and
			// the argument have been read, so any failure leaves it unchanged.
			return 0;
		}
		catch (Exception e)
		{
			// Converts the caught .NET exception into a Lua error, passing the receiver and a
			// message that names this field.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_serverSoliderID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// The int cast truncates toward zero, so 2.7 stores 2 and -2.7 stores -2. The argument
			// is checked before the field is touched, so with a nil receiver and a non-number
			// argument, the argument error is raised first.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_serverSoliderID = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_serverSoliderID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_AIScriptName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Strings are read with CheckString instead of luaL_checknumber. The reference it
			// returns is stored directly, with no trimming or length check.
			string arg0 = ToLua.CheckString(L, 2);
			obj.m_AIScriptName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_AIScriptName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_gridIndexX(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Same uint truncation as tID. X and Y have separate setters, so moving a unit on the
			// grid takes two calls, and nothing here keeps the two indices in step.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.m_gridIndexX = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_gridIndexX on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_gridIndexY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Truncated like m_gridIndexX. A negative Y falls outside uint and gives no defined
			// value, so scripts must keep it at zero or above.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.m_gridIndexY = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_gridIndexY on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Pause(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// luaL_checkboolean wants a real Lua boolean in slot 2. A number such as 0 or 1 is not
			// a boolean in Lua and is not converted.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_Pause = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Pause on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_camp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Stored as a plain int after truncation. No set of allowed values is enforced here.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_camp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_camp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_skipStatus(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Same boolean rule as m_Pause: true or false only.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_skipStatus = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_skipStatus on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_NameUnit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Assigned like the other string setters, through CheckString.
			string arg0 = ToLua.CheckString(L, 2);
			obj.m_NameUnit = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_NameUnit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_modeId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Truncated to int like m_camp. A value such as 12.0 stores 12 exactly.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_modeId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_modeId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Troop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Object-typed fields use CheckObject<CTroop>, which checks slot 2 against CTroop
			// before the explicit cast. A value of the wrong class is therefore reported against
			// the argument rather than as a cast failure.
			LuaFramework.CTroop arg0 = (LuaFramework.CTroop)ToLua.CheckObject<LuaFramework.CTroop>(L, 2);
			obj.m_Troop = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Troop on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_BossTroop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// A boolean flag written independently of m_Troop. Setting one does not change the
			// other.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_BossTroop = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_BossTroop on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_script(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// String stored the same way as m_AIScriptName and m_NameUnit.
			string arg0 = ToLua.CheckString(L, 2);
			obj.m_script = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_script on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_leader(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Truncated to int, like the other integer setters.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_leader = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_leader on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_modeName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// String setter. Its value is independent of m_modeId, and changing one does not
			// change the other.
			string arg0 = ToLua.CheckString(L, 2);
			obj.m_modeName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_modeName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_moveCollision(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// The two collision values have separate int setters, and neither is derived from the
			// other.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_moveCollision = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_moveCollision on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_stopCollision(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Truncated to int like m_moveCollision.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_stopCollision = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_stopCollision on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_collisionRadius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Narrowed from double to float, so 0.1 is stored as about 0.10000000149. A number
			// beyond float's range becomes infinity rather than throwing.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_collisionRadius = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_collisionRadius on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_uType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Truncated to int, like the other integer setters.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_uType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_uType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Race(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Truncated to int, like the other integer setters.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_Race = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Race on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Foe_Unit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Goes through the generic StackTraits<Foe_Unit>.Check rather than CheckObject, and
			// the checked value is assigned straight to the field.
			LuaFramework.Foe_Unit arg0 = StackTraits<LuaFramework.Foe_Unit>.Check(L, 2);
			obj.m_Foe_Unit = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Foe_Unit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Morale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Truncated to int. There is no clamping, so any integral value a script passes is
			// kept.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_Morale = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Morale on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cureProCorrect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// This is the first of four correction setters, each storing one float. None of them
			// reads, clamps or recomputes the other three.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.cureProCorrect = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cureProCorrect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cureValueCorrect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Float narrowing as in m_collisionRadius. A value such as 1.5 is exact in float and
			// stored unchanged.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.cureValueCorrect = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cureValueCorrect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cureToProCorrect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Independent of cureProCorrect. Each correction must be set by its own call.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.cureToProCorrect = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cureToProCorrect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cureToValueCorrect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Last of the four cure corrections. It is narrowed to float like the others.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.cureToValueCorrect = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cureToValueCorrect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_tenacity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Float narrowing applies. m_tenacityBite has its own setter, and writing one does not
			// touch the other.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_tenacity = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_tenacity on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_tenacityBite(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Narrowed to float. For example, 0.25 is exact in float and stored as given.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_tenacityBite = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_tenacityBite on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_critHarm(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Float narrowing applies. m_critHarmExt is a separate field and is not summed or
			// updated here.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_critHarm = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_critHarm on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_critHarmExt(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Stored on its own, without touching m_critHarm.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_critHarmExt = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_critHarmExt on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_magDamageCorrect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Narrowed to float. The physical damage correction below is not changed.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_magDamageCorrect = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_magDamageCorrect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_phyDamageCorrect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Narrowed to float, the same way as m_magDamageCorrect.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_phyDamageCorrect = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_phyDamageCorrect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_baseCritValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Base and current crit values have separate setters. Writing the base does not
			// recompute m_critValue.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_baseCritValue = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_baseCritValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_critValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Narrowed to float and stored directly. It is not derived from m_baseCritValue here.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_critValue = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_critValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_antiriotValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Narrowed to float. The matching modifier, m_antiriotMod, is set separately.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_antiriotValue = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_antiriotValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_antiriotMod(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Narrowed to float, like m_antiriotValue.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_antiriotMod = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_antiriotMod on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_critValue_Mod(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// This is the only double field among these setters, so the Lua number is stored at
			// full precision. The cast is an identity conversion, unlike the narrowing in the
			// float setters.
			double arg0 = (double)LuaDLL.luaL_checknumber(L, 2);
			obj.m_critValue_Mod = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_critValue_Mod on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_critStatus(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Boolean only, following the same rule as m_Pause. It is not derived from m_critValue
			// here.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_critStatus = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_critStatus on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_baseHitRate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Base, current and modifier hit rates are written by three separate setters. Setting
			// one never recomputes m_hitRate from the others.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_baseHitRate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_baseHitRate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_hitRate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Narrowed to float and stored as given. The value is not limited to a 0 to 1 range
			// here.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_hitRate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_hitRate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_hitRateMod(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Narrowed to float and stored as given. It is not applied to m_hitRate here.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_hitRateMod = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_hitRateMod on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_LordStruct_Info(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Uses the generic StackTraits<LordStruct>.Check, the same path as m_Foe_Unit, and
			// assigns the result directly.
			LuaFramework.LordStruct arg0 = StackTraits<LuaFramework.LordStruct>.Check(L, 2);
			obj.m_LordStruct_Info = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_LordStruct_Info on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_ArmorBreakValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Narrowed from double to float, with no range check.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_ArmorBreakValue = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_ArmorBreakValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_placeID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Truncated to int, like the other integer setters.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_placeID = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_placeID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_fetter(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Truncated to int, like the other integer setters.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_fetter = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_fetter on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_stanceMarker(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Truncated to int, like the other integer setters.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_stanceMarker = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_stanceMarker on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_numbering(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Truncated to int, so 4.99 stores 4.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_numbering = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_numbering on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_radius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Narrowed to float. This field is separate from m_collisionRadius and does not change
			// it.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_radius = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_radius on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_height(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Narrowed to float. A negative value is stored as given, since no range check is
			// made.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_height = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_height on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_hpHeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Last setter in the class. It is narrowed to float like m_height, and is independent
			// of it.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_hpHeight = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_hpHeight on a nil value");
		}
	}
}
