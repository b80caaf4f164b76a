/*
 * Declares the public references BattleSkillsLogic keeps to camera shake, the config manager, the
 * battle manager and corps data.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using LuaInterface;
using LuaFramework;

public partial class BattleSkillsLogic
{
    public CameraShake m_CameraShake;
    public ConfigManager m_ConfigManager;
    public BattleManager m_battleManager;
    public CorpsDataManager m_corpsDataManager;
}
