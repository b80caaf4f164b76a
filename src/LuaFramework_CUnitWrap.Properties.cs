/*
 * Exposes members of LuaFramework.CUnit to Lua scripts as static callbacks. Each callback reads
 * the Lua stack, calls or reads the matching CUnit member, pushes any result and returns how many
 * values it pushed. Slot 1 holds the unit, or the left operand in op_Equality, and later slots
 * hold arguments, so Lua's colon-call syntax passes the unit first. Method wrappers validate the
 * slot count before touching arguments, while get_ and set_ wrappers take slot 1 without a type
 * check and let the cast or member access fail. Every callback catches exceptions and hands them
 * to toluaL_exception, so no C# exception leaves the callback.
 */
using System;
using LuaInterface;

public partial class LuaFramework_CUnitWrap
{
	/// <summary>
	/// The attribute lets this static method be handed to native Lua as a LuaCSFunction pointer,
	/// which ahead-of-time compiled platforms require for reverse callbacks; every wrapper below
	/// carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSummomInfo(IntPtr L)
	{
		try
		{
			// The count includes the unit in slot 1, so Lua must pass exactly three arguments
			// after it, as in unit:SetSummomInfo(id, summon, flag); two or four arguments raise a
			// Lua error before anything is read.
			ToLua.CheckArgsCount(L, 4);
			// CheckObject rejects a slot 1 value that is nil or not a CUnit, so the method call
			// below always has a real instance.
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject<LuaFramework.CUnit>(L, 1);
			// luaL_checknumber returns a double and the cast truncates toward zero, so 3.7 becomes
			// 3 and -2.5 becomes -2; a non-number in slot 2 raises an error.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.CSummon arg1 = (LuaFramework.CSummon)ToLua.CheckObject<LuaFramework.CSummon>(L, 3);
			System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 4);
			// Arguments are forwarded in stack order: slot 2 to the int, slot 3 to the CSummon,
			// slot 4 to the bool.
			obj.SetSummomInfo(arg0, arg1, arg2);
			// Returning 0 tells Lua this call produced no results, so a Lua caller reading a value
			// gets nil.
			return 0;
		}
		catch(Exception e)
		{
			// Exceptions from the argument checks and from CUnit itself both land here and become
			// a Lua error; the returned int is what the native side receives from the callback.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSummomInfo(IntPtr L)
	{
		try
		{
			// Two slots are required: the unit plus one numeric key, which is truncated to Int32
			// the same way as in SetSummomInfo.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject<LuaFramework.CUnit>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.CSummon o = obj.GetSummomInfo(arg0);
			// The found CSummon is pushed as the one result, which matches the return of 1 that
			// follows.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddChildSummon(IntPtr L)
	{
		try
		{
			// Both slots must hold CUnit instances; slot 2 is the unit handed to the slot 1 unit
			// as its child, so argument order matters.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject<LuaFramework.CUnit>(L, 1);
			LuaFramework.CUnit arg0 = (LuaFramework.CUnit)ToLua.CheckObject<LuaFramework.CUnit>(L, 2);
			obj.AddChildSummon(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChildSummonInfo(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of filled stack slots, and that count alone selects
			// which overload runs; types are checked only inside each branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject<LuaFramework.CUnit>(L, 1);
				// Slot 2 must hold a Dictionary<uint, CUnit> object; the check uses an explicit
				// Type because the generic dictionary type is passed as a runtime type, and a
				// value of another type raises an error.
				System.Collections.Generic.Dictionary<uint, LuaFramework.CUnit> arg0 = (System.Collections.Generic.Dictionary<uint, LuaFramework.CUnit>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<uint, LuaFramework.CUnit>));
				// With only two slots the float parameter is filled with 0f. The dictionary goes
				// by ref, so CUnit may fill it or point arg0 at a different instance.
				obj.GetChildSummonInfo(ref arg0, 0f);
				// The value pushed back is whatever arg0 refers to after the call, so if CUnit
				// replaced the dictionary, Lua receives the new instance rather than the one it
				// passed in.
				ToLua.PushSealed(L, arg0);
				return 1;
			}
			else if (count == 3)
			{
				LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject<LuaFramework.CUnit>(L, 1);
				System.Collections.Generic.Dictionary<uint, LuaFramework.CUnit> arg0 = (System.Collections.Generic.Dictionary<uint, LuaFramework.CUnit>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<uint, LuaFramework.CUnit>));
				// The third slot is narrowed from double to float, so fine values lose precision;
				// for example 0.1 arrives as about 0.100000001.
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				// Same call as the two-slot branch, but the caller's float replaces the 0f
				// default.
				obj.GetChildSummonInfo(ref arg0, arg1);
				ToLua.PushSealed(L, arg0);
				return 1;
			}
			else
			{
				// Any other slot count, such as a call with only the unit or with four values,
				// ends here with a Lua error naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.CUnit.GetChildSummonInfo");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CleanAllAttribute(IntPtr L)
	{
		try
		{
			// Only the unit itself is expected; passing any extra argument raises an error instead
			// of being ignored.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject<LuaFramework.CUnit>(L, 1);
			obj.CleanAllAttribute();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUnitCamp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject<LuaFramework.CUnit>(L, 1);
			// The camp value follows the same double-to-int truncation as the other integer
			// arguments, so 1.9 selects 1.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.SetUnitCamp(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HpChangeEvent(IntPtr L)
	{
		try
		{
			// A single slot is required; the call is forwarded with no arguments and nothing is
			// returned to Lua.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject<LuaFramework.CUnit>(L, 1);
			obj.HpChangeEvent();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			// Exactly two operands are required, but unlike the method wrappers neither is
			// type-checked by CheckObject.
			ToLua.CheckArgsCount(L, 2);
			// ToObject returns null for nil, and a value that is not a UnityEngine.Object makes
			// the cast throw, which the catch turns into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// The comparison runs through UnityEngine.Object's overloaded ==, so a destroyed unit
			// compares equal to nil, and two nil operands compare equal too.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mCurUITalkController(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it, with the nil-index message, to
		// toluaL_exception, letting the error describe indexing nil when slot 1 was nil.
		object o = null;

		try
		{
			// Slot 1 is read without a type check: a nil slot gives null and the field access
			// throws, while a value of another type makes the cast throw; both cases reach the
			// catch.
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			LuaFramework.UITalkController ret = obj.mCurUITalkController;
			// One result is pushed, matching the return of 1; a null field value is passed to Push
			// as is.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mCurUITalkController on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mUnitMaterialsControllers(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			// The array field is pushed as one value; reading it does not alter the unit.
			UnitMaterialsController[] ret = obj.mUnitMaterialsControllers;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mUnitMaterialsControllers on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_IsShowDamage(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			System.Boolean ret = obj.m_IsShowDamage;
			// Boolean fields use lua_pushboolean so Lua receives true or false directly.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_IsShowDamage on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mlog(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			// Same getter pattern as m_IsShowDamage; only the field and error text differ.
			System.Boolean ret = obj.mlog;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mlog on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_To_Be_Destroyed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			// Same getter pattern; the value is read at call time, so Lua sees the flag as it
			// stands now.
			System.Boolean ret = obj.To_Be_Destroyed;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index To_Be_Destroyed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_battleManager(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			// The manager is pushed as one value, with the same null handling as the other object
			// getters.
			LuaFramework.BattleManager ret = obj.m_battleManager;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_battleManager on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_iActionSkilling(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			System.Boolean ret = obj.iActionSkilling;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index iActionSkilling on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__skillTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			System.Single ret = obj._skillTime;
			// The float widens to a Lua number, which is a double, without loss.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skillTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_iResurgence(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			System.Boolean ret = obj.iResurgence;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index iResurgence on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_BehaviorTreeReady(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			// Same boolean getter pattern as the fields above.
			System.Boolean ret = obj.m_BehaviorTreeReady;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_BehaviorTreeReady on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_sharedUnit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			// The result is itself a CUnit, pushed the same way as the other object getters.
			LuaFramework.CUnit ret = obj.m_sharedUnit;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_sharedUnit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_curTargetPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			// Vector3 is a struct and goes through the Vector3 overload of ToLua.Push rather than
			// the object overloads.
			UnityEngine.Vector3 ret = obj.m_curTargetPos;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_curTargetPos on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_curSkillId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			System.Int32 ret = obj.m_curSkillId;
			// lua_pushinteger pushes the Int32 as a Lua integer value, so whole numbers stay
			// exact.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_curSkillId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_skillTreeChangeType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			LuaFramework.SkillTreeChangeType ret = obj.m_skillTreeChangeType;
			// The enum goes through the enum overload of ToLua.Push.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_skillTreeChangeType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_moveType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			// Same enum pushing as m_skillTreeChangeType.
			LuaFramework.MoveType ret = obj.m_moveType;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_moveType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ModeBip(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			// The Transform goes through ToLua.Push, the same as the other Unity object getters.
			UnityEngine.Transform ret = obj.ModeBip;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ModeBip on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FightInfo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			System.Collections.Generic.List<LuaFramework.BattleFightInfo> ret = obj.FightInfo;
			// The list goes through PushSealed, the same call used for the dictionary in
			// GetChildSummonInfo.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index FightInfo on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AIMoveTargetPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			// Same Vector3 pushing as m_curTargetPos.
			UnityEngine.Vector3 ret = obj.AIMoveTargetPos;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AIMoveTargetPos on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsOpenAIMove(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			// Same boolean getter pattern as the fields above.
			System.Boolean ret = obj.IsOpenAIMove;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsOpenAIMove on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AI(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			LuaFramework.HeroAI ret = obj.AI;
			// HeroAI is pushed with PushObject rather than Push, a different overload from the
			// getters above.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AI on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UnitSkillTreeChangeType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			LuaFramework.SkillTreeChangeType ret = obj.UnitSkillTreeChangeType;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UnitSkillTreeChangeType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ArrayBehaviorTree(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			// The whole array of behavior trees is pushed as one Lua value.
			BehaviorDesigner.Runtime.BehaviorTree[] ret = obj.ArrayBehaviorTree;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ArrayBehaviorTree on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BehaviorTreeStrList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			System.Collections.Generic.List<string> ret = obj.BehaviorTreeStrList;
			// The string list is pushed with PushSealed, like FightInfo.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BehaviorTreeStrList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurTargetBuilding(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			// The building type sits outside the LuaFramework namespace but is pushed the same way
			// as the other objects.
			CBuilding ret = obj.CurTargetBuilding;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CurTargetBuilding on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurTargetUnit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			LuaFramework.CUnit ret = obj.CurTargetUnit;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CurTargetUnit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CharmTargetUnit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			// Same pattern as CurTargetUnit; the result is another CUnit or null.
			LuaFramework.CUnit ret = obj.CharmTargetUnit;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CharmTargetUnit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurSkillId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			// Same integer push as m_curSkillId.
			System.Int32 ret = obj.CurSkillId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CurSkillId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SqrAttDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			// Same float widening as _skillTime.
			System.Single ret = obj.SqrAttDistance;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SqrAttDistance on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BFLogic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			LuaFramework.BattlefieldLogic ret = obj.BFLogic;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BFLogic on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ProviderMgr(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			LuaFramework.BattleProviderManager ret = obj.ProviderMgr;
			// ProviderMgr is pushed with PushObject, like AI and BattleUnitInfo.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ProviderMgr on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsOpenRotate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			// Same boolean getter pattern as the fields above.
			System.Boolean ret = obj.IsOpenRotate;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsOpenRotate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BattleUnitInfo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			LuaFramework.UnitInfo ret = obj.BattleUnitInfo;
			// UnitInfo is pushed with PushObject, the third getter to use that overload.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BattleUnitInfo on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mCurUITalkController(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			// Unlike the getter, the new value in slot 2 is type-checked; only slot 1, the unit,
			// is left unchecked, so a wrong value type fails before the field changes.
			LuaFramework.UITalkController arg0 = (LuaFramework.UITalkController)ToLua.CheckObject<LuaFramework.UITalkController>(L, 2);
			obj.mCurUITalkController = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mCurUITalkController on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mUnitMaterialsControllers(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			// CheckObjectArray requires slot 2 to hold an array of UnitMaterialsController, and
			// the resulting array then replaces the field's array reference.
			UnitMaterialsController[] arg0 = ToLua.CheckObjectArray<UnitMaterialsController>(L, 2);
			obj.mUnitMaterialsControllers = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mUnitMaterialsControllers on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_IsShowDamage(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			// Slot 2 is checked as a boolean before the field is written, so a failed check leaves
			// the flag unchanged.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_IsShowDamage = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_IsShowDamage on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mlog(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			// Same boolean setter pattern as m_IsShowDamage.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.mlog = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mlog on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_To_Be_Destroyed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			// Same boolean setter pattern; the field is written only after the check passes.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.To_Be_Destroyed = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index To_Be_Destroyed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_battleManager(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			// The new manager must be a BattleManager; a wrong type raises an error and leaves the
			// old reference in place.
			LuaFramework.BattleManager arg0 = (LuaFramework.BattleManager)ToLua.CheckObject<LuaFramework.BattleManager>(L, 2);
			obj.m_battleManager = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_battleManager on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_iActionSkilling(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)o;
			// Same boolean setter pattern as the fields above.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.iActionSkilling = arg0;
			// Setters push nothing, so they return 0 like the void method wrappers.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index iActionSkilling on a nil value");
		}
	}
}
