namespace TorvoTor.PerfectIt.UI.Winforms.Helpers
{
    /// <summary>
    /// Style block of the detailed-explanation HTML when the style sheet gives none of its own.
    /// </summary>
    public static class CommonStyles
    {
        public const string CommonStyle =
            "<style>" +
            "body { font-family: 'Segoe UI', sans-serif; font-size: 10pt; margin: 4px; }" +
            ".word { margin: 0; }" +
            ".authority { font-size: 9pt; font-weight: normal; margin: 0 0 6px 0; }" +
            "</style>";
    }
}
