using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CWerewolf
    {
        public int m_AtkSpeedFunction;
        public int m_AtkSpeedFunction_rid;
        public int m_RecoverHPSelfFunction;
        public int m_RecoverHPSelfFunction_rid;
    }
}
