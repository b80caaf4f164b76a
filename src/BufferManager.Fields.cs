/*
 * Holds BufferManager's state: attribute, immune-buff and sequelae collections, each paired with a
 * second collection of the same type under a remove name, a log flag, a CUnit, and references to
 * battle, effect, status and UI managers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

public partial class BufferManager
{
    public List<BattleFightInfo_Attribute> _attributeList;
    public Dictionary<string, BattleImmuneBuf> _immuneBufDic;
    public List<BattleFightInfo_Attribute> _removeAttributeDic;
    public Dictionary<string, BattleImmuneBuf> _removeImmuneBufDic;
    public List<BattleFightInfo_Sequelae> _removsequelaeDic;
    public List<BattleFightInfo_Sequelae> _sequelaeList;
    public bool log;
    public CUnit mUnit;
    public BattleManager m_battleManager;
    public BattlefieldLogic bFLogic;
    public AttributeManager m_AttributeManager;
    public EffectManager m_EffectManager;
    public InitiativenessManager m_InitiativenessManager;
    public StatusManager m_StatusManager;
    public UIPanelManager m_UIPanelManager;
}
