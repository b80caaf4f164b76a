/*
 * Declares BattlefieldEnter's one public reference, to the battle manager.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

public partial class BattlefieldEnter
{
    public BattleManager m_battleManager;
}
