/*
 * Exposes LuaFramework.BattlePrefabManager to Lua through tolua. Register opens a class table for
 * the type, binds every static callback below under a Lua name, and closes the table, so it must
 * run on a LuaState before any script touches the class. Most callbacks follow one shape: with a
 * colon call, slot 1 holds the manager instance; the callback converts and checks the other slots,
 * calls the matching manager member, pushes any results and returns how many it pushed. Methods
 * with optional parameters pick an overload from the number of values on the stack. Every callback
 * catches managed exceptions and raises them into Lua, so none escapes into native code.
 */
using System;
using LuaInterface;

/// <summary>
/// All members that do work are static: the delegate cache and the callbacks. The same cached
/// delegates are therefore shared by every LuaState passed to Register, and creating an instance of
/// this class adds nothing the bindings use.
/// </summary>
public class LuaFramework_BattlePrefabManagerWrap
{
	/// <summary>
	/// Each _Name field caches the LuaCSFunction that Register binds under the matching Lua name.
	/// Register creates it only while the field is null and reuses it on later calls. Holding it in
	/// a static field keeps the delegate reachable for as long as native Lua code may still call
	/// through it.
	/// </summary>
	private static LuaCSFunction _initData;

	private static LuaCSFunction _ClearData;

	private static LuaCSFunction _Clear;

	private static LuaCSFunction _ClearBattlePreaLoadResDic;

	private static LuaCSFunction _ReturnPrefab;

	private static LuaCSFunction _GetUnitToOutScreen;

	private static LuaCSFunction _ReturnUnitToOutScreen;

	private static LuaCSFunction _GetMomentAnimatorToOutScreen;

	private static LuaCSFunction _ReturnMomentAnimatorToOutScreen;

	private static LuaCSFunction _GetStateBuffEffectToOutScreen;

	private static LuaCSFunction _ReturnStateBuffEffectToOutScreen;

	private static LuaCSFunction _GetActionEventsEffectToOutScreen;

	private static LuaCSFunction _ReturnActionEventsEffectToOutScreen;

	private static LuaCSFunction _GetModeEffectToOutScreen;

	private static LuaCSFunction _ReturnModeEffectToOutScreen;

	private static LuaCSFunction _ReturnBattleObjectToOutScreen;

	private static LuaCSFunction _GetBattlePoolObjectToOutScreen;

	private static LuaCSFunction _ReturnBattleObjectExToOutScreen;

	private static LuaCSFunction _GetBattleExPoolObjectToOutScreen;

	private static LuaCSFunction _SetBattleOutScreenTemp;

	private static LuaCSFunction _GetBattleOutScreenTemp;

	private static LuaCSFunction _IsBattleOutScreenTempExist;

	private static LuaCSFunction _SetLayer;

	private static LuaCSFunction _PreLoadBattleUIEffect;

	private static LuaCSFunction _LoadOhterPrefabObj;

	private static LuaCSFunction _DestoryOtherPrefabObj;

	private static LuaCSFunction _GetBattleUIEffectObject;

	private static LuaCSFunction _ReturnBattleUIEffectDicToPool;

	private static LuaCSFunction _DestoryBattleUIEffectStack;

	private static LuaCSFunction _CreateSelfAnimationEventsPrefab;

	private static LuaCSFunction _CreateSummonAnimationEventsPrefab;

	private static LuaCSFunction _CreateOtherAnimationEventsPrefab;

	private static LuaCSFunction _DestoryOtherAnimationEventsPrefab;

	private static LuaCSFunction _DestorySummonAnimationEventsPrefab;

	private static LuaCSFunction _ReturnSelfAnimationEventsPrefab;

	private static LuaCSFunction _SummonPrefabAnimationEventsList;

	private static LuaCSFunction _SelfPrefabAnimationEventsList;

	private static LuaCSFunction _OtherPrefabAnimationEventsList;

	private static LuaCSFunction _UpdatePreAnimationEventNameDic;

	private static LuaCSFunction _UpdatePreAnimationEventNameDicForCamp;

	private static LuaCSFunction _initGodPrefabinfo;

	private static LuaCSFunction _CreateGodPrefabToPool;

	private static LuaCSFunction _GetGodPrefabFromPool;

	private static LuaCSFunction _PreLoadBattlePrefabOnec;

	private static LuaCSFunction _PreLoadBattlePrefabSpecialBattle;

	private static LuaCSFunction _PreLoadBattleGCPrefab;

	private static LuaCSFunction _ClearPreCorpsABResDic;

	private static LuaCSFunction _PreloadBattleRes;

	private static LuaCSFunction _PreloadAllBattleABRes;

	private static LuaCSFunction _PreLoadSelfBattleRes;

	private static LuaCSFunction _PreLoadSelfSkillsRes;

	private static LuaCSFunction _PreLoadEnemySkillsRes;

	private static LuaCSFunction _PreLoadEnemyBattleRes;

	private static LuaCSFunction _PreloadCorpsDataExtRes;

	private static LuaCSFunction _PreLoadBattlABRes;

	private static LuaCSFunction _PreaLoadWeaponAndGodRes;

	private static LuaCSFunction _CreateUnitPrefabToObjPool;

	private static LuaCSFunction _CreateSkillsPrefabToObjPool;

	private static LuaCSFunction _CreateWeaponAndGodPrefabToPoll;

	private static LuaCSFunction _CreateCorpsDataExtPrefabToPoll;

	private static LuaCSFunction _CreateBattleObjPool;

	private static LuaCSFunction _ReSetPoolSize;

	private static LuaCSFunction _CreateBattleUnitObjPool;

	private static LuaCSFunction _CreateBattleSummonUnitObjPool;

	private static LuaCSFunction _GetBattlePoolObject;

	private static LuaCSFunction _SetPoolLimit;

	private static LuaCSFunction _GetPoolSize;

	private static LuaCSFunction _GetPoolMaxSize;

	private static LuaCSFunction _ReturnBattleObjectToPool;

	private static LuaCSFunction _DestroyBattleObjectToPool;

	private static LuaCSFunction _GetPoolName;

	/// <summary>
	/// Unlike its neighbours, this cache does not hold a method called New. It holds the
	/// constructor callback _CreateLuaFramework_BattlePrefabManager, which Register binds under the
	/// Lua name New.
	/// </summary>
	private static LuaCSFunction _New;

	/// <summary>
	/// This cache points at ToLua.op_ToString from the library, not at a callback in this class. It
	/// is bound to the __tostring metamethod, so the manager prints through tolua's shared
	/// conversion.
	/// </summary>
	private static LuaCSFunction _op_ToString;

	/// <summary>
	/// This is the getter half of the HideLayer pair, with _set_HideLayer as its setter. HideLayer
	/// is the only property in this class that Lua can both read and assign.
	/// </summary>
	private static LuaCSFunction _get_HideLayer;

	private static LuaCSFunction _set_HideLayer;

	/// <summary>
	/// The dictionary getters from here down to _get_Instance have no matching setter field.
	/// Register binds them with a null setter, so these properties are read-only from Lua's side.
	/// </summary>
	private static LuaCSFunction _get_SelfUnitPrefabResInfoDic;

	private static LuaCSFunction _get_EnemyUnitPrefabResInfoDic;

	private static LuaCSFunction _get_SelfSkillsPrefabResInfoDic;

	private static LuaCSFunction _get_EnemySkillsPrefabResInfoDic;

	private static LuaCSFunction _get_CorpsDataExtResInfoDic;

	private static LuaCSFunction _get_WeaponSkillsPrefabResInfoDic;

	private static LuaCSFunction _get_GodSkillsPrefabResInfoDic;

	/// <summary>
	/// Unlike the other getters, _get_Instance wraps a static member of BattlePrefabManager. Its
	/// callback therefore never reads a receiver from the stack.
	/// </summary>
	private static LuaCSFunction _get_Instance;

	public LuaFramework_BattlePrefabManagerWrap()
	{
	}

