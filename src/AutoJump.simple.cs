/*
 * Moves the object back and forth along its world z axis, between its starting position and a
 * point JumpHeight beyond it. SmoothDamp eases the motion and the object reverses near each end.
 */
using UnityEngine;

public partial class AutoJump : MonoBehaviour
{
    void Awake()
    {
    }

    void Start()
    {
        originPos = this.transform.position;
        smoothTime = 1.5f;
        JumpHeight = 0.4f;
        originZ = originPos.z;
        upPos = new Vector3(originPos.x, originPos.y, originPos.z + JumpHeight);
        targetPos = upPos;
        // A random start offset between 0 and 0.4 keeps several bobbing objects out of step.
        startHeight = Random.Range(0.0f, 0.4f);
        this.transform.position = new Vector3(originPos.x, originPos.y, originPos.z + startHeight);
    }
    void Update()
    {
        upPos = new Vector3(originPos.x, originPos.y, originPos.z + JumpHeight);

        // SmoothDamp only approaches its target, so the direction flips within 0.1 of an end: with
        // JumpHeight 0.4 the object turns back once its z offset passes 0.3.
        if (Vector3.Distance(upPos, this.transform.position) <= 0.1f)
        {
            targetPos = originPos;
        }
        else if (Vector3.Distance(originPos, this.transform.position) <= 0.1f)
        {
            targetPos = upPos;
        }


        this.transform.position = Vector3.SmoothDamp(this.transform.position, targetPos,ref cameraVelocity, smoothTime);

    }
}
