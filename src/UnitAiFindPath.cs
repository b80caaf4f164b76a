/*
 * Moves a battle unit and turns it each physics step while pathing is switched on. The current
 * MoveType decides whether the unit goes straight, steers around blockers, or follows a
 * skill-driven motion. OnRegisterCUnit supplies the unit, OpenAIFindPath sets the move type, layer
 * and stop range, and CloseAIFindPath or UnInitData stop it again; until a unit with a living
 * current target exists, FixedUpdate does nothing. In Normal_Move the unit probes ahead with
 * physics rays on its own camp's obstacle layer. When allies block the straight line,
 * AdjustmentDir picks a detour heading that UpdateUnitRotation eases into over several steps
 * before a new heading is computed. m_UnitDic is a shared scratch dictionary that several methods
 * fill and clear in turn, and some probes also switch the unit's target to nearby enemies.
 */
using UnityEngine;
using LuaFramework;
using System;
using System.Collections.Generic;
using ProtoObject;


/// <summary>
/// 单位的自动寻路
/// </summary>
public partial class UnitAiFindPath : MonoBehaviour, IBattleProvider
{
    #region 变量和属性值
    /// <summary>
    /// Creates the scratch dictionary and resets timers and flags. The turn rate is derived from
    /// the collision radius only if a unit is already registered. Otherwise UpdateAIFindPath and
    /// UpdateUnitRotationToTarget fill it in later, because both recompute it whenever it is at or
    /// below 0.00001.
    /// </summary>
    void Awake()
    {
        if (m_UnitDic == null)
        {
            m_UnitDic = new Dictionary<uint, CUnit>();
        }
        if (m_unit != null)
        {
            selfRadius = m_unit.GetAttributeManager().GetCollisionRadius();
            // The test is strictly greater than 2, so radius 2.5 gets a turn rate of 45 while
            // radius 2.0 still gets 90; a higher rate makes the turn fraction grow faster.
            if (selfRadius > 2.0f)
            {
                m_rotateSpeed = 45.0f;
            }
            else
            {
                m_rotateSpeed = 90.0f;
            }
        }
        mOffsetQuaternions = new Quaternion[20];
        mIsOtherFinding = false;
        m_SearchAttackTime = 0.0f;
        m_ChangeTargetTime = 0.0f;
        m_TimeOutFindPthTime = 0.0f;
        m_TimeOutFlag = false;
        m_CanLooaAtTarget = true;
        m_IsNewFindRotation = false;
    }

    void Start()
    {
    }
    #endregion

    #region 基础方法
    /// <summary>
    /// Runs once per physics step; inside FixedUpdate Unity's Time.deltaTime returns the fixed
    /// step, so the timers and movement below advance by the physics interval. The debug rectangle
    /// is drawn at the end of every branch that does not return early.
    /// </summary>
    void FixedUpdate()
    {
        if (BattleResourcesManager.Instance.BattleType == (int)BattleType.Type_EightBoss)
        {
            if (m_unit != null && m_unit.GetAttributeManager().GetCamp() == (int)CampType.Camp_Defence)
            {
                //攻防不处理敌方的AI寻路
                return;
            }
        }
        // Without a unit, without a current target, or while dead, nothing moves or turns. A
        // target must therefore be assigned before any move type has an effect, including the
        // facing update used for Stop_Move.
        if (null == m_unit || null == m_unit.CurTargetUnit || m_unit.UnitIsDead())
        {
            return;
        }
        if (mCurMoveType == MoveType.Normal_Move)
        {
            // Once the target is within attack range, the unit holds both its position and its
            // facing for this step.
            if (m_unit.AI.IsInAttackDistance())
                return;
            // Ghost units skip all obstacle probing and simply turn toward the target and advance
            // along their facing.
            if (m_unit.m_ghost)
            {
                UpdateUnitRotationToTarget();
                UpdateUnitMoveToForward();
            }
            else
            {
                mTestTime += Time.deltaTime;
                UpdateAIFindPath();
                if (m_ChangeTargetTime >= 0.75f)
                {
                    m_ChangeTargetTime = 0.0f;
                }
                else
                {
                    m_ChangeTargetTime += Time.deltaTime;
                }
                // Retargets to a nearer enemy roughly every 0.75 s. At a 0.02 s step the counter
                // reaches 0.76 after 38 increments, so AroundHaveEnemy runs on the following step
                // and the counter restarts from zero.
                if (m_SearchAttackTime >= 0.75f)
                {
                    AroundHaveEnemy();
                    m_SearchAttackTime = 0.0f;
                }
                else
                {
                    m_SearchAttackTime += Time.deltaTime;
                }
            }
        }
        else if (mCurMoveType == MoveType.SuddenStrike)
        {
            // SuddenStrike advances along the current facing with no turning and no obstacle
            // checks.
            UpdateUnitMoveToForward();
        }
        else if (mCurMoveType == MoveType.Skill_Assault || mCurMoveType == MoveType.Skill_Raid)
        {
            // Zeroing lerp_tm drops any half-finished detour turn. When Normal_Move resumes,
            // UpdateAIFindPath therefore starts by choosing a fresh heading with AdjustmentDir.
            lerp_tm = 0;
            UpdateUnitRotationToTarget();
            UpdateUnitMoveToForward();
        }
        else if (mCurMoveType == MoveType.Skill_Move)
        {
            // Skill_Move moves along the flattened direction to the target without changing the
            // facing.
            UpdateUnitSkillMove();
        }
        else if (mCurMoveType == MoveType.Charm_Move)
        {
            // Charm_Move turns toward and advances on CurTargetUnit, exactly as Taunt_Move does
            // below.
            UpdateUnitRotationToTarget();
            UpdateUnitMoveToForward();
        }
        else if (mCurMoveType == MoveType.Taunt_Move)
        {
            UpdateUnitRotationToTarget();
            UpdateUnitMoveToForward();
        }
        else
        {
            // Every other move type, Stop_Move included, only keeps the unit facing its target,
            // and not while a skill's end action is playing.
            if (GetIsCanLookAtTarget())
            {
                lerp_tm = 0;
                UpdateUnitRotationToTarget();
            }
        }
        DrawRect(bDrawRect);
    }

    /// <summary>
    /// 卸载数据
    /// </summary>
    public void UnInitData()
    {
        // Zeroing m_rotateSpeed makes the next turn recompute it. selfRadius is reloaded in
        // OpenAIFindPath only when it equals -1, so after this call it stays 0 and the recomputed
        // turn rate becomes 90.
        mCurMoveType = MoveType.Stop_Move;
        lerp_tm = 0;
        mLerpToTarget = 0;
        m_rotateSpeed = 0.0f;
        selfRadius = 0.0f;

        m_SearchAttackTime = 0.0f;
        m_ChangeTargetTime = 0.0f;
        m_TimeOutFindPthTime = 0.0f;
        m_TimeOutFlag = false;
        m_IsNewFindRotation = false;
    }

    /// <summary>
    /// 得到寻路是否开启
    /// </summary>
    /// <returns><c>true</c>, if open AI find was gotten, <c>false</c> otherwise.</returns>
    public bool GetIsOpenAIFind()
    {
        // Pathing counts as open for every move type except Stop_Move.
        return mCurMoveType != MoveType.Stop_Move ? true : false;
    }

    /// <summary>
    /// 是否是同一个类型
    /// </summary>
    /// <returns><c>true</c>, if cur move type was gotten, <c>false</c> otherwise.</returns>
    /// <param name="moveType">Move type.</param>
    public bool GetIsCurMoveType(MoveType moveType)
    {
        return mCurMoveType == moveType ? true : false;
    }

    /// <summary>
    /// 关闭AI寻路
    /// </summary>
    public void CloseAIFindPath()
    {
        // All steering and timer state is cleared before the null check, so a closed component
        // holds no stale turn even when no unit is registered.
        m_CanLooaAtTarget = true;
        otherPathCount = 0;
        otherTime = 0.0f;
        mCurMoveType = MoveType.Stop_Move;
        mOtherDir = 0;
        mIsOtherFinding = false;
        lerp_tm = 0;
        mLerpToTarget = 0;
        m_SearchAttackTime = 0.0f;
        m_ChangeTargetTime = 0.0f;
        m_TimeOutFindPthTime = 0.0f;
        m_TimeOutFlag = false;
        m_IsNewFindRotation = false;

        if (m_unit == null)
        {
            return;
        }

        m_unit.GetStatusManager().PlayFightIdle(false);
        // Puts the stopped unit back on its camp's obstacle layer (camp plus BattleObstacle).
        // Same-camp movers test exactly that layer with their ray probes, so halted allies become
        // obstacles that others path around.
        m_unit.gameObject.layer = m_unit.GetAttributeManager().GetCamp() + BattleObstacle;
    }

