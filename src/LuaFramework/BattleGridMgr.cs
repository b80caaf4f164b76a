/*
 * Keeps a uniform grid over the battle field's ground plane and answers area queries against it.
 * World x and z are shifted so the world origin sits at the grid centre, clamped to the grid, and
 * divided by the cell size to get a cell index; each cell holds units keyed by UID. AddObjToCell
 * and Update place units and store their cell index on the unit, and RemoveObjFromCell reads that
 * stored index back. Each query first copies every unit from the cells under a padded bounding box
 * into the caller's dictionary through CollectCells. It then filters them by an exact shape test,
 * queuing rejected keys in a pooled scratch list and removing them once enumeration ends. The
 * scratch lists and the two geometry lists are fields shared by every query, so their contents are
 * overwritten on each call.
 */
using UnityEngine;
using System.Collections.Generic;

namespace LuaFramework
{
    /// <summary>
    /// 战斗空间分割规划器类。
    /// </summary>
    public class BattleGridMgr
    {
        /// <summary>
        /// Padding that CollectCells adds on every side of a query box. It starts at 0 and only
        /// grows through SetMaxRadius, so a unit whose centre lies in a neighbouring cell but whose
        /// radius reaches into the box is still gathered.
        /// </summary>
        private float m_maxRadius;
        /// <summary>
        /// World-space width of the whole field along x. TransformCoordinateX clamps shifted
        /// coordinates to the range 0 to this value.
        /// </summary>
        private uint m_gridXLen;
        /// <summary>
        /// World-space depth of the field, measured along world z, which this class treats as its y
        /// axis.
        /// </summary>
        private uint m_gridYLen;
        /// <summary>
        /// Cell width in world units. Every x-to-index conversion divides by this value.
        /// </summary>
        private uint m_cellXLen;
        private uint m_cellYLen;
        /// <summary>
        /// Number of cells along x, from integer division. For example 100 / 30 gives 3, so cells
        /// cover 0 to 90; a shifted position from 90 to 100 maps to index 3, which ValidIndex
        /// rejects.
        /// </summary>
        private uint m_xIndex;
        private uint m_yIndex;
        /// <summary>
        /// Cells indexed [x, y]. The constructor fills every slot, so any index that passes
        /// ValidIndex refers to a live cell.
        /// </summary>
        private BattleGridCell[,] m_grids;
        /// <summary>
        /// Per-cell list of keys that Update must drop. Keys are gathered here because a Dictionary
        /// cannot be changed while it is enumerated.
        /// </summary>
        private List<uint> m_clearList;
        /// <summary>
        /// Thirty reusable key lists for the query methods. TemporaryData hands out the first empty
        /// one, and each caller clears its list after use so the list becomes free again.
        /// </summary>
        private List<List<uint>> m_RangeRandomList;

        /// <summary>
        /// Edge/line crossing points for the four rectangle edges, refilled by each
        /// rectangle-collision test.
        /// </summary>
        List<Vector2> m_pointsList = null;

        /// <summary>
        /// Slopes of the four rectangle edges, kept in step with m_pointsList by index.
        /// </summary>
        List<float> m_lineSlopeList = null;

        // 构造函数，参数分别为：
        // 战斗空间的长宽（x，y）
        // 一个分割单元的长宽（x，y）
        public BattleGridMgr(uint _gridXLen, uint _gridYLen,
                                  uint _cellXLen, uint _cellYLen)
        {
            m_gridXLen = _gridXLen;
            m_gridYLen = _gridYLen;
            m_cellXLen = _cellXLen;
            m_cellYLen = _cellYLen;
            // Cell counts truncate, so any leftover strip narrower than a cell gets no cells of
            // its own. A cell length of 0 makes this unsigned division throw
            // DivideByZeroException.
            m_xIndex = m_gridXLen / m_cellXLen;
            m_yIndex = m_gridYLen / m_cellYLen;

            // Every cell is created up front, so later code indexes m_grids without null checks.
            m_grids = new BattleGridCell[m_xIndex, m_yIndex];

            for (int i = 0; i < m_xIndex; ++i)
            {
                for (int j = 0; j < m_yIndex; ++j)
                {
                    m_grids[i, j] = new BattleGridCell();
                }
            }

            m_clearList = new List<uint>();
            // Thirty lists are enough for that many nested queries to each hold a scratch list at
            // once; beyond that TemporaryData falls back to index 0.
            int nCount = 30;
            m_RangeRandomList = new List<List<uint>>();
            for (int i = 0; i < nCount; ++i)
            {
                List<uint> tmpTempory = new List<uint>();
                m_RangeRandomList.Add(tmpTempory);
            }

            // Capacity 4 matches the four edges of the quadrilateral tests.
            m_pointsList = new List<Vector2>(4);
            m_lineSlopeList = new List<float>(4);
        }

        /// <summary>
        /// 析构函数。
        /// </summary>
        ~BattleGridMgr()
        {
            // Drops references to the cells and scratch lists and resets the radius. The units
            // inside the cells are not removed one by one.
            for (int i = 0; i < m_xIndex; ++i)
            {
                for (int j = 0; j < m_yIndex; ++j)
                {
                    m_grids[i, j] = null;
                }
            }

            for (int i = 0; i < m_RangeRandomList.Count; ++i)
            {
                m_RangeRandomList[i] = null;
            }
            m_RangeRandomList.Clear();
            m_RangeRandomList = null;

            m_pointsList.Clear();
            m_pointsList = null;

            m_lineSlopeList.Clear();
            m_lineSlopeList = null;

            m_maxRadius = 0.0f;
        }

        /// <summary>
        /// 添加单位到战斗空间分割单元中。
        /// </summary>
        /// <param name="_obj">放入的单位指针。</param>
        public void AddObjToCell(CUnit _obj)
        {
            CUnit p = _obj;

            // A null unit is ignored, with no cell touched and no stored index written.
            if (null == p)
            {
                return;
            }

            // Only x and z are used; the field is treated as the flat x–z plane, and height is
            // ignored.
            Vector3 objPos = p.gameObject.transform.position;

            float posX = objPos.x;
            float posY = objPos.z;

            // Shifts the coordinates by half the field size and clamps them. With a 200-wide
            // field, x = -35 becomes 65.
            TransformCoordinateX(ref posX);
            TransformCoordinateY(ref posY);

            // Truncation picks the cell. Continuing the example with a 20-unit cell, 65 / 20 =
            // 3.25 gives index 3.
            uint xIndex = (uint)(posX / (float)m_cellXLen);
            uint yIndex = (uint)(posY / (float)m_cellYLen);

            // An index equal to the cell count (a far-edge position) fails here. The unit is then
            // not stored, and its previously stored grid index is left as it was.
            if (!ValidIndex(xIndex, yIndex))
            {
                return;
            }

            // A unit is keyed by UID, so adding the same UID again goes through the cell's AddObj
            // with the same key.
            m_grids[xIndex, yIndex].AddObj(p.GetAttributeManager().GetUID(), _obj);

            // The stored index is what RemoveObjFromCell and Update later rely on to find the
            // unit's current cell.
            p.GetAttributeManager().SetGridIndexX(xIndex);
            p.GetAttributeManager().SetGridIndexY(yIndex);
        }

        /// <summary>
        /// 从战斗空间分割单元中移除s指定单位。
        /// </summary>
        /// <param name="_obj">要移除的单位指针。</param>
        public void RemoveObjFromCell(CUnit _obj)
        {
            CUnit p = _obj;

            if (null == p)
            {
                return;
            }

            Vector3 objPos = p.gameObject.transform.position;

            float posX = objPos.x;
            float posY = objPos.z;

            TransformCoordinateX(ref posX);
            TransformCoordinateY(ref posY);

            // Removal uses the grid index stored at the last insert or Update, which names the
            // cell holding the unit even if it has moved since.
            uint xIndex = p.GetAttributeManager().GetGridIndexX();
            uint yIndex = p.GetAttributeManager().GetGridIndexY();

            // A stored index outside the grid leaves every cell unchanged.
            if (!ValidIndex(xIndex, yIndex))
            {
                return;
            }

            // Removal is by UID from the recorded cell only; other cells are not searched.
            m_grids[xIndex, yIndex].RemoveObj(p.GetAttributeManager().GetUID());
        }

