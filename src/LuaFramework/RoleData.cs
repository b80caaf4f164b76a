 
/// <summary>
/// 玩家基本信息
/// </summary>
namespace LuaFramework
{
    /// <summary>
    /// Holds one player's state as plain get/set pairs over private fields. No setter validates,
    /// clamps or raises a change notice. A new instance therefore starts with every int and float
    /// at 0, IsShowFirst false, RegTime 0, and Name and Intro null until a caller fills them.
    /// </summary>
    public class RoleData  {
        /// <summary>
        /// UserId and RoleId are stored separately, and nothing here checks one against the other.
        /// </summary>
        private int _userid;
        public int UserId
        {
            get { return _userid; }
            set { _userid = value; }
        }
        private int _roleid;
        public int RoleId
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        /// <summary>
        /// Exp, Level and MaxExp are set independently. The class never compares Exp with MaxExp
        /// and never raises Level. For example, storing Exp 120 with MaxExp 100 leaves Level
        /// unchanged.
        /// </summary>
        private int _exp;
        public int Exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private int _level;
        public int Level
        { 
            get { return _level; }
            set { _level = value; }
        }
        private int _max_exp;
        public int MaxExp
        {
            get { return _max_exp; }
            set { _max_exp = value; }
        }
        /// <summary>
        /// Name is null rather than empty until assigned, so readers must handle null.
        /// </summary>
        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _icon;
        public int Icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        /// <summary>
        /// Ticket is a plain counter with no lower bound, so a caller subtracting past 0 stores a
        /// negative value.
        /// </summary>
        private int _ticket;

        /// <summary>
        /// 诏书
        /// </summary>
        public int Ticket
        {
            get { return _ticket; }
            set { _ticket = value; }
        }
        /// <summary>
        /// The summary treats a nonzero AllianceId as membership, but the class only stores the
        /// number. A fresh instance reads 0.
        /// </summary>
        private int _allianceId;

        /// <summary>
        /// 军团ID 用于检测是否已经加入军团
        /// </summary>
        public int AllianceId
        {
            get { return _allianceId; }
            set { _allianceId = value; }
        }
        private int _arrayIndex;

        public int ArrayIndex
        {
            get { return _arrayIndex; }
            set { _arrayIndex = value; }
        }
        private int _bornCountry;
        /// <summary>
        /// 出生国家
        /// </summary>
        public int BornCountry
        {
            get { return _bornCountry; }
            set { _bornCountry = value; }
        }
        /// <summary>
        /// Vip and OldVip are separate fields, and assigning Vip never copies the previous value
        /// into OldVip. A before/after comparison works only if the caller writes OldVip before
        /// overwriting Vip. The same holds for VipExp/OldVipExp, Energy/OldEnergy, Exp/OldExp,
        /// Level/OldLevel, MaxExp/OldMaxExp and Prosperity/OldProsperity.
        /// </summary>
        private int _vip;

        /// <summary>
        /// Vip等级
        /// </summary>
        public int Vip
        {
            get { return _vip; }
            set { _vip = value; }
        }
        private int _vipExp;

        /// <summary>
        /// VIP经验
        /// </summary>
        public int VipExp
        {
            get { return _vipExp; }
            set { _vipExp = value; }
        }

        private int _oldVip;

        /// <summary>
        /// VIP等级
        /// </summary>
        public int OldVip
        {
            get { return _oldVip; }
            set { _oldVip = value; }
        }
        private int _oldVipExp;

        /// <summary>
        /// VIP经验
        /// </summary>
        public int OldVipExp
        {
            get { return _oldVipExp; }
            set { _oldVipExp = value; }
        }
        private int _energy;

        /// <summary>
        /// 体力
        /// </summary>
        public int Energy
        {
            get { return _energy; }
            set { _energy = value; }
        }
        
        
        
        /// <summary>
        /// This getter and setter share one line but behave exactly like the other properties.
        /// </summary>
        private int _oldEnergy;

        /// <summary>
        /// 体力
        /// </summary>
        public int OldEnergy
        {
            get { return _oldEnergy; } set { _oldEnergy = value; }
        }
        /// <summary>
        /// The property is Coin, but the field behind it is _coins, so search for both names when
        /// tracing writes.
        /// </summary>
        private int _coins;

