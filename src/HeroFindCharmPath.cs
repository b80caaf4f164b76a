/*
 * Action that keeps a charmed unit moving with Charm_Move pathfinding. Each update it closes the
 * path while the unit is immovable or immobilised, and reopens it once the status manager allows
 * pathfinding again, returning Running. It returns Success as soon as the unit is dead, void or no
 * longer charmed, and Failure only when there is no CUnit.
 */
using System.Collections.Generic;
using LuaFramework;
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

public partial class HeroFindCharmPath : Action
{
    private MoveType m_moveType;
    private Vector3 m_targetPos;
    public HeroFindCharmPath()
    {
    }

    public override void OnAwake()
    {
        m_moveType = MoveType.Charm_Move;
        m_unit = gameObject.GetComponent<CUnit>();
        // The dictionary is created only when it is null, so an existing one is kept across
        // awakes.
        if (null == m_UnitDic)
        {
            m_UnitDic = new Dictionary<uint, CUnit>();
        }
        m_targetPos = m_unit.transform.position;
        if (m_unit != null)
        {
            mUniAiFindPath = m_unit.ProviderMgr.Get<UnitAiFindPath>();
        }
    }

    public override void OnStart()
    {
        if (null == m_unit || null == m_unit.CharmTargetUnit)
        {       
            return;
        }

        if (m_unit.GetStatusManager().CanFindPathTargetSkillMove())
        {
            // The provider is fetched again and opened here only when it was not found at awake;
            // if it was found, opening is left to OnUpdate.
            if(null != m_unit && null == mUniAiFindPath)
            {
                //    重新获取mUniAiFindPath
                mUniAiFindPath = m_unit.ProviderMgr.Get<UnitAiFindPath>();

                if (null != mUniAiFindPath && !mUniAiFindPath.GetIsOpenAIFind())
                {
                    mUniAiFindPath.OpenAIFindPath(m_moveType);
                }
            }
        }
    }

    public override TaskStatus OnUpdate()
    {
        //  如果单位被摧毁
        if (null == m_unit)
        {
            return TaskStatus.Failure;
        }

        //  单位死亡不再寻路  或者没有魅惑属性
        if(m_unit.UnitIsDead() || m_unit.Unit_Void() || !m_unit.GetAttributeManager().GetCharmStatus())
        {
            return TaskStatus.Success;
        }
        // Closing and reopening inside the same running task lets movement resume by itself once a
        // restriction lifts.
        if (null != mUniAiFindPath)
        {
            //  如果单位被禁止移动..
            if (m_unit.UnitIsDead() || m_unit.Unmovable() || m_unit.Immobilize())
            {
                if (mUniAiFindPath.GetIsOpenAIFind())
                {
                    mUniAiFindPath.CloseAIFindPath();
                }
            }
            else if (m_unit.GetStatusManager().CanFindPathTarget() && !mUniAiFindPath.GetIsOpenAIFind())
            {
                mUniAiFindPath.OpenAIFindPath(m_moveType);
            }
        }
        return TaskStatus.Running;
    }
}
