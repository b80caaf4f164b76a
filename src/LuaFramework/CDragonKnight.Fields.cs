/*
 * Holds CDragonKnight's fields: integer impact and resurgence function fields with rids, left and
 * right TrailRenderers with matching trail name strings, a material-change flag, a CUnit
 * dictionary keyed by uint and a float standard radius.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CDragonKnight
    {
        public int m_IMPACTFunction;
        public bool m_IsChangeMaterial;
        public int m_ResurgenceFunction;
        public int m_ResurgenceFunction_rid;
        public TrailRenderer m_TrailRendererL;
        public TrailRenderer m_TrailRendererR;
        public Dictionary<uint, CUnit> m_assaultDic;
        public int m_passPassiveIMPACT_rid;
        public string m_swordTrailL;
        public string m_swordTrailR;
        public float standardRadius;
    }
}
