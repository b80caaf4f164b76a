/*
 * Holds AutoJump's private state: four Vector3 fields for positions and a camera velocity, plus
 * four float values.
 */
using UnityEngine;

public partial class AutoJump
{
    private Vector3 originPos;
    private Vector3 upPos;
    private Vector3 targetPos;
    private Vector3 cameraVelocity;
    private float originZ;
    private float smoothTime;
    private float JumpHeight;
    private float startHeight;
}
