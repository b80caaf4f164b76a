/*
 * Wraps a list of GameObjects as a shared variable.
 */
using System;
using System.Collections.Generic;

namespace BehaviorDesigner.Runtime
{
	[Serializable]
	public class SharedGameObjectList : SharedVariable<List<UnityEngine.GameObject>>
	{
		/// <summary>
		/// Each conversion from a List creates a fresh wrapper around the given list.
		/// </summary>
		public static implicit operator SharedGameObjectList(List<UnityEngine.GameObject> value) { SharedGameObjectList sharedVariable = new SharedGameObjectList(); sharedVariable.mValue = value; return sharedVariable; }
	}
}