	/// <summary>
	/// Binds every exposed member of BattlePrefabManager into the class table on L. Each
	/// RegFunction or RegVar must sit between BeginClass and EndClass, because those two calls
	/// decide which table the bindings land in. Calling Register again, for example for a second
	/// LuaState, does not allocate new delegates: every cache field is already non-null and is
	/// reused as is.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the class table for BattlePrefabManager, with object as its base type and no extra
		// metadata argument. Everything registered until EndClass attaches to this table, so
		// moving a binding outside the bracket would detach it from the class.
		L.BeginClass(typeof(LuaFramework.BattlePrefabManager), typeof(object), null);
		// This is the lazy pattern repeated for every member below. The delegate is created only
		// when its cache field is still null, and the cached instance is then registered. That
		// keeps one delegate per callback for the lifetime of the process.
		if (LuaFramework_BattlePrefabManagerWrap._initData == null)
		{
			LuaFramework_BattlePrefabManagerWrap._initData = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.initData);
		}
		// The string literal is the name Lua scripts call, and it is matched against script text,
		// not against the C# method. Renaming it breaks every script that uses the old name, even
		// if the C# method name stays unchanged.
		L.RegFunction("initData", LuaFramework_BattlePrefabManagerWrap._initData);
		if (LuaFramework_BattlePrefabManagerWrap._ClearData == null)
		{
			LuaFramework_BattlePrefabManagerWrap._ClearData = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.ClearData);
		}
		L.RegFunction("ClearData", LuaFramework_BattlePrefabManagerWrap._ClearData);
		if (LuaFramework_BattlePrefabManagerWrap._Clear == null)
		{
			LuaFramework_BattlePrefabManagerWrap._Clear = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.Clear);
		}
		L.RegFunction("Clear", LuaFramework_BattlePrefabManagerWrap._Clear);
		if (LuaFramework_BattlePrefabManagerWrap._ClearBattlePreaLoadResDic == null)
		{
			LuaFramework_BattlePrefabManagerWrap._ClearBattlePreaLoadResDic = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.ClearBattlePreaLoadResDic);
		}
		L.RegFunction("ClearBattlePreaLoadResDic", LuaFramework_BattlePrefabManagerWrap._ClearBattlePreaLoadResDic);
		if (LuaFramework_BattlePrefabManagerWrap._ReturnPrefab == null)
		{
			LuaFramework_BattlePrefabManagerWrap._ReturnPrefab = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.ReturnPrefab);
		}
		L.RegFunction("ReturnPrefab", LuaFramework_BattlePrefabManagerWrap._ReturnPrefab);
		if (LuaFramework_BattlePrefabManagerWrap._GetUnitToOutScreen == null)
		{
			LuaFramework_BattlePrefabManagerWrap._GetUnitToOutScreen = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.GetUnitToOutScreen);
		}
		L.RegFunction("GetUnitToOutScreen", LuaFramework_BattlePrefabManagerWrap._GetUnitToOutScreen);
		if (LuaFramework_BattlePrefabManagerWrap._ReturnUnitToOutScreen == null)
		{
			LuaFramework_BattlePrefabManagerWrap._ReturnUnitToOutScreen = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.ReturnUnitToOutScreen);
		}
		L.RegFunction("ReturnUnitToOutScreen", LuaFramework_BattlePrefabManagerWrap._ReturnUnitToOutScreen);
		if (LuaFramework_BattlePrefabManagerWrap._GetMomentAnimatorToOutScreen == null)
		{
			LuaFramework_BattlePrefabManagerWrap._GetMomentAnimatorToOutScreen = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.GetMomentAnimatorToOutScreen);
		}
		L.RegFunction("GetMomentAnimatorToOutScreen", LuaFramework_BattlePrefabManagerWrap._GetMomentAnimatorToOutScreen);
		if (LuaFramework_BattlePrefabManagerWrap._ReturnMomentAnimatorToOutScreen == null)
		{
			LuaFramework_BattlePrefabManagerWrap._ReturnMomentAnimatorToOutScreen = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.ReturnMomentAnimatorToOutScreen);
		}
		L.RegFunction("ReturnMomentAnimatorToOutScreen", LuaFramework_BattlePrefabManagerWrap._ReturnMomentAnimatorToOutScreen);
		if (LuaFramework_BattlePrefabManagerWrap._GetStateBuffEffectToOutScreen == null)
		{
			LuaFramework_BattlePrefabManagerWrap._GetStateBuffEffectToOutScreen = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.GetStateBuffEffectToOutScreen);
		}
		L.RegFunction("GetStateBuffEffectToOutScreen", LuaFramework_BattlePrefabManagerWrap._GetStateBuffEffectToOutScreen);
		if (LuaFramework_BattlePrefabManagerWrap._ReturnStateBuffEffectToOutScreen == null)
		{
			LuaFramework_BattlePrefabManagerWrap._ReturnStateBuffEffectToOutScreen = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.ReturnStateBuffEffectToOutScreen);
		}
		L.RegFunction("ReturnStateBuffEffectToOutScreen", LuaFramework_BattlePrefabManagerWrap._ReturnStateBuffEffectToOutScreen);
		if (LuaFramework_BattlePrefabManagerWrap._GetActionEventsEffectToOutScreen == null)
		{
			LuaFramework_BattlePrefabManagerWrap._GetActionEventsEffectToOutScreen = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.GetActionEventsEffectToOutScreen);
		}
		L.RegFunction("GetActionEventsEffectToOutScreen", LuaFramework_BattlePrefabManagerWrap._GetActionEventsEffectToOutScreen);
		if (LuaFramework_BattlePrefabManagerWrap._ReturnActionEventsEffectToOutScreen == null)
		{
			LuaFramework_BattlePrefabManagerWrap._ReturnActionEventsEffectToOutScreen = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.ReturnActionEventsEffectToOutScreen);
		}
		L.RegFunction("ReturnActionEventsEffectToOutScreen", LuaFramework_BattlePrefabManagerWrap._ReturnActionEventsEffectToOutScreen);
		if (LuaFramework_BattlePrefabManagerWrap._GetModeEffectToOutScreen == null)
		{
			LuaFramework_BattlePrefabManagerWrap._GetModeEffectToOutScreen = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.GetModeEffectToOutScreen);
		}
		L.RegFunction("GetModeEffectToOutScreen", LuaFramework_BattlePrefabManagerWrap._GetModeEffectToOutScreen);
		if (LuaFramework_BattlePrefabManagerWrap._ReturnModeEffectToOutScreen == null)
		{
			LuaFramework_BattlePrefabManagerWrap._ReturnModeEffectToOutScreen = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.ReturnModeEffectToOutScreen);
		}
		L.RegFunction("ReturnModeEffectToOutScreen", LuaFramework_BattlePrefabManagerWrap._ReturnModeEffectToOutScreen);
		if (LuaFramework_BattlePrefabManagerWrap._ReturnBattleObjectToOutScreen == null)
		{
			LuaFramework_BattlePrefabManagerWrap._ReturnBattleObjectToOutScreen = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.ReturnBattleObjectToOutScreen);
		}
		L.RegFunction("ReturnBattleObjectToOutScreen", LuaFramework_BattlePrefabManagerWrap._ReturnBattleObjectToOutScreen);
		if (LuaFramework_BattlePrefabManagerWrap._GetBattlePoolObjectToOutScreen == null)
		{
			LuaFramework_BattlePrefabManagerWrap._GetBattlePoolObjectToOutScreen = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.GetBattlePoolObjectToOutScreen);
		}
		L.RegFunction("GetBattlePoolObjectToOutScreen", LuaFramework_BattlePrefabManagerWrap._GetBattlePoolObjectToOutScreen);
		if (LuaFramework_BattlePrefabManagerWrap._ReturnBattleObjectExToOutScreen == null)
		{
			LuaFramework_BattlePrefabManagerWrap._ReturnBattleObjectExToOutScreen = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.ReturnBattleObjectExToOutScreen);
		}
		L.RegFunction("ReturnBattleObjectExToOutScreen", LuaFramework_BattlePrefabManagerWrap._ReturnBattleObjectExToOutScreen);
		if (LuaFramework_BattlePrefabManagerWrap._GetBattleExPoolObjectToOutScreen == null)
		{
			LuaFramework_BattlePrefabManagerWrap._GetBattleExPoolObjectToOutScreen = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.GetBattleExPoolObjectToOutScreen);
		}
		L.RegFunction("GetBattleExPoolObjectToOutScreen", LuaFramework_BattlePrefabManagerWrap._GetBattleExPoolObjectToOutScreen);
		if (LuaFramework_BattlePrefabManagerWrap._SetBattleOutScreenTemp == null)
		{
			LuaFramework_BattlePrefabManagerWrap._SetBattleOutScreenTemp = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.SetBattleOutScreenTemp);
		}
		L.RegFunction("SetBattleOutScreenTemp", LuaFramework_BattlePrefabManagerWrap._SetBattleOutScreenTemp);
		if (LuaFramework_BattlePrefabManagerWrap._GetBattleOutScreenTemp == null)
		{
			LuaFramework_BattlePrefabManagerWrap._GetBattleOutScreenTemp = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.GetBattleOutScreenTemp);
		}
		L.RegFunction("GetBattleOutScreenTemp", LuaFramework_BattlePrefabManagerWrap._GetBattleOutScreenTemp);
		if (LuaFramework_BattlePrefabManagerWrap._IsBattleOutScreenTempExist == null)
		{
			LuaFramework_BattlePrefabManagerWrap._IsBattleOutScreenTempExist = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.IsBattleOutScreenTempExist);
		}
		L.RegFunction("IsBattleOutScreenTempExist", LuaFramework_BattlePrefabManagerWrap._IsBattleOutScreenTempExist);
		if (LuaFramework_BattlePrefabManagerWrap._SetLayer == null)
		{
			LuaFramework_BattlePrefabManagerWrap._SetLayer = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.SetLayer);
		}
		L.RegFunction("SetLayer", LuaFramework_BattlePrefabManagerWrap._SetLayer);
		if (LuaFramework_BattlePrefabManagerWrap._PreLoadBattleUIEffect == null)
		{
			LuaFramework_BattlePrefabManagerWrap._PreLoadBattleUIEffect = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.PreLoadBattleUIEffect);
		}
		L.RegFunction("PreLoadBattleUIEffect", LuaFramework_BattlePrefabManagerWrap._PreLoadBattleUIEffect);
		if (LuaFramework_BattlePrefabManagerWrap._LoadOhterPrefabObj == null)
		{
			LuaFramework_BattlePrefabManagerWrap._LoadOhterPrefabObj = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.LoadOhterPrefabObj);
		}
		L.RegFunction("LoadOhterPrefabObj", LuaFramework_BattlePrefabManagerWrap._LoadOhterPrefabObj);
		if (LuaFramework_BattlePrefabManagerWrap._DestoryOtherPrefabObj == null)
		{
			LuaFramework_BattlePrefabManagerWrap._DestoryOtherPrefabObj = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.DestoryOtherPrefabObj);
		}
		L.RegFunction("DestoryOtherPrefabObj", LuaFramework_BattlePrefabManagerWrap._DestoryOtherPrefabObj);
		if (LuaFramework_BattlePrefabManagerWrap._GetBattleUIEffectObject == null)
		{
			LuaFramework_BattlePrefabManagerWrap._GetBattleUIEffectObject = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.GetBattleUIEffectObject);
		}
		L.RegFunction("GetBattleUIEffectObject", LuaFramework_BattlePrefabManagerWrap._GetBattleUIEffectObject);
		if (LuaFramework_BattlePrefabManagerWrap._ReturnBattleUIEffectDicToPool == null)
		{
			LuaFramework_BattlePrefabManagerWrap._ReturnBattleUIEffectDicToPool = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.ReturnBattleUIEffectDicToPool);
		}
		L.RegFunction("ReturnBattleUIEffectDicToPool", LuaFramework_BattlePrefabManagerWrap._ReturnBattleUIEffectDicToPool);
		if (LuaFramework_BattlePrefabManagerWrap._DestoryBattleUIEffectStack == null)
		{
			LuaFramework_BattlePrefabManagerWrap._DestoryBattleUIEffectStack = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.DestoryBattleUIEffectStack);
		}
		L.RegFunction("DestoryBattleUIEffectStack", LuaFramework_BattlePrefabManagerWrap._DestoryBattleUIEffectStack);
		if (LuaFramework_BattlePrefabManagerWrap._CreateSelfAnimationEventsPrefab == null)
		{
			LuaFramework_BattlePrefabManagerWrap._CreateSelfAnimationEventsPrefab = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.CreateSelfAnimationEventsPrefab);
		}
		L.RegFunction("CreateSelfAnimationEventsPrefab", LuaFramework_BattlePrefabManagerWrap._CreateSelfAnimationEventsPrefab);
		if (LuaFramework_BattlePrefabManagerWrap._CreateSummonAnimationEventsPrefab == null)
		{
			LuaFramework_BattlePrefabManagerWrap._CreateSummonAnimationEventsPrefab = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.CreateSummonAnimationEventsPrefab);
		}
		L.RegFunction("CreateSummonAnimationEventsPrefab", LuaFramework_BattlePrefabManagerWrap._CreateSummonAnimationEventsPrefab);
		if (LuaFramework_BattlePrefabManagerWrap._CreateOtherAnimationEventsPrefab == null)
		{
			LuaFramework_BattlePrefabManagerWrap._CreateOtherAnimationEventsPrefab = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.CreateOtherAnimationEventsPrefab);
		}
		L.RegFunction("CreateOtherAnimationEventsPrefab", LuaFramework_BattlePrefabManagerWrap._CreateOtherAnimationEventsPrefab);
		if (LuaFramework_BattlePrefabManagerWrap._DestoryOtherAnimationEventsPrefab == null)
		{
			LuaFramework_BattlePrefabManagerWrap._DestoryOtherAnimationEventsPrefab = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.DestoryOtherAnimationEventsPrefab);
		}
		L.RegFunction("DestoryOtherAnimationEventsPrefab", LuaFramework_BattlePrefabManagerWrap._DestoryOtherAnimationEventsPrefab);
		if (LuaFramework_BattlePrefabManagerWrap._DestorySummonAnimationEventsPrefab == null)
		{
			LuaFramework_BattlePrefabManagerWrap._DestorySummonAnimationEventsPrefab = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.DestorySummonAnimationEventsPrefab);
		}
		L.RegFunction("DestorySummonAnimationEventsPrefab", LuaFramework_BattlePrefabManagerWrap._DestorySummonAnimationEventsPrefab);
		if (LuaFramework_BattlePrefabManagerWrap._ReturnSelfAnimationEventsPrefab == null)
		{
			LuaFramework_BattlePrefabManagerWrap._ReturnSelfAnimationEventsPrefab = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.ReturnSelfAnimationEventsPrefab);
		}
		L.RegFunction("ReturnSelfAnimationEventsPrefab", LuaFramework_BattlePrefabManagerWrap._ReturnSelfAnimationEventsPrefab);
		if (LuaFramework_BattlePrefabManagerWrap._SummonPrefabAnimationEventsList == null)
		{
			LuaFramework_BattlePrefabManagerWrap._SummonPrefabAnimationEventsList = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.SummonPrefabAnimationEventsList);
		}
		L.RegFunction("SummonPrefabAnimationEventsList", LuaFramework_BattlePrefabManagerWrap._SummonPrefabAnimationEventsList);
		if (LuaFramework_BattlePrefabManagerWrap._SelfPrefabAnimationEventsList == null)
		{
			LuaFramework_BattlePrefabManagerWrap._SelfPrefabAnimationEventsList = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.SelfPrefabAnimationEventsList);
		}
		L.RegFunction("SelfPrefabAnimationEventsList", LuaFramework_BattlePrefabManagerWrap._SelfPrefabAnimationEventsList);
		if (LuaFramework_BattlePrefabManagerWrap._OtherPrefabAnimationEventsList == null)
		{
			LuaFramework_BattlePrefabManagerWrap._OtherPrefabAnimationEventsList = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.OtherPrefabAnimationEventsList);
		}
		L.RegFunction("OtherPrefabAnimationEventsList", LuaFramework_BattlePrefabManagerWrap._OtherPrefabAnimationEventsList);
		if (LuaFramework_BattlePrefabManagerWrap._UpdatePreAnimationEventNameDic == null)
		{
			LuaFramework_BattlePrefabManagerWrap._UpdatePreAnimationEventNameDic = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.UpdatePreAnimationEventNameDic);
		}
		L.RegFunction("UpdatePreAnimationEventNameDic", LuaFramework_BattlePrefabManagerWrap._UpdatePreAnimationEventNameDic);
		if (LuaFramework_BattlePrefabManagerWrap._UpdatePreAnimationEventNameDicForCamp == null)
		{
			LuaFramework_BattlePrefabManagerWrap._UpdatePreAnimationEventNameDicForCamp = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.UpdatePreAnimationEventNameDicForCamp);
		}
		L.RegFunction("UpdatePreAnimationEventNameDicForCamp", LuaFramework_BattlePrefabManagerWrap._UpdatePreAnimationEventNameDicForCamp);
		if (LuaFramework_BattlePrefabManagerWrap._initGodPrefabinfo == null)
		{
			LuaFramework_BattlePrefabManagerWrap._initGodPrefabinfo = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.initGodPrefabinfo);
		}
		L.RegFunction("initGodPrefabinfo", LuaFramework_BattlePrefabManagerWrap._initGodPrefabinfo);
		if (LuaFramework_BattlePrefabManagerWrap._CreateGodPrefabToPool == null)
		{
			LuaFramework_BattlePrefabManagerWrap._CreateGodPrefabToPool = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.CreateGodPrefabToPool);
		}
		L.RegFunction("CreateGodPrefabToPool", LuaFramework_BattlePrefabManagerWrap._CreateGodPrefabToPool);
		if (LuaFramework_BattlePrefabManagerWrap._GetGodPrefabFromPool == null)
		{
			LuaFramework_BattlePrefabManagerWrap._GetGodPrefabFromPool = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.GetGodPrefabFromPool);
		}
		L.RegFunction("GetGodPrefabFromPool", LuaFramework_BattlePrefabManagerWrap._GetGodPrefabFromPool);
		if (LuaFramework_BattlePrefabManagerWrap._PreLoadBattlePrefabOnec == null)
		{
			LuaFramework_BattlePrefabManagerWrap._PreLoadBattlePrefabOnec = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.PreLoadBattlePrefabOnec);
		}
		L.RegFunction("PreLoadBattlePrefabOnec", LuaFramework_BattlePrefabManagerWrap._PreLoadBattlePrefabOnec);
		if (LuaFramework_BattlePrefabManagerWrap._PreLoadBattlePrefabSpecialBattle == null)
		{
			LuaFramework_BattlePrefabManagerWrap._PreLoadBattlePrefabSpecialBattle = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.PreLoadBattlePrefabSpecialBattle);
		}
		L.RegFunction("PreLoadBattlePrefabSpecialBattle", LuaFramework_BattlePrefabManagerWrap._PreLoadBattlePrefabSpecialBattle);
		if (LuaFramework_BattlePrefabManagerWrap._PreLoadBattleGCPrefab == null)
		{
			LuaFramework_BattlePrefabManagerWrap._PreLoadBattleGCPrefab = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.PreLoadBattleGCPrefab);
		}
		L.RegFunction("PreLoadBattleGCPrefab", LuaFramework_BattlePrefabManagerWrap._PreLoadBattleGCPrefab);
		if (LuaFramework_BattlePrefabManagerWrap._ClearPreCorpsABResDic == null)
		{
			LuaFramework_BattlePrefabManagerWrap._ClearPreCorpsABResDic = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.ClearPreCorpsABResDic);
		}
		L.RegFunction("ClearPreCorpsABResDic", LuaFramework_BattlePrefabManagerWrap._ClearPreCorpsABResDic);
		if (LuaFramework_BattlePrefabManagerWrap._PreloadBattleRes == null)
		{
			LuaFramework_BattlePrefabManagerWrap._PreloadBattleRes = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.PreloadBattleRes);
		}
		L.RegFunction("PreloadBattleRes", LuaFramework_BattlePrefabManagerWrap._PreloadBattleRes);
		if (LuaFramework_BattlePrefabManagerWrap._PreloadAllBattleABRes == null)
		{
			LuaFramework_BattlePrefabManagerWrap._PreloadAllBattleABRes = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.PreloadAllBattleABRes);
		}
		L.RegFunction("PreloadAllBattleABRes", LuaFramework_BattlePrefabManagerWrap._PreloadAllBattleABRes);
		if (LuaFramework_BattlePrefabManagerWrap._PreLoadSelfBattleRes == null)
		{
			LuaFramework_BattlePrefabManagerWrap._PreLoadSelfBattleRes = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.PreLoadSelfBattleRes);
		}
		L.RegFunction("PreLoadSelfBattleRes", LuaFramework_BattlePrefabManagerWrap._PreLoadSelfBattleRes);
		if (LuaFramework_BattlePrefabManagerWrap._PreLoadSelfSkillsRes == null)
		{
			LuaFramework_BattlePrefabManagerWrap._PreLoadSelfSkillsRes = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.PreLoadSelfSkillsRes);
		}
		L.RegFunction("PreLoadSelfSkillsRes", LuaFramework_BattlePrefabManagerWrap._PreLoadSelfSkillsRes);
		if (LuaFramework_BattlePrefabManagerWrap._PreLoadEnemySkillsRes == null)
		{
			LuaFramework_BattlePrefabManagerWrap._PreLoadEnemySkillsRes = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.PreLoadEnemySkillsRes);
		}
		L.RegFunction("PreLoadEnemySkillsRes", LuaFramework_BattlePrefabManagerWrap._PreLoadEnemySkillsRes);
		if (LuaFramework_BattlePrefabManagerWrap._PreLoadEnemyBattleRes == null)
		{
			LuaFramework_BattlePrefabManagerWrap._PreLoadEnemyBattleRes = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.PreLoadEnemyBattleRes);
		}
		L.RegFunction("PreLoadEnemyBattleRes", LuaFramework_BattlePrefabManagerWrap._PreLoadEnemyBattleRes);
		if (LuaFramework_BattlePrefabManagerWrap._PreloadCorpsDataExtRes == null)
		{
			LuaFramework_BattlePrefabManagerWrap._PreloadCorpsDataExtRes = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.PreloadCorpsDataExtRes);
		}
		L.RegFunction("PreloadCorpsDataExtRes", LuaFramework_BattlePrefabManagerWrap._PreloadCorpsDataExtRes);
		if (LuaFramework_BattlePrefabManagerWrap._PreLoadBattlABRes == null)
		{
			LuaFramework_BattlePrefabManagerWrap._PreLoadBattlABRes = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.PreLoadBattlABRes);
		}
		L.RegFunction("PreLoadBattlABRes", LuaFramework_BattlePrefabManagerWrap._PreLoadBattlABRes);
		if (LuaFramework_BattlePrefabManagerWrap._PreaLoadWeaponAndGodRes == null)
		{
			LuaFramework_BattlePrefabManagerWrap._PreaLoadWeaponAndGodRes = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.PreaLoadWeaponAndGodRes);
		}
		L.RegFunction("PreaLoadWeaponAndGodRes", LuaFramework_BattlePrefabManagerWrap._PreaLoadWeaponAndGodRes);
		if (LuaFramework_BattlePrefabManagerWrap._CreateUnitPrefabToObjPool == null)
		{
			LuaFramework_BattlePrefabManagerWrap._CreateUnitPrefabToObjPool = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.CreateUnitPrefabToObjPool);
		}
		L.RegFunction("CreateUnitPrefabToObjPool", LuaFramework_BattlePrefabManagerWrap._CreateUnitPrefabToObjPool);
		if (LuaFramework_BattlePrefabManagerWrap._CreateSkillsPrefabToObjPool == null)
		{
			LuaFramework_BattlePrefabManagerWrap._CreateSkillsPrefabToObjPool = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.CreateSkillsPrefabToObjPool);
		}
		L.RegFunction("CreateSkillsPrefabToObjPool", LuaFramework_BattlePrefabManagerWrap._CreateSkillsPrefabToObjPool);
		if (LuaFramework_BattlePrefabManagerWrap._CreateWeaponAndGodPrefabToPoll == null)
		{
			LuaFramework_BattlePrefabManagerWrap._CreateWeaponAndGodPrefabToPoll = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.CreateWeaponAndGodPrefabToPoll);
		}
		L.RegFunction("CreateWeaponAndGodPrefabToPoll", LuaFramework_BattlePrefabManagerWrap._CreateWeaponAndGodPrefabToPoll);
		if (LuaFramework_BattlePrefabManagerWrap._CreateCorpsDataExtPrefabToPoll == null)
		{
			LuaFramework_BattlePrefabManagerWrap._CreateCorpsDataExtPrefabToPoll = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.CreateCorpsDataExtPrefabToPoll);
		}
		L.RegFunction("CreateCorpsDataExtPrefabToPoll", LuaFramework_BattlePrefabManagerWrap._CreateCorpsDataExtPrefabToPoll);
		if (LuaFramework_BattlePrefabManagerWrap._CreateBattleObjPool == null)
		{
			LuaFramework_BattlePrefabManagerWrap._CreateBattleObjPool = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.CreateBattleObjPool);
		}
		L.RegFunction("CreateBattleObjPool", LuaFramework_BattlePrefabManagerWrap._CreateBattleObjPool);
		if (LuaFramework_BattlePrefabManagerWrap._ReSetPoolSize == null)
		{
			LuaFramework_BattlePrefabManagerWrap._ReSetPoolSize = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.ReSetPoolSize);
		}
		L.RegFunction("ReSetPoolSize", LuaFramework_BattlePrefabManagerWrap._ReSetPoolSize);
		if (LuaFramework_BattlePrefabManagerWrap._CreateBattleUnitObjPool == null)
		{
			LuaFramework_BattlePrefabManagerWrap._CreateBattleUnitObjPool = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.CreateBattleUnitObjPool);
		}
		L.RegFunction("CreateBattleUnitObjPool", LuaFramework_BattlePrefabManagerWrap._CreateBattleUnitObjPool);
		if (LuaFramework_BattlePrefabManagerWrap._CreateBattleSummonUnitObjPool == null)
		{
			LuaFramework_BattlePrefabManagerWrap._CreateBattleSummonUnitObjPool = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.CreateBattleSummonUnitObjPool);
		}
		L.RegFunction("CreateBattleSummonUnitObjPool", LuaFramework_BattlePrefabManagerWrap._CreateBattleSummonUnitObjPool);
		if (LuaFramework_BattlePrefabManagerWrap._GetBattlePoolObject == null)
		{
			LuaFramework_BattlePrefabManagerWrap._GetBattlePoolObject = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.GetBattlePoolObject);
		}
		L.RegFunction("GetBattlePoolObject", LuaFramework_BattlePrefabManagerWrap._GetBattlePoolObject);
		if (LuaFramework_BattlePrefabManagerWrap._SetPoolLimit == null)
		{
			LuaFramework_BattlePrefabManagerWrap._SetPoolLimit = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.SetPoolLimit);
		}
		L.RegFunction("SetPoolLimit", LuaFramework_BattlePrefabManagerWrap._SetPoolLimit);
		if (LuaFramework_BattlePrefabManagerWrap._GetPoolSize == null)
		{
			LuaFramework_BattlePrefabManagerWrap._GetPoolSize = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.GetPoolSize);
		}
		L.RegFunction("GetPoolSize", LuaFramework_BattlePrefabManagerWrap._GetPoolSize);
		if (LuaFramework_BattlePrefabManagerWrap._GetPoolMaxSize == null)
		{
			LuaFramework_BattlePrefabManagerWrap._GetPoolMaxSize = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.GetPoolMaxSize);
		}
		L.RegFunction("GetPoolMaxSize", LuaFramework_BattlePrefabManagerWrap._GetPoolMaxSize);
		if (LuaFramework_BattlePrefabManagerWrap._ReturnBattleObjectToPool == null)
		{
			LuaFramework_BattlePrefabManagerWrap._ReturnBattleObjectToPool = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.ReturnBattleObjectToPool);
		}
		L.RegFunction("ReturnBattleObjectToPool", LuaFramework_BattlePrefabManagerWrap._ReturnBattleObjectToPool);
		if (LuaFramework_BattlePrefabManagerWrap._DestroyBattleObjectToPool == null)
		{
			LuaFramework_BattlePrefabManagerWrap._DestroyBattleObjectToPool = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.DestroyBattleObjectToPool);
		}
		L.RegFunction("DestroyBattleObjectToPool", LuaFramework_BattlePrefabManagerWrap._DestroyBattleObjectToPool);
		if (LuaFramework_BattlePrefabManagerWrap._GetPoolName == null)
		{
			LuaFramework_BattlePrefabManagerWrap._GetPoolName = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.GetPoolName);
		}
		L.RegFunction("GetPoolName", LuaFramework_BattlePrefabManagerWrap._GetPoolName);
		if (LuaFramework_BattlePrefabManagerWrap._New == null)
		{
			// This is the only RegFunction whose cached delegate wraps a callback with a different
			// name. The Lua-visible New runs the constructor wrapper rather than a manager method.
			LuaFramework_BattlePrefabManagerWrap._New = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap._CreateLuaFramework_BattlePrefabManager);
		}
		L.RegFunction("New", LuaFramework_BattlePrefabManagerWrap._New);
		if (LuaFramework_BattlePrefabManagerWrap._op_ToString == null)
		{
			// The delegate comes from the tolua library itself. That makes tostring(mgr) in Lua
			// give the same kind of text as for other wrapped objects.
			LuaFramework_BattlePrefabManagerWrap._op_ToString = new LuaCSFunction(ToLua.op_ToString);
		}
		// __tostring is a metamethod name, not a callable method. Lua invokes it implicitly from
		// tostring() and print() on a manager userdata.
		L.RegFunction("__tostring", LuaFramework_BattlePrefabManagerWrap._op_ToString);
		if (LuaFramework_BattlePrefabManagerWrap._get_HideLayer == null)
		{
			LuaFramework_BattlePrefabManagerWrap._get_HideLayer = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.get_HideLayer);
		}
		if (LuaFramework_BattlePrefabManagerWrap._set_HideLayer == null)
		{
			LuaFramework_BattlePrefabManagerWrap._set_HideLayer = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.set_HideLayer);
		}
		// Passing both a getter and a setter makes HideLayer behave like a plain field in Lua. For
		// example, mgr.HideLayer = 9 runs set_HideLayer with the number 9 in slot 2, and reading
		// mgr.HideLayer runs get_HideLayer.
		L.RegVar("HideLayer", LuaFramework_BattlePrefabManagerWrap._get_HideLayer, LuaFramework_BattlePrefabManagerWrap._set_HideLayer);
		if (LuaFramework_BattlePrefabManagerWrap._get_SelfUnitPrefabResInfoDic == null)
		{
			LuaFramework_BattlePrefabManagerWrap._get_SelfUnitPrefabResInfoDic = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.get_SelfUnitPrefabResInfoDic);
		}
		// A null setter leaves SelfUnitPrefabResInfoDic readable but not assignable from Lua. The
		// same holds for the other dictionary properties and for Instance below.
		L.RegVar("SelfUnitPrefabResInfoDic", LuaFramework_BattlePrefabManagerWrap._get_SelfUnitPrefabResInfoDic, null);
		if (LuaFramework_BattlePrefabManagerWrap._get_EnemyUnitPrefabResInfoDic == null)
		{
			LuaFramework_BattlePrefabManagerWrap._get_EnemyUnitPrefabResInfoDic = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.get_EnemyUnitPrefabResInfoDic);
		}
		L.RegVar("EnemyUnitPrefabResInfoDic", LuaFramework_BattlePrefabManagerWrap._get_EnemyUnitPrefabResInfoDic, null);
		if (LuaFramework_BattlePrefabManagerWrap._get_SelfSkillsPrefabResInfoDic == null)
		{
			LuaFramework_BattlePrefabManagerWrap._get_SelfSkillsPrefabResInfoDic = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.get_SelfSkillsPrefabResInfoDic);
		}
		L.RegVar("SelfSkillsPrefabResInfoDic", LuaFramework_BattlePrefabManagerWrap._get_SelfSkillsPrefabResInfoDic, null);
		if (LuaFramework_BattlePrefabManagerWrap._get_EnemySkillsPrefabResInfoDic == null)
		{
			LuaFramework_BattlePrefabManagerWrap._get_EnemySkillsPrefabResInfoDic = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.get_EnemySkillsPrefabResInfoDic);
		}
		L.RegVar("EnemySkillsPrefabResInfoDic", LuaFramework_BattlePrefabManagerWrap._get_EnemySkillsPrefabResInfoDic, null);
		if (LuaFramework_BattlePrefabManagerWrap._get_CorpsDataExtResInfoDic == null)
		{
			LuaFramework_BattlePrefabManagerWrap._get_CorpsDataExtResInfoDic = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.get_CorpsDataExtResInfoDic);
		}
		L.RegVar("CorpsDataExtResInfoDic", LuaFramework_BattlePrefabManagerWrap._get_CorpsDataExtResInfoDic, null);
		if (LuaFramework_BattlePrefabManagerWrap._get_WeaponSkillsPrefabResInfoDic == null)
		{
			LuaFramework_BattlePrefabManagerWrap._get_WeaponSkillsPrefabResInfoDic = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.get_WeaponSkillsPrefabResInfoDic);
		}
		L.RegVar("WeaponSkillsPrefabResInfoDic", LuaFramework_BattlePrefabManagerWrap._get_WeaponSkillsPrefabResInfoDic, null);
		if (LuaFramework_BattlePrefabManagerWrap._get_GodSkillsPrefabResInfoDic == null)
		{
			LuaFramework_BattlePrefabManagerWrap._get_GodSkillsPrefabResInfoDic = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.get_GodSkillsPrefabResInfoDic);
		}
		L.RegVar("GodSkillsPrefabResInfoDic", LuaFramework_BattlePrefabManagerWrap._get_GodSkillsPrefabResInfoDic, null);
		if (LuaFramework_BattlePrefabManagerWrap._get_Instance == null)
		{
			LuaFramework_BattlePrefabManagerWrap._get_Instance = new LuaCSFunction(LuaFramework_BattlePrefabManagerWrap.get_Instance);
		}
		// Instance is registered as a variable, but its getter ignores the stack and reads a
		// static member. BattlePrefabManager.Instance therefore works on the class table without
		// any manager receiver.
		L.RegVar("Instance", LuaFramework_BattlePrefabManagerWrap._get_Instance, null);
		// Closes the class table that BeginClass opened. Bindings added after this call would not
		// land in BattlePrefabManager's table, so new members belong above this line.
		L.EndClass();
	}

	/// <summary>
	/// Backs the Lua-side New and builds a manager with the parameterless constructor. It accepts
	/// only a call with no stack values: BattlePrefabManager.New() has a top of 0 and returns the
	/// new object as one result. BattlePrefabManager:New() puts the class table in slot 1, gives a
	/// top of 1, and reaches the luaL_throw branch instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLuaFramework_BattlePrefabManager(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop returns how many values the call placed on the stack. A colon call counts
			// its receiver among them, so this count is the only thing that separates the dot form
			// from the colon form.
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				LuaFramework.BattlePrefabManager o = new LuaFramework.BattlePrefabManager();
				// PushObject wraps the new C# object as a userdata for Lua. The result count of 1
				// tells Lua to take exactly this one value as the return.
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				// Any non-zero count ends here, including the colon form and calls that pass
				// constructor arguments. The Lua error names BattlePrefabManager.New so the
				// failing script line can be traced.
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.BattlePrefabManager.New");
			}
		}
		catch (Exception e)
		{
			// toluaL_exception turns the caught managed exception into a Lua error. A constructor
			// that throws therefore surfaces in the calling script instead of unwinding through
			// native frames.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Binds mgr:initData(). CheckArgsCount counts the receiver, so a count of 1 means no further
	/// arguments are allowed. mgr:initData() passes, but mgr:initData(true) raises an
	/// argument-count error before initData runs. Returns 0 because the C# method yields no value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int initData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject requires slot 1 to hold a BattlePrefabManager. A dot call such as
			// BattlePrefabManager.initData() leaves slot 1 empty and fails here rather than inside
			// initData.
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			battlePrefabManager.initData();
			// 0 tells Lua that this callback pushed no results, so the Lua call evaluates to
			// nothing.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards mgr:ClearData() with the same receiver-only check as initData. Nothing comes back
	/// to Lua. If ClearData throws, the catch block below reports the failure to the script as a
	/// Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			battlePrefabManager.ClearData();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Binds mgr:Clear() and returns no values. This wrapper enforces no ordering among Clear,
	/// ClearData and the preload calls; any such rule lives inside the manager.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clear(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			battlePrefabManager.Clear();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Receiver-only binding for ClearBattlePreaLoadResDic. The C# method takes no parameters and
	/// returns nothing, so the callback only checks the count and the receiver type, then calls it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearBattlePreaLoadResDic(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			battlePrefabManager.ClearBattlePreaLoadResDic();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Receiver-only call to ReturnPrefab. No key or object is passed from Lua, so what gets
	/// returned is decided entirely by the manager's own state.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReturnPrefab(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			battlePrefabManager.ReturnPrefab();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Expects exactly three stack values: the manager, a string key and a numeric layer. The
	/// manager's GameObject for that key and layer is pushed as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitToOutScreen(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			// CheckString reads slot 2 as the key string that the manager looks up. The matching
			// return call later uses the same string.
			string key = ToLua.CheckString(L, 2);
			// luaL_checknumber yields a Lua number as a double, and the int cast truncates toward
			// zero. For example, 9.0 gives layer 9, 9.7 also gives 9, and -0.5 gives 0.
			int layer = (int)LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.GameObject unitToOutScreen = battlePrefabManager.GetUnitToOutScreen(key, layer);
			// PushSealed is the push variant this file uses for every GameObject result. The one
			// pushed value matches the returned count of 1.
			ToLua.PushSealed(L, unitToOutScreen);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Hands a unit back under a string key: three stack values, with the unit in slot 3. Nothing
	/// is pushed, so Lua gets no indication from this call of what the manager did with the unit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReturnUnitToOutScreen(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			string key = ToLua.CheckString(L, 2);
			// Slot 3 must hold a CUnit userdata. The GameObject returned by GetUnitToOutScreen is
			// a different type and fails this check, so the caller must pass the CUnit itself.
			LuaFramework.CUnit cUnit = (LuaFramework.CUnit)ToLua.CheckObject<LuaFramework.CUnit>(L, 3);
			battlePrefabManager.ReturnUnitToOutScreen(key, cUnit);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Fetches a MomentAnimator for a key: two stack values, one result. MomentAnimator and the
	/// other LuaFramework result types in this file go through ToLua.Push, while GameObject results
	/// use PushSealed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMomentAnimatorToOutScreen(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			string key = ToLua.CheckString(L, 2);
			LuaFramework.MomentAnimator momentAnimatorToOutScreen = battlePrefabManager.GetMomentAnimatorToOutScreen(key);
			ToLua.Push(L, momentAnimatorToOutScreen);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns a MomentAnimator under its key, with the animator checked as MomentAnimator in slot
	/// 3. Three stack values are required, and no result is pushed back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReturnMomentAnimatorToOutScreen(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			string key = ToLua.CheckString(L, 2);
			LuaFramework.MomentAnimator animator = (LuaFramework.MomentAnimator)ToLua.CheckObject<LuaFramework.MomentAnimator>(L, 3);
			battlePrefabManager.ReturnMomentAnimatorToOutScreen(key, animator);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Fetches a StateBuffEffect for a key. Only the receiver and the key are accepted; anything
	/// extra trips CheckArgsCount(L, 2) before the manager is called.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetStateBuffEffectToOutScreen(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			string key = ToLua.CheckString(L, 2);
			LuaFramework.StateBuffEffect stateBuffEffectToOutScreen = battlePrefabManager.GetStateBuffEffectToOutScreen(key);
			ToLua.Push(L, stateBuffEffectToOutScreen);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Hands a StateBuffEffect back under its key. Slot 3 is type-checked as StateBuffEffect, so
	/// passing a different effect type raises an error before the manager sees it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReturnStateBuffEffectToOutScreen(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			string key = ToLua.CheckString(L, 2);
			LuaFramework.StateBuffEffect obj = (LuaFramework.StateBuffEffect)ToLua.CheckObject<LuaFramework.StateBuffEffect>(L, 3);
			battlePrefabManager.ReturnStateBuffEffectToOutScreen(key, obj);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Besides the key, this binding takes an integer index in slot 3, truncated from the Lua
	/// number: 2.9 becomes 2. The return counterpart also takes an index, but in slot 4, after the
	/// effect object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetActionEventsEffectToOutScreen(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			string key = ToLua.CheckString(L, 2);
			int index = (int)LuaDLL.luaL_checknumber(L, 3);
			LuaFramework.ActionEventsEffect actionEventsEffectToOutScreen = battlePrefabManager.GetActionEventsEffectToOutScreen(key, index);
			ToLua.Push(L, actionEventsEffectToOutScreen);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// The argument order differs from the getter: key, effect, then index, which makes four stack
	/// values counting the receiver. Swapping the effect and index in a Lua call makes the
	/// CheckObject on slot 3 fail on the number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReturnActionEventsEffectToOutScreen(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			string key = ToLua.CheckString(L, 2);
			LuaFramework.ActionEventsEffect actionEffect = (LuaFramework.ActionEventsEffect)ToLua.CheckObject<LuaFramework.ActionEventsEffect>(L, 3);
			// The index is truncated toward zero like every numeric argument in this file, so 1.5
			// reaches the manager as 1.
			int index = (int)LuaDLL.luaL_checknumber(L, 4);
			battlePrefabManager.ReturnActionEventsEffectToOutScreen(key, actionEffect, index);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Fetches a ModeEffect for a key: two stack values, one result pushed with ToLua.Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetModeEffectToOutScreen(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			string key = ToLua.CheckString(L, 2);
			LuaFramework.ModeEffect modeEffectToOutScreen = battlePrefabManager.GetModeEffectToOutScreen(key);
			ToLua.Push(L, modeEffectToOutScreen);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns a ModeEffect under its key. Three stack values are required, with slot 3
	/// type-checked as ModeEffect, and no value is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReturnModeEffectToOutScreen(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			string key = ToLua.CheckString(L, 2);
			LuaFramework.ModeEffect modeEffect = (LuaFramework.ModeEffect)ToLua.CheckObject<LuaFramework.ModeEffect>(L, 3);
			battlePrefabManager.ReturnModeEffectToOutScreen(key, modeEffect);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Despite the generic name, slot 3 must be a CProjectile. The fetch call in this file that
	/// yields a CProjectile is GetBattlePoolObjectToOutScreen, which is keyed by a pool name
	/// string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReturnBattleObjectToOutScreen(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			string key = ToLua.CheckString(L, 2);
			LuaFramework.CProjectile cProjectile = (LuaFramework.CProjectile)ToLua.CheckObject<LuaFramework.CProjectile>(L, 3);
			battlePrefabManager.ReturnBattleObjectToOutScreen(key, cProjectile);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Fetches a CProjectile by pool name. The parameter is named poolName here but key on the
	/// return side; both are plain strings taken from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBattlePoolObjectToOutScreen(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			string poolName = ToLua.CheckString(L, 2);
			LuaFramework.CProjectile battlePoolObjectToOutScreen = battlePrefabManager.GetBattlePoolObjectToOutScreen(poolName);
			ToLua.Push(L, battlePoolObjectToOutScreen);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Same shape as ReturnBattleObjectToOutScreen, but slot 3 is checked as CProjectile_ex. The
	/// check passes only for objects of that type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReturnBattleObjectExToOutScreen(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			string key = ToLua.CheckString(L, 2);
			LuaFramework.CProjectile_ex cProjectile_ex = (LuaFramework.CProjectile_ex)ToLua.CheckObject<LuaFramework.CProjectile_ex>(L, 3);
			battlePrefabManager.ReturnBattleObjectExToOutScreen(key, cProjectile_ex);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Fetches a CProjectile_ex by pool name: two stack values, one result. It is the fetch side
	/// used with ReturnBattleObjectExToOutScreen.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBattleExPoolObjectToOutScreen(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			string poolName = ToLua.CheckString(L, 2);
			LuaFramework.CProjectile_ex battleExPoolObjectToOutScreen = battlePrefabManager.GetBattleExPoolObjectToOutScreen(poolName);
			ToLua.Push(L, battleExPoolObjectToOutScreen);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Stores a GameObject under a key through the manager. GetBattleOutScreenTemp and
	/// IsBattleOutScreenTempExist read that store back with the same key string. The call returns
	/// nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBattleOutScreenTemp(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			string key = ToLua.CheckString(L, 2);
			// GameObject arguments are read with the non-generic CheckObject and
			// typeof(GameObject), then cast. LuaFramework types in this file use the generic
			// CheckObject<T> form instead.
			UnityEngine.GameObject obj = (UnityEngine.GameObject)ToLua.CheckObject(L, 3, typeof(UnityEngine.GameObject));
			battlePrefabManager.SetBattleOutScreenTemp(key, obj);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Reads back the GameObject stored under a key and pushes it as one result.
	/// IsBattleOutScreenTempExist lets a script test for the key without fetching the object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBattleOutScreenTemp(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			string key = ToLua.CheckString(L, 2);
			UnityEngine.GameObject battleOutScreenTemp = battlePrefabManager.GetBattleOutScreenTemp(key);
			ToLua.PushSealed(L, battleOutScreenTemp);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Asks the manager whether a GameObject is stored under the key and returns the answer as one
	/// Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsBattleOutScreenTempExist(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			string key = ToLua.CheckString(L, 2);
			bool b = battlePrefabManager.IsBattleOutScreenTempExist(key);
			// lua_pushboolean maps the C# bool to a Lua boolean, so scripts can test the result
			// directly in an if statement.
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Applies a layer to a GameObject: the object comes in slot 2 and the layer number in slot 3.
	/// This order is the reverse of GetUnitToOutScreen, where the string key comes before the
	/// layer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLayer(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			// The layer is truncated toward zero from the Lua number, so 5.0 and 5.6 both reach
			// SetLayer as 5.
			int layer = (int)LuaDLL.luaL_checknumber(L, 3);
			battlePrefabManager.SetLayer(gameObject, layer);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Receiver-only binding for PreLoadBattleUIEffect. Nothing is returned, so Lua cannot tell
	/// from the call when any preloading finishes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreLoadBattleUIEffect(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			battlePrefabManager.PreLoadBattleUIEffect();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Receiver-only binding for LoadOhterPrefabObj. The Lua name keeps the C# spelling exactly, so
	/// scripts must call it as written here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadOhterPrefabObj(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			battlePrefabManager.LoadOhterPrefabObj();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Receiver-only binding for DestoryOtherPrefabObj, the counterpart name to LoadOhterPrefabObj.
	/// Neither call takes arguments or returns values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DestoryOtherPrefabObj(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			battlePrefabManager.DestoryOtherPrefabObj();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Fetches a GameObject for a key through GetBattleUIEffectObject and pushes it as one result.
	/// Only the receiver and the key are accepted.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBattleUIEffectObject(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			string key = ToLua.CheckString(L, 2);
			UnityEngine.GameObject battleUIEffectObject = battlePrefabManager.GetBattleUIEffectObject(key);
			ToLua.PushSealed(L, battleUIEffectObject);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Receiver-only call to ReturnBattleUIEffectDicToPool. No key is passed, so the manager
	/// chooses which objects it moves from its own holdings.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReturnBattleUIEffectDicToPool(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			battlePrefabManager.ReturnBattleUIEffectDicToPool();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Receiver-only binding for DestoryBattleUIEffectStack. It returns no values to Lua, and any
	/// exception from the manager becomes a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DestoryBattleUIEffectStack(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			battlePrefabManager.DestoryBattleUIEffectStack();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Receiver-only binding for CreateSelfAnimationEventsPrefab. It is one of three create calls
	/// (Self, Summon, Other) that share the same no-argument shape.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateSelfAnimationEventsPrefab(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			battlePrefabManager.CreateSelfAnimationEventsPrefab();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Receiver-only binding for CreateSummonAnimationEventsPrefab. It takes no camp argument,
	/// unlike SummonPrefabAnimationEventsList further down.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateSummonAnimationEventsPrefab(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			battlePrefabManager.CreateSummonAnimationEventsPrefab();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Receiver-only binding for CreateOtherAnimationEventsPrefab. It is paired by name with
	/// DestoryOtherAnimationEventsPrefab below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateOtherAnimationEventsPrefab(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			battlePrefabManager.CreateOtherAnimationEventsPrefab();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Receiver-only binding for DestoryOtherAnimationEventsPrefab. It returns no values to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DestoryOtherAnimationEventsPrefab(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			battlePrefabManager.DestoryOtherAnimationEventsPrefab();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Receiver-only binding for DestorySummonAnimationEventsPrefab. Like the other destroy calls,
	/// it takes no key and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DestorySummonAnimationEventsPrefab(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			battlePrefabManager.DestorySummonAnimationEventsPrefab();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Receiver-only binding for ReturnSelfAnimationEventsPrefab. The Self group is exposed with a
	/// Return call rather than a Destory call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReturnSelfAnimationEventsPrefab(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			battlePrefabManager.ReturnSelfAnimationEventsPrefab();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a GameObject and an integer camp, and passes the GameObject by ref. Because Lua has no
	/// ref parameters, the wrapper pushes the variable's final value as the single result. Scripts
	/// must therefore use the returned object: local go2 = mgr:SummonPrefabAnimationEventsList(go,
	/// 1).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SummonPrefabAnimationEventsList(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			int camp = (int)LuaDLL.luaL_checknumber(L, 3);
			// ref lets the manager replace the GameObject reference. The value pushed afterwards
			// is whatever the variable holds once the call returns, which is the object that was
			// passed in if the manager did not reassign it.
			battlePrefabManager.SummonPrefabAnimationEventsList(ref gameObject, camp);
			ToLua.PushSealed(L, gameObject);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Same ref-and-return pattern as the Summon variant, but without a camp argument. It takes two
	/// stack values and returns the possibly replaced GameObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SelfPrefabAnimationEventsList(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			battlePrefabManager.SelfPrefabAnimationEventsList(ref gameObject);
			ToLua.PushSealed(L, gameObject);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Two stack values, receiver and GameObject, and one result. The GameObject goes in by ref and
	/// its final value is pushed back, as in the Self and Summon variants.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OtherPrefabAnimationEventsList(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			battlePrefabManager.OtherPrefabAnimationEventsList(ref gameObject);
			ToLua.PushSealed(L, gameObject);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Passes both a root GameObject and a Dictionary&lt;string, PreAntionEventInfo&gt; by ref.
	/// Both final values are pushed, so this callback returns two results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdatePreAnimationEventNameDic(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			UnityEngine.GameObject root = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			System.Collections.Generic.Dictionary<string, LuaFramework.PreAntionEventInfo> dic = (System.Collections.Generic.Dictionary<string, LuaFramework.PreAntionEventInfo>)ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, LuaFramework.PreAntionEventInfo>));
			battlePrefabManager.UpdatePreAnimationEventNameDic(ref root, ref dic);
			ToLua.PushSealed(L, root);
			ToLua.PushSealed<System.Collections.Generic.Dictionary<string, LuaFramework.PreAntionEventInfo>>(L, dic);
			// Two results, root first and dictionary second. For example, local r, d =
			// mgr:UpdatePreAnimationEventNameDic(go, dic) receives both values after any
			// reassignment by the manager.
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Same as UpdatePreAnimationEventNameDic with an integer camp in slot 4. It takes four stack
	/// values counting the receiver and returns root and dictionary in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdatePreAnimationEventNameDicForCamp(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			UnityEngine.GameObject root = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			System.Collections.Generic.Dictionary<string, LuaFramework.PreAntionEventInfo> dic = (System.Collections.Generic.Dictionary<string, LuaFramework.PreAntionEventInfo>)ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, LuaFramework.PreAntionEventInfo>));
			// The camp number is truncated toward zero from the Lua number before it reaches the
			// manager.
			int camp = (int)LuaDLL.luaL_checknumber(L, 4);
			battlePrefabManager.UpdatePreAnimationEventNameDicForCamp(ref root, ref dic, camp);
			ToLua.PushSealed(L, root);
			ToLua.PushSealed<System.Collections.Generic.Dictionary<string, LuaFramework.PreAntionEventInfo>>(L, dic);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes an integer index in slot 2 and a BaseHeroInfo in slot 3; the index comes first.
	/// Nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int initGodPrefabinfo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.BaseHeroInfo baseHeroInfo = (LuaFramework.BaseHeroInfo)ToLua.CheckObject<LuaFramework.BaseHeroInfo>(L, 3);
			battlePrefabManager.initGodPrefabinfo(index, baseHeroInfo);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Receiver-only binding for CreateGodPrefabToPool. GetGodPrefabFromPool is the call in this
	/// file that fetches from that pool by name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateGodPrefabToPool(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			battlePrefabManager.CreateGodPrefabToPool();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Fetches a GameObject by name with a layer, in the same argument order as GetUnitToOutScreen:
	/// string first, then number. The object is pushed as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetGodPrefabFromPool(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			string name = ToLua.CheckString(L, 2);
			int layer = (int)LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.GameObject godPrefabFromPool = battlePrefabManager.GetGodPrefabFromPool(name, layer);
			ToLua.PushSealed(L, godPrefabFromPool);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Receiver-only binding for PreLoadBattlePrefabOnec. Its Lua name keeps the C# spelling.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreLoadBattlePrefabOnec(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			battlePrefabManager.PreLoadBattlePrefabOnec();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Receiver-only binding for PreLoadBattlePrefabSpecialBattle. It takes no arguments and
	/// returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreLoadBattlePrefabSpecialBattle(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			battlePrefabManager.PreLoadBattlePrefabSpecialBattle();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Receiver-only binding for PreLoadBattleGCPrefab, with the same single-receiver check as the
	/// other no-argument calls.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreLoadBattleGCPrefab(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			battlePrefabManager.PreLoadBattleGCPrefab();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Receiver-only binding for ClearPreCorpsABResDic. It returns no values to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearPreCorpsABResDic(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			battlePrefabManager.ClearPreCorpsABResDic();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Emulates the two optional parameters of PreloadBattleRes by branching on lua_gettop. With 1
	/// value, both defaults are filled in. With 2, the dictionary comes from Lua. With 3, the
	/// loading type does too. Any other count raises an error. An explicit trailing nil still
	/// counts toward the top, so mgr:PreloadBattleRes(nil) takes the two-value branch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreloadBattleRes(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				// One value means only the receiver was passed. The dictionary is supplied as null
				// and the loading type as ELOADINGTYPE.ELoadingTypeCount.
				battlePrefabManager.PreloadBattleRes(null, LuaFramework.ELOADINGTYPE.ELoadingTypeCount);
				result = 0;
			}
			else if (num == 2)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager2 = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool> eLoadingTypeFlagDic = (System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>));
				// The dictionary is taken from slot 2, and ELoadingTypeCount is still supplied as
				// the loading type.
				battlePrefabManager2.PreloadBattleRes(eLoadingTypeFlagDic, LuaFramework.ELOADINGTYPE.ELoadingTypeCount);
				result = 0;
			}
			else if (num == 3)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager3 = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool> eLoadingTypeFlagDic2 = (System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>));
				// The loading type is read through CheckObject with the enum type and unboxed by
				// the cast. A value of another type in slot 3 fails the check.
				LuaFramework.ELOADINGTYPE loadingType = (LuaFramework.ELOADINGTYPE)ToLua.CheckObject(L, 3, typeof(LuaFramework.ELOADINGTYPE));
				battlePrefabManager3.PreloadBattleRes(eLoadingTypeFlagDic2, loadingType);
				result = 0;
			}
			else
			{
				// A call with no values or with more than three, such as a dot call with no
				// receiver, lands here with a Lua error naming the method.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.BattlePrefabManager.PreloadBattleRes");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Uses the same one-to-three-value overload scheme as PreloadBattleRes. Missing arguments
	/// become a null dictionary and ELoadingTypeCount, in that order of omission.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreloadAllBattleABRes(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				// Only the receiver was passed, so both optional arguments take their defaults.
				battlePrefabManager.PreloadAllBattleABRes(null, LuaFramework.ELOADINGTYPE.ELoadingTypeCount);
				result = 0;
			}
			else if (num == 2)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager2 = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool> dictionary = (System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>));
				battlePrefabManager2.PreloadAllBattleABRes(dictionary, LuaFramework.ELOADINGTYPE.ELoadingTypeCount);
				result = 0;
			}
			else if (num == 3)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager3 = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool> dictionary2 = (System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>));
				LuaFramework.ELOADINGTYPE loadingType = (LuaFramework.ELOADINGTYPE)ToLua.CheckObject(L, 3, typeof(LuaFramework.ELOADINGTYPE));
				battlePrefabManager3.PreloadAllBattleABRes(dictionary2, loadingType);
				result = 0;
			}
			else
			{
				// A top of 0 or of 4 and above reaches this branch.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.BattlePrefabManager.PreloadAllBattleABRes");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Accepts one to four stack values. It adds a third optional parameter, the preLoadGameObject
	/// flag, which defaults to false. For example, mgr:PreLoadSelfBattleRes(dic, t) takes the
	/// three-value branch with flag false, and mgr:PreLoadSelfBattleRes(dic, t, true) takes the
	/// four-value branch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreLoadSelfBattleRes(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				// Only the receiver was passed: null dictionary, ELoadingTypeCount as the loading
				// type, and false for the flag.
				battlePrefabManager.PreLoadSelfBattleRes(null, LuaFramework.ELOADINGTYPE.ELoadingTypeCount, false);
				result = 0;
			}
			else if (num == 2)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager2 = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool> eLoadingTypeFlagDic = (System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>));
				battlePrefabManager2.PreLoadSelfBattleRes(eLoadingTypeFlagDic, LuaFramework.ELOADINGTYPE.ELoadingTypeCount, false);
				result = 0;
			}
			else if (num == 3)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager3 = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool> eLoadingTypeFlagDic2 = (System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>));
				LuaFramework.ELOADINGTYPE loadingType = (LuaFramework.ELOADINGTYPE)ToLua.CheckObject(L, 3, typeof(LuaFramework.ELOADINGTYPE));
				battlePrefabManager3.PreLoadSelfBattleRes(eLoadingTypeFlagDic2, loadingType, false);
				result = 0;
			}
			else if (num == 4)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager4 = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool> eLoadingTypeFlagDic3 = (System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>));
				LuaFramework.ELOADINGTYPE loadingType2 = (LuaFramework.ELOADINGTYPE)ToLua.CheckObject(L, 3, typeof(LuaFramework.ELOADINGTYPE));
				// luaL_checkboolean reads the flag from slot 4. It is the only branch where Lua
				// can set the flag, because the shorter branches always pass false.
				bool preLoadGameObject = LuaDLL.luaL_checkboolean(L, 4);
				battlePrefabManager4.PreLoadSelfBattleRes(eLoadingTypeFlagDic3, loadingType2, preLoadGameObject);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.BattlePrefabManager.PreLoadSelfBattleRes");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Uses the same one-to-three-value scheme as PreloadBattleRes. It has no preLoadGameObject
	/// flag, so four values are rejected.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreLoadSelfSkillsRes(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				// Only the receiver was passed, so both optional arguments take their defaults.
				battlePrefabManager.PreLoadSelfSkillsRes(null, LuaFramework.ELOADINGTYPE.ELoadingTypeCount);
				result = 0;
			}
			else if (num == 2)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager2 = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool> eLoadingTypeFlagDic = (System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>));
				battlePrefabManager2.PreLoadSelfSkillsRes(eLoadingTypeFlagDic, LuaFramework.ELOADINGTYPE.ELoadingTypeCount);
				result = 0;
			}
			else if (num == 3)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager3 = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool> eLoadingTypeFlagDic2 = (System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>));
				LuaFramework.ELOADINGTYPE loadingType = (LuaFramework.ELOADINGTYPE)ToLua.CheckObject(L, 3, typeof(LuaFramework.ELOADINGTYPE));
				battlePrefabManager3.PreLoadSelfSkillsRes(eLoadingTypeFlagDic2, loadingType);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.BattlePrefabManager.PreLoadSelfSkillsRes");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Mirrors PreLoadSelfSkillsRes for the enemy side. It accepts one to three stack values and
	/// passes null and ELoadingTypeCount for omitted trailing arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreLoadEnemySkillsRes(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				battlePrefabManager.PreLoadEnemySkillsRes(null, LuaFramework.ELOADINGTYPE.ELoadingTypeCount);
				result = 0;
			}
			else if (num == 2)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager2 = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool> eLoadingTypeFlagDic = (System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>));
				battlePrefabManager2.PreLoadEnemySkillsRes(eLoadingTypeFlagDic, LuaFramework.ELOADINGTYPE.ELoadingTypeCount);
				result = 0;
			}
			else if (num == 3)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager3 = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool> eLoadingTypeFlagDic2 = (System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>));
				LuaFramework.ELOADINGTYPE loadingType = (LuaFramework.ELOADINGTYPE)ToLua.CheckObject(L, 3, typeof(LuaFramework.ELOADINGTYPE));
				battlePrefabManager3.PreLoadEnemySkillsRes(eLoadingTypeFlagDic2, loadingType);
				result = 0;
			}
			else
			{
				// A top outside 1 to 3 ends here. A trailing boolean, which the BattleRes variants
				// accept, is not accepted by this skills variant.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.BattlePrefabManager.PreLoadEnemySkillsRes");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Mirrors PreLoadSelfBattleRes with one to four stack values. The trailing boolean defaults to
	/// false unless the four-value form is used.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreLoadEnemyBattleRes(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				battlePrefabManager.PreLoadEnemyBattleRes(null, LuaFramework.ELOADINGTYPE.ELoadingTypeCount, false);
				result = 0;
			}
			else if (num == 2)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager2 = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool> eLoadingTypeFlagDic = (System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>));
				battlePrefabManager2.PreLoadEnemyBattleRes(eLoadingTypeFlagDic, LuaFramework.ELOADINGTYPE.ELoadingTypeCount, false);
				result = 0;
			}
			else if (num == 3)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager3 = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool> eLoadingTypeFlagDic2 = (System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>));
				LuaFramework.ELOADINGTYPE loadingType = (LuaFramework.ELOADINGTYPE)ToLua.CheckObject(L, 3, typeof(LuaFramework.ELOADINGTYPE));
				battlePrefabManager3.PreLoadEnemyBattleRes(eLoadingTypeFlagDic2, loadingType, false);
				result = 0;
			}
			else if (num == 4)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager4 = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool> eLoadingTypeFlagDic3 = (System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>));
				LuaFramework.ELOADINGTYPE loadingType2 = (LuaFramework.ELOADINGTYPE)ToLua.CheckObject(L, 3, typeof(LuaFramework.ELOADINGTYPE));
				// Only this four-value branch reads the flag from Lua.
				bool preLoadGameObject = LuaDLL.luaL_checkboolean(L, 4);
				battlePrefabManager4.PreLoadEnemyBattleRes(eLoadingTypeFlagDic3, loadingType2, preLoadGameObject);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.BattlePrefabManager.PreLoadEnemyBattleRes");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Uses the same one-to-four-value scheme as the BattleRes variants, with defaults null,
	/// ELoadingTypeCount and false.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreloadCorpsDataExtRes(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				battlePrefabManager.PreloadCorpsDataExtRes(null, LuaFramework.ELOADINGTYPE.ELoadingTypeCount, false);
				result = 0;
			}
			else if (num == 2)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager2 = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool> eLoadingTypeFlagDic = (System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>));
				battlePrefabManager2.PreloadCorpsDataExtRes(eLoadingTypeFlagDic, LuaFramework.ELOADINGTYPE.ELoadingTypeCount, false);
				result = 0;
			}
			else if (num == 3)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager3 = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool> eLoadingTypeFlagDic2 = (System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>));
				LuaFramework.ELOADINGTYPE loadingType = (LuaFramework.ELOADINGTYPE)ToLua.CheckObject(L, 3, typeof(LuaFramework.ELOADINGTYPE));
				battlePrefabManager3.PreloadCorpsDataExtRes(eLoadingTypeFlagDic2, loadingType, false);
				result = 0;
			}
			else if (num == 4)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager4 = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool> eLoadingTypeFlagDic3 = (System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>));
				LuaFramework.ELOADINGTYPE loadingType2 = (LuaFramework.ELOADINGTYPE)ToLua.CheckObject(L, 3, typeof(LuaFramework.ELOADINGTYPE));
				bool preLoadGameObject = LuaDLL.luaL_checkboolean(L, 4);
				// All three optional parameters come from Lua in this branch.
				battlePrefabManager4.PreloadCorpsDataExtRes(eLoadingTypeFlagDic3, loadingType2, preLoadGameObject);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.BattlePrefabManager.PreloadCorpsDataExtRes");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Unlike the other preload calls, this one has no optional parameters. Exactly four values are
	/// required: receiver, a List&lt;string&gt; of resources, the flag dictionary and the loading
	/// type. Omitting any of them fails CheckArgsCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreLoadBattlABRes(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			// The resource list must arrive as a C# List<string> userdata that passes this type
			// check.
			System.Collections.Generic.List<string> strResLst = (System.Collections.Generic.List<string>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<string>));
			System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool> eLoadingTypeFlagDic = (System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>)ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>));
			LuaFramework.ELOADINGTYPE loadingType = (LuaFramework.ELOADINGTYPE)ToLua.CheckObject(L, 4, typeof(LuaFramework.ELOADINGTYPE));
			battlePrefabManager.PreLoadBattlABRes(strResLst, eLoadingTypeFlagDic, loadingType);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Uses the same one-to-four-value scheme as PreLoadSelfBattleRes, with a trailing flag that
	/// defaults to false.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreaLoadWeaponAndGodRes(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				battlePrefabManager.PreaLoadWeaponAndGodRes(null, LuaFramework.ELOADINGTYPE.ELoadingTypeCount, false);
				result = 0;
			}
			else if (num == 2)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager2 = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool> eLoadingTypeFlagDic = (System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>));
				battlePrefabManager2.PreaLoadWeaponAndGodRes(eLoadingTypeFlagDic, LuaFramework.ELOADINGTYPE.ELoadingTypeCount, false);
				result = 0;
			}
			else if (num == 3)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager3 = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool> eLoadingTypeFlagDic2 = (System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>));
				LuaFramework.ELOADINGTYPE loadingType = (LuaFramework.ELOADINGTYPE)ToLua.CheckObject(L, 3, typeof(LuaFramework.ELOADINGTYPE));
				battlePrefabManager3.PreaLoadWeaponAndGodRes(eLoadingTypeFlagDic2, loadingType, false);
				result = 0;
			}
			else if (num == 4)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager4 = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool> eLoadingTypeFlagDic3 = (System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<LuaFramework.ELOADINGTYPE, bool>));
				LuaFramework.ELOADINGTYPE loadingType2 = (LuaFramework.ELOADINGTYPE)ToLua.CheckObject(L, 3, typeof(LuaFramework.ELOADINGTYPE));
				bool preLoadGameObject = LuaDLL.luaL_checkboolean(L, 4);
				battlePrefabManager4.PreaLoadWeaponAndGodRes(eLoadingTypeFlagDic3, loadingType2, preLoadGameObject);
				result = 0;
			}
			else
			{
				// Any count outside 1 to 4 reaches this branch.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.BattlePrefabManager.PreaLoadWeaponAndGodRes");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes one numeric capacity after the receiver, truncated to int, so 10.9 becomes 10. No
	/// value is returned, so Lua cannot tell from the call how many objects were created.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateUnitPrefabToObjPool(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			int capacity = (int)LuaDLL.luaL_checknumber(L, 2);
			battlePrefabManager.CreateUnitPrefabToObjPool(capacity);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Same capacity-only shape as CreateUnitPrefabToObjPool, with the capacity truncated toward
	/// zero from the Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateSkillsPrefabToObjPool(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			int capacity = (int)LuaDLL.luaL_checknumber(L, 2);
			battlePrefabManager.CreateSkillsPrefabToObjPool(capacity);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Receiver-only binding for CreateWeaponAndGodPrefabToPoll. Unlike the unit and skills pool
	/// calls, it takes no capacity.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateWeaponAndGodPrefabToPoll(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			battlePrefabManager.CreateWeaponAndGodPrefabToPoll();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Receiver-only binding for CreateCorpsDataExtPrefabToPoll, with no capacity argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateCorpsDataExtPrefabToPoll(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			battlePrefabManager.CreateCorpsDataExtPrefabToPoll();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Picks an overload from five to seven stack values. With 5, it calls the plain form and
	/// returns nothing. With 6, it passes the GameObject by ref with camp fixed at 2 and returns
	/// the GameObject. With 7, the camp comes from slot 7 and the GameObject is likewise returned.
	/// So the result count depends on which form the script used.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateBattleObjPool(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 5)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				string assetBundle = ToLua.CheckString(L, 2);
				string path = ToLua.CheckString(L, 3);
				int capacity = (int)LuaDLL.luaL_checknumber(L, 4);
				int layer = (int)LuaDLL.luaL_checknumber(L, 5);
				// In the five-value form the C# overload has no ref GameObject, so nothing is
				// pushed and the result count is 0.
				battlePrefabManager.CreateBattleObjPool(assetBundle, path, capacity, layer);
				result = 0;
			}
			else if (num == 6)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager2 = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				string assetBundle2 = ToLua.CheckString(L, 2);
				string path2 = ToLua.CheckString(L, 3);
				int capacity2 = (int)LuaDLL.luaL_checknumber(L, 4);
				int layer2 = (int)LuaDLL.luaL_checknumber(L, 5);
				UnityEngine.GameObject outObj = (UnityEngine.GameObject)ToLua.CheckObject(L, 6, typeof(UnityEngine.GameObject));
				// The six-value form supplies 2 as the camp. For example,
				// mgr:CreateBattleObjPool(ab, path, 4, layer, go) returns the object held in
				// outObj once the manager returns.
				battlePrefabManager2.CreateBattleObjPool(assetBundle2, path2, capacity2, layer2, ref outObj, 2);
				ToLua.PushSealed(L, outObj);
				result = 1;
			}
			else if (num == 7)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager3 = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				string assetBundle3 = ToLua.CheckString(L, 2);
				string path3 = ToLua.CheckString(L, 3);
				int capacity3 = (int)LuaDLL.luaL_checknumber(L, 4);
				int layer3 = (int)LuaDLL.luaL_checknumber(L, 5);
				UnityEngine.GameObject gameObject = (UnityEngine.GameObject)ToLua.CheckObject(L, 6, typeof(UnityEngine.GameObject));
				int camp = (int)LuaDLL.luaL_checknumber(L, 7);
				// In the seven-value form the camp comes from Lua, truncated to int. The ref
				// GameObject's final value is still the single result.
				battlePrefabManager3.CreateBattleObjPool(assetBundle3, path3, capacity3, layer3, ref gameObject, camp);
				ToLua.PushSealed(L, gameObject);
				result = 1;
			}
			else
			{
				// Fewer than five or more than seven values reach this error.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.BattlePrefabManager.CreateBattleObjPool");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a pool name plus two integers, limit then max, both truncated from Lua numbers. It
	/// returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReSetPoolSize(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			string poolName = ToLua.CheckString(L, 2);
			int limit = (int)LuaDLL.luaL_checknumber(L, 3);
			int max = (int)LuaDLL.luaL_checknumber(L, 4);
			battlePrefabManager.ReSetPoolSize(poolName, limit, max);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Accepts six or seven stack values. Unlike CreateBattleObjPool, there is no five-value form
	/// and no layer argument; slot 5 holds maxCount. Both forms pass the GameObject by ref and
	/// return its final value, with camp defaulting to 2 when slot 7 is absent.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateBattleUnitObjPool(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 6)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				string assetBundle = ToLua.CheckString(L, 2);
				string path = ToLua.CheckString(L, 3);
				int capacity = (int)LuaDLL.luaL_checknumber(L, 4);
				int maxCount = (int)LuaDLL.luaL_checknumber(L, 5);
				UnityEngine.GameObject outObj = (UnityEngine.GameObject)ToLua.CheckObject(L, 6, typeof(UnityEngine.GameObject));
				// The six-value form supplies 2 as the camp.
				battlePrefabManager.CreateBattleUnitObjPool(assetBundle, path, capacity, maxCount, ref outObj, 2);
				ToLua.PushSealed(L, outObj);
				result = 1;
			}
			else if (num == 7)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager2 = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				string assetBundle2 = ToLua.CheckString(L, 2);
				string path2 = ToLua.CheckString(L, 3);
				int capacity2 = (int)LuaDLL.luaL_checknumber(L, 4);
				int maxCount2 = (int)LuaDLL.luaL_checknumber(L, 5);
				UnityEngine.GameObject gameObject = (UnityEngine.GameObject)ToLua.CheckObject(L, 6, typeof(UnityEngine.GameObject));
				int camp = (int)LuaDLL.luaL_checknumber(L, 7);
				// In the seven-value form the camp is read from slot 7.
				battlePrefabManager2.CreateBattleUnitObjPool(assetBundle2, path2, capacity2, maxCount2, ref gameObject, camp);
				ToLua.PushSealed(L, gameObject);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.BattlePrefabManager.CreateBattleUnitObjPool");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Uses the same six-or-seven-value scheme as CreateBattleUnitObjPool, with camp defaulting to
	/// 2 and the ref GameObject returned in both branches.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateBattleSummonUnitObjPool(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 6)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				string assetBundle = ToLua.CheckString(L, 2);
				string path = ToLua.CheckString(L, 3);
				int capacity = (int)LuaDLL.luaL_checknumber(L, 4);
				int maxCount = (int)LuaDLL.luaL_checknumber(L, 5);
				UnityEngine.GameObject outObj = (UnityEngine.GameObject)ToLua.CheckObject(L, 6, typeof(UnityEngine.GameObject));
				// The six-value form supplies 2 as the camp.
				battlePrefabManager.CreateBattleSummonUnitObjPool(assetBundle, path, capacity, maxCount, ref outObj, 2);
				ToLua.PushSealed(L, outObj);
				result = 1;
			}
			else if (num == 7)
			{
				LuaFramework.BattlePrefabManager battlePrefabManager2 = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
				string assetBundle2 = ToLua.CheckString(L, 2);
				string path2 = ToLua.CheckString(L, 3);
				int capacity2 = (int)LuaDLL.luaL_checknumber(L, 4);
				int maxCount2 = (int)LuaDLL.luaL_checknumber(L, 5);
				UnityEngine.GameObject gameObject = (UnityEngine.GameObject)ToLua.CheckObject(L, 6, typeof(UnityEngine.GameObject));
				int camp = (int)LuaDLL.luaL_checknumber(L, 7);
				battlePrefabManager2.CreateBattleSummonUnitObjPool(assetBundle2, path2, capacity2, maxCount2, ref gameObject, camp);
				ToLua.PushSealed(L, gameObject);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.BattlePrefabManager.CreateBattleSummonUnitObjPool");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Fetches a GameObject from the pool named in slot 2 and pushes it as one result.
	/// ReturnBattleObjectToPool below takes such an object back under the same name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBattlePoolObject(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			string poolName = ToLua.CheckString(L, 2);
			UnityEngine.GameObject battlePoolObject = battlePrefabManager.GetBattlePoolObject(poolName);
			ToLua.PushSealed(L, battlePoolObject);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Sets a limit on a named pool. ReSetPoolSize covers the same limit together with a max, while
	/// this call changes only the limit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPoolLimit(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			string poolName = ToLua.CheckString(L, 2);
			int limit = (int)LuaDLL.luaL_checknumber(L, 3);
			battlePrefabManager.SetPoolLimit(poolName, limit);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Queries the named pool's size from the manager. lua_pushinteger turns the int into a Lua
	/// integer result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPoolSize(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			string poolName = ToLua.CheckString(L, 2);
			int poolSize = battlePrefabManager.GetPoolSize(poolName);
			LuaDLL.lua_pushinteger(L, poolSize);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Queries the named pool's maximum size from the manager and returns it as a Lua integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPoolMaxSize(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			string poolName = ToLua.CheckString(L, 2);
			int poolMaxSize = battlePrefabManager.GetPoolMaxSize(poolName);
			LuaDLL.lua_pushinteger(L, poolMaxSize);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Hands a GameObject back to the named pool and returns the manager's bool result to Lua.
	/// Scripts can branch on it, for example if not mgr:ReturnBattleObjectToPool(name, go) then ...
	/// end.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReturnBattleObjectToPool(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			string poolName = ToLua.CheckString(L, 2);
			UnityEngine.GameObject o = (UnityEngine.GameObject)ToLua.CheckObject(L, 3, typeof(UnityEngine.GameObject));
			bool b = battlePrefabManager.ReturnBattleObjectToPool(poolName, o);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes only a pool name and returns the manager's bool result as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DestroyBattleObjectToPool(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			string poolName = ToLua.CheckString(L, 2);
			bool b = battlePrefabManager.DestroyBattleObjectToPool(poolName);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// The string in slot 2 is both input and output. The manager receives it by ref together with
	/// an index, and the variable's value after the call is pushed. Lua strings cannot be changed
	/// in place, so the caller must use the return value: local n = mgr:GetPoolName(base, 3).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPoolName(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)ToLua.CheckObject<LuaFramework.BattlePrefabManager>(L, 1);
			string text = ToLua.CheckString(L, 2);
			int index = (int)LuaDLL.luaL_checknumber(L, 3);
			battlePrefabManager.GetPoolName(ref text, index);
			LuaDLL.lua_pushstring(L, text);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_HideLayer(IntPtr L)
	{
		// o starts as null so the catch block can pass whatever receiver was read, or null, to
		// toluaL_exception along with the message.
		object o = null;
		int result;
		try
		{
			// Unlike the method callbacks, the property getters read slot 1 with ToObject and a
			// plain cast, with no count or type check. A nil receiver leaves o null, the property
			// read then throws, and the catch reports it with the message about indexing a nil
			// value.
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)o;
			int hideLayer = battlePrefabManager.HideLayer;
			// HideLayer is an int, pushed as a Lua integer.
			LuaDLL.lua_pushinteger(L, hideLayer);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index HideLayer on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns the manager's SelfUnitPrefabResInfoDic to Lua as one value. This getter and the
	/// other dictionary getters below take no arguments beyond the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SelfUnitPrefabResInfoDic(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)o;
			System.Collections.Generic.Dictionary<string, LuaFramework.BattlePrefabResInfo> selfUnitPrefabResInfoDic = battlePrefabManager.SelfUnitPrefabResInfoDic;
			// The dictionary is pushed with PushSealed using its generic type, as are the six
			// other BattlePrefabResInfo dictionaries below.
			ToLua.PushSealed<System.Collections.Generic.Dictionary<string, LuaFramework.BattlePrefabResInfo>>(L, selfUnitPrefabResInfoDic);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index SelfUnitPrefabResInfoDic on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same shape as the SelfUnit getter, reading EnemyUnitPrefabResInfoDic. A nil receiver is
	/// reported with this property's name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EnemyUnitPrefabResInfoDic(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)o;
			System.Collections.Generic.Dictionary<string, LuaFramework.BattlePrefabResInfo> enemyUnitPrefabResInfoDic = battlePrefabManager.EnemyUnitPrefabResInfoDic;
			ToLua.PushSealed<System.Collections.Generic.Dictionary<string, LuaFramework.BattlePrefabResInfo>>(L, enemyUnitPrefabResInfoDic);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index EnemyUnitPrefabResInfoDic on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns SelfSkillsPrefabResInfoDic with the same receiver handling as the other dictionary
	/// getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SelfSkillsPrefabResInfoDic(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)o;
			System.Collections.Generic.Dictionary<string, LuaFramework.BattlePrefabResInfo> selfSkillsPrefabResInfoDic = battlePrefabManager.SelfSkillsPrefabResInfoDic;
			ToLua.PushSealed<System.Collections.Generic.Dictionary<string, LuaFramework.BattlePrefabResInfo>>(L, selfSkillsPrefabResInfoDic);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index SelfSkillsPrefabResInfoDic on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns EnemySkillsPrefabResInfoDic. Its error message names the property so a failing index
	/// can be traced from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EnemySkillsPrefabResInfoDic(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)o;
			System.Collections.Generic.Dictionary<string, LuaFramework.BattlePrefabResInfo> enemySkillsPrefabResInfoDic = battlePrefabManager.EnemySkillsPrefabResInfoDic;
			ToLua.PushSealed<System.Collections.Generic.Dictionary<string, LuaFramework.BattlePrefabResInfo>>(L, enemySkillsPrefabResInfoDic);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index EnemySkillsPrefabResInfoDic on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns CorpsDataExtResInfoDic, which holds the same Dictionary&lt;string,
	/// BattlePrefabResInfo&gt; type as the unit and skills getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CorpsDataExtResInfoDic(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)o;
			System.Collections.Generic.Dictionary<string, LuaFramework.BattlePrefabResInfo> corpsDataExtResInfoDic = battlePrefabManager.CorpsDataExtResInfoDic;
			ToLua.PushSealed<System.Collections.Generic.Dictionary<string, LuaFramework.BattlePrefabResInfo>>(L, corpsDataExtResInfoDic);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index CorpsDataExtResInfoDic on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns WeaponSkillsPrefabResInfoDic. It is read-only from Lua because Register binds no
	/// setter for it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_WeaponSkillsPrefabResInfoDic(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)o;
			System.Collections.Generic.Dictionary<string, LuaFramework.BattlePrefabResInfo> weaponSkillsPrefabResInfoDic = battlePrefabManager.WeaponSkillsPrefabResInfoDic;
			ToLua.PushSealed<System.Collections.Generic.Dictionary<string, LuaFramework.BattlePrefabResInfo>>(L, weaponSkillsPrefabResInfoDic);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index WeaponSkillsPrefabResInfoDic on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns GodSkillsPrefabResInfoDic, the last of the seven read-only dictionary properties.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_GodSkillsPrefabResInfoDic(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)o;
			System.Collections.Generic.Dictionary<string, LuaFramework.BattlePrefabResInfo> godSkillsPrefabResInfoDic = battlePrefabManager.GodSkillsPrefabResInfoDic;
			ToLua.PushSealed<System.Collections.Generic.Dictionary<string, LuaFramework.BattlePrefabResInfo>>(L, godSkillsPrefabResInfoDic);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index GodSkillsPrefabResInfoDic on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads the static Instance and ignores every stack slot. It therefore works from the class
	/// table with no receiver, and its catch block uses the two-argument form without a receiver
	/// name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		int result;
		try
		{
			// PushObject wraps whatever the static property holds at the moment of the read.
			ToLua.PushObject(L, LuaFramework.BattlePrefabManager.Instance);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Writes HideLayer with the new value taken from slot 2 and truncated to int, so mgr.HideLayer
	/// = 7.8 stores 7. As with the getters, slot 1 is cast without a type check, and a nil receiver
	/// is reported with the HideLayer message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_HideLayer(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.BattlePrefabManager battlePrefabManager = (LuaFramework.BattlePrefabManager)o;
			int hideLayer = (int)LuaDLL.luaL_checknumber(L, 2);
			battlePrefabManager.HideLayer = hideLayer;
			// A setter pushes nothing, so the result count is 0.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index HideLayer on a nil value");
		}
		return result;
	}
}
