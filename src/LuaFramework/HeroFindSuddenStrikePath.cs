/*
 * Runs a hero's sudden-strike charge as a behaviour-tree action: path-finding moves the unit in
 * SuddenStrike mode while each frame looks for a reason to stop. Touching a unit ahead ends the
 * charge through the success callback, at once for an enemy and after about 1.2 seconds of
 * unbroken contact for an ally. Every 0.5 seconds it ends through the failure callback when no
 * enemy troop lies ahead or, after a 3-second grace period, when the unit is at a navmesh edge.
 * The unit turning dead, void or disabled also fails it, and isCollisionOnUnit hands its hit to
 * OnUpdate through m_CollisionUnit.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;
using System.Collections.Generic;

namespace LuaFramework
{
    public partial class HeroFindSuddenStrikePath : BehaviorDesigner.Runtime.Tasks.Action
    {
        float mMoveSpeed;

        MoveType m_moveType;
        float checkdelayTime = 0;    //碰撞墙检测间隔;
        float m_CollisionFriendDelayTime = 0;     //碰撞到友军阶段检测间隔;
        float m_CollisionWallStartTime = 0;    //碰撞墙开始检测时间;

        public HeroFindSuddenStrikePath()
        {
        }

        public override void OnAwake()
        {
            m_moveType = MoveType.SuddenStrike;
            m_unit = gameObject.GetComponent<CUnit>();
            if (m_unit != null)
            {
                mUniAiFindPath = m_unit.ProviderMgr.Get<UnitAiFindPath>();
                mMoveSpeed = m_unit.GetAttributeManager().GetSpeed_Update();
            }

            if (m_UnitDic == null)
            { m_UnitDic = new Dictionary<uint, CUnit>(); }

            // These timers count down in OnUpdate and are reset here and in OnStart, except the
            // friendly-contact timer, which refills to 1.2 seconds whenever there is no contact.
            m_CollisionFriendDelayTime = 1.2f;
            checkdelayTime = 0.5f;
            m_CollisionWallStartTime = 3.0f;
        }

        public override void OnStart()
        {
            // A zero speed from OnAwake is read again, and the three timers are reset for the new
            // charge.
            if (this.mMoveSpeed == 0.0f && m_unit != null)
            {
                this.mMoveSpeed = m_unit.GetAttributeManager().GetSpeed_Update();
            }

            m_CollisionFriendDelayTime = 1.2f;
            checkdelayTime = 0.5f;
            m_CollisionWallStartTime = 3.0f;
        }

        public override TaskStatus OnUpdate()
        {
            // Ally contact only drains the friendly timer while the timer is non-negative. Once it
            // is below zero, or when the contact is an enemy, the charge ends on that unit.
            // Example: at 0.1 s per frame, about 13 frames of ally contact drain the 1.2 seconds
            // and the next contact frame triggers.
            if (isCollisionOnUnit() && m_CollisionUnit != null)
            {
                if (m_CollisionUnit.GetAttributeManager().GetCamp() == m_unit.GetAttributeManager().GetCamp() && m_CollisionFriendDelayTime >= 0)
                { m_CollisionFriendDelayTime -= Time.deltaTime; }
                else
                {
                    if (mUniAiFindPath != null && mUniAiFindPath.GetIsOpenAIFind())
                    {
                        mUniAiFindPath.CloseAIFindPath();
                    }
                    m_unit.SuddenStrikeCallbackSuccess(m_unit.CurSkillId, m_CollisionUnit, m_CollisionUnit.transform.position, -1, true);
                    return TaskStatus.Success;
                }
            }
            else if (isCollisionOnUnit() == false)
            {
                // Any frame without contact refills the timer, so only unbroken ally contact
                // triggers the hit.
                m_CollisionFriendDelayTime = 1.2f;
            }

            // The periodic checks run about every 0.5 s: the timer counts down in the else branch
            // and is refilled when they run. The wall test also waits for its grace period to
            // reach about zero.
            if (checkdelayTime < 0.000001f)
            {
                checkdelayTime = 0.5f;
                //检测路障是否碰撞墙及前方是否有敌人
                if (IsBeyondEnemyAllTroop())
                {
                    if (mUniAiFindPath != null && mUniAiFindPath.GetIsOpenAIFind())
                    {
                        mUniAiFindPath.CloseAIFindPath();
                    }
                    m_unit.SuddenStrikeCallbackFaile(m_unit.CurSkillId, m_unit, m_unit.transform.position, -1, true);
                    return TaskStatus.Success;
                }
                else if (m_CollisionWallStartTime <= 0.000001f && IsCollisionWall())
                {
                    if (mUniAiFindPath != null && mUniAiFindPath.GetIsOpenAIFind())
                    {
                        mUniAiFindPath.CloseAIFindPath();
                    }
                    m_unit.SuddenStrikeCallbackFaile(m_unit.CurSkillId, m_unit, m_unit.transform.position, -1, true);
                    return TaskStatus.Success;
                }
            }
            else
            {
                checkdelayTime -= Time.deltaTime;
            }

            if (m_CollisionWallStartTime >= 0.000001f) { m_CollisionWallStartTime -= Time.deltaTime; }


            // These failures aim the callback at the unit itself and its own position.
            if (m_unit.UnitIsDead() || m_unit.Unit_Void() || m_unit.Unmovable() || m_unit.Forbidden_magic() || m_unit.Immobilize())
            {
                if (mUniAiFindPath != null && mUniAiFindPath.GetIsOpenAIFind())
                {
                    mUniAiFindPath.CloseAIFindPath();
                }

                m_unit.SuddenStrikeCallbackFaile(m_unit.CurSkillId, m_unit, m_unit.transform.position, -1, true);
                return TaskStatus.Success;
            }

            // While the status allows, turning is switched off and path-finding is reopened
            // whenever it is closed or in another move type. Either way the frame ends Running.
            if (m_unit.GetStatusManager().CanFindPathTarget())
            {
                if (m_unit.IsOpenRotate)
                { m_unit.IsOpenRotate = false; }
                if (mUniAiFindPath != null)
                {
                    if (!mUniAiFindPath.GetIsOpenAIFind() || !mUniAiFindPath.GetIsCurMoveType(MoveType.SuddenStrike))
                    {
                        bool resultIsOpenAIFind = mUniAiFindPath.OpenAIFindPath(MoveType.SuddenStrike);
                    }
                }
            }
            return TaskStatus.Running;
        }


        #region  突进
        /// <summary>
        /// Returns true for the first live, non-void unit other than this one whose flattened
        /// direction lies within 90 degrees of the unit's facing, and stores that unit in
        /// m_CollisionUnit. Candidates come from the front-anchored query within collision radius
        /// plus 0.1. The dictionary is cleared first so an earlier frame's results never count, and
        /// on false m_CollisionUnit keeps its old value.
        /// </summary>
        public bool isCollisionOnUnit()
        {
            m_UnitDic.Clear();
            //获取在自身前方collisionRadius + 0.1的范围unit碰撞到角色unit
            m_unit.m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(m_unit.transform.position, 0, m_unit.GetAttributeManager().GetCollisionRadius() + 0.1f, ref m_UnitDic, m_unit.gameObject, 0, 0, CollectionAnchors.Front);
            foreach (KeyValuePair<uint, CUnit> kvp in m_UnitDic)
            {
                if (!kvp.Value.UnitIsDead() && !m_unit.Unit_Void() && !kvp.Value.Unit_Void() && kvp.Value.GetAttributeManager().GetUID() != m_unit.GetAttributeManager().GetUID())
                {
                    Vector3 CollisionUnitPostion = m_unit.gameObject.transform.position;
                    CollisionUnitPostion.y = 0;
                    Vector3 unitPostion = kvp.Value.transform.position;
                    unitPostion.y = 0;
                    Quaternion collisionUnitTorwards = Quaternion.LookRotation(unitPostion - CollisionUnitPostion);
                    float collisionUnitAttackUnitAngle = Quaternion.Angle(m_unit.gameObject.transform.rotation, collisionUnitTorwards);
                    //碰撞到在其视野内的目标单位
                    if (collisionUnitAttackUnitAngle <= 90)
                    {
                        m_CollisionUnit = kvp.Value;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True means the charge should fail: either there are no troops at all, or no troop of
        /// another camp has a live unit in front. One such enemy troop is enough to return false.
        /// </summary>
        public bool IsBeyondEnemyAllTroop()
        {
            Dictionary<uint, CTroop> troopObjDic = m_unit.m_battleManager.GetBattlefieldLodgic().TroopObjDic;

            if (troopObjDic == null)
                return true;
            if (troopObjDic.Count <= 0)
                return true;

            foreach (KeyValuePair<uint, CTroop> kvp in troopObjDic)
            {
                CTroop nTroop = (CTroop)kvp.Value;
                if ((int)nTroop.Camp != (int)m_unit.GetAttributeManager().GetCamp() && TroopIsOnFront(nTroop.UnitsMap))
                { return false; }
            }

            return true;
        }

        public bool IsCollisionWall()
        {
            if (m_unit == null || m_unit.UnitIsDead())
                return true;
            return m_unit.CheckNavmeshEdge();
        }

        /// <summary>
        /// Unlike isCollisionOnUnit, this compares unflattened 3D vectors: any live, non-void unit
        /// within 90 degrees of the forward vector counts as ahead. A null or empty map counts as
        /// not ahead.
        /// </summary>
        public bool TroopIsOnFront(Dictionary<uint, CUnit> nUnitsMap)
        {
            if (nUnitsMap == null)
            { return false; }
            if (nUnitsMap.Count <= 0)
            { return false; }
            foreach (KeyValuePair<uint, CUnit> kvp in nUnitsMap)
            {
                CUnit aUnit = (CUnit)kvp.Value;
                if (aUnit == null || aUnit.UnitIsDead() || aUnit.Unit_Void()) { continue; }

                Vector3 directionA = m_unit.transform.forward;
                float angleA = Vector3.Angle(directionA, (aUnit.transform.position - m_unit.transform.position));
                if (angleA <= 90.0f)
                { return true; }
            }
            return false;
        }

        /// <summary>
        /// Returns the 2D cross product of (p1 - p0) and (p2 - p0). Example: p0 (0,0), p1 (1,0) and
        /// p2 (0,1) give 1*1 - 0*0 = 1, and swapping p1 and p2 gives -1, so the sign tells which
        /// side of the line p0-p1 holds p2.
        /// </summary>
        private float Multiply(float p1x, float p1y, float p2x, float p2y, float p0x, float p0y)
        {
            return ((p1x - p0x) * (p2y - p0y) - (p2x - p0x) * (p1y - p0y));
        }
        #endregion

    }



}
