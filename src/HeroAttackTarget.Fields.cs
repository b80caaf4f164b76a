using LuaFramework;

/// <summary>The task's own state, set up in OnAwake.</summary>
public partial class HeroAttackTarget
{
    private CUnit m_unit;
}
