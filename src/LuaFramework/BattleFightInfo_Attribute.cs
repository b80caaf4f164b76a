/*
 * Reusable per-instance record of one attribute effect. It holds table values, timers, condition
 * fields, crit entries, and the sender's ids, camp, name, attack values and position. The
 * constructor and ResetAttributeInfo put every numeric, flag, string and position field into the
 * same state, so a reset object matches a new one for those fields. Neither of them touches
 * _attributeKey or _critInfoVec: both are null on a new object but keep their earlier values after
 * a reset.
 */
namespace LuaFramework
{
    using System.Collections.Generic;
    using UnityEngine;

    public class BattleFightInfo_Attribute
    {
        /// <summary>
        /// Starts false after construction or reset; nothing in this class sets it to true.
        /// </summary>
        public bool _iUse;
        public int _attributeid;
        public int _sid;
        public string _attributeKey;
        public int _nIndex;
        public float _percent;
        public float _percent2;
        public int _condition;
        public int _offset;
        public int _offset2;
        public float _time;
        public float _timeCur;
        public float _acceleratedSpeed;
        public float _durationTime;
        /// <summary>
        /// _additive and _additive_s default to 1 here, while the same-named fields in
        /// BattleFightInfo_Sequelae default to 0.
        /// </summary>
        public int _additive;
        public int _additive_s;
        public int _additive_s_num;
        /// <summary>
        /// Defaults to Harm_Type.Physics, unlike BattleHarmInfo, whose harmType defaults to
        /// Harm_Type.Real.
        /// </summary>
        public Harm_Type _harmType;
        public int _customization;
        public int _targetArmyType;
        public int _targetRace;
        public bool _timeOver;
        public int _valueIntExt_0;
        public string _immuneBufInfo;
        public string _shaderStr;
        public string _effectStr;
        public string _effectPath;
        public int _effectBind;
        public int _identifiers;
        public int _needIdentifiers;
        public int _needMainTarget;
        public int _needSender;
        public int _reset;
        public int _conditionLayers;
        public int _conditionTarget;
        public int _harmMultipleRateByLayers;
        public int _conditionAttributeid;
        public int _conditionSequelaeid;
        public int _conditionSid;
        public int _conditionUid;
        public int _conditionBuffType;
        public int _conditionsBuffCategory;
        public int _harmCount;
        public float _probability;
        public string _valueStr_0;
        public string _valueStr_1;
        /// <summary>
        /// Starts true after both construction and reset, while _iUse and _timeOver start false.
        /// </summary>
        public bool _enable;
        /// <summary>
        /// Never allocated by this class, so it is null on a new object and still holds its
        /// previous list after ResetAttributeInfo.
        /// </summary>
        public List<CritInfo> _critInfoVec;
        public uint _uidS;
        public uint _tidS;
        public int _campS;
        /// <summary>
        /// Set to string.Empty rather than null by both the constructor and the reset, so it is
        /// null only if a caller assigns null.
        /// </summary>
        public string _nameS;
        public int _atkExtS;
        public int _atkBaseS;
        public int _atkSkill;
        /// <summary>
        /// Both the constructor and the reset set this to null, so anything reading it has to allow
        /// for null.
        /// </summary>
        public BattleSequenceSkillInfo _commonAtkIdS;
        public Vector3 _targetPosition;
        public Vector3 _senderPosition;
        public int _sbuffType;
        public int _sbuffLev;
        public int _sbuffCategory;
        public int _disperseType;
        public float _additionalDamagePercent_Phy;
        public float _additionalDamagePercent_Mag;
        public float _armorBreakValue;
        public int _targetCount;
        public int _changeValue;
        public int _changeValueExt;

