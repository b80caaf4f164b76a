/*
 * Wraps a GameObject reference as a shared variable.
 */
using System;

namespace BehaviorDesigner.Runtime
{
	[Serializable]
	public class SharedGameObject : SharedVariable<UnityEngine.GameObject>
	{
		/// <summary>
		/// Each conversion creates a new wrapper holding the given reference.
		/// </summary>
		public static implicit operator SharedGameObject(UnityEngine.GameObject value) { SharedGameObject sharedVariable = new SharedGameObject(); sharedVariable.mValue = value; return sharedVariable; }
	}
}
