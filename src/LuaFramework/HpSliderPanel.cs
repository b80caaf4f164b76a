/*
 * Finds or creates a FairyGUI HP slider under this object and caches references to the objects
 * inside its UIPanel, so other code can drive them through getters without repeated name lookups.
 * Awake runs the lookup once. If the slider has no UIPanel, every cached UI field stays unset. The
 * panel holds three HP bars, a group, a skill text, two sets of three damage popups with their
 * transitions, miss and crit transitions, and several controllers.
 */
using UnityEngine;
using FairyGUI;

namespace LuaFramework
{
    public partial class HpSliderPanel : MonoBehaviour
    {

        void Awake()
        {

            InitFairyGUI();

        }

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }


        void InitFairyGUI()
        {


            if (this.transform == null)
            { //如果自己的 fairyUI界面不用加载
                return;
            }

            // "HpSlider(Clone)" is the name Unity gives an instantiated copy, so a slider already
            // attached under this object is reused instead of loaded again.
            Transform hpSliderTF = (Transform)gameObject.transform.Find("HpSlider(Clone)");
            if (hpSliderTF == null)
            {
                // The hpSlider field is assigned only on this path, so GetHpSlider reflects only a
                // slider loaded here, not one found by name.
                hpSlider = ResManager.ResourceLoad.LoadPrefab("Model/Other/HpSlider");
                // Setting parent this way keeps the slider's world position instead of snapping it
                // onto this object.
                hpSlider.transform.parent = gameObject.transform;
                hpSliderTF = hpSlider.transform;
            }

            // All lookups below depend on this component. Every child, transition and controller
            // is resolved by its exact FairyGUI name, so renaming one in the UI package requires
            // changing the matching string here.
            uiPanel = hpSliderTF.GetComponent<UIPanel>();
            if (uiPanel)
            {

                uiHpBar_other = uiPanel.ui.GetChild("Slider_Hp_other").asProgress;
                uiHpBar_public = uiPanel.ui.GetChild("Slider_Hp_Public").asProgress;
                uiHpBar_self = uiPanel.ui.GetChild("Slider_Hp_self").asProgress;

                uiHp_Group = uiPanel.ui.GetChild("Group_hp").asGroup;

                uiSkillText = uiPanel.ui.GetChild("title").asTextField;

                uiTran_Skill_Show = uiPanel.ui.GetTransition("Tran_Skill_Show");

                uiTran_Skill_Hide = uiPanel.ui.GetTransition("Tran_Skill_Hide");


                //for Damager 1
                uiLossHpCom_1 = uiPanel.ui.GetChild("Wind_Wave_1").asCom;
                // Each popup component has two text fields: "Text_Red" goes into the plain field
                // and "title" into the field with the _2 suffix. The same pattern repeats for
                // popups 2 and 3 and for the god set.
                uiLossHpText_1 = uiLossHpCom_1.GetChild("Text_Red").asTextField;
                uiLossHpText_1_2 = uiLossHpCom_1.GetChild("title").asTextField;
                // The damage and add transitions are read from the root panel, not from the popup
                // component itself.
                uiTransiton_1 = uiPanel.ui.GetTransition("damage_1");
                uiTranAdd_1 = uiPanel.ui.GetTransition("Tran_Add_1");

                //for Damager 2
                uiLossHpCom_2 = uiPanel.ui.GetChild("Wind_Wave_2").asCom;
                uiLossHpText_2 = uiLossHpCom_2.GetChild("Text_Red").asTextField;
                uiLossHpText_2_2 = uiLossHpCom_2.GetChild("title").asTextField;
                uiTransiton_2 = uiPanel.ui.GetTransition("damage_2");
                uiTranAdd_2 = uiPanel.ui.GetTransition("Tran_Add_2");

                //for Damager 3
                uiLossHpCom_3 = uiPanel.ui.GetChild("Wind_Wave_3").asCom;
                uiLossHpText_3 = uiLossHpCom_3.GetChild("Text_Red").asTextField;
                uiLossHpText_3_2 = uiLossHpCom_3.GetChild("title").asTextField;
                uiTransiton_3= uiPanel.ui.GetTransition("damage_3");
                uiTranAdd_3 = uiPanel.ui.GetTransition("Tran_Add_3");


                //for Damager 1
                uiLossHpGodCom_1 = uiPanel.ui.GetChild("Wind_god_1").asCom;
                // The second popup set uses the "Wind_god_n" components and the "damage_god_n" and
                // "Tran_god_add_n" transitions, with the same text-field layout.
                uiLossHpGodText_1 = uiLossHpGodCom_1.GetChild("Text_Red").asTextField;
                uiLossHpGodText_1_2 = uiLossHpGodCom_1.GetChild("title").asTextField;
                uiTransitonGod_1 = uiPanel.ui.GetTransition("damage_god_1");
                uiTranAddGod_1 = uiPanel.ui.GetTransition("Tran_god_add_1");

                //for Damager 2
                uiLossHpGodCom_2 = uiPanel.ui.GetChild("Wind_god_2").asCom;
                uiLossHpGodText_2 = uiLossHpGodCom_2.GetChild("Text_Red").asTextField;
                uiLossHpGodText_2_2 = uiLossHpGodCom_2.GetChild("title").asTextField;
                uiTransitonGod_2 = uiPanel.ui.GetTransition("damage_god_2");
                uiTranAddGod_2 = uiPanel.ui.GetTransition("Tran_god_add_2");

                //for Damager 3
                uiLossHpGodCom_3 = uiPanel.ui.GetChild("Wind_god_3").asCom;
                uiLossHpGodText_3 = uiLossHpGodCom_3.GetChild("Text_Red").asTextField;
                uiLossHpGodText_3_2 = uiLossHpGodCom_3.GetChild("title").asTextField;
                uiTransitonGod_3 = uiPanel.ui.GetTransition("damage_god_3");
                uiTranAddGod_3 = uiPanel.ui.GetTransition("Tran_god_add_3");

                //for miss and Crit
                uiTranMiss = uiPanel.ui.GetTransition("Tran_miss");
                uiTranCrit = uiPanel.ui.GetTransition("Tran_crit");



                // Ctrl_Cool lives on the root panel. The isBoss and Type controllers come from
                // inside the other and self bars; none is read from the public bar.
                uiCtrl_Cool = uiPanel.ui.GetController("Ctrl_Cool");


                uiCtrl_isBoss_other = uiHpBar_other.GetController("Ctrl_isBoss");
                uiCtrl_Type_other = uiHpBar_other.GetController("Ctrl_Type");


                uiCtrl_isBoss_self = uiHpBar_self.GetController("Ctrl_isBoss");
                uiCtrl_Type_self = uiHpBar_self.GetController("Ctrl_Type");

            }
        }


