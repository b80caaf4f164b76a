/*
 * Holds the units in one battle grid cell in a dictionary keyed by uint id. Adding an id that is
 * already present replaces its unit, and RemoveObj returns whether the id was there.
 */
using System.Collections.Generic;
using UnityEngine;
namespace LuaFramework
{
    public partial class BattleGridCell
    {
        public BattleGridCell()
        {
            m_dictUnit = new Dictionary<uint, CUnit>();
        }


        public void AddObj(uint _uid, CUnit _obj)
        {
            if (m_dictUnit.ContainsKey(_uid))
            {
                m_dictUnit.Remove(_uid);
            }
            m_dictUnit.Add(_uid, _obj);
        }
        public bool RemoveObj(uint _uid)
        {
            if(!m_dictUnit.ContainsKey(_uid))
            {
            }
            return m_dictUnit.Remove(_uid);
        }
        public void RemoveAll()
        {
            m_dictUnit.Clear();
        }
    }
}
