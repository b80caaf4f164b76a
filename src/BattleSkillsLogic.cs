/*
 * Resolves battle skills for units, heroes and ambushes: it gathers targets by shape or formation
 * slot, builds hit records and hands each to the receiving unit. Skill_Logic_IE picks a branch
 * from the skill's scope, fills dictObj with targets and passes them to the Single, Part, Team or
 * FullField helpers, which call HarmFunction or AssistFuntion for each target. Both of those first
 * run HarmFunctionTransform and UpdatePrivilegeBuffTypeUid, which fill the shared
 * _sattributeDataExt and _sequelaeDataExt lists and m_Atkdifference from passive and privilege
 * effects. They then take a pooled BattleHarmInfo, fill it from the skill, the sender and those
 * lists, and pass it to receiver.ReceiveOneFightInfo. The hit records, attribute and sequela
 * entries, hitters, energy balls and scratch int lists all come from pools that initLogic builds,
 * so initLogic must run before any skill is resolved.
 */
using LuaFramework;
using LuaInterface;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System;
using System.Text;

public partial class BattleSkillsLogic
{
    /// <summary>
    /// Pool of attribute entries; an entry with _iUse false is free. GetAttributePrefabToPool hands
    /// out the first free one and appends a new entry when none is free, so the list only grows.
    /// </summary>
    private List<BattleFightInfo_Attribute> m_BattleFightInfo_AttributeList;
    /// <summary>
    /// Pool of sequela entries, managed like the attribute pool: free when _iUse is false, grown on
    /// demand by GetSequelaePrefabToPool.
    /// </summary>
    private List<BattleFightInfo_Sequelae> m_BattleFightInfo_SequelaeList;
    /// <summary>
    /// Pool of hit records, pre-filled with 300 entries by initLogic; GetHarmInfoPrefabToPool
    /// reuses entries whose iUse is false and appends a new one when none is free.
    /// </summary>
    private List<BattleHarmInfo> _harmList;
    /// <summary>
    /// Scratch int lists lent out by TemporaryData. A list counts as free only while it is empty,
    /// so a borrower must empty it through Return_TemporaryData when done or it stays taken.
    /// </summary>
    private List<List<int>> m_RangeRandomList;
    /// <summary>
    /// Rotation angles parsed from a summoned weapon's '&amp;'-separated string;
    /// SummonFunction_Weapon clears and refills it on every call.
    /// </summary>
    private List<float> m_RangeRandomFloatList;
    /// <summary>
    /// Starting size of the attribute pool; initLogic sets it to 300 again before building the
    /// pool.
    /// </summary>
    private int _attributeNum = 300;
    private int _sequelaeNum = 100;
    /// <summary>
    /// Counter for human summons; SummonFunction_Human adds 50 times this value to the base troop
    /// id and then increments it, so each summoned troop gets its own id.
    /// </summary>
    private int m_SummonIndex;

    int _harmNum = 300;
    int _rangeRandomNum = 20;
    int _hiterNum = 100;

    /// <summary>
    /// Starting size of the energy ball pool, set to 20 in initLogic.
    /// </summary>
    private int m_EnergyBallNum;
    private List<EnergyBall> m_EnergyBallList;

    /// <summary>
    /// Pool of hitter records, 100 pre-created in initLogic and grown by GetHiterPrefabToPool when
    /// all are taken.
    /// </summary>
    private List<Hiter> m_HiterList;
    /// <summary>
    /// Main camera cached by initLogic; GetMainCamera returns null until initLogic has run.
    /// </summary>
    private Camera m_mainCamera;

    /// <summary>
    /// Extra attribute data collected for the hit being built by the passive and privilege steps.
    /// HarmFunctionTransform empties it at the start of each hit, and HarmFunction and
    /// AssistFuntion empty it again once its entries have been turned into attribute records.
    /// </summary>
    public List<SattributeData> _sattributeDataExt;
    /// <summary>
    /// Extra sequela data collected the same way as the attribute list; it is cleared by
    /// HarmFunctionTransform and again after AnalysissequelaeData has consumed it.
    /// </summary>
    public List<SequelaeData> _sequelaeDataExt;
    /// <summary>
    /// Attack bonus summed from passive results by TransformBattleSkillInfo_ADD_Attributes_ATK.
    /// HarmFunction resets it to zero, lets the passive step add to it, then adds it to the skill's
    /// _atk. AssistFuntion also resets it but does not add it.
    /// </summary>
    public int m_Atkdifference;

    /// <summary>
    /// Reused builder for the attribute and sequela key strings, created once in the constructor so
    /// keys are built without a new builder per entry.
    /// </summary>
    StringBuilder mSB;
    /// <summary>
    /// Running counter appended to the keys of non-stacking entries (_additive_s == 0) so that
    /// every such entry gets a different key; it goes up by one for each key built this way.
    /// </summary>
    long mAttributeCountFlag;

    /// <summary>
    /// Creates only the two extra-data lists and the key builder; the pools, the camera and the
    /// manager references are set up later by initLogic.
    /// </summary>
    public BattleSkillsLogic()
    {
        _sattributeDataExt = new List<SattributeData>();
        m_Atkdifference = 0;
        _sequelaeDataExt = new List<SequelaeData>();

        if (mSB == null)
        {
            mSB = new StringBuilder();
        }
        mAttributeCountFlag = 0;
    }

    public Camera GetMainCamera()
    {
        return m_mainCamera;
    }
    
    /// <summary>
    /// Finalizer: empties and drops the hit, attribute, sequela and scratch lists and the
    /// extra-data lists, then resets the attack bonus and the key counter.
    /// </summary>
    ~BattleSkillsLogic()
    {
        for (int i = 0; i < _harmList.Count; i++)
        {
            BattleHarmInfo battleHarmInfo = _harmList[i];
            battleHarmInfo = null;
        }
        _harmList.Clear();
        _harmList = null;

        for (int i = 0; i < m_BattleFightInfo_AttributeList.Count; i++)
        {
            BattleFightInfo_Attribute battleFightInfo_Attribute = m_BattleFightInfo_AttributeList[i];
            battleFightInfo_Attribute = null;
        }
        m_BattleFightInfo_AttributeList.Clear();
        m_BattleFightInfo_AttributeList = null;

        for (int i = 0; i < m_BattleFightInfo_SequelaeList.Count; i++)
        {
            BattleFightInfo_Sequelae battleFightInfo_Sequelae = m_BattleFightInfo_SequelaeList[i];
            battleFightInfo_Sequelae = null;
        }
        m_BattleFightInfo_SequelaeList.Clear();
        m_BattleFightInfo_SequelaeList = null;

        for (int i = 0; i < m_RangeRandomList.Count; i++)
        {
            m_RangeRandomList[i] = null;
        }
        m_RangeRandomList.Clear();
        m_RangeRandomList = null;
        
        m_RangeRandomFloatList.Clear();
        m_RangeRandomFloatList = null;

        _sattributeDataExt.Clear();
        _sattributeDataExt = null;
        _sequelaeDataExt.Clear();
        _sequelaeDataExt = null;
        m_Atkdifference = 0;

        if (mSB != null)
        {
            mSB = null;
        }
        mAttributeCountFlag = 0;
    }
    
    /// <summary>
    /// Sets up the object for one battle: caches the main camera and its CameraShake, looks up the
    /// config and corps managers, keeps the battle manager, and builds every pool. Camera.main must
    /// exist and carry a CameraShake component, which OnShake and OnShakeNow use later.
    /// </summary>
    public void initLogic(BattleManager mgr)
    {
        m_CameraShake = Camera.main.transform.GetComponent<CameraShake>();

        m_mainCamera = Camera.main;

        // Summon numbering restarts at zero, so troop ids for summons start again from the base id
        // in each battle.
        m_SummonIndex = 0;

        // The config manager is fetched through AddManager, while the corps manager is fetched
        // through GetManager.
        m_ConfigManager = AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
        m_corpsDataManager = AppFacade.Instance.GetManager<CorpsDataManager>("CorpsDataManager");

        m_battleManager = mgr;

        // Each pre-built hit record gets its pool index as fid (0 to 299) and starts free, with
        // the text "null" in its effect and sound fields, the same values GetHarmInfoPrefabToPool
        // writes when it lends a record out.
        _harmNum = 300;                     //当前战斗中不可能出现大于300攻击结构体
        _harmList = new List<BattleHarmInfo>();
        for (int i = 0; i < _harmNum; i++)
        {
            BattleHarmInfo tempInfo = new BattleHarmInfo();
            tempInfo.attributeList = new List<BattleFightInfo_Attribute>();
            tempInfo.sequelaeList = new List<BattleFightInfo_Sequelae>();
            tempInfo.iUse = false;
            tempInfo.fid = i;
            tempInfo.effectStr = "null";
            tempInfo.soundStr = "null";
            tempInfo.effectCategory = 0;
            tempInfo.sp = 0.0f;

            _harmList.Add(tempInfo);
        }

        m_RangeRandomFloatList = new List<float>();

        // Twenty empty scratch lists; once all twenty hold data, TemporaryData finds no free list
        // and returns null.
        _rangeRandomNum = 20;
        m_RangeRandomList = new List<List<int>>();
        for (int i = 0; i < _rangeRandomNum; i++)
        {
            List<int> temp = new List<int>();
            m_RangeRandomList.Add(temp);
        }

        // Attribute and sequela entries start free and not timed out, the same state their Get
        // methods set when they lend an entry out.
        _attributeNum = 300;
        m_BattleFightInfo_AttributeList = new List<BattleFightInfo_Attribute>();
        for (int i = 0; i < _attributeNum; i++)
        {
            BattleFightInfo_Attribute tempAttribute = new BattleFightInfo_Attribute();
            tempAttribute._iUse = false;
            tempAttribute._timeOver = false;
            m_BattleFightInfo_AttributeList.Add(tempAttribute);
        }

        _sequelaeNum = 100;
        m_BattleFightInfo_SequelaeList = new List<BattleFightInfo_Sequelae>();
        for (int i = 0; i < _sequelaeNum; i++)
        {
            BattleFightInfo_Sequelae tempSequelae = new BattleFightInfo_Sequelae();
            tempSequelae._iUse = false;
            tempSequelae._timeOver = false;
            m_BattleFightInfo_SequelaeList.Add(tempSequelae);
        }

        // Hitters start free and not marked as break-in.
        _hiterNum = 100;                  //当前战斗中不可能出现大于100的命中
        m_HiterList = new List<Hiter>();
        for (int i = 0; i < _hiterNum; i++)
        {
            Hiter temp = new Hiter();
            temp.iUse = false;
            temp._iBreakin = false;
            m_HiterList.Add(temp);
        }

        // Energy balls start free with no skill id; the game object and CSummon script are
        // attached only when a ball is lent out.
        m_EnergyBallNum = 20;
        m_EnergyBallList = new List<EnergyBall>();
        for (int i = 0; i < m_EnergyBallNum; i++)
        {
            EnergyBall temp = new EnergyBall();
            temp.iUse = false;
            temp._sid = 0;

            m_EnergyBallList.Add(temp);
        }
    }

    /// <summary>
    /// Lends out the first free energy ball, or creates and appends one when all are taken, so the
    /// pool grows without limit. Returns null only when the pool has not been built yet.
    /// </summary>
    public EnergyBall GetEnergyBallPrefabToPool()
    {
        EnergyBall temp = null;
        if (m_EnergyBallList == null)
        {
            return null;
        }

        bool exist = false;
        //遍历是否存在闲置
        for (int i = 0; i < m_EnergyBallList.Count; i++)
        {
            EnergyBall tempList = m_EnergyBallList[i];
            if (!tempList.iUse)
            {
                temp = tempList;
                temp.iUse = true;
                temp._sid = 0;
                // Each time a ball is lent out it takes a fresh "summon" object from the prefab
                // manager and reads that object's CSummon; the UseSkill_Summon overloads check
                // that script before creating anything.
                temp._gameobject = BattlePrefabManager.Instance.GetBattlePoolObject("summon");
                temp._summonScript = tempList._gameobject.GetComponent<CSummon>();
                exist = true;
                break;
            }
        }

        //如果没有闲置的
        if (!exist)
        {
            temp = new EnergyBall();
            temp.iUse = true;
            temp._sid = 0;
            temp._gameobject = BattlePrefabManager.Instance.GetBattlePoolObject("summon");
            temp._summonScript = temp._gameobject.GetComponent<CSummon>();
            m_EnergyBallList.Add(temp);
        }

        return temp;
    }
    
    /// <summary>
    /// Frees the ball and gives its game object back to the prefab manager under the same "summon"
    /// key used to fetch it. Always returns true.
    /// </summary>
    public bool ReturnEnergyBallPrefabToPool(ref EnergyBall nEnergyBall)
    {
        nEnergyBall.iUse = false;
        nEnergyBall._sid = 0;

        BattlePrefabManager.Instance.ReturnBattleObjectToPool("summon", nEnergyBall._gameobject);
        return true;
    }
    

    /// <summary>
    /// Lends out the first free hitter with its action, bullet, id and break-in fields reset, or
    /// appends a new one. Returns null only before initLogic.
    /// </summary>
    public Hiter GetHiterPrefabToPool()
    {
        Hiter temp = null;
        if (m_HiterList == null)
        {
            return null;
        }

        bool exist = false;
        //遍历是否存在闲置
        for (int i = 0; i < m_HiterList.Count; i++)
        {
            Hiter tempList = m_HiterList[i];
            if (!tempList.iUse)
            {
                temp = tempList;
                temp.iUse = true;
                temp.iAction = false;
                temp.iBullet = false;
                temp._sid = 0;
                temp._hiterID = 0;
                temp._iBreakin = false;
                exist = true;
                break;
            }
        }

        //如果没有闲置的
        if (!exist)
        {
            temp = new Hiter();
            temp.iUse = true;
            temp.iAction = false;
            temp.iBullet = false;
            temp._sid = 0;
            temp._iBreakin = false;
            m_HiterList.Add(temp);
        }

        return temp;
    }

    /// <summary>
    /// Frees the hitter and zeroes its id, delay and flags. The break-in flag is not touched here,
    /// but GetHiterPrefabToPool resets it the next time the hitter is lent out.
    /// </summary>
    public bool ReturnHiterPrefabToPool(ref Hiter nHiter)
    {
        nHiter.iUse = false;
        nHiter._additionID = 0;
        nHiter._delayTime = 0.0f;
        nHiter.iAction = false;
        nHiter.iBullet = false;
        nHiter._hiterID = 0;
        nHiter._sid = 0;
        return true;
    }
    /// <summary>
    /// 战斗详细信息
    /// </summary>
    /// <returns></returns>
    public BattleHarmInfo GetHarmInfoPrefabToPool()
    {
        // Lends out a free hit record reset to its default effect, sound, category and sp values.
        // When all are taken, a new record is appended with fid equal to the pool size plus one:
        // with the 300 pre-built records (fids 0 to 299), the first extra record gets fid 301.
        BattleHarmInfo temp = null;
        if (_harmList == null)
        {
            return null;
        }

        bool exist = false;
        //遍历是否存在闲置
        for (int i = 0; i < _harmList.Count; i++)
        {
            BattleHarmInfo tempList = _harmList[i];
            if (!tempList.iUse)
            {
                temp = tempList;
                temp.iUse = true;
                temp.effectStr = "null";
                temp.soundStr = "null";
                temp.effectCategory = 0;
                temp.sp = 0.0f;
                

                // The reused record's attribute and sequela lists are emptied so entries from its
                // last hit do not carry over. The entries themselves are only removed from the
                // list here, not freed in their own pools.
                if (temp.attributeList != null && temp.attributeList.Count > 0)
                {
                    temp.attributeList.Clear();
                }
                if (temp.sequelaeList != null && temp.sequelaeList.Count > 0)
                {
                    temp.sequelaeList.Clear();
                }
                exist = true;
                break;
            }
        }
        
        //如果没有闲置的
        if (!exist)
        {
            temp = new BattleHarmInfo();
            temp.attributeList = new List<BattleFightInfo_Attribute>();
            temp.sequelaeList = new List<BattleFightInfo_Sequelae>();
            temp.iUse = true;
            temp.fid = _harmList.Count + 1;
            temp.effectStr = "null";
            temp.soundStr = "null";
            temp.effectCategory = 0;
            temp.sp = 0.0f;
            _harmList.Add(temp);
        }

        return temp;
    }

    /// <summary>
    /// Resets the record through ResetBattleHarmInfo and always reports true.
    /// </summary>
    public bool ReturnHarmInfoPrefabToPool(ref BattleHarmInfo nBattleHarmInfo)
    {
        //释放攻击信息
		nBattleHarmInfo.ResetBattleHarmInfo();

        return true;
    }
    /// <summary>
    /// 战斗详细信息状态副作用
    /// </summary>
    /// <returns></returns>
    public BattleFightInfo_Sequelae GetSequelaePrefabToPool()
    {
        // Unlike the hit and hitter pools, a missing sequela pool is created empty here instead of
        // returning null, so this method always returns an entry.
        BattleFightInfo_Sequelae temp = null;
        if (m_BattleFightInfo_SequelaeList == null)
        {
            m_BattleFightInfo_SequelaeList = new List<BattleFightInfo_Sequelae>();
        }

        bool exist = false;
        //遍历是否存在闲置
        for (int i = 0; i < m_BattleFightInfo_SequelaeList.Count; i++)
        {
            BattleFightInfo_Sequelae tempList = m_BattleFightInfo_SequelaeList[i];
            if (!tempList._iUse)
            {
                temp = tempList;
                tempList._iUse = true;
                tempList._timeOver = false;
                exist = true;
                break;
            }
        }

        //如果没有闲置的
        if (!exist)
        {
            temp = new BattleFightInfo_Sequelae();
            temp._iUse = true;
            temp._timeOver = false;
            m_BattleFightInfo_SequelaeList.Add(temp);
        }

        return temp;
    }

    /// <summary>
    /// Resets the entry through ResetSequelaeInfo; always returns true.
    /// </summary>
    public bool ReturnSequelaePrefabToPool(ref BattleFightInfo_Sequelae nBattleFightInfo_Sequelae)
    {
        nBattleFightInfo_Sequelae.ResetSequelaeInfo();

        return true;
    }
    /// <summary>
    /// 战斗详细信息属性
    /// </summary>
    /// <returns></returns>
    public BattleFightInfo_Attribute GetAttributePrefabToPool()
    {
        // Lends out a free attribute entry marked in use and not timed out, creating the pool or a
        // new entry when needed, so it never returns null.
        BattleFightInfo_Attribute temp = null;
        if (m_BattleFightInfo_AttributeList == null)
        {
            m_BattleFightInfo_AttributeList = new List<BattleFightInfo_Attribute>();
        }

        bool exist = false;
        //遍历是否存在闲置
        for (int i = 0; i < m_BattleFightInfo_AttributeList.Count; i++)
        {
            BattleFightInfo_Attribute tempList = m_BattleFightInfo_AttributeList[i];
            if (!tempList._iUse)
            {
                temp = tempList;
                tempList._iUse = true;
                tempList._timeOver = false;
                exist = true;
                break;
            }
        }

        //如果没有闲置的
        if (!exist)
        {
            temp = new BattleFightInfo_Attribute();
            temp._iUse = true;
            temp._timeOver = false;
            m_BattleFightInfo_AttributeList.Add(temp);
        }

        return temp;
    }

    /// <summary>
    /// Resets the entry through ResetAttributeInfo; always returns true.
    /// </summary>
    public bool ReturnAttributePrefabToPool(ref BattleFightInfo_Attribute nBattleFightInfo_Attribute)
    {
        //释放攻击信息
        nBattleFightInfo_Attribute.ResetAttributeInfo();

        return true;
    }
    
    /// <summary>
    /// Emptying the list is what frees it, because TemporaryData hands out the first empty list it
    /// finds.
    /// </summary>
    private void Return_TemporaryData(ref List<int> nList)
    {
        nList.Clear();
    }
    
