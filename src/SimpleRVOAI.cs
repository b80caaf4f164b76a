/*
 * Wraps the RVOController on the same object so that its avoidance settings and movement target
 * can be set through properties and SetTarget. Awake sets the agent's defaults, Start turns on its
 * debug drawing, and OnRegisterCUnit keeps the unit this provider serves.
 */
using UnityEngine;
using Pathfinding;
using Pathfinding.RVO;
using LuaFramework;

public partial class SimpleRVOAI : MonoBehaviour,LuaFramework.IBattleProvider
{

    /// <summary>
    /// Each property below reads and writes the matching RVOController field directly, so it relies
    /// on controller having been fetched in Awake.
    /// </summary>
    public int ForceMovePriority
    {
        get { return controller.forcePriority; }
        set { controller.forcePriority = value; }
    }

    public bool IsNobodyCanPush
    {
        get { return controller.isNobodyCanMove; }
        set { controller.isNobodyCanMove = value; }
    }

    public bool IsPassAnything
    {
        get { return controller.isPass; }
        set { controller.isPass = value; }
    }

    public float Priority
    {
        get { return controller.priority; }
        set { controller.priority = value; }
    }
    public float Radius
    {
        get { return controller.radius; }
        set { controller.radius = value; }
    }

    public int MaxNeighbours
    {
        get { return controller.maxNeighbours; }
        set { controller.maxNeighbours = value; }
    }
    public float AgentTimeHorizon
    {
        get { return controller.agentTimeHorizon; }
        set { controller.agentTimeHorizon = value; }
    }

    public bool Locked
    {
        get { return controller.locked; }
        set { controller.locked = value; }
    }

    void Awake()
    {
        speed = 0f;
        IsForceMove = false;
        controller = GetComponent<RVOController>();
        // Defaults: a look-ahead horizon of 10 and up to ten neighbours.
        controller.agentTimeHorizon = 10;
        controller.maxNeighbours = 10;
        ForceMovePriority = 0;
        mStopTime = 0f;
    }
    // Use this for initialization
    void Start()
    {
        controller = GetComponent<RVOController>();
        controller.rvoAgent.DebugDraw = true;
    }

    /**
	 * 设置角色的目标点
	 */
    public void SetTarget(Vector3 pos, float mixSpeed = 0, float maxSpeed = 10)
    {
        // A mixSpeed under 0.001 counts as unset. With the default 0, the stored speed is used
        // instead, and Awake sets that to 0.
        if (mixSpeed < 0.001f)
        {
            mixSpeed = this.speed;
        }
        if (null != controller)
        {
            controller.SetTarget(pos, mixSpeed, maxSpeed);
            // targetPos is recorded only when the target was actually passed to the controller.
            targetPos = pos;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// 后执行的update
    /// </summary>
    void LateUpdate()
    {
    }

    public void OnInitProvider()
    {
    }

    public void UpdateProvider()
    {
    }

    public void OnRegisterCUnit(LuaFramework.CUnit _unit)
    {
        m_unit = _unit;
    }
}
