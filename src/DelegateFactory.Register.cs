/*
 * Registers 66 delegate types. For each one it records the factory methods that create, check and
 * push delegates of that type, filling four parallel tables in one pass. Register first empties
 * dict and adds one DelegateCreate per runtime Type. It then hands the same creators to
 * DelegateTraits<T>.Init, passes the matching Check_ methods to TypeTraits<T>.Init, and finally
 * assigns the Push_ methods to StackTraits<T>.Push. The four blocks list the same types in the
 * same order, and every factory member is named from the type's full name, so System.Action maps
 * to System_Action, Check_System_Action and Push_System_Action. The registrations live in static
 * members, so every caller that reads them after Register returns sees the same values.
 */
using System;
using LuaInterface;

public partial class DelegateFactory
{
    /// <summary>
    /// Takes no arguments and returns nothing; its whole effect lands on dict and on the static
    /// members of the three generic traits classes. The four blocks do not depend on each other. A
    /// type listed in one block but not the others therefore gets only part of its registration.
    /// Adding a delegate type means one line in each block, four lines in all. Adding a new element
    /// type with its Predicate, Action and Comparison triple means twelve lines.
    /// </summary>
    public static void Register()
    {
        // Emptying dict first means a second call to Register starts from nothing and adds each
        // key exactly once more, instead of meeting the 66 keys left by the earlier call. Without
        // it, repeated registration would pass already-present keys back to Add. The Push lines at
        // the end need no matching reset because they are plain assignments that overwrite.
        dict.Clear();
        // Each entry maps a runtime Type object to a DelegateCreate that wraps one factory method.
        // The method name is the type's full name with dots turned into underscores, so
        // typeof(System.Action) pairs with factory.System_Action. This dictionary is the route for
        // code that holds only a Type value rather than a compile-time type argument.
        dict.Add(typeof(System.Action), new DelegateFactory.DelegateCreate(factory.System_Action));
        dict.Add(typeof(UnityEngine.Events.UnityAction), new DelegateFactory.DelegateCreate(factory.UnityEngine_Events_UnityAction));
        // Nested delegate types keep the enclosing class in the name.
        // UnityEngine.Camera.CameraCallback becomes UnityEngine_Camera_CameraCallback, which keeps
        // it apart from a CameraCallback nested in any other class.
        dict.Add(typeof(UnityEngine.Camera.CameraCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Camera_CameraCallback));
        // The four VideoPlayer handler types are distinct delegate types even though they share an
        // enclosing class. Each therefore needs its own key and its own factory method:
        // EventHandler, ErrorEventHandler, TimeEventHandler and FrameReadyEventHandler.
        dict.Add(typeof(UnityEngine.Video.VideoPlayer.EventHandler), new DelegateFactory.DelegateCreate(factory.UnityEngine_Video_VideoPlayer_EventHandler));
        dict.Add(typeof(UnityEngine.Video.VideoPlayer.ErrorEventHandler), new DelegateFactory.DelegateCreate(factory.UnityEngine_Video_VideoPlayer_ErrorEventHandler));
        dict.Add(typeof(UnityEngine.Video.VideoPlayer.TimeEventHandler), new DelegateFactory.DelegateCreate(factory.UnityEngine_Video_VideoPlayer_TimeEventHandler));
        dict.Add(typeof(UnityEngine.Video.VideoPlayer.FrameReadyEventHandler), new DelegateFactory.DelegateCreate(factory.UnityEngine_Video_VideoPlayer_FrameReadyEventHandler));
        // Three Application callback types follow, one entry each, named by the same
        // dots-to-underscores rule, for example UnityEngine_Application_LogCallback.
        dict.Add(typeof(UnityEngine.Application.LowMemoryCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_LowMemoryCallback));
        dict.Add(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_AdvertisingIdentifierCallback));
        dict.Add(typeof(UnityEngine.Application.LogCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_LogCallback));
        // AudioClip's two callback types are separate keys because they are separate delegate
        // types. This holds even if their signatures were alike, since the dictionary is keyed by
        // Type identity, not by signature.
        dict.Add(typeof(UnityEngine.AudioClip.PCMReaderCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_AudioClip_PCMReaderCallback));
        dict.Add(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_AudioClip_PCMSetPositionCallback));
        // A closed generic such as System.Action<UnityEngine.AsyncOperation> is its own Type,
        // distinct from System.Action and from System.Action<int> further down, so each
        // instantiation is listed separately. The type argument's full name is appended to the
        // method name, giving System_Action_UnityEngine_AsyncOperation.
        dict.Add(typeof(System.Action<UnityEngine.AsyncOperation>), new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_AsyncOperation));
        dict.Add(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), new DelegateFactory.DelegateCreate(factory.UnityEngine_RectTransform_ReapplyDrivenProperties));
        // NotiData is written without a namespace, so its factory name carries only
        // System_Action_NotiData. The name mirrors the type exactly as written in the typeof.
        dict.Add(typeof(System.Action<NotiData>), new DelegateFactory.DelegateCreate(factory.System_Action_NotiData));
        // Fifteen FairyGUI delegate types follow, from EventCallback1 through the three TreeView
        // delegates. EventCallback1 comes before EventCallback0, and that same order repeats in
        // every later block, which keeps the blocks comparable line by line.
        dict.Add(typeof(FairyGUI.EventCallback1), new DelegateFactory.DelegateCreate(factory.FairyGUI_EventCallback1));
        dict.Add(typeof(FairyGUI.EventCallback0), new DelegateFactory.DelegateCreate(factory.FairyGUI_EventCallback0));
        dict.Add(typeof(FairyGUI.ListItemRenderer), new DelegateFactory.DelegateCreate(factory.FairyGUI_ListItemRenderer));
        dict.Add(typeof(FairyGUI.ListItemProvider), new DelegateFactory.DelegateCreate(factory.FairyGUI_ListItemProvider));
        dict.Add(typeof(FairyGUI.PlayCompleteCallback), new DelegateFactory.DelegateCreate(factory.FairyGUI_PlayCompleteCallback));
        dict.Add(typeof(FairyGUI.TransitionHook), new DelegateFactory.DelegateCreate(factory.FairyGUI_TransitionHook));
        // UIPackage, GObjectPool and TreeView members are nested delegates, so their names include
        // the enclosing class, as in FairyGUI_UIPackage_LoadResource and
        // FairyGUI_GObjectPool_InitCallbackDelegate.
        dict.Add(typeof(FairyGUI.UIPackage.LoadResource), new DelegateFactory.DelegateCreate(factory.FairyGUI_UIPackage_LoadResource));
        dict.Add(typeof(FairyGUI.UIPackage.CreateObjectCallback), new DelegateFactory.DelegateCreate(factory.FairyGUI_UIPackage_CreateObjectCallback));
        dict.Add(typeof(FairyGUI.GObjectPool.InitCallbackDelegate), new DelegateFactory.DelegateCreate(factory.FairyGUI_GObjectPool_InitCallbackDelegate));
        dict.Add(typeof(FairyGUI.TimerCallback), new DelegateFactory.DelegateCreate(factory.FairyGUI_TimerCallback));
        dict.Add(typeof(FairyGUI.GTweenCallback), new DelegateFactory.DelegateCreate(factory.FairyGUI_GTweenCallback));
        dict.Add(typeof(FairyGUI.GTweenCallback1), new DelegateFactory.DelegateCreate(factory.FairyGUI_GTweenCallback1));
        dict.Add(typeof(FairyGUI.TreeView.TreeNodeCreateCellDelegate), new DelegateFactory.DelegateCreate(factory.FairyGUI_TreeView_TreeNodeCreateCellDelegate));
        dict.Add(typeof(FairyGUI.TreeView.TreeNodeRenderDelegate), new DelegateFactory.DelegateCreate(factory.FairyGUI_TreeView_TreeNodeRenderDelegate));
        dict.Add(typeof(FairyGUI.TreeView.TreeNodeWillExpandDelegate), new DelegateFactory.DelegateCreate(factory.FairyGUI_TreeView_TreeNodeWillExpandDelegate));
        // From here on, element types come in triples of Predicate, Action and Comparison. Each is
        // a separate closed generic and so a separate key; WeaponData gives
        // System_Predicate_LuaFramework_WeaponData, System_Action_LuaFramework_WeaponData and
        // System_Comparison_LuaFramework_WeaponData. Ten element types are covered this way, 30
        // entries in all.
        dict.Add(typeof(System.Predicate<LuaFramework.WeaponData>), new DelegateFactory.DelegateCreate(factory.System_Predicate_LuaFramework_WeaponData));
        dict.Add(typeof(System.Action<LuaFramework.WeaponData>), new DelegateFactory.DelegateCreate(factory.System_Action_LuaFramework_WeaponData));
        dict.Add(typeof(System.Comparison<LuaFramework.WeaponData>), new DelegateFactory.DelegateCreate(factory.System_Comparison_LuaFramework_WeaponData));
        // Built-in element types use their C# keyword in the method name. System.Predicate<int>
        // pairs with System_Predicate_int, and System.Comparison<string> pairs with
        // System_Comparison_string.
        dict.Add(typeof(System.Predicate<int>), new DelegateFactory.DelegateCreate(factory.System_Predicate_int));
        dict.Add(typeof(System.Action<int>), new DelegateFactory.DelegateCreate(factory.System_Action_int));
        dict.Add(typeof(System.Comparison<int>), new DelegateFactory.DelegateCreate(factory.System_Comparison_int));
        dict.Add(typeof(System.Predicate<float>), new DelegateFactory.DelegateCreate(factory.System_Predicate_float));
        dict.Add(typeof(System.Action<float>), new DelegateFactory.DelegateCreate(factory.System_Action_float));
        dict.Add(typeof(System.Comparison<float>), new DelegateFactory.DelegateCreate(factory.System_Comparison_float));
        dict.Add(typeof(System.Predicate<string>), new DelegateFactory.DelegateCreate(factory.System_Predicate_string));
        dict.Add(typeof(System.Action<string>), new DelegateFactory.DelegateCreate(factory.System_Action_string));
        dict.Add(typeof(System.Comparison<string>), new DelegateFactory.DelegateCreate(factory.System_Comparison_string));
        // UnityEngine.Vector3 is a struct, and its triple is keyed the same way as the
        // reference-type triples around it. Only the type argument in the key differs.
        dict.Add(typeof(System.Predicate<UnityEngine.Vector3>), new DelegateFactory.DelegateCreate(factory.System_Predicate_UnityEngine_Vector3));
        dict.Add(typeof(System.Action<UnityEngine.Vector3>), new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_Vector3));
        dict.Add(typeof(System.Comparison<UnityEngine.Vector3>), new DelegateFactory.DelegateCreate(factory.System_Comparison_UnityEngine_Vector3));
        dict.Add(typeof(System.Predicate<LuaFramework.CorpsData>), new DelegateFactory.DelegateCreate(factory.System_Predicate_LuaFramework_CorpsData));
        dict.Add(typeof(System.Action<LuaFramework.CorpsData>), new DelegateFactory.DelegateCreate(factory.System_Action_LuaFramework_CorpsData));
        dict.Add(typeof(System.Comparison<LuaFramework.CorpsData>), new DelegateFactory.DelegateCreate(factory.System_Comparison_LuaFramework_CorpsData));
        dict.Add(typeof(System.Predicate<LuaFramework.BaseWeaponComboInfo>), new DelegateFactory.DelegateCreate(factory.System_Predicate_LuaFramework_BaseWeaponComboInfo));
        dict.Add(typeof(System.Action<LuaFramework.BaseWeaponComboInfo>), new DelegateFactory.DelegateCreate(factory.System_Action_LuaFramework_BaseWeaponComboInfo));
        dict.Add(typeof(System.Comparison<LuaFramework.BaseWeaponComboInfo>), new DelegateFactory.DelegateCreate(factory.System_Comparison_LuaFramework_BaseWeaponComboInfo));
        // SerialInformation_Skills, Report_Unit and Report_Troop already contain underscores in
        // their own names. A factory name such as System_Predicate_SerialInformation_Skills
        // therefore cannot be split back into namespace and type by underscores alone; the mapping
        // runs one way, from type to name.
        dict.Add(typeof(System.Predicate<SerialInformation_Skills>), new DelegateFactory.DelegateCreate(factory.System_Predicate_SerialInformation_Skills));
        dict.Add(typeof(System.Action<SerialInformation_Skills>), new DelegateFactory.DelegateCreate(factory.System_Action_SerialInformation_Skills));
        dict.Add(typeof(System.Comparison<SerialInformation_Skills>), new DelegateFactory.DelegateCreate(factory.System_Comparison_SerialInformation_Skills));
        dict.Add(typeof(System.Predicate<Report_Unit>), new DelegateFactory.DelegateCreate(factory.System_Predicate_Report_Unit));
        dict.Add(typeof(System.Action<Report_Unit>), new DelegateFactory.DelegateCreate(factory.System_Action_Report_Unit));
        dict.Add(typeof(System.Comparison<Report_Unit>), new DelegateFactory.DelegateCreate(factory.System_Comparison_Report_Unit));
        dict.Add(typeof(System.Predicate<Report_Troop>), new DelegateFactory.DelegateCreate(factory.System_Predicate_Report_Troop));
        dict.Add(typeof(System.Action<Report_Troop>), new DelegateFactory.DelegateCreate(factory.System_Action_Report_Troop));
        dict.Add(typeof(System.Comparison<Report_Troop>), new DelegateFactory.DelegateCreate(factory.System_Comparison_Report_Troop));
        // The last six dict entries are nested Account and Purchase delegate types, four under
        // Account and two under Purchase. They close the 66-entry table.
        dict.Add(typeof(Torrenex.Account.DidLoginFinished), new DelegateFactory.DelegateCreate(factory.Torrenex_Account_DidLoginFinished));
        dict.Add(typeof(Torrenex.Account.DidLoginCancel), new DelegateFactory.DelegateCreate(factory.Torrenex_Account_DidLoginCancel));
        dict.Add(typeof(Torrenex.Account.DidLogoutFinished), new DelegateFactory.DelegateCreate(factory.Torrenex_Account_DidLogoutFinished));
        dict.Add(typeof(Torrenex.Account.DidBindingFinished), new DelegateFactory.DelegateCreate(factory.Torrenex_Account_DidBindingFinished));
        dict.Add(typeof(Torrenex.Purchase.DidPurchaseFinish), new DelegateFactory.DelegateCreate(factory.Torrenex_Purchase_DidPurchaseFinish));
        dict.Add(typeof(Torrenex.Purchase.DidPurchaseCancel), new DelegateFactory.DelegateCreate(factory.Torrenex_Purchase_DidPurchaseCancel));
        // The same 66 creators are now handed to DelegateTraits<T>.Init, keyed by the type
        // argument rather than by a Type value. Each line builds a second DelegateCreate around
        // the same factory method used in the matching dict entry. Each closed form such as
        // DelegateTraits<System.Action> is a distinct type with its own static members.
        DelegateTraits<System.Action>.Init(new DelegateFactory.DelegateCreate(factory.System_Action));
        DelegateTraits<UnityEngine.Events.UnityAction>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Events_UnityAction));
        DelegateTraits<UnityEngine.Camera.CameraCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Camera_CameraCallback));
        DelegateTraits<UnityEngine.Video.VideoPlayer.EventHandler>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Video_VideoPlayer_EventHandler));
        DelegateTraits<UnityEngine.Video.VideoPlayer.ErrorEventHandler>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Video_VideoPlayer_ErrorEventHandler));
        DelegateTraits<UnityEngine.Video.VideoPlayer.TimeEventHandler>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Video_VideoPlayer_TimeEventHandler));
        DelegateTraits<UnityEngine.Video.VideoPlayer.FrameReadyEventHandler>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Video_VideoPlayer_FrameReadyEventHandler));
        DelegateTraits<UnityEngine.Application.LowMemoryCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_LowMemoryCallback));
        DelegateTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_AdvertisingIdentifierCallback));
        DelegateTraits<UnityEngine.Application.LogCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_LogCallback));
        DelegateTraits<UnityEngine.AudioClip.PCMReaderCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_AudioClip_PCMReaderCallback));
        DelegateTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_AudioClip_PCMSetPositionCallback));
        // System.Action<UnityEngine.AsyncOperation> here and System.Action<NotiData> two lines
        // below close the same generic differently, so they select two different DelegateTraits
        // types.
        DelegateTraits<System.Action<UnityEngine.AsyncOperation>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_AsyncOperation));
        DelegateTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_RectTransform_ReapplyDrivenProperties));
        DelegateTraits<System.Action<NotiData>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_NotiData));
        // The fifteen FairyGUI creators, in the same order as the dict block, starting with
        // EventCallback1 before EventCallback0.
        DelegateTraits<FairyGUI.EventCallback1>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_EventCallback1));
        DelegateTraits<FairyGUI.EventCallback0>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_EventCallback0));
        DelegateTraits<FairyGUI.ListItemRenderer>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_ListItemRenderer));
        DelegateTraits<FairyGUI.ListItemProvider>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_ListItemProvider));
        DelegateTraits<FairyGUI.PlayCompleteCallback>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_PlayCompleteCallback));
        DelegateTraits<FairyGUI.TransitionHook>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_TransitionHook));
        DelegateTraits<FairyGUI.UIPackage.LoadResource>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_UIPackage_LoadResource));
        DelegateTraits<FairyGUI.UIPackage.CreateObjectCallback>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_UIPackage_CreateObjectCallback));
        DelegateTraits<FairyGUI.GObjectPool.InitCallbackDelegate>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_GObjectPool_InitCallbackDelegate));
        DelegateTraits<FairyGUI.TimerCallback>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_TimerCallback));
        DelegateTraits<FairyGUI.GTweenCallback>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_GTweenCallback));
        DelegateTraits<FairyGUI.GTweenCallback1>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_GTweenCallback1));
        DelegateTraits<FairyGUI.TreeView.TreeNodeCreateCellDelegate>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_TreeView_TreeNodeCreateCellDelegate));
        DelegateTraits<FairyGUI.TreeView.TreeNodeRenderDelegate>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_TreeView_TreeNodeRenderDelegate));
        DelegateTraits<FairyGUI.TreeView.TreeNodeWillExpandDelegate>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_TreeView_TreeNodeWillExpandDelegate));
        // The Predicate, Action and Comparison triples again, one closed DelegateTraits type per
        // line. The WeaponData triple here matches the dict entries at the start of the triple
        // section above.
        DelegateTraits<System.Predicate<LuaFramework.WeaponData>>.Init(new DelegateFactory.DelegateCreate(factory.System_Predicate_LuaFramework_WeaponData));
        DelegateTraits<System.Action<LuaFramework.WeaponData>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_LuaFramework_WeaponData));
        DelegateTraits<System.Comparison<LuaFramework.WeaponData>>.Init(new DelegateFactory.DelegateCreate(factory.System_Comparison_LuaFramework_WeaponData));
        DelegateTraits<System.Predicate<int>>.Init(new DelegateFactory.DelegateCreate(factory.System_Predicate_int));
        DelegateTraits<System.Action<int>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_int));
        DelegateTraits<System.Comparison<int>>.Init(new DelegateFactory.DelegateCreate(factory.System_Comparison_int));
        DelegateTraits<System.Predicate<float>>.Init(new DelegateFactory.DelegateCreate(factory.System_Predicate_float));
        DelegateTraits<System.Action<float>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_float));
        DelegateTraits<System.Comparison<float>>.Init(new DelegateFactory.DelegateCreate(factory.System_Comparison_float));
        DelegateTraits<System.Predicate<string>>.Init(new DelegateFactory.DelegateCreate(factory.System_Predicate_string));
        DelegateTraits<System.Action<string>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_string));
        DelegateTraits<System.Comparison<string>>.Init(new DelegateFactory.DelegateCreate(factory.System_Comparison_string));
        DelegateTraits<System.Predicate<UnityEngine.Vector3>>.Init(new DelegateFactory.DelegateCreate(factory.System_Predicate_UnityEngine_Vector3));
        DelegateTraits<System.Action<UnityEngine.Vector3>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_Vector3));
        DelegateTraits<System.Comparison<UnityEngine.Vector3>>.Init(new DelegateFactory.DelegateCreate(factory.System_Comparison_UnityEngine_Vector3));
        DelegateTraits<System.Predicate<LuaFramework.CorpsData>>.Init(new DelegateFactory.DelegateCreate(factory.System_Predicate_LuaFramework_CorpsData));
        DelegateTraits<System.Action<LuaFramework.CorpsData>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_LuaFramework_CorpsData));
        DelegateTraits<System.Comparison<LuaFramework.CorpsData>>.Init(new DelegateFactory.DelegateCreate(factory.System_Comparison_LuaFramework_CorpsData));
        DelegateTraits<System.Predicate<LuaFramework.BaseWeaponComboInfo>>.Init(new DelegateFactory.DelegateCreate(factory.System_Predicate_LuaFramework_BaseWeaponComboInfo));
        DelegateTraits<System.Action<LuaFramework.BaseWeaponComboInfo>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_LuaFramework_BaseWeaponComboInfo));
        DelegateTraits<System.Comparison<LuaFramework.BaseWeaponComboInfo>>.Init(new DelegateFactory.DelegateCreate(factory.System_Comparison_LuaFramework_BaseWeaponComboInfo));
        DelegateTraits<System.Predicate<SerialInformation_Skills>>.Init(new DelegateFactory.DelegateCreate(factory.System_Predicate_SerialInformation_Skills));
        DelegateTraits<System.Action<SerialInformation_Skills>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_SerialInformation_Skills));
        DelegateTraits<System.Comparison<SerialInformation_Skills>>.Init(new DelegateFactory.DelegateCreate(factory.System_Comparison_SerialInformation_Skills));
        DelegateTraits<System.Predicate<Report_Unit>>.Init(new DelegateFactory.DelegateCreate(factory.System_Predicate_Report_Unit));
        DelegateTraits<System.Action<Report_Unit>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_Report_Unit));
        DelegateTraits<System.Comparison<Report_Unit>>.Init(new DelegateFactory.DelegateCreate(factory.System_Comparison_Report_Unit));
        DelegateTraits<System.Predicate<Report_Troop>>.Init(new DelegateFactory.DelegateCreate(factory.System_Predicate_Report_Troop));
        DelegateTraits<System.Action<Report_Troop>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_Report_Troop));
        DelegateTraits<System.Comparison<Report_Troop>>.Init(new DelegateFactory.DelegateCreate(factory.System_Comparison_Report_Troop));
        // Creators for the six Account and Purchase delegate types, mirroring the end of the dict
        // block.
        DelegateTraits<Torrenex.Account.DidLoginFinished>.Init(new DelegateFactory.DelegateCreate(factory.Torrenex_Account_DidLoginFinished));
        DelegateTraits<Torrenex.Account.DidLoginCancel>.Init(new DelegateFactory.DelegateCreate(factory.Torrenex_Account_DidLoginCancel));
        DelegateTraits<Torrenex.Account.DidLogoutFinished>.Init(new DelegateFactory.DelegateCreate(factory.Torrenex_Account_DidLogoutFinished));
        DelegateTraits<Torrenex.Account.DidBindingFinished>.Init(new DelegateFactory.DelegateCreate(factory.Torrenex_Account_DidBindingFinished));
        DelegateTraits<Torrenex.Purchase.DidPurchaseFinish>.Init(new DelegateFactory.DelegateCreate(factory.Torrenex_Purchase_DidPurchaseFinish));
        // This ends the DelegateTraits block. Its order matches the dict block line for line, so a
        // type present in one and absent from the other shows up when the two are read side by
        // side.
        DelegateTraits<Torrenex.Purchase.DidPurchaseCancel>.Init(new DelegateFactory.DelegateCreate(factory.Torrenex_Purchase_DidPurchaseCancel));
        // TypeTraits<T>.Init takes the Check_ method directly as a method group. C# converts it to
        // Init's parameter delegate type, so no explicit new is written here, unlike the two
        // blocks above. Each Check_ name is the creator's name with a Check_ prefix, for example
        // Check_System_Action for System.Action.
        TypeTraits<System.Action>.Init(factory.Check_System_Action);
        TypeTraits<UnityEngine.Events.UnityAction>.Init(factory.Check_UnityEngine_Events_UnityAction);
        TypeTraits<UnityEngine.Camera.CameraCallback>.Init(factory.Check_UnityEngine_Camera_CameraCallback);
        TypeTraits<UnityEngine.Video.VideoPlayer.EventHandler>.Init(factory.Check_UnityEngine_Video_VideoPlayer_EventHandler);
        TypeTraits<UnityEngine.Video.VideoPlayer.ErrorEventHandler>.Init(factory.Check_UnityEngine_Video_VideoPlayer_ErrorEventHandler);
        TypeTraits<UnityEngine.Video.VideoPlayer.TimeEventHandler>.Init(factory.Check_UnityEngine_Video_VideoPlayer_TimeEventHandler);
        TypeTraits<UnityEngine.Video.VideoPlayer.FrameReadyEventHandler>.Init(factory.Check_UnityEngine_Video_VideoPlayer_FrameReadyEventHandler);
        TypeTraits<UnityEngine.Application.LowMemoryCallback>.Init(factory.Check_UnityEngine_Application_LowMemoryCallback);
        TypeTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(factory.Check_UnityEngine_Application_AdvertisingIdentifierCallback);
        TypeTraits<UnityEngine.Application.LogCallback>.Init(factory.Check_UnityEngine_Application_LogCallback);
        TypeTraits<UnityEngine.AudioClip.PCMReaderCallback>.Init(factory.Check_UnityEngine_AudioClip_PCMReaderCallback);
        TypeTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Init(factory.Check_UnityEngine_AudioClip_PCMSetPositionCallback);
        // The generic Action over AsyncOperation gets its own Check_ method,
        // Check_System_Action_UnityEngine_AsyncOperation, separate from the one for plain
        // System.Action.
        TypeTraits<System.Action<UnityEngine.AsyncOperation>>.Init(factory.Check_System_Action_UnityEngine_AsyncOperation);
        TypeTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Init(factory.Check_UnityEngine_RectTransform_ReapplyDrivenProperties);
        TypeTraits<System.Action<NotiData>>.Init(factory.Check_System_Action_NotiData);
        // The Check_ methods for the fifteen FairyGUI types, each with the same suffix as its
        // creator, such as Check_FairyGUI_EventCallback1.
        TypeTraits<FairyGUI.EventCallback1>.Init(factory.Check_FairyGUI_EventCallback1);
        TypeTraits<FairyGUI.EventCallback0>.Init(factory.Check_FairyGUI_EventCallback0);
        TypeTraits<FairyGUI.ListItemRenderer>.Init(factory.Check_FairyGUI_ListItemRenderer);
        TypeTraits<FairyGUI.ListItemProvider>.Init(factory.Check_FairyGUI_ListItemProvider);
        TypeTraits<FairyGUI.PlayCompleteCallback>.Init(factory.Check_FairyGUI_PlayCompleteCallback);
        TypeTraits<FairyGUI.TransitionHook>.Init(factory.Check_FairyGUI_TransitionHook);
        TypeTraits<FairyGUI.UIPackage.LoadResource>.Init(factory.Check_FairyGUI_UIPackage_LoadResource);
        TypeTraits<FairyGUI.UIPackage.CreateObjectCallback>.Init(factory.Check_FairyGUI_UIPackage_CreateObjectCallback);
        TypeTraits<FairyGUI.GObjectPool.InitCallbackDelegate>.Init(factory.Check_FairyGUI_GObjectPool_InitCallbackDelegate);
        TypeTraits<FairyGUI.TimerCallback>.Init(factory.Check_FairyGUI_TimerCallback);
        TypeTraits<FairyGUI.GTweenCallback>.Init(factory.Check_FairyGUI_GTweenCallback);
        TypeTraits<FairyGUI.GTweenCallback1>.Init(factory.Check_FairyGUI_GTweenCallback1);
        TypeTraits<FairyGUI.TreeView.TreeNodeCreateCellDelegate>.Init(factory.Check_FairyGUI_TreeView_TreeNodeCreateCellDelegate);
        TypeTraits<FairyGUI.TreeView.TreeNodeRenderDelegate>.Init(factory.Check_FairyGUI_TreeView_TreeNodeRenderDelegate);
        TypeTraits<FairyGUI.TreeView.TreeNodeWillExpandDelegate>.Init(factory.Check_FairyGUI_TreeView_TreeNodeWillExpandDelegate);
        // Check_ methods for the ten Predicate, Action and Comparison triples.
        // Check_System_Comparison_int, for example, shares its suffix with the creator
        // System_Comparison_int.
        TypeTraits<System.Predicate<LuaFramework.WeaponData>>.Init(factory.Check_System_Predicate_LuaFramework_WeaponData);
        TypeTraits<System.Action<LuaFramework.WeaponData>>.Init(factory.Check_System_Action_LuaFramework_WeaponData);
        TypeTraits<System.Comparison<LuaFramework.WeaponData>>.Init(factory.Check_System_Comparison_LuaFramework_WeaponData);
        TypeTraits<System.Predicate<int>>.Init(factory.Check_System_Predicate_int);
        TypeTraits<System.Action<int>>.Init(factory.Check_System_Action_int);
        TypeTraits<System.Comparison<int>>.Init(factory.Check_System_Comparison_int);
        TypeTraits<System.Predicate<float>>.Init(factory.Check_System_Predicate_float);
        TypeTraits<System.Action<float>>.Init(factory.Check_System_Action_float);
        TypeTraits<System.Comparison<float>>.Init(factory.Check_System_Comparison_float);
        TypeTraits<System.Predicate<string>>.Init(factory.Check_System_Predicate_string);
        TypeTraits<System.Action<string>>.Init(factory.Check_System_Action_string);
        TypeTraits<System.Comparison<string>>.Init(factory.Check_System_Comparison_string);
        TypeTraits<System.Predicate<UnityEngine.Vector3>>.Init(factory.Check_System_Predicate_UnityEngine_Vector3);
        TypeTraits<System.Action<UnityEngine.Vector3>>.Init(factory.Check_System_Action_UnityEngine_Vector3);
        TypeTraits<System.Comparison<UnityEngine.Vector3>>.Init(factory.Check_System_Comparison_UnityEngine_Vector3);
        TypeTraits<System.Predicate<LuaFramework.CorpsData>>.Init(factory.Check_System_Predicate_LuaFramework_CorpsData);
        TypeTraits<System.Action<LuaFramework.CorpsData>>.Init(factory.Check_System_Action_LuaFramework_CorpsData);
        TypeTraits<System.Comparison<LuaFramework.CorpsData>>.Init(factory.Check_System_Comparison_LuaFramework_CorpsData);
        TypeTraits<System.Predicate<LuaFramework.BaseWeaponComboInfo>>.Init(factory.Check_System_Predicate_LuaFramework_BaseWeaponComboInfo);
        TypeTraits<System.Action<LuaFramework.BaseWeaponComboInfo>>.Init(factory.Check_System_Action_LuaFramework_BaseWeaponComboInfo);
        TypeTraits<System.Comparison<LuaFramework.BaseWeaponComboInfo>>.Init(factory.Check_System_Comparison_LuaFramework_BaseWeaponComboInfo);
        TypeTraits<System.Predicate<SerialInformation_Skills>>.Init(factory.Check_System_Predicate_SerialInformation_Skills);
        TypeTraits<System.Action<SerialInformation_Skills>>.Init(factory.Check_System_Action_SerialInformation_Skills);
        TypeTraits<System.Comparison<SerialInformation_Skills>>.Init(factory.Check_System_Comparison_SerialInformation_Skills);
        TypeTraits<System.Predicate<Report_Unit>>.Init(factory.Check_System_Predicate_Report_Unit);
        TypeTraits<System.Action<Report_Unit>>.Init(factory.Check_System_Action_Report_Unit);
        TypeTraits<System.Comparison<Report_Unit>>.Init(factory.Check_System_Comparison_Report_Unit);
        TypeTraits<System.Predicate<Report_Troop>>.Init(factory.Check_System_Predicate_Report_Troop);
        TypeTraits<System.Action<Report_Troop>>.Init(factory.Check_System_Action_Report_Troop);
        TypeTraits<System.Comparison<Report_Troop>>.Init(factory.Check_System_Comparison_Report_Troop);
        // Check_ methods for the six Account and Purchase delegate types complete the TypeTraits
        // block.
        TypeTraits<Torrenex.Account.DidLoginFinished>.Init(factory.Check_Torrenex_Account_DidLoginFinished);
        TypeTraits<Torrenex.Account.DidLoginCancel>.Init(factory.Check_Torrenex_Account_DidLoginCancel);
        TypeTraits<Torrenex.Account.DidLogoutFinished>.Init(factory.Check_Torrenex_Account_DidLogoutFinished);
        TypeTraits<Torrenex.Account.DidBindingFinished>.Init(factory.Check_Torrenex_Account_DidBindingFinished);
        TypeTraits<Torrenex.Purchase.DidPurchaseFinish>.Init(factory.Check_Torrenex_Purchase_DidPurchaseFinish);
        TypeTraits<Torrenex.Purchase.DidPurchaseCancel>.Init(factory.Check_Torrenex_Purchase_DidPurchaseCancel);
        // StackTraits<T>.Push is assigned rather than combined with +=. Each line therefore
        // replaces whatever an earlier Register call or other code set for that type, instead of
        // chaining a second handler. The Push_ name adds a prefix to the shared suffix, giving
        // Push_System_Action here.
        StackTraits<System.Action>.Push = factory.Push_System_Action;
        StackTraits<UnityEngine.Events.UnityAction>.Push = factory.Push_UnityEngine_Events_UnityAction;
        StackTraits<UnityEngine.Camera.CameraCallback>.Push = factory.Push_UnityEngine_Camera_CameraCallback;
        StackTraits<UnityEngine.Video.VideoPlayer.EventHandler>.Push = factory.Push_UnityEngine_Video_VideoPlayer_EventHandler;
        StackTraits<UnityEngine.Video.VideoPlayer.ErrorEventHandler>.Push = factory.Push_UnityEngine_Video_VideoPlayer_ErrorEventHandler;
        StackTraits<UnityEngine.Video.VideoPlayer.TimeEventHandler>.Push = factory.Push_UnityEngine_Video_VideoPlayer_TimeEventHandler;
        StackTraits<UnityEngine.Video.VideoPlayer.FrameReadyEventHandler>.Push = factory.Push_UnityEngine_Video_VideoPlayer_FrameReadyEventHandler;
        StackTraits<UnityEngine.Application.LowMemoryCallback>.Push = factory.Push_UnityEngine_Application_LowMemoryCallback;
        StackTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Push = factory.Push_UnityEngine_Application_AdvertisingIdentifierCallback;
        StackTraits<UnityEngine.Application.LogCallback>.Push = factory.Push_UnityEngine_Application_LogCallback;
        StackTraits<UnityEngine.AudioClip.PCMReaderCallback>.Push = factory.Push_UnityEngine_AudioClip_PCMReaderCallback;
        StackTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Push = factory.Push_UnityEngine_AudioClip_PCMSetPositionCallback;
        // The closed generic gets its own StackTraits type and its own Push_ method,
        // Push_System_Action_UnityEngine_AsyncOperation.
        StackTraits<System.Action<UnityEngine.AsyncOperation>>.Push = factory.Push_System_Action_UnityEngine_AsyncOperation;
        StackTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Push = factory.Push_UnityEngine_RectTransform_ReapplyDrivenProperties;
        StackTraits<System.Action<NotiData>>.Push = factory.Push_System_Action_NotiData;
        // The fifteen FairyGUI Push_ assignments, in the order used by every block above.
        StackTraits<FairyGUI.EventCallback1>.Push = factory.Push_FairyGUI_EventCallback1;
        StackTraits<FairyGUI.EventCallback0>.Push = factory.Push_FairyGUI_EventCallback0;
        StackTraits<FairyGUI.ListItemRenderer>.Push = factory.Push_FairyGUI_ListItemRenderer;
        StackTraits<FairyGUI.ListItemProvider>.Push = factory.Push_FairyGUI_ListItemProvider;
        StackTraits<FairyGUI.PlayCompleteCallback>.Push = factory.Push_FairyGUI_PlayCompleteCallback;
        StackTraits<FairyGUI.TransitionHook>.Push = factory.Push_FairyGUI_TransitionHook;
        StackTraits<FairyGUI.UIPackage.LoadResource>.Push = factory.Push_FairyGUI_UIPackage_LoadResource;
        StackTraits<FairyGUI.UIPackage.CreateObjectCallback>.Push = factory.Push_FairyGUI_UIPackage_CreateObjectCallback;
        StackTraits<FairyGUI.GObjectPool.InitCallbackDelegate>.Push = factory.Push_FairyGUI_GObjectPool_InitCallbackDelegate;
        StackTraits<FairyGUI.TimerCallback>.Push = factory.Push_FairyGUI_TimerCallback;
        StackTraits<FairyGUI.GTweenCallback>.Push = factory.Push_FairyGUI_GTweenCallback;
        StackTraits<FairyGUI.GTweenCallback1>.Push = factory.Push_FairyGUI_GTweenCallback1;
        StackTraits<FairyGUI.TreeView.TreeNodeCreateCellDelegate>.Push = factory.Push_FairyGUI_TreeView_TreeNodeCreateCellDelegate;
        StackTraits<FairyGUI.TreeView.TreeNodeRenderDelegate>.Push = factory.Push_FairyGUI_TreeView_TreeNodeRenderDelegate;
        StackTraits<FairyGUI.TreeView.TreeNodeWillExpandDelegate>.Push = factory.Push_FairyGUI_TreeView_TreeNodeWillExpandDelegate;
        // The thirty Push_ assignments for the Predicate, Action and Comparison triples, ten
        // element types with three lines each.
        StackTraits<System.Predicate<LuaFramework.WeaponData>>.Push = factory.Push_System_Predicate_LuaFramework_WeaponData;
        StackTraits<System.Action<LuaFramework.WeaponData>>.Push = factory.Push_System_Action_LuaFramework_WeaponData;
        StackTraits<System.Comparison<LuaFramework.WeaponData>>.Push = factory.Push_System_Comparison_LuaFramework_WeaponData;
        StackTraits<System.Predicate<int>>.Push = factory.Push_System_Predicate_int;
        StackTraits<System.Action<int>>.Push = factory.Push_System_Action_int;
        StackTraits<System.Comparison<int>>.Push = factory.Push_System_Comparison_int;
        StackTraits<System.Predicate<float>>.Push = factory.Push_System_Predicate_float;
        StackTraits<System.Action<float>>.Push = factory.Push_System_Action_float;
        StackTraits<System.Comparison<float>>.Push = factory.Push_System_Comparison_float;
        StackTraits<System.Predicate<string>>.Push = factory.Push_System_Predicate_string;
        StackTraits<System.Action<string>>.Push = factory.Push_System_Action_string;
        StackTraits<System.Comparison<string>>.Push = factory.Push_System_Comparison_string;
        StackTraits<System.Predicate<UnityEngine.Vector3>>.Push = factory.Push_System_Predicate_UnityEngine_Vector3;
        StackTraits<System.Action<UnityEngine.Vector3>>.Push = factory.Push_System_Action_UnityEngine_Vector3;
        StackTraits<System.Comparison<UnityEngine.Vector3>>.Push = factory.Push_System_Comparison_UnityEngine_Vector3;
        StackTraits<System.Predicate<LuaFramework.CorpsData>>.Push = factory.Push_System_Predicate_LuaFramework_CorpsData;
        StackTraits<System.Action<LuaFramework.CorpsData>>.Push = factory.Push_System_Action_LuaFramework_CorpsData;
        StackTraits<System.Comparison<LuaFramework.CorpsData>>.Push = factory.Push_System_Comparison_LuaFramework_CorpsData;
        StackTraits<System.Predicate<LuaFramework.BaseWeaponComboInfo>>.Push = factory.Push_System_Predicate_LuaFramework_BaseWeaponComboInfo;
        StackTraits<System.Action<LuaFramework.BaseWeaponComboInfo>>.Push = factory.Push_System_Action_LuaFramework_BaseWeaponComboInfo;
        StackTraits<System.Comparison<LuaFramework.BaseWeaponComboInfo>>.Push = factory.Push_System_Comparison_LuaFramework_BaseWeaponComboInfo;
        StackTraits<System.Predicate<SerialInformation_Skills>>.Push = factory.Push_System_Predicate_SerialInformation_Skills;
        StackTraits<System.Action<SerialInformation_Skills>>.Push = factory.Push_System_Action_SerialInformation_Skills;
        StackTraits<System.Comparison<SerialInformation_Skills>>.Push = factory.Push_System_Comparison_SerialInformation_Skills;
        StackTraits<System.Predicate<Report_Unit>>.Push = factory.Push_System_Predicate_Report_Unit;
        StackTraits<System.Action<Report_Unit>>.Push = factory.Push_System_Action_Report_Unit;
        StackTraits<System.Comparison<Report_Unit>>.Push = factory.Push_System_Comparison_Report_Unit;
        StackTraits<System.Predicate<Report_Troop>>.Push = factory.Push_System_Predicate_Report_Troop;
        StackTraits<System.Action<Report_Troop>>.Push = factory.Push_System_Action_Report_Troop;
        StackTraits<System.Comparison<Report_Troop>>.Push = factory.Push_System_Comparison_Report_Troop;
        // The six Account and Purchase Push_ assignments.
        StackTraits<Torrenex.Account.DidLoginFinished>.Push = factory.Push_Torrenex_Account_DidLoginFinished;
        StackTraits<Torrenex.Account.DidLoginCancel>.Push = factory.Push_Torrenex_Account_DidLoginCancel;
        StackTraits<Torrenex.Account.DidLogoutFinished>.Push = factory.Push_Torrenex_Account_DidLogoutFinished;
        StackTraits<Torrenex.Account.DidBindingFinished>.Push = factory.Push_Torrenex_Account_DidBindingFinished;
        StackTraits<Torrenex.Purchase.DidPurchaseFinish>.Push = factory.Push_Torrenex_Purchase_DidPurchaseFinish;
        // This is the last of the 66 Push assignments. After it, every listed type has a dict
        // entry, a DelegateTraits creator, a TypeTraits check and a StackTraits push, all named
        // from the same suffix.
        StackTraits<Torrenex.Purchase.DidPurchaseCancel>.Push = factory.Push_Torrenex_Purchase_DidPurchaseCancel;
    }
}
