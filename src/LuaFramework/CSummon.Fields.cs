/*
 * Holds a summon's state: its parent unit and hero, camp, id and name; target unit and position;
 * life, loop-delay and skill timing floats with a running time; flags for activity, following,
 * looping and skill use; a use-skill condition; two skill info objects; uint-keyed unit and troop
 * dictionaries for collected, linked and multiple targets; an EnergyBall and an AudioSource.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace LuaFramework
{
    public partial class CSummon
    {
        public Dictionary<uint, CUnit> _dictObj;
        public Dictionary<uint, CTroop> _dictTroop;
        public float curTime;
        public BattleSequenceSkillInfo mBattleSequenceSkillInfo;
        public BattleSkillInfo mBattleSkillInfo;
        public int mCamp;
        public Dictionary<uint, CUnit> mCollectUnitDic;
        public EnergyBall mEnergyBall;
        public CHero mHeroParent;
        public bool mIsActivity;
        public bool mIsFollowTarget;
        public bool mIsLoopSkill;
        public bool mIsUseSkill;
        public float mLifeTime;
        public Dictionary<uint, CUnit> mLinkUnitDic;
        public float mLoopSkillDelay;
        public string mNameStr;
        public CUnit mParent;
        public int mSummonID;
        public CUnit mTarget;
        public Vector3 mTargetPos;
        public SummonUseSkillCondition mUseSkillCondition;
        public float mUseSkillTime;
        public bool m_SkipStatus;
        public BattleManager m_battleManager;
        public int m_curEffectCount;
        public Dictionary<uint, CUnit> m_multipleTargetDic;
        public AudioSource m_soundSource;
    }
}
