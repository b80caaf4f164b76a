/*
 * Pans a camera rig over a ground plane from touch input, with momentum. DealTouchEvent takes
 * per-finger phases: phase 1 measures ground distance per screen pixel and records the finger,
 * phase 2 turns finger motion into the speed vector _dragSpeed, and phase 3 forgets the finger.
 * Update moves this object each frame, decays the speed and clamps the position to the border
 * fields. Optional Lua callbacks run at touch start, after each move, and once when the speed
 * reaches zero.
 */
using UnityEngine;
using LuaInterface;
using System;
using System.Collections.Generic;
using FairyGUI;


public partial class MainCityCameraCtrl : MonoBehaviour
{

    void Start()
    {
        m_mainCamera = GameObject.Find(CAMERA_ROOT_STR).GetComponent<Camera>();
    }

    public Vector3 probeGround(Ray r)
    {
        // The ground is the plane of points p with dot(p, n) = _ground.w, where n is _ground.xyz,
        // and d solves that for the ray. For n = (0,1,0), w = 0, an origin at y = 20 and a
        // direction with y = -0.5, d = -20 / -0.5 = 40, landing on y = 0. A ray parallel to the
        // plane gives vdot zero and an infinite or NaN result.
        Vector3 pNormal0 = new Vector3(_ground.x, _ground.y, _ground.z);
        float intersection = _ground.w - Vector3.Dot(r.origin, pNormal0);
        float vdot = Vector3.Dot(r.direction, pNormal0);
        float d = intersection / vdot;
        Vector3 res = r.origin + r.direction * d;
        return res;
    }

