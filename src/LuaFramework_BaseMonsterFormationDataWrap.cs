/*
 * Exposes BaseMonsterFormationData to Lua through the ToLua binding layer. Register opens a class
 * table for the type and attaches a constructor, a Normalize method, a tostring handler, and a
 * getter and setter for each data field, then closes the table, so every binding has to sit
 * between BeginClass and EndClass. The binding delegates are created once and cached in static
 * fields that every Lua state registering the class shares. Each field accessor reads its receiver
 * from Lua stack slot 1 and converts between Lua numbers and the field's int or float type. Each
 * callback turns a managed exception into a Lua error instead of letting it escape into native
 * code.
 */
using System;
using LuaFramework;
using LuaInterface;

public class LuaFramework_BaseMonsterFormationDataWrap
{
	/// <summary>
	/// Each LuaCSFunction field caches one delegate that is handed to native Lua. Keeping it in a
	/// static field keeps the delegate reachable, so the garbage collector cannot reclaim it while
	/// Lua still holds its function pointer. The fields start null and Register fills each one on
	/// first use.
	/// </summary>
	private static LuaCSFunction normalizeFunction;

	/// <summary>
	/// Delegate for the New constructor binding, which dispatches on argument count rather than
	/// having one delegate per managed constructor.
	/// </summary>
	private static LuaCSFunction newFunction;

	/// <summary>
	/// Delegate for the __tostring metamethod. It wraps ToLua.op_ToString from the library rather
	/// than a method of this class.
	/// </summary>
	private static LuaCSFunction toStringFunction;

	/// <summary>
	/// From here on the delegates come in pairs, one pair per exposed field, and each pair goes to
	/// a single RegVar call in Register.
	/// </summary>
	private static LuaCSFunction getBossTroopidFunction;

	private static LuaCSFunction setBossTroopidFunction;

	private static LuaCSFunction getBossPosFunction;

	private static LuaCSFunction setBossPosFunction;

	private static LuaCSFunction getBosshpFunction;

	private static LuaCSFunction setBosshpFunction;

	/// <summary>
	/// The atkParam pair is the first whose accessors work on a float field. Only the accessor
	/// bodies show whether a pair serves an int or a float.
	/// </summary>
	private static LuaCSFunction getAtkParamFunction;

	private static LuaCSFunction setAtkParamFunction;

	private static LuaCSFunction getDefParamFunction;

	private static LuaCSFunction setDefParamFunction;

	private static LuaCSFunction getMdefParamFunction;

	private static LuaCSFunction setMdefParamFunction;

	private static LuaCSFunction getHpParamFunction;

	private static LuaCSFunction setHpParamFunction;

	private static LuaCSFunction getBossparamFunction;

	private static LuaCSFunction setBossparamFunction;

	private static LuaCSFunction getAtkBossParamFunction;

	private static LuaCSFunction setAtkBossParamFunction;

	private static LuaCSFunction getDefBossParamFunction;

	private static LuaCSFunction setDefBossParamFunction;

	private static LuaCSFunction getMdefBossMdefParamFunction;

	private static LuaCSFunction setMdefBossMdefParamFunction;

	private static LuaCSFunction getSkillLockFunction;

	private static LuaCSFunction setSkillLockFunction;

	private static LuaCSFunction getSkillLvFunction;

	private static LuaCSFunction setSkillLvFunction;

	private static LuaCSFunction getSkillIntensiveFunction;

	private static LuaCSFunction setSkillIntensiveFunction;

	/// <summary>
	/// The weapon delegates repeat a four-field group (the slot id, Lv, InLv and Star) for each of
	/// the slots 1 to 4, in slot order.
	/// </summary>
	private static LuaCSFunction getWeapon1Function;

	private static LuaCSFunction setWeapon1Function;

	private static LuaCSFunction getWeapon1LvFunction;

	private static LuaCSFunction setWeapon1LvFunction;

	private static LuaCSFunction getWeapon1InLvFunction;

	private static LuaCSFunction setWeapon1InLvFunction;

	private static LuaCSFunction getWeapon1StarFunction;

	private static LuaCSFunction setWeapon1StarFunction;

	private static LuaCSFunction getWeapon2Function;

	private static LuaCSFunction setWeapon2Function;

	private static LuaCSFunction getWeapon2LvFunction;

	private static LuaCSFunction setWeapon2LvFunction;

	private static LuaCSFunction getWeapon2InLvFunction;

	private static LuaCSFunction setWeapon2InLvFunction;

	private static LuaCSFunction getWeapon2StarFunction;

	private static LuaCSFunction setWeapon2StarFunction;

	private static LuaCSFunction getWeapon3Function;

	private static LuaCSFunction setWeapon3Function;

	private static LuaCSFunction getWeapon3LvFunction;

	private static LuaCSFunction setWeapon3LvFunction;

	private static LuaCSFunction getWeapon3InLvFunction;

	private static LuaCSFunction setWeapon3InLvFunction;

	private static LuaCSFunction getWeapon3StarFunction;

	private static LuaCSFunction setWeapon3StarFunction;

	private static LuaCSFunction getWeapon4Function;

	private static LuaCSFunction setWeapon4Function;

	private static LuaCSFunction getWeapon4LvFunction;

	private static LuaCSFunction setWeapon4LvFunction;

