public partial class MainCityMgr
{
    /// <summary>
    /// This field has no initializer, so it holds null until other code in the partial class
    /// assigns it.
    /// </summary>
    LevelManager m_levelManager;
}
