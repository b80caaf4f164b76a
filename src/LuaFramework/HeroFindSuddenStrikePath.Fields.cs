using System.Collections.Generic;

namespace LuaFramework
{
    /// <summary>The task's own state, set up in OnAwake.</summary>
    public partial class HeroFindSuddenStrikePath
    {
        private UnitAiFindPath mUniAiFindPath;
        private CUnit m_CollisionUnit;
        private Dictionary<uint, CUnit> m_UnitDic;
        private CUnit m_unit;
    }
}
