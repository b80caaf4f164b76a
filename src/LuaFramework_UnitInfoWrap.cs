/*
 * Makes the UnitInfo class usable from Lua through ToLua. Register declares the Lua-side class: a
 * New constructor, a CopyTo method, a __tostring handler, and 64 fields that Lua can both read and
 * write, each bound to a static getter and setter defined below. Every callback gets only the Lua
 * state pointer and reads its arguments from the Lua stack: the UnitInfo receiver at index 1 and,
 * for setters, the new value at index 2. Each callback then touches one UnitInfo member and
 * returns how many values it pushed, 1 for getters and 0 for setters. Exceptions raised inside a
 * callback are caught and handed to LuaDLL.toluaL_exception, which turns them into Lua errors.
 */
using System;
using LuaInterface;
using LuaFramework;

/// <summary>
/// Holds only static members: one registration entry point plus one native-callable callback per
/// exposed constructor, method and field.
/// </summary>
public class LuaFramework_UnitInfoWrap
{
	/// <summary>
	/// Must run against a LuaState before Lua code touches UnitInfo, because the getter and setter
	/// callbacks are reachable only through the table this method builds. Every RegFunction and
	/// RegVar call must stay between BeginClass and EndClass so that it lands on the UnitInfo class
	/// table.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Registers UnitInfo with System.Object as its base type, so any member not listed here is
		// looked up on the object base metatable.
		L.BeginClass(typeof(UnitInfo), typeof(System.Object));
		// The Lua name matches the C# method, so Lua calls it as unit:CopyTo(other), which places
		// the receiver at stack index 1 and the argument at index 2.
		L.RegFunction("CopyTo", CopyTo);
		// Lua calls UnitInfo.New() or UnitInfo.New(existing); the callback picks the C#
		// constructor from the argument count.
		L.RegFunction("New", _CreateLuaFramework_UnitInfo);
		// Lets Lua tostring(unit) go through ToLua's shared op_ToString handler instead of a
		// UnitInfo-specific callback.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a Lua field name with a getter and setter; the names keep the leading
		// underscore exactly as in C#, so unit._serverId in Lua maps to this field. Renaming a C#
		// field needs a matching change here and in both callbacks.
		L.RegVar("_serverId", get__serverId, set__serverId);
		L.RegVar("_uid", get__uid, set__uid);
		L.RegVar("_utype", get__utype, set__utype);
		L.RegVar("_modeid", get__modeid, set__modeid);
		L.RegVar("_name", get__name, set__name);
		L.RegVar("_camp", get__camp, set__camp);
		L.RegVar("_speed", get__speed, set__speed);
		L.RegVar("_modeName", get__modeName, set__modeName);
		L.RegVar("_path", get__path, set__path);
		L.RegVar("_scriptName", get__scriptName, set__scriptName);
		L.RegVar("_scale", get__scale, set__scale);
		L.RegVar("_race", get__race, set__race);
		L.RegVar("_leader", get__leader, set__leader);
		L.RegVar("_fetter", get__fetter, set__fetter);
		L.RegVar("_numbering", get__numbering, set__numbering);
		L.RegVar("_activate", get__activate, set__activate);
		L.RegVar("_summon", get__summon, set__summon);
		L.RegVar("_lifeTime", get__lifeTime, set__lifeTime);
		L.RegVar("_bossTroop", get__bossTroop, set__bossTroop);
		L.RegVar("_hp", get__hp, set__hp);
		L.RegVar("_maxHp", get__maxHp, set__maxHp);
		L.RegVar("_mp", get__mp, set__mp);
		L.RegVar("_maxMp", get__maxMp, set__maxMp);
		L.RegVar("_radius", get__radius, set__radius);
		L.RegVar("_attackDis", get__attackDis, set__attackDis);
		L.RegVar("_guardDis", get__guardDis, set__guardDis);
		L.RegVar("_height", get__height, set__height);
		L.RegVar("_hpHeight", get__hpHeight, set__hpHeight);
		L.RegVar("_soldierId", get__soldierId, set__soldierId);
		L.RegVar("_atk", get__atk, set__atk);
		L.RegVar("_def", get__def, set__def);
		L.RegVar("_mDef", get__mDef, set__mDef);
		L.RegVar("_baseAtk", get__baseAtk, set__baseAtk);
		L.RegVar("_baseHp", get__baseHp, set__baseHp);
		L.RegVar("_baseDef", get__baseDef, set__baseDef);
		L.RegVar("_crit", get__crit, set__crit);
		L.RegVar("_defCrit", get__defCrit, set__defCrit);
		L.RegVar("_hit", get__hit, set__hit);
		L.RegVar("_dodge", get__dodge, set__dodge);
		L.RegVar("_critRatio", get__critRatio, set__critRatio);
		L.RegVar("_defCritRatio", get__defCritRatio, set__defCritRatio);
		L.RegVar("_hitRatio", get__hitRatio, set__hitRatio);
		L.RegVar("_dodgeRatio", get__dodgeRatio, set__dodgeRatio);
		L.RegVar("_recoveryRate", get__recoveryRate, set__recoveryRate);
		L.RegVar("_sDamageReduce", get__sDamageReduce, set__sDamageReduce);
		L.RegVar("_pDamageReduce", get__pDamageReduce, set__pDamageReduce);
		L.RegVar("_pPenetrability", get__pPenetrability, set__pPenetrability);
		L.RegVar("_defGrow", get__defGrow, set__defGrow);
		L.RegVar("_proportion", get__proportion, set__proportion);
		L.RegVar("_stanceMarker", get__stanceMarker, set__stanceMarker);
		// The three dictionary fields and _skillList further down are object-typed, so their
		// getters push the collection object and their setters demand a value of the exact generic
		// type.
		L.RegVar("_skillTreeDic", get__skillTreeDic, set__skillTreeDic);
		L.RegVar("_passivitySkillTreeDic", get__passivitySkillTreeDic, set__passivitySkillTreeDic);
		L.RegVar("_skillInfoExtDic", get__skillInfoExtDic, set__skillInfoExtDic);
		L.RegVar("_moveCollision", get__moveCollision, set__moveCollision);
		L.RegVar("_stopCollision", get__stopCollision, set__stopCollision);
		L.RegVar("_collisionRadius", get__collisionRadius, set__collisionRadius);
		L.RegVar("_baseBehaviorTree1", get__baseBehaviorTree1, set__baseBehaviorTree1);
		L.RegVar("_baseBehaviorTree2", get__baseBehaviorTree2, set__baseBehaviorTree2);
		L.RegVar("_ExtBehaviorTree1", get__ExtBehaviorTree1, set__ExtBehaviorTree1);
		L.RegVar("_ExtBehaviorTree2", get__ExtBehaviorTree2, set__ExtBehaviorTree2);
		L.RegVar("_ExtBehaviorTree3", get__ExtBehaviorTree3, set__ExtBehaviorTree3);
		L.RegVar("_AIScriptName", get__AIScriptName, set__AIScriptName);
		L.RegVar("_ProfessionalSkill", get__ProfessionalSkill, set__ProfessionalSkill);
		L.RegVar("_skillList", get__skillList, set__skillList);
		// Closes the class table opened by BeginClass; registrations placed after this line would
		// not attach to UnitInfo.
		L.EndClass();
	}

	/// <summary>
	/// Marks the callback for native invocation, which ahead-of-time compiled platforms need when a
	/// static method is handed to Lua as a function pointer. The constructor chooses an overload by
	/// argument count: 0 builds a default UnitInfo, 1 builds one from an existing UnitInfo, and any
	/// other count raises a Lua error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateLuaFramework_UnitInfo(IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of values on the stack, which on entry equals the
			// number of arguments Lua passed to New.
			int count = LuaDLL.lua_gettop(L);

			// UnitInfo.New() arrives with an empty stack, so count is 0.
			if (count == 0)
			{
				UnitInfo obj = new UnitInfo();
				// Pushes the new object as Lua userdata; returning 1 tells Lua that exactly one
				// result is on the stack.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1)
			{
				// CheckObject raises an error when argument 1 is not a UnitInfo, so the
				// one-argument constructor never receives an object of another type.
				UnitInfo arg0 = (UnitInfo)ToLua.CheckObject<UnitInfo>(L, 1);
				UnitInfo obj = new UnitInfo(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			// Reached with 2 or more arguments, e.g. UnitInfo.New(a, b); luaL_throw raises a Lua
			// error, and its return value is returned only to satisfy the int signature.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.UnitInfo.New");
		}
		catch(Exception e)
		{
			// A constructor exception, or a failed CheckObject, is converted into a Lua error here
			// rather than left to cross into native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards unit:CopyTo(other) to the C# method, with the receiver at index 1 and the target at
	/// index 2; what gets copied is decided entirely by UnitInfo.CopyTo.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CopyTo(IntPtr L)
	{
		try
		{
			// Requires exactly two stack values, receiver plus one argument; unit:CopyTo() or
			// unit:CopyTo(a, b) fails here before any object is read.
			ToLua.CheckArgsCount(L, 2);
			// Both positions go through CheckObject<UnitInfo>, so nil or a value of another type
			// in either slot raises an error instead of reaching CopyTo.
			UnitInfo obj = (UnitInfo)ToLua.CheckObject<UnitInfo>(L, 1);
			UnitInfo arg0 = (UnitInfo)ToLua.CheckObject<UnitInfo>(L, 2);
			obj.CopyTo(arg0);
			// Returns 0 because CopyTo produces no Lua result; the effect is only the change made
			// by the C# call.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter for _serverId; all getters follow this shape. ToObject reads the receiver at index 1,
	/// the cast and field read run inside try, the value is pushed, and 1 is returned as the result
	/// count.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__serverId(IntPtr L)
	{
		// Declared before the try so the catch can still pass whatever ToObject produced,
		// including null, to the error helper.
		object o = null;

		try
		{
			// For unit._serverId, Lua's index call puts the receiver at index 1.
			o = ToLua.ToObject(L, 1);
			// If index 1 holds an object of another type, this cast throws InvalidCastException,
			// and the catch reports it.
			UnitInfo obj = (UnitInfo)o;
			// When the receiver was nil, o is null and this field access throws
			// NullReferenceException, which goes to the catch.
			int ret = obj._serverId;
			// An int always fits a Lua integer, so the value reaches Lua unchanged, e.g. 1024
			// stays 1024.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// The message is written for the nil-receiver case and is passed together with o, so
			// the Lua error names the field that was indexed.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _serverId on a nil value");
		}
	}

	/// <summary>
	/// Getter for _uid: int field, pushed as a Lua integer with no conversion loss.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__uid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int ret = obj._uid;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _uid on a nil value");
		}
	}

	/// <summary>
	/// Getter for _utype: int field pushed with lua_pushinteger, so Lua sees a whole number such as
	/// 3, not 3.0.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__utype(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int ret = obj._utype;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _utype on a nil value");
		}
	}

	/// <summary>
	/// Getter for _modeid: the same int pattern as _serverId, returning one result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__modeid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int ret = obj._modeid;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _modeid on a nil value");
		}
	}

	/// <summary>
	/// Getter for _name: the C# string is pushed with lua_pushstring, which converts it into a Lua
	/// string value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			string ret = obj._name;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _name on a nil value");
		}
	}

	/// <summary>
	/// Getter for _camp: int field pushed unchanged as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__camp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int ret = obj._camp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _camp on a nil value");
		}
	}

	/// <summary>
	/// Getter for _speed: the float is widened to a Lua number, so a value that float cannot hold
	/// exactly shows its float rounding in Lua, e.g. 0.1f reads back as 0.10000000149011612.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__speed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float ret = obj._speed;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _speed on a nil value");
		}
	}

	/// <summary>
	/// Getter for _modeName: a string field pushed as a Lua string, like _name.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__modeName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			string ret = obj._modeName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _modeName on a nil value");
		}
	}

	/// <summary>
	/// Getter for _path: string field, one Lua string result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__path(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			string ret = obj._path;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _path on a nil value");
		}
	}

	/// <summary>
	/// Getter for _scriptName: string field, one Lua string result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__scriptName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			string ret = obj._scriptName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _scriptName on a nil value");
		}
	}

	/// <summary>
	/// Getter for _scale: float widened to a Lua number; values such as 1.5 or 0.25 are exact in
	/// float, so they round-trip unchanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__scale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float ret = obj._scale;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _scale on a nil value");
		}
	}

	/// <summary>
	/// Getter for _race: int field pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__race(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int ret = obj._race;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _race on a nil value");
		}
	}

	/// <summary>
	/// Getter for _leader: int field pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__leader(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int ret = obj._leader;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _leader on a nil value");
		}
	}

	/// <summary>
	/// Getter for _fetter: int field pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__fetter(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int ret = obj._fetter;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _fetter on a nil value");
		}
	}

	/// <summary>
	/// Getter for _numbering: int field pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__numbering(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int ret = obj._numbering;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _numbering on a nil value");
		}
	}

	/// <summary>
	/// Getter for _activate: an int, not a bool, so Lua receives a number, and 0 is truthy in Lua;
	/// comparing against 0 is required to test it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__activate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int ret = obj._activate;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _activate on a nil value");
		}
	}

	/// <summary>
	/// Getter for _summon: also an int, so Lua sees a number such as 0 or 1, and both are truthy in
	/// a Lua if.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__summon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int ret = obj._summon;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _summon on a nil value");
		}
	}

	/// <summary>
	/// Getter for _lifeTime: float widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__lifeTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float ret = obj._lifeTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _lifeTime on a nil value");
		}
	}

	/// <summary>
	/// Getter for _bossTroop, the only bool field: it is pushed as a real Lua boolean, so false is
	/// falsy in Lua, unlike the int fields.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__bossTroop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			bool ret = obj._bossTroop;
			// lua_pushboolean maps C# true and false directly onto Lua true and false.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _bossTroop on a nil value");
		}
	}

	/// <summary>
	/// Getter for _hp: int field; it is read as stored, without any check against _maxHp here.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__hp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int ret = obj._hp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _hp on a nil value");
		}
	}

	/// <summary>
	/// Getter for _maxHp: int field pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__maxHp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int ret = obj._maxHp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _maxHp on a nil value");
		}
	}

	/// <summary>
	/// Getter for _mp: int field; like _hp, it is read without any check against _maxMp.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__mp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int ret = obj._mp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _mp on a nil value");
		}
	}

	/// <summary>
	/// Getter for _maxMp: int field pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__maxMp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int ret = obj._maxMp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _maxMp on a nil value");
		}
	}

	/// <summary>
	/// Getter for _radius: float widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__radius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float ret = obj._radius;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _radius on a nil value");
		}
	}

	/// <summary>
	/// Getter for _attackDis: float widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__attackDis(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float ret = obj._attackDis;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _attackDis on a nil value");
		}
	}

	/// <summary>
	/// Getter for _guardDis: float widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__guardDis(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float ret = obj._guardDis;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _guardDis on a nil value");
		}
	}

	/// <summary>
	/// Getter for _height: float widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__height(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float ret = obj._height;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _height on a nil value");
		}
	}

	/// <summary>
	/// Getter for _hpHeight: float widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__hpHeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float ret = obj._hpHeight;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _hpHeight on a nil value");
		}
	}

	/// <summary>
	/// Getter for _soldierId: int field pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__soldierId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int ret = obj._soldierId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _soldierId on a nil value");
		}
	}

	/// <summary>
	/// Getter for _atk: int field, kept separate from _baseAtk; each is read on its own.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__atk(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int ret = obj._atk;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _atk on a nil value");
		}
	}

	/// <summary>
	/// Getter for _def: int field pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__def(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int ret = obj._def;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _def on a nil value");
		}
	}

	/// <summary>
	/// Getter for _mDef: int field pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__mDef(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int ret = obj._mDef;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _mDef on a nil value");
		}
	}

	/// <summary>
	/// Getter for _baseAtk: int field pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__baseAtk(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int ret = obj._baseAtk;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _baseAtk on a nil value");
		}
	}

	/// <summary>
	/// Getter for _baseHp: int field pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__baseHp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int ret = obj._baseHp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _baseHp on a nil value");
		}
	}

	/// <summary>
	/// Getter for _baseDef: int field pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__baseDef(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int ret = obj._baseDef;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _baseDef on a nil value");
		}
	}

	/// <summary>
	/// Getter for _crit: float widened to a Lua number; a stored 0.3f reads back as
	/// 0.30000001192092896.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__crit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float ret = obj._crit;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _crit on a nil value");
		}
	}

	/// <summary>
	/// Getter for _defCrit: float widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__defCrit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float ret = obj._defCrit;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _defCrit on a nil value");
		}
	}

	/// <summary>
	/// Getter for _hit: float widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__hit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float ret = obj._hit;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _hit on a nil value");
		}
	}

	/// <summary>
	/// Getter for _dodge: float widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__dodge(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float ret = obj._dodge;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _dodge on a nil value");
		}
	}

	/// <summary>
	/// Getter for _critRatio: float widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__critRatio(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float ret = obj._critRatio;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _critRatio on a nil value");
		}
	}

	/// <summary>
	/// Getter for _defCritRatio: float widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__defCritRatio(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float ret = obj._defCritRatio;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _defCritRatio on a nil value");
		}
	}

	/// <summary>
	/// Getter for _hitRatio: float widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__hitRatio(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float ret = obj._hitRatio;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _hitRatio on a nil value");
		}
	}

	/// <summary>
	/// Getter for _dodgeRatio: float widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__dodgeRatio(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float ret = obj._dodgeRatio;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _dodgeRatio on a nil value");
		}
	}

	/// <summary>
	/// Getter for _recoveryRate: float widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__recoveryRate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float ret = obj._recoveryRate;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _recoveryRate on a nil value");
		}
	}

	/// <summary>
	/// Getter for _sDamageReduce: float widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__sDamageReduce(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float ret = obj._sDamageReduce;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _sDamageReduce on a nil value");
		}
	}

	/// <summary>
	/// Getter for _pDamageReduce: float widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__pDamageReduce(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float ret = obj._pDamageReduce;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _pDamageReduce on a nil value");
		}
	}

	/// <summary>
	/// Getter for _pPenetrability: float widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__pPenetrability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float ret = obj._pPenetrability;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _pPenetrability on a nil value");
		}
	}

	/// <summary>
	/// Getter for _defGrow: an int, unlike the neighbouring float fields, so Lua gets an integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__defGrow(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int ret = obj._defGrow;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _defGrow on a nil value");
		}
	}

	/// <summary>
	/// Getter for _proportion: an int field pushed as a Lua integer, not a fraction.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__proportion(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int ret = obj._proportion;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _proportion on a nil value");
		}
	}

	/// <summary>
	/// Getter for _stanceMarker: int field pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__stanceMarker(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int ret = obj._stanceMarker;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _stanceMarker on a nil value");
		}
	}

	/// <summary>
	/// Getter for _skillTreeDic: the field holds a Dictionary&lt;int,int&gt;, and the same
	/// dictionary reference is handed to ToLua.PushSealed rather than being built into a Lua table
	/// here.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__skillTreeDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			System.Collections.Generic.Dictionary<int,int> ret = obj._skillTreeDic;
			// PushSealed takes the dictionary object itself, typed as its exact sealed generic
			// class; a null field reaches this call unchanged.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skillTreeDic on a nil value");
		}
	}

	/// <summary>
	/// Getter for _passivitySkillTreeDic: the same Dictionary&lt;int,int&gt; pattern as
	/// _skillTreeDic.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__passivitySkillTreeDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			System.Collections.Generic.Dictionary<int,int> ret = obj._passivitySkillTreeDic;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _passivitySkillTreeDic on a nil value");
		}
	}

	/// <summary>
	/// Getter for _skillInfoExtDic: the third Dictionary&lt;int,int&gt; field, pushed through
	/// PushSealed like the other two.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__skillInfoExtDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			System.Collections.Generic.Dictionary<int,int> ret = obj._skillInfoExtDic;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skillInfoExtDic on a nil value");
		}
	}

	/// <summary>
	/// Getter for _moveCollision: int field pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__moveCollision(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int ret = obj._moveCollision;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _moveCollision on a nil value");
		}
	}

	/// <summary>
	/// Getter for _stopCollision: int field pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__stopCollision(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int ret = obj._stopCollision;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _stopCollision on a nil value");
		}
	}

	/// <summary>
	/// Getter for _collisionRadius: float widened to a Lua number, kept separate from _radius.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__collisionRadius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float ret = obj._collisionRadius;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _collisionRadius on a nil value");
		}
	}

	/// <summary>
	/// Getter for _baseBehaviorTree1: string field pushed as a Lua string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__baseBehaviorTree1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			string ret = obj._baseBehaviorTree1;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _baseBehaviorTree1 on a nil value");
		}
	}

	/// <summary>
	/// Getter for _baseBehaviorTree2: string field pushed as a Lua string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__baseBehaviorTree2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			string ret = obj._baseBehaviorTree2;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _baseBehaviorTree2 on a nil value");
		}
	}

	/// <summary>
	/// Getter for _ExtBehaviorTree1: string field pushed as a Lua string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__ExtBehaviorTree1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			string ret = obj._ExtBehaviorTree1;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _ExtBehaviorTree1 on a nil value");
		}
	}

	/// <summary>
	/// Getter for _ExtBehaviorTree2: string field pushed as a Lua string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__ExtBehaviorTree2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			string ret = obj._ExtBehaviorTree2;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _ExtBehaviorTree2 on a nil value");
		}
	}

	/// <summary>
	/// Getter for _ExtBehaviorTree3: string field pushed as a Lua string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__ExtBehaviorTree3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			string ret = obj._ExtBehaviorTree3;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _ExtBehaviorTree3 on a nil value");
		}
	}

	/// <summary>
	/// Getter for _AIScriptName: string field pushed as a Lua string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__AIScriptName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			string ret = obj._AIScriptName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _AIScriptName on a nil value");
		}
	}

	/// <summary>
	/// Getter for _ProfessionalSkill: int field pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__ProfessionalSkill(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int ret = obj._ProfessionalSkill;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _ProfessionalSkill on a nil value");
		}
	}

	/// <summary>
	/// Getter for _skillList: the List&lt;int&gt; reference is passed to PushSealed as a list
	/// object, with no conversion to a Lua array.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__skillList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			System.Collections.Generic.List<int> ret = obj._skillList;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skillList on a nil value");
		}
	}

	/// <summary>
	/// Setter for _serverId; all setters follow this shape. The receiver comes from index 1, the
	/// new value is checked at index 2, and 0 is returned because nothing is pushed back. The value
	/// fails the check before the field is touched, so a bad argument leaves the old value in
	/// place.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__serverId(IntPtr L)
	{
		// Kept outside the try so the catch can report a nil receiver along with the field name.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			// luaL_checknumber reads index 2 as a Lua number and fails if it cannot; the explicit
			// cast to int then truncates toward zero, so 7.9 stores 7 and -7.9 stores -7.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._serverId = arg0;
			// Zero results: an assignment from Lua expects nothing back on the stack.
			return 0;
		}
		catch(Exception e)
		{
			// Reached for a nil receiver, a wrong receiver type, or a bad value at index 2; each
			// case becomes a Lua error with this field's name.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _serverId on a nil value");
		}
	}

	/// <summary>
	/// Setter for _uid: the number is truncated to int, so 12.5 becomes 12.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__uid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._uid = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _uid on a nil value");
		}
	}

	/// <summary>
	/// Setter for _utype: the number is truncated to int before storing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__utype(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._utype = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _utype on a nil value");
		}
	}

	/// <summary>
	/// Setter for _modeid: the number is truncated to int before storing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__modeid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._modeid = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _modeid on a nil value");
		}
	}

	/// <summary>
	/// Setter for _name: the value at index 2 is read through ToLua.CheckString and stored as the
	/// C# string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			// CheckString is what rejects unsuitable values; the field is assigned only after it
			// returns.
			string arg0 = ToLua.CheckString(L, 2);
			obj._name = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _name on a nil value");
		}
	}

	/// <summary>
	/// Setter for _camp: the number is truncated to int, so 2.99 stores 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__camp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._camp = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _camp on a nil value");
		}
	}

	/// <summary>
	/// Setter for _speed: the Lua double is narrowed to float, so precision beyond about seven
	/// significant digits is lost, e.g. 1/3 is stored as 0.33333334.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__speed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			// Explicit double-to-float conversion rounds to the nearest float; very small
			// magnitudes such as 1e-50 become 0.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._speed = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _speed on a nil value");
		}
	}

	/// <summary>
	/// Setter for _modeName: the string is read with CheckString and assigned.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__modeName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj._modeName = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _modeName on a nil value");
		}
	}

	/// <summary>
	/// Setter for _path: the string is read with CheckString and assigned.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__path(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj._path = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _path on a nil value");
		}
	}

	/// <summary>
	/// Setter for _scriptName: the string is read with CheckString and assigned.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__scriptName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj._scriptName = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _scriptName on a nil value");
		}
	}

	/// <summary>
	/// Setter for _scale: the double is narrowed to float, so 1.1 is stored as 1.1f and reads back
	/// as 1.100000023841858.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__scale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._scale = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _scale on a nil value");
		}
	}

	/// <summary>
	/// Setter for _race: the number is truncated to int.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__race(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._race = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _race on a nil value");
		}
	}

	/// <summary>
	/// Setter for _leader: the number is truncated to int.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__leader(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._leader = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _leader on a nil value");
		}
	}

	/// <summary>
	/// Setter for _fetter: the number is truncated to int.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__fetter(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._fetter = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _fetter on a nil value");
		}
	}

	/// <summary>
	/// Setter for _numbering: the number is truncated to int.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__numbering(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._numbering = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _numbering on a nil value");
		}
	}

	/// <summary>
	/// Setter for _activate: this takes a number, not a boolean, so Lua must pass 0 or 1 and not
	/// true or false; a boolean fails luaL_checknumber.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__activate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._activate = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _activate on a nil value");
		}
	}

	/// <summary>
	/// Setter for _summon: like _activate, it accepts only a number, which is truncated to int.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__summon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._summon = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _summon on a nil value");
		}
	}

	/// <summary>
	/// Setter for _lifeTime: the double is narrowed to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__lifeTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._lifeTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _lifeTime on a nil value");
		}
	}

	/// <summary>
	/// Setter for _bossTroop: the only field that takes a Lua boolean; a number such as 1 at index
	/// 2 fails the check.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__bossTroop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			// luaL_checkboolean requires a boolean at index 2, so the value is not coerced from
			// Lua truthiness.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj._bossTroop = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _bossTroop on a nil value");
		}
	}

	/// <summary>
	/// Setter for _hp: the value is truncated to int and stored without any clamp against _maxHp,
	/// so 120.7 with _maxHp 100 stores 120.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__hp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._hp = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _hp on a nil value");
		}
	}

	/// <summary>
	/// Setter for _maxHp: truncated to int; _hp is not adjusted when the maximum changes.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__maxHp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._maxHp = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _maxHp on a nil value");
		}
	}

	/// <summary>
	/// Setter for _mp: truncated to int and stored without comparison to _maxMp.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__mp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._mp = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _mp on a nil value");
		}
	}

	/// <summary>
	/// Setter for _maxMp: truncated to int; _mp is left untouched.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__maxMp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._maxMp = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _maxMp on a nil value");
		}
	}

	/// <summary>
	/// Setter for _radius: the double is narrowed to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__radius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._radius = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _radius on a nil value");
		}
	}

	/// <summary>
	/// Setter for _attackDis: the double is narrowed to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__attackDis(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._attackDis = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _attackDis on a nil value");
		}
	}

	/// <summary>
	/// Setter for _guardDis: the double is narrowed to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__guardDis(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._guardDis = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _guardDis on a nil value");
		}
	}

	/// <summary>
	/// Setter for _height: the double is narrowed to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__height(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._height = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _height on a nil value");
		}
	}

	/// <summary>
	/// Setter for _hpHeight: the double is narrowed to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__hpHeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._hpHeight = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _hpHeight on a nil value");
		}
	}

	/// <summary>
	/// Setter for _soldierId: the number is truncated to int.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__soldierId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._soldierId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _soldierId on a nil value");
		}
	}

	/// <summary>
	/// Setter for _atk: truncated to int; _baseAtk is not changed by this write.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__atk(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._atk = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _atk on a nil value");
		}
	}

	/// <summary>
	/// Setter for _def: the number is truncated to int.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__def(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._def = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _def on a nil value");
		}
	}

	/// <summary>
	/// Setter for _mDef: the number is truncated to int.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__mDef(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._mDef = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _mDef on a nil value");
		}
	}

	/// <summary>
	/// Setter for _baseAtk: truncated to int; _atk is not recomputed here.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__baseAtk(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._baseAtk = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _baseAtk on a nil value");
		}
	}

	/// <summary>
	/// Setter for _baseHp: the number is truncated to int.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__baseHp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._baseHp = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _baseHp on a nil value");
		}
	}

	/// <summary>
	/// Setter for _baseDef: the number is truncated to int.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__baseDef(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._baseDef = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _baseDef on a nil value");
		}
	}

	/// <summary>
	/// Setter for _crit: the double is narrowed to float, so 0.15 is stored as 0.15f, about
	/// 0.15000000596.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__crit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._crit = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _crit on a nil value");
		}
	}

	/// <summary>
	/// Setter for _defCrit: the double is narrowed to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__defCrit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._defCrit = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _defCrit on a nil value");
		}
	}

	/// <summary>
	/// Setter for _hit: the double is narrowed to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__hit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._hit = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _hit on a nil value");
		}
	}

	/// <summary>
	/// Setter for _dodge: the double is narrowed to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__dodge(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._dodge = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _dodge on a nil value");
		}
	}

	/// <summary>
	/// Setter for _critRatio: the double is narrowed to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__critRatio(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._critRatio = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _critRatio on a nil value");
		}
	}

	/// <summary>
	/// Setter for _defCritRatio: the double is narrowed to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__defCritRatio(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._defCritRatio = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _defCritRatio on a nil value");
		}
	}

	/// <summary>
	/// Setter for _hitRatio: the double is narrowed to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__hitRatio(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._hitRatio = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _hitRatio on a nil value");
		}
	}

	/// <summary>
	/// Setter for _dodgeRatio: the double is narrowed to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__dodgeRatio(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._dodgeRatio = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _dodgeRatio on a nil value");
		}
	}

	/// <summary>
	/// Setter for _recoveryRate: the double is narrowed to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__recoveryRate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._recoveryRate = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _recoveryRate on a nil value");
		}
	}

	/// <summary>
	/// Setter for _sDamageReduce: the double is narrowed to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__sDamageReduce(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._sDamageReduce = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _sDamageReduce on a nil value");
		}
	}

	/// <summary>
	/// Setter for _pDamageReduce: the double is narrowed to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__pDamageReduce(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._pDamageReduce = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _pDamageReduce on a nil value");
		}
	}

	/// <summary>
	/// Setter for _pPenetrability: the double is narrowed to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__pPenetrability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._pPenetrability = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _pPenetrability on a nil value");
		}
	}

	/// <summary>
	/// Setter for _defGrow: an int field, so a fractional value is truncated, e.g. 4.6 stores 4.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__defGrow(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._defGrow = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _defGrow on a nil value");
		}
	}

	/// <summary>
	/// Setter for _proportion: an int field, so 0.5 from Lua stores 0.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__proportion(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._proportion = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _proportion on a nil value");
		}
	}

	/// <summary>
	/// Setter for _stanceMarker: the number is truncated to int.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__stanceMarker(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._stanceMarker = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _stanceMarker on a nil value");
		}
	}

	/// <summary>
	/// Setter for _skillTreeDic: the value at index 2 must be a Dictionary&lt;int,int&gt;; the
	/// field is then pointed at that object, and its entries are not copied.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__skillTreeDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			// CheckObject validates the value against the exact Dictionary<int,int> type and
			// raises otherwise, so a plain Lua table does not reach the cast.
			System.Collections.Generic.Dictionary<int,int> arg0 = (System.Collections.Generic.Dictionary<int,int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<int,int>));
			// Reference assignment: the unit now holds the dictionary CheckObject returned, so the
			// earlier dictionary is no longer reachable through this field.
			obj._skillTreeDic = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skillTreeDic on a nil value");
		}
	}

	/// <summary>
	/// Setter for _passivitySkillTreeDic: the same exact-type check and reference assignment as
	/// _skillTreeDic.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__passivitySkillTreeDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			System.Collections.Generic.Dictionary<int,int> arg0 = (System.Collections.Generic.Dictionary<int,int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<int,int>));
			obj._passivitySkillTreeDic = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _passivitySkillTreeDic on a nil value");
		}
	}

	/// <summary>
	/// Setter for _skillInfoExtDic: requires a Dictionary&lt;int,int&gt; and stores the reference.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__skillInfoExtDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			System.Collections.Generic.Dictionary<int,int> arg0 = (System.Collections.Generic.Dictionary<int,int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<int,int>));
			obj._skillInfoExtDic = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skillInfoExtDic on a nil value");
		}
	}

	/// <summary>
	/// Setter for _moveCollision: the number is truncated to int.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__moveCollision(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._moveCollision = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _moveCollision on a nil value");
		}
	}

	/// <summary>
	/// Setter for _stopCollision: the number is truncated to int.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__stopCollision(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._stopCollision = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _stopCollision on a nil value");
		}
	}

	/// <summary>
	/// Setter for _collisionRadius: the double is narrowed to float; _radius is not touched.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__collisionRadius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._collisionRadius = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _collisionRadius on a nil value");
		}
	}

	/// <summary>
	/// Setter for _baseBehaviorTree1: the string is read with CheckString and assigned.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__baseBehaviorTree1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj._baseBehaviorTree1 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _baseBehaviorTree1 on a nil value");
		}
	}

	/// <summary>
	/// Setter for _baseBehaviorTree2: the string is read with CheckString and assigned.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__baseBehaviorTree2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj._baseBehaviorTree2 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _baseBehaviorTree2 on a nil value");
		}
	}

	/// <summary>
	/// Setter for _ExtBehaviorTree1: the string is read with CheckString and assigned.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__ExtBehaviorTree1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj._ExtBehaviorTree1 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _ExtBehaviorTree1 on a nil value");
		}
	}

	/// <summary>
	/// Setter for _ExtBehaviorTree2: the string is read with CheckString and assigned.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__ExtBehaviorTree2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj._ExtBehaviorTree2 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _ExtBehaviorTree2 on a nil value");
		}
	}

	/// <summary>
	/// Setter for _ExtBehaviorTree3: the string is read with CheckString and assigned.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__ExtBehaviorTree3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj._ExtBehaviorTree3 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _ExtBehaviorTree3 on a nil value");
		}
	}

	/// <summary>
	/// Setter for _AIScriptName: the string is read with CheckString and assigned.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__AIScriptName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj._AIScriptName = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _AIScriptName on a nil value");
		}
	}

	/// <summary>
	/// Setter for _ProfessionalSkill: the number is truncated to int.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__ProfessionalSkill(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._ProfessionalSkill = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _ProfessionalSkill on a nil value");
		}
	}

	/// <summary>
	/// Setter for _skillList: the value at index 2 must be a List&lt;int&gt; object, and the field
	/// takes that reference.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__skillList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitInfo obj = (UnitInfo)o;
			// The check is against the exact List<int> type, so a Lua array table or a list of
			// another element type fails here and the old list stays assigned.
			System.Collections.Generic.List<int> arg0 = (System.Collections.Generic.List<int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<int>));
			obj._skillList = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skillList on a nil value");
		}
	}
}
