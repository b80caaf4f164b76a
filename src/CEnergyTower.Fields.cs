/*
 * CEnergyTower's fields: a hit effect object and a round counter.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

public partial class CEnergyTower
{
    public GameObject hitEffect;
    public int mCurRound;
}
