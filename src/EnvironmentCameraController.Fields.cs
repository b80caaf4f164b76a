/*
 * Keeps a list of camera Transforms, which starts empty with each instance.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class EnvironmentCameraController
{
    List<Transform> m_cameraTransList = new List<Transform>();
}
