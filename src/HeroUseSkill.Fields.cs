using System.Collections.Generic;
using LuaFramework;

/// <summary>The task's own state, set up in OnAwake.</summary>
public partial class HeroUseSkill
{
    private Dictionary<uint, CUnit> m_CooperateDic;
    private CUnit m_unit;
}
