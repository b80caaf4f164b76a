/*
 * Holds BuildingManager's CBuilding objects keyed by int, their parent GameObject, and a
 * BattleManager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

public partial class BuildingManager
{
    public GameObject mBuildingParent;
    public Dictionary<int, CBuilding> m_BuildingDic;
    public BattleManager m_battleManager;
}
