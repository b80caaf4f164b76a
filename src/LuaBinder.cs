using System;
using LuaInterface;

/// <summary>
/// Registers every C# class wrapped for Lua with a state, base classes before derived ones.
/// </summary>
public static class LuaBinder
{
	public static void Bind(LuaState L)
	{
		AlarmClockItemWrap.Register(L);
		AlarmClockManagerWrap.Register(L);
		AnimationEventListenerWrap.Register(L);
		BuildWrap.Register(L);
		CHeroAI_ParmeWrap.Register(L);
		CorpsModeEventControllerWrap.Register(L);
		DG_Tweening_Core_ABSSequentiableWrap.Register(L);
		DelayedDestroyControllerWrap.Register(L);
		DeviceUtilWrap.Register(L);
		FairyGUI_DisplayObjectWrap.Register(L);
		FairyGUI_DragDropManagerComWrap.Register(L);
		FairyGUI_EaseTypeWrap.Register(L);
		FairyGUI_GScrollBarWrap.Register(L);
		FairyGUI_LongPressGestureWrap.Register(L);
		FairyGUI_LuaUIHelperWrap.Register(L);
		FairyGUI_LuaWindowWrap.Register(L);
		FairyGUI_PinchGestureWrap.Register(L);
		FairyGUI_PixelHitTestWrap.Register(L);
		FairyGUI_RelationsWrap.Register(L);
		FairyGUI_TextFormatWrap.Register(L);
		FairyGUI_UIPainterWrap.Register(L);
		LuaFramework_BaseDataInfoWrap.Register(L);
		LuaFramework_BaseMonsterFormationDataWrap.Register(L);
		LuaFramework_BaseWeaponComboInfoWrap.Register(L);
		LuaFramework_ConfigManagerWrap.Register(L);
		LuaFramework_CopyDataManagerWrap.Register(L);
		LuaFramework_CopyMonsterObjWrap.Register(L);
		LuaFramework_CorpsDataManagerWrap.Register(L);
		LuaFramework_CorpsDataWrap.Register(L);
		LuaFramework_CorpsEquipDataWrap.Register(L);
		LuaFramework_CorpsHeartsWashEventWrap.Register(L);
		LuaFramework_CorpsRaceDataWrap.Register(L);
		LuaFramework_CorpsSkillDataWrap.Register(L);
		LuaFramework_CorpsSoulHeartsDataWrap.Register(L);
		LuaFramework_DelegateDisposeManagerWrap.Register(L);
		LuaFramework_EventDataManagerWrap.Register(L);
		LuaFramework_EventDatasWrap.Register(L);
		LuaFramework_GodDataWrap.Register(L);
		LuaFramework_HTTPResponseWrap.Register(L);
		LuaFramework_ItemDataManagerWrap.Register(L);
		LuaFramework_ItemDataWrap.Register(L);
		LuaFramework_LuaManagerWrap.Register(L);
		LuaFramework_MonsterLuaInfoWrap.Register(L);
		LuaFramework_NodeBaseInfoWrap.Register(L);
		LuaFramework_RandomCreatorWrap.Register(L);
		LuaFramework_RoleCopyDataWrap.Register(L);
		LuaFramework_RoleDataManagerWrap.Register(L);
		LuaFramework_RoleDataWrap.Register(L);
		LuaFramework_SoldierDataWrap.Register(L);
		LuaFramework_UrlManagerWrap.Register(L);
		LuaFramework_VideoManagerWrap.Register(L);
		LuaFramework_WeaponDataWrap.Register(L);
		LuaFramework_WeaponPartDataWrap.Register(L);
		LutifyWrap.Register(L);
		MainCityCameraCtrlWrap.Register(L);
		MainCityTouchControllerWrap.Register(L);
		Mina_MinaClientWrap.Register(L);
		NcUvAnimationWrap.Register(L);
		RenderImageWrap.Register(L);
		Report_TroopWrap.Register(L);
		Report_UnitWrap.Register(L);
		Reports_SkillsWrap.Register(L);
		ResManager_AppInfoWrap.Register(L);
		ResManager_LanguageTypeWrap.Register(L);
		ResManager_ResourceLoadWrap.Register(L);
		SceneNameWrap.Register(L);
		SerialInformation_SkillsWrap.Register(L);
		SlgAtkEffectBehaviourWrap.Register(L);
		SlgCamAreaCheckBehaviourWrap.Register(L);
		SlgObjectManagerWrap.Register(L);
		SlgSoldierMoveBehaviourWrap.Register(L);
		SlgSpriteBehaviourWrap.Register(L);
		SlgTouchControllerWrap.Register(L);
		System_Collections_Generic_List_LuaFramework_CorpsDataWrap.Register(L);
		Torrenex_DeviceTypeWrap.Register(L);
	}
}
