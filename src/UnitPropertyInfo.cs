/*
 * Holds a snapshot of one unit's combat stats, copied from the unit's attribute manager. Every
 * field starts at zero. The unit-taking constructor zeroes the fields and then calls
 * CopyUnitProperty. That method can be called again later to refresh the same object, and it
 * leaves the fields untouched when given null.
 */
using UnityEngine;

public class UnitPropertyInfo
{
    public int _camp = 0;
    public uint _uid = 0;
    public int _serverId = 0;//是服务器soliderdefid（DB），不是solider_cfg表格 ***客户端和服务器不一致***
    public int _maxHp = 0;


    public int _atk = 0;
    public int _def = 0;
    public int _mDef = 0;				// 魔抗


    public float _crit = 0;		    //暴击比值
    public float _defCrit = 0;		//暴击防御比值
    public float _hit = 0;			//命中比值
    /// <summary>
    /// Holds -1 when the unit's long-distance and near-distance dodge differ, so one number cannot
    /// stand for both.
    /// </summary>
    public float _dodge = 0;			//有后面Warrior的值 与命距离有关
    
    public float _critRatio = 0;		//暴击比值
    public float _defCritRatio = 0;		//暴击防御比值
    public float _hitRatio = 0;			//命中比值
    public float _dodgeRatio = 0;		//有后面Warrior的值 与命距离有关

    public float _recoveryRate = 0;      //治疗增幅
    public float _sDamageReduce = 0;      //魔法伤害减免
    public float _pDamageReduce = 0;      //物理伤害减免
    public float _pPenetrability = 0;     //物理穿透

    public UnitPropertyInfo()
    {
        //constructor
        this._camp = 0;
        this._uid = 0;
        this._serverId = 0;//是服务器soliderdefid（DB），不是solider_cfg表格 ***客户端和服务器不一致***
        this._maxHp = 0;
        this._atk = 0;
        this._def = 0;
        this._mDef = 0;                 // 魔抗

        this._crit = 0;		    //暴击比值
        this._defCrit = 0;		//暴击防御比值
        this._hit = 0;			//命中比值
        this._dodge = 0;			//有后面Warrior的值 与命距离有关

        this._critRatio = 0;		//暴击比值
        this._defCritRatio = 0;		//暴击防御比值
        this._hitRatio = 0;			//命中比值
        this._dodgeRatio = 0;		//有后面Warrior的值 与命距离有关

        this._recoveryRate = 0;      //治疗增幅
        this._sDamageReduce = 0;      //魔法伤害减免
        this._pDamageReduce = 0;      //物理伤害减免
        this._pPenetrability = 0;     //物理穿透
    }

    /// <summary>
    /// Passing null yields an object whose stats all stay zero, because the copy step returns
    /// early.
    /// </summary>
    public UnitPropertyInfo(LuaFramework.CUnit unit)
    {
        //constructor
        this._camp = 0;
        this._uid = 0;
        this._serverId = 0;//是服务器soliderdefid（DB），不是solider_cfg表格 ***客户端和服务器不一致***
        this._maxHp = 0;
        this._atk = 0;
        this._def = 0;
        this._mDef = 0;                 // 魔抗

        this._crit = 0;		    //暴击比值
        this._defCrit = 0;		//暴击防御比值
        this._hit = 0;			//命中比值
        this._dodge = 0;			//有后面Warrior的值 与命距离有关

        this._critRatio = 0;		//暴击比值
        this._defCritRatio = 0;		//暴击防御比值
        this._hitRatio = 0;			//命中比值
        this._dodgeRatio = 0;		//有后面Warrior的值 与命距离有关

        this._recoveryRate = 0;      //治疗增幅
        this._sDamageReduce = 0;      //魔法伤害减免
        this._pDamageReduce = 0;      //物理伤害减免
        this._pPenetrability = 0;     //物理穿透
        CopyUnitProperty(unit);
    }
    /// <summary>
    /// Read-only access to the server soldier id copied in CopyUnitProperty.
    /// </summary>
    public int ServerID { get { return _serverId; } }

    public void CopyUnitProperty(LuaFramework.CUnit unit)
    {
        // With no unit, the fields keep their previous values rather than being reset.
        if (unit == null)
        {
            return;
        }
        this._camp = unit.GetAttributeManager().GetCamp();
        this._uid = unit.GetAttributeManager().GetUID();
        this._serverId = unit.GetAttributeManager().GetServerSoliderID();
        this._maxHp = unit.GetAttributeManager().GetMaxHp();

        // 修改为 显示攻击(加科技成就这些) 以和 技能表中介绍的一致
        this._atk = unit.GetAttributeManager().GetATK() + unit.GetAttributeManager().GetAttackExt();

        // 修改为 显示防御（全局加成）
        this._def = unit.GetAttributeManager().GetDef_Update();
        this._mDef = unit.GetAttributeManager().GetMDef();

        this._crit = unit.GetAttributeManager().GetCritValue();
        this._defCrit = unit.GetAttributeManager().GetAntiriotValue();
        this._hit = unit.GetAttributeManager().GetHitRate();
        // The two dodge values are compared exactly. For example, long 0.1 and near 0.2 give -1,
        // while both at 0.15 give 0.15.
        this._dodge = unit.GetAttributeManager().GetDodge_With_Long_Distance_Warrion() != unit.GetAttributeManager().GetDodge_With_Near_Distance_Warrion() ? -1.0f : unit.GetAttributeManager().GetDodge_With_Long_Distance_Warrion();

        this._critRatio = (float)unit.GetAttributeManager().GetCritValueMod();
        this._defCritRatio = unit.GetAttributeManager().GetAntiriotMod();
        this._hitRatio = unit.GetAttributeManager().GetHitRateMod();
        // Uses the same -1 rule as _dodge, applied to the dodge modifiers. Because a value is kept
        // only when the two are equal, it does not matter which one is read.
        this._dodgeRatio = unit.GetAttributeManager().GetDodge_With_Near_Distance_Warrion_Mod() != unit.GetAttributeManager().GetDodge_With_Long_Distance_Warrion_Mod() ? -1.0f : unit.GetAttributeManager().GetDodge_With_Near_Distance_Warrion_Mod();

        this._recoveryRate = unit.GetAttributeManager().GetCureProCorrect();
        // Mathf.Abs keeps only the magnitude. For example, a correction of -0.2 is stored as 0.2,
        // so both reduction fields are never negative.
        this._sDamageReduce = Mathf.Abs(unit.GetAttributeManager().GetMagDamageCorrect());
        this._pDamageReduce = Mathf.Abs(unit.GetAttributeManager().GetPhyDamageCorrect());
        this._pPenetrability = unit.GetAttributeManager().GetArmorBreakValue();
    }
}
