using UnityEngine;
using System.Collections.Generic;
using LuaFramework;

public partial class Build
{
    static float CameraHight;
    // Building object name → its row of the Lua table BaseBuildingDataMgr.
    static Dictionary<string, CityBuildInfo> TypeDict;

    public Camera mainCamera;
    // Fraction of the way to the zoom target covered per second.
    public float smothing = 5f;
    // The tapped building's sprite pulses between brightness Origin and Target every 2 × time seconds.
    public float time = 0.5f;
    public float Origin = 1f;
    public float Target = 0.5f;

    LuaManager luaManager;
    Transform m_currBuild;
    bool m_isMoveCamera;
    float m_zoomOffset;
    bool m_isChanging;
    bool m_IsChangingBack;
    float now;
    Color nowColor;
    string m_currTouchName;
    SpriteRenderer m_changing;
}
