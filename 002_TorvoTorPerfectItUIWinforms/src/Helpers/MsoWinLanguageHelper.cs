namespace TorvoTor.PerfectIt.UI.Winforms.Helpers
{
    /// <summary>
    /// Host names passed to DetailedExplanationHtmlGenerator.GenerateHtml.
    /// </summary>
    public static class MsoWinLanguageHelper
    {
        public const string DefaultHostApp = "word";
        public const string OutlookHostApp = "outlook";
    }
}
