/*
 * Keeps the map's terrain object, a list of clip GameObjects and the LocalNavMeshBuilder.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class BattleMapManager
    {
        public LocalNavMeshBuilder m_LocalNavMeshBuilder;
        public List<GameObject> m_clips;
        public GameObject m_terrain;
    }
}
