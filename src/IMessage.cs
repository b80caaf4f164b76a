/// <summary>
/// A framework message: a name and an optional body handed to the command registered for it.
/// </summary>
public interface IMessage {
    string Name { get; }
    object Body { get; set; }
}

public class Message : IMessage {
    public Message(string name, object body) {
        Name = name;
        Body = body;
    }

    public string Name { get; private set; }
    public object Body { get; set; }
}
