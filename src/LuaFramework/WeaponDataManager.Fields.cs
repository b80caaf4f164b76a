/*
 * Holds two lists, WeaponData and WeaponPartData, both null until assigned.
 */
using System.Collections.Generic;

namespace LuaFramework
{
    public partial class WeaponDataManager
    {
        private List<WeaponData> m_WeaponData;//神器
        private List<WeaponPartData> m_WeaponPartData;//神器部件
    }
}
