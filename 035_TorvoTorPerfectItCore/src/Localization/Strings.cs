namespace TorvoTor.PerfectIt.Core.Localization
{
    /// <summary>
    /// Localised texts of this assembly (the resx file is not in the first commit): each text is
    /// written from its name.
    /// </summary>
    public static class Strings
    {
        public static string SelectorCategoryCustom => "Custom";
    }
}
