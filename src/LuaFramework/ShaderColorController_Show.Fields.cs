/*
 * Adds public skinned-renderer and CUnit references, both null until assigned.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

namespace LuaFramework
{
    public partial class ShaderColorController_Show
    {
        public SkinnedMeshRenderer[] m_SkinnedMeshRenderers;
        public CUnit m_unit;
    }
}
