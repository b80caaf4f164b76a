/*
 * CBuilding's state: building type, camp, current and max hp, radius, two float times, and a UI
 * manager.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

public partial class CBuilding
{
    public EBuildingType mBuildingType;
    public int mCamp;
    public int mCurHp;
    public float mCurSpaceTime;
    public int mMaxHp;
    public float mRadius;
    public float mSpaceTime;
    public UIPanelManager m_UIPanelManager;
}