    /// <summary>
    /// 打开AI寻路
    /// </summary>
    public bool OpenAIFindPath(MoveType moveType = MoveType.Normal_Move)
    {
        // Resets the detour and timer state for a fresh run. Scratch entries from any earlier run
        // are also discarded.
        m_CanLooaAtTarget = true;
        otherPathCount = 0;
        m_UnitDic.Clear();
        mOtherPos = Vector3.zero;
        if (m_unit != null)
        {
            // A selfRadius of -1 marks a radius not loaded yet; any other value, including 0 left
            // by UnInitData, is kept as it is.
            if (selfRadius == -1.0f)
            {
                selfRadius = m_unit.GetAttributeManager().GetCollisionRadius();
            }
            if (m_unit.IsOpenRotate)
            {
                m_unit.IsOpenRotate = false;
            }
            // While moving, the unit sits on layer 0 rather than its camp obstacle layer, so the
            // camp-layer probes of its allies, and its own, do not hit it.
            m_unit.gameObject.layer = 0;
        }
        mIsOtherFinding = false;
        mCurMoveType = moveType;
        m_SearchAttackTime = 0.0f;
        m_ChangeTargetTime = 0.0f;
        m_TimeOutFindPthTime = 0.0f;
        m_TimeOutFlag = false;
        mTestTime = 0.0f;
        m_IsNewFindRotation = false;
        // A missing or dead unit closes pathing again at once and reports false, undoing the move
        // type just set.
        if (m_unit == null || m_unit.UnitIsDead())
        {
            CloseAIFindPath();
            return false;
        }
        // Assault and raid skills additionally require a living target before they start.
        if (moveType == MoveType.Skill_Assault || moveType == MoveType.Skill_Raid)
        {
            if (m_unit == null || m_unit.UnitIsDead() || m_unit.CurTargetUnit == null || m_unit.CurTargetUnit.UnitIsDead())
            {
                CloseAIFindPath();
                return false;
            }

        }
        // The stop range is the unit's attack distance plus the target's collision radius. For
        // example, attack distance 3 and target radius 1.5 give 4.5, and IsHaveObstacleOnTarget
        // then probes only the stretch beyond that range.
        m_CurAttackDistance = m_unit.GetAttributeManager().GetAttackDistance() + m_unit.CurTargetUnit.GetAttributeManager().GetCollisionRadius();
        return true;
    }

    /// <summary>
    /// Losing the target ends pathing for this unit.
    /// </summary>
    private void UpdateAIFindPath()
    {
        if (m_unit.CurTargetUnit == null)
        {
            CloseAIFindPath();
            return;
        }
        // Fills in a zero turn rate lazily, for example after UnInitData or when Awake ran before
        // the unit was registered.
        if (m_rotateSpeed <= 0.00001f)
        {
            if (selfRadius > 2.0f)
            {
                m_rotateSpeed = 45.0f;
            }
            else
            {
                m_rotateSpeed = 90.0f;
            }
        }
        // A lerp_tm of zero means no detour turn is in progress, so a new heading is chosen;
        // otherwise the unit keeps easing toward the cached m_OffsetRotation. UpdateUnitRotation
        // sets lerp_tm back to 0 when a turn completes, which triggers the next recompute.
        if (lerp_tm <= 0.0001f)
        {
            AdjustmentDir();
        }
        else
        {
            UpdateUnitRotation();
        }
        // Movement always follows the current facing, so during a turn the unit moves along a
        // curve instead of sliding sideways.
        UpdateUnitMove();
    }

    /// <summary>
    /// 设置能否看向
    /// </summary>
    /// <param name="nFlag">If set to <c>true</c> n flag.</param>
    public void SetCanLookAtTarget(bool nFlag)
    {
        m_CanLooaAtTarget = nFlag;
    }

    /// <summary>
    /// 画线
    /// </summary>
    /// <param name="bDrawRect">If set to <c>true</c> b draw rect.</param>
    public void DrawRect(bool bDrawRect)
    {
        // Draws the last probe rectangle as editor debug lines. rectPos1 and rectPos2 are the near
        // corners at the unit and rectPos3 and rectPos4 the far corners; the probes refresh them
        // only while bDrawRect is on.
        if (bDrawRect)
        {
            Debug.DrawLine(rectPos1, rectPos2, Color.yellow);
            Debug.DrawLine(rectPos1, rectPos3, Color.red);
            Debug.DrawLine(rectPos2, rectPos4, Color.blue);
            Debug.DrawLine(rectPos3, rectPos4, Color.green);
        }
    }
    #endregion

    #region 计算和测试方法
    /// <summary>
    /// A straight advance is allowed when no ready same-camp unit stands in the 8-unit lane ahead
    /// of the current facing.
    /// </summary>
    private bool IsCanDirectMove()
    {
        bool bFlag = false;
        bFlag = !CurAHeadIsHaveUnit(m_unit.transform.rotation);
        return bFlag;
    }

    /// <summary>
    /// Casts along the target heading r, written as a yaw offset from the unit's facing because the
    /// rays rotate transform.forward. For example, facing yaw 350 and target yaw 20 give an angle
    /// of -330, which as a Y rotation equals +30, so the ray still points at the target.
    /// </summary>
    private bool IsHaveObstacleOnTarget(Quaternion r, Quaternion selfR)
    {
        float angle;
        angle = r.eulerAngles.y - selfR.eulerAngles.y;
        Vector3 m_SelfPos = m_unit.transform.position;
        Vector3 m_TargetPos = m_unit.CurTargetUnit.transform.position;
        m_TargetPos.y = m_SelfPos.y;
        float distance = Vector3.Distance(m_SelfPos, m_TargetPos);
        // Only the gap beyond the stop range is probed. At 10 units apart with a stop range of 4.5
        // the rays reach 5.5, and a unit already inside range reports no obstacle.
        float horDis = distance - m_CurAttackDistance;
        if (horDis <= 0)
        {
            return false;
        }
        bool bFlag = false;
        bool bRightCollision = false;
        bool bLeftTargetCollision = false;
        bool bRightTargetCollision = false;
        RaycastHit hit;

        // The mask is 1 << (camp + BattleObstacle), because + binds tighter than <<, so only
        // colliders on this camp's obstacle layer are hit. A hit blocks only when it is a
        // registered same-camp unit whose stop collision is at least this unit's move collision.
        if (Physics.Raycast(m_unit.gameObject.transform.position, Quaternion.Euler(0f, angle, 0f) * m_unit.transform.forward, out hit, horDis, 1 << m_unit.GetAttributeManager().GetCamp() + BattleObstacle))
        {
            Transform otherTrans = hit.transform;
            if (m_unit.m_battleManager.mAllUnitTransDic != null && m_unit.m_battleManager.mAllUnitTransDic.ContainsKey(otherTrans))
            {
                CUnit unit = m_unit.m_battleManager.mAllUnitTransDic[otherTrans];
                if (unit.GetAttributeManager().GetCamp() == m_unit.GetAttributeManager().GetCamp()
                    && unit.GetAttributeManager().GetStopCollision() >= m_unit.GetAttributeManager().GetMoveCollision())
                {
                    bRightCollision = true;
                }
            }
        }
        // Without a centre hit, two parallel rays are tried, offset one collision radius to each
        // side of the target line. The right ray is cast only after the left one hits, so the path
        // counts as blocked only when both edges are blocked.
        if (!bRightCollision)
        {
            Vector3 pos1 = m_unit.gameObject.transform.position - r * Vector3.right * m_unit.GetAttributeManager().GetCollisionRadius();
            Vector3 pos2 = m_unit.gameObject.transform.position + r * Vector3.right * m_unit.GetAttributeManager().GetCollisionRadius();
            if (Physics.Raycast(pos1, Quaternion.Euler(0f, angle, 0f) * m_unit.transform.forward, out hit, horDis, 1 << m_unit.GetAttributeManager().GetCamp() + BattleObstacle))
            {
                Transform otherTrans = hit.transform;
                if (m_unit.m_battleManager.mAllUnitTransDic != null && m_unit.m_battleManager.mAllUnitTransDic.ContainsKey(otherTrans))
                {
                    CUnit unit = m_unit.m_battleManager.mAllUnitTransDic[otherTrans];
                    if (unit.GetAttributeManager().GetCamp() == m_unit.GetAttributeManager().GetCamp()
                        && unit.GetAttributeManager().GetStopCollision() >= m_unit.GetAttributeManager().GetMoveCollision())
                    {
                        bLeftTargetCollision = true;
                    }
                }
            }

            if (bLeftTargetCollision)
            {
                if (Physics.Raycast(pos2, Quaternion.Euler(0f, angle, 0f) * m_unit.transform.forward, out hit, horDis, 1 << m_unit.GetAttributeManager().GetCamp() + BattleObstacle))
                {
                    Transform otherTrans = hit.transform;
                    if (m_unit.m_battleManager.mAllUnitTransDic != null && m_unit.m_battleManager.mAllUnitTransDic.ContainsKey(otherTrans))
                    {
                        CUnit unit = m_unit.m_battleManager.mAllUnitTransDic[otherTrans];
                        if (unit.GetAttributeManager().GetCamp() == m_unit.GetAttributeManager().GetCamp()
                            && unit.GetAttributeManager().GetStopCollision() >= m_unit.GetAttributeManager().GetMoveCollision())
                        {
                            bRightTargetCollision = true;
                        }
                    }
                }
            }
        }
        if (bRightCollision || (bLeftTargetCollision && bRightTargetCollision == true))
        {
            bFlag = true;
        }
        return bFlag;
    }

