/// <summary>
/// A command run by the facade for the message name it is registered under.
/// </summary>
public class ControllerCommand {
    public virtual void Execute(IMessage message) {
    }
}
