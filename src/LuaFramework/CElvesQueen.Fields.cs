/*
 * Holds CElvesQueen's state: two SattributeData lists and a PassiveResults list, an aura function
 * with rid and float update time, a magic GameObject, a skill-damage callback function and rid
 * with its uint-keyed target dictionary and trigger count, and a strengthen sid.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;
using DG.Tweening;

namespace LuaFramework
{
    public partial class CElvesQueen
    {
        public List<SattributeData> m_AllAddAttributeList;
        public int m_AuraSkillFunction;
        public int m_AuraSkillFunction_rid;
        public float m_AuraUpdateTime;
        public GameObject m_MagicObj;
        public List<SattributeData> m_PassiveAddAttribute;
        public List<PassiveResults> m_PassiveAddUidList;
        public int m_SkllDamageCallbackFunction;
        public int m_SkllDamageCallbackFunction_rid;
        public Dictionary<uint, CUnit> m_SkllDamageCallbackTargetDic;
        public int m_SkllDamageCallbackTriggersCount;
        public int m_StrengthenSid;
    }
}
