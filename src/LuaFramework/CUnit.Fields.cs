/*
 * Holds a unit's runtime state: references to its battle manager and per-unit managers
 * (attributes, buffers, effects, status, passive and initiative skills, UI panel, sound,
 * provider), its AI and behavior trees, current targets as unit, building and position, attack
 * countdown and interval floats, hit lists with a separate removal list, running skill coroutines,
 * and uint-keyed unit and troop dictionaries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace LuaFramework
{
    public partial class CUnit
    {
        public bool To_Be_Destroyed;
        public Dictionary<uint, CUnit> _dictObj;
        public Dictionary<uint, CTroop> _dictTroop;
        public List<BattleFightInfo> _fightInfo;
        public float _skillTime;
        public BattlefieldLogic bFLogic;
        public bool iActionSkilling;
        public bool iResurgence;
        public float lerp_tm;
        public Vector3 mAIMoveTargetPos;
        public Dictionary<uint, CUnit> mCollecDic;
        public CorpConfigBehaviour[] mCorpConfigBehaviours;
        public UITalkController mCurUITalkController;
        public bool mIsOpenAIMove;
        public ShaderColorController mShaderColorController;
        public UnitMaterialsController[] mUnitMaterialsControllers;
        public UnitSoundManager mUnitSoundManger;
        public HeroAI m_AI;
        public AttributeManager m_AttributeManager;
        public bool m_BehaviorTreeReady;
        public List<string> m_BehaviorTreeStrList;
        public BufferManager m_BufferManager;
        public EffectManager m_EffectManager;
        public InitiativenessManager m_InitiativenessManager;
        public bool m_IsOpenRotate;
        public bool m_IsShowDamage;
        public Transform m_ModeBip;
        public PassivenessManager m_PassivenessManager;
        public int m_ResurgenceFunction_Count;
        public StatusManager m_StatusManager;
        public UIPanelManager m_UIPanelManager;
        /// <summary>
        /// Written with the full BehaviorDesigner.Runtime name because this file has no using for
        /// that namespace.
        /// </summary>
        public BehaviorDesigner.Runtime.BehaviorTree[] m_arrayBehaviorTree;
        public Dictionary<uint, CUnit> m_assaultHitDic;
        public BattleManager m_battleManager;
        public UnitInfo m_battleUnitInfo;
        public float m_bulletAngle;
        public float m_bulletSpeed;
        public CUnit m_charmTargetObj;
        public float m_countDowm_Atk;
        public int m_curSkillId;
        public CBuilding m_curTargetBuilding;
        public CUnit m_curTargetObj;
        public Vector3 m_curTargetPos;
        public List<Hiter> m_hiterList;
        public List<Hiter> m_hiterList_Remove;
        public bool m_iAttack;
        public float m_intervalUpdateTime;
        public float m_mCountDown;
        public MoveType m_moveType;
        public Dictionary<uint, CUnit> m_multipleTargetDic;
        public BattleProviderManager m_providerMgr;
        public int m_rotateSpeed;
        public CUnit m_sharedUnit;
        /// <summary>
        /// Holds Unity Coroutine handles, which can be passed to StopCoroutine to end a running
        /// skill hit.
        /// </summary>
        public List<Coroutine> m_skillHiteList;
        public SkillTreeChangeType m_skillTreeChangeType;
        /// <summary>
        /// Named as a squared distance: an attack range of 3 would be stored as 9 for comparing
        /// against Vector3.sqrMagnitude.
        /// </summary>
        public float m_sqrAttDistance;
        public bool mlog;
    }
}