    public void DealTouchEvent(int fingerId, Vector2 pointPosition, int phase)
    {
        switch (phase)
        {
            case 1:
                { 
                    // The begin callback fires before the UI test below, so it also runs for
                    // touches that are then rejected.
                    if (null != _cameraMoveBegin)
                    {
                        _cameraMoveBegin.BeginPCall();
                        _cameraMoveBegin.Push(this);
                        _cameraMoveBegin.PCall();
                        _cameraMoveBegin.EndPCall();
                    }

                    // A touch on UI is accepted only when the touched FairyGUI object is named
                    // Panel_Touch. Any other object, or a missing owner, returns before the finger
                    // is recorded, so that finger's later phases are ignored.
                    if (Stage.isTouchOnUI)
                    {
                        GObject go = Stage.inst.touchTarget.gOwner; //将触碰的UI对象转换成 FairyGUI里面的一个对象
                        if (go == null)
                        {
                            return;
                        }
                        else
                        {
                            GObject parent_go = go.parent;
                            if (go.name.Equals("Panel_Touch") == false)
                            {
                                return;
                            }
                        }
                    }

                    _moveDisWhenTouch = 0f;
                    m_isTouchBegin = true;
                    Vector3 point;
                    point.x = m_mainCamera.pixelWidth / 2;
                    point.y = m_mainCamera.pixelHeight / 2;
                    point.z = 0;
                    Ray ro = m_mainCamera.ScreenPointToRay(point);
                    point.x += 1;
                    Ray r1 = m_mainCamera.ScreenPointToRay(point);

                    // Probing the screen center and the points one pixel right and one pixel up
                    // gives world units per pixel on each screen axis. If one pixel right moves
                    // the ground hit by 0.05, _dragPixOffset.x is 0.05, and a 20 pixel finger move
                    // later becomes 1.0 unit.
                    Vector3 v = probeGround(ro);
                    Vector3 v1 = probeGround(r1);

                    Vector3 vDiff = v1 - v;
                    _dragPixOffset.x = vDiff.magnitude;

                    point.x -= 1;
                    point.y += 1;
                    r1 = m_mainCamera.ScreenPointToRay(point);
                    v1 = probeGround(r1);

                    vDiff = v1 - v;
                    _dragPixOffset.y = vDiff.magnitude;
                    dragAcclelerate = m_mainCamera.pixelWidth * _dragAccelerateScreen;
                    dragAttenuation = m_mainCamera.pixelWidth * _dragAttenuationScreen;

                    //开始滑动
                    _curTouchVecDic[fingerId] = new Vector2(pointPosition.x, pointPosition.y);
                    break;
                }
            case 2:
                {
                    if (!_curTouchVecDic.ContainsKey(fingerId))
                    {
                        break;
                    }

                    // While more than one finger is tracked, only the stored position is updated,
                    // so multi-finger input leaves the drag speed unchanged.
                    if (_curTouchVecDic.Count > 1)
                    {
                        _curTouchVecDic[fingerId] = new Vector2(pointPosition.x, pointPosition.y);
                        break;
                    }
                    
                    Vector2 vDrag = new Vector2(0f, 0f);
                    vDrag.x = (pointPosition.x - _curTouchVecDic[fingerId].x) * _dragPixOffset.x;
                    vDrag.y = (pointPosition.y - _curTouchVecDic[fingerId].y) * _dragPixOffset.y;
                    float curSpeed = _dragSpeed.magnitude;

                    // target is the speed that would match this frame's drag exactly. The current
                    // speed moves one acceleration step toward it, is capped at target and is
                    // floored at 0. With target 50, current 0 and a step of 8 the result is 8;
                    // with target 5 it is 5.
                    float target = vDrag.magnitude / Time.deltaTime;
                    float newSpeed;
                    //加速
                    if (target > curSpeed)
                    {
                        newSpeed = curSpeed + dragAcclelerate * _dragPixOffset.magnitude * Time.deltaTime;
                    }
                    else//减速
                    {
                        newSpeed = curSpeed - dragAcclelerate * _dragPixOffset.magnitude * Time.deltaTime;
                    }
                    newSpeed = System.Math.Min(target, newSpeed);
                    newSpeed = System.Math.Max(0f, newSpeed);

                    // Direction always comes from the latest drag; only the magnitude is smoothed.
                    // A zero drag normalizes to zero, so the speed becomes zero.
                    _dragSpeed = vDrag;
                    _dragSpeed.Normalize();
                    _dragSpeed *= newSpeed;

                    if (_dragSpeed.magnitude > 0)
                    {
                        stopCameraMove = false;
                    }

                    _curTouchVecDic[fingerId] = new Vector2(pointPosition.x, pointPosition.y);
                    break;
                }
            case 3:
                {
                    if (!_curTouchVecDic.ContainsKey(fingerId))
                    {
                        break;
                    }

                    // Removing the finger leaves _dragSpeed as it is, so the rig keeps gliding and
                    // slows in Update.
                    _curTouchVecDic.Remove(fingerId);

                    break;
                }
            default:
                break;
        }

    }

