/*
 * CMosterPoint's state: troops by uint id and in an array, refresh data keyed by int, and refresh
 * and round counters.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

public partial class CMosterPoint
{
    public BattleManager mBattleManager;
    public Dictionary<uint, CTroop> mChildMonsterTroop;
    public int mCurRefershCount;
    public float mCurRefershTime;
    public int mCurRound;
    public CTroop[] mMosterArray;
    public Dictionary<int, RefreshMonsterDataInfo> mRefreshMonsterDataInfoDic;
    public int mMaxRefershCount;
}
