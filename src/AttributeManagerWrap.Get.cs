/*
 * Lua entry points for AttributeManager in the tolua callback shape. Each receives the Lua state
 * and checks the argument count, with the instance at stack index 1 included. It reads arguments
 * by position, casting Lua numbers to int, uint or float, then calls the AttributeManager method
 * of the same name. It pushes any result and returns how many values it pushed. A handful choose
 * an overload by argument count, and those with ref parameters push the updated value back as a
 * result. Exceptions are caught and raised in Lua through toluaL_exception.
 */
using System;
using LuaInterface;

// Entry points of AttributeManagerWrap that its Register names but no other part defines, in the generated style.
public partial class AttributeManagerWrap
{
	/// <summary>
	/// Lua calls unit:Debug_Info(text). The count of 2 includes the instance at index 1, and the
	/// text is read with CheckString before Debug_Info gets it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Debug_Info(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.Debug_Info(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Only a Lua boolean passes luaL_checkboolean here. Calling with a dot, as unit.SetLog(true),
	/// leaves count 1 and fails CheckArgsCount before any type check runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLog(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetLog(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as SetLog: one boolean after the instance and nothing pushed, so the return of 0
	/// gives the Lua caller no results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.Init(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A query that takes nothing but the instance. It pushes one boolean and returns 1 so Lua
	/// receives exactly that value; GetForbidden_magic further on calls a different
	/// AttributeManager method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Forbidden_magic(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.Forbidden_magic();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the bool from Immobilize. An exception inside the call becomes a Lua error through
	/// the catch block instead of escaping the callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Immobilize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.Immobilize();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The count must be exactly 1; an extra argument, as in unit:Unmovable(x), raises an error
	/// rather than being ignored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Unmovable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.Unmovable();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// C# false arrives in Lua as false, not nil, so a "not" test and an explicit "== false" test
	/// give the same answer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnAffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.UnAffect();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Boolean query on the instance alone; lua_pushboolean turns the C# bool into one Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnUseSkill(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.UnUseSkill();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The return value 1 is the number of pushed results, not the bool itself, which is already on
	/// the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Suppress(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.Suppress();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The instance is checked at index 1 as an AttributeManager, so nil or another userdata there
	/// raises an error before Aerially runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Aerially(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.Aerially();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls Invincible. GetInvincible and SetInvincible further on wrap separate methods, and all
	/// three stay callable from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Invincible(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.Invincible();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes UnitIsDead's result as the only value, so Lua can use the call directly as a
	/// condition.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnitIsDead(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.UnitIsDead();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unlike the plain setters, this one takes a boolean and also returns one: count 2 in, one
	/// boolean pushed out.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Hideshadow(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			bool o = obj.Hideshadow(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Boolean setter paired with GetBossTroop. It pushes nothing, so a Lua caller that assigns its
	/// result gets nil.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBossTroop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetBossTroop(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Count 1; pushes the bool GetBossTroop returns, the read side of SetBossTroop.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBossTroop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.GetBossTroop();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the boolean from GetStrengthen_Flame_Status; SetStrengthen_Flame_Status further on
	/// writes the matching value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStrengthen_Flame_Status(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.GetStrengthen_Flame_Status();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The int result goes out through lua_pushinteger, so 123456 arrives in Lua as 123456 with no
	/// rounding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStrengthen_Flame_BattleUid(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetStrengthen_Flame_BattleUid();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer getter taking only the instance; the count check rejects any extra argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStrengthen_Flame_Multiple_Long(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetStrengthen_Flame_Multiple_Long();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same layout as the Long variant but reads GetStrengthen_Flame_Multiple_Near, giving one
	/// integer result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStrengthen_Flame_Multiple_Near(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetStrengthen_Flame_Multiple_Near();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The status must be a Lua boolean; a number such as 1 fails luaL_checkboolean instead of
	/// counting as true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetStrengthen_Flame_Status(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetStrengthen_Flame_Status(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The Lua number is cast to int, which truncates toward zero: 2.9 becomes 2 and -2.9 becomes
	/// -2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetStrengthen_Flame_Multiple_Long(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetStrengthen_Flame_Multiple_Long(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same int conversion as the Long setter. A numeric string such as "3" also passes
	/// luaL_checknumber and becomes 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetStrengthen_Flame_Multiple_Near(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetStrengthen_Flame_Multiple_Near(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The uid arrives as a double and is cast to int, so a whole value such as 42 passes through
	/// unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetStrengthen_Flame_BattleUid(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetStrengthen_Flame_BattleUid(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the layer count from GetBurnLayer as a Lua number; takes only the instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBurnLayer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetBurnLayer();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GetBurnMaxLayer's int; it pairs with SetBurnMaxLayer and UpdateBurnMaxLayer below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBurnMaxLayer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetBurnMaxLayer();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The float result is widened to double for lua_pushnumber. A stored 0.1f reads back in Lua as
	/// 0.10000000149011612, so compare it with a tolerance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBurnMultiple(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetBurnMultiple();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The layer is truncated to int, so SetBurnLayer(3.5) from Lua stores 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBurnLayer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetBurnLayer(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same truncation as SetBurnLayer; -1.2 from Lua becomes -1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBurnMaxLayer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetBurnMaxLayer(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The number is narrowed from double to float, which keeps about seven significant digits:
	/// 1.23456789 arrives as about 1.234568.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBurnMultiple(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetBurnMultiple(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls UpdateBurnLayer, a separate method from SetBurnLayer, with the int truncated from the
	/// Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateBurnLayer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateBurnLayer(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to UpdateBurnMaxLayer; nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateBurnMaxLayer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateBurnMaxLayer(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The multiple is narrowed from the Lua double to float before UpdateBurnMultiple receives it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateBurnMultiple(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateBurnMultiple(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Boolean query paired with GetCrit_Common_Satisfy_Count; the flag and the count come from two
	/// separate Lua calls.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCrit_Common_Satisfy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.GetCrit_Common_Satisfy();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetCrit_Common_Satisfy_Count as one Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCrit_Common_Satisfy_Count(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetCrit_Common_Satisfy_Count();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Count 3 is the instance, the flag and the number. The flag must be a boolean at index 2, and
	/// the number at index 3 is truncated to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCrit_Common_Satisfy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetCrit_Common_Satisfy(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same argument order as SetCrit_Common_Satisfy; swapping the boolean and the number fails the
	/// boolean check at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateCrit_Common_Satisfy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.UpdateCrit_Common_Satisfy(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GetSkip's bool as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkip(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.GetSkip();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetSkip takes one boolean after the instance; nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSkip(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetSkip(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The string result from GetNameUnit goes out through lua_pushstring as one Lua string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNameUnit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			string o = obj.GetNameUnit();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer mode id, the read side of SetModeId.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetModeId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetModeId();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Truncates the mode id to int: 1001.0 stays 1001 and 1001.6 becomes 1001.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetModeId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetModeId(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The CTroop result goes out through PushObject, so Lua gets a userdata for the troop rather
	/// than a table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTroop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			LuaFramework.CTroop o = obj.GetTroop();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Index 2 must hold a CTroop that came from C#; CheckObject rejects a plain Lua table or a
	/// value of another type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTroop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			LuaFramework.CTroop arg0 = (LuaFramework.CTroop)ToLua.CheckObject(L, 2, typeof(LuaFramework.CTroop));
			obj.SetTroop(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The id is cast from double to uint, so 4000000000 fits even though it exceeds int range. Any
	/// fraction is dropped.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.SetUID(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A uint can exceed int range, so it is pushed with lua_pushnumber rather than
	/// lua_pushinteger, and 4000000000 comes back exactly as a double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			uint o = obj.GetUID();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same uint conversion as SetUID: 12.8 becomes 12.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.SetTID(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The uint result is pushed as a double, which holds every uint value exactly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			uint o = obj.GetTID();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The script name is read with CheckString at index 2 and passed to SetScript.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetScript(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetScript(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GetScript's string, the read side of SetScript.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetScript(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			string o = obj.GetScript();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The AI script name is passed as a string; count 2 includes the instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAIScript(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetAIScript(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns GetAIScript's string as the one Lua value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAIScript(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			string o = obj.GetAIScript();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The grid index is cast to uint and any fraction is dropped: 5.99 becomes 5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGridIndexX(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.SetGridIndexX(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The uint grid index is pushed through lua_pushnumber, as the ids are.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGridIndexX(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			uint o = obj.GetGridIndexX();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The Y index uses the same uint cast as SetGridIndexX.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGridIndexY(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.SetGridIndexY(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the Y index as a Lua number, one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGridIndexY(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			uint o = obj.GetGridIndexY();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The pause flag must be a Lua boolean; nil is rejected rather than read as false.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetPause(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GetPause's bool, the read side of SetPause.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.GetPause();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The camp value is truncated to int before SetCamp gets it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCamp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetCamp(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer camp value back as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCamp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetCamp();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The leader value is truncated to int; no result is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLeader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetLeader(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetLeader as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLeader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetLeader();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The mode name is read as a string at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetModeName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetModeName(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GetModeName's string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetModeName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			string o = obj.GetModeName();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer result from GetMoveCollision.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMoveCollision(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetMoveCollision();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to SetMoveCollision; 1.9 becomes 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMoveCollision(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetMoveCollision(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The radius float is widened to double for Lua; the value is exact, though printing shows
	/// float rounding digits.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCollisionRadius(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetCollisionRadius();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The radius is narrowed to float, so 0.35 is stored as the nearest float, about 0.3499999940.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCollisionRadius(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetCollisionRadius(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetStopCollision.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStopCollision(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetStopCollision();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to SetStopCollision.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetStopCollision(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetStopCollision(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetUType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetUType();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The UType is truncated to int, so 2.0 stays 2 and 2.7 becomes 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetUType(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetRace.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRace(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetRace();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The race is truncated to int before SetRace gets it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRace(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetRace(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Int argument by truncation, so 25.9 becomes 25.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetProbability_Buff(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetProbability_Buff(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetProbability_Buff.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetProbability_Buff(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetProbability_Buff();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// UpdateProbability_Buff receives the truncated int; nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateProbability_Buff(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateProbability_Buff(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The overload is chosen by stack size. unit:GetFocusValue() has count 1 and calls the
	/// parameterless form, and unit:GetFocusValue(3) has count 2 and calls the int form. Any other
	/// count raises the invalid-arguments error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFocusValue(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
				int o = obj.GetFocusValue();
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 2)
			{
				AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				int o = obj.GetFocusValue(arg0);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: AttributeManager.GetFocusValue");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Count 3 calls the two-int overload and count 4 the three-int one, as in unit:UpdateFocus(1,
	/// 2) versus unit:UpdateFocus(1, 2, 3). Each number is truncated to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateFocus(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				obj.UpdateFocus(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				obj.UpdateFocus(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: AttributeManager.UpdateFocus");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Six stack slots: the instance, two uints, then three ints, in this fixed order. Each number
	/// is cast on its own, so 7.5 in slot 2 becomes 7.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateFoeUnit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 6);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
			obj.UpdateFoeUnit(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Foe_Unit goes out through PushValue rather than PushObject, the path tolua uses for value
	/// types.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFoeUnit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			LuaFramework.Foe_Unit o = obj.GetFoeUnit();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The uint tid is pushed as a double, so values above int range survive.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFoeUnit_Tid(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			uint o = obj.GetFoeUnit_Tid();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetFoeUnit_Leader.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFoeUnit_Leader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetFoeUnit_Leader();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The morale change is truncated toward zero, so -4.5 becomes -4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateMorale(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateMorale(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The morale value is truncated to int before SetMorale gets it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMorale(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetMorale(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer morale back as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMorale(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetMorale();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The correction is narrowed to float, so UpdateCureValueCorrect gets about seven significant
	/// digits of the Lua value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateCureValueCorrect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateCureValueCorrect(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float setter with the same narrowing as the Update form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCureValueCorrect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetCureValueCorrect(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The float result is widened to double; one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCureValueCorrect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetCureValueCorrect();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to UpdateCureProCorrect after narrowing the Lua double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateCureProCorrect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateCureProCorrect(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float argument for SetCureProCorrect; count 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCureProCorrect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetCureProCorrect(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GetCureProCorrect's float as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCureProCorrect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetCureProCorrect();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes the narrowed float to UpdateCureToValueCorrect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateCureToValueCorrect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateCureToValueCorrect(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to SetCureToValueCorrect; no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCureToValueCorrect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetCureToValueCorrect(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float result from GetCureToValueCorrect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCureToValueCorrect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetCureToValueCorrect();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes the narrowed float to UpdateCureToProCorrect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateCureToProCorrect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateCureToProCorrect(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to SetCureToProCorrect; nothing is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCureToProCorrect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetCureToProCorrect(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GetCureToProCorrect's float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCureToProCorrect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetCureToProCorrect();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The amount is narrowed to float: 1.5 stays exact, while 1.1 becomes the nearest float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateCritHarm(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateCritHarm(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to SetCritHarm; returns 0 results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCritHarm(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetCritHarm(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The crit harm float is widened to double for Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCritHarm(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetCritHarm();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes the narrowed float to UpdateCritHarmExt.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateCritHarmExt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateCritHarmExt(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to SetCritHarmExt.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCritHarmExt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetCritHarmExt(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GetCritHarmExt's float as one Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCritHarmExt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetCritHarmExt();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes the narrowed float to UpdatePhyDamageCorrect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdatePhyDamageCorrect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdatePhyDamageCorrect(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to SetPhyDamageCorrect; nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPhyDamageCorrect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetPhyDamageCorrect(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float from GetPhyDamageCorrect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPhyDamageCorrect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetPhyDamageCorrect();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes the narrowed float to UpdateMagDamageCorrect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateMagDamageCorrect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateMagDamageCorrect(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to SetMagDamageCorrect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMagDamageCorrect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetMagDamageCorrect(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float from GetMagDamageCorrect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMagDamageCorrect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetMagDamageCorrect();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The SBuffType at index 2 is read with CheckObject, so it must be a value pushed as that type
	/// rather than a bare Lua number. The percent at index 3 is narrowed to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateBufTypeDamagePercent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			LuaFramework.SBuffType arg0 = (LuaFramework.SBuffType)ToLua.CheckObject(L, 2, typeof(LuaFramework.SBuffType));
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			obj.UpdateBufTypeDamagePercent(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes the narrowed float to UpdateTenacityBite.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateTenacityBite(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateTenacityBite(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to SetTenacityBite.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTenacityBite(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetTenacityBite(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float from GetTenacityBite.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTenacityBite(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetTenacityBite();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes the narrowed float to UpdateTenacity.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateTenacity(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateTenacity(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to SetTenacity; no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTenacity(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetTenacity(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float from GetTenacity.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTenacity(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetTenacity();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes the narrowed float to UpdateCritValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateCritValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateCritValue(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to SetCritValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCritValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetCritValue(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float from GetCritValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCritValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetCritValue();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The base value is narrowed to float before SetBaseCritValue gets it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBaseCritValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetBaseCritValue(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unlike the other getters this one needs an argument: count 2, with a float at index 2 passed
	/// to GetBaseCritValue and the float result pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBaseCritValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float o = obj.GetBaseCritValue(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes the narrowed float to UpdateAntiriotValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateAntiriotValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateAntiriotValue(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to SetAntiriotValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAntiriotValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetAntiriotValue(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float from GetAntiriotValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAntiriotValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetAntiriotValue();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes the narrowed float to UpdateAntiriotMod.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateAntiriotMod(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateAntiriotMod(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to SetAntiriotMod.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAntiriotMod(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetAntiriotMod(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float from GetAntiriotMod.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAntiriotMod(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetAntiriotMod();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The Lua double is passed with no cast, so unlike the float setters nothing is rounded: 0.1
	/// reaches UpdateCritValueMod as the same double Lua held.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateCritValueMod(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			double arg0 = LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateCritValueMod(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Also takes the double unchanged, so SetCritValueMod keeps full precision.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCritValueMod(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			double arg0 = LuaDLL.luaL_checknumber(L, 2);
			obj.SetCritValueMod(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The double result needs no widening, so Lua sees exactly the stored value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCritValueMod(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			double o = obj.GetCritValueMod();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The crit status flag must be a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateCritStatus(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.UpdateCritStatus(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GetCritStatus's bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCritStatus(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.GetCritStatus();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The base hit rate is narrowed to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBaseHitRate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetBaseHitRate(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float from GetBaseHitRate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBaseHitRate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetBaseHitRate();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to SetHitRate; count 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHitRate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetHitRate(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float from GetHitRate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHitRate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetHitRate();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes the narrowed float to UpdateHitRate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateHitRate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateHitRate(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to SetHitRateMod.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHitRateMod(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetHitRateMod(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float from GetHitRateMod.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHitRateMod(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetHitRateMod();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes the narrowed float to UpdateHitRateMod.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateHitRateMod(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateHitRateMod(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Count 5 is the instance, then four floats at indexes 2 to 5. Each is narrowed separately and
	/// passed in stack order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateLordStruct_Info(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			obj.UpdateLordStruct_Info(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same four-float layout as UpdateLordStruct_Info; leaving out the fourth value makes count 4
	/// and fails the check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLordStruct_Info(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			obj.SetLordStruct_Info(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// LordStruct goes out through PushValue as a value type, one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLordStruct_Info(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			LuaFramework.LordStruct o = obj.GetLordStruct_Info();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float from GetArmorBreakValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetArmorBreakValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetArmorBreakValue();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to SetArmorBreakValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetArmorBreakValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetArmorBreakValue(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes the narrowed float to UpdateArmorBreakValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateArmorBreakValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateArmorBreakValue(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetPlaceID.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlaceID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetPlaceID();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The place id is truncated to int, so 17.2 becomes 17.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPlaceID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetPlaceID(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetNumbering.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNumbering(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetNumbering();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetStanceMarker.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStanceMarker(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetStanceMarker();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetFetter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFetter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetFetter();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to SetNumbering.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetNumbering(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetNumbering(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to SetStanceMarker.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetStanceMarker(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetStanceMarker(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to SetFetter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFetter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetFetter(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The radius is narrowed to float before SetRadius gets it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRadius(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetRadius(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The height is narrowed to float; count 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUnitHeight(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetUnitHeight(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The proportion is an int, unlike the float sizes around it, so 1.5 becomes 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetProportion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetProportion(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to SetHpHeight.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHpHeight(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetHpHeight(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float from GetHpHeight.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHpHeight(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetHpHeight();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float from GetRadius.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRadius(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetRadius();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float from GetUnitHeight.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnitHeight(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetUnitHeight();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GetProportion's int through lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetProportion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetProportion();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The distance is narrowed to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetArriveDistance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetArriveDistance(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to SetAttackDistance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAttackDistance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetAttackDistance(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to SetGuardDistance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGuardDistance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetGuardDistance(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float from GetArriveDistance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetArriveDistance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetArriveDistance();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float from GetAttackDistance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAttackDistance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetAttackDistance();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float from GetGuardDistance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGuardDistance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetGuardDistance();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The Vector3 goes out through ToLua.Push, which has a Vector3 overload, as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGoalPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			UnityEngine.Vector3 o = obj.GetGoalPosition();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The position is read with ToVector3, a To call rather than the Check calls used for the
	/// other argument kinds.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGoalPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.SetGoalPosition(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes the narrowed float to UpdateLifeTime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateLifeTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateLifeTime(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float from GetLifeTime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLifeTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetLifeTime();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to SetLifeTime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLifeTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetLifeTime(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The support flag must be a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSupportUnit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetSupportUnit(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GetSupportUnit's bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSupportUnit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.GetSupportUnit();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The max hp is truncated to int, so 999.9 becomes 999.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMaxHp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetMaxHp(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetMaxHp.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMaxHp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetMaxHp();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to SetCurHp.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCurHp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetCurHp(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetCurHp.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurHp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetCurHp();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The speed is narrowed to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActionSpeed(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetActionSpeed(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float from GetActionSpeed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetActionSpeed(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetActionSpeed();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The key string is at index 2 and a truncated int at index 3, in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateShieldRealDic(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			string arg0 = ToLua.CheckString(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.UpdateShieldRealDic(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The argument goes by ref. After SetShieldReal_Value returns, arg0 as it then stands is
	/// pushed, so Lua gets the updated value as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetShieldReal_Value(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			LuaFramework.BattleFightInfo_Attribute arg0 = (LuaFramework.BattleFightInfo_Attribute)ToLua.CheckObject(L, 2, typeof(LuaFramework.BattleFightInfo_Attribute));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetShieldReal_Value(ref arg0, arg1);
			ToLua.PushObject(L, arg0);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The key string at index 2 is passed to DeleteShieldRealDicByKey; nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeleteShieldRealDicByKey(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.DeleteShieldRealDicByKey(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The Dictionary is pushed with PushObject as a userdata over the C# object; it is not
	/// converted to a Lua table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetShieldRealDic(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			System.Collections.Generic.Dictionary<string, LuaFramework.Shield_Struct> o = obj.GetShieldRealDic();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Count 6: four floats at indexes 2 to 5, then an int at 6 that is truncated. Callers must
	/// keep this order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUnitRHAGP(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 6);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
			obj.SetUnitRHAGP(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to SetHpOffset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHpOffset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetHpOffset(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two ints at indexes 2 and 3, both truncated; count 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetHp(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same two-int layout as SetHp, passed to SetMp.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetMp(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to SetServerSoliderID.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetServerSoliderID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetServerSoliderID(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetServerSoliderID.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetServerSoliderID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetServerSoliderID();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three ints at indexes 2 to 4, each truncated; count 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAandD(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.SetAandD(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same three-int layout as SetAandD, passed to SetBaseInfo.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBaseInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.SetBaseInfo(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetBaseATK.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBaseATK(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetBaseATK();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to UpdateBaseATK.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateBaseATK(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateBaseATK(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetBaseDEF.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBaseDEF(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetBaseDEF();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to UpdateBaseDEF.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateBaseDEF(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateBaseDEF(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetBaseHP.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBaseHP(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetBaseHP();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to UpdateBaseHP.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateBaseHP(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateBaseHP(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to UpdateTroopCountATKExt.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateTroopCountATKExt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateTroopCountATKExt(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetTroopCountATKExt.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTroopCountATKExt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetTroopCountATKExt();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to UpdateTroopCountUpdateDef.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateTroopCountUpdateDef(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateTroopCountUpdateDef(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetTroopCountUpdateDef.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTroopCountUpdateDef(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetTroopCountUpdateDef();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to UpdateDef_Update.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateDef_Update(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateDef_Update(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to SetDef_Update.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDef_Update(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetDef_Update(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetDef_Update.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDef_Update(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetDef_Update();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetDef; takes only the instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDef(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetDef();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetMDef.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMDef(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetMDef();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetMDef_Update.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMDef_Update(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetMDef_Update();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The attack value is truncated to int, so 120.8 becomes 120.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetATK(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetATK(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetATK.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetATK(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetATK();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetAttackExt.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAttackExt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetAttackExt();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to UpdateAttackExt.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateAttackExt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateAttackExt(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes the narrowed float to UpdateDodge_With_Long_Distance_Warrion_Mod.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateDodge_With_Long_Distance_Warrion_Mod(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateDodge_With_Long_Distance_Warrion_Mod(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to the Long _Mod setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDodge_With_Long_Distance_Warrion_Mod(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetDodge_With_Long_Distance_Warrion_Mod(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the Long _Mod float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDodge_With_Long_Distance_Warrion_Mod(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetDodge_With_Long_Distance_Warrion_Mod();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes the narrowed float to the Near _Mod update.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateDodge_With_Near_Distance_Warrion_Mod(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateDodge_With_Near_Distance_Warrion_Mod(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to the Near _Mod setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDodge_With_Near_Distance_Warrion_Mod(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetDodge_With_Near_Distance_Warrion_Mod(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the Near _Mod float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDodge_With_Near_Distance_Warrion_Mod(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetDodge_With_Near_Distance_Warrion_Mod();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes the narrowed float to UpdateDodge_With_Long_Distance_Warrion, which is separate from
	/// the _Mod methods.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateDodge_With_Long_Distance_Warrion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateDodge_With_Long_Distance_Warrion(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to SetDodge_With_Long_Distance_Warrion.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDodge_With_Long_Distance_Warrion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetDodge_With_Long_Distance_Warrion(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the Long float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDodge_With_Long_Distance_Warrion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetDodge_With_Long_Distance_Warrion();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes the narrowed float to UpdateDodge_With_Near_Distance_Warrion.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateDodge_With_Near_Distance_Warrion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateDodge_With_Near_Distance_Warrion(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to SetDodge_With_Near_Distance_Warrion.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDodge_With_Near_Distance_Warrion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetDodge_With_Near_Distance_Warrion(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the Near float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDodge_With_Near_Distance_Warrion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetDodge_With_Near_Distance_Warrion();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float from GetSpeed_Update.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSpeed_Update(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetSpeed_Update();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to SetSpeed_Update.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSpeed_Update(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetSpeed_Update(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The jump flag must be a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetJump(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetJump(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Count 2 calls SetBinding(bool). Count 3 adds a BattleFightInfo_Attribute at index 3 and
	/// calls the two-argument overload. Other counts raise the invalid-arguments error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBinding(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				obj.SetBinding(arg0);
				return 0;
			}
			else if (count == 3)
			{
				AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				LuaFramework.BattleFightInfo_Attribute arg1 = (LuaFramework.BattleFightInfo_Attribute)ToLua.CheckObject(L, 3, typeof(LuaFramework.BattleFightInfo_Attribute));
				obj.SetBinding(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: AttributeManager.SetBinding");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The faint flag must be a Lua boolean; nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFaint(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetFaint(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes one boolean to SetKongJu.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetKongJu(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetKongJu(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Needs both the flag and a BattleFightInfo_Attribute; unlike SetBinding there is no
	/// one-argument form, so count 2 fails.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCharm(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			LuaFramework.BattleFightInfo_Attribute arg1 = (LuaFramework.BattleFightInfo_Attribute)ToLua.CheckObject(L, 3, typeof(LuaFramework.BattleFightInfo_Attribute));
			obj.SetCharm(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same boolean-then-object layout as SetCharm; count 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTaunt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			LuaFramework.BattleFightInfo_Attribute arg1 = (LuaFramework.BattleFightInfo_Attribute)ToLua.CheckObject(L, 3, typeof(LuaFramework.BattleFightInfo_Attribute));
			obj.SetTaunt(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Count 2 passes the flag only. Count 5 passes the flag, a float, a Vector3 at index 4 and a
	/// float at index 5. Counts 3 and 4 match no overload and raise the error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetImpact(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				obj.SetImpact(arg0);
				return 0;
			}
			else if (count == 5)
			{
				AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				obj.SetImpact(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: AttributeManager.SetImpact");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A boolean at index 2 and a float at index 3; count 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetStrikeTofly(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			obj.SetStrikeTofly(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Count 2 passes the flag only. Count 5 adds a float and two Vector3 values at indexes 4 and
	/// 5, both read with ToVector3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAttract(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				obj.SetAttract(arg0);
				return 0;
			}
			else if (count == 5)
			{
				AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
				UnityEngine.Vector3 arg3 = ToLua.ToVector3(L, 5);
				obj.SetAttract(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: AttributeManager.SetAttract");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Six slots of mixed types: float, boolean, boolean, float, int. A number where a boolean is
	/// expected fails at that index.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCommonNav(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 6);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
			obj.SetCommonNav(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// An int, a float and an int at indexes 2 to 4, each converted on its own.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFeedLayers(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.SetFeedLayers(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetFeedLayers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFeedLayers(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetFeedLayers();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// FeedStruct goes out through PushValue as a value type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFeedInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			LuaFramework.FeedStruct o = obj.GetFeedInfo();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to setDamnationLayers, whose name starts lowercase as registered.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setDamnationLayers(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.setDamnationLayers(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from getDamnationLayers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getDamnationLayers(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.getDamnationLayers();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to setTigersHarmCoun.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setTigersHarmCoun(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.setTigersHarmCoun(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from getTigersHarmCoun.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getTigersHarmCoun(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.getTigersHarmCoun();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes TigersHarmIsMaxLayer's bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TigersHarmIsMaxLayer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.TigersHarmIsMaxLayer();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to setDwarfHarmCoun.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setDwarfHarmCoun(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.setDwarfHarmCoun(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from getDwarfHarmCoun.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getDwarfHarmCoun(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.getDwarfHarmCoun();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes DwarfHarmIsMaxLayer's bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DwarfHarmIsMaxLayer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.DwarfHarmIsMaxLayer();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two ints, then a boolean at index 4; count 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTipsy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			obj.SetTipsy(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two truncated ints; unlike SetTipsy there is no boolean, so count is 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateTipsy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.UpdateTipsy(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetTipsyLayer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTipsyLayer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetTipsyLayer();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetTipsyMaxLayer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTipsyMaxLayer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetTipsyMaxLayer();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GetTipsyStatus's bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTipsyStatus(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.GetTipsyStatus();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes one boolean to SetForbiddenMagic, which is a separate method from SetForbidden_magic
	/// further on.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetForbiddenMagic(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetForbiddenMagic(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The assault flag must be a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAssault(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetAssault(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes one boolean to SetSudenStrike.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSudenStrike(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetSudenStrike(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes one boolean to SetGhost.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGhost(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetGhost(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes one boolean to SetRaid.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRaid(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetRaid(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two truncated ints at indexes 2 and 3; count 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateDef(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.UpdateDef(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Count 5: two ints, then a Harm_Type and a CUnit checked as objects of those types at indexes
	/// 4 and 5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateMp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			LuaFramework.Harm_Type arg2 = (LuaFramework.Harm_Type)ToLua.CheckObject(L, 4, typeof(LuaFramework.Harm_Type));
			LuaFramework.CUnit arg3 = (LuaFramework.CUnit)ToLua.CheckObject(L, 5, typeof(LuaFramework.CUnit));
			obj.UpdateMp(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes the narrowed float to UpdateSpeed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateSpeed(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateSpeed(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two floats at indexes 2 and 3, both narrowed; count 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSpeed(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			obj.SetSpeed(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float from GetMaxSpeed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMaxSpeed(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetMaxSpeed();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float from GetSpeed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSpeed(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetSpeed();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetCurMp.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurMp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetCurMp();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetMaxMp.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMaxMp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetMaxMp();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float from GetAcceleratedTimeDelay.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAcceleratedTimeDelay(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetAcceleratedTimeDelay();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to SetAcceleratedTimeDelay.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAcceleratedTimeDelay(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetAcceleratedTimeDelay(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float from GetAcceleratedSpeed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAcceleratedSpeed(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetAcceleratedSpeed();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to SetAcceleratedSpeed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAcceleratedSpeed(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetAcceleratedSpeed(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float from GetAcceleratedSpeedMax.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAcceleratedSpeedMax(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetAcceleratedSpeedMax();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to SetAcceleratedSpeedMax.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAcceleratedSpeedMax(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetAcceleratedSpeedMax(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the Vector3 from GetAcceleratedDir through ToLua.Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAcceleratedDir(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			UnityEngine.Vector3 o = obj.GetAcceleratedDir();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The direction is read with ToVector3 at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAcceleratedDir(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.SetAcceleratedDir(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the Vector3 from GetAcceleratedCenter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAcceleratedCenter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			UnityEngine.Vector3 o = obj.GetAcceleratedCenter();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The center is read with ToVector3 at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAcceleratedCenter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.SetAcceleratedCenter(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GetForbidden_magic's bool, separate from the Forbidden_magic query near the top.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetForbidden_magic(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.GetForbidden_magic();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes one boolean to SetForbidden_magic.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetForbidden_magic(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetForbidden_magic(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GetDizziness's bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDizziness(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.GetDizziness();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes one boolean to SetDizziness.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDizziness(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetDizziness(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The Dictionary&lt;int, int&gt; is pushed with PushObject as a userdata, not as a Lua table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUidExtTypeBeforesAttribute(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			System.Collections.Generic.Dictionary<int, int> o = obj.GetUidExtTypeBeforesAttribute();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two truncated ints at indexes 2 and 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUidExtTypeBeforesAttribute(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetUidExtTypeBeforesAttribute(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes an int at index 2 and pushes the int result; like GetBaseCritValue it needs count 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIsUidExtTypeBeforesAttributeBySid(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetIsUidExtTypeBeforesAttributeBySid(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GetFear's bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.GetFear();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes one boolean to SetFear.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetFear(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GetCharmStatus's bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCharmStatus(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.GetCharmStatus();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes one boolean to SetCharmStatus.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCharmStatus(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetCharmStatus(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// TauntStruct goes out through PushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTauntInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			LuaFramework.TauntStruct o = obj.GetTauntInfo();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A boolean at index 2 and a CUnit at index 3; count 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTauntInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			LuaFramework.CUnit arg1 = (LuaFramework.CUnit)ToLua.CheckObject(L, 3, typeof(LuaFramework.CUnit));
			obj.SetTauntInfo(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GetAttract's bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAttract(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.GetAttract();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GetBinding's bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBinding(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.GetBinding();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GetImpact's bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetImpact(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.GetImpact();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// StrikeToFlyStruct goes out through PushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStrikeToFly(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			LuaFramework.StrikeToFlyStruct o = obj.GetStrikeToFly();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GetStrikeToFly_state's bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStrikeToFly_state(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.GetStrikeToFly_state();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GetStrikeToFly_isUp's bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStrikeToFly_isUp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.GetStrikeToFly_isUp();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float from GetStrikeToFly_move_height.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStrikeToFly_move_height(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetStrikeToFly_move_height();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes one boolean to SetStrikeToFly_state.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetStrikeToFly_state(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetStrikeToFly_state(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes one boolean to SetStrikeToFly_isUp.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetStrikeToFly_isUp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetStrikeToFly_isUp(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a float to SetStrikeToFly_move_height.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetStrikeToFly_move_height(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetStrikeToFly_move_height(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GetInvincible's bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInvincible(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.GetInvincible();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes one boolean to SetInvincible.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetInvincible(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetInvincible(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes one boolean to SetSacrifice.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSacrifice(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetSacrifice(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GetSacrifice's bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSacrifice(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.GetSacrifice();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes the key string at index 2 to UpdateAtk_Speed_Ext_Key.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateAtk_Speed_Ext_Key(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.UpdateAtk_Speed_Ext_Key(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to UpdateAtk_Speed_Ext_Count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateAtk_Speed_Ext_Count(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateAtk_Speed_Ext_Count(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to UpdateAtk_Speed_Ext_MaxCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateAtk_Speed_Ext_MaxCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateAtk_Speed_Ext_MaxCount(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes the key string to SetAtk_Speed_Ext_Key.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAtk_Speed_Ext_Key(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetAtk_Speed_Ext_Key(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to SetAtk_Speed_Ext_Count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAtk_Speed_Ext_Count(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetAtk_Speed_Ext_Count(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to SetAtk_Speed_Ext_MaxCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAtk_Speed_Ext_MaxCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetAtk_Speed_Ext_MaxCount(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the key string from GetAtk_Speed_Ext_Key.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAtk_Speed_Ext_Key(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			string o = obj.GetAtk_Speed_Ext_Key();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetAtk_Speed_Ext_Count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAtk_Speed_Ext_Count(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetAtk_Speed_Ext_Count();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetAtk_Speed_Ext_MaxCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAtk_Speed_Ext_MaxCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetAtk_Speed_Ext_MaxCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GetUnitHide's bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnitHide(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.GetUnitHide();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes one boolean to SetUnitHide.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUnitHide(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetUnitHide(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes one boolean to SetCooperate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCooperate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetCooperate(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GetCooperate's bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCooperate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.GetCooperate();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes one boolean to SetActivate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActivate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetActivate(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GetActivate's bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetActivate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.GetActivate();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to SetSummon.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSummon(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetSummon(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetSummon.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSummon(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetSummon();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// LevitateStruct goes out through PushValue as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLevitate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			LuaFramework.LevitateStruct o = obj.GetLevitate();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GetLevitate_status's bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLevitate_status(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool o = obj.GetLevitate_status();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetLevitate_move_speed_levitate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLevitate_move_speed_levitate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetLevitate_move_speed_levitate();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetLevitate_levitate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLevitate_levitate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetLevitate_levitate();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetLevitate_move_harm_levitate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLevitate_move_harm_levitate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetLevitate_move_harm_levitate();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the float from GetLevitate_move_height_levitate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLevitate_move_height_levitate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float o = obj.GetLevitate_move_height_levitate();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes one boolean to SetLevitate_status.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLevitate_status(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetLevitate_status(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to SetLevitate_move_speed_levitate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLevitate_move_speed_levitate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetLevitate_move_speed_levitate(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to SetLevitate_levitate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLevitate_levitate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetLevitate_levitate(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to SetLevitate_move_harm_levitate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLevitate_move_harm_levitate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetLevitate_move_harm_levitate(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The height is narrowed to float, unlike the int levitate setters beside it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLevitate_move_height_levitate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetLevitate_move_height_levitate(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a string to SetLevitate_effectMode_Opp.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLevitate_effectMode_Opp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetLevitate_effectMode_Opp(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the string from GetLevitate_effectMode_Opp.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLevitate_effectMode_Opp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			string o = obj.GetLevitate_effectMode_Opp();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// ParryStruct goes out through PushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetParryStruct(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			LuaFramework.ParryStruct o = obj.GetParryStruct();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to SetParryStruct_parry.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetParryStruct_parry(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetParryStruct_parry(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// DeadlyStruct goes out through PushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDeadlyStruct(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			LuaFramework.DeadlyStruct o = obj.GetDeadlyStruct();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to SetDeadlyStruct_Value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDeadlyStruct_Value(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetDeadlyStruct_Value(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to SetDeadlyStruct_Deadly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDeadlyStruct_Deadly(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetDeadlyStruct_Deadly(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Discount_harm_Struct goes out through PushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDiscount_harm_StructStruct(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			LuaFramework.Discount_harm_Struct o = obj.GetDiscount_harm_StructStruct();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Harm_0 takes an int, so 10.9 becomes 10.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDiscount_harm_StructStruct_Harm_0(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetDiscount_harm_StructStruct_Harm_0(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Harm_1 takes a float, unlike Harm_0, so 0.25 is kept.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDiscount_harm_StructStruct_Harm_1(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetDiscount_harm_StructStruct_Harm_1(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a truncated int to SetDiscount_magicHarmValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDiscount_magicHarmValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetDiscount_magicHarmValue(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The percent is narrowed to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDiscount_magicHarmPercent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetDiscount_magicHarmPercent(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer from GetStruckDownCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStruckDownCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int o = obj.GetStruckDownCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes an int at index 2 and pushes the int result; count 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkillStruckDownCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetSkillStruckDownCount(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two truncated ints at indexes 2 and 3; count 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSkillStruckDownCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetSkillStruckDownCount(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the instance and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearAllSkillStruckDownCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			obj.ClearAllSkillStruckDownCount();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The int at index 2 goes in by ref. A Lua number cannot change in place, so the value arg0
	/// holds after BuffTypeDamagePercent is pushed back as the result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BuffTypeDamagePercent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.SBuffType arg1 = (LuaFramework.SBuffType)ToLua.CheckObject(L, 3, typeof(LuaFramework.SBuffType));
			obj.BuffTypeDamagePercent(ref arg0, arg1);
			LuaDLL.lua_pushinteger(L, arg0);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns two values: first the bool, then arg0 after the ref call, so Lua writes local ok,
	/// info = unit:UpdateDodgeCount(info).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateDodgeCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			LuaFramework.BattleFightInfo arg0 = (LuaFramework.BattleFightInfo)ToLua.CheckObject(L, 2, typeof(LuaFramework.BattleFightInfo));
			bool o = obj.UpdateDodgeCount(ref arg0);
			LuaDLL.lua_pushboolean(L, o);
			ToLua.PushObject(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the instance and pushes nothing; count 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateHarmCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			obj.UpdateHarmCount();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two CUnits at indexes 2 and 3, then a truncated int; count 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateStructDown(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			LuaFramework.CUnit arg0 = (LuaFramework.CUnit)ToLua.CheckObject(L, 2, typeof(LuaFramework.CUnit));
			LuaFramework.CUnit arg1 = (LuaFramework.CUnit)ToLua.CheckObject(L, 3, typeof(LuaFramework.CUnit));
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.UpdateStructDown(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// An int, two CUnits and a WarriorType at indexes 2 to 5, each checked for its type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateCounterattack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.CUnit arg1 = (LuaFramework.CUnit)ToLua.CheckObject(L, 3, typeof(LuaFramework.CUnit));
			LuaFramework.CUnit arg2 = (LuaFramework.CUnit)ToLua.CheckObject(L, 4, typeof(LuaFramework.CUnit));
			LuaFramework.WarriorType arg3 = (LuaFramework.WarriorType)ToLua.CheckObject(L, 5, typeof(LuaFramework.WarriorType));
			obj.UpdateCounterattack(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two CUnits and a WarriorType at indexes 2 to 4; count 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateHiterCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			LuaFramework.CUnit arg0 = (LuaFramework.CUnit)ToLua.CheckObject(L, 2, typeof(LuaFramework.CUnit));
			LuaFramework.CUnit arg1 = (LuaFramework.CUnit)ToLua.CheckObject(L, 3, typeof(LuaFramework.CUnit));
			LuaFramework.WarriorType arg2 = (LuaFramework.WarriorType)ToLua.CheckObject(L, 4, typeof(LuaFramework.WarriorType));
			obj.UpdateHiterCallback(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three truncated ints, then a CUnit at index 5; count 5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateHpFluctuate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			LuaFramework.CUnit arg3 = (LuaFramework.CUnit)ToLua.CheckObject(L, 5, typeof(LuaFramework.CUnit));
			obj.UpdateHpFluctuate(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The Dictionary&lt;uint, int&gt; must be a C# dictionary pushed into Lua, not a Lua table. It
	/// goes by ref, and the reference left in arg0 afterwards is pushed back as the one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateDicValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			System.Collections.Generic.Dictionary<uint, int> arg0 = (System.Collections.Generic.Dictionary<uint, int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<uint, int>));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			uint arg2 = (uint)LuaDLL.luaL_checknumber(L, 4);
			obj.UpdateDicValue(ref arg0, arg1, arg2);
			ToLua.PushObject(L, arg0);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two truncated ints at indexes 2 and 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateOneSkillProbability(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.UpdateOneSkillProbability(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The radius is narrowed to float before UpdateUnitNavRadius gets it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateUnitNavRadius(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AttributeManager obj = (AttributeManager)ToLua.CheckObject(L, 1, typeof(AttributeManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateUnitNavRadius(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses UnityEngine.Object's == operator, so a destroyed object equals nil. If either side is
	/// not a UnityEngine.Object, the cast throws and toluaL_exception reports it as a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

}
