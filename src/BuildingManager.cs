/*
 * Keeps the battle's buildings in an int-keyed dictionary, creates them from level data and
 * answers per-camp queries over them. The constructor sets up empty state, then initBuildings
 * instantiates each prefab, configures it by building type and registers it, recording the round
 * count of the monster refresh data on the way. UpdateExt hands that round count to the
 * battlefield reports once and ticks every registered building each frame. The remaining methods
 * only read the dictionary: they find a building by type and camp, check whether a camp's
 * buildings are all at zero hp, sum hp per camp, or give the energy-tower hp ratio.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;


public partial class BuildingManager
{
    /// <summary>
    /// Copied from BattleResourcesManager.Instance.Monster_Tid when the manager is constructed.
    /// </summary>
    public int m_BuildSummonTid;
    /// <summary>
    /// True until the round count has been given to the battlefield reports; UpdateExt clears it
    /// after doing that once.
    /// </summary>
    private bool mFirstUpdate = false;
    /// <summary>
    /// Set by initBuildings from the last refresh point processed whose refresh data is found;
    /// stays 0 if there is none.
    /// </summary>
    private int mMaxRound = 0; //最大波数，用于计算掉落
    public BuildingManager(GameObject nParent, BattleManager nBattleManager)
    {
        m_BuildingDic = new Dictionary<int, CBuilding>();
        mBuildingParent = nParent;
        m_battleManager = nBattleManager;
        m_BuildSummonTid = BattleResourcesManager.Instance.Monster_Tid;
        mFirstUpdate = true;
        mMaxRound = 0;

    }
    ~BuildingManager()
    {
        m_BuildingDic.Clear();
        m_BuildingDic = null;
        mFirstUpdate = true;
        mMaxRound = 0;
    }


    //建筑控制器更新
    public void UpdateExt()
    {
        // Retried every frame until the battle manager, its battlefield logic and its reports all
        // exist, so the round count is sent once and only after they appear; initBuildings has to
        // run before this succeeds, or 0 is sent.
        if (mFirstUpdate && m_battleManager != null && m_battleManager.GetBattlefieldLodgic() != null && m_battleManager.GetBattlefieldLodgic().m_BattlefieldReports != null)
        {
            m_battleManager.GetBattlefieldLodgic().m_BattlefieldReports.SetMaxRoundCount(mMaxRound);
            mFirstUpdate = false;
        }
        if(m_BuildingDic != null && m_BuildingDic.Count >0)
        {
            foreach (KeyValuePair<int, CBuilding> item in m_BuildingDic)
            {
                ((CBuilding)item.Value).UpdateExt();
            }
        }
    }


    //初始化建筑
    public void initBuildings(BuildingsData nBuildingsData)
    {
        // Does nothing when there is no parent, no data, or the dictionary has been set to null by
        // the finalizer.
        if (mBuildingParent == null || nBuildingsData ==null || m_BuildingDic == null)
            return;
        
        if (nBuildingsData.buildingDataInfoDic != null && nBuildingsData.buildingDataInfoDic.Count >0)
        {
            foreach (KeyValuePair<Int32,BuildingDataInfo> item in nBuildingsData.buildingDataInfoDic)
            {

                BuildingDataInfo nBuildingInfo = (BuildingDataInfo)item.Value;
                

                // A prefab that fails to load is skipped without any log.
                UnityEngine.GameObject obj = ResManager.ResourceLoad.LoadPrefab(nBuildingInfo.modelpath);

                if (obj)
                {

                    // Position and rotation are set in the parent's local space, straight from the
                    // data's x/y/z and Euler angles rx/ry/rz.
                    obj.transform.parent = mBuildingParent.transform;
                    obj.transform.localPosition = new Vector3(nBuildingInfo.x, nBuildingInfo.y, nBuildingInfo.z);
                    obj.transform.localRotation =Quaternion.Euler(nBuildingInfo.rx,nBuildingInfo.ry,nBuildingInfo.rz);
                    

                    //EBuildingType.Base
                    if (nBuildingInfo.buildingType == (int)EBuildingType.Base)
                    {
                        CBaseBuilding cbase = obj.GetComponent<CBaseBuilding>();
                        if (cbase != null)
                        {
                            cbase.SetBuildingType((EBuildingType)nBuildingInfo.buildingType);
                            cbase.mCamp = nBuildingInfo.buildingCamp;
                            cbase.SetMaxHp(nBuildingInfo.buildingHp);
                            cbase.SetCurHp(cbase.GetMaxHp());
                            cbase.SetHpSliderComponnet("building");
                            cbase.SetRadius(nBuildingInfo.radius);

                            cbase.SetSpaceTime(nBuildingInfo.specialTime);

                            // Keys are the count before insertion, so buildings get 0, 1, 2 and so
                            // on in creation order; a prefab without the expected component stays
                            // in the scene but is not registered.
                            m_BuildingDic.Add(m_BuildingDic.Count, cbase);
                        }


                    }//EBuildingType.MonsterRefreshPoint 
                    else if (nBuildingInfo.buildingType == (int)EBuildingType.MonsterRefreshPoint)
                    {

                        CMosterPoint Cmonster = obj.GetComponent<CMosterPoint>();
                        if (Cmonster != null)
                        {
                            //初始化怪物列表
                            Dictionary<int, RefreshMonsterData> nRefreshMonsterDataDic = BattleResourcesManager.Instance.m_RefreshMonsterDataDic;
                            // When the refresh id is missing the point is still registered, just
                            // without monster data or a round count.
                            if (nRefreshMonsterDataDic != null && nRefreshMonsterDataDic.ContainsKey(nBuildingInfo.refreshID))
                            {
                                RefreshMonsterData nRefreshMonsterData = (RefreshMonsterData)nRefreshMonsterDataDic[nBuildingInfo.refreshID];
                                Cmonster.initRefreshMonsterData(nRefreshMonsterData.refreshMonsterDataInfoDic, m_battleManager);
                                // Each refresh point overwrites this, so with several points the
                                // last one processed sets the round count.
                                mMaxRound = nRefreshMonsterData.roundCount;
                            }

                            Cmonster.SetBuildingType((EBuildingType)nBuildingInfo.buildingType);
                            Cmonster.mCamp = nBuildingInfo.buildingCamp;
                            Cmonster.SetMaxHp(nBuildingInfo.buildingHp);
                            Cmonster.SetCurHp(Cmonster.GetMaxHp());
                            Cmonster.SetHpSliderComponnet("building");
                            Cmonster.SetRadius(nBuildingInfo.radius);
                            Cmonster.SetSpaceTime(nBuildingInfo.specialTime);
                            m_BuildingDic.Add(m_BuildingDic.Count, Cmonster);
                        }


                    }//LuaFramework.EBuildingType.TowerGroup 
                    else if (nBuildingInfo.buildingType == (int)EBuildingType.TowerGroup)
                    {
                        //塔组不在这里创建
                    }//LuaFramework.EBuildingType.EnergyTower 
                    else if (nBuildingInfo.buildingType == (int)EBuildingType.EnergyTower)
                    {
                        CEnergyTower ctower = obj.GetComponent<CEnergyTower>();
                        if (ctower != null)
                        {
                            ctower.SetBuildingType((EBuildingType)nBuildingInfo.buildingType);
                            ctower.mCamp = nBuildingInfo.buildingCamp;
                            ctower.SetMaxHp(nBuildingInfo.buildingHp);
                            ctower.SetCurHp(ctower.GetMaxHp());
                            ctower.SetHpSliderComponnet("building");
                            ctower.SetRadius(nBuildingInfo.radius);
                            ctower.SetSpaceTime(nBuildingInfo.specialTime);
                            m_BuildingDic.Add(m_BuildingDic.Count, ctower);
                        }


                    }


                }   
            }

        }
    }

    //获取所有塔的Dic
    public Dictionary<int, CBuilding> GetBuildingDic()
    {
        return m_BuildingDic;
    }


    //获取建筑
    public CBuilding GetTargetBuilding(EBuildingType eBuildingType, int camp)
    {
        // Returns the first building in dictionary order that matches both camp and type, or null
        // when none does.
        CBuilding nBuilding = null;
        if (m_BuildingDic == null)
            return nBuilding;

        foreach (KeyValuePair<int, CBuilding> item in m_BuildingDic)
        {
            if (item.Value.mCamp == camp && item.Value.GetBuildingType() == eBuildingType)
            {
                nBuilding = (CBuilding)item.Value;
                break;
            }
        }

        return nBuilding;

    }


    //判断敌方的建筑是不是全都已经没了
    public Boolean BuildingIsAllDead(int camp)
    {
        // Only buildings of the given camp decide the result: any living one gives false, all at
        // hp 0 or below give true, and a camp with no buildings gives false, while a null
        // dictionary gives true.
        Boolean isAllDead = false;
        if (m_BuildingDic == null)
            return true;

        foreach (KeyValuePair<int, CBuilding> item in m_BuildingDic)
        {
            if (item.Value.mCamp == camp)
            {
                if (item.Value.GetCurHp() <= 0)
                {
                    isAllDead = true;
                }
                else
                {
                    isAllDead = false;
                    break;
                }
            }
        }

        return isAllDead;
    }

    //获取当前阵营有没有死亡的单位
    public void UnitDeadCallback(int camp)
    {
        if(m_BuildingDic != null && m_BuildingDic.Count >0)
        {
            foreach(KeyValuePair<int,CBuilding> item in m_BuildingDic)
            {
                // Every building is notified, whatever its own camp.
                item.Value.UnitDeadCallback(camp);
            }
        }
    }

    //获取全部建筑最高生命
    public int GetAllBuildingMaxHp(int camp)
    {
        // Sums only the given camp; 0 when that camp has no buildings.
        int AllBuildingMaxHp = 0;
        if(m_BuildingDic != null && m_BuildingDic.Count > 0)
        {
            foreach(KeyValuePair<int,CBuilding> item in m_BuildingDic)
            {
                if (item.Value.mCamp == camp)
                    AllBuildingMaxHp += item.Value.GetMaxHp();
            }
        }

        return AllBuildingMaxHp;
    }

    //获取当前全部建筑生命
    public int GetAllBuildingCurHp(int camp)
    {
        // Same filtering as GetAllBuildingMaxHp, summing current hp instead.
        int AllBuildingCurHp = 0;
        if (m_BuildingDic != null && m_BuildingDic.Count > 0)
        {
            foreach (KeyValuePair<int, CBuilding> item in m_BuildingDic)
            {
                if (item.Value.mCamp == camp)
                    AllBuildingCurHp += item.Value.GetCurHp();
            }
        }

        return AllBuildingCurHp;
    }


    //获取能量塔生命容量百分比
    public float GetAllEnergyTowerHpPercent()
    {
        int AllHp = 0;
        int AllMaxHp = 0;
        float hpPercent = 0;

        if (m_BuildingDic != null && m_BuildingDic.Count > 0)
        {
            foreach (KeyValuePair<int, CBuilding> item in m_BuildingDic)
            {
                // Energy towers of every camp are counted together.
                if (item.Value.GetBuildingType() == EBuildingType.EnergyTower)
                {
                    AllHp += item.Value.GetCurHp();
                    AllMaxHp += item.Value.GetMaxHp();
                }
            }
        }

        if (AllHp > AllMaxHp)  //允许增强血量时 当前血量大于最大血量 这里就会出问题
            AllHp = AllMaxHp;

        // Example: towers at 300/500 and 200/500 give 500/1000 = 0.5. With no energy towers both
        // sums are 0 and 0f/0f yields NaN.
        hpPercent = (AllHp*1f)/(AllMaxHp*1f);

        return hpPercent;
    }



}
