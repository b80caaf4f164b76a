public partial class DebugManager
{
    /// <summary>
    /// DebugManager's one field here: updateInterval, a float with no initializer.
    /// </summary>
    public float updateInterval;
}
