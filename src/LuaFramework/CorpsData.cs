/*
 * Holds one battle unit's state: identity and place, level, star and experience with their
 * previous values, soldiers, equipment, soul hearts and eight skill-level slots. The parameterless
 * constructor leaves everything at defaults for callers to fill through the properties. The
 * CopyNpcGroupInfo constructor builds an NPC unit for one place: it reads star, level and quality
 * for that place, creates a BaseMonsterFormationData from the group, picks the aura path for the
 * place, and then fills the skill slots with SetSkillsLv. GetSkillLv reads those slots back by
 * index.
 */
using UnityEngine;
using System.Linq;

namespace LuaFramework {
    /// <summary>
    /// 单位数据
    /// </summary>
    public class CorpsData {
        /// <summary>
        /// Only the CopyNpcGroupInfo constructor assigns this; with the parameterless constructor
        /// it stays null.
        /// </summary>
        public BaseMonsterFormationData baseMonsterFormationData;

        private uint _Tid;
        private bool _doBattle;
        private int _PlaceID;
        private bool _enable;
        private bool _Loadeded;

        /// <summary>
        /// These hold skill levels for slot indexes 1 to 8, written by SetSkillsLv and read by
        /// GetSkillLv. They are public, so code can also set them directly, and they stay 0 until
        /// something does.
        /// </summary>
        public int _skill_1_Value;
        public int _skill_2_Value;
        public int _skill_3_Value;
        public int _skill_4_Value;
        public int _skill_5_Value;
        public int _skill_6_Value;
        public int _skill_7_Value;
        public int _skill_8_Value;

        private int _CorpsId;
        private int _OwnerId;
        private int _BaseId;
        private int _Lv;
        /// <summary>
        /// Previous-value fields such as _OldLv, _OldExp and _oldAdvLv are plain storage; nothing
        /// in this class copies the current value into them.
        /// </summary>
        private int _OldLv;
        private int _Star;
        private int _OldExp;
        private int _Exp;
        private int _Soldier_1;
        private int _Soldier_2;
        private int _Soldier_3;
        private int _Soldier_4;
        private int _Soldier_5;
        private int _PieceTimes;
        private int _Equip1;
        private int _Equip2;
        private int _Equip3;
        private int _Equip4;
        private int _Quality;

        private int _litStar;
        private int _advLv;

        private int _oldAdvLv;
        private int _advExp;
        private int _power;
        private int _Formation;
        private int _soulHeart1;
        private int _soulHeart2;
        private int _soulHeart3;
        private int _soulHeart4;
        private int _soulHeart5;
        private int _soulHeart6;

        private int _raceScore;

        private int _actionQueueId;

        private string _auraPath;//buff光圈特效路径

        /// <summary>
        /// Leaves baseMonsterFormationData and AuraPath null, all flags false and every number 0.
        /// </summary>
        public CorpsData() { 
        }

        /// <summary>
        /// The place id drives every per-unit lookup: StarDic, LvDic and QualityDic must each hold
        /// nPlaceID, and auraPaths is indexed at nPlaceID - 1. DoBattle, Enable and Loadeded all
        /// start true here.
        /// </summary>
        public CorpsData(int nBaseId,uint nTid,int nPlaceID,CopyNpcGroupInfo nCopyNpcGroupInfo) {
            this.BaseId = nBaseId;
            this.Tid = nTid;
            this.DoBattle = true;
            this.Enable = true;
            this.Loadeded = true;
            this.PlaceID = nPlaceID;
            // Each value comes from the group's table for this place, so place 3 takes StarDic[3],
            // LvDic[3] and QualityDic[3].
            this.Star = nCopyNpcGroupInfo.StarDic[nPlaceID];
            this.Lv = nCopyNpcGroupInfo.LvDic[nPlaceID];
            this.Quality = nCopyNpcGroupInfo.QualityDic[nPlaceID];

            // This is built before the skill step below, because SetSkillsLv takes its count and
            // level from this object's skillLock and skillLv.
            this.baseMonsterFormationData = new BaseMonsterFormationData(nCopyNpcGroupInfo);

            if (nCopyNpcGroupInfo != null)
            {
                // Place ids count from 1 while auraPaths counts from 0. With three paths, place 1
                // takes auraPaths[0] and place 3 takes auraPaths[2]; place 0 or place 4 fails the
                // range test and leaves AuraPath null.
                if (nCopyNpcGroupInfo.auraPaths != null && !nCopyNpcGroupInfo.auraPaths.Equals(string.Empty) && this.PlaceID - 1 >= 0 && this.PlaceID - 1 < nCopyNpcGroupInfo.auraPaths.Count() )
                {
                    this._auraPath = nCopyNpcGroupInfo.auraPaths[this.PlaceID - 1];
                }
            }
         
            // With skillLock 4 and skillLv 3, keys 0 to 3 are visited and slots 1, 2 and 3 become
            // 3. Slot 4 and above keep their previous values, which here are 0.
            this.SetSkillsLv(baseMonsterFormationData.skillLock, baseMonsterFormationData.skillLv);
        }

        public uint Tid
        {
            get { return _Tid; }
            set { _Tid = value; }
        }

        public bool DoBattle
        {
            get { return _doBattle; }
            set { _doBattle = value; }
        }

        public int PlaceID
        {
            get { return _PlaceID; }
            set { _PlaceID = value; }
        }

        public bool Enable {
            get { return _enable; }
            set { _enable = value; }
        }

        public bool Loadeded
        {
            get { return _Loadeded; }
            set { _Loadeded = value; }
        }
        
