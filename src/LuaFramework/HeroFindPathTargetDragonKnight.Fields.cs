namespace LuaFramework
{
    /// <summary>The task's own state, set up in OnAwake.</summary>
    public partial class HeroFindPathTargetDragonKnight
    {
        private UnitAiFindPath mUniAiFindPath;
        private BattleManager m_battleManager;
        private BattlefieldLogic m_battlefieldLogic;
        private CUnit m_unit;
    }
}
