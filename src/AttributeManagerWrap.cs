/*
 * Exposes the AttributeManager component to Lua scripts through ToLua's LuaState by filling one
 * class table with script-visible names, each bound to a static function of this class. Register
 * opens that table with BeginClass, adds every binding with RegFunction, then adds the equality
 * and string-conversion metamethods before sealing it with EndClass. Each binding must sit between
 * those two calls, so Register has to finish on a given LuaState before any script calls into an
 * AttributeManager there. Most entries come in Get, Set and Update families, one family per named
 * attribute or status flag.
 */
using LuaInterface;

public partial class AttributeManagerWrap
{
    /// <summary>
    /// Static and stateless: everything it produces lives in the LuaState passed as L, so each
    /// separate LuaState needs its own call. Lua sees a key here only if it is listed below.
    /// </summary>
    public static void Register(LuaState L)
    {
        // Passing MonoBehaviour as the base type lets lookups that miss this table fall through to
        // the members registered for that base, so one Lua object reaches both sets of names. The
        // null third argument keeps the Lua-side class name equal to the type's own name.
        L.BeginClass(typeof(AttributeManager), typeof(UnityEngine.MonoBehaviour), null);
        // Each RegFunction stores its string as a key in the open class table, and Lua resolves
        // calls by that string alone. For example, obj:Debug_Info() finds the key "Debug_Info" and
        // runs the function paired with it. Keys are case-sensitive, and their order in this list
        // has no effect on lookup.
        L.RegFunction("Debug_Info", Debug_Info);
        L.RegFunction("SetLog", SetLog);
        L.RegFunction("Init", Init);
        // Forbidden_magic through Hideshadow are registered under bare names with no Get or Set
        // prefix. A script must call them by exactly these strings, as in obj:Immobilize(...).
        // Each bound function reads its arguments from the Lua stack itself.
        L.RegFunction("Forbidden_magic", Forbidden_magic);
        L.RegFunction("Immobilize", Immobilize);
        L.RegFunction("Unmovable", Unmovable);
        L.RegFunction("UnAffect", UnAffect);
        L.RegFunction("UnUseSkill", UnUseSkill);
        L.RegFunction("Suppress", Suppress);
        L.RegFunction("Aerially", Aerially);
        L.RegFunction("Invincible", Invincible);
        L.RegFunction("UnitIsDead", UnitIsDead);
        L.RegFunction("Hideshadow", Hideshadow);
        // Each half of a Get/Set pair is its own key. A script that calls a name not listed here,
        // and not found through the base type, gets a nil value, and calling nil raises a Lua
        // error.
        L.RegFunction("SetBossTroop", SetBossTroop);
        L.RegFunction("GetBossTroop", GetBossTroop);
        // The Strengthen_Flame getters are listed before the setters. This ordering is only
        // cosmetic, because every entry lands as an independent key in the same table.
        L.RegFunction("GetStrengthen_Flame_Status", GetStrengthen_Flame_Status);
        L.RegFunction("GetStrengthen_Flame_BattleUid", GetStrengthen_Flame_BattleUid);
        L.RegFunction("GetStrengthen_Flame_Multiple_Long", GetStrengthen_Flame_Multiple_Long);
        L.RegFunction("GetStrengthen_Flame_Multiple_Near", GetStrengthen_Flame_Multiple_Near);
        L.RegFunction("SetStrengthen_Flame_Status", SetStrengthen_Flame_Status);
        L.RegFunction("SetStrengthen_Flame_Multiple_Long", SetStrengthen_Flame_Multiple_Long);
        L.RegFunction("SetStrengthen_Flame_Multiple_Near", SetStrengthen_Flame_Multiple_Near);
        L.RegFunction("SetStrengthen_Flame_BattleUid", SetStrengthen_Flame_BattleUid);
        // Burn state gets three verbs, Get, Set and Update, over three stems, Layer, MaxLayer and
        // Multiple. That makes nine separate keys, so a script picks the operation by the verb in
        // the name.
        L.RegFunction("GetBurnLayer", GetBurnLayer);
        L.RegFunction("GetBurnMaxLayer", GetBurnMaxLayer);
        L.RegFunction("GetBurnMultiple", GetBurnMultiple);
        L.RegFunction("SetBurnLayer", SetBurnLayer);
        L.RegFunction("SetBurnMaxLayer", SetBurnMaxLayer);
        L.RegFunction("SetBurnMultiple", SetBurnMultiple);
        L.RegFunction("UpdateBurnLayer", UpdateBurnLayer);
        L.RegFunction("UpdateBurnMaxLayer", UpdateBurnMaxLayer);
        L.RegFunction("UpdateBurnMultiple", UpdateBurnMultiple);
        // Crit_Common_Satisfy has an extra Count getter next to its Get, Set and Update entries.
        // Reading the count and reading the value are therefore two different calls from Lua.
        L.RegFunction("GetCrit_Common_Satisfy", GetCrit_Common_Satisfy);
        L.RegFunction("GetCrit_Common_Satisfy_Count", GetCrit_Common_Satisfy_Count);
        L.RegFunction("SetCrit_Common_Satisfy", SetCrit_Common_Satisfy);
        L.RegFunction("UpdateCrit_Common_Satisfy", UpdateCrit_Common_Satisfy);
        // The identity and placement accessors that follow mix Set-first and Get-first ordering,
        // which makes no difference to callers. GetNameUnit has no setter registered under that
        // stem, so Lua can read it through this table but has no matching key to write it.
        L.RegFunction("GetSkip", GetSkip);
        L.RegFunction("SetSkip", SetSkip);
        L.RegFunction("GetNameUnit", GetNameUnit);
        L.RegFunction("GetModeId", GetModeId);
        L.RegFunction("SetModeId", SetModeId);
        L.RegFunction("GetTroop", GetTroop);
        L.RegFunction("SetTroop", SetTroop);
        L.RegFunction("SetUID", SetUID);
        L.RegFunction("GetUID", GetUID);
        L.RegFunction("SetTID", SetTID);
        L.RegFunction("GetTID", GetTID);
        L.RegFunction("SetScript", SetScript);
        L.RegFunction("GetScript", GetScript);
        L.RegFunction("SetAIScript", SetAIScript);
        L.RegFunction("GetAIScript", GetAIScript);
        L.RegFunction("SetGridIndexX", SetGridIndexX);
        L.RegFunction("GetGridIndexX", GetGridIndexX);
        L.RegFunction("SetGridIndexY", SetGridIndexY);
        L.RegFunction("GetGridIndexY", GetGridIndexY);
        L.RegFunction("SetPause", SetPause);
        L.RegFunction("GetPause", GetPause);
        L.RegFunction("SetCamp", SetCamp);
        L.RegFunction("GetCamp", GetCamp);
        L.RegFunction("SetLeader", SetLeader);
        L.RegFunction("GetLeader", GetLeader);
        L.RegFunction("SetModeName", SetModeName);
        L.RegFunction("GetModeName", GetModeName);
        // The collision entries pair each Get with its Set under the same stem: MoveCollision,
        // CollisionRadius and StopCollision.
        L.RegFunction("GetMoveCollision", GetMoveCollision);
        L.RegFunction("SetMoveCollision", SetMoveCollision);
        L.RegFunction("GetCollisionRadius", GetCollisionRadius);
        L.RegFunction("SetCollisionRadius", SetCollisionRadius);
        L.RegFunction("GetStopCollision", GetStopCollision);
        L.RegFunction("SetStopCollision", SetStopCollision);
        L.RegFunction("GetUType", GetUType);
        L.RegFunction("SetUType", SetUType);
        L.RegFunction("GetRace", GetRace);
        L.RegFunction("SetRace", SetRace);
        // Probability_Buff is listed Set, Get, then Update. The Update key is distinct from Set,
        // so a script that wants one behaviour cannot substitute the other name.
        L.RegFunction("SetProbability_Buff", SetProbability_Buff);
        L.RegFunction("GetProbability_Buff", GetProbability_Buff);
        L.RegFunction("UpdateProbability_Buff", UpdateProbability_Buff);
        // The read and write names use different stems: GetFocusValue reads, while UpdateFocus
        // writes. A script looking for a "GetFocus" key would find nothing here.
        L.RegFunction("GetFocusValue", GetFocusValue);
        L.RegFunction("UpdateFocus", UpdateFocus);
        // A single UpdateFoeUnit entry sits beside three readers: the unit, its Tid and its
        // Leader. Each reader is a separate key.
        L.RegFunction("UpdateFoeUnit", UpdateFoeUnit);
        L.RegFunction("GetFoeUnit", GetFoeUnit);
        L.RegFunction("GetFoeUnit_Tid", GetFoeUnit_Tid);
        L.RegFunction("GetFoeUnit_Leader", GetFoeUnit_Leader);
        // From Morale through MagDamageCorrect, every stem is listed consistently as Update, Set,
        // Get. So any of these attributes can be reached by prefixing its stem with one of the
        // three verbs.
        L.RegFunction("UpdateMorale", UpdateMorale);
        L.RegFunction("SetMorale", SetMorale);
        L.RegFunction("GetMorale", GetMorale);
        L.RegFunction("UpdateCureValueCorrect", UpdateCureValueCorrect);
        L.RegFunction("SetCureValueCorrect", SetCureValueCorrect);
        L.RegFunction("GetCureValueCorrect", GetCureValueCorrect);
        L.RegFunction("UpdateCureProCorrect", UpdateCureProCorrect);
        L.RegFunction("SetCureProCorrect", SetCureProCorrect);
        L.RegFunction("GetCureProCorrect", GetCureProCorrect);
        L.RegFunction("UpdateCureToValueCorrect", UpdateCureToValueCorrect);
        L.RegFunction("SetCureToValueCorrect", SetCureToValueCorrect);
        L.RegFunction("GetCureToValueCorrect", GetCureToValueCorrect);
        L.RegFunction("UpdateCureToProCorrect", UpdateCureToProCorrect);
        L.RegFunction("SetCureToProCorrect", SetCureToProCorrect);
        L.RegFunction("GetCureToProCorrect", GetCureToProCorrect);
        L.RegFunction("UpdateCritHarm", UpdateCritHarm);
        L.RegFunction("SetCritHarm", SetCritHarm);
        L.RegFunction("GetCritHarm", GetCritHarm);
        L.RegFunction("UpdateCritHarmExt", UpdateCritHarmExt);
        L.RegFunction("SetCritHarmExt", SetCritHarmExt);
        L.RegFunction("GetCritHarmExt", GetCritHarmExt);
        L.RegFunction("UpdatePhyDamageCorrect", UpdatePhyDamageCorrect);
        L.RegFunction("SetPhyDamageCorrect", SetPhyDamageCorrect);
        L.RegFunction("GetPhyDamageCorrect", GetPhyDamageCorrect);
        L.RegFunction("UpdateMagDamageCorrect", UpdateMagDamageCorrect);
        L.RegFunction("SetMagDamageCorrect", SetMagDamageCorrect);
        L.RegFunction("GetMagDamageCorrect", GetMagDamageCorrect);
        // This key is spelled "Buf", while BuffTypeDamagePercent further down is spelled "Buff".
        // They are two unrelated keys, and Lua resolves each spelling on its own.
        L.RegFunction("UpdateBufTypeDamagePercent", UpdateBufTypeDamagePercent);
        L.RegFunction("UpdateTenacityBite", UpdateTenacityBite);
        L.RegFunction("SetTenacityBite", SetTenacityBite);
        L.RegFunction("GetTenacityBite", GetTenacityBite);
        L.RegFunction("UpdateTenacity", UpdateTenacity);
        L.RegFunction("SetTenacity", SetTenacity);
        L.RegFunction("GetTenacity", GetTenacity);
        L.RegFunction("UpdateCritValue", UpdateCritValue);
        L.RegFunction("SetCritValue", SetCritValue);
        L.RegFunction("GetCritValue", GetCritValue);
        // BaseCritValue is exposed only as a Set/Get pair, whereas CritValue also has an Update
        // key. A script cannot call UpdateBaseCritValue through this table.
        L.RegFunction("SetBaseCritValue", SetBaseCritValue);
        L.RegFunction("GetBaseCritValue", GetBaseCritValue);
        L.RegFunction("UpdateAntiriotValue", UpdateAntiriotValue);
        L.RegFunction("SetAntiriotValue", SetAntiriotValue);
        L.RegFunction("GetAntiriotValue", GetAntiriotValue);
        L.RegFunction("UpdateAntiriotMod", UpdateAntiriotMod);
        L.RegFunction("SetAntiriotMod", SetAntiriotMod);
        L.RegFunction("GetAntiriotMod", GetAntiriotMod);
        L.RegFunction("UpdateCritValueMod", UpdateCritValueMod);
        L.RegFunction("SetCritValueMod", SetCritValueMod);
        L.RegFunction("GetCritValueMod", GetCritValueMod);
        // CritStatus is exposed only through Update and Get. No SetCritStatus key exists in this
        // table.
        L.RegFunction("UpdateCritStatus", UpdateCritStatus);
        L.RegFunction("GetCritStatus", GetCritStatus);
        // Hit rate is split into a base value, a current value and a Mod value. The base value has
        // only Set/Get, while the other two also carry Update.
        L.RegFunction("SetBaseHitRate", SetBaseHitRate);
        L.RegFunction("GetBaseHitRate", GetBaseHitRate);
        L.RegFunction("SetHitRate", SetHitRate);
        L.RegFunction("GetHitRate", GetHitRate);
        L.RegFunction("UpdateHitRate", UpdateHitRate);
        L.RegFunction("SetHitRateMod", SetHitRateMod);
        L.RegFunction("GetHitRateMod", GetHitRateMod);
        L.RegFunction("UpdateHitRateMod", UpdateHitRateMod);
        L.RegFunction("UpdateLordStruct_Info", UpdateLordStruct_Info);
        L.RegFunction("SetLordStruct_Info", SetLordStruct_Info);
        L.RegFunction("GetLordStruct_Info", GetLordStruct_Info);
        // ArmorBreakValue is listed Get, Set, Update, which is a different order from the families
        // above. Again, order has no effect on lookup.
        L.RegFunction("GetArmorBreakValue", GetArmorBreakValue);
        L.RegFunction("SetArmorBreakValue", SetArmorBreakValue);
        L.RegFunction("UpdateArmorBreakValue", UpdateArmorBreakValue);
        // PlaceID, Numbering, StanceMarker and Fetter each get one Get and one Set key. The
        // getters for the last three are grouped before their setters.
        L.RegFunction("GetPlaceID", GetPlaceID);
        L.RegFunction("SetPlaceID", SetPlaceID);
        L.RegFunction("GetNumbering", GetNumbering);
        L.RegFunction("GetStanceMarker", GetStanceMarker);
        L.RegFunction("GetFetter", GetFetter);
        L.RegFunction("SetNumbering", SetNumbering);
        L.RegFunction("SetStanceMarker", SetStanceMarker);
        L.RegFunction("SetFetter", SetFetter);
        // Radius, UnitHeight, Proportion and HpHeight are set here. SetRadius is a different key
        // from UpdateUnitNavRadius near the end of the list.
        L.RegFunction("SetRadius", SetRadius);
        L.RegFunction("SetUnitHeight", SetUnitHeight);
        L.RegFunction("SetProportion", SetProportion);
        L.RegFunction("SetHpHeight", SetHpHeight);
        L.RegFunction("GetHpHeight", GetHpHeight);
        L.RegFunction("GetRadius", GetRadius);
        L.RegFunction("GetUnitHeight", GetUnitHeight);
        L.RegFunction("GetProportion", GetProportion);
        // The arrive, attack and guard distances each have a Set and a Get key, with all three
        // setters listed first.
        L.RegFunction("SetArriveDistance", SetArriveDistance);
        L.RegFunction("SetAttackDistance", SetAttackDistance);
        L.RegFunction("SetGuardDistance", SetGuardDistance);
        L.RegFunction("GetArriveDistance", GetArriveDistance);
        L.RegFunction("GetAttackDistance", GetAttackDistance);
        L.RegFunction("GetGuardDistance", GetGuardDistance);
        L.RegFunction("GetGoalPosition", GetGoalPosition);
        L.RegFunction("SetGoalPosition", SetGoalPosition);
        // LifeTime has Update, Get and Set keys. GoalPosition above it has only Get and Set.
        L.RegFunction("UpdateLifeTime", UpdateLifeTime);
        L.RegFunction("GetLifeTime", GetLifeTime);
        L.RegFunction("SetLifeTime", SetLifeTime);
        L.RegFunction("SetSupportUnit", SetSupportUnit);
        L.RegFunction("GetSupportUnit", GetSupportUnit);
        // MaxHp and CurHp form two Set/Get pairs. SetHp, SetHpOffset and UpdateHp are registered
        // elsewhere in the list as separate keys.
        L.RegFunction("SetMaxHp", SetMaxHp);
        L.RegFunction("GetMaxHp", GetMaxHp);
        L.RegFunction("SetCurHp", SetCurHp);
        L.RegFunction("GetCurHp", GetCurHp);
        L.RegFunction("SetActionSpeed", SetActionSpeed);
        L.RegFunction("GetActionSpeed", GetActionSpeed);
        // Shield entries are keyed operations: update the collection, set one value, delete by
        // key, and read the whole collection. A script removes a single entry through
        // DeleteShieldRealDicByKey rather than through a setter.
        L.RegFunction("UpdateShieldRealDic", UpdateShieldRealDic);
        L.RegFunction("SetShieldReal_Value", SetShieldReal_Value);
        L.RegFunction("DeleteShieldRealDicByKey", DeleteShieldRealDicByKey);
        L.RegFunction("GetShieldRealDic", GetShieldRealDic);
        // These are setters only. Mana is read back through GetCurMp and GetMaxMp, registered
        // further down.
        L.RegFunction("SetUnitRHAGP", SetUnitRHAGP);
        L.RegFunction("SetHpOffset", SetHpOffset);
        L.RegFunction("SetHp", SetHp);
        L.RegFunction("SetMp", SetMp);
        // "ServerSoliderID" is the exact key, and a script must use this spelling for both the Set
        // and Get calls.
        L.RegFunction("SetServerSoliderID", SetServerSoliderID);
        L.RegFunction("GetServerSoliderID", GetServerSoliderID);
        // SetAandD and SetBaseInfo write in bulk. The base ATK, DEF and HP values each have a Get
        // key and an Update key but no individual setter here.
        L.RegFunction("SetAandD", SetAandD);
        L.RegFunction("SetBaseInfo", SetBaseInfo);
        L.RegFunction("GetBaseATK", GetBaseATK);
        L.RegFunction("UpdateBaseATK", UpdateBaseATK);
        L.RegFunction("GetBaseDEF", GetBaseDEF);
        L.RegFunction("UpdateBaseDEF", UpdateBaseDEF);
        L.RegFunction("GetBaseHP", GetBaseHP);
        L.RegFunction("UpdateBaseHP", UpdateBaseHP);
        L.RegFunction("UpdateTroopCountATKExt", UpdateTroopCountATKExt);
        L.RegFunction("GetTroopCountATKExt", GetTroopCountATKExt);
        L.RegFunction("UpdateTroopCountUpdateDef", UpdateTroopCountUpdateDef);
        L.RegFunction("GetTroopCountUpdateDef", GetTroopCountUpdateDef);
        // Def_Update has Update, Set and Get keys. GetDef, GetMDef and GetMDef_Update are readers
        // only, with no setter under those stems in this table.
        L.RegFunction("UpdateDef_Update", UpdateDef_Update);
        L.RegFunction("SetDef_Update", SetDef_Update);
        L.RegFunction("GetDef_Update", GetDef_Update);
        L.RegFunction("GetDef", GetDef);
        L.RegFunction("GetMDef", GetMDef);
        L.RegFunction("GetMDef_Update", GetMDef_Update);
        // ATK is written through SetATK, while AttackExt has only Get and Update keys.
        L.RegFunction("SetATK", SetATK);
        L.RegFunction("GetATK", GetATK);
        L.RegFunction("GetAttackExt", GetAttackExt);
        L.RegFunction("UpdateAttackExt", UpdateAttackExt);
        // Dodge uses four stems: Long or Near, each with or without _Mod. Each stem takes Update,
        // Set and Get, for twelve keys in total, and the "Warrion" spelling must be matched
        // exactly.
        L.RegFunction("UpdateDodge_With_Long_Distance_Warrion_Mod", UpdateDodge_With_Long_Distance_Warrion_Mod);
        L.RegFunction("SetDodge_With_Long_Distance_Warrion_Mod", SetDodge_With_Long_Distance_Warrion_Mod);
        L.RegFunction("GetDodge_With_Long_Distance_Warrion_Mod", GetDodge_With_Long_Distance_Warrion_Mod);
        L.RegFunction("UpdateDodge_With_Near_Distance_Warrion_Mod", UpdateDodge_With_Near_Distance_Warrion_Mod);
        L.RegFunction("SetDodge_With_Near_Distance_Warrion_Mod", SetDodge_With_Near_Distance_Warrion_Mod);
        L.RegFunction("GetDodge_With_Near_Distance_Warrion_Mod", GetDodge_With_Near_Distance_Warrion_Mod);
        L.RegFunction("UpdateDodge_With_Long_Distance_Warrion", UpdateDodge_With_Long_Distance_Warrion);
        L.RegFunction("SetDodge_With_Long_Distance_Warrion", SetDodge_With_Long_Distance_Warrion);
        L.RegFunction("GetDodge_With_Long_Distance_Warrion", GetDodge_With_Long_Distance_Warrion);
        L.RegFunction("UpdateDodge_With_Near_Distance_Warrion", UpdateDodge_With_Near_Distance_Warrion);
        L.RegFunction("SetDodge_With_Near_Distance_Warrion", SetDodge_With_Near_Distance_Warrion);
        L.RegFunction("GetDodge_With_Near_Distance_Warrion", GetDodge_With_Near_Distance_Warrion);
        L.RegFunction("GetSpeed_Update", GetSpeed_Update);
        L.RegFunction("SetSpeed_Update", SetSpeed_Update);
        // Jump through CommonNav are setters only. Some readers use a differently cased stem, for
        // example "SetStrikeTofly" here against "GetStrikeToFly" further down, so a script must
        // use each spelling as written.
        L.RegFunction("SetJump", SetJump);
        L.RegFunction("SetBinding", SetBinding);
        L.RegFunction("SetFaint", SetFaint);
        L.RegFunction("SetKongJu", SetKongJu);
        L.RegFunction("SetCharm", SetCharm);
        L.RegFunction("SetTaunt", SetTaunt);
        L.RegFunction("SetImpact", SetImpact);
        L.RegFunction("SetStrikeTofly", SetStrikeTofly);
        L.RegFunction("SetAttract", SetAttract);
        L.RegFunction("SetCommonNav", SetCommonNav);
        L.RegFunction("SetFeedLayers", SetFeedLayers);
        L.RegFunction("GetFeedLayers", GetFeedLayers);
        L.RegFunction("GetFeedInfo", GetFeedInfo);
        // These keys start with a lowercase "set" and "get". Because keys are case-sensitive,
        // obj:SetDamnationLayers would find no match in this table.
        L.RegFunction("setDamnationLayers", setDamnationLayers);
        L.RegFunction("getDamnationLayers", getDamnationLayers);
        // The Tigers and Dwarf harm counts each get lowercase set and get keys, plus an IsMaxLayer
        // query key that is listed separately.
        L.RegFunction("setTigersHarmCoun", setTigersHarmCoun);
        L.RegFunction("getTigersHarmCoun", getTigersHarmCoun);
        L.RegFunction("TigersHarmIsMaxLayer", TigersHarmIsMaxLayer);
        L.RegFunction("setDwarfHarmCoun", setDwarfHarmCoun);
        L.RegFunction("getDwarfHarmCoun", getDwarfHarmCoun);
        L.RegFunction("DwarfHarmIsMaxLayer", DwarfHarmIsMaxLayer);
        // Tipsy is written through SetTipsy or UpdateTipsy and read through three separate
        // getters: layer, max layer and status.
        L.RegFunction("SetTipsy", SetTipsy);
        L.RegFunction("UpdateTipsy", UpdateTipsy);
        L.RegFunction("GetTipsyLayer", GetTipsyLayer);
        L.RegFunction("GetTipsyMaxLayer", GetTipsyMaxLayer);
        L.RegFunction("GetTipsyStatus", GetTipsyStatus);
        // SetForbiddenMagic is a separate key from Forbidden_magic above and from
        // SetForbidden_magic and GetForbidden_magic below, giving four distinct names around one
        // stem.
        L.RegFunction("SetForbiddenMagic", SetForbiddenMagic);
        L.RegFunction("SetAssault", SetAssault);
        L.RegFunction("SetSudenStrike", SetSudenStrike);
        L.RegFunction("SetGhost", SetGhost);
        L.RegFunction("SetRaid", SetRaid);
        // Def, Mp and Speed get Update keys here. Speed also has SetSpeed, plus separate readers
        // for the current and maximum speed.
        L.RegFunction("UpdateDef", UpdateDef);
        L.RegFunction("UpdateMp", UpdateMp);
        L.RegFunction("UpdateSpeed", UpdateSpeed);
        L.RegFunction("SetSpeed", SetSpeed);
        L.RegFunction("GetMaxSpeed", GetMaxSpeed);
        L.RegFunction("GetSpeed", GetSpeed);
        L.RegFunction("GetCurMp", GetCurMp);
        L.RegFunction("GetMaxMp", GetMaxMp);
        // The Accelerated entries form five Get/Set pairs: TimeDelay, Speed, SpeedMax, Dir and
        // Center, for ten keys.
        L.RegFunction("GetAcceleratedTimeDelay", GetAcceleratedTimeDelay);
        L.RegFunction("SetAcceleratedTimeDelay", SetAcceleratedTimeDelay);
        L.RegFunction("GetAcceleratedSpeed", GetAcceleratedSpeed);
        L.RegFunction("SetAcceleratedSpeed", SetAcceleratedSpeed);
        L.RegFunction("GetAcceleratedSpeedMax", GetAcceleratedSpeedMax);
        L.RegFunction("SetAcceleratedSpeedMax", SetAcceleratedSpeedMax);
        L.RegFunction("GetAcceleratedDir", GetAcceleratedDir);
        L.RegFunction("SetAcceleratedDir", SetAcceleratedDir);
        L.RegFunction("GetAcceleratedCenter", GetAcceleratedCenter);
        L.RegFunction("SetAcceleratedCenter", SetAcceleratedCenter);
        L.RegFunction("GetForbidden_magic", GetForbidden_magic);
        L.RegFunction("SetForbidden_magic", SetForbidden_magic);
        L.RegFunction("GetDizziness", GetDizziness);
        L.RegFunction("SetDizziness", SetDizziness);
        // Besides its Get/Set pair, this stem has a third key,
        // GetIsUidExtTypeBeforesAttributeBySid, registered as an independent name.
        L.RegFunction("GetUidExtTypeBeforesAttribute", GetUidExtTypeBeforesAttribute);
        L.RegFunction("SetUidExtTypeBeforesAttribute", SetUidExtTypeBeforesAttribute);
        L.RegFunction("GetIsUidExtTypeBeforesAttributeBySid", GetIsUidExtTypeBeforesAttributeBySid);
        L.RegFunction("GetFear", GetFear);
        L.RegFunction("SetFear", SetFear);
        L.RegFunction("GetCharmStatus", GetCharmStatus);
        L.RegFunction("SetCharmStatus", SetCharmStatus);
        L.RegFunction("GetTauntInfo", GetTauntInfo);
        L.RegFunction("SetTauntInfo", SetTauntInfo);
        // These are getters only. Their writers are registered earlier as SetAttract, SetBinding
        // and SetImpact.
        L.RegFunction("GetAttract", GetAttract);
        L.RegFunction("GetBinding", GetBinding);
        L.RegFunction("GetImpact", GetImpact);
        // StrikeToFly can be read as a whole through GetStrikeToFly. Its state, isUp and
        // move_height fields each also have their own Get and Set keys.
        L.RegFunction("GetStrikeToFly", GetStrikeToFly);
        L.RegFunction("GetStrikeToFly_state", GetStrikeToFly_state);
        L.RegFunction("GetStrikeToFly_isUp", GetStrikeToFly_isUp);
        L.RegFunction("GetStrikeToFly_move_height", GetStrikeToFly_move_height);
        L.RegFunction("SetStrikeToFly_state", SetStrikeToFly_state);
        L.RegFunction("SetStrikeToFly_isUp", SetStrikeToFly_isUp);
        L.RegFunction("SetStrikeToFly_move_height", SetStrikeToFly_move_height);
        // GetInvincible and SetInvincible are distinct from the bare Invincible key registered
        // near the top of the list.
        L.RegFunction("GetInvincible", GetInvincible);
        L.RegFunction("SetInvincible", SetInvincible);
        L.RegFunction("SetSacrifice", SetSacrifice);
        L.RegFunction("GetSacrifice", GetSacrifice);
        // Atk_Speed_Ext covers three stems, Key, Count and MaxCount, each with Update, Set and
        // Get. The nine keys are grouped by verb rather than by stem.
        L.RegFunction("UpdateAtk_Speed_Ext_Key", UpdateAtk_Speed_Ext_Key);
        L.RegFunction("UpdateAtk_Speed_Ext_Count", UpdateAtk_Speed_Ext_Count);
        L.RegFunction("UpdateAtk_Speed_Ext_MaxCount", UpdateAtk_Speed_Ext_MaxCount);
        L.RegFunction("SetAtk_Speed_Ext_Key", SetAtk_Speed_Ext_Key);
        L.RegFunction("SetAtk_Speed_Ext_Count", SetAtk_Speed_Ext_Count);
        L.RegFunction("SetAtk_Speed_Ext_MaxCount", SetAtk_Speed_Ext_MaxCount);
        L.RegFunction("GetAtk_Speed_Ext_Key", GetAtk_Speed_Ext_Key);
        L.RegFunction("GetAtk_Speed_Ext_Count", GetAtk_Speed_Ext_Count);
        L.RegFunction("GetAtk_Speed_Ext_MaxCount", GetAtk_Speed_Ext_MaxCount);
        L.RegFunction("GetUnitHide", GetUnitHide);
        L.RegFunction("SetUnitHide", SetUnitHide);
        L.RegFunction("SetCooperate", SetCooperate);
        L.RegFunction("GetCooperate", GetCooperate);
        L.RegFunction("SetActivate", SetActivate);
        L.RegFunction("GetActivate", GetActivate);
        L.RegFunction("SetSummon", SetSummon);
        L.RegFunction("GetSummon", GetSummon);
        // Levitate has one whole-value getter plus Get and Set keys for five fields and for
        // effectMode_Opp. SetLevitate_Speed is registered separately further down.
        L.RegFunction("GetLevitate", GetLevitate);
        L.RegFunction("GetLevitate_status", GetLevitate_status);
        L.RegFunction("GetLevitate_move_speed_levitate", GetLevitate_move_speed_levitate);
        L.RegFunction("GetLevitate_levitate", GetLevitate_levitate);
        L.RegFunction("GetLevitate_move_harm_levitate", GetLevitate_move_harm_levitate);
        L.RegFunction("GetLevitate_move_height_levitate", GetLevitate_move_height_levitate);
        L.RegFunction("SetLevitate_status", SetLevitate_status);
        L.RegFunction("SetLevitate_move_speed_levitate", SetLevitate_move_speed_levitate);
        L.RegFunction("SetLevitate_levitate", SetLevitate_levitate);
        L.RegFunction("SetLevitate_move_harm_levitate", SetLevitate_move_harm_levitate);
        L.RegFunction("SetLevitate_move_height_levitate", SetLevitate_move_height_levitate);
        L.RegFunction("SetLevitate_effectMode_Opp", SetLevitate_effectMode_Opp);
        L.RegFunction("GetLevitate_effectMode_Opp", GetLevitate_effectMode_Opp);
        // Parry, Deadly and the discount-harm structures can be read whole, but they are written
        // only field by field through the setters that follow. No whole-structure setter is among
        // these names.
        L.RegFunction("GetParryStruct", GetParryStruct);
        L.RegFunction("SetParryStruct_parry", SetParryStruct_parry);
        L.RegFunction("GetDeadlyStruct", GetDeadlyStruct);
        L.RegFunction("SetDeadlyStruct_Value", SetDeadlyStruct_Value);
        L.RegFunction("SetDeadlyStruct_Deadly", SetDeadlyStruct_Deadly);
        L.RegFunction("GetDiscount_harm_StructStruct", GetDiscount_harm_StructStruct);
        L.RegFunction("SetDiscount_harm_StructStruct_Harm_0", SetDiscount_harm_StructStruct_Harm_0);
        L.RegFunction("SetDiscount_harm_StructStruct_Harm_1", SetDiscount_harm_StructStruct_Harm_1);
        L.RegFunction("SetDiscount_magicHarmValue", SetDiscount_magicHarmValue);
        L.RegFunction("SetDiscount_magicHarmPercent", SetDiscount_magicHarmPercent);
        // GetStruckDownCount is listed here, but its setter, SetStruckDownCount, is registered
        // further down. Skill struck-down counts also have a key that clears them all.
        L.RegFunction("GetStruckDownCount", GetStruckDownCount);
        L.RegFunction("GetSkillStruckDownCount", GetSkillStruckDownCount);
        L.RegFunction("SetSkillStruckDownCount", SetSkillStruckDownCount);
        L.RegFunction("ClearAllSkillStruckDownCount", ClearAllSkillStruckDownCount);
        // The stems differ between the read and write keys: "SetSkillDamageOffsetDic" against
        // "GetSkillDamagetOffsetDic", and "UpdateATKAttributeModifyTimeDic" against
        // "GeteATKAttributeModifyTimeDic". Scripts must use each spelling exactly as listed.
        L.RegFunction("SetSkillDamageOffsetDic", SetSkillDamageOffsetDic);
        L.RegFunction("GetSkillDamagetOffsetDic", GetSkillDamagetOffsetDic);
        L.RegFunction("UpdateATKAttributeModifyTimeDic", UpdateATKAttributeModifyTimeDic);
        L.RegFunction("GeteATKAttributeModifyTimeDic", GeteATKAttributeModifyTimeDic);
        // The PSB percent and PSB value collections and the Blindness collection each have one
        // Update key and one Get key.
        L.RegFunction("UpdatePSBPercentForBufFTypeDic", UpdatePSBPercentForBufFTypeDic);
        L.RegFunction("GetPSBPercentForBufFTypeDic", GetPSBPercentForBufFTypeDic);
        L.RegFunction("UpdatePSBValueForBufFTypeDic", UpdatePSBValueForBufFTypeDic);
        L.RegFunction("GetBlindnessForBuffTypeDic", GetBlindnessForBuffTypeDic);
        L.RegFunction("UpdateBlindnessForBuffTypeDic", UpdateBlindnessForBuffTypeDic);
        L.RegFunction("GetPSBValueForBuffTypeDic", GetPSBValueForBuffTypeDic);
        L.RegFunction("SetStruckDownCount", SetStruckDownCount);
        L.RegFunction("UpdateHarm_Phy", UpdateHarm_Phy);
        L.RegFunction("GetHarm_Phy", GetHarm_Phy);
        L.RegFunction("SetHarm_Phy", SetHarm_Phy);
        // HpReduce has Get and Set keys, while HpReduceTotal and SkillFrequency add an Update key.
        // AttackCount has only Get and Set.
        L.RegFunction("GetHpReduce", GetHpReduce);
        L.RegFunction("SetHpReduce", SetHpReduce);
        L.RegFunction("GetHpReduceTotal", GetHpReduceTotal);
        L.RegFunction("SetHpReduceTotal", SetHpReduceTotal);
        L.RegFunction("UpdateHpReduceTotal", UpdateHpReduceTotal);
        L.RegFunction("GetSkillFrequency", GetSkillFrequency);
        L.RegFunction("SetSkillFrequency", SetSkillFrequency);
        L.RegFunction("UpdateSkillFrequency", UpdateSkillFrequency);
        L.RegFunction("GetAttackCount", GetAttackCount);
        L.RegFunction("SetAttackCount", SetAttackCount);
        // The harm-value collection can be read whole or cleared. No key here writes a single
        // entry.
        L.RegFunction("GetHarmValueDic", GetHarmValueDic);
        L.RegFunction("SetHarmValueDic_Clear", SetHarmValueDic_Clear);
        // The Near and Long extensions of Def_Update are exposed as plain Get/Set pairs.
        L.RegFunction("GetDef_Update_Near_Ext", GetDef_Update_Near_Ext);
        L.RegFunction("GetDef_Update_Long_Ext", GetDef_Update_Long_Ext);
        L.RegFunction("SetDef_Update_Near_Ext", SetDef_Update_Near_Ext);
        L.RegFunction("SetDef_Update_Long_Ext", SetDef_Update_Long_Ext);
        L.RegFunction("SetLevitate_Speed", SetLevitate_Speed);
        L.RegFunction("SetDiscount_PhysicalHarm", SetDiscount_PhysicalHarm);
        // From UpdateHp to UpdateUnitNavRadius, the entries are single operations with no Get or
        // Set key under the same stem in this list.
        L.RegFunction("UpdateHp", UpdateHp);
        L.RegFunction("BuffTypeDamagePercent", BuffTypeDamagePercent);
        L.RegFunction("UpdateDodgeCount", UpdateDodgeCount);
        L.RegFunction("UpdateHarmCount", UpdateHarmCount);
        L.RegFunction("UpdateStructDown", UpdateStructDown);
        L.RegFunction("UpdateCounterattack", UpdateCounterattack);
        L.RegFunction("UpdateHiterCallback", UpdateHiterCallback);
        L.RegFunction("UpdateHpFluctuate", UpdateHpFluctuate);
        L.RegFunction("UpdateDicValue", UpdateDicValue);
        L.RegFunction("UpdateOneSkillProbability", UpdateOneSkillProbability);
        L.RegFunction("UpdateUnitNavRadius", UpdateUnitNavRadius);
		// Lua uses __eq for == only when both operands are userdata, so comparing an
		// AttributeManager with nil or a number returns false without reaching op_Equality.
		L.RegFunction("__eq", op_Equality);
		// tostring(obj) and print(obj) route through ToLua.op_ToString for every AttributeManager
		// value.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Closes the class table opened by BeginClass. Any registration placed after this line
		// would not land in AttributeManager's table, so new bindings belong above it.
		L.EndClass();
	}
}
