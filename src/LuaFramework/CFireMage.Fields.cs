/*
 * Stores CFireMage's appearance path string and skill bullet angle float.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CFireMage
    {
        public string m_AppearancePath;
        public float m_SkillBulletAngle;
    }
}