	private static LuaCSFunction getWeapon4InLvFunction;

	private static LuaCSFunction setWeapon4InLvFunction;

	private static LuaCSFunction getWeapon4StarFunction;

	private static LuaCSFunction setWeapon4StarFunction;

	/// <summary>
	/// The remaining pairs serve battleLv, linkSkillLv and three float fields, and they are
	/// registered last in Register.
	/// </summary>
	private static LuaCSFunction getBattleLvFunction;

	private static LuaCSFunction setBattleLvFunction;

	private static LuaCSFunction getLinkSkillLvFunction;

	private static LuaCSFunction setLinkSkillLvFunction;

	private static LuaCSFunction getLifeTimeFunction;

	private static LuaCSFunction setLifeTimeFunction;

	private static LuaCSFunction getKnowledgeFunction;

	private static LuaCSFunction setKnowledgeFunction;

	private static LuaCSFunction getIntelligenceFunction;

	private static LuaCSFunction setIntelligenceFunction;

	/// <summary>
	/// Builds the Lua class table for BaseMonsterFormationData on state L. Each delegate is created
	/// only if its field is still null, so calling Register for a second LuaState reuses the same
	/// delegate objects instead of allocating new ones.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the class with object as its base type. Every RegFunction and RegVar below
		// attaches to this open class, so they must come before EndClass.
		L.BeginClass(typeof(BaseMonsterFormationData), typeof(object));
		if (normalizeFunction == null)
		{
			normalizeFunction = new LuaCSFunction(Normalize);
		}
		// Normalize is exposed as a method, so Lua calls it as data:Normalize(). The colon syntax
		// passes the instance as the single argument that the wrapper counts.
		L.RegFunction("Normalize", normalizeFunction);
		if (newFunction == null)
		{
			newFunction = new LuaCSFunction(_CreateLuaFramework_BaseMonsterFormationData);
		}
		// One Lua name, New, covers both managed constructors.
		// _CreateLuaFramework_BaseMonsterFormationData picks between them by the number of
		// arguments.
		L.RegFunction("New", newFunction);
		if (toStringFunction == null)
		{
			toStringFunction = new LuaCSFunction(ToLua.op_ToString);
		}
		// Binding __tostring lets tostring(data) and print(data) in Lua produce text for an
		// instance through ToLua's generic handler.
		L.RegFunction("__tostring", toStringFunction);

		if (getBossTroopidFunction == null)
		{
			getBossTroopidFunction = new LuaCSFunction(get_bossTroopid);
		}
		if (setBossTroopidFunction == null)
		{
			setBossTroopidFunction = new LuaCSFunction(set_bossTroopid);
		}
		// RegVar binds one Lua field name to a getter and a setter. Reading data.bossTroopid runs
		// get_bossTroopid, and assigning to it runs set_bossTroopid. The string given here is the
		// name Lua scripts use, so renaming it changes the Lua-side API.
		L.RegVar("bossTroopid", getBossTroopidFunction, setBossTroopidFunction);

		if (getBossPosFunction == null)
		{
			getBossPosFunction = new LuaCSFunction(get_bossPos);
		}
		if (setBossPosFunction == null)
		{
			setBossPosFunction = new LuaCSFunction(set_bossPos);
		}
		L.RegVar("bossPos", getBossPosFunction, setBossPosFunction);

		if (getBosshpFunction == null)
		{
			getBosshpFunction = new LuaCSFunction(get_bosshp);
		}
		if (setBosshpFunction == null)
		{
			setBosshpFunction = new LuaCSFunction(set_bosshp);
		}
		L.RegVar("bosshp", getBosshpFunction, setBosshpFunction);

		if (getAtkParamFunction == null)
		{
			getAtkParamFunction = new LuaCSFunction(get_atkParam);
		}
		if (setAtkParamFunction == null)
		{
			setAtkParamFunction = new LuaCSFunction(set_atkParam);
		}
		// atkParam is the first float-backed field registered. Its accessors use lua_pushnumber
		// and a float cast instead of the integer path used for the fields above.
		L.RegVar("atkParam", getAtkParamFunction, setAtkParamFunction);

		if (getDefParamFunction == null)
		{
			getDefParamFunction = new LuaCSFunction(get_defParam);
		}
		if (setDefParamFunction == null)
		{
			setDefParamFunction = new LuaCSFunction(set_defParam);
		}
		L.RegVar("defParam", getDefParamFunction, setDefParamFunction);

		if (getMdefParamFunction == null)
		{
			getMdefParamFunction = new LuaCSFunction(get_mdefParam);
		}
		if (setMdefParamFunction == null)
		{
			setMdefParamFunction = new LuaCSFunction(set_mdefParam);
		}
		L.RegVar("mdefParam", getMdefParamFunction, setMdefParamFunction);

		if (getHpParamFunction == null)
		{
			getHpParamFunction = new LuaCSFunction(get_hpParam);
		}
		if (setHpParamFunction == null)
		{
			setHpParamFunction = new LuaCSFunction(set_hpParam);
		}
		L.RegVar("hpParam", getHpParamFunction, setHpParamFunction);

