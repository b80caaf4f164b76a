using UnityEngine;
using Pathfinding.RVO;

/// <summary>
/// SimpleRVOAI's state: the RVO controller it forwards to, its unit and the target it was given.
/// </summary>
public partial class SimpleRVOAI
{
    public float speed;
    public bool IsForceMove { get; set; }
    private RVOController controller;
    private LuaFramework.CUnit m_unit;
    private Vector3 targetPos;
    private float mStopTime;
}
