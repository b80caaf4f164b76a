/*
 * Drives the unit's NavMeshAgent, re-deciding on each fixed step from the registered unit's state
 * whether it is enabled, its avoidance priority, its radius and its obstacle avoidance quality.
 * OnRegisterCUnit must supply the unit, and Init must find or add the agent, before FixedUpdate
 * reads Radius. After each enable, these updates wait about 1.5 seconds, except that a near-zero
 * radius is grown first. The class also offers movement helpers, a forward edge test and a
 * camp-based area mask.
 */
using UnityEngine;
using System;
using LuaFramework;
using UnityEngine.AI;

public partial class UnitNavMeshController : MonoBehaviour, IBattleProvider
{
    public float Radius
    {
        get { return mNavMeshAgent.radius; }
        set { mNavMeshAgent.radius = value; }
    }
    /// <summary>
    /// The setter inverts the value: the agent gets the maximum minus the value, clamped at 0. A
    /// larger value therefore gives a lower avoidancePriority, which Unity treats as more
    /// important. Example: with a maximum of 50, value 20 gives 30 and value 60 gives 0.
    /// </summary>
    public int Priortiy
    {
        get { return mNavMeshAgent.avoidancePriority; }
        set { mNavMeshAgent.avoidancePriority = (mMaxPriortiyValue - value) <= 0 ? 0 : (mMaxPriortiyValue - value); }
    }


   void FixedUpdate()
	{
		if (m_unit == null)
		{
			return;
		}

        // A near-zero radius on a living unit is only grown on this step; nothing else runs until
        // the radius passes 0.01.
        if (Radius <= 0.01f && !m_unit.UnitIsDead())
        {
            UpdareNavRadius();
            return;
        }
        
        // Inside FixedUpdate, Time.deltaTime is the fixed step, so this counts physics time since
        // OnEnable.
        if (mCurDelayUpdate <= mDelayUpdate)
        {
            mCurDelayUpdate += Time.deltaTime;
            return;
        }

        // A leader value of 5 keeps the agent closed and skips every later check.
        if (m_unit.GetAttributeManager().GetLeader() == 5)
        {//召回
            if (mCurIsOpen)
            {
                Close();
            }
            return;
        }

        CheckIsOpen();
        CheckAndSetPriortiyValue();
        UpdareNavRadius();
        UpdateObsQuality();
    }

    /// <summary>
    /// The first matching rule wins: death and the TD lifetime test override the loading flag, and
    /// loading overrides hiding, dash states and standing.
    /// </summary>
    void CheckIsOpen()
    {
        if (m_unit.UnitIsDead() )
        {//死亡状态
            if (mCurIsOpen)
            {
                Close();
            }
            return;
        }

        // Closes camp 1 units whose lifetime is -100 or lower. Example: -100 gives 0 <= 0.00001
        // and closes, while -99 gives 1 and does not.
        if( BattleResourcesManager.Instance != null 
            && BattleResourcesManager.Instance.BattleType == BattleType.TDMode 
            && m_unit.GetAttributeManager().GetCamp() == 1 && m_unit.GetAttributeManager().GetLifeTime() + 100f <= 0.00001f)
        {//塔防模式
            if (mCurIsOpen)
            {
                Close();
            }
            return;
        }

        // Init sets this flag; until SetIsReading(false) is called, only the two rules above can
        // change the agent's state.
        if (mIsReading)
        {//加载加载中
            return;
        }
        
        if (m_unit.Aerially() || m_unit.Unit_Hide())
        {
            if (mCurIsOpen)
            {
                Close();
            }
            return;
        }

        if (m_unit.m_SudenStrike || m_unit.m_assault || m_unit.m_jump)
        {//突袭 冲锋 跳跃
            if (!mCurIsOpen)
            {
                Open();
            }
            return;
        }

        // The agent is disabled for a standing unit and enabled in any other state except Born,
        // which matches neither rule and leaves it as it is.
        if ( mNavMeshAgent.enabled && m_unit.GetStatusManager().mStatus == ROLE_STATE.Stand && m_unit.GetStatusManager().mStatus != ROLE_STATE.Born)
        {//关闭碰撞
            Close();
            return;
        }

        if (!mNavMeshAgent.enabled && m_unit.GetStatusManager().mStatus != ROLE_STATE.Stand && m_unit.GetStatusManager().mStatus != ROLE_STATE.Born)
        {//打开碰撞
            Open();
            return;
        }      

    }

