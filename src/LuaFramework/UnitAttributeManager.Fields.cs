using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class UnitAttributeManager
    {
        public CUnit m_unit;
    }
}
