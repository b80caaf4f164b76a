/*
 * Plain data holders with public fields and no logic of their own; values are filled in and read
 * by outside code. The only behaviour is the copy constructor of BaseCorpsInfo, and every
 * collection field starts as a fresh empty dictionary owned by its instance.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// 城市景点信息类
    /// </summary>
    public class CityBuildInfo
    {
        public int type;
        public int id;
        public float x;
        public float y;
        public float zoom;

        /// <summary>
        /// Starts at Vector3.zero, so an instance whose hit position was never set reports the
        /// world origin rather than a missing value, and callers cannot tell the two apart.
        /// </summary>
        public Vector3 hitPos = Vector3.zero;
    }

    //物品基础数据模型
    public class BaseDataInfo
    {
        public int nDefId;
        public int nType;
        public int nSubType;
        public string sName;
        public string sDes;
        public int nQuality;
        public int nIsGroup;
        public int nSellPrice;
        public int nCanUse;
        public int nAutoUse;
        public int nNeedLevel;
        public string sIcon;
        public string bIcon;
        public string sModel;
        public string sJumpWnd;
        public string sSource;
        public int nSafetyItemId;

        public string modelPath;

        /// <summary>
        /// Created empty per instance, so code can add entries without a null check. Dictionary.Add
        /// throws on a key that is already present, while indexer assignment replaces the value.
        /// </summary>
        public Dictionary<int, int> dicEffect = new Dictionary<int, int>();
    }

    /// <summary>
    /// 获取战队基础信息
    /// </summary>
    public class BaseCorpsInfo
    {
        public int _bid;
        public string _name;
        public string _des;
        public int _lev;
        public int _star;
        public int _quality;
        public int _race;
        public int _type;
        public int _soldier1;
        public int _soldier2;
        public int _soldier3;
        public int _soldier4;
        public int _soldier5;
        public int _value1;
        public int _value2;
        public int _value3;
        public int _value4;
        public int _value5;
        public int _summonSoldier;
        public int _summonSoldierNum;
        public int _formation;
        public int _patchId;
        public int _patchvalue;
        public string _sIcon;
        public string _bIcon;
        public string _picture;
        public bool _issuper;
        public bool enable;
        /// <summary>
        /// Leaves every field at its default: numbers 0, strings null, both flags false.
        /// </summary>
        public BaseCorpsInfo() { }

        /// <summary>
        /// Copies field by field from info, so a null argument throws NullReferenceException. Every
        /// field except enable is copied; enable keeps its default false whatever the source holds.
        /// Strings are shared by reference, which is harmless because strings are immutable.
        /// </summary>
        public BaseCorpsInfo(BaseCorpsInfo info)
        {
            _bid = info._bid;
            _name = info._name;
            _des = info._des;
            _lev = info._lev;
            _star = info._star;
            _race = info._race;
            _type = info._type;
            _soldier1 = info._soldier1;
            _soldier2 = info._soldier2;
            _soldier3 = info._soldier3;
            _soldier4 = info._soldier4;
            _soldier5 = info._soldier5;
            _summonSoldier = info._summonSoldier;
            _value1 = info._value1;
            _value2 = info._value2;
            _value3 = info._value3;
            _value4 = info._value4;
            _value5 = info._value5;
            _summonSoldierNum = info._summonSoldierNum;
            _formation = info._formation;
            _patchId = info._patchId;
            _patchvalue = info._patchvalue;
            _sIcon = info._sIcon;
            _bIcon = info._bIcon;
            _picture = info._picture;
            _issuper = info._issuper;
            _quality = info._quality;
        }
    }

    public class CopyNpcGroupInfo
    {
        public int _groupid;
        /// <summary>
        /// Null until assigned; unlike the dictionaries below it is not created by the class.
        /// </summary>
        public string[] auraPaths;
        public int bossPos;
        public int bosshp;
        public float atkParam;
        public float defParam;
        public float mdefParam;
        public float hpParam;
        public float bossparam;
        public float atkBossParam;
        public float defBossParam;
        public float mdefBossMdefParam;
        public int skillLock;
        public int skillLv;
        public int skillIntensive;
        public int weapon1;
        public int weapon1Lv;
        public int weapon2;
        public int weapon2Lv;
        public int weapon3;
        public int weapon3Lv;
        public int weapon4;
        public int weapon4Lv;
        public int battleLv;
        public int linkSkillLv;
        public int tdot;
        public int ambush;
        public int mapid;
        /// <summary>
        /// All four dictionaries are created empty per instance and keyed by int, so groups never
        /// share them; reading a missing key through the indexer throws KeyNotFoundException,
        /// TryGetValue does not.
        /// </summary>
        public Dictionary<int, int> MonsIdDic = new Dictionary<int, int>();
        public Dictionary<int, int> LvDic = new Dictionary<int, int>();
        public Dictionary<int, int> StarDic = new Dictionary<int, int>();
        public Dictionary<int, int> QualityDic = new Dictionary<int, int>();
        public int condition;
        public float knowledge;
        public float intelligence;
        public int reliefTroops;
        public int despicableId;
        public int battleTalkId;
        public int roleLv;
    }
}
