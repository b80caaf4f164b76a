namespace LuaFramework
{
    /// <summary>The task's own state, set up in OnAwake.</summary>
    public partial class HeroIsAttackAction
    {
        private CUnit m_unit;
    }
}
