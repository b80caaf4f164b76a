/*
 * Holds HpSliderPanel's FairyGUI pieces and two floats: a UIPanel, controllers for type, boss and
 * cool states on the self and other sides, three progress bars, and a skill text with show and
 * hide transitions. Crit and miss transitions stand alone. The loss displays come in three
 * numbered slots, in a plain and a God set, each slot with one component, two text fields, an add
 * transition and a play transition.
 */
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;

namespace LuaFramework
{
    public partial class HpSliderPanel
    {
        public GameObject hpSlider;
        public float mHpHight;
        public float mHpScale;
        public Controller uiCtrl_Cool;
        public Controller uiCtrl_Type_other;
        public Controller uiCtrl_Type_self;
        public Controller uiCtrl_isBoss_other;
        public Controller uiCtrl_isBoss_self;
        public GProgressBar uiHpBar_other;
        public GProgressBar uiHpBar_public;
        public GProgressBar uiHpBar_self;
        public GGroup uiHp_Group;
        /// <summary>
        /// Slot numbers 1 to 3 line up across components, texts (_N and _N_2) and both transitions,
        /// so code using slot N must use the same N in each.
        /// </summary>
        public GComponent uiLossHpCom_1;
        public GComponent uiLossHpCom_2;
        public GComponent uiLossHpCom_3;
        public GComponent uiLossHpGodCom_1;
        public GComponent uiLossHpGodCom_2;
        public GComponent uiLossHpGodCom_3;
        public GTextField uiLossHpGodText_1;
        public GTextField uiLossHpGodText_1_2;
        public GTextField uiLossHpGodText_2;
        public GTextField uiLossHpGodText_2_2;
        public GTextField uiLossHpGodText_3;
        public GTextField uiLossHpGodText_3_2;
        public GTextField uiLossHpText_1;
        public GTextField uiLossHpText_1_2;
        public GTextField uiLossHpText_2;
        public GTextField uiLossHpText_2_2;
        public GTextField uiLossHpText_3;
        public GTextField uiLossHpText_3_2;
        public UIPanel uiPanel;
        public GTextField uiSkillText;
        public Transition uiTranAddGod_1;
        public Transition uiTranAddGod_2;
        public Transition uiTranAddGod_3;
        public Transition uiTranAdd_1;
        public Transition uiTranAdd_2;
        public Transition uiTranAdd_3;
        public Transition uiTranCrit;
        public Transition uiTranMiss;
        public Transition uiTran_Skill_Hide;
        public Transition uiTran_Skill_Show;
        public Transition uiTransitonGod_1;
        public Transition uiTransitonGod_2;
        public Transition uiTransitonGod_3;
        public Transition uiTransiton_1;
        public Transition uiTransiton_2;
        public Transition uiTransiton_3;
    }
}
