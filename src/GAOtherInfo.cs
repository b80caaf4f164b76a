/// <summary>
/// Field names shared by analytics calls. The string values are the keys, not the C# names, so
/// renaming a constant is harmless but editing a value changes the key. Several names differ from
/// their values (LoginType holds "analysisType"), so search for a key by its text. The type in each
/// summary is the kind of value paired with that key. Constants are inlined at compile time, so a
/// changed value takes effect only in code that is rebuilt.
/// </summary>
public class GAOtherInfo {

    #region User Attibutes

    /// <summary>
    /// String. Diamond amount of user possess
    /// </summary>
    public const string RoleDiamond = "diamond";

    /// <summary>
    /// String. Gold amount of user possess
    /// </summary>
    public const string RoleGold = "gold";

    /// <summary>
    /// String. VIP experiece of user
    /// </summary>
    public const string RoleVipExp = "vipExp";

    /// <summary>
    /// String. User's VIP level
    /// </summary>
    public const string RoleVipLevel = "vipLevel";

    /// <summary>
    /// String. User's job status
    /// </summary>
    public const string RoleJob = "job";

    /// <summary>
    /// String. The gender of user
    /// </summary>
    public const string RoleSex = "sex";

    /// <summary>
    /// String. Current combat power of user
    /// </summary>
    public const string RoleCurPower = "curPower";
    #endregion

    #region Login Attributes

    /// <summary>
    /// String. Login type
    /// </summary>
    public const string LoginType = "analysisType";

    /// <summary>
    /// String. Login time. In seconds
    /// </summary>
    public const string LoginTime = "loginTime";

    /// <summary>
    /// String. Logout time. In seconds
    /// </summary>
    public const string LogoutTime = "logoutTime";
    #endregion

    #region Payment Attributes

    /// <summary>
    /// String. Order id
    /// </summary>
    public const string IAPOrderId = "orderId";

    /// <summary>
    /// String. Id of the purchased item
    /// </summary>
    public const string IAPId = "iapId";

    /// <summary>
    /// number. Amount of currency paid
    /// </summary>
    public const string IAPCurrencyAmount = "currencyAmount";

    /// <summary>
    /// number. Amount of virtual currency bought
    /// </summary>
    public const string IAPVirtualCurrencyAmount = "virtualCurrencyAmount";

    /// <summary>
    /// String. Type of purchase, eg: bank card / ali pay ...
    /// </summary>
    public const string IAPPaymentType = "paymentType";

    /// <summary>
    /// String. The extra rewards from first pay, eg: first pay get 50% extra
    /// </summary>
    public const string IAPFirstPayExtra = "firstPayExtra";

    /// <summary>
    /// String. The currency type of first pay, eg: rmb / USD
    /// </summary>
    public const string IAPCurrencyType = "currencyType";
    #endregion

    #region GameCoin Attributes

    /// <summary>
    /// String. A unique ID of each action, eg:装备升级 / 宠物合成
    /// </summary>
    public const string GameCoinActionID = "ActionID";

    /// <summary>
    /// String. Description of the action ID
    /// </summary>
    public const string GameCoinActionIDDes = "ActionIDDes";


    /// <summary>
    /// number. The change amount, in positive or negative. (+ve represents gold gained, -ve represents gold losted)
    /// </summary>
    public const string GameCoinChangeNum = "ChangeNum";

    /// <summary>
    /// String. The type of virtual currency. Diamond / Gold
    /// </summary>
    public const string GameCoinChangeType = "ChangeType";
    #endregion

    #region Mission Attributes

    /// <summary>
    /// String or number. The mission id. eg: MissionId : 2.5.4
    /// </summary>
    public const string MissionId = "MissionId";

    /// <summary>
    /// String. The missions type, eg: Main/ Branch. 
    /// </summary>
    public const string MissionType = "MissionType";

    /// <summary>
    /// String. The status of the mission. eg: Success / Quit / Fail
    /// </summary>
    public const string MisstionStatus = "MisstionStatu";

    /// <summary>
    /// String or number. How many stars the player has got when finishing the boss the mission
    /// </summary>
    public const string MisstionStar = "MisstionStar";

    /// <summary>
    /// string or number. Required time to finish the mission
    /// </summary>
    public const string MisstionCostTime = "MisstionCostTime";
    #endregion
}
