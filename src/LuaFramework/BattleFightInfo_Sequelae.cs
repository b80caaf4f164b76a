/*
 * Reusable per-instance record of one sequelae effect. It holds table values, timing offsets,
 * condition-based offset and percent amounts, effect and sound strings, and the sender's ids,
 * camp, name, attack values and target position. The constructor and ResetSequelaeInfo write the
 * same value to the same set of fields, so a reset object matches a freshly built one.
 */
namespace LuaFramework
{
    using UnityEngine;

    public class BattleFightInfo_Sequelae
    {
        public bool _iUse;
        public int _sequelaeid;
        public int _sid;
        /// <summary>
        /// Written by neither the constructor nor the reset, so it is null on a new object and
        /// keeps its old value across ResetSequelaeInfo.
        /// </summary>
        public string _sequelaeKey;
        public int _nIndex;
        public float _time;
        public int _offset;
        public float _percent;
        public int _rate;
        /// <summary>
        /// _additive_s and _additive default to 0 here, unlike BattleFightInfo_Attribute, where the
        /// same-named fields default to 1.
        /// </summary>
        public int _additive_s;
        public int _additive;
        public int _additive_s_num;
        public float _timeOffset;
        public float _timeTotalOffset;
        public bool _timeOver;
        /// <summary>
        /// Defaults to Harm_Type.Physics after both construction and reset.
        /// </summary>
        public Harm_Type _harmType;
        public int _customization;
        public int _targetArmyType;
        public int _sbuffType;
        public int _sbuffLev;
        public int _sbuffCategory;


        /// <summary>
        /// An id plus four float amounts; all five are set back to 0 together at the end of both
        /// the constructor and the reset.
        /// </summary>
        public int _sequelaeConditionId;
        public float _cOffset;
        public float _cPercent;
        public float _cAddOffset;
        public float _cAddPerpcent;


        public string _immuneBufInfo;
        public string _effectStr;
        public string _effectPath;
        public string _soundStr;
        public int _effectBind;
        public int _identifiers;
        public uint _uidS;
        public uint _tidS;
        public int _campS;
        /// <summary>
        /// Set to string.Empty rather than null by both the constructor and the reset.
        /// </summary>
        public string _nameS;
        public int _atkExtS;
        public int _atkBaseS;
        public BattleSequenceSkillInfo _commonAtkIdS;
        public Vector3 _targetPosition;
        /// <summary>
        /// Starts true after construction or reset, while _iUse and _timeOver start false.
        /// </summary>
        public bool _enable;
        public float _additionalDamagePercent_Phy;
        public float _additionalDamagePercent_Mag;
        public float _armorBreakValue;
        public int _targetCount;

        public BattleFightInfo_Sequelae()
        {
            this._iUse = false;
            this._sequelaeid = 0;
            this._harmType = Harm_Type.Physics;
            this._sid = 0;
            this._timeOffset = 0f;
            this._time = 0f;
            this._timeTotalOffset = 0f;
            this._offset = 0;
            this._percent = 0f;
            this._nIndex = 0;
            this._rate = 0;
            this._uidS = 0;
            this._tidS = 0;
            this._campS = 0;
            this._nameS = string.Empty;
            this._atkExtS = 0;
            this._atkBaseS = 0;
            this._commonAtkIdS = null;
            this._additive_s = 0;
            this._additive = 0;
            this._additive_s_num = 0;
            this._targetPosition = Vector3.zero;
            this._sbuffType = 0;
            this._sbuffLev = 0;
            this._sbuffCategory = 0;
            this._customization = 0;
            this._targetArmyType = 0;
            this._immuneBufInfo = null;
            this._effectStr = null;
            this._effectPath = null;
            this._soundStr = null;
            this._effectBind = 0;
            this._enable = true;
            this._timeOver = false;
            this._identifiers = 0;
            this._additionalDamagePercent_Phy = 0.0f;
            this._additionalDamagePercent_Mag = 0.0f;
            this._armorBreakValue = 0.0f;
            this._targetCount = 0;

            this._sequelaeConditionId = 0;
            this._cOffset = 0.0f;
            this._cPercent = 0.0f;
            this._cAddOffset = 0.0f;
            this._cAddPerpcent = 0.0f;
        }

        /// <summary>
        /// Any field added to the class needs the same default here and in the constructor,
        /// otherwise a reused object keeps the old value.
        /// </summary>
        public void ResetSequelaeInfo()
        {
            this._iUse = false;
            this._sequelaeid = 0;
            this._harmType = Harm_Type.Physics;
            this._sid = 0;
            this._timeOffset = 0f;
            this._time = 0f;
            this._timeTotalOffset = 0f;
            this._offset = 0;
            this._percent = 0f;
            this._nIndex = 0;
            this._rate = 0;
            this._uidS = 0;
            this._tidS = 0;
            this._campS = 0;
            this._nameS = string.Empty;
            this._atkExtS = 0;
            this._atkBaseS = 0;
            this._commonAtkIdS = null;
            this._additive_s = 0;
            this._additive = 0;
            this._additive_s_num = 0;
            this._targetPosition = Vector3.zero;
            this._sbuffType = 0;
            this._sbuffLev = 0;
            this._sbuffCategory = 0;
            this._customization = 0;
            this._targetArmyType = 0;
            this._immuneBufInfo = null;
            this._effectStr = null;
            this._effectPath = null;
            this._effectBind = 0;
            this._enable = true;
            this._timeOver = false;
            this._identifiers = 0;
            this._soundStr = null;
            this._additionalDamagePercent_Phy = 0.0f;
            this._additionalDamagePercent_Mag = 0.0f;
            this._armorBreakValue = 0.0f;
            this._targetCount = 0;

            this._sequelaeConditionId = 0;
            this._cOffset = 0.0f;
            this._cPercent = 0.0f;
            this._cAddOffset = 0.0f;
            this._cAddPerpcent = 0.0f;
        }
    }
}
