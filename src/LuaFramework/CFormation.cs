/// <summary>
/// 几种阵形
/// </summary>

using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections; 

namespace LuaFramework
{
    /// <summary>
    /// Process-wide singleton holding formation layouts read from a Lua table and the slot
    /// positions of the latest Embattle call; the static Compute overload uses neither.
    /// </summary>
    public class CFormation
    {

        /// <summary>
        /// Created once by the static constructor, so Instance never returns null.
        /// </summary>
        static readonly CFormation _instance;

        /// <summary>
        /// Formation id to parsed layout, filled once by initConfig.
        /// </summary>
        private Dictionary<Int32, EmbattleStruct> EmbattleDataDic;
        /// <summary>
        /// Slot index to world position for the formation last laid out by Embattle; the instance
        /// Compute hands out entries by zeroing them.
        /// </summary>
        private Dictionary<int, Vector3> EmbattlePositionDic;
        
        
        static CFormation() { _instance = new CFormation(); }
        private CFormation()
        {
            EmbattleDataDic = new Dictionary<Int32, EmbattleStruct>();
            EmbattlePositionDic = new Dictionary<int, Vector3>();
        }


        public static CFormation Instance
        {
            get { return _instance; }
        }

        ~CFormation()
        {
            EmbattleDataDic.Clear();
            EmbattlePositionDic.Clear();
            EmbattleDataDic = null;
            EmbattlePositionDic = null;
        }


        public Boolean initConfig(string luaTable)
        {
             // Earlier slot positions are dropped on every call, even when the config is already
             // loaded.
             EmbattlePositionDic.Clear();

            if (EmbattleDataDic == null)
                return false;
            

            // Loading happens only while the dictionary is empty, so later calls keep the first
            // load even if a different table name is passed.
            if (EmbattleDataDic.Count <= 0 )
            {
                LuaInterface.LuaState lua = AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua).lua;
                // The global Lua table named by luaTable is read as a dictionary whose values must
                // each be a LuaTable, one per formation.
                LuaInterface.LuaDictTable luaTableDict = lua.GetTable(luaTable).ToDictTable();
                Hashtable allLuaTables = luaTableDict.ToHashtable();
                
                //遍历allLuaTable的Item
                foreach (DictionaryEntry Item in allLuaTables)
                {
                    //读表   
                    LuaInterface.LuaTable luaItem = (LuaInterface.LuaTable)Item.Value;

                    //阵型ID
                    Int32 index = Util.GetLuaTableValue<Int32>(luaItem, "eid");

                    //单个EmbattleInfo信息
                    EmbattleStruct nGetEmbattleConfigInfo = new EmbattleStruct();
                    nGetEmbattleConfigInfo.clear();
                    GetEmbattleInfo(index, luaItem, ref nGetEmbattleConfigInfo);

                    // On a repeated eid the first entry is kept and the later one is only logged.
                    if (EmbattleDataDic.ContainsKey(index) == false)
                    {
                        EmbattleDataDic.Add(index, nGetEmbattleConfigInfo);
                    }
                    else
                    {
                        Debug.Log("---same Embattle id-------------");
                    }

                    
                }
               
            }
            else
            {
                Debug.Log("---BattleSkillInfoDic is init already------------");
            }
            // Returns false only when the data dictionary is null; an already loaded config also
            // returns true.
            return true;
        }







        //读取单个阵型信息
        private Boolean GetEmbattleInfo(Int32 eid, LuaInterface.LuaTable table, ref EmbattleStruct info)
        {
            

            info._eid = eid;
            // Each field is read as text and parsed, so a non-numeric value makes Parse throw and
            // aborts initConfig.
            info._count = Int32.Parse(table["count"].ToString());

            info._maxCount = Int32.Parse(table["maxCount"].ToString());

            info._row = Int32.Parse(table["row"].ToString());

            info._col = Int32.Parse(table["col"].ToString());

            info._space = float.Parse(table["space"].ToString());

            info._valueList = new List<int>();

            // Slot values come from the table's array part at keys 1 to maxCount, as Lua is
            // 1-based, and are stored at list indices 0 to maxCount-1.
            for (int i = 0; i < info._maxCount; i++)
            {
                info._valueList.Add(Int32.Parse(table[i + 1].ToString()));
            }


            return true;
        }


        

        //后续新增： 读表获取阵型信息
        public Int32 GetEmbattleCount(Int32 eid)
        {
            // Like the getters after it, returns 0 when the config is missing or the eid is
            // unknown.
            if (EmbattleDataDic == null)
                return 0;

            if (EmbattleDataDic.Count <= 0)
                return 0;

            if (EmbattleDataDic.ContainsKey(eid) == true)
                return EmbattleDataDic[eid]._count;
            else
                return 0;
        }

        public float GetEmbattleSpace(Int32 eid)
        {
            if (EmbattleDataDic == null)
                return 0;

            if (EmbattleDataDic.Count <= 0)
                return 0;

            if (EmbattleDataDic.ContainsKey(eid) == true)
                return EmbattleDataDic[eid]._space;
            else
                return 0;
        }

