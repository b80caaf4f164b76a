using LuaFramework;

/// <summary>The task's own state, set up in OnAwake.</summary>
public partial class HeroChangeTreeToAttack
{
    private CUnit m_unit;
}
