/*
 * Action that walks the unit toward its current target with the UnitAiFindPath provider until the
 * target is within attack distance. Each update it validates the unit, target, battlefield logic
 * and provider, and picks Normal_Move or Taunt_Move from the taunt status. It opens pathfinding
 * when the path is closed or running with a different move type. Every failure path closes open
 * pathfinding first, so the unit does not keep walking after the task fails. While out of range it
 * clears the can-attack flag and returns Running; in range it closes the path, sets the flag and
 * succeeds.
 */
using LuaFramework;
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

public partial class HeroFindPathTarget : Action
{
    /// <summary>
    /// Tags that CompareTags matches against; by default the single tag "Army".
    /// </summary>
    public string[] ObstacleTags = new string[1] {"Army"};

    private float m_findTime;
    private MoveType m_moveType;
    private Vector3 pos = new Vector3();
    private bool _IsObstacle = false;
    private int testCount;

    public HeroFindPathTarget()
    {
    }

    public bool IsObstacle
    {
        get { return this._IsObstacle; }
    }

    public override void OnAwake()
    {
        m_unit = gameObject.GetComponent<CUnit>();
        m_moveType = MoveType.Normal_Move;
        // When the found object has no BattleManager, the battlefield logic stays null and every
        // OnUpdate fails.
        m_battleManager = GameObject.Find("EnvironmentRoot/BattleRoot").GetComponent<BattleManager>();
        if (m_battleManager)
        {
            m_battlefieldLogic = m_battleManager.GetBattlefieldLodgic();
        }
        if (m_unit != null)
        {
            mUniAiFindPath = m_unit.ProviderMgr.Get<UnitAiFindPath>();
        }
    }

    public override void OnStart()
    {
        // The provider may be absent at awake, so it is fetched again at each start while it is
        // still missing.
        if (null != m_unit && null == mUniAiFindPath)
        {
            //    重新获取mUniAiFindPath
            mUniAiFindPath = m_unit.ProviderMgr.Get<UnitAiFindPath>();
        }
        m_findTime = 0;
        testCount = 0;

    }

    public override TaskStatus OnUpdate()
    {
        //  如果单位被摧毁
        if (null == m_unit || null == m_unit.CurTargetUnit || null == m_battlefieldLogic || m_unit.UnitIsDead() || m_unit.CurTargetUnit.UnitIsDead() || m_unit.CurTargetUnit.Unit_Void() || null == mUniAiFindPath)
        {
            if (null != mUniAiFindPath && mUniAiFindPath.GetIsOpenAIFind())
            {
                mUniAiFindPath.CloseAIFindPath();
            }
            return TaskStatus.Failure;
        }
        // In battle type 9 this task never walks: it closes any open path and fails.
        if (BattleResourcesManager.Instance.BattleType == 9)
        {
            if (mUniAiFindPath.GetIsOpenAIFind())
            {
                mUniAiFindPath.CloseAIFindPath();
            }
            return TaskStatus.Failure;
        }
        if (!m_unit.CheckUnitIsCanMove())
        {
            if (mUniAiFindPath.GetIsOpenAIFind())
            {
                mUniAiFindPath.CloseAIFindPath();
            }
            return TaskStatus.Failure;
        }
        TauntStruct tauntStruct = m_unit.GetAttributeManager().GetTauntInfo();
        // Only Normal_Move and Taunt_Move swap here, in both directions, so the move type follows
        // the taunt status from one update to the next.
        if (tauntStruct.mIsTauntStatus && m_moveType == MoveType.Normal_Move)
        {
            m_moveType = MoveType.Taunt_Move;
        }
        else if (!m_unit.GetAttributeManager().GetTauntInfo().mIsTauntStatus && m_moveType == MoveType.Taunt_Move)
        {
            m_moveType = MoveType.Normal_Move;
        }
        if (!m_unit.GetStatusManager().CanFindPathTarget())
        {
            if (mUniAiFindPath.GetIsOpenAIFind())
            {
                mUniAiFindPath.CloseAIFindPath();
            }
            return TaskStatus.Failure;
        }
        if(m_unit.GetAttributeManager().GetUID()==100301)
        {
            testCount++;
        }
        // Reopening with a different move type restarts pathfinding, for example when a taunt
        // begins mid-walk.
        if (!mUniAiFindPath.GetIsOpenAIFind() ||
           (mUniAiFindPath.GetIsOpenAIFind() && !mUniAiFindPath.GetIsCurMoveType(m_moveType)))
        {
            mUniAiFindPath.OpenAIFindPath(m_moveType);
        }

        //  未进入攻击范围时继续寻路
        if (!m_unit.AI.IsInAttackDistance(true))
        {
            m_unit.GetStatusManager().SetIsCanAttack(false);
            return TaskStatus.Running;
        }
        //  进入攻击范围，取消寻路..
        if (mUniAiFindPath.GetIsOpenAIFind())
        {
            mUniAiFindPath.CloseAIFindPath();
        }
        m_unit.GetStatusManager().SetIsCanAttack(true);
        return TaskStatus.Success;
    }

    /// <summary>
    /// True when name exactly matches an entry of ObstacleTags (case-sensitive); an empty array
    /// gives false.
    /// </summary>
    private bool CompareTags(string name)
    {
        bool _Result = false;
        for (int i = 0; i < ObstacleTags.Length; i++)
        {
            if (ObstacleTags[i].Equals(name))
            {
                _Result = true;
                break;
            }
        }
        return _Result;
    }

    private float RotateAngles(float Angles)
    {
        float _Result = 0;

        if (Angles >= 0)
        {
            _Result = Angles - (int) (Angles/360)*360;
        }
        else
        {
            _Result = ((int) (Angles/360) + 1)*360 - Angles;
        }

        return _Result;
    }

    private float Random_1_1()
    {
        float _Value = UnityEngine.Random.Range(-1, 1);

        if (_Value == 0)
        {
            _Value = Random_1_1();
        }
        return _Value;
    }
}
