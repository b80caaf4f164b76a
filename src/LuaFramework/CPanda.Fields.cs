/*
 * Holds CPanda's state: a uint-keyed CUnit dictionary, jump time and speed floats with a target
 * position and current distance, tipsy layer counts with an update flag, Winebibber effect names
 * and paths, int fields for gloves, nunchucks and stick, a stick skill radius, a weapon mastery
 * pair, position-inheritance ints, summon action values and a zoarium flag.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CPanda
    {
        public Dictionary<uint, CUnit> m_CooperateDic;
        public float m_CurJumpTime;
        public int m_CurTipsyLayer;
        public string m_Drunk_Fist_Name_Winebibber;
        public string m_Drunk_Fist_Path_Winebibber;
        public string m_Hit_Name_Winebibber;
        public string m_Hit_Path_Winebibber;
        public float m_JumpSpeed;
        public float m_JumpTime;
        public int m_Panda_Gloves_Moid;
        public int m_Panda_Nunchucks_Moid;
        public int m_Panda_Stick_Battle;
        public int m_Panda_Stick_Moid;
        public float m_Panda_Stick_Skill_Radius;
        public int m_TipsyLayer_Pre;
        public bool m_UpdateTipsy_Winebibber;
        public int m_Weapon_Mastery;
        public int m_Weapon_Mastery_rid;
        public float m_curDistance;
        public int m_inheritsPosition;
        public int m_inheritsPosition_Winebibber;
        public float m_summonAction;
        public int m_summonActionUidExt;
        public Vector3 m_targetPos;
        public bool m_zoarium;
    }
}
