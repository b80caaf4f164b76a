using UnityEngine;

namespace Pathfinding {
	/// <summary>
	/// What to do when close to the destination.
	/// </summary>
	public enum CloseToDestinationMode {
		/// <summary>Stop when close to the destination</summary>
		Stop,
		/// <summary>Continue to the exact destination</summary>
		ContinueToExactDestination
	}

	/// <summary>
	/// How threading will be used for graph updates.
	/// </summary>
	public enum GraphUpdateThreading {
		/// <summary>
		/// All work is done on the Unity thread.
		/// </summary>
		UnityThread = 0,

		/// <summary>
		/// Work is done in a separate thread.
		/// </summary>
		SeparateThread = 1 << 0,

		/// <summary>Initialization is done on the Unity thread.</summary>
		UnityInit = 1 << 1,

		/// <summary>Post-processing is done on the Unity thread.</summary>
		UnityPost = 1 << 2,

		/// <summary>
		/// Work is done in a separate thread, initialization on the Unity thread.
		/// </summary>
		SeparateAndUnityInit = SeparateThread | UnityInit,
	}
}