        public Int32 GetEmbattleMaxCount(Int32 eid)
        {
            if (EmbattleDataDic == null)
                return 0;

            if (EmbattleDataDic.Count <= 0)
                return 0;

            if (EmbattleDataDic.ContainsKey(eid) == true)
                return EmbattleDataDic[eid]._maxCount;
            else
                return 0;
        }


        public Int32 GetEmbattleRow(Int32 eid)
        {
            if (EmbattleDataDic == null)
                return 0;

            if (EmbattleDataDic.Count <= 0)
                return 0;

            if (EmbattleDataDic.ContainsKey(eid) == true)
                return EmbattleDataDic[eid]._row;
            else
                return 0;
        }
        public Int32 GetEmbattleCol(Int32 eid)
        {
            if (EmbattleDataDic == null)
                return 0;

            if (EmbattleDataDic.Count <= 0)
                return 0;

            if (EmbattleDataDic.ContainsKey(eid) == true)
                return EmbattleDataDic[eid]._col;
            else
                return 0;
        }

        public Int32 GetEmbattleValue(Int32 eid, Int32 index)
        {
            if (EmbattleDataDic == null)
                return 0;

            if (EmbattleDataDic.Count <= 0)
                return 0;

            // Only the eid is checked; an index outside 0 to maxCount-1 throws from the List
            // indexer.
            if (EmbattleDataDic.ContainsKey(eid) == true)
                return EmbattleDataDic[eid]._valueList[index];
            else
                return 0;
        }




        ///获取阵型具体信息
        ///(城堡有多少个怪兽蹲着)
        public Boolean Embattle(Int32 eid, float space, Vector3 place,Quaternion nQuaternion)
        {
            
            // Positions are rebuilt from scratch, so slots already handed out by Compute become
            // available again.
            EmbattlePositionDic.Clear();
            
            //特效会传空间过来
            space = GetEmbattleSpace(eid);

            // The space argument is always replaced by the configured spacing (0 for an unknown
            // eid), and an unknown or zero maxCount falls back to 25 slots.
            Int32 _maxCount = GetEmbattleMaxCount(eid);
            _maxCount = _maxCount >0 ? _maxCount :25;


            //屏幕大小 wh ：一定要写死防止分辨率切换
            float size = 25 / (_maxCount * 1.0f);
            // Step between slots is 25/maxCount plus spacing; for example maxCount 25 and space
            // 0.5 give 1 + 0.5 = 1.5.
            float userspace = size + space;

            ///行
            Int32 _row = GetEmbattleRow(eid);
            ///列
            Int32 _col =  GetEmbattleCol(eid);
            // For example, 25 slots give 5 columns and 10 slots give 3.
            _col = _col > 0 ? _col : Math.Max(1, (int)Math.Sqrt(_maxCount));

            // Half-extents in steps using integer division: 5 gives 2 + 1 = 3, 4 gives 2 + 0.5 =
            // 2.5, and a row count of 0 gives 0.5 because rows have no fallback.
            float row = _row/2 + (_row%2 !=0 ? 1 : 0.5f);
            float col = _col/2 + (_col%2 != 0 ? 1 : 0.5f);


            //队列中心点
            Vector3 place_start = place + nQuaternion * Vector3.left * row * userspace + nQuaternion * Vector3.back * col * userspace;

            //补齐一位
            place_start = place_start + nQuaternion * Vector3.right * 1*userspace + nQuaternion * Vector3.forward * 1*userspace;

            //从队列左上角开始布局 算出0号位置
            for (int i = 0; i < _maxCount; i++)
            {
                // With col 0 (any eid not loaded), the column count falls back to the square root
                // of the slot count.
                Vector3 loader = (i % _col) * (nQuaternion * Vector3.right * userspace) + (i / _col) * (nQuaternion * Vector3.forward * userspace) + place_start;
                // The position just computed puts slot i at column i % _col and row i / _col from
                // place_start along the rotated right and forward axes; with 5 columns slot 7 is
                // column 2, row 1.
                if (EmbattlePositionDic.ContainsKey(i) == false)
                {
                    EmbattlePositionDic.Add(i, loader);
                }
            }

            return true;
        }

        ///compute
        ///根据站位标记取出阵型中对应的坐标（取出后该坐标不再分配）
        /// param eid 阵型ID;
        /// param stanceMarker 站位标记;
        /// return 返回对应的坐标，没有时返回零点
        public Vector3 Compute(Int32 eid, int stanceMarker,int count ,Vector3 place)
        {
            
            // Negative markers return zero without touching any slot.
            if (stanceMarker < 0)
            {
                return Vector3.zero;
            }
            else
            {

                Vector3 formationDestination = Vector3.zero;
                
                // Embattle has to have run for the same eid first: a matching slot index that was
                // not laid out throws KeyNotFoundException.
                Int32 _maxCount = GetEmbattleMaxCount(eid);
                Int32 value = 0;
                for (int i = 0; i < _maxCount; i++)
                {

                    value = GetEmbattleValue(eid, i);
                    if (value == stanceMarker)
                    {
                        // Vector3.zero marks a slot already handed out, so the first free slot
                        // with this marker is taken and zeroed; a slot laid out exactly at the
                        // world origin also counts as taken.
                        if (EmbattlePositionDic[i] != Vector3.zero)
                        {
                            formationDestination = EmbattlePositionDic[i];
                            EmbattlePositionDic[i] = Vector3.zero;
                            break;
                        }
                        
                    }
                }
                // Zero when no free slot carries the marker or maxCount is 0.
                return formationDestination;
            }
        }