    /// <summary>
    /// Rules are checked in order: assault gets the maximum (agent priority 0), smoke or stealth
    /// gets the minimum, a sudden strike gets its own value, and any other unit gets the stop or
    /// move collision value depending on its state.
    /// </summary>
    void CheckAndSetPriortiyValue()
    {
        if (m_unit == null)
        {
            return;
        }

        if (m_unit.UnitIsDead())
        {
            return;
        }

        if (m_unit.m_assault)
        {
            Priortiy = mMaxPriortiyValue;
            return;
        }

        if (m_unit.m_raid || m_unit.m_ghost)//烟雾 隐身
        {
            Priortiy = mMinPriortiyValue;
            return;
        }

        if (m_unit.m_SudenStrike)//突袭
        {
            // When either configured collision value exceeds the sudden-strike value, the extended
            // value is used instead.
            if (m_unit.GetAttributeManager().GetMoveCollision() > mSudenStrikePriortiy || m_unit.GetAttributeManager().GetStopCollision() > mSudenStrikePriortiy)
            {
                Priortiy = mSudenStrikePriortiyExt;
            }
            else
            {
                Priortiy = mSudenStrikePriortiy;
            }

            return;
        }

        // Idle, dead, show, victory and fail states, and any unit that HeroCanAttack last marked
        // as in range, use the stop-collision value.
        if (m_unit.GetStatusManager().mStatus == ROLE_STATE.Stand || m_unit.GetStatusManager().mStatus == ROLE_STATE.Dead
           || m_unit.GetStatusManager().mStatus == ROLE_STATE.Show || m_unit.GetStatusManager().mStatus == ROLE_STATE.FightIdle
           || m_unit.GetStatusManager().mStatus == ROLE_STATE.Victory || m_unit.GetStatusManager().mStatus == ROLE_STATE.Fail
           || m_unit.GetStatusManager().GetIsCanAttack())
        {

            Priortiy = m_unit.GetAttributeManager().GetStopCollision();
        }
        else
        {

            Priortiy = m_unit.GetAttributeManager().GetMoveCollision();
        }          
    }

    void Awake()
    {

    }

    void OnEnable()
    {
        mDelayUpdate = 1.5f;
        mCurDelayUpdate = 0.0f;
    }

    /// <summary>
    /// The agent counts as open and loading is on until SetIsReading(false); an existing agent is
    /// kept.
    /// </summary>
    public void Init()
    {
        if (mNavMeshAgent == null)
        {
            InitNavmeshComponent();
        }
        mPreIsStop = false;
        mCurIsOpen = true;
        mPreIsSpecialStatus = false;
        mIsReading = true;
    }

    public void InitNavmeshComponent()
    { 
        // Reuses an agent already on the unit's object, or adds one.
        mNavMeshAgent = m_unit.gameObject.transform.GetComponent<NavMeshAgent>();
        if (mNavMeshAgent == null)
        {
            mNavMeshAgent = m_unit.gameObject.AddComponent<NavMeshAgent>();
        }
    }

    public void Open()
    {
        if (mNavMeshAgent == null)
        {
            InitNavmeshComponent();
        }
        mCurIsOpen = true;
        mNavMeshAgent.enabled = true;
       
    }
    public void Close()
    {
        if (mNavMeshAgent == null)
        {
            InitNavmeshComponent();
        }

        mCurIsOpen = false;
        mNavMeshAgent.enabled = false;
    }

    public void SetIsReading(bool isReading)
    {
        mIsReading = isReading;
    }

    public void OnInitProvider()
    {
    }

    public void UpdateProvider()
    {
    }

    public void OnRegisterCUnit(CUnit _unit)
    {
        m_unit = _unit;
    }

