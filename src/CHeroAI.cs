/*
 * Automates a hero's special skills in battle. On each physics step FixedUpdate decides whether
 * automation applies: camp 2, a training battle, the battlefield's skip flag, or AutoSkill. It
 * then queues skills whose cooldown or energy is ready, and once a timer reaches its interval it
 * calls PutInto to cast at most one skill. Two dictionaries hold the shared state: mStandByDic
 * collects ready skills, and mSpecialSummonDic holds summon skills moved out of it, which PutInto
 * tries first and casts only after JudgeEnoughPerfabs checks the battlefield's SupportDic counts.
 * CHeroAI_Parme is one reused payload sent with the SHOW_SKILL_TEXT event.
 */
using UnityEngine;
using System.Collections.Generic;
using LuaFramework;


/// <summary>
/// 天赋自动控制
/// </summary>
public partial class CHeroAI_Parme
{
    /// <summary>
    /// 位置编号
    /// </summary>
    public int nGridID;
}
 
/// <summary>
/// 英雄AI
/// </summary>
public partial class CHeroAI: MonoBehaviour
{
    /// <summary>
    /// Auto AI
    /// </summary>
    public bool AutoSkill { 
        // When true, FixedUpdate automates skills even for a camp other than 2 in a normal battle;
        // Awake sets it to false.
        get { return mAutoSkill;}
        set { mAutoSkill = value;}
    }

    /// <summary>
    /// Init 初始化
    /// </summary>
    void Awake()
    {
        // Awake needs a CHero on the same GameObject; mCamp and every later call go through it.
        mHero = (gameObject.transform.GetComponent<CHero>());
        mStandByDic = new Dictionary<int, BattleSequenceSkillInfo>();
        mSpecialSummonDic = new Dictionary<int, BattleSequenceSkillInfo>();
        m_PutIntoTimeCur = 0f;
        // Start, which Unity runs after Awake, overwrites this 1-second interval with 2 seconds,
        // so the timer uses 2 unless something sets it later.
        m_PutIntoTimeInterval = 1f;
        m_PutIntoPosition = Vector3.zero;

        // GameObject.Find returns null when no object has this path, and GetComponent would then
        // throw, so the battle root must exist before this component wakes.
        m_battleManager = GameObject.Find("EnvironmentRoot/BattleRoot").GetComponent<BattleManager>();
        m_ConfigManager = AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");

        mCamp = mHero.GetCamp();
        m_CHeroAI_Parme = new CHeroAI_Parme();
        mAutoSkill = false;
    }

    /// <summary>
    /// 设置战场类型
    /// </summary>
    /// <param name="nType"></param>
    public void SetBattleType(MENU_WIN_TYPE nType)
    {
        // Of the battle types, FixedUpdate checks only WIN_TRAIN, which turns on full automation
        // for camps other than 2.
        mBattleType = nType;
    } 

    /// <summary>
    /// Start
    /// </summary>
    void Start()
    {
        mStandByDic.Clear();
        mSpecialSummonDic.Clear();
        m_PutIntoTimeCur = 0f;
        m_PutIntoTimeInterval = 2f;
        m_PutIntoPosition = Vector3.zero;
    }

