namespace LuaFramework
{
    /// <summary>The task's own state, set up in OnAwake.</summary>
    public partial class HeroHaveTarget
    {
        private CUnit m_unit;
    }
}
