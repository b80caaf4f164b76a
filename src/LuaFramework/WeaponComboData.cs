/*
 * Pairs a BaseWeaponComboInfo reference with a star count. ComboInfo starts null and Star starts 0
 * until set.
 */
using UnityEngine;

namespace LuaFramework
{
    public class WeaponComboData
    {
        private BaseWeaponComboInfo _ComboInfo;
        public BaseWeaponComboInfo ComboInfo
        {
            get { return _ComboInfo; }
            set { _ComboInfo = value; }
        }

        private int _Star;
        public int Star
        {
            get { return _Star; }
            set { _Star = value; }
        }
    }
}
