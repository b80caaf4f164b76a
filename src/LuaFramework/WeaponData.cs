/*
 * Holds one weapon's stored values. These are ids for the weapon itself, its owner and its base,
 * six part ids, star, skill, level, advLv, power and two unlock markers. Every property is a plain
 * get/set over a private field, with no checks or links between them. A new instance therefore has
 * every int at 0 and unLocked false.
 */
using UnityEngine;
 
namespace LuaFramework
{
    /// <summary>
    /// 兵械数据
    /// </summary>
    public class WeaponData
    {
        private int _WeaponId;
        public int WeaponId
        {
            get { return _WeaponId; }
            set { _WeaponId = value; }
        }
        private int _OwnerId;
        public int OwnerId
        {
            get { return _OwnerId; }
            set { _OwnerId = value; }
        }
        private int _BaseId;
        public int BaseId
        {
            get { return _BaseId; }
            set { _BaseId = value; }
        }
        /// <summary>
        /// The six part ids are separate fields rather than an array, so code that walks all parts
        /// must name PartId1 through PartId6 one by one. 0 is the default for an unset slot.
        /// </summary>
        private int _PartId1;
        public int PartId1
        {
            get { return _PartId1; }
            set { _PartId1 = value; }
        }
        private int _PartId2;
        public int PartId2
        {
            get { return _PartId2; }
            set { _PartId2 = value; }
        }

        private int _PartId3;
        public int PartId3
        {
            get { return _PartId3; }
            set { _PartId3 = value; }
        }
        private int _PartId4;
        public int PartId4
        {
            get { return _PartId4; }
            set { _PartId4 = value; }
        }
        private int _PartId5;
        public int PartId5
        {
            get { return _PartId5; }
            set { _PartId5 = value; }
        }
        private int _PartId6;
        public int PartId6
        {
            get { return _PartId6; }
            set { _PartId6 = value; }
        }
        private int _Star;
        public int Star
        {
            get { return _Star; }
            set { _Star = value; }
        }
        /// <summary>
        /// unLocked is a bool and isUnLocked an int, each kept in its own field. Nothing keeps them
        /// in agreement, so setting one leaves the other unchanged.
        /// </summary>
        private bool _unLocked;

        public bool unLocked
        {
            get { return _unLocked; }
            set { _unLocked = value; }
        }

        private int _SkillId;

        public int SkillId
        {
            get { return _SkillId; }
            set { _SkillId = value; }
        }

        private int _Lv;

        public int Lv
        {
            get { return _Lv; }
            set { _Lv = value; }
        }

        private int _advLv;

        public int advLv
        {
            get { return _advLv; }
            set { _advLv = value; }
        }

        /// <summary>
        /// power is stored directly and not derived from Lv, advLv or Star.
        /// </summary>
        private int _power;

        public int power
        {
            get { return _power; }
            set { _power = value; }
        }

        private int _isUnLocked;

        public int isUnLocked
        {
            get { return _isUnLocked; }
            set { _isUnLocked = value; }
        }

           
    }
}
