using UnityEngine;
using LuaFramework;
using System.Collections.Generic;

/// <summary>
/// UnitAiFindPath's state: the unit, its move mode, the turn in progress and the obstacle-search timers.
/// </summary>
public partial class UnitAiFindPath
{
    /// <summary>Obstacle layers are this offset plus the camp (camp 1 on layer 9, camp 2 on layer 10).</summary>
    private const int BattleObstacle = 8;

    private CUnit m_unit;
    /// <summary>Units met by the last search around the unit.</summary>
    private Dictionary<uint, CUnit> m_UnitDic;
    private MoveType mCurMoveType = MoveType.Stop_Move;

    /// <summary>The unit's collision radius; -1 until it has been read.</summary>
    private float selfRadius = -1.0f;
    /// <summary>Degrees per second the unit turns.</summary>
    private float m_rotateSpeed;
    /// <summary>Progress of the turn toward m_OffsetRotation; 0 when no turn is under way.</summary>
    private float lerp_tm;
    private float mLerpToTarget;
    private Quaternion m_OffsetRotation = Quaternion.identity;
    private Quaternion[] mOffsetQuaternions;
    private bool m_CanLooaAtTarget;
    private bool m_IsNewFindRotation;
    private float m_CurAttackDistance;

    private bool mIsOtherFinding;
    private int mOtherDir;
    private Vector3 mOtherPos;
    private int otherPathCount;
    private float otherTime;

    private float mTestTime;
    private float m_SearchAttackTime;
    private float m_ChangeTargetTime;
    private float m_TimeOutFindPthTime;
    private bool m_TimeOutFlag;
    /// <summary>How many times the normal ray reach the last check before a heading is chosen uses.</summary>
    private float m_TimeOutFindMaxTime = 2.0f;

    /// <summary>Draws the unit's probe rectangle (rectPos1..4) with Debug.DrawLine.</summary>
    public bool bDrawRect;
    private Vector3 rectPos1;
    private Vector3 rectPos2;
    private Vector3 rectPos3;
    private Vector3 rectPos4;
}
