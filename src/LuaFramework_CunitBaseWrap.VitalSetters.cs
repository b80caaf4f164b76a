/*
 * Copies values from Lua into fields of a LuaFramework.CunitBase object, with one static callback
 * per field. Each callback takes the same path. It reads the target object from Lua stack slot 1,
 * casts it to CunitBase, reads and converts the new value from slot 2, assigns it, and returns 0.
 * The setters differ only in how slot 2 is read. Integer fields truncate a Lua number and float
 * fields narrow it. Booleans, vectors, structs and dictionaries each use their own typed reader.
 * Any failure on that path goes to LuaDLL.toluaL_exception, along with the object read so far and
 * a fixed message naming the field.
 */
using UnityEngine;
using System;
using LuaInterface;

public partial class LuaFramework_CunitBaseWrap 
{
	/// <summary>
	/// The attribute lets native Lua code call this static method through the LuaCSFunction
	/// delegate type. The int(IntPtr) signature matches that delegate, and L is the Lua state whose
	/// stack carries the arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Proportion(IntPtr L)
	{
		// Declared before the try so that the catch block can hand over whatever was read from
		// slot 1. It stays null if that read failed or the slot held nil.
		object o = null;

		try
		{
			// Slot 1 holds the target object and slot 2 the new value. Every setter below uses
			// this same layout.
			o = ToLua.ToObject(L, 1);
			// The cast throws InvalidCastException when slot 1 holds an object of another type. A
			// null o makes this cast or the assignment below throw. Either way control reaches the
			// catch and the field is left unchanged.
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// The Lua number arrives as a double, and the cast truncates toward zero: 2.9 becomes
			// 2 and -2.9 becomes -2. Under C#'s default unchecked conversion, a value outside the
			// Int32 range has no defined result.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.m_Proportion = arg0;
			// Zero tells Lua that the setter leaves no return values on the stack.
			return 0;
		}
		catch (Exception e)
		{
			// Every failure in the try is routed here: a nil target, a wrong type or a bad
			// argument. The message text is fixed per field, so it names m_Proportion whatever
			// actually went wrong.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Proportion on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_arriveDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// The double from Lua is narrowed to float, so only about seven significant digits
			// survive. For example, 0.1 is stored as the nearest float, not as the exact double.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_arriveDistance = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_arriveDistance on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_attackDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Same float narrowing as m_arriveDistance. This setter applies no range or sign
			// check, so a negative distance is stored as given.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_attackDistance = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_attackDistance on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_guardDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Narrowed to float like the other distances. Nothing here compares it with
			// m_attackDistance or m_arriveDistance.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_guardDistance = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_guardDistance on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_goalPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// ToLua.ToVector3 converts slot 2 straight into a Unity Vector3, so no numeric cast
			// follows. Vector3 is a struct, so the field receives its own value, not a reference
			// to a Lua-side object.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.m_goalPosition = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_goalPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_lifeTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Stored as a float with no clamp, so a lifetime of zero or below passes through
			// unchanged.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_lifeTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_lifeTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_SupportUnit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Boolean fields are read through luaL_checkboolean instead of a number read, and the
			// result is assigned as is.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_SupportUnit = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_SupportUnit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_MDef(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// The value is truncated to Int32 as in set_m_Proportion, so 7.8 is stored as 7.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.m_MDef = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_MDef on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_MDef_Update(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// m_MDef_Update has its own setter, separate from m_MDef. Writing one through this
			// code does not touch the other.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.m_MDef_Update = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_MDef_Update on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_def(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Same Int32 truncation; for example, -0.5 becomes 0.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.m_def = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_def on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_def_Update(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Written independently of m_def, like the m_MDef pair above.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.m_def_Update = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_def_Update on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_TroopCountUpdateDef(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// The whole-number truncation applies here too, so 12.5 is stored as 12.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.m_TroopCountUpdateDef = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_TroopCountUpdateDef on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_TroopCountATKExt(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Int32 truncation again. The setter performs no bounds check, so negative values are
			// accepted.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.m_TroopCountATKExt = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_TroopCountATKExt on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mPhySuckBloodPercent(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Stored as a plain integer. This setter enforces no percentage range such as 0 to
			// 100.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.mPhySuckBloodPercent = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mPhySuckBloodPercent on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mPhySuckBloodValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Truncated to Int32 like the percentage field above. The two fields are written by
			// separate setters.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.mPhySuckBloodValue = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mPhySuckBloodValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mPSBPercentForBufFTypeDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// ToLua.CheckObject checks slot 2 against the exact Dictionary<int,int> type before
			// the explicit cast. If that check fails, the field keeps its old value.
			System.Collections.Generic.Dictionary<System.Int32,System.Int32> arg0 = (System.Collections.Generic.Dictionary<System.Int32,System.Int32>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<System.Int32,System.Int32>));
			obj.mPSBPercentForBufFTypeDic = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mPSBPercentForBufFTypeDic on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mPSBValueForBuffTypeDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Collections.Generic.Dictionary<System.Int32,System.Int32> arg0 = (System.Collections.Generic.Dictionary<System.Int32,System.Int32>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<System.Int32,System.Int32>));
			// The assignment replaces the field's dictionary reference as a whole. Entries are not
			// merged into a dictionary the field already held.
			obj.mPSBValueForBuffTypeDic = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mPSBValueForBuffTypeDic on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mBlindnessForBuffTypeDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Same exact-type check as the other Dictionary<int,int> setters. A dictionary with
			// other key or value types does not pass as this one.
			System.Collections.Generic.Dictionary<System.Int32,System.Int32> arg0 = (System.Collections.Generic.Dictionary<System.Int32,System.Int32>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<System.Int32,System.Int32>));
			obj.mBlindnessForBuffTypeDic = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mBlindnessForBuffTypeDic on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_baseATK(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Truncated to Int32. This setter writes m_baseATK only, and m_atk has its own setter
			// further down.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.m_baseATK = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_baseATK on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_baseDEF(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Same conversion as m_baseATK; fractional input loses its fraction.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.m_baseDEF = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_baseDEF on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_baseHP(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Truncated to Int32 before assignment, so 99.9 is stored as 99.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.m_baseHP = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_baseHP on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_maxHp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// m_maxHp and m_curHp have separate setters, and neither compares the new value with
			// the other field.
			obj.m_maxHp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_maxHp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_curHp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// Takes whatever integer Lua passes after truncation. This code performs no check
			// against m_maxHp and no check for zero or negative values.
			obj.m_curHp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_curHp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_maxMp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// Same Int32 path as m_maxHp.
			obj.m_maxMp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_maxMp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_curMp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// As with m_curHp, the value is not compared with m_maxMp here.
			obj.m_curMp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_curMp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Speed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Speeds are floats, so the double is narrowed, not truncated. For example, 3.75 stays
			// 3.75.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_Speed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Speed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Speed_Update(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Float narrowing as for m_Speed. The two speed fields are set independently.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_Speed_Update = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Speed_Update on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_maxSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// The setter applies no comparison with m_Speed, so a maximum below the current speed
			// is stored as given.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_maxSpeed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_maxSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Speed_Action(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Float narrowing as for the other speed fields.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_Speed_Action = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Speed_Action on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_atkExt(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Int32 truncation, as for the other integer fields.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.m_atkExt = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_atkExt on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_atk(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Truncated to Int32. m_atk is written directly, separately from m_baseATK and
			// m_atkExt.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.m_atk = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_atk on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_summon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Integer field read through the same number path, so 1.0 and 1.9 both store 1.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.m_summon = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_summon on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_activate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Read through luaL_checkboolean like the other flag setters.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_activate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_activate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Cooperate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Boolean flag assigned as read from slot 2.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_Cooperate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Cooperate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_UnitHide(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_UnitHide = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_UnitHide on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Sacrifice(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Boolean flag; nothing in this setter depends on the other flags.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_Sacrifice = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Sacrifice on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Invincible(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_Invincible = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Invincible on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_binding(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Same boolean path as the flags above.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_binding = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_binding on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_impact(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_impact = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_impact on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_attract(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_attract = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_attract on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_strikeTofly_Info(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// StackTraits<StrikeToFlyStruct>.Check reads and validates slot 2 in one step. This
			// replaces the number or object readers used elsewhere for this LuaFramework type.
			LuaFramework.StrikeToFlyStruct arg0 = StackTraits<LuaFramework.StrikeToFlyStruct>.Check(L, 2);
			obj.m_strikeTofly_Info = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_strikeTofly_Info on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_dizziness(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_dizziness = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_dizziness on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_fear(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Boolean flag, set independently of m_dizziness.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_fear = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_fear on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_UidExtTypeBeforesAttributeDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Same Dictionary<int,int> check-then-cast as the other dictionary setters. The field
			// receives the checked object.
			System.Collections.Generic.Dictionary<System.Int32,System.Int32> arg0 = (System.Collections.Generic.Dictionary<System.Int32,System.Int32>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<System.Int32,System.Int32>));
			obj.m_UidExtTypeBeforesAttributeDic = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_UidExtTypeBeforesAttributeDic on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_levitateStruct_Info(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Typed struct reader, as for m_strikeTofly_Info.
			LuaFramework.LevitateStruct arg0 = StackTraits<LuaFramework.LevitateStruct>.Check(L, 2);
			obj.m_levitateStruct_Info = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_levitateStruct_Info on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_ghost(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Boolean flag read with luaL_checkboolean.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_ghost = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_ghost on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_assault(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_assault = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_assault on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_SudenStrike(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Boolean flag; the read and assignment match the other flag setters.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_SudenStrike = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_SudenStrike on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_jump(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// Last setter in the class part. Like the others, it returns 0 only after the write
			// succeeds.
			obj.m_jump = arg0;
			return 0;
		}
		catch (Exception e)
		{
			// A failure here reports the fixed m_jump message through the same handler as every
			// other setter.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_jump on a nil value");
		}
	}
}
