/*
 * Harm event built on BattleFightInfo that adds hp, mp, sp and morale values, effect and sound
 * settings, a delay, and lists of attribute and sequelae records. The constructor and
 * ResetBattleHarmInfo set the same subset of fields: type to Harm, harmType to Real, rotation to
 * identity, and position, damage and hit values to zero. Both also set effectStr and soundStr to
 * the text "null", not to a null reference, so checks against them must compare with that string.
 */
namespace LuaFramework
{
    using System.Collections.Generic;
    using UnityEngine;

    public class BattleHarmInfo : BattleFightInfo
    {
        public int hp;
        public int mp;
        public float sp;
        public int morale;
        public string effectStr;
        public int effectCategory;
        public int effectBind;
        public string soundStr;
        public int soundPriority;
        public float delay;
        public string test;
        /// <summary>
        /// Neither this list nor sequelaeList is created here; both are null until assigned.
        /// </summary>
        public List<BattleFightInfo_Attribute> attributeList;
        public List<BattleFightInfo_Sequelae> sequelaeList;
        public Harm_Type harmType;

        public BattleHarmInfo()
        {
            this.iUse = false;
            this.type = BATTLEFIGHT_TYPE.Harm;
            this.effectStr = "null";
            this.harmType = Harm_Type.Real;
            this.effectBind = 0;
            this.effectCategory = 0;
            this._targetRotation = Quaternion.identity;
            this._senderPosition = Vector3.zero;
            this._additionalDamagePercent_Phy = 0.0f;
            this._additionalDamagePercent_Mag = 0.0f;
            this._targetCount = 0;
            this._identifiersRequire = 0;
            this._armorBreakValue = 0.0f;
            this._hitRate = 0.0f;
            this._hitRateCorrect = 0.0f;
            this.soundStr = "null";
        }

        /// <summary>
        /// Leaves hp, mp, sp, morale, delay, the ids, names, camps and both lists untouched, so a
        /// reused object keeps those values until the caller writes them.
        /// </summary>
        public void ResetBattleHarmInfo()
        {
            this.iUse = false;
            this.type = BATTLEFIGHT_TYPE.Harm;
            this.effectStr = "null";
            this.harmType = Harm_Type.Real;
            this.effectBind = 0;
            this.effectCategory = 0;
            this._targetRotation = Quaternion.identity;
            this._senderPosition = Vector3.zero;
            this._additionalDamagePercent_Phy = 0.0f;
            this._additionalDamagePercent_Mag = 0.0f;
            this._targetCount = 0;
            this._identifiersRequire = 0;
            this._armorBreakValue = 0.0f;
            this._hitRate = 0.0f;
            this._hitRateCorrect = 0.0f;
            this.soundStr = "null";
        }
    }
}
