using LuaFramework;

/// <summary>
/// SimpleAI's state: the unit, its path-finding provider and whether the AI runs.
/// </summary>
public partial class SimpleAI
{
    private CUnit m_unit;
    private UnitAiFindPath m_UnitAiFindPath;
    private bool m_IsStart;
    private bool m_IsAIFindPath;
    /// <summary>Tower-defence mode: set once the unit has reached the enemy base.</summary>
    private bool m_TDArrive;
    private float m_sqrDistance;
}