		if (getBossparamFunction == null)
		{
			getBossparamFunction = new LuaCSFunction(get_bossparam);
		}
		if (setBossparamFunction == null)
		{
			setBossparamFunction = new LuaCSFunction(set_bossparam);
		}
		L.RegVar("bossparam", getBossparamFunction, setBossparamFunction);

		if (getAtkBossParamFunction == null)
		{
			getAtkBossParamFunction = new LuaCSFunction(get_atkBossParam);
		}
		if (setAtkBossParamFunction == null)
		{
			setAtkBossParamFunction = new LuaCSFunction(set_atkBossParam);
		}
		L.RegVar("atkBossParam", getAtkBossParamFunction, setAtkBossParamFunction);

		if (getDefBossParamFunction == null)
		{
			getDefBossParamFunction = new LuaCSFunction(get_defBossParam);
		}
		if (setDefBossParamFunction == null)
		{
			setDefBossParamFunction = new LuaCSFunction(set_defBossParam);
		}
		L.RegVar("defBossParam", getDefBossParamFunction, setDefBossParamFunction);

		if (getMdefBossMdefParamFunction == null)
		{
			getMdefBossMdefParamFunction = new LuaCSFunction(get_mdefBossMdefParam);
		}
		if (setMdefBossMdefParamFunction == null)
		{
			setMdefBossMdefParamFunction = new LuaCSFunction(set_mdefBossMdefParam);
		}
		// The Lua name is registered exactly as mdefBossMdefParam, so scripts must use this
		// spelling to reach the field.
		L.RegVar("mdefBossMdefParam", getMdefBossMdefParamFunction, setMdefBossMdefParamFunction);

		if (getSkillLockFunction == null)
		{
			getSkillLockFunction = new LuaCSFunction(get_skillLock);
		}
		if (setSkillLockFunction == null)
		{
			setSkillLockFunction = new LuaCSFunction(set_skillLock);
		}
		L.RegVar("skillLock", getSkillLockFunction, setSkillLockFunction);

		if (getSkillLvFunction == null)
		{
			getSkillLvFunction = new LuaCSFunction(get_skillLv);
		}
		if (setSkillLvFunction == null)
		{
			setSkillLvFunction = new LuaCSFunction(set_skillLv);
		}
		L.RegVar("skillLv", getSkillLvFunction, setSkillLvFunction);

		if (getSkillIntensiveFunction == null)
		{
			getSkillIntensiveFunction = new LuaCSFunction(get_skillIntensive);
		}
		if (setSkillIntensiveFunction == null)
		{
			setSkillIntensiveFunction = new LuaCSFunction(set_skillIntensive);
		}
		L.RegVar("skillIntensive", getSkillIntensiveFunction, setSkillIntensiveFunction);

		if (getWeapon1Function == null)
		{
			getWeapon1Function = new LuaCSFunction(get_weapon1);
		}
		if (setWeapon1Function == null)
		{
			setWeapon1Function = new LuaCSFunction(set_weapon1);
		}
		// Each weapon slot registers its id field and then its Lv, InLv and Star fields. A further
		// slot would need one new delegate pair and one RegVar per field in the same shape.
		L.RegVar("weapon1", getWeapon1Function, setWeapon1Function);

		if (getWeapon1LvFunction == null)
		{
			getWeapon1LvFunction = new LuaCSFunction(get_weapon1Lv);
		}
		if (setWeapon1LvFunction == null)
		{
			setWeapon1LvFunction = new LuaCSFunction(set_weapon1Lv);
		}
		L.RegVar("weapon1Lv", getWeapon1LvFunction, setWeapon1LvFunction);

		if (getWeapon1InLvFunction == null)
		{
			getWeapon1InLvFunction = new LuaCSFunction(get_weapon1InLv);
		}
		if (setWeapon1InLvFunction == null)
		{
			setWeapon1InLvFunction = new LuaCSFunction(set_weapon1InLv);
		}
		L.RegVar("weapon1InLv", getWeapon1InLvFunction, setWeapon1InLvFunction);

		if (getWeapon1StarFunction == null)
		{
			getWeapon1StarFunction = new LuaCSFunction(get_weapon1Star);
		}
		if (setWeapon1StarFunction == null)
		{
			setWeapon1StarFunction = new LuaCSFunction(set_weapon1Star);
		}
		L.RegVar("weapon1Star", getWeapon1StarFunction, setWeapon1StarFunction);

		if (getWeapon2Function == null)
		{
			getWeapon2Function = new LuaCSFunction(get_weapon2);
		}
		if (setWeapon2Function == null)
		{
			setWeapon2Function = new LuaCSFunction(set_weapon2);
		}
		L.RegVar("weapon2", getWeapon2Function, setWeapon2Function);

		if (getWeapon2LvFunction == null)
		{
			getWeapon2LvFunction = new LuaCSFunction(get_weapon2Lv);
		}
		if (setWeapon2LvFunction == null)
		{
			setWeapon2LvFunction = new LuaCSFunction(set_weapon2Lv);
		}
		L.RegVar("weapon2Lv", getWeapon2LvFunction, setWeapon2LvFunction);

		if (getWeapon2InLvFunction == null)
		{
			getWeapon2InLvFunction = new LuaCSFunction(get_weapon2InLv);
		}
		if (setWeapon2InLvFunction == null)
		{
			setWeapon2InLvFunction = new LuaCSFunction(set_weapon2InLv);
		}
		L.RegVar("weapon2InLv", getWeapon2InLvFunction, setWeapon2InLvFunction);

