/*
 * State of a skinned-mesh fade-out: delay, duration, time passed, whether it is fading, and the
 * Lua done callback.
 */
using UnityEngine;
using LuaInterface;

public partial class SMRFadeOutBehaviour
{
    private SkinnedMeshRenderer[] m_SkinnedMeshRenderers;
    private float m_delayTime;
    private float m_duration;
    private float m_passTime;
    private bool m_inFadeOut;
    private LuaFunction m_doneCall;
}
