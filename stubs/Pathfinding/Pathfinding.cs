// Stand-in for the A* Pathfinding Project types src/Pathfinding's interfaces name (Path, GraphNode, Progress, GraphSerializationContext).
using System.IO;

namespace Pathfinding
{
    /// <summary>A path request and its result, as path modifiers receive it.</summary>
    public abstract class Path
    {
    }

    /// <summary>A node of a graph.</summary>
    public abstract class GraphNode
    {
    }

    /// <summary>How far a scan has come, 0..1, with a description.</summary>
    public struct Progress
    {
        public readonly float progress;
        public readonly string description;

        public Progress(float progress, string description)
        {
            this.progress = progress;
            this.description = description;
        }
    }
}

namespace Pathfinding.Serialization
{
    /// <summary>What graph (de)serialization writes to and reads from.</summary>
    public class GraphSerializationContext
    {
        public readonly BinaryReader reader;
        public readonly BinaryWriter writer;

        public GraphSerializationContext(BinaryReader reader) { this.reader = reader; }
        public GraphSerializationContext(BinaryWriter writer) { this.writer = writer; }
    }
}
