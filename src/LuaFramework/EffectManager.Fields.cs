/*
 * Holds EffectManager's state for one CUnit: named bind transforms and a weapon point, the unit's
 * AttributeManager, an aura object and a restraint object with its flag, and string-keyed tables
 * of environment, action-event, body and buff effects. Beside the tables sit two lists of string
 * keys for removal and a list of BattleEffectInfo.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class EffectManager
    {
        public Transform Body_Bind;
        public Transform FXweaponLeft_Bind;
        public Transform FXweaponRight_Bind;
        public Transform Foot_Bind;
        public Transform HandLeft_Bind;
        public Transform HandRight_Bind;
        public Transform Head_Bind;
        public Transform Hit_Bind;
        public Transform Mouth_Bind;
        public Transform Particle_Bind;
        public Transform Particle_Buff_Bind;
        public Transform WeaponLeft_Bind;
        public Transform WeaponMid_Bind;
        public Transform WeaponPoint;
        public Transform WeaponRight_Bind;
        public bool isPlayRestraintEffect;
        public GameObject mAuraEffectObj;
        /// <summary>
        /// Pairs each GameObject with one Coroutine, so the coroutine can be looked up from its
        /// object.
        /// </summary>
        public Dictionary<GameObject, Coroutine> mEarlyWarningEffectDic;
        public GameObject mProfessionalRestraintEffectObj;
        public CUnit mUniter;
        public Dictionary<string, EnvironmentEffects> m_EnvironmentEffectDic;
        public Dictionary<string, ActionEventsEffect> m_actionEventDic;
        public Dictionary<string, ActionEventsEffect> m_bodyEffectDic;
        public Dictionary<string, StateBuffEffect> m_effectDic;
        public List<BattleEffectInfo> m_effectObj_beforehand;
        public List<string> m_removeEffectList;
        public List<string> m_removeEnvironmentEffectList;
        public AttributeManager m_AttributeManager;
    }
}