        /// <summary>
        /// Fields not named here, such as _needMainTarget, _probability and _conditionUid, are
        /// numeric and start at the default 0, which is the same value the reset writes to them.
        /// </summary>
        public BattleFightInfo_Attribute()
        {
            this._iUse = false;
            this._timeOver = false;
            this._attributeid = 0;
            this._harmType = Harm_Type.Physics;
            this._sid = 0;
            this._nIndex = 0;
            this._percent = 0f;
            this._percent2 = 0f;
            this._condition = 0;
            this._offset = 0;
            this._offset2 = 0;
            this._time = 0f;
            this._timeCur = 0f;
            this._acceleratedSpeed = 0f;
            this._reset = 0;
            this._durationTime = 0f;
            this._additive = 1;
            this._additive_s = 1;
            this._additive_s_num = 0;
            this._valueIntExt_0 = 0;
            this._customization = 0;
            this._targetArmyType = 0;
            this._targetRace = 0;
            this._immuneBufInfo = null;
            this._valueStr_0 = null;
            this._valueStr_1 = null;
            this._effectStr = null;
            this._effectPath = null;
            this._shaderStr = null;
            this._effectBind = 0;
            this._uidS = 0;
            this._tidS = 0;
            this._campS = 0;
            this._nameS = string.Empty;
            this._atkExtS = 0;
            this._atkBaseS = 0;
            this._atkSkill = 0;
            this._commonAtkIdS = null;
            this._targetPosition = Vector3.zero;
            this._senderPosition = Vector3.zero;
            this._sbuffType = 0;
            this._sbuffLev = 0;
            this._sbuffCategory = 0;
            this._disperseType = 0;
            this._identifiers = 0;
            this._needIdentifiers = 0;
            this._conditionAttributeid = 0;
            this._conditionSequelaeid = 0;
            this._conditionSid = 0;
            this._conditionTarget = 0;
            this._additionalDamagePercent_Phy = 0.0f;
            this._additionalDamagePercent_Mag = 0.0f;
            this._armorBreakValue = 0.0f;
            this._enable = true;
            this._targetCount = 0;
            this._harmCount = 0;
            this._changeValue = 0;
            this._changeValueExt = 0;
        }

        /// <summary>
        /// Mirrors the constructor field by field. A new field needs the same default in both
        /// places, otherwise a reused object carries the old value, as _attributeKey and
        /// _critInfoVec already do.
        /// </summary>
        public void ResetAttributeInfo()
        {
            this._iUse = false;
            this._timeOver = false;
            this._attributeid = 0;
            this._harmType = Harm_Type.Physics;
            this._sid = 0;
            this._nIndex = 0;
            this._percent = 0f;
            this._percent2 = 0f;
            this._condition = 0;
            this._offset = 0;
            this._offset2 = 0;
            this._time = 0f;
            this._timeCur = 0f;
            this._acceleratedSpeed = 0f;
            this._reset = 0;
            this._durationTime = 0f;
            this._additive = 1;
            this._additive_s = 1;
            this._additive_s_num = 0;
            this._valueIntExt_0 = 0;
            this._customization = 0;
            this._targetArmyType = 0;
            this._targetRace = 0;
            this._immuneBufInfo = null;
            this._valueStr_0 = null;
            this._valueStr_1 = null;
            this._effectStr = null;
            this._effectPath = null;
            this._effectBind = 0;
            this._uidS = 0;
            this._tidS = 0;
            this._campS = 0;
            this._nameS = string.Empty;
            this._atkExtS = 0;
            this._atkBaseS = 0;
            this._atkSkill = 0;
            this._commonAtkIdS = null;
            this._targetPosition = Vector3.zero;
            this._senderPosition = Vector3.zero;
            this._sbuffType = 0;
            this._sbuffLev = 0;
            this._sbuffCategory = 0;
            this._disperseType = 0;
            this._identifiers = 0;
            this._enable = true;
            this._conditionAttributeid = 0;
            this._conditionSequelaeid = 0;
            this._conditionSid = 0;
            this._conditionTarget = 0;
            this._needIdentifiers = 0;
            this._needMainTarget = 0;
            this._needSender = 0;
            this._conditionLayers = 0;
            this._harmMultipleRateByLayers = 0;
            this._conditionUid = 0;
            this._conditionBuffType = 0;
            this._conditionsBuffCategory = 0;
            this._probability = 0f;
            this._additionalDamagePercent_Phy = 0.0f;
            this._additionalDamagePercent_Mag = 0.0f;
            this._armorBreakValue = 0.0f;
            this._targetCount = 0;
            this._harmCount = 0;
            this._shaderStr = null;
            this._changeValue = 0;
            this._changeValueExt = 0;
        }
    }
}