		if (getWeapon2StarFunction == null)
		{
			getWeapon2StarFunction = new LuaCSFunction(get_weapon2Star);
		}
		if (setWeapon2StarFunction == null)
		{
			setWeapon2StarFunction = new LuaCSFunction(set_weapon2Star);
		}
		L.RegVar("weapon2Star", getWeapon2StarFunction, setWeapon2StarFunction);

		if (getWeapon3Function == null)
		{
			getWeapon3Function = new LuaCSFunction(get_weapon3);
		}
		if (setWeapon3Function == null)
		{
			setWeapon3Function = new LuaCSFunction(set_weapon3);
		}
		L.RegVar("weapon3", getWeapon3Function, setWeapon3Function);

		if (getWeapon3LvFunction == null)
		{
			getWeapon3LvFunction = new LuaCSFunction(get_weapon3Lv);
		}
		if (setWeapon3LvFunction == null)
		{
			setWeapon3LvFunction = new LuaCSFunction(set_weapon3Lv);
		}
		L.RegVar("weapon3Lv", getWeapon3LvFunction, setWeapon3LvFunction);

		if (getWeapon3InLvFunction == null)
		{
			getWeapon3InLvFunction = new LuaCSFunction(get_weapon3InLv);
		}
		if (setWeapon3InLvFunction == null)
		{
			setWeapon3InLvFunction = new LuaCSFunction(set_weapon3InLv);
		}
		L.RegVar("weapon3InLv", getWeapon3InLvFunction, setWeapon3InLvFunction);

		if (getWeapon3StarFunction == null)
		{
			getWeapon3StarFunction = new LuaCSFunction(get_weapon3Star);
		}
		if (setWeapon3StarFunction == null)
		{
			setWeapon3StarFunction = new LuaCSFunction(set_weapon3Star);
		}
		L.RegVar("weapon3Star", getWeapon3StarFunction, setWeapon3StarFunction);

		if (getWeapon4Function == null)
		{
			getWeapon4Function = new LuaCSFunction(get_weapon4);
		}
		if (setWeapon4Function == null)
		{
			setWeapon4Function = new LuaCSFunction(set_weapon4);
		}
		L.RegVar("weapon4", getWeapon4Function, setWeapon4Function);

		if (getWeapon4LvFunction == null)
		{
			getWeapon4LvFunction = new LuaCSFunction(get_weapon4Lv);
		}
		if (setWeapon4LvFunction == null)
		{
			setWeapon4LvFunction = new LuaCSFunction(set_weapon4Lv);
		}
		L.RegVar("weapon4Lv", getWeapon4LvFunction, setWeapon4LvFunction);

		if (getWeapon4InLvFunction == null)
		{
			getWeapon4InLvFunction = new LuaCSFunction(get_weapon4InLv);
		}
		if (setWeapon4InLvFunction == null)
		{
			setWeapon4InLvFunction = new LuaCSFunction(set_weapon4InLv);
		}
		L.RegVar("weapon4InLv", getWeapon4InLvFunction, setWeapon4InLvFunction);

		if (getWeapon4StarFunction == null)
		{
			getWeapon4StarFunction = new LuaCSFunction(get_weapon4Star);
		}
		if (setWeapon4StarFunction == null)
		{
			setWeapon4StarFunction = new LuaCSFunction(set_weapon4Star);
		}
		L.RegVar("weapon4Star", getWeapon4StarFunction, setWeapon4StarFunction);

		if (getBattleLvFunction == null)
		{
			getBattleLvFunction = new LuaCSFunction(get_battleLv);
		}
		if (setBattleLvFunction == null)
		{
			setBattleLvFunction = new LuaCSFunction(set_battleLv);
		}
		L.RegVar("battleLv", getBattleLvFunction, setBattleLvFunction);

		if (getLinkSkillLvFunction == null)
		{
			getLinkSkillLvFunction = new LuaCSFunction(get_linkSkillLv);
		}
		if (setLinkSkillLvFunction == null)
		{
			setLinkSkillLvFunction = new LuaCSFunction(set_linkSkillLv);
		}
		L.RegVar("linkSkillLv", getLinkSkillLvFunction, setLinkSkillLvFunction);

		if (getLifeTimeFunction == null)
		{
			getLifeTimeFunction = new LuaCSFunction(get_lifeTime);
		}
		if (setLifeTimeFunction == null)
		{
			setLifeTimeFunction = new LuaCSFunction(set_lifeTime);
		}
		// lifeTime, knowledge and intelligence are float-backed, unlike the int-backed battleLv
		// and linkSkillLv registered just before them.
		L.RegVar("lifeTime", getLifeTimeFunction, setLifeTimeFunction);

		if (getKnowledgeFunction == null)
		{
			getKnowledgeFunction = new LuaCSFunction(get_knowledge);
		}
		if (setKnowledgeFunction == null)
		{
			setKnowledgeFunction = new LuaCSFunction(set_knowledge);
		}
		L.RegVar("knowledge", getKnowledgeFunction, setKnowledgeFunction);

