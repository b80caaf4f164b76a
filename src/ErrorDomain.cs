/// <summary>
/// Names seven error domains as negative bases that step by 1000, from -1000 down to -7000.
/// </summary>
public class ErrorDomain
{
    public static readonly int Http = -1000;
    public static readonly int Unzip = -2000;
    public static readonly int Update = -3000;
    public static readonly int RPC = -4000;
    public static readonly int SDK = -5000;
    public static readonly int File = -6000;
    public static readonly int APK = -7000;

}
