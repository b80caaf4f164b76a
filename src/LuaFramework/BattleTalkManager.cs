/*
 * Shows speech bubbles above battle units when configured conditions are met during a fight.
 * InitCurBattleTlakInfo copies the talk entries for a talk id from BattleTalkConfigData and sorts
 * them by condition into a timed list and into dictionaries keyed by model id, remaining troop
 * count or skill id. Awake finds the parent BattleManager and registers one listener per battle
 * event type. Each listener looks up its own collection, picks the unit that speaks and consumes
 * the entry, and most of them unregister themselves once their data is null or empty, so the data
 * must be loaded before the first event of that type. Update fires the timed entries, and every
 * bubble is a UITalkController taken from a stack pool and pushed back by the callback passed to
 * SetTalkText.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

namespace LuaFramework
{
    public partial class BattleTalkManager :  MonoBehaviour
    {

        /// <summary>
        /// Listeners are set up here rather than in Start so they are registered before any battle
        /// event can be raised.
        /// </summary>
        private void Awake()
        {
            InitData();
        }

        // Use this for initialization
        void Start()
        {

        }

        /// <summary>
        /// Unregisters all five listeners, including those that may have unregistered themselves
        /// already, so the singleton BattleEventsLister holds no callback into this destroyed
        /// component.
        /// </summary>
        void OnDestroy()
        {
            BattleEventsLister.Instance.UnRegisterEventsCallback(BattleEventsEnum.EUnitHpChange, mUnitHpLister);
            BattleEventsLister.Instance.UnRegisterEventsCallback(BattleEventsEnum.ETroopDead, mRemainingTroopLister);
            BattleEventsLister.Instance.UnRegisterEventsCallback(BattleEventsEnum.EKillUnit, mKillUnitLister);
            BattleEventsLister.Instance.UnRegisterEventsCallback(BattleEventsEnum.EUnitUseSkill, mUnitUseSkillLister);
            BattleEventsLister.Instance.UnRegisterEventsCallback(BattleEventsEnum.EKillTroop, mUnitKillTroopLister);
        }
        // Update is called once per frame
        void Update()
        {

            // Nothing runs until the parent BattleManager and its battlefield logic exist.
            if (mBattleManager == null || mBattleManager.GetBattlefieldLodgic() == null)
            {
                return;
            }
            // The clock only runs while the fight is ready, started and not over, so _showTime
            // values count seconds of active fight rather than seconds since load.
            if (mBattleManager.GetBattlefieldLodgic().IsOverFight ||
                !mBattleManager.GetBattlefieldLodgic().ReadyFight_Bool || !mBattleManager.GetBattlefieldLodgic().StartFight_Bool)
            {
                return;
            }
            // Time is accumulated before the unit and data checks below, so a timed entry whose
            // time passes while no units exist fires on the first frame units appear.
            mCurTime += Time.deltaTime;
            if (mBattleManager.GetBattlefieldLodgic().GetBattleUnitMap() == null || mBattleManager.GetBattlefieldLodgic().GetBattleUnitMap().Count <= 0)
            {
                return;
            }
            if (mTimeBattleTalkDatas == null || mTimeBattleTalkDatas.Count <= 0)
            {
                return;
            }
            // At most one due entry is handled per frame, because of the break at the end of the
            // if. When several entries are due together, they fire on successive frames.
            for (int i = 0; i < mTimeBattleTalkDatas.Count; i++)
            {
                if (mCurTime >= mTimeBattleTalkDatas[i]._showTime)
                {
                    // The speaker is the first living unit whose model id equals _talkSoliderID
                    // and whose camp equals the entry's camp. If no unit matches, the entry is
                    // still consumed or rescheduled below, with no bubble shown.
                    foreach (KeyValuePair<uint, CUnit> unitKV in mBattleManager.GetBattlefieldLodgic().GetBattleUnitMap())
                    {
                        CUnit tmpUnit = unitKV.Value;
                        if (tmpUnit != null && !tmpUnit.UnitIsDead() && tmpUnit.m_modeId == mTimeBattleTalkDatas[i]._talkSoliderID && tmpUnit.GetAttributeManager().GetCamp() == mTimeBattleTalkDatas[i]._camp)
                        {
                            UITalkController uiTalkController = null;
                            // A unit that already shows a bubble reuses its controller, so each
                            // unit has at most one bubble at a time. Otherwise a controller is
                            // taken from the pool.
                            if (tmpUnit.mCurUITalkController != null)
                            {
                                uiTalkController = tmpUnit.mCurUITalkController;
                            }
                            else
                            {
                                uiTalkController = GetUiTaleController();
                            }
                            if (uiTalkController != null)
                            {
                                uiTalkController.gameObject.SetActive(true);
                                uiTalkController.SetTalkParent(tmpUnit.GetBind(ROLE_EFFECT_BIND.Head));
                                tmpUnit.mCurUITalkController = uiTalkController;
                                // The completion callback clears the unit's reference, detaches
                                // the controller from the head bind, hides it and returns it to
                                // the pool for reuse.
                                uiTalkController.SetTalkText(mTimeBattleTalkDatas[i]._talkeText, mTimeBattleTalkDatas[i]._talkDuration, () =>
                                {
                                    if (tmpUnit != null)
                                    {
                                        tmpUnit.mCurUITalkController = null;
                                    }

                                    uiTalkController.transform.parent = null;
                                    uiTalkController.gameObject.SetActive(false);
                                    mUITalkControllerPools.Push(uiTalkController);
                                });
                            }
                            break;
                        }
                    }
                    // Looping entries are rescheduled _param seconds later. For example, _showTime
                    // 10 and _param 5 fire at 10, 15, 20 and so on; non-looping entries are
                    // removed after one firing.
                    if (mTimeBattleTalkDatas[i]._loop > 0)
                    {
                        mTimeBattleTalkDatas[i]._showTime += mTimeBattleTalkDatas[i]._param;
                    }
                    else
                    {
                        mTimeBattleTalkDatas.RemoveAt(i);
                    }
                    // Leaving the loop here also keeps the RemoveAt above from shifting an element
                    // past the index.
                    break;
                }
            }
        }

        /// <summary>
        /// The BattleManager is read from the parent object; Update does nothing while it is null.
        /// </summary>
        void InitData()
        {
            mBattleManager = gameObject.transform.parent.GetComponent<BattleManager>();
            mCurTime = 0.0f;

            //add event lister
            SetUnitHpRatioLister();
            SetRemainingTroopsLister();
            SetKillUnitLister();
            SetUnitUseSkillLister();
            SetKillTroopLister();
        }

        /// <summary>
        /// Handles HP-change events for entries keyed by unit model id. _param is an HP percentage
        /// threshold, and an entry fires once the unit's HP falls to or below it.
        /// </summary>
        void SetUnitHpRatioLister()
        {
            mUnitHpLister = (unit) =>
            {
                if (mHpRatioBattleTalkDatas != null && mHpRatioBattleTalkDatas.ContainsKey(unit.m_modeId) && mHpRatioBattleTalkDatas[unit.m_modeId].Count > 0)
                {
                    if (unit != null && !unit.UnitIsDead())
                    {
                        float curHpratio = 0.0f;
                        // HP as a percentage of max HP. For example, 30 current of 120 max gives
                        // 25.0, which fires an entry with _param 30 but not one with _param 20.
                        curHpratio = ((unit.GetAttributeManager().GetCurHp() * 1.0f) / (unit.GetAttributeManager().GetMaxHp() * 1.0f)) * 100.0f;
                        // Only the first entry that meets both the threshold and the camp is shown
                        // and removed per event. Further entries that qualify fire on later HP
                        // changes.
                        for(int i = 0; i < mHpRatioBattleTalkDatas[unit.m_modeId].Count; i++)
                        {
                            if (curHpratio <= mHpRatioBattleTalkDatas[unit.m_modeId][i]._param) 
                            {
                                if (unit.GetAttributeManager().GetCamp() == mHpRatioBattleTalkDatas[unit.m_modeId][i]._camp) 
                                {
                                    UITalkController uiTalkController = null;
                                    if (unit.mCurUITalkController != null) 
                                    {
                                        uiTalkController = unit.mCurUITalkController;
                                    }
                                    else 
                                    {
                                        uiTalkController = GetUiTaleController();
                                    }
                                    if (uiTalkController != null)
                                    {
                                        uiTalkController.gameObject.SetActive(true);
                                        uiTalkController.SetTalkParent(unit.GetBind(ROLE_EFFECT_BIND.Head));
                                        unit.mCurUITalkController = uiTalkController;
                                        uiTalkController.SetTalkText(mHpRatioBattleTalkDatas[unit.m_modeId][i]._talkeText, mHpRatioBattleTalkDatas[unit.m_modeId][i]._talkDuration, () =>
                                        {
                                            if (unit != null)
                                            {
                                                unit.mCurUITalkController = null;
                                            }

                                            uiTalkController.transform.parent = null;
                                            uiTalkController.gameObject.SetActive(false);
                                            mUITalkControllerPools.Push(uiTalkController);
                                        });
                                    }
                                    mHpRatioBattleTalkDatas[unit.m_modeId].RemoveAt(i);
                                    break;
                                }
                            }
                        }
                    }
                    // A model id with no entries left is removed, which lets the check below
                    // notice when every HP entry has been used.
                    if (mHpRatioBattleTalkDatas[unit.m_modeId].Count <= 0) 
                    {
                        mHpRatioBattleTalkDatas.Remove(unit.m_modeId);
                    }
                }

                // Once no HP entries remain, the listener removes itself, so further HP events
                // cost nothing. This also happens on the first event if no data was loaded.
                if (mHpRatioBattleTalkDatas == null || mHpRatioBattleTalkDatas.Count <= 0)
                {
                    BattleEventsLister.Instance.UnRegisterEventsCallback(BattleEventsEnum.EUnitHpChange, mUnitHpLister);
                }
            };
            BattleEventsLister.Instance.RegisterEventsCallback(BattleEventsEnum.EUnitHpChange, mUnitHpLister);

        }

        /// <summary>
        /// Handles troop-death events, whose argument is matched against entries keyed by
        /// (int)_param, the remaining troop count.
        /// </summary>
        public void SetRemainingTroopsLister()
        {
            mRemainingTroopLister = (count) =>
            {
                if (mRemainingTroopsTalkDatas != null && mRemainingTroopsTalkDatas.ContainsKey((int)count) && mRemainingTroopsTalkDatas[(int)count].Count > 0)
                {
                    // Unlike the other listeners, every entry in the bucket is tried on one event.
                    // Each one is spoken by the first living unit that matches its model id and
                    // camp.
                    for(int i = 0; i < mRemainingTroopsTalkDatas[(int)count].Count; i++) 
                    {
                        if (mBattleManager.GetBattlefieldLodgic().GetBattleUnitMap() != null && mBattleManager.GetBattlefieldLodgic().GetBattleUnitMap().Count > 0)
                        {
                            foreach (KeyValuePair<uint, CUnit> unitKV in mBattleManager.GetBattlefieldLodgic().GetBattleUnitMap())
                            {
                                CUnit tmpUnit = unitKV.Value;
                                if (tmpUnit != null && !tmpUnit.UnitIsDead() && tmpUnit.m_modeId == mRemainingTroopsTalkDatas[(int)count][i]._talkSoliderID && tmpUnit.GetAttributeManager().GetCamp() == mRemainingTroopsTalkDatas[(int)count][i]._camp)
                                {
                                    UITalkController uiTalkController = null;
                                    if (tmpUnit.mCurUITalkController != null)
                                    {
                                        uiTalkController = tmpUnit.mCurUITalkController;
                                    }
                                    else
                                    {
                                        uiTalkController = GetUiTaleController();
                                    }
                                    if (uiTalkController != null)
                                    {
                                        uiTalkController.gameObject.SetActive(true);
                                        uiTalkController.SetTalkParent(tmpUnit.GetBind(ROLE_EFFECT_BIND.Head));
                                        tmpUnit.mCurUITalkController = uiTalkController;
                                        uiTalkController.SetTalkText(mRemainingTroopsTalkDatas[(int)count][i]._talkeText, mRemainingTroopsTalkDatas[(int)count][i]._talkDuration, () =>
                                        {
                                            if (tmpUnit != null)
                                            {
                                                tmpUnit.mCurUITalkController = null;
                                            }

                                            uiTalkController.transform.parent = null;
                                            uiTalkController.gameObject.SetActive(false);
                                            mUITalkControllerPools.Push(uiTalkController);
                                        });
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    // The whole bucket is dropped after one event, whether or not any unit was
                    // found to speak, so each remaining-count entry gets exactly one chance.
                    mRemainingTroopsTalkDatas.Remove((int)count);
                }

                // Unregisters once all remaining-troop buckets are used up or none were loaded.
                if (mRemainingTroopsTalkDatas == null || mRemainingTroopsTalkDatas.Count <= 0) 
                {
                    BattleEventsLister.Instance.UnRegisterEventsCallback(BattleEventsEnum.ETroopDead, mRemainingTroopLister);
                }
            };
            BattleEventsLister.Instance.RegisterEventsCallback(BattleEventsEnum.ETroopDead, mRemainingTroopLister);

        }

        /// <summary>
        /// Handles unit-kill events for entries keyed by model id. An entry fires when the unit's
        /// struck-down count equals _param exactly.
        /// </summary>
        public void SetKillUnitLister()
        {
            mKillUnitLister = (unit) =>
            {
                if (mKillUnitTalkDatas != null && mKillUnitTalkDatas.ContainsKey(unit.m_modeId) && mKillUnitTalkDatas[unit.m_modeId].Count > 0)
                {
                    if (unit != null && !unit.UnitIsDead()) 
                    {
                        for (int i = 0; i < mKillUnitTalkDatas[unit.m_modeId].Count; i++)
                        {
                            // Exact equality means an entry can only fire on the event where the
                            // count reaches _param. If that event is missed, for example because
                            // the camp differs, the entry never fires.
                            if (unit.GetAttributeManager().GetStruckDownCount() == mKillUnitTalkDatas[unit.m_modeId][i]._param)
                            {
                                if (unit.GetAttributeManager().GetCamp() == mKillUnitTalkDatas[unit.m_modeId][i]._camp)
                                {
                                    UITalkController uiTalkController = null;
                                    if (unit.mCurUITalkController != null)
                                    {
                                        uiTalkController = unit.mCurUITalkController;
                                    }
                                    else
                                    {
                                        uiTalkController = GetUiTaleController();
                                    }
                                    if (uiTalkController != null)
                                    {
                                        uiTalkController.gameObject.SetActive(true);
                                        unit.mCurUITalkController = uiTalkController;
                                        uiTalkController.SetTalkParent(unit.GetBind(ROLE_EFFECT_BIND.Head));
                                        unit.mCurUITalkController = uiTalkController;
                                        uiTalkController.SetTalkText(mKillUnitTalkDatas[unit.m_modeId][i]._talkeText, mKillUnitTalkDatas[unit.m_modeId][i]._talkDuration, () =>
                                        {
                                            if (unit != null)
                                            {
                                                unit.mCurUITalkController = null;
                                            }

                                            uiTalkController.transform.parent = null;
                                            uiTalkController.gameObject.SetActive(false);
                                            mUITalkControllerPools.Push(uiTalkController);
                                        });
                                    }
                                    // Only the first matching entry is shown and removed per
                                    // event.
                                    mKillUnitTalkDatas[unit.m_modeId].RemoveAt(i);
                                    break;
                                }
                            }
                        }
                    }
                    // Drops the model id once its list is empty, so the emptiness check below can
                    // eventually unregister the listener.
                    if (mKillUnitTalkDatas == null || mKillUnitTalkDatas[unit.m_modeId].Count <= 0)
                    {
                        mKillUnitTalkDatas.Remove(unit.m_modeId);
                    }
                }

                if (mKillUnitTalkDatas == null || mKillUnitTalkDatas.Count <= 0)
                {
                    BattleEventsLister.Instance.UnRegisterEventsCallback(BattleEventsEnum.EKillUnit, mKillUnitLister);
                }
            };
            BattleEventsLister.Instance.RegisterEventsCallback(BattleEventsEnum.EKillUnit, mKillUnitLister);
        }

        /// <summary>
        /// Handles troop-kill events for entries keyed by model id. _param counts how many further
        /// kills to skip before the talk is shown.
        /// </summary>
        public void SetKillTroopLister() 
        {
            mUnitKillTroopLister = (unit) =>
            {
                if (mUnitKillTroopTalkDatas != null && mUnitKillTroopTalkDatas.ContainsKey(unit.m_modeId) && mUnitKillTroopTalkDatas[unit.m_modeId].Count > 0)
                {
                    if (unit != null && !unit.UnitIsDead())
                    {
                        for (int i = 0; i < mUnitKillTroopTalkDatas[unit.m_modeId].Count; i++)
                        {
                            if (unit.GetAttributeManager().GetCamp() == mUnitKillTroopTalkDatas[unit.m_modeId][i]._camp)
                            {
                                // For each entry of the unit's camp, a zero _param shows and
                                // removes the entry and stops; a non-zero one is decremented. For
                                // example, an entry with _param 2 becomes 1, then 0, and is shown
                                // on the third kill event.
                                if (mUnitKillTroopTalkDatas[unit.m_modeId][i]._param == 0)
                                {
                                    UITalkController uiTalkController = null;
                                    if (unit.mCurUITalkController != null)
                                    {
                                        uiTalkController = unit.mCurUITalkController;
                                    }
                                    else
                                    {
                                        uiTalkController = GetUiTaleController();
                                    }
                                    if (uiTalkController != null)
                                    {
                                        uiTalkController.gameObject.SetActive(true);
                                        unit.mCurUITalkController = uiTalkController;
                                        uiTalkController.SetTalkParent(unit.GetBind(ROLE_EFFECT_BIND.Head));
                                        unit.mCurUITalkController = uiTalkController;
                                        uiTalkController.SetTalkText(mUnitKillTroopTalkDatas[unit.m_modeId][i]._talkeText, mUnitKillTroopTalkDatas[unit.m_modeId][i]._talkDuration, () =>
                                        {
                                            if (unit != null)
                                            {
                                                unit.mCurUITalkController = null;
                                            }

                                            uiTalkController.transform.parent = null;
                                            uiTalkController.gameObject.SetActive(false);
                                            mUITalkControllerPools.Push(uiTalkController);
                                        });
                                    }
                                    mUnitKillTroopTalkDatas[unit.m_modeId].RemoveAt(i);
                                    break;
                                }
                                else
                                {
                                    // This modifies the per-battle copy made in
                                    // InitCurBattleTlakInfo, not the config entry.
                                    mUnitKillTroopTalkDatas[unit.m_modeId][i]._param--;
                                }
                            }
                        }
                    }
                    // Removes the model id once all its entries have been shown.
                    if (mUnitKillTroopTalkDatas == null || mUnitKillTroopTalkDatas[unit.m_modeId].Count <= 0)
                    {
                        mUnitKillTroopTalkDatas.Remove(unit.m_modeId);
                    }
                }

                // Unregisters once no troop-kill entries remain or none were loaded.
                if (mUnitKillTroopTalkDatas == null || mUnitKillTroopTalkDatas.Count <= 0)
                {
                    BattleEventsLister.Instance.UnRegisterEventsCallback(BattleEventsEnum.EKillTroop, mUnitKillTroopLister);
                }
            };
            BattleEventsLister.Instance.RegisterEventsCallback(BattleEventsEnum.EKillTroop, mUnitKillTroopLister);
        }

        /// <summary>
        /// Handles skill-use events, keyed only by skill id. The speaker is the unit that used the
        /// skill, with no model or camp filter, and entries are never removed, so the same talk
        /// repeats on every use.
        /// </summary>
        public void SetUnitUseSkillLister()
        {
            mUnitUseSkillLister = (unit, skillid) =>
            {
                if (mUnitUseSkillTalkDatas != null && mUnitUseSkillTalkDatas.ContainsKey(skillid))
                {
                    // The talk is shown after the entry's _delayTime by a coroutine on this
                    // component.
                    StartCoroutine(ShowUITalkControllerIE(mUnitUseSkillTalkDatas[skillid]._delayTime, unit, mUnitUseSkillTalkDatas[skillid]._talkeText,
                        mUnitUseSkillTalkDatas[skillid]._talkDuration));
                }
            };
            BattleEventsLister.Instance.RegisterEventsCallback(BattleEventsEnum.EUnitUseSkill, mUnitUseSkillLister);
        }

        /// <summary>
        /// Waits for the delay and then shows the bubble on the given unit, unless the unit is null
        /// or has died in the meantime.
        /// </summary>
        IEnumerator ShowUITalkControllerIE(float delay, CUnit unit, string textStr, float duration) 
        {
            yield return Yielders.GetWaitForSeconds(delay);
            if (unit != null && !unit.UnitIsDead())
            {
                UITalkController uiTalkController = null;
                if (unit.mCurUITalkController != null)
                {
                    uiTalkController = unit.mCurUITalkController;
                }
                else
                {
                    uiTalkController = GetUiTaleController();
                }
                if (uiTalkController != null)
                {
                    uiTalkController.gameObject.SetActive(true);
                    unit.mCurUITalkController = uiTalkController;
                    uiTalkController.SetTalkParent(unit.GetBind(ROLE_EFFECT_BIND.Head));
                    uiTalkController.SetTalkText(textStr, duration, () =>
                    {
                        if (unit != null)
                        {
                            unit.mCurUITalkController = null;
                        }

                        uiTalkController.transform.parent = null;
                        uiTalkController.gameObject.SetActive(false);
                        mUITalkControllerPools.Push(uiTalkController);
                    });
                }
            }
        }


        /// <summary>
        /// Loads the talk entries for talkID into this component's collections; ids of zero or
        /// below are ignored. It appends to any collections already filled, and it must run before
        /// the first event of each kind, because a listener with no data unregisters itself.
        /// </summary>
        public void InitCurBattleTlakInfo(int talkID)
        {
            if (talkID <= 0)
            {
                return;
            }
            // Makes sure the config for this talk id is loaded before it is read from
            // mAllBattleTalkDataDic.
            BattleTalkConfigData.Instance.InitTalkDataConfig(talkID);
            if (BattleTalkConfigData.Instance.mAllBattleTalkDataDic == null || !BattleTalkConfigData.Instance.mAllBattleTalkDataDic.ContainsKey(talkID) || BattleTalkConfigData.Instance.mAllBattleTalkDataDic[talkID].Count <= 0) 
            {
                return;
            }
            foreach (BattleTalkData btd in BattleTalkConfigData.Instance.mAllBattleTalkDataDic[talkID])
            {
                // Each entry is copied because the listeners and Update change and remove entries;
                // working on copies leaves the config entries untouched for later battles.
                BattleTalkData tmpBattleTalkData = new BattleTalkData();
                tmpBattleTalkData._talkSoliderID = btd._talkSoliderID;
                tmpBattleTalkData._talkID = btd._talkID;
                tmpBattleTalkData._talkeText = btd._talkeText;
                tmpBattleTalkData._talkDuration = btd._talkDuration;
                tmpBattleTalkData._showTime = btd._showTime;
                tmpBattleTalkData._condition = btd._condition;
                tmpBattleTalkData._param = btd._param;
                tmpBattleTalkData._camp = btd._camp;
                tmpBattleTalkData._loop = btd._loop;
                tmpBattleTalkData._delayTime = btd._delayTime;
                tmpBattleTalkData._soliderTalkid = btd._soliderTalkid;
                // ETimeStamp entries go into one flat list that Update scans in order.
                if (tmpBattleTalkData._condition == ETalkCondition.ETimeStamp)
                {
                    if (mTimeBattleTalkDatas == null)
                    {
                        mTimeBattleTalkDatas = new List<BattleTalkData>();
                    }
                    mTimeBattleTalkDatas.Add(tmpBattleTalkData);
                }
                else if (tmpBattleTalkData._condition == ETalkCondition.EUnitHpRatio)
                {
                    if (mHpRatioBattleTalkDatas == null)
                    {
                        mHpRatioBattleTalkDatas = new Dictionary<int, List<BattleTalkData>>();
                    }
                    if (mHpRatioBattleTalkDatas.ContainsKey(tmpBattleTalkData._talkSoliderID))
                    {
                        mHpRatioBattleTalkDatas[tmpBattleTalkData._talkSoliderID].Add(tmpBattleTalkData);
                    }
                    else
                    {
                        List<BattleTalkData> tmpList = new List<BattleTalkData>();
                        tmpList.Add(tmpBattleTalkData);
                        mHpRatioBattleTalkDatas.Add(tmpBattleTalkData._talkSoliderID, tmpList);
                    }
                }
                else if (tmpBattleTalkData._condition == ETalkCondition.ERemainingTroops)
                {
                    if (mRemainingTroopsTalkDatas == null)
                    {
                        mRemainingTroopsTalkDatas = new Dictionary<int, List<BattleTalkData>>();
                    }
                    if (mRemainingTroopsTalkDatas.ContainsKey((int)tmpBattleTalkData._param))
                    {
                        mRemainingTroopsTalkDatas[(int)tmpBattleTalkData._param].Add(tmpBattleTalkData);
                    }
                    else
                    {
                        List<BattleTalkData> tmpList = new List<BattleTalkData>();
                        tmpList.Add(tmpBattleTalkData);
                        mRemainingTroopsTalkDatas.Add((int)tmpBattleTalkData._param, tmpList);
                    }
                }
                else if (tmpBattleTalkData._condition == ETalkCondition.EKillUnit)
                {
                    if (mKillUnitTalkDatas == null)
                    {
                        mKillUnitTalkDatas = new Dictionary<int, List<BattleTalkData>>();
                    }
                    if (mKillUnitTalkDatas.ContainsKey(tmpBattleTalkData._talkSoliderID))
                    {
                        mKillUnitTalkDatas[tmpBattleTalkData._talkSoliderID].Add(tmpBattleTalkData);
                    }
                    else
                    {
                        List<BattleTalkData> tmpList = new List<BattleTalkData>();
                        tmpList.Add(tmpBattleTalkData);
                        mKillUnitTalkDatas.Add(tmpBattleTalkData._talkSoliderID, tmpList);
                    }
                }
                else if (tmpBattleTalkData._condition == ETalkCondition.EUnitUseSkill)
                {
                    if (tmpBattleTalkData._soliderTalkid != 0) 
                    {
                        BattleTalkConfigData.Instance.InitSoliderTalkDataConfig(tmpBattleTalkData._soliderTalkid);
                        if (BattleTalkConfigData.Instance.mAllSkillTalkDataDic != null && BattleTalkConfigData.Instance.mAllSkillTalkDataDic.ContainsKey(tmpBattleTalkData._soliderTalkid)
                            && BattleTalkConfigData.Instance.mAllSkillTalkDataDic[tmpBattleTalkData._soliderTalkid].Count > 0)
                        {
                            if (mUnitUseSkillTalkDatas == null)
                            {
                                mUnitUseSkillTalkDatas = new Dictionary<int, BattleTalkData>();
                            }
                            // The continue below skips to the next config entry, not the next
                            // skill talk.
                            List<BattleTalkData> tmpSkillTalkDataList = BattleTalkConfigData.Instance.mAllSkillTalkDataDic[tmpBattleTalkData._soliderTalkid];
                            if (tmpSkillTalkDataList == null)
                            {
                                continue;
                            }
                            // Text, skill id and delay come from the skill talk row; every other
                            // field comes from the battle talk entry.
                            for(int i = 0; i < tmpSkillTalkDataList.Count; i++) 
                            {
                                BattleTalkData soliderTalkData = new BattleTalkData();
                                soliderTalkData._talkSoliderID = btd._talkSoliderID;
                                soliderTalkData._talkID = btd._talkID;
                                soliderTalkData._talkDuration = btd._talkDuration;
                                soliderTalkData._showTime = btd._showTime;
                                soliderTalkData._condition = btd._condition;
                                soliderTalkData._param = btd._param;
                                soliderTalkData._camp = btd._camp;
                                soliderTalkData._loop = btd._loop;
                                soliderTalkData._soliderTalkid = btd._soliderTalkid;
                                soliderTalkData._talkeText = tmpSkillTalkDataList[i]._talkeText;
                                soliderTalkData._skillID = tmpSkillTalkDataList[i]._skillID;
                                soliderTalkData._delayTime = tmpSkillTalkDataList[i]._delayTime;

                                // When two rows share a skill id, the later one replaces the
                                // earlier, so each skill has a single talk.
                                if (mUnitUseSkillTalkDatas.ContainsKey(soliderTalkData._skillID))
                                {
                                    mUnitUseSkillTalkDatas[soliderTalkData._skillID] = soliderTalkData;
                                }
                                else
                                {
                                    mUnitUseSkillTalkDatas.Add(soliderTalkData._skillID, soliderTalkData);
                                }
                            }
                        }
                    }
                    // Marks that this entry was replaced by the per-skill entries and is not added
                    // anywhere.
                    tmpBattleTalkData = null;
                }
                else if (tmpBattleTalkData._condition == ETalkCondition.EKillTroop)
                {
                    if (mUnitKillTroopTalkDatas == null)
                    {
                        mUnitKillTroopTalkDatas = new Dictionary<int, List<BattleTalkData>>();
                    }
                    if (mUnitKillTroopTalkDatas.ContainsKey(tmpBattleTalkData._talkSoliderID))
                    {
                        mUnitKillTroopTalkDatas[tmpBattleTalkData._talkSoliderID].Add(tmpBattleTalkData);
                    }
                    else
                    {
                        List<BattleTalkData> tmpList = new List<BattleTalkData>();
                        tmpList.Add(tmpBattleTalkData);
                        mUnitKillTroopTalkDatas.Add(tmpBattleTalkData._talkSoliderID, tmpList);
                    }
                }
            }
            // Pre-fills the pool with two bubbles; more are created one at a time on demand.
            CreateUITalkObj(2);
        }

        /// <summary>
        /// Loads count bubble prefabs, hides them and pushes them onto the pool, creating the stack
        /// on first use.
        /// </summary>
        void CreateUITalkObj(int count = 1)
        {
            if (mUITalkControllerPools == null)
            {
                mUITalkControllerPools = new Stack<UITalkController>();
            }
            for (int i = 0; i < count; i++)
            {
                // The loaded prefab must carry a UITalkController component.
                GameObject obj = ResManager.ResourceLoad.LoadPrefab(talkPrefabPath);
                UITalkController itc = obj.GetComponent<UITalkController>();
                itc.gameObject.SetActive(false);
                mUITalkControllerPools.Push(itc);
            }
        }

        /// <summary>
        /// Pops a pooled bubble, creating one first when the pool is missing or empty, so callers
        /// get a controller whenever the prefab loads.
        /// </summary>
        UITalkController GetUiTaleController()
        {
            if (mUITalkControllerPools == null || mUITalkControllerPools.Count <= 0)
            {
                CreateUITalkObj(1);
            }

            return mUITalkControllerPools.Pop();
        }

    }
}
