/*
 * Turns touch input into control of an orthographic map camera. A single-finger drag sets a
 * velocity in world units, which Update applies and decays each frame. A multi-finger pinch
 * changes orthographicSize for this camera and its followCameras. A short tap released on the same
 * collider it pressed either calls a building's click handler or sends ON_SLG_CLICK_EVENT with an
 * SlgTouchInfo. SetCameraPosition clamps camera moves to limits that UpdateLimitVec builds from
 * the rectangle given to SetVisibleVec, and Lua callbacks follow drag moves and size changes.
 */
using System;
using System.Collections.Generic;

using FairyGUI;

using UnityEngine;
using LuaInterface;

public partial class SlgTouchController : MonoBehaviour 
{
	public static readonly string ON_SLG_CLICK_EVENT = "ON_SLG_CLICK_EVENT";
    /// <summary>
    /// The Camera and SlgCamAreaCheckBehaviour are taken from this same GameObject.
    /// </summary>
    void Awake()
    {
        m_camera = GetComponent<Camera>();
        m_slgCCtrl = GetComponent<SlgCamAreaCheckBehaviour>();
    }

    private void DealTouchEvent(int fingerId, Vector2 pointPosition, TouchPhase phase)
    {
        switch (phase)
        {
            case TouchPhase.Began:
                // A press over FairyGUI UI is accepted only when the touched object is named
                // "Panel_Touch". Otherwise the finger is never recorded, so its later Moved and
                // Ended phases are ignored too.
                if (Stage.isTouchOnUI)
                {
                    //FairyGUI处于事件后续传递阶段，如果碰到Panel_Touch界面，强制截断事件传递
                    GObject touchTarget = Stage.inst.touchTarget.gOwner;
                    if (null == touchTarget)
                    {
                        return;
                    }
                    GObject parentObj = touchTarget.parent;
                    if (!touchTarget.name.Equals("Panel_Touch"))
                    {
                        return;
                    }
                }
                // Resets the drag distance used by the tap test on release.
                _moveDisWhenTouch = 0f;
                Ray rayForClick = m_camera.ScreenPointToRay(pointPosition);
                RaycastHit hit;
                // Remembers which collider was under the press so the release can compare against
                // it; on a miss the previous id stays.
                if (Physics.Raycast(rayForClick, out hit, float.PositiveInfinity))
                {
                    Collider col = hit.collider;
                    m_objId = col.GetInstanceID();
                }
                // Measures how many ground units one screen pixel covers at the screen centre by
                // probing the ground under the centre pixel and its right and upper neighbours. If
                // they land 0.02 apart, a pixel of drag moves the camera 0.02 units.
                Vector3 screenVec;
                screenVec.x = m_camera.pixelWidth/2;
                screenVec.y = m_camera.pixelHeight/2;
                screenVec.z = 0;
                Ray rayScreenX_0 = m_camera.ScreenPointToRay(screenVec);
                screenVec.x += 1;
                Ray rayScreenX_1 = m_camera.ScreenPointToRay(screenVec);
                Vector3 groundPoint_0 = SlgMathUtil.ProbeGround(rayScreenX_0, _ground);
                Vector3 groundPoint_1 = SlgMathUtil.ProbeGround(rayScreenX_1, _ground);
                Vector3 connector = groundPoint_1 - groundPoint_0;
                _dragPixOffset.x = connector.magnitude;
                screenVec.x -= 1;
                screenVec.y += 1;
                rayScreenX_1 = m_camera.ScreenPointToRay(screenVec);
                groundPoint_1 = SlgMathUtil.ProbeGround(rayScreenX_1, _ground);
                connector = groundPoint_1 - groundPoint_0;
                _dragPixOffset.y = connector.magnitude;
                // Acceleration and attenuation are given per screen width, so they scale with the
                // camera's pixel width.
                dragAcclelerate = m_camera.pixelWidth * _dragAccelerateScreen;
                dragAttenuation = m_camera.pixelWidth * _dragAttenuationScreen;
                _curTouchVecDic[fingerId] = new Vector2(pointPosition.x, pointPosition.y);
                break;
            case TouchPhase.Moved:
                //相机移动、放缩
                if (!_curTouchVecDic.ContainsKey(fingerId))
                {
                    break;
                }
                if (_curTouchVecDic.Count > 1)
                {
                    //多点触控
                    Vector2 posUnity = Vector2.zero;
                    // Averages the stored touch positions pairwise in turn; for two fingers the
                    // result is their midpoint.
                    foreach (var de in _curTouchVecDic)
                    {
                        if (posUnity.Equals(Vector2.zero))
                        {
                            posUnity = de.Value;
                        }
                        else
                        {
                            posUnity = (posUnity + de.Value) / 2.0f;
                        }
                    }
                    // The change in this finger's distance from that centre drives the zoom, and
                    // spreading the fingers makes disOffset negative, which lowers the size. A
                    // change of _pixel2CameraSize pixels spans the whole size range, so with
                    // limits 5 to 15 and a value of 500, a 50 pixel spread lowers the size by 1.
                    Vector2 disCur = _curTouchVecDic[fingerId] - posUnity;
                    float dis = disCur.magnitude;
                    Vector2 disCur2 = pointPosition - posUnity;
                    float dis2 = disCur2.magnitude;
                    float disOffset = dis - dis2;
                    float valOffset = disOffset / _pixel2CameraSize * (_sizeLimit.y - _sizeLimit.x);
                    SetCameraSize(m_camera.orthographicSize + valOffset);
                }
                else
                {
                    //单点触控
                    Vector2 curOffsetPixel = new Vector2(0f, 0f);
                    // Pixel deltas are scaled to world units and turned into this frame's speed.
                    curOffsetPixel.x = (pointPosition.x - _curTouchVecDic[fingerId].x) * _dragPixOffset.x;
                    curOffsetPixel.y = (pointPosition.y - _curTouchVecDic[fingerId].y) * _dragPixOffset.y;
                    float curDragSpeedVal = _dragSpeed.magnitude;
                    float curPixelSpeedVal = curOffsetPixel.magnitude / Time.deltaTime;
                    float addSpeed = 0;
                    // Speed rises by at most dragAcclelerate times the per-pixel ground size times
                    // deltaTime, and never above this frame's speed. For example, current 1, frame
                    // 3 and a step of 0.5 give 1.5. When the finger slows, speed drops by at least
                    // that step and to no more than the frame speed. Direction always follows this
                    // frame's delta.
                    if (curPixelSpeedVal > curDragSpeedVal)
                    {
                        addSpeed = curDragSpeedVal + dragAcclelerate * _dragPixOffset.magnitude * Time.deltaTime;
                    }
                    else
                    {
                        addSpeed = curDragSpeedVal - dragAcclelerate * _dragPixOffset.magnitude * Time.deltaTime;
                    }
                    addSpeed = Math.Min(curPixelSpeedVal, addSpeed);
                    addSpeed = Math.Max(0f, addSpeed);
                    _dragSpeed = curOffsetPixel;
                    _dragSpeed.Normalize();
                    _dragSpeed *= addSpeed;
                }
                // Stored so the next Moved phase measures only the new delta.
                _curTouchVecDic[fingerId] = new Vector2(pointPosition.x, pointPosition.y);
                break;
            case TouchPhase.Canceled:
                // A cancelled touch is forgotten without any tap check.
                _curTouchVecDic.Remove(fingerId);
                break;
            case TouchPhase.Ended:
                if (!_curTouchVecDic.ContainsKey(fingerId))
                {
                    break;
                }
                _curTouchVecDic.Remove(fingerId);
                //标记如果离按下的时候位置偏，不算点击
                if (_moveDisWhenTouch < 0.2)
                {
                    //用相机射线检测点击事件
                    Ray rayForRelease = m_camera.ScreenPointToRay(pointPosition);
                    RaycastHit releaseHit;
                    if (Physics.Raycast(rayForRelease, out releaseHit, float.PositiveInfinity))
                    {
                        Collider col = releaseHit.collider;
                        if (m_objId == col.GetInstanceID())
                        {
                            //cs层级直接处理碰撞点击事件
                            if ("BuildingCollision" == col.name)
                            {
                                //先处理建筑碰撞
                                Transform tfRoot = col.transform.parent;
                                if (null != tfRoot)
                                {
                                    SlgCollisionBehaviour colBehaviour = tfRoot.GetComponent<SlgCollisionBehaviour>();
                                    if (null != colBehaviour)
                                    {
                                        colBehaviour.OnClickEvent();
                                    }
                                }
                            }
                            else
                            {
                                Vector3 screenPos = m_camera.WorldToScreenPoint(releaseHit.point);
                                // WorldToScreenPoint has its origin at the bottom left; flipping y
                                // gives the top-left origin that GRoot.GlobalToLocal works in.
                                screenPos.y = UnityEngine.Screen.height - screenPos.y;
                                SlgTouchInfo info = new SlgTouchInfo();
                                info.collisionScreenPos = GRoot.inst.GlobalToLocal(screenPos);
                                info.collisionWorldPos = col.transform.position;
                                info.touchPoint = releaseHit.point;
                                info.collisionName = col.name;
                                Mina.Event.fireOut("onWindEventToLua", ON_SLG_CLICK_EVENT, info);
                            }
                        }
                        // The press id is cleared after any release hit, whether it matched or
                        // not.
                        m_objId = INVALID_VAL;
                    }
                }
                break;
        }
    }