        /////compute
        /////根据编号规划出本对象的主守地占坐标
        ///// param myid 自己的編號;
        ///// param allCount 队伍数量;
        ///// param space 石英片的尺寸加上队伍间的间隔;
        ///// param formationType 阵型类型;
        ///// param captainIndex 首领编号;
        ///// param place 坐标朝向;
        ///// return 返回场上的相对位置
        public static Vector3 Compute(Transform tf, int myid, int allCount, float space, CFormationType formationType, int captainIndex, Vector3 place)
        {
            Vector3 distination;
            // Every case gives a position around place except the default, which is a random point
            // within ±1 of the world origin on x and z.
            switch (formationType)
            {
                // borrows from unity Random.insideUnitSphere;
                case CFormationType.Will: distination = place + new Vector3(Util.Random(-space, space), 0, Util.Random(-space, space)); break;
                // Units stand along forward in steps of space, offset by their id minus the
                // captain's, so the captain is at place; myid 3 with captain 1 lands 2 steps
                // forward.
                case CFormationType.Line:
                    int bb = (myid - captainIndex);//+@ | -@
                    distination = place + Vector3.forward * space * bb; break;
                case CFormationType.Square:
                    // Grid width is the floored square root of allCount, and the grid is shifted
                    // by the captain's cell so the captain lands on place; with allCount 10 the
                    // width is 3, captain 4 sits in cell (1,1), and unit 0 ends at place minus
                    // (space, 0, space).
                    int cc = (int)Math.Sqrt(allCount);
                    Vector3 cv3 = new Vector3((captainIndex % cc) * space, 0, (captainIndex / cc) * space);
                    distination = place - cv3 + new Vector3((myid % cc) * space, 0, (myid / cc) * space);
                    break;
                case CFormationType.Rank:
                    // Same as Square but with a fixed width of 5 per row.
                    int _5 = 5; //5个单位一列
                    Vector3 _5_v3 = new Vector3((captainIndex % _5) * space, 0, (captainIndex / _5) * space);
                    distination = place - _5_v3 + new Vector3((myid % _5) * space, 0, (myid / _5) * space);
                    break;
                case CFormationType.Circle:
                    //unity : clockwise is "+@",so the angle will influences rotate;
                    Quaternion 罗盘 = Quaternion.AngleAxis(captainIndex * (360.0f / allCount), Vector3.up);
                    // Units lie on a circle of radius space at angle myid*360/allCount about the
                    // up axis, shifted by the captain's point so the captain is at place; with 4
                    // units they are 90 degrees apart.
                    Vector3 lP_v3 = 罗盘 * Vector3.right * space;
                    float angle_2 = (myid * (360.0f / allCount));
                    Quaternion q = Quaternion.AngleAxis(angle_2, Vector3.up); //@q = @向量磁偏角;
                    distination = place - lP_v3 + q * Vector3.right * space;
                    break;
                case CFormationType.Surround:
                    Debug.Log("captainIndex:" + captainIndex);
                    Vector3 captainPos = place;
                    //if(拿着|持有)防{施放}罩人才会进入这一步
                    if (captainIndex < (allCount - 1) && captainIndex > 0)
                    {
                        Quaternion 罗 = Quaternion.AngleAxis(captainIndex * (360.0f / (allCount - 1)), Vector3.up);
                        captainPos = 罗 * Vector3.right * space;
                        Debug.Log("X:" + captainPos.x + " Y:" + captainPos.y + " Z:" + captainPos.z);
                    }                    
                    if (myid<captainIndex)
                    {
                        float angle = ((float)myid*(360.0f / (allCount - 1)));
                        Quaternion q_1 = Quaternion.AngleAxis(angle, Vector3.up);
                        distination = q_1 * Vector3.right*space+place;
                    }
                    else if(myid>captainIndex)
                    {
                        float angle_1 = ((float)(myid-1) * (360.0f / (allCount - 1)));
                        Quaternion q_2 = Quaternion.AngleAxis(angle_1, Vector3.up);
                        distination = q_2 * Vector3.right * space+place;
                    }
                    else
                    {
                        distination = place;
                    }
                    break;
                default: distination = new Vector3(Util.Random(-1.0f, 1.0f), 0, Util.Random(-1.0f, 1.0f)); break;
            }
            return distination;
        }
    }

}
