/*
 * Fields of RunAwayBehaviour: skinned renderers, a run flag, time passed, start position and
 * rotation, target position, and fade and run times.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

public partial class RunAwayBehaviour
{
    public SkinnedMeshRenderer[] m_SkinnedMeshRenderers;
    public bool m_bDo;
    public float m_passTime;
    public Vector3 m_startPos;
    public Quaternion m_startRotation;
    public Vector3 m_targetPos;
    public float m_fadeTime;
    public float m_runTime;
}
