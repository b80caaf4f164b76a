/*
 * CameraFrustumGizmo's only field here: a private Camera reference.
 */
using UnityEngine;

public partial class CameraFrustumGizmo
{
    private Camera _camera;
}