		if (getIntelligenceFunction == null)
		{
			getIntelligenceFunction = new LuaCSFunction(get_intelligence);
		}
		if (setIntelligenceFunction == null)
		{
			setIntelligenceFunction = new LuaCSFunction(set_intelligence);
		}
		L.RegVar("intelligence", getIntelligenceFunction, setIntelligenceFunction);
		// Ends the class begun by BeginClass. Any new field binding has to be added above this
		// call to become part of the class.
		L.EndClass();
	}

	/// <summary>
	/// Lua entry point for BaseMonsterFormationData.New. A count of zero arguments builds an
	/// instance with the parameterless constructor, and one argument builds it from a
	/// CopyNpcGroupInfo; any other count raises an error. For example, New() and New(info) each
	/// return one userdata, while New(info, 2) fails with the invalid-arguments message. The
	/// MonoPInvokeCallback attribute lets ahead-of-time compiled runtimes hand this static method
	/// to native Lua as a callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLuaFramework_BaseMonsterFormationData(IntPtr L)
	{
		int result;
		try
		{
			// When a C function is entered, the Lua stack holds only the call's arguments, so its
			// height equals the argument count.
			int num = LuaDLL.lua_gettop(L);
			bool flag = num == 0;
			if (flag)
			{
				BaseMonsterFormationData o = new BaseMonsterFormationData();
				// The new object is pushed as userdata. The result value 1 tells Lua that one
				// return value is on the stack.
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				bool flag2 = num == 1;
				if (flag2)
				{
					// CheckObject validates slot 1 against CopyNpcGroupInfo before the copying
					// constructor runs, and a mismatched type becomes a Lua error.
					CopyNpcGroupInfo source = (CopyNpcGroupInfo)ToLua.CheckObject<CopyNpcGroupInfo>(L, 1);
					BaseMonsterFormationData o2 = new BaseMonsterFormationData(source);
					ToLua.PushObject(L, o2);
					result = 1;
				}
				else
				{
					// Argument counts other than zero or one land here. luaL_throw raises the
					// message as a Lua error, and its return value is passed back as this
					// callback's result.
					result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.BaseMonsterFormationData.New");
				}
			}
		}
		catch (Exception e)
		{
			// Any managed exception thrown inside the try, including one from either constructor,
			// is handed to toluaL_exception. That converts it into a Lua error instead of letting
			// it unwind through native Lua frames.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Lua-callable wrapper for the instance's Normalize. It requires exactly one stack value, the
	/// receiver, so data:Normalize() passes while data:Normalize(1) fails the count check. It
	/// returns 0 because nothing is pushed, and later getter calls on the same userdata read the
	/// object's state as Normalize left it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Normalize(IntPtr L)
	{
		int result;
		try
		{
			// The count is checked before the receiver is fetched, so a wrong number of arguments
			// fails with a count error rather than a type error.
			ToLua.CheckArgsCount(L, 1);
			// Unlike the field accessors, this call uses CheckObject, which validates the type of
			// slot 1 instead of casting it directly.
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)ToLua.CheckObject<BaseMonsterFormationData>(L, 1);
			baseMonsterFormationData.Normalize();
			result = 0;
		}
		catch (Exception e)
		{
			// No receiver or field message is passed here, only the exception, because the failure
			// may come from the count or type check as well as from Normalize.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter behind data.bossTroopid. Slot 1 holds the receiver, the int field is pushed with
	/// lua_pushinteger, and the result count is 1. Any int fits exactly in a Lua number, so a
	/// stored 40213 reads back unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_bossTroopid(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass the receiver to toluaL_exception.
		// It stays null if ToObject itself threw.
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// This is a plain cast. A null receiver passes the cast and then fails at the field
			// read with a NullReferenceException. A userdata of another type fails the cast with
			// an InvalidCastException. Both reach the catch below.
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int bossTroopid = baseMonsterFormationData.bossTroopid;
			LuaDLL.lua_pushinteger(L, bossTroopid);
			result = 1;
		}
		catch (Exception e)
		{
			// The message names bossTroopid, so an error raised while reading this field on a nil
			// receiver mentions the field. The setter reuses the same text.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index bossTroopid on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same pattern as get_bossTroopid, applied to bossPos. The value crosses as an integer, so a
	/// stored 3 reads as 3 in Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_bossPos(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int bossPos = baseMonsterFormationData.bossPos;
			LuaDLL.lua_pushinteger(L, bossPos);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index bossPos on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads bosshp as an int. Values such as -1 or 0 pass through unchanged because neither
	/// accessor checks the range.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_bosshp(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int bosshp = baseMonsterFormationData.bosshp;
			LuaDLL.lua_pushinteger(L, bosshp);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index bosshp on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Float getter. The field is widened to double before lua_pushnumber. Widening is exact, but
	/// the float itself holds limited precision, so a value set from Lua as 0.1 reads back as
	/// 0.10000000149011612.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_atkParam(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			float atkParam = baseMonsterFormationData.atkParam;
			// The cast to double loses nothing. Any rounding already happened when set_atkParam
			// narrowed the value to a float.
			LuaDLL.lua_pushnumber(L, (double)atkParam);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index atkParam on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Float getter for defParam, following the atkParam pattern. Values representable as floats,
	/// such as 1.5 or 2.25, read back exactly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_defParam(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			float defParam = baseMonsterFormationData.defParam;
			LuaDLL.lua_pushnumber(L, (double)defParam);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index defParam on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads mdefParam. As with the other float getters, a receiver of the wrong type ends in the
	/// catch with the mdefParam message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mdefParam(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			float mdefParam = baseMonsterFormationData.mdefParam;
			LuaDLL.lua_pushnumber(L, (double)mdefParam);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mdefParam on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads hpParam as a float widened to double. A value set from Lua as 0.2 reads back as
	/// 0.20000000298023224 because it was rounded to a float when stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_hpParam(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			float hpParam = baseMonsterFormationData.hpParam;
			LuaDLL.lua_pushnumber(L, (double)hpParam);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index hpParam on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Float getter for bossparam. Only the number is pushed, not a reference, so changing that
	/// number in Lua does not alter the managed field until the setter is used.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_bossparam(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			float bossparam = baseMonsterFormationData.bossparam;
			LuaDLL.lua_pushnumber(L, (double)bossparam);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index bossparam on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads atkBossParam. The result count 1 matches the single lua_pushnumber call; a different
	/// count would make Lua take the wrong stack values as results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_atkBossParam(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			float atkBossParam = baseMonsterFormationData.atkBossParam;
			LuaDLL.lua_pushnumber(L, (double)atkBossParam);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index atkBossParam on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads defBossParam. A negative value such as -0.5 is pushed as it is, since neither accessor
	/// limits the range.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_defBossParam(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			float defBossParam = baseMonsterFormationData.defBossParam;
			LuaDLL.lua_pushnumber(L, (double)defBossParam);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index defBossParam on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads mdefBossMdefParam. The catch message carries the same name, so Lua errors for this
	/// field mention it in full.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mdefBossMdefParam(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			float mdefBossMdefParam = baseMonsterFormationData.mdefBossMdefParam;
			LuaDLL.lua_pushnumber(L, (double)mdefBossMdefParam);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mdefBossMdefParam on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Integer getter for skillLock. The code goes back to lua_pushinteger here because this field
	/// is an int, not a float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_skillLock(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int skillLock = baseMonsterFormationData.skillLock;
			LuaDLL.lua_pushinteger(L, skillLock);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index skillLock on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads skillLv as an int. A level assigned from Lua as 4.8 reads back as 4, because
	/// set_skillLv truncated it when it was stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_skillLv(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int skillLv = baseMonsterFormationData.skillLv;
			LuaDLL.lua_pushinteger(L, skillLv);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index skillLv on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads skillIntensive. Like the other field getters, it pushes one value, returns 1, and does
	/// not modify the receiver in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_skillIntensive(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int skillIntensive = baseMonsterFormationData.skillIntensive;
			LuaDLL.lua_pushinteger(L, skillIntensive);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index skillIntensive on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for the first of four weapon slots. get_weapon2 to get_weapon4 repeat this body with
	/// only the field and the message changed, so a change to one slot's handling needs the same
	/// change in the others.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_weapon1(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon = baseMonsterFormationData.weapon1;
			LuaDLL.lua_pushinteger(L, weapon);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon1 on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads weapon1Lv and pairs with set_weapon1Lv under the Lua name weapon1Lv registered in
	/// Register.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_weapon1Lv(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon1Lv = baseMonsterFormationData.weapon1Lv;
			LuaDLL.lua_pushinteger(L, weapon1Lv);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon1Lv on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads weapon1InLv as an int. Reading it before any assignment returns whatever value the
	/// constructor left in the field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_weapon1InLv(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon1InLv = baseMonsterFormationData.weapon1InLv;
			LuaDLL.lua_pushinteger(L, weapon1InLv);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon1InLv on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads weapon1Star. Because it arrives as an exact integer, a Lua comparison such as
	/// data.weapon1Star == 5 compares whole numbers without rounding concerns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_weapon1Star(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon1Star = baseMonsterFormationData.weapon1Star;
			LuaDLL.lua_pushinteger(L, weapon1Star);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon1Star on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Second weapon slot. It is identical to get_weapon1 apart from the field it reads and its
	/// message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_weapon2(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon = baseMonsterFormationData.weapon2;
			LuaDLL.lua_pushinteger(L, weapon);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon2 on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads weapon2Lv with the same int path as weapon1Lv.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_weapon2Lv(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon2Lv = baseMonsterFormationData.weapon2Lv;
			LuaDLL.lua_pushinteger(L, weapon2Lv);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon2Lv on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads weapon2InLv. A receiver of another type fails at the cast and reports the weapon2InLv
	/// message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_weapon2InLv(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon2InLv = baseMonsterFormationData.weapon2InLv;
			LuaDLL.lua_pushinteger(L, weapon2InLv);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon2InLv on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads weapon2Star, the last field of the second slot group.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_weapon2Star(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon2Star = baseMonsterFormationData.weapon2Star;
			LuaDLL.lua_pushinteger(L, weapon2Star);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon2Star on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Third weapon slot. Its id field is pushed as an int exactly like slots 1 and 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_weapon3(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon = baseMonsterFormationData.weapon3;
			LuaDLL.lua_pushinteger(L, weapon);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon3 on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads weapon3Lv and returns one value on the Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_weapon3Lv(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon3Lv = baseMonsterFormationData.weapon3Lv;
			LuaDLL.lua_pushinteger(L, weapon3Lv);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon3Lv on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads weapon3InLv. The error text names weapon3InLv so a failure points to this slot and
	/// field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_weapon3InLv(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon3InLv = baseMonsterFormationData.weapon3InLv;
			LuaDLL.lua_pushinteger(L, weapon3InLv);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon3InLv on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads weapon3Star and closes the third slot's group of four getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_weapon3Star(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon3Star = baseMonsterFormationData.weapon3Star;
			LuaDLL.lua_pushinteger(L, weapon3Star);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon3Star on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Fourth and last weapon slot in this wrapper. It mirrors get_weapon1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_weapon4(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon = baseMonsterFormationData.weapon4;
			LuaDLL.lua_pushinteger(L, weapon);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon4 on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads weapon4Lv with the integer push used by every Lv getter here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_weapon4Lv(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon4Lv = baseMonsterFormationData.weapon4Lv;
			LuaDLL.lua_pushinteger(L, weapon4Lv);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon4Lv on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads weapon4InLv. A stored 0 reads as 0, since no default is substituted on the way out.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_weapon4InLv(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon4InLv = baseMonsterFormationData.weapon4InLv;
			LuaDLL.lua_pushinteger(L, weapon4InLv);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon4InLv on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads weapon4Star, the final field of the weapon groups.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_weapon4Star(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon4Star = baseMonsterFormationData.weapon4Star;
			LuaDLL.lua_pushinteger(L, weapon4Star);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon4Star on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads battleLv as an int. It shares the int getter pattern with skillLv and linkSkillLv.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_battleLv(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int battleLv = baseMonsterFormationData.battleLv;
			LuaDLL.lua_pushinteger(L, battleLv);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index battleLv on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads linkSkillLv. The value is copied out, so incrementing it in Lua needs an assignment
	/// back through set_linkSkillLv to take effect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_linkSkillLv(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int linkSkillLv = baseMonsterFormationData.linkSkillLv;
			LuaDLL.lua_pushinteger(L, linkSkillLv);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index linkSkillLv on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Float getter for lifeTime. A value stored as 2.5 reads back as exactly 2.5, because 2.5 is
	/// representable as a float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_lifeTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			float lifeTime = baseMonsterFormationData.lifeTime;
			LuaDLL.lua_pushnumber(L, (double)lifeTime);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index lifeTime on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads knowledge as a float widened to double. Fractional values written from Lua may come
	/// back with extra digits from float rounding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_knowledge(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			float knowledge = baseMonsterFormationData.knowledge;
			LuaDLL.lua_pushnumber(L, (double)knowledge);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index knowledge on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads intelligence, the last getter. Like the other float getters, it uses lua_pushnumber
	/// rather than lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_intelligence(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			float intelligence = baseMonsterFormationData.intelligence;
			LuaDLL.lua_pushnumber(L, (double)intelligence);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index intelligence on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter behind data.bossTroopid = v. Slot 1 holds the receiver and slot 2 the assigned value.
	/// luaL_checknumber requires a number, and the cast to int truncates toward zero, so 7.9 stores
	/// 7 and -1.5 stores -1. It returns 0 because an assignment yields no results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_bossTroopid(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			// If slot 2 holds no number, luaL_checknumber raises an argument error before the
			// assignment below runs, so the field keeps its previous value. A double outside the
			// int range converts to an unspecified value in C#'s default unchecked context.
			int bossTroopid = (int)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.bossTroopid = bossTroopid;
			result = 0;
		}
		catch (Exception e)
		{
			// Shares its message with get_bossTroopid, so read and write failures on this field
			// report the same text.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index bossTroopid on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores bossPos. In standard Lua, luaL_checknumber also accepts a numeric string, so
	/// assigning "2" stores 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_bossPos(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int bossPos = (int)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.bossPos = bossPos;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index bossPos on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores bosshp after truncation, so 99.99 becomes 99. Rounding to the nearest value has to
	/// happen in Lua before the assignment.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_bosshp(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int bosshp = (int)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.bosshp = bosshp;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index bosshp on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Float setter. luaL_checknumber yields a double, which the cast rounds to the nearest float,
	/// so 0.1 is stored as about 0.100000001 and get_atkParam later reads back 0.10000000149011612.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_atkParam(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			// This cast rounds instead of truncating, so the fractional part survives, unlike in
			// the int setters above.
			float atkParam = (float)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.atkParam = atkParam;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index atkParam on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores defParam as a float. A value such as 1e40 exceeds the float range and becomes
	/// positive infinity after the cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_defParam(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			float defParam = (float)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.defParam = defParam;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index defParam on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores mdefParam. The receiver is cast without a type check, so a userdata of another type
	/// ends in the catch with the mdefParam message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mdefParam(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			float mdefParam = (float)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.mdefParam = mdefParam;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mdefParam on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores hpParam. Assigning 0.2 stores 0.20000000298023224, which is what get_hpParam then
	/// returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_hpParam(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			float hpParam = (float)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.hpParam = hpParam;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index hpParam on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores bossparam. Assigning a non-number such as a table raises an argument error from
	/// luaL_checknumber and leaves the field unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_bossparam(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			float bossparam = (float)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.bossparam = bossparam;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index bossparam on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores atkBossParam. It returns 0 because nothing is pushed back onto the Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_atkBossParam(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			float atkBossParam = (float)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.atkBossParam = atkBossParam;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index atkBossParam on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores defBossParam. Negative values are accepted, since no range check sits between the
	/// cast and the assignment.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_defBossParam(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			float defBossParam = (float)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.defBossParam = defBossParam;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index defBossParam on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores mdefBossMdefParam as a float. Like the other setters, it writes straight to the
	/// managed field, so the new value is visible to C# code at once.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mdefBossMdefParam(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			float mdefBossMdefParam = (float)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.mdefBossMdefParam = mdefBossMdefParam;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mdefBossMdefParam on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Integer setter for skillLock. Assigning 1.0 stores 1, and assigning 0.99 stores 0, because
	/// the cast truncates.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_skillLock(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int skillLock = (int)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.skillLock = skillLock;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index skillLock on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores skillLv. Assigning 4.8 stores 4, which explains the value get_skillLv returns
	/// afterwards.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_skillLv(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int skillLv = (int)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.skillLv = skillLv;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index skillLv on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores skillIntensive. Truncation toward zero means -0.5 stores 0, not -1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_skillIntensive(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int skillIntensive = (int)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.skillIntensive = skillIntensive;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index skillIntensive on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores the first weapon slot's id. The set_weapon2 to set_weapon4 bodies repeat this one, so
	/// a change here needs the same change in the other slots.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_weapon1(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon = (int)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.weapon1 = weapon;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon1 on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores weapon1Lv as a truncated int. 10.5 stores 10.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_weapon1Lv(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon1Lv = (int)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.weapon1Lv = weapon1Lv;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon1Lv on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores weapon1InLv. The value is read from slot 2; index 1 is reserved for the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_weapon1InLv(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon1InLv = (int)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.weapon1InLv = weapon1InLv;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon1InLv on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores weapon1Star. A missing value (nil in slot 2) raises an argument error and leaves the
	/// stars unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_weapon1Star(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon1Star = (int)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.weapon1Star = weapon1Star;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon1Star on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores the second weapon slot's id, mirroring set_weapon1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_weapon2(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon = (int)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.weapon2 = weapon;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon2 on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores weapon2Lv with the same truncating conversion used by the other Lv setters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_weapon2Lv(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon2Lv = (int)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.weapon2Lv = weapon2Lv;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon2Lv on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores weapon2InLv. A numeric string such as "3" is accepted and stored as 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_weapon2InLv(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon2InLv = (int)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.weapon2InLv = weapon2InLv;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon2InLv on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores weapon2Star, the last field of the second slot group.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_weapon2Star(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon2Star = (int)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.weapon2Star = weapon2Star;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon2Star on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores the third weapon slot's id as a truncated int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_weapon3(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon = (int)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.weapon3 = weapon;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon3 on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores weapon3Lv. It returns 0 results like every setter in this wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_weapon3Lv(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon3Lv = (int)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.weapon3Lv = weapon3Lv;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon3Lv on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores weapon3InLv. The error text names weapon3InLv so a failed write points to this slot
	/// and field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_weapon3InLv(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon3InLv = (int)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.weapon3InLv = weapon3InLv;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon3InLv on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores weapon3Star and closes the third slot's group of setters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_weapon3Star(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon3Star = (int)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.weapon3Star = weapon3Star;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon3Star on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores the fourth weapon slot's id, the last slot handled here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_weapon4(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon = (int)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.weapon4 = weapon;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon4 on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores weapon4Lv. 7.999 stores 7, because truncation ignores how close the value is to the
	/// next integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_weapon4Lv(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon4Lv = (int)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.weapon4Lv = weapon4Lv;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon4Lv on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores weapon4InLv through the shared int conversion.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_weapon4InLv(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon4InLv = (int)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.weapon4InLv = weapon4InLv;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon4InLv on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores weapon4Star, the final weapon field setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_weapon4Star(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int weapon4Star = (int)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.weapon4Star = weapon4Star;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weapon4Star on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores battleLv as a truncated int. 30.6 stores 30.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_battleLv(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int battleLv = (int)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.battleLv = battleLv;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index battleLv on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores linkSkillLv. Writing back a value read from get_linkSkillLv is lossless, since that
	/// value is already an integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_linkSkillLv(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			int linkSkillLv = (int)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.linkSkillLv = linkSkillLv;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index linkSkillLv on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Float setter for lifeTime. 2.5 is stored exactly, while 0.3 is rounded to the nearest float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_lifeTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			float lifeTime = (float)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.lifeTime = lifeTime;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index lifeTime on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores knowledge as a float. A non-number argument stops the call before the field is
	/// touched.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_knowledge(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			float knowledge = (float)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.knowledge = knowledge;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index knowledge on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores intelligence, the last setter. It follows the float path: check the number, narrow it
	/// to float, assign, then return 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_intelligence(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BaseMonsterFormationData baseMonsterFormationData = (BaseMonsterFormationData)obj;
			float intelligence = (float)LuaDLL.luaL_checknumber(L, 2);
			baseMonsterFormationData.intelligence = intelligence;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index intelligence on a nil value");
		}
		return result;
	}
}
