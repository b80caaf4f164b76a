/*
 * Holds a role's numeric values (user, head, model, level, experience, vip) behind plain get/set
 * properties, and PlayerInfo adds nothing to RoleInfo.
 */
using UnityEngine;

namespace BrareRen
{
     /// <summary>
     /// PlayerInfo inherits every property from RoleInfo unchanged, so it can be used wherever a
     /// RoleInfo is expected.
     /// </summary>
     public class PlayerInfo : RoleInfo
    {


    }

    public class RoleInfo
    {
        private int _userId;
        private int _headId;
        private int _modelId;
        private int _level;
        private int _exp;
        private int _vip;

        public int m_nUserId
        {
            set { _userId = value; }
            get { return _userId; }
        }
        public int m_nHeadId
        {
            set { _headId = value; }
            get { return _headId; }
        }
        public int m_nModelId
        {
            set { _modelId = value; }
            get { return _modelId; }
        }

        /// <summary>
        /// m_nLeve reads and writes _level; like every property here it stores any value as given,
        /// including zero or negatives.
        /// </summary>
        public int m_nLeve
        {
            set { _level = value; }
            get { return _level; }
        }

        public int m_nExp
        {
            set { _exp = value; }
            get { return _exp; }
        }

        public int m_nVip
        {
            set { _vip = value; }
            get { return _vip; }
        }


    }


}
