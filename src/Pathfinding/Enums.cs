using System;

namespace Pathfinding {
	/// <summary>
	/// Function used for calculating the heuristic in A* and other graph search algorithms.
	/// See: https://en.wikipedia.org/wiki/A*_search_algorithm
	/// </summary>
	public enum Heuristic {
		/// <summary>
		/// The heuristic should not overestimate the real cost, or A* may not find the shortest
		/// path.
		/// </summary>
		Manhattan,
		DiagonalManhattan,
		Euclidean,
		None
	}

	/// <summary>Optimization mode for the heuristic</summary>
	public enum HeuristicOptimizationMode {
		None,
		Random,
		RandomSpreadOut,
		Custom
	}

	/// <summary>Type of collider that the Physics.Raycast will use</summary>
	public enum ColliderType
	{
		Sphere,
		Capsule,
		Ray
	}
}
