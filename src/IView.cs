/// <summary>
/// Marks a framework view.
/// </summary>
public interface IView {
}
