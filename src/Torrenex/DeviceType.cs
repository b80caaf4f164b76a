namespace Torrenex
{
    /// <summary>
    /// Kind of device the game runs on, as Device.GetDeviceType reports it (members as the Lua Wrap lists them).
    /// </summary>
    public enum DeviceType
    {
        None,
        iPhone,
        iPad,
        iTouch,
        Mac,
        Android,
        Windows,
        AndroidTV,
        WP,
    }
}
