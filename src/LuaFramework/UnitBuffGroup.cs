/*
 * Timed buff group that owns nested groups keyed by int and passes Update, OnAdd and OnRemove on
 * to each of them. Its own countdown runs down in Update and raises CanRemove for the owner to act
 * on.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    class UnitBuffGroup
    {
        //ID
        private int m_id;

        //当前的CD
        private float m_curCD;
        //最大的CD
        private float m_maxCD;
        //是否可Remove
        private bool m_canRemove;
        //里面的BUFF效果
        private Dictionary<int, UnitBuffGroup> m_buffs;

        public UnitBuffGroup(int _id)
        {
            m_id = _id;
            m_buffs = new Dictionary<int, UnitBuffGroup>(8);
            m_canRemove = false;
        }

        public int ID { get { return m_id; } set { m_id = value; } }

        public float CurCD { get { return m_curCD; } set { m_curCD = value; } }

        public float MaxCD { get { return m_maxCD; } set { m_maxCD = value; } }

        public bool CanRemove { get { return m_canRemove; } set { m_canRemove = value; } }

        public void Update()
        {
            foreach (var item in m_buffs)
            {
                item.Value.Update();
            }

            // CurCD falls by Time.deltaTime each Update; it starts at 0, so unless CurCD is set
            // first the group becomes removable on its first Update.
            m_curCD -= Time.deltaTime;
            if (m_curCD <= 0)
            {
                CanRemove = true;
            }


        }


        public void OnAdd()
        {
            foreach (var item in m_buffs)
            {
                item.Value.OnAdd();
            }
        }

        public void OnRemove()
        {
            foreach (var item in m_buffs)
            {
                item.Value.OnRemove();
            }
        }

    }

}
