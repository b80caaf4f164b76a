/*
 * Stores one soul-heart record: its identity and ownership (soul heart id, owner, base id, corps
 * id), its type, level and experience, and five attribute slots. The slots are held twice, once as
 * the current set (ext*) and once as a parallel new set (newExt*). Each slot has four fields: an
 * extAttr, an extValue, a maxValue and an extlock, so the two sets add up to forty slot fields.
 * Every field is an int starting at 0, and every property only reads or writes its own field.
 * Nothing here copies the new set into the current one, keeps a value within its maximum or reads
 * the lock flags, so all of that falls to callers.
 */
namespace LuaFramework {
    /// <summary>
    /// 军团灵心表 c_corps_soul_hearts
    /// </summary>
    public class CorpsSoulHeartsData {
        /// <summary>
        /// The four ids are independent numbers; nothing here checks that CorpsId or OwnerId refers
        /// to an existing record.
        /// </summary>
        private int _SoulHeartId;
        private int _OwnerId;
        private int _BaseId;
        private int _CorpsId;
        /// <summary>
        /// type, Lv and exp are stored as given; no level-up rule or limit is applied.
        /// </summary>
        private int _type;
        private int _Lv;
        private int _exp;
        /// <summary>
        /// This is current slot 1 of 5; slots 2 to 5 below repeat the same four fields, each
        /// numbered by slot.
        /// </summary>
        private int _extAttr1;
        private int _extValue1;
        private int _maxValue1;
        /// <summary>
        /// The lock flag is an int, not a bool, so any value is accepted; this class gives 0 and
        /// non-zero no distinct meaning.
        /// </summary>
        private int _extlock1;
        private int _extAttr2;
        private int _extValue2;
        private int _maxValue2;
        private int _extlock2;
        private int _extAttr3;
        private int _extValue3;
        private int _maxValue3;
        private int _extlock3;
        private int _extAttr4;
        private int _extValue4;
        private int _maxValue4;
        private int _extlock4;
        private int _extAttr5;
        private int _extValue5;
        private int _maxValue5;
        private int _extlock5;
        /// <summary>
        /// This is new slot 1 of 5, matching current slot 1 field for field. Slot n here lines up
        /// with slot n in the current block, and this class never mixes the two sets.
        /// </summary>
        private int _newExtAttr1;
        private int _newExtValue1;
        private int _newMaxValue1;
        private int _newExtlock1;
        private int _newExtAttr2;
        private int _newExtValue2;
        private int _newMaxValue2;
        private int _newExtlock2;
        private int _newExtAttr3;
        private int _newExtValue3;
        private int _newMaxValue3;
        private int _newExtlock3;
        private int _newExtAttr4;
        private int _newExtValue4;
        private int _newMaxValue4;
        private int _newExtlock4;
        private int _newExtAttr5;
        private int _newExtValue5;
        private int _newMaxValue5;
        private int _newExtlock5;

        /// <summary>
        /// Sets nothing, so a new record has every slot at 0 in both sets.
        /// </summary>
        public CorpsSoulHeartsData() { 
        }

