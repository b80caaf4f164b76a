/*
 * Shakes the attached camera back and forth along a horizontal direction. Shake decodes its packed
 * parameters and records the resting position, then Update alternates offsets every 1/shakeFps
 * seconds and restores the position and rect when time runs out.
 */
using UnityEngine;

namespace LuaFramework
{
    public partial class CameraShake : MonoBehaviour
    {
        void Awake()
        {
            selfCamera = GetComponent<Camera>();
            changeRect = new Rect(0, 0, 1, 1);
        }
        void Start()
        {

            shakeTime = setShakeTime;
            fps = shakeFps;
            frameTime = .03f;
            shakeDelta = 0.005f;

        }

        // Update is called once per frame
        void Update()
        {
            if (isshakeCamera && shakeTime > 0)
            {
                shakeTime -= Time.deltaTime;
                // When the countdown ends, the camera returns to the position captured by Shake
                // and the timing fields reset.
                if (shakeTime <= 0)
                {
                    changeRect.xMin = 0;
                    changeRect.yMin = 0;
                    selfCamera.rect = changeRect;
                    selfCamera.transform.position = oldPos;
                    isshakeCamera = false;
                    shakeTime = setShakeTime;
                    fps = shakeFps;
                    frameTime = 0.03f;
                    shakeDelta = 0.005f;
                }
                else
                {
                    frameTime = frameTime + Time.deltaTime;

                    // A shakeFps of 20 gives one step every 0.05 s; alternating plus and minus
                    // keeps the camera oscillating around oldPos.
                    if (frameTime > 1.0 / shakeFps)
                    {
                        frameTime = 0;
                        if (isUpShak) { selfCamera.transform.position += anglePos * shakeLevel; }
                        else { selfCamera.transform.position -= anglePos * shakeLevel; }
                        isUpShak = !isUpShak;
                    }
                }
            }
        }
        /// <summary>
        /// 時間 頻率 角度 力道
        /// </summary>
        /// <param name="shake"></param>
        /// <param name="shakeAngle"></param>
        public void Shake(float shake, float shakeAngle)
        {
            // Fields are packed by decimal digits: for 5020030, time is 30 / 10 = 3 s, fps is 20,
            // and level is 5 * 0.1 = 0.5.
            float shakeTime = (shake % 1000) / 10;
            float shakeFps = ((int)shake / 1000) % 1000;
            float shakeLevel = ((int)shake / 1000000) % 1000;
            float shakeElse = (int)shake / 1000000000 % 1000;

            shakeLevel *= 0.1f;
            if (isshakeCamera && shakeLevel < this.shakeLevel) { return; }
            // A weaker shake never interrupts a running one; an equal or stronger one first
            // restores the resting position so oldPos is not captured mid-offset.
            if (isshakeCamera) { selfCamera.transform.position = oldPos; }
            isshakeCamera = true;
            this.shakeLevel = shakeLevel;
            this.setShakeTime = shakeTime;
            this.shakeFps = shakeFps;
            this.shakeTime = setShakeTime;

            isUpShak = true;
            oldPos = selfCamera.transform.position;
            // Angle 0 points along +X and 90 along +Z.
            anglePos = Mathf.Sin(shakeAngle * Mathf.Deg2Rad) * Vector3.forward + Mathf.Cos(shakeAngle * Mathf.Deg2Rad) * Vector3.right;
        }
    }
}
