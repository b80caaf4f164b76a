/*
 * Gives CElvenArcher one public dictionary of CUnit references keyed by uint.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;
using DG.Tweening;
using BehaviorDesigner.Runtime;

namespace LuaFramework
{
    public partial class CElvenArcher
    {
        public Dictionary<uint, CUnit> m_CooperateDic;
    }
}
