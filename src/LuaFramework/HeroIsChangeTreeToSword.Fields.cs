namespace LuaFramework
{
    /// <summary>The task's own state, set up in OnAwake.</summary>
    public partial class HeroIsChangeTreeToSword
    {
        private CUnit m_unit;
    }
}