    void Update()
    {
        Touch[] touches = UnityEngine.Input.touches;
        if (touches.Length > 0)
        {
            foreach (Touch touch in touches)
            {
                DealTouchEvent(touch.fingerId, touch.position, touch.phase);
            }
        }
        //相机速度衰减
        if (0f >= _dragSpeed.magnitude)
        {
            return;
        }
        Vector3 dragOffset;
        //_dragAttenuation为像素方向上的一秒衰减，但这里处理相机需要换算到unity坐标系，本质是用unity当前一秒滑动的像素-衰减值
        float curSpeedVal = _dragSpeed.magnitude - dragAttenuation * _dragPixOffset.magnitude * Time.deltaTime;
        curSpeedVal = Math.Max(0f, curSpeedVal);
        _dragSpeed.Normalize();
        _dragSpeed *= curSpeedVal;
        if (0f >= _dragSpeed.magnitude)
        {
            return;
        }
        // Projects the camera's forward axis onto the ground plane. Vertical drag speed moves the
        // camera along the negative of that axis, and horizontal speed moves it along the axis
        // rotated 90 degrees. With the camera facing +z, roundScale is (0,1), so a rightward
        // finger drag moves the camera toward -x and the map follows the finger.
        Vector3 offsetDir = gameObject.transform.rotation * new Vector3(0, 0, 1);
        //需要考虑旋转时的缩放比
        Vector2 roundScale = new Vector2(offsetDir.x, offsetDir.z);
        roundScale.Normalize();
        Vector2 dragVec = -roundScale * _dragSpeed.y * Time.deltaTime;
        float tempValRound = roundScale.x;
        roundScale.x = -roundScale.y;
        roundScale.y = tempValRound;
        dragVec += roundScale * _dragSpeed.x * Time.deltaTime;
        dragOffset = new Vector3(dragVec.x, 0, dragVec.y);
        SetCameraPosition(gameObject.transform.position + dragOffset);
        // Adds the applied move to the distance checked by the tap test.
        _moveDisWhenTouch += dragVec.magnitude;

        //移动中回调
        if (null != _cameraMoveCall)
        {
            _cameraMoveCall.BeginPCall();
            _cameraMoveCall.Push(this);
            _cameraMoveCall.PCall();
            _cameraMoveCall.EndPCall();
        }
    }

