/// <summary>
/// Defines negative error codes as static readonly fields. Network codes sit near -1000 and SDK
/// codes near -5000, the same as the Http and SDK bases in ErrorDomain.
/// </summary>
public class ErrorHttpCode
{
    public ErrorHttpCode()
    { }

    /// <summary>
    /// HttpBadUrl equals ErrorDomain.Http at -1000. The later codes skip numbers, so they do not
    /// form a contiguous range.
    /// </summary>
    public static readonly int HttpBadUrl = -1000;
    public static readonly int HttpTimeout = -1001;
    public static readonly int HttpUnsupportURL = -1002;
    public static readonly int HttpCannotFindHost = -1003;
    public static readonly int HttpCannotConnectToHost = -1004;
    public static readonly int HttpNetworkConnectionLost = -1005;
    public static readonly int HttpDNSLookupFailed = -1006;
    public static readonly int HttpCannotParseResponse = -1017;
    public static readonly int HttpSecureConnectionFailed = -1200;
    public static readonly int HttpServerCertificateUntrusted = -1202;
    public static readonly int HttpOtherError = -1999;

    /// <summary>
    /// SDKAccountLoignFailed equals ErrorDomain.SDK at -5000, and the next two codes count down by
    /// one.
    /// </summary>
    public static readonly int SDKAccountLoignFailed = -5000;
    public static readonly int SDKAccountBindingFailed = -5001;
    public static readonly int SDKPurchaseFailed = -5002;
}
