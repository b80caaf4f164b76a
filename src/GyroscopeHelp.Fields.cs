public partial class GyroscopeHelp
{
    // How far each frame turns toward the device attitude (Slerp factor).
    public float lowPassFilterFactor = 0.2f;
}
