using UnityEngine;

public partial class BuildManager
{
    static float CameraHight;

    public float smothing;
    // Preset views: position, Euler angles, and {field of view, near, far}.
    public Vector3[] cameraPos;
    public Vector3[] cameraRotation;
    public float[,] cameraValue;

    LevelManager m_levelManager;
    LuaFramework.CorpsDataManager corpsDataManager;
    bool isButtonDown;
    bool isMapMove;
}
