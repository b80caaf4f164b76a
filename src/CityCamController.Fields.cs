/*
 * CityCamController's only field in this declaration: a private Camera.
 */
using UnityEngine;

public partial class CityCamController
{
    Camera camera;
}
