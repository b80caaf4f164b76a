using UnityEngine;

public partial class CamFollow
{
    public Transform player;
    public float smoothTime = 0.3f;
    // True while a scripted pan (SetCameraMoveValue) owns the camera instead of the follow.
    bool ColseFollow;
    float CameraSection;
    bool CameraMoveEnding;
    float TimeIncreases;
    float CameraMoveSpeed;
    Vector3 CameraBeginPos;
    Vector3 CameraEndPos;
}