        /// <summary>
        /// Returns the object loaded in InitFairyGUI, or whatever the field held before if an
        /// existing slider was reused.
        /// </summary>
        public GameObject GetHpSlider()
        {

            return this.hpSlider;

        }

        /// <summary>
        /// The UIPanel found on the slider; all other getters depend on it having been present
        /// during Awake.
        /// </summary>
        public UIPanel GetUiPanel()
        {

            return this.uiPanel;

        }


        /// <summary>
        /// Progress bar "Slider_Hp_other", which also provides the controllers behind GetCtrlisBoss
        /// and GetCtrlType.
        /// </summary>
        public GProgressBar GetUiHpBar_Other()
        {

            return this.uiHpBar_other;
        }


        /// <summary>
        /// Progress bar "Slider_Hp_Public", the only bar whose controllers are not cached.
        /// </summary>
        public GProgressBar GetUiHpBar_Public()
        {

            return this.uiHpBar_public;
        }

        /// <summary>
        /// Progress bar "Slider_Hp_self", source of the _Self controller getters.
        /// </summary>
        public GProgressBar GetUiHpBar_Self()
        {

            return this.uiHpBar_self;
        }

        /// <summary>
        /// Text field "title" on the root panel.
        /// </summary>
        public GTextField GetUiSkillText()
        {

            return this.uiSkillText;

        }


        /// <summary>
        /// Transition "Tran_Skill_Show"; its partner for hiding is returned by
        /// GetUiTran_Skill_Hide.
        /// </summary>
        public Transition GetUiTran_Skill_Show()
        {

            return this.uiTran_Skill_Show;

        }

        public Transition GetUiTran_Skill_Hide()
        {

            return this.uiTran_Skill_Hide;

        }


        /// <summary>
        /// Component "Wind_Wave_1"; index n of these getters always matches the "Wind_Wave_n"
        /// child.
        /// </summary>
        public GComponent GetUiLossHpCom_1()
        {

            return this.uiLossHpCom_1;

        }


        /// <summary>
        /// The "Text_Red" field inside popup 1.
        /// </summary>
        public GTextField GetUiLossHpText_1()
        {

            return this.uiLossHpText_1;

        }


        /// <summary>
        /// The "title" field inside popup 1.
        /// </summary>
        public GTextField GetUiLossHpText_1_2()
        {
            return this.uiLossHpText_1_2;
        }

        /// <summary>
        /// Transition "damage_1" on the root panel.
        /// </summary>
        public Transition GetUiTransiton_1()
        {

            return this.uiTransiton_1;

        }

        /// <summary>
        /// The Tran_Add getters return "Tran_Add_1" to "Tran_Add_3", each paired with the popup of
        /// the same index.
        /// </summary>
        public Transition GetUiTranAdd_1()
        {

            return this.uiTranAdd_1;

        }

        public Transition GetUiTranAdd_2()
        {

            return this.uiTranAdd_2;

        }

        public Transition GetUiTranAdd_3()
        {

            return this.uiTranAdd_3;

        }