        /// <summary>
        /// 铜钱
        /// </summary>
        public int Coin
        {
            get { return _coins; }
            set { _coins = value; }
        }

        /// <summary>
        /// Gold, like Coin, has no bound, so spending checks must be done by the caller before
        /// assigning.
        /// </summary>
        private int _gold;

        /// <summary>
        /// 元宝
        /// </summary>
        public int Gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        /// <summary>
        /// Power is stored on its own. The class does not add DevPower, CorpPower, WeaponPower and
        /// the other parts into it. After one part changes, Power keeps its old value until it is
        /// set explicitly.
        /// </summary>
        private int _power;

        /// <summary>
        /// 国力
        /// </summary>
        public int Power
        {
            get { return _power; }
            set { _power = value; }
        }
        private int _forces;

        public int Forces
        {
            get { return _forces; }
            set { _forces = value; }
        }
        /// <summary>
        /// Intro starts null, like Name.
        /// </summary>
        private string _intro;

        /// <summary>
        /// 简介
        /// </summary>
        public string Intro
        {
            get { return _intro; }
            set { _intro = value; }
        }
        private int _sex;

        public int Sex
        {
            get { return _sex; }
            set { _sex = value; }
        }
        private int _signInMonth;
        public int SignInMonth
        {
            get { return _signInMonth; }
            set { _signInMonth = value; }
        }
        /// <summary>
        /// Pos_x and Pos_y are backed by _x and _y and can be set one at a time. A reader between
        /// two assignments can see a new x with an old y.
        /// </summary>
        private int _x;
        /// <summary>
        /// x坐标
        /// </summary>
        public int Pos_x
        {
            get { return _x; }
            set { _x = value; }
        }
        private int _y;
        /// <summary>
        /// y坐标
        /// </summary>
        public int Pos_y
        {
            get { return _y; }
            set { _y = value; }
        }
        /// <summary>
        /// OldExp is not tied to Exp by any code here, so it holds whatever was last assigned to
        /// it.
        /// </summary>
        private int _oldExp;

        public int OldExp
        {
            get { return _oldExp; }
            set { _oldExp = value; }
        }
        private int _oldLevel;

        public int OldLevel
        {
            get { return _oldLevel; }
            set { _oldLevel = value; }
        }
        private int _old_Max_exp;

        public int OldMaxExp
        {
            get { return _old_Max_exp; }
            set { _old_Max_exp = value; }
        }

        /// <summary>
        /// 当前行军的武将
        /// </summary>
        private int _curHero;

        /// <summary>
        /// CurHero holds an int id, which is 0 until set.
        /// </summary>
        public int CurHero
        {
            get { return _curHero; }
            set { _curHero = value; }
        }
        /// <summary>
        /// 武力
        /// </summary>
        private float _strong;
        /// <summary>
        /// Strong, Intelligence, Knowledge and Leadership are floats, unlike the int stats around
        /// them. Fractions survive, so equality tests on them should allow for rounding.
        /// </summary>
        public float Strong
        {
            get { return _strong; }
            set { _strong = value; }
        }

        /// <summary>
        /// 智力
        /// </summary>
        private float _intelligence;
        public float Intelligence
        {
            get { return _intelligence; }
            set { _intelligence = value; }
        }


        /// <summary>
        /// Knowledge is a float, the same as its neighbours.
        /// </summary>
        private float _knowledge;
        public float Knowledge
        {
            get { return _knowledge; }
            set { _knowledge = value; }
        }
        /// <summary>
        /// 威望
        /// </summary>
        private float _leadership;
        public float Leadership
        {
            get { return _leadership; }
            set { _leadership = value; }
        }

        /// <summary>
        /// DevPower through TreasurePower are ten independent ints. Their sum is never checked
        /// against Power.
        /// </summary>
        private int _devPower;
        /// <summary>
        /// 国力 内政战力
        /// </summary>
        public int DevPower
        {
            get { return _devPower; }
            set { _devPower = value; }
        }

