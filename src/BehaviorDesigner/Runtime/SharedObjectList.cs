/*
 * Wraps a list of UnityEngine.Object references as a shared variable.
 */
using System;
using System.Collections.Generic;

namespace BehaviorDesigner.Runtime
{
	[Serializable]
	public class SharedObjectList : SharedVariable<List<UnityEngine.Object>>
	{
		/// <summary>
		/// Converting a list implicitly yields a new wrapper around it.
		/// </summary>
		public static implicit operator SharedObjectList(List<UnityEngine.Object> value) { SharedObjectList sharedVariable = new SharedObjectList(); sharedVariable.mValue = value; return sharedVariable; }
	}
}