    void OnDestroy()
    {
        RemoveCameraCall();
    }

    /// <summary>
    /// Ends and disposes both Lua callbacks; SetCameraListener calls this first so replaced
    /// callbacks are released.
    /// </summary>
    public void RemoveCameraCall()
    {
        if (null != _cameraMoveCall)
        {
            _cameraMoveCall.EndPCall();
            _cameraMoveCall.Dispose();
            _cameraMoveCall = null;
        }
        if (null != _cameraSizeCall)
        {
            _cameraSizeCall.EndPCall();
            _cameraSizeCall.Dispose();
            _cameraSizeCall = null;
        }
    }

    public void SetCameraListener(LuaFunction moveCall, LuaFunction changeCall)
    {
        RemoveCameraCall();
        _cameraMoveCall = moveCall;
        _cameraSizeCall = changeCall;
    }

    public Vector3 GetCenterPoint()
    {
        // Returns the ground point under the screen centre, found by SlgMathUtil.ProbeGround
        // against _ground.
        Ray centerRay = m_camera.ScreenPointToRay(new Vector2(m_camera.pixelWidth / 2, m_camera.pixelHeight / 2));
        Vector3 groundPoint = SlgMathUtil.ProbeGround(centerRay, _ground);
        return groundPoint;
    }

    public void SetNewCenterPoint(Vector3 newCenter)
    {
        // Shifts the camera by the ground offset between the old and new centre, keeping the same
        // height and still applying the move limits.
        Vector3 oldCenter = GetCenterPoint();
        newCenter.y = oldCenter.y;
        SetCameraPosition(m_camera.transform.position + (newCenter - oldCenter));
        //立刻将位置更新掉，隐藏不应该显示的区域
        m_slgCCtrl.UpdateImmediately();
    }

