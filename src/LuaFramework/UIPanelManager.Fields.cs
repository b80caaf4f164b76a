/*
 * Declares the public FairyGUI handles of a unit or building panel. These cover HP bars for self,
 * public and other with their group, and a skill text with show and hide transitions. They also
 * cover crit and miss transitions and three numbered slots of damage-number parts, each in a plain
 * and a God variant. No field has an initializer, so references start null.
 */
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;

namespace LuaFramework
{
    public partial class UIPanelManager
    {
        public CBuilding mBuilding;
        public CUnit mUnit;
        public int m_Leader;
        /// <summary>
        /// m_showHpTime and m_showHpTimeCur are plain floats with no initializer, so both start at
        /// 0.
        /// </summary>
        public float m_showHpTime;
        public float m_showHpTimeCur;
        /// <summary>
        /// Slots run 1 to 3. Each slot has a component, two text fields (the _2 one beside the
        /// first), an add transition and a play transition, and the same set again under the God
        /// names.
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
        public Transition uiTranAddGod_1;
        public Transition uiTranAddGod_2;
        public Transition uiTranAddGod_3;
        public Transition uiTranAdd_1;
        public Transition uiTranAdd_2;
        public Transition uiTranAdd_3;
        public Transition uiTransitonGod_1;
        public Transition uiTransitonGod_2;
        public Transition uiTransitonGod_3;
        public Transition uiTransiton_1;
        public Transition uiTransiton_2;
        public Transition uiTransiton_3;
        public AttributeManager m_AttributeManager;
        public FairyGUI.GProgressBar uiHpBar_other;
        public FairyGUI.GProgressBar uiHpBar_public;
        public FairyGUI.GProgressBar uiHpBar_self;
        public FairyGUI.GGroup uiHp_Group;
        public FairyGUI.GTextField uiSkillText;
        public FairyGUI.Transition uiTranCrit;
        public FairyGUI.Transition uiTranMiss;
        public FairyGUI.Transition uiTran_Skill_Hide;
        public FairyGUI.Transition uiTran_Skill_Show;
    }
}
