/*
 * Carries all data for one battle unit: identity and model resources, camp, combat stats,
 * collision sizes, behaviour-tree and AI script names, and skill tables. The default constructor
 * sets only _lifeTime, _bossTroop and _soldierId. The copy constructor clones another UnitInfo
 * with fresh collections, and CopyTo overwrites this instance from another. The two copy paths
 * cover different fields and set the maxima differently, so a caller should pick the one whose
 * fields it needs.
 */
using System.Collections.Generic;
using UnityEngine;
namespace LuaFramework
{
    //技能战斗序列帧单元数据结构
    public partial class UnitInfo
    {
        /// <summary>
        /// Neither copy path copies this field: the copy constructor leaves it at 0, and CopyTo
        /// keeps the target's existing value.
        /// </summary>
        public int _serverId;

        public int _uid;        //唯一id
        public int _utype;      //角色类型
        public int _modeid;     //模型id

        public string _name;    //角色名字
        public int _camp;       //阵营

        public float _speed;    //角色速度

        public string _modeName;    //角色模型名
        public string _path;        //资源路径
        public string _scriptName;  //脚本名字
        public float _scale;         //模型大小
        public int _race;            //种族特长加成
        public int _leader;          //统帅
        public int _fetter;          //羁绊
        public int _numbering;       //编号
        public int _activate;        //激活光环
        public int _summon;          //是否是召唤单位
        /// <summary>
        /// The default constructor stores -100, which falls outside the greater-than-zero case this
        /// note describes.
        /// </summary>
        public float _lifeTime;      //生存时间，若大于0视为具有生存时间 ，过时消亡
        public bool _bossTroop;      //bossTroop
        //角色战斗属性
        public int _hp;             //血量
        public int _maxHp;          //最大血量
        public int _mp;             //怒气值
        public int _maxMp;          //最大怒气值

        public float _radius;       //半径
        public float _attackDis;    //攻击距离
        public float _guardDis;     //警戒距离
        public float _height;       //高度
        public float _hpHeight;     //UI高度

        /// <summary>
        /// The default constructor and the finalizer set this to 0, and both copy paths copy it.
        /// </summary>
        public int _soldierId;      //自组映射ID

        //基础属性
        public int _atk;            //攻击
        public int _def;            //防御
        public int _mDef;           //魔防

        public int _baseAtk;        //基础攻击
        public int _baseHp;         //基础血量
        public int _baseDef;        //基础防御

        public float _crit;         //暴击
        public float _defCrit;      //抗暴
        public float _hit;          //命中
        public float _dodge;        //闪避
        public float _critRatio;    //暴击伤害
        public float _defCritRatio; //抗暴伤害
        public float _hitRatio;     //命中伤害
        public float _dodgeRatio;   //闪避伤害

        public float _recoveryRate;//[回复|治疗]比率
        public float _sDamageReduce;//[技能|魔法]伤害减免比率,
        public float _pDamageReduce;//[物理]伤害减免比率,
        public float _pPenetrability;//[物理]穿透

        /// <summary>
        /// Like _stanceMarker below, this is copied by the copy constructor but not by CopyTo.
        /// </summary>
        public int _defGrow;        //士兵防御成长值
        public int _proportion;     //机动力
        public int _stanceMarker;   //架势槽

        /// <summary>
        /// Each of these may be null: the default constructor leaves them null, and both copy paths
        /// create them only when the source has at least one entry.
        /// </summary>
        public Dictionary<int, int> _skillTreeDic;  //技能ID:等级 组
        public Dictionary<int, int> _passivitySkillTreeDic; //被动技能列表
        public Dictionary<int, int> _skillInfoExtDic;  //技能额外信息

        public int _moveCollision;      //角色移动碰撞
        public int _stopCollision;      //角色停靠碰撞
        public float _collisionRadius;  //碰撞半径

        public string _baseBehaviorTree1;       //角色行为树模板
        public string _baseBehaviorTree2;

        public string _ExtBehaviorTree1;        //角色行为树扩充，AI
        public string _ExtBehaviorTree2;
        public string _ExtBehaviorTree3;

        public string _AIScriptName;        //角色AI脚本

