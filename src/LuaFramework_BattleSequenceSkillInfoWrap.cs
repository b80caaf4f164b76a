/*
 * Exposes LuaFramework.BattleSequenceSkillInfo to Lua scripts through ToLua. Register declares the
 * class, a zero-argument New constructor, a __tostring hook and 80 read/write variables, each
 * wired to a static get_ and set_ callback in this class. Lua invokes those callbacks with the
 * target object at stack slot 1 and, for writes, the new value at slot 2. Getters convert one
 * field to a Lua value and report one result, while setters check and convert slot 2, assign it
 * and report none. Every callback catches its own exceptions and hands them to toluaL_exception,
 * so a C# failure is reported to Lua rather than left to leave the callback.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static callbacks plus Register, and keeps no state between calls, so each callback
/// reads everything it needs from the Lua stack handle it receives.
/// </summary>
public class LuaFramework_BattleSequenceSkillInfoWrap
{
	/// <summary>
	/// The instance constructor is empty; Register and every callback are static, so nothing here
	/// ever needs an instance of this class.
	/// </summary>
	public LuaFramework_BattleSequenceSkillInfoWrap() { }

	/// <summary>
	/// Has to run against a LuaState before any Lua script uses the type, because only the members
	/// registered between BeginClass and EndClass exist on the Lua side; a field left out of this
	/// list cannot be read or written from Lua at all.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the class with System.Object as its base type, so every RegFunction and RegVar
		// that follows attaches to BattleSequenceSkillInfo until EndClass closes the block.
		L.BeginClass(
			typeof(LuaFramework.BattleSequenceSkillInfo),
			typeof(System.Object)
		);
		// Lua builds instances only through New, which routes to
		// _CreateLuaFramework_BattleSequenceSkillInfo and accepts an empty argument list and
		// nothing else.
		L.RegFunction("New", _CreateLuaFramework_BattleSequenceSkillInfo);
		// tostring(obj) in Lua is handed to ToLua.op_ToString instead of a callback written in
		// this class.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs the string key Lua indexes with a getter and a setter; the key is
		// independent of the C# field, so renaming the field means updating this string, the
		// callbacks and their error messages together.
		L.RegVar(
			"_sid",
			get__sid,
			set__sid
		);
		// Registration order has no effect on lookup; the variables appear in the same order as
		// the getters and setters below, which keeps each name easy to match with its two
		// callbacks.
		L.RegVar(
			"_utype",
			get__utype,
			set__utype
		);
		L.RegVar(
			"_utypeMini",
			get__utypeMini,
			set__utypeMini
		);
		L.RegVar(
			"_name",
			get__name,
			set__name
		);
		L.RegVar(
			"_des",
			get__des,
			set__des
		);
		// _effectModeHero, _effectPathHero, _effectMode and _effectPath are all string fields, so
		// their callbacks use lua_pushstring and ToLua.CheckString instead of the number calls.
		L.RegVar(
			"_effectModeHero",
			get__effectModeHero,
			set__effectModeHero
		);
		L.RegVar(
			"_effectPathHero",
			get__effectPathHero,
			set__effectPathHero
		);
		L.RegVar(
			"_cartoonType",
			get__cartoonType,
			set__cartoonType
		);
		L.RegVar(
			"_effectMode",
			get__effectMode,
			set__effectMode
		);
		L.RegVar(
			"_effectPath",
			get__effectPath,
			set__effectPath
		);
		// _cd, _cdtype and _cost are int fields; a fractional value written from Lua is truncated
		// by the setter, for example 7.5 becomes 7.
		L.RegVar(
			"_cd",
			get__cd,
			set__cd
		);
		L.RegVar(
			"_cdtype",
			get__cdtype,
			set__cdtype
		);
		L.RegVar(
			"_cost",
			get__cost,
			set__cost
		);
		L.RegVar(
			"_intervalTime",
			get__intervalTime,
			set__intervalTime
		);
		// _intervalTimeList is the first of four list-typed fields; its callbacks move a
		// List<float> object through PushSealed and CheckObject rather than a number or string.
		L.RegVar(
			"_intervalTimeList",
			get__intervalTimeList,
			set__intervalTimeList
		);
		L.RegVar(
			"_sustainTime",
			get__sustainTime,
			set__sustainTime
		);
		L.RegVar(
			"_sequenceCount",
			get__sequenceCount,
			set__sequenceCount
		);
		L.RegVar(
			"_nocuity",
			get__nocuity,
			set__nocuity
		);
		L.RegVar(
			"_radius",
			get__radius,
			set__radius
		);
		// _rect is registered like the other numeric fields because it is a plain int, so Lua
		// reads an integer here and not any kind of table.
		L.RegVar(
			"_rect",
			get__rect,
			set__rect
		);
		L.RegVar(
			"_collectionAnchors",
			get__collectionAnchors,
			set__collectionAnchors
		);
		L.RegVar(
			"_actionName",
			get__actionName,
			set__actionName
		);
		L.RegVar(
			"_delay_takehand",
			get__delay_takehand,
			set__delay_takehand
		);
		L.RegVar(
			"_delay_logic",
			get__delay_logic,
			set__delay_logic
		);
		L.RegVar(
			"_actionTime_1",
			get__actionTime_1,
			set__actionTime_1
		);
		L.RegVar(
			"_actionTime_2",
			get__actionTime_2,
			set__actionTime_2
		);
		L.RegVar(
			"_actionTime_3",
			get__actionTime_3,
			set__actionTime_3
		);
		L.RegVar(
			"_shake",
			get__shake,
			set__shake
		);
		L.RegVar(
			"_shakeAngle",
			get__shakeAngle,
			set__shakeAngle
		);
		L.RegVar(
			"_delay_shakeTime",
			get__delay_shakeTime,
			set__delay_shakeTime
		);
		// _isShowName, _isShowNum, _isShowHpBar, _isBehined and _isShowWarnEffect are int fields,
		// so Lua reads and writes them as numbers, not as true or false.
		L.RegVar(
			"_isShowName",
			get__isShowName,
			set__isShowName
		);
		L.RegVar(
			"_isShowNum",
			get__isShowNum,
			set__isShowNum
		);
		L.RegVar(
			"_isShowHpBar",
			get__isShowHpBar,
			set__isShowHpBar
		);
		L.RegVar(
			"_isBehined",
			get__isBehined,
			set__isBehined
		);
		// _breakIn is an int, while _breakIn_logic further down is a Boolean, so the two similarly
		// named variables behave differently in Lua conditions.
		L.RegVar(
			"_breakIn",
			get__breakIn,
			set__breakIn
		);
		L.RegVar(
			"_skillPriority",
			get__skillPriority,
			set__skillPriority
		);
		L.RegVar(
			"_preEndModeIndex",
			get__preEndModeIndex,
			set__preEndModeIndex
		);
		L.RegVar(
			"_isShowWarnEffect",
			get__isShowWarnEffect,
			set__isShowWarnEffect
		);
		L.RegVar(
			"_warnEffectRadius",
			get__warnEffectRadius,
			set__warnEffectRadius
		);
		L.RegVar(
			"_warnEffectRect",
			get__warnEffectRect,
			set__warnEffectRect
		);
		L.RegVar(
			"_warnEffectAngle",
			get__warnEffectAngle,
			set__warnEffectAngle
		);
		L.RegVar(
			"_warnEffectName",
			get__warnEffectName,
			set__warnEffectName
		);
		L.RegVar(
			"_warnEffectTime",
			get__warnEffectTime,
			set__warnEffectTime
		);
		L.RegVar(
			"_summonCount",
			get__summonCount,
			set__summonCount
		);
		L.RegVar(
			"_destinationCount",
			get__destinationCount,
			set__destinationCount
		);
		// _sEffectTime is an int whereas _warnEffectTime just above is a float, so only the latter
		// keeps a fractional part when written from Lua.
		L.RegVar(
			"_sEffectTime",
			get__sEffectTime,
			set__sEffectTime
		);
		L.RegVar(
			"_conjureRidus",
			get__conjureRidus,
			set__conjureRidus
		);
		L.RegVar(
			"_destinationType",
			get__destinationType,
			set__destinationType
		);
		L.RegVar(
			"_moveType",
			get__moveType,
			set__moveType
		);
		L.RegVar(
			"_conditionType",
			get__conditionType,
			set__conditionType
		);
		L.RegVar(
			"_atkFrequency",
			get__atkFrequency,
			set__atkFrequency
		);
		L.RegVar(
			"_defFrequency",
			get__defFrequency,
			set__defFrequency
		);
		L.RegVar(
			"_hpChange",
			get__hpChange,
			set__hpChange
		);
		L.RegVar(
			"_probabilityChange",
			get__probabilityChange,
			set__probabilityChange
		);
		L.RegVar(
			"_skillFrequency",
			get__skillFrequency,
			set__skillFrequency
		);
		// _immuneBufInfo is a string and _immuneBufInfoAction right after it is an int, so the
		// pair uses different push and check calls.
		L.RegVar(
			"_immuneBufInfo",
			get__immuneBufInfo,
			set__immuneBufInfo
		);
		L.RegVar(
			"_immuneBufInfoAction",
			get__immuneBufInfoAction,
			set__immuneBufInfoAction
		);
		L.RegVar(
			"_nBattleSkillInfoBy",
			get__nBattleSkillInfoBy,
			set__nBattleSkillInfoBy
		);
		// _battleSkillInfoVec holds List<LuaFramework.BattleSkillInfo>, and the two following
		// variables hold List<int>; all three travel as list objects through PushSealed and
		// CheckObject.
		L.RegVar(
			"_battleSkillInfoVec",
			get__battleSkillInfoVec,
			set__battleSkillInfoVec
		);
		L.RegVar(
			"_battleSkillInfoExtVec",
			get__battleSkillInfoExtVec,
			set__battleSkillInfoExtVec
		);
		L.RegVar(
			"_battlePassivenessVec",
			get__battlePassivenessVec,
			set__battlePassivenessVec
		);
		L.RegVar(
			"_skills_auto_location",
			get__skills_auto_location,
			set__skills_auto_location
		);
		L.RegVar(
			"_useTimes",
			get__useTimes,
			set__useTimes
		);
		L.RegVar(
			"_assignmented_by_fighting",
			get__assignmented_by_fighting,
			set__assignmented_by_fighting
		);
		L.RegVar(
			"_resertCdByKillCount",
			get__resertCdByKillCount,
			set__resertCdByKillCount
		);
		L.RegVar(
			"_hitRateCorrect",
			get__hitRateCorrect,
			set__hitRateCorrect
		);
		L.RegVar(
			"_quadrantSequence",
			get__quadrantSequence,
			set__quadrantSequence
		);
		L.RegVar(
			"_quadrantRadius",
			get__quadrantRadius,
			set__quadrantRadius
		);
		// _lev is an int, while the _levAnalysis, _intensifyLevAnalysis, _starLevAnalysis and
		// _desAnalysis variables that follow are strings.
		L.RegVar(
			"_lev",
			get__lev,
			set__lev
		);
		L.RegVar(
			"_levAnalysis",
			get__levAnalysis,
			set__levAnalysis
		);
		L.RegVar(
			"_intensifyLev",
			get__intensifyLev,
			set__intensifyLev
		);
		L.RegVar(
			"_evolutionLev",
			get__evolutionLev,
			set__evolutionLev
		);
		L.RegVar(
			"_intensifyLevAnalysis",
			get__intensifyLevAnalysis,
			set__intensifyLevAnalysis
		);
		L.RegVar(
			"_starLevAnalysis",
			get__starLevAnalysis,
			set__starLevAnalysis
		);
		L.RegVar(
			"_desAnalysis",
			get__desAnalysis,
			set__desAnalysis
		);
		L.RegVar(
			"_symbolType",
			get__symbolType,
			set__symbolType
		);
		// _enable and _breakIn_logic are the only Boolean fields in the class; their callbacks use
		// lua_pushboolean and luaL_checkboolean, which makes them the only variables here that
		// read as Lua true or false.
		L.RegVar(
			"_enable",
			get__enable,
			set__enable
		);
		L.RegVar(
			"_breakIn_logic",
			get__breakIn_logic,
			set__breakIn_logic
		);
		L.RegVar(
			"_selectType",
			get__selectType,
			set__selectType
		);
		L.RegVar(
			"_linkChange",
			get__linkChange,
			set__linkChange
		);
		// Closes the class opened by BeginClass; it has to follow the last RegVar so that all 80
		// variables belong to this type.
		L.EndClass();
	}

	/// <summary>
	/// Backs Lua's New; the attribute marks the static method as a native callback of the
	/// LuaCSFunction delegate type so the Lua runtime can invoke it directly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 _CreateLuaFramework_BattleSequenceSkillInfo(IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of values on this call's stack, which at entry is the
			// number of arguments passed to New.
			int count = LuaDLL.lua_gettop(L);
			// Only the empty call is accepted: New() takes this branch and returns one object,
			// while New(5) has a count of 1 and falls through to the throw.
			if (count == 0)
			{
				LuaFramework.BattleSequenceSkillInfo obj = new LuaFramework.BattleSequenceSkillInfo();
				// The fresh instance is pushed onto the stack so it becomes the value Lua receives
				// from New.
				ToLua.PushObject(L, obj);
				// One value was pushed, so 1 tells Lua how many results the call produced.
				return 1;
			}
			else
			{
				// Any non-zero argument count raises a Lua error with this message instead of
				// building an object; no instance is created on this path.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.BattleSequenceSkillInfo.New");
			}
		}
		catch (Exception e)
		{
			// An exception from the constructor or from PushObject goes to toluaL_exception, which
			// turns it into a Lua-side error; this overload gets no target object because there is
			// none yet.
			return LuaDLL.toluaL_exception(L, e);
		}
    }

	/// <summary>
	/// Read callback for _sid. Like every getter below it takes the target from slot 1, casts it,
	/// reads one field, pushes one value and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__sid(IntPtr L)
	{
		// o is declared outside the try so the catch block can pass whatever ToObject returned to
		// the exception handler; it stays null if ToObject itself threw.
		object o = null;

		try
		{
			// For an expression like obj._sid in Lua, slot 1 holds obj, the value being indexed.
			o = ToLua.ToObject(L, 1);
			// A target of some other type makes this cast throw InvalidCastException; a null o
			// passes the cast and makes the field read on the next line throw
			// NullReferenceException.
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._sid;
			// lua_pushinteger carries the int unchanged, so a stored 1001 reads in Lua as 1001 and
			// -1 as -1.
			LuaDLL.lua_pushinteger(L, ret);
			// Exactly one value was pushed, so the getter reports one result.
			return 1;
		}
		catch (Exception e)
		{
			// Both failure cases end here with a message naming the field; o is passed with the
			// exception so the handler has the target as fetched, which is null when ToObject
			// produced nothing.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _sid on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _utype; an int field, pushed with lua_pushinteger like _sid.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__utype(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._utype;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _utype on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _utypeMini; same int path, a stored 0 reaches Lua as the number 0, which
	/// is still truthy in a Lua condition.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__utypeMini(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._utypeMini;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _utypeMini on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _name, the first string field; lua_pushstring hands its text to Lua, so a
	/// stored "slash" reads as "slash".
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			string ret = obj._name;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _name on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _des; a string field pushed through lua_pushstring like _name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__des(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			string ret = obj._des;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _des on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _effectModeHero; string field, so Lua receives text rather than a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__effectModeHero(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			string ret = obj._effectModeHero;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _effectModeHero on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _effectPathHero; string field pushed through lua_pushstring.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__effectPathHero(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			string ret = obj._effectPathHero;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _effectPathHero on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _cartoonType; although its neighbours are strings this one is an int, so
	/// it uses lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__cartoonType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._cartoonType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _cartoonType on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _effectMode; string field, same path as _effectModeHero.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__effectMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			string ret = obj._effectMode;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _effectMode on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _effectPath; string field pushed through lua_pushstring.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__effectPath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			string ret = obj._effectPath;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _effectPath on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _cd; an int, so whatever was stored by set__cd is already whole, for
	/// example 7 after a write of 7.9.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__cd(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._cd;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _cd on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _cdtype; int field pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__cdtype(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._cdtype;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _cdtype on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _cost; int field, negative values keep their sign on the way to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__cost(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._cost;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _cost on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _intervalTime, the first float field; the float is widened to double for
	/// lua_pushnumber, so a stored 0.1f reaches Lua as about 0.100000001490116 rather than 0.1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__intervalTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float ret = obj._intervalTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _intervalTime on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _intervalTimeList; no Lua primitive holds a List&lt;float&gt;, so the list
	/// goes out through PushSealed instead of a number push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__intervalTimeList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			System.Collections.Generic.List<float> ret = obj._intervalTimeList;
			// The whole list is handed over in one push and still counts as a single result.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _intervalTimeList on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _sustainTime; float widened to double, so 2.5f reads as exactly 2.5
	/// because that value is representable in binary.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__sustainTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float ret = obj._sustainTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _sustainTime on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _sequenceCount; int field pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__sequenceCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._sequenceCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _sequenceCount on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _nocuity; int field, same path as _sequenceCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__nocuity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._nocuity;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _nocuity on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _radius; a float, so a stored 1.2f arrives in Lua as about 1.2000000476837
	/// after widening.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__radius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float ret = obj._radius;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _radius on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _rect; the field is an int, so Lua gets one integer here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__rect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._rect;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _rect on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _collectionAnchors; int field pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__collectionAnchors(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._collectionAnchors;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _collectionAnchors on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _actionName; string field pushed with lua_pushstring.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__actionName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			string ret = obj._actionName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _actionName on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _delay_takehand; float field, widened to double on the way out.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__delay_takehand(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float ret = obj._delay_takehand;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _delay_takehand on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _delay_logic; float field, same path as _delay_takehand.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__delay_logic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float ret = obj._delay_logic;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _delay_logic on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _actionTime_1; the three _actionTime getters differ only in the field they
	/// read, all floats.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__actionTime_1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float ret = obj._actionTime_1;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _actionTime_1 on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _actionTime_2; float field widened to double for lua_pushnumber.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__actionTime_2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float ret = obj._actionTime_2;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _actionTime_2 on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _actionTime_3; float field, same path as the other two action times.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__actionTime_3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float ret = obj._actionTime_3;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _actionTime_3 on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _shake; float field pushed with lua_pushnumber.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__shake(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float ret = obj._shake;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _shake on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _shakeAngle; float, so a stored 45f reads in Lua as exactly 45.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__shakeAngle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float ret = obj._shakeAngle;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _shakeAngle on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _delay_shakeTime; float field widened to double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__delay_shakeTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float ret = obj._delay_shakeTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _delay_shakeTime on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _isShowName; the field is an int, and since every Lua number including 0
	/// is truthy, a test like if obj._isShowName then passes for any stored value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__isShowName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._isShowName;
			// Lua code has to compare with a number, as in obj._isShowName == 1, to distinguish
			// states.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _isShowName on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _isShowNum; int flag field, read in Lua as a number like _isShowName.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__isShowNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._isShowNum;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _isShowNum on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _isShowHpBar; int flag field pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__isShowHpBar(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._isShowHpBar;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _isShowHpBar on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _isBehined; int field, so Lua gets a number, not a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__isBehined(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._isBehined;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _isBehined on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _breakIn; an int, unlike the Boolean _breakIn_logic read near the end of
	/// the getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__breakIn(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._breakIn;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _breakIn on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _skillPriority; int field pushed unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__skillPriority(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._skillPriority;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skillPriority on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _preEndModeIndex; int field pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__preEndModeIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._preEndModeIndex;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _preEndModeIndex on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _isShowWarnEffect; another int flag, so Lua compares it as a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__isShowWarnEffect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._isShowWarnEffect;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _isShowWarnEffect on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _warnEffectRadius; float widened to double, so 3.3f reads as about
	/// 3.2999999523163.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__warnEffectRadius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float ret = obj._warnEffectRadius;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _warnEffectRadius on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _warnEffectRect; an int field, unlike the float _warnEffectRadius before
	/// it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__warnEffectRect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._warnEffectRect;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _warnEffectRect on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _warnEffectAngle; float field pushed with lua_pushnumber.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__warnEffectAngle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float ret = obj._warnEffectAngle;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _warnEffectAngle on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _warnEffectName; the only string among the _warnEffect fields.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__warnEffectName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			string ret = obj._warnEffectName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _warnEffectName on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _warnEffectTime; float field, so fractional values survive.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__warnEffectTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float ret = obj._warnEffectTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _warnEffectTime on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _summonCount; int field pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__summonCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._summonCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _summonCount on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _destinationCount; int field, same path as _summonCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__destinationCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._destinationCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _destinationCount on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _sEffectTime; an int, so the value Lua receives never has a fractional
	/// part.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__sEffectTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._sEffectTime;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _sEffectTime on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _conjureRidus; float field, and the Lua key keeps the field's spelling
	/// exactly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__conjureRidus(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float ret = obj._conjureRidus;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _conjureRidus on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _destinationType; int field pushed unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__destinationType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._destinationType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _destinationType on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _moveType; int field pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__moveType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._moveType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _moveType on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _conditionType; int field, same path as _moveType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__conditionType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._conditionType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _conditionType on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _atkFrequency; int field pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__atkFrequency(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._atkFrequency;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _atkFrequency on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _defFrequency; int field, mirrors _atkFrequency.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__defFrequency(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._defFrequency;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _defFrequency on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _hpChange; an int, whereas _linkChange at the end is a float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__hpChange(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._hpChange;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _hpChange on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _probabilityChange; int field, so any fraction was dropped when it was
	/// set.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__probabilityChange(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._probabilityChange;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _probabilityChange on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _skillFrequency; int field pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__skillFrequency(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._skillFrequency;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skillFrequency on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _immuneBufInfo; a string, pushed with lua_pushstring.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__immuneBufInfo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			string ret = obj._immuneBufInfo;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _immuneBufInfo on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _immuneBufInfoAction; an int despite sharing a prefix with the string
	/// _immuneBufInfo.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__immuneBufInfoAction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._immuneBufInfoAction;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _immuneBufInfoAction on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _nBattleSkillInfoBy; int field pushed unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__nBattleSkillInfoBy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._nBattleSkillInfoBy;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _nBattleSkillInfoBy on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _battleSkillInfoVec; the list of BattleSkillInfo objects goes out through
	/// PushSealed as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__battleSkillInfoVec(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			System.Collections.Generic.List<LuaFramework.BattleSkillInfo> ret = obj._battleSkillInfoVec;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _battleSkillInfoVec on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _battleSkillInfoExtVec; a List&lt;int&gt;, pushed through PushSealed like
	/// the other lists.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__battleSkillInfoExtVec(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			System.Collections.Generic.List<int> ret = obj._battleSkillInfoExtVec;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _battleSkillInfoExtVec on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _battlePassivenessVec; List&lt;int&gt; field, same path as
	/// _battleSkillInfoExtVec.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__battlePassivenessVec(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			System.Collections.Generic.List<int> ret = obj._battlePassivenessVec;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _battlePassivenessVec on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _skills_auto_location; int field pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__skills_auto_location(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._skills_auto_location;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skills_auto_location on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _useTimes; int field pushed unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__useTimes(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._useTimes;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _useTimes on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _assignmented_by_fighting; int field, the Lua key keeps this exact
	/// spelling.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__assignmented_by_fighting(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._assignmented_by_fighting;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _assignmented_by_fighting on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _resertCdByKillCount; int field, and Lua must use this spelling as the
	/// key.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__resertCdByKillCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._resertCdByKillCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _resertCdByKillCount on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _hitRateCorrect; float, so a stored 0.75f reads as exactly 0.75 while 0.7f
	/// reads as about 0.69999998807907.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__hitRateCorrect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float ret = obj._hitRateCorrect;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _hitRateCorrect on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _quadrantSequence; int field pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__quadrantSequence(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._quadrantSequence;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _quadrantSequence on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _quadrantRadius; float field widened for lua_pushnumber.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__quadrantRadius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float ret = obj._quadrantRadius;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _quadrantRadius on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _lev; int field, paired in name with the string _levAnalysis.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__lev(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._lev;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _lev on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _levAnalysis; string field pushed with lua_pushstring.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__levAnalysis(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			string ret = obj._levAnalysis;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _levAnalysis on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _intensifyLev; int field pushed unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__intensifyLev(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._intensifyLev;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _intensifyLev on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _evolutionLev; int field, same path as _intensifyLev.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__evolutionLev(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._evolutionLev;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _evolutionLev on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _intensifyLevAnalysis; string field pushed with lua_pushstring.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__intensifyLevAnalysis(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			string ret = obj._intensifyLevAnalysis;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _intensifyLevAnalysis on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _starLevAnalysis; string field, same path as the other analysis strings.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__starLevAnalysis(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			string ret = obj._starLevAnalysis;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _starLevAnalysis on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _desAnalysis; string field pushed with lua_pushstring.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__desAnalysis(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			string ret = obj._desAnalysis;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _desAnalysis on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _symbolType; int field pushed unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__symbolType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._symbolType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _symbolType on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _enable, one of the two Boolean fields.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__enable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			Boolean ret = obj._enable;
			// lua_pushboolean yields a real Lua boolean, so a stored false is falsy in Lua, unlike
			// the int flags whose 0 is truthy.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _enable on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _breakIn_logic; Boolean, so if obj._breakIn_logic then is false when the
	/// field is false.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__breakIn_logic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			Boolean ret = obj._breakIn_logic;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _breakIn_logic on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _selectType; int field pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__selectType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int ret = obj._selectType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _selectType on a nil value");
		}
	}

	/// <summary>
	/// Read callback for _linkChange, the last getter; float widened to double, so 0.2f reads as
	/// about 0.20000000298023.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__linkChange(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float ret = obj._linkChange;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _linkChange on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _sid, reached by obj._sid = v in Lua; every setter below takes the target
	/// from slot 1, the value from slot 2, assigns it and returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__sid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			// luaL_checknumber rejects a non-number in slot 2 before any assignment; the double it
			// returns is truncated toward zero, so 12.9 stores 12 and -12.9 stores -12.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// The assignment runs only after both the cast and the argument check succeeded, so a
			// failed call leaves the old value in place.
			obj._sid = arg0;
			// Nothing is pushed back to Lua, so the setter reports zero results.
			return 0;
		}
		catch (Exception e)
		{
			// Same message as the getter, so the error text alone does not tell whether a read or
			// a write failed.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _sid on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _utype; int conversion, so 3.0 and 3.99 both store 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__utype(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			// Under C#'s unchecked conversion rules a double outside the int range, such as 3e9,
			// gives an unspecified int rather than an error.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._utype = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _utype on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _utypeMini; int conversion by truncation, so -0.5 stores 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__utypeMini(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._utypeMini = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _utypeMini on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _name, the first string setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			// CheckString validates slot 2 before the field changes, so a failed check leaves the
			// previous _name untouched.
			string arg0 = ToLua.CheckString(L, 2);
			obj._name = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _name on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _des; string checked with CheckString, then assigned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__des(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj._des = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _des on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _effectModeHero; string value taken from slot 2 through CheckString.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__effectModeHero(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj._effectModeHero = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _effectModeHero on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _effectPathHero; string setter, same checks as _effectModeHero.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__effectPathHero(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj._effectPathHero = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _effectPathHero on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _cartoonType; an int, so Lua must pass a number here even though
	/// neighbouring fields take strings.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__cartoonType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._cartoonType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _cartoonType on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _effectMode; string value checked with CheckString.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__effectMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj._effectMode = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _effectMode on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _effectPath; string setter like _effectMode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__effectPath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj._effectPath = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _effectPath on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _cd; int conversion truncates, so 7.9 stores 7.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__cd(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._cd = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _cd on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _cdtype; int field set from a checked number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__cdtype(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._cdtype = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _cdtype on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _cost; int conversion, so 10.5 stores 10.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__cost(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._cost = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _cost on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _intervalTime, the first float setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__intervalTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			// The double is narrowed to float: writing 0.1 stores 0.1f, which get__intervalTime
			// returns as about 0.100000001490116, so a round trip does not give back the exact Lua
			// number.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._intervalTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _intervalTime on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _intervalTimeList; the field takes a List&lt;float&gt;, not a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__intervalTimeList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			// CheckObject tests slot 2 against List<float> before the cast, and the assignment
			// then points the field at that list object in place of the previous one.
			System.Collections.Generic.List<float> arg0 = (System.Collections.Generic.List<float>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<float>));
			obj._intervalTimeList = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _intervalTimeList on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _sustainTime; narrowed to float, so 2.5 stores exactly 2.5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__sustainTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._sustainTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _sustainTime on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _sequenceCount; int conversion truncates 4.8 to 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__sequenceCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._sequenceCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _sequenceCount on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _nocuity; int field set from a checked number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__nocuity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._nocuity = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _nocuity on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _radius; float narrowing, so 1.2 stores 1.2f, about 1.2000000476837.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__radius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._radius = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _radius on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _rect; the field is an int, so a fractional 2.5 stores 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__rect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._rect = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _rect on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _collectionAnchors; int conversion by truncation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__collectionAnchors(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._collectionAnchors = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _collectionAnchors on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _actionName; string checked with CheckString before assignment.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__actionName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj._actionName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _actionName on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _delay_takehand; float narrowing of the checked double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__delay_takehand(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._delay_takehand = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _delay_takehand on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _delay_logic; float setter like _delay_takehand.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__delay_logic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._delay_logic = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _delay_logic on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _actionTime_1; float narrowing, same as the other two action times.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__actionTime_1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._actionTime_1 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _actionTime_1 on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _actionTime_2; float field set from a checked number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__actionTime_2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._actionTime_2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _actionTime_2 on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _actionTime_3; float narrowing of slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__actionTime_3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._actionTime_3 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _actionTime_3 on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _shake; float field set from a checked number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__shake(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._shake = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _shake on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _shakeAngle; float narrowing, 45 stores exactly 45.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__shakeAngle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._shakeAngle = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _shakeAngle on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _delay_shakeTime; float narrowing of the checked double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__delay_shakeTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._delay_shakeTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _delay_shakeTime on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _isShowName; the field is an int flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__isShowName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			// Because the field is an int, obj._isShowName = true is rejected by luaL_checknumber,
			// and 0.5 truncates to 0.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._isShowName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _isShowName on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _isShowNum; int flag, so Lua must pass a number rather than a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__isShowNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._isShowNum = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _isShowNum on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _isShowHpBar; int flag set from a checked number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__isShowHpBar(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._isShowHpBar = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _isShowHpBar on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _isBehined; int conversion, so 1.0 stores 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__isBehined(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._isBehined = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _isBehined on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _breakIn; an int, unlike the Boolean _breakIn_logic setter further down.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__breakIn(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._breakIn = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _breakIn on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _skillPriority; int conversion truncates toward zero.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__skillPriority(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._skillPriority = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skillPriority on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _preEndModeIndex; int field, so 2.9 stores 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__preEndModeIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._preEndModeIndex = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _preEndModeIndex on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _isShowWarnEffect; int flag set from a checked number, not a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__isShowWarnEffect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._isShowWarnEffect = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _isShowWarnEffect on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _warnEffectRadius; float narrowing of the checked double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__warnEffectRadius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._warnEffectRadius = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _warnEffectRadius on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _warnEffectRect; an int, so a fraction written from Lua is dropped.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__warnEffectRect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._warnEffectRect = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _warnEffectRect on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _warnEffectAngle; float field set from a checked number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__warnEffectAngle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._warnEffectAngle = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _warnEffectAngle on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _warnEffectName; string checked with CheckString.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__warnEffectName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj._warnEffectName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _warnEffectName on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _warnEffectTime; float narrowing keeps a value like 1.5 exactly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__warnEffectTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._warnEffectTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _warnEffectTime on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _summonCount; int conversion truncates 3.7 to 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__summonCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._summonCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _summonCount on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _destinationCount; int field set from a checked number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__destinationCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._destinationCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _destinationCount on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _sEffectTime; an int, so 1.5 stores 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__sEffectTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._sEffectTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _sEffectTime on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _conjureRidus; float narrowing of the checked double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__conjureRidus(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._conjureRidus = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _conjureRidus on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _destinationType; int conversion by truncation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__destinationType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._destinationType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _destinationType on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _moveType; int field set from a checked number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__moveType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._moveType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _moveType on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _conditionType; int conversion, -1.2 stores -1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__conditionType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._conditionType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _conditionType on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _atkFrequency; int field set from a checked number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__atkFrequency(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._atkFrequency = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _atkFrequency on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _defFrequency; int conversion mirrors _atkFrequency.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__defFrequency(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._defFrequency = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _defFrequency on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _hpChange; int, so a write of -25.6 stores -25.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__hpChange(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._hpChange = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _hpChange on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _probabilityChange; int conversion drops any fraction.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__probabilityChange(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._probabilityChange = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _probabilityChange on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _skillFrequency; int field set from a checked number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__skillFrequency(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._skillFrequency = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skillFrequency on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _immuneBufInfo; string checked with CheckString.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__immuneBufInfo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj._immuneBufInfo = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _immuneBufInfo on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _immuneBufInfoAction; an int despite sharing a prefix with the string
	/// setter above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__immuneBufInfoAction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._immuneBufInfoAction = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _immuneBufInfoAction on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _nBattleSkillInfoBy; int conversion by truncation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__nBattleSkillInfoBy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._nBattleSkillInfoBy = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _nBattleSkillInfoBy on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _battleSkillInfoVec; takes a list object, not a number or string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__battleSkillInfoVec(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			// CheckObject tests slot 2 against List<BattleSkillInfo> before the cast, and the
			// field then refers to that list.
			System.Collections.Generic.List<LuaFramework.BattleSkillInfo> arg0 = (System.Collections.Generic.List<LuaFramework.BattleSkillInfo>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<LuaFramework.BattleSkillInfo>));
			obj._battleSkillInfoVec = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _battleSkillInfoVec on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _battleSkillInfoExtVec; slot 2 must pass CheckObject as a
	/// List&lt;int&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__battleSkillInfoExtVec(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			System.Collections.Generic.List<int> arg0 = (System.Collections.Generic.List<int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<int>));
			obj._battleSkillInfoExtVec = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _battleSkillInfoExtVec on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _battlePassivenessVec; List&lt;int&gt; setter like
	/// _battleSkillInfoExtVec.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__battlePassivenessVec(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			System.Collections.Generic.List<int> arg0 = (System.Collections.Generic.List<int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<int>));
			obj._battlePassivenessVec = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _battlePassivenessVec on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _skills_auto_location; int field set from a checked number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__skills_auto_location(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._skills_auto_location = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _skills_auto_location on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _useTimes; int conversion, so 2.99 stores 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__useTimes(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._useTimes = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _useTimes on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _assignmented_by_fighting; int field set from a checked number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__assignmented_by_fighting(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._assignmented_by_fighting = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _assignmented_by_fighting on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _resertCdByKillCount; int conversion by truncation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__resertCdByKillCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._resertCdByKillCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _resertCdByKillCount on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _hitRateCorrect; float narrowing, so 0.7 stores about 0.69999998807907.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__hitRateCorrect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._hitRateCorrect = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _hitRateCorrect on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _quadrantSequence; int field set from a checked number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__quadrantSequence(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._quadrantSequence = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _quadrantSequence on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _quadrantRadius; float narrowing of the checked double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__quadrantRadius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._quadrantRadius = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _quadrantRadius on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _lev; int conversion, so 10.9 stores 10.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__lev(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._lev = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _lev on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _levAnalysis; string checked with CheckString.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__levAnalysis(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj._levAnalysis = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _levAnalysis on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _intensifyLev; int field set from a checked number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__intensifyLev(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._intensifyLev = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _intensifyLev on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _evolutionLev; int conversion by truncation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__evolutionLev(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._evolutionLev = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _evolutionLev on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _intensifyLevAnalysis; string checked with CheckString.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__intensifyLevAnalysis(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj._intensifyLevAnalysis = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _intensifyLevAnalysis on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _starLevAnalysis; string setter like the other analysis fields.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__starLevAnalysis(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj._starLevAnalysis = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _starLevAnalysis on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _desAnalysis; string checked with CheckString.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__desAnalysis(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj._desAnalysis = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _desAnalysis on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _symbolType; int field set from a checked number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__symbolType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._symbolType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _symbolType on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _enable, one of the two Boolean setters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__enable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			// Slot 2 is read through luaL_checkboolean instead of luaL_checknumber, because this
			// field is a Boolean rather than an int flag.
			Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj._enable = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _enable on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _breakIn_logic; Boolean value read through luaL_checkboolean like
	/// _enable.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__breakIn_logic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj._breakIn_logic = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _breakIn_logic on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _selectType; int conversion truncates toward zero.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__selectType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._selectType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _selectType on a nil value");
		}
	}

	/// <summary>
	/// Write callback for _linkChange, the last setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__linkChange(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattleSequenceSkillInfo obj = (LuaFramework.BattleSequenceSkillInfo)o;
			// Narrowing to float means 0.2 stores about 0.20000000298023, and a value beyond float
			// range such as 1e40 becomes float infinity.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._linkChange = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _linkChange on a nil value");
		}
	}
}