        /// <summary>
        /// 单位存储更新。
        /// </summary>
        public void Update()
        {
            // A full pass over all cells, meant to run after units have moved, so each unit's cell
            // catches up with its transform.
            for (int i = 0; i < m_xIndex; ++i)
            {
                for (int j = 0; j < m_yIndex; ++j)
                {
                    // The list is reused per cell: keys gathered for this cell are removed from
                    // this cell only, after its enumeration ends.
                    m_clearList.Clear();

                    BattleGridCell p = m_grids[i, j];

                    // 将战斗空间分割单元中的单位的位置刷新，对于1个单位索引发生变化的，
                    // 从本战斗空间分割单元中移除，并记录下被移除的单位，
                    // 重新添加到对应的战斗空间分割单元中，以便下次快速查找

                    foreach (KeyValuePair<uint, CUnit> pair in p.m_dictUnit)
                    {
                        CUnit obj = pair.Value;

                        // Null entries are queued for removal so destroyed units do not stay in
                        // the cell.
                        if (null == obj)
                        {
                            m_clearList.Add(pair.Key);
                            continue;
                        }

                        Vector3 objPos = obj.gameObject.transform.position;

                        float posX = objPos.x;
                        float posY = objPos.z;

                        TransformCoordinateX(ref posX);
                        TransformCoordinateY(ref posY);

                        // The old index comes from the unit's stored value, and the new one from
                        // its current position; they are compared to detect a cell change.
                        uint xIndex = obj.GetAttributeManager().GetGridIndexX();
                        uint yIndex = obj.GetAttributeManager().GetGridIndexY();

                        uint newXIndex = (uint)(posX / (float)m_cellXLen);
                        uint newYIndex = (uint)(posY / (float)m_cellYLen);

                        if (obj.UnitIsDead())
                        {
                        }
                        // A unit that stays inside its cell is left alone, so stationary units
                        // cost only this comparison.
                        if (xIndex != newXIndex || yIndex != newYIndex)
                        {
                            // Both indices must be valid. If the new position maps past the far
                            // edge, the unit stays in its old cell with its old stored index until
                            // it comes back in range.
                            if (ValidIndex(xIndex, yIndex)
                                && ValidIndex(newXIndex, newYIndex))
                            {
                                // The key is removed from the old cell after the loop, while the
                                // unit is added to the new cell right away.
                                m_clearList.Add(pair.Key);

                                obj.GetAttributeManager().SetGridIndexX(newXIndex);
                                obj.GetAttributeManager().SetGridIndexY(newYIndex);

                                // If the new cell comes later in the i/j scan, the unit is met
                                // again there. Its stored index now matches its position, so it is
                                // not moved a second time in the same pass.
                                m_grids[newXIndex, newYIndex].AddObj(obj.GetAttributeManager().GetUID(), obj);
                            }
                    
                        }
                    }

                    // Deferred removal, covering both null entries and units that moved to another
                    // cell.
                    for (int k = 0; k < m_clearList.Count; ++k)
                    {

                        p.RemoveObj(m_clearList[k]);

                    }
                }
            }
        }

        /// <summary>
        /// Empties every cell through BattleGridCell.RemoveAll. Grid indices stored on the units
        /// themselves are not reset.
        /// </summary>
        public void RemoveAll()
        {
            for (int i = 0; i < m_xIndex; ++i)
            {
                for (int j = 0; j < m_yIndex; ++j)
                {

                    m_grids[i, j].RemoveAll();
                }
            }
        }

        /// <summary>
        /// 向量的叉积。
        /// </summary>
        float Multiply(float p1x, float p1y, float p2x, float p2y, float p0x, float p0y)
        {
            // Cross product of (p1 - p0) and (p2 - p0); its sign tells which side of the line
            // through p0 and p2 the point p1 lies on. For p0 = (0,0), p1 = (1,0) and p2 = (0,1) it
            // gives 1·1 − 0·0 = 1.
            return ((p1x - p0x) * (p2y - p0y) - (p2x - p0x) * (p1y - p0y));
        }

        /// <summary>
        /// 获取一个空闲的临时变量
        /// </summary>
        int TemporaryData(ref List<List<uint>> m_RangeRandomList)
        {
            // The parameter shares the field's name, and every caller passes the field itself. If
            // no list is empty, index 0 is returned, and that list may already hold another
            // caller's keys.
            int nTempIndex = 0;
            for (int i = 0; i < m_RangeRandomList.Count; ++i)
            {
                // A list counts as free only when it is empty, so every user must Clear its list
                // before returning for it to be reused.
                if (m_RangeRandomList[i].Count <= 0)
                {
                    nTempIndex = i;
                    break;
                }
            }
            return nTempIndex;
        }

        ///最大值和最小值
        bool CalculateMinMax(ref float _minX, ref float _maxX, ref float _minY, ref float _maxY, Vector3 vec)
        {
            // Folds one vertex into a running 2D bounding box; world z supplies the box's y. The
            // return value is always true.
            _minX = Mathf.Min(_minX, vec.x);
            _maxX = Mathf.Max(_maxX, vec.x);
            _minY = Mathf.Min(_minY, vec.z);
            _maxY = Mathf.Max(_maxY, vec.z);

            return true;
        }

        /// <summary>
        /// 收集战斗单位矩形形状。
        /// </summary>
        /// <param name="v0">矩形顶点。</param>
        /// <param name="v1">矩形顶点。</param>
        /// <param name="v2">矩形顶点。</param>
        /// <param name="v3">矩形顶点。</param>
        /// <param name="_dictUnit">战斗单位列表。</param>
        public bool CollectRect(Vector3 v0, Vector3 v1, Vector3 v2, Vector3 v3, ref Dictionary<uint, CUnit> _dictUnit)
        {
            // A null dictionary returns false at once, before any cell is read.
            if (null == _dictUnit)
            {
                return false;
            }
            // The seeds are replaced by the first vertex whose coordinates lie within ±1000; the
            // box assumes vertices in that range.
            float _minX = 1000;
            float _maxX = -1000;
            float _minY = 1000;
            float _maxY = -1000;

            CalculateMinMax(ref _minX, ref _maxX, ref _minY, ref _maxY, v0);
            CalculateMinMax(ref _minX, ref _maxX, ref _minY, ref _maxY, v1);
            CalculateMinMax(ref _minX, ref _maxX, ref _minY, ref _maxY, v2);
            CalculateMinMax(ref _minX, ref _maxX, ref _minY, ref _maxY, v3);

            // Broad phase: units from every cell under the padded box are merged into _dictUnit,
            // and whatever the dictionary already held stays in it.
            if (CollectCells(_minX, _minY, _maxX, _maxY, ref _dictUnit))
            {

                float v0x = v0.x;
                float v0y = v0.z;

                float v1x = v1.x;
                float v1y = v1.z;

                float v2x = v2.x;
                float v2y = v2.z;

                float v3x = v3.x;
                float v3y = v3.z;

                // No candidates means no hits.
                if (_dictUnit.Count <= 0)
                {
                    return false;
                }

                // Borrowed scratch list for rejected keys; it is cleared below so it becomes free
                // again.
                int temp = TemporaryData(ref m_RangeRandomList);

                foreach (KeyValuePair<uint, CUnit> pair in _dictUnit)
                {
                    if (pair.Value == null)
                    {
                        continue;
                    }
                    Vector3 vec = pair.Value.gameObject.transform.position;

                    // Point-in-quadrilateral test for vertices in order v0..v3. The centre lies
                    // between edges v0v1 and v3v2 when the two cross products differ in sign or
                    // one is zero, and likewise between v3v0 and v2v1. For the square
                    // (0,0),(2,0),(2,2),(0,2), point (1,1) gives products −4 and −4, so it is
                    // inside; point (3,1) gives −4 and 12, so it is outside. Only the unit's
                    // centre is tested here; its radius is not used.
                    if (Multiply(vec.x, vec.z, v0x, v0y, v1x, v1y) * Multiply(vec.x, vec.z, v3x, v3y, v2x, v2y) <= 0 &&
                        Multiply(vec.x, vec.z, v3x, v3y, v0x, v0y) * Multiply(vec.x, vec.z, v2x, v2y, v1x, v1y) <= 0)
                    {

                    }
                    else
                    {
                        // Outside units are queued, not removed, because _dictUnit is still being
                        // enumerated.
                        m_RangeRandomList[temp].Add(pair.Key);
                    }
                }

                foreach (var key in m_RangeRandomList[temp])
                {
                    _dictUnit.Remove(key);
                }
                // Clearing hands the scratch list back to TemporaryData.
                m_RangeRandomList[temp].Clear();
                // Returns true only when at least one unit survived the exact test.
                if (_dictUnit.Count <= 0)
                {
                    return false;
                }

                return true;
            }

            return false;
        }

