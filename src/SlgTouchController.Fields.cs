using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

public partial class SlgTouchController
{
    private const int INVALID_VAL = -1;

    // Cameras that follow this one's orthographic size.
    public List<Camera> followCameras = new List<Camera>();
    // Drag acceleration and decay per second, in screen widths.
    public float _dragAccelerateScreen = 4f;
    public float _dragAttenuationScreen = 2f;
    // Pixels of pinch that sweep the whole size range.
    public float _pixel2CameraSize = 500f;

    private Camera m_camera;
    private SlgCamAreaCheckBehaviour m_slgCCtrl;
    private Vector4 _ground = new Vector4(0, 1, 0, 0);

    private Dictionary<int, Vector2> _curTouchVecDic = new Dictionary<int, Vector2>();
    private int m_objId = INVALID_VAL;
    private float _moveDisWhenTouch;
    private Vector2 _dragPixOffset;
    private Vector2 _dragSpeed;
    private float dragAcclelerate;
    private float dragAttenuation;

    // orthographicSize limits (min, max).
    private Vector2 _sizeLimit = new Vector2(5f, 15f);
    private bool _isLimitMove;
    private Vector2 _visibleMinVec, _visibleMaxVec;
    private Vector2 _moveMinVec, _moveMaxVec;

    private LuaFunction _cameraMoveCall;
    private LuaFunction _cameraSizeCall;
}
