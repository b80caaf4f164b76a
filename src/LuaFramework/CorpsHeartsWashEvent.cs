/*
 * Stores one soul-heart wash event as ten integers: event id, owner, soul heart id, an array
 * index, an event type and five generic parameters. The class only holds values; every property
 * reads or writes its field, nothing is validated, and a new instance has all ten at 0.
 */
namespace LuaFramework {
    /// <summary>
    /// 军团灵心洗练事件数据
    /// </summary>
    public class CorpsHeartsWashEvent {

        private int _eventId;
        private int _OwnerId;
        private int _soulHeartId;
        /// <summary>
        /// arrayIndex is stored as given. No range is enforced, so any bound must come from code
        /// that uses it.
        /// </summary>
        private int _arrayIndex;
        private int _eventType;
        /// <summary>
        /// params1 to params5 have no fixed meaning in this class and are not tied to eventType
        /// here; any left unset remain 0.
        /// </summary>
        private int _params1;
        private int _params2;
        private int _params3;
        private int _params4;
        private int _params5;
        public CorpsHeartsWashEvent()
        { 
        }

        public int eventId {
            get { return this._eventId; }
            set { this._eventId = value; }
        }
        public int OwnerId
        {
            get { return this._OwnerId; }
            set { this._OwnerId = value; }
        }
        public int soulHeartId
        {
            get { return this._soulHeartId; }
            set { this._soulHeartId = value; }
        }
        public int arrayIndex
        {
            get { return this._arrayIndex; }
            set { this._arrayIndex = value; }
        }
        public int eventType
        {
            get { return this._eventType; }
            set { this._eventType = value; }
        }
        public int params1
        {
            get { return this._params1; }
            set { this._params1 = value; }
        }
        public int params2
        {
            get { return this._params2; }
            set { this._params2 = value; }
        }
        public int params3
        {
            get { return this._params3; }
            set { this._params3 = value; }
        }
        public int params4
        {
            get { return this._params4; }
            set { this._params4 = value; }
        }
        public int params5
        {
            get { return this._params5; }
            set { this._params5 = value; }
        }
    }
}
