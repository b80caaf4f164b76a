/*
 * Runs a unit's per-step combat AI once init has cached the unit and SetSimpleAiIsStart(true) has
 * switched it on. In a TD battle, camp 2 units walk the navmesh to the enemy base building, or
 * toward a charm source. On arrival such a unit fades out, becomes invincible, takes 1 HP from the
 * building and later sets its own HP to -100. Every other unit runs a chase-and-attack loop: keep
 * or find a live target, wait out any running action, attack when in range, otherwise open the
 * pathfinding provider. m_TDArrive latches the arrival so it is handled once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using LuaFramework;

public partial class SimpleAI : MonoBehaviour
{

    /// <summary>
    /// Clearing the flags here keeps FixedUpdate idle until init and SetSimpleAiIsStart(true) have
    /// both run.
    /// </summary>
    void Awake()
    {
        m_IsStart = false;
        m_IsAIFindPath = false;
        m_TDArrive = false;
    }
    // Use this for initialization

    void Start()
    {
    }

    /// <summary>
    /// Caches the unit and its pathfinding provider, and clears the start and arrival flags, so a
    /// unit that is initialised again must also be started again.
    /// </summary>
    public void init()
    {
        m_unit = gameObject.transform.GetComponent<CUnit>();
        m_IsStart = false;
        m_TDArrive = false;
        if (m_unit)
        {
            // A squared threshold of 0.25 means the chase in HeroFindPathTarget stops once the
            // unit is within 0.5 units of its target's position.
            m_sqrDistance = 0.25f;
            m_UnitAiFindPath = m_unit.ProviderMgr.Get<UnitAiFindPath>();
        }
    }

    void OnDisable()
    {
        if (m_UnitAiFindPath != null)
        {
            m_UnitAiFindPath.UnInitData();
        }
    }

    /// <summary>
    /// The only switch for the AI: FixedUpdate returns at once while this flag is false.
    /// </summary>
    public void SetSimpleAiIsStart(bool isStart)
    {
        m_IsStart = isStart;
    }

    void FixedUpdate()
    {
        if (!m_IsStart)
            return;

        if (null == m_unit) return;

        // Only camp 2 in a TD battle walks to the enemy base; every other unit, camp 1 in TD mode
        // included, runs the chase-and-attack loop.
        if (BattleResourcesManager.Instance.BattleType == BattleType.TDMode && m_unit.GetAttributeManager().GetCamp() == 2)
        {
            UpdateTDModeAI();
        }
        else
        {
            UpdateSimpleAI();
        }
    }

    /// <summary>
    /// A target counts only while it is set, alive and not void; otherwise UpdateSimpleAI asks
    /// HeroFindTarget for a new one.
    /// </summary>
    bool HeroHaveTarget()
    {
        if (null == m_unit || null == m_unit.CurTargetUnit)
        {
            return false;
        }

        if (m_unit.CurTargetUnit.UnitIsDead() || m_unit.CurTargetUnit.Unit_Void())
        {
            return false;
        }
        return true;
    }

    bool HeroFindTarget()
    {
        if (null == m_unit)
        {
            return false;
        }

        // The search result overwrites CurTargetUnit even when it is null, so a failed search also
        // clears the old target.
        m_unit.CurTargetUnit = m_unit.FindTargetInAllEnemy();
        if (m_unit.CurTargetUnit == null)
        {
            return false;
        }

        return true;
    }

    bool HeroIsBeControl()
    {
        if (null == m_unit)
        {
            return false;
        }

        // Either the behavior-tree flag or an unmovable unit makes UpdateSimpleAI stand aside and
        // close any open search.
        if (m_unit.m_BehaviorTreeReady || m_unit.Unmovable())
        {
            return true;
        }
        return false;
    }

    bool HeroCanAttack()
    {
        if (null == m_unit || null == m_unit.CurTargetUnit)
        {
            return false;
        }

        if (m_unit.CurTargetUnit.UnitIsDead())
        {
            return false;
        }

        // A charmed unit never attacks through this path.
        if (m_unit.GetAttributeManager().GetCharmStatus())
        {
            return false;
        }

        // The range check also writes IsCanAttack to the status manager, and
        // UnitNavMeshController.CheckAndSetPriortiyValue reads it to pick the stop-collision
        // avoidance priority.
        if (m_unit.AI.IsInAttackDistance(true))
        {
            m_unit.GetStatusManager().SetIsCanAttack(true);
            return true;
        }
        else
        {
            m_unit.GetStatusManager().SetIsCanAttack(false);
            return false;
        }
    }

    bool HeroAttack()
    {
        CUnit target = m_unit.CurTargetUnit;
        if (null == m_unit || null == target)
        {
            return false;
        }

        // -1 selects the plain common attack and stays -1 when no additional skill entry is
        // picked.
        int index = -1;
        bool canAttack = m_unit.AI.CanAttack(ref target);
        if (canAttack)
        {
            if (m_UnitAiFindPath != null && m_UnitAiFindPath.GetIsOpenAIFind())
            {
                m_UnitAiFindPath.CloseAIFindPath();
            }

            int commonSkillId = m_unit.GetInitiativenessManager().GetCommonSkill()._sid;
            if (commonSkillId != 0)
            {
                if (m_unit.IsOpenRotate == false)
                {
                    m_unit.IsOpenRotate = true;
                }

                if (m_unit.GetInitiativenessManager().GetCommonSkill_Addition()!=null && m_unit.GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec!=null && m_unit.GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec.Count > 0)
                {
                    // Each entry draws its own random value in [0, 1] and is picked when that
                    // value does not exceed its probability; the first pick wins and negative
                    // probabilities are skipped. Example: probabilities 0.2 and 0.5 with draws 0.3
                    // then 0.4 skip entry 0 and pick index 1.
                    for (int i = 0; i < m_unit.GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec.Count; i++)
                    {
                        double probability = m_unit.GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec[i]._probability;
                        if (probability < 0)
                        {
                            continue;
                        }

                        double randValue = UnityEngine.Random.value;
                        if (randValue > probability)
                        {
                            continue;
                        }
                        else
                        {
                            index = i;
                            break;
                        }
                    }
                }
            }
            // Reached only when AI.CanAttack succeeds; the attack count rises by one for each
            // attack played here.
            m_unit.PlayAttack(target, true, index);

            int AttackCount = m_unit.GetAttributeManager().GetAttackCount();
            AttackCount++;
            m_unit.GetAttributeManager().SetAttackCount(AttackCount);
        }

        // Returns true whether or not an attack was played.
        return true;
    }

    /// <summary>
    /// Chases the current target by opening the pathfinding provider. It closes the provider when
    /// there is no target, when the unit cannot move, or when the target is within 0.5 units.
    /// </summary>
    void HeroFindPathTarget()
    {
        if (null == m_unit || null == m_unit.CurTargetUnit)
        {
            if (m_UnitAiFindPath != null && m_UnitAiFindPath.GetIsOpenAIFind())
            {
                m_UnitAiFindPath.CloseAIFindPath();
            }

            return;
        }

        if (!m_unit.CheckUnitIsCanMove())
        {//检查单位是否可以移动
            if (m_UnitAiFindPath != null && m_UnitAiFindPath.GetIsOpenAIFind())
            {
                m_UnitAiFindPath.CloseAIFindPath();
            }

            return;
        }

        Vector3 pt = gameObject.transform.position - m_unit.CurTargetUnit.gameObject.transform.position;
        // Example: an offset of (0.3, 0, 0.3) has a squared length of 0.18, below 0.25, so the
        // chase stops.
        if (pt.sqrMagnitude < m_sqrDistance)
        {
            //找路设置成false
            if (m_UnitAiFindPath != null && m_UnitAiFindPath.GetIsOpenAIFind())
            {
                m_UnitAiFindPath.CloseAIFindPath();
            }

            return;
        }
        else
        {
            if (m_unit.GetStatusManager().CanFindPathTarget())
            {
                // An open search is left running rather than reopened on every fixed step.
                if (m_UnitAiFindPath != null && m_UnitAiFindPath.GetIsOpenAIFind())
                {
                    return;
                }
                if (m_UnitAiFindPath != null)
                {
                    m_UnitAiFindPath.OpenAIFindPath(MoveType.Normal_Move);
                }
            }
            else
            {
                return;
            }
        }
    }

    /// <summary>
    /// True while an action or a sequence skill is running; UpdateSimpleAI makes no decision during
    /// that time.
    /// </summary>
    bool HeroIsAttackAction()
    {
        if (null == m_unit)
        {
            return false;
        }

        bool isInAction = m_unit.GetStatusManager().isInAction();
        bool isInSequenceSkill = m_unit.GetStatusManager().isInSequenceSkill();
        if (isInAction || isInSequenceSkill)
        {
            return true;
        }
        return false;
    }

    void UpdateSimpleAI()
    {
        // StopAction is called only when a search was open, so a controlled unit that was not
        // pathfinding keeps its current action.
        if (HeroIsBeControl() || m_unit.UnitIsDead())
        {
            if (m_UnitAiFindPath != null && m_UnitAiFindPath.GetIsOpenAIFind())
            {
                m_UnitAiFindPath.CloseAIFindPath();
                m_unit.StopAction("UpdateSimpleAI()");
                return;
            }
            return;
        }

        bool haveTarget = false;
        haveTarget = HeroHaveTarget();

        if (!haveTarget)
        {
            haveTarget = HeroFindTarget();
        }

        if (!haveTarget)
        {
            if (m_UnitAiFindPath != null && m_UnitAiFindPath.GetIsOpenAIFind())
            {
                m_UnitAiFindPath.CloseAIFindPath();
                m_unit.StopAction("UpdateSimpleAI()");
            }
            return;
        }

        // Order matters: a target is secured first, then any running attack or sequence skill is
        // left to finish before range is checked.
        if (HeroIsAttackAction())
        {
            return;
        }

        if (HeroCanAttack())
        {
            if (m_UnitAiFindPath != null && m_UnitAiFindPath.GetIsOpenAIFind())
            {
                m_UnitAiFindPath.CloseAIFindPath();
            }

            m_unit.StopAction("UpdateSimpleAI()");

            HeroAttack();            
        }
        else
        {
            HeroFindPathTarget();
        }
    }



    /// <summary>
    /// Once m_TDArrive is set, the unit makes no further moves; only Awake and init clear it.
    /// </summary>
    void UpdateTDModeAI()
    {
        if (m_TDArrive)
            return;

        // Outside the fighting window (not ready, not started, or already over), the agent is
        // halted on every step.
        if (!m_unit.m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_unit.m_battleManager.GetBattlefieldLodgic().StartFight_Bool || m_unit.m_battleManager.GetBattlefieldLodgic().OverFight)
        {
            m_unit.NavmeshRunStop();
            return;
        }

        if (HeroIsBeControl() || m_unit.UnitIsDead() || m_unit.GetAttributeManager().GetAttract())
        {
            m_unit.NavmeshRunStop();
            return;
        }

        // A charmed unit walks toward its charm source instead of the base, but IsArriveTarget
        // still measures against CurTargetBuilding.
        if (m_unit.GetAttributeManager().GetCharmStatus() && m_unit.CharmTargetUnit != null)
        {
            m_unit.MoveAgentNavmesh(m_unit.CharmTargetUnit.transform.position);
            IsArriveTarget();
            return;
        }

        bool willHaveTargetBuilding = false;
        willHaveTargetBuilding = HeroHaveTargetBuilding();

        if (!willHaveTargetBuilding)
        {
            willHaveTargetBuilding = HeroFindTargetBuilding();
        }
            
        if (!willHaveTargetBuilding)
        {
            m_unit.NavmeshRunStop();
            return;
        }

        // The destination is reissued on every fixed step, so the path follows the building's
        // current position.
        m_unit.MoveAgentNavmesh(m_unit.CurTargetBuilding.transform.position);
        IsArriveTarget();
    }

    bool HeroHaveTargetBuilding()
    {
        if (null == m_unit || null == m_unit.CurTargetBuilding)
        {
            return false;
        }

        return true;
    }

    bool HeroFindTargetBuilding()
    {
        if (null == m_unit)
        {
            return false;
        }

        m_unit.CurTargetBuilding = FindTargetBuilding();
        if (m_unit.CurTargetBuilding == null)
        {
            return false;
        }

        return true;
    }

    private CBuilding FindTargetBuilding()
    {
        CBuilding building = null;
        // Camp 1 targets camp 2, and any other camp value targets camp 1.
        int enemyCamp = m_unit.GetAttributeManager().GetCamp()==1?2:1;
        building = m_unit.m_battleManager.GetBattlefieldLodgic().m_BuildingManager.GetTargetBuilding(EBuildingType.BaseBuilding, enemyCamp);
        return building;
    }

    /// <summary>
    /// Arrival is tested on the ground plane, with both y values zeroed: the unit arrives when the
    /// distance is at most the sum of both radii. Example: radii 0.5 and 2 give arrival within 2.5
    /// units.
    /// </summary>
    private void IsArriveTarget()
    {
        if (null == m_unit || m_unit.CurTargetBuilding == null)
        {
            return;
        }

        Vector3 s = m_unit.transform.position;
        s.y = 0;
        Vector3 e = m_unit.CurTargetBuilding.transform.position;
        e.y = 0;
        float dis = Vector3.Distance(s, e);
        if (dis <= (m_unit.GetAttributeManager().GetRadius() + m_unit.CurTargetBuilding.GetRadius()))
        {
            ShaderColorController shaderCol = m_unit.GetShaderColorController();
            // Arrival is handled only when the unit has a shader controller; without one, the
            // check repeats on every step.
            if (shaderCol != null)
            {
                m_TDArrive = true;
                shaderCol.SetAlphaFadeOut();
                m_unit.GetAttributeManager().SetInvincible(true);
                
                // Each arriving unit takes exactly 1 HP from the building, and the m_TDArrive
                // latch keeps it from doing so twice.
                m_unit.CurTargetBuilding.SetCurHp(m_unit.CurTargetBuilding.GetCurHp() - 1);
            
                StartCoroutine(Himself(1.0f));
            }
        }
    }

    /// <summary>
    /// Waits as many fixed updates as Yielders reports for the delay, then sets the unit's HP to
    /// -100.
    /// </summary>
    private IEnumerator Himself(float delay)
    {
        int delayFixedCount = 0;
        Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
        for (int i = 0; i < delayFixedCount; i++) yield return Yielders.FixedUpdate;
        m_unit.GetAttributeManager().SetCurHp(-100);
    }
}
