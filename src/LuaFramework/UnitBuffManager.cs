/*
 * Keeps a unit's buff groups in a list and removes them in a deferred pass. UpdateProvider ticks
 * each group, queues the removable ones, then calls OnRemove on them and drops them after the
 * loop. RemoveBuffByID only queues, so its removal takes effect on the next update.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{

    partial class UnitBuffManager:IBattleProvider
    {

        //所有的BUFF组
        private List<UnitBuffGroup> m_buffGroups;
        //待移除的BUFF组
        private List<UnitBuffGroup> m_remove;

        private UnitBuffManager()
        {
            m_buffGroups = new List<UnitBuffGroup>(16);
            m_remove = new List<UnitBuffGroup>(8);
        }

        public void OnInitProvider()
        {
        }

        public void UpdateProvider()
        {
            foreach (var item in m_buffGroups)
            {
                item.Update();

                if (item.CanRemove)
                {
                    if (!m_remove.Contains(item))
                    {
                        m_remove.Add(item);
                    }

                }

            }


            // Removal runs after the first loop because changing m_buffGroups while enumerating it
            // would throw.
            foreach (var item in m_remove)
            {
                item.OnRemove();

                m_buffGroups.Remove(item);
            }

            m_remove.Clear();


        }




        //添加一个BUFF
        public void AddBuff(int _id)
        {
            //先查询有没有这个BUFF，和目标重叠的BUFF
            UnitBuffGroup _group = new UnitBuffGroup(_id);

            // OnAdd runs on the new group before the duplicate check; when a group with the same
            // id exists, the new one is discarded and the existing one is kept unchanged.
            _group.OnAdd();

            UnitBuffGroup _repatGroup = HaveSameIDBuff(_id);

            if (_repatGroup != null)
            {

            }
            else
            {

                m_buffGroups.Add(_group);
            }
        }


        //移除一个BUFF
        public void RemoveBuffByID(int _id)
        {
            // Every group with this id is queued, each at most once.
            for (int i = m_buffGroups.Count - 1; i >= 0; i--)
            {

                if (m_buffGroups[i].ID == _id)
                {

                    if (!m_remove.Contains(m_buffGroups[i]))
                    {
                        m_remove.Add(m_buffGroups[i]);
                    }


                }
            }
        }


        //同ID的BUFF
        public UnitBuffGroup HaveSameIDBuff(int _id)
        {
            foreach (var item in m_buffGroups)
            {
                if (item.ID == _id)
                {
                    return item;
                }
            }
            return null;
        }


        public void OnRegisterCUnit(CUnit _unit)
        {
            m_unit = _unit;


        }


    }



    
}