    // Update is called once per frame
    void Update()
    {
        // While stopped, Update does nothing, so the end callback fires once per stop rather than
        // every frame.
        if (stopCameraMove)
        {
            return;
        }

        if (_dragSpeed.magnitude <= 0)
        {
            if (null != _cameraMoveEnd)
            {
                _cameraMoveEnd.BeginPCall();
                _cameraMoveEnd.Push(this);
                _cameraMoveEnd.PCall();
                _cameraMoveEnd.EndPCall();
            }

            stopCameraMove = true;
            return;
        }


        // Speed drops by dragAttenuation times the pixel offset per second and is floored at zero.
        // Reaching zero fires the end callback and stops motion.
        float newSpeedMagnitude = _dragSpeed.magnitude - dragAttenuation * _dragPixOffset.magnitude * Time.deltaTime;
        newSpeedMagnitude = System.Math.Max(0f, newSpeedMagnitude);

        _dragSpeed.Normalize();
        _dragSpeed *= newSpeedMagnitude;

        if (_dragSpeed.magnitude <= 0)
        {
            if (null != _cameraMoveEnd)
            {
                _cameraMoveEnd.BeginPCall();
                _cameraMoveEnd.Push(this);
                _cameraMoveEnd.PCall();
                _cameraMoveEnd.EndPCall();
            }

            stopCameraMove = true;
            return;
        }


        // Movement stays in the x-z plane. (-f.y, f.x) is perpendicular to the horizontal forward
        // f. Facing +z, f = (0,1) and the side vector is (-1,0), so positive speed.y moves the rig
        // toward -z and positive speed.x toward -x.
        Vector3 vForward = base.gameObject.transform.rotation * new Vector3(0, 0, 1); // = base.gameObject.transform.forward
        Vector2 vForwardHor = new Vector2(vForward.x, vForward.z);
        vForwardHor.Normalize();
        Vector2 vMove = -(vForwardHor) * _dragSpeed.y * Time.deltaTime;
        float vHX = vForwardHor.x;
        vForwardHor.x = -vForwardHor.y;
        vForwardHor.y = vHX;
        vMove = vMove + vForwardHor * _dragSpeed.x * Time.deltaTime;
        // z takes vMove.y because the 2D y component came from forward.z.
        base.gameObject.transform.position = base.gameObject.transform.position + new Vector3(vMove.x, 0, vMove.y);

        // The distance is added before the border clamp, so it counts the unclamped step.
        _moveDisWhenTouch += vMove.magnitude;

        // x is kept between borderRight (lower bound) and borderLeft (upper bound), and z between
        // borderBottom and borderTop.
        if (base.gameObject.transform.position.x > borderLeft)
        {
            base.gameObject.transform.position = new Vector3(borderLeft, base.gameObject.transform.position.y, base.gameObject.transform.position.z);
        }
        if (base.gameObject.transform.position.x < borderRight)
        {
            base.gameObject.transform.position = new Vector3(borderRight, base.gameObject.transform.position.y, base.gameObject.transform.position.z);
        }
        if (base.gameObject.transform.position.z > borderTop)
        {
            base.gameObject.transform.position = new Vector3(base.gameObject.transform.position.x, base.gameObject.transform.position.y, borderTop);
        }
        if (base.gameObject.transform.position.z < borderBottom)
        {
            base.gameObject.transform.position = new Vector3(base.gameObject.transform.position.x, base.gameObject.transform.position.y, borderBottom);
        }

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
        RemoveCameraBegin();
        RemoveCameraEnd();
    }

    public void RemoveCameraBegin()
    {
        // EndPCall and Dispose run, and then the field is cleared, so a second call does nothing.
        if (null != _cameraMoveBegin)
        {
            _cameraMoveBegin.EndPCall();
            _cameraMoveBegin.Dispose();
            _cameraMoveBegin = null;
        }
    }

    public void RemoveCameraCall()
    {
        if (null != _cameraMoveCall)
        {
            _cameraMoveCall.EndPCall();
            _cameraMoveCall.Dispose();
            _cameraMoveCall = null;
        }
    }

    public void RemoveCameraEnd()
    {
        if (null != _cameraMoveEnd)
        {
            _cameraMoveEnd.EndPCall();
            _cameraMoveEnd.Dispose();
            _cameraMoveEnd = null;
        }
    }


    public void SetCameraMoveBegin(LuaFunction moveCallBegin)
    {
        // Any previous callback is disposed first; this component then holds moveCallBegin and
        // disposes it on replacement or destruction.
        RemoveCameraBegin();
        _cameraMoveBegin = moveCallBegin;
    }

    public void SetCameraMoveCall(LuaFunction moveCall)
    {
        RemoveCameraCall();
        _cameraMoveCall = moveCall;
    }

    public void SetCameraMoveEnd(LuaFunction moveCallEnd)
    {
        RemoveCameraEnd();
        _cameraMoveEnd = moveCallEnd;
    }

    public Vector3 GetCenterPoint()
    {
        Ray r = m_mainCamera.ScreenPointToRay(new Vector2(m_mainCamera.pixelWidth / 2, m_mainCamera.pixelHeight / 2));
        Vector3 probePos = probeGround(r);//镜头中心地面上的点
        return probePos;
    }

    public void SetNewCenterPoint(Vector3 newCenter)
    {
        // The camera moves by the difference between the two centers. newCenter's y is replaced
        // first so the camera height is unchanged. This moves m_mainCamera, not this object.
        Vector3 centerPoint = GetCenterPoint();
        newCenter.y = centerPoint.y;
        m_mainCamera.transform.position += newCenter - centerPoint;
    }

}