        public int SoulHeartId {
            get {return this._SoulHeartId; }
            set { this._SoulHeartId = value; }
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
        public int CorpsId
        {
            get { return this._CorpsId; }
            set { this._CorpsId = value; }
        }
        public int type
        {
            get { return this._type; }
            set { this._type = value; }
        }
        public int Lv
        {
            get { return this._Lv; }
            set { this._Lv = value; }
        }
        public int exp
        {
            get { return this._exp; }
            set { this._exp = value; }
        }
        /// <summary>
        /// Each extAttrN, extValueN, maxValueN and extlockN property exposes the field with the
        /// same slot number, so slot 3's value is extValue3, paired with maxValue3.
        /// </summary>
        public int extAttr1
        {
            get { return this._extAttr1; }
            set { this._extAttr1 = value; }
        }
        /// <summary>
        /// Nothing keeps extValue1 at or below maxValue1: setting extValue1 to 120 while maxValue1
        /// is 100 stores 120.
        /// </summary>
        public int extValue1
        {
            get { return this._extValue1; }
            set { this._extValue1 = value; }
        }
        public int maxValue1
        {
            get { return this._maxValue1; }
            set { this._maxValue1 = value; }
        }
        public int extlock1
        {
            get { return this._extlock1; }
            set { this._extlock1 = value; }
        }
        public int extAttr2
        {
            get { return this._extAttr2; }
            set { this._extAttr2 = value; }
        }
        public int extValue2
        {
            get { return this._extValue2; }
            set { this._extValue2 = value; }
        }
        public int maxValue2
        {
            get { return this._maxValue2; }
            set { this._maxValue2 = value; }
        }
        public int extlock2
        {
            get { return this._extlock2; }
            set { this._extlock2 = value; }
        }
        public int extAttr3
        {
            get { return this._extAttr3; }
            set { this._extAttr3 = value; }
        }
        public int extValue3
        {
            get { return this._extValue3; }
            set { this._extValue3 = value; }
        }
        public int maxValue3
        {
            get { return this._maxValue3; }
            set { this._maxValue3 = value; }
        }
        public int extlock3
        {
            get { return this._extlock3; }
            set { this._extlock3 = value; }
        }
        public int extAttr4
        {
            get { return this._extAttr4; }
            set { this._extAttr4 = value; }
        }
        public int extValue4
        {
            get { return this._extValue4; }
            set { this._extValue4 = value; }
        }
        public int maxValue4
        {
            get { return this._maxValue4; }
            set { this._maxValue4 = value; }
        }
        public int extlock4
        {
            get { return this._extlock4; }
            set { this._extlock4 = value; }
        }
        public int extAttr5
        {
            get { return this._extAttr5; }
            set { this._extAttr5 = value; }
        }
        public int extValue5
        {
            get { return this._extValue5; }
            set { this._extValue5 = value; }
        }
        public int maxValue5
        {
            get { return this._maxValue5; }
            set { this._maxValue5 = value; }
        }
        public int extlock5
        {
            get { return this._extlock5; }
            set { this._extlock5 = value; }
        }
        /// <summary>
        /// The newExt* properties mirror the current ones one for one. Writing newExtValue1 leaves
        /// extValue1 unchanged, and the reverse holds too.
        /// </summary>
        public int newExtAttr1
        {
            get { return this._newExtAttr1; }
            set { this._newExtAttr1 = value; }
        }
        public int newExtValue1
        {
            get { return this._newExtValue1; }
            set { this._newExtValue1 = value; }
        }
        public int newMaxValue1
        {
            get { return this._newMaxValue1; }
            set { this._newMaxValue1 = value; }
        }
        /// <summary>
        /// As with extlock1, newExtlock1 is an int that this class does not interpret.
        /// </summary>
        public int newExtlock1
        {
            get { return this._newExtlock1; }
            set { this._newExtlock1 = value; }
        }
        public int newExtAttr2
        {
            get { return this._newExtAttr2; }
            set { this._newExtAttr2 = value; }
        }
        public int newExtValue2
        {
            get { return this._newExtValue2; }
            set { this._newExtValue2 = value; }
        }
        public int newMaxValue2
        {
            get { return this._newMaxValue2; }
            set { this._newMaxValue2 = value; }
        }
        public int newExtlock2
        {
            get { return this._newExtlock2; }
            set { this._newExtlock2 = value; }
        }
        public int newExtAttr3
        {
            get { return this._newExtAttr3; }
            set { this._newExtAttr3 = value; }
        }
        public int newExtValue3
        {
            get { return this._newExtValue3; }
            set { this._newExtValue3 = value; }
        }
        public int newMaxValue3
        {
            get { return this._newMaxValue3; }
            set { this._newMaxValue3 = value; }
        }
        public int newExtlock3
        {
            get { return this._newExtlock3; }
            set { this._newExtlock3 = value; }
        }
        public int newExtAttr4
        {
            get { return this._newExtAttr4; }
            set { this._newExtAttr4 = value; }
        }
        public int newExtValue4
        {
            get { return this._newExtValue4; }
            set { this._newExtValue4 = value; }
        }
        public int newMaxValue4
        {
            get { return this._newMaxValue4; }
            set { this._newMaxValue4 = value; }
        }
        public int newExtlock4
        {
            get { return this._newExtlock4; }
            set { this._newExtlock4 = value; }
        }
        public int newExtAttr5
        {
            get { return this._newExtAttr5; }
            set { this._newExtAttr5 = value; }
        }
        public int newExtValue5
        {
            get { return this._newExtValue5; }
            set { this._newExtValue5 = value; }
        }
        public int newMaxValue5
        {
            get { return this._newMaxValue5; }
            set { this._newMaxValue5 = value; }
        }
        /// <summary>
        /// Both sets end at slot 5, and nothing here loops over the slots, so adding a sixth slot
        /// means new fields and properties in both sets.
        /// </summary>
        public int newExtlock5
        {
            get { return this._newExtlock5; }
            set { this._newExtlock5 = value; }
        }


    }
}
