using System.Collections.Generic;

namespace LuaFramework
{
    /// <summary>
    /// HeroAI's state, set up in Init: the unit it decides for and the units it collects.
    /// </summary>
    public partial class HeroAI
    {
        protected CUnit m_unit;
        /// <summary>Candidate targets gathered while a skill's targets are checked.</summary>
        protected Dictionary<uint, CUnit> dicTarget;
        /// <summary>Fetter partners found for a cooperate or combined skill.</summary>
        protected Dictionary<uint, CUnit> m_CooperateDic;
    }
}
