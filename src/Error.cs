/// <summary>
/// Holds one error as a domain, a code, a native code and a description, each set through an open
/// property. ToString renders all four in one bracketed line.
/// </summary>
public class Error
{
    private int m_domain;
    private int m_code;
    private int m_nativeCode;
    /// <summary>
    /// Starts empty rather than null, so a fresh Error formats with a blank description.
    /// </summary>
    private string m_description = string.Empty;

    public Error()
    { }

    public int Domain
    {
        set { m_domain = value; }
        get { return m_domain; }
    }

    public int Code
    {
        set { m_code = value; }
        get { return m_code; }
    }

    public string Description
    {
        set { m_description = value; }
        get { return m_description; }
    }

    public int NativeCode
    {
        set { m_nativeCode = value; }
        get { return m_nativeCode; }
    }

    public override string ToString()
    {
        // The setter accepts null, so ToString replaces it with an empty string before formatting,
        // and the field keeps that empty string afterwards.
        if (m_description == null)
            m_description = string.Empty;
        
        return string.Format("[Domain: {0} NativeCode: {1} Code: {2} Description: {3}]", Domain, NativeCode, Code, Description);
    }
}
