using System;
using System.Collections;
using System.Collections.Generic;
using Pathfinding.Serialization;
using UnityEngine;

namespace Pathfinding {
	/// <summary>
	/// Interface for the internal operations of a graph.
	/// </summary>
	public interface IGraphInternals {
		/// <summary>
		/// Serialized editor settings of the graph.
		/// </summary>
		string SerializedEditorSettings { get; set; }

		/// <summary>
		/// Called when the graph is destroyed.
		/// </summary>
		void OnDestroy();

		/// <summary>
		/// Destroy all nodes in the graph.
		/// </summary>
		void DestroyAllNodes();

		/// <summary>
		/// Scans the graph, reporting progress while scanning.
		/// </summary>
		System.Collections.Generic.IEnumerable<Progress> ScanInternal();

		/// <summary>
		/// The extra-info methods take the same serialization context, so what SerializeExtraInfo
		/// writes is what DeserializeExtraInfo must read.
		/// </summary>
		void SerializeExtraInfo(Pathfinding.Serialization.GraphSerializationContext ctx);
		void DeserializeExtraInfo(Pathfinding.Serialization.GraphSerializationContext ctx);
		/// <summary>
		/// Takes the same serialization context, after DeserializeExtraInfo.
		/// </summary>
		void PostDeserialization(Pathfinding.Serialization.GraphSerializationContext ctx);
		void DeserializeSettingsCompatibility(Pathfinding.Serialization.GraphSerializationContext ctx);
	}

	/// <summary>Debug mode for showing node properties in the sceneview</summary>
	public enum GraphDebugMode {
		/// <summary>
		/// G, H and F are the A* path cost, heuristic estimate and their sum.
		/// </summary>
		Areas,
		G,
		H,
		F,
		Penalty,
		Connections,
		Tags
	}
}
