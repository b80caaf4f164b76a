/*
 * Lets Lua scripts assign fields of LuaFramework.CunitBase. Each static callback reads the target
 * object from Lua stack slot 1 and the new value from slot 2, converts the value to the field's C#
 * type, stores it, and returns 0 because an assignment gives Lua no results back. The callbacks
 * share no state, and each stands alone. Booleans and numbers are read through LuaDLL checks,
 * Vector3 values through ToLua.ToVector3, and other types through StackTraits<T>.Check or
 * ToLua.CheckObject. Any exception, including one from a nil or wrong-typed target, becomes a Lua
 * error whose message names the field.
 */
using System;
using LuaInterface;

public partial class LuaFramework_CunitBaseWrap
{
	/// <summary>
	/// The attribute and the IntPtr-to-int signature match the LuaCSFunction delegate, so the Lua
	/// runtime can call this static method from native code, including under ahead-of-time
	/// compilation where a managed method cannot otherwise serve as a native callback.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_raid(IntPtr L)
	{
		// Declared outside the try so the catch block can pass it to toluaL_exception. It is still
		// null there if ToObject threw or slot 1 held nil.
		object o = null;

		try
		{
			// For a Lua statement such as unit.m_raid = true, unit sits in slot 1 and true in slot
			// 2.
			o = ToLua.ToObject(L, 1);
			// A target of another type throws InvalidCastException here. A null target passes the
			// cast and fails at the assignment below; both cases land in the catch.
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// This is a check, not a truthiness conversion, so a number or string in slot 2 raises
			// an argument error instead of being read as true or false.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// If obj is null, this assignment is where the NullReferenceException arises.
			obj.m_raid = arg0;
			// Zero is the count of values pushed back onto the Lua stack, and a setter returns
			// nothing.
			return 0;
		}
		catch (Exception e)
		{
			// The message carries the field name so the Lua error shows which assignment failed,
			// and o is passed with it so the handler has the target that was read, possibly null.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_raid on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_TipsyBuff(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// StackTraits<TipsyStruct>.Check ties validation of slot 2 to the exact field type, so
			// a value of another type fails before anything is stored.
			LuaFramework.TipsyStruct arg0 = StackTraits<LuaFramework.TipsyStruct>.Check(L, 2);
			obj.m_TipsyBuff = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_TipsyBuff on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_FocusBuff(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Same typed check as the other struct setters. The object is untouched until Check
			// returns, so a failed check leaves m_FocusBuff at its previous value.
			LuaFramework.FocusStruct arg0 = StackTraits<LuaFramework.FocusStruct>.Check(L, 2);
			obj.m_FocusBuff = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_FocusBuff on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_DamnationBuff(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Slot 2 must hold a DamnationStruct as recognized by StackTraits. Any failure in
			// Check is caught and reported under m_DamnationBuff.
			LuaFramework.DamnationStruct arg0 = StackTraits<LuaFramework.DamnationStruct>.Check(L, 2);
			obj.m_DamnationBuff = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_DamnationBuff on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_Feed_Info(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Reads slot 2 as a FeedStruct. Because the value is read before it is stored, a bad
			// argument raises an error with m_Feed_Info unchanged.
			LuaFramework.FeedStruct arg0 = StackTraits<LuaFramework.FeedStruct>.Check(L, 2);
			obj.m_Feed_Info = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Feed_Info on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_TigersHarmCountBuff(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// The field name ends in Buff but its type is TigersHarmCount, and the check follows
			// the type.
			LuaFramework.TigersHarmCount arg0 = StackTraits<LuaFramework.TigersHarmCount>.Check(L, 2);
			obj.m_TigersHarmCountBuff = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_TigersHarmCountBuff on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_DwarfHarmCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Reads slot 2 as a DwarfHarmCount. The field and its type share a name here, unlike
			// the Buff-suffixed field above.
			LuaFramework.DwarfHarmCount arg0 = StackTraits<LuaFramework.DwarfHarmCount>.Check(L, 2);
			obj.m_DwarfHarmCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_DwarfHarmCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_Parry_Info(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Reads slot 2 as a ParryStruct, in the same pattern as the other struct setters.
			LuaFramework.ParryStruct arg0 = StackTraits<LuaFramework.ParryStruct>.Check(L, 2);
			obj.m_Parry_Info = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Parry_Info on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_deadly_Info(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Reads slot 2 as a DeadlyStruct. An error from the check is reported under
			// m_deadly_Info.
			LuaFramework.DeadlyStruct arg0 = StackTraits<LuaFramework.DeadlyStruct>.Check(L, 2);
			obj.m_deadly_Info = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_deadly_Info on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_forbidden_magic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Same strict boolean check as m_raid: Lua false stores false, while 0 or nil is
			// rejected rather than coerced.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_forbidden_magic = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_forbidden_magic on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_Discount_harm_Struct_Info(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Reads slot 2 as a Discount_harm_Struct, and the field is set only once that check
			// succeeds.
			LuaFramework.Discount_harm_Struct arg0 = StackTraits<LuaFramework.Discount_harm_Struct>.Check(L, 2);
			obj.m_Discount_harm_Struct_Info = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Discount_harm_Struct_Info on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_struckDownCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// luaL_checknumber returns a double, and the int cast truncates toward zero: 3.9
			// stores 3 and -3.9 stores -3. A double beyond the int range has no defined result in
			// this unchecked cast.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_struckDownCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_struckDownCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_skillStruckDownCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// CheckObject validates slot 2 against the closed generic type Dictionary<int, int>,
			// so a dictionary with other key or value types does not pass. The cast after it only
			// restates that type for the compiler.
			System.Collections.Generic.Dictionary<int, int> arg0 = (System.Collections.Generic.Dictionary<int, int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, int>));
			// The field takes the object reference returned by CheckObject, replacing the whole
			// dictionary rather than merging entries into the existing one.
			obj.m_skillStruckDownCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_skillStruckDownCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mSkillDamageOffsetDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Same exact-type check as above, with SkillDamageOffsetStruct as the value type. A
			// Dictionary<int, int> in slot 2 would fail here.
			System.Collections.Generic.Dictionary<int, LuaFramework.SkillDamageOffsetStruct> arg0 = (System.Collections.Generic.Dictionary<int, LuaFramework.SkillDamageOffsetStruct>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, LuaFramework.SkillDamageOffsetStruct>));
			obj.mSkillDamageOffsetDic = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mSkillDamageOffsetDic on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mATKAttributeModifyTimeDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// This field uses the same Dictionary<int, int> type as m_skillStruckDownCount, so
			// either setter accepts the same Lua value.
			System.Collections.Generic.Dictionary<int, int> arg0 = (System.Collections.Generic.Dictionary<int, int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, int>));
			obj.mATKAttributeModifyTimeDic = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mATKAttributeModifyTimeDic on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_harm_phy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Fractions are dropped, not rounded: 10.5 stores 10.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_harm_phy = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_harm_phy on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_hp_reduce(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Reads the number as a double and truncates it to int. A Lua integer such as 25
			// passes through unchanged.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_hp_reduce = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_hp_reduce on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mHpReduceTotal(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// The value is stored as given, and this setter does not compare it with m_hp_reduce
			// or any other field.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.mHpReduceTotal = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mHpReduceTotal on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_hp_add(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// A negative number such as -5 passes the check and is stored as -5, since
			// luaL_checknumber tests only the type.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_hp_add = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_hp_add on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_attackCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Truncation toward zero means -0.5 stores 0.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_attackCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_attackCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_skillFrequency(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Same double-to-int truncation as the other int setters.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_skillFrequency = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_skillFrequency on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mShieldDataDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Keys of this dictionary are strings, and the type check requires Dictionary<string,
			// Shield_Struct> exactly.
			System.Collections.Generic.Dictionary<string, LuaFramework.Shield_Struct> arg0 = (System.Collections.Generic.Dictionary<string, LuaFramework.Shield_Struct>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, LuaFramework.Shield_Struct>));
			obj.mShieldDataDic = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mShieldDataDic on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_CharmStatus(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Strict boolean read, the same as m_raid and m_forbidden_magic.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_CharmStatus = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_CharmStatus on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_TauntInfo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Reads slot 2 as a TauntStruct through the typed check.
			LuaFramework.TauntStruct arg0 = StackTraits<LuaFramework.TauntStruct>.Check(L, 2);
			obj.m_TauntInfo = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_TauntInfo on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_Crit_Common_Satisfy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// The field and its type share the name Crit_Common_Satisfy. Slot 2 must hold that
			// type.
			LuaFramework.Crit_Common_Satisfy arg0 = StackTraits<LuaFramework.Crit_Common_Satisfy>.Check(L, 2);
			obj.m_Crit_Common_Satisfy = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Crit_Common_Satisfy on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_Burn_Info(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Reads slot 2 as a Burn_Struct before the assignment.
			LuaFramework.Burn_Struct arg0 = StackTraits<LuaFramework.Burn_Struct>.Check(L, 2);
			obj.m_Burn_Info = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Burn_Info on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_Strengthen_Flame(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Reads slot 2 as a Strengthen_Flame, the field's own type name.
			LuaFramework.Strengthen_Flame arg0 = StackTraits<LuaFramework.Strengthen_Flame>.Check(L, 2);
			obj.m_Strengthen_Flame = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Strengthen_Flame on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_dodge_With_Long_Distance_Warrion(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// The double from Lua is narrowed to float, rounding to the nearest float: 0.1 is
			// stored as about 0.100000001. Magnitudes beyond float range become infinity.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_dodge_With_Long_Distance_Warrion = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_dodge_With_Long_Distance_Warrion on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_dodge_With_Near_Distance_Warrion(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Same double-to-float narrowing as the long-distance field above.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_dodge_With_Near_Distance_Warrion = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_dodge_With_Near_Distance_Warrion on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_dodge_With_Long_Distance_Warrion_Mod(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Narrowed to float. This setter writes only the _Mod field and leaves the unsuffixed
			// dodge field unchanged.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_dodge_With_Long_Distance_Warrion_Mod = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_dodge_With_Long_Distance_Warrion_Mod on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_dodge_With_Near_Distance_Warrion_Mod(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Narrowed to float, independent of m_dodge_With_Near_Distance_Warrion.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_dodge_With_Near_Distance_Warrion_Mod = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_dodge_With_Near_Distance_Warrion_Mod on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mBufTypeDamagePercentDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// The key type is the enum LuaFramework.SBuffType, and the exact generic type must
			// match, including the float values.
			System.Collections.Generic.Dictionary<LuaFramework.SBuffType, float> arg0 = (System.Collections.Generic.Dictionary<LuaFramework.SBuffType, float>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<LuaFramework.SBuffType, float>));
			obj.mBufTypeDamagePercentDic = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mBufTypeDamagePercentDic on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_harmValueDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// The keys are uint, so a Dictionary<int, int> in slot 2 does not pass this check.
			System.Collections.Generic.Dictionary<uint, int> arg0 = (System.Collections.Generic.Dictionary<uint, int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<uint, int>));
			obj.m_harmValueDic = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_harmValueDic on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_def_Update_Near_Ext(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Truncates to int, as with the other int setters. The near and long variants are
			// separate fields set separately.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_def_Update_Near_Ext = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_def_Update_Near_Ext on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_def_Update_Long_Ext(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Truncates to int, in the same way as m_def_Update_Near_Ext.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_def_Update_Long_Ext = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_def_Update_Long_Ext on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_atk_speed_ext(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Reads slot 2 as an Atk_Speed_Ext_Struct through the typed check.
			LuaFramework.Atk_Speed_Ext_Struct arg0 = StackTraits<LuaFramework.Atk_Speed_Ext_Struct>.Check(L, 2);
			obj.m_atk_speed_ext = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_atk_speed_ext on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_acceleratedTimeDelay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Narrowed from double to float. A Lua value of 1.5 is exact in float and is stored as
			// 1.5.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_acceleratedTimeDelay = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_acceleratedTimeDelay on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_acceleratedSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Narrowed to float. This setter does not compare the value with
			// m_acceleratedSpeedMax.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_acceleratedSpeed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_acceleratedSpeed on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_acceleratedSpeedMax(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Stored as given after narrowing to float, with no ordering enforced against
			// m_acceleratedSpeed.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_acceleratedSpeedMax = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_acceleratedSpeedMax on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_acceleratedDir(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Uses ToVector3, the To form rather than a Check form, so validation of slot 2 is
			// left to that call.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.m_acceleratedDir = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_acceleratedDir on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_accelerateCenter(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Same ToVector3 read as m_acceleratedDir, storing a Vector3 value.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.m_accelerateCenter = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_accelerateCenter on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_Probability_Buff(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Although the name mentions probability, the field is an int, so 0.75 from Lua
			// truncates to 0.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_Probability_Buff = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Probability_Buff on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_findPathInterval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Narrowed to float and stored with no lower bound, so 0 or a negative number is
			// accepted.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_findPathInterval = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_findPathInterval on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_findPathStep(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Narrowed to float, in the same way as m_findPathInterval. The two fields are set
			// separately.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_findPathStep = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_findPathStep on a nil value");
		}
	}
}
