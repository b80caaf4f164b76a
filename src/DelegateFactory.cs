public partial class DelegateFactory {
    /// <summary>
    /// Each field holds one delegate of a distinct type. Because the fields are static, each value
    /// is shared by the whole process rather than by an instance, and it stays null until something
    /// assigns it.
    /// </summary>
    static System.Action actionCallback;
    static UnityEngine.Events.UnityAction unityActionCallback;
    /// <summary>
    /// The Camera, VideoPlayer and AudioClip fields are typed by delegate types nested inside those
    /// UnityEngine classes, one field per type.
    /// </summary>
    static UnityEngine.Camera.CameraCallback cameraCallback;
    static UnityEngine.Video.VideoPlayer.EventHandler videoEventHandler;
    static UnityEngine.Video.VideoPlayer.ErrorEventHandler videoErrorEventHandler;
    static UnityEngine.Video.VideoPlayer.TimeEventHandler videoTimeEventHandler;
    static UnityEngine.Video.VideoPlayer.FrameReadyEventHandler videoFrameReadyEventHandler;
    static UnityEngine.AudioClip.PCMReaderCallback pcmReaderCallback;
    static UnityEngine.AudioClip.PCMSetPositionCallback pcmSetPositionCallback;
    /// <summary>
    /// The AsyncOperation action takes the finished operation as its only argument.
    /// </summary>
    static System.Action<UnityEngine.AsyncOperation> asyncOperationAction;
    static UnityEngine.RectTransform.ReapplyDrivenProperties reapplyDrivenPropertiesCallback;
    static System.Action<NotiData> notiDataAction;
    /// <summary>
    /// FairyGUI callback types are grouped here, including the nested UIPackage, GObjectPool and
    /// TreeView delegates.
    /// </summary>
    static FairyGUI.EventCallback1 eventCallback1;
    static FairyGUI.EventCallback0 eventCallback0;
    static FairyGUI.ListItemRenderer listItemRenderer;
    static FairyGUI.ListItemProvider listItemProvider;
    static FairyGUI.PlayCompleteCallback playCompleteCallback;
    static FairyGUI.TransitionHook transitionHook;
    static FairyGUI.UIPackage.LoadResource loadResourceCallback;
    static FairyGUI.UIPackage.CreateObjectCallback createObjectCallback;
    static FairyGUI.GObjectPool.InitCallbackDelegate poolInitCallback;
    static FairyGUI.TimerCallback timerCallback;
    static FairyGUI.GTweenCallback tweenCallback;
    static FairyGUI.GTweenCallback1 tweenCallback1;
    static FairyGUI.TreeView.TreeNodeCreateCellDelegate treeNodeCreateCell;
    static FairyGUI.TreeView.TreeNodeRenderDelegate treeNodeRender;
    static FairyGUI.TreeView.TreeNodeWillExpandDelegate treeNodeWillExpand;
    /// <summary>
    /// From here the fields come in triples per element type: a Predicate returns a bool per
    /// element, an Action runs per element, and a Comparison returns negative, zero or positive to
    /// order two elements, matching the parameter types of List&lt;T&gt;.Find, ForEach and Sort.
    /// </summary>
    static System.Predicate<LuaFramework.WeaponData> weaponDataPredicate;
    static System.Action<LuaFramework.WeaponData> weaponDataAction;
    static System.Comparison<LuaFramework.WeaponData> weaponDataComparison;
    /// <summary>
    /// The triples for int, float, string and Vector3 have the same Predicate, Action and
    /// Comparison pattern as the game data types around them.
    /// </summary>
    static System.Predicate<int> intPredicate;
    static System.Action<int> intAction;
    static System.Comparison<int> intComparison;
    static System.Predicate<float> floatPredicate;
    static System.Action<float> floatAction;
    static System.Comparison<float> floatComparison;
    static System.Predicate<string> stringPredicate;
    static System.Action<string> stringAction;
    static System.Comparison<string> stringComparison;
    static System.Predicate<UnityEngine.Vector3> vector3Predicate;
    static System.Action<UnityEngine.Vector3> vector3Action;
    static System.Comparison<UnityEngine.Vector3> vector3Comparison;
    /// <summary>
    /// CorpsData, BaseWeaponComboInfo, SerialInformation_Skills, Report_Unit and Report_Troop each
    /// get the same three-field set.
    /// </summary>
    static System.Predicate<LuaFramework.CorpsData> corpsDataPredicate;
    static System.Action<LuaFramework.CorpsData> corpsDataAction;
    static System.Comparison<LuaFramework.CorpsData> corpsDataComparison;
    static System.Predicate<LuaFramework.BaseWeaponComboInfo> weaponComboInfoPredicate;
    static System.Action<LuaFramework.BaseWeaponComboInfo> weaponComboInfoAction;
    static System.Comparison<LuaFramework.BaseWeaponComboInfo> weaponComboInfoComparison;
    static System.Predicate<SerialInformation_Skills> skillsPredicate;
    static System.Action<SerialInformation_Skills> skillsAction;
    static System.Comparison<SerialInformation_Skills> skillsComparison;
    static System.Predicate<Report_Unit> reportUnitPredicate;
    static System.Action<Report_Unit> reportUnitAction;
    static System.Comparison<Report_Unit> reportUnitComparison;
    static System.Predicate<Report_Troop> reportTroopPredicate;
    static System.Action<Report_Troop> reportTroopAction;
    static System.Comparison<Report_Troop> reportTroopComparison;
    /// <summary>
    /// The last six fields use delegate types nested in Torrenex.Account (four) and
    /// Torrenex.Purchase (two).
    /// </summary>
    static Torrenex.Account.DidLoginFinished loginFinished;
    static Torrenex.Account.DidLoginCancel loginCancel;
    static Torrenex.Account.DidLogoutFinished logoutFinished;
    static Torrenex.Account.DidBindingFinished bindingFinished;
    static Torrenex.Purchase.DidPurchaseFinish purchaseFinish;
    static Torrenex.Purchase.DidPurchaseCancel purchaseCancel;

    /// <summary>
    /// Init only calls Register and does no work before or after it, so calling Init has the same
    /// effect as calling Register directly.
    /// </summary>
    public static void Init () {
        Register();
    }
}
