/*
 * Holds EnergyBall's GameObject and the CSummon script kept with it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class EnergyBall
    {
        public GameObject _gameobject;
        public CSummon _summonScript;
    }
}
