/*
 * Stores COrc's cure rid, hp-change and stronger function and rid pairs, a passive hp-change
 * enable flag, and a sword trail name with its Transform.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class COrc
    {
        public int m_cureFunction_rid;
        public int m_hpChangeFunction;
        public int m_hpChangeFunction_rid;
        public bool m_isPasHpChangeEnable;
        public int m_strongerFunction;
        public int m_strongerFunction_rid;
        public string m_swordTrailR;
        public Transform m_swordTrail_Tf;
    }
}
