/*
 * Declares CWerewolf's attack-speed and self hp-recovery integer functions, each paired with a
 * rid.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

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
