/*
 * Holds stacked tipsy layers against a maximum with a status flag, and declares hooks for
 * registering units, initialising and updating.
 */
using UnityEngine;

namespace LuaFramework
{
    public struct TipsyStruct
    {
        public int m_buffMaxLayers;
        public int m_bufflayers;
        public bool m_tipsyStatus;
    };

    internal interface IBattleProvider
    {
        void OnRegisterCUnit(CUnit _unit);
        void OnInitProvider();
        void UpdateProvider();
    }
}
