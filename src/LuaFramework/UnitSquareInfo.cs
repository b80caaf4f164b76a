using UnityEngine;
namespace LuaFramework
{
    //技能战斗序列帧单元数据结构
    public class UnitSquareInfo
    {
        //编队信息
        public int _cid;//玩家唯一id
        public uint _tid;
        public int _corpsid;	//军团ID:  军队组群，每个军团一个id.AI使用标签分开.
        public int _footmanCount;	//组中个数
        public float _space;//间距
        public Vector3 _placePosition;//配置的站位坐标
        public int _placeID;//配置的站位ID
        public bool _isuper;//是否是无双武将
        public bool _bossTroop;//主要军
        public int _armyType;//军队类型
        public int _race;//兵团种族
        public int _troopLv;//士兵系别
        public int _troopStar;//士兵星级
        public int _troopQuality;//兵团品质
        public int _camp;//阵营
        /// <summary>
        /// One entry per soldier in the formation. The finalizer only drops the reference.
        /// </summary>
        public UnitInfo[] _units;//布阵士兵表
        public int _eid;//编队ID
        public string _auraPath;//光环名

        public UnitSquareInfo()
        {
            _race = 0;          //种族,无
            _armyType = 0;      //兵种,无
            _cid = 0;
            // Formation and placement IDs start at 1; 1 is the default.
            _eid = 1;     //默认编队
            _placeID = 1;     //默认站位
            _isuper = false;    //非无双
            _bossTroop = false;//不是bo'ss兵
            _corpsid = 0;//默认为0军队
        }
        ~UnitSquareInfo()
        {
            _units = null;
        }
    }
}
