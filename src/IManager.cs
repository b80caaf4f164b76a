/// <summary>
/// Marks a framework manager: a component the facade registers by name.
/// </summary>
public interface IManager {
}