        public bool BuildingIsCollisionRect(Vector3 v0, Vector3 v1, Vector3 v2, Vector3 v3,
                                        Vector3 v4, float width, float height, CBuilding nBuilding)
        {
            // The building's centre stands in for the building throughout; ground-plane
            // coordinates come from x and z.
            Vector3 v5 = nBuilding.gameObject.transform.position;
            float v0x = v0.x;
            float v0y = v0.z;

            float v1x = v1.x;
            float v1y = v1.z;

            float v2x = v2.x;
            float v2y = v2.z;

            float v3x = v3.x;
            float v3y = v3.z;

            // The same quadrilateral test as CollectRect; a centre inside the rectangle counts as
            // a hit without any distance check.
            if (Multiply(v5.x, v5.z, v0x, v0y, v1x, v1y) * Multiply(v5.x, v5.z, v3x, v3y, v2x, v2y) <= 0 &&
                Multiply(v5.x, v5.z, v3x, v3y, v0x, v0y) * Multiply(v5.x, v5.z, v2x, v2y, v1x, v1y) <= 0)
            {
                return true;
            }

            // tempPos is the reference point v4 and vec is the building centre; the line through
            // them is intersected with each rectangle edge.
            Vector2 tempPos = Vector2.zero;
            Vector2 vec = Vector2.zero;

            tempPos.Set(v4.x, v4.z);
            vec.Set(v5.x, v5.z);
            Vector2 tempDistan = vec - tempPos;
            tempDistan.x = Mathf.Abs(tempDistan.x);
            tempDistan.y = Mathf.Abs(tempDistan.y);
            Vector2 p0 = Vector2.zero;
            Vector2 p1 = Vector2.zero;
            Vector2 p2 = Vector2.zero;
            Vector2 p3 = Vector2.zero;
            p0.Set(v0.x, v0.z);
            p1.Set(v1.x, v1.z);
            p2.Set(v2.x, v2.z);
            p3.Set(v3.x, v3.z);


            // 判断两个圆心连线和已经存在的线(上下左右四条线)的交点。
            bool tempIsCollision = false;
            // The shared list is overwritten, so its contents are valid only until the next
            // rectangle test.
            m_pointsList.Clear();
            // Each entry is NaN unless the line v4→centre, taken as infinite, crosses that edge
            // segment; GetIntersection checks only that the point lies on the edge.
            m_pointsList.Add(GetIntersection(tempPos, vec, p0, p1)); // 求第一条线段和第二条线段的交点
            m_pointsList.Add(GetIntersection(tempPos, vec, p1, p2)); // 求第二条线段和第三
            m_pointsList.Add(GetIntersection(tempPos, vec, p2, p3)); // 求第三条线段和第四
            m_pointsList.Add(GetIntersection(tempPos, vec, p3, p0)); // 求第四条线段和第一

            m_lineSlopeList.Clear();
            // Edge slopes in the x–z plane. A vertical edge gives an infinite slope, which
            // TanBetweenSlopes handles separately.
            m_lineSlopeList.Add((p0.y - p1.y) / (p0.x - p1.x));
            m_lineSlopeList.Add((p1.y - p2.y) / (p1.x - p2.x));
            m_lineSlopeList.Add((p2.y - p3.y) / (p2.x - p3.x));
            m_lineSlopeList.Add((p3.y - p0.y) / (p3.x - p0.x));

            // Slope of the line from v4 to the centre, compared with each edge slope to get the
            // crossing angle.
            float unitFliplineAngle = (tempPos.y - vec.y) / (tempPos.x - vec.x);
            for (int i = 0; i < m_pointsList.Count && i < m_lineSlopeList.Count; ++i)
            {
                // Edges that the line does not cross are skipped.
                if (float.IsNaN(m_pointsList[i].x) || float.IsNaN(m_pointsList[i].y))
                {
                    continue;
                }

                // Hypotenuse of a right triangle formed by the centre, the crossing point, and the
                // foot of the perpendicular from the centre to the edge line.
                float tempVectorDistance = Vector2.Distance(vec, m_pointsList[i]);
                // Tangent of the acute angle between edge and line; Atan converts it to degrees,
                // and PI / (180 / angle1) turns those degrees back into radians.
                float angle = TanBetweenSlopes(m_lineSlopeList[i], unitFliplineAngle);

                float angle1 = Mathf.Atan(angle) * 180 / Mathf.PI;
                // Distance along the edge from the crossing point to the perpendicular foot.
                // Example: crossing (3,0), centre (6,4), horizontal edge: distance 5, tan 4/3,
                // about 53.13°, so the adjacent side is 5 × 0.6 = 3.
                float adjoin = Mathf.Cos(Mathf.PI / (180 / angle1)) * tempVectorDistance; // 邻边

                float leftUpDistance = 0;
                float rightDownDistance = 0;

                float leftUpDistance1 = 0;
                float rightDownDistance1 = 0;
                // For edge i, the first pair is each endpoint's distance to the crossing point,
                // and the second pair is each endpoint's distance to the centre.
                if (i == 0)
                {
                    leftUpDistance = Vector2.Distance(p0, m_pointsList[i]);
                    rightDownDistance = Vector2.Distance(p1, m_pointsList[i]);

                    leftUpDistance1 = Vector2.Distance(p0, vec);
                    rightDownDistance1 = Vector2.Distance(p1, vec);
                }
                else if (i == 1)
                {
                    leftUpDistance = Vector2.Distance(p1, m_pointsList[i]);
                    rightDownDistance = Vector2.Distance(p2, m_pointsList[i]);

                    leftUpDistance1 = Vector2.Distance(p1, vec);
                    rightDownDistance1 = Vector2.Distance(p2, vec);
                }
                else if (i == 2)
                {
                    leftUpDistance = Vector2.Distance(p2, m_pointsList[i]);
                    rightDownDistance = Vector2.Distance(p3, m_pointsList[i]);

                    leftUpDistance1 = Vector2.Distance(p2, vec);
                    rightDownDistance1 = Vector2.Distance(p3, vec);
                }
                else if (i == 3)
                {
                    leftUpDistance = Vector2.Distance(p3, m_pointsList[i]);
                    rightDownDistance = Vector2.Distance(p0, m_pointsList[i]);

                    leftUpDistance1 = Vector2.Distance(p3, vec);
                    rightDownDistance1 = Vector2.Distance(p0, vec);
                }
                else
                {
                    continue;
                }

                float trueHerizontal = 999;
                // If the projection is longer than the crossing point's distance to either
                // endpoint, the foot is taken to fall off the edge, and the distance from the
                // centre to the nearer endpoint is used instead. In the example, 3 is not greater
                // than 3 or 7, so the perpendicular branch runs.
                if (adjoin > leftUpDistance || adjoin > rightDownDistance)
                {
                    if (leftUpDistance1 <= rightDownDistance1)
                    {
                        trueHerizontal = leftUpDistance1;
                    }
                    else
                    {
                        trueHerizontal = rightDownDistance1;
                    }
                }
                else
                {
                    // Perpendicular distance from the centre to the edge line; in the example 5 ×
                    // 0.8 = 4.
                    trueHerizontal = Mathf.Sin(Mathf.PI / (180 / angle1)) * tempVectorDistance;
                }

                float tempRadus = 0;
                // Buildings are tested with a fixed radius of 5 world units instead of a
                // per-building value.
                tempRadus = 5;

                // Any edge within the radius sets the flag; the loop does not stop early, and
                // later edges cannot clear it.
                if (Mathf.Abs(trueHerizontal) <= tempRadus) // 精确判断矩形和圆型碰撞。
                {
                    tempIsCollision = true;
                }
            }
            return tempIsCollision;
        }

