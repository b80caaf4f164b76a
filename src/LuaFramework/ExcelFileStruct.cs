/*
 * Record shapes for skill data, held as plain public fields: attribute and sequelae rows, a skill,
 * a sequence skill that lists its skills, and passive skills with condition and result lists. A
 * BattleSequenceSkillInfo holds BattleSkillInfo entries. Each BattleSkillInfo holds
 * SattributeData, SequelaeData and SummonedObject lists, plus more BattleSkillInfo entries in
 * _uidExtData. A SummonedObject or a PassiveResults can point to a BattleSkillInfo, so the
 * references form a graph rather than a strict tree. No type here allocates a list, so every list
 * field is null until filled.
 */
namespace LuaFramework
{
    using System.Collections.Generic;


    /// <summary>
    /// Static values for one attribute effect. BattleFightInfo_Attribute has a same-named field for
    /// each of them except _rate and _conditionCount, plus its own runtime state.
    /// </summary>
    public class SattributeData
    {
        public int _attributesid;
        public float _time;
        public int _offset;
        public int _offset2;
        public int _rate;
        public float _percent;
        public float _percent2;
        public int _condition;
        public int _reset;
        public float _durationTime;
        public float _acceleratedSpeed;
        public int _additive;
        public int _additive_s;
        public int _additive_s_num;

        /// <summary>
        /// Null until filled; the runtime attribute record has a list field with the same name and
        /// type.
        /// </summary>
        public List<CritInfo> _critInfoVec;

        public int _sbuffType;
        public int _sbuffLev;
        public int _sbuffCategory;
        public int _disperseType;
        public int _valueIntExt_0;
        public int _identifiers;
        public int _needIdentifiers;
        public int _needMainTarget;
        public int _needSender;
        public int _conditionLayers;
        public int _conditionTarget;
        public int _conditionCount;
        public int _harmMultipleRateByLayers;
        public int _conditionAttributeid;
        public int _conditionSequelaeid;
        public int _conditionSid;
        public int _conditionUid;
        public int _conditionBuffType;
        public int _conditionsBuffCategory;
        public int _harmCount;
        public int _customization;
        public int _targetArmyType;
        public int _targetRace;
        public string _immuneBufInfo;
        public string _shaderStr;
        public string _effectStr;
        public string _effectPath;
        public int _effectBind;
        public float _probability;
        public string _valueStr_0;
        public string _valueStr_1;
    }

    /// <summary>
    /// Every field here has a same-named field of the same type in BattleFightInfo_Sequelae.
    /// </summary>
    public class SequelaeData
    {
        public int _sequelaeid;
        public float _time;
        public int _offset;
        public int _rate;
        public float _percent;
        public int _additive_s;
        public int _additive;
        public int _additive_s_num;
        public int _sbuffType;
        public int _sbuffLev;
        public int _sbuffCategory;
        public string _immuneBufInfo;
        public string _effectStr;
        public string _effectPath;
        public int _effectBind;
        public int _identifiers;
        public int _customization;
        public int _targetArmyType;
        public string _soundStr;

        public int _sequelaeConditionId;
        public float _cOffset;
        public float _cPercent;
        public float _cAddOffset;
        public float _cAddPerpcent;
    }

    public partial class BattleSkillInfo
    {
        public int _sid;
        public int _uid;
        public int _utype;
        public string _name;
        public string _des;

        public int _atk;
        /// <summary>
        /// Stored as int here, while the runtime records use the Harm_Type enum for their harm type
        /// fields.
        /// </summary>
        public int _harmType;

        public int _acount; 
        public int _multipleCount;

        public int _scope;
        public float _radius;
        public string _modeName;
        public float _modeResScale;
        public string _modeSoundStr;
        public string _soundStr;
        public int _soundPriority;
        public string _path;
        public float _sustainTime;
        public int _nocuity;
        public int _impacts;

        public string _endMode;
        public string _endModePath;
        public int _endModeCategory;
        public int _endModeLoading;

