/*
 * Declares ShaderColorController's public tint and timing state: colors for each effect (hit,
 * frozen, poison, dead, morale up and down, three skills), fade-in and fade-out flags, progress
 * and times, current and default stay, change and revert timings, and the skinned renderers and
 * unit it works on. Only mColors has an initializer, so every other field starts at its language
 * default.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class ShaderColorController
    {
        /// <summary>Tint per EColorType value (0 to 9), filled in Awake.</summary>
        public Color[] mColors = new Color[10];
        /// <summary>
        /// mChangeTimes, mStayTimes, mRevertTimes, mHitColors and mHitColorsDelayTimes get no size
        /// here, so each stays null until assigned and must be set before it is indexed.
        /// </summary>
        public float[] mChangeTimes;
        public float mCurChangeTime;
        public EColorType mCurColorType;
        public float mCurDefaultChangeTime;
        public EColorType mCurDefaultColorType;
        public float mCurDefaultRevertTime;
        public float mCurDefaultStayTime;
        public float mCurDelayTime;
        public EColorType mCurHitColorType;
        public int mCurHitIndex;
        public float mCurHitTime;
        public float mCurRevertTime;
        public float mCurStayTime;
        public Color mDeadColor;
        public float mDefaultTwinkTime;
        public bool mFadeInAction;
        public float mFadeInProgress;
        public float mFadeInTime;
        public bool mFadeOutAction;
        public float mFadeOutProgress;
        public float mFadeOutTime;
        public Color mFrozenColor;
        public Color mHitColor;
        public Color[] mHitColors;
        public float[] mHitColorsDelayTimes;
        public float mMaxDelayTime;
        public Color mMoraleDownColor;
        public Color mMoraleUpColor;
        public Color mNoneColor;
        public Color mPoisonColor;
        public float[] mRevertTimes;
        public float[] mStayTimes;
        public Color mUseSkill1Color;
        public Color mUseSkill2Color;
        public Color mUseSkill3Color;
        public int m_MaxTwinkleingCount;
        public SkinnedMeshRenderer[] m_SkinnedMeshRenderers;
        public CUnit m_unit;
    }
}
