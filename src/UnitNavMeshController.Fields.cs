using UnityEngine;
using LuaFramework;
using UnityEngine.AI;

/// <summary>
/// UnitNavMeshController's state: the unit's NavMeshAgent, where it is heading and the priority bounds.
/// </summary>
public partial class UnitNavMeshController
{
    /// <summary>Bounds of the priority set through Priortiy; the agent gets max minus the value (0..99).</summary>
    private int mMaxPriortiyValue = 99;
    private int mMinPriortiyValue = 0;
    /// <summary>The priority a sudden strike moves with, and the higher one for units whose own collision values exceed it.</summary>
    private int mSudenStrikePriortiy = 90;
    private int mSudenStrikePriortiyExt = 95;

    private CUnit m_unit;
    private NavMeshAgent mNavMeshAgent;
    private Vector3 mMoveTargetPos;
    private bool mCurIsOpen;
    private bool mIsReading;
    private bool mPreIsStop;
    private bool mPreIsSpecialStatus;
    private float mDelayUpdate;
    private float mCurDelayUpdate;
}
