/*
 * Wraps a Rect value as a shared variable.
 */
using System;

namespace BehaviorDesigner.Runtime
{
	[Serializable]
	public class SharedRect : SharedVariable<UnityEngine.Rect>
	{
		/// <summary>
		/// Rect is a struct, so the wrapper holds its own copy.
		/// </summary>
		public static implicit operator SharedRect(UnityEngine.Rect value) { SharedRect sharedVariable = new SharedRect(); sharedVariable.mValue = value; return sharedVariable; }
	}
}
