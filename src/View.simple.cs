using UnityEngine;

/// <summary>
/// OnMessage ignores every message unless a subclass overrides it.
/// </summary>
public class View : Base, IView {
    /// <summary>
    /// Receive Framework messages
    /// </summary>
    /// <param name="message"></param>
    public virtual void OnMessage(IMessage message) {

    }
}
