/*
 * Holds a troop's identity (camp, ids, race, level, quality, star, army type), its units keyed by
 * uint, placement positions and spacing, morale with timed offsets and display lists, and status
 * flags for pause, skip, wipe-out, support and boss.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CTroop
    {
        /// <summary>A timed morale change of a troop (CTroop.m_MoraleOffsetDic).</summary>
        public struct MoraleOffset
        {
            public string m_key;
            public int m_value;
            /// <summary>
            /// A float duration next to m_timeCur, the running float for the same timed change.
            /// </summary>
            public float m_time;
            public float m_timeCur;
            public int m_index;
            public int m_reset;
            public bool m_enable;
        }

        public float MoraleShowIntervalTime;
        public float MoraleShowTime;
        public List<uint> RemoveTroopList;
        public string TagStr;
        public bool _WereInFormations;
        public int _armyType;
        public bool _bossTroop;
        public int _camp;
        public int _cid;
        public int _corpsid;
        public int _eid;
        public bool _isuper;
        public int _race;
        public bool _resetPosition;
        public float _space;
        public uint _tid;
        public int _troopLv;
        public int _troopQuality;
        public int _troopStar;
        public int _unitCount;
        public Dictionary<uint, CUnit> _unitsMap;
        public Vector3 m_HandleOnPlacePostion;
        public int m_Morale;
        /// <summary>
        /// Entries are MoraleOffset structs, so reading one yields a copy; a changed entry has to
        /// be stored back under its key for the change to stay.
        /// </summary>
        public Dictionary<string, MoraleOffset> m_MoraleOffsetDic;
        /// <summary>
        /// String keys kept in a list beside m_MoraleOffsetDic, whose entries also carry their own
        /// m_key.
        /// </summary>
        public List<string> m_MoraleOffsetList;
        public List<int> m_MoraleShowList;
        public List<int> m_MoraleShowOffsetList;
        public bool m_MoraleStatus;
        public int m_Morale_Update;
        public float m_PrivilegeBuffValue;
        public bool m_SupportTroop;
        public BattleManager m_battleManager;
        public bool m_pause;
        public Vector3 m_placePosition;
        public bool m_skipStatus;
        public CTroopsData m_troopsData_Record;
        public bool m_wipeOut;
    }
}
