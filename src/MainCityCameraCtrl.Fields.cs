using UnityEngine;
using LuaInterface;
using System.Collections.Generic;

public partial class MainCityCameraCtrl
{
    const string CAMERA_ROOT_STR = "MainCity/Main Camera";

    Camera m_mainCamera;
    // Ground plane n·p = w: xyz the normal, w the offset.
    public Vector4 _ground = new Vector4(0f, 1f, 0f, 0f);
    // x is kept between borderRight and borderLeft, z between borderBottom and borderTop.
    public float borderLeft = 37f;
    public float borderRight = 8.4f;
    public float borderTop = 10f;
    public float borderBottom = -20f;
    // Per second, times the screen width in pixels.
    public float _dragAccelerateScreen = 5f;
    public float _dragAttenuationScreen = 1f;

    LuaFunction _cameraMoveBegin;
    LuaFunction _cameraMoveCall;
    LuaFunction _cameraMoveEnd;
    float _moveDisWhenTouch;
    bool m_isTouchBegin;
    Vector2 _dragPixOffset;
    float dragAcclelerate;
    float dragAttenuation;
    Vector2 _dragSpeed;
    bool stopCameraMove = true;
    Dictionary<int, Vector2> _curTouchVecDic = new Dictionary<int, Vector2>();
}
