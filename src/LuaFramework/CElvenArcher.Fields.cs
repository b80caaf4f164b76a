using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CElvenArcher
    {
        public Dictionary<uint, CUnit> m_CooperateDic;
    }
}
