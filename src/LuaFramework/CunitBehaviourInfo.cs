/*
 * Data-only class holding unit ids, name, camp, model and script strings, survival time, and harm
 * and injured values.
 */
using BehaviorDesigner.Runtime;
using UnityEngine;

namespace LuaFramework
{
	public class CunitBehaviourInfo
	{
		public uint uID;

		private uint tID;

		private string mName;

		public int _camp;

		private string m_modeName;

		private string m_script;

		public float m_surviveTime;

		public int m_harmValue;

		public int m_injuredValue;
	}
}
