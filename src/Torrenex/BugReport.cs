namespace Torrenex
{
    /// <summary>
    /// Crash-report module of the SDK; SDKCenter builds one with the others. Nothing calls into it.
    /// </summary>
    public class BugReport
    {
    }
}
