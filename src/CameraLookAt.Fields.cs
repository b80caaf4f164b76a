/*
 * CameraLookAt's two Transform fields, mTarget and mCamera, both public.
 */
using UnityEngine;

public partial class CameraLookAt
{
    public Transform mTarget;
    public Transform mCamera;
}
