/*
 * Draws a jagged line between two points by recursive midpoint displacement and feeds the points
 * to the required LineRenderer. Each endpoint comes from its transform plus offsets when one is
 * set, otherwise from a fixed position. _linePosList is rebuilt from scratch on every unpaused
 * frame, and ExecuteInEditMode makes this run in the editor as well.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using LuaFramework;

[RequireComponent(typeof(LineRenderer))]
[ExecuteInEditMode]
public partial class UVChainLightning : MonoBehaviour {
    private void Awake()
    {
        _lineRender = GetComponent<LineRenderer>();
        _linePosList = new List<Vector3>();
        midPos = Vector3.zero;
    }

    /// <summary>
    /// Enabling and disabling both drop the endpoints and blank the renderer, so a line from an
    /// earlier use is not shown.
    /// </summary>
    void OnEnable()
    {
        target = null;
        start = null;
        _linePosList.Clear();
        midPos = Vector3.zero;
        _lineRender.positionCount = 0;
    }

    void OnDisable()
    {
        target = null;
        start = null;
        _linePosList.Clear();
        midPos = Vector3.zero;
        _lineRender.positionCount = 0;
    }

    public void OnDestroy()
    {
        _linePosList.Clear();
    }

    private void Update()
    {
        // With timeScale 0, the list and the renderer are left untouched, so the last line stays
        // frozen.
        if (Time.timeScale != 0f)
        {
            _linePosList.Clear();
            Vector3 startPos = Vector3.one * -100;
            Vector3 endPos = Vector3.one * -100;
            if (target != null)
            {
                endPos = target.position + Vector3.up * yOffset_End + mOffsetEndPos;
            }
            else
            {
                endPos = mEndPos;
            }

            if (start != null)
            {
                startPos = start.position + Vector3.up * yOffset_Start + mOffsetStartPos;
            }
            else
            {
                startPos = mStartPos;
            }

            CollectLinPos(startPos, endPos, displacement);
            // CollectLinPos adds only segment start points, so the end point is appended here to
            // close the line.
            _linePosList.Add(endPos);
            _lineRender.positionCount = _linePosList.Count;

            for (int i = 0, c = _linePosList.Count; i < c; i++)
            {
                _lineRender.SetPosition(i, _linePosList[i]);
            }
        }
    }

    /// <summary>
    /// Each call halves displace, and a segment keeps splitting until displace falls below detail.
    /// Example: displacement 8 with detail 1 splits at 8, 4, 2 and 1, giving 16 segments and 17
    /// positions once the end point is added.
    /// </summary>
    private void CollectLinPos(Vector3 startPos, Vector3 destPos, float displace)
    {
        if(displace < detail)
        {
            _linePosList.Add(startPos);
        }
        else
        {
            var mid = new Vector3((startPos.x + destPos.x) * 0.5f, (startPos.y + destPos.y) * 0.5f, (startPos.z + destPos.z) * 0.5f);
            // Each axis is shifted by a random amount between about -displace/2 and +displace/2.
            mid.x += (float)(UnityEngine.Random.value - 0.5) * displace;
            mid.y += (float)(UnityEngine.Random.value - 0.5) * displace;
            mid.z += (float)(UnityEngine.Random.value - 0.5) * displace;

            // Writes into the shared midPos field. The recursive calls use the local mid, because
            // deeper calls overwrite midPos.
            midPos.x = mid.x;
            midPos.y = mid.y;
            midPos.z = mid.z;

            this.CollectLinPos(startPos, mid, displace * 0.5f);
            this.CollectLinPos(mid, destPos, displace * 0.5f);
        }
    }
}