        public int _sTarget;
        public float _sTargetX;
        public float _sTargetY;

        public int _isBehined;
        public float _sDelay;
        public float _sDelay_hithand;
        public int _endModeBind;

        public float _sDelay_takeHand;
        public List<SattributeData> _sattributeData;
        public List<SequelaeData> _sequelaeData;
        public string _projectile;
        public string _projectileEnd;
        public string _projectileEndPath;
        public int _trajectory;
        public int _rect;

        public int _collectionAnchors;
        public float _sectorAngle;
        public List<float> _offsetAngles;
        public float _probability;

        public float _probabilityExt;
        /// <summary>
        /// Holds further BattleSkillInfo objects of this same type, so a skill can lead to other
        /// skills, and each of those can carry its own lists.
        /// </summary>
        public List<BattleSkillInfo> _uidExtData;
        public int _uidExtType;
        public List<SummonedObject> _summonedObjectData;
        public int _identifiersRequire;
        public float _senderPointX;
        public float _senderPointY;
        public float _senderPointZ;
        public float _hitRateCorrect;

        public int _isShowNum;
        public int _isShowHpBar;
        public int _destinationType;
        public int _lev;
        public int _intensifyLev;
        public int _starLev;
        public List<int> _passivenessList;

        /// <summary>
        /// Neither constructor sets this, so it starts false, unlike the runtime attribute and
        /// sequelae records, where it starts true.
        /// </summary>
        public bool _enable;
        /// <summary>
        /// Same uint type as the _uidS and _tidS fields of the runtime fight records.
        /// </summary>
        public uint _mainTargetUnitId;
        public float _additionalDamagePercent_Phy;
        public float _additionalDamagePercent_Mag;
        public int _targetCount;
        public bool _isUseUidExtTypeBefore;

        public int _atkBase;
        public int _atkExtLv;
        public int _atkExtBreakLv;

        /// <summary>
        /// Differs from the parameterless constructor only in _sid: _atkExtLv and _atkExtBreakLv
        /// are written as 0, which is already their default, and every list stays null.
        /// </summary>
        public BattleSkillInfo(int nSid)
        {
            this._sid = nSid;
            this._atkExtLv = 0;
            this._atkExtBreakLv = 0;
        }

        public BattleSkillInfo(){}

    }

    /// <summary>
    /// _battleSkillInfoVec holds full BattleSkillInfo objects, while _battleSkillInfoExtVec and
    /// _battlePassivenessVec hold only int lists.
    /// </summary>
    public class BattleSequenceSkillInfo
    {
        public int _sid;
        public int _utype;
        public int _utypeMini; 
        public string _name;
        public string _des;
        public string _effectModeHero;
        public string _effectPathHero;
        public int _cartoonType;
        public string _effectMode;
        public string _effectPath;
      
        public int _cd;
        public int _cdtype;
        public int _cost;
        public float _intervalTime;
        /// <summary>
        /// A separate field from the single _intervalTime; nothing here derives one from the other.
        /// </summary>
        public List<float> _intervalTimeList;
        public float _sustainTime;
        public int _sequenceCount;
        public int _nocuity;
        public float _radius;
        public int _rect;
        public int _collectionAnchors;
        public string _actionName;
        public float _delay_takehand;
        public float _delay_logic;

        public float _actionTime_1;
        public float _actionTime_2;
        public float _actionTime_3;
        public float _shake;
        public float _shakeAngle;
        public float _delay_shakeTime;
        public int _isShowName;
        public int _isShowNum;
        public int _isShowHpBar;
        public int _isBehined;

        public int _breakIn;
        public int _skillPriority;
        public int _preEndModeIndex;
        public int _isShowWarnEffect;
        public float _warnEffectRadius;
        public int _warnEffectRect;
        public float _warnEffectAngle;
        public string _warnEffectName;
        public float _warnEffectTime;

        public int _summonCount;
        public int _destinationCount;
        public int _sEffectTime;
        public float _conjureRidus;

        public int _destinationType;
        public int _moveType;
        public int _conditionType;
        public int _atkFrequency;
        public int _defFrequency;