        private int _corpPower;
         /// <summary>
        /// 国力 军团战力
        /// </summary>
        public int CorpPower
        {
            get { return _corpPower; }
            set { _corpPower = value; }
        }
        private int _weaponPower;
        /// <summary>
        /// 国力 兵械战力
        /// </summary>
        public int WeaponPower
        {
            get { return _weaponPower; }
            set { _weaponPower = value; }
        }
        private int _heroPower;
        /// <summary>
        /// 国力 武将战力
        /// </summary>
        public int HeroPower
        {
            get { return _heroPower; }
            set { _heroPower = value; }
        }
        private int _technologyPower;
        /// <summary>
        /// 国力 科技战力
        /// </summary>
        public int TechnologyPower
        {
            get { return _technologyPower; }
            set { _technologyPower = value; }
        }
        private int _privilegePower;
        /// <summary>
        /// 国力 特权战力
        /// </summary>
        public int PrivilegePower
        {
            get { return _privilegePower; }
            set { _privilegePower = value; }
        }
        private int _gloryPower;
        /// <summary>
        /// 国力 荣耀战力
        /// </summary>
        public int GloryPower
        {
            get { return _gloryPower; }
            set { _gloryPower = value; }
        }
        private int _soldierPower;
        /// <summary>
        /// 国力 士兵战力
        /// </summary>
        public int SoldierPower
        {
            get { return _soldierPower; }
            set { _soldierPower = value; }
        }
        private int _wallPower;
        /// <summary>
        /// 国力 城墙战力
        /// </summary>
        public int WallPower
        {
            get { return _wallPower; }
            set { _wallPower = value; }
        }
        private int _treasurePower;
        /// <summary>
        /// 国力 宝物战力
        /// </summary>
        public int TreasurePower
        {
            get { return _treasurePower; }
            set { _treasurePower = value; }
        }
        private int _nobility;

        /// <summary>
        ///爵位
        /// </summary>
        public int Nobility
        {
            get { return _nobility; }
            set { _nobility = value; }
        }
        /// <summary>
        /// NobilityGotTime is a 32-bit int, while RegTime is a long. Moving a value from RegTime
        /// into it would need an explicit narrowing cast.
        /// </summary>
        private int _nobilityGotTime;

        /// <summary>
        /// 爵位领取时间
        /// </summary>
        public int NobilityGotTime
        {
            get { return _nobilityGotTime; }
            set { _nobilityGotTime = value; }
        }

        /// <summary>
        /// This only stores the cap. The class keeps no queue, so it never compares a queue length
        /// against maxBuildQueueCount.
        /// </summary>
        private int _maxBuildQueueCount;

        /// <summary>
        /// 建筑队列最大数量
        /// </summary>
        public int maxBuildQueueCount
        {
            get { return this._maxBuildQueueCount; }
            set { this._maxBuildQueueCount = value; }
        }

        /// <summary>
        /// maxTecQueueCount is a stored cap in the same way and is not enforced here.
        /// </summary>
        private int _maxTecQueueCount;

        /// <summary>
        /// 科技队列最大数量
        /// </summary>
        public int maxTecQueueCount
        {
            get { return this._maxTecQueueCount; }
            set { this._maxTecQueueCount = value; }
        }

        private int _rechargeGiftState;

        public int RechargeGiftState
        {
            get { return _rechargeGiftState; }
            set { _rechargeGiftState = value; }
        }

        /// <summary>
        /// InternalAffairs is assigned directly and not computed from the power fields, so it can
        /// differ from their values.
        /// </summary>
        private int _internalAffairs;
        /// <summary>
        /// 内政总产值
        /// </summary>
        public int InternalAffairs
        {
            get { return _internalAffairs; }
            set { _internalAffairs = value; }
        }


        private int _prosperity;

        /// <summary>
        /// 繁荣
        /// </summary>
        public int Prosperity
        {
            get { return _prosperity; }
            set { _prosperity = value; }
        }
        /// <summary>
        /// OldProsperity keeps its own value, and setting Prosperity does not update it.
        /// </summary>
        private int _oldProsperity;

        public int OldProsperity
        {
            get { return _oldProsperity; }
            set { _oldProsperity = value; }
        }


        /// <summary>
        /// IsShowFirst is false until a caller sets it.
        /// </summary>
        private bool _isShowFirst;
        public bool IsShowFirst
        {
            get { return _isShowFirst; }
            set { _isShowFirst = value; }
        }

        /// <summary>
        /// RegTime is the only long in the class. It keeps full 64-bit values that would overflow
        /// the int fields.
        /// </summary>
        private long _regTime;
        //注册的时间
        public long RegTime
        {
            get { return _regTime; }
            set { _regTime = value; }
        }

    }

}
