/*
 * Wraps a UnityEngine.Object reference as a shared variable.
 */
using System;

namespace BehaviorDesigner.Runtime
{
	[Serializable]
	public class SharedObject : SharedVariable<UnityEngine.Object>
	{
		/// <summary>
		/// Unlike the other wrappers, this conversion is explicit and needs a cast.
		/// </summary>
		public static explicit operator SharedObject(UnityEngine.Object value) { SharedObject sharedVariable = new SharedObject(); sharedVariable.mValue = value; return sharedVariable; }
	}
}