    /// <summary>
    /// 检测目标周围是否有目标
    /// </summary>
    /// <returns><c>true</c>, if around enemy was checked, <c>false</c> otherwise.</returns>
    /// <param name="r">旋转的值</param>
    private bool CheckAroundEnemy(ref Quaternion r, Quaternion selfR)
    {
        // Looks for an enemy within 16 collision radii along a few fixed yaws. If it finds one,
        // that enemy becomes the current target and r receives the facing toward that yaw.
        // minAngle starts as the angle between r and the facing, so a blocked enemy replaces the
        // target only if its yaw lies nearer the current facing.
        float minAngle = Quaternion.Angle(r, selfR);
        Vector3 selfEulerAngle = selfR.eulerAngles;
        bool bhave = false;
        Quaternion v1 = selfR;
        RaycastHit hit;
        // Chooses the opposing camp between attack and defence; any camp value other than attack
        // maps to attack.
        int otherCamp = m_unit.GetAttributeManager().GetCamp() == (int)CampType.Camp_Attack ? (int)CampType.Camp_Defence : (int)CampType.Camp_Attack;
        int index = 0;
        // Three yaw offsets are tried in order: i=0 keeps index 0 and gives 0 degrees, i=1 raises
        // index to 1 and gives -18, and i=2 keeps index 1 and gives +18.
        for (int i = 0; i < 3; i++)
        {
            bool isRightOrLeft = i % 2 == 0;
            if (!isRightOrLeft)
            {
                index++;
            }
            float angleEulerY = index * 18.0f * (isRightOrLeft ? 1 : -1);
            Vector3 v2 = selfEulerAngle + Vector3.up * angleEulerY;
            v1 = selfR;
            v1.eulerAngles = v2;
            // The range is collision radius × 8 × 2, so radius 1 reaches 16. The mask selects the
            // enemy camp's obstacle layer, so only colliders on that layer can be found.
            if (Physics.Raycast(m_unit.gameObject.transform.position, Quaternion.Euler(0f, angleEulerY, 0f) * m_unit.transform.forward, out hit, m_unit.GetAttributeManager().GetCollisionRadius() * 8.0f * 2.0f, 1 << otherCamp + BattleObstacle))
            {
                Transform otherTrans = hit.transform;
                if (m_unit.m_battleManager.mAllUnitTransDic != null && m_unit.m_battleManager.mAllUnitTransDic.ContainsKey(otherTrans))
                {
                    CUnit unit = m_unit.m_battleManager.mAllUnitTransDic[otherTrans];
                    if (unit.GetAttributeManager().GetCamp() != m_unit.GetAttributeManager().GetCamp())
                    {
                        // An enemy with a clear line is taken at once and ends the search. A
                        // blocked one is kept only as a fallback, with the loop going on, so the
                        // target and r can change even when the method returns false.
                        if (!CurUnitDirHaveObstacle(unit))
                        {
                            m_unit.CurTargetUnit = unit;
                            r = v1;
                            bhave = true;
                            break;
                        }
                        else
                        {
                            float tempAngle = Quaternion.Angle(selfR, v1);
                            if (tempAngle < minAngle)
                            {
                                m_unit.CurTargetUnit = unit;
                                r = v1;
                                minAngle = tempAngle;
                            }
                        }
                    }
                }
            }
        }

        // Only when nothing clear was found ahead are the two flanks at +90 and -90 degrees tried,
        // and there only an unblocked enemy is accepted.
        if (!bhave)
        {
            for (int i = 0; i < 2; i++)
            {
                float angleEulerY = i == 0 ? 90 : -90;
                Vector3 v2 = selfEulerAngle + Vector3.up * angleEulerY;
                v1 = selfR;
                v1.eulerAngles = v2;
                if (Physics.Raycast(m_unit.gameObject.transform.position, Quaternion.Euler(0f, angleEulerY, 0f) * m_unit.transform.forward, out hit, m_unit.GetAttributeManager().GetCollisionRadius() * 8.0f * 2.0f, 1 << otherCamp + BattleObstacle))
                {
                    Transform otherTrans = hit.transform;
                    if (m_unit.m_battleManager.mAllUnitTransDic != null && m_unit.m_battleManager.mAllUnitTransDic.ContainsKey(otherTrans))
                    {
                        CUnit unit = m_unit.m_battleManager.mAllUnitTransDic[otherTrans];
                        if (unit.GetAttributeManager().GetCamp() != m_unit.GetAttributeManager().GetCamp())
                        {
                            if (!CurUnitDirHaveObstacle(unit))
                            {
                                m_unit.CurTargetUnit = unit;
                                r = v1;
                                bhave = true;
                                break;
                            }
                        }
                    }
                }
            }
        }
        return bhave;
    }

    /// <summary>
    /// 检测当前方向是否有任务单位存在
    /// </summary>
    /// <returns><c>true</c>, if head is have unit was curd, <c>false</c> otherwise.</returns>
    /// <param name="r">旋转的值</param>
    private bool CurAHeadIsHaveUnit(Quaternion r, bool flag = false)
    {
        // A missing unit counts as blocked. The probe is a lane twice the collision radius wide
        // and 8 long along r, or as long as the planar distance to the target when flag is set.
        // For radius 1 that is a 2 by 8 rectangle whose centre lies 4 ahead.
        if (m_unit == null)
        {
            return true;
        }
        m_UnitDic.Clear();
        float selfRadius = m_unit.GetAttributeManager().GetCollisionRadius();
        float selfHeadLen = 8.0f;
        if (flag)
        {
            selfHeadLen = GetTargetDistance();
        }
        Vector3 oldpos1 = m_unit.transform.position + r * Vector3.left * selfRadius;
        Vector3 oldpos2 = m_unit.transform.position + r * Vector3.right * selfRadius;
        Vector3 oldpos3 = oldpos1 + r * Vector3.forward * selfHeadLen;
        Vector3 oldpos4 = oldpos2 + r * Vector3.forward * selfHeadLen;
        if (bDrawRect)
        {
            rectPos1 = oldpos1;
            rectPos2 = oldpos2;
            rectPos3 = oldpos3;
            rectPos4 = oldpos4;
        }
        //判断四条直线是否碰触到单位
        Vector3 centerPos = m_unit.transform.position + r * Vector3.forward * selfHeadLen / 2.0f;

        // The grid manager fills m_UnitDic with units touching the rectangle; the arguments after
        // the dictionary pass this unit's camp and move collision for its filtering.
        m_unit.m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().RectCollectFightUnit(oldpos3, oldpos4, oldpos2, oldpos1, centerPos, selfRadius * 2, selfHeadLen, ref m_UnitDic, true, m_unit.GetAttributeManager().GetCamp(), m_unit.GetAttributeManager().GetMoveCollision());
        foreach (var v in m_UnitDic)
        {
            CUnit tempUnit = v.Value;
            // Self and the current target never block. The first same-camp unit that is able to
            // attack does, and the scratch dictionary is emptied on both exits.
            if (tempUnit == m_unit || tempUnit == m_unit.CurTargetUnit)
            {
                continue;
            }
            if (tempUnit.GetAttributeManager().GetCamp() == m_unit.GetAttributeManager().GetCamp() && tempUnit.GetStatusManager().GetIsCanAttack())
            {
                m_UnitDic.Clear();
                return true;
            }
        }
        m_UnitDic.Clear();
        return false;
    }