        public bool UnitIsCollisionRect(Vector3 v0, Vector3 v1, Vector3 v2, Vector3 v3,
                                               Vector3 v4, float width, float height, CUnit nUnit, bool IsCollisionRadius = false, int nCampFlag = 0, int nCollision = 0)
        {
            // Same geometry as BuildingIsCollisionRect, applied to a unit's centre and radius,
            // with two filters checked first.
            Vector3 v5 = nUnit.gameObject.transform.position;
            
            float v0x = v0.x;
            float v0y = v0.z;

            float v1x = v1.x;
            float v1y = v1.z;

            float v2x = v2.x;
            float v2y = v2.z;

            float v3x = v3.x;
            float v3y = v3.z;

            // A camp flag of 0 disables the camp filter; any other value requires an exact camp
            // match.
            if (nCampFlag!= 0)
            {
                if (nUnit.GetAttributeManager().GetCamp() != nCampFlag)
                {
                    return false;
                }
            }
            // Units whose stop-collision value is below nCollision never count as hits. With the
            // default nCollision of 0, this rejects only negative values.
            if (nUnit.GetAttributeManager().GetStopCollision() < nCollision)
            {
                return false;
            }
            // A centre inside the rectangle is a hit whatever the radius.
            if (Multiply(v5.x, v5.z, v0x, v0y, v1x, v1y) * Multiply(v5.x, v5.z, v3x, v3y, v2x, v2y) <= 0 &&
                Multiply(v5.x, v5.z, v3x, v3y, v0x, v0y) * Multiply(v5.x, v5.z, v2x, v2y, v1x, v1y) <= 0)
            {
                return true;
            }

            Vector2 tempPos = Vector2.zero;
            Vector2 vec = Vector2.zero;

            tempPos.Set(v4.x, v4.z);
            vec.Set(v5.x, v5.z);
            Vector2 tempDistan = vec - tempPos;
            tempDistan.x = Mathf.Abs(tempDistan.x);
            tempDistan.y = Mathf.Abs(tempDistan.y);
            Vector2 p0 = Vector2.zero;
            Vector2 p1 = Vector2.zero;
            Vector2 p2 = Vector2.zero;
            Vector2 p3 = Vector2.zero;
            p0.Set(v0.x, v0.z);
            p1.Set(v1.x, v1.z);
            p2.Set(v2.x, v2.z);
            p3.Set(v3.x, v3.z);


            // 判断两个圆心连线和已经存在的线(上下左右四条线)的交点。
            bool tempIsCollision = false;
            // These shared lists are overwritten here, so any caller holding their earlier
            // contents sees them replaced.
            m_pointsList.Clear();
            m_pointsList.Add(GetIntersection(tempPos, vec, p0, p1)); // 求第一条线段和第二条线段的交点
            m_pointsList.Add(GetIntersection(tempPos, vec, p1, p2)); // 求第二条线段和第三
            m_pointsList.Add(GetIntersection(tempPos, vec, p2, p3)); // 求第三条线段和第四
            m_pointsList.Add(GetIntersection(tempPos, vec, p3, p0)); // 求第四条线段和第一

            m_lineSlopeList.Clear();
            m_lineSlopeList.Add((p0.y - p1.y) / (p0.x - p1.x));
            m_lineSlopeList.Add((p1.y - p2.y) / (p1.x - p2.x));
            m_lineSlopeList.Add((p2.y - p3.y) / (p2.x - p3.x));
            m_lineSlopeList.Add((p3.y - p0.y) / (p3.x - p0.x));

            // Slope of the line from the reference point v4 to this unit.
            float unitFliplineAngle = (tempPos.y - vec.y) / (tempPos.x - vec.x);
            for (int i = 0; i < m_pointsList.Count && i < m_lineSlopeList.Count; ++i)
            {
                if (float.IsNaN(m_pointsList[i].x) || float.IsNaN(m_pointsList[i].y))
                {
                    continue;
                }

                float tempVectorDistance = Vector2.Distance(vec, m_pointsList[i]);
                // Angle between edge i and the v4→unit line, used to split the centre-to-crossing
                // distance into along-edge and perpendicular parts.
                float angle = TanBetweenSlopes(m_lineSlopeList[i], unitFliplineAngle);

                float angle1 = Mathf.Atan(angle) * 180 / Mathf.PI;
                float adjoin = Mathf.Cos(Mathf.PI / (180 / angle1)) * tempVectorDistance; // 邻边

                float leftUpDistance = 0;
                float rightDownDistance = 0;

                float leftUpDistance1 = 0;
                float rightDownDistance1 = 0;
                if (i == 0)
                {
                    leftUpDistance = Vector2.Distance(p0, m_pointsList[i]);
                    rightDownDistance = Vector2.Distance(p1, m_pointsList[i]);

                    leftUpDistance1 = Vector2.Distance(p0, vec);
                    rightDownDistance1 = Vector2.Distance(p1, vec);
                }
                else if (i == 1)
                {
                    leftUpDistance = Vector2.Distance(p1, m_pointsList[i]);
                    rightDownDistance = Vector2.Distance(p2, m_pointsList[i]);

                    leftUpDistance1 = Vector2.Distance(p1, vec);
                    rightDownDistance1 = Vector2.Distance(p2, vec);
                }
                else if (i == 2)
                {
                    leftUpDistance = Vector2.Distance(p2, m_pointsList[i]);
                    rightDownDistance = Vector2.Distance(p3, m_pointsList[i]);

                    leftUpDistance1 = Vector2.Distance(p2, vec);
                    rightDownDistance1 = Vector2.Distance(p3, vec);
                }
                else if (i == 3)
                {
                    leftUpDistance = Vector2.Distance(p3, m_pointsList[i]);
                    rightDownDistance = Vector2.Distance(p0, m_pointsList[i]);

                    leftUpDistance1 = Vector2.Distance(p3, vec);
                    rightDownDistance1 = Vector2.Distance(p0, vec);
                }
                else
                {
                    continue;
                }

                float trueHerizontal = 999;
                // Foot outside the edge: the nearer endpoint's distance to the unit centre is
                // compared with the radius instead.
                if (adjoin > leftUpDistance || adjoin > rightDownDistance)
                {
                    if (leftUpDistance1 <= rightDownDistance1)
                    {
                        trueHerizontal = leftUpDistance1;
                    }
                    else
                    {
                        trueHerizontal = rightDownDistance1;
                    }
                }
                else
                {
                    trueHerizontal = Mathf.Sin(Mathf.PI / (180 / angle1)) * tempVectorDistance;
                }

                float tempRadus = 0;
                // Chooses between the unit's collision radius and its general radius for the
                // circle-versus-edge test.
                if (IsCollisionRadius)
                {
                    tempRadus = nUnit.GetAttributeManager().GetCollisionRadius();
                }
                else
                {
                    tempRadus = nUnit.GetAttributeManager().GetRadius();
                }

                // A hit on any single edge is enough for the method to return true.
                if (Mathf.Abs(trueHerizontal) <= tempRadus) // 精确判断矩形和圆型碰撞。
                {
                    tempIsCollision = true;
                }
            }
            return tempIsCollision;
        }

        public bool RectCollectFightUnit(Vector3 v0, Vector3 v1, Vector3 v2, Vector3 v3,
                                               Vector3 v4, float width, float height, ref Dictionary<uint, CUnit> _dictUnit, bool IsCollisionRadius = false, int nCampFlag = 0, int nCollision = 0)
        {
            bool IsCollision = false;
            // A null dictionary returns false; otherwise the dictionary is both the candidate set
            // and the result.
            if (null == _dictUnit)
            {
                return false;
            }
            // Bounding box of the four vertices, seeded so that vertices within ±1000 replace the
            // seeds.
            float _minX = 1000;
            float _maxX = -1000;
            float _minY = 1000;
            float _maxY = -1000;


            CalculateMinMax(ref _minX, ref _maxX, ref _minY, ref _maxY, v0);
            CalculateMinMax(ref _minX, ref _maxX, ref _minY, ref _maxY, v1);
            CalculateMinMax(ref _minX, ref _maxX, ref _minY, ref _maxY, v2);
            CalculateMinMax(ref _minX, ref _maxX, ref _minY, ref _maxY, v3);

            // Gathers candidates from every cell the padded box touches; the exact filters below
            // then narrow them.
            if (CollectCells(_minX, _minY, _maxX, _maxY, ref _dictUnit))
            {

                float v0x = v0.x;
                float v0y = v0.z;

                float v1x = v1.x;
                float v1y = v1.z;

                float v2x = v2.x;
                float v2y = v2.z;

                float v3x = v3.x;
                float v3y = v3.z;

                if (_dictUnit.Count <= 0)
                {
                    return false;
                }

                // Scratch list for keys to drop, freed by the Clear at the end of this block.
                int temp = TemporaryData(ref m_RangeRandomList);

                // The geometry lists are recreated when null before use, then cleared.
                if (m_pointsList == null)
                {
                    m_pointsList = new List<Vector2>(4);
                }
                m_pointsList.Clear();

                if (m_lineSlopeList == null)
                {
                    m_lineSlopeList = new List<float>(4);
                }
                m_lineSlopeList.Clear();

                foreach (KeyValuePair<uint, CUnit> pair in _dictUnit)
                {
                    if (pair.Value == null)
                    {
                        continue;
                    }
                    Vector3 vec = pair.Value.gameObject.transform.position;
                    // Units are dropped when the camp filter is active and their camp differs.
                    if (nCampFlag != 0)
                    {
                        if (pair.Value.GetAttributeManager().GetCamp() != nCampFlag)
                        {
                            m_RangeRandomList[temp].Add(pair.Key);
                            continue;
                        }
                    }

                    // Units whose status manager reports they cannot be attacked are always
                    // dropped.
                    if (!pair.Value.GetStatusManager().GetIsCanAttack())
                    {
                        m_RangeRandomList[temp].Add(pair.Key);
                        continue;
                    }

                    // Same stop-collision threshold as in UnitIsCollisionRect.
                    if (pair.Value.GetAttributeManager().GetStopCollision() < nCollision)
                    {
                        m_RangeRandomList[temp].Add(pair.Key);
                        continue;
                    }

                    // Centre inside the quadrilateral: the unit is kept with no radius check.
                    if (Multiply(vec.x, vec.z, v0x, v0y, v1x, v1y) * Multiply(vec.x, vec.z, v3x, v3y, v2x, v2y) <= 0 &&
                        Multiply(vec.x, vec.z, v3x, v3y, v0x, v0y) * Multiply(vec.x, vec.z, v2x, v2y, v1x, v1y) <= 0)
                    {
                        continue;
                    }
                    else
                    {

                        // Outside units get the circle-versus-edge test: the line from v4 to the
                        // unit centre is intersected with the four edges.
                        Vector2 tempPos = Vector2.zero;
                        Vector2 tempVec = Vector2.zero;

                        tempPos.Set(v4.x, v4.z);
                        tempVec.Set(vec.x, vec.z);
                        Vector2 tempDistan = tempVec - tempPos;
                        tempDistan.x = Mathf.Abs(tempDistan.x);
                        tempDistan.y = Mathf.Abs(tempDistan.y);
                        Vector2 p0 = Vector2.zero;
                        Vector2 p1 = Vector2.zero;
                        Vector2 p2 = Vector2.zero;
                        Vector2 p3 = Vector2.zero;
                        p0.Set(v0.x, v0.z);
                        p1.Set(v1.x, v1.z);
                        p2.Set(v2.x, v2.z);
                        p3.Set(v3.x, v3.z);


                        // 判断两个圆心连线和已经存在的线(上下左右四条线)的交点。
                        IsCollision = false;
                        m_pointsList.Clear();
                        m_pointsList.Add(GetIntersection(tempPos, tempVec, p0, p1)); // 求第一条线段和第二条线段的交点
                        m_pointsList.Add(GetIntersection(tempPos, tempVec, p1, p2)); // 求第二条线段和第三
                        m_pointsList.Add(GetIntersection(tempPos, tempVec, p2, p3)); // 求第三条线段和第四
                        m_pointsList.Add(GetIntersection(tempPos, tempVec, p3, p0)); // 求第四条线段和第一

                        m_lineSlopeList.Clear();
                        m_lineSlopeList.Add((p0.y - p1.y) / (p0.x - p1.x));
                        m_lineSlopeList.Add((p1.y - p2.y) / (p1.x - p2.x));
                        m_lineSlopeList.Add((p2.y - p3.y) / (p2.x - p3.x));
                        m_lineSlopeList.Add((p3.y - p0.y) / (p3.x - p0.x));

                        float unitFliplineAngle = (tempPos.y - tempVec.y) / (tempPos.x - tempVec.x);
                        for (int i = 0; i < m_pointsList.Count && i < m_lineSlopeList.Count; ++i)
                        {
                            if (float.IsNaN(m_pointsList[i].x) || float.IsNaN(m_pointsList[i].y))
                            {
                                continue;
                            }

                            // Distance from the unit centre to where the v4→unit line crosses edge
                            // i.
                            float tempVectorDistance = Vector2.Distance(tempVec, m_pointsList[i]);
                            float angle = TanBetweenSlopes(m_lineSlopeList[i], unitFliplineAngle);

                            float angle1 = Mathf.Atan(angle) * 180 / Mathf.PI;
                            // Along-edge offset of the perpendicular foot from the crossing point,
                            // used to decide whether the foot lies on the edge.
                            float adjoin = Mathf.Cos(Mathf.PI / (180 / angle1)) * tempVectorDistance; // 邻边

                            float leftUpDistance = 0;
                            float rightDownDistance = 0;

                            float leftUpDistance1 = 0;
                            float rightDownDistance1 = 0;
                            if (i == 0)
                            {
                                leftUpDistance = Vector2.Distance(p0, m_pointsList[i]);
                                rightDownDistance = Vector2.Distance(p1, m_pointsList[i]);

                                leftUpDistance1 = Vector2.Distance(p0, tempVec);
                                rightDownDistance1 = Vector2.Distance(p1, tempVec);
                            }
                            else if (i == 1)
                            {
                                leftUpDistance = Vector2.Distance(p1, m_pointsList[i]);
                                rightDownDistance = Vector2.Distance(p2, m_pointsList[i]);

                                leftUpDistance1 = Vector2.Distance(p1, tempVec);
                                rightDownDistance1 = Vector2.Distance(p2, tempVec);
                            }
                            else if (i == 2)
                            {
                                leftUpDistance = Vector2.Distance(p2, m_pointsList[i]);
                                rightDownDistance = Vector2.Distance(p3, m_pointsList[i]);

                                leftUpDistance1 = Vector2.Distance(p2, tempVec);
                                rightDownDistance1 = Vector2.Distance(p3, tempVec);
                            }
                            else if (i == 3)
                            {
                                leftUpDistance = Vector2.Distance(p3, m_pointsList[i]);
                                rightDownDistance = Vector2.Distance(p0, m_pointsList[i]);

                                leftUpDistance1 = Vector2.Distance(p3, tempVec);
                                rightDownDistance1 = Vector2.Distance(p0, tempVec);
                            }
                            else
                            {
                                continue;
                            }

                            float trueHerizontal = 999;
                            // Foot taken as off the edge: the nearer endpoint's distance to the
                            // centre is compared with the radius instead.
                            if (adjoin > leftUpDistance || adjoin > rightDownDistance)
                            {
                                if (leftUpDistance1 <= rightDownDistance1)
                                {
                                    trueHerizontal = leftUpDistance1;
                                }
                                else
                                {
                                    trueHerizontal = rightDownDistance1;
                                }
                            }
                            else
                            {
                                // Perpendicular distance from the unit centre to the edge line.
                                trueHerizontal = Mathf.Sin(Mathf.PI / (180 / angle1)) * tempVectorDistance;
                            }

                            float tempRadus = 0;
                            // The radius source follows IsCollisionRadius, as in
                            // UnitIsCollisionRect.
                            if (IsCollisionRadius)
                            {
                                tempRadus = pair.Value.GetAttributeManager().GetCollisionRadius();
                            }
                            else
                            {
                                tempRadus = pair.Value.GetAttributeManager().GetRadius();
                            }

                            if (Mathf.Abs(trueHerizontal) <= tempRadus) // 精确判断矩形和圆型碰撞。
                            {
                                IsCollision = true;
                            }
                        }

                        // A unit touching any edge within its radius is kept.
                        if (IsCollision)
                        {
                            continue;
                        }

                        // Units outside the rectangle that reach no edge are queued for removal.
                        m_RangeRandomList[temp].Add(pair.Key);
                    }
                }

                // Deferred removal once enumeration of _dictUnit has finished.
                foreach (var key in m_RangeRandomList[temp])
                {
                    _dictUnit.Remove(key);
                }
                m_RangeRandomList[temp].Clear();
                // False when every candidate was filtered out, true otherwise.
                if (_dictUnit.Count <= 0)
                {
                    return false;
                }

                return true;
            }

            return false;
        }