    /// <summary>
    /// 更新
    /// </summary>
    void FixedUpdate ()
    {
        //测试模式 电脑方全自动化
        bool isTest = false;
        // Camp 2 is always automated; for other camps, training mode or the battlefield skip flag
        // turns automation on, and otherwise only AutoSkill does.
        if(mCamp == 2)
        {
            isTest = true;
        }
        else
        {
            if (mBattleType == MENU_WIN_TYPE.WIN_TRAIN)
            {
                isTest = true;
            }
            bool isAutoSkip = m_battleManager.GetBattlefieldLodgic().GetSkip();
            if(isAutoSkip)
            {
                isTest = true;
            }    
        }
        
        //测试模式 电脑方全自动化  或者自动打开
        if(!isTest&&!mAutoSkill)
        {
            return;
        }

        // When SkillTree is null the timer does not advance, so PutInto is never reached from
        // here.
        if (null !=mHero.SkillTree )
        {
            for(int index=0;index<mHero.SkillTree.Count;++index)
            {
                int nSid = mHero.SkillTree[index];

                // Integer division keeps only the leading digit: for 90012345, 90012345 / 10000000
                // is 9, and 9 * 10000000 gives 90000000, the 超能 type.
                int nType = nSid /10000000*10000000;

                //超能
                if (nType == 90000000)
                {
                    float nSendTimeMax = mHero.Get_Hero_CD_Time(nSid);
                    float nSendTimecur = mHero.Get_Hero_CD_Time_Cur(nSid);
                    //冷却时间结束 并且 没在队列里面
                    if (nSendTimecur <= 0f && !mStandByDic.ContainsKey(nSid) && !mSpecialSummonDic.ContainsKey(nSid))
                    { 
                        // The ContainsKey checks on both dictionaries stop a ready skill being
                        // added again on each step while it waits in either queue.
                        mStandByDic.Add(nSid, mHero._skillsMap[nSid]);
                    }
                }

                //神技
                if (nType == 70000000)
                {
                    // The 神技 type waits for the hero's energy progress to reach 1 instead of a
                    // cooldown, so every such skill in SkillTree is queued at the same moment.
                    float nSendTimeMax = mHero.GetEnergyProgress();   
                  
                    //冷却时间结束 并且 没在队列里面
                    if (nSendTimeMax >= 1 && !mStandByDic.ContainsKey(nSid) && !mSpecialSummonDic.ContainsKey(nSid))
                    {
                        mStandByDic.Add(nSid, mHero._skillsMap[nSid]);
                    }
                }
            }

            // Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so the counter grows
            // by one physics step per call.
            m_PutIntoTimeCur += Time.deltaTime;
            if (m_PutIntoTimeCur >= m_PutIntoTimeInterval)
            {
                // The counter is clamped, not reset. If PutInto casts nothing (a skill only moved
                // between queues, no target found, or summon limits reached), it runs again on
                // every following step until a cast sets the counter to 0.
                m_PutIntoTimeCur = m_PutIntoTimeInterval;
                PutInto();
            }
        }
    }

