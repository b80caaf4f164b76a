/*
 * A monster spawn point driven by a refresh table whose keys run 0, 1, 2 and so on.
 * initRefreshMonsterData installs the table and the battle manager and resets the counters.
 * UpdateExt then takes entries in key order, waits each entry's refresTime, and spawns its corps
 * as a troop of mCamp at this point's position and rotation. Each consumed entry costs one HP, and
 * entries with roundFlag 1 advance the round, which is also reported to the battlefield reports.
 * Spawned troops are kept by Tid and their units faded in.
 */
using LuaFramework;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class CMosterPoint : CBuilding
{
    private void Awake()
    {
        // The table starts empty, so UpdateExt spawns nothing until initRefreshMonsterData
        // supplies one.
        mMosterArray = new CTroop[5];
        mRefreshMonsterDataInfoDic = new Dictionary<int, RefreshMonsterDataInfo>();
        mChildMonsterTroop = new Dictionary<uint, CTroop>();
        mCurRound = 0;
    }

    // Start is called before the first frame update
    private void Start()
    {
    }

    private void OnEnable()
    {
    }

    private void OnDisable()
    {
    }

    public override void UpdateExt()
    {
        base.UpdateExt();
        if (GetCurHp() <= 0)
        {
            return;
        }

        // The count check treats keys as contiguous from 0. A missing key makes the indexer throw
        // KeyNotFoundException.
        if (mRefreshMonsterDataInfoDic != null && mRefreshMonsterDataInfoDic.Count > mCurRefershCount)
        {
            // The timer resets after every spawn, so refresTime is the gap since the previous
            // entry. Example: times 3 and 5 spawn at about 3 s and about 8 s.
            if (mCurRefershTime >= mRefreshMonsterDataInfoDic[mCurRefershCount].refresTime)
            {
                AddMonsterTroop(mRefreshMonsterDataInfoDic[mCurRefershCount].corpsID);
                if (mRefreshMonsterDataInfoDic[mCurRefershCount].roundFlag == 1)
                {
                    mCurRound++;
                    if (mBattleManager != null)
                    {
                        if (mBattleManager.GetBattlefieldLodgic() != null)
                        {
                            if (mBattleManager.GetBattlefieldLodgic().m_BattlefieldReports != null)
                            {
                                mBattleManager.GetBattlefieldLodgic().m_BattlefieldReports.UpdateCurRoundCount(1);
                            }
                        }
                    }
                }

                // The entry counts as consumed even when AddMonsterTroop spawned nothing, for
                // example after the fight ended.
                mCurRefershCount++;
                mCurRefershTime = 0.0f;
                // HP works as a spawn budget. Once it reaches 0, UpdateExt returns early and any
                // remaining entries never spawn.
                SetCurHp(GetCurHp() - 1);
            } else
            {
                // The timer grows only on frames without a spawn, and overshoot past refresTime is
                // discarded at the reset.
                mCurRefershTime += Time.deltaTime;
            }
        }
    }

    public void initRefreshMonsterData(Dictionary<int, RefreshMonsterDataInfo> refreshMonsterData, BattleManager nBattleManager)
    {
        // A null table returns early and leaves the previous table, battle manager and counters
        // unchanged.
        if (refreshMonsterData == null)
        {
            return;
        }

        mBattleManager = nBattleManager;
        mRefreshMonsterDataInfoDic = refreshMonsterData;
        mCurRefershCount = 0;
        mMaxRefershCount = mRefreshMonsterDataInfoDic.Count;
        mCurRefershTime = 0.0f;
    }

    private void AddMonsterTroop(int nCropID)
    {
        if (mBattleManager == null)
        {
            return;
        }

        // Once the fight is over, no troop is created.
        if (mBattleManager.GetBattlefieldLodgic().OverFight)
        {
            return;
        }

        CTroop cTroop = mBattleManager.AddNewTroop(nCropID, gameObject.transform.position, this.transform.rotation, mCamp);
        if (cTroop == null)
        {
            return;
        }

        if (mChildMonsterTroop == null)
        {
            mChildMonsterTroop = new Dictionary<uint, CTroop>();
        }

        if (mChildMonsterTroop != null)
        {
            // If the Tid is already present, the newer troop replaces the stored one.
            if (mChildMonsterTroop.ContainsKey(cTroop.Tid))
            {
                mChildMonsterTroop[cTroop.Tid] = cTroop;
            } else
            {
                mChildMonsterTroop.Add(cTroop.Tid, cTroop);
            }
        }

        TroopFadeInAction(1.0f, 1.0f, cTroop);
    }

    private IEnumerator TroopFadeInActionIE(float delay, float fadeInTime, CTroop nTroop)
    {
        yield return Yielders.EndOfFrame;
        if (nTroop != null)
        {
            var cUnitMap = nTroop.UnitsMap;
            if (cUnitMap != null)
            {
                if (cUnitMap.Count > 0)
                {
                    foreach (var itemUnit in cUnitMap)
                    {
                        var itemCUnit = itemUnit.Value;
                        if (itemCUnit != null)
                        {
                            var itemSceColor = itemCUnit.GetShaderColorController();
                            if (itemSceColor != null)
                            {
                                itemSceColor.SetAlphaFadeIn();
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Fades in every unit of the troop during the current frame by calling SetAlphaFadeIn on each
    /// unit's shader color controller. Null units and controllers are skipped.
    /// </summary>
    private void TroopFadeInAction(float delay, float fadeInTime, CTroop nTroop)
    {
        if (nTroop != null)
        {
            var cUnitMap = nTroop.UnitsMap;
            if (cUnitMap != null)
            {
                if (cUnitMap.Count > 0)
                {
                    foreach (var itemUnit in cUnitMap)
                    {
                        var itemCUnit = itemUnit.Value;
                        if (itemCUnit != null)
                        {
                            var itemSceColor = itemCUnit.GetShaderColorController();
                            if (itemSceColor != null)
                            {
                                itemSceColor.SetAlphaFadeIn();
                            }
                        }
                    }
                }
            }
        }
    }
}