    /// <summary>
    /// Returns the first empty list in the given set, or null when none is empty. A list just
    /// handed out still counts as free until something is added to it, so two calls in a row with
    /// nothing added in between return the same list. ParseInheritfo fills its first list before
    /// asking for a second, so the second list is a different one.
    /// </summary>
    private List<int> TemporaryData(ref List<List<int>> m_RangeRandomList)
    {
        List<int> tempData = null;

        for (int i = 0; i < m_RangeRandomList.Count; i++)
        {
            if (m_RangeRandomList[i].Count <= 0)
            {
                tempData = m_RangeRandomList[i];
                break;
            }
        }
        
        return tempData;
    }
    /// <summary>
    /// 更新被动技能状态
    /// </summary>
    /// <param name="nTroopObjDic"></param>
    public void UpdateExt(Dictionary<uint, CTroop> nTroopObjDic, bool nClean = false)
    {
        //更新被动
        if (nTroopObjDic == null)
        {
            // Walks every troop that is not wiped out and every unit in it. For each passive skill
            // it checks the conditions and result statuses, then marks the results on the unit
            // through Mark_Unit_Skill_Passiveness_Flag. Passing nClean true forces every condition
            // to false.
            return;
        }

        if (nTroopObjDic.Count <= 0)
        {
            return;
        }

        Dictionary<uint,CTroop>.Enumerator iter = nTroopObjDic.GetEnumerator();
        while (iter.MoveNext())
        {
            CTroop troop = iter.Current.Value;
            //如果该部队还能战斗
            if (!troop.WipeOut)
            {
                //循环遍历部队中的单位，并刷新被动技能
                Dictionary<uint, CUnit>.Enumerator iter2 = troop.UnitsMap.GetEnumerator();
                while (iter2.MoveNext())
                {
                    // Only living units refresh their passives here, but the passive checks below
                    // still run for dead units, with their conditions forced to false.
                    if (!iter2.Current.Value.UnitIsDead())
                        iter2.Current.Value.Update_Unit_Skill_Passiveness();
                    //循环遍历武将的所有被动技能
                    if (iter2.Current.Value.GetPassivenessManager().IsPassivityExist())
                    {
                        Dictionary<int, BattleSequenceSkillInfo_Pas> passiveSkillTreeDic = iter2.Current.Value.GetPassivenessManager().GetPassivitySkillTreeDic();

                        Dictionary<int, BattleSequenceSkillInfo_Pas>.Enumerator iter3 = passiveSkillTreeDic.GetEnumerator();
                        while (iter3.MoveNext())
                        {
                            int _psid = (iter3.Current).Key;

                            //1判定是否满足条件
                            bool ifConditionsOK = JudgeCondition(_psid, iter2.Current.Value);
                            // A dead unit always gets false. The next step also forces false when
                            // nClean is set, so during clean-up every passive is marked with its
                            // conditions off.
                            ifConditionsOK = (!iter2.Current.Value.UnitIsDead()) ? ifConditionsOK : false;

                            //如果为结算状态，条件满足修改为false
                            ifConditionsOK = (!nClean) ? ifConditionsOK : false;

                            List<PassiveResults> passiveResultsList = iter2.Current.Value.GetPassivenessManager().PassivityContainsKey(_psid)._passiveResultsList;
                            
                            // ifOk stays true when a passive has no results. The _enable flag is
                            // written only when there are results, and it is the AND of every
                            // result's status check, stopping at the first one that fails.
                            bool ifOk = true;
                            if (passiveResultsList != null && passiveResultsList.Count > 0)
                            {
                                for (int i = 0; i < passiveResultsList.Count; i++)
                                {
                                    PassiveResults nPassiveResults = passiveResultsList[i];
                                    ifOk = iter2.Current.Value.Update_Unit_Skill_Passiveness_Status(ref nPassiveResults);
                                    if (!ifOk)
                                    {
                                        break;
                                    }
                                }
                                iter2.Current.Value.GetPassivenessManager().PassivityContainsKey(_psid)._enable = ifOk;
                            }
                            //2 判定是否修改当前状态，始末态
                            if (passiveResultsList != null && passiveResultsList.Count > 0)
                            {
                                // Second pass over the same results: each status check runs again
                                // and each result is marked with a key built from its position,
                                // its _rid, the passive id and the unit's UID.
                                for (int i = 0; i < passiveResultsList.Count; i++)
                                {
                                    PassiveResults nPassiveResults = passiveResultsList[i];
                                    iter2.Current.Value.Update_Unit_Skill_Passiveness_Status(ref nPassiveResults);
                                    //获取状态的key值和value值再开刷新种类之前
                                    long uidcount = i + nPassiveResults._rid * 10 + _psid * 10000;
                                    ulong Uid = (ulong)uidcount + iter2.Current.Value.GetAttributeManager().GetUID() * 1000000000000ul;

                                    nPassiveResults._nIndex = i;
                                    nPassiveResults._psid = _psid;
                                    // Only Self and ArmyMember results are marked here; every
                                    // other scope falls through with no effect.
                                    switch ((ScopeType)nPassiveResults._scope)
                                    {
                                        case ScopeType.Self:
                                        case ScopeType.ArmyMember:
                                            //使用汇聚方法
                                            iter2.Current.Value.Mark_Unit_Skill_Passiveness_Flag(_psid, Uid, nPassiveResults, ifConditionsOK, ifOk);
                                            break;
                                        case ScopeType.FullFieldExceptSelf:
                                            break;
                                        case ScopeType.FullField:
                                            break;
                                        case ScopeType.Across:
                                            break;
                                        case ScopeType.Local:
                                            break;
                                        case ScopeType.Enemy:
                                            break;
                                        case ScopeType.TeamMember:
                                            break;
                                        case ScopeType.TeamMemberExceptSelf:
                                            break;
                                        case ScopeType.FrontalLine:
                                            //暂时不处理
                                            break;
                                        case ScopeType.HaveSequelaes:
                                            break;
                                        case ScopeType.HaveNoSequelaes:
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }
    }

    /// <summary>
    /// True only for a living unit that has this passive and a non-empty condition list in which
    /// every condition passes. A null or empty list gives false because ifOk starts false. Since
    /// JudgeConditionDetail returns true for every condition type, in practice the result is true
    /// exactly when the list has at least one condition.
    /// </summary>
    public bool JudgeCondition(int _psid, CUnit unit)
    {
        if (unit.UnitIsDead())
        {
            return false;
        }
        BattleSequenceSkillInfo_Pas tmp = unit.GetPassivenessManager().PassivityContainsKey(_psid);
        if (tmp == null)
        {
            return false;
        }

        List<PassiveConditions> passiveConditionsList = unit.GetPassivenessManager().PassivityContainsKey(_psid)._passiveConditionsList;
        bool ifOk = false;
        if (passiveConditionsList != null && passiveConditionsList.Count > 0)
        {
            for (int i = 0; i < passiveConditionsList.Count; i++)
            {
                PassiveConditions nPassiveConditiions = passiveConditionsList[i];
                ifOk = JudgeConditionDetail(nPassiveConditiions, unit);
                if (!ifOk)
                {
                    break;
                }
            }
        }
        return ifOk;
    }

    /// <summary>
    /// The switch has only a default branch, so every condition type is judged as met.
    /// </summary>
    public bool JudgeConditionDetail(PassiveConditions condition, CUnit unit)
    {
        bool ifOk = false;
        //判定状态
        PassiveConditionsType statustmp = (PassiveConditionsType)(condition._pcType);
        switch (statustmp)
        {
            default:
                ifOk = true;
                break;
        }
        return ifOk;
    }

    public void notification()
    {
    }

    //表C
    public void UpdateLife_Result_ADD_ATK_HARM_OPP(ref BattleHarmInfo info_a, PassiveResults result,int _psid)
    {
        //多个系统技能作用会叠加
        info_a._additionalDamagePercent_Mag += result._percent_c * 0.01f;
        // Percentages are stored as whole numbers and turned into fractions: _percent_c 20 adds
        // 0.20 to the magic bonus and _percent 25 adds 0.25 to the physical bonus. Because the
        // values are added, repeated calls on the same record stack.
        info_a._additionalDamagePercent_Phy += result._percent * 0.01f;
    }

    //表B
    public void UpdateSenderStatus(CUnit sender, ref BattleSkillInfo battleSkillInfo, ref BattleHarmInfo info_a, int _psid, Vector3 targetPositon, int _attributeid)
    {
        //统一一个自身状态效果数据
        BattleFightInfo_Attribute temp = null;

        // Adds one attribute entry for the given attribute id to the hit record, built from the
        // sender's attack values and the skill's bonuses. HarmFunctionExt uses it for self-status
        // effects. A null sender leaves attack values at 0 and the sender position at zero.
        if (info_a.attributeList == null)
        {
            info_a.attributeList = new List<BattleFightInfo_Attribute>();
        }

        // _additive_s is not written here, so which key format is used below depends on the value
        // the pooled entry already holds.
        temp = GetAttributePrefabToPool();
        temp._attributeid = _attributeid;
        temp._harmType = info_a.harmType;
        temp._uidS = info_a._uidS;
        temp._tidS = info_a._tidS;
        temp._campS = info_a._campS;
        temp._nameS = info_a._nameS;
        temp._enable = true;

        temp._atkExtS = sender != null ? sender.GetAttributeManager().GetAttackExt() : 0;

        temp._atkBaseS = sender != null ? sender.GetAttributeManager().GetATK() : 0;
        // Skill attack for the entry is the skill's base attack plus its level-based extra attack.
        temp._atkSkill = battleSkillInfo._atkBase + battleSkillInfo._atkExtLv;
        temp._targetPosition = targetPositon;

        temp._armorBreakValue = info_a._armorBreakValue;
        
        temp._additionalDamagePercent_Phy = battleSkillInfo._additionalDamagePercent_Phy;
        temp._additionalDamagePercent_Mag = battleSkillInfo._additionalDamagePercent_Mag;
        temp._targetCount = battleSkillInfo._targetCount;

        if (sender != null)
        {
            temp._senderPosition = sender.transform.position;
        }
        else
        {
            temp._senderPosition = Vector3.zero;
        }

        temp._commonAtkIdS = sender != null ? sender.GetInitiativenessManager().GetCommonSkill() : null;

        temp._sid = battleSkillInfo._sid;
        temp._nIndex = 0;
        // Non-stacking entries get a unique key ending in the running counter: skill 1001, uid 5,
        // attribute 21 and counter 42 give "1001/5/21/42", and the counter then becomes 43.
        // Stacking entries get "1001/5/21", the same key every time that skill and attribute is
        // applied again.
        if (temp._additive_s == 0)
        {
            if (mSB == null)
            {
                // Only used when the builder is missing: the key ends with 0 and a time stamp
                // instead of the counter.
                temp._attributeKey = string.Format("{0}/{1}/{2}/{3}/{4}", temp._sid, battleSkillInfo._uid, temp._attributeid, 0, DateTime.Now.ToString("yyyymmddhhmmssffff"));
            }
            else
            {
                ExtensionMethods.Clear(mSB);
                mSB.Append(temp._sid);
                mSB.Append("/");
                mSB.Append(battleSkillInfo._uid);
                mSB.Append("/");
                mSB.Append(temp._attributeid);
                mSB.Append("/");
                mSB.Append(mAttributeCountFlag);
                temp._attributeKey = mSB.ToString();
                mAttributeCountFlag++;
            }
        }
        else
        {
            if (mSB == null)
            {
                temp._attributeKey = string.Format("{0}/{1}/{2}/{3}", temp._sid, battleSkillInfo._uid, temp._attributeid, 0);
            }
            else
            {
                ExtensionMethods.Clear(mSB);
                mSB.Append(temp._sid);
                mSB.Append("/");
                mSB.Append(battleSkillInfo._uid);
                mSB.Append("/");
                mSB.Append(temp._attributeid);

                temp._attributeKey = mSB.ToString();
            }
        }
        
        info_a.attributeList.Add(temp);
    }

    /// <summary>
    /// Builds the unit info for a summoned unit from the warrior data of the corps' first soldier
    /// id, copying the sender's HP, MP, attack, defenses, type, scale and fetter, then rewriting
    /// the skill slots from the inherit string. Returns null when there is no warrior data, the
    /// inherit string is null, or its "skill:" value is not positive. Once those checks pass,
    /// sender must not be null.
    /// </summary>
    private UnitInfo ParseInheritfo(ref string inheritStr, ref BaseCorpsInfo nBaseCorpsInfo, ref CUnit sender)
    {
        int cid = nBaseCorpsInfo._soldier1;

        UnitInfo nidInfoExt = BattleWarriorManager.Instance.GetWarriorData((WarriorID)cid);
        if (nidInfoExt == null)
        {
            return null;
        }

        UnitInfo nidInfo = new UnitInfo(nidInfoExt);
        if (nidInfo == null)
        {
            return null;
        }
        UnitInfo _senderUnitInfo = null;

        if (inheritStr == null)
        {
            return null;
        }

        int modeID = 0;
        string modeName = string.Empty;

        // Trimming the string writes back through the ref parameter, so the caller's string is
        // trimmed as well.
        inheritStr = inheritStr.Trim();

        BattleSkillsManager.Instance.ParseInheritfo(inheritStr, "modeid:", out modeID);
        BattleSkillsManager.Instance.ParseInheritfoStr(inheritStr, "modeName:", out modeName);

        _senderUnitInfo = sender.BattleUnitInfo;

        nidInfo._hp = _senderUnitInfo._hp;
        nidInfo._maxHp = _senderUnitInfo._maxHp;

        nidInfo._mp = _senderUnitInfo._mp;
        nidInfo._maxMp = _senderUnitInfo._maxMp;

        nidInfo._atk = _senderUnitInfo._atk;
        nidInfo._def = _senderUnitInfo._def;
        nidInfo._mDef = _senderUnitInfo._mDef;

        nidInfo._utype = _senderUnitInfo._utype;
        nidInfo._scale = _senderUnitInfo._scale;
        nidInfo._fetter = _senderUnitInfo._fetter;

        int skill0 = 0;
        // "skill:" fills slot 0 and must be positive; "skill1:" to "skill8:" fill slots 1 to 8.
        BattleSkillsManager.Instance.ParseInheritfo(inheritStr, "skill:", out skill0);
        if (skill0 <= 0)
        {
            return null;
        }

        int skill1 = 0;
        BattleSkillsManager.Instance.ParseInheritfo(inheritStr, "skill1:", out skill1);
        int skill2 = 0;
        BattleSkillsManager.Instance.ParseInheritfo(inheritStr, "skill2:", out skill2);
        int skill3 = 0;
        BattleSkillsManager.Instance.ParseInheritfo(inheritStr, "skill3:", out skill3);
        int skill4 = 0;
        BattleSkillsManager.Instance.ParseInheritfo(inheritStr, "skill4:", out skill4);
        int skill5 = 0;
        BattleSkillsManager.Instance.ParseInheritfo(inheritStr, "skill5:", out skill5);
        int skill6 = 0;
        BattleSkillsManager.Instance.ParseInheritfo(inheritStr, "skill6:", out skill6);
        int skill7 = 0;
        BattleSkillsManager.Instance.ParseInheritfo(inheritStr, "skill7:", out skill7);
        int skill8 = 0;
        BattleSkillsManager.Instance.ParseInheritfo(inheritStr, "skill8:", out skill8);

        // Builds a nine-entry list in slot order: index 0 holds skill0 and index k holds the value
        // for slot k.
        List<int> skillTreeIDList = TemporaryData(ref m_RangeRandomList);
        skillTreeIDList.Add(skill0);
        // Slot k keeps its parsed value only when the value is at least 0 and the sender has key k
        // in its active or passive skill tree; otherwise it becomes 0. Example: "skill3:120" with
        // key 3 in the sender's passive tree keeps 120; if the sender has no key 3, slot 3 becomes
        // 0.
        if (skill1 >= 0)
        {
            if ((_senderUnitInfo._skillTreeDic != null && _senderUnitInfo._skillTreeDic.ContainsKey(1)) || (_senderUnitInfo._passivitySkillTreeDic != null && _senderUnitInfo._passivitySkillTreeDic.ContainsKey(1)))
            {
                skillTreeIDList.Add(skill1);
            }
            else
            {
                skillTreeIDList.Add(0);
            }
        }
        else
        {
            skillTreeIDList.Add(0);
        }

        if (skill2 >= 0)
        {
            if ((_senderUnitInfo._skillTreeDic != null && _senderUnitInfo._skillTreeDic.ContainsKey(2)) || (_senderUnitInfo._passivitySkillTreeDic != null && _senderUnitInfo._passivitySkillTreeDic.ContainsKey(2)))
            {
                skillTreeIDList.Add(skill2);
            }
            else
            {
                skillTreeIDList.Add(0);
            }
        }
        else
        {
            skillTreeIDList.Add(0);
        }

        if (skill3 >= 0)
        {
            if ((_senderUnitInfo._skillTreeDic != null && _senderUnitInfo._skillTreeDic.ContainsKey(3)) || (_senderUnitInfo._passivitySkillTreeDic != null && _senderUnitInfo._passivitySkillTreeDic.ContainsKey(3)))
            {
                skillTreeIDList.Add(skill3);
            }
            else
            {
                skillTreeIDList.Add(0);
            }
        }
        else
        {
            skillTreeIDList.Add(0);
        }

        if (skill4 >= 0)
        {
            if ((_senderUnitInfo._skillTreeDic != null && _senderUnitInfo._skillTreeDic.ContainsKey(4)) || (_senderUnitInfo._passivitySkillTreeDic != null && _senderUnitInfo._passivitySkillTreeDic.ContainsKey(4)))
            {
                skillTreeIDList.Add(skill4);
            }
            else
            {
                skillTreeIDList.Add(0);
            }
        }
        else
        {
            skillTreeIDList.Add(0);
        }

        if (skill5 >= 0)
        {
            if ((_senderUnitInfo._skillTreeDic != null && _senderUnitInfo._skillTreeDic.ContainsKey(5)) || (_senderUnitInfo._passivitySkillTreeDic != null && _senderUnitInfo._passivitySkillTreeDic.ContainsKey(5)))
            {
                skillTreeIDList.Add(skill5);
            }
            else
            {
                skillTreeIDList.Add(0);
            }
        }
        else
        {
            skillTreeIDList.Add(0);
        }

        if (skill6 >= 0)
        {
            if ((_senderUnitInfo._skillTreeDic != null && _senderUnitInfo._skillTreeDic.ContainsKey(6)) || (_senderUnitInfo._passivitySkillTreeDic != null && _senderUnitInfo._passivitySkillTreeDic.ContainsKey(6)))
            {
                skillTreeIDList.Add(skill6);
            }
            else
            {
                skillTreeIDList.Add(0);                
            }
        }
        else
        {
            skillTreeIDList.Add(0);
        }

        if (skill7 >= 0)
        {
            if ((_senderUnitInfo._skillTreeDic != null && _senderUnitInfo._skillTreeDic.ContainsKey(7)) || (_senderUnitInfo._passivitySkillTreeDic != null && _senderUnitInfo._passivitySkillTreeDic.ContainsKey(7)))
            {
                skillTreeIDList.Add(skill7);
            }
            else
            {
                skillTreeIDList.Add(0);
            }
        }
        else
        {
            skillTreeIDList.Add(0);
        }

        if (skill8 >= 0)
        {
            if ((_senderUnitInfo._skillTreeDic != null && _senderUnitInfo._skillTreeDic.ContainsKey(8)) || (_senderUnitInfo._passivitySkillTreeDic != null && _senderUnitInfo._passivitySkillTreeDic.ContainsKey(8)))
            {
                skillTreeIDList.Add(skill8);
            }
            else
            {
                skillTreeIDList.Add(0);
            }
        }
        else
        {
            skillTreeIDList.Add(0);
        }

        // This second list is never filled, so it stays empty and still counts as free for the
        // next TemporaryData call.
        List<int> passiveSkillTreeIDList = TemporaryData(ref m_RangeRandomList);

        //处理特殊技能
        for (int i = 0; i < skillTreeIDList.Count; i++)
        {
            // A 0 in slot i removes slot i from the summon's active and passive trees. A non-zero
            // id that the sender has a level for in _skillInfoExtDic gives that level to the
            // summon's own skill in slot i, looked up in the active tree first and then the
            // passive tree. Slot 0 always holds a positive id, so it is never removed.
            int t = skillTreeIDList[i];
            //如果技能为0则清除技能
            if (skillTreeIDList[i] == 0)
            {
                if (nidInfo._skillTreeDic != null && nidInfo._skillTreeDic.ContainsKey(i))
                {
                    nidInfo._skillTreeDic.Remove(i);
                }
                if (nidInfo._passivitySkillTreeDic != null && nidInfo._passivitySkillTreeDic.ContainsKey(i))
                {
                    nidInfo._passivitySkillTreeDic.Remove(i);
                }
            }
            else if (_senderUnitInfo._skillInfoExtDic != null && _senderUnitInfo._skillInfoExtDic.ContainsKey(skillTreeIDList[i]))
            {
                //如果技能等级存在话，覆盖技能
                if (nidInfo._skillInfoExtDic == null)
                {
                    nidInfo._skillInfoExtDic = new Dictionary<int, int>();
                }
                if (nidInfo._skillTreeDic != null && nidInfo._skillTreeDic.ContainsKey(i))
                {
                    // The level key is the summon's own skill id in slot i, not the id from the
                    // inherit string. Example: the summon's slot 2 holds 5002, the string gives
                    // 7002 and the sender's level for 7002 is 4, so the summon's level for 5002
                    // becomes 4.
                    nidInfo._skillInfoExtDic[nidInfo._skillTreeDic[i]] = _senderUnitInfo._skillInfoExtDic[skillTreeIDList[i]];
                }
                else if (nidInfo._passivitySkillTreeDic != null && nidInfo._passivitySkillTreeDic.ContainsKey(i))
                {
                    nidInfo._skillInfoExtDic[nidInfo._passivitySkillTreeDic[i]] = _senderUnitInfo._skillInfoExtDic[skillTreeIDList[i]];
                }
            }                     
        }

        // Empties the slot list so the scratch set can lend it out again; the built unit info
        // keeps nothing from it.
        Return_TemporaryData(ref skillTreeIDList);
        
        return nidInfo;
    }


    /// <summary>
    /// Fires _scount projectiles for a hero. Movement modes 1 to _sRandomMax are dealt out at
    /// random without repeats, and when they run out the loop index is used instead. When rotation
    /// angles are given, each projectile uses the aggressor path and is turned by a randomly chosen
    /// angle; otherwise it flies straight ahead.
    /// </summary>
    private bool SummonFunction_Weapon(ref SummonedObject nSummonedObject, BattleSkillInfo battleSkillInfo, CHero hero, Vector3 targetPositon, string scripts)
    {
        //产生子弹，范围内的混乱
        int rangerand = nSummonedObject._sRandomMax;
        // Fills a scratch list with 1.._sRandomMax; with _sRandomMax 3 it holds 1,2,3 and the
        // first three projectiles share those modes out in random order.
        List<int> tempList = TemporaryData(ref m_RangeRandomList);
        for (int i = 0; i < rangerand; i++)
        {
            tempList.Add(i + 1);
        }
        m_RangeRandomFloatList.Clear();

        //是否需要产生偏转
        if (nSummonedObject._localRotains != null)
        {
            string angles = nSummonedObject._localRotains.Trim();

            if (angles != null)
            {
                string[] t = angles.Split('&');
                foreach (string tt in t)
                {
                    // Each '&'-separated token is parsed with the invariant culture, so "15&-15"
                    // gives 15 and -15 whatever the device locale; a token that is not a number
                    // makes float.Parse throw.
                    float temp2 = float.Parse(tt.Trim(), CultureInfo.InvariantCulture);
                    m_RangeRandomFloatList.Add(temp2);
                }
            }
        }

        for (int i = 0; i < nSummonedObject._scount; i++)
        {
            // Default mode is the projectile's index, used once the shuffled modes are all taken:
            // with _sRandomMax 2 and _scount 4, projectiles 2 and 3 get modes 2 and 3 after the
            // first two take 1 and 2 in random order.
            int movemode = i;

            if (tempList.Count > 0)
            {
                // Removing the chosen mode makes sure no two projectiles in one volley share it.
                int iindex = Util.Random(0, tempList.Count);
                movemode = tempList[iindex];
                tempList.RemoveAt(iindex);
            }

            CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(nSummonedObject._summonedObjectMode);
            GameObject gameObj = projectile.gameObject;

            // Projectiles are placed under the hero's parent so they share the hero's coordinate
            // space.
            gameObj.transform.parent = hero.gameObject.transform.parent;

            bool skip = hero.GetSkip();

            // The aggressor path gets a spread of twice the summon radius before the random turn
            // is applied.
            if (m_RangeRandomFloatList != null && m_RangeRandomFloatList.Count > 0)
            {
                //修正自身偏转，增加随机性
                projectile.CreateOneAggressor(hero, targetPositon, nSummonedObject, nSummonedObject._summonedObjectMode, movemode, nSummonedObject._sRadius * 2, m_battleManager, battleSkillInfo, i, skip);
                int index = Util.Random(0, m_RangeRandomFloatList.Count);
                float _angle = m_RangeRandomFloatList[index];
                // The turn vector is (1, 1, angle), so an angle of 15 turns the projectile 15
                // degrees about z and also 1 degree about each of x and y, added on top of its
                // current local rotation.
                Vector3 euler = Vector3.right + Vector3.up + Vector3.forward * _angle;

                Quaternion q = projectile.gameObject.transform.localRotation;
                projectile.gameObject.transform.localRotation = q * Quaternion.Euler(euler);
            }
            else
            {

                projectile.CreateOneArrowGoFront(hero, targetPositon, nSummonedObject, nSummonedObject._summonedObjectMode, m_battleManager, battleSkillInfo, i, skip);
            }
            // The hero overload of SetDelegate takes an extra null argument before the script
            // name.
            projectile.SetDelegate(hero, null, scripts);
            m_battleManager.GetBattlefieldLodgic().AddOneCProjectile(projectile);
        }

        Return_TemporaryData(ref tempList);

        return true;
    }

    /// <summary>
    /// Takes the skip flag from the sender when there is one, otherwise from the battlefield, and
    /// creates or refreshes the energy ball summon. Always returns true.
    /// </summary>
    private bool SummonFunction_EnergyBall(ref SummonedObject nSummonedObject, CUnit sender, CUnit target, Vector3 targetPositon, int nIndex)
    {
        bool nSkip = false;
        if (sender != null)
        {
            nSkip = sender.GetAttributeManager().GetSkip();
        }
        else
        {
            nSkip = m_battleManager.GetBattlefieldLodgic().GetSkip();
        }

        UseSkill_Summon(sender, target, targetPositon, nSummonedObject, nSkip);
        return true;
    }

    /// <summary>
    /// The hero overload always takes the skip flag from the battlefield.
    /// </summary>
    private bool SummonFunction_EnergyBall(ref SummonedObject nSummonedObject, CHero sender, CUnit target, Vector3 targetPositon, int nIndex)
    {
        bool nSkip = m_battleManager.GetBattlefieldLodgic().GetSkip();

        UseSkill_Summon(sender, target, targetPositon, nSummonedObject, nSkip);
        return true;
    }

    /// <summary>
    /// Fires a single straight projectile from a unit, tagged with the caller's index; there is no
    /// mode shuffling and no random rotation.
    /// </summary>
    private bool SummonFunction_Weapon(ref SummonedObject nSummonedObject, BattleSkillInfo battleSkillInfo, CUnit sender, Vector3 targetPositon, string scripts, int nIndex)
    {
        bool skip = sender.GetAttributeManager().GetSkip();

        CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(nSummonedObject._summonedObjectMode);
        projectile.CreateOneArrowGoFront(sender, targetPositon, nSummonedObject, nSummonedObject._summonedObjectMode, m_battleManager, battleSkillInfo, nIndex, skip);
        projectile.SetDelegate(sender, scripts);
        m_battleManager.GetBattlefieldLodgic().AddOneCProjectile(projectile);

        return true;
    }
    
    /// <summary>
    /// Activates the summon-type units already placed in the sender's troop: each one not yet
    /// activated is moved to the configured x/z and yaw, given HP equal to _hpParam times the
    /// sender's current HP, and played in. The sender is then marked void. Returns false once the
    /// fight is over or when there is no summon data.
    /// </summary>
    private bool SummonFunction_Unit(ref SummonedObject nSummonedObject, CUnit sender)
    {
        if (m_battleManager.GetBattlefieldLodgic().OverFight ||
            nSummonedObject == null)
        {
            return false;
        }

        CTroop nTroop = sender.GetAttributeManager().GetTroop();
        //查询已经处理过的召唤
        foreach (KeyValuePair<uint, CUnit> pairs in nTroop.UnitsMap)
        {
            CUnit tempPairs = pairs.Value;
            if (tempPairs.GetAttributeManager().GetSummon() > 0 && !tempPairs.GetAttributeManager().GetActivate())
            {
                //找到召唤队长的单位
                int leader = tempPairs.GetAttributeManager().GetLeader();
                // Height comes from the sender; _targetPosX becomes x and _targetPosY becomes z.
                Vector3 position = sender.transform.position;
                position.x = nSummonedObject._targetPosX;
                position.z = nSummonedObject._targetPosY;

                Quaternion qua = sender.transform.rotation;
                Vector3 euler = qua.eulerAngles;
                euler.y = nSummonedObject._angle;
                qua.eulerAngles = euler;
                
                float tempPercent = nSummonedObject._hpParam;

                int oldHp = sender.GetAttributeManager().GetCurHp();
                // The fraction is truncated to an int: _hpParam 0.5 with 801 current HP gives 400,
                // capped by the summon's own max HP inside SetHp.
                int curHP = (int)(tempPercent * oldHp);
                int maxHp = tempPairs.GetAttributeManager().GetMaxHp();
                tempPairs.GetAttributeManager().SetHp(curHP, maxHp);

                //获取召唤属性
                tempPairs.HandleOnInitPostion(position, qua);
                tempPairs.SetVoidUnit(false);

                // Runs for every match found, so the sender is marked void as soon as one summon
                // is activated.
                sender.SetVoidUnit(true);

                tempPairs.GetStatusManager().PlayBorn();

                // A near-zero navigation radius is set on the activated unit.
                tempPairs.GetAttributeManager().UpdateUnitNavRadius(0.000001f);
            }
        }
        return true;
    }

    /// <summary>
    /// Builds a new level 1, 1-star corps from the summon's config, places it, copies stats from
    /// the sender where an inherit string allows, and puts it on the field as a new troop. Exactly
    /// one of hero, sender or nAmbush is expected. Returns false once the fight is over.
    /// </summary>
    private bool SummonFunction_Human(ref SummonedObject nSummonedObject, ref int n_SummonIndex, CHero hero, CUnit sender, CAmbush nAmbush, Vector3 targetPositon, string scripts)
    {
        if (m_battleManager.GetBattlefieldLodgic().OverFight)
        {
            return false;
        }

        int corpsid = nSummonedObject._baseCorpsID;

        CorpsData newAddcorpsData = new CorpsData();
        newAddcorpsData.BaseId = corpsid;
        // Troop id is the base id plus 50 per earlier summon: base 9000 and index 2 give 9100, and
        // the index then moves to 3, so the next summon gets 9150.
        newAddcorpsData.Tid = (uint)(BattleResourcesManager.Instance.Sum_Tid + n_SummonIndex * 50);
        n_SummonIndex++;
        newAddcorpsData.DoBattle = true;
        newAddcorpsData.PlaceID = 0;
        newAddcorpsData.Star = 1;
        newAddcorpsData.Lv = 1;
        //添加召唤物持续时间计数
        newAddcorpsData.baseMonsterFormationData = new BaseMonsterFormationData();
        newAddcorpsData.baseMonsterFormationData.lifeTime = nSummonedObject._lifeTime;

        string inheritStr = nSummonedObject._inheritStr;
        float _rect = nSummonedObject._radius;
        float _angle = nSummonedObject._angle;
        float nSelectType = nSummonedObject._selectType;
        float _X = nSummonedObject._targetPosX;
        float _Z = nSummonedObject._targetPosY;
        // Only select type 1 works out the position here; any other type keeps the position passed
        // in, which is Vector3.zero from the ambush and unit callers. Layout 0 uses the configured
        // X/Z directly; any other layout places the summon relative to the caster, on the caster
        // itself when the radius is 0, otherwise _rect units away along the caster's facing turned
        // by _angle.
        int nLayout = nSummonedObject._layout;
        //无目标的召唤
        if (nSelectType == 1)
        {
            //如果召唤使用技能
            if (sender != null && hero == null)
            {
                if (nLayout == 0)
                {
                    targetPositon = Vector3.right * _X + (Vector3.forward * _Z) + Vector3.up * sender.transform.position.y;
                }
                else
                {
                    if (_rect == 0)
                    {
                        targetPositon = sender.transform.position;
                    }
                    else
                    {
                        // The turn is added to the caster's facing: _angle 90 and _rect 3 place
                        // the summon 3 units to the caster's right.
                        Quaternion q = Quaternion.Euler(0, _angle, 0) * sender.gameObject.transform.rotation;
                        targetPositon = sender.transform.position + q * Vector3.forward * _rect;
                    }
                }
            }
            else if (sender == null && hero != null)
            {
                //如果召唤使用技能
                if (nLayout == 0)
                {
                    // A hero has no height of its own, so the summon is set 0.02 above zero
                    // height.
                    targetPositon = Vector3.right * _X + (Vector3.forward * _Z) + Vector3.up * 0.02f;
                }
                else
                {
                    targetPositon = ((Vector3.right * hero.transform.position.x) + (Vector3.forward * (hero.transform.position.z))) + Vector3.up * 0.02f;

                    if (_rect != 0)
                    {
                        Quaternion q = Quaternion.Euler(0, _angle, 0) * hero.gameObject.transform.rotation;
                        targetPositon = targetPositon + q * Vector3.forward * _rect;
                    }
                }
            }
            else if (sender == null && hero == null && nAmbush != null)
            {
                //如果召唤使用技能
                if (nLayout == 0)
                {
                    targetPositon = Vector3.right * _X + (Vector3.forward * _Z) + nAmbush.transform.position.y * Vector3.up;
                }
                else
                {
                    if (_rect == 0)
                    {
                        targetPositon = nAmbush.transform.position;
                    }
                    else
                    {
                        Quaternion q = Quaternion.Euler(0, _angle, 0) * nAmbush.gameObject.transform.rotation;
                        targetPositon = nAmbush.transform.position + q * Vector3.forward * _rect;
                    }
                }
            }
        }

        BaseCorpsInfo bci = m_ConfigManager.getBaseCorpsConfigId(newAddcorpsData.BaseId);
        BaseCorpsInfo nidInfo = new BaseCorpsInfo(bci);

        // A null result (no "skill:" entry, no warrior data or no inherit string) makes the code
        // below fall back to the plain ParseUnitInfo path.
        UnitInfo modifyUnitInfo = ParseInheritfo(ref inheritStr, ref nidInfo, ref sender);
        // Each multiplier that is not positive is replaced with 1: atkParam 0 or -0.5 becomes 1,
        // and 1.2 stays 1.2.
        newAddcorpsData.baseMonsterFormationData.atkParam = nSummonedObject._atkParam;
        
        //如果召唤的属性值<=0则为1
        newAddcorpsData.baseMonsterFormationData.atkParam = (newAddcorpsData.baseMonsterFormationData.atkParam > 0) ? newAddcorpsData.baseMonsterFormationData.atkParam : 1;
        newAddcorpsData.baseMonsterFormationData.defParam = nSummonedObject._defParam;
        newAddcorpsData.baseMonsterFormationData.defParam = (newAddcorpsData.baseMonsterFormationData.defParam > 0) ? newAddcorpsData.baseMonsterFormationData.defParam : 1;
        newAddcorpsData.baseMonsterFormationData.mdefParam = nSummonedObject._mdefParam;
        newAddcorpsData.baseMonsterFormationData.mdefParam = (newAddcorpsData.baseMonsterFormationData.mdefParam > 0) ? newAddcorpsData.baseMonsterFormationData.mdefParam : 1;
        newAddcorpsData.baseMonsterFormationData.hpParam = nSummonedObject._hpParam;
        newAddcorpsData.baseMonsterFormationData.hpParam = (newAddcorpsData.baseMonsterFormationData.hpParam > 0) ? newAddcorpsData.baseMonsterFormationData.hpParam : 1;
        newAddcorpsData.baseMonsterFormationData.skillLock = nSummonedObject._skillLock;

        newAddcorpsData.baseMonsterFormationData.skillLv = nSummonedObject._skillLv;
        newAddcorpsData.baseMonsterFormationData.skillIntensive = nSummonedObject._skillIntensive;

        // The summon multipliers, skill lock, level and intensive values are applied to the corps
        // info before it is turned into unit square info.
        m_corpsDataManager.UpdateBaseCorpsInfo(ref nidInfo, newAddcorpsData);

        UnitSquareInfo _info = new UnitSquareInfo();
        //赋值mode->unitsquare   
        BattleWarriorManager.Instance.ParseBaseCorpsInfo(nidInfo, ref _info);

        //赋值阵营
        _info._corpsid = newAddcorpsData.CorpsId;
        _info._tid = newAddcorpsData.Tid;
        _info._placePosition = targetPositon;
        _info._placeID = newAddcorpsData.PlaceID;

        // Camp priority is ambush over sender over hero: an ambush in camp 2 wins even if a sender
        // in camp 1 is also given, and with none of the three the camp is 0.
        int temp_1 = 0;
        temp_1 = hero != null ? (int)hero.GetCamp() : 0;
        temp_1 = sender != null ? sender.GetAttributeManager().GetCamp() : temp_1;
        temp_1 = (int)(nAmbush != null ? nAmbush.ACamp : (Camp)temp_1);

        _info._camp = temp_1;
        _info._cid = newAddcorpsData.BaseId;

        if (modifyUnitInfo == null)
        {
            BattleWarriorManager.Instance.ParseUnitInfo(ref _info, temp_1, newAddcorpsData.CorpsId, newAddcorpsData, 0);
        }
        else
        {
            BattleWarriorManager.Instance.ParseUnitInfo(ref _info, modifyUnitInfo, newAddcorpsData);
        }

        //如果被提前结束也好处理
        CTroop nCtroop = m_battleManager.Attend_A_War(ref _info, true);
        // Joining the field takes these steps in order: create the troop, run the join logic with
        // the summoning sender, hand out its skills, then set facing and skip and start it.
        m_battleManager.GetBattlefieldLodgic().Attend_A_War_Logic(ref nCtroop, true, SceneName.Battle, sender);
        m_battleManager.GetBattlefieldLodgic().CommonSkillsLogic.OnUpdateUnitSkill_By_Mobilization(ref nCtroop, true);

        Quaternion angles = Quaternion.identity;
        // A sender with no local angle gives its own rotation; a non-zero local angle gives that
        // absolute yaw for a sender or hero; every other case faces along identity.
        if (sender != null && nSummonedObject._localAngle == 0)
        {
            angles = sender.gameObject.transform.rotation;
        }
        else if (sender != null && nSummonedObject._localAngle != 0)
        {
            angles = Quaternion.Euler(0, nSummonedObject._localAngle, 0);
        }
        else if (hero != null && nSummonedObject._localAngle != 0)
        {
            angles = Quaternion.Euler(0, nSummonedObject._localAngle, 0);
        }

        // The new troop takes the battlefield's skip state, not the sender's.
        bool nSkip = m_battleManager.GetBattlefieldLodgic().GetSkip();

        nCtroop.SetSkip(nSkip);
        m_battleManager.GetBattlefieldLodgic().Attend_A_War_Logic_Start(ref nCtroop, true, angles, true);

        // The summon already holds its own data, so the corps data and formation data references
        // are dropped here.
        newAddcorpsData.baseMonsterFormationData = null;
        newAddcorpsData = null;
        return true;
    }

    /// <summary>
    /// Every summon entry that is not a weapon, energy balls included, becomes a human summon from
    /// the ambush at Vector3.zero; the targetPositon argument is not passed on. Always returns
    /// true.
    /// </summary>
    public bool SummonFunction_Ambush(CAmbush nAmbush, BattleSkillInfo battleSkillInfo, Vector3 targetPositon, string scripts)
    {
        if (battleSkillInfo._summonedObjectData != null && battleSkillInfo._summonedObjectData.Count > 0)
        {
            for (int i = 0; i < battleSkillInfo._summonedObjectData.Count; i++)
            {
                SummonedObject temp = battleSkillInfo._summonedObjectData[i];

                //武器类型不处理
                if (temp._summonedObjectType == (int)SummonedObjectType.Weapon)
                {
                    continue;
                }

                SummonFunction_Human(ref temp, ref m_SummonIndex, null, null, nAmbush, Vector3.zero, scripts);
            }
        }
        return true;
    }

    /// <summary>
    /// Weapons fire volleys, energy balls spawn at the target, and every other type becomes a human
    /// summon at the given position. Always returns true.
    /// </summary>
    public bool SummonFunction_Hero(CHero hero, CUnit mTarget, BattleSkillInfo battleSkillInfo, Vector3 targetPositon, string scripts)
    {
        //首先判断召唤是否执行
        if (battleSkillInfo._summonedObjectData != null && battleSkillInfo._summonedObjectData.Count > 0)
        {
            for (int i = 0; i < battleSkillInfo._summonedObjectData.Count; i++)
            {
                SummonedObject temp = battleSkillInfo._summonedObjectData[i];

                //类型武器产生一个受控子弹
                if (temp._summonedObjectType == (int)SummonedObjectType.Weapon)
                {
                    SummonFunction_Weapon(ref temp, battleSkillInfo, hero, targetPositon, scripts);
                }
                else if (temp._summonedObjectType == (int)SummonedObjectType.EnergyBall)
                {
                    Nocuity executionMode = (Nocuity)battleSkillInfo._nocuity;
                    SummonFunction_EnergyBall(ref temp, hero, mTarget, targetPositon, 0);
                }
                else
                {
                    SummonFunction_Human(ref temp, ref m_SummonIndex, hero, null, null, targetPositon, scripts);
                }
            }
        }

        return true;
    }

    //技能对应结构体效果的修改
    public bool TransformBattleSkillInfo_ADD_Sequelaes(PassiveResults result, ref BattleSkillInfo nBattleSkillInfoNew)
    {
        // Appends the extra skill's sequela data to the shared extra list used by the next hit;
        // the skill passed by ref is not changed. Returns false only when the result has no extra
        // skill data.
        if (result._uidExtData == null)
        {
            return false;
        }

        BattleSkillInfo uidData = result._uidExtData;

        if (uidData._sequelaeData != null && uidData._sequelaeData.Count > 0)
        {
            if (_sequelaeDataExt == null)
            {
                _sequelaeDataExt = new List<SequelaeData>();
            }
            //添加数据
            for (int i = 0; i < uidData._sequelaeData.Count; i++)
            {
                SequelaeData t = uidData._sequelaeData[i];
                _sequelaeDataExt.Add(t);
            }
        }
        return true;
    }

    //技能对应结构体效果的修改
    public bool TransformBattleSkillInfo_ADD_Attributes(PassiveResults result, ref BattleSkillInfo nBattleSkillInfoNew)
    {
        // Appends the extra skill's attribute data to the shared extra list; returns false only
        // when the result has no extra skill data.
        if (result._uidExtData == null)
        {
            return false;
        }

        BattleSkillInfo uidData = result._uidExtData;

        if (uidData._sattributeData != null && uidData._sattributeData.Count > 0)
        {
            if (_sattributeDataExt == null)
            {
                _sattributeDataExt = new List<SattributeData>();
            }
            //添加数据
            for (int i = 0; i < uidData._sattributeData.Count; i++)
            {
                SattributeData t = uidData._sattributeData[i];
                _sattributeDataExt.Add(t);
            }
        }
        return true;
    }

    //技能对应结构体效果的修改
    public bool TransformBattleSkillInfo_LEVITATE(PassiveResults result, ref BattleSkillInfo nBattleSkillInfoNew)
    {
        // Unlike the other Transform methods, this one replaces the skill's own attribute list
        // with the extra skill's entries. It then writes the result's opposing effect mode and
        // path into the two string values of every entry now in that list. When there are no extra
        // entries the list keeps its old contents, and those entries still get the strings.
        if (result._uidExtData == null)
        {
            return false;
        }

        BattleSkillInfo uidData = result._uidExtData;

        if (uidData._sattributeData != null && uidData._sattributeData.Count > 0)
        {
            if (nBattleSkillInfoNew._sattributeData == null)
            {
                nBattleSkillInfoNew._sattributeData = new List<SattributeData>();
            }
            nBattleSkillInfoNew._sattributeData.Clear();

            //添加数据
            for (int i = 0; i < uidData._sattributeData.Count; i++)
            {
                SattributeData t = uidData._sattributeData[i];
                nBattleSkillInfoNew._sattributeData.Add(t);
            }
        }

        if (nBattleSkillInfoNew._sattributeData != null && nBattleSkillInfoNew._sattributeData.Count > 0)
        {
            for (int i = 0; i < nBattleSkillInfoNew._sattributeData.Count; i++)
            {
                SattributeData t = nBattleSkillInfoNew._sattributeData[i];
                t._valueStr_0 = result._effectMode_Opp;
                t._valueStr_1 = result._effectPath_Opp;
            }
        }
        return true;
    }

    //技能对应结构体效果的修改
    public bool TransformBattleSkillInfo_ADD_Attributes_ATK(PassiveResults result, ref BattleSkillInfo nBattleSkillInfoNew)
    {
        // Also raises m_Atkdifference, which HarmFunction adds to the skill attack: skill attack
        // 100 with two matching results whose extra data has _atk 20 and 15 deals 135.
        if (result._uidExtData == null)
        {
            return false;
        }

        BattleSkillInfo uidData = result._uidExtData;
        m_Atkdifference += result._uidExtData._atk;
        if (uidData._sattributeData != null && uidData._sattributeData.Count > 0)
        {
            if (_sattributeDataExt == null)
            {
                _sattributeDataExt = new List<SattributeData>();
            }
            //添加数据
            for (int i = 0; i < uidData._sattributeData.Count; i++)
            {
                SattributeData t = uidData._sattributeData[i];
                _sattributeDataExt.Add(t);
            }
        }

        return true;
    }

    //技能对应结构体效果的修改
    public void TransformPercentBattleSkillInfo(BattleSkillInfo nBattleSkillInfo, ref BattleSkillInfo nBattleSkillInfoNew, float percent)
    {
        // Loads fresh skill data into the target skill, then scales attack and each attribute's
        // offset, rate and percent by (1 + percent), cutting off the fraction: percent 0.2 turns
        // attack 250 into 300 and offset 7 into 8, since 8.4 is cut to 8.
        BattleSkillsManager.Instance.GetSkillInfo(nBattleSkillInfo, ref nBattleSkillInfoNew);
        nBattleSkillInfoNew._atk = (int)(nBattleSkillInfoNew._atk * (1.0f + percent));

        if (nBattleSkillInfoNew._sattributeData != null && nBattleSkillInfoNew._sattributeData.Count > 0)
        {
            for (int i = 0; i < nBattleSkillInfoNew._sattributeData.Count; i++)
            {
                nBattleSkillInfoNew._sattributeData[i]._offset = (int)(nBattleSkillInfoNew._sattributeData[i]._offset * (1.0f + percent));
                nBattleSkillInfoNew._sattributeData[i]._rate = (int)(nBattleSkillInfoNew._sattributeData[i]._rate * (1.0f + percent));
                nBattleSkillInfoNew._sattributeData[i]._percent = (int)(nBattleSkillInfoNew._sattributeData[i]._percent * (1.0f + percent));
            }
        }
    }

    /// <summary>
    /// Applies what happens after a skill with a given condition type is used: types 4 and 9
    /// disable the skill, type 5 clears the attack flag and its countdown, type 7 zeroes the
    /// sender's HP-loss tally and clears its harm record, and type 10 zeroes only the tally. Any
    /// other type, or iexist false, changes nothing; iexist guards the dictionary lookup.
    /// </summary>
    public void UseSkill_Unit_Condition(bool iexist, ref Dictionary<int, BattleSequenceSkillInfo> _skillsMap,int _sid, ref bool m_iAttack, ref float m_countDowm_Atk, CUnit sender)
    {
        if (iexist)
        {
            if (_skillsMap[_sid]._conditionType == 4 || _skillsMap[_sid]._conditionType == 9)
            {
                _skillsMap[_sid]._enable = false;
            }
            else if (_skillsMap[_sid]._conditionType == 5)
            {
                m_iAttack = false;
                m_countDowm_Atk = 0;
            }
            else if (_skillsMap[_sid]._conditionType == 7)
            {
                sender.GetAttributeManager().SetHpReduce(0);
                sender.GetAttributeManager().SetHarmValueDic_Clear();
            }
            else if (_skillsMap[_sid]._conditionType == 10)
            {
                sender.GetAttributeManager().SetHpReduce(0);
            }
        }
    }

    /// <summary>
    /// Move type 2 marks the sender as moving during the skill; any other type leaves it unchanged.
    /// </summary>
    public void UseSkill_Unit_Strang(bool iexist, ref Dictionary<int, BattleSequenceSkillInfo> _skillsMap, int _sid, CUnit sender)
    {
        if (iexist)
        {
            if (_skillsMap[_sid]._moveType == 2)
            {
                sender.SetSkillMove(true);
            }
        }
    }

    /// <summary>
    /// Takes an energy ball from the pool and creates a timed summon for a sequence skill through
    /// its CSummon script, when the object carries one.
    /// </summary>
    public void UseSkill_Summon(CUnit nParent, BattleSequenceSkillInfo nBattleSequenceSkillInfo, CUnit nUnit, Vector3 targetPosition, float lifeTime, bool nSkip)
    {
        EnergyBall GetEnergyBallPrefab = GetEnergyBallPrefabToPool();
        CSummon SummonScript = GetEnergyBallPrefab._summonScript;
        if (SummonScript)
        {
            SummonScript.CreateSummon(nParent, nBattleSequenceSkillInfo, nUnit, targetPosition, lifeTime, m_battleManager, GetEnergyBallPrefab, nSkip);
        }
    }


    /// <summary>
    /// Same as the sequence-skill overload, but driven by a plain skill's data.
    /// </summary>
    public void UseSkill_Summon(CUnit nParent, BattleSkillInfo nBattleSkillInfo, CUnit nUnit, Vector3 targetPosition, float lifeTime, bool nSkip)
    {
        EnergyBall GetEnergyBallPrefab = GetEnergyBallPrefabToPool();
        CSummon SummonScript = GetEnergyBallPrefab._summonScript;

        if (SummonScript)
        {
            SummonScript.CreateSummon(nParent, nBattleSkillInfo, nUnit, targetPosition, lifeTime, m_battleManager, GetEnergyBallPrefab, nSkip);
        }
    }

    /// <summary>
    /// When the summon has an id and the parent already holds a summon with that id, only its
    /// lifetime is reset and no new ball is taken from the pool.
    /// </summary>
    public void UseSkill_Summon(CUnit nParent, CUnit nUnit, Vector3 targetPosition, SummonedObject nSummonedObject, bool nSkip)
    {
        if (nSummonedObject._summonID != 0 && nParent != null)
        {
            CSummon nCSummon = nParent.GetSummomInfo(nSummonedObject._summonID);
            if (nCSummon != null)
            {
                nCSummon.ReSetSummonLifeTime(nSummonedObject._lifeTime);
                return;
            }
        }
        EnergyBall GetEnergyBallPrefab = GetEnergyBallPrefabToPool();
        CSummon SummonScript = GetEnergyBallPrefab._summonScript;

        if (SummonScript)
        {
            
            SummonScript.CreateSummon(nParent, nUnit, targetPosition, m_battleManager, GetEnergyBallPrefab, nSummonedObject, nSkip);
        }
    }

    /// <summary>
    /// The hero overload always takes a new ball and does not look for an existing summon with the
    /// same id.
    /// </summary>
    public void UseSkill_Summon(CHero nParent, CUnit nUnit, Vector3 targetPosition, SummonedObject nSummonedObject, bool nSkip)
    {
        EnergyBall GetEnergyBallPrefab = GetEnergyBallPrefabToPool();
        CSummon SummonScript = GetEnergyBallPrefab._summonScript;

        if (SummonScript)
        {
            SummonScript.CreateSummon(nParent, nUnit, targetPosition, m_battleManager, GetEnergyBallPrefab, nSummonedObject, nSkip);
        }
    }

    /// <summary>
    /// Sends each summon entry of a unit skill to its handler: weapons fire one projectile, energy
    /// balls spawn, unit types activate troop members, and anything else becomes a human summon at
    /// Vector3.zero. Select type 1 then works out its real position. Always returns true.
    /// </summary>
    public bool SummonFunction_Unit(CUnit sender, CUnit target, BattleSkillInfo battleSkillInfo, Vector3 targetPositon, string scripts, int nIndex)
    {
        //首先判断召唤是否执行
        if (battleSkillInfo._summonedObjectData != null && battleSkillInfo._summonedObjectData.Count > 0)
        {
            for (int i = 0; i < battleSkillInfo._summonedObjectData.Count; i++)
            {
                SummonedObject temp = battleSkillInfo._summonedObjectData[i];

                //类型武器产生一个受控子弹
                if (temp._summonedObjectType == (int)SummonedObjectType.Weapon)
                {
                    SummonFunction_Weapon(ref temp, battleSkillInfo, sender, targetPositon, scripts, nIndex);
                }
                else if (temp._summonedObjectType == (int)SummonedObjectType.EnergyBall)
                {
                    Nocuity executionMode = (Nocuity)battleSkillInfo._nocuity;
                    // A skill aimed at the caster itself spawns its energy balls on the sender,
                    // whatever target was passed in.
                    if (executionMode == Nocuity.Self)
                    {
                        target = sender;
                    }
                    SummonFunction_EnergyBall(ref temp, sender, target, targetPositon, nIndex);
                }
                else if (temp._summonedObjectType == (int)SummonedObjectType.Unit)
                {
                    SummonFunction_Unit(ref temp, sender);
                }
                else
                {
                    SummonFunction_Human(ref temp, ref m_SummonIndex, null, sender, null, Vector3.zero, scripts);
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Spawns the skill's energy balls on up to _acount living units from the gathered set,
    /// skipping units whose camp does not match the targeting mode. Example: _acount 3 and five
    /// eligible enemies gives balls on the first three in enumeration order.
    /// </summary>
    public bool SummonFunction_EnergyBall_Part(CUnit sender, ref Dictionary<uint, CUnit> dictObjt, BattleSkillInfo battleSkillInfo, Vector3 targetPositon, string scripts, int nIndex)
    {
        Nocuity executionMode = (Nocuity)battleSkillInfo._nocuity;
        Impacts nImpacts = (Impacts)battleSkillInfo._impacts;
        int acount = battleSkillInfo._acount;
        int temp = 0;

        //处理可执行的召唤集合
        if (dictObjt != null && dictObjt.Count > 0)
        {
            Dictionary<uint, CUnit>.Enumerator iter = dictObjt.GetEnumerator();

            while (iter.MoveNext())
            {
                CUnit tempIter = iter.Current.Value;

                // The cap is checked before each unit, and only living units that pass the camp
                // filter count towards it, even if the skill holds no energy ball entries.
                if (temp >= acount)
                {
                    break;
                }

                if (tempIter != null)
                {
                    bool dead = tempIter.UnitIsDead();
                    if (!dead)
                    {
                        //处理影响
                        if (executionMode == Nocuity.Opposite && sender.GetAttributeManager().GetCamp() == tempIter.GetAttributeManager().GetCamp())
                        {
                            continue;
                        }
                        else if (executionMode == Nocuity.Friendly && sender.GetAttributeManager().GetCamp() != tempIter.GetAttributeManager().GetCamp())
                        {
                            continue;
                        }

                        if (battleSkillInfo._summonedObjectData != null && battleSkillInfo._summonedObjectData.Count > 0)
                        {
                            for (int i = 0; i < battleSkillInfo._summonedObjectData.Count; i++)
                            {
                                SummonedObject tempSO = battleSkillInfo._summonedObjectData[i];
                                if (tempSO._summonedObjectType == (int)SummonedObjectType.EnergyBall)
                                {
                                    SummonFunction_EnergyBall(ref tempSO, sender, tempIter, tempIter.transform.position, nIndex);
                                }
                            }
                        }
                        temp++;
                    }
                }
            }
        }

        return true;
    }

    /// <summary>
    /// For each extra skill with attribute data whose advance type maps to an active privilege
    /// buff, sets every entry's _percent to that buff value times 100 and appends the entry to the
    /// shared extra list: a buff value of 0.15 becomes 15. Returns false when both the sender and
    /// the hero are null or there is no extra skill data.
    /// </summary>
    public bool UpdatePrivilegeBuffTypeUid(CUnit sender, CUnit receiver, CHero cHero, ref BattleSkillInfo battleSkillInfo)
    {
        if (sender == null && cHero == null)
        {
            return false;
        }

        if (battleSkillInfo == null || battleSkillInfo._uidExtData == null)
        {
            return false;
        }

        List<BattleSkillInfo> nBattleSkillInfoList = battleSkillInfo._uidExtData;
        for (int i = 0; i < nBattleSkillInfoList.Count; i++)
        {
            if (nBattleSkillInfoList[i]._sattributeData != null && nBattleSkillInfoList[i]._sattributeData.Count > 0)
            {
                BattlePrivilegeBuffType nPrivilegeBuffType = GetPrivilegeBuffType(sender, cHero, nBattleSkillInfoList[i]._uidExtType);


                if (nPrivilegeBuffType != BattlePrivilegeBuffType.ENone)
                {
                    // The buff value is read for the sender's camp, or the hero's when there is no
                    // sender.
                    int temp = 1;
                    if (sender != null)
                    {
                        //传递卡牌身上
                        temp = sender.GetAttributeManager().GetCamp();
                    }
                    else if (cHero != null)
                    {
                        //传递卡牌身上
                        temp = cHero.GetCamp();
                    }

                    if (_sattributeDataExt == null)
                    {
                        _sattributeDataExt = new List<SattributeData>();
                    }

                    for (int j = 0; j < nBattleSkillInfoList[i]._sattributeData.Count; j++)
                    {
                        SattributeData nSattributeData = nBattleSkillInfoList[i]._sattributeData[j];
                        nSattributeData._percent = (int)(BattlePrivilegeBuffManager.Instance.GetPrivailegeBuffValue(nPrivilegeBuffType, temp) * 100);
                        _sattributeDataExt.Add(nSattributeData);
                    }
                }
            }
        }

        return true;
    }

    /// <summary>
    /// A sender whose race is 5 can map CLAN_DEBUFF to EHellCorpsBuff, and any sender can map
    /// NO_ACTION to ESuddenStrikeExt. A hero can only map GOD_ATK to EGodSkillHarmAdd. Each mapping
    /// needs the buff value for that camp to be larger than 0.00001 in size, so values that round
    /// to zero count as ENone.
    /// </summary>
    public BattlePrivilegeBuffType GetPrivilegeBuffType(CUnit sender, CHero cHero, int uidExtType)
    {
        BattlePrivilegeBuffType nPrivilegeBuffType = BattlePrivilegeBuffType.ENone;


        if (sender != null)
        {
            int nrace = sender.GetAttributeManager().GetRace();
            if (nrace == 5)
            {
                if (uidExtType == (int)Uid_AdvanceType.CLAN_DEBUFF && Mathf.Abs(BattlePrivilegeBuffManager.Instance.GetPrivailegeBuffValue(BattlePrivilegeBuffType.EHellCorpsBuff, sender.GetAttributeManager().GetCamp())) > 0.00001f)
                {
                    nPrivilegeBuffType = BattlePrivilegeBuffType.EHellCorpsBuff;
                }
                else if (uidExtType == (int)Uid_AdvanceType.NO_ACTION && Mathf.Abs(BattlePrivilegeBuffManager.Instance.GetPrivailegeBuffValue(BattlePrivilegeBuffType.ESuddenStrikeExt, sender.GetAttributeManager().GetCamp())) > 0.00001f)
                {
                    nPrivilegeBuffType = BattlePrivilegeBuffType.ESuddenStrikeExt;
                }
            }
            else if (uidExtType == (int)Uid_AdvanceType.NO_ACTION && Mathf.Abs(BattlePrivilegeBuffManager.Instance.GetPrivailegeBuffValue(BattlePrivilegeBuffType.ESuddenStrikeExt, sender.GetAttributeManager().GetCamp())) > 0.00001f)
            {
                nPrivilegeBuffType = BattlePrivilegeBuffType.ESuddenStrikeExt;
            }
        }
        else if (cHero != null)
        {
            if (uidExtType == (int)Uid_AdvanceType.GOD_ATK && Mathf.Abs(BattlePrivilegeBuffManager.Instance.GetPrivailegeBuffValue(BattlePrivilegeBuffType.EGodSkillHarmAdd, cHero.GetCamp())) > 0.00001f)
            {
                nPrivilegeBuffType = BattlePrivilegeBuffType.EGodSkillHarmAdd;
            }
        }
        return nPrivilegeBuffType;
    }

    public bool HarmFunctionTransform(CUnit sender, CUnit receiver, ref BattleSkillInfo battleSkillInfo)
    {
        //清空攻击临时数据
        if (_sattributeDataExt != null)
        {
            // Both extra lists are emptied before any early return, so nothing left from an
            // earlier hit reaches the next HarmFunction or AssistFuntion, even when this method
            // finds nothing to add.
            _sattributeDataExt.Clear();
        }

        if (_sequelaeDataExt != null)
        {
            _sequelaeDataExt.Clear();
        }

        if (sender == null)
        {
            return false;
        }

        //首先通过原始的被动技能
        if (battleSkillInfo._passivenessList == null || battleSkillInfo._passivenessList.Count <= 0)
        {
            return false;
        }

        // For each passive listed on the skill whose conditions hold for the sender, reads its
        // results and, when a result's checks pass against the receiver, adds extra attribute or
        // sequela data or attack bonus for the hit about to be built.
        for (int m = 0; m < battleSkillInfo._passivenessList.Count; m++)
        {
            int _psid = battleSkillInfo._passivenessList[m];

            //1判定是否满足条件
            bool ifConditionsOK = JudgeCondition(_psid, sender);
            if (!ifConditionsOK)
            {
                continue;
            }
            ifConditionsOK = (!sender.UnitIsDead()) ? ifConditionsOK : false;



            // The lookup cannot be null here, because JudgeCondition returns true only after
            // finding the passive.
            List<PassiveResults> passiveResultsList = sender.GetPassivenessManager().PassivityContainsKey(_psid)._passiveResultsList;
            if (passiveResultsList != null && passiveResultsList.Count > 0)
            {
                for (int i = 0; i < passiveResultsList.Count; i++)
                {
                    PassiveResults nPassiveResults = passiveResultsList[i];
                    if (nPassiveResults == null)
                    {
                        continue;
                    }
                    PassiveResultsType PassiveResultsTypetmp = (PassiveResultsType)(nPassiveResults._prType);
                    switch (PassiveResultsTypetmp)
                    {
                        case PassiveResultsType.Result_ADD_HARM_By_Hp:
                            //系统技能伤害加成: 
                            //前置条件：判断输出端属性：hp%为 XX 3-成长型属性  1：增加 2 叠加
                            //作用于攻击端 的技能伤害（x%增加） 3-成长型数值
                            {
                                bool ifok = receiver.UpdateLife_Compare_Pas(nPassiveResults, _psid);
                                if (ifok)
                                {
                                    TransformBattleSkillInfo_ADD_Attributes_ATK(nPassiveResults, ref battleSkillInfo);
                                }
                            }
                            break;
                        case PassiveResultsType.Result_ADD_HARM_By_Hp_Attribute:
                            //系统技能伤害加成: 
                            //造成伤害：当生命低于XX%，对正被攻击处于XX状态的单位造成额外xx%攻击伤害
                            //前置条件：判断输出端属性：hp%为 XX 3-成长型属性  1：增加 2 叠加
                            //前置条件：判断输入端属性大于等于：xxx 攻击动作的属性集合里面包含；animation
                            //前置条件：判断输入端属性小于等于：xxx 攻击动作的属性集合里面包含；animation

                            //作用于攻击端 的技能伤害（x%增加） 3-成长型数值
                            {
                                // All three receiver checks are run first and must all pass: HP
                                // comparison, attribute type and sequela type.
                                bool ifok = receiver.UpdateLife_Compare_Pas(nPassiveResults, _psid);
                                bool ifok2 = receiver.IsHaveAttributeType(nPassiveResults, _psid);
                                bool ifok3 = receiver.IsHaveSequelaeType(nPassiveResults, _psid);
                                if (ifok)
                                {
                                    if (ifok2)
                                    {
                                        if (ifok3)
                                        {
                                            TransformBattleSkillInfo_ADD_Attributes_ATK(nPassiveResults, ref battleSkillInfo);
                                        }
                                    }
                                }
                            }
                            break;
                        case PassiveResultsType.Result_ADD_Sequelaes_By_Harm_Coun:
                            //作用于攻击端 的技能伤害（x%增加） 3-成长型数值
                            //前置条件：判断状态：虎骑堆叠数目
                            //状态：增加xxxx对攻击目标生成状态
                            //运用：状态
                            {
                                // The extra sequelae are granted only when the receiver's tiger
                                // stack is at its maximum layer, and the stack is then reset to 0
                                // so it has to build up again.
                                bool ifok = receiver.GetAttributeManager().TigersHarmIsMaxLayer();
                                if (ifok)
                                {
                                    TransformBattleSkillInfo_ADD_Sequelaes(nPassiveResults, ref battleSkillInfo);
                                    receiver.GetAttributeManager().setTigersHarmCoun(0);
                                }
                            }
                            break;
                        case PassiveResultsType.Result_ADD_Attribute_By_Harm_Count:
                            //作用于攻击端 的技能伤害（x%增加） 3-成长型数值
                            //前置条件：判断状态：堆叠数目
                            //状态：增加xxxx对攻击目标生成状态
                            //运用：状态
                            {
                                bool ifok = false;
                                // Only a required attribute id of 52 checks the dwarf stack; any
                                // other id leaves ifok false, so the result never fires.
                                if (nPassiveResults._needAttributesid == 52)
                                {
                                    ifok = receiver.GetAttributeManager().DwarfHarmIsMaxLayer();
                                }

                                if (ifok)
                                {
                                    TransformBattleSkillInfo_ADD_Attributes(nPassiveResults, ref battleSkillInfo);
                                    receiver.GetAttributeManager().setDwarfHarmCoun(0);
                                }
                            }
                            break;
                        case PassiveResultsType.Result_ADD_Attribute_By_Main_Target:
                            //系统技能伤害加成: 
                            //造成伤害：对处于被选中状态的单位造成额外xx%攻击伤害
                            {
                                // Fires only on the unit the skill was aimed at, whose id
                                // Skill_Logic_IE stores before any targets are handled.
                                if (receiver.GetAttributeManager().GetUID() == battleSkillInfo._mainTargetUnitId)
                                {
                                    TransformBattleSkillInfo_ADD_Attributes_ATK(nPassiveResults, ref battleSkillInfo);
                                }
                            }
                            break;
                        case PassiveResultsType.Result_ADD_Attribute_By_Compare_Def:
                            {
                                bool ifok = receiver.UpdateDef_Compare_Pas(sender, nPassiveResults, _psid);
                                if (ifok)
                                {
                                    TransformBattleSkillInfo_ADD_Attributes(nPassiveResults, ref battleSkillInfo);
                                }
                            }
                            break;
                        case PassiveResultsType.Result_ADD_Attribute_By_Compare_ATK:
                            {
                                bool ifok = receiver.UpdateATK_Compare_Pas(sender, nPassiveResults, _psid);
                                if (ifok)
                                {
                                    TransformBattleSkillInfo_ADD_Attributes(nPassiveResults, ref battleSkillInfo);
                                }
                            }
                            break;
                        case PassiveResultsType.Result_ADD_Attribute_By_Compare_MaxHp:
                            {
                                bool ifok = receiver.UpdateMaxHp_Compare_Pas(sender, nPassiveResults, _psid);
                                if (ifok)
                                {
                                    TransformBattleSkillInfo_ADD_Attributes(nPassiveResults, ref battleSkillInfo);
                                }
                            }
                            break;
                        case PassiveResultsType.Nothing:
                            break;
                        case PassiveResultsType.Result_DISCOUNT_MOVE_SPEED_LEVITATE:
                            {
                                // Replaces the skill's own attribute data rather than adding to
                                // the extra list; see TransformBattleSkillInfo_LEVITATE.
                                TransformBattleSkillInfo_LEVITATE(nPassiveResults, ref battleSkillInfo);
                            }
                            break;
                        case PassiveResultsType.Result_ADD_Attributes:
                            {
                                bool ifok1 = false;
                                bool ifok2 = false;
                                bool ifok3 = false;

                                // Target camp 0 matches any receiver; any other value must equal
                                // the receiver's camp.
                                int temp = nPassiveResults._targetCamp;
                                if (temp == 0 || temp == receiver.GetAttributeManager().GetCamp())
                                {
                                    ifok3 = true;
                                }

                                // A non-zero _needNoIdentifiers blocks the result when the
                                // receiver already has that sequela; 0 never blocks.
                                if (nPassiveResults._needNoIdentifiers != 0)
                                {
                                    ifok1 = receiver.IsHaveSequelae(nPassiveResults._needNoIdentifiers);
                                }

                                ifok2 = receiver.IsHaveSequelaeType(nPassiveResults, _psid);
                                if (!ifok1)
                                {
                                    if (ifok2)
                                    {
                                        if (ifok3)
                                        {
                                            TransformBattleSkillInfo_ADD_Attributes(nPassiveResults, ref battleSkillInfo);
                                        }
                                    }
                                }
                            }
                            break;
                    }
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Second passive pass, run after the hit record is built: matching results either add
    /// self-status attribute entries to the record (ids 21 and 47) or raise its damage bonus
    /// percentages. Returns false when there is no sender or the skill lists no passives.
    /// </summary>
    public bool HarmFunctionExt(CUnit sender, CUnit receiver, ref BattleSkillInfo battleSkillInfo, ref BattleHarmInfo info_a, Vector3 targetPositon)
    {
        if (sender == null)
        {
            return false;
        }

        if (battleSkillInfo._passivenessList == null || battleSkillInfo._passivenessList.Count <= 0)
        {
            return false;
        }

        for (int m = 0; m < battleSkillInfo._passivenessList.Count; m++)
        {
            int _psid = battleSkillInfo._passivenessList[m];

            //1判定是否满足条件
            bool ifConditionsOK = JudgeCondition(_psid, sender);
            if (!ifConditionsOK)
            {
                continue;
            }
            ifConditionsOK = (!sender.UnitIsDead()) ? ifConditionsOK : false;

            List<PassiveResults> passiveResultsList = sender.GetPassivenessManager().PassivityContainsKey(_psid)._passiveResultsList;
            if (passiveResultsList != null && passiveResultsList.Count > 0)
            {
                for (int i = 0; i < passiveResultsList.Count; i++)
                {
                    PassiveResults nPassiveResults = passiveResultsList[i];
                    // Unlike HarmFunctionTransform, there is no null check on a result here, so
                    // every result in the list must be non-null.
                    PassiveResultsType PassiveResultsTypetmp = (PassiveResultsType)(nPassiveResults._prType);
                    {
                        switch (PassiveResultsTypetmp)
                        {
                            case PassiveResultsType.Result_ADD_HARM_By_Hp:
                                //系统技能伤害加成: 
                                //造成伤害：当生命低于XX%，对自身人数减少XX%，自身攻击力增加XX%的状态
                                //前置条件：判断输出端属性：hp%为 XX 3-成长型属性  1：增加 2 叠加
                                //前置条件：判断自身人数：xx%为 XX 3-成长型属性   增加一行md表和或者使用判定人数
                                //前置条件：判断攻击力：xx%为 XX 3-成长型属性
                                //作用于攻击端 的技能伤害（x%增加） 3-成长型数值
                                //运用：状态
                                {
                                    bool ifok = receiver.UpdateLife_Compare_Pas(nPassiveResults, _psid);
                                    if (ifok)
                                    {
                                        UpdateSenderStatus(sender, ref battleSkillInfo, ref info_a, _psid, targetPositon, 21);//加一个atk成长和hp成长
                                    }
                                }
                                break;
                            case PassiveResultsType.Result_Harm_Recover_HP_Self:
                                {
                                    bool ifok = receiver.IsHaveSequelaeType(nPassiveResults, _psid);
                                    if (ifok)
                                    {
                                        UpdateSenderStatus(sender, ref battleSkillInfo, ref info_a, _psid, targetPositon, 47);
                                    }
                                }
                                break;
                            case PassiveResultsType.Nothing:
                                break;
                            case PassiveResultsType.Result_ADD_ATK_HARM_OPP:
                                //系统技能伤害加成: 
                                //造成伤害：当生命低于XX%，对正被攻击处于XX状态的单位造成额外xx%攻击伤害
                                //作用于攻击端 的技能伤害（x%增加） 3-成长型数值
                                //前置条件：判断输出端属性：hp%为 XX 3-成长型属性  1：增加 2 叠加
                                //前置条件：判断输入端属性大于等于：xxx 攻击动作的属性集合里面包含；animation
                                //前置条件：判断输入端属性小于等于：xxx 攻击动作的属性集合里面包含；animation
                                {
                                    bool ifok = receiver.UpdateLife_Compare_Pas(nPassiveResults, _psid);
                                    if (ifok)
                                    {
                                        UpdateLife_Result_ADD_ATK_HARM_OPP(ref info_a, nPassiveResults, _psid);
                                    }
                                }
                                break;
                            case PassiveResultsType.Result_ADD_ATK_SPEED_SELF:
                                //系统技能伤害加成: 
                                //造成伤害：当生命低于XX%，对自身人数减少XX%，自身攻击力增加XX%的状态
                                //作用于自身unit(攻击力增加XX%的状态)
                                //前置条件：判断输出端属性：hp%为 XX 3-成长型属性  1：增加 2 叠加
                                {
                                    bool ifok = receiver.UpdateLife_Compare_Pas(nPassiveResults, _psid);
                                    if (ifok)
                                    {
                                        UpdateSenderStatus(sender, ref battleSkillInfo, ref info_a, _psid, targetPositon, 21);
                                    }
                                }
                                break;
                            case PassiveResultsType.Result_ADD_FANATICISM:
                                //系统技能伤害加成: 
                                //造成伤害：在攻击范围距离大于XX，对自身进行xxx 5秒状态
                                //前置条件：判断该单位位置：xxx大于等于：4.0 3-成长型属性  1：增加 2 叠加
                                //作用于攻击端 的技能伤害（x%增加） 3-成长型数值
                                //运用：状态
                                {
                                    Vector3 temp = sender.gameObject.transform.position;
                                    // Compares the distance from the sender's current position to
                                    // the receiver against the result's threshold.
                                    bool ifok = receiver.UpdateDistance_Compare_Pas(temp, nPassiveResults, _psid);
                                    if (ifok)
                                    {
                                        UpdateLife_Result_ADD_ATK_HARM_OPP(ref info_a, nPassiveResults, _psid);
                                    }
                                }
                                break;
                            case PassiveResultsType.Result_ADD_ATK_HARM_OPP_ATK:
                                //系统技能伤害加成: 
                                //造成伤害：当生命低于XX%，对正被攻击处于XX状态的单位造成额外xx%攻击伤害
                                //作用于攻击端 的技能伤害（x%增加） 3-成长型数值
                                //前置条件：判断输出端属性：hp%为 XX 3-成长型属性  1：增加 2 叠加
                                //前置条件：判断输入端属性大于等于：xxx 攻击动作的属性集合里面包含；animation
                                //前置条件：判断输入端属性小于等于：xxx 攻击动作的属性集合里面包含；animation
                                {
                                    bool ifok = receiver.UpdateATK_Compare_Pas(sender, nPassiveResults, _psid);
                                    if (ifok)
                                    {
                                        UpdateLife_Result_ADD_ATK_HARM_OPP(ref info_a, nPassiveResults, _psid);
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Builds one harm record for the receiver and hands it over. Steps: count the skill use on the
    /// first index, gather passive and privilege extras, fill the record from the skill and the
    /// sender (or common skill logic, ambush or hero), add attribute and sequela entries from every
    /// source, apply the second passive pass, then deliver. The receiver must not be null.
    /// </summary>
    public bool HarmFunction(CUnit sender, ref CUnit receiver, BattleSkillInfo battleSkillInfo, bool iCommon, Vector3 targetPositon, int nIndex = 0, CommonSkillsLogic nCommonSkillsLogic = null, CAmbush nAmbush = null, CHero hero = null, List<SattributeData> sattributeDatas = null)
    {
        if (nIndex == 0 && sender != null)
        {
            sender.BFLogic.m_BattlefieldReports.UpdateUseSkillIdCount(battleSkillInfo._sid, sender.GetAttributeManager().GetCamp());
        }
        // The attack bonus must be zeroed before the passive step, because
        // TransformBattleSkillInfo_ADD_Attributes_ATK only adds to it.
        m_Atkdifference = 0;

        HarmFunctionTransform(sender, receiver, ref battleSkillInfo);

        //增加权限buff的信标
        UpdatePrivilegeBuffTypeUid(sender, receiver, hero, ref battleSkillInfo);

        //执行成功
        Harm_Type Type = (Harm_Type)battleSkillInfo._harmType;
        ScopeType scopeType = (ScopeType)battleSkillInfo._scope;
        // Final attack is the skill attack plus the passive bonus: 120 and 30 give 150.
        int m_Atk = battleSkillInfo._atk + m_Atkdifference;
        Nocuity executionMode = (Nocuity)battleSkillInfo._nocuity;
        Impacts nImpacts = (Impacts)battleSkillInfo._impacts;
        string EffectStr = battleSkillInfo._endMode;
        int nEndModeCategory = battleSkillInfo._endModeCategory;
        int nAcount = battleSkillInfo._acount;
        float nDelay = battleSkillInfo._sDelay;
        int nEndModeBind = battleSkillInfo._endModeBind;

        BattleHarmInfo info_a = GetHarmInfoPrefabToPool();

        info_a._skillSid = battleSkillInfo._sid;
            // Display flags come from the registered sequence skill when there is one, otherwise
            // from the skill data itself.
            if (BattleSkillsManager.Instance.GetSequenceSkillInfo(battleSkillInfo._sid) != null)
            {
                info_a._isShowNum = BattleSkillsManager.Instance.GetSequenceSkillInfo(battleSkillInfo._sid)._isShowNum;
                info_a._isShowHpBar = BattleSkillsManager.Instance.GetSequenceSkillInfo(battleSkillInfo._sid)._isShowHpBar;
            }
            else
            {
                info_a._isShowNum = battleSkillInfo._isShowNum;
                info_a._isShowHpBar = battleSkillInfo._isShowHpBar;
            }

        info_a._identifiersRequire = battleSkillInfo._identifiersRequire;
        info_a.harmType = Type;
        info_a._uidR = receiver.GetAttributeManager().GetUID();
        info_a._tidR = receiver.GetAttributeManager().GetTID();
        info_a._nameR = receiver.GetAttributeManager().GetNameUnit();
        info_a._campR = receiver.GetAttributeManager().GetCamp();
        info_a.sp = 0.0f;
        info_a.type = BATTLEFIGHT_TYPE.Harm;
        info_a._hitRateCorrect = battleSkillInfo._hitRateCorrect;

        //作为sender的技能攻击
        if (sender != null)
        {
            // Damage is stored as a negative HP change: attack 150 on a common attack with 40
            // extra attack gives -190. A negative attack would give a positive change, and that is
            // clamped to 0, so hp is never positive.
            int tempAtk = -1 * m_Atk - (!iCommon ? 0 : sender.GetAttributeManager().GetAttackExt());
            info_a.hp = tempAtk > 0 ? 0 : tempAtk;
            info_a._uidS = sender.GetAttributeManager().GetUID();
            info_a._tidS = sender.GetAttributeManager().GetTID();
            info_a._nameS = sender.GetAttributeManager().GetNameUnit();
            info_a._campS = sender.GetAttributeManager().GetCamp();
            info_a._uTypeS = sender.m_uType;
            info_a._senderPosition = sender.transform.position;
            info_a._targetRotation = sender.transform.rotation;
            info_a._armorBreakValue = sender.GetAttributeManager().GetArmorBreakValue();
            info_a._hitRate = sender.GetAttributeManager().GetHitRate();
            // Hit-rate correction is the skill's own value plus the sender's modifier.
            info_a._hitRateCorrect += sender.GetAttributeManager().GetHitRateMod();
        }
        else if (nCommonSkillsLogic != null)
        {
            int tempAtk = -1 * m_Atk;
            info_a.hp = tempAtk > 0 ? 0 : tempAtk;
            info_a._nameS = "CommonSkillsLogic";
            info_a._uidS = 0;
            info_a._tidS = 0;
            info_a._campS = 0;
            info_a._uTypeS = 0;
            info_a._senderPosition = Vector3.zero;
            info_a._targetRotation = Quaternion.identity;
            info_a._armorBreakValue = 0;
            info_a._hitRate = 0;
        }
            //hero,英雄技能记得添加
        else
        {
            // With neither sender nor common skill logic, the record is marked as coming from an
            // ambush or a hero, and one of them must be given because its camp is read.
            int tempAtk = -1 * m_Atk;

            info_a.hp = tempAtk > 0 ? 0 : tempAtk;
            info_a._nameS = (nAmbush != null) ? "Ambush" : "Hero";
            info_a._uidS = 0;
            info_a._tidS = 0;
            info_a._campS = (int)(nAmbush != null ? nAmbush.ACamp : (Camp)hero.GetCamp());
            info_a._uTypeS = 0;
            info_a._senderPosition = Vector3.zero;
            info_a._targetRotation = Quaternion.identity;
            info_a._armorBreakValue = 0;
            info_a._hitRate = 0;
        }

        info_a.effectStr = EffectStr;
        info_a.effectCategory = nEndModeCategory;
        info_a.delay = nDelay;
        info_a.effectBind = nEndModeBind;

        info_a.soundStr = battleSkillInfo._soundStr;
        info_a.soundPriority = battleSkillInfo._soundPriority;
       
        info_a.attributeList.Clear();

        //解析SattributeData
        //hitmode的数据
        if (battleSkillInfo._sattributeData != null)
        {
            // Attribute entries come from four sources, in order: the skill's own data, the
            // passive and privilege extras (then cleared), the caller's extra data, and the extra
            // skills flagged to be used first.
            AnalysisAttributeData(sender, ref receiver, Type, battleSkillInfo, targetPositon, nIndex, battleSkillInfo._sattributeData, ref info_a);
        }
        //被动返回的数据
        if (_sattributeDataExt != null && _sattributeDataExt.Count > 0)
        {
            AnalysisAttributeData(sender, ref receiver, Type, battleSkillInfo, targetPositon, nIndex, _sattributeDataExt, ref info_a);
            _sattributeDataExt.Clear();
        }
        //设置的扩展数值
        if (sattributeDatas != null && sattributeDatas.Count > 0)
        {
            AnalysisAttributeData(sender, ref receiver, Type, battleSkillInfo, targetPositon, nIndex, sattributeDatas, ref info_a);
        }

        if (battleSkillInfo._uidExtData != null && battleSkillInfo._uidExtData.Count > 0)
        {
            foreach (var item in battleSkillInfo._uidExtData)
            {
                if (item != null && item._isUseUidExtTypeBefore)
                {
                    if (item._sattributeData != null && item._sattributeData.Count > 0)
                    {
                        AnalysisAttributeData(sender, ref receiver, Type, battleSkillInfo, targetPositon, nIndex, item._sattributeData, ref info_a);
                    }
                }
            }
            
        }

        // The record's sequela list is emptied before the skill's own sequelae and then the
        // passive extras (cleared after use) are turned into entries.
        info_a.sequelaeList.Clear();

        //解析SequelaeData
        if (battleSkillInfo._sequelaeData != null)
        {
            AnalysissequelaeData(sender, Type, battleSkillInfo, targetPositon, nIndex, battleSkillInfo._sequelaeData, ref info_a);
        }

        //设置的扩展数值
        if (_sequelaeDataExt != null && _sequelaeDataExt.Count > 0)
        {
            AnalysissequelaeData(sender, Type, battleSkillInfo, targetPositon, nIndex, _sequelaeDataExt, ref info_a);
            _sequelaeDataExt.Clear();
        }

        info_a._additionalDamagePercent_Phy = battleSkillInfo._additionalDamagePercent_Phy;
        info_a._additionalDamagePercent_Mag = battleSkillInfo._additionalDamagePercent_Mag;
        // This runs after the attribute lists are built. UpdateSenderStatus appends to
        // info_a.attributeList, and UpdateLife_Result_ADD_ATK_HARM_OPP raises this hit's bonus
        // percentages copied on the lines above, leaving the skill's own untouched.
        HarmFunctionExt(sender, receiver, ref battleSkillInfo, ref info_a, targetPositon);

        // Area skills have _targetCount set by Part_Skill_Logic_IE; single-target paths pass on
        // whatever value the skill data already holds.
        info_a._targetCount = battleSkillInfo._targetCount;

        //如果被提前结束也好处理
        receiver.ReceiveOneFightInfo(info_a);
        return true;
    }

    /// <summary>
    /// Turns each attribute definition that passes its filters into a pooled attribute entry on the
    /// hit record: stack count, buff type and category checks on the chosen unit, skill uid,
    /// main-target and self-target rules, target count, and a random roll. Values are scaled by the
    /// stack count when asked, durations are extended by the sender's modifier, and a key is built.
    /// </summary>
    private void AnalysisAttributeData(CUnit sender, ref CUnit receiver, Harm_Type harmType, BattleSkillInfo battleSkillInfo, Vector3 targetPositon, int nIndex, List<SattributeData> nAttributeData, ref BattleHarmInfo info_a)
    {
        if (nAttributeData != null)
        {
            for (int i = 0; i < nAttributeData.Count; i++)
            {
                //判断需求type
                //判断需求数前置条件
                int tempR = 1;
                CUnit tempC = null;

                // Condition target 0 checks the sender, 2 skips every unit-based check below, and
                // any other value checks the receiver.
                if (nAttributeData[i]._conditionTarget != 2)
                {
                    tempC = nAttributeData[i]._conditionTarget != 0 ? receiver : sender;
                }

                if (tempC != null && nAttributeData[i]._needIdentifiers != 0)
                {
                    if (!tempC.IsHaveAttributeType(nAttributeData[i]._needIdentifiers))
                    {
                        continue;
                    }

                    // With a required identifier, the unit's stack count must reach
                    // _conditionLayers (0 means any count). When _harmMultipleRateByLayers is 1,
                    // the values are multiplied by the count: 3 layers and percent 10 give 30.
                    int orderly = tempC.GetBufferManager().GetAttribute_Additive_Num(nAttributeData[i]._needIdentifiers, null);
                    if (nAttributeData[i]._conditionLayers != 0 && orderly < nAttributeData[i]._conditionLayers)
                    {
                        continue;
                    }
                    if (nAttributeData[i]._harmMultipleRateByLayers == 1)
                    {
                        tempR = orderly;
                    }
                }

                if (tempC != null && nAttributeData[i]._conditionBuffType != 0)
                {
                    bool ifGetBuffType = tempC.GetBufferManager().GetBuffType((SBuffType)(nAttributeData[i]._conditionBuffType));
                    if (!ifGetBuffType)
                    {
                        continue;
                    }
                }

                //状态范畴，例如-范围攻击中不会造成双倍伤害。HARM_NO_RADIUS
                if (tempC != null && nAttributeData[i]._conditionsBuffCategory != 0)
                {
                    bool ifsbuffCategory = tempC.GetBufferManager().GetTargetSbuffCategory_Status(nAttributeData[i]._conditionsBuffCategory);
                    if (!ifsbuffCategory)
                    {
                        continue;
                    }
                }

                // A non-zero _conditionUid limits the entry to the skill with that uid.
                if (nAttributeData[i]._conditionUid != 0 && nAttributeData[i]._conditionUid != battleSkillInfo._uid)
                {
                    continue;
                }

                // _needMainTarget 1 keeps the entry only on the aimed unit; 2 keeps it only on the
                // other units.
                if (nAttributeData[i]._needMainTarget != 0 &&
                    ((receiver.GetAttributeManager().GetUID() != battleSkillInfo._mainTargetUnitId && nAttributeData[i]._needMainTarget == 1) ||
                                        (receiver.GetAttributeManager().GetUID() == battleSkillInfo._mainTargetUnitId && nAttributeData[i]._needMainTarget == 2)))
                {
                    continue;
                }

                // _needSender 1 keeps the entry only when the receiver is the sender itself; 2
                // only when it is another unit. The sender must not be null when this value is
                // set.
                if (nAttributeData[i]._needSender != 0 &&
                    ((receiver.GetAttributeManager().GetUID() != sender.GetAttributeManager().GetUID() && nAttributeData[i]._needSender == 1) ||
                                        (receiver.GetAttributeManager().GetUID() == sender.GetAttributeManager().GetUID() && nAttributeData[i]._needSender == 2)))
                {
                    continue;
                }

                //多个目标的前置条件
                if (nAttributeData[i]._conditionCount != 0 && nAttributeData[i]._conditionCount != battleSkillInfo._targetCount)
                {
                    // A non-zero _conditionCount requires exactly that many targets: 3 applies
                    // only when _targetCount is 3.
                    continue;
                }

                //攻击触发概率
                if (nAttributeData[i]._probability != 0)
                {
                    int rnd;
                    // Probability is read as a fraction scaled by 100: 0.25 keeps the entry only
                    // when the roll is at most 25, and 0 means no roll at all.
                    if (nAttributeData[i]._probability * 100.0f < (rnd = Util.Random(0, 100)) * 1.0f)
                    {
                        continue;
                    }
                }
                //属性时效增幅
                int searTime = 0;
                if (sender != null)
                {
                    // The sender's time modifier is a percentage for this attribute id, used just
                    // below to lengthen the duration.
                    searTime = sender.GetAttributeManager().GeteATKAttributeModifyTimeDic(nAttributeData[i]._attributesid);
                }

                BattleFightInfo_Attribute tempData = GetAttributePrefabToPool();
                tempData._attributeid = nAttributeData[i]._attributesid;
                tempData._harmType = harmType;
                tempData._percent = nAttributeData[i]._percent * tempR;
                tempData._percent2 = nAttributeData[i]._percent2 * tempR;
                tempData._condition = nAttributeData[i]._condition * tempR;
                tempData._offset = nAttributeData[i]._offset * tempR;
                tempData._offset2 = nAttributeData[i]._offset2 * tempR;
                // Duration grows by the sender's modifier as a percentage: time 5 with modifier 40
                // becomes 5 + 5 × 0.4 = 7.
                tempData._time = nAttributeData[i]._time + (nAttributeData[i]._time * (searTime / 100f));
                tempData._acceleratedSpeed = nAttributeData[i]._acceleratedSpeed;
                tempData._durationTime = nAttributeData[i]._durationTime;
                tempData._additive = nAttributeData[i]._additive;
                tempData._additive_s = nAttributeData[i]._additive_s;
                tempData._additive_s_num = nAttributeData[i]._additive_s_num;
                tempData._reset = nAttributeData[i]._reset;
                tempData._critInfoVec = nAttributeData[i]._critInfoVec;
                tempData._sbuffType = nAttributeData[i]._sbuffType;
                tempData._sbuffLev = nAttributeData[i]._sbuffLev;
                tempData._sbuffCategory = nAttributeData[i]._sbuffCategory;
                tempData._disperseType = nAttributeData[i]._disperseType;
                tempData._valueIntExt_0 = nAttributeData[i]._valueIntExt_0;
                tempData._identifiers = nAttributeData[i]._identifiers;
                tempData._needIdentifiers = nAttributeData[i]._needIdentifiers;
                tempData._needMainTarget = nAttributeData[i]._needMainTarget;
                tempData._needSender = nAttributeData[i]._needSender;
                tempData._conditionLayers = nAttributeData[i]._conditionLayers;
                tempData._conditionTarget = nAttributeData[i]._conditionTarget;
                tempData._harmMultipleRateByLayers = nAttributeData[i]._harmMultipleRateByLayers;
                tempData._conditionAttributeid = nAttributeData[i]._conditionAttributeid;
                tempData._conditionSequelaeid = nAttributeData[i]._conditionSequelaeid;
                tempData._conditionSid = nAttributeData[i]._conditionSid;
                tempData._conditionUid = nAttributeData[i]._conditionUid;
                tempData._harmCount = nAttributeData[i]._harmCount;
                tempData._conditionBuffType = nAttributeData[i]._conditionBuffType;
                tempData._conditionsBuffCategory = nAttributeData[i]._conditionsBuffCategory;
                tempData._customization = nAttributeData[i]._customization;
                tempData._targetArmyType = nAttributeData[i]._targetArmyType;
                tempData._targetRace = nAttributeData[i]._targetRace;
                tempData._immuneBufInfo = nAttributeData[i]._immuneBufInfo;
                tempData._shaderStr = nAttributeData[i]._shaderStr;
                tempData._effectStr = nAttributeData[i]._effectStr;
                tempData._effectPath = nAttributeData[i]._effectPath;
                tempData._effectBind = nAttributeData[i]._effectBind;
                tempData._valueStr_0 = nAttributeData[i]._valueStr_0;
                tempData._valueStr_1 = nAttributeData[i]._valueStr_1;
                tempData._probability = nAttributeData[i]._probability;

                // Sender identity comes from the hit record, so common skills, ambushes and heroes
                // pass on the placeholder name and zero ids set there.
                tempData._uidS = info_a._uidS;
                tempData._tidS = info_a._tidS;
                tempData._campS = info_a._campS;
                tempData._nameS = info_a._nameS;
                tempData._enable = true;

                tempData._atkExtS = sender != null ? sender.GetAttributeManager().GetAttackExt() : 0;

                tempData._atkBaseS = sender != null ? sender.GetAttributeManager().GetATK() : 0;
                tempData._atkSkill = battleSkillInfo._atkBase + battleSkillInfo._atkExtLv;
                tempData._targetPosition = targetPositon;

                tempData._armorBreakValue = info_a._armorBreakValue;
                tempData._additionalDamagePercent_Phy = battleSkillInfo._additionalDamagePercent_Phy;
                tempData._additionalDamagePercent_Mag = battleSkillInfo._additionalDamagePercent_Mag;
                tempData._targetCount = battleSkillInfo._targetCount;

                if (sender != null)
                {
                    tempData._senderPosition = sender.transform.position;
                }
                else
                {
                    tempData._senderPosition = Vector3.zero;
                }

                tempData._commonAtkIdS = sender != null ? sender.GetInitiativenessManager().GetCommonSkill() : null;

                tempData._sid = battleSkillInfo._sid;
                tempData._nIndex = nIndex;

                // Key rules match UpdateSenderStatus: non-stacking entries end with the running
                // counter, stacking entries use skill/uid/attribute only. The harm type appears in
                // the key only on the fallback path used when the builder is missing.
                if (tempData._additive_s == 0)
                {
                    if (mSB == null)
                    {
                        tempData._attributeKey = string.Format("{0}/{1}/{2}/{3}/{4}", tempData._sid, battleSkillInfo._uid, tempData._attributeid, harmType, DateTime.Now.ToString("yyyymmddhhmmssffff"));
                    }
                    else
                    {
                        ExtensionMethods.Clear(mSB);
                        mSB.Append(tempData._sid);
                        mSB.Append("/");
                        mSB.Append(battleSkillInfo._uid);
                        mSB.Append("/");
                        mSB.Append(tempData._attributeid);
                        mSB.Append("/");
                        mSB.Append(mAttributeCountFlag);
                        tempData._attributeKey = mSB.ToString();
                        mAttributeCountFlag++;
                    }

                }
                else
                {

                    if (mSB == null)
                    {
                        tempData._attributeKey = string.Format("{0}/{1}/{2}/{3}", tempData._sid, battleSkillInfo._uid, tempData._attributeid, harmType);
                    }
                    else
                    {
                        ExtensionMethods.Clear(mSB);
                        mSB.Append(tempData._sid);
                        mSB.Append("/");
                        mSB.Append(battleSkillInfo._uid);
                        mSB.Append("/");
                        mSB.Append(tempData._attributeid);

                        tempData._attributeKey = mSB.ToString();
                    }
                }
                info_a.attributeList.Add(tempData);
            }
        }
    }

    /// <summary>
    /// Turns every sequela definition into a pooled sequela entry on the hit record, with no
    /// filtering, copying the sender's attack values and the skill's bonuses. Keys follow the same
    /// stacking and non-stacking rules as attribute keys.
    /// </summary>
    private void AnalysissequelaeData(CUnit sender, Harm_Type harmType, BattleSkillInfo battleSkillInfo, Vector3 targetPositon, int nIndex, List<SequelaeData> nSequelaeDatas, ref BattleHarmInfo info_a)
    {
        if (nSequelaeDatas == null)
        {
            return;
        }

        for (int j = 0; j < nSequelaeDatas.Count; j++)
        {
            BattleFightInfo_Sequelae tempData = GetSequelaePrefabToPool();
            tempData._sequelaeid = nSequelaeDatas[j]._sequelaeid;
            tempData._harmType = harmType;
            tempData._time = nSequelaeDatas[j]._time;
            tempData._offset = nSequelaeDatas[j]._offset;
            tempData._percent = nSequelaeDatas[j]._percent;
            tempData._additive_s = nSequelaeDatas[j]._additive_s;
            tempData._additive = nSequelaeDatas[j]._additive;
            tempData._additive_s_num = nSequelaeDatas[j]._additive_s_num;
            tempData._rate = nSequelaeDatas[j]._rate;
            tempData._identifiers = nSequelaeDatas[j]._identifiers;
            tempData._customization = nSequelaeDatas[j]._customization;
            tempData._targetArmyType = nSequelaeDatas[j]._targetArmyType;

            tempData._sbuffType = nSequelaeDatas[j]._sbuffType;
            tempData._sbuffLev = nSequelaeDatas[j]._sbuffLev;
            tempData._sbuffCategory = nSequelaeDatas[j]._sbuffCategory;
            tempData._immuneBufInfo = nSequelaeDatas[j]._immuneBufInfo;
            tempData._effectStr = nSequelaeDatas[j]._effectStr;
            tempData._effectPath = nSequelaeDatas[j]._effectPath;
            tempData._effectBind = nSequelaeDatas[j]._effectBind;
            tempData._soundStr = nSequelaeDatas[j]._soundStr;

            tempData._sequelaeConditionId = nSequelaeDatas[j]._sequelaeConditionId;

            tempData._cOffset = nSequelaeDatas[j]._cOffset;
            tempData._cPercent = nSequelaeDatas[j]._cPercent;
            tempData._cAddOffset = nSequelaeDatas[j]._cAddOffset;
            tempData._cAddPerpcent = nSequelaeDatas[j]._cAddPerpcent;

            tempData._uidS = info_a._uidS;
            tempData._tidS = info_a._tidS;
            tempData._campS = info_a._campS;
            tempData._nameS = info_a._nameS;
            tempData._enable = true;

            tempData._atkExtS = sender != null ? sender.GetAttributeManager().GetAttackExt() : 0;

            tempData._atkBaseS = sender != null ? sender.GetAttributeManager().GetATK() : 0;
            tempData._targetPosition = targetPositon;

            tempData._commonAtkIdS = sender != null ? sender.GetInitiativenessManager().GetCommonSkill() : null;

            tempData._sid = battleSkillInfo._sid;
            tempData._nIndex = nIndex;

            tempData._armorBreakValue = info_a._armorBreakValue;
            tempData._additionalDamagePercent_Phy = battleSkillInfo._additionalDamagePercent_Phy;
            tempData._additionalDamagePercent_Mag = battleSkillInfo._additionalDamagePercent_Mag;
            tempData._targetCount = battleSkillInfo._targetCount;

            // Non-stacking sequelae share the running counter with attribute entries, so one hit's
            // attributes and sequelae get consecutive numbers.
            if (tempData._additive_s == 0)
            {

                if (mSB == null)
                {
                    tempData._sequelaeKey = string.Format("{0}/{1}/{2}/{3}/{4}", tempData._sid, battleSkillInfo._uid, tempData._sequelaeid, harmType, DateTime.Now.ToString("yyyymmddhhmmssffff"));
                }
                else
                {
                    ExtensionMethods.Clear(mSB);
                    mSB.Append(tempData._sid);
                    mSB.Append("/");
                    mSB.Append(battleSkillInfo._uid);
                    mSB.Append("/");
                    mSB.Append(tempData._sequelaeid);
                    mSB.Append("/");
                    mSB.Append(mAttributeCountFlag);
                    tempData._sequelaeKey = mSB.ToString();
                    mAttributeCountFlag++;
                }

            }
            else
            {
                tempData._sequelaeKey = string.Format("{0}/{1}/{2}/{3}", tempData._sid, battleSkillInfo._uid, tempData._sequelaeid, harmType);

                if (mSB == null)
                {
                    tempData._sequelaeKey = string.Format("{0}/{1}/{2}/{3}", tempData._sid, battleSkillInfo._uid, tempData._sequelaeid, harmType);
                }
                else
                {
                    ExtensionMethods.Clear(mSB);
                    mSB.Append(tempData._sid);
                    mSB.Append("/");
                    mSB.Append(battleSkillInfo._uid);
                    mSB.Append("/");
                    mSB.Append(tempData._sequelaeid);
                    tempData._sequelaeKey = mSB.ToString();
                }
            }
            info_a.sequelaeList.Add(tempData);
        }
    }

    /// <summary>
    /// Returns true and leaves info_b unchanged.
    /// </summary>
    public bool AssistFuntionExt(CUnit sender, CUnit receiver, BattleSkillInfo battleSkillInfo, ref BattleHarmInfo info_b, Vector3 targetPositon)
    {
        return true;
    }

    /// <summary>
    /// Builds an assist record the same way as HarmFunction, with these differences: no skill-use
    /// report, attack without the passive bonus, no clamp on hp, no caller extra data, no first-use
    /// extra skills, and the bonus percentages copied from the skill after the extension hook
    /// rather than before.
    /// </summary>
    public bool AssistFuntion(CUnit sender, ref CUnit receiver, BattleSkillInfo battleSkillInfo, Vector3 targetPositon, int nIndex = 0, CommonSkillsLogic nCommonSkillsLogic = null, CAmbush nAmbush = null, CHero hero = null)
    {
        m_Atkdifference = 0;

        HarmFunctionTransform(sender, receiver, ref battleSkillInfo);

        //增加权限buff的信标
        UpdatePrivilegeBuffTypeUid(sender, receiver, hero, ref battleSkillInfo);

        //执行成功
        Harm_Type Type = (Harm_Type)battleSkillInfo._harmType;
        ScopeType scopeType = (ScopeType)battleSkillInfo._scope;
        int m_Atk = battleSkillInfo._atk;
        Nocuity executionMode = (Nocuity)battleSkillInfo._nocuity;
        Impacts nImpacts = (Impacts)battleSkillInfo._impacts;
        string EffectStr = battleSkillInfo._endMode;
        int nEndModeCategory = battleSkillInfo._endModeCategory;
        int nAcount = battleSkillInfo._acount;
        float nDelay = battleSkillInfo._sDelay;
        int nEndModeBind = battleSkillInfo._endModeBind;

        BattleHarmInfo info_a = GetHarmInfoPrefabToPool();

        info_a._skillSid = battleSkillInfo._sid;
            if (BattleSkillsManager.Instance.GetSequenceSkillInfo(battleSkillInfo._sid) != null)
            {
                info_a._isShowNum = BattleSkillsManager.Instance.GetSequenceSkillInfo(battleSkillInfo._sid)._isShowNum;
                info_a._isShowHpBar = BattleSkillsManager.Instance.GetSequenceSkillInfo(battleSkillInfo._sid)._isShowHpBar;
            }
            else
            {
                info_a._isShowNum = battleSkillInfo._isShowNum;
                info_a._isShowHpBar = battleSkillInfo._isShowHpBar;
            }

        info_a._identifiersRequire = battleSkillInfo._identifiersRequire;
        info_a.harmType = Type;
        info_a._uidR = receiver.GetAttributeManager().GetUID();
        info_a._tidR = receiver.GetAttributeManager().GetTID();
        info_a._nameR = receiver.GetAttributeManager().GetNameUnit();
        info_a._campR = receiver.GetAttributeManager().GetCamp();
        info_a.sp = 0.0f;
        info_a.type = BATTLEFIGHT_TYPE.Assist;
        // The HP change is the negated skill attack with no clamp: an attack of -50 gives +50 and
        // 80 gives -80.
        info_a.hp = -1 * m_Atk;
        info_a._hitRateCorrect = battleSkillInfo._hitRateCorrect;

        if (sender != null)
        {
            info_a._uidS = sender.GetAttributeManager().GetUID();
            info_a._tidS = sender.GetAttributeManager().GetTID();
            info_a._nameS = sender.GetAttributeManager().GetNameUnit();
            info_a._campS = sender.GetAttributeManager().GetCamp();
            info_a._uTypeS = sender.m_uType;
            info_a._senderPosition = sender.transform.position;
            info_a._targetRotation = sender.transform.rotation;
            info_a._armorBreakValue = sender.GetAttributeManager().GetArmorBreakValue();
            info_a._hitRate = sender.GetAttributeManager().GetHitRate();
            info_a._hitRateCorrect += sender.GetAttributeManager().GetHitRateMod();
        }
        else if (nCommonSkillsLogic != null)
        {

            info_a._nameS = "CommonSkillsLogic";
            info_a._uidS = 0;
            info_a._tidS = 0;
            info_a._campS = 0;
            info_a._uTypeS = 0;
            info_a._senderPosition = Vector3.zero;
            info_a._targetRotation = Quaternion.identity;
            info_a._armorBreakValue = 0;
            info_a._hitRate = 0;
        }
            //hero,英雄技能记得添加
        else
        {
            info_a._nameS = (nAmbush != null) ? "Ambush" : "Hero";
            info_a._uidS = 0;
            info_a._tidS = 0;
            info_a._campS = (int)(nAmbush != null ? nAmbush.ACamp : (Camp)hero.GetCamp());
            info_a._uTypeS = 0;
            info_a._senderPosition = Vector3.zero;
            info_a._targetRotation = Quaternion.identity;
            info_a._armorBreakValue = 0;
            info_a._hitRate = 0;
        }

        info_a.effectStr = EffectStr;
        info_a.effectCategory = nEndModeCategory;
        info_a.delay = nDelay;
        info_a.effectBind = nEndModeBind;

        info_a.soundStr = battleSkillInfo._soundStr;
        info_a.soundPriority = battleSkillInfo._soundPriority;

        info_a.attributeList.Clear();

        //解析SattributeData
        if (battleSkillInfo._sattributeData != null)
        {
            AnalysisAttributeData(sender, ref receiver, Type, battleSkillInfo, targetPositon, nIndex, battleSkillInfo._sattributeData, ref info_a);
        }

        //解析附加的数据
        if (_sattributeDataExt != null && _sattributeDataExt.Count > 0)
        {
            AnalysisAttributeData(sender, ref receiver, Type, battleSkillInfo, targetPositon, nIndex, _sattributeDataExt, ref info_a);
            _sattributeDataExt.Clear();
        }

        info_a.sequelaeList.Clear();

        //解析SequelaeData
        if (battleSkillInfo._sequelaeData != null)
        {
            AnalysissequelaeData(sender, Type, battleSkillInfo, targetPositon, nIndex, battleSkillInfo._sequelaeData, ref info_a);
        }

        if (_sequelaeDataExt != null && _sequelaeDataExt.Count > 0)
        {
            AnalysissequelaeData(sender, Type, battleSkillInfo, targetPositon, nIndex, _sequelaeDataExt, ref info_a);
            _sequelaeDataExt.Clear();
        }

        AssistFuntionExt(sender, receiver, battleSkillInfo, ref info_a, targetPositon);

        info_a._additionalDamagePercent_Phy = battleSkillInfo._additionalDamagePercent_Phy;
        info_a._additionalDamagePercent_Mag = battleSkillInfo._additionalDamagePercent_Mag;
        info_a._targetCount = battleSkillInfo._targetCount;

        //如果被提前结束也好处理
        receiver.ReceiveOneFightInfo(info_a);
        return true;
    }

    /// <summary>
    /// Collects units for an area skill. A rect above 100 packs a rectangle: rect/100 grid cells
    /// wide and rect%100 cells deep, laid out along the sender's facing. With the Center anchor it
    /// is centred on the sender; otherwise it starts at the sender and runs forward. A rect of 100
    /// or below collects a circle of the given radius around the target point. The drawn outlines
    /// are also stored on the battlefield logic.
    /// </summary>
    public bool GetDestinationObjects(Vector3 mouseTargetPos, int rect, float radius, ref Dictionary<uint, CUnit> _arroyObj, GameObject sender, int nCamp = 0, int targetTeam = 0, CollectionAnchors nCollectionAnchors = CollectionAnchors.Front)
    {
        if (rect > 100)
        {
            if (nCollectionAnchors == CollectionAnchors.Center)
            {
                // With grid size 1 and rect 305, half width is 1.5 and half depth 2.5; the back
                // corners sit 2.5 behind the sender and the front corners 5 ahead of them, so the
                // area spans from 2.5 behind to 2.5 in front.
                float temp1 = BattleSkillsManager.Instance.GridSize * ((int)(rect / 100)) / 2.0f;
                float temp2 = BattleSkillsManager.Instance.GridSize * (int)(rect % 100) / 2.0f;
                Quaternion tempq = sender.transform.rotation;

                Vector3 temp3 = Vector3.left * temp1;
                Vector3 temp4 = Vector3.right * temp1;
                Vector3 temp5 = Vector3.back * temp2;

                Vector3 tempm1 = sender.transform.position + (tempq * temp3) + (tempq * temp5);
                Vector3 tempm2 = sender.transform.position + (tempq * temp4) + (tempq * temp5);
                Vector3 tempm3 = tempm1 + (tempq * Vector3.forward * temp2) + (tempq * Vector3.forward * temp2);
                Vector3 tempm4 = tempm2 + (tempq * Vector3.forward * temp2) + (tempq * Vector3.forward * temp2);

                m_battleManager.GetBattlefieldLodgic().rectPos1 = tempm1;
                m_battleManager.GetBattlefieldLodgic().rectPos2 = tempm2;
                m_battleManager.GetBattlefieldLodgic().rectPos3 = tempm3;
                m_battleManager.GetBattlefieldLodgic().rectPos4 = tempm4;
                m_battleManager.GetBattlefieldLodgic().bDrawRect = true;

                Vector3 tempPos = sender.transform.position;

                m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().
                    checkRoundAndRectIsCollision(tempm3, tempm4, tempm2, tempm1, tempPos, temp1 * 2, temp2, ref _arroyObj, false, nCamp, targetTeam);
            }
            else
            {

                // Front anchor: with grid size 1 and rect 305 the rectangle is 3 wide, runs 5
                // forward from the sender, and its checked centre sits 2.5 ahead.
                float temp1 = BattleSkillsManager.Instance.GridSize * ((int)(rect / 100)) / 2.0f;
                float temp2 = BattleSkillsManager.Instance.GridSize * (int)(rect % 100);
                Quaternion tempq = sender.transform.rotation;
                Vector3 temp3 = Vector3.left * temp1;
                Vector3 temp4 = Vector3.right * temp1;
                Vector3 temp5 = Vector3.forward * temp2;

                Vector3 tempm1 = sender.transform.position + (tempq * temp3);
                Vector3 tempm2 = sender.transform.position + (tempq * temp4);
                Vector3 tempm3 = tempm1 + (tempq * temp5);
                Vector3 tempm4 = tempm2 + (tempq * temp5);


                m_battleManager.GetBattlefieldLodgic().rectPos1 = tempm1;
                m_battleManager.GetBattlefieldLodgic().rectPos2 = tempm2;
                m_battleManager.GetBattlefieldLodgic().rectPos3 = tempm3;
                m_battleManager.GetBattlefieldLodgic().rectPos4 = tempm4;

                m_battleManager.GetBattlefieldLodgic().bDrawRect = true;

                Vector3 tempPos = sender.transform.position + (tempq * (Vector3.forward * (temp2 / 2)));
                m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().
                   checkRoundAndRectIsCollision(tempm3, tempm4, tempm2, tempm1, tempPos, temp1 * 2, temp2, ref _arroyObj, false, nCamp, targetTeam);
            }
        }
        else
        {

            //获取矩形的集合
            float len = mouseTargetPos.x - radius;
            // The circle centre and radius are stored for drawing; only units of the given camp
            // are collected.
            float wid = mouseTargetPos.z - radius;
            float lenMax = mouseTargetPos.x + radius;
            float widMax = mouseTargetPos.z + radius;

            m_battleManager.GetBattlefieldLodgic().roundCenter = mouseTargetPos;
            m_battleManager.GetBattlefieldLodgic().roundRadius = radius;
            m_battleManager.GetBattlefieldLodgic().bDrawRound = true;

            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(mouseTargetPos.x, mouseTargetPos.z, radius, ref _arroyObj,nCamp);
        }

        return true;
    }

    /// <summary>
    /// Collects every living unit on the battlefield in the sender's formation column, the sender
    /// included, with no camp filter. Slots are numbered from 1 with four per row, so the column is
    /// (slot - 1) % 4: slot 6 is column 1 and matches slots 2, 6, 10 and so on. A slot of 0 gives
    /// -1 and never matches.
    /// </summary>
    public bool GetVerticalEmbattleUnits(ref Dictionary<uint, CUnit> _arroyObj, CUnit sender)
    {
        if (_arroyObj == null)
        {
            return false;
        }

        // The passed dictionary is emptied first, and stays empty when the sender is dead.
        _arroyObj.Clear();

        if (!sender.UnitIsDead())
        {
            //获取阵法列表
            int place = sender.GetAttributeManager().GetPlaceID();
            int yIndex = (place - 1)%(4);

            Dictionary<uint, CUnit> fieldUnit = m_battleManager.GetBattlefieldLodgic().GetBattleUnitMap();

            foreach (KeyValuePair<uint, CUnit> pairs in fieldUnit)
            {
                CUnit temp = pairs.Value;

                if (temp.UnitIsDead())
                {
                    continue;
                }

                int tempYIndex = (temp.GetAttributeManager().GetPlaceID() - 1) % (4);

                if (yIndex == tempYIndex && tempYIndex >= 0)
                {
                    _arroyObj.Add(temp.GetAttributeManager().GetUID(), temp);
                }
            }
        }

        return true;
    }

    public bool GetHorizontalEmbattleUnits(ref Dictionary<uint, CUnit> _arroyObj, CUnit sender)
    {
        if (_arroyObj == null)
        {
            return false;
        }

        _arroyObj.Clear();

        if (!sender.UnitIsDead())
        {
            //获取阵法列表
            int place = sender.GetAttributeManager().GetPlaceID();
            // The row is (slot - 1) / 4: slots 5 to 8 form row 1. Every living unit in that row is
            // collected, the sender included, with no camp filter.
            int xIndex = (place - 1) / (4);

            Dictionary<uint, CUnit> fieldUnit = m_battleManager.GetBattlefieldLodgic().GetBattleUnitMap();

            foreach (KeyValuePair<uint, CUnit> pairs in fieldUnit)
            {
                CUnit temp = pairs.Value;

                if (temp.UnitIsDead())
                {
                    continue;
                }

                int tempXIndex = (temp.GetAttributeManager().GetPlaceID() - 1) / (4);

                if (xIndex == tempXIndex && tempXIndex >= 0)
                {
                    _arroyObj.Add(temp.GetAttributeManager().GetUID(), temp);
                }
            }
        }

        return true;
    }
    
    /// <summary>
    /// Collects the sender's slot plus its neighbours: same row with the column one either side
    /// (columns 0 to 3), or same column with the row one either side (rows 0 to 4). Slot 6 (row 1,
    /// column 1) gives slots 5, 6, 7, 2 and 10. There is no camp filter.
    /// </summary>
    public bool GetAroundEmbattleUnits(ref Dictionary<uint, CUnit> _arroyObj, CUnit sender)
    {
        if (_arroyObj == null)
        {
            return false;
        }

        _arroyObj.Clear();

        if (!sender.UnitIsDead())
        {
            //获取阵法列表
            int place = sender.GetAttributeManager().GetPlaceID();
            int xIndex = (place - 1) / (4);
            int yIndex = (place - 1) % (4);

            Dictionary<uint, CUnit> fieldUnit = m_battleManager.GetBattlefieldLodgic().GetBattleUnitMap();

            foreach (KeyValuePair<uint, CUnit> pairs in fieldUnit)
            {
                CUnit temp = pairs.Value;

                if (temp.UnitIsDead())
                {
                    continue;
                }

                int xTempIndex = (temp.GetAttributeManager().GetPlaceID() - 1) / (4);
                int yTempIndex = (temp.GetAttributeManager().GetPlaceID() - 1) % (4);
                bool ifproceed = false;

                if (xIndex == xTempIndex && xTempIndex >= 0)
                {
                    if (yIndex == yTempIndex && yTempIndex >= 0)
                    {
                        ifproceed = true;
                    }
                    else if (yIndex - 1 == yTempIndex && (yIndex - 1) >= 0 && (yIndex - 1) <= 3)
                    {
                        ifproceed = true;
                    }
                    else if (yIndex + 1 == yTempIndex && (yIndex + 1) >= 0 && (yIndex + 1) <= 3)
                    {
                        ifproceed = true;
                    }
                }
                else
                {
                    if (yIndex == yTempIndex && yTempIndex >= 0)
                    {
                        if (xIndex == xTempIndex && xTempIndex >= 0)
                        {
                            ifproceed = true;
                        }
                        else if (xIndex - 1 == xTempIndex && (xIndex - 1) >= 0 && (xIndex - 1) <= 4)
                        {
                            ifproceed = true;
                        }
                        else if (xIndex + 1 == xTempIndex && (xIndex + 1) >= 0 && (xIndex + 1) <= 4)
                        {
                            ifproceed = true;
                        }
                    }
                }

                if (ifproceed)
                {
                    _arroyObj.Add(temp.GetAttributeManager().GetUID(), temp);
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Like the Front-anchored rectangle, but it starts at the target point instead of the sender
    /// and faces the way the sender faces. A rect of 100 or below collects a circle around the
    /// target, with camp 0 passed to the collector, and stores its bounding square for drawing.
    /// </summary>
    public bool GetBehindDestinationObjects(Vector3 mouseTargetPos, int rect, float radius, ref Dictionary<uint, CUnit> _arroyObj, GameObject sender)
    {

        if (rect > 100)
        {
            float temp1 = BattleSkillsManager.Instance.GridSize * ((int)(rect / 100)) / 2.0f;
            float temp2 = BattleSkillsManager.Instance.GridSize * (int)(rect % 100);
            Quaternion tempq = sender.transform.rotation;


            Vector3 temp3 = Vector3.left * temp1;
            Vector3 temp4 = Vector3.right * temp1;

            Vector3 tempm1 = mouseTargetPos + (tempq * temp3);
            Vector3 tempm2 = mouseTargetPos + (tempq * temp4);
            Vector3 tempm3 = tempm1 + (tempq * Vector3.forward * temp2);
            Vector3 tempm4 = tempm2 + (tempq * Vector3.forward * temp2);

            m_battleManager.GetBattlefieldLodgic().rectPos1 = tempm1;
            m_battleManager.GetBattlefieldLodgic().rectPos2 = tempm2;
            m_battleManager.GetBattlefieldLodgic().rectPos3 = tempm3;
            m_battleManager.GetBattlefieldLodgic().rectPos4 = tempm4;

            m_battleManager.GetBattlefieldLodgic().bDrawRect = true;

            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRect(tempm3, tempm4, tempm2, tempm1, ref _arroyObj);
        }
        else
        {
            //获取矩形的集合
            float len = mouseTargetPos.x - radius;
            float wid = mouseTargetPos.z - radius;
            float lenMax = mouseTargetPos.x + radius;
            float widMax = mouseTargetPos.z + radius;

            m_battleManager.GetBattlefieldLodgic().rectPos1.x = len;
            m_battleManager.GetBattlefieldLodgic().rectPos1.z = wid;
            m_battleManager.GetBattlefieldLodgic().rectPos2.x = lenMax;
            m_battleManager.GetBattlefieldLodgic().rectPos2.z = wid;
            m_battleManager.GetBattlefieldLodgic().rectPos3.x = len;
            m_battleManager.GetBattlefieldLodgic().rectPos3.z = widMax;
            m_battleManager.GetBattlefieldLodgic().rectPos4.x = lenMax;
            m_battleManager.GetBattlefieldLodgic().rectPos4.z = widMax;

            m_battleManager.GetBattlefieldLodgic().bDrawRect = true;

            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(mouseTargetPos.x, mouseTargetPos.z, radius, ref _arroyObj,0);
        }


        return true;
    }

    /// <summary>
    /// Collects units in a sector of the given radius and full angle around the target point,
    /// turned by offsetAnlge from the sender's facing. The edge points use the sender's position,
    /// so callers pass the sender's position as the target point. Example: angle 90 and offset 0
    /// put the edges at 45 degrees either side of the sender's facing.
    /// </summary>
    public bool GetSectorDestinationObjects(Vector3 mouseTargetPos, int rect, float radius, ref Dictionary<uint, CUnit> _arroyObj, GameObject sender, float sectorAngle, int nCamp, float offsetAnlge)
    {
        //获取扇形的集合
        m_battleManager.GetBattlefieldLodgic().roundCenter = mouseTargetPos;
        m_battleManager.GetBattlefieldLodgic().roundRadius = radius;
        m_battleManager.GetBattlefieldLodgic().bDrawRound = true;

        Vector3 tempeuler;
        tempeuler = sender.transform.rotation.eulerAngles;

        Quaternion tempq1 = sender.transform.rotation;
        tempq1.eulerAngles = tempeuler + (Vector3.up * ((sectorAngle * 0.5f) + offsetAnlge));
        Vector3 temp1 = sender.transform.position + tempq1 * Vector3.forward * radius;
        
        Quaternion tempq2 = sender.transform.rotation;
        tempq2.eulerAngles = tempeuler + (Vector3.up * ((-1 * sectorAngle * 0.5f) + offsetAnlge));
        Vector3 temp2 = sender.transform.position + tempq2 * Vector3.forward * radius;


        Quaternion tempq3 = sender.transform.rotation;
        tempq3.eulerAngles = tempeuler + Vector3.up * offsetAnlge;
        // Direction of the middle of the sector after the offset is applied; the collector uses it
        // with the two edge points to test which side a unit is on.
        Vector3 temp3 = tempq3 * Vector3.forward;

        m_battleManager.GetBattlefieldLodgic().sectorCenter.x = mouseTargetPos.x;
        m_battleManager.GetBattlefieldLodgic().sectorCenter.z = mouseTargetPos.z;

        m_battleManager.GetBattlefieldLodgic().sectorEndPos1.x = temp1.x;
        m_battleManager.GetBattlefieldLodgic().sectorEndPos1.z = temp1.z;

        m_battleManager.GetBattlefieldLodgic().sectorEndPos2.x = temp2.x;
        m_battleManager.GetBattlefieldLodgic().sectorEndPos2.z = temp2.z;

        m_battleManager.GetBattlefieldLodgic().sectorRadius = radius;
        m_battleManager.GetBattlefieldLodgic().sectorAngle = sectorAngle;
        m_battleManager.GetBattlefieldLodgic().forwardVec = temp3;
        m_battleManager.GetBattlefieldLodgic().senderR = sender.transform.rotation;

        m_battleManager.GetBattlefieldLodgic().bDrawSector = true;

        m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectSector(mouseTargetPos, radius, sectorAngle, temp2, temp1, temp3, ref _arroyObj,nCamp);

        return true;
    }
    //技能的逻辑审核IE
    public bool Skill_Logic_IE(CUnit mouseTarget, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, CUnit sender, ref Dictionary<uint, CUnit> dictObj, ref Dictionary<uint, CTroop> dictTroop, int nIndex = 0, List<SattributeData> sattributeDatas = null)
    {
        //获取技能，然后循环伤害表中的结构体数据，然后对相应目标单位施行伤害结构体的信息
        //获取技能信息
        ScopeType scopeType = (ScopeType)battleSkillInfo._scope;

        int m_Atk = battleSkillInfo._atk;
        float m_Radius = battleSkillInfo._radius;
        int m_Rect = battleSkillInfo._rect;
        CollectionAnchors m_CollectionAnchors = (CollectionAnchors)battleSkillInfo._collectionAnchors;
        Nocuity executionMode = (Nocuity)battleSkillInfo._nocuity;
        Impacts nImpacts = (Impacts)battleSkillInfo._impacts;
        string EffectStr = battleSkillInfo._endMode;
        int nEndModeCategory = battleSkillInfo._endModeCategory;
        int nAcount = battleSkillInfo._acount;
        Vector3 nTargetPositon = targetPositon;
        float m_SectorAngle = battleSkillInfo._sectorAngle;

        // Records the aimed unit so that the main-target rules in AnalysisAttributeData and the
        // passive main-target result can compare against it.
        battleSkillInfo._mainTargetUnitId = mouseTarget.GetAttributeManager().GetUID();

        int camp = 0;
        // The camp filter comes from SetCollectCamp; combinations it does not handle leave it at
        // 0.
        SetCollectCamp(ref camp, battleSkillInfo, sender);

        // Dispatches on the scope. Most branches empty both target collections before filling
        // dictObj; the three formation branches rely on their collectors to empty dictObj and
        // leave dictTroop as it is. Scopes with no case, and Race, do nothing.
        switch (scopeType)
        {
            case ScopeType.Single:
            case ScopeType.MultipleSingle:
                dictObj.Clear();
                dictTroop.Clear();
                // A summon skill with single scope spawns its summons instead of striking the
                // target.
                if (nImpacts == Impacts.Summon)
                {
                    SummonFunction_Unit(sender, mouseTarget, battleSkillInfo, nTargetPositon, sender.GetAttributeManager().GetScript(), nIndex);
                }
                else
                {
                    if (mouseTarget == null)
                    {
                        break;
                    }
                    Single_Skill_Logic_IE(mouseTarget, targetPositon, battleSkillInfo, sender, ref dictObj, nIndex, iCommon, sattributeDatas);
                }

                break;
            case ScopeType.Part:
            case ScopeType.MultiplePart:
                dictObj.Clear();
                dictTroop.Clear();
                // A skill aimed at the caster itself centres its area on the caster's position
                // rather than the passed point.
                if (mouseTarget == sender)
                {
                    nTargetPositon = mouseTarget.transform.position;
                }

                // The caller's extra attribute data reaches the area branch only for Part and
                // MultiplePart; the other area scopes below do not pass it on.
                GetDestinationObjects(nTargetPositon, m_Rect, m_Radius, ref dictObj, sender.gameObject, camp, 0, m_CollectionAnchors);
                if (nImpacts == Impacts.Summon)
                {
                    SummonFunction_EnergyBall_Part(sender, ref dictObj, battleSkillInfo, Vector3.zero, sender.GetAttributeManager().GetScript(), nIndex);
                }
                else
                {
                    Part_Skill_Logic_IE(mouseTarget, targetPositon, battleSkillInfo, sender, ref dictObj, nIndex, iCommon, sattributeDatas);
                }

                break;
            //以技能释放方为中心，到目标施放点连线方向旋转角度，在一定范围内，范围忽略Q参数
            case ScopeType.SelfOffsetPosPart:
                dictObj.Clear();
                dictTroop.Clear();
                // The area centre is the sender position moved by the skill's configured offset
                // and turned with the sender's facing (see GetTargetOffsetPostion).
                nTargetPositon = GetTargetOffsetPostion(sender, battleSkillInfo);
                GetDestinationObjects(nTargetPositon, m_Rect, m_Radius, ref dictObj, sender.gameObject, camp, 0, m_CollectionAnchors);
                Part_Skill_Logic_IE(mouseTarget, targetPositon, battleSkillInfo, sender, ref dictObj, nIndex, iCommon);
                break;
            case ScopeType.FullField:
                dictObj.Clear();
                dictTroop.Clear();
                FullField_Skill_Logic_IE(mouseTarget, targetPositon, battleSkillInfo, sender, ref dictObj, ref dictTroop, nIndex, iCommon);
                break;
            case ScopeType.Team:
                dictObj.Clear();
                dictTroop.Clear();
                Team_Skill_Logic_IE(mouseTarget, targetPositon, battleSkillInfo, sender, ref dictObj, ref dictTroop, nIndex);
                break;
            case ScopeType.Race:
                break;
            case ScopeType.Behind:
                dictObj.Clear();
                dictTroop.Clear();
                GetBehindDestinationObjects(nTargetPositon, m_Rect, m_Radius, ref dictObj, sender.gameObject);
                Part_Skill_Logic_IE(mouseTarget, targetPositon, battleSkillInfo, sender, ref dictObj, nIndex, iCommon);
                break;
            case ScopeType.Sector:
                dictObj.Clear();
                dictTroop.Clear();
                float offsetAngle = 0;

                if (battleSkillInfo._offsetAngles != null && battleSkillInfo._offsetAngles.Count > 0)
                {
                    // The offset angle is chosen by cast index and held at the last entry: index 5
                    // with three angles uses the third.
                    int index = nIndex >= battleSkillInfo._offsetAngles.Count ? battleSkillInfo._offsetAngles.Count - 1 : nIndex;
                    offsetAngle = battleSkillInfo._offsetAngles[index];
                }
                // A negative radius counts from the sender's collision radius: collision 2 and
                // radius -1.5 give a sector radius of 3.5.
                if (m_Radius < 0)
                {
                    m_Radius = sender.GetAttributeManager().GetCollisionRadius() - m_Radius;
                }
                GetSectorDestinationObjects(sender.gameObject.transform.position, 0, m_Radius, ref dictObj, sender.gameObject, m_SectorAngle, camp, offsetAngle);
                Part_Skill_Logic_IE(mouseTarget, targetPositon, battleSkillInfo, sender, ref dictObj, nIndex, iCommon);
                break;

            case ScopeType.ChildSummon:
                dictObj.Clear();
                dictTroop.Clear();
                // Targets are the sender's own child summons rather than units in an area.
                sender.GetChildSummonInfo(ref dictObj);

                if (dictObj != null)
                {
                    if (nImpacts == Impacts.Summon)
                    {
                        SummonFunction_EnergyBall_Part(sender, ref dictObj, battleSkillInfo, Vector3.zero, sender.GetAttributeManager().GetScript(), nIndex);
                    }
                    else
                    {
                        Part_Skill_Logic_IE(mouseTarget, targetPositon, battleSkillInfo, sender, ref dictObj, nIndex, iCommon);
                    }
                }
                break;

            case ScopeType.AroundEmbattle:
                GetAroundEmbattleUnits(ref dictObj, sender);
                // Loops over a copy, because Single_Skill_Logic_IE can clear and refill dictObj in
                // its half-harm branch, which would break a live enumeration.
                foreach (KeyValuePair<uint, CUnit> pairs in new List<KeyValuePair<uint, CUnit>>(dictObj))
                {
                    CUnit temp = pairs.Value;
                    if (temp == null || temp.UnitIsDead())
                    {
                        continue;
                    }
                    Single_Skill_Logic_IE(temp, temp.transform.position, battleSkillInfo, sender, ref dictObj, nIndex, iCommon, sattributeDatas);
                }
                break;

            case ScopeType.HorizontalEmbattle:
                GetHorizontalEmbattleUnits(ref dictObj, sender);
                foreach (KeyValuePair<uint, CUnit> pairs in new List<KeyValuePair<uint, CUnit>>(dictObj))
                {
                    CUnit temp = pairs.Value;
                    if (temp == null || temp.UnitIsDead())
                    {
                        continue;
                    }
                    Single_Skill_Logic_IE(temp, temp.transform.position, battleSkillInfo, sender, ref dictObj, nIndex, iCommon, sattributeDatas);
                }
                break;

            case ScopeType.VerticalEmbattle:
                GetVerticalEmbattleUnits(ref dictObj, sender);
                foreach (KeyValuePair<uint, CUnit> pairs in new List<KeyValuePair<uint, CUnit>>(dictObj))
                {
                    CUnit temp = pairs.Value;
                    if (temp == null || temp.UnitIsDead())
                    {
                        continue;
                    }
                    Single_Skill_Logic_IE(temp, temp.transform.position, battleSkillInfo, sender, ref dictObj, nIndex, iCommon, sattributeDatas);
                }
                break;
        }

        return true;
    }



    //设置判定范围
    private void SetCollectCamp(ref int nCamp, BattleSkillInfo nBattleSkillInfo, CUnit nSender)
    {
        // Sets the camp to collect from the targeting mode and effect. Harming opponents collects
        // camp 2 for a camp-1 sender and camp 1 otherwise. Friendly assist or self targeting
        // collects camp 1 for a camp-1 sender and camp 2 otherwise. The mixed and both modes set
        // 0, and any other combination leaves the value passed in.
        Nocuity executionMode = (Nocuity)nBattleSkillInfo._nocuity;
        Impacts nImpacts = (Impacts)nBattleSkillInfo._impacts;
        if (executionMode == Nocuity.Opposite && nImpacts == Impacts.Harm)
        {
            nCamp = (nSender.GetAttributeManager().GetCamp() != 1) ? 1 : 2;
        }
        else if (executionMode == Nocuity.Friendly && nImpacts == Impacts.Assist)
        {
            nCamp = (nSender.GetAttributeManager().GetCamp() != 1) ? 2 : 1;
        }
        else if (executionMode == Nocuity.Self)//Same指自身，不会搜集附近
        {
            nCamp = (nSender.GetAttributeManager().GetCamp() != 1) ? 2 : 1;
        }
        else if (executionMode == Nocuity.Opposite_Harm_Friendly_Assist_Half || executionMode == Nocuity.Both)
        {
            nCamp = 0;
        }
    }

    //获取指点的坐标，以目标为参考点分布
    private Vector3 GetTargetOffsetPostion(CUnit sender, BattleSkillInfo nBattleSkillInfo)
    {
        //首先判断范围
        Vector3 nSenderOffset = Vector3.right * nBattleSkillInfo._senderPointX + Vector3.up * nBattleSkillInfo._senderPointY + Vector3.forward * nBattleSkillInfo._senderPointZ;
        // Moves the sender position by the skill's (X, Y, Z) offset and turns the flat part of
        // that offset by the sender's yaw. The height comes from the offset. Example: offset (0,
        // 0, 4) with yaw 90 gives a point 4 units along +x from the sender.
        Vector3 nupdatePositionForOffset = nSenderOffset + sender.transform.position;
        Vector3 nPosition = sender.transform.position;
        nPosition.y = nupdatePositionForOffset.y;
        // Flat distance of the offset, since both points are brought to the same height first.
        float tempVec2Distance = Vector3.Distance(nPosition, nupdatePositionForOffset);
        Vector3 nEuler = sender.transform.rotation.eulerAngles;
        Vector3 nTempEuler = Quaternion.LookRotation(nupdatePositionForOffset - nPosition).eulerAngles;

        // PI / (180 / degrees) is degrees × PI / 180, so the combined yaw is turned into radians;
        // sine gives the x step and cosine the z step.
        float t = (nPosition.x + Mathf.Sin(Mathf.PI / (180.0f / (nEuler.y + nTempEuler.y))) * tempVec2Distance);
        float t2 = (nPosition.z + Mathf.Cos(Mathf.PI / (180.0f / (nEuler.y + nTempEuler.y))) * tempVec2Distance);

        Vector3 tempMTarget = nupdatePositionForOffset;
        tempMTarget.x = t;
        tempMTarget.z = t2;

        return tempMTarget;
    }

    /// <summary>
    /// Applies the skill to every unit in the aimed unit's troop: living units get an assist when
    /// the skill is a friendly assist and the troop is on the sender's side, or a hit when it harms
    /// opponents and the troop is on the other side. _acount does not limit the count here. The
    /// aimed unit and its troop must exist.
    /// </summary>
    private void Team_Skill_Logic_IE(CUnit mouseTarget, Vector3 targetPositon, BattleSkillInfo battleSkillInfo, CUnit sender, ref Dictionary<uint, CUnit> dictObj, ref Dictionary<uint, CTroop> dictTroop, int nIndex)
    {
        //技能先做区分，细化区域
        Nocuity executionMode = (Nocuity)battleSkillInfo._nocuity;
        Impacts nImpacts = (Impacts)battleSkillInfo._impacts;
        int acount = battleSkillInfo._acount;
        //首先判断目标类型
        CTroop tempObj = m_battleManager.FindTroop(mouseTarget.GetAttributeManager().GetTID());

        Dictionary<uint, CUnit>.Enumerator iter = tempObj.UnitsMap.GetEnumerator();

        while (iter.MoveNext())
        {
            CUnit nUnit = iter.Current.Value;
            //再判断类型
            if (nUnit != null)
            {
                bool dead = nUnit.UnitIsDead();
                if (!dead && executionMode == Nocuity.Friendly && sender.GetAttributeManager().GetCamp() == tempObj.Camp && nImpacts == Impacts.Assist)
                {
                    AssistFuntion(sender, ref nUnit, battleSkillInfo, targetPositon, nIndex);
                }
                else if (!dead && executionMode == Nocuity.Opposite && sender.GetAttributeManager().GetCamp() != tempObj.Camp && nImpacts == Impacts.Harm)
                {
                    HarmFunction(sender, ref nUnit, battleSkillInfo, false, targetPositon, nIndex);
                }
            }
        }
    }

    /// <summary>
    /// Opponent harm hits every living unit in every troop of the other camp, and friendly assist
    /// covers every living unit on the sender's camp; the Both mode has an empty branch and does
    /// nothing. Hits are always built as non-common attacks, and _acount does not limit them.
    /// </summary>
    private void FullField_Skill_Logic_IE(CUnit mouseTarget, Vector3 targetPositon, BattleSkillInfo battleSkillInfo, CUnit sender, ref Dictionary<uint, CUnit> dictObj, ref Dictionary<uint, CTroop> dictTroop, int nIndex, bool iCommon)
    {
        //技能先做区分，细化区域
        Nocuity executionMode = (Nocuity)battleSkillInfo._nocuity;
        Impacts nImpacts = (Impacts)battleSkillInfo._impacts;
        int acount = battleSkillInfo._acount;
        //获取全场的攻击目标
        if (executionMode == Nocuity.Opposite && nImpacts == Impacts.Harm)
        {
            // FindTroop fills dictTroop with the troops of the other camp (2 for a camp-1 sender,
            // 1 otherwise); the camp check inside the loop skips any troop of the sender's own
            // camp.
            m_battleManager.FindTroop(ref dictTroop, (sender.GetAttributeManager().GetCamp() != 1) ? 1 : 2);

            Dictionary<uint, CTroop>.Enumerator iter = dictTroop.GetEnumerator();

            //执行任意的单位
            while (iter.MoveNext())
            {
                CTroop nTroop = (iter.Current).Value;
                Dictionary<uint, CUnit>.Enumerator iter2 = nTroop.UnitsMap.GetEnumerator();

                while (iter2.MoveNext())
                {
                    CUnit nUnit = iter2.Current.Value;
                    if (nUnit != null && nTroop.Camp != sender.GetAttributeManager().GetCamp())
                    {
                        bool dead = nUnit.UnitIsDead();
                        if (!dead)
                        {
                            HarmFunction(sender, ref nUnit, battleSkillInfo, false, targetPositon, nIndex);
                        }
                    }
                }
            }
        }
        else if (executionMode == Nocuity.Both && nImpacts == Impacts.Harm)
        {
            //同前面，只是用循环的方法
        }
        else if (executionMode == Nocuity.Friendly && nImpacts == Impacts.Assist)
        {
            m_battleManager.FindTroop(ref dictTroop, sender.GetAttributeManager().GetCamp());
            Dictionary<uint, CTroop>.Enumerator iter = dictTroop.GetEnumerator();

            //执行任意的单位
            while (iter.MoveNext())
            {
                CTroop nTroop = (iter.Current).Value;
                Dictionary<uint, CUnit>.Enumerator iter2 = nTroop.UnitsMap.GetEnumerator();

                while (iter2.MoveNext())
                {
                    CUnit nUnit = iter2.Current.Value;
                    if (nUnit != null && nTroop.Camp == sender.GetAttributeManager().GetCamp())
                    {
                        bool dead = nUnit.UnitIsDead();
                        if (!dead)
                        {
                            AssistFuntion(sender, ref nUnit, battleSkillInfo, targetPositon, nIndex);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Applies a skill to one unit. Aiming at the sender only does something for living assist
    /// skills. Otherwise the camp, mode and effect decide between a hit, an assist or a self
    /// assist. The mixed half mode hits the target and then runs the extra skills as assists on
    /// friendly units in the area.
    /// </summary>
    private void Single_Skill_Logic_IE(CUnit mouseTargetUnit, Vector3 targetPositon, BattleSkillInfo battleSkillInfo, CUnit sender, ref Dictionary<uint, CUnit> dictObj, int nIndex, bool iCommon, List<SattributeData> sattributeDatas = null)
    {
        //技能先做区分，细化区域
        Nocuity executionMode = (Nocuity)battleSkillInfo._nocuity;
        Impacts nImpacts = (Impacts)battleSkillInfo._impacts;
        int acount = battleSkillInfo._acount;

        //目标是否为自身
        bool dectroy = false;
        // The target's id is read here before any null check, so callers must pass a real unit.
        if (mouseTargetUnit.GetAttributeManager().GetUID() == sender.GetAttributeManager().GetUID())
        {
            dectroy = true;
        }

        if (dectroy)
        {
            if (!sender.UnitIsDead())
            {
                if (nImpacts == Impacts.Assist)
                {

                    //第一个伤害
                    CUnit tempunit1 = sender;
                    AssistFuntion(sender, ref tempunit1, battleSkillInfo, targetPositon, nIndex);
                }
            }
        }
        else
        {
            // Opponent harm needs the target to be on the other camp; the Both mode hits it
            // whichever side it is on.
            if ((executionMode == Nocuity.Opposite && sender.GetAttributeManager().GetCamp() != mouseTargetUnit.GetAttributeManager().GetCamp() && nImpacts == Impacts.Harm)
                || (executionMode == Nocuity.Both && nImpacts == Impacts.Harm))
            {
                if (mouseTargetUnit != null)
                {
                    //第一个伤害
                    HarmFunction(sender, ref mouseTargetUnit, battleSkillInfo, iCommon, targetPositon, nIndex, null, null, null, sattributeDatas);
                }
            }
            else if (executionMode == Nocuity.Friendly && sender.GetAttributeManager().GetCamp() == mouseTargetUnit.GetAttributeManager().GetCamp() && nImpacts == Impacts.Assist
                || executionMode == Nocuity.Team && sender.GetAttributeManager().GetCamp() == mouseTargetUnit.GetAttributeManager().GetCamp() && nImpacts == Impacts.Assist)
            {
                //第一个伤害
                if (mouseTargetUnit != null)
                {
                    AssistFuntion(sender, ref mouseTargetUnit, battleSkillInfo, targetPositon, nIndex);
                }
            }
            else if (executionMode == Nocuity.Self && nImpacts == Impacts.Assist)
            {

                //第一个伤害
                AssistFuntion(sender, ref sender, battleSkillInfo, targetPositon, nIndex);
            }
            else if (executionMode == Nocuity.Opposite_Harm_Friendly_Assist_Half)
            {
                
                // The mixed mode acts only for the FIXED advance type; any other type does
                // nothing.
                if (battleSkillInfo._uidExtType == (int)Uid_AdvanceType.FIXED)
                {
                    HarmFunction(sender, ref mouseTargetUnit, battleSkillInfo, iCommon, targetPositon, nIndex);

                    int temp = 0;
                    //获取技能范围内的单位
                    dictObj.Clear();
                    // Refills dictObj with units of every camp around the target point; only units
                    // on the sender's camp are used below, up to _acount.
                    GetDestinationObjects(targetPositon, battleSkillInfo._rect, battleSkillInfo._radius, ref dictObj, sender.gameObject, 0);

                    Dictionary<uint, CUnit>.Enumerator iter = dictObj.GetEnumerator();

                    //执行任意的单位
                    while (iter.MoveNext())
                    {
                        if (temp >= acount)
                        {
                            break;
                        }

                        CUnit obj = iter.Current.Value;

                        //执行友方攻击
                        if (sender.GetAttributeManager().GetCamp() == obj.GetAttributeManager().GetCamp())
                        {
                            // Each friendly unit gets one assist per extra skill, and counts once
                            // towards _acount however many extra skills there are.
                            List<BattleSkillInfo> nBattleSkillInfoList = battleSkillInfo._uidExtData;

                            if (nBattleSkillInfoList != null && nBattleSkillInfoList.Count > 0)
                            {
                                for (int i = 0; i < nBattleSkillInfoList.Count; i++)
                                {
                                    AssistFuntion(sender, ref obj, nBattleSkillInfoList[i], targetPositon, nIndex);
                                }
                            }
                            temp++;
                        }
                    }
                }
            }
        }
    }

    private void Part_Skill_Logic_IE(CUnit mouseTarget, Vector3 targetPositon, BattleSkillInfo battleSkillInfo, CUnit sender, ref Dictionary<uint, CUnit> dictObj, int nIndex, bool iCommon, List<SattributeData> sattributeDatas = null)
    {
        //技能先做区分，细化区域
        Nocuity executionMode = (Nocuity)battleSkillInfo._nocuity;
        Impacts nImpacts = (Impacts)battleSkillInfo._impacts;
        int acount = battleSkillInfo._acount;
        //范围类取代单一目标类
        int tempCount = acount;
        // Only units that actually receive a hit or assist count towards _acount, so dead units
        // and units filtered out by camp do not use up the cap.
        int temp = 0;

        //处理范围内的目标集合
        if (dictObj != null && dictObj.Count > 0)
        {
            // The recorded target count is the smaller of the units found and the cap: 7 found
            // with _acount 5 gives 5. AnalysisAttributeData and the built records use this value.
            tempCount = dictObj.Count <= acount ? dictObj.Count : acount;
            battleSkillInfo._targetCount = tempCount;
            Dictionary<uint, CUnit>.Enumerator iter = dictObj.GetEnumerator();

            while (iter.MoveNext())
            {
                if (temp >= acount)
                {
                    break;
                }

                CUnit nUnit = iter.Current.Value;
                if (nUnit != null)
                {
                    bool dead = nUnit.UnitIsDead();
                    if (!dead)
                    {
                        if ((executionMode == Nocuity.Opposite && sender.GetAttributeManager().GetCamp() != nUnit.GetAttributeManager().GetCamp() && nImpacts == Impacts.Harm)
                            || (executionMode == Nocuity.Both && nImpacts == Impacts.Harm))
                        {
                            //伤害队友，伤害自己，伤害对手
                            HarmFunction(sender, ref nUnit, battleSkillInfo, iCommon, targetPositon, nIndex, null, null, null, sattributeDatas);
                            temp++;
                        }
                        else if (executionMode == Nocuity.Friendly && sender.GetAttributeManager().GetCamp() == nUnit.GetAttributeManager().GetCamp() && nImpacts == Impacts.Assist)
                        {
                            //受益队友，受益自己，不作用于对手
                            AssistFuntion(sender, ref nUnit, battleSkillInfo, targetPositon, nIndex);
                            temp++;
                        }
                        else if (executionMode == Nocuity.Opposite_Harm_Friendly_Assist_Half)
                        {
                            // The mixed mode hits opponents and runs every extra skill as an
                            // assist on friends, counting each unit once; with any advance type
                            // other than FIXED, units are skipped without counting.
                            if (battleSkillInfo._uidExtType == (int)Uid_AdvanceType.FIXED)
                            {
                                //造成伤害的 half
                                if (sender.GetAttributeManager().GetCamp() != nUnit.GetAttributeManager().GetCamp())
                                {
                                    //伤害对手
                                    HarmFunction(sender, ref nUnit, battleSkillInfo, iCommon, targetPositon, nIndex);
                                }
                                else
                                {
                                    //治疗队友
                                    List<BattleSkillInfo> nBattleSkillInfoList = battleSkillInfo._uidExtData;

                                    if (nBattleSkillInfoList != null && nBattleSkillInfoList.Count > 0)
                                    {
                                        for (int i = 0; i < nBattleSkillInfoList.Count; i++)
                                        {
                                            AssistFuntion(sender, ref nUnit, nBattleSkillInfoList[i], targetPositon, nIndex);
                                        }
                                    }
                                }
                                temp++;
                            }
                        }
                    }
                }
            }
        }
    }

    //ienumerator shake
    public IEnumerator OnShake(float delay, float nShakeLev, CUnit sender, int sid)
    {
        // After the delay, shakes the camera for a living sender unless break-in logic is set.
        // Skills found in the sender's skill map use their own break-in flag and shake angle; any
        // other id uses the common skill's addition.
        yield return Yielders.GetWaitForSeconds(delay);

        if (sender != null && !sender.UnitIsDead())
        {
            //遍历状态结构从sid中寻找相应的breakin标志
            bool iCommonSkillCamp = false;
            if (sender.GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
            {
                iCommonSkillCamp = true;
            }

            bool benhance = !iCommonSkillCamp ? sender.GetInitiativenessManager().GetCommonSkill_Addition()._breakIn_logic : sender.GetInitiativenessManager().GetSkillsMap()[sid]._breakIn_logic;
            float tempShake = !iCommonSkillCamp ? sender.GetInitiativenessManager().GetCommonSkill_Addition()._shakeAngle : sender.GetInitiativenessManager().GetSkillsMap()[sid]._shakeAngle;
            if (!benhance)
            {
                m_CameraShake.Shake(nShakeLev, tempShake);
            }
        }
    }


    /// <summary>
    /// Same check as OnShake, with no delay.
    /// </summary>
    public void OnShakeNow(float nShakeLev, CUnit sender, int sid)
    {
        if (sender != null && !sender.UnitIsDead())
        {
            bool iCommonSkillCamp = false;
            if (sender.GetInitiativenessManager().GetSkillsMap().ContainsKey(sid))
            {
                iCommonSkillCamp = true;
            }

            bool benhance = !iCommonSkillCamp ? sender.GetInitiativenessManager().GetCommonSkill_Addition()._breakIn_logic : sender.GetInitiativenessManager().GetSkillsMap()[sid]._breakIn_logic;
            float tempShake = !iCommonSkillCamp ? sender.GetInitiativenessManager().GetCommonSkill_Addition()._shakeAngle : sender.GetInitiativenessManager().GetSkillsMap()[sid]._shakeAngle;
            if (!benhance)
            {
                m_CameraShake.Shake(nShakeLev, tempShake);
            }
        }
    }

    //ienumerator shake
    public IEnumerator OnShakeHero(float delay, float nShakeLev, float shakeAngle)
    {
        yield return Yielders.GetWaitForSeconds(delay);
        // Looks up CameraShake on the current main camera at each call instead of using the cached
        // one, and shakes with no unit checks.
        CameraShake _shakeState = Camera.main.transform.GetComponent<CameraShake>();
        _shakeState.Shake(nShakeLev, shakeAngle);
    }
}
