using System.Collections.Generic;
using LuaFramework;

/// <summary>The task's own state, set up in OnAwake.</summary>
public partial class HeroFindCharmPath
{
    private UnitAiFindPath mUniAiFindPath;
    private Dictionary<uint, CUnit> m_UnitDic;
    private CUnit m_unit;
}
