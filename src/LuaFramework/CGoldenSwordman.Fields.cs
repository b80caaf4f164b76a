/*
 * Holds CGoldenSwordman's XWeaponTrail, attack-add and hp-change function and rid integer pairs,
 * and the sword trail and weapon name strings.
 */
using System.Collections.Generic;
using UnityEngine;
using XftWeapon;

namespace LuaFramework
{
    public partial class CGoldenSwordman
    {
        public XWeaponTrail m_TrailRenderer;
        public int m_addAtkFunction;
        public int m_addAtkFunction_rid;
        public int m_hpChangeFunction;
        public int m_hpChangeFunction_rid;
        public string m_swordTrail;
        public string m_swordWeapon;
    }
}
