/*
 * Holds CProjectile_ex's smaller field set: move and over flags, child transforms, start and
 * target positions, speed, angle, arrive distance and timing floats, a mode name, the sender unit,
 * a sound manager and an int random key.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

namespace LuaFramework
{
    public partial class CProjectile_ex
    {
        public bool _iMove;
        public bool _iOver;
        public Transform[] kids;
        public Vector3 mStartPos;
        public EffectSoundManager m_EffectSoundManager;
        public int m_RandKey;
        public float m_angle;
        public float m_arriveDistance;
        public float m_destroyTime;
        public float m_distanceToTarget;
        public string m_modeName;
        public CUnit m_sender;
        public float m_speed;
        public float m_startTime;
        public Vector3 m_targetPos;
    }
}