        public int _ProfessionalSkill;      //专精技能
        /// <summary>
        /// Only the copy constructor copies this list; CopyTo leaves the target's list as it was.
        /// </summary>
        public List<int> _skillList;        //技能列表
        //数据初始化
        public UnitInfo()
        {
            // This is negative, and the note beside _lifeTime in CopyTo describes a negative value
            // as unlimited.
            _lifeTime = -100;
            _bossTroop = false;
            _soldierId = 0;

        }
        /// <summary>
        /// A null info throws NullReferenceException at the first read. Value fields and string
        /// references are copied as they are, and strings are immutable in .NET, so a shared
        /// reference cannot change under either object. The collections are rebuilt, so edits to
        /// the copy leave the source alone.
        /// </summary>
        public UnitInfo(UnitInfo info)
        {
            _uid = info._uid;
            _utype = info._utype;
            _modeid = info._modeid;
            _name = info._name;
            _camp = info._camp;
            _speed = info._speed;
            _modeName = info._modeName;
            _path = info._path;
            _scriptName = info._scriptName;
            _scale = info._scale;
            _race = info._race;
            _leader = info._leader;
            _fetter = info._fetter;
            _numbering = info._numbering;
            _activate = info._activate;
            _summon = info._summon;
            _lifeTime = info._lifeTime;
            _bossTroop = info._bossTroop;
            //角色战斗属性
            _hp = info._hp;
            _maxHp = info._maxHp;
            _mp = info._mp;
            _maxMp = info._maxMp;

            _radius = info._radius;
            _attackDis = info._attackDis;
            _guardDis = info._guardDis;
            _height = info._height;
            _hpHeight = info._hpHeight;

            _baseAtk = info._baseAtk;
            _baseDef = info._baseDef;
            _baseHp = info._baseHp;

            _atk = info._atk;
            _def = info._def;
            _mDef = info._mDef;

            _crit = info._crit;
            _defCrit = info._defCrit;
            _hit = info._hit;
            _dodge = info._dodge;
            _critRatio = info._critRatio;
            _defCritRatio = info._defCritRatio;
            _hitRatio = info._hitRatio;
            _dodgeRatio = info._dodgeRatio;

            _recoveryRate = info._recoveryRate;
            _sDamageReduce = info._sDamageReduce;
            _pDamageReduce = info._pDamageReduce;
            _pPenetrability = info._pPenetrability;

            _defGrow = info._defGrow;
            _proportion = info._proportion;
            _stanceMarker = info._stanceMarker;

            // new Dictionary(source) copies every entry into a separate table. A null or empty
            // source leaves the field null rather than empty.
            if (info._skillTreeDic != null && info._skillTreeDic.Count > 0)
            {
                _skillTreeDic = new Dictionary<int, int>(info._skillTreeDic);
            }

            if (info._passivitySkillTreeDic != null && info._passivitySkillTreeDic.Count > 0)
            {
                _passivitySkillTreeDic = new Dictionary<int, int>(info._passivitySkillTreeDic);
            }

            if (info._skillInfoExtDic != null && info._skillInfoExtDic.Count > 0)
            {
                _skillInfoExtDic = new Dictionary<int, int>(info._skillInfoExtDic);
            }

            _moveCollision = info._moveCollision;
            _stopCollision = info._stopCollision;
            _collisionRadius = info._collisionRadius;

            _baseBehaviorTree1 = info._baseBehaviorTree1;
            _baseBehaviorTree2 = info._baseBehaviorTree2;

            _ExtBehaviorTree1 = info._ExtBehaviorTree1;
            _ExtBehaviorTree2 = info._ExtBehaviorTree2;
            _ExtBehaviorTree3 = info._ExtBehaviorTree3;

            _AIScriptName = info._AIScriptName;

            _ProfessionalSkill = info._ProfessionalSkill; //专精技能
            // Copied element by element into a new list; a null or empty source list leaves
            // _skillList null.
            if (info._skillList != null && info._skillList.Count > 0)
            {
                _skillList = new List<int>();
                for (int i = 0; i < info._skillList.Count; i++)
                {
                    int skillTemp = info._skillList[i];
                    _skillList.Add(skillTemp);
                }
            }
            _soldierId = info._soldierId;
        }
        //数据释放
        ~UnitInfo()
        {
            // Empties and drops the three skill dictionaries and resets _soldierId; _skillList and
            // the other fields are left as they are.
            if (_skillTreeDic != null)
            {
                _skillTreeDic.Clear();
                _skillTreeDic = null;
            }

            if (_passivitySkillTreeDic != null)
            {
                _passivitySkillTreeDic.Clear();
                _passivitySkillTreeDic = null;
            }

            if (_skillInfoExtDic != null)
            {
                _skillInfoExtDic.Clear();
                _skillInfoExtDic = null;
            }

            _soldierId = 0;
        }
        //数据拷贝
        public void CopyTo(UnitInfo info)
        {

            //基础属性
            _baseAtk = info._baseAtk;
            // From here on, CopyTo reads each field from info and writes it into this instance, so
            // the argument is the source and this object is the target. _uid, _modeid, _camp,
            // _path, _race, _numbering, _activate, _summon and _bossTroop are left unchanged.
            _baseDef = info._baseDef;
            _baseHp = info._baseHp;

            _name = info._name;
            _modeName = info._modeName;
            _scriptName = info._scriptName;

            _speed = info._speed;       //速度值
            _hp = info._hp;             //血量 
            // _maxHp takes info._hp, not info._maxHp, so a source at 300 of 500 gives a target at
            // 300 of 300.
            _maxHp = info._hp;

            _mp = info._mp;             //怒气值
            // Rage works the same way: _maxMp becomes the source's current _mp.
            _maxMp = info._mp;		//怒气值

            _radius = info._radius;        //半径
            _height = info._height;        //高度
            _hpHeight = info._hpHeight;    //血条高度
            _attackDis = info._attackDis;  //攻击距离
            _guardDis = info._guardDis;    //警戒距离

            _atk = info._atk;
            _def = info._def;
            _mDef = info._mDef;

            _crit = info._crit;
            _defCrit = info._defCrit;
            _hit = info._hit;
            _dodge = info._dodge;
            _critRatio = info._critRatio;
            _defCritRatio = info._defCritRatio;
            _hitRatio = info._hitRatio;
            _dodgeRatio = info._dodgeRatio;

            _recoveryRate = info._recoveryRate;
            _sDamageReduce = info._sDamageReduce;
            _pDamageReduce = info._pDamageReduce;
            _pPenetrability = info._pPenetrability;

            _utype = info._utype;           //种类
            _proportion = info._proportion; //机动能力
            _scale = info._scale;           //缩放比例
            _fetter = info._fetter;         //羁绊
            _leader = info._leader;         //统帅

            _moveCollision = info._moveCollision;     //角色移动碰撞
            _stopCollision = info._stopCollision;     //角色停靠碰撞
            _collisionRadius = info._collisionRadius;   //碰撞半径

            _lifeTime = info._lifeTime; //生存时间，负数为无限
            _baseBehaviorTree1 = info._baseBehaviorTree1;			//角色行为树模板
            _baseBehaviorTree2 = info._baseBehaviorTree2;

            _ExtBehaviorTree1 = info._ExtBehaviorTree1;				//角色行为树扩充（AI
            _ExtBehaviorTree2 = info._ExtBehaviorTree2;
            _ExtBehaviorTree3 = info._ExtBehaviorTree3;

            _AIScriptName = info._AIScriptName;
            // _soldierId and _ProfessionalSkill are copied here, as they are in the copy
            // constructor.
            _soldierId = info._soldierId;
            _ProfessionalSkill = info._ProfessionalSkill;//专精技能

            // Unlike the copy constructor, this clears and refills an existing target dictionary
            // rather than replacing it. With a null or empty source, the target keeps its old
            // entries.
            if (info._skillTreeDic != null && info._skillTreeDic.Count > 0)
            {
                if (_skillTreeDic == null)
                    _skillTreeDic = new Dictionary<int, int>();

                _skillTreeDic.Clear();

                foreach (var item in info._skillTreeDic)
                {
                    // Add cannot meet a duplicate key here, since the target was just cleared and
                    // the source's keys are unique.
                    _skillTreeDic.Add(item.Key, item.Value);
                }
            }

            // Passive skills follow the same clear-and-refill rule.
            if (info._passivitySkillTreeDic != null && info._passivitySkillTreeDic.Count > 0)
            {
                if (_passivitySkillTreeDic == null)
                    _passivitySkillTreeDic = new Dictionary<int, int>();

                _passivitySkillTreeDic.Clear();
                foreach (var item2 in info._passivitySkillTreeDic)
                {
                    _passivitySkillTreeDic.Add(item2.Key, item2.Value);
                }
            }

            // The extra skill info does too. All three refills copy int entries, so later edits to
            // info's dictionaries do not reach this object.
            if (info._skillInfoExtDic != null && info._skillInfoExtDic.Count > 0)
            {
                if (_skillInfoExtDic == null)
                    _skillInfoExtDic = new Dictionary<int, int>();

                _skillInfoExtDic.Clear();
                foreach (var item in info._skillInfoExtDic)
                {
                    _skillInfoExtDic.Add(item.Key, item.Value);
                }
            }
        }
    }
}