    public void SetVisibleVec(Vector2 minVec, Vector2 maxVec)
    {
        _visibleMinVec = minVec;
        _visibleMaxVec = maxVec;
        _isLimitMove = true;
        UpdateLimitVec();
    }

    public void UpdateLimitVec()
    {
        if (!_isLimitMove)
        {
            return;
        }
        // Turns the visible ground rectangle into camera position limits by applying the
        // camera-to-centre offset. Camera x 10 with centre x 14 and a visible minimum x of 0 gives
        // a camera minimum x of -4. The y fields hold z limits.
        Vector3 cenPoint = GetCenterPoint();
        Vector3 camPos = m_camera.transform.position;
        _moveMinVec.x = camPos.x + (_visibleMinVec.x - cenPoint.x);
        _moveMinVec.y = camPos.z + (_visibleMinVec.y - cenPoint.z);
        _moveMaxVec.x = camPos.x + (_visibleMaxVec.x - cenPoint.x);
        _moveMaxVec.y = camPos.z + (_visibleMaxVec.y - cenPoint.z);
    }

    public void SetCameraSize(float curVal, float minVal, float maxVal)
    {
        //minVal为camera.orthographicSize的最小值，maxVal为camera.orthographicSize的最大值
        _sizeLimit.x = minVal;
        _sizeLimit.y = maxVal;
        SetCameraSize(curVal);
    }

    private void SetCameraSize(float size)
    {
        // Clamps to the limits, applying the minimum last so it wins if the limits cross; limits 5
        // to 15 turn 20 into 15. Follow cameras get the same size, and the Lua size callback
        // receives this controller and the size.
        size = Math.Min(size, _sizeLimit.y);
        size = Math.Max(size, _sizeLimit.x);
        m_camera.orthographicSize = size;
        foreach (Camera camTemp in followCameras)
        {
            camTemp.orthographicSize = size;
        }
        UpdateLimitVec();

        //相机放缩，不能走新位置检测流程
        if (null != _cameraSizeCall)
        {
            _cameraSizeCall.BeginPCall();
            _cameraSizeCall.Push(this);
            _cameraSizeCall.Push(size);
            _cameraSizeCall.PCall();
            _cameraSizeCall.EndPCall();
        }
    }

    public void SetCameraPosition(Vector3 newPos)
    {
        // Only x and z are clamped, and y passes through unchanged; the area check is marked dirty
        // afterwards.
        if (_isLimitMove)
        {
            if (newPos.x < _moveMinVec.x)
            {
                newPos.x = _moveMinVec.x;
            }
            else if (newPos.x > _moveMaxVec.x)
            {
                newPos.x = _moveMaxVec.x;
            }
            if (newPos.z < _moveMinVec.y)
            {
                newPos.z = _moveMinVec.y;
            }
            else if (newPos.z > _moveMaxVec.y)
            {
                newPos.z = _moveMaxVec.y;
            }
        }
        m_camera.transform.position = newPos;

        if (null != m_slgCCtrl)
        {
            m_slgCCtrl.IsDirty = true;
        }
    }
}
