using System.Collections.Generic;
using UnityEngine;

public partial class UVChainLightning
{
    public Transform start;
    public Transform target;
    public float yOffset_Start;
    public float yOffset_End;
    public Vector3 mOffsetStartPos;
    public Vector3 mOffsetEndPos;
    public Vector3 mStartPos;
    public Vector3 mEndPos;
    /// <summary>Jitter of the line between its ends; segments are split until it is below detail.</summary>
    public float displacement;
    public float detail = 1f;

    private LineRenderer _lineRender;
    private List<Vector3> _linePosList;
    private Vector3 midPos;
}