        public int CorpsId
        {
            get { return _CorpsId; }
            set { _CorpsId = value; }
        }
        public int OwnerId
        {
            get { return _OwnerId; }
            set { _OwnerId = value; }
        }
        public int BaseId
        {
            get { return _BaseId; }
            set { _BaseId = value; }
        }
        public int Lv
        {
            get { return _Lv; }
            set { _Lv = value; }
        }
        public int OldLv
        {
            get { return _OldLv; }
            set { _OldLv = value; }
        }
        public int Star
        {
            get { return _Star; }
            set { _Star = value; }
        }
        public int OldExp
        {
            get { return _OldExp; }
            set { _OldExp = value; }
        }
        public int Exp
        {
            get { return _Exp; }
            set { _Exp = value; }
        }
        public int Soldier_1
        {
            get { return _Soldier_1; }
            set { _Soldier_1 = value; }
        }
        public int Soldier_2
        {
            get { return _Soldier_2; }
            set { _Soldier_2 = value; }
        }
        public int Soldier_3
        {
            get { return _Soldier_3; }
            set { _Soldier_3 = value; }
        }
        public int Soldier_4
        {
            get { return _Soldier_4; }
            set { _Soldier_4 = value; }
        }
        public int Soldier_5
        {
            get { return _Soldier_5; }
            set { _Soldier_5 = value; }
        }
        public int PieceTimes
        {
            get { return _PieceTimes; }
            set { _PieceTimes = value; }
        }
        public int Equip1
        {
            get { return _Equip1; }
            set { _Equip1 = value; }
        }
        public int Equip2
        {
            get { return _Equip2; }
            set { _Equip2 = value; }
        }
        public int Equip3
        {
            get { return _Equip3; }
            set { _Equip3 = value; }
        }
        public int Equip4
        {
            get { return _Equip4; }
            set { _Equip4 = value; }
        }
        public int Quality
        {
            get { return _Quality; }
            set { _Quality = value; }
        }

        public int litStar
        {
            get { return _litStar; }
            set { _litStar = value; }
        }

        public int advLv
        {
            get { return _advLv; }
            set { _advLv = value; }
        }

        public int oldAdvLv
        {
            get { return _oldAdvLv; }
            set { _oldAdvLv = value; }
        }

        public int advExp
        {
            get { return _advExp; }
            set { _advExp = value; }
        }
        public int power
        {
            get { return _power; }
            set { _power = value; }
        }
        public int Formation
        {
            get { return this._Formation; }
            set { this._Formation = value; }
        }
        public int soulHeart1
        {
            get { return this._soulHeart1; }
            set { this._soulHeart1 = value; }
        }
        public int soulHeart2
        {
            get { return this._soulHeart2; }
            set { this._soulHeart2 = value; }
        }
        public int soulHeart3
        {
            get { return this._soulHeart3; }
            set { this._soulHeart3 = value; }
        }
        public int soulHeart4
        {
            get { return this._soulHeart4; }
            set { this._soulHeart4 = value; }
        }
        public int soulHeart5
        {
            get { return this._soulHeart5; }
            set { this._soulHeart5 = value; }
        }
        public int soulHeart6
        {
            get { return this._soulHeart6; }
            set { this._soulHeart6 = value; }
        }
        public int raceScore
        {
            get { return this._raceScore; }
            set { this._raceScore = value; }
        }
        public int actionQueueId
        {
            get { return this._actionQueueId;}
            set { this._actionQueueId = value; }
        }
        /// <summary>
        /// AuraPath can be reassigned after construction, replacing the path picked from auraPaths.
        /// </summary>
        public string AuraPath {
            get { return this._auraPath; }
            set { this._auraPath = value; }
        }

        /// <summary>
        /// Returns the stored level for indexes 1 to 4 and 6 to 8, and a fixed 1 for indexes 0 and
        /// 5 whatever is stored. Any other index, such as -1 or 9, returns 0.
        /// </summary>
        public int GetSkillLv(int index) {
            int value = 0;
            switch (index)
            {
                case 0:
                    value = 1;
                    break;
                case 1:
                    value = this._skill_1_Value;
                    break;
                case 2:
                    value = this._skill_2_Value;
                    break;
                case 3:
                    value = this._skill_3_Value;
                    break;
                case 4:
                    value = this._skill_4_Value;
                    break;
                case 5:
                    value = 1;
                    break;
                case 6:
                    value = this._skill_6_Value;
                    break;
                case 7:
                    value = this._skill_7_Value;
                    break;
                case 8:
                    value = this._skill_8_Value;
                    break;
            }
            return value;
        }
        /// <summary>
        /// Assigns skillLv to every slot whose key is below index, and index counts key 0 as well,
        /// so index 3 sets slots 1 and 2, not 3. Key 0 has no slot and is skipped. An index of 0 or
        /// less changes nothing, and an index above 9 produces keys past 8 that match no case.
        /// Slots at or above index are never cleared.
        /// </summary>
        public void SetSkillsLv(int index, int skillLv)
        {
            for (int key = 0; key < index; key++)
            {
                switch (key)
                {
                    case 0:
                        break;
                    case 1:
                        this._skill_1_Value = skillLv;
                        break;
                    case 2:
                        this._skill_2_Value = skillLv;
                        break;
                    case 3:
                        this._skill_3_Value = skillLv;
                        break;
                    case 4:
                        this._skill_4_Value = skillLv;
                        break;
                    case 5:
                        this._skill_5_Value = skillLv;
                        break;
                    case 6:
                        this._skill_6_Value = skillLv;
                        break;
                    case 7:
                        this._skill_7_Value = skillLv;
                        break;
                    case 8:
                        this._skill_8_Value = skillLv;
                        break;
                }
            }
        }

    }
}
