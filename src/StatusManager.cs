/*
 * Keeps one unit's animation state in step with its game state, using three shared fields: the
 * role state mStatus, the current clip name m_actionName and the action kind mAction, which is
 * always derived from the name by GetAnimation. Play and Change calls set mStatus, record the name
 * through SetCombinationAction, and then drive the Animator either with the integer parameter
 * "state" or by playing a clip directly. When the attribute manager reports skip, the names are
 * still recorded but no clip is played. Coroutines timed in fixed-update steps rename a transition
 * to its skill, play skill endings, and start the simple AI after spawning. Every frame, Update
 * rescales the Animator speed from attack frequency or movement speed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LuaFramework;

public partial class StatusManager : MonoBehaviour
{
    public Animator GetAnimator()
    {
        return ani;
    }

    public float GetAnimatorSpeed()
    {
        return ani.speed;
    }

    public void SetAnimatorSpeed(float value)
    {
        ani.speed = value;
    }
    
    /// <summary>
    /// Writing mAction here does not touch m_actionName, so the two can disagree until the next
    /// SetCombinationAction. The name-and-kind checks further down then give a different answer.
    /// </summary>
    public ROLE_ANIMATION Action
    {        
        get
        {
            return mAction;
        }
        set
        {
            mAction = value;
        }
    }

    #region Unit攻击相关
    public bool GetIsCanAttack()
    {
        return m_isCanAttack;
    }

    public void SetIsCanAttack(bool isCan)
    {
        m_isCanAttack = isCan;
    }
    #endregion

    public string GetActionName()   //读取动作的名称
    {
        return m_actionName;
    }

    //设置动作的名称
    private void SetActionName(string str)
    {
        m_actionName = str;
    }
    /// <summary>
    /// Only the kind is stored; msg is not read.
    /// </summary>
    public void SetAnimation(ROLE_ANIMATION action, string msg) //设置动作
    {
        Action = action;
    }

    /// <summary>
    /// Matching is exact and case-sensitive. A name outside these lists, such as "Attack_4" or
    /// "Idle", gives Nothing, and so do null and the empty string.
    /// </summary>
    public ROLE_ANIMATION GetAnimation(string nActionName)
    {
        if (nActionName == null || nActionName.Length <= 0)
        {
            return ROLE_ANIMATION.Nothing;
        }

        if (nActionName.Equals("Transition") || nActionName.Equals("Transition_1") || nActionName.Equals("Transition_2"))
        {
            return ROLE_ANIMATION.Transition;
        }

        if (nActionName.Equals("Skill") || nActionName.Equals("Skill_1") || nActionName.Equals("Skill_2") || nActionName.Equals("Skill_4") || nActionName.Equals("Skill_5"))
        {
            return ROLE_ANIMATION.Skill;
        }

        if (nActionName.Equals("Skill_End") || nActionName.Equals("Skill_1_End") || nActionName.Equals("Skill_2_End"))
        {
            return ROLE_ANIMATION.Skill_End;
        }

        if (nActionName.Equals("Attack") || nActionName.Equals("Attack_1") || nActionName.Equals("Attack_2") || nActionName.Equals("Attack_3"))
        {
            return ROLE_ANIMATION.Attack;
        }

        return ROLE_ANIMATION.Nothing;
    }
    
    /// <summary>
    /// Roars leaves the default "Idle" in place. Any state without a case, including Default, also
    /// falls through to "Idle".
    /// </summary>
    public string GetActionName(ROLE_STATE status)
    {
        string strStand = "Idle";

        switch (status)
        {
            case ROLE_STATE.FightIdle:
                strStand = "Fightidle";
                break;
            case ROLE_STATE.Show:
                strStand = "Show";
                break;
            case ROLE_STATE.Dead:    //死亡动作
                strStand = "Dead";
                break;
            case ROLE_STATE.Victory:
                strStand = "Victory";
                break;
            case ROLE_STATE.Fail:
                strStand = "Fail";
                break;
            case ROLE_STATE.Born:
                {
                    strStand = "Born";
                }
                break;
            case ROLE_STATE.Roars:
                break;
            case ROLE_STATE.Deaded:
                {
                    strStand = "Deaded";
                }
                break;
            case ROLE_STATE.Knee:
                {
                    strStand = "Knee";
                }
                break;
            default:
                switch (status)
                {
                    case ROLE_STATE.Idle:     //大厅待机动
                        strStand = "Idle";
                        break;
                    case ROLE_STATE.Walk:
                        strStand = "Walk";
                        break;
                    case ROLE_STATE.Run:
                        strStand = "Run";
                        break;
                    default:
                        break;
                }
                break;
        }
        return strStand;
    }

    /// <summary>
    /// Idle, Run, Walk, FightIdle, Show, Victory and Fail go through the Animator integer "state"
    /// set to the enum value. Dead plays its clip directly, and every other state does nothing.
    /// Run, Walk and FightIdle skip the reset to speed 1 because UpdateActionSpeed sets their speed
    /// each frame.
    /// </summary>
    private void SetAction(ROLE_STATE status)
    {
        switch (status)
        {
            case ROLE_STATE.Idle:
                {
                    SetActionSpeed_Unit(1, "default");
                    SetCombinationAction("Idle", "Idle");
                    ani.SetInteger("state", (int)status);
                }
                break;
            case ROLE_STATE.Dead:
                {
                    SetActionSpeed_Unit(1, "default");
                    // With one argument this binds to the single-parameter PlayAction, which plays
                    // the clip unless skip is set.
                    PlayAction(GetActionName(ROLE_STATE.Dead));
                }
                break;
            case ROLE_STATE.Run:
                {
                    SetCombinationAction("Run", "Run");
                    ani.SetInteger("state", (int)status);
                }
                break;
            case ROLE_STATE.Walk:
                {
                    SetCombinationAction("Walk", "Walk");
                    ani.SetInteger("state", (int)status);
                }
                break;
            case ROLE_STATE.FightIdle:
                {
                    SetCombinationAction("Fightidle", "Fightidle");
                    ani.SetInteger("state", (int)status);
                }
                break;
            case ROLE_STATE.Show:
                {
                    SetActionSpeed_Unit(1, "default");
                    SetCombinationAction("Show", "Show");
                    ani.SetInteger("state", (int)status);
                }
                break;
            case ROLE_STATE.Victory:
                {
                    SetActionSpeed_Unit(1, "default");
                    SetCombinationAction("Victory", "Victory");
                    ani.SetInteger("state", (int)status);
                }
                break;
            case ROLE_STATE.Fail:
                {
                    SetActionSpeed_Unit(1, "default");
                    SetCombinationAction("Fail", "Fail");
                    ani.SetInteger("state", (int)status);
                }
                break;
            default:
                break;
        }
    }

    public bool JudgeStatus(ROLE_STATE nStatus)   //判断当前状态
    {
        bool bResult = false;
        if (mStatus == nStatus)
        {
            bResult = true;
        }
        return bResult;
    }

    #region  *** 播放 ***
    /// <summary>
    /// 切换动作
    /// </summary>
    public void ChangeAnimation(string animationName, float delay = 0f)
    {
        // Two arguments bind to the (string, float) overload, because C# prefers the candidate
        // that omits no optional parameter. That overload can schedule the transition-to-skill
        // rename.
        PlayAction(animationName, delay);
		SetAvoidancePriority(mStatus, false);
    }


    public void ChangeAnimation(string animationName, float delay1, float delay2)
    {
        PlayAction(animationName, delay1, delay2);
        SetAvoidancePriority(mStatus, false);
    }
    #endregion

    /// <summary>
    /// 切换状态
    /// </summary>
    public void ChangeAction(ROLE_STATE status, bool isPlayAction = true)
    {
        // mStatus is set before either branch, so the state changes even when nothing is played.
        mStatus = status;
        if (!m_AttributeManager.GetSkip() && isPlayAction == true)
        {
            SetAction(mStatus);
        }
        else
        {
            // With skip set or isPlayAction false, only the names change, and the recorded name is
            // taken from the state. PlayDead(false), for example, leaves the name "Dead" with kind
            // Nothing.
            SetCombinationAction(GetActionName(mStatus), m_actionName);
        }
    }

    public void SetCombinationAction(string str, string msg)
    {
        // The name is set first, then the action kind is derived from it. Names outside the
        // Transition, Skill, Skill_End and Attack lists map to Nothing, which the idle
        // and born checks rely on.
        SetActionName(str);
        SetAnimation(GetAnimation(str), msg);
    }

    
    //设置当前是否可以寻路找怪
    public bool CanFindPathTarget()
    {
        // "Run" passes whatever the kind is. "Fightidle" and "Walk" always get kind Nothing when
        // set through SetCombinationAction, so they fail only if mAction was written directly.
        if (m_actionName.Equals("Run") || ((m_actionName.Equals("Fightidle") || m_actionName.Equals("Walk")) && mAction == ROLE_ANIMATION.Nothing))
        {
            return true;
        }
        return false;
    }

    //技能移动
    public bool CanFindPathTargetSkillMove()
    {
        // Plain "Transition" passes on its name alone. The other names also need kind Skill or
        // Skill_End. Because SetCombinationAction gives "Transition_1" and "Transition_2" the kind
        // Transition, those two pass only after mAction is changed separately.
        if (m_actionName.Equals("Transition") || ((m_actionName.Equals("Transition_1") || m_actionName.Equals("Transition_2") || m_actionName.Equals("Skill") || m_actionName.Equals("Skill_1") || m_actionName.Equals("Skill_2") || m_actionName.Equals("Skill_4") || m_actionName.Equals("Skill_5") || m_actionName.Equals("Skill_End") || m_actionName.Equals("Skill_1_End") || m_actionName.Equals("Skill_2_End")) && (mAction == ROLE_ANIMATION.Skill || mAction == ROLE_ANIMATION.Skill_End)))
        {
            return true;
        }

        return false;
    }
    public bool IsSkillEndAction()
    {
        // Both checks are needed because the kind can be set apart from the name through Action or
        // SetAnimation.
        if (m_actionName.Equals("Skill_End") || m_actionName.Equals("Skill_1_End") || m_actionName.Equals("Skill_2_End"))
        {
            if (mAction == ROLE_ANIMATION.Skill_End)
            {
                return true;
            }
        }
        return false;
    }

    #region *** 动画状态 ***

    //1.判断角色是否在进行普通攻击动作
    public bool isInAction()
    {
        // The name must be one of the four attack clips, and the kind must also be Attack.
        bool bIsIn = false;
        if (m_actionName != null && m_actionName.Length > 0)
        {
            //1.1攻击动作的细分1
            if (mAction == ROLE_ANIMATION.Attack)
            {
                if (m_actionName.Equals("Attack") || m_actionName.Equals("Attack_1") || m_actionName.Equals("Attack_2") || m_actionName.Equals("Attack_3"))
                {//攻击动作：0，1，2，3，4
                    bIsIn = true;
                }
            }
        }
        return bIsIn;
    }


    /// <summary>
    /// 是否在播放技能序列
    /// </summary>
    public bool isInSequenceSkill()
    {
        bool isIn = false;
        if (m_actionName != null && m_actionName.Length > 0)
        {
            // Covers the whole chain from transition through skill to skill end, requiring both a
            // listed kind and a listed name.
            if (mAction == ROLE_ANIMATION.Transition || mAction == ROLE_ANIMATION.Skill || mAction == ROLE_ANIMATION.Skill_End)
            {
                if (m_actionName.Equals("Transition") || m_actionName.Equals("Transition_1") || m_actionName.Equals("Transition_2") || m_actionName.Equals("Skill") || m_actionName.Equals("Skill_1") || m_actionName.Equals("Skill_2") || m_actionName.Equals("Skill_4") || m_actionName.Equals("Skill_5") || m_actionName.Equals("Skill_End") || m_actionName.Equals("Skill_1_End") || m_actionName.Equals("Skill_2_End"))
                {
                    isIn = true;
                }
            }
        }
        return isIn;
    }

    public bool isInBornAction()
    {
        bool bIsIn = false;
        if (m_actionName != null && m_actionName.Length > 0)
        {
            // "Born" is not in any GetAnimation list, so it is recorded with kind Nothing. That is
            // the kind this check expects.
            if (mAction == ROLE_ANIMATION.Nothing)
            {
                if (m_actionName.Equals("Born"))
                {
                    bIsIn = true;
                }
            }
        }
        return bIsIn;
    }
    public bool isRoarsNameAction()
    {
        bool flag = false;
        // Compares only the name. m_actionName is read here without a null check, unlike the
        // checks around it.
        if(m_actionName.Equals("Roars"))
        {
            flag = true;
        }

        return flag;
    }

    //2.判断角色是否在进行普通技能起手动作
    public bool isInTransition()
    {
        bool bIsIn = false;
        if (m_actionName != null && m_actionName.Length > 0)
        {
            // Unlike isInSequenceSkill, this and isInSkilling look only at the name and ignore
            // mAction.
            if (m_actionName.Equals("Transition") || m_actionName.Equals("Transition_1") || m_actionName.Equals("Transition_2"))
            {
                bIsIn = true;
            }
        }
        return bIsIn;
    }

    //3.判断角色是否在进行技能动作
    public bool isInSkilling()
    {
        bool bIsIn = false;
        if (m_actionName != null && m_actionName.Length > 0)
        {
            if (m_actionName.Equals("Skill") || m_actionName.Equals("Skill_1") || m_actionName.Equals("Skill_2") || m_actionName.Equals("Skill_4") || m_actionName.Equals("Skill_5"))
            {
                bIsIn = true;
            }
        }
        return bIsIn;
    }
    #endregion

    #region *** 设置动作名  ***
    IEnumerator SetActionName_IE(string actionName, float delay)
    {
        // Steps are counted in fixed-update ticks. For example, a delay of 0.05 with a fixed step
        // of 0.02 gives 2 whole steps. The remainder 0.01 is non-negative, so one more step is
        // added, making 3 waits.
        float curDelatyTime = Time.fixedDeltaTime;
        int count = (int)(delay / curDelatyTime);
        int countFlag = (delay % curDelatyTime) >= 0 ? 1 : 0;
        count = countFlag == 1 ? count + 1 : count;

        for (int i = 0; i < count; i++)
        {
            yield return Yielders.FixedUpdate;
        }
        // After the wait, the rename happens only if a transition is still the current action. If
        // another action replaced it meanwhile, the coroutine ends without effect. Only the names
        // change here; no clip is played.
        if (m_actionName.EndsWith("Transition") || m_actionName.EndsWith("Transition_1") || m_actionName.EndsWith("Transition_2"))
        {
            if (mAction == ROLE_ANIMATION.Transition || mAction == ROLE_ANIMATION.Skill || mAction == ROLE_ANIMATION.Skill_End)
            {
                SetCombinationAction(actionName, actionName);
            }
        }
    }
    #endregion

    //设置避让优先级
    public void SetAvoidancePriority(ROLE_STATE nStatus, bool nForceMove)
    {
    }

    /// <summary>
    /// Idle is not in this list, so an idle unit reports false.
    /// </summary>
    public bool UnitIsStop() //判断是否停止
    {
        if (mStatus == ROLE_STATE.Default || mStatus == ROLE_STATE.Dead || mStatus == ROLE_STATE.Show || mStatus == ROLE_STATE.FightIdle|| mStatus == ROLE_STATE.Victory || mStatus == ROLE_STATE.Fail)
        {
            return true;
        }
        return false;
    }

    public bool UnitIsRun() //判断是否在跑动
    {
        if (mStatus == ROLE_STATE.Walk || mStatus == ROLE_STATE.Run)
        {
            return true;
        }
        return false;
    }

    #region  *** 播放协同  ***
    private IEnumerator PlayAction_IE(string animantionName, float delay)
    {
        int delayFixedCount = 0;
        // Yielders.GetFixedUpdateCount fills in the number of fixed steps for the delay.
        // PlayFightIdleIE and BornAnimationCallback use the same pattern.
        Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
        for (int i = 0; i < delayFixedCount; i++)
        {
            yield return Yielders.FixedUpdate;
        }
        // This binds to the single-argument overload, so the clip really plays unless skip is set.
        PlayAction(animantionName);
    }
    #endregion

    #region *** for Lua 自由播放动作接口，并无任何判定 ***

    public void PlayAction(string animantionName)
    {
        // A null name and the literal text "null" are both ignored, so nothing about the state
        // changes.
        if (animantionName == null || animantionName.Equals("null"))
        {
            return;
        }
        // The names are recorded before the skip check, so a skipped unit still reports the action
        // it would be playing.
        SetCombinationAction(animantionName, animantionName);
        if (m_AttributeManager.GetSkip())
            return;
        //动画状态机播放某动作
        ani.Play(animantionName);
    }

    //自由播放某动画，仅仅修改动作名，不改变idle和fightidle动作状态
    public void PlayAction(string animantionName, float delay = 0f)
    {
        if (animantionName == null || animantionName.Equals("null"))
        {
            return;
        }

        if (!m_AttributeManager.GetSkip())
        {
            SetCombinationAction(animantionName, animantionName);
            //动画状态机播放某动作
            ani.Play(animantionName);
        }
        else
        {
            SetCombinationAction(animantionName, animantionName);
        }

        // Only the three transition names with a positive delay schedule the rename to their
        // skill. Any other name or delay just plays the clip.
        if (animantionName == "Transition" && delay > 0)
        {
            StartCoroutine(SetActionName_IE("Skill", delay));
        }
        else if (animantionName == "Transition_1" && delay > 0)
        {
            StartCoroutine(SetActionName_IE("Skill_1", delay));
        }
        else if (animantionName == "Transition_2" && delay > 0)
        {
            StartCoroutine(SetActionName_IE("Skill_2", delay));
        }
    }

    public void PlayAction(string animantionName, float delay1 = 0f, float delay2 = 0f)
    {
        if (animantionName == null || animantionName.Equals("null"))
        {
            return;
        }
        if (!m_AttributeManager.GetSkip())
        {
            SetCombinationAction(animantionName, animantionName);
            //动画状态机播放某动作
            ani.Play(animantionName);
        }
        else
        {
            SetCombinationAction(animantionName, animantionName);
        }

        // Both delays must be positive. For example, "Transition" with delay1 0.3 and delay2 0.5
        // is renamed to "Skill" at 0.3, and "Skill_End" is played at 0.8. Both coroutines start
        // now, so the second is given the sum of the delays.
        if (animantionName == "Transition" && delay1 > 0 && delay2 > 0)
        {
            StartCoroutine(SetActionName_IE("Skill", delay1));
            StartCoroutine( PlayAction_IE("Skill_End", delay2 + delay1));
        }
        else if (animantionName == "Transition_1" && delay1 > 0 && delay2 > 0)
        {
            StartCoroutine(SetActionName_IE("Skill_1", delay1));
            StartCoroutine(PlayAction_IE("Skill_1_End", delay2 + delay1));
        }
        else if (animantionName == "Transition_2" && delay1 > 0 && delay2 > 0)
        {
            StartCoroutine(SetActionName_IE("Skill_2", delay1));
            StartCoroutine(PlayAction_IE("Skill_2_End",  delay2 + delay1));
        }
    }
    #endregion

    #region  *** .播放　接口 ***
    public bool PlayIdle()     //待机　空闲状态
    {
        ChangeAction(ROLE_STATE.Idle, true);
        return true;
    }
    //1.1.准备战斗
    public bool PlayFightIdle(bool iForce = false)
    {
        // The forced path sets the state directly and plays the clip by name instead of setting
        // the Animator "state" integer. It also skips the reset to speed 1 that SetAction applies
        // for some states.
        if (!iForce)
        {
            ChangeAction(ROLE_STATE.FightIdle, true);
        }
        else
        {
            mStatus = ROLE_STATE.FightIdle;
            ChangeAnimation(GetActionName(ROLE_STATE.FightIdle), 0f);
        }
        return true;
    }

    public bool PlayBorn()
    {
        // All times are measured from this call. For example, with a Born clip of 1.2 and a
        // Fightidle clip of 0.8, fight idle starts at 1.3 and the AI starts at 1.7. Without a Born
        // clip, fight idle starts at 0.1.
        float effectDelayTime = 0.1f;
        if (mAniClipsTimeDic != null)
        {
            if (mAniClipsTimeDic.ContainsKey(GetActionName(ROLE_STATE.Born)))
            {
                mStatus = ROLE_STATE.Born;
                ChangeAnimation(GetActionName(mStatus), 0f);
                effectDelayTime += mAniClipsTimeDic[GetActionName(ROLE_STATE.Born)];
            }
        }
        // This is started even when there is no Born clip, so every spawn ends in fight idle.
        StartCoroutine(PlayFightIdleIE(effectDelayTime));

        if (mAniClipsTimeDic != null)
        {
            if (mAniClipsTimeDic.ContainsKey(GetActionName(ROLE_STATE.FightIdle)))
            {
                // Adds half the Fightidle clip length, so the AI waits until partway into fight
                // idle.
                effectDelayTime += mAniClipsTimeDic[GetActionName(ROLE_STATE.FightIdle)] * 0.5f;
            }
        }

        StartCoroutine(BornAnimationCallback(effectDelayTime));
        return true;
    }

    IEnumerator PlayFightIdleIE(float delay)
    {
        int delayFixedCount = 0;
        Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
        for (int i = 0; i < delayFixedCount; i++)
        {
            yield return Yielders.FixedUpdate;
        }
        PlayFightIdle(true);
    }

    IEnumerator BornAnimationCallback(float delay)
    {
        int delayFixedCount = 0;
        Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
        for (int i = 0; i < delayFixedCount; i++)
        {
            yield return Yielders.FixedUpdate;
        }
        // Looks up SimpleAI on the unit only after the wait, so a component added during the delay
        // is still found.
        if (mUnit != null)
        {
            var ai = mUnit.GetComponent<SimpleAI>();
            if (ai != null)
            {
                ai.SetSimpleAiIsStart(true);
            }
        }
    }
    public bool PlayVictory()
    {
        ChangeAction(ROLE_STATE.Victory, true);

        return true;
    }

    public bool PlayFail()
    {
        SetActionSpeed_Unit(1, "default");
        ChangeAction(ROLE_STATE.Fail, true);
        return true;
    }
    /// <summary>
    /// Plays the clip without recording its name or kind, and time is not read. The name checks
    /// above therefore keep describing the previous action.
    /// </summary>
    public bool PlayAnimation(float time, string animantionName)
    {
        if (animantionName == null || animantionName.Equals("null"))
        {
            return false;
        }
        ani.Play(animantionName);
        return true;
    }

    public bool PlayRun(MoveType nMoveType, uint uid, bool isRefershRovAI = true)
    {
        // A run can start only from FightIdle or Walk. From any other state this returns false and
        // nothing changes.
        if (mStatus == ROLE_STATE.FightIdle || mStatus == ROLE_STATE.Walk)
        {
            // A kind other than Nothing here is logged as an error, but the switch to Run still
            // goes ahead.
            if (mAction != ROLE_ANIMATION.Nothing) //当前动作不是待机状态  
            {
                Debug.LogError("--------------------ActionName:" + GetActionName() + " AniMation:" + GetAnimation(GetActionName())
                                 + " moveType：" + nMoveType + " UID:" + uid);
                Debug.Log("------------------");
            }

            ChangeAction(ROLE_STATE.Run, true);
            return true;
        }
        return false;
    }
    //普通攻击
    public bool PlayAttack(CUnit unit, bool iCase, int nSelect)
    {
        // With one argument this binds to the single-parameter PlayAction. The unit, iCase and
        // nSelect arguments are not read.
        PlayAction("Attack");
        SetAvoidancePriority(mStatus, false);
        return true;
    }

    public bool PlayAttack(CUnit unit, bool iCase, int nSelect, string attack_name)
    {
        PlayAction(attack_name);
        SetAvoidancePriority(mStatus, false);
        return true;
    }

    public void StopAction(string message, bool isCompel = false)
    {
        if (!isCompel)
        {
            ChangeAction(ROLE_STATE.FightIdle, true);
        }
        else
        {
            // The forced path plays the clip even when skip is set, and it leaves mStatus
            // unchanged.
            ani.Play(GetActionName(ROLE_STATE.FightIdle));
            SetCombinationAction(GetActionName(ROLE_STATE.FightIdle), GetActionName(ROLE_STATE.FightIdle));

            SetAvoidancePriority(ROLE_STATE.FightIdle, false);
        }
    }

    public void PlayDead(bool isPlayAction = true)
    {
        float fMaxSpeed = m_AttributeManager.GetMaxSpeed();
        // Movement speed is zeroed, keeping the current maximum, before the death state is
        // entered.
        m_AttributeManager.SetSpeed(0.0f, fMaxSpeed);

        SetActionSpeed_Unit(1, "Dead");
        ChangeAction(ROLE_STATE.Dead, isPlayAction);
    }

    public void SetActionSpeed_Unit(float speed, string msg)
    {
        // The comparison is with the attribute manager's stored value, not with ani.speed. A speed
        // written through SetAnimatorSpeed is therefore not overwritten by a call that matches the
        // stored value. msg is not read.
        if (m_AttributeManager.GetActionSpeed() != speed)
        {
            m_AttributeManager.SetActionSpeed(speed);
            if(ani != null)
            {
                ani.speed = speed;
            } 
        }
    }


    #endregion

    void Awake()
    {
        // The managers and Animator are taken from the CUnit on the same object. If there is none,
        // they stay unset until Start tries again.
        mUnit = transform.GetComponent<CUnit>();
        //获取属性管理器组件并赋值
        if (mUnit != null)
        {
            m_AttributeManager = mUnit.GetAttributeManager();
            m_providerMgr = mUnit.ProviderMgr;
            m_InitiativenessManager = mUnit.GetInitiativenessManager();
            ani = mUnit.transform.GetComponent<Animator>();
        }

        if (mAniClipsTimeDic == null)
        {
            mAniClipsTimeDic = new Dictionary<string, float>();
        }
        else
        {
            mAniClipsTimeDic.Clear();
        }

        if (ani != null)
        {
            RuntimeAnimatorController animac = ani.runtimeAnimatorController;
            if (animac != null)
            {
                AnimationClip[] aniClipsArr = animac.animationClips;
                if (aniClipsArr != null)
                {
                    for (int i = 0; i < aniClipsArr.Length; i++)
                    {
                        AnimationClip aniClip = aniClipsArr[i];
                        // The dictionary maps each clip name to its length. When a name appears
                        // twice, the later clip's length wins. PlayBorn reads these lengths.
                        if (mAniClipsTimeDic.ContainsKey(aniClip.name))
                        {
                            mAniClipsTimeDic[aniClip.name] = aniClip.length;
                        }
                        else
                        {
                            mAniClipsTimeDic.Add(aniClip.name, aniClip.length);
                        }
                    }
                }
            }
        }

        // Starts the unit with the name "Idle" and kind Nothing, so the name checks have a value
        // from the first frame.
        SetCombinationAction(GetActionName(ROLE_STATE.Idle), "Awake");
    }

    void Start()
    {
        // Fills in only what Awake could not get, for example components attached after Awake ran.
        if (mUnit != null)
        {
            if (m_providerMgr == null)
            {
                m_providerMgr = mUnit.ProviderMgr;
            }
            if (m_AttributeManager == null)
            {
                m_AttributeManager = mUnit.GetAttributeManager();
            }
            if (m_InitiativenessManager == null)
            {
                m_InitiativenessManager = mUnit.GetInitiativenessManager();
            }
            if (ani == null)
            {
                ani = mUnit.transform.GetComponent<Animator>();
            }
        }
    }

    void UpdateActionSpeed()
    {
        if (ani == null)
        {
            return;
        }

        ROLE_STATE curStatus = mStatus;
        switch (curStatus)
        {
            case ROLE_STATE.FightIdle:
                {
                    bool isSkillActing = isInSequenceSkill();
                    // In fight idle, the speed stays 1 while a skill sequence plays, unless the
                    // current skill is the common one. Otherwise it follows attack frequency.
                    int skillIdCur = m_InitiativenessManager.GetSkillIDCur();
                    bool isCommonSkilling = m_InitiativenessManager.iCommonSkill_Additioning(skillIdCur);
                    if (isSkillActing && !isCommonSkilling)
                    {
                        SetActionSpeed_Unit(1, "default");
                    }
                    else
                    {
                        int _cdtime = m_InitiativenessManager.GetCommonSkill()._cd;
                        int _ext = m_InitiativenessManager._commonAtkOffsetExt;
                        int _cd = (int)(BattleAlgorithm.GetAttactFrequency(_cdtime, _ext) * 1000);
                        // The speed is the base common-attack CD divided by the frequency in
                        // thousandths. For example, a base CD of 1000 and a frequency of 0.5 give
                        // a _cd of 500 and a speed of 2.
                        float _speed = (m_InitiativenessManager.GetBaseCommonAtkCD() * 1f) / _cd;
                        SetActionSpeed_Unit(_speed, "Fightidle");
                    }
                }
                break;
            case ROLE_STATE.Walk:
            case ROLE_STATE.Run:
                {
                    float unitSpeed = m_AttributeManager.GetSpeed();
                    // A negative update speed is clamped to 0, and a non-positive unit speed is
                    // replaced by 0.1. For example, a unit speed of 2 and an update speed of 3
                    // give an animation speed of 1.5.
                    float updateSpeed = m_AttributeManager.GetSpeed_Update() <= 0 ? 0 : m_AttributeManager.GetSpeed_Update();
                    unitSpeed = unitSpeed <= 0 ? 100 * 0.001f : unitSpeed;
                    float speed = updateSpeed / unitSpeed;
                    SetActionSpeed_Unit(speed, "Walk,Run");
                }

                break;
            default:
                SetActionSpeed_Unit(1, "default");
                break;
        }
    }

    public void SetAniBrekIn(bool status)
    {
        // Sets the Animator bool "breakIn". ani is used without a null check.
        ani.SetBool("breakIn", status);
    }

    void Update()
    {
        // Runs every frame, so any Animator speed set elsewhere is recomputed here according to
        // the current state.
        UpdateActionSpeed();
    }
}
