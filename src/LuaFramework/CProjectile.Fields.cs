/*
 * Holds a projectile's runtime state: flags for enabled, moving, over, paused and disappearing;
 * the sender, hero, target unit, target object and target position; speed, angle, radius and
 * timing floats; spread counters; a per-uint collision table plus uint-keyed unit and troop
 * dictionaries; and the skill info and sound manager it works with.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CProjectile
    {
        // How a projectile flies (m_moveType): the Create* methods set 0 for a tracking shot and 1 for a spread,
        // and FixedUpdate runs UpdateMove_0..4 by these values.
        public enum MoveType { Projectile, Projectile_ADD, Projectile_Ray, Projectile_Ray_GoBack, Projectile_Disperse }

        public bool m_enabled;
        public Dictionary<uint, CUnit> _dictObj;
        public Dictionary<uint, CTroop> _dictTroop;
        public bool _iDisappear;
        public bool _iMove;
        public bool _iOver;
        public bool _iPause;
        public bool iUseSkill;
        public Transform[] kids;
        public float mAddRadiusCurTime;
        public float mAngleSpeed;
        public float mCurTime;
        public Animator[] mEffectAnimator;
        public bool mIsAddRadius;
        public ParticleSystem mParticleSystem;
        public Vector3 mStartPos;
        public TrailRenderer[] mTrailRenderer;
        public CUnit m_Delegate;
        public CHero m_DelegateHero;
        public int m_DisperseCur;
        public int m_DisperseNum;
        public float m_DisperseRadius;
        public EffectSoundManager m_EffectSoundManager;
        public int m_Index;
        public int m_addition;
        public float m_angle;
        public float m_arriveDistance;
        public BattleManager m_battleManager;
        public BattleSkillInfo m_battleSkillInfo;
        public int m_camp;
        public int m_campNco;
        /// <summary>
        /// Maps each uint key to an int, while _dictObj and _dictTroop map uint keys to CUnit and
        /// CTroop references.
        /// </summary>
        public Dictionary<uint, int> m_collisionUidDic;
        public float m_comebackDelayTime;
        public BattleSequenceSkillInfo m_commonSkill;
        public float m_destroyTime;
        public float m_distanceToTarget;
        public bool m_follow;
        public CHero m_hero;
        public float m_intervalUpdateTime;
        public bool m_isArrive;
        public float m_lifeTime;
        public float m_mCountDown;
        public string m_modeName;
        /// <summary>
        /// Plain int holding a MoveType value; by enum order Projectile is 0, Projectile_ADD 1,
        /// Projectile_Ray 2, Projectile_Ray_GoBack 3 and Projectile_Disperse 4.
        /// </summary>
        public int m_moveType;
        public Nocuity m_nocuity;
        public float m_radius;
        public int m_rect;
        public BattleSkillInfo m_sBattleSkillInfo;
        public CUnit m_sender;
        public bool m_skipStatus;
        public float m_speed;
        public float m_startTime;
        public int m_summonedObjectType;
        /// <summary>
        /// The target is kept three ways: this GameObject, the CUnit in m_targetUnit and the
        /// Vector3 in m_targetPos.
        /// </summary>
        public GameObject m_target;
        public Vector3 m_targetPos;
        public float m_targetRadius;
        public CUnit m_targetUnit;
        public float mAddRadiusTime;
        public float mAddRadiusValue;
        public float mMaxRadius;
    }
}
