/*
 * Resets a pooled battle unit and loads its setup for a new fight. init first puts every combat
 * counter, flag and buff struct back to its starting value, clearing any dictionaries it already
 * has rather than replacing them. It then reads the unit's stage record by type id from the battle
 * manager's LB manager, which sets camp, type, deployment spot, base extras and aura damage
 * offsets. Next it settles the place id and activation state, and finally applies per-battle stats
 * and HP visibility from the UnitInfo. uninit is an empty virtual counterpart.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using BehaviorDesigner.Runtime;
using LuaInterface;
using DG.Tweening;
using CString = global::CString;
using LBS = global::LBStage;

/*
 * desc: 战斗单元，可以受击 放技能 移动
 */
namespace LuaFramework
{
    public partial class CunitBase : MonoBehaviour
    {
        /// <summary>
        /// Does nothing in this class; it is virtual so a subclass can override it.
        /// </summary>
        public virtual void uninit()
        {
            
        }

        /// <summary>
        /// Must run before the unit is used in a battle. tid is the key for both the stage lookup
        /// and the place-id fallback, and id becomes uID. When info is null, the whole per-battle
        /// block at the end is skipped, so those stats, rotation and HP visibility keep whatever
        /// values the previous use left. BattleManager.instance, its lbMgr and LevelLogic.instance
        /// must already exist, because they are read directly rather than through gameMgr.
        /// </summary>
        public virtual void init(uint tid, uint id, string name, int mid, string scripts,BattleManager gameMgr,UnitInfo info)
        {
            m_skipStatus = false;
            m_placeID = 0;
            tID = tid;
            uID = id;
            m_NameUnit = name;
            m_modeId = mid;
            m_script = scripts;
            m_attackDistance = 0.1f;
            m_arriveDistance = 0f;
            m_guardDistance = 0;
            m_Pause = false;
            m_lifeTime = -100.0f;
            m_atkExt = 0;
            m_atk = 0;

            m_acceleratedDir = Vector3.zero;
            m_accelerateCenter = Vector3.zero;
            m_acceleratedSpeed = 0.0f;
            m_acceleratedSpeedMax = 0.0f;
            m_acceleratedTimeDelay = 0.0f;
            m_dodge_With_Long_Distance_Warrion = 0.0f;
            m_dodge_With_Near_Distance_Warrion = 0.0f;
            m_dodge_With_Long_Distance_Warrion_Mod = 0.0f;
            m_dodge_With_Near_Distance_Warrion_Mod = 0.0f;

            m_levitateStruct_Info.m_move_speed_levitate = 0;
            m_levitateStruct_Info.m_levitate = 0;
            m_levitateStruct_Info.m_move_harm_levitate = 0;
            m_levitateStruct_Info.m_move_height_levitate = 0.0f;
            m_levitateStruct_Info.m_levitate_status = false;

            m_levitateStruct_Info.m_effectMode_Opp = null;
            
            m_assault = false;
            m_raid = false;
            m_binding = false;

            m_strikeTofly_Info.m_strikeTofly_isUp = false;
            m_strikeTofly_Info.m_strikeTofly = false;
            m_strikeTofly_Info.m_move_height_strikeTofly = 0.0f;

            // Clear-or-create keeps the same dictionary instance across reuses. The first call
            // allocates it, and later calls only empty it. The other dictionaries below follow the
            // same pattern.
            if (mShieldDataDic == null)
            {
                mShieldDataDic = new Dictionary<string, Shield_Struct>();
            }
            else
            {
                mShieldDataDic.Clear();
            }
            
            m_SupportUnit = false;
            m_BossTroop = false;
            m_attract = false;
            m_forbidden_magic = false;
            m_attackCount = 0;
            m_skillFrequency = 0;
            m_hp_reduce = 0;
            mHpReduceTotal = 0;
            m_hp_add = 0;
            m_harm_phy = 0;

            m_deadly_Info.m_deadly = 0;
            m_deadly_Info.m_deadly_Value = 0;
            
            m_Burn_Info.m_Layer = 0;
            m_Burn_Info.m_MaxLayer = 0;
            m_Burn_Info.m_Multiple = 0.0f;
            
            m_Strengthen_Flame.m_Strengthen_Flame_Status = false;
            m_Strengthen_Flame.m_Strengthen_Flame_Multiple_Near = 0;
            m_Strengthen_Flame.m_Strengthen_Flame_Multiple_Long = 0;
            m_Strengthen_Flame.m_BattleUid = 0;
            
            m_Parry_Info.m_parryValue = 0;
            m_Parry_Info.m_parry = 0;

            m_Discount_harm_Struct_Info.m_physicalHarmValue = 0;
            m_Discount_harm_Struct_Info.m_PhysicalHarmPercent = 0.0f;
            m_Discount_harm_Struct_Info.m_magicHarmPercent = 0.0f;
            m_Discount_harm_Struct_Info.m_magicHarmValue = 0;

            m_TipsyBuff.m_buffMaxLayers = 0;
            m_TipsyBuff.m_bufflayers = 0;
            m_TipsyBuff.m_tipsyStatus = false;
            
            m_ArmorBreakValue = 0;
            
            m_struckDownCount = 0;

            m_numbering = 0;

            m_AIScriptName = null;

            m_DamnationBuff.m_buffLayers = 0;
            // Unlike most counters reset here, this cap is set to a nonzero value (10). The tiger
            // and dwarf caps below are likewise 5 and 4.
            m_DamnationBuff.m_buffMaxLayers = 10;

            m_FocusBuff.m_buffLayers_1 = 0;
            m_FocusBuff.m_buffLayers_2 = 0;
            m_FocusBuff.m_buffLayers_3 = 0;
            
            m_Probability_Buff = 0;
            
            m_Feed_Info.m_buffLayers = 0;
            
            m_TigersHarmCountBuff.m_bufflayers = 0;
            m_TigersHarmCountBuff.m_buffMaxLayers = 5;

            m_DwarfHarmCount.m_bufflayers = 0;
            m_DwarfHarmCount.m_buffMaxLayers = 4;

            if (m_harmValueDic == null)
            {
                m_harmValueDic = new Dictionary<uint, int>();
            }
            else
            {
                m_harmValueDic.Clear();
            }

            m_LordStruct_Info.m_power = 0.0f;
            m_LordStruct_Info.m_def = 0.0f;
            m_LordStruct_Info.m_Intelligence = 0.0f;
            m_LordStruct_Info.m_mdef = 0.0f;
            
            m_baseHitRate = 0.0f;
            m_hitRate = 0.0f;
            m_hitRateMod = 0.0f;
            
            m_baseCritValue = 0.0f;
            m_critValue = 0.0f;
            m_antiriotValue = 0.0f;
            m_antiriotMod = 0.0f;
            m_critValue_Mod = 0.0f;
            m_critStatus = false;
            m_tenacity = 0.0f;
            m_tenacityBite = 0.0f;
            
            m_critHarm = 0.0f;
            m_critHarmExt = 0.0f;
           
            m_phyDamageCorrect = 0.0f;
            m_magDamageCorrect = 0.0f;
            
            cureProCorrect = 0.0f;
            cureValueCorrect = 0.0f;
            
            m_Morale = 0;

            //添加目标信息
            m_Foe_Unit._uid = 0;
            m_Foe_Unit._tid = 0;
            m_Foe_Unit._leader = 0;
            m_Foe_Unit._camp = 0;
            m_Foe_Unit._sid = 0;

            m_Invincible = false;
            m_UnitHide = false;//默认可见
            m_Sacrifice = false;
            m_dizziness = false;
            m_fear = false;
            m_Cooperate = false;
            m_activate = false;
            m_summon = 0;
            
            m_Crit_Common_Satisfy.m_Crit_Common_Satisfy = false;
            m_Crit_Common_Satisfy.m_Crit_Common_Satisfy_Count = 0;
            
            if (m_skillStruckDownCount != null)
            {
                m_skillStruckDownCount.Clear();
            }
            else
            {
                m_skillStruckDownCount = new Dictionary<int, int>();
            }

            m_atk_speed_ext.m_key = null;
            m_atk_speed_ext.m_count = 0;
            m_atk_speed_ext.m_MaxCount = 0;
            //TauntStruct
            m_TauntInfo.mIsTauntStatus = false;
            m_TauntInfo.mTauntTarget = null;
            
            if (mBufTypeDamagePercentDic != null)
            {
                mBufTypeDamagePercentDic.Clear();
            }
            else
            {
                mBufTypeDamagePercentDic = new Dictionary<SBuffType, float>();
            }
            //非战斗状态属性增益增强
            if (m_UidExtTypeBeforesAttributeDic != null)
            {
               m_UidExtTypeBeforesAttributeDic.Clear();
            }
            else
            {
                m_UidExtTypeBeforesAttributeDic = new Dictionary<int, int>();
            }
            
            if (mSkillDamageOffsetDic != null)
            {
                mSkillDamageOffsetDic.Clear();
            }
            else
            {
                mSkillDamageOffsetDic = new Dictionary<int, SkillDamageOffsetStruct>();
            }

            if (mATKAttributeModifyTimeDic != null)
            {
                mATKAttributeModifyTimeDic.Clear();
            }
            else
            {
                mATKAttributeModifyTimeDic = new Dictionary<int, int>();
            }

            if (mPSBPercentForBufFTypeDic != null)
            {
                mPSBPercentForBufFTypeDic.Clear();
            }
            else
            {
                mPSBPercentForBufFTypeDic = new Dictionary<int, int>();
            }
            
            if (mPSBValueForBuffTypeDic != null)
            {
                mPSBValueForBuffTypeDic.Clear();
            }
            else
            {
                mPSBValueForBuffTypeDic = new Dictionary<int, int>();
            }
            
            if (mBlindnessForBuffTypeDic != null)
            {
                mBlindnessForBuffTypeDic.Clear();
            }
            else
            {
                mBlindnessForBuffTypeDic = new Dictionary<int, int>();
            }

            m_serverSoliderID = 0;
            
            m_TroopCountUpdateDef = 0;
            m_TroopCountATKExt = 0;
            
            // The stage table comes from the singleton, not from the gameMgr argument, so both
            // must refer to a ready battle manager.
            LBManager lbMgr = BattleManager.instance.lbMgr;
            
            var temp = lbMgr.GetLBStage(tid);
   
            // With no stage record, none of the fields in this block are assigned, so they keep
            // the previous use's values. The exceptions are m_SupportUnit and m_BossTroop, which
            // stay false from the reset above, and m_placeID, which stays 0 and so triggers the
            // tzBattleMgr fallback.
            if (temp != null)
            {
                m_cureMod = temp.mCureMod;
                m_greatMod = temp.mGreatMod;
                m_hidden_Mod = temp.mHiddenMod;
                m_HiddenOpen = temp.iHiddenOpen;
                m_reject = temp.m_reject;
                m_war_attr_max_and_min = temp._war_attr_max_and_min;
                m_NameForShowHP = BattleManager.instance.ReturnFormCamp(m_NameUnit);

                m_Camp = temp.Camp;
                m_type = temp.type;
                m_soliderType = temp.solider_type;
                mDeploymentPos = new Vector3(temp.pos_x, 0, temp.pos_z);
                // Only x and z come from the record; y is sampled from the level's ground height
                // at that x/z point.
                mDeploymentPos.y = LevelLogic.instance.GetHightByPos(mDeploymentPos);

                m_placeType = temp._place_Type;
                
                //ext
                m_power_ext = temp.physical;
                m_magic_ext = temp.magic;
                m_def_ext = temp.def;
                m_mdef_ext = temp.mdef;

                
                //光环 存在 damageOffset
                var sT = temp.aura_id;
                if (sT != null)
                {
                    // aura_id is a '|'-separated list of skill ids, so "101|205" gives ids 101 and
                    // 205. A piece that is empty or not numeric makes int.Parse throw, which ends
                    // init at this point.
                    string[] sArray = sT.Split('|');
                    foreach (var VARIABLE in sArray)
                    {
                        int skillId = int.Parse(VARIABLE);
                        var temp_1 = lbMgr.GetskillArtData(skillId);
                        if (temp_1 == null)
                        {
                            // An aura skill with no art data is skipped; the remaining auras and
                            // the rest of init still run.
                            continue;
                        }

                        if (temp_1.buffId.Equals("") == false)
                        {
                            // Every aura uses the same key, so the offsets of all auras with a
                            // buffId add up. The parsed int is stored as a float percentage.
                            float auraOffset;
                            // TryGetValue leaves auraOffset at 0 when the key is absent, so the
                            // first aura starts from zero. Two auras with buffId "5" and "10" give
                            // 0+5 = 5, then 5+10 = 15.
                            mBufTypeDamagePercentDic.TryGetValue(SBuffType.SkillDamageOffsetBuf, out auraOffset);
                            mBufTypeDamagePercentDic[SBuffType.SkillDamageOffsetBuf] = auraOffset + int.Parse(temp_1.buffId);//区分下buf
                        }
                    }
                }

                // Only a stored value of exactly 1 counts as true; 0, 2 or any other value gives
                // false. The same holds for boss_troop.
                m_SupportUnit = (temp.support_unit == 1) ? true : false;
                m_BossTroop = (temp.boss_troop == 1) ? true : false;

                m_placeID = temp.place_id;
            }

            // Runs after the stage data is read, so it fires only when the record marked this unit
            // as a support unit.
            if (m_SupportUnit)
            {
                gameMgr.SetUnitStatus();
            }

            // Zero means the stage record was missing or gave no place, so the id is looked up by
            // type id instead.
            if (m_placeID == 0)
            {
                m_placeID = tzBattleMgr.instance.get_unit_placeId(tID);
            }
            // Read only after m_placeID has its final value, since activation is looked up per
            // place.
            m_activate = LevelLogic.instance.getActivateStatus(m_placeID);

            //Info
            if(info != null)
            {
                
                //战斗单位uid
                m_battleUnitId = info.battleUnitId;
                
                //属性
                basePhysicalHurt = info.basePhysicalHurt;
                baseMagicHurt = info.baseMagicHurt;
                
                baseEssence = info.baseEssence;
                baseMind = info.baseMind;
                baseSkill = info.baseSkill;
                
                baseDef = info.baseDef;
                baseMagicDef = info.baseMagicDef;
                
                //苦肉计生命
                dramaHp = info.dramaHp;
                
                //新武将内功系统是否存在可攻击目标、可阻挡目标
                isExitBlockTarget = false;
                // These three target-status flags are cleared together, so checks made in an
                // earlier battle do not carry over.
                isExitAttackTarget = false;
                hadInitExitTargetStatus = false;

                //角色默认设定朝向
                gameObject.transform.localEulerAngles = new Vector3(info.localRotationX, info.localRotationY, info.localRotationZ);

                //当前战场状态下的InfoUnit
                infoUnit = info;

                if(mGUIStatus != null)
                {
                    // Removes status entries left over from this object's earlier use.
                    mGUIStatus.StatusClear();
                }

                // This is only a default. If the run-time hide lookup below finds an entry, its
                // value replaces it.
                hideHp = info.hideHp;
                ShowHpByRunTimeOnBuf = false;

                // The lookup is keyed by info.sidyUid. When it returns an entry, hideHp and
                // ShowHpByRunTimeOnBuf both take its HideHpByRunTimeOnBuf value. For example,
                // info.hideHp = false with an entry holding true ends with both set to true; with
                // no entry, hideHp stays false and ShowHpByRunTimeOnBuf stays false.
                var siddy = gameMgr.m_BattleNeedPlayCtor.ReturnHideForRT(info.sidyUid);
                
                if (siddy != null)
                {
                    hideHp = siddy.HideHpByRunTimeOnBuf;
                    ShowHpByRunTimeOnBuf = siddy.HideHpByRunTimeOnBuf;
                }
                
                
                // Hiding turns off the sprite renderer and both HP and status GUI, not just the HP
                // bar. Nothing in init turns them back on when hideHp is false.
                if (hideHp == true)
                {
                    this.GetComponent<SpriteRenderer>().enabled = false;
                    mGUIHp.Visual = false;
                    mGUIStatus.Visual = false;
                }

                //新武将内功系统
                controlStatus = info.controlStatus;
                
                //独占式技能控制技能状态？
                DuZhanControlStatus = false;//默认全局为false
                // Drops any entry this uID left in the occupation-skill collection, so the camp
                // check that follows starts without it.
                ReturnOccupationSkill().Remove(uID);

                // Must come after the removal above, so the check sees the collection without this
                // unit's old entry.
                checkOccupationStatusByCamp( checkCamp);
            }
            
        }
        
    }

}
