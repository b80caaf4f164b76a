namespace LuaFramework
{
    /// <summary>The task's own state, set up in OnAwake.</summary>
    public partial class HeroFindTarget
    {
        private CUnit m_unit;
    }
}