        public int _hpChange;
        public int _probabilityChange;
        public int _skillFrequency;
        public string _immuneBufInfo;
        public int _immuneBufInfoAction;

        public int _nBattleSkillInfoBy;
        public List<BattleSkillInfo> _battleSkillInfoVec;

        public List<int> _battleSkillInfoExtVec;
        public List<int> _battlePassivenessVec;
        public int _skills_auto_location;
        public int _useTimes;
        public int _assignmented_by_fighting;
        public int _resertCdByKillCount;

        public float _hitRateCorrect;
        public int _quadrantSequence;
        public float _quadrantRadius;

        public int _lev;
        public string _levAnalysis;
        public int _intensifyLev;
        public int _evolutionLev;
        public string _intensifyLevAnalysis;
        public string _starLevAnalysis;
        public string _desAnalysis;
        public int _symbolType;

        /// <summary>
        /// No initializer or constructor sets these, so _enable and _breakIn_logic start false.
        /// </summary>
        public bool _enable;
        public bool _breakIn_logic;
        public int _selectType;

        public float _linkChange;
    }

    /// <summary>
    /// One passive condition, with a type, a compare value, a percent and a value next to level,
    /// time and count fields; the class has no logic to evaluate them.
    /// </summary>
    public class PassiveConditions
    {
        public int _cid;
        public int _pcType;
        public int _compare;
        public float _percent;
        public int _value;

        public int _lev;
        public int _intensifyLev;
        public int _starLev;

        public float _time;
        public int _num;
        
    }

    /// <summary>
    /// One passive result. Changing fields such as _curTime, _nIndex and _enable sit beside the
    /// configured ones, and _uidExtData is a single BattleSkillInfo, not a list as in
    /// BattleSkillInfo.
    /// </summary>
    public class PassiveResults
    {
        public int _rid;
        public int _prType;
        public float _intervalTime;
        public float _radius;
        public float _percent;
        public int _value;
        public int _scope;
        public int _compare_c;
        public int _value_c;
        public float _percent_c;
        public float _percent_h;
        public int _struckDownCount; 
        public int _value_h;
        public int _additive_s;
        public int _uidExt;
        public int _identification;
        public int _maxLayers;
        public float _pskillCD;
        public int _needAttributesid;
        public int _sbuffCategory;
        public int _needNoIdentifiers;
        public int _needIdentifiers;
        public int _needSequelaeid;
        public int _targetCamp;
        public int _targetRace;

        public int _conditionCount;
        public int _conditionCount_c;
        public int _conditionUid;
        public int _conditionSid;

        public float _curTime;
        public int _lev;
        public int _intensifyLev;
        public int _starLev;

        public int _nIndex;
        public int _psid;
        public BattleSkillInfo _uidExtData;
        public string _effectMode_Opp;
        public string _effectPath_Opp;

        public bool _enable;
        public int _strengthenUId;
        public string _strengthenValueType;

        public float _delayTime;
    }

    /// <summary>
    /// Passive skill record that links a _psid to lists of PassiveConditions and PassiveResults;
    /// PassiveResults has its own _psid field as well.
    /// </summary>
    public class BattleSequenceSkillInfo_Pas
    {
        public int _psid;
        public int _utype;
        public string _name;
        public string _des;
        public string _effectMode;
        public string _effectPath;
        public int _effectBind;
        /// <summary>
        /// Both lists are null until assigned, so readers need a null check before iterating.
        /// </summary>
        public List<PassiveConditions> _passiveConditionsList;
        public List<PassiveResults> _passiveResultsList;
        public int _skills_auto_location;
        public int _useTimes;
        public int _assignmented_by_fighting;
        public int _influenced;

        public int _lev;
        public string _levAnalysis;
        public int _intensifyLev;
        public int _evolutionLev;
        public string _intensifyLevAnalysis;
        public string _starLevAnalysis;
        public string _desAnalysis;
        public bool _enable;
        public int _symbolType;
    }
}
