/*
 * Bridges Lua calls to the methods of a battle unit. Each static function reads the unit from Lua
 * stack slot 1 and its arguments from the slots after it, calls the method, pushes any results,
 * and returns how many values it pushed. Most functions first check for an exact argument count;
 * the overloaded ones read lua_gettop instead and pick a branch by that count. Each ref parameter
 * is read in, passed by reference and pushed back afterwards, so Lua receives its final value as
 * an extra result. A C# exception is caught and turned into a Lua error by toluaL_exception
 * instead of crossing into native code.
 */
using System;
using LuaInterface;

// Entry points of LuaFramework_CUnitWrap that its Register names but no other part defines, in the generated style.
public partial class LuaFramework_CUnitWrap
{
	/// <summary>
	/// MonoPInvokeCallback marks every entry point here so that ahead-of-time compiled runtimes can
	/// hand it to native Lua code as a function pointer. This one returns one value: the object
	/// that GetShaderColorController gives back, pushed with PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetShaderColorController(IntPtr L)
	{
		try
		{
			// The count includes self in slot 1, so the call must carry nothing else.
			// unit:GetShaderColorController(1) fills two slots and fails here, before the unit is
			// touched.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject tests slot 1 against the CUnit type before the cast, so any other
			// userdata is rejected with a Lua error.
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.ShaderColorController o = obj.GetShaderColorController();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same one-slot getter shape as above: nothing beyond self goes in, and the sound manager
	/// comes back as the single pushed value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnitSoundManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			UnitSoundManager o = obj.GetUnitSoundManager();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// PushObject pushes nil when the unit returns null, so Lua gets exactly one value in either
	/// case.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBufferManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			BufferManager o = obj.GetBufferManager();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One slot in and one value out. An exception thrown by the unit's getter reaches Lua as an
	/// error, not as a nil result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPassivenessManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			PassivenessManager o = obj.GetPassivenessManager();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same layout as the getters above; any extra argument fails the count check of 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInitiativenessManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			InitiativenessManager o = obj.GetInitiativenessManager();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the unit's effect manager as one userdata value, with no arguments beyond self.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEffectManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.EffectManager o = obj.GetEffectManager();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The attribute manager is pushed as a C# object handle, not converted into a Lua table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAttributeManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			AttributeManager o = obj.GetAttributeManager();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same one-slot getter shape; the status manager is the only result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStatusManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			StatusManager o = obj.GetStatusManager();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Last of the manager getters; it returns the UI panel manager as one pushed object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUIPanelManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.UIPanelManager o = obj.GetUIPanelManager();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Awake, OnDestroy, Start, UpdateExt, Update and FixedUpdate below each take only self and
	/// return 0, so the Lua call yields no values. Each runs the unit's method at the moment Lua
	/// calls it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Awake(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			obj.Awake();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Only forwards the call; the wrapper itself releases nothing and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDestroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			obj.OnDestroy();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self only; Lua gets no return values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Start(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			obj.Start();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self only; the Lua call returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateExt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			obj.UpdateExt();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self only; no value is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			obj.Update();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self only; like the other lifecycle forwards, it returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FixedUpdate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			obj.FixedUpdate();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateTransformRotation(IntPtr L)
	{
		try
		{
			// Two slots: self and a Vector3 in slot 2. Unlike the other arguments, the vector is
			// read with ToVector3 rather than a Check call. Nothing is returned.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.UpdateTransformRotation(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TakeBackHand(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			obj.TakeBackHand();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int init(IntPtr L)
	{
		try
		{
			// Eight slots: self, then seven arguments in a fixed order of number, number, string,
			// number, string, BattleManager, UnitInfo. Slots 2 and 3 should hold non-negative
			// whole numbers within uint range; the casts drop fractions, so 15.9 arrives as 15.
			ToLua.CheckArgsCount(L, 8);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			string arg4 = ToLua.CheckString(L, 6);
			LuaFramework.BattleManager arg5 = (LuaFramework.BattleManager)ToLua.CheckObject(L, 7, typeof(LuaFramework.BattleManager));
			LuaFramework.UnitInfo arg6 = (LuaFramework.UnitInfo)ToLua.CheckObject(L, 8, typeof(LuaFramework.UnitInfo));
			obj.init(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int uninit(IntPtr L)
	{
		try
		{
			// Self only, with nothing pushed; the wrapper itself imposes no order relative to
			// init.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			obj.uninit();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddBehaviorTreeStrToList(IntPtr L)
	{
		try
		{
			// Two slots: self and a string, which is passed through unchanged.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			string arg0 = ToLua.CheckString(L, 2);
			obj.AddBehaviorTreeStrToList(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHpSliderComponnet(IntPtr L)
	{
		try
		{
			// Same self-plus-string layout as above; no result.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetHpSliderComponnet(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HandleOnInitPostion(IntPtr L)
	{
		try
		{
			// Three slots: a Vector3 position, then a Quaternion. The Vector3 the unit returns
			// goes back through ToLua.Push, not PushObject, as the single result.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			UnityEngine.Quaternion arg1 = ToLua.ToQuaternion(L, 3);
			UnityEngine.Vector3 o = obj.HandleOnInitPostion(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetImmuneBuf(IntPtr L)
	{
		try
		{
			// lua_gettop gives the total slot count including self, and that count alone picks the
			// overload: 6 slots call the five-argument version and 7 call the six-argument one.
			int count = LuaDLL.lua_gettop(L);

			if (count == 6)
			{
				// Six slots hold self, string, bool, float, int and float. The returned
				// IEnumerator is pushed as the single result; the wrapper does not step it.
				LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
				System.Collections.IEnumerator o = obj.SetImmuneBuf(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 7)
			{
				// In the seven-slot form, slot 6 is read as an int while the six-slot form reads
				// slot 6 as a float. This overload pushes nothing, so the call yields no values.
				// For example, ("a", true, 1.5, 2, 3, 0.5) gives slot 6 = 3 and slot 7 = 0.5.
				LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
				int arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
				float arg5 = (float)LuaDLL.luaL_checknumber(L, 7);
				obj.SetImmuneBuf(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else
			{
				// Any other count, such as a bare unit:SetImmuneBuf() with one slot, raises a Lua
				// error naming the method instead of guessing an overload.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.CUnit.SetImmuneBuf");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetImmuneBufEnd(IntPtr L)
	{
		try
		{
			// Five slots, with the same first four arguments as SetImmuneBuf's six-slot form minus
			// its trailing float. The returned enumerator is the only result.
			ToLua.CheckArgsCount(L, 5);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			string arg0 = ToLua.CheckString(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			System.Collections.IEnumerator o = obj.SetImmuneBufEnd(arg0, arg1, arg2, arg3);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AnalyzeFightInfo_Sequelae(IntPtr L)
	{
		try
		{
			// Five slots. Slots 2 to 4 are copied into locals that are passed by ref; slot 5 is
			// passed by value.
			ToLua.CheckArgsCount(L, 5);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.CUnit arg0 = (LuaFramework.CUnit)ToLua.CheckObject(L, 2, typeof(LuaFramework.CUnit));
			CHero arg1 = (CHero)ToLua.CheckObject(L, 3, typeof(CHero));
			CAmbush arg2 = (CAmbush)ToLua.CheckObject(L, 4, typeof(CAmbush));
			LuaFramework.BattleFightInfo_Sequelae arg3 = (LuaFramework.BattleFightInfo_Sequelae)ToLua.CheckObject(L, 5, typeof(LuaFramework.BattleFightInfo_Sequelae));
			// After the call the three ref locals are pushed in the order unit, hero, ambush, so
			// Lua must take them from the three return values; the original stack slots are not
			// rewritten. If the method reassigns none of them, the same three objects come back.
			obj.AnalyzeFightInfo_Sequelae(ref arg0, ref arg1, ref arg2, arg3);
			ToLua.PushObject(L, arg0);
			ToLua.PushObject(L, arg1);
			ToLua.PushObject(L, arg2);
			return 3;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AnalyzeFightInfo_Attribute(IntPtr L)
	{
		try
		{
			// Same layout as the sequelae form, but slot 5 holds an attribute fight info. The
			// results are still three values in the order unit, hero, ambush.
			ToLua.CheckArgsCount(L, 5);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.CUnit arg0 = (LuaFramework.CUnit)ToLua.CheckObject(L, 2, typeof(LuaFramework.CUnit));
			CHero arg1 = (CHero)ToLua.CheckObject(L, 3, typeof(CHero));
			CAmbush arg2 = (CAmbush)ToLua.CheckObject(L, 4, typeof(CAmbush));
			LuaFramework.BattleFightInfo_Attribute arg3 = (LuaFramework.BattleFightInfo_Attribute)ToLua.CheckObject(L, 5, typeof(LuaFramework.BattleFightInfo_Attribute));
			obj.AnalyzeFightInfo_Attribute(ref arg0, ref arg1, ref arg2, arg3);
			ToLua.PushObject(L, arg0);
			ToLua.PushObject(L, arg1);
			ToLua.PushObject(L, arg2);
			return 3;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DamageCallback(IntPtr L)
	{
		try
		{
			// Five slots: two numbers, a unit and an SBuffType. The enum is fetched with
			// CheckObject and unboxed by the cast, so slot 5 must hold a value that tolua maps to
			// that enum type. Fractions in slots 2 and 3 are truncated toward zero, so -2.5
			// becomes -2.
			ToLua.CheckArgsCount(L, 5);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			LuaFramework.CUnit arg2 = (LuaFramework.CUnit)ToLua.CheckObject(L, 4, typeof(LuaFramework.CUnit));
			LuaFramework.SBuffType arg3 = (LuaFramework.SBuffType)ToLua.CheckObject(L, 5, typeof(LuaFramework.SBuffType));
			obj.DamageCallback(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateHarmCallback(IntPtr L)
	{
		try
		{
			// Three slots: another unit, then an int. UpdateAttributeCallback and UpdateStructDown
			// below take the identical layout and also push nothing.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.CUnit arg0 = (LuaFramework.CUnit)ToLua.CheckObject(L, 2, typeof(LuaFramework.CUnit));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.UpdateHarmCallback(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateAttributeCallback(IntPtr L)
	{
		try
		{
			// Same self, unit and int layout; the int is truncated before the call.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.CUnit arg0 = (LuaFramework.CUnit)ToLua.CheckObject(L, 2, typeof(LuaFramework.CUnit));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.UpdateAttributeCallback(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateStructDown(IntPtr L)
	{
		try
		{
			// Same layout as the two callbacks above; a non-number in slot 3 fails in
			// luaL_checknumber.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.CUnit arg0 = (LuaFramework.CUnit)ToLua.CheckObject(L, 2, typeof(LuaFramework.CUnit));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.UpdateStructDown(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateHiterCallback(IntPtr L)
	{
		try
		{
			// Slot 3 is a WarriorType enum fetched through CheckObject, not read as a number.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.CUnit arg0 = (LuaFramework.CUnit)ToLua.CheckObject(L, 2, typeof(LuaFramework.CUnit));
			LuaFramework.WarriorType arg1 = (LuaFramework.WarriorType)ToLua.CheckObject(L, 3, typeof(LuaFramework.WarriorType));
			obj.UpdateHiterCallback(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateSenderStatus(IntPtr L)
	{
		try
		{
			// Two slots: self and another CUnit. UpdateSenderSenderUseUid and UpdateCounterattack
			// below share this layout, and none of the three return anything.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.CUnit arg0 = (LuaFramework.CUnit)ToLua.CheckObject(L, 2, typeof(LuaFramework.CUnit));
			obj.UpdateSenderStatus(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateSenderSenderUseUid(IntPtr L)
	{
		try
		{
			// The unit in slot 2 must pass the CUnit type check, the same as self.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.CUnit arg0 = (LuaFramework.CUnit)ToLua.CheckObject(L, 2, typeof(LuaFramework.CUnit));
			obj.UpdateSenderSenderUseUid(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateCounterattack(IntPtr L)
	{
		try
		{
			// Self plus one unit; the call returns 0 values.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.CUnit arg0 = (LuaFramework.CUnit)ToLua.CheckObject(L, 2, typeof(LuaFramework.CUnit));
			obj.UpdateCounterattack(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsHaveAttributeType(IntPtr L)
	{
		try
		{
			// The overload is chosen by slot count: 2 slots pass just an int, and 3 slots pass a
			// PassiveResults and then an int. Both branches push a single Lua boolean.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				bool o = obj.IsHaveAttributeType(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
				LuaFramework.PassiveResults arg0 = (LuaFramework.PassiveResults)ToLua.CheckObject(L, 2, typeof(LuaFramework.PassiveResults));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				bool o = obj.IsHaveAttributeType(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				// Counts other than 2 or 3 raise a Lua error naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.CUnit.IsHaveAttributeType");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsHaveSequelaeType(IntPtr L)
	{
		try
		{
			// Same split as IsHaveAttributeType: a lone int with 2 slots, or a PassiveResults plus
			// an int with 3.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				bool o = obj.IsHaveSequelaeType(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
				LuaFramework.PassiveResults arg0 = (LuaFramework.PassiveResults)ToLua.CheckObject(L, 2, typeof(LuaFramework.PassiveResults));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				bool o = obj.IsHaveSequelaeType(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.CUnit.IsHaveSequelaeType");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsHaveSequelae(IntPtr L)
	{
		try
		{
			// Unlike the two type checks above, this one has a single form and needs exactly 2
			// slots.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.IsHaveSequelae(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TargetIsOnBehind(IntPtr L)
	{
		try
		{
			// Two slots, with the other unit in slot 2; the answer comes back as one boolean.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.CUnit arg0 = (LuaFramework.CUnit)ToLua.CheckObject(L, 2, typeof(LuaFramework.CUnit));
			bool o = obj.TargetIsOnBehind(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateDef_Compare_Pas(IntPtr L)
	{
		try
		{
			// Four slots: another unit, a PassiveResults and an int. UpdateMaxHp_Compare_Pas and
			// UpdateATK_Compare_Pas use the same layout, and each pushes the boolean the unit
			// returns.
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.CUnit arg0 = (LuaFramework.CUnit)ToLua.CheckObject(L, 2, typeof(LuaFramework.CUnit));
			LuaFramework.PassiveResults arg1 = (LuaFramework.PassiveResults)ToLua.CheckObject(L, 3, typeof(LuaFramework.PassiveResults));
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			bool o = obj.UpdateDef_Compare_Pas(arg0, arg1, arg2);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateMaxHp_Compare_Pas(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.CUnit arg0 = (LuaFramework.CUnit)ToLua.CheckObject(L, 2, typeof(LuaFramework.CUnit));
			LuaFramework.PassiveResults arg1 = (LuaFramework.PassiveResults)ToLua.CheckObject(L, 3, typeof(LuaFramework.PassiveResults));
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			bool o = obj.UpdateMaxHp_Compare_Pas(arg0, arg1, arg2);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateLife_Compare_Pas(IntPtr L)
	{
		try
		{
			// Three slots only: there is no second unit, just a PassiveResults and an int.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.PassiveResults arg0 = (LuaFramework.PassiveResults)ToLua.CheckObject(L, 2, typeof(LuaFramework.PassiveResults));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			bool o = obj.UpdateLife_Compare_Pas(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateDistance_Compare_Pas(IntPtr L)
	{
		try
		{
			// Slot 2 holds a Vector3 position where the neighbouring compare wrappers take a unit.
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			LuaFramework.PassiveResults arg1 = (LuaFramework.PassiveResults)ToLua.CheckObject(L, 3, typeof(LuaFramework.PassiveResults));
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			bool o = obj.UpdateDistance_Compare_Pas(arg0, arg1, arg2);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateATK_Compare_Pas(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.CUnit arg0 = (LuaFramework.CUnit)ToLua.CheckObject(L, 2, typeof(LuaFramework.CUnit));
			LuaFramework.PassiveResults arg1 = (LuaFramework.PassiveResults)ToLua.CheckObject(L, 3, typeof(LuaFramework.PassiveResults));
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			bool o = obj.UpdateATK_Compare_Pas(arg0, arg1, arg2);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSkillMove(IntPtr L)
	{
		try
		{
			// Two slots: self and a boolean. Every bool argument in this file is read with
			// luaL_checkboolean.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetSkillMove(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CollectRoundAsObject(IntPtr L)
	{
		try
		{
			// Slot 3 must be a Dictionary<uint, CUnit> userdata, not a Lua table. It is passed by
			// ref together with the float from slot 2. Whatever dictionary the local holds after
			// the call, new or the same object, is pushed as the only result.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			System.Collections.Generic.Dictionary<uint, LuaFramework.CUnit> arg1 = (System.Collections.Generic.Dictionary<uint, LuaFramework.CUnit>)ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, LuaFramework.CUnit>));
			obj.CollectRoundAsObject(arg0, ref arg1);
			ToLua.PushObject(L, arg1);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowIdle(IntPtr L)
	{
		try
		{
			// Three slots carry two booleans. ShowFightIdle below reads the same pair, and both
			// push one boolean.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			bool o = obj.ShowIdle(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowFightIdle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			bool o = obj.ShowFightIdle(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowBorn(IntPtr L)
	{
		try
		{
			// ShowBorn takes one boolean, while ShowFail and ShowVictory after it take none. All
			// three push the unit's boolean result.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			bool o = obj.ShowBorn(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowFail(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool o = obj.ShowFail();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowVictory(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool o = obj.ShowVictory();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayRoars(IntPtr L)
	{
		try
		{
			// Three slots: a float in slot 2, then a string. The Lua number is narrowed from
			// double to float, so 0.1 arrives as the nearest float value.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			bool o = obj.PlayRoars(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRvoLock(IntPtr L)
	{
		try
		{
			// Self and a boolean; nothing is returned.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetRvoLock(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveAgent(IntPtr L)
	{
		try
		{
			// Three slots: a target Vector3 and a MoveType enum read through CheckObject. Nothing
			// is pushed.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			LuaFramework.MoveType arg1 = (LuaFramework.MoveType)ToLua.CheckObject(L, 3, typeof(LuaFramework.MoveType));
			obj.MoveAgent(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckNavmeshEdge(IntPtr L)
	{
		try
		{
			// No arguments beyond self; pushes one boolean.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool o = obj.CheckNavmeshEdge();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveAgentNavmesh(IntPtr L)
	{
		try
		{
			// A Vector3 goes in slot 2. MoveAgentNavmesh and SetNavmeshAgentPos share this layout
			// and push nothing.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.MoveAgentNavmesh(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetNavmeshAgentPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.SetNavmeshAgentPos(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NavmeshRunStop(IntPtr L)
	{
		try
		{
			// Takes only self and returns no values.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			obj.NavmeshRunStop();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayAttack(IntPtr L)
	{
		try
		{
			// 4 slots call the three-argument PlayAttack, and 5 slots add a string in slot 5. Both
			// push one boolean, so Lua sees the same result shape either way; other counts raise
			// an error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
				LuaFramework.CUnit arg0 = (LuaFramework.CUnit)ToLua.CheckObject(L, 2, typeof(LuaFramework.CUnit));
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				bool o = obj.PlayAttack(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 5)
			{
				LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
				LuaFramework.CUnit arg0 = (LuaFramework.CUnit)ToLua.CheckObject(L, 2, typeof(LuaFramework.CUnit));
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				// The slot-5 string is the only difference from the four-slot branch.
				string arg3 = ToLua.CheckString(L, 5);
				bool o = obj.PlayAttack(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.CUnit.PlayAttack");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMoraleColorChange(IntPtr L)
	{
		try
		{
			// An int in slot 2; the boolean result is pushed.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.SetMoraleColorChange(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UseSkill_Unit_Morale(IntPtr L)
	{
		try
		{
			// The two overloads swap argument order: 3 slots read (int, unit) and 4 slots read
			// (unit, int, int). Only the count is used to choose, so a 3-slot call with a unit in
			// slot 2 fails in luaL_checknumber rather than falling through to the other form.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				LuaFramework.CUnit arg1 = (LuaFramework.CUnit)ToLua.CheckObject(L, 3, typeof(LuaFramework.CUnit));
				bool o = obj.UseSkill_Unit_Morale(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4)
			{
				LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
				LuaFramework.CUnit arg0 = (LuaFramework.CUnit)ToLua.CheckObject(L, 2, typeof(LuaFramework.CUnit));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				bool o = obj.UseSkill_Unit_Morale(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.CUnit.UseSkill_Unit_Morale");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UseSkill_Unit(IntPtr L)
	{
		try
		{
			// Six slots hold int, unit, int, bool and string in that order; one boolean comes
			// back.
			ToLua.CheckArgsCount(L, 6);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.CUnit arg1 = (LuaFramework.CUnit)ToLua.CheckObject(L, 3, typeof(LuaFramework.CUnit));
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
			string arg4 = ToLua.CheckString(L, 6);
			bool o = obj.UseSkill_Unit(arg0, arg1, arg2, arg3, arg4);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UseSkillEvent(IntPtr L)
	{
		try
		{
			// Three slots, an int then a unit; unlike UseSkill_Unit, no result is pushed.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.CUnit arg1 = (LuaFramework.CUnit)ToLua.CheckObject(L, 3, typeof(LuaFramework.CUnit));
			obj.UseSkillEvent(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UseSkill_Unit_Callback(IntPtr L)
	{
		try
		{
			// Six slots: int, unit, Vector3, int, bool. UseSkill_Unit_Useing,
			// SuddenStrikeCallbackSuccess and SuddenStrikeCallbackFaile below read the same layout
			// and each push one boolean.
			ToLua.CheckArgsCount(L, 6);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.CUnit arg1 = (LuaFramework.CUnit)ToLua.CheckObject(L, 3, typeof(LuaFramework.CUnit));
			UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
			bool o = obj.UseSkill_Unit_Callback(arg0, arg1, arg2, arg3, arg4);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddOneBattleSkill_Pre(IntPtr L)
	{
		try
		{
			// Seven slots: unit, Vector3, bool, int, float, int. Number slots are converted by
			// cast, so 2.75 given for an int slot becomes 2. No result.
			ToLua.CheckArgsCount(L, 7);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.CUnit arg0 = (LuaFramework.CUnit)ToLua.CheckObject(L, 2, typeof(LuaFramework.CUnit));
			UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			float arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
			int arg5 = (int)LuaDLL.luaL_checknumber(L, 7);
			obj.AddOneBattleSkill_Pre(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UseSkill_Unit_Useing(IntPtr L)
	{
		try
		{
			// Same six-slot layout as UseSkill_Unit_Callback; the Vector3 sits in slot 4.
			ToLua.CheckArgsCount(L, 6);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.CUnit arg1 = (LuaFramework.CUnit)ToLua.CheckObject(L, 3, typeof(LuaFramework.CUnit));
			UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
			bool o = obj.UseSkill_Unit_Useing(arg0, arg1, arg2, arg3, arg4);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SuddenStrikeCallbackSuccess(IntPtr L)
	{
		try
		{
			// Identical argument order to the callback above; the unit's boolean is the single
			// return value.
			ToLua.CheckArgsCount(L, 6);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.CUnit arg1 = (LuaFramework.CUnit)ToLua.CheckObject(L, 3, typeof(LuaFramework.CUnit));
			UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
			bool o = obj.SuddenStrikeCallbackSuccess(arg0, arg1, arg2, arg3, arg4);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SuddenStrikeCallbackFaile(IntPtr L)
	{
		try
		{
			// Mirrors the success form slot for slot and returns one boolean.
			ToLua.CheckArgsCount(L, 6);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.CUnit arg1 = (LuaFramework.CUnit)ToLua.CheckObject(L, 3, typeof(LuaFramework.CUnit));
			UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
			bool o = obj.SuddenStrikeCallbackFaile(arg0, arg1, arg2, arg3, arg4);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHiddeUnit(IntPtr L)
	{
		try
		{
			// No arguments beyond self; pushes one boolean. SetVoidUnit below adds a boolean
			// argument.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool o = obj.SetHiddeUnit();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVoidUnit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			bool o = obj.SetVoidUnit(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SkillEnd_Callback(IntPtr L)
	{
		try
		{
			// An int in slot 2; one boolean comes back.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.SkillEnd_Callback(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Skill_Unit_List(IntPtr L)
	{
		try
		{
			// The dictionary returned by Skill_Unit_List is pushed as userdata, so Lua works on
			// the C# dictionary object, not on a Lua table built from it.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			System.Collections.Generic.Dictionary<int, LuaFramework.BattleSequenceSkillInfo> o = obj.Skill_Unit_List();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get_Unit_CD_Time(IntPtr L)
	{
		try
		{
			// Takes an int from slot 2, and the int result is pushed with lua_pushinteger.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.Get_Unit_CD_Time(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get_Unit_CD_Time_Cur(IntPtr L)
	{
		try
		{
			// Same shape as Get_Unit_CD_Time: one int in, one integer out.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.Get_Unit_CD_Time_Cur(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UseSkill_Projectile_Callback(IntPtr L)
	{
		try
		{
			// Five slots: a BattleSkillInfo object, a unit, a Vector3 and an int; one boolean
			// comes back.
			ToLua.CheckArgsCount(L, 5);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.BattleSkillInfo arg0 = (LuaFramework.BattleSkillInfo)ToLua.CheckObject(L, 2, typeof(LuaFramework.BattleSkillInfo));
			LuaFramework.CUnit arg1 = (LuaFramework.CUnit)ToLua.CheckObject(L, 3, typeof(LuaFramework.CUnit));
			UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			bool o = obj.UseSkill_Projectile_Callback(arg0, arg1, arg2, arg3);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Atk_Projectile_Callback(IntPtr L)
	{
		try
		{
			// Five slots: two ints, a unit, then a Vector3 last. The Vector3 sits in slot 5 here
			// but in slot 4 in UseSkill_Projectile_Callback.
			ToLua.CheckArgsCount(L, 5);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			LuaFramework.CUnit arg2 = (LuaFramework.CUnit)ToLua.CheckObject(L, 4, typeof(LuaFramework.CUnit));
			UnityEngine.Vector3 arg3 = ToLua.ToVector3(L, 5);
			bool o = obj.Atk_Projectile_Callback(arg0, arg1, arg2, arg3);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Common_Atk_Callback(IntPtr L)
	{
		try
		{
			// Slot 2 must hold an int and slot 3 a GameObject userdata.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject(L, 3, typeof(UnityEngine.GameObject));
			bool o = obj.Common_Atk_Callback(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPassiveness(IntPtr L)
	{
		try
		{
			// Four slots. The ulong in slot 2 comes from a Lua number held as a double, which
			// represents whole numbers exactly only up to 2^53, so 9007199254740993 arrives as
			// 9007199254740992.
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			ulong arg0 = (ulong)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.PassiveResults arg1 = (LuaFramework.PassiveResults)ToLua.CheckObject(L, 3, typeof(LuaFramework.PassiveResults));
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			obj.SetPassiveness(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateOneSkill_By_Passiveness(IntPtr L)
	{
		try
		{
			// Same ulong, PassiveResults and bool layout as SetPassiveness, but here the boolean
			// result is pushed.
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			ulong arg0 = (ulong)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.PassiveResults arg1 = (LuaFramework.PassiveResults)ToLua.CheckObject(L, 3, typeof(LuaFramework.PassiveResults));
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			bool o = obj.UpdateOneSkill_By_Passiveness(arg0, arg1, arg2);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Mark_Unit_Skill_Passiveness_Flag_Part(IntPtr L)
	{
		try
		{
			// Five slots: int, ulong, PassiveResults, bool. Mark_Unit_Skill_Passiveness_Flag below
			// adds a second boolean in slot 6.
			ToLua.CheckArgsCount(L, 5);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			ulong arg1 = (ulong)LuaDLL.luaL_checknumber(L, 3);
			LuaFramework.PassiveResults arg2 = (LuaFramework.PassiveResults)ToLua.CheckObject(L, 4, typeof(LuaFramework.PassiveResults));
			bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
			bool o = obj.Mark_Unit_Skill_Passiveness_Flag_Part(arg0, arg1, arg2, arg3);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Mark_Unit_Skill_Passiveness_Flag(IntPtr L)
	{
		try
		{
			// Six slots. Apart from the extra boolean in slot 6 it matches the _Part form, and
			// both push one boolean.
			ToLua.CheckArgsCount(L, 6);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			ulong arg1 = (ulong)LuaDLL.luaL_checknumber(L, 3);
			LuaFramework.PassiveResults arg2 = (LuaFramework.PassiveResults)ToLua.CheckObject(L, 4, typeof(LuaFramework.PassiveResults));
			bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
			bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
			bool o = obj.Mark_Unit_Skill_Passiveness_Flag(arg0, arg1, arg2, arg3, arg4);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update_Unit_Skill_Passiveness(IntPtr L)
	{
		try
		{
			// Self only; one boolean comes back.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool o = obj.Update_Unit_Skill_Passiveness();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update_Unit_Skill_Passiveness_Status(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.PassiveResults arg0 = (LuaFramework.PassiveResults)ToLua.CheckObject(L, 2, typeof(LuaFramework.PassiveResults));
			// The PassiveResults from slot 2 is passed by ref. Lua receives two values: the
			// boolean first, then the PassiveResults the local holds after the call.
			bool o = obj.Update_Unit_Skill_Passiveness_Status(ref arg0);
			LuaDLL.lua_pushboolean(L, o);
			ToLua.PushObject(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopAction(IntPtr L)
	{
		try
		{
			// Two arguments, a string then a boolean. BreakInCommonAttack, BreakInSkill and
			// UseCooperateSkill below share this layout, and none push a result.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			string arg0 = ToLua.CheckString(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.StopAction(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BreakInCommonAttack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			string arg0 = ToLua.CheckString(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.BreakInCommonAttack(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BreakInSkill(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			string arg0 = ToLua.CheckString(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.BreakInSkill(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UseCooperateSkill(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			string arg0 = ToLua.CheckString(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.UseCooperateSkill(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ProjectAtkCallBack(IntPtr L)
	{
		try
		{
			// ProjectAtkCallBack and DodgeCallback take only self and push nothing.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			obj.ProjectAtkCallBack();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DodgeCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			obj.DodgeCallback();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShieldDestoryCallbakc(IntPtr L)
	{
		try
		{
			// Slot 2 must be a BattleFightInfo_Attribute object; no result.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.BattleFightInfo_Attribute arg0 = (LuaFramework.BattleFightInfo_Attribute)ToLua.CheckObject(L, 2, typeof(LuaFramework.BattleFightInfo_Attribute));
			obj.ShieldDestoryCallbakc(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveSuppressStatus(IntPtr L)
	{
		try
		{
			// Self only; returns 0 values.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			obj.RemoveSuppressStatus();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnitDeadCallback(IntPtr L)
	{
		try
		{
			// 1 slot calls the argument-less UnitDeadCallback, and 4 slots call the form that
			// takes two ints and a Vector3. Counts 2 and 3 match neither and raise a Lua error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
				obj.UnitDeadCallback();
				return 0;
			}
			else if (count == 4)
			{
				LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
				obj.UnitDeadCallback(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.CUnit.UnitDeadCallback");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnitDead(IntPtr L)
	{
		try
		{
			// UnitDead and UnitDeadNoAction each take only self and push nothing.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			obj.UnitDead();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnitDeadNoAction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			obj.UnitDeadNoAction();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRovAIRadius(IntPtr L)
	{
		try
		{
			// The double from slot 2 is narrowed to float before SetRovAIRadius receives it.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetRovAIRadius(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenNavmeshController(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			obj.OpenNavmeshController();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSelfToGridManager(IntPtr L)
	{
		try
		{
			// AddSelfToGridManager, RemoveSelfToGridManager, RemoveLogicAI, ClearUnitData and
			// RemoveComponent take only self and push one boolean each.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool o = obj.AddSelfToGridManager();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveSelfToGridManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool o = obj.RemoveSelfToGridManager();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveLogicAI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool o = obj.RemoveLogicAI();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddLogicAI(IntPtr L)
	{
		try
		{
			// AddLogicAI is the only one in this group that needs a second CUnit, in slot 2.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.CUnit arg0 = (LuaFramework.CUnit)ToLua.CheckObject(L, 2, typeof(LuaFramework.CUnit));
			bool o = obj.AddLogicAI(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearUnitData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool o = obj.ClearUnitData();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveComponent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool o = obj.RemoveComponent();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayHit(IntPtr L)
	{
		try
		{
			// Self only, and nothing is returned.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			obj.PlayHit();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSkip(IntPtr L)
	{
		try
		{
			// SetSkip, SetSkinnedMeshRenderer and SetPause each take a single boolean and push
			// nothing.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetSkip(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSkinnedMeshRenderer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetSkinnedMeshRenderer(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetPause(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SeekDestination(IntPtr L)
	{
		try
		{
			// A Vector3 in slot 2 and a boolean in slot 3; one boolean comes back.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			bool o = obj.SeekDestination(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendOneFightInfo(IntPtr L)
	{
		try
		{
			// Slot 2 must be a BattleFightInfo object. ReceiveOneFightInfo and RemoveOneFightInfo
			// take the same single argument and push nothing.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.BattleFightInfo arg0 = (LuaFramework.BattleFightInfo)ToLua.CheckObject(L, 2, typeof(LuaFramework.BattleFightInfo));
			obj.SendOneFightInfo(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReceiveOneFightInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.BattleFightInfo arg0 = (LuaFramework.BattleFightInfo)ToLua.CheckObject(L, 2, typeof(LuaFramework.BattleFightInfo));
			obj.ReceiveOneFightInfo(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveOneFightInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.BattleFightInfo arg0 = (LuaFramework.BattleFightInfo)ToLua.CheckObject(L, 2, typeof(LuaFramework.BattleFightInfo));
			obj.RemoveOneFightInfo(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnitIsDead(IntPtr L)
	{
		try
		{
			// Self only; one boolean comes back. UnitIsDestroy below has the same shape.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool o = obj.UnitIsDead();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUnitDead(IntPtr L)
	{
		try
		{
			// Three slots, a boolean then a float; pushes the boolean the unit returns.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			bool o = obj.SetUnitDead(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnitIsDestroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool o = obj.UnitIsDestroy();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TroopAllDead(IntPtr L)
	{
		try
		{
			// Two ints, each truncated toward zero; nothing is pushed.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.TroopAllDead(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HarmReduceprobability(IntPtr L)
	{
		try
		{
			// The int from slot 2 is passed by ref and pushed back after the call, so Lua gets the
			// value as the method left it. With an input of 30 that the method changes to 20, the
			// Lua call returns 20.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.HarmReduceprobability(ref arg0);
			LuaDLL.lua_pushinteger(L, arg0);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InjuredCallback(IntPtr L)
	{
		try
		{
			// InjuredCallback and HpChangeCallback take only self and push nothing.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			obj.InjuredCallback();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HpChangeCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			obj.HpChangeCallback();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Forbidden_magic(IntPtr L)
	{
		try
		{
			// Forbidden_magic through Unit_Void, and CheckUnitIsCanMove after them, each take only
			// self and push one boolean. A wrong argument count fails in CheckArgsCount before the
			// unit is read.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool o = obj.Forbidden_magic();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Immobilize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool o = obj.Immobilize();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Unmovable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool o = obj.Unmovable();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnAffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool o = obj.UnAffect();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnUseSkill(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool o = obj.UnUseSkill();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Suppress(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool o = obj.Suppress();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Aerially(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool o = obj.Aerially();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Invincible(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool o = obj.Invincible();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Unit_Hide(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool o = obj.Unit_Hide();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Cooperate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool o = obj.Cooperate();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Activate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool o = obj.Activate();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Unit_Void(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool o = obj.Unit_Void();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckUnitIsCanMove(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool o = obj.CheckUnitIsCanMove();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateFightInfoExt(IntPtr L)
	{
		try
		{
			// UpdateFightInfoExt and UpdateFightInfo take only self and push nothing.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			obj.UpdateFightInfoExt();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateFightInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			obj.UpdateFightInfo();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeBehaviorTree(IntPtr L)
	{
		try
		{
			// Slot 2 is a BehaviorTreeType enum read through CheckObject. StartDefaultBehaviorTree
			// below takes the same argument.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.BehaviorTreeType arg0 = (LuaFramework.BehaviorTreeType)ToLua.CheckObject(L, 2, typeof(LuaFramework.BehaviorTreeType));
			obj.ChangeBehaviorTree(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartDefaultBehaviorTree(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.BehaviorTreeType arg0 = (LuaFramework.BehaviorTreeType)ToLua.CheckObject(L, 2, typeof(LuaFramework.BehaviorTreeType));
			obj.StartDefaultBehaviorTree(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsFindDestType(IntPtr L)
	{
		try
		{
			// Slot 2 is a DesType enum. IsAttackFindDestType has the same layout, and both push
			// one boolean.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.DesType arg0 = (LuaFramework.DesType)ToLua.CheckObject(L, 2, typeof(LuaFramework.DesType));
			bool o = obj.IsFindDestType(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsAttackFindDestType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.DesType arg0 = (LuaFramework.DesType)ToLua.CheckObject(L, 2, typeof(LuaFramework.DesType));
			bool o = obj.IsAttackFindDestType(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsAttackFindTargetDestTypeNormal(IntPtr L)
	{
		try
		{
			// Self only; one boolean comes back.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool o = obj.IsAttackFindTargetDestTypeNormal();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSkillFindDestType(IntPtr L)
	{
		try
		{
			// An int in slot 2, then a DesType enum in slot 3; one boolean comes back.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.DesType arg1 = (LuaFramework.DesType)ToLua.CheckObject(L, 3, typeof(LuaFramework.DesType));
			bool o = obj.IsSkillFindDestType(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSkillFindTargetDestTypeNormal(IntPtr L)
	{
		try
		{
			// A single int argument; the boolean result is pushed.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.IsSkillFindTargetDestTypeNormal(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AStarMapIgnoreDiffCamp(IntPtr L)
	{
		try
		{
			// Takes only self and pushes one boolean.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			bool o = obj.AStarMapIgnoreDiffCamp();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindTargetInAllEnemy(IntPtr L)
	{
		try
		{
			// The unit found is pushed with PushObject as the only result.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.CUnit o = obj.FindTargetInAllEnemy();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindSkillTarget(IntPtr L)
	{
		try
		{
			// Seven slots: int, float, DesType, int, int, bool. The CUnit returned is pushed as
			// the single result.
			ToLua.CheckArgsCount(L, 7);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			LuaFramework.DesType arg2 = (LuaFramework.DesType)ToLua.CheckObject(L, 4, typeof(LuaFramework.DesType));
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
			bool arg5 = LuaDLL.luaL_checkboolean(L, 7);
			LuaFramework.CUnit o = obj.FindSkillTarget(arg0, arg1, arg2, arg3, arg4, arg5);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUnitModeScale(IntPtr L)
	{
		try
		{
			// The scale value is narrowed from the Lua double to float; nothing is returned.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetUnitModeScale(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSkillName(IntPtr L)
	{
		try
		{
			// A BattleSequenceSkillInfo in slot 2 and a float in slot 3; no result.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.BattleSequenceSkillInfo arg0 = (LuaFramework.BattleSequenceSkillInfo)ToLua.CheckObject(L, 2, typeof(LuaFramework.BattleSequenceSkillInfo));
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			obj.SetSkillName(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBind(IntPtr L)
	{
		try
		{
			// Slot 2 is a ROLE_EFFECT_BIND enum; the Transform returned is pushed as one userdata
			// result.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			LuaFramework.ROLE_EFFECT_BIND arg0 = (LuaFramework.ROLE_EFFECT_BIND)ToLua.CheckObject(L, 2, typeof(LuaFramework.ROLE_EFFECT_BIND));
			UnityEngine.Transform o = obj.GetBind(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseMoveMent(IntPtr L)
	{
		try
		{
			// Self only; the call yields no values.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.CUnit obj = (LuaFramework.CUnit)ToLua.CheckObject(L, 1, typeof(LuaFramework.CUnit));
			obj.CloseMoveMent();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

}
