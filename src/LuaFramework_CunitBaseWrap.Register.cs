public partial class LuaFramework_CunitBaseWrap
{
	/// <summary>
	/// Builds the Lua-side view of LuaFramework.CunitBase inside the given state through one fixed
	/// sequence of calls on L. Every RegFunction and RegVar call below attaches to the class opened
	/// by the first call and closed by the last. Any new member must therefore be registered
	/// between BeginClass and EndClass, or it will not belong to this class.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// The second argument links this registration to the Lua class for
		// UnityEngine.MonoBehaviour as its base. Inherited members are reached through that base
		// registration, so none of them are repeated in this list.
		L.BeginClass(typeof(LuaFramework.CunitBase), typeof(UnityEngine.MonoBehaviour));
		// RegFunction pairs a Lua-visible name with a C# callback. Lua scripts can then call
		// uninit and init on a unit object as methods. The string is the exact key scripts use, so
		// renaming it breaks every script that calls the old name.
		L.RegFunction("uninit", uninit);
		L.RegFunction("init", init);
		// __eq is Lua's equality metamethod. When both operands of == are userdata of this class,
		// Lua calls op_Equality instead of comparing object identity. Removing this entry would
		// make two handles to the same unit compare according to Lua's default rule.
		L.RegFunction("__eq", op_Equality);
		// __tostring is the metamethod behind Lua's tostring() and print(). This entry uses the
		// shared LuaInterface.ToLua.op_ToString handler rather than a class-specific one, so units
		// print the same way as other ToLua-bound objects.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// RegVar exposes a field-like key to Lua with two callbacks. The get_ delegate runs when a
		// script reads the key, and the set_ delegate runs when a script assigns to it. For
		// example, unit.uID = 5 in Lua goes to set_uID, and local x = unit.uID goes to get_uID.
		// Every entry in this list follows the same pattern: the getter is get_ plus the key and
		// the setter is set_ plus the key. Keep that pattern when adding entries.
		L.RegVar("uID", get_uID, set_uID);
		L.RegVar("tID", get_tID, set_tID);
		// Keys are matched exactly and case-sensitively. Scripts must spell each key as written
		// here, m_serverSoliderID included. Correcting the spelling in this string alone would
		// leave older scripts reading nil.
		L.RegVar("m_serverSoliderID", get_m_serverSoliderID, set_m_serverSoliderID);
		L.RegVar("m_AIScriptName", get_m_AIScriptName, set_m_AIScriptName);
		L.RegVar("m_gridIndexX", get_m_gridIndexX, set_m_gridIndexX);
		L.RegVar("m_gridIndexY", get_m_gridIndexY, set_m_gridIndexY);
		L.RegVar("m_Pause", get_m_Pause, set_m_Pause);
		L.RegVar("m_camp", get_m_camp, set_m_camp);
		L.RegVar("m_skipStatus", get_m_skipStatus, set_m_skipStatus);
		L.RegVar("m_NameUnit", get_m_NameUnit, set_m_NameUnit);
		L.RegVar("m_modeId", get_m_modeId, set_m_modeId);
		L.RegVar("m_Troop", get_m_Troop, set_m_Troop);
		L.RegVar("m_BossTroop", get_m_BossTroop, set_m_BossTroop);
		L.RegVar("m_script", get_m_script, set_m_script);
		L.RegVar("m_leader", get_m_leader, set_m_leader);
		L.RegVar("m_modeName", get_m_modeName, set_m_modeName);
		L.RegVar("m_moveCollision", get_m_moveCollision, set_m_moveCollision);
		L.RegVar("m_stopCollision", get_m_stopCollision, set_m_stopCollision);
		L.RegVar("m_collisionRadius", get_m_collisionRadius, set_m_collisionRadius);
		// Entries are stored by their key, so their position in this list has no effect on lookup.
		// New variables can go anywhere between BeginClass and EndClass.
		L.RegVar("m_uType", get_m_uType, set_m_uType);
		L.RegVar("m_Race", get_m_Race, set_m_Race);
		L.RegVar("m_Foe_Unit", get_m_Foe_Unit, set_m_Foe_Unit);
		L.RegVar("m_Morale", get_m_Morale, set_m_Morale);
		L.RegVar("cureProCorrect", get_cureProCorrect, set_cureProCorrect);
		L.RegVar("cureValueCorrect", get_cureValueCorrect, set_cureValueCorrect);
		L.RegVar("cureToProCorrect", get_cureToProCorrect, set_cureToProCorrect);
		L.RegVar("cureToValueCorrect", get_cureToValueCorrect, set_cureToValueCorrect);
		L.RegVar("m_tenacity", get_m_tenacity, set_m_tenacity);
		L.RegVar("m_tenacityBite", get_m_tenacityBite, set_m_tenacityBite);
		L.RegVar("m_critHarm", get_m_critHarm, set_m_critHarm);
		L.RegVar("m_critHarmExt", get_m_critHarmExt, set_m_critHarmExt);
		L.RegVar("m_magDamageCorrect", get_m_magDamageCorrect, set_m_magDamageCorrect);
		L.RegVar("m_phyDamageCorrect", get_m_phyDamageCorrect, set_m_phyDamageCorrect);
		L.RegVar("m_baseCritValue", get_m_baseCritValue, set_m_baseCritValue);
		L.RegVar("m_critValue", get_m_critValue, set_m_critValue);
		L.RegVar("m_antiriotValue", get_m_antiriotValue, set_m_antiriotValue);
		L.RegVar("m_antiriotMod", get_m_antiriotMod, set_m_antiriotMod);
		L.RegVar("m_critValue_Mod", get_m_critValue_Mod, set_m_critValue_Mod);
		L.RegVar("m_critStatus", get_m_critStatus, set_m_critStatus);
		L.RegVar("m_baseHitRate", get_m_baseHitRate, set_m_baseHitRate);
		L.RegVar("m_hitRate", get_m_hitRate, set_m_hitRate);
		L.RegVar("m_hitRateMod", get_m_hitRateMod, set_m_hitRateMod);
		// Each of these keys appears only once in the list. Adding a second RegVar with a key that
		// is already used would make two registrations compete for the same Lua name.
		L.RegVar("m_LordStruct_Info", get_m_LordStruct_Info, set_m_LordStruct_Info);
		L.RegVar("m_ArmorBreakValue", get_m_ArmorBreakValue, set_m_ArmorBreakValue);
		L.RegVar("m_placeID", get_m_placeID, set_m_placeID);
		L.RegVar("m_fetter", get_m_fetter, set_m_fetter);
		L.RegVar("m_stanceMarker", get_m_stanceMarker, set_m_stanceMarker);
		L.RegVar("m_numbering", get_m_numbering, set_m_numbering);
		L.RegVar("m_radius", get_m_radius, set_m_radius);
		L.RegVar("m_height", get_m_height, set_m_height);
		L.RegVar("m_hpHeight", get_m_hpHeight, set_m_hpHeight);
		L.RegVar("m_Proportion", get_m_Proportion, set_m_Proportion);
		L.RegVar("m_arriveDistance", get_m_arriveDistance, set_m_arriveDistance);
		L.RegVar("m_attackDistance", get_m_attackDistance, set_m_attackDistance);
		L.RegVar("m_guardDistance", get_m_guardDistance, set_m_guardDistance);
		L.RegVar("m_goalPosition", get_m_goalPosition, set_m_goalPosition);
		L.RegVar("m_lifeTime", get_m_lifeTime, set_m_lifeTime);
		L.RegVar("m_SupportUnit", get_m_SupportUnit, set_m_SupportUnit);
		L.RegVar("m_MDef", get_m_MDef, set_m_MDef);
		L.RegVar("m_MDef_Update", get_m_MDef_Update, set_m_MDef_Update);
		L.RegVar("m_def", get_m_def, set_m_def);
		L.RegVar("m_def_Update", get_m_def_Update, set_m_def_Update);
		L.RegVar("m_TroopCountUpdateDef", get_m_TroopCountUpdateDef, set_m_TroopCountUpdateDef);
		L.RegVar("m_TroopCountATKExt", get_m_TroopCountATKExt, set_m_TroopCountATKExt);
		L.RegVar("mPhySuckBloodPercent", get_mPhySuckBloodPercent, set_mPhySuckBloodPercent);
		L.RegVar("mPhySuckBloodValue", get_mPhySuckBloodValue, set_mPhySuckBloodValue);
		// This key is spelled with BufF, while the neighbouring entries use Buff. Because lookup
		// is exact, scripts must use this spelling, and the getter and setter names match it.
		L.RegVar("mPSBPercentForBufFTypeDic", get_mPSBPercentForBufFTypeDic, set_mPSBPercentForBufFTypeDic);
		L.RegVar("mPSBValueForBuffTypeDic", get_mPSBValueForBuffTypeDic, set_mPSBValueForBuffTypeDic);
		L.RegVar("mBlindnessForBuffTypeDic", get_mBlindnessForBuffTypeDic, set_mBlindnessForBuffTypeDic);
		L.RegVar("m_baseATK", get_m_baseATK, set_m_baseATK);
		L.RegVar("m_baseDEF", get_m_baseDEF, set_m_baseDEF);
		L.RegVar("m_baseHP", get_m_baseHP, set_m_baseHP);
		L.RegVar("m_maxHp", get_m_maxHp, set_m_maxHp);
		L.RegVar("m_curHp", get_m_curHp, set_m_curHp);
		L.RegVar("m_maxMp", get_m_maxMp, set_m_maxMp);
		L.RegVar("m_curMp", get_m_curMp, set_m_curMp);
		L.RegVar("m_Speed", get_m_Speed, set_m_Speed);
		L.RegVar("m_Speed_Update", get_m_Speed_Update, set_m_Speed_Update);
		L.RegVar("m_maxSpeed", get_m_maxSpeed, set_m_maxSpeed);
		L.RegVar("m_Speed_Action", get_m_Speed_Action, set_m_Speed_Action);
		L.RegVar("m_atkExt", get_m_atkExt, set_m_atkExt);
		L.RegVar("m_atk", get_m_atk, set_m_atk);
		L.RegVar("m_summon", get_m_summon, set_m_summon);
		L.RegVar("m_activate", get_m_activate, set_m_activate);
		L.RegVar("m_Cooperate", get_m_Cooperate, set_m_Cooperate);
		L.RegVar("m_UnitHide", get_m_UnitHide, set_m_UnitHide);
		L.RegVar("m_Sacrifice", get_m_Sacrifice, set_m_Sacrifice);
		L.RegVar("m_Invincible", get_m_Invincible, set_m_Invincible);
		L.RegVar("m_binding", get_m_binding, set_m_binding);
		L.RegVar("m_impact", get_m_impact, set_m_impact);
		L.RegVar("m_attract", get_m_attract, set_m_attract);
		L.RegVar("m_strikeTofly_Info", get_m_strikeTofly_Info, set_m_strikeTofly_Info);
		L.RegVar("m_dizziness", get_m_dizziness, set_m_dizziness);
		L.RegVar("m_fear", get_m_fear, set_m_fear);
		// Long keys such as this one are passed through unchanged. Lua code indexes the unit with
		// this whole string, so no shortened form exists on the Lua side.
		L.RegVar("m_UidExtTypeBeforesAttributeDic", get_m_UidExtTypeBeforesAttributeDic, set_m_UidExtTypeBeforesAttributeDic);
		L.RegVar("m_levitateStruct_Info", get_m_levitateStruct_Info, set_m_levitateStruct_Info);
		L.RegVar("m_ghost", get_m_ghost, set_m_ghost);
		L.RegVar("m_assault", get_m_assault, set_m_assault);
		L.RegVar("m_SudenStrike", get_m_SudenStrike, set_m_SudenStrike);
		L.RegVar("m_jump", get_m_jump, set_m_jump);
		L.RegVar("m_raid", get_m_raid, set_m_raid);
		L.RegVar("m_TipsyBuff", get_m_TipsyBuff, set_m_TipsyBuff);
		L.RegVar("m_FocusBuff", get_m_FocusBuff, set_m_FocusBuff);
		L.RegVar("m_DamnationBuff", get_m_DamnationBuff, set_m_DamnationBuff);
		L.RegVar("m_Feed_Info", get_m_Feed_Info, set_m_Feed_Info);
		L.RegVar("m_TigersHarmCountBuff", get_m_TigersHarmCountBuff, set_m_TigersHarmCountBuff);
		L.RegVar("m_DwarfHarmCount", get_m_DwarfHarmCount, set_m_DwarfHarmCount);
		L.RegVar("m_Parry_Info", get_m_Parry_Info, set_m_Parry_Info);
		L.RegVar("m_deadly_Info", get_m_deadly_Info, set_m_deadly_Info);
		L.RegVar("m_forbidden_magic", get_m_forbidden_magic, set_m_forbidden_magic);
		L.RegVar("m_Discount_harm_Struct_Info", get_m_Discount_harm_Struct_Info, set_m_Discount_harm_Struct_Info);
		L.RegVar("m_struckDownCount", get_m_struckDownCount, set_m_struckDownCount);
		L.RegVar("m_skillStruckDownCount", get_m_skillStruckDownCount, set_m_skillStruckDownCount);
		// Keys ending in Dic are registered the same way as the scalar keys. Whatever the getter
		// returns is what Lua receives, so this list does not show whether scripts get a copy or a
		// shared collection.
		L.RegVar("mSkillDamageOffsetDic", get_mSkillDamageOffsetDic, set_mSkillDamageOffsetDic);
		L.RegVar("mATKAttributeModifyTimeDic", get_mATKAttributeModifyTimeDic, set_mATKAttributeModifyTimeDic);
		L.RegVar("m_harm_phy", get_m_harm_phy, set_m_harm_phy);
		L.RegVar("m_hp_reduce", get_m_hp_reduce, set_m_hp_reduce);
		L.RegVar("mHpReduceTotal", get_mHpReduceTotal, set_mHpReduceTotal);
		L.RegVar("m_hp_add", get_m_hp_add, set_m_hp_add);
		L.RegVar("m_attackCount", get_m_attackCount, set_m_attackCount);
		L.RegVar("m_skillFrequency", get_m_skillFrequency, set_m_skillFrequency);
		L.RegVar("mShieldDataDic", get_mShieldDataDic, set_mShieldDataDic);
		L.RegVar("m_CharmStatus", get_m_CharmStatus, set_m_CharmStatus);
		L.RegVar("m_TauntInfo", get_m_TauntInfo, set_m_TauntInfo);
		L.RegVar("m_Crit_Common_Satisfy", get_m_Crit_Common_Satisfy, set_m_Crit_Common_Satisfy);
		L.RegVar("m_Burn_Info", get_m_Burn_Info, set_m_Burn_Info);
		L.RegVar("m_Strengthen_Flame", get_m_Strengthen_Flame, set_m_Strengthen_Flame);
		// The four dodge keys from here to the next entries differ only in Long or Near and a _Mod
		// suffix. A mistake in these strings would swap which getter or setter a script reaches,
		// and nothing would report an error.
		L.RegVar("m_dodge_With_Long_Distance_Warrion", get_m_dodge_With_Long_Distance_Warrion, set_m_dodge_With_Long_Distance_Warrion);
		L.RegVar("m_dodge_With_Near_Distance_Warrion", get_m_dodge_With_Near_Distance_Warrion, set_m_dodge_With_Near_Distance_Warrion);
		L.RegVar("m_dodge_With_Long_Distance_Warrion_Mod", get_m_dodge_With_Long_Distance_Warrion_Mod, set_m_dodge_With_Long_Distance_Warrion_Mod);
		L.RegVar("m_dodge_With_Near_Distance_Warrion_Mod", get_m_dodge_With_Near_Distance_Warrion_Mod, set_m_dodge_With_Near_Distance_Warrion_Mod);
		L.RegVar("mBufTypeDamagePercentDic", get_mBufTypeDamagePercentDic, set_mBufTypeDamagePercentDic);
		L.RegVar("m_harmValueDic", get_m_harmValueDic, set_m_harmValueDic);
		L.RegVar("m_def_Update_Near_Ext", get_m_def_Update_Near_Ext, set_m_def_Update_Near_Ext);
		L.RegVar("m_def_Update_Long_Ext", get_m_def_Update_Long_Ext, set_m_def_Update_Long_Ext);
		// This entry and the accelerated entries after it are plain key registrations like the
		// rest. Whatever ties them together happens inside their getters and setters, not in this
		// method.
		L.RegVar("m_atk_speed_ext", get_m_atk_speed_ext, set_m_atk_speed_ext);
		L.RegVar("m_acceleratedTimeDelay", get_m_acceleratedTimeDelay, set_m_acceleratedTimeDelay);
		L.RegVar("m_acceleratedSpeed", get_m_acceleratedSpeed, set_m_acceleratedSpeed);
		L.RegVar("m_acceleratedSpeedMax", get_m_acceleratedSpeedMax, set_m_acceleratedSpeedMax);
		L.RegVar("m_acceleratedDir", get_m_acceleratedDir, set_m_acceleratedDir);
		L.RegVar("m_accelerateCenter", get_m_accelerateCenter, set_m_accelerateCenter);
		L.RegVar("m_Probability_Buff", get_m_Probability_Buff, set_m_Probability_Buff);
		L.RegVar("m_findPathInterval", get_m_findPathInterval, set_m_findPathInterval);
		// This is the last variable registered. Any further RegVar call must still come before
		// EndClass so that it attaches to this class.
		L.RegVar("m_findPathStep", get_m_findPathStep, set_m_findPathStep);
		// Closes the class opened by BeginClass. Without this call, the state would stay in the
		// middle of this class's registration, and whatever was registered next would not be
		// placed correctly.
		L.EndClass();
	}
}
