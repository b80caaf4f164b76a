using Pathfinding.Serialization;

namespace Pathfinding {
	/// <summary>
	/// Interface for modifiers that post-process calculated paths.
	/// </summary>
	public interface IPathModifier
	{
		/// <summary>Applies this modifier to the path</summary>
		void Apply (Path path);

		/// <summary>
		/// Lower values will run modifiers before higher values.
		/// Modifiers can be stacked, in which case they are run one after another in order of their execution order value, lowest first.
		/// If when sorted, two modifiers have the same value, their relative order is undefined.
		/// </summary>
		int Order { get; }

		/// <summary>
		/// Takes the same Path as Apply.
		/// </summary>
		void PreProcess (Path path);
	}
}