    /// <summary>
    /// 放置
    /// </summary>
    private void PutInto()
    {
        //判断特殊召唤兵牌是否可以出牌
        if (null != mSpecialSummonDic && mSpecialSummonDic.Count > 0)
        {
            int nNextSid = 0;

            // A random position in the dictionary is chosen, and the loop below walks the entries
            // to the key at that position.
            int nSeq = LuaFramework.Util.Random(0, mSpecialSummonDic.Count - 1);

            int nCount = 0;
            foreach (KeyValuePair<int, BattleSequenceSkillInfo> kvp in mSpecialSummonDic)
            {
                if (nCount == nSeq)
                {
                    nNextSid = kvp.Key;
                    break;
                }

                nCount++;
            }

            // nNextSid stays 0 if the walk never reaches nSeq, so this check decides whether
            // anything is cast.
            if (mSpecialSummonDic.ContainsKey(nNextSid))
            {
                BattleSequenceSkillInfo skillData = mHero._skillsMap[nNextSid];
                if (skillData._selectType == 0)
                {
                    mHero.ClearDictTroop();
                    int located = skillData._skills_auto_location;
                    // Unlike the standby path, the cast here goes ahead whatever
                    // SelectTargetObject_Manual returns.
                    bool Break = mHero.SelectTargetObject_Manual(nNextSid, mHero._skillsMap, mHero.GetCamp(), located, false);
 
                    // The same payload object is overwritten for each cast before the event is
                    // fired.
                    m_CHeroAI_Parme.nSid = nNextSid;
                    m_CHeroAI_Parme.nCamp = mCamp;
                    Mina.Event.fireOut("onWindEventToLua", "SHOW_SKILL_TEXT", m_CHeroAI_Parme);  
                    GameObject mCurGoal = m_battleManager.GetBattlefieldLodgic().GetGoal(mHero.GetCamp());
                    mHero.UseSkill_Hero(nNextSid, ref mCurGoal, null);
                    m_PutIntoTimeCur = 0f;
                    mSpecialSummonDic.Remove(nNextSid);
                }
                else
                {

                    //判断是否出资源已超
                    bool IsSuperTake = true;
                    // Only summon skills (_utypeMini 1) are checked against SupportDic; every
                    // other skill goes straight to the cast.
                    if (skillData._utypeMini == 1)
                    {
                        if (null != skillData._battleSkillInfoVec && skillData._battleSkillInfoVec.Count > 0)
                        {
                            for (int nJ = 0; nJ < skillData._battleSkillInfoVec.Count; nJ++)
                            {
                                BattleSkillInfo battleSkillInfo = skillData._battleSkillInfoVec[nJ];
                                if (null != battleSkillInfo._summonedObjectData && battleSkillInfo._summonedObjectData.Count > 0)
                                {
                                    for (int nS = 0; nS < battleSkillInfo._summonedObjectData.Count; nS++)
                                    {
                                        SummonedObject summonedObject = battleSkillInfo._summonedObjectData[nS];
                                        BaseCorpsInfo baseCrops = m_ConfigManager.getBaseCorpsConfigId(summonedObject._baseCorpsID);

                                        // Each corps config has five soldier slots plus a summon
                                        // slot, and each is passed _loadMaxCount - 1. A
                                        // _loadMaxCount of 1 therefore passes 0, and
                                        // JudgeEnoughPerfabs returns true without reading
                                        // SupportDic.
                                        bool bJudgeEnough1 = JudgeEnoughPerfabs(baseCrops._soldier1,
                                            baseCrops._value1, summonedObject._loadMaxCount - 1);

                                        bool bJudgeEnough2 = JudgeEnoughPerfabs(baseCrops._soldier2,
                                            baseCrops._value2, summonedObject._loadMaxCount - 1);

                                        bool bJudgeEnough3 = JudgeEnoughPerfabs(baseCrops._soldier3,
                                            baseCrops._value3, summonedObject._loadMaxCount - 1);

                                        bool bJudgeEnough4 = JudgeEnoughPerfabs(baseCrops._soldier4,
                                            baseCrops._value4, summonedObject._loadMaxCount - 1);

                                        bool bJudgeEnough5 = JudgeEnoughPerfabs(baseCrops._soldier5,
                                            baseCrops._value5, summonedObject._loadMaxCount - 1);


                                        bool bJudgeEnough6 = JudgeEnoughPerfabs(baseCrops._summonSoldier,
                                            baseCrops._summonSoldierNum, summonedObject._loadMaxCount - 1);

                                        if (!bJudgeEnough1 ||
                                           !bJudgeEnough2 ||
                                           !bJudgeEnough3 ||
                                           !bJudgeEnough4 ||
                                           !bJudgeEnough5 ||
                                           !bJudgeEnough6)
                                        {
                                            IsSuperTake = false;
                                            // This break leaves only the inner loop, but
                                            // IsSuperTake is never set back to true, so one
                                            // failing slot blocks the cast.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        IsSuperTake = true;
                    }

                    if (!IsSuperTake)
                    {
                        // Returning here also skips the standby queue for this call. The skill
                        // stays in mSpecialSummonDic, and the timer, not reset, retries it on the
                        // next step.
                        return;
                    }


                    // The cast point comes from UpdateGoalInfo with m_PutIntoPosition, which Awake
                    // and Start set to Vector3.zero. The goal object is read only after that
                    // update.
                    float fRadius = skillData._radius;
                    int nRect = skillData._rect;
                    //更改施法点
                    mHero.UpdateGoalInfo(fRadius, nRect,
                        mHero.GetCamp(), m_PutIntoPosition, false);


                    GameObject mCurGoal = m_battleManager.GetBattlefieldLodgic().GetGoal(mHero.GetCamp());

                    //超能技
                    if (nNextSid / 10000000 * 10000000 == 90000000)
                    {
                        mHero.UseSkill_Hero(nNextSid, ref mCurGoal, null);
                    }
                    //神技
                    if (nNextSid / 10000000 * 10000000 == 70000000)
                    {
                        mHero.UseGodSkill_Hero(nNextSid, ref mCurGoal, null);
                    }

                    // The entry is removed whether or not its type prefix matched one of the two
                    // casts above.
                    m_PutIntoTimeCur = 0f;
                    mSpecialSummonDic.Remove(nNextSid);
                }
            }
        }

        //判断候选区队列是否能出牌
        if (null != mStandByDic && mStandByDic.Count > 0)
        { 
            // Each branch that removes from mStandByDic breaks straight after, since changing a
            // Dictionary during foreach makes the next MoveNext throw.
            foreach (KeyValuePair<int, BattleSequenceSkillInfo> kvp in mStandByDic)
            { 
                BattleSequenceSkillInfo skillData = kvp.Value;
                int nNextSid = skillData._sid;

                if (skillData._selectType == 0)
                {
                    //判断是否出资源已超
                    if (skillData._utypeMini == 1)
                    {
                        // If the skill is already in mSpecialSummonDic, nothing happens and the
                        // loop goes on, leaving it in the standby queue.
                        if (null != mSpecialSummonDic &&
                   !mSpecialSummonDic.ContainsKey(nNextSid))
                        {
                            // A summon skill is not cast from the standby queue. It moves to
                            // mSpecialSummonDic and is cast from there on a later PutInto call.
                            // Only one skill is moved or cast per PutInto call.
                            mSpecialSummonDic.Add(nNextSid, skillData);
                            mStandByDic.Remove(nNextSid);
                            break;
                        }
                    }
                    else
                    {
                        mHero.ClearDictTroop();
                        int located = skillData._skills_auto_location;
                        bool Break = mHero.SelectTargetObject_Manual(
                            nNextSid, 
                            mHero._skillsMap, 
                            mHero.GetCamp(), 
                            located, false);

                        // A failed target search moves on to the next ready skill instead of
                        // ending the call.
                        if(!Break)
                        {
                            continue;
                        }


                        m_CHeroAI_Parme.nSid = nNextSid;
                        m_CHeroAI_Parme.nCamp = mCamp;
                        Mina.Event.fireOut("onWindEventToLua", "SHOW_SKILL_TEXT", m_CHeroAI_Parme);

                        GameObject mCurGoal = m_battleManager.GetBattlefieldLodgic().GetGoal(mHero.GetCamp());
                        mHero.UseSkill_Hero(nNextSid, ref mCurGoal, null);
                        m_PutIntoTimeCur = 0f;
                        mStandByDic.Remove(nNextSid);
                        break;
                    }
                }
                else
                {
                    //判断是否出资源已超
                    bool IsSuperTake = true;
                    if (skillData._utypeMini == 1)
                    {
                        if (null != mSpecialSummonDic &&
                    !mSpecialSummonDic.ContainsKey(nNextSid))
                        {
                            // This is the same hand-off to mSpecialSummonDic as in the _selectType
                            // 0 branch.
                            mSpecialSummonDic.Add(nNextSid, skillData);
                            mStandByDic.Remove(nNextSid);
                            break;
                        }
                    }
                    else
                    {
                        IsSuperTake = true;
                    }
                    if (!IsSuperTake)
                    {
                        continue;
                    }
                    // Non-summon skills with a nonzero _selectType skip the target search and are
                    // cast at the point UpdateGoalInfo sets.
                    float fRadius = skillData._radius;
                    int nRect = skillData._rect;
                    //更改施法点
                    mHero.UpdateGoalInfo(fRadius, nRect,
                        mHero.GetCamp(), m_PutIntoPosition, false);


                    GameObject mCurGoal = m_battleManager.GetBattlefieldLodgic().GetGoal(mHero.GetCamp());

                    //超能技
                    if (nNextSid / 10000000 * 10000000 == 90000000)
                    {
                        mHero.UseSkill_Hero(nNextSid, ref mCurGoal, null);
                    }
                    //神技
                    if (nNextSid / 10000000 * 10000000 == 70000000)
                    {
                        mHero.UseGodSkill_Hero(nNextSid, ref mCurGoal, null);
                    }
                     
                    m_PutIntoTimeCur = 0f;
                    mStandByDic.Remove(nNextSid);
                    break; 
                }
            }
        }
    }

    /// <summary>
    /// 判断是否出资源已超
    /// </summary>
    /// <param name="modeID"></param>
    /// <returns></returns>
    private bool  JudgeEnoughPerfabs(int modeID, int nCount, int loadMaxCount)
    {
        // Any non-positive argument counts as no limit and passes. A null or empty SupportDic, or
        // a modeID missing from it, also passes.
        if (modeID <= 0 || nCount <= 0 || loadMaxCount <= 0)
        {
            return true;
        }

        bool IsSuperTake = false;

        if (null != m_battleManager.GetBattlefieldLodgic().SupportDic &&
            m_battleManager.GetBattlefieldLodgic().SupportDic.Count > 0)
        {
            if (!m_battleManager.GetBattlefieldLodgic().SupportDic.ContainsKey(modeID))
            {
                IsSuperTake = true;
            }
            else
            {
                int value = m_battleManager.GetBattlefieldLodgic().SupportDic[modeID];

                // The check fails only when the stored count exceeds loadMaxCount * nCount. With
                // _loadMaxCount 3 (passed as 2) and nCount 5, the limit is 10: a value of 10
                // passes and 11 fails.
                if (value <= loadMaxCount * nCount)
                {
                    IsSuperTake = true;
                }
                else
                {
                    IsSuperTake = false;
                }
            }
        }
        else
        {
            return true;
        }

        return IsSuperTake;

    }

    /// <summary>
    /// 用户快捷键操作
    /// </summary>
    public void UserInput_Key()
    {
        // GetKeyDown is true only on the frame H is pressed, and this calls PutInto directly,
        // bypassing the timer and the automation conditions in FixedUpdate.
        if (Input.GetKeyDown(KeyCode.H))
        {
            PutInto();
        }
    }
}
