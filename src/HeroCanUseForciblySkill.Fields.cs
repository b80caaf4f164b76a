using LuaFramework;

/// <summary>The task's own state, set up in OnAwake.</summary>
public partial class HeroCanUseForciblySkill
{
    private UnitAiFindPath mUniAiFindPath;
    private CUnit m_unit;
}
