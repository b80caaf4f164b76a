namespace ResManager
{
    /// <summary>
    /// Game language; stored as its number in appinfo.json (curLanguage).
    /// </summary>
    public enum LanguageType
    {
        None,
        Zh_cn,
        En
    }
}