    /// <summary>
    /// Uses the same 2×radius by 8 lane as CurAHeadIsHaveUnit, but tests it against every non-null
    /// building. Any overlap counts as blocked, and a missing unit also returns true.
    /// </summary>
    private bool CurAHeadIsHaveBuilding(Quaternion r)
    {
        if (m_unit == null)
        {
            return true;
        }
        float selfRadius = m_unit.GetAttributeManager().GetCollisionRadius();
        float selfHeadLen = 8.0f;
        Vector3 oldpos1 = m_unit.transform.position + r * Vector3.left * selfRadius;
        Vector3 oldpos2 = m_unit.transform.position + r * Vector3.right * selfRadius;
        Vector3 oldpos3 = oldpos1 + r * Vector3.forward * selfHeadLen;
        Vector3 oldpos4 = oldpos2 + r * Vector3.forward * selfHeadLen;
        if (bDrawRect)
        {
            rectPos1 = oldpos1;
            rectPos2 = oldpos2;
            rectPos3 = oldpos3;
            rectPos4 = oldpos4;
        }
        //判断四条直线是否碰触到单位
        Vector3 centerPos = m_unit.transform.position + r * Vector3.forward * selfHeadLen / 2.0f;

        Dictionary<int, CBuilding> dic = m_unit.m_battleManager.GetBattlefieldLodgic().m_BuildingManager.GetBuildingDic();
        if (dic != null && dic.Count > 0)
        {
            foreach (var v in dic)
            {
                CBuilding building = v.Value;
                if (building == null)
                {
                    continue;
                }
                if (m_unit.m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().BuildingIsCollisionRect(oldpos3, oldpos4, oldpos2, oldpos1, centerPos, selfRadius * 2, selfHeadLen, building))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 当前方向上是否又障碍物
    /// </summary>
    /// <returns><c>true</c>, if unit dir have obstacle was currded, <c>false</c> otherwise.</returns>
    /// <param name="curTarget">Current target.</param>
    private bool CurUnitDirHaveObstacle(CUnit curTarget)
    {
        // Tests whether same-camp blockers lie between the unit and curTarget. A centre linecast
        // runs between the two positions; if that is clear, two more run shifted one collision
        // radius left and right of the flattened line. Only a centre hit or a pair of side hits
        // counts, so a single side hit leaves the way open.
        bool bFlag = false;
        bool bRightCollision = false;
        bool bLeftCollision = false;
        bool bRightSideCollision = false;
        RaycastHit hit;

        if (Physics.Linecast(m_unit.gameObject.transform.position, curTarget.transform.position, out hit, 1 << m_unit.GetAttributeManager().GetCamp() + BattleObstacle))
        {
            Transform otherTrans = hit.transform;
            if (m_unit.m_battleManager.mAllUnitTransDic != null && m_unit.m_battleManager.mAllUnitTransDic.ContainsKey(otherTrans))
            {
                CUnit unit = m_unit.m_battleManager.mAllUnitTransDic[otherTrans];
                if (unit.GetAttributeManager().GetCamp() == m_unit.GetAttributeManager().GetCamp()
                    && unit.GetAttributeManager().GetStopCollision() >= m_unit.GetAttributeManager().GetMoveCollision())
                {
                    bRightCollision = true;
                }
            }
        }
        //检测两端
        if (!bRightCollision)
        {
            // Heights are zeroed so the side offsets stay horizontal even when the two units stand
            // at different heights.
            Vector3 startPos = m_unit.transform.position;
            startPos.y = 0;
            Vector3 endPos = curTarget.transform.position;
            endPos.y = 0;
            Quaternion r = Quaternion.LookRotation(endPos - startPos);
            Vector3 OriginalBlockTempPos = m_unit.gameObject.transform.position - r * Vector3.right * m_unit.GetAttributeManager().GetCollisionRadius();
            Vector3 TowardsBlockTempPos = m_unit.gameObject.transform.position + r * Vector3.right * m_unit.GetAttributeManager().GetCollisionRadius();

            // The offsets at the target end also use this unit's radius, so the side lines run
            // parallel at the mover's own width.
            Vector3 OriginalTargetBlockTempPos = curTarget.gameObject.transform.position - r * Vector3.right * m_unit.GetAttributeManager().GetCollisionRadius();
            Vector3 TowardsTargetBlockTempPos = curTarget.gameObject.transform.position + r * Vector3.right * m_unit.GetAttributeManager().GetCollisionRadius();
            if (Physics.Linecast(OriginalBlockTempPos, OriginalTargetBlockTempPos, out hit, 1 << m_unit.GetAttributeManager().GetCamp() + BattleObstacle))
            {
                Transform otherTrans = hit.transform;
                if (m_unit.m_battleManager.mAllUnitTransDic != null && m_unit.m_battleManager.mAllUnitTransDic.ContainsKey(otherTrans))
                {
                    CUnit unit = m_unit.m_battleManager.mAllUnitTransDic[otherTrans];
                    if (unit.GetAttributeManager().GetCamp() == m_unit.GetAttributeManager().GetCamp()
                        && unit.GetAttributeManager().GetStopCollision() >= m_unit.GetAttributeManager().GetMoveCollision())
                    {
                        bLeftCollision = true;
                    }
                }
            }
            if (Physics.Linecast(TowardsBlockTempPos, TowardsTargetBlockTempPos, out hit, 1 << m_unit.GetAttributeManager().GetCamp() + BattleObstacle))
            {
                Transform otherTrans = hit.transform;
                if (m_unit.m_battleManager.mAllUnitTransDic != null && m_unit.m_battleManager.mAllUnitTransDic.ContainsKey(otherTrans))
                {
                    CUnit unit = m_unit.m_battleManager.mAllUnitTransDic[otherTrans];
                    if (unit.GetAttributeManager().GetCamp() == m_unit.GetAttributeManager().GetCamp()
                        && unit.GetAttributeManager().GetStopCollision() >= m_unit.GetAttributeManager().GetMoveCollision())
                    {
                        bRightSideCollision = true;
                    }
                }
            }
        }
        if (bRightCollision || (bLeftCollision && bRightSideCollision == true))
        {
            bFlag = true;
        }
        return bFlag;
    }


    /// <summary>
    /// 射线检测当前角度方向是否有障碍物
    /// </summary>
    /// <returns><c>true</c>, if forward is hve obstacle was currded, <c>false</c> otherwise.</returns>
    /// <param name="offsetAngle">Offset angle.</param>
    /// <param name="nStep">N step.</param>
    private bool CurForwardIsHveObstacle(float offsetAngle, float nStep = 0.3f)
    {
        // Casts a single ray from the unit's centre at offsetAngle from its facing, with length
        // collision radius × 8 × nStep. The default of 0.3 gives 2.4 radii, which is 2.4 for
        // radius 1.
        bool bFlag = false;
        RaycastHit hit;
        if (Physics.Raycast(m_unit.gameObject.transform.position, Quaternion.Euler(0f, offsetAngle, 0f) * m_unit.transform.forward, out hit, m_unit.GetAttributeManager().GetCollisionRadius() * 8.0f * nStep, 1 << m_unit.GetAttributeManager().GetCamp() + BattleObstacle))
        {
            Transform otherTrans = hit.transform;
            if (m_unit.m_battleManager.mAllUnitTransDic != null && m_unit.m_battleManager.mAllUnitTransDic.ContainsKey(otherTrans))
            {
                CUnit unit = m_unit.m_battleManager.mAllUnitTransDic[otherTrans];
                if (unit.GetAttributeManager().GetCamp() == m_unit.GetAttributeManager().GetCamp()
                    && unit.GetAttributeManager().GetStopCollision() >= m_unit.GetAttributeManager().GetMoveCollision())
                {
                    bFlag = true;
                }
            }
        }

        return bFlag;
    }


    /// <summary>
    /// Curs the forward is hve obstacle.
    /// </summary>
    /// <returns><c>true</c>, if forward is hve obstacle was currded, <c>false</c> otherwise.</returns>
    /// <param name="r">rotation</param>
    /// <param name="offsetAngle">Offset angle.</param>
    /// <param name="nStep">N step.</param>
    private bool CurForwardIsHveObstacle(Quaternion r, float offsetAngle, float nStep = 0.3f)
    {
        // Casts two rays from points one collision radius either side of r's centre line, both
        // aimed at offsetAngle from the current facing. The right ray is cast only after the left
        // one hits, and only both hitting reports an obstacle.
        bool result = false;
        bool bLeftCollision = false;
        bool bRightCollision = false;
        RaycastHit hit;

        Vector3 OriginalBlockTempPos = m_unit.gameObject.transform.position - r * Vector3.right * m_unit.GetAttributeManager().GetCollisionRadius();
        Vector3 TowardsBlockTempPos = m_unit.gameObject.transform.position + r * Vector3.right * m_unit.GetAttributeManager().GetCollisionRadius();
        if (Physics.Raycast(OriginalBlockTempPos, Quaternion.Euler(0f, offsetAngle, 0f) * m_unit.transform.forward, out hit, m_unit.GetAttributeManager().GetCollisionRadius() * 8.0f * nStep, 1 << m_unit.GetAttributeManager().GetCamp() + BattleObstacle))
        {
            Transform otherTrans = hit.transform;
            if (m_unit.m_battleManager.mAllUnitTransDic != null && m_unit.m_battleManager.mAllUnitTransDic.ContainsKey(otherTrans))
            {
                CUnit unit = m_unit.m_battleManager.mAllUnitTransDic[otherTrans];
                if (unit.GetAttributeManager().GetCamp() == m_unit.GetAttributeManager().GetCamp()
                    && unit.GetAttributeManager().GetStopCollision() >= m_unit.GetAttributeManager().GetMoveCollision())
                {
                    bLeftCollision = true;
                }
            }
        }
        if (bLeftCollision)
        {
            if (Physics.Raycast(TowardsBlockTempPos, Quaternion.Euler(0f, offsetAngle, 0f) * m_unit.transform.forward, out hit, m_unit.GetAttributeManager().GetCollisionRadius() * 8.0f * nStep, 1 << m_unit.GetAttributeManager().GetCamp() + BattleObstacle))
            {
                Transform otherTrans = hit.transform;
                if (m_unit.m_battleManager.mAllUnitTransDic != null && m_unit.m_battleManager.mAllUnitTransDic.ContainsKey(otherTrans))
                {
                    CUnit unit = m_unit.m_battleManager.mAllUnitTransDic[otherTrans];
                    if (unit.GetAttributeManager().GetCamp() == m_unit.GetAttributeManager().GetCamp()
                        && unit.GetAttributeManager().GetStopCollision() >= m_unit.GetAttributeManager().GetMoveCollision())
                    {
                        bRightCollision = true;
                    }
                }
            }
        }
        if (bLeftCollision)
        {
            if (bRightCollision)
            {
                result = true;
            }
        }
        return result;
    }

    /// <summary>
    /// Casts one ray at offsetAngle from the facing, with length collision radius × 8 × setp.
    /// distance is written only on a blocking hit, so on a clear ray the caller's starting value
    /// stays; AdjustmentDir relies on that when it compares lengths.
    /// </summary>
    private bool RayCheckObstacle(float offsetAngle, ref float distance, float setp = 1.0f)
    {
        bool bHave = false;
        RaycastHit hit;
        if (Physics.Raycast(m_unit.gameObject.transform.position, Quaternion.Euler(0f, offsetAngle, 0f) * m_unit.transform.forward, out hit, m_unit.GetAttributeManager().GetCollisionRadius() * 8.0f * setp, 1 << m_unit.GetAttributeManager().GetCamp() + BattleObstacle))
        {
            Transform otherTrans = hit.transform;
            if (m_unit.m_battleManager.mAllUnitTransDic != null && m_unit.m_battleManager.mAllUnitTransDic.ContainsKey(otherTrans))
            {
                CUnit unit = m_unit.m_battleManager.mAllUnitTransDic[otherTrans];
                if (unit != null && unit.GetAttributeManager().GetCamp() == m_unit.GetAttributeManager().GetCamp()
                    && unit.GetAttributeManager().GetStopCollision() >= m_unit.GetAttributeManager().GetMoveCollision())
                {
                    bHave = true;
                    distance = hit.distance;
                }
            }
        }
        return bHave;
    }

    /// <summary>
    /// 判断当前方向角扇形范围内是否存在单位
    /// </summary>
    /// <returns><c>true</c>, if in scope was unitsed, <c>false</c> otherwise.</returns>
    /// <param name="r">旋转的值</param>
    private bool UnitsIsInScope(Quaternion r)
    {
        // Checks the ready same-camp units already held in m_UnitDic, skipping self and the
        // target, against the 2×radius by 8 lane along r. It collects nothing itself, so the
        // dictionary must be filled first, for example by CollectAroundUnits.
        if (m_unit == null)
        {
            return true;
        }

        float selfRadius = m_unit.GetAttributeManager().GetCollisionRadius();
        float selfHeadLen = 8.0f;
        Vector3 oldpos1 = m_unit.transform.position + r * Vector3.left * selfRadius;
        Vector3 oldpos2 = m_unit.transform.position + r * Vector3.right * selfRadius;
        Vector3 oldpos3 = oldpos1 + r * Vector3.forward * selfHeadLen;
        Vector3 oldpos4 = oldpos2 + r * Vector3.forward * selfHeadLen;

        Vector3 centerPos = m_unit.transform.position + r * Vector3.forward * selfHeadLen / 2.0f;
        bool isHave = false;
        foreach (var v in m_UnitDic)
        {
            CUnit tempUnit = v.Value;
            if (tempUnit == m_unit || tempUnit == m_unit.CurTargetUnit || tempUnit.GetAttributeManager().GetCamp() != m_unit.GetAttributeManager().GetCamp())
            {
                continue;
            }
            if (!tempUnit.GetStatusManager().GetIsCanAttack())
            {
                continue;
            }
            if (m_unit.m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().UnitIsCollisionRect(oldpos3, oldpos4, oldpos2, oldpos1, centerPos, selfRadius * 2, selfHeadLen, tempUnit, true, m_unit.GetAttributeManager().GetCamp(), m_unit.GetAttributeManager().GetMoveCollision()))
            {
                isHave = true;
                break;
            }
        }
        return isHave;
    }
    /// <summary>
    /// 得到检测范围内建筑的情况
    /// </summary>
    /// <returns><c>true</c>, if in scope was buildinged, <c>false</c> otherwise.</returns>
    /// <param name="r">旋转的值</param>
    private bool BuildingIsInScope(Quaternion r)
    {
        // Uses the same lane test as CurAHeadIsHaveBuilding, but a missing building manager also
        // counts as blocked.
        if (m_unit == null || m_unit.m_battleManager.GetBattlefieldLodgic().m_BuildingManager == null)
        {
            return true;
        }

        float selfRadius = m_unit.GetAttributeManager().GetCollisionRadius();
        float selfHeadLen = 8.0f;
        Vector3 oldpos1 = m_unit.transform.position + r * Vector3.left * selfRadius;
        Vector3 oldpos2 = m_unit.transform.position + r * Vector3.right * selfRadius;
        Vector3 oldpos3 = oldpos1 + r * Vector3.forward * selfHeadLen;
        Vector3 oldpos4 = oldpos2 + r * Vector3.forward * selfHeadLen;

        Vector3 centerPos = m_unit.transform.position + r * Vector3.forward * selfHeadLen / 2.0f;

        bool isHave = false;
        Dictionary<int, CBuilding> dic = m_unit.m_battleManager.GetBattlefieldLodgic().m_BuildingManager.GetBuildingDic();
        if (dic != null && dic.Count > 0)
        {
            foreach (var v in dic)
            {
                CBuilding building = v.Value;
                if (building == null)
                {
                    continue;
                }
                if (m_unit.m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().BuildingIsCollisionRect(oldpos3, oldpos4, oldpos2, oldpos1, centerPos, selfRadius * 2, selfHeadLen, building))
                {
                    isHave = true;
                    break;
                }
            }
        }

        return isHave;
    }

    /// <summary>
    /// 收集周围的单位
    /// </summary>
    private void CollectAroundUnits(float nAngle)
    {
        // Fills m_UnitDic with units in a box ahead of the facing, shaped by nAngle in degrees,
        // since PI/(180/nAngle) equals nAngle in radians. The half-width is cos(nAngle)×8 and the
        // depth sin(nAngle)×8; nAngle 30 gives about 6.93 and 4, a 13.86 by 4 box centred 2 ahead.
        // It passes false and zeros where other callers pass their camp and collision values.
        if (m_unit == null)
        {
            return;
        }
        m_UnitDic.Clear();
        Quaternion r = m_unit.transform.rotation;
        float selfHeadLen = 8.0f;
        float selfRadius = Mathf.Cos(Mathf.PI / (180.0f / nAngle)) * selfHeadLen;
        float selfHeadLenTemp = Mathf.Sin(Mathf.PI / (180.0f / nAngle)) * selfHeadLen;
        Vector3 oldpos1 = m_unit.transform.position + r * Vector3.left * selfRadius;
        Vector3 oldpos2 = m_unit.transform.position + r * Vector3.right * selfRadius;
        Vector3 oldpos3 = oldpos1 + r * Vector3.forward * selfHeadLenTemp;
        Vector3 oldpos4 = oldpos2 + r * Vector3.forward * selfHeadLenTemp;
        Vector3 centerPos = m_unit.transform.position + r * Vector3.forward * selfHeadLenTemp / 2.0f;
        m_unit.m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().RectCollectFightUnit(oldpos3, oldpos4, oldpos2, oldpos1, centerPos, selfRadius * 2, selfHeadLenTemp, ref m_UnitDic, false, 0, 0);
    }

    /// <summary>
    /// 校正方向
    /// </summary>
    private void AdjustmentDir()
    {
        // Chooses the heading the unit should ease toward and stores it in m_OffsetRotation. If
        // the direct line to the target is open, or a nearby enemy becomes the new target, that
        // heading is used straight away. Otherwise twenty yaws around the current facing are
        // sampled and the best clear one is picked.
        Quaternion r = GetTargetDir();

        Vector3 selfEulerAngle = r.eulerAngles;
        Quaternion selfRoattion = m_unit.gameObject.transform.rotation;
        Vector3 curEulerAngle = selfRoattion.eulerAngles;
        // Because || short-circuits, CheckAroundEnemy runs only when the straight line is blocked,
        // and it may replace both r and the current target.
        if (!IsHaveObstacleOnTarget(r, selfRoattion) || CheckAroundEnemy(ref r, selfRoattion))
        {
            m_OffsetRotation = r;
            UpdateUnitRotation();
            return;
        }
        bool isSatisfy = false;
        Quaternion v1 = r;
        float minAngle = float.MaxValue;
        bool isExitAngle = false;
        float exitAngle = float.MaxValue;

        float exitEulerAngle = float.MaxValue;
        float minEuler = float.MaxValue;
        bool isAngleZero = false;


        // Samples offsets of i×9 degrees for i from -10 to 10, skipping 0, which covers up to 90
        // degrees each way from the current facing, not from the target heading.
        for (int i = -10; i <= 10; ++i)
        {
            if (i == 0)
            {
                continue;
            }

            float angle = i * 9.0f;
            Vector3 v2 = curEulerAngle + Vector3.up * angle;
            v1 = selfRoattion;
            v1.eulerAngles = v2;

            //射线检测能达到的，且目标方向外围的
            float dis = 1.0f;
            // A candidate stays only if its full-length ray, 8 collision radii long, meets no
            // same-camp blocker.
            if (RayCheckObstacle(angle, ref dis))
            {
            }
            else
            {
                // lastAngle is the angle between the candidate and the target heading, rounded to
                // hundredths so that nearly equal angles compare as equal.
                float tempAngle = Quaternion.Angle(r, v1);
                float lastAngle = Mathf.Round(tempAngle * 100) / 100;


                // The first track keeps the smallest turn from the current facing; a tie between
                // +a and -a goes to the smaller angle to the target. A candidate must also pass
                // the short two-edge probe at step 0.3. With facing 0 and the target at 30, clear
                // candidates 9 and 27 give a minAngle of 9.
                if (Mathf.Abs(minAngle) > Mathf.Abs(angle))
                {
                    // A failed short probe here continues straight to the next i, so that
                    // candidate is not tried for the second track either.
                    if (CurForwardIsHveObstacle(v1, angle, 0.3f))
                    {
                        continue;
                    }
                    isExitAngle = true;
                    minAngle = angle;
                    exitAngle = lastAngle;
                }
                else if (Mathf.Abs(Mathf.Abs(minAngle) - Mathf.Abs(angle)) <= 0.0001f)
                {
                    if (Mathf.Abs(exitAngle) > Mathf.Abs(lastAngle))
                    {
                        if (CurForwardIsHveObstacle(v1, angle, 0.3f))
                        {
                            continue;
                        }
                        isExitAngle = true;
                        minAngle = angle;
                        exitAngle = lastAngle;
                    }
                }

                // The second track keeps the candidate closest to the target heading; in the same
                // example that is 27, with a lastAngle of 3.
                if (Mathf.Abs(minEuler) > Mathf.Abs(lastAngle))
                {
                    if (CurForwardIsHveObstacle(v1, angle, 0.3f))
                    {
                        continue;
                    }
                    isAngleZero = true;
                    minEuler = lastAngle;
                    exitEulerAngle = angle;
                }
            }


        }

        // When both tracks found a heading, each is cast again with step m_TimeOutFindMaxTime. If
        // both are clear the target-closest one wins, if both are blocked the longer hit distance
        // wins (ties go to the smaller turn), and if only one is clear that one is kept.
        if (isAngleZero)
        {
            if (isExitAngle)
            {
                isAngleZero = false;
                isExitAngle = false;
                float tempCofi = 1.0f;
                isExitAngle = !RayCheckObstacle(minAngle, ref tempCofi, m_TimeOutFindMaxTime);
                float tempCofiEuler = 1.0f;
                isAngleZero = !RayCheckObstacle(exitEulerAngle, ref tempCofiEuler, m_TimeOutFindMaxTime);
                if (isAngleZero && isExitAngle)
                {
                    //可以射线检测达到,且最小角度的话，选择射线检测可以达到的
                    isExitAngle = false;
                }
                else if (!isAngleZero && !isExitAngle)
                {
                    //前后都可以的情况下，选择最长射线的
                    if (tempCofi >= tempCofiEuler)
                    {
                        isExitAngle = true;
                    }
                    else
                    {
                        isAngleZero = true;
                    }
                }
            }
        }
        // Applies the chosen yaw offset to the current facing's Euler angles: the first branch
        // uses the smallest turn and the second the target-closest heading.
        if (!isAngleZero && isExitAngle)
        {
            Vector3 finalPos = curEulerAngle + Vector3.up * minAngle;
            v1 = selfRoattion;
            v1.eulerAngles = finalPos;
            m_OffsetRotation = v1;
            isSatisfy = true;
        }
        else if (isAngleZero && !isExitAngle)
        {
            Vector3 finalPos = curEulerAngle + Vector3.up * exitEulerAngle;
            v1 = selfRoattion;
            v1.eulerAngles = finalPos;
            m_OffsetRotation = v1;
            isSatisfy = true;
        }

        //如果射线检测找到的角度都不行的话，选择向左固定偏移的角度
        if (!isSatisfy)
        {
            float m_TempOffsetAngle = 9.0f;
            Vector3 leftSelect = curEulerAngle + Vector3.up * m_TempOffsetAngle;
            v1 = selfRoattion;
            v1.eulerAngles = leftSelect;

            float tempCofi = Quaternion.Angle(r, v1);
            float originCofi = Quaternion.Angle(selfRoattion, v1);

            minAngle = m_TempOffsetAngle;
            minEuler = tempCofi;
            m_OffsetRotation = v1;
            isSatisfy = true;
        }
        // m_IsNewFindRotation marks a freshly picked detour; UpdateUnitRotation clears it once the
        // turn fraction passes 0.25.
        m_IsNewFindRotation = isSatisfy;
        if (isSatisfy)
        {
            if (bDrawRect)
            {
                float selfRadius = m_unit.GetAttributeManager().GetCollisionRadius();
                float selfHeadLen = 8.0f;
                Vector3 oldpos1 = m_unit.transform.position + m_OffsetRotation * Vector3.left * selfRadius;
                Vector3 oldpos2 = m_unit.transform.position + m_OffsetRotation * Vector3.right * selfRadius;
                Vector3 oldpos3 = oldpos1 + m_OffsetRotation * Vector3.forward * selfHeadLen;
                Vector3 oldpos4 = oldpos2 + m_OffsetRotation * Vector3.forward * selfHeadLen;
                rectPos1 = oldpos1;
                rectPos2 = oldpos2;
                rectPos3 = oldpos3;
                rectPos4 = oldpos4;
                Debug.Log("bDrawRect , minAngle=" + minEuler + ", SelfUID =" + m_unit.GetAttributeManager().GetUID() + ", targetUID = " + m_unit.CurTargetUnit.GetAttributeManager().GetUID());
            }
            UpdateUnitRotation();
        }
        // Leaves the shared scratch dictionary empty for the next user.
        m_UnitDic.Clear();
    }

    /// <summary>
    /// 更新单位的移动逻辑
    /// </summary>
    private void UpdateUnitMove()
    {
        // Advances along the current facing by speed × step; speed 4 at 0.02 s moves 0.08 per
        // step. It moves only while the animation allows it and the target is still out of range.
        if (!CheckCanMove())
        {
            return;
        }
        if (m_unit.AI.IsInAttackDistance())
            return;
        Quaternion r = m_unit.transform.rotation;
        Vector3 curTran = r * Vector3.forward;
        curTran.Normalize();
        gameObject.transform.position += curTran * m_unit.GetAttributeManager().GetSpeed_Update() * Time.deltaTime;
    }
    /// <summary>
    /// Moves straight along the flattened direction to the target whatever the facing; any skill
    /// gating comes from CheckCanMove.
    /// </summary>
    private void UpdateUnitSkillMove()
    {
        if (!CheckCanMove())
        {
            return;
        }
        Quaternion r = GetTargetDir();
        Vector3 curTran = r * Vector3.forward;
        curTran.Normalize();
        gameObject.transform.position += curTran * m_unit.GetAttributeManager().GetSpeed_Update() * Time.deltaTime;
    }
    /// <summary>
    /// Moves toward CharmTargetUnit while that unit is alive, and otherwise along the current
    /// facing.
    /// </summary>
    private void UpdateUnitCharmMove()
    {
        if (!CheckCanMove())
        {
            return;
        }
        Quaternion r = m_unit.transform.rotation;
        if (m_unit.CharmTargetUnit != null && !m_unit.CharmTargetUnit.UnitIsDead())
        {
            r = GetCharmTargetDir();
        }
        Vector3 curTran = r * Vector3.forward;
        curTran.Normalize();
        gameObject.transform.position += curTran * m_unit.GetAttributeManager().GetSpeed_Update() * Time.deltaTime;
    }
    /// <summary>
    /// Takes the same step as UpdateUnitMove but without the attack-range stop.
    /// </summary>
    private void UpdateUnitMoveToForward()
    {
        if (!CheckCanMove())
        {
            return;
        }
        Quaternion r = m_unit.transform.rotation;
        Vector3 curTran = r * Vector3.forward;
        curTran.Normalize();
        gameObject.transform.position += curTran * m_unit.GetAttributeManager().GetSpeed_Update() * Time.deltaTime;
    }

    /// <summary>
    /// 检测能否移动
    /// </summary>
    /// <returns><c>true</c>, if can move was checked, <c>false</c> otherwise.</returns>
    private bool CheckCanMove()
    {
        // For walking-style types the unit moves only while its Run animation, or an idle Walk, is
        // playing. From an idle Fightidle it starts Run and waits one step before moving, and
        // during any other action it does not move. Skill types defer to the status manager, and
        // other types such as Stop_Move are always allowed.
        if (mCurMoveType == MoveType.Normal_Move || mCurMoveType == MoveType.SuddenStrike
            || mCurMoveType == MoveType.Charm_Move || mCurMoveType == MoveType.Taunt_Move)
        {
            if (IsAreadyMoveAction())
            {
                return true;
            }
            if (IsCanChangeRunAction())
            {
                m_unit.GetStatusManager().PlayRun(MoveType.Normal_Move, m_unit.GetAttributeManager().GetUID(), false);
                return false;
            }
            return false;
        }
        else if (mCurMoveType == MoveType.Skill_Assault || mCurMoveType == MoveType.Skill_Move || mCurMoveType == MoveType.Skill_Raid)
        {
            if (m_unit.GetStatusManager().CanFindPathTargetSkillMove())
            {
                return true;
            }
            return false;
        }
        return true;
    }
    /// <summary>
    /// 是否是移动动作
    /// </summary>
    /// <returns><c>true</c>, if areadly move action was ised, <c>false</c> otherwise.</returns>
    private bool IsAreadyMoveAction()
    {
        // Run counts as moving in any state, Walk only while mAction is Nothing.
        if (m_unit.GetStatusManager().GetActionName().Equals("Run") || (m_unit.GetStatusManager().GetActionName().Equals("Walk") && m_unit.GetStatusManager().mAction == ROLE_ANIMATION.Nothing))
        {
            return true;
        }
        return false;
    }
    private bool IsCanChangeRunAction()
    {
        if (m_unit.GetStatusManager().GetActionName().Equals("Fightidle") && m_unit.GetStatusManager().mAction == ROLE_ANIMATION.Nothing)
        {
            return true;
        }
        return false;
    }

    private bool GetIsCanLookAtTarget()
    {
        // Facing the target is suspended while a skill's end action plays.
        return !m_unit.GetStatusManager().IsSkillEndAction();
    }

    /// <summary>
    /// 更新单位的转向逻辑
    /// </summary>
    private void UpdateUnitRotation()
    {
        // Zeroing mLerpToTarget discards any partly built facing turn from
        // UpdateUnitRotationToTarget, so the two turn modes never carry over each other's
        // progress.
        mLerpToTarget = 0f;
        // The fraction grows by step × m_rotateSpeed ÷ remaining angle and is applied to the
        // current rotation on each call, so the turn closes faster as the gap shrinks. With 45
        // degrees left, rate 90 and a 0.02 s step, it adds 0.04; a gap under 5 degrees snaps in
        // one call.
        float curAngle = Quaternion.Angle(transform.rotation, m_OffsetRotation);
        if (curAngle < 5.0f)
        {
            lerp_tm = 1.0f;
        }
        else
        {
            float timeTmp = m_rotateSpeed / curAngle;
            lerp_tm += Time.deltaTime * timeTmp;
            if (lerp_tm > 1.0f)
            {
                lerp_tm = 1.0f;
            }
        }

        transform.rotation = Quaternion.Slerp(transform.rotation, m_OffsetRotation, lerp_tm);
        if (lerp_tm > 0.25f)
        {
            m_IsNewFindRotation = false;
        }
        // A completed turn sets lerp_tm back to 0, which makes UpdateAIFindPath call AdjustmentDir
        // again on the next step; the exact comparison holds because 1.0f is assigned exactly.
        if (lerp_tm == 1.0f)
        {
            lerp_tm = 0.0f;
        }
    }

    /// <summary>
    /// 看向目标
    /// </summary>
    private void UpdateUnitRotationToTarget()
    {
        // Facing stays unchanged for airborne units, for a missing or dead target, and for a
        // target closer than the check below.
        if (m_unit.Aerially())
        {
            return;
        }
        if (null == m_unit.CurTargetUnit || m_unit.CurTargetUnit.UnitIsDead())
        {
            return;
        }
        Vector3 vec = m_unit.gameObject.transform.position - m_unit.CurTargetUnit.gameObject.transform.position;
        // Compares the squared 3D distance with the collision radius itself, so radius 1 skips
        // turning within 1 unit and radius 4 within 2 units.
        if (vec.sqrMagnitude < m_unit.GetAttributeManager().GetCollisionRadius())
        {
            return;
        }
        // Zeroing lerp_tm drops any detour turn in progress, so the next Normal_Move step chooses
        // its heading afresh.
        lerp_tm = 0;
        Vector3 startPos = base.gameObject.transform.position;
        startPos.y = 0;
        Vector3 endPos = m_unit.CurTargetUnit.transform.position;
        endPos.y = 0;
        Quaternion r = Quaternion.LookRotation(endPos - startPos);
        float curAngle = Quaternion.Angle(base.gameObject.transform.rotation, r);
        // Within 1 degree no turn is made and within 5 the facing snaps fully. Larger gaps ease in
        // by the same speed-over-angle rule as UpdateUnitRotation, using mLerpToTarget.
        if (curAngle <= 1.0f)
        {
            return;
        }
        if (curAngle <= 5.0f)
        {
            mLerpToTarget = 1.0f;
        }
        else
        {
            if (m_rotateSpeed <= 0.00001f)
            {
                if (selfRadius > 2.0f)
                {
                    m_rotateSpeed = 45.0f;
                }
                else
                {
                    m_rotateSpeed = 90.0f;
                }
            }
            float timeTmp = m_rotateSpeed / curAngle;
            mLerpToTarget += Time.deltaTime * timeTmp;
            if (mLerpToTarget > 1.0f)
            {
                mLerpToTarget = 1.0f;
            }
        }
        base.gameObject.transform.rotation = Quaternion.Slerp(base.gameObject.transform.rotation, r, mLerpToTarget);
        if (mLerpToTarget == 1.0f)
        {
            mLerpToTarget = 0.0f;
        }
    }

    /// <summary>
    /// Outside attack range, gathers enemy-camp objects within 9 in front. It switches to the first
    /// one, in enumeration order, that is alive and nearer than the current target, and stops there
    /// rather than searching for the nearest.
    /// </summary>
    private void ChangeTarget()
    {
        if (!m_unit.AI.IsInAttackDistance())
        {
            m_UnitDic.Clear();
            float selfHeadLen = 9.0f;
            int otherCamp = m_unit.GetAttributeManager().GetCamp() == (int)CampType.Camp_Attack ? (int)CampType.Camp_Defence : (int)CampType.Camp_Attack;
            m_unit.m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(this.transform.position, 0, selfHeadLen, ref m_UnitDic, this.gameObject, otherCamp, 0, CollectionAnchors.Front);
            if (m_UnitDic.Count > 0)
            {
                float dis = Vector3.Distance(m_unit.transform.position, m_unit.CurTargetUnit.transform.position);
                foreach (var v in m_UnitDic)
                {
                    CUnit tempUnit = v.Value;
                    if (tempUnit == null || tempUnit == m_unit.CurTargetUnit || tempUnit.GetAttributeManager().GetCamp() == m_unit.GetAttributeManager().GetCamp() || tempUnit.UnitIsDead())
                    {
                        continue;
                    }
                    float tempDis = Vector3.Distance(m_unit.transform.position, tempUnit.transform.position);
                    if (tempUnit.GetAttributeManager().GetCamp() != m_unit.GetAttributeManager().GetCamp() && m_unit.CurTargetUnit != tempUnit && tempDis < dis)
                    {
                        m_unit.CurTargetUnit = tempUnit;
                        dis = tempDis;
                        break;
                    }
                }
            }
            m_UnitDic.Clear();
        }
    }

    /// <summary>
    /// 更改目标成远点的敌人
    /// </summary>
    private void ChangeFarTarget()
    {
        // Within 8 in front, moves the target to any enemy at least as far as the best so far,
        // raising that bar each time, so it ends on the farthest one met or the last of several
        // equals.
        if (!m_unit.AI.IsInAttackDistance())
        {
            m_UnitDic.Clear();
            float selfHeadLen = 8.0f;
            int otherCamp = m_unit.GetAttributeManager().GetCamp() == (int)CampType.Camp_Attack ? (int)CampType.Camp_Defence : (int)CampType.Camp_Attack;
            m_unit.m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(this.transform.position, 0, selfHeadLen, ref m_UnitDic, this.gameObject, otherCamp, 0, CollectionAnchors.Front);
            if (m_UnitDic.Count > 0)
            {
                float dis = Vector3.Distance(m_unit.transform.position, m_unit.CurTargetUnit.transform.position);
                foreach (var v in m_UnitDic)
                {
                    CUnit tempUnit = v.Value;
                    if (tempUnit == m_unit.CurTargetUnit)
                    {
                        continue;
                    }
                    float tempDis = Vector3.Distance(m_unit.transform.position, tempUnit.transform.position);
                    if (tempUnit.GetAttributeManager().GetCamp() != m_unit.GetAttributeManager().GetCamp() && m_unit.CurTargetUnit != tempUnit && tempDis >= dis)
                    {
                        m_unit.CurTargetUnit = tempUnit;
                        dis = tempDis;
                    }
                }
            }
            m_UnitDic.Clear();
        }
    }

    /// <summary>
    /// The search radius is the attack distance plus the unit's own radius, so 3 plus 1 searches 4
    /// in front. Walking the results in enumeration order, it switches to each enemy no farther
    /// than the best so far, but stops as soon as it meets the current target, so entries after it
    /// are never considered.
    /// </summary>
    private void AroundHaveEnemy()
    {
        m_UnitDic.Clear();
        float selfHeadLen = m_unit.GetAttributeManager().GetAttackDistance() + m_unit.GetAttributeManager().GetRadius();
        int otherCamp = m_unit.GetAttributeManager().GetCamp() == (int)CampType.Camp_Attack ? (int)CampType.Camp_Defence : (int)CampType.Camp_Attack;
        m_unit.m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(this.transform.position, 0, selfHeadLen, ref m_UnitDic, this.gameObject, otherCamp, 0, CollectionAnchors.Front);
        if (m_UnitDic.Count > 0)
        {
            // FixedUpdate calls this only when a current target exists, which this distance needs.
            float dis = Vector3.Distance(m_unit.transform.position, m_unit.CurTargetUnit.transform.position);
            foreach (var v in m_UnitDic)
            {
                CUnit tempUnit = v.Value;
                if (tempUnit == m_unit.CurTargetUnit)
                {
                    break;
                }
                float tempDis = Vector3.Distance(m_unit.transform.position, tempUnit.transform.position);
                if (tempUnit.GetAttributeManager().GetCamp() != m_unit.GetAttributeManager().GetCamp() && tempDis <= dis)
                {
                    m_unit.CurTargetUnit = tempUnit;
                    dis = tempDis;
                }
            }
        }
        m_UnitDic.Clear();
    }

    /// <summary>
    /// 得到目标距离
    /// </summary>
    /// <returns>The target distance.</returns>
    private float GetTargetDistance()
    {

        // Returns the planar distance with heights zeroed; (0,5,0) to (3,0,4) gives 5.
        Vector3 startPos = m_unit.transform.position;
        startPos.y = 0.0f;
        Vector3 endPos = m_unit.CurTargetUnit.transform.position;
        endPos.y = 0.0f;
        float distance = Vector3.Distance(startPos, endPos);
        return distance;
    }
    /// <summary>
    /// 得到目标的朝向
    /// </summary>
    /// <returns>The target dir.</returns>
    private Quaternion GetTargetDir()
    {

        // Returns the flattened yaw toward the target, so the facing never tilts up or down.
        Vector3 startPos = m_unit.transform.position;
        startPos.y = 0;
        Vector3 endPos = m_unit.CurTargetUnit.transform.position;
        endPos.y = 0;
        Quaternion r = Quaternion.LookRotation(endPos - startPos);
        return r;
    }

    private Quaternion GetCharmTargetDir()
    {
        // Returns the same flattened yaw as GetTargetDir, but toward CharmTargetUnit;
        // UpdateUnitCharmMove calls it only while that unit is alive.
        Vector3 startPos = m_unit.transform.position;
        startPos.y = 0;
        Vector3 endPos = m_unit.CharmTargetUnit.transform.position;
        endPos.y = 0;
        Quaternion r = Quaternion.LookRotation(endPos - startPos);
        return r;
    }
    #endregion


    #region 提供的IBattleProvider的接口
    public void OnInitProvider()
    {
    }
    public void UpdateProvider()
    {
    }
    public void OnRegisterCUnit(CUnit _unit)
    {
        // Registration is what lets FixedUpdate and the probes run; until then m_unit is null and
        // FixedUpdate returns at once.
        m_unit = _unit;
    }
    #endregion
}