        /// <summary>
        /// Component "Wind_Wave_2", with its text fields and "damage_2" transition returned by the
        /// next getters.
        /// </summary>
        public GComponent GetUiLossHpCom_2()
        {

            return this.uiLossHpCom_2;

        }


        public GTextField GetUiLossHpText_2()
        {

            return this.uiLossHpText_2;

        }


        public GTextField GetUiLossHpText_2_2()
        {
            return this.uiLossHpText_2_2;
        }

        public Transition GetUiTransiton_2()
        {

            return this.uiTransiton_2;

        }




        /// <summary>
        /// Component "Wind_Wave_3", with its text fields and "damage_3" transition returned by the
        /// next getters.
        /// </summary>
        public GComponent GetUiLossHpCom_3()
        {

            return this.uiLossHpCom_3;

        }


        public GTextField GetUiLossHpText_3()
        {

            return this.uiLossHpText_3;

        }


        public GTextField GetUiLossHpText_3_2()
        {
            return this.uiLossHpText_3_2;
        }

        public Transition GetUiTransiton_3()
        {

            return this.uiTransiton_3;

        }







        /// <summary>
        /// Component "Wind_god_1"; the god getters mirror the plain popup getters, with index n
        /// matching "Wind_god_n".
        /// </summary>
        public GComponent GetUiLossHpGodCom_1()
        {

            return this.uiLossHpGodCom_1;

        }


        public GTextField GetUiLossHpGodText_1()
        {

            return this.uiLossHpGodText_1;

        }


        public GTextField GetUiLossHpGodText_1_2()
        {
            return this.uiLossHpGodText_1_2;
        }

        /// <summary>
        /// Transition "damage_god_1"; the add transition for this popup is "Tran_god_add_1".
        /// </summary>
        public Transition GetUiTransitonGod_1()
        {

            return this.uiTransitonGod_1;

        }

        public Transition GetUiTranAddGod_1()
        {

            return this.uiTranAddGod_1;

        }


        /// <summary>
        /// Component "Wind_god_2" and, below, its text fields and transitions.
        /// </summary>
        public GComponent GetUiLossHpGodCom_2()
        {

            return this.uiLossHpGodCom_2;

        }


        public GTextField GetUiLossHpGodText_2()
        {

            return this.uiLossHpGodText_2;

        }


        public GTextField GetUiLossHpGodText_2_2()
        {
            return this.uiLossHpGodText_2_2;
        }

        public Transition GetUiTransitonGod_2()
        {

            return this.uiTransitonGod_2;

        }

        public Transition GetUiTranAddGod_2()
        {

            return this.uiTranAddGod_2;

        }




        /// <summary>
        /// Component "Wind_god_3" and, below, its text fields and transitions.
        /// </summary>
        public GComponent GetUiLossHpGodCom_3()
        {

            return this.uiLossHpGodCom_3;

        }


        public GTextField GetUiLossHpGodText_3()
        {

            return this.uiLossHpGodText_3;

        }


        public GTextField GetUiLossHpGodText_3_2()
        {
            return this.uiLossHpGodText_3_2;
        }

        public Transition GetUiTransitonGod_3()
        {

            return this.uiTransitonGod_3;

        }

        public Transition GetUiTranAddGod_3()
        {

            return this.uiTranAddGod_3;

        }



        /// <summary>
        /// Transition "Tran_miss" on the root panel.
        /// </summary>
        public Transition GetUiTranMiss()
        {

            return this.uiTranMiss;

        }

        /// <summary>
        /// Transition "Tran_crit" on the root panel.
        /// </summary>
        public Transition GetUiTranCrit()
        {

            return this.uiTranCrit;

        }



        /// <summary>
        /// Controller "Ctrl_Cool" on the root panel.
        /// </summary>
        public Controller GetCtrlCool()
        {

            return this.uiCtrl_Cool;

        }



        /// <summary>
        /// Returns the controller from the other bar; the self bar's controller is returned by
        /// GetCtrlisBoss_Self.
        /// </summary>
        public Controller GetCtrlisBoss()
        {

            return this.uiCtrl_isBoss_other;

        }

        /// <summary>
        /// "Ctrl_Type" from the other bar.
        /// </summary>
        public Controller GetCtrlType()
        {

            return this.uiCtrl_Type_other;

        }





        /// <summary>
        /// "Ctrl_isBoss" from the self bar.
        /// </summary>
        public Controller GetCtrlisBoss_Self()
        {

            return this.uiCtrl_isBoss_self;

        }

        /// <summary>
        /// "Ctrl_Type" from the self bar.
        /// </summary>
        public Controller GetCtrlType_Self()
        {

            return this.uiCtrl_Type_self;

        }


        /// <summary>
        /// Group "Group_hp" on the root panel.
        /// </summary>
        public GGroup GetHpGroup()
        {

            return this.uiHp_Group;

        }




    }
}
