using UnityEngine;

namespace Pathfinding {
	/// <summary>
	/// Interface for using both recast and navmesh graphs.
	/// </summary>
	public interface INavmesh {
		/// <summary>
		/// Calls del once for each node.
		/// </summary>
		void GetNodes(System.Action<GraphNode> del);
	}
}
