/*
 * Exposes fields of LuaFramework.CunitBase to Lua through static native callbacks. Each get_
 * function reads the object from Lua stack slot 1, casts it to CunitBase, reads one field, pushes
 * it with the push call that matches the field's type, and returns 1 as its result count. The
 * single setter, set_uID, reads the object from slot 1 and a number from slot 2, stores the
 * number, and returns 0. No state is shared between the functions. Each one keeps what it read in
 * a local declared before its try block, so that the catch can hand it, with a fixed message, to
 * LuaDLL.toluaL_exception, whose return value becomes the function's result.
 */
using System;
using LuaInterface;

public partial class LuaFramework_CunitBaseWrap
{
	/// <summary>
	/// The attribute tags the method as a LuaCSFunction callback, which ahead-of-time compiled
	/// runtimes need before native Lua code can call a static managed method. Every function here
	/// carries it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_SudenStrike(IntPtr L)
	{
		// Declared outside the try so that the catch can still pass it on. It stays null if
		// ToLua.ToObject itself throws.
		object o = null;

		try
		{
			// Slot 1 holds the object whose field is read. A subclass instance of CunitBase also
			// passes the cast on the next line, because casting to a base class succeeds for
			// derived types.
			o = ToLua.ToObject(L, 1);
			// If slot 1 yields null, the cast succeeds and the field read on the next line throws
			// NullReferenceException. If it yields some other type, the cast throws
			// InvalidCastException. Both land in the catch.
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			System.Boolean ret = obj.m_SudenStrike;
			// A C# false is pushed as Lua false, not nil, so a Lua `if` on the result sees a real
			// boolean either way.
			LuaDLL.lua_pushboolean(L, ret);
			// The 1 tells Lua how many values this call left on the stack. Adding a second push
			// would require returning 2.
			return 1;
		}
		catch(Exception e)
		{
			// The message names a nil value even when the real fault was a wrong type. The caught
			// exception travels along with it.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_SudenStrike on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_jump(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// The value is read at call time, so later C# changes to m_jump do not alter a boolean
			// that Lua already holds.
			System.Boolean ret = obj.m_jump;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_jump on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_raid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Same read-cast-push sequence as the boolean getters above. Only the field name and
			// the error message differ.
			System.Boolean ret = obj.m_raid;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_raid on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_TipsyBuff(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Named struct types go through ToLua.PushValue instead of a primitive push call. What
			// Lua receives is whatever PushValue builds for that type.
			LuaFramework.TipsyStruct ret = obj.m_TipsyBuff;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_TipsyBuff on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_FocusBuff(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// The push comes last in the try, so an exception can only occur before anything is
			// left on the stack by this getter.
			LuaFramework.FocusStruct ret = obj.m_FocusBuff;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_FocusBuff on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_DamnationBuff(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Follows the same PushValue path as m_TipsyBuff, differing only in the field's type.
			LuaFramework.DamnationStruct ret = obj.m_DamnationBuff;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_DamnationBuff on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_Feed_Info(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// The local has the field's declared type, so the PushValue overload is chosen at
			// compile time from FeedStruct.
			LuaFramework.FeedStruct ret = obj.m_Feed_Info;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Feed_Info on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_TigersHarmCountBuff(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Another PushValue field. If the field's type changes, the push call must change with
			// it, or the code will not compile or will push the wrong form.
			LuaFramework.TigersHarmCount ret = obj.m_TigersHarmCountBuff;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_TigersHarmCountBuff on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_DwarfHarmCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// The pattern is identical to the neighbouring struct getters, reading
			// m_DwarfHarmCount from the cast object.
			LuaFramework.DwarfHarmCount ret = obj.m_DwarfHarmCount;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_DwarfHarmCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_Parry_Info(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Reads m_Parry_Info and hands it to PushValue. The catch path is the same as in every
			// other getter.
			LuaFramework.ParryStruct ret = obj.m_Parry_Info;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Parry_Info on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_deadly_Info(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// The field is read from the cast object and pushed as one value, giving a result
			// count of 1.
			LuaFramework.DeadlyStruct ret = obj.m_deadly_Info;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_deadly_Info on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_forbidden_magic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// A boolean field again, pushed directly with lua_pushboolean.
			System.Boolean ret = obj.m_forbidden_magic;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_forbidden_magic on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_Discount_harm_Struct_Info(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Uses PushValue for Discount_harm_Struct in the same way as the other named struct
			// fields.
			LuaFramework.Discount_harm_Struct ret = obj.m_Discount_harm_Struct_Info;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Discount_harm_Struct_Info on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_struckDownCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Int32 values go through lua_pushinteger. A count of 3 reaches Lua as 3, and negative
			// values keep their sign.
			System.Int32 ret = obj.m_struckDownCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_struckDownCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_skillStruckDownCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Dictionaries are pushed as objects through ToLua.PushSealed rather than with a value
			// push. A null field is handed to PushSealed as it is.
			System.Collections.Generic.Dictionary<System.Int32,System.Int32> ret = obj.m_skillStruckDownCount;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_skillStruckDownCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mSkillDamageOffsetDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// The values here are SkillDamageOffsetStruct under Int32 keys. The whole dictionary
			// goes out through PushSealed.
			System.Collections.Generic.Dictionary<System.Int32,LuaFramework.SkillDamageOffsetStruct> ret = obj.mSkillDamageOffsetDic;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mSkillDamageOffsetDic on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mATKAttributeModifyTimeDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// This is the same Dictionary<Int32,Int32> shape as m_skillStruckDownCount and uses
			// the same push call.
			System.Collections.Generic.Dictionary<System.Int32,System.Int32> ret = obj.mATKAttributeModifyTimeDic;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mATKAttributeModifyTimeDic on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_harm_phy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// An Int32 field pushed as a Lua integer. For example, a stored 120 arrives in Lua as
			// 120.
			System.Int32 ret = obj.m_harm_phy;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_harm_phy on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_hp_reduce(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// The value is read once per call, so Lua must call again to see later changes to
			// m_hp_reduce.
			System.Int32 ret = obj.m_hp_reduce;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_hp_reduce on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mHpReduceTotal(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Int32 read and pushed. A value like -40 is passed through unchanged.
			System.Int32 ret = obj.mHpReduceTotal;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mHpReduceTotal on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_hp_add(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Same integer path as m_hp_reduce and mHpReduceTotal.
			System.Int32 ret = obj.m_hp_add;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_hp_add on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_attackCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// An integer getter. A null object fails at this field read and goes to the catch, not
			// to the push.
			System.Int32 ret = obj.m_attackCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_attackCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_skillFrequency(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// The same Int32 pattern, reading m_skillFrequency.
			System.Int32 ret = obj.m_skillFrequency;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_skillFrequency on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mShieldDataDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// This dictionary is keyed by String, unlike the Int32, UInt32 and SBuffType keys of
			// the other dictionary fields.
			System.Collections.Generic.Dictionary<System.String,LuaFramework.Shield_Struct> ret = obj.mShieldDataDic;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mShieldDataDic on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_CharmStatus(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// A boolean field pushed with lua_pushboolean.
			System.Boolean ret = obj.m_CharmStatus;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_CharmStatus on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_TauntInfo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// TauntStruct goes through PushValue, like the other named struct fields.
			LuaFramework.TauntStruct ret = obj.m_TauntInfo;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_TauntInfo on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_Crit_Common_Satisfy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Pushes the Crit_Common_Satisfy value with PushValue.
			LuaFramework.Crit_Common_Satisfy ret = obj.m_Crit_Common_Satisfy;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Crit_Common_Satisfy on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_Burn_Info(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Reads m_Burn_Info and pushes it with PushValue.
			LuaFramework.Burn_Struct ret = obj.m_Burn_Info;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Burn_Info on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_Strengthen_Flame(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Reads m_Strengthen_Flame and pushes it with PushValue.
			LuaFramework.Strengthen_Flame ret = obj.m_Strengthen_Flame;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Strengthen_Flame on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_dodge_With_Long_Distance_Warrion(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Single fields use lua_pushnumber. In standard Lua builds lua_Number is a double, so
			// 0.1f arrives as about 0.100000001490116. A Lua test against the literal 0.1 then
			// fails.
			System.Single ret = obj.m_dodge_With_Long_Distance_Warrion;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_dodge_With_Long_Distance_Warrion on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_dodge_With_Near_Distance_Warrion(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// The same float widening applies here as to the long-distance value.
			System.Single ret = obj.m_dodge_With_Near_Distance_Warrion;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_dodge_With_Near_Distance_Warrion on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_dodge_With_Long_Distance_Warrion_Mod(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// A float field pushed as a Lua number. Whole values such as 2f arrive exactly as 2.
			System.Single ret = obj.m_dodge_With_Long_Distance_Warrion_Mod;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_dodge_With_Long_Distance_Warrion_Mod on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_dodge_With_Near_Distance_Warrion_Mod(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// The same lua_pushnumber path as the three dodge fields above.
			System.Single ret = obj.m_dodge_With_Near_Distance_Warrion_Mod;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_dodge_With_Near_Distance_Warrion_Mod on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mBufTypeDamagePercentDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Keys are SBuffType values and the values are Single. The dictionary is pushed
			// through PushSealed.
			System.Collections.Generic.Dictionary<LuaFramework.SBuffType,System.Single> ret = obj.mBufTypeDamagePercentDic;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mBufTypeDamagePercentDic on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_harmValueDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// This dictionary uses UInt32 keys, the same integer type as uID.
			System.Collections.Generic.Dictionary<System.UInt32,System.Int32> ret = obj.m_harmValueDic;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_harmValueDic on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_def_Update_Near_Ext(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// An Int32 field pushed with lua_pushinteger.
			System.Int32 ret = obj.m_def_Update_Near_Ext;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_def_Update_Near_Ext on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_def_Update_Long_Ext(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// The same as m_def_Update_Near_Ext, reading the long-range counterpart.
			System.Int32 ret = obj.m_def_Update_Long_Ext;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_def_Update_Long_Ext on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_atk_speed_ext(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// Atk_Speed_Ext_Struct goes through PushValue.
			LuaFramework.Atk_Speed_Ext_Struct ret = obj.m_atk_speed_ext;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_atk_speed_ext on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_acceleratedTimeDelay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// A float field pushed with lua_pushnumber and subject to the same widening as the
			// dodge fields.
			System.Single ret = obj.m_acceleratedTimeDelay;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_acceleratedTimeDelay on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_acceleratedSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// A float getter using the same path as m_acceleratedTimeDelay.
			System.Single ret = obj.m_acceleratedSpeed;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_acceleratedSpeed on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_acceleratedSpeedMax(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// A float getter reading m_acceleratedSpeedMax.
			System.Single ret = obj.m_acceleratedSpeedMax;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_acceleratedSpeedMax on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_acceleratedDir(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// UnityEngine.Vector3 is a struct, so this local is a copy. Anything Lua does to the
			// pushed vector cannot reach the field.
			UnityEngine.Vector3 ret = obj.m_acceleratedDir;
			// Vector3 uses the ToLua.Push overload for that type rather than PushValue or a
			// primitive push.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_acceleratedDir on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_accelerateCenter(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// This is another Vector3 copy, pushed the same way as m_acceleratedDir.
			UnityEngine.Vector3 ret = obj.m_accelerateCenter;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_accelerateCenter on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_Probability_Buff(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// An Int32 field pushed with lua_pushinteger.
			System.Int32 ret = obj.m_Probability_Buff;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Probability_Buff on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_findPathInterval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// A float field pushed with lua_pushnumber.
			System.Single ret = obj.m_findPathInterval;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_findPathInterval on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_findPathStep(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// A float field read from the cast object and pushed as one Lua number.
			System.Single ret = obj.m_findPathStep;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_findPathStep on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_uID(IntPtr L)
	{
		object o = null;

		try
		{
			// Slot 1 is the target object. A null here makes the assignment below throw
			// NullReferenceException, which the catch handles.
			o = ToLua.ToObject(L, 1);
			LuaFramework.CunitBase obj = (LuaFramework.CunitBase)o;
			// luaL_checknumber raises a Lua error if slot 2 is not a number. The cast to UInt32
			// truncates toward zero, so 42.9 becomes 42. In the default unchecked context,
			// negative or too-large values give an unspecified result.
			System.UInt32 arg0 = (System.UInt32)LuaDLL.luaL_checknumber(L, 2);
			obj.uID = arg0;
			// Returns 0 because a setter leaves no values for Lua.
			return 0;
		}
		catch(Exception e)
		{
			// The nil-value message is used here as well, including when slot 2 is the argument at
			// fault.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uID on a nil value");
		}
	}
}
