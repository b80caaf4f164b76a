/*
 * Holds a battle unit's attributes and status effects and works out how much a hit or heal
 * actually changes its HP. The component reads and writes fields on the CUnit attached to the same
 * GameObject through getter, setter and additive Update methods. Awake caches the battle manager,
 * the CUnit and its provider manager. Update counts down an optional lifetime each frame and
 * zeroes HP when it runs out. Query methods such as Unmovable, Suppress and Aerially combine the
 * raw status flags. UpdateHp computes a raw offset for the harm type, adjusts it for buff type,
 * restraint, camp, shields, deadly saves and healing, applies it with SetCurHp, then updates
 * reports, callbacks, kill credit and death events.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

using LuaFramework;
using GALNETRA;

public partial class AttributeManager : MonoBehaviour
{

    /// <summary>
    /// Caches the references the rest of the class uses: the BattleManager under a fixed scene
    /// path, the CUnit on this GameObject and that unit's provider manager. Logging starts off.
    /// Almost every other method dereferences mUnit, so they depend on Awake having run on an
    /// object that has a CUnit. GameObject.Find returns null when the path is missing, and the
    /// chained GetComponent call would then throw here.
    /// </summary>
    void Awake()
    {
        log = false;
        m_battleManager = GameObject.Find("EnvironmentRoot/BattleRoot").GetComponent<BattleManager>();
        mUnit = transform.GetComponent<CUnit>();
        m_providerMgr = mUnit.ProviderMgr;
    }

    /// <summary>
    /// Writes to the console only while the log flag is set by SetLog or Init.
    /// </summary>
    public void Debug_Info(string info)
    {
        if (log)
        {
            Debug.Log(info);
        }
    }
    public void SetLog(bool nLog)
    {
        log = nLog;
    }
    /// <summary>
    /// Does the same as SetLog: it sets only the logging flag and touches no unit state.
    /// </summary>
    public void Init(bool nLog)
    {
        log = nLog;
    }
    /// <summary>
    /// Reads the provider manager again if Awake got null. Unity runs Start after the Awake calls
    /// of objects present in the scene, so a value assigned in the meantime is picked up.
    /// UpdateUnitNavRadius depends on this field.
    /// </summary>
    void Start()
    {
        if (m_providerMgr == null)
        {
            m_providerMgr = mUnit.ProviderMgr;
        }
    }
    /// <summary>
    /// Forbidden_magic and Immobilize each mirror one flag: the forbidden-magic flag and the
    /// binding flag set by SetBinding.
    /// </summary>
    public bool Forbidden_magic()
    {
        if (GetForbidden_magic())
        {
            return true;
        }

        return false;
    }
    public bool Immobilize()
    {
        if (GetBinding())
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// True when any of five control states holds: struck into the air, impact push, dizziness (set
    /// by SetFaint), levitation or fear (set by SetKongJu). Binding is not part of this check and
    /// is reported by Immobilize instead.
    /// </summary>
    public bool Unmovable()
    {
        if (GetStrikeToFly_state() || GetImpact() || GetDizziness() || GetLevitate_status() || GetFear())
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// True only while the attract flag, set by the four-argument SetAttract, is on.
    /// </summary>
    public bool UnAffect()
    {
        if (GetAttract())
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Reads the taunt struct on each call. True means SetTaunt last stored an active taunt through
    /// SetTauntInfo.
    /// </summary>
    public bool UnUseSkill()
    {
        if (GetTauntInfo().mIsTauntStatus)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The displacement subset of Unmovable: knock-up, impact and levitation, without dizziness or
    /// fear. Update uses it to keep ticking a dead unit that is still in one of these states.
    /// </summary>
    public bool Suppress()
    {
        if (GetStrikeToFly_state() || GetImpact() || GetLevitate_status())
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Only knock-up and levitation count as airborne here. Impact keeps the unit on the ground for
    /// this check. SetCommonNav reads it.
    /// </summary>
    public bool Aerially()
    {
        if (GetStrikeToFly_state() || GetLevitate_status())
        {
            return true;
        }

        return false;
    }

    public bool Invincible()
    {
        return GetInvincible();
    }

    /// <summary>
    /// Dead means current HP at or below zero, so a unit is dead both when UpdateLifeTime sets HP
    /// to 0 and when a hit takes HP below zero. SetCurHp clamps only the upper bound, so negative
    /// values stay as stored.
    /// </summary>
    public bool UnitIsDead()
    {
        if (GetCurHp() <= 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Per-frame driver. It returns early when there is no CUnit or the unit is paused. Otherwise
    /// only the lifetime countdown runs, and a dead unit skips it unless it is suppressed.
    /// </summary>
    void Update()
    {
        if (mUnit == null)
        {
            return;
        }
        else if (GetPause())
        {
            return;
        }

        // A dead unit that is in knock-up, impact or levitation is not skipped, so the countdown
        // still runs for it. A dead unit with none of these stops counting.
        if (UnitIsDead() && Suppress() == false)
        {
            return;
        }

        // 属性，持续时间检测插件
        UpdateLifeTime();
    }

    /// <summary>
    /// Looks up a child transform by a fixed name under the unit and returns false when there is
    /// none. When the child exists, passing true disables its SpriteRenderer, false enables it, and
    /// the method returns true. The child must carry a SpriteRenderer: GetComponent returns null
    /// otherwise, and setting enabled would throw.
    /// </summary>
    public bool Hideshadow(bool value)
    {
        string path = "yinying";
        var child = mUnit.gameObject.transform.Find(path);
        if (child == null)
        {
            return false;
        }

        SpriteRenderer yinying = child.GetComponent<SpriteRenderer>();
        yinying.enabled = !value;
        return true;
    }

    /// <summary>
    /// Writes the unit's m_BossTroop flag. GetBossTroop below does not read that flag.
    /// </summary>
    public void SetBossTroop(bool value)
    {
        mUnit.m_BossTroop = value;
    }

    /// <summary>
    /// Derived from race: true only when m_Race equals 99, whatever SetBossTroop last stored.
    /// </summary>
    public bool GetBossTroop()
    {
        return mUnit.m_Race == 99 ? true : false;
    }
    /// <summary>
    /// Accessors for the unit's m_Strengthen_Flame data: a status flag, a battle UID, and separate
    /// long and near multiples. Each setter writes straight through to the unit.
    /// </summary>
    public bool GetStrengthen_Flame_Status()
    {
        return mUnit.m_Strengthen_Flame.m_Strengthen_Flame_Status;
    }
    public int GetStrengthen_Flame_BattleUid()
    {
        return mUnit.m_Strengthen_Flame.m_BattleUid;
    }
    public int GetStrengthen_Flame_Multiple_Long()
    {
        return mUnit.m_Strengthen_Flame.m_Strengthen_Flame_Multiple_Long;
    }
    public int GetStrengthen_Flame_Multiple_Near()
    {
        return mUnit.m_Strengthen_Flame.m_Strengthen_Flame_Multiple_Near;
    }

    public void SetStrengthen_Flame_Status(bool value)
    {
        mUnit.m_Strengthen_Flame.m_Strengthen_Flame_Status = value;
    }
    public void SetStrengthen_Flame_Multiple_Long(int value)
    {
        mUnit.m_Strengthen_Flame.m_Strengthen_Flame_Multiple_Long = value;
    }
    public void SetStrengthen_Flame_Multiple_Near(int value)
    {
        mUnit.m_Strengthen_Flame.m_Strengthen_Flame_Multiple_Near = value;
    }
    public void SetStrengthen_Flame_BattleUid(int value)
    {
        mUnit.m_Strengthen_Flame.m_BattleUid = value;
    }

    /// <summary>
    /// Burn state holds a layer count, a layer cap and a multiple. The Set forms replace a value
    /// and the Update forms add to it.
    /// </summary>
    public int GetBurnLayer()
    {
        return mUnit.m_Burn_Info.m_Layer;
    }
    public int GetBurnMaxLayer()
    {
        return mUnit.m_Burn_Info.m_MaxLayer;
    }
    public float GetBurnMultiple()
    {
        return mUnit.m_Burn_Info.m_Multiple;
    }
    public void SetBurnLayer(int value)
    {
        mUnit.m_Burn_Info.m_Layer = value;
    }
    public void SetBurnMaxLayer(int value)
    {
        mUnit.m_Burn_Info.m_MaxLayer = value;
    }
    public void SetBurnMultiple(float value)
    {
        mUnit.m_Burn_Info.m_Multiple = value;
    }
    /// <summary>
    /// Adds to the layer count without comparing it to m_MaxLayer, so keeping the layers within the
    /// cap is up to the caller. For example, 4 layers with cap 5 and an update of +3 stores 7.
    /// </summary>
    public void UpdateBurnLayer(int value)
    {
        mUnit.m_Burn_Info.m_Layer += value;
    }
    public void UpdateBurnMaxLayer(int value)
    {
        mUnit.m_Burn_Info.m_MaxLayer += value;
    }
    public void UpdateBurnMultiple(float value)
    {
        mUnit.m_Burn_Info.m_Multiple += value;
    }

    /// <summary>
    /// Critical-hit bookkeeping: a flag plus a counter stored together on the unit.
    /// </summary>
    public bool GetCrit_Common_Satisfy()
    {
        return mUnit.m_Crit_Common_Satisfy.m_Crit_Common_Satisfy;
    }
    public int GetCrit_Common_Satisfy_Count()
    {
        return mUnit.m_Crit_Common_Satisfy.m_Crit_Common_Satisfy_Count;
    }
    public void SetCrit_Common_Satisfy(bool value, int nCount)
    {
        mUnit.m_Crit_Common_Satisfy.m_Crit_Common_Satisfy = value;
        mUnit.m_Crit_Common_Satisfy.m_Crit_Common_Satisfy_Count = nCount;
    }
    /// <summary>
    /// Replaces the flag but adds to the counter. A count of 2 followed by
    /// UpdateCrit_Common_Satisfy(true, 3) leaves the flag true and the count at 5, while
    /// SetCrit_Common_Satisfy(true, 3) would leave 3.
    /// </summary>
    public void UpdateCrit_Common_Satisfy(bool value, int nCount)
    {
        mUnit.m_Crit_Common_Satisfy.m_Crit_Common_Satisfy = value;
        mUnit.m_Crit_Common_Satisfy.m_Crit_Common_Satisfy_Count += nCount;
    }
    public bool GetSkip()
    {
        return mUnit.m_skipStatus;
    }
    public void SetSkip(bool status)
    {
        mUnit.m_skipStatus = status;
    }

    /// <summary>
    /// Identity and placement pass-throughs: name, mode id, troop, UID, TID, script names and grid
    /// indices. Each one reads or writes the matching CUnit field with no checks.
    /// </summary>
    public string GetNameUnit()
    {
        return mUnit.m_NameUnit;
    }
    public int GetModeId()
    {
        return mUnit.m_modeId;
    }
    public void SetModeId(int value)
    {
        mUnit.m_modeId = value;
    }
    public CTroop GetTroop()
    {
        return mUnit.m_Troop;
    }
    public void SetTroop(CTroop nTroop)
    {
        mUnit.m_Troop = nTroop;
    }
    public void SetUID(uint value)
    {
        mUnit.uID = value;
    }
    public uint GetUID()
    {
        return mUnit.uID;
    }

    public void SetTID(uint value)
    {
        mUnit.tID = value;
    }
    public uint GetTID()
    {
        return mUnit.tID;
    }
    public void SetScript(string str)
    {
        mUnit.m_script = str;
    }
    public string GetScript()
    {
        return mUnit.m_script;
    }
    public void SetAIScript(string str)
    {
        mUnit.m_AIScriptName = str;
    }
    public string GetAIScript()
    {
        return mUnit.m_AIScriptName;
    }
    public void SetGridIndexX(uint value)
    {
        mUnit.m_gridIndexX = value;
    }
    public uint GetGridIndexX()
    {
        return mUnit.m_gridIndexX;
    }
    public void SetGridIndexY(uint value)
    {
        mUnit.m_gridIndexY = value;
    }
    public uint GetGridIndexY()
    {
        return mUnit.m_gridIndexY;
    }
    /// <summary>
    /// The pause flag is checked by Update on every frame before any countdown runs, so a paused
    /// unit's lifetime does not advance.
    /// </summary>
    public void SetPause(bool value)
    {
        mUnit.m_Pause = value;
    }
    public bool GetPause()
    {
        return mUnit.m_Pause;
    }
    /// <summary>
    /// Camp is compared with 1 in MagicEquation and PhysicalEquation to choose between dividing by
    /// Menu.DefMul and multiplying by Menu.AtkMul. It is also matched against the battlefield's
    /// DespicableCamp in UpdateDespicableHarm and passed to the death events.
    /// </summary>
    public void SetCamp(int value)
    {
        mUnit.m_camp = value;
    }
    public int GetCamp()
    {
        return mUnit.m_camp;
    }
    /// <summary>
    /// UpdateHp doubles positive HP offsets when the leader value is 1 or more. Leader 0 or a
    /// negative value heals normally.
    /// </summary>
    public void SetLeader(int value)
    {
        mUnit.m_leader = value;
    }
    public int GetLeader()
    {
        return mUnit.m_leader;
    }

    public void SetModeName(string str)
    {
        mUnit.m_modeName = str;
    }
    public string GetModeName()
    {
        return mUnit.m_modeName;
    }
    /// <summary>
    /// Collision and type fields are stored as given. GetMoveCollision and GetStopCollision return
    /// ints, not flags.
    /// </summary>
    public int GetMoveCollision()
    {
        return mUnit.m_moveCollision;
    }
    public void SetMoveCollision(int value)
    {
        mUnit.m_moveCollision = value;
    }
    public float GetCollisionRadius()
    {
        return mUnit.m_collisionRadius;
    }
    public void SetCollisionRadius(float value)
    {
        mUnit.m_collisionRadius = value;
    }
    public int GetStopCollision()
    {
        return mUnit.m_stopCollision;
    }
    public void SetStopCollision(int value)
    {
        mUnit.m_stopCollision = value;
    }
    public int GetUType()
    {
        return mUnit.m_uType;
    }
    public void SetUType(int vale)
    {
        mUnit.m_uType = vale;
    }
    public int GetRace()
    {
        return mUnit.m_Race;
    }
    public void SetRace(int vale)
    {
        mUnit.m_Race = vale;
    }
    /// <summary>
    /// A probability value kept on the unit. The Update form adds to it and the Set form replaces
    /// it.
    /// </summary>
    public void SetProbability_Buff(int value)
    {
        mUnit.m_Probability_Buff = value;
    }
    public int GetProbability_Buff()
    {
        return mUnit.m_Probability_Buff;
    }
    public void UpdateProbability_Buff(int value)
    {
        mUnit.m_Probability_Buff += value;
    }
    /// <summary>
    /// Types 1 and 2 select their own layer. Any other value, including 0 or a negative number,
    /// falls through to layer 3.
    /// </summary>
    public int GetFocusValue(int type)
    {
        if (type == 1)
        {
            return mUnit.m_FocusBuff.m_buffLayers_1;
        }
        else if (type == 2)
        {
            return mUnit.m_FocusBuff.m_buffLayers_2;
        }
        else
        {
            return mUnit.m_FocusBuff.m_buffLayers_3;
        }
    }
    /// <summary>
    /// Sum of the three focus layers. For example, layers 2, 0 and 5 give 7.
    /// </summary>
    public int GetFocusValue()
    {
        int result = mUnit.m_FocusBuff.m_buffLayers_1 + mUnit.m_FocusBuff.m_buffLayers_2 + mUnit.m_FocusBuff.m_buffLayers_3;
        return result;
    }
    /// <summary>
    /// Replaces the chosen layer with value rather than adding to it. It uses the same fallthrough
    /// to layer 3 as GetFocusValue(type).
    /// </summary>
    public void UpdateFocus(int type, int value)
    {
        if (type == 1)
        {
            mUnit.m_FocusBuff.m_buffLayers_1 = value;
        }
        else if (type == 2)
        {
            mUnit.m_FocusBuff.m_buffLayers_2 = value;
        }
        else
        {
            mUnit.m_FocusBuff.m_buffLayers_3 = value;
        }
    }

    /// <summary>
    /// Overwrites all three focus layers at once in order 1, 2, 3.
    /// </summary>
    public void UpdateFocus(int value1, int value2, int value3)
    {
        mUnit.m_FocusBuff.m_buffLayers_1 = value1;
        mUnit.m_FocusBuff.m_buffLayers_2 = value2;
        mUnit.m_FocusBuff.m_buffLayers_3 = value3;
    }

    /// <summary>
    /// Records who dealt the killing blow. UpdateHp fills it from a living sender when the unit
    /// dies, or with zeros plus the skill id when there is no living sender.
    /// </summary>
    public void UpdateFoeUnit(uint uid, uint tid, int leader, int camp, int sid)
    {
        mUnit.m_Foe_Unit._uid = uid;
        mUnit.m_Foe_Unit._tid = tid;
        mUnit.m_Foe_Unit._leader = leader;
        mUnit.m_Foe_Unit._camp = camp;
        mUnit.m_Foe_Unit._sid = sid;
    }
    public Foe_Unit GetFoeUnit()
    {
        return mUnit.m_Foe_Unit;
    }
    public uint GetFoeUnit_Tid()
    {
        return mUnit.m_Foe_Unit._tid;
    }
    public int GetFoeUnit_Leader()
    {
        return mUnit.m_Foe_Unit._leader;
    }

    /// <summary>
    /// Morale: UpdateMorale adds a signed offset and SetMorale replaces the value. No range is
    /// enforced.
    /// </summary>
    public void UpdateMorale(int offset)
    {
        mUnit.m_Morale += offset;
    }
    public void SetMorale(int value)
    {
        mUnit.m_Morale = value;
    }
    public int GetMorale()
    {
        return mUnit.m_Morale;
    }

    /// <summary>
    /// Four healing modifiers. CureProCorrect and CureValueCorrect belong to the unit being healed.
    /// CureToProCorrect and CureToValueCorrect are read from the healer in UpdateCure, which
    /// multiplies the percent part by (1 + healer value) and adds the healer's flat value.
    /// </summary>
    public void UpdateCureValueCorrect(float offset)
    {
        mUnit.cureValueCorrect += offset;
    }
    public void SetCureValueCorrect(float value)
    {
        mUnit.cureValueCorrect = value;
    }
    public float GetCureValueCorrect()
    {
        return mUnit.cureValueCorrect;
    }

    public void UpdateCureProCorrect(float offset)
    {
        mUnit.cureProCorrect += offset;
    }
    public void SetCureProCorrect(float value)
    {
        mUnit.cureProCorrect = value;
    }
    public float GetCureProCorrect()
    {
        return mUnit.cureProCorrect;
    }

    public void UpdateCureToValueCorrect(float offset)
    {
        mUnit.cureToValueCorrect += offset;
    }
    public void SetCureToValueCorrect(float value)
    {
        mUnit.cureToValueCorrect = value;
    }
    public float GetCureToValueCorrect()
    {
        return mUnit.cureToValueCorrect;
    }

    public void UpdateCureToProCorrect(float offset)
    {
        mUnit.cureToProCorrect += offset;
    }
    public void SetCureToProCorrect(float value)
    {
        mUnit.cureToProCorrect = value;
    }
    public float GetCureToProCorrect()
    {
        return mUnit.cureToProCorrect;
    }

    /// <summary>
    /// Critical damage multiplier kept on the unit. The Update form adds an offset and the Set form
    /// replaces the value.
    /// </summary>
    public void UpdateCritHarm(float offset) // 必杀破坏力
    {
        mUnit.m_critHarm += offset;
    }
    public void SetCritHarm(float value)
    {
        mUnit.m_critHarm = value;
    }
    public float GetCritHarm()
    {
        return mUnit.m_critHarm;
    }
    // 额外伤害
    public void UpdateCritHarmExt(float offset)
    {
        // Extra critical damage. Update adds to it, Set replaces it and Get returns the stored
        // float.
        mUnit.m_critHarmExt += offset;
    }
    public void SetCritHarmExt(float value)
    {
        mUnit.m_critHarmExt = value;
    }
    public float GetCritHarmExt()
    {
        return mUnit.m_critHarmExt;
    }

    /// <summary>
    /// Passed as the correction argument to BattleAlgorithm.GetPhysicalDamage in PhysicalEquation.
    /// It is read from the unit receiving the damage, not from the attacker.
    /// </summary>
    public void UpdatePhyDamageCorrect(float offset) // 物理伤害修正
    {
        mUnit.m_phyDamageCorrect += offset;
    }
    public void SetPhyDamageCorrect(float value)
    {
        mUnit.m_phyDamageCorrect = value;
    }
    public float GetPhyDamageCorrect()
    {
        return mUnit.m_phyDamageCorrect;
    }

    /// <summary>
    /// Read from the receiving unit in MagicEquation, where the privilege reduction is subtracted
    /// from it first, and in RealAddHp.
    /// </summary>
    public void UpdateMagDamageCorrect(float offset) // 魔法伤害修正
    {
        mUnit.m_magDamageCorrect += offset;
    }
    public void SetMagDamageCorrect(float value)
    {
        mUnit.m_magDamageCorrect = value;
    }
    public float GetMagDamageCorrect()
    {
       return mUnit.m_magDamageCorrect;
    }

    /// <summary>
    /// Accumulates a damage fraction per buff type. A null dictionary and SBuffType.Nothing are
    /// ignored, an existing key is increased by offset, and a new key starts at offset.
    /// BuffTypeDamagePercent reads these entries later in UpdateHp.
    /// </summary>
    public void UpdateBufTypeDamagePercent(SBuffType sBuffType, float offset)
    {
        if (mUnit.mBufTypeDamagePercentDic == null)
            return;
        if (sBuffType == SBuffType.Nothing)
        {
            return;
        }
        if (mUnit.mBufTypeDamagePercentDic.ContainsKey(sBuffType))
        {
            mUnit.mBufTypeDamagePercentDic[sBuffType] = mUnit.mBufTypeDamagePercentDic[sBuffType] + offset;
        }
        else
        {
            mUnit.mBufTypeDamagePercentDic.Add(sBuffType, offset);
        }
    }

    /// <summary>
    /// Tenacity values stored as floats on the unit. Update adds an offset and Set replaces the
    /// value.
    /// </summary>
    public void UpdateTenacityBite(float offset)
    {
        mUnit.m_tenacityBite += offset;
    }
    public void SetTenacityBite(float value)
    {
        mUnit.m_tenacityBite = value;
    }
    public float GetTenacityBite()
    {
        return mUnit.m_tenacityBite;
    }

    public void UpdateTenacity(float offset)
    {
        mUnit.m_tenacity += offset;
    }
    public void SetTenacity(float value)
    {
        mUnit.m_tenacity = value;
    }
    public float GetTenacity()
    {
        return mUnit.m_tenacity;
    }

    /// <summary>
    /// Crit value, crit modifier and the antiriot pair follow the same pattern: Update adds a
    /// signed offset and Set overwrites. The crit modifier is kept as a double.
    /// </summary>
    public void UpdateCritValue(float offset)
    {
        mUnit.m_critValue += offset;
    }
    public void SetCritValue(float value)
    {
        mUnit.m_critValue = value;
    }
    public float GetCritValue()
    {
        return mUnit.m_critValue;
    }
    public void SetBaseCritValue(float value)
    {
        mUnit.m_baseCritValue = value;
    }
    public float GetBaseCritValue(float value)
    {
        return mUnit.m_baseCritValue;
    }
    public void UpdateAntiriotValue(float offset)
    {
        mUnit.m_antiriotValue += offset;
    }
    public void SetAntiriotValue(float value)
    {
        mUnit.m_antiriotValue = value;
    }
    public float GetAntiriotValue()
    {
        return mUnit.m_antiriotValue;
    }
    public void UpdateAntiriotMod(float offset)
    {
        mUnit.m_antiriotMod += offset;
    }
    public void SetAntiriotMod(float value)
    {
        mUnit.m_antiriotMod = value;
    }
    public float GetAntiriotMod()
    {
        return mUnit.m_antiriotMod;
    }
    public void UpdateCritValueMod(double offset)
    {
        mUnit.m_critValue_Mod += offset;
    }
    public void SetCritValueMod(double value)
    {
        mUnit.m_critValue_Mod = value;
    }
    public double GetCritValueMod()
    {
        return mUnit.m_critValue_Mod;
    }
    /// <summary>
    /// Despite its name, this replaces the critical status flag rather than accumulating anything.
    /// </summary>
    public void UpdateCritStatus(bool value)
    {
        mUnit.m_critStatus = value;
    }
    public bool GetCritStatus()
    {
        return mUnit.m_critStatus;
    }
    /// <summary>
    /// Base hit rate, hit rate and hit rate modifier are separate fields. The Update forms add to
    /// the current value.
    /// </summary>
    public void SetBaseHitRate(float value)
    {
        mUnit.m_baseHitRate = value;
    }
    public float GetBaseHitRate()
    {
        return mUnit.m_baseHitRate;
    }
    public void SetHitRate(float value)
    {
        mUnit.m_hitRate = value;
    }
    public float GetHitRate()
    {
        return mUnit.m_hitRate;
    }
    public void UpdateHitRate(float value)
    {
        mUnit.m_hitRate += value;
    }
    public void SetHitRateMod(float value)
    {
        mUnit.m_hitRateMod = value;
    }
    public float GetHitRateMod()
    {
        return mUnit.m_hitRateMod;
    }
    public void UpdateHitRateMod(float value)
    {
        mUnit.m_hitRateMod += value;
    }

    /// <summary>
    /// Lord stats feed the damage formulas. Attacker power and intelligence come from a hero or
    /// sender, and this unit's def and mdef are used as the defence. Update adds an offset to each
    /// of the four values, and Set replaces all four.
    /// </summary>
    public void UpdateLordStruct_Info(float nPowerOffset, float nDefOffset, float nIntelligenceOffset, float nMdefOffset)
    {
        mUnit.m_LordStruct_Info.m_power += nPowerOffset;
        mUnit.m_LordStruct_Info.m_def += nDefOffset;
        mUnit.m_LordStruct_Info.m_Intelligence += nIntelligenceOffset;
        mUnit.m_LordStruct_Info.m_mdef += nMdefOffset;
    }
    public void SetLordStruct_Info(float nPower, float nDef, float nIntelligence, float nMdef)
    {
        mUnit.m_LordStruct_Info.m_power = nPower;
        mUnit.m_LordStruct_Info.m_def = nDef;
        mUnit.m_LordStruct_Info.m_Intelligence = nIntelligence;
        mUnit.m_LordStruct_Info.m_mdef = nMdef;
    }
    public LordStruct GetLordStruct_Info()
    {
        return mUnit.m_LordStruct_Info;
    }

    /// <summary>
    /// Armour-break value stored on the unit. Update adds an offset and Set replaces it.
    /// </summary>
    public float GetArmorBreakValue()
    {
        return mUnit.m_ArmorBreakValue;
    }
    public void SetArmorBreakValue(float value)
    {
        mUnit.m_ArmorBreakValue = value;
    }
    public void UpdateArmorBreakValue(float offset)
    {
        mUnit.m_ArmorBreakValue += offset;
    }

    /// <summary>
    /// Place id, numbering, stance marker and fetter are plain integer fields with no validation.
    /// </summary>
    public int GetPlaceID()
    {
        return mUnit.m_placeID;
    }

    public void SetPlaceID(int value)
    {
        mUnit.m_placeID = value;
    }

    /// <summary>
    /// Numbering is the key into the battlefield's ProfessionalRestraintDic and
    /// ProfessionalBeRestraintDic, looked up for both the attacker and the target.
    /// </summary>
    public int GetNumbering()
    {
        return mUnit.m_numbering;
    }

    public int GetStanceMarker()
    {
        return mUnit.m_stanceMarker;
    }

    public int GetFetter()
    {
        return mUnit.m_fetter;
    }

    public void SetNumbering(int value)
    {
        mUnit.m_numbering = value;
    }

    public void SetStanceMarker(int value)
    {
        mUnit.m_stanceMarker = value;
    }

    public void SetFetter(int value)
    {
        mUnit.m_fetter = value;
    }
    /// <summary>
    /// Size fields: radius, height, proportion and HP bar height. They are stored here only; this
    /// class does not move them to the navigation controller, which UpdateUnitNavRadius does
    /// separately.
    /// </summary>
    public void SetRadius(float value)
    {
        mUnit.m_radius = value;
    }

    public void SetUnitHeight(float value)
    {
        mUnit.m_height = value;
    }

    public void SetProportion(int value)
    {
        mUnit.m_Proportion = value;
    }
    public void SetHpHeight(float value)
    {
        mUnit.m_hpHeight = value;
    }
    public float GetHpHeight()
    {
        return mUnit.m_hpHeight;
    }
    
    public float GetRadius()
    {
        return mUnit.m_radius;
    }

    public float GetUnitHeight()
    {
        return mUnit.m_height;
    }

    public int GetProportion()
    {
        return mUnit.m_Proportion;
    }

    /// <summary>
    /// Arrive, attack and guard distances are stored as given, with no ordering enforced between
    /// them.
    /// </summary>
    public void SetArriveDistance(float value)
    {
        mUnit.m_arriveDistance = value;
    }
    // 远近
    public void SetAttackDistance(float value)
    {
        mUnit.m_attackDistance = value;
    }
    public void SetGuardDistance(float value)
    {
        mUnit.m_guardDistance = value;
    }
    public float GetArriveDistance()
    {
        return mUnit.m_arriveDistance;
    }

    public float GetAttackDistance()
    {
        return mUnit.m_attackDistance;
    }

    public float GetGuardDistance()
    {
        return mUnit.m_guardDistance;
    }

    /// <summary>
    /// GetGoalPosition is read by SetCommonNav when the unit is not airborne.
    /// </summary>
    public Vector3 GetGoalPosition()
    {
        return mUnit.m_goalPosition;
    }

    public void SetGoalPosition(Vector3 value)
    {
        mUnit.m_goalPosition = value;
    }

    /// <summary>
    /// Lifetime bookkeeping for UpdateLifeTime. A positive value counts down each frame, 0 waits,
    /// and -100 or below turns the countdown off. UpdateLifeTime adds a signed amount, so passing a
    /// negative value shortens the remaining time.
    /// </summary>
    public void UpdateLifeTime(float value)
    {
        mUnit.m_lifeTime += value;
    }
    public float GetLifeTime()
    {
        return mUnit.m_lifeTime;
    }
    public void SetLifeTime(float value)
    {
        mUnit.m_lifeTime = value;
    }
    public void SetSupportUnit(bool status)
    {
        mUnit.m_SupportUnit = status;
    }
    public bool GetSupportUnit()
    {
        return mUnit.m_SupportUnit;
    }
    /// <summary>
    /// Max HP is also overwritten by UpdateHp on every call with the maxHp argument.
    /// </summary>
    public void SetMaxHp(int value)
    {
        mUnit.m_maxHp = value;
    }
    public int GetMaxHp()
    {
        return mUnit.m_maxHp;
    }
    /// <summary>
    /// Clamps only the upper bound: 150 with max 120 becomes 120, while negative values are stored
    /// unchanged. HpChangeEvent fires on every call, even when the value is unchanged.
    /// </summary>
    public void SetCurHp(int value)
    {
        mUnit.m_curHp = value;
        if (mUnit.m_curHp >= GetMaxHp())
        {
            mUnit.m_curHp = GetMaxHp();
        }
        mUnit.HpChangeEvent();
    }

    public int GetCurHp()
    {
        return mUnit.m_curHp;
    }

    /// <summary>
    /// Action speed is stored as given. This class does not read it back.
    /// </summary>
    public void SetActionSpeed(float value)
    {
        mUnit.m_Speed_Action = value;
    }

    public float GetActionSpeed()
    {
        return mUnit.m_Speed_Action;
    }

    /// <summary>
    /// Adds value to an existing shield's remaining amount and to its attribute's _changeValue. The
    /// value is negative when damage is absorbed. The entry is copied into a local, changed and
    /// assigned back to the same key. A null dictionary or an unknown key does nothing.
    /// </summary>
    public void UpdateShieldRealDic(string key, int value)
    {
        if (mUnit.mShieldDataDic == null)
            return;

        if (mUnit.mShieldDataDic.ContainsKey(key))
        {
            Shield_Struct mShield_Strut = mUnit.mShieldDataDic[key];
            mShield_Strut.m_shield_Value += value;
            mShield_Strut.mAttribute._changeValue += value;
            mUnit.mShieldDataDic[key] = mShield_Strut;
            // Reaching zero or below fires the destroy callback, but the entry stays in the
            // dictionary. UpdateShield removes it afterwards through DeleteShieldRealDicByKey.
            if (mUnit.mShieldDataDic[key].m_shield_Value <= 0)
            {
                mUnit.ShieldDestoryCallbakc(mUnit.mShieldDataDic[key].mAttribute);
            }
        }
    }

    /// <summary>
    /// Creates the shield dictionary on first use and keys shields by the attribute's
    /// _attributeKey. For an existing key it overwrites the amount and the attribute, and a value
    /// of zero or below fires the destroy callback. In both stored cases the attribute's
    /// _changeValue is set to value.
    /// </summary>
    public void SetShieldReal_Value(ref BattleFightInfo_Attribute attributeInfo, int value)
    {
        if (attributeInfo == null)
            return;

        if (mUnit.mShieldDataDic == null)
        {
            mUnit.mShieldDataDic = new Dictionary<string, Shield_Struct>();
        }

        if (mUnit.mShieldDataDic.ContainsKey(attributeInfo._attributeKey))
        {
            Shield_Struct mShield_Strut = mUnit.mShieldDataDic[attributeInfo._attributeKey];
            mShield_Strut.m_shield_Value = value;
            attributeInfo._changeValue = value;
            mShield_Strut.mAttribute = attributeInfo;
            mUnit.mShieldDataDic[attributeInfo._attributeKey] = mShield_Strut;
            if (mUnit.mShieldDataDic[attributeInfo._attributeKey].m_shield_Value <= 0)
            {
                mUnit.ShieldDestoryCallbakc(mUnit.mShieldDataDic[attributeInfo._attributeKey].mAttribute);
            }
        }
        else
        {
            // A shield that does not exist yet is added only when value is positive. A zero or
            // negative first value leaves the dictionary unchanged.
            if (value > 0)
            {
                Shield_Struct mShield_Strut = new Shield_Struct();
                mShield_Strut.m_shield_Value = value;
                attributeInfo._changeValue = value;
                mShield_Strut.mAttribute = attributeInfo;
                mUnit.mShieldDataDic.Add(attributeInfo._attributeKey, mShield_Strut);
            }
        }
    }

    /// <summary>
    /// Removes a shield without firing the destroy callback. A missing dictionary or key is
    /// ignored.
    /// </summary>
    public void DeleteShieldRealDicByKey(string key)
    {
        if(mUnit.mShieldDataDic == null)
        {
            return;
        }

        if (mUnit.mShieldDataDic.ContainsKey(key))
        { 
            mUnit.mShieldDataDic.Remove(key);
        }
    }

    /// <summary>
    /// Returns the live dictionary, or null if no shield was ever set.
    /// </summary>
    public Dictionary<string, Shield_Struct> GetShieldRealDic()
    {
        return mUnit.mShieldDataDic;
    }

    public void SetUnitRHAGP(float radius, float height, float attackDis, float guardDis, int proportion)
    {
        mUnit.m_radius = radius;
        mUnit.m_guardDistance = guardDis;
        mUnit.m_height = height;
        mUnit.m_Proportion = proportion;
    }

    /// <summary>
    /// Shifts max and current HP by the same amount, then clamps current to max. For example,
    /// 80/100 with +20 gives 100/120, and with -30 gives 50/70. No HpChangeEvent is raised.
    /// </summary>
    public void SetHpOffset(int offset)
    {
        mUnit.m_maxHp += offset;
        mUnit.m_curHp += offset;
        mUnit.m_curHp = mUnit.m_curHp < mUnit.m_maxHp ? mUnit.m_curHp : mUnit.m_maxHp;
    }

    /// <summary>
    /// Unlike SetCurHp, this writes the fields directly, clamps current to the new max and raises
    /// no HpChangeEvent. For example, SetHp(150, 120) stores 120/120.
    /// </summary>
    public void SetHp(int curHp, int maxHp)
    {
        mUnit.m_maxHp = maxHp;
        mUnit.m_curHp = curHp;
        mUnit.m_curHp = mUnit.m_curHp < mUnit.m_maxHp ? mUnit.m_curHp : mUnit.m_maxHp;
    }
    /// <summary>
    /// Stores the new max, then clamps current MP to it. SetMp(90, 60) stores 60/60.
    /// </summary>
    public void SetMp(int mp, int maxMp)
    {
        mUnit.m_maxMp = maxMp;
        mUnit.m_curMp = mp;
        mUnit.m_curMp = mp < mUnit.m_maxMp ? mUnit.m_curMp : mUnit.m_maxMp;
    }

    /// <summary>
    /// Server soldier id, stored as given.
    /// </summary>
    public void SetServerSoliderID(int nID)
    {
        mUnit.m_serverSoliderID = nID;
    }
    public int GetServerSoliderID()
    {
        return mUnit.m_serverSoliderID;
    }

    /// <summary>
    /// Copies defence and magic defence into their _Update counterparts as well. UpdateDef and
    /// UpdateDef_Update then change only the _Update copies, and m_def and m_MDef keep the values
    /// set here. PhysicalEquation reads m_def_Update.
    /// </summary>
    public void SetAandD(int attack, int defense, int mdefense)
    {
        mUnit.m_def = defense;
        mUnit.m_def_Update = defense;
        mUnit.m_atk = attack;
        mUnit.m_MDef = mdefense;
        mUnit.m_MDef_Update = mdefense;
    }
    /// <summary>
    /// Base ATK, DEF and HP are stored separately from the live stats. Their Update forms add
    /// signed amounts.
    /// </summary>
    public void SetBaseInfo(int nBaseATK, int nBaseDEF, int nBaseHP)
    {
        mUnit.m_baseATK = nBaseATK;
        mUnit.m_baseDEF = nBaseDEF;
        mUnit.m_baseHP = nBaseHP;
    }
    public int GetBaseATK()
    {
        return mUnit.m_baseATK;
    }
    public void UpdateBaseATK(int atk)
    {
        mUnit.m_baseATK += atk;
    }
    public int GetBaseDEF()
    {
        return mUnit.m_baseDEF;
    }
    public void UpdateBaseDEF(int def)
    {
        mUnit.m_baseDEF += def;
    }
    public int GetBaseHP()
    {
        return mUnit.m_baseHP;
    }
    public void UpdateBaseHP(int hp)
    {
        mUnit.m_baseHP += hp;
    }
    // 带队数量
    public void UpdateTroopCountATKExt(int value)
    {
        // Troop-count extras for attack and defence. Only additive Update forms and getters exist,
        // so resetting them means passing the negative of the current value.
        mUnit.m_TroopCountATKExt += value;
    }
    public int GetTroopCountATKExt()
    {
        return mUnit.m_TroopCountATKExt;
    }
    public void UpdateTroopCountUpdateDef(int value)
    {
        mUnit.m_TroopCountUpdateDef += value;
    }
    public int GetTroopCountUpdateDef()
    {
        return mUnit.m_TroopCountUpdateDef;
    }

    /// <summary>
    /// Changes only the updated defence used in PhysicalEquation. m_def is not touched.
    /// </summary>
    public void UpdateDef_Update(int value)
    {
        mUnit.m_def_Update += value;
    }
    public void SetDef_Update(int value)
    {
        mUnit.m_def_Update = value;
    }
    public int GetDef_Update()
    {
        return mUnit.m_def_Update;
    }
    public int GetDef()
    {
        return mUnit.m_def;
    }
    public int GetMDef()
    {
        return mUnit.m_MDef;
    }
    public int GetMDef_Update()
    {
        return mUnit.m_MDef_Update;
    }

    public void SetATK(int value)
    {
        mUnit.m_atk = value;
    }
    public int GetATK()
    {
        return mUnit.m_atk;
    }
    //攻击力加成
    public int GetAttackExt()
    {
        // Attack bonus kept apart from m_atk. UpdateAttackExt adds a signed offset to it.
        return mUnit.m_atkExt;
    }
    public void UpdateAttackExt(int atkOffset)
    {
        mUnit.m_atkExt += atkOffset;
    }

    /// <summary>
    /// Dodge comes in pairs: a value and a modifier for long-range attackers, and another pair for
    /// near-range attackers. UpdateDodgeCount picks the pair by the attacker's warrior type and
    /// passes it to GetMissProbability.
    /// </summary>
    public void UpdateDodge_With_Long_Distance_Warrion_Mod(float value)
    {
        mUnit.m_dodge_With_Long_Distance_Warrion_Mod += value;
    }
    public void SetDodge_With_Long_Distance_Warrion_Mod(float value)
    {
        mUnit.m_dodge_With_Long_Distance_Warrion_Mod = value;
    }
    public float GetDodge_With_Long_Distance_Warrion_Mod()
    {
        return mUnit.m_dodge_With_Long_Distance_Warrion_Mod;
    }

    public void UpdateDodge_With_Near_Distance_Warrion_Mod(float value)
    {
        mUnit.m_dodge_With_Near_Distance_Warrion_Mod += value;
    }
    public void SetDodge_With_Near_Distance_Warrion_Mod(float value)
    {
        mUnit.m_dodge_With_Near_Distance_Warrion_Mod = value;
    }
    public float GetDodge_With_Near_Distance_Warrion_Mod()
    {
        return mUnit.m_dodge_With_Near_Distance_Warrion_Mod;
    }

    public void UpdateDodge_With_Long_Distance_Warrion(float value)
    {
        mUnit.m_dodge_With_Long_Distance_Warrion += value;
    }
    public void SetDodge_With_Long_Distance_Warrion(float value)
    {
        mUnit.m_dodge_With_Long_Distance_Warrion = value;
    }
    public float GetDodge_With_Long_Distance_Warrion()
    {
        return mUnit.m_dodge_With_Long_Distance_Warrion;
    }

    public void UpdateDodge_With_Near_Distance_Warrion(float value)
    {
        mUnit.m_dodge_With_Near_Distance_Warrion += value;
    }
    public void SetDodge_With_Near_Distance_Warrion(float value)
    {
        mUnit.m_dodge_With_Near_Distance_Warrion = value;
    }
    public float GetDodge_With_Near_Distance_Warrion()
    {
        return mUnit.m_dodge_With_Near_Distance_Warrion;
    }
    /// <summary>
    /// The updated speed is used by SetStrikeTofly and SetAttract as the speed passed to
    /// SetCommonNav. SetSpeed sets it, UpdateSpeed replaces it and SetLevitate_Speed adds to it.
    /// </summary>
    public float GetSpeed_Update()
    {
        return mUnit.m_Speed_Update;
    }


    public void SetSpeed_Update(float value)
    {
        mUnit.m_Speed_Update = value;
    }

    /// <summary>
    /// Writes the jump flag. No query in this class reads it back.
    /// </summary>
    public void SetJump(bool iJump)
    {
        mUnit.m_jump = iJump;
    }
    /// <summary>
    /// Sets the binding flag. Only when binding is now on, it grants buff immunity until _time +
    /// _durationTime (for example 12.0 + 3.0 ends at 15.0) and then stops the current action.
    /// Turning binding off clears the flag only.
    /// </summary>
    public void SetBinding(bool iBinding, BattleFightInfo_Attribute nBattleFightInfo_Attribute)
    {
        SetBinding(iBinding);
        if (GetBinding())
        {
            float mEndTime = nBattleFightInfo_Attribute._time + nBattleFightInfo_Attribute._durationTime;
            // The immunity list is skipped when it is null and also when it holds the literal text
            // "null".
            if (nBattleFightInfo_Attribute._immuneBufInfo != null && !nBattleFightInfo_Attribute._immuneBufInfo.Equals("null"))
            {
                mUnit.GetBufferManager().SetImmuneBuf(nBattleFightInfo_Attribute._immuneBufInfo, true, 1, mEndTime);
            }
            mUnit.StopAction("SetBinding", false);
        }
    }
    /// <summary>
    /// Maps fainting to the dizziness flag, which Unmovable reads. The current action is stopped
    /// only when the flag turns on.
    /// </summary>
    public void SetFaint(bool iFaint)
    {
        SetDizziness(iFaint);
        if (GetDizziness())
        {
            mUnit.StopAction("SetFaint", false);
        }
    }
    /// <summary>
    /// Drives the fear flag. As with fainting, the action is stopped only on the way in.
    /// </summary>
    public void SetKongJu(bool status)
    {
        SetFear(status);
        if (GetFear())
        {
            mUnit.StopAction("SetFear", false);
        }
    }
    /// <summary>
    /// When charm turns on, the method stops the action with true as the second argument (binding
    /// and fainting pass false), clears iActionSkilling and closes movement. It then looks up the
    /// source unit by _uidS in the battlefield unit map and makes it both the charm target and the
    /// current target.
    /// </summary>
    public void SetCharm(bool iFaint, BattleFightInfo_Attribute nBattleFightInfo_Attribute)
    {
        SetCharmStatus(iFaint);
        if (GetCharmStatus())
        {
            mUnit.StopAction("SetCharm", true);
            mUnit.iActionSkilling = false;
            mUnit.CloseMoveMent();

            Dictionary<uint, CUnit> mUnitDic = m_battleManager.GetBattlefieldLodgic().GetBattleUnitMap();
            if (mUnitDic.ContainsKey(nBattleFightInfo_Attribute._uidS))
            {
                mUnit.CharmTargetUnit = mUnitDic[nBattleFightInfo_Attribute._uidS];
                mUnit.CurTargetUnit = mUnitDic[nBattleFightInfo_Attribute._uidS];
            }
            // The behaviour tree switches to Charm even when the source unit was not found. In
            // that case the previous current target stays.
            mUnit.ChangeBehaviorTree(BehaviorTreeType.Charm);
        }
        else
        {
            // Turning charm off clears only the charm target. The behaviour tree and the current
            // target are left as they were.
            mUnit.CharmTargetUnit = null;
        }

    }
    /// <summary>
    /// Taunt keeps no separate flag: the taunt struct holds both the status and the target, and
    /// UnUseSkill reads the status. When on, movement closes and the source becomes the current
    /// target and the taunt target if it is in the unit map; otherwise the taunt target is null.
    /// Off resets both.
    /// </summary>
    public void SetTaunt(bool iFaint, BattleFightInfo_Attribute nBattleFightInfo_Attribute)
    {
        if (iFaint)
        {
            mUnit.CloseMoveMent();
            Dictionary<uint, CUnit> mUnitDic = m_battleManager.GetBattlefieldLodgic().GetBattleUnitMap();
            if (mUnitDic.ContainsKey(nBattleFightInfo_Attribute._uidS))
            {
                mUnit.CurTargetUnit = mUnitDic[nBattleFightInfo_Attribute._uidS];
            }
            SetTauntInfo(iFaint, !mUnitDic.ContainsKey(nBattleFightInfo_Attribute._uidS) ? null : mUnitDic[nBattleFightInfo_Attribute._uidS]);
        }
        else
        {
            SetTauntInfo(iFaint, null);
        }
        
    }
    /// <summary>
    /// Impact stores the flag and avoidance priority, and always overwrites the maximum
    /// acceleration and the delay with the arguments. The current accelerated speed and direction
    /// take the given values only while impact is on and are zeroed when it turns off.
    /// </summary>
    public void SetImpact(bool iImpact, float acceleratedSpeed, Vector3 dir, float delay)
    {
        SetImpact(iImpact);
        mUnit.GetStatusManager().SetAvoidancePriority(mUnit.GetStatusManager().mStatus, iImpact);
        SetAcceleratedSpeedMax(acceleratedSpeed);
        SetAcceleratedSpeed(iImpact ? acceleratedSpeed : 0);
        SetAcceleratedDir(iImpact ? dir : new Vector3(0, 0, 0));
        SetAcceleratedTimeDelay(delay);
    }
    /// <summary>
    /// One bool drives both the flying state and the rising phase. The acceleratedSpeed argument is
    /// stored as the move height and, while on, as the current accelerated speed. SetCommonNav gets
    /// inverted flags and a zero radius while the unit is in the air, and its normal radius
    /// afterwards.
    /// </summary>
    public void SetStrikeTofly(bool iStrikeTofly, float acceleratedSpeed)
    {
        SetStrikeToFly_state(iStrikeTofly);
        SetStrikeToFly_isUp(iStrikeTofly);
        SetStrikeToFly_move_height(acceleratedSpeed);
        SetCommonNav(mUnit.m_Speed_Update, iStrikeTofly == true ? false : true, iStrikeTofly == true ? false : true, iStrikeTofly == true ? 0 : mUnit.m_radius);
        mUnit.GetStatusManager().SetAvoidancePriority(mUnit.GetStatusManager().mStatus, iStrikeTofly);
        SetAcceleratedSpeed(iStrikeTofly == true ? acceleratedSpeed : 0);
    }

    /// <summary>
    /// The pull stores speed, direction and centre while on and zeros all three when off. It calls
    /// SetCommonNav with force-move priority 1 while active and 0 otherwise.
    /// </summary>
    public void SetAttract(bool iAttract, float acceleratedSpeed, Vector3 dir, Vector3 centerPos)
    {
        SetAttract(iAttract);
        SetAcceleratedSpeed(iAttract == false ? 0 : acceleratedSpeed);
        SetAcceleratedDir(iAttract == false ? new Vector3(0, 0, 0) : dir);
        SetAcceleratedCenter(iAttract == false ? new Vector3(0, 0, 0) : centerPos);
        SetCommonNav(mUnit.m_Speed_Update, false, false, mUnit.m_radius, iAttract == false ? 0 : 1);
    }

    public void SetCommonNav(float speed, bool enbled, bool stop, float radius, int nForceMovePriority = 0)
    {
        if (Aerially() == false)
        {
            Vector3 Position = GetGoalPosition();
        }
    }

    /// <summary>
    /// Replaces the layer count, percent and offset in one call. GetFeedInfo returns the whole
    /// record.
    /// </summary>
    public void SetFeedLayers(int value, float percent, int offset)
    {
        mUnit.m_Feed_Info.m_buffLayers = value;
        mUnit.m_Feed_Info.m_percent = percent;
        mUnit.m_Feed_Info.m_offset = offset;
    }
    public int GetFeedLayers()
    {
        return mUnit.m_Feed_Info.m_buffLayers;
    }
    public FeedStruct GetFeedInfo()
    {
        return mUnit.m_Feed_Info;
    }
    //******************************** CDamnation
    public void setDamnationLayers(int layer)
    {
        // Caps the layer count at the maximum, for example max 5 and layer 7 stores 5. Values
        // below zero are stored as given.
        if (layer > mUnit.m_DamnationBuff.m_buffMaxLayers)
        {
            layer = mUnit.m_DamnationBuff.m_buffMaxLayers;
        }
        mUnit.m_DamnationBuff.m_buffLayers = layer;
    }
    public int getDamnationLayers()
    {
        return mUnit.m_DamnationBuff.m_buffLayers;
    }

    //*******************************TigersHarmCountBuff
    public void setTigersHarmCoun(int layer)
    {
        // Same capping rule as the damnation layers: only values above the maximum are changed.
        if (layer > mUnit.m_TigersHarmCountBuff.m_buffMaxLayers)
        {
            layer = mUnit.m_TigersHarmCountBuff.m_buffMaxLayers;
        }
        mUnit.m_TigersHarmCountBuff.m_bufflayers = layer;
    }
    public int getTigersHarmCoun()
    {
        return mUnit.m_TigersHarmCountBuff.m_bufflayers;
    }
    /// <summary>
    /// Exact equality, so it becomes true after any set at or above the cap, because the setter
    /// clamps the value down to the cap.
    /// </summary>
    public bool TigersHarmIsMaxLayer()
    {
        return mUnit.m_TigersHarmCountBuff.m_bufflayers == mUnit.m_TigersHarmCountBuff.m_buffMaxLayers;
    }

    //*******************************DwarfHarmCount
    public void setDwarfHarmCoun(int layer)
    {
        // Same capping rule and max-layer test as the tiger counter, applied to the dwarf counter.
        if (layer > mUnit.m_DwarfHarmCount.m_buffMaxLayers)
        {
            layer = mUnit.m_DwarfHarmCount.m_buffMaxLayers;
        }
        mUnit.m_DwarfHarmCount.m_bufflayers = layer;
    }
    public int getDwarfHarmCoun()
    {
        return mUnit.m_DwarfHarmCount.m_bufflayers;
    }
    public bool DwarfHarmIsMaxLayer()
    {
        return mUnit.m_DwarfHarmCount.m_bufflayers == mUnit.m_DwarfHarmCount.m_buffMaxLayers;
    }

    /// <summary>
    /// Replaces layers, cap and status directly, with no clamping and no link between the status
    /// and the layer count.
    /// </summary>
    public void SetTipsy(int value, int maxValue, bool status)
    {
        mUnit.m_TipsyBuff.m_bufflayers = value;
        mUnit.m_TipsyBuff.m_buffMaxLayers = maxValue;
        mUnit.m_TipsyBuff.m_tipsyStatus = status;
    }
    /// <summary>
    /// Adds to the layers, replaces the cap, then clamps. The status is true only once the cap is
    /// reached. For example, 3 layers +2 with max 4 clamps to 4 and sets true, while 1 layer +1
    /// with max 4 gives 2 and sets false.
    /// </summary>
    public void UpdateTipsy(int value, int maxValue)
    {
        mUnit.m_TipsyBuff.m_bufflayers += value;
        mUnit.m_TipsyBuff.m_buffMaxLayers = maxValue;
        if (mUnit.m_TipsyBuff.m_bufflayers >= mUnit.m_TipsyBuff.m_buffMaxLayers)
        {
            mUnit.m_TipsyBuff.m_bufflayers = mUnit.m_TipsyBuff.m_buffMaxLayers;
            mUnit.m_TipsyBuff.m_tipsyStatus = true;
        }
        else
        {
            mUnit.m_TipsyBuff.m_tipsyStatus = false;
        }
    }
    public int GetTipsyLayer()
    {
        return mUnit.m_TipsyBuff.m_bufflayers;
    }
    public int GetTipsyMaxLayer()
    {
        return mUnit.m_TipsyBuff.m_buffMaxLayers;
    }
    public bool GetTipsyStatus()
    {
        return mUnit.m_TipsyBuff.m_tipsyStatus;
    }
    public void SetForbiddenMagic(bool enable)
    {
        SetForbidden_magic(enable);
    }

    /// <summary>
    /// Assault, sudden strike, ghost and raid are plain flags written straight to the unit.
    /// </summary>
    public void SetAssault(bool iAssault)
    {
        mUnit.m_assault = iAssault;
    }

    public void SetSudenStrike(bool isSudenStrike)
    {
        mUnit.m_SudenStrike = isSudenStrike;
    }
    public void SetGhost(bool nGhost)
    {
        mUnit.m_ghost = nGhost;
    }

    public void SetRaid(bool iRaid)
    {
        mUnit.m_raid = iRaid;
    }

    /// <summary>
    /// Adds separate offsets to the updated physical and magic defence. The base m_def and m_MDef
    /// are not changed.
    /// </summary>
    public void UpdateDef(int defOffset, int mdefOffset)
    {
        mUnit.m_def_Update += defOffset;
        mUnit.m_MDef_Update += mdefOffset;
    }

    /// <summary>
    /// Ignored for a dead unit. Otherwise it replaces max MP, adds the offset and clamps to the new
    /// max. There is no lower clamp, so MP can go negative: 10 MP with -30 stores -20.
    /// </summary>
    public void UpdateMp(int mpOffset, int maxMp, Harm_Type type, CUnit sender = null)
    {
        if (mUnit.UnitIsDead())
        {
            return;
        }

        mUnit.m_maxMp = maxMp;
        mUnit.m_curMp += mpOffset;
        mUnit.m_curMp = mUnit.m_curMp < mUnit.m_maxMp ? mUnit.m_curMp : mUnit.m_maxMp;
    }

    /// <summary>
    /// Replaces the updated speed. The stored value itself is not clamped, so a negative speed is
    /// kept.
    /// </summary>
    public void UpdateSpeed(float speed)
    {
        mUnit.m_Speed_Update = speed;
        float relSpeed = mUnit.m_Speed_Update > 0 ? mUnit.m_Speed_Update : 0;
    }
    /// <summary>
    /// Sets base speed and updated speed to the same value, and the max speed separately.
    /// </summary>
    public void SetSpeed(float speed, float maxSpeed)
    {
        mUnit.m_Speed = speed;
        mUnit.m_Speed_Update = speed;
        mUnit.m_maxSpeed = maxSpeed;
    }

    public float GetMaxSpeed()
    {
        return mUnit.m_maxSpeed;
    }
    public float GetSpeed()
    {
        return mUnit.m_Speed;
    }
    public int GetCurMp()
    {
        return mUnit.m_curMp;
    }
    public int GetMaxMp()
    {
        return mUnit.m_maxMp;
    }

    /// <summary>
    /// Accelerated movement state shared by impact, knock-up and attract: delay, current and
    /// maximum speed, direction and a centre point.
    /// </summary>
    public float GetAcceleratedTimeDelay()
    {
        return mUnit.m_acceleratedTimeDelay;

    }
    public void SetAcceleratedTimeDelay(float value)
    {
        mUnit.m_acceleratedTimeDelay = value;
    }
    public float GetAcceleratedSpeed()
    {
        return mUnit.m_acceleratedSpeed;
    }
    public void SetAcceleratedSpeed(float value)
    {
        mUnit.m_acceleratedSpeed = value;
    }

    public float GetAcceleratedSpeedMax()
    {
        return mUnit.m_acceleratedSpeedMax;
    }
    public void SetAcceleratedSpeedMax(float value)
    {
        mUnit.m_acceleratedSpeedMax = value;
    }
    public Vector3 GetAcceleratedDir()
    {
        return mUnit.m_acceleratedDir;
    }
    public void SetAcceleratedDir(Vector3 dir)
    {
        mUnit.m_acceleratedDir = dir;
    }

    public Vector3 GetAcceleratedCenter()
    {
        return mUnit.m_accelerateCenter;
    }
    public void SetAcceleratedCenter(Vector3 dir)
    {
        mUnit.m_accelerateCenter = dir;
    }
    public bool GetForbidden_magic()
    {
        return mUnit.m_forbidden_magic;
    }
    public void SetForbidden_magic(bool status)
    {
        mUnit.m_forbidden_magic = status;
    }
    public bool GetDizziness()
    {
        return mUnit.m_dizziness;
    }
    public void SetDizziness(bool status)
    {
        mUnit.m_dizziness = status;
    }
    public Dictionary<int, int>  GetUidExtTypeBeforesAttribute()
    {
        return mUnit.m_UidExtTypeBeforesAttributeDic;

    }
    /// <summary>
    /// Keyed by targetSid, with sid as the value. A second call for the same target overwrites the
    /// value. The dictionary is not created here, so it must already exist on the unit.
    /// </summary>
    public void SetUidExtTypeBeforesAttribute(int sid, int targetSid)
    {
        if (mUnit.m_UidExtTypeBeforesAttributeDic.ContainsKey(targetSid))
        {
            mUnit.m_UidExtTypeBeforesAttributeDic[targetSid] = sid ;
        }
        else
        {
            mUnit.m_UidExtTypeBeforesAttributeDic.Add(targetSid, sid);
        }
    }
    //  获取技能ID，是否有要求先手放的技能ID
    public int GetIsUidExtTypeBeforesAttributeBySid(int sid)
    {
        // Returns 0 when nothing is registered for the skill, so 0 means no prerequisite.
        if (mUnit.m_UidExtTypeBeforesAttributeDic.ContainsKey(sid))
        {
            return mUnit.m_UidExtTypeBeforesAttributeDic[sid];
        }
        return 0;
    }
    public bool GetFear()
    {
        return mUnit.m_fear;
    }
    public void SetFear(bool status)
    {
        mUnit.m_fear = status;
    }
    public bool GetCharmStatus()
    {
        return mUnit.m_CharmStatus;
    }
    public void SetCharmStatus(bool status)
    {
        mUnit.m_CharmStatus = status;
    }
    public TauntStruct GetTauntInfo()
    {
        return mUnit.m_TauntInfo;
    }
    /// <summary>
    /// Writes both taunt fields together, so status and target always change in one call.
    /// </summary>
    public void SetTauntInfo(bool status, CUnit nTauntTarget)
    {
        mUnit.m_TauntInfo.mIsTauntStatus = status;
        mUnit.m_TauntInfo.mTauntTarget = nTauntTarget;
    }
    /// <summary>
    /// The flag getters and setters below give raw access. The compound setters above also stop
    /// actions or change movement, and these do neither.
    /// </summary>
    public bool GetAttract()
    {
        return mUnit.m_attract;
    }
    public void SetAttract(bool status)
    {
        mUnit.m_attract = status;
    }
    public bool GetBinding()
    {
        return mUnit.m_binding;
    }
    public void SetBinding(bool status)
    {
        mUnit.m_binding = status;
    }
    public bool GetImpact()
    {
        return mUnit.m_impact;
    }
    public void SetImpact(bool status)
    {
        mUnit.m_impact = status;
    }
    //把人击飞
    public StrikeToFlyStruct GetStrikeToFly()
    {
        return mUnit.m_strikeTofly_Info;
    }
    /// <summary>
    /// Knock-up sub-fields: the active state, whether the unit is still rising, and the move
    /// height. SetStrikeTofly sets all three from one call.
    /// </summary>
    public bool GetStrikeToFly_state()
    {
        return mUnit.m_strikeTofly_Info.m_strikeTofly;
    }
    public bool GetStrikeToFly_isUp()
    {
        return mUnit.m_strikeTofly_Info.m_strikeTofly_isUp;
    }
    public float GetStrikeToFly_move_height()
    {
        return mUnit.m_strikeTofly_Info.m_move_height_strikeTofly;
    }

    public void SetStrikeToFly_state(bool status)
    {
        mUnit.m_strikeTofly_Info.m_strikeTofly = status;
    }
    public void SetStrikeToFly_isUp(bool status)
    {
        mUnit.m_strikeTofly_Info.m_strikeTofly_isUp = status;
    }
    public void SetStrikeToFly_move_height(float value)
    {
        mUnit.m_strikeTofly_Info.m_move_height_strikeTofly = value;
    }
    /// <summary>
    /// Invincibility flag. Invincible() at the top returns this value unchanged.
    /// </summary>
    public bool GetInvincible()
    {
        return mUnit.m_Invincible;
    }
    public void SetInvincible(bool value)
    {
        mUnit.m_Invincible = value;
    }
    /// <summary>
    /// Sacrifice flag, stored and returned as given.
    /// </summary>
    public void SetSacrifice(bool value)
    {
        mUnit.m_Sacrifice = value;
    }
    public bool GetSacrifice()
    {
        return mUnit.m_Sacrifice;
    }

    //  绑定buff的key，现在用来识别攻击速度加成buff，当buff消失时，属性也会复原
    public void UpdateAtk_Speed_Ext_Key(string nKey)
    {
        // Replaces the key just as SetAtk_Speed_Ext_Key does. Only the count and the max count
        // have additive Update forms.
        mUnit.m_atk_speed_ext.m_key = nKey;
    }
    public void UpdateAtk_Speed_Ext_Count(int value)
    {
        mUnit.m_atk_speed_ext.m_count += value;
    }
    public void UpdateAtk_Speed_Ext_MaxCount(int value)
    {
        mUnit.m_atk_speed_ext.m_MaxCount += value;
    }
    public void SetAtk_Speed_Ext_Key(string nKey)
    {
        mUnit.m_atk_speed_ext.m_key = nKey;
    }
    public void SetAtk_Speed_Ext_Count(int value)
    {
        mUnit.m_atk_speed_ext.m_count = value;
    }
    public void SetAtk_Speed_Ext_MaxCount(int value)
    {
        mUnit.m_atk_speed_ext.m_MaxCount = value;
    }
    public string GetAtk_Speed_Ext_Key()
    {
        return mUnit.m_atk_speed_ext.m_key;
    }
    public int GetAtk_Speed_Ext_Count()
    {
        return mUnit.m_atk_speed_ext.m_count;
    }
    public int GetAtk_Speed_Ext_MaxCount()
    {
        return mUnit.m_atk_speed_ext.m_MaxCount;
    }
    /// <summary>
    /// Hide, cooperate and activate flags and the summon value are stored on the unit without any
    /// side effects.
    /// </summary>
    public bool GetUnitHide()
    {
        return mUnit.m_UnitHide;
    }
    public void SetUnitHide(bool value)
    {
        mUnit.m_UnitHide = value;
    }

    public void SetCooperate(bool value)
    {
        mUnit.m_Cooperate = value;
    }
    public bool GetCooperate()
    {
        return mUnit.m_Cooperate;
    }

    public void SetActivate(bool value)
    {
        mUnit.m_activate = value;
    }
    public bool GetActivate()
    {
        return mUnit.m_activate;
    }

    public void SetSummon(int value)
    {
        mUnit.m_summon = value;
    }
    public int GetSummon()
    {
        return mUnit.m_summon;
    }
    //把人浮空
    public LevitateStruct GetLevitate()
    {
        // Levitation sub-fields: status, speed, the levitate value, harm, height and an effect
        // mode string. Only the status affects the queries here, through Unmovable, Suppress and
        // Aerially.
        return mUnit.m_levitateStruct_Info;
    }
    public bool GetLevitate_status()
    {
        return mUnit.m_levitateStruct_Info.m_levitate_status;
    }
    public int GetLevitate_move_speed_levitate()
    {
        return mUnit.m_levitateStruct_Info.m_move_speed_levitate;
    }
    public int GetLevitate_levitate()
    {
        return mUnit.m_levitateStruct_Info.m_levitate;
    }
    public int GetLevitate_move_harm_levitate()
    {
        return mUnit.m_levitateStruct_Info.m_move_harm_levitate;
    }
    public float GetLevitate_move_height_levitate()
    {
        return mUnit.m_levitateStruct_Info.m_move_height_levitate;
    }

    public void SetLevitate_status(bool status)
    {
        mUnit.m_levitateStruct_Info.m_levitate_status = status;
    }
    public void SetLevitate_move_speed_levitate(int value)
    {
        mUnit.m_levitateStruct_Info.m_move_speed_levitate = value;
    }
    public void SetLevitate_levitate(int value)
    {
        mUnit.m_levitateStruct_Info.m_levitate = value;
    }
    public void SetLevitate_move_harm_levitate(int value)
    {
        mUnit.m_levitateStruct_Info.m_move_harm_levitate = value;
    }
    public void SetLevitate_move_height_levitate(float value)
    {
        mUnit.m_levitateStruct_Info.m_move_height_levitate = value;
    }
    public void SetLevitate_effectMode_Opp(string valueStr)
    {
        mUnit.m_levitateStruct_Info.m_effectMode_Opp = valueStr;
    }
    public string GetLevitate_effectMode_Opp()
    {
        return mUnit.m_levitateStruct_Info.m_effectMode_Opp;
    }
    //  反击 parry
    public ParryStruct GetParryStruct()
    {
        // m_parry is read by UpdateHarmCount, which counts hits only when it is 0, and by
        // PhysicalEquation as m_parry * 100 / 10000. Only a negative result has an effect: -30
        // gives -0.3 and cuts a -100 hit to -70. m_parryValue is added to the raw physical offset.
        return mUnit.m_Parry_Info;
    }
    public void SetParryStruct_parry(int value)
    {
        mUnit.m_Parry_Info.m_parry = value;
    }
    //破绽 deadly 
    public DeadlyStruct GetDeadlyStruct()
    {
        // m_deadly is the number of remaining saves, and m_deadly_Value is the threshold that a
        // hit must exceed in UpdateDeadly.
        return mUnit.m_deadly_Info;
    }
    public void SetDeadlyStruct_Value(int value)
    {
        mUnit.m_deadly_Info.m_deadly_Value = value;
    }
    public void SetDeadlyStruct_Deadly(int value)
    {
        mUnit.m_deadly_Info.m_deadly = value;
    }

    /// <summary>
    /// Flat and percent discounts for physical and magic damage. In this class only the physical
    /// pair is read, by PhysicalEquation through UpdateDiscount_Harm.
    /// </summary>
    public Discount_harm_Struct GetDiscount_harm_StructStruct()
    {
        return mUnit.m_Discount_harm_Struct_Info;
    }
    public void SetDiscount_harm_StructStruct_Harm_0(int value)
    {
        mUnit.m_Discount_harm_Struct_Info.m_physicalHarmValue = value;
    }
    public void SetDiscount_harm_StructStruct_Harm_1(float value)
    {
        mUnit.m_Discount_harm_Struct_Info.m_PhysicalHarmPercent = value;
    }

    public void SetDiscount_magicHarmValue(int value)
    {
        mUnit.m_Discount_harm_Struct_Info.m_magicHarmValue = value;
    }
    public void SetDiscount_magicHarmPercent(float value)
    {
        mUnit.m_Discount_harm_Struct_Info.m_magicHarmPercent = value;
    }

    /// <summary>
    /// The total kill count is raised through SetStruckDownCount in UpdateStructDown.
    /// </summary>
    public int GetStruckDownCount()
    {
        return mUnit.m_struckDownCount;
    }

    /// <summary>
    /// Returns 0 for an unknown skill or when no kill has been recorded yet.
    /// </summary>
    public int GetSkillStruckDownCount(int sid)
    {
        int count = 0;
        if (mUnit.m_skillStruckDownCount != null && mUnit.m_skillStruckDownCount.ContainsKey(sid))
        {
            count = mUnit.m_skillStruckDownCount[sid];
        }

        return count;
    }

    /// <summary>
    /// Creates the per-skill kill dictionary on first use and replaces any earlier count for the
    /// same skill.
    /// </summary>
    public void SetSkillStruckDownCount(int sid, int killCount)
    {
        if(mUnit.m_skillStruckDownCount == null)
        {
            mUnit.m_skillStruckDownCount = new Dictionary<int, int>();
        }

        if (mUnit.m_skillStruckDownCount.ContainsKey(sid))
        {
            mUnit.m_skillStruckDownCount[sid] = killCount;
        }
        else
        {
            mUnit.m_skillStruckDownCount.Add(sid, killCount);
        }
    }

    public void ClearAllSkillStruckDownCount()
    {
        if (mUnit.m_skillStruckDownCount != null)
        {
            mUnit.m_skillStruckDownCount.Clear();
        }
    }

    /// <summary>
    /// Creates the dictionary on demand. An existing entry is copied out, updated and stored back;
    /// a new skill gets a fresh entry with both percentages.
    /// </summary>
    public void SetSkillDamageOffsetDic(int sid, float phyDamagePercent, float magicDamagePercent)
    {
        if(mUnit.mSkillDamageOffsetDic == null)
        {
            mUnit.mSkillDamageOffsetDic = new Dictionary<int, SkillDamageOffsetStruct>();
        }
        if(mUnit.mSkillDamageOffsetDic.ContainsKey(sid))
        {
            SkillDamageOffsetStruct sSkillDamageOffsetStruct = mUnit.mSkillDamageOffsetDic[sid];
            sSkillDamageOffsetStruct.phyDamagePercent = phyDamagePercent;
            sSkillDamageOffsetStruct.magicDamagePercent = magicDamagePercent;
            mUnit.mSkillDamageOffsetDic[sid] = sSkillDamageOffsetStruct;
        }
        else
        {
            SkillDamageOffsetStruct sSkillDamageOffsetStruct = new SkillDamageOffsetStruct();
            sSkillDamageOffsetStruct.phyDamagePercent = phyDamagePercent;
            sSkillDamageOffsetStruct.magicDamagePercent = magicDamagePercent;
            mUnit.mSkillDamageOffsetDic.Add(sid, sSkillDamageOffsetStruct);
        }
    }
    /// <summary>
    /// Creates the dictionary if needed, so callers always get a non-null dictionary.
    /// </summary>
    public Dictionary<int, SkillDamageOffsetStruct> GetSkillDamagetOffsetDic()
    {
        if(mUnit.mSkillDamageOffsetDic == null){
            mUnit.mSkillDamageOffsetDic = new Dictionary<int, SkillDamageOffsetStruct>();
        }
        return mUnit.mSkillDamageOffsetDic;
    }

    /// <summary>
    /// Accumulates a signed count per attribute id. Unlike the buff-type dictionaries below,
    /// entries are never removed here, even when they reach zero or less.
    /// </summary>
    public void UpdateATKAttributeModifyTimeDic(int targetAttributeID, int value)
    {
        if (mUnit.mATKAttributeModifyTimeDic == null)
        {
            mUnit.mATKAttributeModifyTimeDic = new Dictionary<int, int>();
        }
        if (mUnit.mATKAttributeModifyTimeDic.ContainsKey(targetAttributeID))
        {
            mUnit.mATKAttributeModifyTimeDic[targetAttributeID] = mUnit.mATKAttributeModifyTimeDic[targetAttributeID] + value;
        }
        else
        {
            mUnit.mATKAttributeModifyTimeDic.Add(targetAttributeID, value);
        }
    }

    /// <summary>
    /// Returns 0 for a missing dictionary or key.
    /// </summary>
    public int GeteATKAttributeModifyTimeDic(int targetAttributeID)
    {
        int value = 0;
        if (mUnit.mATKAttributeModifyTimeDic != null && mUnit.mATKAttributeModifyTimeDic.ContainsKey(targetAttributeID))
        {
            value = mUnit.mATKAttributeModifyTimeDic[targetAttributeID];
        }
        return value;
    }
    //对于被buf为X类型的单位 增加/减少 为读表表格的'目标属性ID'为Y的属性读表表格的'Y属性'值的Z% 
    // subclass ,subclass_value
    public void UpdatePSBPercentForBufFTypeDic(int targetAttributeType, int value)
    {
        // Adds value to the total for a type, then drops the entry once the total is zero or
        // below. A key that is present therefore always has a positive total: +10 then -10 removes
        // it, and a first call with -5 adds it and removes it at once.
        if (mUnit.mPSBPercentForBufFTypeDic == null)
        {
            mUnit.mPSBPercentForBufFTypeDic = new Dictionary<int, int>();
        }

        if (mUnit.mPSBPercentForBufFTypeDic.ContainsKey(targetAttributeType))
        {
            mUnit.mPSBPercentForBufFTypeDic[targetAttributeType] = mUnit.mPSBPercentForBufFTypeDic[targetAttributeType] + value;
        }
        else
        {
            mUnit.mPSBPercentForBufFTypeDic.Add(targetAttributeType, value);
        }
        // The ContainsKey test always passes here, because the key was just added or updated.
        if (mUnit.mPSBPercentForBufFTypeDic.ContainsKey(targetAttributeType) && mUnit.mPSBPercentForBufFTypeDic[targetAttributeType] <= 0)
        {
            mUnit.mPSBPercentForBufFTypeDic.Remove(targetAttributeType);
        }
    }

    public Dictionary<int, int> GetPSBPercentForBufFTypeDic()
    {
        return mUnit.mPSBPercentForBufFTypeDic;
    }

    //对于被buf为X类型的单位 增加 为读表表格的'目标属性ID'为Y的属性读表表格的'Z'值 因为加法是附加的一颗新的属性所以 设置Y属性值为0就可以

    public void UpdatePSBValueForBufFTypeDic(int targetAttributeType, int value)
    {
        // Same add-then-drop-at-zero rule as the percent dictionary, applied to flat values per
        // buff type.
        if (mUnit.mPSBValueForBuffTypeDic == null)
        {
            mUnit.mPSBValueForBuffTypeDic = new Dictionary<int, int>();
        }

        if (mUnit.mPSBValueForBuffTypeDic.ContainsKey(targetAttributeType))
        {
            mUnit.mPSBValueForBuffTypeDic[targetAttributeType] = mUnit.mPSBValueForBuffTypeDic[targetAttributeType] + value;
        }
        else
        {
            mUnit.mPSBValueForBuffTypeDic.Add(targetAttributeType, value);
        }
        if (mUnit.mPSBValueForBuffTypeDic.ContainsKey(targetAttributeType) && mUnit.mPSBValueForBuffTypeDic[targetAttributeType] <= 0)
        {
            mUnit.mPSBValueForBuffTypeDic.Remove(targetAttributeType);
        }
    }

    //对目标单位增加/减少 为读表表格的'a-目标属性ID'为b的属性读表表格的'c-目标属性'值的d%->'目标单位属性类型'
    // subclass ,subclass_value,target_attribute_Type,target_attribute_Value

    public Dictionary<int, int> GetBlindnessForBuffTypeDic()
    {
        return mUnit.mBlindnessForBuffTypeDic;
    }

    /// <summary>
    /// Same add-then-drop rule. UpdateDodgeCount treats every key present on the attacker as a buff
    /// type; if the attacker currently carries that buff, the hit is reported as a miss.
    /// </summary>
    public void UpdateBlindnessForBuffTypeDic(int targetAttributeType, int value)
    {
        if (mUnit.mBlindnessForBuffTypeDic == null)
        {
            mUnit.mBlindnessForBuffTypeDic = new Dictionary<int, int>();
        }

        if (mUnit.mBlindnessForBuffTypeDic.ContainsKey(targetAttributeType))
        {
            mUnit.mBlindnessForBuffTypeDic[targetAttributeType] = mUnit.mBlindnessForBuffTypeDic[targetAttributeType] + value;
        }
        else
        {
            mUnit.mBlindnessForBuffTypeDic.Add(targetAttributeType, value);
        }
        if (mUnit.mBlindnessForBuffTypeDic.ContainsKey(targetAttributeType) && mUnit.mBlindnessForBuffTypeDic[targetAttributeType] <= 0)
        {
            mUnit.mBlindnessForBuffTypeDic.Remove(targetAttributeType);
        }
    }

    public Dictionary<int, int> GetPSBValueForBuffTypeDic()
    {
        return mUnit.mPSBValueForBuffTypeDic;
    }

    //  被以外的技能击杀敌军数
    public void SetStruckDownCount(int value)
    {
        // Every call also raises EKillUnit with this unit, so UpdateStructDown produces one event
        // per kill.
        mUnit.m_struckDownCount = value;
        BattleEventsLister.Instance.NotifyEventsCallback(BattleEventsEnum.EKillUnit, mUnit);
    }

    /// <summary>
    /// Adds one per counted physical hit. UpdateHarmCount calls it only while m_parry is 0.
    /// </summary>
    public void UpdateHarm_Phy(CUnit victim)
    {
        mUnit.m_harm_phy += 1;
    }
    public int GetHarm_Phy()
    {
        return mUnit.m_harm_phy;
    }

    public void SetHarm_Phy(int value)
    {
        mUnit.m_harm_phy = value;
    }

    //  死亡前总共伤害
    public int GetHpReduce()
    {
        // Damage taken is stored as a negative running sum, added to by UpdateHpFluctuate.
        return mUnit.m_hp_reduce;
    }

    public void SetHpReduce(int value)
    {
        mUnit.m_hp_reduce = value;
    }

    //  当前总共伤害
    public int GetHpReduceTotal()
    {
        // UpdateHpFluctuate adds each damage amount here as well, so this total also grows more
        // negative with each hit.
        return mUnit.mHpReduceTotal;
    }

    public void SetHpReduceTotal(int value)
    {
        mUnit.mHpReduceTotal = value;
    }

    public void UpdateHpReduceTotal(int value)
    {
        mUnit.mHpReduceTotal += value;
    }

    //  buff触发计数器
    public int GetSkillFrequency()
    {
        // Trigger counter. Update adds a signed amount and Set replaces it.
        return mUnit.m_skillFrequency;
    }

    public void SetSkillFrequency(int value)
    {
        mUnit.m_skillFrequency = value;
    }

    public void UpdateSkillFrequency(int value)
    {
        mUnit.m_skillFrequency += value;
    }

    //  攻击次数计数器
    public int GetAttackCount()
    {
        // Attack counter, stored as given.
        return mUnit.m_attackCount;
    }

    public void SetAttackCount(int value)
    {
        mUnit.m_attackCount = value;
    }
    /// <summary>
    /// Damage taken per sender UID, filled by UpdateHpFluctuate with negative amounts. UID 0
    /// collects hits that have no sender. Clearing requires the dictionary to exist.
    /// </summary>
    public Dictionary<uint, int> GetHarmValueDic()
    {
        return mUnit.m_harmValueDic;
    }
    public void SetHarmValueDic_Clear()
    {
        mUnit.m_harmValueDic.Clear();
    }
    /// <summary>
    /// The extra defence against near and long attackers is added to the defence copy in
    /// UpdateDef_By_Warrior, according to the attacker's type.
    /// </summary>
    public int GetDef_Update_Near_Ext()
    {
        return mUnit.m_def_Update_Near_Ext;
    }
    public int GetDef_Update_Long_Ext()
    {
        return mUnit.m_def_Update_Long_Ext;
    }

    public void SetDef_Update_Near_Ext(int value)
    {
        mUnit.m_def_Update_Near_Ext = value;
    }
    public void SetDef_Update_Long_Ext(int value)
    {
        mUnit.m_def_Update_Long_Ext = value;
    }
    /// <summary>
    /// Adds offsetSp to the current updated speed through UpdateSpeed. For example, 3.5 with -1.0
    /// becomes 2.5.
    /// </summary>
    public void SetLevitate_Speed(float offsetSp, float maxSpeed)
    {
        UpdateSpeed(mUnit.m_Speed_Update + offsetSp);
    }

    /// <summary>
    /// Adds to both physical discount values rather than replacing them. A flat -5 followed by -3
    /// stores -8.
    /// </summary>
    public void SetDiscount_PhysicalHarm(int n_discount_harm_0, float n_discount_harm_1)
    {
        int discount_harm = GetDiscount_harm_StructStruct().m_physicalHarmValue + n_discount_harm_0;
        SetDiscount_harm_StructStruct_Harm_0(discount_harm);

        float discount_harm1 = GetDiscount_harm_StructStruct().m_PhysicalHarmPercent + n_discount_harm_1;
        SetDiscount_harm_StructStruct_Harm_1(discount_harm1);
    }

    /// <summary>
    /// Adjusts a negative damage value. Positive flat or percent inputs are set to zero, so only
    /// negative ones act, and any positive result is clamped to 0. Example with flat -20 and
    /// percent -0.1: a -100 hit becomes -100 + 10 + 20 = -70.
    /// </summary>
    private void UpdateDiscount_Harm(ref float hpOffsetTemp, int maxHp, float discount_harm, float discount_harm1)
    {
        if(discount_harm > 0)
        {
            discount_harm = 0;
        }
        if (discount_harm1 > 0)
        {
            discount_harm1 = 0;
        }

        // The flat part applies only when the hit is at least three times its size. With flat -20,
        // a -50 hit (50 < 60) drops the flat part and becomes -45.
        if (discount_harm != 0 && Mathf.Abs(hpOffsetTemp) < Mathf.Abs( discount_harm) * 3)
        {
            discount_harm = 0;
        }

        hpOffsetTemp = hpOffsetTemp + hpOffsetTemp * discount_harm1 - discount_harm;

        // A discount larger than the hit leaves zero damage instead of turning the hit into a
        // heal.
        if (hpOffsetTemp > 0)
        {
            hpOffsetTemp = 0;
        }
    }
    
    /// <summary>
    /// While saves remain, an offset that is not Real and whose absolute value exceeds both the
    /// threshold and current HP is cancelled to 0, and one save is used. For example, with 1 save,
    /// threshold 50 and HP 80, a -120 hit becomes 0, while a -70 hit is kept because 70 &lt; 80.
    /// </summary>
    private void UpdateDeadly(ref int hpOffset, Harm_Type harmType)
    {
        DeadlyStruct deadly = GetDeadlyStruct();
        if (deadly.m_deadly > 0)
        {
            if (Math.Abs(hpOffset) > Math.Abs(GetDeadlyStruct().m_deadly_Value) && Math.Abs(hpOffset) > mUnit.m_curHp && harmType != Harm_Type.Real)
            {
                int deadlyTemp = GetDeadlyStruct().m_deadly;
                --deadlyTemp;
                SetDeadlyStruct_Deadly(deadlyTemp);
                hpOffset = 0;
            }
        }
    }
    /// <summary>
    /// Changes only positive offsets. The receiver's corrections are combined with the healer's,
    /// and BattleAlgorithm.GetCureHp applies the formula; the result is truncated to int. With no
    /// sender, only the receiver's own corrections apply.
    /// </summary>
    private void UpdateCure(ref int hpOffset, double cureProCorrect, double cureValueCorrect, CUnit nUnit)
    {
        if (hpOffset > 0)
        {
            double m_cureProCorrect = cureProCorrect;
            double m_cureValue = cureValueCorrect;
            if (nUnit != null)
            {
                m_cureProCorrect = m_cureProCorrect * (1 + nUnit.GetAttributeManager().GetCureToProCorrect());
                m_cureValue = m_cureValue + nUnit.GetAttributeManager().GetCureToValueCorrect();
            }

            hpOffset = (int)(BattleAlgorithm.GetCureHp(hpOffset, m_cureProCorrect, m_cureValue));
        }
    }

    /// <summary>
    /// Absorbs a negative offset that is not Real, one shield at a time. Only the first entry in
    /// enumeration order is examined before the loop breaks, and the method then calls itself while
    /// damage remains. Each step either zeroes the offset or removes an entry, so the recursion
    /// ends.
    /// </summary>
    private void UpdateShield(ref int hpOffset, Harm_Type harmType)
    {
        Dictionary<string, Shield_Struct> mShieldDataDic = GetShieldRealDic();
        if (mShieldDataDic != null && mShieldDataDic.Count > 0 && hpOffset < 0 && harmType != Harm_Type.Real)
        {
            // The literal "null" means no entry is to be removed in this step.
            string key = "null";
            foreach (KeyValuePair<string, Shield_Struct> pair in mShieldDataDic)
            {
                if (pair.Value.mAttribute != null && pair.Value.m_shield_Value > 0)
                {
                    if (pair.Value.m_shield_Value > Math.Abs(hpOffset))
                    {
                        UpdateShieldRealDic(pair.Key, hpOffset);
                        hpOffset = 0;
                    }
                    else if (pair.Value.m_shield_Value == Math.Abs(hpOffset))
                    {
                        UpdateShieldRealDic(pair.Key, hpOffset);
                        hpOffset = 0;
                        key = pair.Key;
                    }
                    else
                    {
                        UpdateShieldRealDic(pair.Key, -pair.Value.m_shield_Value);
                        key = pair.Key;
                        hpOffset += pair.Value.m_shield_Value;
                    }
                }
                else
                {
                    key = pair.Key;
                }
                // For example, with shields of 30 then 50 and a -60 hit: the first shield is
                // emptied and removed leaving -30, then the second absorbs that and keeps 20. An
                // equal shield absorbs the whole hit and is removed; an entry with no attribute or
                // no amount is removed without absorbing anything.
                break;
            }
            // Removal happens after the loop has broken, so the dictionary is not changed while it
            // is being enumerated.
            if (!key.Equals("null"))
            {
                DeleteShieldRealDicByKey(key);
            }
            if (hpOffset < 0)
            {
                UpdateShield(ref hpOffset, harmType);
            }
        }
    }
    // hpOffset 是负数
    private void MagicEquation(ref int hpOffset, int nTypeS, float nAdditionalDamagePercent, float nArmorBreakValue, CUnit sender, CHero hero, int sid)
    {
        // Handles damage only; a heal passes through unchanged. The privilege coefficients for the
        // skill id are fetched first, and the defence is this unit's lord mdef. Camp 1 divides the
        // formula result by Menu.DefMul, other camps multiply it by Menu.AtkMul, and the float is
        // truncated toward zero.
        if (hpOffset < 0)
        {
            float magDamageCorrect = mUnit.GetAttributeManager().GetMagDamageCorrect();
            double n_intelligence = 0;
            float harmAdd = 0f;
            float harmReduce = 0f;
            // harmAdd and harmReduce start at 0, so skills outside the privileged id ranges get no
            // change. harmAdd is added to the extra damage percent and harmReduce is subtracted
            // from the magic correction.
            GetPrivilegeBuffMagicHarmCoefficient(sid, hero, ref harmAdd, ref harmReduce);
            if (hero != null)
            {
                n_intelligence = hero.GetLordStruct_Info().m_Intelligence;
            }
            // When both are given, the sender's intelligence replaces the hero's. The hero value
            // is used only when there is no sender.
            if (sender != null)
            {
                n_intelligence = sender.GetAttributeManager().GetLordStruct_Info().m_Intelligence;
            }
            double n_mdef = GetLordStruct_Info().m_mdef;
            float mFloat;
            if (GetCamp() == 1)
            {
                mFloat = (float)(BattleAlgorithm.GetMagicDamage(hpOffset, n_intelligence, n_mdef, nAdditionalDamagePercent + harmAdd, magDamageCorrect - harmReduce)) / Menu.DefMul;
            }
            else
            {
                mFloat = (float)(BattleAlgorithm.GetMagicDamage(hpOffset, n_intelligence, n_mdef, nAdditionalDamagePercent + harmAdd, magDamageCorrect - harmReduce)) * Menu.AtkMul;
            }
            hpOffset = (int)mFloat;
        }
    }

    // 加Hp
    private void RealAddHp(ref int hpOffset, int nTypeS, float nAdditionalDamagePercent, float nArmorBreakValue, CUnit sender, CHero hero)
    {
        // For Real type, only heals with a hero are changed. The heal is scaled by the hero's
        // intelligence through the magic formula with zero defence. Real damage passes unchanged
        // and is also skipped by the restraint, camp, shield and deadly steps.
        if (hpOffset > 0 && hero != null)
        {
            float magDamageCorrect = mUnit.GetAttributeManager().GetMagDamageCorrect();
            double n_intelligence = 0;
            double n_mdef = 0;
            n_intelligence = hero.GetLordStruct_Info().m_Intelligence;
            n_mdef = 0;
            float mFloat = (float)BattleAlgorithm.GetMagicDamage(hpOffset, n_intelligence, n_mdef, nAdditionalDamagePercent, magDamageCorrect);
            hpOffset = (int)mFloat;
        }
    }
    /// <summary>
    /// Long and near attackers add their own extra defence to the copy. Any other warrior type
    /// leaves it unchanged.
    /// </summary>
    private void UpdateDef_By_Warrior(ref int nDef, int nTypeSender)
    {
        switch ((WarriorType)nTypeSender)
        {
            case WarriorType.Long_Distance_Warrior:
                nDef = nDef + mUnit.m_def_Update_Long_Ext;
                break;
            case WarriorType.Near_Distance_Warrior:
                nDef = nDef + mUnit.m_def_Update_Near_Ext;
                break;
        }
    }
    //  物理伤害 用来减血的
    private void PhysicalEquation(ref int hpOffset, int nTypeS, float nAdditionalDamagePercent, float nArmorBreakValue, CUnit sender, CHero hero)
    {
        // Works on a copy of m_def_Update, so the range-specific extra never accumulates on the
        // unit.
        int def_Update = mUnit.m_def_Update;
        UpdateDef_By_Warrior(ref def_Update, nTypeS);
        if (hpOffset < 0)
        {
            UpdateHarmCount();
            // For damage only: the hit is counted first, then the flat parry value is added to the
            // raw hit. A value of 15 turns -100 into -85 before the formula runs.
            hpOffset += GetParryStruct().m_parryValue;
            double n_power = 0;
            float phyDamageCorrect = mUnit.GetAttributeManager().GetPhyDamageCorrect();
            if (hero != null)
            {
                n_power = hero.GetLordStruct_Info().m_power;
            }
            // As in the magic path, the sender's power replaces the hero's when both are present.
            if (sender != null)
            {
                n_power = sender.GetAttributeManager().GetLordStruct_Info().m_power;
            }
            double n_def = GetLordStruct_Info().m_def;
            float mFloat;
            if (GetCamp() == 1)
            {
                mFloat = (float)(BattleAlgorithm.GetPhysicalDamage(hpOffset, n_power, n_def, nAdditionalDamagePercent, phyDamageCorrect, def_Update, nArmorBreakValue)) / Menu.DefMul * 1;
            }
            else
            {
                mFloat = (float)(BattleAlgorithm.GetPhysicalDamage(hpOffset, n_power, n_def, nAdditionalDamagePercent, phyDamageCorrect, def_Update, nArmorBreakValue)) * Menu.AtkMul;
            }
            // 用百分比做的，负伤害做真伤
            float discount_harm = GetDiscount_harm_StructStruct().m_physicalHarmValue;
            // The percent discount and the parry percent go through UpdateDiscount_Harm one after
            // the other, so each reduction is applied to the already-reduced hit.
            float discount_harm1 = GetDiscount_harm_StructStruct().m_PhysicalHarmPercent;
            UpdateDiscount_Harm(ref mFloat, mUnit.m_maxHp, discount_harm, discount_harm1);

            //  反击
            float mParry = (float)GetParryStruct().m_parry * 100 / 10000;
            // The second pass has no flat part. The camp scaling has already been applied to
            // mFloat, and the result is truncated only at the end.
            UpdateDiscount_Harm(ref mFloat, mUnit.m_maxHp, 0, mParry);
            hpOffset = (int)mFloat;
        }
    }
    // 本方伤害加成，敌方伤害减免 gm道具
    private void GetPrivilegeBuffMagicHarmCoefficient(int sid, CHero sender, ref float harmAdd, ref float harmReduce)
    {
        // The test matches sids from 90000000 to 99999999 and from 70000000 to 79999999. For those
        // sids the add part needs hero and is skipped when it is null. For other sids both outputs keep
        // whatever the caller set.
        if ((sid / 10000000) * 10000000 == 90000000)
        {
            // The reduction is read for this unit's camp and the addition for the hero's camp. The
            // addition is skipped when the hero is null.
            if (sender != null)
            {
                harmAdd = BattlePrivilegeBuffManager.Instance.GetPrivailegeBuffValue(BattlePrivilegeBuffType.EArtifactHarmAdd, sender.GetCamp());
            }
            harmReduce = BattlePrivilegeBuffManager.Instance.GetPrivailegeBuffValue(BattlePrivilegeBuffType.EArtifactHarmReduce, GetCamp());

        }
        if ((sid / 10000000) * 10000000 == 70000000 && sender != null)
        {
            harmAdd = BattlePrivilegeBuffManager.Instance.GetPrivailegeBuffValue(BattlePrivilegeBuffType.EGodSkillHarmAdd, sender.GetCamp());
        }
    }
    /// <summary>
    /// Applies privilege values multiplicatively to an already computed magic hit, as offset * (1 +
    /// add - reduce); -200 with add 0.1 and reduce 0.3 gives -160. Only the first id range forces a
    /// minimum of 1 damage. A heal, a missing sender or battlefield, or a non-magic type returns
    /// early.
    /// </summary>
    private void UpdatePrivilegeBuffMagicHarm(int sid, ref int offset, CHero sender, Harm_Type type)
    {
        if (offset >= 0 || mUnit == null || sender == null || m_battleManager == null || m_battleManager.GetBattlefieldLodgic() == null || type != Harm_Type.Magic)
        {
            return;
        }

        if ((sid / 10000000) * 10000000 == 90000000)
        {
            float harmAdd = BattlePrivilegeBuffManager.Instance.GetPrivailegeBuffValue(BattlePrivilegeBuffType.EArtifactHarmAdd, sender.GetCamp());
            float harmReduce = BattlePrivilegeBuffManager.Instance.GetPrivailegeBuffValue(BattlePrivilegeBuffType.EArtifactHarmReduce, GetCamp());
            offset = (int)(offset * (1.0 + harmAdd - harmReduce));
            // A reduction at or above 1 + add would give zero or a positive value; -1 keeps it a
            // hit.
            if (offset >= 0)
            {
                offset = -1;
            }
        }
        if ((sid / 10000000) * 10000000 == 70000000)
        {
            float harmAdd = BattlePrivilegeBuffManager.Instance.GetPrivailegeBuffValue(BattlePrivilegeBuffType.EGodSkillHarmAdd, sender.GetCamp());
            offset = (int)(offset * (1.0 + harmAdd));
        }
    }
    /// <summary>
    /// Attacker-side restraint bonus, looked up first by the attacker's numbering and then by this
    /// unit's numbering. It adds that percent of the hit: -100 with 25 becomes -125. A negative
    /// percent reduces the hit, a result pushed above zero becomes -1, and any matching entry also
    /// plays the attacker's restraint effect.
    /// </summary>
    private void UpdateProfessionalRestraintHarm(ref int offset, CUnit sender, Harm_Type type)
    {
        if (offset >= 0 || mUnit == null || sender == null || m_battleManager == null || m_battleManager.GetBattlefieldLodgic() == null || type == Harm_Type.Real)
        {
            return;
        }

        Dictionary<int, Dictionary<int, float>> mDic = m_battleManager.GetBattlefieldLodgic().ProfessionalRestraintDic;
        if (mDic != null && mDic.ContainsKey(sender.GetAttributeManager().GetNumbering()))
        {
            Dictionary<int, float> mTemp = mDic[sender.GetAttributeManager().GetNumbering()];
            if (mTemp.ContainsKey(mUnit.GetAttributeManager().GetNumbering()))
            {
                float mFloat = mTemp[mUnit.GetAttributeManager().GetNumbering()];
                offset = offset + (int)(offset * mFloat / 100);
                if (offset > 0)
                {
                    offset = -1;
                }

                //显示效果
                sender.GetEffectManager().ShowProfessionalRestraintEffect();
            }
        }
    }
    /// <summary>
    /// Called on the attacker's manager with the victim as harmUnit, so mUnit here is the attacker.
    /// The table is keyed by the attacker's numbering, then the victim's, and the percent is
    /// subtracted: -100 with 20 becomes -80. Real damage is skipped.
    /// </summary>
    private void UpdateProfessionalBeRestraintHarm(ref int offset, CUnit harmUnit, Harm_Type type)
    {
        if (type == Harm_Type.Real)
        {
            return;
        }

        Dictionary<int, Dictionary<int, float>> mDic = m_battleManager.GetBattlefieldLodgic().ProfessionalBeRestraintDic;
        if (mDic != null && mDic.ContainsKey(mUnit.GetAttributeManager().GetNumbering()))
        {
            Dictionary<int, float> mTemp = mDic[mUnit.GetAttributeManager().GetNumbering()];
            if (mTemp.ContainsKey(harmUnit.GetAttributeManager().GetNumbering()))
            {
                float mFloat = mTemp[harmUnit.GetAttributeManager().GetNumbering()];
                offset = offset - (int)(offset * mFloat / 100);

                if (offset > 0)
                {
                    offset = -1;
                }
            }
        }
    }
    /// <summary>
    /// A camp-wide modifier from the battlefield. If this unit's camp is the marked camp, damage is
    /// cut by DamageReduction percent; if another, nonzero camp is marked, damage is raised by
    /// DamageAddition percent. For example, -200 with a reduction of 30 gives -140. Camp 0 means no
    /// modifier.
    /// </summary>
    private void UpdateDespicableHarm(ref int offset, CUnit sender, Harm_Type type)
    {
        if (offset >= 0 || mUnit == null || sender == null || m_battleManager == null || m_battleManager.GetBattlefieldLodgic() == null || type == Harm_Type.Real)
        {
            return;
        }

        int despicablecamp = m_battleManager.GetBattlefieldLodgic().DespicableCamp;
        if (despicablecamp == GetCamp())
        {
            float mFloat = m_battleManager.GetBattlefieldLodgic().DamageReduction;
            offset = offset - (int)(offset * mFloat / 100);
            if (offset > 0)
            {
                offset = -1;
            }
        }
        else if (despicablecamp != 0)
        {
            float mFloat = m_battleManager.GetBattlefieldLodgic().DamageAddition;
            offset = offset + (int)(offset * mFloat / 100);
            if (offset > 0)
            {
                offset = -1;
            }
        }
    }
    /// <summary>
    /// Main HP change entry point: hpOffset is negative for damage and positive for healing, and on
    /// return it holds the value that was applied. Steps run in a fixed order: type formula,
    /// buff-type percent, probability reduction, attacker and victim restraint, camp modifier,
    /// shields, deadly saves, cure scaling and leader doubling. Shields and saves therefore see the
    /// fully scaled hit.
    /// </summary>
    public void UpdateHp(float nArmorBreakValue, float _additionalDamagePercent_Mag, float additionalDamagePercent_Phy,
    ref int hpOffset, int maxHp, Harm_Type type, CUnit sender = null, CHero hero = null, CAmbush nAmbush = null, int sid = 0, int nTypeS = 0, SBuffType nDamageBuffType = SBuffType.Nothing
    )
    {
        // Once the fight is over, HP no longer changes, and reports and callbacks are skipped too.
        if (m_battleManager.GetBattlefieldLodgic().IsOverFight)
        {
            return;
        }

        if (mUnit.UnitIsDead())
        {
            return;
        }
        // The caller supplies max HP on every call, and the clamp in SetCurHp below uses this
        // value.
        mUnit.m_maxHp = maxHp;
        switch (type)
        {
            case Harm_Type.Real:
                RealAddHp(ref hpOffset, nTypeS, _additionalDamagePercent_Mag, nArmorBreakValue, sender, hero);
                break;
            case Harm_Type.Magic:
                MagicEquation(ref hpOffset, nTypeS, _additionalDamagePercent_Mag, nArmorBreakValue, sender, hero, sid);
                break;
            case Harm_Type.Physics:
                PhysicalEquation(ref hpOffset, nTypeS, additionalDamagePercent_Phy, nArmorBreakValue, sender, hero);
                break;
        }

        // Runs for every harm type, Real included, because it checks only the buff type and the
        // sign of the offset.
        BuffTypeDamagePercent(ref hpOffset, nDamageBuffType);
        mUnit.HarmReduceprobability(ref hpOffset);

        // The victim-side check runs on the attacker's manager, so the two restraint tables are
        // applied one after the other to the same offset.
        UpdateProfessionalRestraintHarm(ref hpOffset, sender, type);
        if (sender != null)
        {
            sender.GetAttributeManager().UpdateProfessionalBeRestraintHarm(ref hpOffset, mUnit, type);
        }

        UpdateDespicableHarm(ref hpOffset, sender, type);

        // Shields absorb before the deadly check, so saves compare only the damage that got
        // through against current HP.
        UpdateShield(ref hpOffset, type);
        UpdateDeadly(ref hpOffset, type);

        UpdateCure(ref hpOffset, GetCureProCorrect(), GetCureValueCorrect(), sender);
        // Heals double for a leader (leader 1 or more): +40 becomes +80. This doubling happens
        // after cure scaling.
        if (hpOffset > 0)
        {
            hpOffset = GetLeader() < 1 ? (hpOffset) : (hpOffset * 2);
        }

        int mHpReduce = 0;
        int mHpAdd = 0;
        int orgHP = mUnit.m_curHp;
        int old_curHp = mUnit.m_curHp;
        float _hpOffset = hpOffset;
        // A linked unit copies the resulting HP ratio, capped at full. For example, 60/100 with
        // -20 sets the shared unit to 40% of its own max.
        if (mUnit.m_sharedUnit != null)
        {
            float mRatio = Mathf.Min(mUnit.m_curHp + _hpOffset, mUnit.m_maxHp * 1.0f) / (mUnit.m_maxHp * 1.0f);
            mUnit.m_sharedUnit.m_curHp = (int)(mUnit.m_sharedUnit.m_maxHp * mRatio);
        }
        if (hpOffset < 0)
        {
            mHpReduce = hpOffset;
        }
        else if (hpOffset >= 0)
        {
            mHpAdd = hpOffset;
        }

        // The report amounts are taken before HP changes. A heal on a unit at exactly full HP
        // records 0, damage to a unit already at 0 or below records the negated previous HP, and a
        // hit larger than the remaining HP is otherwise recorded in full.
        if (mUnit.m_curHp >= mUnit.m_maxHp && hpOffset >= 0)
        {
            mHpAdd = mUnit.m_curHp - mUnit.m_maxHp;
        }
        else if (mUnit.m_curHp <= 0 && hpOffset < 0)
        {
            mHpReduce = -orgHP;
        }

        //  最后判断血量
        SetCurHp((int)(mUnit.m_curHp + _hpOffset));

        // 战报记统计
        mUnit.BFLogic.m_BattlefieldReports.UpdateHarmValue(hpOffset < 0 ? mHpReduce : mHpAdd, sender, hero, nAmbush);
        // The report calls take the recorded amounts, not the raw offset; UpdateHarmValue gets the
        // reduction for damage and the addition for heals.
        mUnit.BFLogic.m_BattlefieldReports.UpdateDefenseValue(mHpReduce, mUnit);
        mUnit.BFLogic.m_BattlefieldReports.UpdateSkillInfo_Camp(sid, mHpReduce, mHpAdd, sender, hero);

        // Passes the recorded amount, so a zero-amount heal takes the damage branch of
        // UpdateHpFluctuate.
        UpdateHpFluctuate(mUnit.m_curHp, mUnit.m_maxHp, hpOffset < 0 ? mHpReduce : mHpAdd, sender);

        // Callbacks get the final hpOffset after every adjustment, including any doubling for a
        // leader.
        DamageCallback(sid, hpOffset, sender, hero, nDamageBuffType);

        // Dead units return at the top of this method, so this branch runs only on the call that
        // takes HP to zero or below. Kill credit goes only to a living sender.
        if (mUnit.UnitIsDead() && sender != null && !sender.UnitIsDead())
        {
            UpdateFoeUnit(sender.GetAttributeManager().GetUID(), sender.GetAttributeManager().GetTID(), sender.GetAttributeManager().GetLeader(), sender.GetAttributeManager().GetCamp(), sid);

            UpdateStructDown(sender, mUnit, sid);
        }
        else if (mUnit.UnitIsDead())
        {
            UpdateFoeUnit(0, 0, 0, 0, sid);
        }

        // Death callbacks fire only on the change from positive HP to zero or below. They notify
        // the unit, the building manager and the battlefield with camp, race and position.
        if ((0 < old_curHp) && (mUnit.m_curHp <=0))
        {
            mUnit.UnitDeadCallback();
            m_battleManager.GetBattlefieldLodgic().m_BuildingManager.UnitDeadCallback(GetCamp());
            m_battleManager.GetBattlefieldLodgic().UnitDeadEvent(GetCamp(), GetRace(), mUnit.gameObject.transform.position);
        }

        // The log line appears when either the victim or the sender has damage display turned on.
        if (mUnit.m_IsShowDamage || (sender != null && sender.m_IsShowDamage))
        {
            Debug.Log("Hp offest=" + hpOffset + "--sid = " + sid + "---selfUID = " + GetUID());
        }
    }

    /// <summary>
    /// Both hero scripts, 1 and 2, hear about every change, heals included. The sender is notified
    /// only of damage.
    /// </summary>
    private void DamageCallback(int sid, int hpOffset, CUnit sender, CHero hero, SBuffType nDamageBuffType)
    {
        if (m_battleManager == null || m_battleManager.GetBattlefieldLodgic() == null)
        {
            return;
        }

        m_battleManager.GetBattlefieldLodgic().GetHeroScript(1).DamageCallback(sid, hpOffset, GetCamp(), sender, hero);
        m_battleManager.GetBattlefieldLodgic().GetHeroScript(2).DamageCallback(sid, hpOffset, GetCamp(), sender, hero);
        if (sender != null)
        {
            if (hpOffset < 0)
            {
                sender.DamageCallback(hpOffset, sid, mUnit, nDamageBuffType);
            }
        }
    }

    /// <summary>
    /// Scales damage by the fraction stored for its buff type. Subtracting a negative product means
    /// a positive fraction lessens damage: -100 with 0.2 gives -80, and with -0.5 gives -150. The
    /// damage dictionary must exist once a buff type is given.
    /// </summary>
    public void BuffTypeDamagePercent(ref int hpOffset, SBuffType nDamageBuffType)
    {
        if (nDamageBuffType == SBuffType.Nothing)
        {
            return;
        }
        if (hpOffset < 0 && mUnit.mBufTypeDamagePercentDic.ContainsKey(nDamageBuffType))
        {
            hpOffset -= (int)(hpOffset * mUnit.mBufTypeDamagePercentDic[nDamageBuffType]);
        }
    }

    /// <summary>
    /// Returns true when the hit misses. Only Harm-type infos can miss. An attacker carrying any
    /// buff type listed in its blindness dictionary forces a miss before the roll is compared.
    /// </summary>
    public bool UpdateDodgeCount(ref BattleFightInfo info)
    {
        // 如果是buf技能 不计算闪避
        if (info.type != BATTLEFIGHT_TYPE.Harm)
        {
            return false;
        }

        bool mBool = false;
        // The roll is drawn before the attacker lookup, so every Harm-type call draws a number
        // even when the blindness check decides the result.
        float mIsDodge = Util.Random(0f, 1f);

        // An attacker that is not found skips the blindness check but still gets the normal dodge
        // roll.
        CUnit sender = m_battleManager.GetBattlefieldLodgic().FindUnit_By_ID(info._uidS);
        if (sender != null)
        {
            //  闪避失效百分百  召唤
            Dictionary<int, int> mDic = sender.GetAttributeManager().GetBlindnessForBuffTypeDic();
            if (mDic != null)
            {
                foreach (KeyValuePair<int, int> pair in mDic)
                {
                    int mIndex = pair.Key;
                    if (sender.GetBufferManager().GetBuffType((SBuffType)mIndex))
                    {
                        mBool = true;
                        return mBool;
                    }
                }
            }
        }

        double miss = 0;
        // Warrior types other than long and near leave the miss chance at 0.
        switch ((WarriorType)info._uTypeS)
        {
            case WarriorType.Long_Distance_Warrior:
                miss = BattleAlgorithm.GetMissProbability(GetDodge_With_Long_Distance_Warrion(), info._hitRate, GetDodge_With_Long_Distance_Warrion_Mod(), info._hitRateCorrect);
                break;
            case WarriorType.Near_Distance_Warrior:
                miss = BattleAlgorithm.GetMissProbability(GetDodge_With_Near_Distance_Warrion(), info._hitRate, GetDodge_With_Near_Distance_Warrion_Mod(), info._hitRateCorrect);
                break;
        }

        // For example, with a miss chance of 0.25, a roll of 0.1 gives true (miss) and a roll of
        // 0.6 gives false.
        if (mIsDodge > miss)
        {
            mBool = false;
        }
        else
        {
            mBool = true;
        }
        return mBool;
    }
    /// <summary>
    /// Physical hits are counted only while m_parry is 0.
    /// </summary>
    public void UpdateHarmCount()
    {
        if (GetParryStruct().m_parry == 0)
        {
            UpdateHarm_Phy(mUnit);
        }
    }

    /// <summary>
    /// Credits the kill to the sender. The total count goes up by one and raises the kill event,
    /// the per-skill count goes up by one for a positive sid, and then the sender's own handler
    /// runs.
    /// </summary>
    public void UpdateStructDown(CUnit sender, CUnit victim, int sid = 0)
    {
        int struckDownCount = sender.GetAttributeManager().GetStruckDownCount();
        ++struckDownCount;
        sender.GetAttributeManager().SetStruckDownCount(struckDownCount);

        if (sid > 0)
        {
            int skillKillCount = sender.GetAttributeManager().GetSkillStruckDownCount(sid);
            sender.GetAttributeManager().SetSkillStruckDownCount(sid, skillKillCount + 1);
        }
        sender.UpdateStructDown(victim, sid);
    }
    //被近战攻击反击
    public void UpdateCounterattack(int hpOffset, CUnit nReceiver, CUnit nSender, WarriorType nTypeS)
    {
        // Only near attackers trigger the receiver's counterattack. Ranged and other types, and a
        // null sender, do nothing.
        if (nSender == null)
        {
            return;
        }
        if (nTypeS == WarriorType.Near_Distance_Warrior)
        {
            nReceiver.UpdateCounterattack(nSender);
        }
    }

    /// <summary>
    /// Forwards to the receiver with the attacker and its type. A null sender is ignored.
    /// </summary>
    public void UpdateHiterCallback(CUnit nReceiver, CUnit nSender, WarriorType nTypeS)
    {
        if (nSender == null)
        {
            return;
        }
        
        nReceiver.UpdateHiterCallback(nSender, nTypeS);
    }

    /// <summary>
    /// Splits by sign. Positive amounts add to m_hp_add. Zero and negative amounts go to
    /// m_hp_reduce, the running total, the injured callback and the per-sender dictionary under the
    /// sender's UID, or 0 when there is none. HpChangeCallback runs in both cases.
    /// </summary>
    public void UpdateHpFluctuate(int HpCur, int HpMax, int offsetHp, CUnit sender)
    {
        if (offsetHp > 0)
        {
            mUnit.m_hp_add += offsetHp;
        }
        else
        {
            mUnit.m_hp_reduce += offsetHp;
            UpdateHpReduceTotal(offsetHp);

            mUnit.InjuredCallback();

            uint senderUID = 0;
            if (sender == null)
            {
                senderUID = 0;
            }
            else
            {
                senderUID = sender.GetAttributeManager().GetUID();
            }

            UpdateDicValue(ref mUnit.m_harmValueDic, offsetHp, senderUID);
        }

        mUnit.HpChangeCallback();
    }

    //  更新两种技能计数器
    public void UpdateDicValue(ref Dictionary<uint, int> m_Dic, int value, uint key)
    {
        // Adds value to the key's running sum or creates it. A null dictionary is ignored.
        if (m_Dic != null)
        {
            if (m_Dic.ContainsKey(key))
            {
                m_Dic[key] = m_Dic[key] + value;
            }
            else
            {
                m_Dic.Add(key, value);
            }
        }
    }
    // 属性，持续时间检测插件   控制属性时间
    private void UpdateLifeTime()
    {
        // At -100 or below the countdown is off, and at exactly 0 nothing happens. A positive
        // value counts down by the frame time; once it drops below zero the unit's HP is set to 0
        // and the lifetime is parked at 0, so this fires once. For example, 0.01 left with a 0.016
        // s frame gives -0.006 and kills the unit.
        if (GetLifeTime() <= -100)
        {
            return;
        }

        if (GetLifeTime() > 0)
        {
            UpdateLifeTime(-Time.deltaTime);
            if (GetLifeTime() > -100 && GetLifeTime() < 0)
            {
                SetCurHp(0);
                SetLifeTime(0);
            }
        }
    }
    /// <summary>
    /// Casts the mode id to a WarriorID, reads that warrior's data and takes the skill at nIndex
    /// from its skill list. It then applies nValue to three probability entries of the initiative
    /// manager. An index outside the list throws.
    /// </summary>
    public void UpdateOneSkillProbability(int nValue, int nIndex)
    {
        WarriorID mWarriorID = (WarriorID)GetModeId();
        UnitInfo mData = BattleWarriorManager.Instance.GetWarriorData(mWarriorID);
        int mSkillId = mData._skillList[nIndex];
        mUnit.GetInitiativenessManager().UpdateCommonProbability(mSkillId, nValue);
        mUnit.GetInitiativenessManager().UpdateCommonAdditionProbability(mSkillId, nValue);
        mUnit.GetInitiativenessManager().UpdateSkillProbability(mSkillId, nValue);
    }

    /// <summary>
    /// Uses the provider manager cached in Awake or Start. It does nothing when no
    /// UnitNavMeshController is registered, and m_radius on the unit is not changed.
    /// </summary>
    public void UpdateUnitNavRadius(float nRadius)
    {
        UnitNavMeshController navMeshController = m_providerMgr.Get<UnitNavMeshController>();

        if (navMeshController != null)
        {
            navMeshController.Radius = nRadius;

        }
    }
}
