/*
 * Two plain data classes with public fields and no logic. MobilizationData holds a skill's id,
 * type, levels, use count and placement values. SummonedObject holds a summoned object's model,
 * movement, spawn layout, skill and stat parameters.
 */
namespace LuaFramework
{
    using UnityEngine;

    public class MobilizationData
    {
        public int _sid;
        public int _ntype;
        public int _lev;
        public int _intensifyLev;
        public int _skills_auto_location;
        public int _useTimes;
        public int _assignmented_by_fighting;
        public int _influenced;
    }

    public class SummonedObject
    {
        public float _lifeTime;
        public int _summonID;
        public string _summonedObjectMode;
        public string _summonedObjectModePath;
        public float _speed;
        public int _summonedObjectType;
        public int _scount;
        public int _sRandomMax;
        public float _sRadius;
        public int _sRect;
        /// <summary>
        /// Reference to a BattleSkillInfo, whose _summonedObjectData list can in turn hold
        /// SummonedObject entries.
        /// </summary>
        public BattleSkillInfo _battleSkillInfo;
        public string _localRotains;
        public float _localAngle;
        public string _sendPointStr;
        /// <summary>
        /// _sendPointStr and _sendPoint are separate fields; nothing here keeps the string and the
        /// vector in step.
        /// </summary>
        public Vector3 _sendPoint;
        public int _moveType;
        public float _missCorrect;

        public int _useSkillCondition;
        public float _skillLoopDelay;
        public int _baseCorpsID;
        public int _baseSoliderID;
        public float _atkParam;
        public float _defParam;
        public float _mdefParam;
        public float _hpParam;
        public int _skillLock;
        public int _skillLv;
        public int _skillIntensive;
        public int _loadMaxCount;
        public string _inheritStr;

        public float _radius;
        public float _angle;
        public int _selectType;
        public float _targetPosX;
        public float _targetPosY;
        public int _layout;
    }
}
