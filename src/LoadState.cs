/// <summary>
/// State of an SlgObjectManager load task: registered, or queued for creation.
/// </summary>
public enum LoadState
{
    WaitLoad,
    Loading
}