    /// <summary>
    /// The radius grows by 0.01 per call until it reaches the collision radius, then snaps to it;
    /// from 0.3 toward 0.5 this takes about 20 steps. A jump pins it at 0.001, which keeps
    /// FixedUpdate on its early branch until the jump ends. A suppressed unit keeps its current
    /// radius.
    /// </summary>
    void UpdareNavRadius()
    {
        if (m_unit.UnitIsDead() )
        {
            return;
        }

        if (m_unit.m_jump)
        {
            Radius = 0.001f;
            return;
        }
        if(!m_unit.Suppress())
        {
            float collisionRadius = m_unit.GetAttributeManager().GetCollisionRadius();
            if (Radius >= collisionRadius)
            {
                Radius = collisionRadius;
            }
            else
            {
                Radius += 0.01f;
            }
        }
    }

    void UpdateObsQuality()
    {
        if (m_unit.UnitIsDead())
        {
            return;
        }

        if (mNavMeshAgent == null)
        {
            InitNavmeshComponent();
        }

        // Smoke and stealth units move without avoiding other agents.
        if (m_unit.m_raid || m_unit.m_ghost)
        {
            mNavMeshAgent.obstacleAvoidanceType = ObstacleAvoidanceType.NoObstacleAvoidance;
        }
        else
        {
            mNavMeshAgent.obstacleAvoidanceType = ObstacleAvoidanceType.HighQualityObstacleAvoidance;
        }
    }

    /// <summary>
    /// Returns true when a navmesh raycast from the agent to a point two radii ahead hits
    /// something, such as a mesh edge. Example: a radius of 0.5 probes 1 unit forward.
    /// </summary>
    public bool CheckForwardNavmeshEdge()
    {
        if (mNavMeshAgent == null || !mNavMeshAgent.isActiveAndEnabled)
        {
            return false;
        }
        Vector3 dest = m_unit.gameObject.transform.position;
        Quaternion quaternion = m_unit.transform.rotation;
        Vector3 forwardVec = quaternion * Vector3.forward;
        forwardVec.Normalize();
        dest += (forwardVec * (mNavMeshAgent.radius*2));
        NavMeshHit navHit;
        mNavMeshAgent.Raycast(dest, out navHit);
        if (navHit.hit)
        {
            return true;
        }

        return false;
    }

    public void MovetTo(Vector3 targetPos, float speed)
    {
        if (mNavMeshAgent == null)
        {
            return;
        }

        if (!mNavMeshAgent.isActiveAndEnabled)
        {
            return;
        }
        if (!mNavMeshAgent.isOnNavMesh)
        {
            return;
        }
        // A new target briefly stops the agent, which is restarted just below.
        if (mMoveTargetPos != targetPos)
        {
            mMoveTargetPos = targetPos;
            mNavMeshAgent.isStopped = true;
        }

        if (mNavMeshAgent.isStopped)
        {
            mNavMeshAgent.isStopped = false;
        }

        mNavMeshAgent.speed = speed;
        // Speed and destination are reapplied on every call, even when the target is unchanged.
        mNavMeshAgent.SetDestination(mMoveTargetPos);

        // Near the end of the path, the unit is turned to face the target.
        if (mNavMeshAgent.remainingDistance <= 0.1f)
        {
            m_unit.UpdateTransformRotation(mMoveTargetPos);
        }
    }

    public void StopRun()
    {
        if (mNavMeshAgent == null)
        {
            return;
        }

        if (!mNavMeshAgent.isActiveAndEnabled)
        {
            return;
        }

        if (!mNavMeshAgent.isStopped)
        {
            mNavMeshAgent.isStopped = true;
        }
            
    }

    public void SetUnitCamp(int nCamp)
    {
        if (mNavMeshAgent != null)
        {
            // The mask comes from the unit's own camp in the attribute manager: camp 2 in TD mode
            // gets a fixed single-bit mask, and -1 allows every area.
            if (BattleResourcesManager.Instance.BattleType == BattleType.TDMode && m_unit.GetAttributeManager().GetCamp() == 2)
            {
                mNavMeshAgent.areaMask = 8;
            }
            else
            {
                mNavMeshAgent.areaMask = -1;
            }
        }
    }

    public void SetNavmeshAgentPos(Vector3 targetPosition)
    {
        if (mNavMeshAgent != null && mNavMeshAgent.isActiveAndEnabled)
        {
            // Sets the agent's simulated position to the given absolute position.
            mNavMeshAgent.nextPosition = targetPosition;
        }
    }
}
