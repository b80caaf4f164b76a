/*
 * Queues delegates and, on the next Update, disposes every invocation-list entry whose Target is a
 * LuaDelegate, then clears the queue so each delegate is handled once.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using System;

namespace LuaFramework
{
	public partial class DelegateDisposeManager : Manager
	{
		public DelegateDisposeManager()
			:base()
		{
			m_delayDisposeList=new List<Delegate>();
		}
		public void DelayDispose(Delegate d)
		{
			m_delayDisposeList.Add(d);
		}
		void Update()
		{
			if (m_delayDisposeList.Count>0)
			{
				for (int i = 0; i < m_delayDisposeList.Count; i++)
				{
					foreach (Delegate de in m_delayDisposeList[i].GetInvocationList())
					{
						var d = de.Target as  LuaDelegate;
						if (d != null)
						{
							d.Dispose();
						}
					}
				}
				m_delayDisposeList.Clear();
			}
		}
	}
}
