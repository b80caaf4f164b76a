/*
 * State of a soldier move between a start and a target position over a duration, with Lua move and
 * arrive callbacks.
 */
using UnityEngine;
using LuaInterface;

public partial class SlgSoldierMoveBehaviour
{
    private bool m_bNewTarget;
    private Vector3 m_startPos;
    private Vector3 m_targetPos;
    private float m_duration;
    private float m_curTime;
    private float m_lastTime;
    private bool m_bLookTarget;
    private LuaFunction m_moveCall;
    private LuaFunction m_arriveCall;
}
