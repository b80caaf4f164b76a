/*
 * Pans a camera rig over a ground plane from touches and lets it glide to a stop. DealTouchEvent
 * records a finger on phase 1 after measuring world distance per pixel, converts phase 2 motion
 * into the speed vector _dragSpeed, and drops the finger on phase 3. Each Update moves this object
 * by that speed, decays it, and clamps x and z to the border fields. Optional Lua functions are
 * called on touch start, after each move, and once when motion ends.
 */
using UnityEngine;
using LuaInterface;
using System;
using System.Collections.Generic;
using FairyGUI;


public partial class MainCityTouchController : MonoBehaviour
{

    void Start()
    {
        // The camera is looked up by name here; the probing and center-point methods rely on it
        // being set.
        m_mainCamera = GameObject.Find(CAMERA_ROOT_STR).GetComponent<Camera>();
    }

    public Vector3 probeGround(Ray r)
    {
        // Points p on the ground satisfy dot(p, n) = _ground.w with n = _ground.xyz, and d is the
        // ray distance that meets that. Example: n = (0,1,0), w = 0, origin y = 10, direction y =
        // -0.25 gives d = 40 and a hit at y = 0. If the ray runs parallel to the plane, vdot is
        // zero and the result is infinite or NaN.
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
                    // This callback runs before the UI check, so touches later rejected still
                    // trigger it.
                    if (null != _cameraMoveBegin)
                    {
                        _cameraMoveBegin.BeginPCall();
                        _cameraMoveBegin.Push(this);
                        _cameraMoveBegin.PCall();
                        _cameraMoveBegin.EndPCall();
                    }

                    // Touches on UI pass only when the touched FairyGUI object is named
                    // Panel_Touch. Otherwise the method returns before storing the finger, so that
                    // finger's move and end phases do nothing.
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

                    // The ground hits one pixel apart give world units per pixel along each screen
                    // axis. With 0.05 per pixel, a 20 pixel finger move becomes a 1.0 unit drag.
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
                    // Both rates are scaled from the screen-relative fields by pixel width, and
                    // then by _dragPixOffset.magnitude where they are used.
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

                    // With several fingers down, the stored position is refreshed without touching
                    // the speed, so only single-finger drags pan.
                    if (_curTouchVecDic.Count > 1)
                    {
                        _curTouchVecDic[fingerId] = new Vector2(pointPosition.x, pointPosition.y);
                        break;
                    }
                    
                    Vector2 vDrag = new Vector2(0f, 0f);
                    vDrag.x = (pointPosition.x - _curTouchVecDic[fingerId].x) * _dragPixOffset.x;
                    vDrag.y = (pointPosition.y - _curTouchVecDic[fingerId].y) * _dragPixOffset.y;
                    float curSpeed = _dragSpeed.magnitude;

                    // target is the speed matching this frame's drag. The current speed changes by
                    // one acceleration step toward it, then is limited to at most target and at
                    // least 0. With target 50, current 0 and a step of 8, the speed becomes 8;
                    // with target 5 it becomes 5.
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

                    // Direction follows the latest drag, while the magnitude is the smoothed
                    // speed. A zero drag normalizes to zero and stops the speed.
                    _dragSpeed = vDrag;
                    _dragSpeed.Normalize();
                    _dragSpeed *= newSpeed;

                    if (_dragSpeed.magnitude > 0)
                    {
                        // This re-enables motion in Update, which sets the flag again once the
                        // speed reaches zero.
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

                    // Dropping the finger keeps _dragSpeed, so the rig keeps sliding and decays in
                    // Update.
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
        // A stopped rig skips all work, so the end callback fires once per stop.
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


        // Speed decays by dragAttenuation times the pixel offset per second, floored at zero;
        // reaching zero calls the end callback and stops motion.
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


        // Motion is in the x-z plane, and (-f.y, f.x) is perpendicular to the horizontal forward
        // f. Facing +z, f = (0,1) and the side vector is (-1,0), so positive speed.y moves toward
        // -z and positive speed.x toward -x.
        Vector3 vForward = base.gameObject.transform.rotation * new Vector3(0, 0, 1); // = base.gameObject.transform.forward
        Vector2 vForwardHor = new Vector2(vForward.x, vForward.z);
        vForwardHor.Normalize();
        Vector2 vMove = -(vForwardHor) * _dragSpeed.y * Time.deltaTime;
        float vHX = vForwardHor.x;
        vForwardHor.x = -vForwardHor.y;
        vForwardHor.y = vHX;
        vMove = vMove + vForwardHor * _dragSpeed.x * Time.deltaTime;
        // z takes vMove.y because that component came from forward.z.
        base.gameObject.transform.position = base.gameObject.transform.position + new Vector3(vMove.x, 0, vMove.y);

        // This is accumulated before clamping, so it includes movement the border then undoes.
        _moveDisWhenTouch += vMove.magnitude;

        // x is held between borderRight (lower bound) and borderLeft (upper bound), and z between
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
        // The field is cleared after EndPCall and Dispose, so a repeated call does nothing.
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
        // The old callback is disposed before the new one is stored; the stored function is
        // disposed on replacement or destruction.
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
        // newCenter takes the current center's height, so the camera shifts only sideways. It is
        // m_mainCamera that moves, not this object.
        Vector3 centerPoint = GetCenterPoint();
        newCenter.y = centerPoint.y;
        m_mainCamera.transform.position += newCenter - centerPoint;
    }

}
