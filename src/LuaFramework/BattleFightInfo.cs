/*
 * Base record for one fight event: a skill id, display flags, a type tag, damage modifiers and hit
 * rates, plus two parallel sets of uid, tid, camp and name fields suffixed S and R.
 */
namespace LuaFramework
{
    using UnityEngine;

    public class BattleFightInfo
    {
        public int fid;
        public int _skillSid;
        public int _isShowNum;
        public int _isShowHpBar;
        public uint _uidS;
        public uint _tidS;
        public int _campS;
        public string _nameS;
        public int _uTypeS;
        public uint _uidR;
        public uint _tidR;
        public int _campR;
        public string _nameR;
        public bool iUse;
        /// <summary>
        /// BattleHarmInfo sets this to BATTLEFIGHT_TYPE.Harm in both its constructor and its reset.
        /// </summary>
        public BATTLEFIGHT_TYPE type;
        public int _enable;
        public Quaternion _targetRotation;
        public Vector3 _senderPosition;
        public float _additionalDamagePercent_Phy;
        public float _additionalDamagePercent_Mag;
        public int _targetCount;
        public int _identifiersRequire;
        public float _armorBreakValue;
        public float _hitRate;
        public float _hitRateCorrect;
    }
}
