/*
 * Holds CKomodo's CameraShake, a multitude-attack function and rid pair, a uint-keyed CUnit
 * dictionary and a float standard radius.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

namespace LuaFramework
{
    public partial class CKomodo
    {
        public CameraShake m_CameraShake;
        public int m_MultitudeATKFunction;
        public int m_MultitudeATKFunction_rid;
        public Dictionary<uint, CUnit> m_assaultDic;
        public float standardRadius;
    }
}
