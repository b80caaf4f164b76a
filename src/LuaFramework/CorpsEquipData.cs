/*
 * Stores one equipment record: its own id, owner, base id, the corps id it is tied to, level and
 * quality. There is no logic; every property reads or writes its field, and the empty constructor
 * leaves all six at 0.
 */
namespace LuaFramework {
    /// <summary>
    /// 战士装备数据
    /// </summary>
    public class CorpsEquipData {

        private int _EquipId;
        private int _OwnerId;
        private int _BaseId;
        private int _CorpsId;
        private int _Lv;
        private int _Quality;

        public CorpsEquipData() { 

        }

        public int EquipId
        {
            get { return this._EquipId; }
            set { this._EquipId = value;}
        }
        public int OwnerId
        {
            get { return this._OwnerId; }
            set { this._OwnerId = value; }
        }
        public int BaseId
        {
            get { return this._BaseId; }
            set { this._BaseId = value; }
        }
        /// <summary>
        /// Nothing here checks that CorpsId matches any CorpsData; it is only a stored number.
        /// </summary>
        public int CorpsId
        {
            get { return this._CorpsId; }
            set { this._CorpsId = value; }
        }
        public int Lv
        {
            get { return this._Lv; }
            set { this._Lv = value; }
        }
        public int Quality
        {
            get { return this._Quality; }
            set { this._Quality = value; }
        }

    }
}
