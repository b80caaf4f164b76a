/*
 * Holds CameraShake's state: the Camera it moves, its saved position and angle, a Rect, frame
 * rates and frame time, shake time, level and delta, and flags for shaking and upward shake.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CameraShake
    {
        public float fps;
        public Vector3 oldPos;
        public Vector3 anglePos;
        public Rect changeRect;
        public float frameTime;
        public bool isUpShak;
        public bool isshakeCamera;
        public Camera selfCamera;
        public float setShakeTime;
        public float shakeDelta;
        public float shakeFps;
        public float shakeLevel;
        public float shakeTime;
    }
}
