using System.Text;

public static class ExtensionMethods
{
    /// <summary>Empties a StringBuilder for reuse.</summary>
    public static void Clear(StringBuilder sb)
    {
        sb.Length = 0;
    }
}