        public bool checkRoundAndRectIsCollision(Vector3 v0, Vector3 v1, Vector3 v2, Vector3 v3,
                                               Vector3 v4, float width, float height, ref Dictionary<uint, CUnit> _dictUnit, bool IsCollisionRadius = false, int nCampFlag = 0, int nTargetTeam = 0)
        {
            bool IsCollision = false;
            // Same flow as RectCollectFightUnit, with a team filter in place of the attack and
            // stop-collision filters.
            if (null == _dictUnit)
            {
                return false;
            }
            float _minX = 1000;
            float _maxX = -1000;
            float _minY = 1000;
            float _maxY = -1000;


            CalculateMinMax(ref _minX, ref _maxX, ref _minY, ref _maxY, v0);
            CalculateMinMax(ref _minX, ref _maxX, ref _minY, ref _maxY, v1);
            CalculateMinMax(ref _minX, ref _maxX, ref _minY, ref _maxY, v2);
            CalculateMinMax(ref _minX, ref _maxX, ref _minY, ref _maxY, v3);

            // Broad phase over the cells under the vertices' box padded by m_maxRadius.
            if (CollectCells(_minX, _minY, _maxX, _maxY, ref _dictUnit))
            {

                float v0x = v0.x;
                float v0y = v0.z;

                float v1x = v1.x;
                float v1y = v1.z;

                float v2x = v2.x;
                float v2y = v2.z;

                float v3x = v3.x;
                float v3y = v3.z;

                if (_dictUnit.Count <= 0)
                {
                    return false;
                }

                // Scratch list borrowed for the rejected keys.
                int temp = TemporaryData(ref m_RangeRandomList);

                // The shared geometry lists are recreated when null before the per-unit tests.
                if (m_pointsList == null)
                {
                    m_pointsList = new List<Vector2>(4);
                }
                m_pointsList.Clear();

                if (m_lineSlopeList == null)
                {
                    m_lineSlopeList = new List<float>(4);
                }
                m_lineSlopeList.Clear();


                foreach (KeyValuePair<uint, CUnit> pair in _dictUnit)
                {
                    if (pair.Value == null)
                    {
                        continue;
                    }
                    Vector3 vec = pair.Value.gameObject.transform.position;
                    // Camp filter: 0 means any camp; otherwise the camp must match exactly.
                    if (nCampFlag!= 0)
                    {
                        if (pair.Value.GetAttributeManager().GetCamp() != nCampFlag)
                        {
                            m_RangeRandomList[temp].Add(pair.Key);
                            continue;
                        }
                    }
                    
                    // Team filter: a value of 0 disables it; otherwise the unit's TID must equal
                    // nTargetTeam.
                    if (nTargetTeam != 0)
                    {
                        if (pair.Value.GetAttributeManager().GetTID() != nTargetTeam)
                        {
                            m_RangeRandomList[temp].Add(pair.Key);
                            continue;
                        }
                    }

                    // Centre inside the quadrilateral keeps the unit without further checks.
                    if (Multiply(vec.x, vec.z, v0x, v0y, v1x, v1y) * Multiply(vec.x, vec.z, v3x, v3y, v2x, v2y) <= 0 &&
                        Multiply(vec.x, vec.z, v3x, v3y, v0x, v0y) * Multiply(vec.x, vec.z, v2x, v2y, v1x, v1y) <= 0)
                    {
                        continue;
                    }
                    else
                    {

                        // For a centre outside, the line from v4 through the centre is crossed
                        // with each edge.
                        Vector2 tempPos = Vector2.zero;
                        Vector2 tempVec = Vector2.zero;

                        tempPos.Set(v4.x, v4.z);
                        tempVec.Set(vec.x, vec.z);
                        Vector2 tempDistan = tempVec - tempPos;
                        tempDistan.x = Mathf.Abs(tempDistan.x);
                        tempDistan.y = Mathf.Abs(tempDistan.y);
                        Vector2 p0 = Vector2.zero;
                        Vector2 p1 = Vector2.zero;
                        Vector2 p2 = Vector2.zero;
                        Vector2 p3 = Vector2.zero;
                        p0.Set(v0.x, v0.z);
                        p1.Set(v1.x, v1.z);
                        p2.Set(v2.x, v2.z);
                        p3.Set(v3.x, v3.z);


                        // 判断两个圆心连线和已经存在的线(上下左右四条线)的交点。
                        IsCollision = false;
                        m_pointsList.Clear();
                        m_pointsList.Add(GetIntersection(tempPos, tempVec, p0, p1)); // 求第一条线段和第二条线段的交点
                        m_pointsList.Add(GetIntersection(tempPos, tempVec, p1, p2)); // 求第二条线段和第三
                        m_pointsList.Add(GetIntersection(tempPos, tempVec, p2, p3)); // 求第三条线段和第四
                        m_pointsList.Add(GetIntersection(tempPos, tempVec, p3, p0)); // 求第四条线段和第一

                        m_lineSlopeList.Clear();
                        m_lineSlopeList.Add((p0.y - p1.y) / (p0.x - p1.x));
                        m_lineSlopeList.Add((p1.y - p2.y) / (p1.x - p2.x));
                        m_lineSlopeList.Add((p2.y - p3.y) / (p2.x - p3.x));
                        m_lineSlopeList.Add((p3.y - p0.y) / (p3.x - p0.x));

                        // Slope of the v4→unit line. It is infinite when both points share an x
                        // value, and TanBetweenSlopes accepts that.
                        float unitFliplineAngle = (tempPos.y - tempVec.y) / (tempPos.x - tempVec.x);
                        for (int i = 0; i < m_pointsList.Count && i < m_lineSlopeList.Count; ++i)
                        {
                            // NaN marks an edge that the line does not cross.
                            if (float.IsNaN(m_pointsList[i].x) || float.IsNaN(m_pointsList[i].y))
                            {
                                continue;
                            }

                            float tempVectorDistance = Vector2.Distance(tempVec, m_pointsList[i]);
                            float angle = TanBetweenSlopes(m_lineSlopeList[i], unitFliplineAngle);

                            float angle1 = Mathf.Atan(angle) * 180 / Mathf.PI;
                            float adjoin = Mathf.Cos(Mathf.PI / (180 / angle1)) * tempVectorDistance; // 邻边

                            float leftUpDistance = 0;
                            float rightDownDistance = 0;

                            float leftUpDistance1 = 0;
                            float rightDownDistance1 = 0;
                            if (i == 0)
                            {
                                leftUpDistance = Vector2.Distance(p0, m_pointsList[i]);
                                rightDownDistance = Vector2.Distance(p1, m_pointsList[i]);

                                leftUpDistance1 = Vector2.Distance(p0, tempVec);
                                rightDownDistance1 = Vector2.Distance(p1, tempVec);
                            }
                            else if (i == 1)
                            {
                                leftUpDistance = Vector2.Distance(p1, m_pointsList[i]);
                                rightDownDistance = Vector2.Distance(p2, m_pointsList[i]);

                                leftUpDistance1 = Vector2.Distance(p1, tempVec);
                                rightDownDistance1 = Vector2.Distance(p2, tempVec);
                            }
                            else if (i == 2)
                            {
                                leftUpDistance = Vector2.Distance(p2, m_pointsList[i]);
                                rightDownDistance = Vector2.Distance(p3, m_pointsList[i]);

                                leftUpDistance1 = Vector2.Distance(p2, tempVec);
                                rightDownDistance1 = Vector2.Distance(p3, tempVec);
                            }
                            else if (i == 3)
                            {
                                leftUpDistance = Vector2.Distance(p3, m_pointsList[i]);
                                rightDownDistance = Vector2.Distance(p0, m_pointsList[i]);

                                leftUpDistance1 = Vector2.Distance(p3, tempVec);
                                rightDownDistance1 = Vector2.Distance(p0, tempVec);
                            }
                            else
                            {
                                continue;
                            }

                            float trueHerizontal = 999;
                            // Foot off the edge: the nearest endpoint's distance to the centre
                            // becomes the measure.
                            if (adjoin > leftUpDistance || adjoin > rightDownDistance)
                            {
                                if (leftUpDistance1 <= rightDownDistance1)
                                {
                                    trueHerizontal = leftUpDistance1;
                                }
                                else
                                {
                                    trueHerizontal = rightDownDistance1;
                                }
                            }
                            else
                            {
                                // Otherwise the perpendicular distance to the edge line is used.
                                trueHerizontal = Mathf.Sin(Mathf.PI / (180 / angle1)) * tempVectorDistance;
                            }

                            float tempRadus = 0;
                            // Chooses collision radius or general radius per the flag.
                            if (IsCollisionRadius)
                            {
                                tempRadus = pair.Value.GetAttributeManager().GetCollisionRadius();
                            }
                            else
                            {
                                tempRadus = pair.Value.GetAttributeManager().GetRadius();
                            }

                            if (Mathf.Abs(trueHerizontal) <= tempRadus) // 精确判断矩形和圆型碰撞。
                            {
                                IsCollision = true;
                            }
                        }

                        // Kept when any edge lies within the radius.
                        if (IsCollision)
                        {
                            continue;
                        }

                        // Queued for removal: outside the rectangle and touching no edge.
                        m_RangeRandomList[temp].Add(pair.Key);
                    }
                }

                foreach (var key in m_RangeRandomList[temp])
                {
                    _dictUnit.Remove(key);
                }
                // Releases the scratch list for other queries.
                m_RangeRandomList[temp].Clear();
                if (_dictUnit.Count <= 0)
                {
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <param name="lineFirstStar">第一条线的起点</param>
        /// <param name="lineFirstEnd">第一条线的终点</param>
        /// <param name="lineSecondStar">第二条首尾的起点</param>
        /// <param name="lineSecondEnd">第二条的终点</param>
        /// <returns>交点的坐标</returns>
        public static Vector2 GetIntersection(Vector2 lineFirstStar, Vector2 lineFirstEnd,
            Vector2 lineSecondStar, Vector2 lineSecondEnd)
        {
            // Slopes stay 0 for vertical lines; flag records which lines are not vertical (bit 1
            // for the first, bit 2 for the second).
            float firstK = 0;   //斜率判断
            float secondK = 0;
            int flag = 0;

            if (lineFirstStar.x != lineFirstEnd.x) //不平行y轴
            {
                firstK = (lineFirstEnd.y - lineFirstStar.y) / (lineFirstEnd.x - lineFirstStar.x);
                flag += 1;
            }
            if (lineSecondStar.x != lineSecondEnd.x)
            {
                secondK = (lineSecondEnd.y - lineSecondStar.y) / (lineSecondEnd.x - lineSecondStar.x);
                flag += 2;
            }

            // A result of NaN in both coordinates means no usable intersection; every caller
            // checks for it.
            Vector2 intersection = new Vector2();
            intersection.x = float.NaN;
            intersection.y = float.NaN;

            switch (flag)
            {
                // Both lines vertical: they are parallel or coincide, so no single point exists.
                case 0:
                    return intersection;
                case 1:
                    {
                        //lineSecond平行y轴
                        float vx = lineSecondStar.x;
                        // The second line is vertical at vx; y is read off the first line. For the
                        // first line through (0,0)-(2,2), k = 1, and vx = 1 gives y = (0 − 1)(−1)
                        // + 0 = 1.
                        float vy = (lineFirstStar.x - vx) * (-firstK) + lineFirstStar.y;
                        intersection.x = vx;
                        intersection.y = vy;
                    }
                    break;
                case 2:
                    {
                        //lineFirst平行y轴
                        float vx = lineFirstStar.x;
                        // The first line is vertical, so y comes from the second line's equation
                        // at the first line's x.
                        float vy = (lineSecondStar.x - vx) * (-secondK) + lineSecondStar.y;
                        intersection.x = vx;
                        intersection.y = vy;
                    }
                    break;
                case 3:
                    {
                        //第一条线和第二条先都不平行y轴
                        if (firstK == secondK)
                        {
                            return intersection;
                        }
                        else
                        {
                            // Solves y1 + k1(x − x1) = y2 + k2(x − x2) for x. For lines
                            // (0,0)-(2,2) and (0,2)-(2,0): x = (0 − 0 − 0 + 2) / (1 − (−1)) = 1,
                            // and then y = 1.
                            float vx = (firstK * lineFirstStar.x - secondK * lineSecondStar.x - lineFirstStar.y + lineSecondStar.y) / (firstK - secondK);
                            float vy = firstK * vx - firstK * lineFirstStar.x + lineFirstStar.y;
                            intersection.x = vx;
                            intersection.y = vy;
                        }
                    }
                    break;
            }

            if (float.IsNaN(intersection.x) || float.IsNaN(intersection.y))
            {
                return intersection;
            }

            ///判断交点是否在线上
            float line1 = Vector2.Distance(lineSecondStar, intersection);
            float line2 = Vector2.Distance(intersection, lineSecondEnd);
            float line3 = Vector2.Distance(lineSecondStar, lineSecondEnd);
            if (Mathf.Abs((line1 + line2) - line3) <= 0.001f)
            {
                ///在线段上 
            }
            else
            {
                ///不在线段上
                intersection.x = float.NaN;
                intersection.y = float.NaN;
            }

            return intersection;
        }

        /// <summary>
        /// 收集战斗单位矩形形状。
        /// </summary>
        /// <param name="_minX">矩形最小X坐标。</param>
        /// <param name="_minY">矩形最小Y坐标。</param>
        /// <param name="_maxX">矩形最大X坐标。</param>
        /// <param name="_maxY">矩形最大Y坐标。</param>
        /// <param name="_dictUnit">战斗单位列表。</param>
        public bool CollectCells(float _minX, float _minY,
                                                 float _maxX, float _maxY,
                                                 ref Dictionary<uint, CUnit> _dictUnit)
        {
            // Returns false only for a null dictionary. Every other call returns true, even when
            // no cell holds a unit.
            if (null == _dictUnit)
            {
                return false;
            }

            // Widens the box by the largest registered radius so that units centred just outside
            // it, in neighbouring cells, are gathered too.
            _minX -= m_maxRadius;
            _minY -= m_maxRadius;
            _maxX += m_maxRadius;
            _maxY += m_maxRadius;

            // After the shift and clamp, every bound is between 0 and the field size, so the
            // unsigned casts below never see a negative value.
            TransformCoordinateX(ref _minX);
            TransformCoordinateY(ref _minY);
            TransformCoordinateX(ref _maxX);
            TransformCoordinateY(ref _maxY);

            // Example: a 200 field with 20 cells and x from −35 to 10 shifts to 65 to 110, giving
            // x indices 3 to 5.
            uint _minXIndex = (uint)(_minX / (float)m_cellXLen);
            uint _maxXIndex = (uint)(_maxX / (float)m_cellXLen);

            uint _minYIndex = (uint)(_minY / (float)m_cellYLen);
            uint _maxYIndex = (uint)(_maxY / (float)m_cellYLen);

            // Both ranges are inclusive. A max index equal to the cell count, which comes from a
            // bound clamped to the far edge, is filtered out by ValidIndex.
            for (uint i = _minXIndex; i <= _maxXIndex; ++i)
            {
                for (uint j = _minYIndex; j <= _maxYIndex; ++j)
                {
                    if (!ValidIndex(i, j))
                    {
                        continue;
                    }

                    foreach (KeyValuePair<uint, CUnit> pair in m_grids[i, j].m_dictUnit)
                    {
                        // Units that report Unit_Void are left out of the result.
                        if (pair.Value.Unit_Void())
                        {
                            continue;
                        }

                        // An existing key is overwritten rather than duplicated, and entries
                        // already in _dictUnit are never removed here.
                        if (!_dictUnit.ContainsKey(pair.Key))
                        {
                            _dictUnit.Add(pair.Key, pair.Value);
                        }
                        else
                        {
                            _dictUnit[pair.Key] = pair.Value;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 收集战斗单位矩形形状。
        /// </summary>
        /// <param name="_minX">矩形最小X坐标。</param>
        /// <param name="_minY">矩形最小Y坐标。</param>
        /// <param name="_maxX">矩形最大X坐标。</param>
        /// <param name="_maxY">矩形最大Y坐标。</param>
        /// <param name="_dictUnit">战斗单位列表。</param>
        public bool CollectRect(float _minX, float _minY,
                                                float _maxX, float _maxY,
                                                ref Dictionary<uint, CUnit> _dictUnit)
        {
            if (null == _dictUnit)
            {
                return false;
            }
            // The scratch list is taken before the broad phase; CollectCells does not use it.
            int nTempIndex = TemporaryData(ref m_RangeRandomList);


            // Candidates come from cells under the box padded by m_maxRadius; the exact test below
            // uses the unpadded bounds.
            if (CollectCells(_minX, _minY, _maxX, _maxY, ref _dictUnit))
            {
                foreach (var item in _dictUnit)
                {
                    Vector3 vec = item.Value.gameObject.transform.position;
                    // Keeps only units whose centre lies inside the box, bounds included; the
                    // unit's radius is ignored. Entries that were already in the dictionary are
                    // filtered the same way.
                    if (vec.x < _minX || vec.x > _maxX || vec.z < _minY
                    || item.Value.gameObject.transform.position.z > _maxY)
                    {
                        m_RangeRandomList[nTempIndex].Add(item.Key);
                    }
                }

                // Deferred removal after enumeration, then the list is freed.
                for (int i = 0; i < m_RangeRandomList[nTempIndex].Count; i++)
                {
                    _dictUnit.Remove(m_RangeRandomList[nTempIndex][i]);
                }
                m_RangeRandomList[nTempIndex].Clear();

                // Returns true even when nothing remains, unlike the quadrilateral CollectRect
                // overload.
                return true;
            }

            return false;
        }

        /// <summary>
        /// 收集战斗单位圆形形状。
        /// </summary>
        /// <param name="_dictUnit">战斗单位列表。</param>
        /// <param name="_x">圆心X坐标。</param>
        /// <param name="_y">圆心Y坐标。</param>
        /// <param name="_radius">半径。</param>
        /// <param name="campFlag">规定只搜索敌对阵营的单位.</param>
        public bool CollectRound(float _x, float _y, float _radius,
                                                 ref Dictionary<uint, CUnit> _dictUnit, int campFlag = 0)
        {
            if (null == _dictUnit)
            {
                return false;
            }

            // Square bounding box of the query circle; _y is a world z value.
            float _minX = _x - _radius;
            float _minY = _y - _radius;
            float _maxX = _x + _radius;
            float _maxY = _y + _radius;

            int nTempIndex = TemporaryData(ref m_RangeRandomList);

            // Circle centre in the 2D (x, z) plane.
            Vector2 cirCenter = (Vector2.right * _x) + (Vector2.up * _y);
            Vector2 tempVec = Vector2.zero;

            if (CollectCells(_minX, _minY, _maxX, _maxY, ref _dictUnit))
            {
                foreach (KeyValuePair<uint, CUnit> pair in _dictUnit)
                {
                    CUnit tmpUnit = pair.Value;
                    // Uses CUnit's implicit bool conversion. Entries that fail it are neither
                    // tested nor removed.
                    if (tmpUnit)
                    {
                        // With a non-zero campFlag, only units of exactly that camp survive.
                        if (campFlag != 0)
                        {
                            if (pair.Value.GetAttributeManager().GetCamp() != campFlag)
                            {
                                m_RangeRandomList[nTempIndex].Add(pair.Key);
                                continue;
                            }
                        }

                        Vector3 vec = tmpUnit.gameObject.transform.position;
                        tempVec.x = vec.x;
                        tempVec.y = tmpUnit.gameObject.transform.position.z;
                        float targetRadius = tmpUnit.GetAttributeManager().GetRadius();
                        // Circle-versus-circle overlap. With centre (0,0) and radius 3, a unit at
                        // (4,0) with radius 1.5 is kept (4 ≤ 4.5), and one at (5,0) is removed.
                        if (Vector2.Distance(tempVec, cirCenter) > targetRadius + _radius)
                            m_RangeRandomList[nTempIndex].Add(pair.Key);
                    }
                }

                // Removes the queued keys once enumeration has finished.
                for (int i = 0; i < m_RangeRandomList[nTempIndex].Count; i++)
                {

                    _dictUnit.Remove(m_RangeRandomList[nTempIndex][i]);
                }
                m_RangeRandomList[nTempIndex].Clear();

                return true;
            }

            return false;
        }

        /// <summary>
        /// 收集战斗单位扇形形状。
        /// </summary>
        /// <param name="_dictUnit">战斗单位列表。</param>
        /// <param name="sectorCenter">技能中心点</param>
        /// <param name="sectorAngle">扇形角度</param>
        /// <param name="leftEndPos">左端点位置</param>
        /// <param name="rightEndPos">右端点位置</param>
        /// <param name="_radius">半径。</param>
        /// <param name="nCampFlag">规定只搜索敌对阵营的单位.</param>
        public bool CollectSector(Vector3 sectorCenter, float _radius, float sectorAngle,
            Vector3 leftEndPos, Vector3 rightEndPos, Vector3 senderForward, ref Dictionary<uint, CUnit> _dictUnit, int nCampFlag = 0)
        {
            // 把范围内的所有对象搜集起来
            CollectRound(sectorCenter.x, sectorCenter.z, _radius, ref _dictUnit, nCampFlag);

            // 获取一个临时的数据
            int nTempIndex = TemporaryData(ref m_RangeRandomList);

            // Reset for each unit that falls outside the sector's angle.
            bool isCollision = false;

            // 用来保存扇形的中心点和两条支线的向量坐标
            Vector2 sector2D = Vector2.zero;
            Vector2 left2D = Vector2.zero;
            Vector2 right2D = Vector2.zero;

            // Sector centre and the two arc endpoints are projected onto the x–z plane.
            sector2D.Set(sectorCenter.x, sectorCenter.z);
            left2D.Set(leftEndPos.x, leftEndPos.z);
            right2D.Set(rightEndPos.x, rightEndPos.z);

            // 扇形左端向量斜率
            float sectorToLeftFlipAngle = (sector2D.y - left2D.y) / (sector2D.x - left2D.x);
            // 扇形右端向量斜率
            float sectorToRightFlipAngle = (sector2D.y - right2D.y) / (sector2D.x - right2D.x);

            // 遍历已经搜集到的单位, 再进行一次判断, 把范围内的这些单位再次判断是否在范围内
            foreach (KeyValuePair<uint, CUnit> pair in _dictUnit)
            {
                // Candidates already passed CollectRound's circle overlap, so this loop narrows
                // them by angle and edge proximity.
                CUnit tmpUnit = pair.Value;
                if (tmpUnit)
                {
                    // 判断阵营抛弃掉的单位
                    if (nCampFlag != 0)
                    {
                        // Camp filter matching CollectRound's: a non-zero flag requires an exact
                        // match.
                        if (pair.Value.GetAttributeManager().GetCamp() != nCampFlag)
                        {
                            m_RangeRandomList[nTempIndex].Add(pair.Key);
                            continue;
                        }
                    }

                    // 在扇形角度内的单位直接保留, 角度外的再判断是否和扇形两条边相交
                    float tmpAngle = Vector3.Angle(senderForward, tmpUnit.transform.position - sectorCenter);
                    // Vector3.Angle is unsigned and measured in 3D, so height differences count.
                    // With a 90° sector, units within 45° of senderForward are kept.
                    if (tmpAngle <= sectorAngle*0.5f) 
                        continue;
                  
                    isCollision = false;

                    // The unit's general radius, not its collision radius, decides whether it
                    // touches a sector edge.
                    float targetRadius = pair.Value.GetAttributeManager().GetRadius();
                    Vector2 targetUnit = Vector2.zero;
                    targetUnit.Set(tmpUnit.transform.position.x, tmpUnit.transform.position.z);

                    // 扇形中心点到单位, 以及单位到左右端点连线的斜率
                    float sectorToUnitFlipAngle = (sector2D.y - targetUnit.y) / (sector2D.x - targetUnit.x);
                    // Slopes from each endpoint to the unit, used for the angles measured at the
                    // endpoints.
                    float leftAngle = (targetUnit.y - left2D.y) / (targetUnit.x - left2D.x);
                    float rightAngle = (targetUnit.y - right2D.y) / (targetUnit.x - right2D.x);

                    // Distance from the sector centre to the unit; used as the hypotenuse for the
                    // left-edge projections.
                    float unitToTargetUnitSectorDistance = Vector2.Distance(sector2D, targetUnit); // 扇形中心点到单位的距离
                    float unitToTargetUnitLeftDistance = Vector2.Distance(left2D, targetUnit); // 左端点到单位的距离
                    float sectorLeftLength = Vector2.Distance(sector2D, left2D); // 扇形左边的长度

                    // Tangent of the angle between the centre→left-end line and the centre→unit
                    // line, from the two-slope formula.
                    float sectorFlipAngle = Mathf.Abs(sectorToLeftFlipAngle - sectorToUnitFlipAngle) / Mathf.Abs(1 + sectorToLeftFlipAngle * sectorToUnitFlipAngle);
                    float tempSectorFlipAngle = Mathf.Atan(sectorFlipAngle) * 180 / Mathf.PI; // 扇形中心点到单位的连线与左边的夹角
                    float leftFlipAngle = Mathf.Abs(sectorToLeftFlipAngle - leftAngle) / Mathf.Abs(1 + sectorToLeftFlipAngle * leftAngle);
                    float tempLeftFlipAngle = Mathf.Atan(leftFlipAngle) * 180 / Mathf.PI; // 单位到左端点的连线与左边的夹角

                    // How far along the left edge, from the centre, the perpendicular foot falls.
                    float unitAdjacentSectorDistance = Mathf.Cos(Mathf.PI / (180 / tempSectorFlipAngle)) * unitToTargetUnitSectorDistance; // 平行于左边的邻边
                    // The same projection measured from the left endpoint; it does not depend on
                    // the first.
                    float unitAdjacentLeftDistance = Mathf.Cos(Mathf.PI / (180 / tempLeftFlipAngle)) * unitToTargetUnitLeftDistance; // 平行于左边的邻边

                    // When neither projection exceeds the edge length, the foot is treated as
                    // lying on the left edge.
                    if (unitAdjacentSectorDistance <= sectorLeftLength && unitAdjacentLeftDistance <= sectorLeftLength)
                    {
                        // 垂足落在左边上, 用单位到左边的垂直距离和单位半径比较
                        float unitVerticalLeftDistance = Mathf.Sin(Mathf.PI / (180 / tempSectorFlipAngle)) * unitToTargetUnitSectorDistance; // 垂直于左边的对边
                        // Touches the left edge if the perpendicular distance is within the unit's
                        // radius.
                        if (Mathf.Abs(unitVerticalLeftDistance) <= targetRadius)
                        {
                            isCollision = true;
                        }
                    }
                    else if (Mathf.Abs(unitToTargetUnitSectorDistance) <= targetRadius || Mathf.Abs(unitToTargetUnitLeftDistance) <= targetRadius)
                    {
                        // Foot off the edge: a hit when the unit's radius covers the sector centre
                        // or the left endpoint.
                        isCollision = true;
                    }

                    // Units touching the left edge skip the right-edge test.
                    if (isCollision)
                    {
                        continue;
                    }

                    float unitToTargetUnitRightDistance = Vector2.Distance(right2D, targetUnit); // 右端点到单位的距离
                    float sectorRightLength = Vector2.Distance(sector2D, right2D); // 扇形右边的长度

                    // The right edge repeats the left-edge steps with the right endpoint.
                    float sectorRightFlipAngle = Mathf.Abs(sectorToRightFlipAngle - sectorToUnitFlipAngle) / Mathf.Abs(1 + sectorToRightFlipAngle * sectorToUnitFlipAngle);
                    float tempSectorRightFlipAngle = Mathf.Atan(sectorRightFlipAngle) * 180 / Mathf.PI; // 扇形中心点到单位的连线与右边的夹角
                    float rightFlipAngle = Mathf.Abs(sectorToRightFlipAngle - rightAngle) / Mathf.Abs(1 + sectorToRightFlipAngle * rightAngle);
                    float tempRightFlipAngle = Mathf.Atan(rightFlipAngle) * 180 / Mathf.PI; // 单位到右端点的连线与右边的夹角

                    float unitAdjacentSectorRightDistance = Mathf.Cos(Mathf.PI / (180 / tempSectorRightFlipAngle)) * unitToTargetUnitSectorDistance; // 平行于右边的邻边
                    float unitAdjacentRightDistance = Mathf.Cos(Mathf.PI / (180 / tempRightFlipAngle)) * unitToTargetUnitRightDistance; // 平行于右边的邻边

                    // Foot on the right edge when both projections fit within its length.
                    if (unitAdjacentSectorRightDistance <= sectorRightLength && unitAdjacentRightDistance <= sectorRightLength)
                    {
                        // 垂足落在右边上, 用单位到右边的垂直距离和单位半径比较
                        float unitVerticalRightDistance = Mathf.Sin(Mathf.PI / (180 / tempSectorRightFlipAngle)) * unitToTargetUnitSectorDistance; // 垂直于右边的对边
                        // Perpendicular distance to the right edge compared with the unit's
                        // radius.
                        if (Mathf.Abs(unitVerticalRightDistance) <= targetRadius)
                        {
                            isCollision = true;
                        }
                    }
                    else if (Mathf.Abs(unitToTargetUnitSectorDistance) <= targetRadius || Mathf.Abs(unitToTargetUnitRightDistance) <= targetRadius)
                    {
                        // Otherwise a hit when the radius covers the centre or the right endpoint.
                        isCollision = true;
                    }

                    if (isCollision)
                    {
                        continue;
                    }

                    if (!isCollision)
                    {
                        // Units outside the angle that touch neither edge are queued for removal.
                        m_RangeRandomList[nTempIndex].Add(pair.Key);
                    }
                }
            }

            // Deferred removal, then the scratch list is freed.
            for (int i = 0; i < m_RangeRandomList[nTempIndex].Count; i++)
            {
                _dictUnit.Remove(m_RangeRandomList[nTempIndex][i]);
            }
            m_RangeRandomList[nTempIndex].Clear();

            // Returns true whatever survives the filtering.
            return true;
        }

        /// <summary>
        /// Tangent of the acute angle between lines with slopes k1 and k2, where an infinite slope
        /// means a vertical line.
        /// </summary>
        private static float TanBetweenSlopes(float k1, float k2)
        {
            // Two vertical lines are parallel, so the tangent is 0.
            if (float.IsInfinity(k1) && float.IsInfinity(k2))
            {
                return 0;
            }
            if (float.IsInfinity(k1))
            {
                // A vertical line against slope k gives 1/|k|: k = 1 gives 1 (45°), and k = 0
                // gives +∞ (90°).
                return 1 / Mathf.Abs(k2);
            }
            if (float.IsInfinity(k2))
            {
                return 1 / Mathf.Abs(k1);
            }
            // General case. Perpendicular slopes make the denominator 0, giving +∞, which Atan
            // maps to 90°.
            return Mathf.Abs(k1 - k2) / Mathf.Abs(1 + k1 * k2);
        }

        /// <summary>
        /// 检测索引是否合理。
        /// </summary>
        /// <param name="_xIndex">X索引。</param>
        /// <param name="_yIndex">Y索引。</param>
        private bool ValidIndex(uint _xIndex, uint _yIndex)
        {
            // Unsigned indices cannot be negative, so only the upper bounds need checking.
            if (_xIndex < m_xIndex && _yIndex < m_yIndex)
            {
                return true;
            }

            return false;
        }

        private void TransformCoordinateX(ref float _x)
        {
            // The half-size uses integer division before the cast, so a width of 101 shifts by 50.
            // With width 100, x = −60 becomes −10 and clamps to 0, so it lands in the first cell.
            _x = _x + (float)(m_gridXLen / 2);

            if (_x < 0)
            {
                // Positions beyond the near edge are pinned to 0, so they map to cell 0.
                _x = 0;
            }
            else if (_x > m_gridXLen)
            {
                // Positions beyond the far edge are pinned to the full width; the resulting index
                // equals the cell count when the width divides evenly, which ValidIndex rejects.
                _x = m_gridXLen;
            }
        }

        //逻辑坐标转换
        private void TransformCoordinateY(ref float _y)
        {
            // Same shift and clamp for the world z axis. For example, depth 80 and z = 25 give 65.
            _y = _y + (float)(m_gridYLen / 2);

            if (_y < 0)
            {
                _y = 0;
            }
            else if (_y > m_gridYLen)
            {
                _y = m_gridYLen;
            }
        }

        /// <summary>
        /// 设置最大圆形半径。
        /// </summary>
        public void SetMaxRadius(float nRadius)
        {
            // Keeps the running maximum, so CollectCells pads every query box by the largest
            // radius ever passed in; smaller values are ignored.
            if (nRadius > m_maxRadius)
            {
                m_maxRadius = nRadius;
            }
        }
    }
}
