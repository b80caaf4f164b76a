/*
 * Keeps a FairyGUI health-bar panel floating above a unit or a building and drives its bars,
 * damage numbers and skill-name text. One SetHpSliderComponnet overload must bind the target
 * first. It caches child components, transitions and controllers, either from a supplied
 * HpSliderPanel or by child name from the HpSlider prefab. Update then feeds the target's HP
 * percentage to the bars each frame. For units whose leader value is 0, it also counts
 * m_showHpTimeCur up to m_showHpTime and then hides the bar. UpdateFightInfoSummary resets that
 * countdown on qualifying hits, re-shows a hidden bar and puts each number in the first free of
 * three text slots.
 */
using FairyGUI;
using ResManager;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class UIPanelManager : MonoBehaviour
    {

        /// <summary>
        /// Sets the auto-hide window to 3 seconds and clears the countdown. m_Leader starts at -1
        /// rather than 0, so the leader-0 auto-hide logic stays off until a real unit's value is
        /// read by Start or a SetHpSliderComponnet overload.
        /// </summary>
        public void Awake()
        {
            m_showHpTime = 3.0f;
            m_showHpTimeCur = 0.0f;
            m_Leader = -1;
        }

        /// <summary>
        /// Re-applies the timer defaults after Awake. The attribute manager and leader value are
        /// filled in only when mUnit is already set but m_AttributeManager is still null. The CUnit
        /// overloads set both fields, so after one of them has run, this only resets the countdown.
        /// </summary>
        public void Start()
        {
            m_showHpTime = 3.0f;
            m_showHpTimeCur = 0.0f;
            if (m_AttributeManager == null && mUnit != null)
            {
                m_AttributeManager = mUnit.GetAttributeManager();
                m_Leader = m_AttributeManager.GetLeader();
            }
        }

        /// <summary>
        /// The unit branch takes priority: if both mUnit and mBuilding are set, the building is
        /// never polled here.
        /// </summary>
        public void Update()
        {
            //逻辑处理
            if (mUnit != null)
            {
                // While the battle is being skipped, the frame returns before the countdown or the
                // bar values change. The countdown therefore freezes rather than running on during
                // the skip.
                bool skip = m_AttributeManager.GetSkip();
                //战斗加速跳过中
                if (skip)
                {
                    return;
                }
                // The countdown only runs for leader-0 units whose HP group is currently visible.
                // For example, at 60 frames per second (deltaTime about 0.0167), about 180 frames
                // after the last reset the timer reaches 3.0 and the bar is hidden. Hiding makes
                // the group invisible, so this branch stops running until ShowUiPanel makes it
                // visible again.
                if ((m_Leader == 0) && GetUiPanel_HpBarStatus())
                {
                    m_showHpTimeCur += Time.deltaTime;
                    if (m_showHpTimeCur >= m_showHpTime)
                    {
                        // Clamps the timer at the limit so the stored value does not keep growing
                        // past m_showHpTime.
                        m_showHpTimeCur = m_showHpTime;
                        HideUiPanel();
                    }
                }
                int hp = m_AttributeManager.GetCurHp();
                // Both operands are converted to float, so the division is not integer division,
                // and the result is scaled to a percentage. For example, 450 current HP out of 600
                // max gives 0.75 * 100 = 75. The HP is read again here instead of using the local
                // value above.
                UpdateUiPanel(m_AttributeManager.GetCurHp() * 1.0f / (m_AttributeManager.GetMaxHp() * 1.0f) * 100, m_Leader, skip);
            }
            else if (mBuilding != null)
            {
                // Buildings report HP through a ref parameter. They always pass leader 0 and skip
                // false, because no attribute manager is consulted for them. As a result, the
                // building bar is refreshed every frame with no auto-hide countdown.
                int hp = 0;
                mBuilding.GetCurShowHp(ref hp);
                UpdateUiPanel(hp * 1.0f / (mBuilding.GetMaxHp() * 1.0f) * 100, 0, false);
            }
        }

        /// <summary>
        /// Binds a unit to a supplied HpSliderPanel instead of loading a prefab. It reparents the
        /// panel's slider object under the unit, copies every cached FairyGUI reference through the
        /// panel's getters, and then sets the initial visibility and controller states. A null unit
        /// returns at once, leaving any previous binding in place.
        /// </summary>
        public void SetHpSliderComponnet(HpSliderPanel nHpSliderPanel, CUnit nUnit)
        {
            if (nUnit == null)
            {
                return;
            }
            mUnit = nUnit;
            m_AttributeManager = mUnit.GetAttributeManager();
            m_Leader = m_AttributeManager.GetLeader();
            Transform nTransform_HpSlider_1 = nUnit.gameObject.transform.Find("HpSlider(Clone)");
            {
                // This is a plain block, not an if, so the reparenting runs whether or not a child
                // named HpSlider(Clone) was found. The slider always ends up under this unit.
                nHpSliderPanel.GetHpSlider().transform.parent = nUnit.gameObject.transform;
                nHpSliderPanel.GetHpSlider().transform.localPosition = Vector3.up * m_AttributeManager.GetHpHeight();
                // Units with a leader value below 1 (0 or the default -1) are drawn at 70% size;
                // any value of 1 or more uses full size.
                nHpSliderPanel.GetHpSlider().transform.localScale = Vector3.one * (m_Leader < 1 ? 0.7f : 1f);
                nTransform_HpSlider_1 = nHpSliderPanel.GetHpSlider().transform;
            }
            uiPanel = nHpSliderPanel.GetUiPanel();
            // The Unity object check is false when the panel is missing or destroyed. In that case
            // none of the references below are replaced, and the fields keep whatever an earlier
            // binding left.
            if (uiPanel)
            {
                uiHpBar_other = nHpSliderPanel.GetUiHpBar_Other();
                uiHpBar_public = nHpSliderPanel.GetUiHpBar_Public();
                uiHpBar_self = nHpSliderPanel.GetUiHpBar_Self();
                uiHp_Group = nHpSliderPanel.GetHpGroup();

                uiSkillText = nHpSliderPanel.GetUiSkillText();
                // The skill text starts hidden for units; ShowSkillName later sets its text and
                // plays the show transition.
                uiSkillText.visible = false;
                uiTran_Skill_Show = nHpSliderPanel.GetUiTran_Skill_Show();
                uiTran_Skill_Hide = nHpSliderPanel.GetUiTran_Skill_Hide();

                uiLossHpCom_1 = nHpSliderPanel.GetUiLossHpCom_1();
                uiLossHpText_1 = nHpSliderPanel.GetUiLossHpText_1();
                uiLossHpText_1_2 = nHpSliderPanel.GetUiLossHpText_1_2();
                uiTransiton_1 = nHpSliderPanel.GetUiTransiton_1();
                uiTranAdd_1 = nHpSliderPanel.GetUiTranAdd_1();

                uiLossHpCom_2 = nHpSliderPanel.GetUiLossHpCom_2();
                uiLossHpText_2 = nHpSliderPanel.GetUiLossHpText_2();
                uiLossHpText_2_2 = nHpSliderPanel.GetUiLossHpText_2_2();
                uiTransiton_2 = nHpSliderPanel.GetUiTransiton_2();
                uiTranAdd_2 = nHpSliderPanel.GetUiTranAdd_2();

                uiLossHpCom_3 = nHpSliderPanel.GetUiLossHpCom_3();
                uiLossHpText_3 = nHpSliderPanel.GetUiLossHpText_3();
                uiLossHpText_3_2 = nHpSliderPanel.GetUiLossHpText_3_2();
                uiTransiton_3 = nHpSliderPanel.GetUiTransiton_3();
                uiTranAdd_3 = nHpSliderPanel.GetUiTranAdd_3();

                uiLossHpGodCom_1 = nHpSliderPanel.GetUiLossHpGodCom_1();
                uiLossHpGodText_1 = nHpSliderPanel.GetUiLossHpGodText_1();
                uiLossHpGodText_1_2 = nHpSliderPanel.GetUiLossHpGodText_1_2();
                uiTransitonGod_1 = nHpSliderPanel.GetUiTransitonGod_1();
                uiTranAddGod_1 = nHpSliderPanel.GetUiTranAddGod_1();

                uiLossHpGodCom_2 = nHpSliderPanel.GetUiLossHpGodCom_2();
                uiLossHpGodText_2 = nHpSliderPanel.GetUiLossHpGodText_2();
                uiLossHpGodText_2_2 = nHpSliderPanel.GetUiLossHpGodText_2_2();
                uiTransitonGod_2 = nHpSliderPanel.GetUiTransitonGod_2();
                uiTranAddGod_2 = nHpSliderPanel.GetUiTranAddGod_2();

                uiLossHpGodCom_3 = nHpSliderPanel.GetUiLossHpGodCom_3();
                uiLossHpGodText_3 = nHpSliderPanel.GetUiLossHpGodText_3();
                uiLossHpGodText_3_2 = nHpSliderPanel.GetUiLossHpGodText_3_2();
                uiTransitonGod_3 = nHpSliderPanel.GetUiTransitonGod_3();
                uiTranAddGod_3 = nHpSliderPanel.GetUiTranAddGod_3();

                uiTranMiss = nHpSliderPanel.GetUiTranMiss();
                uiTranCrit = nHpSliderPanel.GetUiTranCrit();

                // Leader-0 units start with their bar hidden. It only appears when
                // UpdateFightInfoSummary shows it on a hit, and it hides itself again through the
                // countdown in Update.
                if (m_Leader == 0)
                {
                    UpdateUiPanel_HpBar(false);
                    //隐藏血条
                    HideUiPanel();
                }
                else
                {
                    // The boss controller is set to 1 and the type controller to the unit's
                    // numbering. A boss troop then overrides both to 6 and 2, so the override has
                    // to come after the general assignment.
                    nHpSliderPanel.GetCtrlisBoss().SetSelectedIndex(1);
                    nHpSliderPanel.GetCtrlType().SetSelectedIndex(nUnit.GetAttributeManager().GetNumbering());
                    if (nUnit.GetAttributeManager().GetBossTroop())
                    {
                        nHpSliderPanel.GetCtrlType().SetSelectedIndex(6);
                        nHpSliderPanel.GetCtrlisBoss().SetSelectedIndex(2);
                    }
                }
                // Camp 1 selects index 1 of the Ctrl_Cool controller; every other camp selects
                // index 0.
                if (nUnit.GetAttributeManager().GetCamp() == 1)
                {
                    nHpSliderPanel.GetCtrlCool().SetSelectedIndex(1);
                }
                else
                {
                    nHpSliderPanel.GetCtrlCool().SetSelectedIndex(0);
                }
                // Moves the UI panel itself to the unit's HP height. This is in addition to the
                // slider object positioned above.
                this.uiPanel.transform.localPosition = Vector3.up * nUnit.GetAttributeManager().GetHpHeight();
            }
        }

        /// <summary>
        /// Builds a building's bar from the prefab when no HpSliderPanel is available. It looks for
        /// an existing child named HpSlider(Clone) and otherwise loads the prefab and parents it
        /// under the building. Unlike the unit version, it sets no local position or scale.
        /// </summary>
        public void SetHpSliderComponnet(string name, CBuilding nBuilding)
        {
            if (nBuilding == null)
            {
                return;
            }
            mBuilding = nBuilding;
            Transform nTransform_HpSlider_1 = mBuilding.gameObject.transform.Find("HpSlider(Clone)");
            if (nTransform_HpSlider_1 == null)
            {
                // Loads the prefab only when no such child exists, and parents the returned object
                // under the building.
                GameObject nGameObject = ResManager.ResourceLoad.LoadPrefab("Model/Other/HpSlider");
                nGameObject.transform.parent = mBuilding.gameObject.transform;
                nTransform_HpSlider_1 = nGameObject.transform;
            }
            uiPanel = nTransform_HpSlider_1.GetComponent<UIPanel>();
            if (uiPanel)
            {
                // Every child, group and transition is looked up by its name in the FairyGUI
                // component. The results are used without null checks, so each name must exist in
                // the package.
                uiHpBar_other = uiPanel.ui.GetChild("Slider_Hp_other").asProgress;
                uiHpBar_public = uiPanel.ui.GetChild("Slider_Hp_Public").asProgress;
                uiHpBar_self = uiPanel.ui.GetChild("Slider_Hp_self").asProgress;
                uiHp_Group = uiPanel.ui.GetChild("Group_hp").asGroup;

                uiSkillText = uiPanel.ui.GetChild("title").asTextField;
                uiTran_Skill_Show = uiPanel.ui.GetTransition("Tran_Skill_Show");
                uiTran_Skill_Hide = uiPanel.ui.GetTransition("Tran_Skill_Hide");

                // Each damage slot is a sub-component with two text fields: Text_Red is used for
                // negative HP changes and title for positive ones. The matching damage and add
                // transitions live on the parent panel.
                uiLossHpCom_1 = uiPanel.ui.GetChild("Wind_Wave_1").asCom;
                uiLossHpText_1 = uiLossHpCom_1.GetChild("Text_Red").asTextField;
                uiLossHpText_1_2 = uiLossHpCom_1.GetChild("title").asTextField;
                uiTransiton_1 = uiPanel.ui.GetTransition("damage_1");
                uiTranAdd_1 = uiPanel.ui.GetTransition("Tran_Add_1");

                uiLossHpCom_2 = uiPanel.ui.GetChild("Wind_Wave_2").asCom;
                uiLossHpText_2 = uiLossHpCom_2.GetChild("Text_Red").asTextField;
                uiLossHpText_2_2 = uiLossHpCom_2.GetChild("title").asTextField;
                uiTransiton_2 = uiPanel.ui.GetTransition("damage_2");
                uiTranAdd_2 = uiPanel.ui.GetTransition("Tran_Add_2");

                uiLossHpCom_3 = uiPanel.ui.GetChild("Wind_Wave_3").asCom;
                uiLossHpText_3 = uiLossHpCom_3.GetChild("Text_Red").asTextField;
                uiLossHpText_3_2 = uiLossHpCom_3.GetChild("title").asTextField;
                uiTransiton_3 = uiPanel.ui.GetTransition("damage_3");
                uiTranAdd_3 = uiPanel.ui.GetTransition("Tran_Add_3");

                uiLossHpGodCom_1 = uiPanel.ui.GetChild("Wind_god_1").asCom;
                uiLossHpGodText_1 = uiLossHpGodCom_1.GetChild("Text_Red").asTextField;
                uiLossHpGodText_1_2 = uiLossHpGodCom_1.GetChild("title").asTextField;
                uiTransitonGod_1 = uiPanel.ui.GetTransition("damage_god_1");
                uiTranAddGod_1 = uiPanel.ui.GetTransition("Tran_god_add_1");

                uiLossHpGodCom_2 = uiPanel.ui.GetChild("Wind_god_2").asCom;
                uiLossHpGodText_2 = uiLossHpGodCom_2.GetChild("Text_Red").asTextField;
                uiLossHpGodText_2_2 = uiLossHpGodCom_2.GetChild("title").asTextField;
                uiTransitonGod_2 = uiPanel.ui.GetTransition("damage_god_2");
                uiTranAddGod_2 = uiPanel.ui.GetTransition("Tran_god_add_2");

                uiLossHpGodCom_3 = uiPanel.ui.GetChild("Wind_god_3").asCom;
                uiLossHpGodText_3 = uiLossHpGodCom_3.GetChild("Text_Red").asTextField;
                uiLossHpGodText_3_2 = uiLossHpGodCom_3.GetChild("title").asTextField;
                uiTransitonGod_3 = uiPanel.ui.GetTransition("damage_god_3");
                uiTranAddGod_3 = uiPanel.ui.GetTransition("Tran_god_add_3");

                uiTranMiss = uiPanel.ui.GetTransition("Tran_miss");
                uiTranCrit = uiPanel.ui.GetTransition("Tran_crit");

                // Building bars are shown immediately and, unlike leader-0 units, are never hidden
                // by the countdown.
                UpdateUiPanel_HpBar(true);
                if (mBuilding.mCamp == 1)
                {
                    uiPanel.ui.GetController("Ctrl_Cool").SetSelectedIndex(1);
                }
                else
                {
                    uiPanel.ui.GetController("Ctrl_Cool").SetSelectedIndex(0);
                }
            }
        }

        /// <summary>
        /// Binds a building to a supplied HpSliderPanel. It copies the same cached references as
        /// the unit version but does no leader or boss handling. The panel's own height and scale
        /// override the transform only when they are non-zero.
        /// </summary>
        public void SetHpSliderComponnet(HpSliderPanel nHpSliderPanel, CBuilding nBuilding, bool isBuild = false)
        {
            if (nBuilding == null)
            {
                return;
            }
            mBuilding = nBuilding;
            Transform nTransform_HpSlider_1 = nBuilding.gameObject.transform.Find("HpSlider(Clone)");
            {
                // This is a plain block, so the slider object is reparented under the building
                // regardless of the Find result.
                nHpSliderPanel.GetHpSlider().transform.parent = nBuilding.gameObject.transform;
                nTransform_HpSlider_1 = nHpSliderPanel.GetHpSlider().transform;
            }
            uiPanel = nHpSliderPanel.GetUiPanel();
            if (uiPanel)
            {
                uiHpBar_other = nHpSliderPanel.GetUiHpBar_Other();
                uiHpBar_public = nHpSliderPanel.GetUiHpBar_Public();
                uiHpBar_self = nHpSliderPanel.GetUiHpBar_Self();
                uiHp_Group = nHpSliderPanel.GetHpGroup();

                uiSkillText = nHpSliderPanel.GetUiSkillText();
                uiTran_Skill_Show = nHpSliderPanel.GetUiTran_Skill_Show();
                uiTran_Skill_Hide = nHpSliderPanel.GetUiTran_Skill_Hide();

                uiLossHpCom_1 = nHpSliderPanel.GetUiLossHpCom_1();
                uiLossHpText_1 = nHpSliderPanel.GetUiLossHpText_1();
                uiLossHpText_1_2 = nHpSliderPanel.GetUiLossHpText_1_2();
                uiTransiton_1 = nHpSliderPanel.GetUiTransiton_1();
                uiTranAdd_1 = nHpSliderPanel.GetUiTranAdd_1();

                uiLossHpCom_2 = nHpSliderPanel.GetUiLossHpCom_2();
                uiLossHpText_2 = nHpSliderPanel.GetUiLossHpText_2();
                uiLossHpText_2_2 = nHpSliderPanel.GetUiLossHpText_2_2();
                uiTransiton_2 = nHpSliderPanel.GetUiTransiton_2();
                uiTranAdd_2 = nHpSliderPanel.GetUiTranAdd_2();

                uiLossHpCom_3 = nHpSliderPanel.GetUiLossHpCom_3();
                uiLossHpText_3 = nHpSliderPanel.GetUiLossHpText_3();
                uiLossHpText_3_2 = nHpSliderPanel.GetUiLossHpText_3_2();
                uiTransiton_3 = nHpSliderPanel.GetUiTransiton_3();
                uiTranAdd_3 = nHpSliderPanel.GetUiTranAdd_3();

                uiLossHpGodCom_1 = nHpSliderPanel.GetUiLossHpGodCom_1();
                uiLossHpGodText_1 = nHpSliderPanel.GetUiLossHpGodText_1();
                uiLossHpGodText_1_2 = nHpSliderPanel.GetUiLossHpGodText_1_2();
                uiTransitonGod_1 = nHpSliderPanel.GetUiTransitonGod_1();
                uiTranAddGod_1 = nHpSliderPanel.GetUiTranAddGod_1();

                uiLossHpGodCom_2 = nHpSliderPanel.GetUiLossHpGodCom_2();
                uiLossHpGodText_2 = nHpSliderPanel.GetUiLossHpGodText_2();
                uiLossHpGodText_2_2 = nHpSliderPanel.GetUiLossHpGodText_2_2();
                uiTransitonGod_2 = nHpSliderPanel.GetUiTransitonGod_2();
                uiTranAddGod_2 = nHpSliderPanel.GetUiTranAddGod_2();

                uiLossHpGodCom_3 = nHpSliderPanel.GetUiLossHpGodCom_3();
                uiLossHpGodText_3 = nHpSliderPanel.GetUiLossHpGodText_3();
                uiLossHpGodText_3_2 = nHpSliderPanel.GetUiLossHpGodText_3_2();
                uiTransitonGod_3 = nHpSliderPanel.GetUiTransitonGod_3();
                uiTranAddGod_3 = nHpSliderPanel.GetUiTranAddGod_3();

                uiTranMiss = nHpSliderPanel.GetUiTranMiss();
                uiTranCrit = nHpSliderPanel.GetUiTranCrit();

                // The HP group is visible from the start, so the Update polling for buildings
                // shows immediately.
                UpdateUiPanel_HpBar(true);
                if (mBuilding.mCamp == 1)
                {
                    nHpSliderPanel.GetCtrlCool().SetSelectedIndex(1);
                }
                else
                {
                    nHpSliderPanel.GetCtrlCool().SetSelectedIndex(0);
                }
                // This check runs after the camp choice, so for a build, index 2 replaces the 0 or
                // 1 just selected.
                if (isBuild)
                {
                    nHpSliderPanel.GetCtrlCool().SetSelectedIndex(2);
                }
                // A zero height or scale leaves the panel's current local position or scale
                // unchanged.
                if (nHpSliderPanel.mHpHight != 0)
                {
                    this.uiPanel.transform.localPosition = Vector3.up * nHpSliderPanel.mHpHight;
                }
                if (nHpSliderPanel.mHpScale != 0)
                {
                    this.uiPanel.transform.localScale = Vector3.one * nHpSliderPanel.mHpScale;
                }
            }
        }

        /// <summary>
        /// Prefab-based binding for units. Position and scale are applied only to a newly loaded
        /// prefab object. The panel's own position is reset to the HP height at the end in either
        /// case. The boss and type controllers are looked up on the self bar for camp 1 and on the
        /// other bar for every other camp.
        /// </summary>
        public void SetHpSliderComponnet(string name, CUnit nUnit)
        {
            if (nUnit == null)
            {
                return;
            }
            mUnit = nUnit;
            m_AttributeManager = mUnit.GetAttributeManager();
            m_Leader = m_AttributeManager.GetLeader();
            Transform nTransform_HpSlider_1 = nUnit.gameObject.transform.Find("HpSlider(Clone)");
            if (nTransform_HpSlider_1 == null)
            {
                // When the unit has no existing HpSlider(Clone) child, loads the prefab, parents
                // it under the unit, and sets its height and scale in the same way as the
                // supplied-panel overload.
                GameObject nGameObject = ResManager.ResourceLoad.LoadPrefab("Model/Other/HpSlider");
                nGameObject.transform.parent = nUnit.gameObject.transform;

                nGameObject.transform.localPosition = Vector3.up * nUnit.GetAttributeManager().GetHpHeight();
                nGameObject.transform.localScale = Vector3.one * (m_Leader < 1 ? 0.7f : 1f);
                nTransform_HpSlider_1 = nGameObject.transform;
            }
            uiPanel = nTransform_HpSlider_1.GetComponent<UIPanel>();
            if (uiPanel)
            {
                uiHpBar_other = uiPanel.ui.GetChild("Slider_Hp_other").asProgress;
                uiHpBar_public = uiPanel.ui.GetChild("Slider_Hp_Public").asProgress;
                uiHpBar_self = uiPanel.ui.GetChild("Slider_Hp_self").asProgress;
                uiHp_Group = uiPanel.ui.GetChild("Group_hp").asGroup;

                uiSkillText = uiPanel.ui.GetChild("title").asTextField;
                uiSkillText.visible = false;
                uiTran_Skill_Show = uiPanel.ui.GetTransition("Tran_Skill_Show");
                uiTran_Skill_Hide = uiPanel.ui.GetTransition("Tran_Skill_Hide");

                uiLossHpCom_1 = uiPanel.ui.GetChild("Wind_Wave_1").asCom;
                uiLossHpText_1 = uiLossHpCom_1.GetChild("Text_Red").asTextField;
                uiLossHpText_1_2 = uiLossHpCom_1.GetChild("title").asTextField;
                uiTransiton_1 = uiPanel.ui.GetTransition("damage_1");
                uiTranAdd_1 = uiPanel.ui.GetTransition("Tran_Add_1");

                uiLossHpCom_2 = uiPanel.ui.GetChild("Wind_Wave_2").asCom;
                uiLossHpText_2 = uiLossHpCom_2.GetChild("Text_Red").asTextField;
                uiLossHpText_2_2 = uiLossHpCom_2.GetChild("title").asTextField;
                uiTransiton_2 = uiPanel.ui.GetTransition("damage_2");
                uiTranAdd_2 = uiPanel.ui.GetTransition("Tran_Add_2");

                uiLossHpCom_3 = uiPanel.ui.GetChild("Wind_Wave_3").asCom;
                uiLossHpText_3 = uiLossHpCom_3.GetChild("Text_Red").asTextField;
                uiLossHpText_3_2 = uiLossHpCom_3.GetChild("title").asTextField;
                uiTransiton_3 = uiPanel.ui.GetTransition("damage_3");
                uiTranAdd_3 = uiPanel.ui.GetTransition("Tran_Add_3");

                uiLossHpGodCom_1 = uiPanel.ui.GetChild("Wind_god_1").asCom;
                uiLossHpGodText_1 = uiLossHpGodCom_1.GetChild("Text_Red").asTextField;
                uiLossHpGodText_1_2 = uiLossHpGodCom_1.GetChild("title").asTextField;
                uiTransitonGod_1 = uiPanel.ui.GetTransition("damage_god_1");
                uiTranAddGod_1 = uiPanel.ui.GetTransition("Tran_god_add_1");

                uiLossHpGodCom_2 = uiPanel.ui.GetChild("Wind_god_2").asCom;
                uiLossHpGodText_2 = uiLossHpGodCom_2.GetChild("Text_Red").asTextField;
                uiLossHpGodText_2_2 = uiLossHpGodCom_2.GetChild("title").asTextField;
                uiTransitonGod_2 = uiPanel.ui.GetTransition("damage_god_2");
                uiTranAddGod_2 = uiPanel.ui.GetTransition("Tran_god_add_2");

                uiLossHpGodCom_3 = uiPanel.ui.GetChild("Wind_god_3").asCom;
                uiLossHpGodText_3 = uiLossHpGodCom_3.GetChild("Text_Red").asTextField;
                uiLossHpGodText_3_2 = uiLossHpGodCom_3.GetChild("title").asTextField;
                uiTransitonGod_3 = uiPanel.ui.GetTransition("damage_god_3");
                uiTranAddGod_3 = uiPanel.ui.GetTransition("Tran_god_add_3");

                uiTranMiss = uiPanel.ui.GetTransition("Tran_miss");
                uiTranCrit = uiPanel.ui.GetTransition("Tran_crit");

                // The camp decides which bar receives the boss and type controller states:
                // uiHpBar_self for camp 1, uiHpBar_other otherwise. Leader-0 units skip those
                // controllers and start hidden on both sides.
                if (nUnit.GetAttributeManager().GetCamp() == 1)
                {
                    uiPanel.ui.GetController("Ctrl_Cool").SetSelectedIndex(1);
                    if (m_Leader == 0)
                    {
                        UpdateUiPanel_HpBar(false);
                        //隐藏血条
                        HideUiPanel();
                    }
                    else
                    {
                        // The non-boss states are set first, so that a boss troop can overwrite
                        // them with 2 and 6.
                        uiHpBar_self.GetController("Ctrl_isBoss").SetSelectedIndex(1);
                        uiHpBar_self.GetController("Ctrl_Type").SetSelectedIndex(nUnit.GetAttributeManager().GetNumbering());
                        if (nUnit.GetAttributeManager().GetBossTroop())
                        {
                            uiHpBar_self.GetController("Ctrl_isBoss").SetSelectedIndex(2);
                            uiHpBar_self.GetController("Ctrl_Type").SetSelectedIndex(6);
                        }
                    }
                }
                else
                {
                    uiPanel.ui.GetController("Ctrl_Cool").SetSelectedIndex(0);
                    if (m_Leader == 0)
                    {
                        UpdateUiPanel_HpBar(false);
                        //隐藏血条
                        HideUiPanel();
                    }
                    else
                    {
                        uiHpBar_other.GetController("Ctrl_isBoss").SetSelectedIndex(1);
                        uiHpBar_other.GetController("Ctrl_Type").SetSelectedIndex(nUnit.GetAttributeManager().GetNumbering());
                        if (nUnit.GetAttributeManager().GetBossTroop())
                        {
                            uiHpBar_other.GetController("Ctrl_isBoss").SetSelectedIndex(2);
                            uiHpBar_other.GetController("Ctrl_Type").SetSelectedIndex(6);
                        }
                    }
                }
                this.uiPanel.transform.localPosition = Vector3.up * nUnit.GetAttributeManager().GetHpHeight();
            }
        }

        /// <summary>
        /// Group visibility is the shared flag that Update and UpdateFightInfoSummary read through
        /// GetUiPanel_HpBarStatus to decide whether the bar is currently shown.
        /// </summary>
        private void UpdateUiPanel_HpBar(bool status)
        {
            uiHp_Group.visible = status;
        }

        private bool GetUiPanel_HpBarStatus()
        {
            return uiHp_Group.visible;
        }

        /// <summary>
        /// Does nothing while skipping. Otherwise it writes 1.0 to the bars, shows the HP group and
        /// reactivates the panel object if it was deactivated. The real percentage replaces this
        /// value on Update's next non-skipped frame.
        /// </summary>
        public void ShowUiPanel(bool nSkip)
        {
            if (nSkip)
            {
                return;
            }
            UpdateUiPanel(1.0f, m_Leader, nSkip);
            UpdateUiPanel_HpBar(true);
            if (uiPanel && !(uiPanel).gameObject.activeSelf)
            {
                (uiPanel).gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Reads the skip flag from m_AttributeManager, so it requires a unit binding; only the
        /// CUnit overloads and Start set that field. It zeroes and hides the bars at once. With a
        /// positive delay, only the deactivation of the GameObject is postponed.
        /// </summary>
        public void HideUiPanel(float delayTime = 0.0f)
        {
            bool skip = m_AttributeManager.GetSkip();
            UpdateUiPanel(0.0f, m_Leader, skip);
            UpdateUiPanel_HpBar(false);
            if (delayTime <= 0)
            {
                if (uiPanel && (uiPanel).gameObject.activeSelf)
                {
                    (uiPanel).gameObject.SetActive(false);
                }
            }
            else
            {
                // The group is already hidden at this point. The coroutine only deactivates the
                // panel object after delayTime seconds.
                StartCoroutine(SetActiveSelfIE(delayTime, false));
            }
        }

        /// <summary>
        /// Waits for delay seconds and then deactivates the panel object, but only if it still
        /// exists and is active.
        /// </summary>
        IEnumerator SetActiveSelfIE(float delay, bool isActive)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            if (uiPanel && (uiPanel).gameObject.activeSelf)
            {
                (uiPanel).gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Writes the same ratio to all three progress bars; the controllers set during binding
        /// decide how each bar is presented. Copying the main camera's world rotation keeps the
        /// panel facing the camera, whatever rotation its parent unit or building has. Nothing
        /// happens while skipping, or when no panel is bound.
        /// </summary>
        public void UpdateUiPanel(float ratio, int nLeader, bool nSkip)
        {
            if (nSkip)
            {
                return;
            }
            if ((bool)uiPanel)
            {
                uiHpBar_other.value = ratio;
                uiHpBar_public.value = ratio;
                uiHpBar_self.value = ratio;
                //无视父节点的旋转角度
                this.uiPanel.transform.rotation = Camera.main.transform.rotation;
            }
        }

        /// <summary>
        /// Handles one hit result. A crit plays the crit transition and forces the bar logic below
        /// to run. For leader-0 units with a non-zero HP change, the bar is shown if hidden and the
        /// countdown is restarted. The number then goes to the normal slots when nShowNum is 1 or
        /// the god slots when it is 2. A miss plays only the miss transition.
        /// </summary>
        public void UpdateFightInfoSummary(CUnit nUnit, ref BaseUnitInfoStruct info, int nShowNum, int nShowHpBar, BattleFightInfo nBattleFightInfo, bool nSkip)
        {
            if (nSkip)
            {
                return;
            }
            int hp = info.b_hp;
            bool miss = info.b_miss;
            int morale = info.b_morale;
            bool crit = info.b_crit;
            uint uidS = nBattleFightInfo._uidS;
            int skillSid = nBattleFightInfo._skillSid;
            //暴击
            if (crit)
            {
                uiTranCrit.Play();
                m_showHpTimeCur = 0.0f;
                // Forcing nShowHpBar to 1 means a crit reveals a leader-0 unit's bar even when the
                // caller passed 0.
                nShowHpBar = 1;
            }

            //显示血条隐藏血条
            if (nShowHpBar > 0 && GetUiPanel_HpBarStatus() && (m_Leader == 0) && (hp != 0))
            {
                //重置计时
                m_showHpTimeCur = 0.0f;
            }
            else if (nShowHpBar > 0 && (!GetUiPanel_HpBarStatus()) && (m_Leader == 0) && (hp != 0))
            {
                ShowUiPanel(nSkip);
                //重置计时
                m_showHpTimeCur = 0.0f;
            }

            //显示伤害
            if (!miss && nShowNum != 0 && hp != 0)
            {
                // isShowed stops the slot search once one slot has taken the number. The loop
                // checks it at the top of each pass, so the search breaks on the pass after a slot
                // is used.
                var isShowed = false;
                if (nShowNum == 1)
                {
                    isShowed = false;
                    // Takes the first slot whose component is invisible. For example, if slots 1
                    // and 2 are visible and slot 3 is free: passes 1 and 2 do nothing, pass 3
                    // shows the number, and pass 4 breaks at once. Pass 4 reaches the default case
                    // only when all three slots are busy.
                    for (int i = 1; i <= 4; i++)
                    {
                        if (isShowed)
                        {
                            break;
                        }
                        switch (i)
                        {
                            case 1:
                                if (!uiLossHpCom_1.visible)
                                {
                                    //设置已显示
                                    isShowed = true;
                                    // Negative changes use the Text_Red field with the damage
                                    // transition. Positive changes use the title field with the
                                    // add transition.
                                    if (hp < 0)
                                    {
                                        ShowKillText(uiLossHpCom_1, uiLossHpText_1, uiTransiton_1, hp, crit);
                                    }
                                    else
                                    {
                                        ShowKillText(uiLossHpCom_1, uiLossHpText_1_2, uiTranAdd_1, hp, crit);
                                    }
                                }
                                break;
                            case 2:
                                if (!uiLossHpCom_2.visible)
                                {
                                    //设置已显示
                                    isShowed = true;
                                    if (hp < 0)
                                    {
                                        ShowKillText(uiLossHpCom_2, uiLossHpText_2, uiTransiton_2, hp, crit);
                                    }
                                    else
                                    {
                                        ShowKillText(uiLossHpCom_2, uiLossHpText_2_2, uiTranAdd_2, hp, crit);
                                    }
                                }
                                break;
                            case 3:
                                if (!uiLossHpCom_3.visible)
                                {
                                    //设置已显示
                                    isShowed = true;
                                    if (hp < 0)
                                    {
                                        ShowKillText(uiLossHpCom_3, uiLossHpText_3, uiTransiton_3, hp, crit);
                                    }
                                    else
                                    {
                                        ShowKillText(uiLossHpCom_3, uiLossHpText_3_2, uiTranAdd_3, hp, crit);
                                    }
                                }
                                break;
                            // Reached only when all three slots are visible. The number overwrites
                            // slot 1 and restarts its transition rather than being dropped.
                            default:
                                //设置已显示
                                isShowed = true;
                                if (hp < 0)
                                {
                                    ShowKillText(uiLossHpCom_1, uiLossHpText_1, uiTransiton_1, hp, crit);
                                }
                                else
                                {
                                    ShowKillText(uiLossHpCom_1, uiLossHpText_1_2, uiTranAdd_1, hp, crit);
                                }
                                break;
                        }
                    }
                    return;

                }
                else if (nShowNum == 2)
                {
                    isShowed = false;
                    for (int i = 1; i <= 4; i++)
                    {
                        if (isShowed)
                        {
                            break;
                        }
                        switch (i)
                        {
                            case 1:
                                if (!uiLossHpGodCom_1.visible)
                                {
                                    //设置已显示
                                    isShowed = true;
                                    if (hp < 0)
                                    {
                                        ShowKillText(uiLossHpGodCom_1, uiLossHpGodText_1, uiTransitonGod_1, hp, crit);
                                    }
                                    else
                                    {
                                        ShowKillText(uiLossHpGodCom_1, uiLossHpGodText_1_2, uiTranAddGod_1, hp, crit);
                                    }
                                }
                                break;
                            case 2:
                                if (!uiLossHpGodCom_2.visible)
                                {
                                    //设置已显示
                                    isShowed = true;
                                    if (hp < 0)
                                    {
                                        ShowKillText(uiLossHpGodCom_2, uiLossHpGodText_2, uiTransitonGod_2, hp, crit);
                                    }
                                    else
                                    {
                                        ShowKillText(uiLossHpGodCom_2, uiLossHpGodText_2_2, uiTranAddGod_2, hp, crit);
                                    }
                                }
                                break;
                            case 3:
                                if (!uiLossHpGodCom_3.visible)
                                {
                                    //设置已显示
                                    isShowed = true;
                                    if (hp < 0)
                                    {
                                        ShowKillText(uiLossHpGodCom_3, uiLossHpGodText_3, uiTransitonGod_3, hp, crit);
                                    }
                                    else
                                    {
                                        ShowKillText(uiLossHpGodCom_3, uiLossHpGodText_3_2, uiTranAddGod_3, hp, crit);
                                    }
                                }
                                break;
                            // Same fallback as the normal slots: when all three god slots are
                            // busy, slot 1 is reused.
                            default:
                                //设置已显示
                                isShowed = true;
                                if (hp < 0)
                                {
                                    ShowKillText(uiLossHpGodCom_1, uiLossHpGodText_1, uiTransitonGod_1, hp, crit);
                                }
                                else
                                {
                                    ShowKillText(uiLossHpGodCom_1, uiLossHpGodText_1_2, uiTranAddGod_1, hp, crit);
                                }
                                break;
                        }
                    }
                }
            }
            else if (miss)
            {
                uiTranMiss.Play();
            }
        }

        /// <summary>
        /// Marks the slot visible, which takes it out of the free-slot search until something hides
        /// it again. Positive values select Ctrl_Color index 1; zero or negative values select
        /// index 0. Callers never pass 0, because UpdateFightInfoSummary filters it out. ToString
        /// keeps the sign, so -120 is shown as "-120". Stopping before playing restarts a
        /// transition that is still running on a reused slot.
        /// </summary>
        private void ShowKillText(GComponent uiLossHpCom, GTextField uiLossHpText, Transition uiTransiton, int offsetHp, bool isCrit)
        {
            uiLossHpCom.visible = true;
            if (offsetHp > 0)
            {
                uiLossHpCom.GetController("Ctrl_Color").SetSelectedIndex(1);
            }
            else
            {
                uiLossHpCom.GetController("Ctrl_Color").SetSelectedIndex(0);
            }
            uiLossHpText.text = offsetHp.ToString();
            uiTransiton.Stop();
            uiTransiton.Play();
        }

        /// <summary>
        /// Sets the name and plays the show transition. Any delay of 9999 or more schedules no
        /// hide, leaving the name up until the hide transition is played some other way. Each call
        /// with a smaller delay starts its own hide coroutine.
        /// </summary>
        public void ShowSkillName(string name, float delay)
        {
            uiSkillText.text = name;
            uiTran_Skill_Show.Play();
            if (delay < 9999f)
            {
                StartCoroutine(HideSkillName(delay));
            }
        }

        /// <summary>
        /// Waits delay seconds and then hides the given damage slot. This makes the slot eligible
        /// again in UpdateFightInfoSummary's search.
        /// </summary>
        IEnumerator HideSkillHp(float delay, GComponent uiLossHpCom)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            uiLossHpCom.visible = false;
        }

        /// <summary>
        /// Plays the hide transition after the delay. The name text itself is left in place.
        /// </summary>
        IEnumerator HideSkillName(float delay)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            uiTran_Skill_Hide.Play();
        }
    }
}
