/*
 * CameraSetting keeps one private Camera reference, named mainCamera.
 */
using UnityEngine;

public partial class CameraSetting
{
    Camera mainCamera;
}
