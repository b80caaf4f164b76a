/*
 * Exposes LuaFramework.BattlefieldLogic to Lua scripts through ToLua. Register builds one Lua
 * class table, derived from the MonoBehaviour binding, and binds each exported method, the
 * equality and tostring metamethods, and the field and property accessors to static callbacks.
 * Each callback reads its arguments from the Lua stack by position, with the BattlefieldLogic
 * instance at index 1, converts and type-checks them, calls the C# member, pushes any results and
 * returns how many values it pushed. Methods that take a ref parameter hand Lua both the return
 * value and the updated argument. Exceptions are caught in every callback and turned into Lua
 * errors so they do not unwind across the native call boundary.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static members: Register plus one callback per exported method, getter and setter,
/// all taking the raw lua_State pointer and returning the number of pushed results.
/// </summary>
public class LuaFramework_BattlefieldLogicWrap
{
    /// <summary>
    /// The class exists in Lua only after this has run, so it must be called during Lua state setup
    /// before any script touches BattlefieldLogic members. The quoted strings are the names Lua
    /// code uses. The second argument of each RegFunction or RegVar is the C# callback behind that
    /// name, so renaming one side alone breaks the binding.
    /// </summary>
    public static void Register(LuaState L)
    {
		// Every RegFunction and RegVar call must sit between BeginClass and EndClass. Passing
		// MonoBehaviour as the base lets Lua lookups that miss on this table continue into the
		// registered MonoBehaviour binding.
		L.BeginClass(typeof(LuaFramework.BattlefieldLogic), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("SetBattleManager", SetBattleManager);
		L.RegFunction("BattleOver", BattleOver);
		L.RegFunction("Artifact_Embattle", Artifact_Embattle);
		L.RegFunction("OnInitBuildingData", OnInitBuildingData);
		L.RegFunction("ReadyFight", ReadyFight);
		L.RegFunction("Attend_A_War_Logic", Attend_A_War_Logic);
		L.RegFunction("Attend_A_War_Logic_Start", Attend_A_War_Logic_Start);
		L.RegFunction("StartFight", StartFight);
		L.RegFunction("GetSkip", GetSkip);
		L.RegFunction("SetSkip", SetSkip);
		L.RegFunction("SetTimeScale", SetTimeScale);
		L.RegFunction("SetAutoSkill", SetAutoSkill);
		L.RegFunction("SetPause", SetPause);
		L.RegFunction("GetBattleGridManager", GetBattleGridManager);
		L.RegFunction("GetBattleUnitMap", GetBattleUnitMap);
		L.RegFunction("GetHero", GetHero);
		L.RegFunction("GetHeroScript", GetHeroScript);
		L.RegFunction("GetGoal", GetGoal);
		L.RegFunction("GetGoalLink", GetGoalLink);
		L.RegFunction("GetBattleEndingConditiont_Type", GetBattleEndingConditiont_Type);
		L.RegFunction("GetBattleEndingConditiont_FightingTime", GetBattleEndingConditiont_FightingTime);
		L.RegFunction("GetBattleFightingTime", GetBattleFightingTime);
		L.RegFunction("SetGoalLinkInfo", SetGoalLinkInfo);
		L.RegFunction("SetGoalInfo", SetGoalInfo);
		L.RegFunction("SetSelectUnitInfo", SetSelectUnitInfo);
		L.RegFunction("AddOneCProjectile", AddOneCProjectile);
		L.RegFunction("RemoveOneCProjectile", RemoveOneCProjectile);
		L.RegFunction("PlayFightIdle", PlayFightIdle);
		L.RegFunction("ReplyStageCameraLutify", ReplyStageCameraLutify);
		L.RegFunction("PlayRoars", PlayRoars);
		// Exposes the instance's DoLuaString method. The Lua string is checked with
		// ToLua.CheckString in the callback and passed straight through.
		L.RegFunction("DoLuaString", DoLuaString);
		L.RegFunction("UserInput_Key", UserInput_Key);
		L.RegFunction("DrawMesh", DrawMesh);
		L.RegFunction("DrawRect", DrawRect);
		L.RegFunction("DrawRound", DrawRound);
		L.RegFunction("DrawSector", DrawSector);
		L.RegFunction("CollectRound", CollectRound);
		L.RegFunction("FindUnit_By_ID", FindUnit_By_ID);
		L.RegFunction("TroopWipeOutEvent", TroopWipeOutEvent);
		L.RegFunction("UnitDeadEvent", UnitDeadEvent);
		L.RegFunction("UpdateAttributeTypeCount", UpdateAttributeTypeCount);
		L.RegFunction("GetCurAttributeCountByType", GetCurAttributeCountByType);
		L.RegFunction("UpdateSequelaeTypeCount", UpdateSequelaeTypeCount);
		L.RegFunction("GetCurSequelaeCountByType", GetCurSequelaeCountByType);
		L.RegFunction("SetMaxRadius", SetMaxRadius);
		L.RegFunction("GetAllEnergyTowerHpPercent", GetAllEnergyTowerHpPercent);
		L.RegFunction("UpdateProfessionalRestraintDic", UpdateProfessionalRestraintDic);
		L.RegFunction("UpdateProfessionalBeRestraintDic", UpdateProfessionalBeRestraintDic);
		L.RegFunction("UpdateDespicable", UpdateDespicable);
		// Maps Lua's == on two wrapped objects to op_Equality, so the comparison follows
		// UnityEngine.Object equality rather than raw userdata identity.
		L.RegFunction("__eq", op_Equality);
		// Uses ToLua's shared tostring handler instead of a class-specific one.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a Lua field name with a getter and a setter. Reading the field in Lua
		// runs the getter; assigning it runs the setter.
		L.RegVar("m_AmbushManager", get_m_AmbushManager, set_m_AmbushManager);
		L.RegVar("m_BuildingManager", get_m_BuildingManager, set_m_BuildingManager);
		L.RegVar("m_skillLogic", get_m_skillLogic, set_m_skillLogic);
		L.RegVar("m_battleGridMgr", get_m_battleGridMgr, set_m_battleGridMgr);
		L.RegVar("m_SupportDic", get_m_SupportDic, set_m_SupportDic);
		L.RegVar("m_BattlefieldReports", get_m_BattlefieldReports, set_m_BattlefieldReports);
		L.RegVar("bDrawLine", get_bDrawLine, set_bDrawLine);
		L.RegVar("bDrawRect", get_bDrawRect, set_bDrawRect);
		L.RegVar("rectPos1", get_rectPos1, set_rectPos1);
		L.RegVar("rectPos2", get_rectPos2, set_rectPos2);
		L.RegVar("rectPos3", get_rectPos3, set_rectPos3);
		L.RegVar("rectPos4", get_rectPos4, set_rectPos4);
		L.RegVar("bDrawRound", get_bDrawRound, set_bDrawRound);
		L.RegVar("roundCenter", get_roundCenter, set_roundCenter);
		L.RegVar("roundRadius", get_roundRadius, set_roundRadius);
		L.RegVar("bDrawSector", get_bDrawSector, set_bDrawSector);
		L.RegVar("sectorCenter", get_sectorCenter, set_sectorCenter);
		L.RegVar("forwardVec", get_forwardVec, set_forwardVec);
		L.RegVar("senderR", get_senderR, set_senderR);
		L.RegVar("sectorRadius", get_sectorRadius, set_sectorRadius);
		L.RegVar("sectorAngle", get_sectorAngle, set_sectorAngle);
		L.RegVar("sectorEndPos1", get_sectorEndPos1, set_sectorEndPos1);
		L.RegVar("sectorEndPos2", get_sectorEndPos2, set_sectorEndPos2);
		L.RegVar("TroopObjDic", get_TroopObjDic, set_TroopObjDic);
		// A null setter makes the member read-only from Lua, so assigning CommonSkillsLogic,
		// AmbushDic, BuildingDic, the two restraint dictionaries, DespicableCamp, the damage
		// values or HeroBehaviorMgr from a script raises an error.
		L.RegVar("CommonSkillsLogic", get_CommonSkillsLogic, null);
		L.RegVar("AmbushDic", get_AmbushDic, null);
		L.RegVar("BuildingDic", get_BuildingDic, null);
		L.RegVar("IsOverFight", get_IsOverFight, set_IsOverFight);
		L.RegVar("ProfessionalRestraintDic", get_ProfessionalRestraintDic, null);
		L.RegVar("ProfessionalBeRestraintDic", get_ProfessionalBeRestraintDic, null);
		L.RegVar("DespicableCamp", get_DespicableCamp, null);
		L.RegVar("DamageAddition", get_DamageAddition, null);
		L.RegVar("DamageReduction", get_DamageReduction, null);
		L.RegVar("HeroBehaviorMgr", get_HeroBehaviorMgr, null);
		L.RegVar("ReadyFight_Bool", get_ReadyFight_Bool, set_ReadyFight_Bool);
		L.RegVar("StartFight_Bool", get_StartFight_Bool, set_StartFight_Bool);
		L.RegVar("OverFight", get_OverFight, set_OverFight);
		L.RegVar("FightResult", get_FightResult, set_FightResult);
		L.RegVar("Pause", get_Pause, set_Pause);
		L.RegVar("Hero_Use_Skill_ID_Int", get_Hero_Use_Skill_ID_Int, set_Hero_Use_Skill_ID_Int);
		L.RegVar("SupportDic", get_SupportDic, set_SupportDic);
		L.RegVar("SkipStatus", get_SkipStatus, set_SkipStatus);
		L.EndClass();
    }
	
	/// <summary>
	/// MonoPInvokeCallback marks the static method as a native-callable Lua C function. AOT
	/// platforms need this attribute before the method can be handed to the Lua runtime as a
	/// delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBattleManager(IntPtr L)
	{
		// The whole body runs inside try, so any exception from argument checks or from
		// BattlefieldLogic itself becomes a Lua error rather than escaping into native code.
		try
		{
			// A colon call such as logic:SetBattleManager(mgr) puts two values on the stack, the
			// instance and the argument. Any other count is rejected before either is read.
			ToLua.CheckArgsCount(L, 2);
			// CheckObject raises an error when index 1 is not a BattlefieldLogic, which catches a
			// dot call that leaves out self.
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			LuaFramework.BattleManager arg0 = (LuaFramework.BattleManager)ToLua.CheckObject<LuaFramework.BattleManager>(L, 2);
			// No return value is pushed, so the callback returns 0 and the Lua call yields
			// nothing.
			obj.SetBattleManager(arg0);
			return 0;
		}
		catch(Exception e)
		{
			// toluaL_exception raises the caught exception as a Lua error. Its return value is
			// only passed back to keep the C function signature.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Forwards BattleOver with one integer and one boolean taken from stack slots 2 and 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BattleOver(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			// luaL_checknumber returns a double, and the int cast truncates toward zero, so a Lua
			// 2.9 reaches BattleOver as 2 and -1.5 as -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// luaL_checkboolean expects a real Lua boolean in slot 3 instead of treating any value
			// by truthiness.
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.BattleOver(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Takes no arguments besides the instance, so exactly one stack value is accepted.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Artifact_Embattle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			obj.Artifact_Embattle();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Passes building data and a battle manager, each type-checked against its own class before
	/// the call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnInitBuildingData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			LuaFramework.BuildingsData arg0 = (LuaFramework.BuildingsData)ToLua.CheckObject<LuaFramework.BuildingsData>(L, 2);
			LuaFramework.BattleManager arg1 = (LuaFramework.BattleManager)ToLua.CheckObject<LuaFramework.BattleManager>(L, 3);
			obj.OnInitBuildingData(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// The widest fixed-arity binding: the instance plus eight arguments, so CheckArgsCount expects
	/// 9.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadyFight(IntPtr L)
	{
		try
		{
			// The count must be exact. A Lua call that leaves off the trailing lord value fails
			// here instead of letting ReadyFight see a default.
			ToLua.CheckArgsCount(L, 9);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			LuaFramework.BattleManager arg0 = (LuaFramework.BattleManager)ToLua.CheckObject<LuaFramework.BattleManager>(L, 2);
			// Generic collection types go through the non-generic CheckObject overload with an
			// explicit typeof, so the userdata must be this exact dictionary type with string keys
			// and CAmbush values.
			System.Collections.Generic.Dictionary<string,CAmbush> arg1 = (System.Collections.Generic.Dictionary<string,CAmbush>)ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.Dictionary<string,CAmbush>));
			// Slots 4 and 5 carry two separate weapon lists of the same type; their order on the
			// Lua side decides which list becomes which argument.
			System.Collections.Generic.List<LuaFramework.WeaponData> arg2 = (System.Collections.Generic.List<LuaFramework.WeaponData>)ToLua.CheckObject(L, 4, typeof(System.Collections.Generic.List<LuaFramework.WeaponData>));
			System.Collections.Generic.List<LuaFramework.WeaponData> arg3 = (System.Collections.Generic.List<LuaFramework.WeaponData>)ToLua.CheckObject(L, 5, typeof(System.Collections.Generic.List<LuaFramework.WeaponData>));
			// Slots 6 and 7 likewise carry two GodData values in the order ReadyFight declares
			// them.
			LuaFramework.GodData arg4 = (LuaFramework.GodData)ToLua.CheckObject<LuaFramework.GodData>(L, 6);
			LuaFramework.GodData arg5 = (LuaFramework.GodData)ToLua.CheckObject<LuaFramework.GodData>(L, 7);
			// LordStruct is read through StackTraits rather than CheckObject, which gives the
			// struct its own read path from the Lua stack.
			LuaFramework.LordStruct arg6 = StackTraits<LuaFramework.LordStruct>.Check(L, 8);
			LuaFramework.LordStruct arg7 = StackTraits<LuaFramework.LordStruct>.Check(L, 9);
			obj.ReadyFight(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Dispatches on the number of stack values because Attend_A_War_Logic has four C# overloads.
	/// Each branch passes the troop by ref and returns both the boolean result and the troop value
	/// left after the call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Attend_A_War_Logic(IntPtr L)
	{
		try
		{
			// lua_gettop counts every argument including self, so 2 means the troop alone, 3 adds
			// a boolean, 4 adds a SceneName, and 5 adds a CUnit.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
				LuaFramework.CTroop arg0 = (LuaFramework.CTroop)ToLua.CheckObject<LuaFramework.CTroop>(L, 2);
				// The ref argument lets the C# method replace the troop it was given. Lua sees
				// that replacement only through the second return value, as in local ok, troop =
				// logic:Attend_A_War_Logic(troop, true).
				bool o = obj.Attend_A_War_Logic(ref arg0);
				LuaDLL.lua_pushboolean(L, o);
				// The troop is pushed after the boolean, and the callback returns 2, so the result
				// always comes first and the troop second.
				ToLua.Push(L, arg0);
				return 2;
			}
			else if (count == 3)
			{
				LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
				LuaFramework.CTroop arg0 = (LuaFramework.CTroop)ToLua.CheckObject<LuaFramework.CTroop>(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				bool o = obj.Attend_A_War_Logic(ref arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				ToLua.Push(L, arg0);
				return 2;
			}
			else if (count == 4)
			{
				LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
				LuaFramework.CTroop arg0 = (LuaFramework.CTroop)ToLua.CheckObject<LuaFramework.CTroop>(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				// SceneName is read with the typeof form of CheckObject and unboxed by the cast,
				// so slot 4 must hold a value ToLua maps to that type.
				SceneName arg2 = (SceneName)ToLua.CheckObject(L, 4, typeof(SceneName));
				bool o = obj.Attend_A_War_Logic(ref arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				ToLua.Push(L, arg0);
				return 2;
			}
			else if (count == 5)
			{
				LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
				LuaFramework.CTroop arg0 = (LuaFramework.CTroop)ToLua.CheckObject<LuaFramework.CTroop>(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				SceneName arg2 = (SceneName)ToLua.CheckObject(L, 4, typeof(SceneName));
				// The five-value form adds a CUnit in slot 5. The other checks repeat those of the
				// shorter forms.
				LuaFramework.CUnit arg3 = (LuaFramework.CUnit)ToLua.CheckObject<LuaFramework.CUnit>(L, 5);
				bool o = obj.Attend_A_War_Logic(ref arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				ToLua.Push(L, arg0);
				return 2;
			}
			else
			{
				// Any other count, for example a call with only the instance or with six values,
				// matches no overload and raises this message as a Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.BattlefieldLogic.Attend_A_War_Logic");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Chooses between two overloads of Attend_A_War_Logic_Start by stack size. Both return the
	/// boolean result and then the troop passed by ref.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Attend_A_War_Logic_Start(IntPtr L)
	{
		try
		{
			// A count of 4 covers instance, troop, boolean and rotation; 5 adds a second boolean
			// in slot 5.
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
				LuaFramework.CTroop arg0 = (LuaFramework.CTroop)ToLua.CheckObject<LuaFramework.CTroop>(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				// The rotation in slot 4 is read with ToQuaternion, not a Check call, so it goes
				// through ToLua's quaternion conversion.
				UnityEngine.Quaternion arg2 = ToLua.ToQuaternion(L, 4);
				bool o = obj.Attend_A_War_Logic_Start(ref arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				ToLua.Push(L, arg0);
				return 2;
			}
			else if (count == 5)
			{
				LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
				LuaFramework.CTroop arg0 = (LuaFramework.CTroop)ToLua.CheckObject<LuaFramework.CTroop>(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.Quaternion arg2 = ToLua.ToQuaternion(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				bool o = obj.Attend_A_War_Logic_Start(ref arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				ToLua.Push(L, arg0);
				return 2;
			}
			else
			{
				// Counts other than 4 or 5 end here with a Lua error naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.BattlefieldLogic.Attend_A_War_Logic_Start");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Forwards StartFight with no extra arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartFight(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			obj.StartFight();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Returns GetSkip's boolean to Lua as a single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkip(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			bool o = obj.GetSkip();
			// One pushed value matches the return 1 that follows, telling Lua how many results to
			// take.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Forwards one required boolean to SetSkip.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSkip(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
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
	/// Forwards a time scale to SetTimeScale.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTimeScale(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			// The Lua number is a double and is narrowed to float here, so values beyond float
			// precision lose digits before SetTimeScale sees them.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetTimeScale(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Forwards one required boolean to SetAutoSkill.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAutoSkill(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetAutoSkill(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Forwards one required boolean to SetPause. The Pause field is also exposed separately
	/// through RegVar.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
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
	/// Returns the grid manager through PushObject, which wraps the reference as userdata for Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBattleGridManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			LuaFramework.BattleGridMgr o = obj.GetBattleGridManager();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Returns the unit map keyed by uint ids as a single userdata value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBattleUnitMap(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			System.Collections.Generic.Dictionary<uint,LuaFramework.CUnit> o = obj.GetBattleUnitMap();
			// The dictionary is pushed as an object reference, so Lua indexes it through the
			// dictionary's own binding rather than as a Lua table.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Takes an integer selector and returns the GameObject from GetHero.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHero(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			// The selector goes through the same double-to-int truncation as the other integer
			// arguments, so 1.8 selects 1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.GameObject o = obj.GetHero(arg0);
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Same integer argument as GetHero, but returns the CHero object from GetHeroScript.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHeroScript(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CHero o = obj.GetHeroScript(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Takes an integer selector and returns the GameObject from GetGoal.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGoal(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.GameObject o = obj.GetGoal(arg0);
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Takes an integer selector and returns the GameObject from GetGoalLink.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGoalLink(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.GameObject o = obj.GetGoalLink(arg0);
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Pushes the int result with lua_pushinteger, so Lua receives an integer-valued number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBattleEndingConditiont_Type(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			int o = obj.GetBattleEndingConditiont_Type();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Pushes the float result with lua_pushnumber; it widens to double on the Lua side.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBattleEndingConditiont_FightingTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			float o = obj.GetBattleEndingConditiont_FightingTime();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Like the previous getter, returns one float number from GetBattleFightingTime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBattleFightingTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			float o = obj.GetBattleFightingTime();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Takes five values after the instance, in the order float, int, Vector3, bool, int.
	/// CheckArgsCount demands all six stack values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGoalLinkInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 6);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			// The vector in slot 4 is read through ToVector3, ToLua's conversion for Lua-side
			// Vector3 values.
			UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
			bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
			obj.SetGoalLinkInfo(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Reads the same five-argument shape as SetGoalLinkInfo and forwards it to SetGoalInfo.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGoalInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 6);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
			bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
			obj.SetGoalInfo(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Same leading shape as SetGoalInfo plus a second trailing int, so seven stack values are
	/// required.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSelectUnitInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 7);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
			bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
			// Slot 7 is the extra integer that sets this binding apart from SetGoalInfo.
			int arg5 = (int)LuaDLL.luaL_checknumber(L, 7);
			obj.SetSelectUnitInfo(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Takes a CProjectile and returns the boolean from AddOneCProjectile.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddOneCProjectile(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			LuaFramework.CProjectile arg0 = (LuaFramework.CProjectile)ToLua.CheckObject<LuaFramework.CProjectile>(L, 2);
			bool o = obj.AddOneCProjectile(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Takes a CProjectile and returns the boolean from RemoveOneCProjectile.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveOneCProjectile(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			LuaFramework.CProjectile arg0 = (LuaFramework.CProjectile)ToLua.CheckObject<LuaFramework.CProjectile>(L, 2);
			bool o = obj.RemoveOneCProjectile(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Takes no arguments and returns PlayFightIdle's boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayFightIdle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			bool o = obj.PlayFightIdle();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Calls ReplyStageCameraLutify with no arguments and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReplyStageCameraLutify(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			obj.ReplyStageCameraLutify();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Lets Lua omit the trailing integer arguments of PlayRoars. The wrapper fills in fixed values
	/// for missing ones instead of dispatching to separate overloads.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayRoars(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// With only a number given, both trailing values are supplied here:
			// logic:PlayRoars(1.5) becomes PlayRoars(1.5f, 2, 1).
			if (count == 2)
			{
				LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
				float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
				bool o = obj.PlayRoars(arg0, 2, 1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
				float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				// With two arguments only the last is filled in: logic:PlayRoars(1.5, 4) becomes
				// PlayRoars(1.5f, 4, 1).
				bool o = obj.PlayRoars(arg0, arg1, 1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4)
			{
				LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
				float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				// When all three are passed, nothing is substituted and the Lua values are used as
				// given after truncation to int.
				bool o = obj.PlayRoars(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				// Counts below 2 or above 4 end in this Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.BattlefieldLogic.PlayRoars");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Forwards a Lua string to the instance's DoLuaString method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoLuaString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			// CheckString requires slot 2 to hold a string, or a value ToLua accepts as one,
			// before the call.
			string arg0 = ToLua.CheckString(L, 2);
			obj.DoLuaString(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Calls UserInput_Key with no arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserInput_Key(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			obj.UserInput_Key();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Forwards a single boolean to DrawMesh.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DrawMesh(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.DrawMesh(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Forwards a single boolean to DrawRect. The rectangle corners are set separately through the
	/// rectPos fields.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DrawRect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.DrawRect(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Forwards a single boolean to DrawRound, whose center and radius are held in roundCenter and
	/// roundRadius.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DrawRound(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.DrawRound(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Forwards a single boolean to DrawSector; the sector's shape lives in the sector fields
	/// registered below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DrawSector(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.DrawSector(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Passes three floats, a unit dictionary by ref and an int, then returns the boolean result
	/// followed by the dictionary.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CollectRound(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 6);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			// The dictionary must be the exact generic type with uint keys and CUnit values, so an
			// ordinary Lua table is rejected here.
			System.Collections.Generic.Dictionary<uint,LuaFramework.CUnit> arg3 = (System.Collections.Generic.Dictionary<uint,LuaFramework.CUnit>)ToLua.CheckObject(L, 5, typeof(System.Collections.Generic.Dictionary<uint,LuaFramework.CUnit>));
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
			// Because the dictionary is a ref argument, CollectRound may replace it. The reference
			// left after the call is the one pushed back as the second result.
			bool o = obj.CollectRound(arg0, arg1, arg2, ref arg3, arg4);
			LuaDLL.lua_pushboolean(L, o);
			ToLua.PushSealed(L, arg3);
			// Two results: local hit, units = logic:CollectRound(x, y, r, units, n), where the
			// names are only placeholders for the positional values.
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Looks up a unit by numeric id and returns the CUnit from FindUnit_By_ID.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindUnit_By_ID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			// The id is cast from double to uint, which truncates fractions. Negative numbers or
			// values above uint's range give an unspecified result in C#'s default unchecked
			// context, not an error.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.CUnit o = obj.FindUnit_By_ID(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Takes two ints and a uint and forwards them to TroopWipeOutEvent.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TroopWipeOutEvent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			// The third argument gets the same double-to-uint cast as FindUnit_By_ID's id, with
			// the same truncation.
			uint arg2 = (uint)LuaDLL.luaL_checknumber(L, 4);
			obj.TroopWipeOutEvent(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Takes two ints and a Vector3 position and forwards them to UnitDeadEvent.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnitDeadEvent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
			obj.UnitDeadEvent(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Takes a type value and a boolean and forwards them to UpdateAttributeTypeCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateAttributeTypeCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.UpdateAttributeTypeCount(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Returns the int from GetCurAttributeCountByType for the given type value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurAttributeCountByType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetCurAttributeCountByType(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Mirrors UpdateAttributeTypeCount's argument shape for UpdateSequelaeTypeCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateSequelaeTypeCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.UpdateSequelaeTypeCount(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Returns the int from GetCurSequelaeCountByType for the given type value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurSequelaeCountByType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetCurSequelaeCountByType(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Forwards one float, narrowed from the Lua double, to SetMaxRadius.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMaxRadius(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetMaxRadius(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Returns GetAllEnergyTowerHpPercent as a single Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllEnergyTowerHpPercent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			float o = obj.GetAllEnergyTowerHpPercent();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Takes two ints and a float and forwards them to UpdateProfessionalRestraintDic. The
	/// resulting dictionary can be read back through the read-only ProfessionalRestraintDic field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateProfessionalRestraintDic(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.UpdateProfessionalRestraintDic(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Same argument shape as the previous binding, forwarded to UpdateProfessionalBeRestraintDic.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateProfessionalBeRestraintDic(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.UpdateProfessionalBeRestraintDic(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Three integer arguments are forwarded to UpdateDespicable. The DespicableCamp field
	/// registered above is readable from Lua but not assignable.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateDespicable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)ToLua.CheckObject<LuaFramework.BattlefieldLogic>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.UpdateDespicable(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Backs the __eq metamethod. Both operands are read with ToObject, without a type check, and
	/// compared as UnityEngine.Object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// If an operand is not a UnityEngine.Object the cast throws InvalidCastException,
			// which the catch turns into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This is UnityEngine.Object's overloaded ==, so a destroyed object compares equal to
			// null instead of only matching by reference.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Getters share one pattern: the instance comes from slot 1 without a type check, the member
	/// is read and pushed, and 1 is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_AmbushManager(IntPtr L)
	{
		// o is declared outside try so the catch can still pass it to the error handler after a
		// failure partway through.
		object o = null;

		try
		{
			// ToObject does not check the type. A nil instance leaves o null, and the member
			// access on the next lines then throws inside the try.
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			AmbushManager ret = obj.m_AmbushManager;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// The handler receives o along with this message, which describes the failure when the
			// instance itself was nil.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_AmbushManager on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_BuildingManager(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			BuildingManager ret = obj.m_BuildingManager;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_BuildingManager on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_skillLogic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			BattleSkillsLogic ret = obj.m_skillLogic;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_skillLogic on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_battleGridMgr(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			LuaFramework.BattleGridMgr ret = obj.m_battleGridMgr;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_battleGridMgr on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_SupportDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			// The dictionary reference is handed to Lua as userdata; Lua indexes it through the
			// generic dictionary binding.
			System.Collections.Generic.Dictionary<int,int> ret = obj.m_SupportDic;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_SupportDic on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_BattlefieldReports(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			BattlefieldReports ret = obj.m_BattlefieldReports;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_BattlefieldReports on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bDrawLine(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			// Plain bool fields are pushed as Lua booleans, so Lua reads true or false rather than
			// userdata.
			bool ret = obj.bDrawLine;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bDrawLine on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bDrawRect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			bool ret = obj.bDrawRect;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bDrawRect on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rectPos1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			// Vector3 is a struct, so Lua gets a copy. Changing the returned vector in Lua leaves
			// rectPos1 untouched until the whole vector is assigned back through the setter.
			UnityEngine.Vector3 ret = obj.rectPos1;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rectPos1 on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rectPos2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			UnityEngine.Vector3 ret = obj.rectPos2;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rectPos2 on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rectPos3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			UnityEngine.Vector3 ret = obj.rectPos3;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rectPos3 on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rectPos4(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			UnityEngine.Vector3 ret = obj.rectPos4;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rectPos4 on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bDrawRound(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			bool ret = obj.bDrawRound;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bDrawRound on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_roundCenter(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			UnityEngine.Vector3 ret = obj.roundCenter;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index roundCenter on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_roundRadius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			// Float fields are widened to Lua numbers with lua_pushnumber.
			float ret = obj.roundRadius;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index roundRadius on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bDrawSector(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			bool ret = obj.bDrawSector;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bDrawSector on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sectorCenter(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			UnityEngine.Vector3 ret = obj.sectorCenter;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sectorCenter on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_forwardVec(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			UnityEngine.Vector3 ret = obj.forwardVec;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index forwardVec on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_senderR(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			// senderR is a Quaternion and, like the vector fields, reaches Lua as a copied value.
			UnityEngine.Quaternion ret = obj.senderR;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index senderR on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sectorRadius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			float ret = obj.sectorRadius;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sectorRadius on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sectorAngle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			float ret = obj.sectorAngle;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sectorAngle on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sectorEndPos1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			UnityEngine.Vector3 ret = obj.sectorEndPos1;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sectorEndPos1 on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sectorEndPos2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			UnityEngine.Vector3 ret = obj.sectorEndPos2;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sectorEndPos2 on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TroopObjDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			// Troops are keyed by uint, so Lua indexes this dictionary through the dictionary
			// binding with numeric ids.
			System.Collections.Generic.Dictionary<uint,LuaFramework.CTroop> ret = obj.TroopObjDic;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TroopObjDic on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CommonSkillsLogic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			// CommonSkillsLogic is registered without a setter, so this getter is the only Lua
			// access to it.
			CommonSkillsLogic ret = obj.CommonSkillsLogic;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CommonSkillsLogic on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AmbushDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			System.Collections.Generic.Dictionary<string,CAmbush> ret = obj.AmbushDic;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AmbushDic on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BuildingDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			// BuildingDic is read-only from Lua as a field, although the dictionary it returns is
			// the live object reference.
			System.Collections.Generic.Dictionary<uint,CBuilding> ret = obj.BuildingDic;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BuildingDic on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsOverFight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			bool ret = obj.IsOverFight;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsOverFight on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ProfessionalRestraintDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			// A nested dictionary: the outer int key selects an inner dictionary that maps int
			// keys to float values. Entries are changed through UpdateProfessionalRestraintDic
			// rather than through a setter.
			System.Collections.Generic.Dictionary<int,System.Collections.Generic.Dictionary<int,float>> ret = obj.ProfessionalRestraintDic;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ProfessionalRestraintDic on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ProfessionalBeRestraintDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			System.Collections.Generic.Dictionary<int,System.Collections.Generic.Dictionary<int,float>> ret = obj.ProfessionalBeRestraintDic;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ProfessionalBeRestraintDic on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DespicableCamp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			// Integer fields are pushed with lua_pushinteger.
			int ret = obj.DespicableCamp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DespicableCamp on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DamageAddition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			float ret = obj.DamageAddition;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DamageAddition on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DamageReduction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			float ret = obj.DamageReduction;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DamageReduction on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeroBehaviorMgr(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			// HeroBehaviorMgr is read-only and is pushed as an object reference.
			LuaFramework.HeroBehaviorManager ret = obj.HeroBehaviorMgr;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HeroBehaviorMgr on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ReadyFight_Bool(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			// ReadyFight_Bool, StartFight_Bool and OverFight are each exposed with both a getter
			// and a setter, so Lua can read and overwrite them directly without calling ReadyFight
			// or StartFight.
			bool ret = obj.ReadyFight_Bool;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ReadyFight_Bool on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StartFight_Bool(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			bool ret = obj.StartFight_Bool;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index StartFight_Bool on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OverFight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			bool ret = obj.OverFight;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OverFight on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FightResult(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			// FightResult is an int field and is also settable from Lua.
			int ret = obj.FightResult;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index FightResult on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Pause(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			bool ret = obj.Pause;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Pause on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Hero_Use_Skill_ID_Int(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			int ret = obj.Hero_Use_Skill_ID_Int;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Hero_Use_Skill_ID_Int on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SupportDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			// SupportDic is registered alongside m_SupportDic and is also a Dictionary of int to
			// int; each name has its own getter and setter.
			System.Collections.Generic.Dictionary<int,int> ret = obj.SupportDic;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SupportDic on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SkipStatus(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			// SkipStatus is a writable field next to the GetSkip and SetSkip methods; this getter
			// reads the field directly.
			bool ret = obj.SkipStatus;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SkipStatus on a nil value");
		}
	}
	
	/// <summary>
	/// Setters share one pattern: instance from slot 1 unchecked, new value from slot 2 checked
	/// against the member's type, then assigned, with 0 returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_AmbushManager(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			// The assigned value must pass CheckObject for AmbushManager, so a value of another
			// type raises an error and the field is left unchanged.
			AmbushManager arg0 = (AmbushManager)ToLua.CheckObject<AmbushManager>(L, 2);
			obj.m_AmbushManager = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_AmbushManager on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_BuildingManager(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			BuildingManager arg0 = (BuildingManager)ToLua.CheckObject<BuildingManager>(L, 2);
			obj.m_BuildingManager = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_BuildingManager on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_skillLogic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			BattleSkillsLogic arg0 = (BattleSkillsLogic)ToLua.CheckObject<BattleSkillsLogic>(L, 2);
			obj.m_skillLogic = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_skillLogic on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_battleGridMgr(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			LuaFramework.BattleGridMgr arg0 = (LuaFramework.BattleGridMgr)ToLua.CheckObject<LuaFramework.BattleGridMgr>(L, 2);
			obj.m_battleGridMgr = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_battleGridMgr on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_SupportDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			// Assigning a dictionary from Lua requires the exact Dictionary of int to int
			// userdata, so a plain Lua table is rejected.
			System.Collections.Generic.Dictionary<int,int> arg0 = (System.Collections.Generic.Dictionary<int,int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<int,int>));
			obj.m_SupportDic = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_SupportDic on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_BattlefieldReports(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			BattlefieldReports arg0 = (BattlefieldReports)ToLua.CheckObject<BattlefieldReports>(L, 2);
			obj.m_BattlefieldReports = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_BattlefieldReports on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bDrawLine(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			// luaL_checkboolean means logic.bDrawLine = 1 is an error rather than true.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.bDrawLine = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bDrawLine on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bDrawRect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.bDrawRect = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bDrawRect on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rectPos1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			// The vector is read from slot 2 with ToVector3 and stored as a fresh struct value;
			// later Lua changes to the source vector do not reach the field.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.rectPos1 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rectPos1 on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rectPos2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.rectPos2 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rectPos2 on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rectPos3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.rectPos3 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rectPos3 on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rectPos4(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.rectPos4 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rectPos4 on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bDrawRound(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.bDrawRound = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bDrawRound on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_roundCenter(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.roundCenter = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index roundCenter on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_roundRadius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			// The Lua number is narrowed to float before it is stored.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.roundRadius = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index roundRadius on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bDrawSector(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.bDrawSector = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bDrawSector on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sectorCenter(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.sectorCenter = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sectorCenter on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_forwardVec(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.forwardVec = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index forwardVec on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_senderR(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			// The rotation is read with ToQuaternion and stored by value.
			UnityEngine.Quaternion arg0 = ToLua.ToQuaternion(L, 2);
			obj.senderR = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index senderR on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sectorRadius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.sectorRadius = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sectorRadius on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sectorAngle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.sectorAngle = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sectorAngle on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sectorEndPos1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.sectorEndPos1 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sectorEndPos1 on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sectorEndPos2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.sectorEndPos2 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sectorEndPos2 on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TroopObjDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			// Replacing TroopObjDic swaps the whole dictionary reference. It requires the exact
			// uint-to-CTroop dictionary type.
			System.Collections.Generic.Dictionary<uint,LuaFramework.CTroop> arg0 = (System.Collections.Generic.Dictionary<uint,LuaFramework.CTroop>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<uint,LuaFramework.CTroop>));
			obj.TroopObjDic = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TroopObjDic on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsOverFight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			// IsOverFight is assigned directly; nothing else in BattlefieldLogic is called from
			// this wrapper when it changes.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsOverFight = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsOverFight on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ReadyFight_Bool(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.ReadyFight_Bool = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ReadyFight_Bool on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StartFight_Bool(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.StartFight_Bool = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index StartFight_Bool on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OverFight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.OverFight = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OverFight on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FightResult(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			// Fractional numbers are truncated toward zero before they are stored in FightResult.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.FightResult = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index FightResult on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Pause(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.Pause = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Pause on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Hero_Use_Skill_ID_Int(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			// The skill id is truncated to int like the other integer setters, so 12.9 is stored
			// as 12.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Hero_Use_Skill_ID_Int = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Hero_Use_Skill_ID_Int on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SupportDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			// Assigning SupportDic replaces only that member; m_SupportDic has its own setter.
			System.Collections.Generic.Dictionary<int,int> arg0 = (System.Collections.Generic.Dictionary<int,int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<int,int>));
			obj.SupportDic = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SupportDic on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SkipStatus(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlefieldLogic obj = (LuaFramework.BattlefieldLogic)o;
			// SkipStatus is written directly here, separately from the SetSkip method binding.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SkipStatus = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SkipStatus on a nil value");
		}
	}
}
