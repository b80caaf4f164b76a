/*
 * Stores one race record with id, owner, race and score. There is no constructor or logic: each
 * setter writes its value to a field, the getter reads it back, and all four start at 0.
 */
namespace LuaFramework {
    /// <summary>
    /// 军祭数据
    /// </summary>
    public class CorpsRaceData {

        private int _raceId;
        private int _OwnerId;
        private int _Race;
        private int _Score;

        public int raceId {
            set { this._raceId = value; }
            get { return this._raceId;}
        }
        public int OwnerId
        {
            set { this._OwnerId = value; }
            get { return this._OwnerId; }
        }
        public int Race
        {
            set { this._Race = value; }
            get { return this._Race;}
        }
        public int Score
        {
            set { this._Score = value; }
            get { return this._Score; }
        }

    }
}
