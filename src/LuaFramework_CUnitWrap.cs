/*
 * Makes LuaFramework.CUnit usable from Lua scripts through the ToLua binding layer, so scripts can
 * call unit methods and read or write unit fields by name. Register opens a class table for CUnit
 * chained to the CunitBase table. It fills that table with method entries, two metamethods and
 * field accessors, then closes it. Each entry binds a Lua-visible string to a static handler of
 * this partial class, and Lua code looks up these strings at runtime, not the C# member names.
 * Register has to run against a LuaState before any script touches a CUnit.
 */
using LuaInterface;

public partial class LuaFramework_CUnitWrap
{
	/// <summary>
	/// Every call between BeginClass and EndClass adds to the class table opened on this state. A
	/// RegFunction or RegVar moved outside that pair would no longer be attached to CUnit.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing CunitBase as the base type lets the CUnit table fall back to the base table for
		// keys that are not registered below. Members that CunitBase's own table already exposes
		// therefore stay reachable from Lua without being listed again here.
		L.BeginClass(typeof(LuaFramework.CUnit), typeof(LuaFramework.CunitBase));
		// Each RegFunction pairs the string key that Lua code calls with a delegate over a static
		// handler. Lua matches keys literally and case-sensitively, so changing a string by even
		// one character breaks every script that uses the old name, whatever the C# method is
		// called.
		L.RegFunction("GetShaderColorController", new LuaCSFunction(GetShaderColorController));
		L.RegFunction("GetUnitSoundManager", new LuaCSFunction(GetUnitSoundManager));
		L.RegFunction("GetBufferManager", new LuaCSFunction(GetBufferManager));
		L.RegFunction("GetPassivenessManager", new LuaCSFunction(GetPassivenessManager));
		L.RegFunction("GetInitiativenessManager", new LuaCSFunction(GetInitiativenessManager));
		L.RegFunction("GetEffectManager", new LuaCSFunction(GetEffectManager));
		L.RegFunction("GetAttributeManager", new LuaCSFunction(GetAttributeManager));
		L.RegFunction("GetStatusManager", new LuaCSFunction(GetStatusManager));
		L.RegFunction("GetUIPanelManager", new LuaCSFunction(GetUIPanelManager));
		// Awake, OnDestroy, Start, Update and FixedUpdate are exposed as ordinary callable
		// entries. Registering them only makes them callable from Lua and does not change when the
		// engine itself runs them.
		L.RegFunction("Awake", new LuaCSFunction(Awake));
		L.RegFunction("OnDestroy", new LuaCSFunction(OnDestroy));
		L.RegFunction("Start", new LuaCSFunction(Start));
		// UpdateExt and Update are separate keys with separate handlers, so a script must pick the
		// exact name it means.
		L.RegFunction("UpdateExt", new LuaCSFunction(UpdateExt));
		L.RegFunction("Update", new LuaCSFunction(Update));
		L.RegFunction("FixedUpdate", new LuaCSFunction(FixedUpdate));
		L.RegFunction("UpdateTransformRotation", new LuaCSFunction(UpdateTransformRotation));
		L.RegFunction("TakeBackHand", new LuaCSFunction(TakeBackHand));
		// Because keys are case-sensitive, the lowercase init and uninit are distinct from any
		// capitalised name a script might expect.
		L.RegFunction("init", new LuaCSFunction(init));
		L.RegFunction("uninit", new LuaCSFunction(uninit));
		// This entry is the registered function route for adding to the behaviour tree string
		// list. BehaviorTreeStrList itself is exposed below without a setter.
		L.RegFunction("AddBehaviorTreeStrToList", new LuaCSFunction(AddBehaviorTreeStrToList));
		// The key is kept exactly as spelled here, because Lua callers must use this same spelling
		// to reach the handler.
		L.RegFunction("SetHpSliderComponnet", new LuaCSFunction(SetHpSliderComponnet));
		L.RegFunction("HandleOnInitPostion", new LuaCSFunction(HandleOnInitPostion));
		L.RegFunction("SetImmuneBuf", new LuaCSFunction(SetImmuneBuf));
		L.RegFunction("SetImmuneBufEnd", new LuaCSFunction(SetImmuneBufEnd));
		// The AnalyzeFightInfo_ entries and the Update…Callback entries that follow are each a
		// separate key. Lua code reaches each one only by its full name.
		L.RegFunction("AnalyzeFightInfo_Sequelae", new LuaCSFunction(AnalyzeFightInfo_Sequelae));
		L.RegFunction("AnalyzeFightInfo_Attribute", new LuaCSFunction(AnalyzeFightInfo_Attribute));
		L.RegFunction("DamageCallback", new LuaCSFunction(DamageCallback));
		L.RegFunction("UpdateHarmCallback", new LuaCSFunction(UpdateHarmCallback));
		L.RegFunction("UpdateAttributeCallback", new LuaCSFunction(UpdateAttributeCallback));
		L.RegFunction("UpdateStructDown", new LuaCSFunction(UpdateStructDown));
		L.RegFunction("UpdateHiterCallback", new LuaCSFunction(UpdateHiterCallback));
		L.RegFunction("UpdateSenderStatus", new LuaCSFunction(UpdateSenderStatus));
		L.RegFunction("UpdateSenderSenderUseUid", new LuaCSFunction(UpdateSenderSenderUseUid));
		L.RegFunction("UpdateCounterattack", new LuaCSFunction(UpdateCounterattack));
		// IsHaveAttributeType, IsHaveSequelaeType and IsHaveSequelae are three distinct keys, so a
		// script asking by type and a script asking by instance call different handlers.
		L.RegFunction("IsHaveAttributeType", new LuaCSFunction(IsHaveAttributeType));
		L.RegFunction("IsHaveSequelaeType", new LuaCSFunction(IsHaveSequelaeType));
		L.RegFunction("IsHaveSequelae", new LuaCSFunction(IsHaveSequelae));
		L.RegFunction("TargetIsOnBehind", new LuaCSFunction(TargetIsOnBehind));
		// The five _Compare_Pas entries all follow one naming pattern, but each binds its own
		// handler. Adding another comparison therefore needs its own RegFunction line here as well
		// as its handler.
		L.RegFunction("UpdateDef_Compare_Pas", new LuaCSFunction(UpdateDef_Compare_Pas));
		L.RegFunction("UpdateMaxHp_Compare_Pas", new LuaCSFunction(UpdateMaxHp_Compare_Pas));
		L.RegFunction("UpdateLife_Compare_Pas", new LuaCSFunction(UpdateLife_Compare_Pas));
		L.RegFunction("UpdateDistance_Compare_Pas", new LuaCSFunction(UpdateDistance_Compare_Pas));
		L.RegFunction("UpdateATK_Compare_Pas", new LuaCSFunction(UpdateATK_Compare_Pas));
		L.RegFunction("SetSkillMove", new LuaCSFunction(SetSkillMove));
		L.RegFunction("CollectRoundAsObject", new LuaCSFunction(CollectRoundAsObject));
		L.RegFunction("ShowIdle", new LuaCSFunction(ShowIdle));
		L.RegFunction("ShowFightIdle", new LuaCSFunction(ShowFightIdle));
		L.RegFunction("ShowBorn", new LuaCSFunction(ShowBorn));
		L.RegFunction("ShowFail", new LuaCSFunction(ShowFail));
		L.RegFunction("ShowVictory", new LuaCSFunction(ShowVictory));
		L.RegFunction("PlayRoars", new LuaCSFunction(PlayRoars));
		// The RVO entries (SetRvoLock, MoveAgent, SetRovAIRadius) and the navmesh entries
		// (CheckNavmeshEdge, MoveAgentNavmesh, SetNavmeshAgentPos, NavmeshRunStop,
		// OpenNavmeshController) are registered as independent functions. Nothing in this table
		// ties one to another.
		L.RegFunction("SetRvoLock", new LuaCSFunction(SetRvoLock));
		L.RegFunction("MoveAgent", new LuaCSFunction(MoveAgent));
		L.RegFunction("CheckNavmeshEdge", new LuaCSFunction(CheckNavmeshEdge));
		L.RegFunction("MoveAgentNavmesh", new LuaCSFunction(MoveAgentNavmesh));
		L.RegFunction("SetNavmeshAgentPos", new LuaCSFunction(SetNavmeshAgentPos));
		L.RegFunction("NavmeshRunStop", new LuaCSFunction(NavmeshRunStop));
		L.RegFunction("PlayAttack", new LuaCSFunction(PlayAttack));
		L.RegFunction("SetMoraleColorChange", new LuaCSFunction(SetMoraleColorChange));
		// UseSkill_Unit_Morale, UseSkill_Unit, UseSkill_Unit_Callback and UseSkill_Unit_Useing
		// differ only by suffix. A script that drops or changes a suffix reaches a different
		// handler, or gets nil if no key matches.
		L.RegFunction("UseSkill_Unit_Morale", new LuaCSFunction(UseSkill_Unit_Morale));
		L.RegFunction("UseSkill_Unit", new LuaCSFunction(UseSkill_Unit));
		L.RegFunction("UseSkillEvent", new LuaCSFunction(UseSkillEvent));
		L.RegFunction("UseSkill_Unit_Callback", new LuaCSFunction(UseSkill_Unit_Callback));
		L.RegFunction("AddOneBattleSkill_Pre", new LuaCSFunction(AddOneBattleSkill_Pre));
		L.RegFunction("UseSkill_Unit_Useing", new LuaCSFunction(UseSkill_Unit_Useing));
		L.RegFunction("SuddenStrikeCallbackSuccess", new LuaCSFunction(SuddenStrikeCallbackSuccess));
		L.RegFunction("SuddenStrikeCallbackFaile", new LuaCSFunction(SuddenStrikeCallbackFaile));
		L.RegFunction("SetHiddeUnit", new LuaCSFunction(SetHiddeUnit));
		L.RegFunction("SetVoidUnit", new LuaCSFunction(SetVoidUnit));
		L.RegFunction("SkillEnd_Callback", new LuaCSFunction(SkillEnd_Callback));
		L.RegFunction("Skill_Unit_List", new LuaCSFunction(Skill_Unit_List));
		// Get_Unit_CD_Time and Get_Unit_CD_Time_Cur are separate keys for separate handlers.
		L.RegFunction("Get_Unit_CD_Time", new LuaCSFunction(Get_Unit_CD_Time));
		L.RegFunction("Get_Unit_CD_Time_Cur", new LuaCSFunction(Get_Unit_CD_Time_Cur));
		L.RegFunction("UseSkill_Projectile_Callback", new LuaCSFunction(UseSkill_Projectile_Callback));
		L.RegFunction("Atk_Projectile_Callback", new LuaCSFunction(Atk_Projectile_Callback));
		L.RegFunction("Common_Atk_Callback", new LuaCSFunction(Common_Atk_Callback));
		L.RegFunction("SetPassiveness", new LuaCSFunction(SetPassiveness));
		L.RegFunction("UpdateOneSkill_By_Passiveness", new LuaCSFunction(UpdateOneSkill_By_Passiveness));
		L.RegFunction("Mark_Unit_Skill_Passiveness_Flag_Part", new LuaCSFunction(Mark_Unit_Skill_Passiveness_Flag_Part));
		L.RegFunction("Mark_Unit_Skill_Passiveness_Flag", new LuaCSFunction(Mark_Unit_Skill_Passiveness_Flag));
		L.RegFunction("Update_Unit_Skill_Passiveness", new LuaCSFunction(Update_Unit_Skill_Passiveness));
		L.RegFunction("Update_Unit_Skill_Passiveness_Status", new LuaCSFunction(Update_Unit_Skill_Passiveness_Status));
		L.RegFunction("StopAction", new LuaCSFunction(StopAction));
		L.RegFunction("BreakInCommonAttack", new LuaCSFunction(BreakInCommonAttack));
		L.RegFunction("BreakInSkill", new LuaCSFunction(BreakInSkill));
		L.RegFunction("UseCooperateSkill", new LuaCSFunction(UseCooperateSkill));
		L.RegFunction("ProjectAtkCallBack", new LuaCSFunction(ProjectAtkCallBack));
		L.RegFunction("DodgeCallback", new LuaCSFunction(DodgeCallback));
		// The key is kept exactly as spelled here, because Lua callers must use this same spelling
		// to reach the handler.
		L.RegFunction("ShieldDestoryCallbakc", new LuaCSFunction(ShieldDestoryCallbakc));
		L.RegFunction("RemoveSuppressStatus", new LuaCSFunction(RemoveSuppressStatus));
		L.RegFunction("UnitDeadCallback", new LuaCSFunction(UnitDeadCallback));
		// UnitDead, UnitDeadNoAction and the related UnitDeadCallback are three separate keys, so
		// each script chooses which handler runs by name.
		L.RegFunction("UnitDead", new LuaCSFunction(UnitDead));
		L.RegFunction("UnitDeadNoAction", new LuaCSFunction(UnitDeadNoAction));
		L.RegFunction("SetRovAIRadius", new LuaCSFunction(SetRovAIRadius));
		L.RegFunction("OpenNavmeshController", new LuaCSFunction(OpenNavmeshController));
		L.RegFunction("AddSelfToGridManager", new LuaCSFunction(AddSelfToGridManager));
		L.RegFunction("RemoveSelfToGridManager", new LuaCSFunction(RemoveSelfToGridManager));
		L.RegFunction("RemoveLogicAI", new LuaCSFunction(RemoveLogicAI));
		L.RegFunction("AddLogicAI", new LuaCSFunction(AddLogicAI));
		L.RegFunction("ClearUnitData", new LuaCSFunction(ClearUnitData));
		L.RegFunction("RemoveComponent", new LuaCSFunction(RemoveComponent));
		L.RegFunction("PlayHit", new LuaCSFunction(PlayHit));
		L.RegFunction("SetSkip", new LuaCSFunction(SetSkip));
		L.RegFunction("SetSkinnedMeshRenderer", new LuaCSFunction(SetSkinnedMeshRenderer));
		L.RegFunction("SetPause", new LuaCSFunction(SetPause));
		L.RegFunction("SeekDestination", new LuaCSFunction(SeekDestination));
		L.RegFunction("SendOneFightInfo", new LuaCSFunction(SendOneFightInfo));
		L.RegFunction("ReceiveOneFightInfo", new LuaCSFunction(ReceiveOneFightInfo));
		L.RegFunction("RemoveOneFightInfo", new LuaCSFunction(RemoveOneFightInfo));
		// UnitIsDead, SetUnitDead and UnitIsDestroy are registered as methods rather than as
		// fields. Scripts call them with colon syntax instead of reading a property.
		L.RegFunction("UnitIsDead", new LuaCSFunction(UnitIsDead));
		L.RegFunction("SetUnitDead", new LuaCSFunction(SetUnitDead));
		L.RegFunction("UnitIsDestroy", new LuaCSFunction(UnitIsDestroy));
		L.RegFunction("TroopAllDead", new LuaCSFunction(TroopAllDead));
		L.RegFunction("HarmReduceprobability", new LuaCSFunction(HarmReduceprobability));
		L.RegFunction("InjuredCallback", new LuaCSFunction(InjuredCallback));
		L.RegFunction("HpChangeCallback", new LuaCSFunction(HpChangeCallback));
		// The status entries from Forbidden_magic through Unit_Void are registered one per line.
		// Each is reachable only by its exact key.
		L.RegFunction("Forbidden_magic", new LuaCSFunction(Forbidden_magic));
		L.RegFunction("Immobilize", new LuaCSFunction(Immobilize));
		L.RegFunction("Unmovable", new LuaCSFunction(Unmovable));
		L.RegFunction("UnAffect", new LuaCSFunction(UnAffect));
		L.RegFunction("UnUseSkill", new LuaCSFunction(UnUseSkill));
		L.RegFunction("Suppress", new LuaCSFunction(Suppress));
		L.RegFunction("Aerially", new LuaCSFunction(Aerially));
		L.RegFunction("Invincible", new LuaCSFunction(Invincible));
		L.RegFunction("Unit_Hide", new LuaCSFunction(Unit_Hide));
		L.RegFunction("Cooperate", new LuaCSFunction(Cooperate));
		L.RegFunction("Activate", new LuaCSFunction(Activate));
		L.RegFunction("Unit_Void", new LuaCSFunction(Unit_Void));
		L.RegFunction("CheckUnitIsCanMove", new LuaCSFunction(CheckUnitIsCanMove));
		L.RegFunction("UpdateFightInfoExt", new LuaCSFunction(UpdateFightInfoExt));
		L.RegFunction("UpdateFightInfo", new LuaCSFunction(UpdateFightInfo));
		L.RegFunction("ChangeBehaviorTree", new LuaCSFunction(ChangeBehaviorTree));
		L.RegFunction("StartDefaultBehaviorTree", new LuaCSFunction(StartDefaultBehaviorTree));
		// The IsFindDestType family has five near-identical keys, so the exact suffix decides
		// which handler a script reaches.
		L.RegFunction("IsFindDestType", new LuaCSFunction(IsFindDestType));
		L.RegFunction("IsAttackFindDestType", new LuaCSFunction(IsAttackFindDestType));
		L.RegFunction("IsAttackFindTargetDestTypeNormal", new LuaCSFunction(IsAttackFindTargetDestTypeNormal));
		L.RegFunction("IsSkillFindDestType", new LuaCSFunction(IsSkillFindDestType));
		L.RegFunction("IsSkillFindTargetDestTypeNormal", new LuaCSFunction(IsSkillFindTargetDestTypeNormal));
		L.RegFunction("AStarMapIgnoreDiffCamp", new LuaCSFunction(AStarMapIgnoreDiffCamp));
		L.RegFunction("FindTargetInAllEnemy", new LuaCSFunction(FindTargetInAllEnemy));
		L.RegFunction("FindSkillTarget", new LuaCSFunction(FindSkillTarget));
		L.RegFunction("SetUnitModeScale", new LuaCSFunction(SetUnitModeScale));
		L.RegFunction("SetSkillName", new LuaCSFunction(SetSkillName));
		L.RegFunction("GetBind", new LuaCSFunction(GetBind));
		L.RegFunction("CloseMoveMent", new LuaCSFunction(CloseMoveMent));
		L.RegFunction("SetSummomInfo", new LuaCSFunction(SetSummomInfo));
		L.RegFunction("GetSummomInfo", new LuaCSFunction(GetSummomInfo));
		L.RegFunction("AddChildSummon", new LuaCSFunction(AddChildSummon));
		L.RegFunction("GetChildSummonInfo", new LuaCSFunction(GetChildSummonInfo));
		L.RegFunction("CleanAllAttribute", new LuaCSFunction(CleanAllAttribute));
		L.RegFunction("SetUnitCamp", new LuaCSFunction(SetUnitCamp));
		L.RegFunction("HpChangeEvent", new LuaCSFunction(HpChangeEvent));
		// __eq is a Lua metamethod, so Lua's == between two CUnit userdata values is routed to
		// op_Equality instead of comparing identity. Lua consults __eq only when both operands are
		// userdata (or both tables) and are not already the same object, so comparing a unit with
		// nil never calls op_Equality.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		// __tostring is bound to ToLua's shared op_ToString handler rather than a handler of this
		// class, so tostring(unit) and print follow the library's common path.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar exposes a field as a property on the Lua side. Reading
		// unit.mCurUITalkController calls the getter, and assigning to it calls the setter.
		L.RegVar("mCurUITalkController", new LuaCSFunction(get_mCurUITalkController), new LuaCSFunction(set_mCurUITalkController));
		L.RegVar("mUnitMaterialsControllers", new LuaCSFunction(get_mUnitMaterialsControllers), new LuaCSFunction(set_mUnitMaterialsControllers));
		L.RegVar("m_IsShowDamage", new LuaCSFunction(get_m_IsShowDamage), new LuaCSFunction(set_m_IsShowDamage));
		L.RegVar("mlog", new LuaCSFunction(get_mlog), new LuaCSFunction(set_mlog));
		L.RegVar("To_Be_Destroyed", new LuaCSFunction(get_To_Be_Destroyed), new LuaCSFunction(set_To_Be_Destroyed));
		L.RegVar("m_battleManager", new LuaCSFunction(get_m_battleManager), new LuaCSFunction(set_m_battleManager));
		L.RegVar("iActionSkilling", new LuaCSFunction(get_iActionSkilling), new LuaCSFunction(set_iActionSkilling));
		L.RegVar("_skillTime", new LuaCSFunction(get__skillTime), new LuaCSFunction(set__skillTime));
		L.RegVar("iResurgence", new LuaCSFunction(get_iResurgence), new LuaCSFunction(set_iResurgence));
		L.RegVar("m_BehaviorTreeReady", new LuaCSFunction(get_m_BehaviorTreeReady), new LuaCSFunction(set_m_BehaviorTreeReady));
		L.RegVar("m_sharedUnit", new LuaCSFunction(get_m_sharedUnit), new LuaCSFunction(set_m_sharedUnit));
		L.RegVar("m_curTargetPos", new LuaCSFunction(get_m_curTargetPos), new LuaCSFunction(set_m_curTargetPos));
		// m_curSkillId here and CurSkillId further down are separate keys with their own
		// accessors. Whether they read the same state depends on those accessors, not on this
		// registration.
		L.RegVar("m_curSkillId", new LuaCSFunction(get_m_curSkillId), new LuaCSFunction(set_m_curSkillId));
		L.RegVar("m_skillTreeChangeType", new LuaCSFunction(get_m_skillTreeChangeType), new LuaCSFunction(set_m_skillTreeChangeType));
		L.RegVar("m_moveType", new LuaCSFunction(get_m_moveType), new LuaCSFunction(set_m_moveType));
		// A null setter registers no write path, so Lua can read ModeBip but an assignment to it
		// is not forwarded to the unit. FightInfo, ArrayBehaviorTree, BehaviorTreeStrList and
		// BattleUnitInfo are registered the same way.
		L.RegVar("ModeBip", new LuaCSFunction(get_ModeBip), null);
		L.RegVar("FightInfo", new LuaCSFunction(get_FightInfo), null);
		// AIMoveTargetPos and IsOpenAIMove both have setters, so Lua can both read and replace
		// them.
		L.RegVar("AIMoveTargetPos", new LuaCSFunction(get_AIMoveTargetPos), new LuaCSFunction(set_AIMoveTargetPos));
		L.RegVar("IsOpenAIMove", new LuaCSFunction(get_IsOpenAIMove), new LuaCSFunction(set_IsOpenAIMove));
		L.RegVar("AI", new LuaCSFunction(get_AI), new LuaCSFunction(set_AI));
		L.RegVar("UnitSkillTreeChangeType", new LuaCSFunction(get_UnitSkillTreeChangeType), new LuaCSFunction(set_UnitSkillTreeChangeType));
		L.RegVar("ArrayBehaviorTree", new LuaCSFunction(get_ArrayBehaviorTree), null);
		L.RegVar("BehaviorTreeStrList", new LuaCSFunction(get_BehaviorTreeStrList), null);
		L.RegVar("CurTargetBuilding", new LuaCSFunction(get_CurTargetBuilding), new LuaCSFunction(set_CurTargetBuilding));
		// CurTargetUnit and CharmTargetUnit each get their own getter and setter, so scripts can
		// assign either target independently.
		L.RegVar("CurTargetUnit", new LuaCSFunction(get_CurTargetUnit), new LuaCSFunction(set_CurTargetUnit));
		L.RegVar("CharmTargetUnit", new LuaCSFunction(get_CharmTargetUnit), new LuaCSFunction(set_CharmTargetUnit));
		L.RegVar("CurSkillId", new LuaCSFunction(get_CurSkillId), new LuaCSFunction(set_CurSkillId));
		// SqrAttDistance is writable from Lua like any other field with a setter. The name alone
		// does not make this registration square or check the value.
		L.RegVar("SqrAttDistance", new LuaCSFunction(get_SqrAttDistance), new LuaCSFunction(set_SqrAttDistance));
		L.RegVar("BFLogic", new LuaCSFunction(get_BFLogic), new LuaCSFunction(set_BFLogic));
		L.RegVar("ProviderMgr", new LuaCSFunction(get_ProviderMgr), new LuaCSFunction(set_ProviderMgr));
		L.RegVar("IsOpenRotate", new LuaCSFunction(get_IsOpenRotate), new LuaCSFunction(set_IsOpenRotate));
		L.RegVar("BattleUnitInfo", new LuaCSFunction(get_BattleUnitInfo), null);
		// EndClass closes the table opened by BeginClass, so every CUnit entry has to be added
		// before this call.
		L.EndClass();
	}
}
