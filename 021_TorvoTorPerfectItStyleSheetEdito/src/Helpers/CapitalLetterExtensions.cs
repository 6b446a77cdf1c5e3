// Written new (missing from the first commit): the text helper StyleSheetEditor-WinForms.cs calls to show
// a preference name as words.
namespace TorvoTor.PerfectIt.StyleSheetEditor.Helpers
{
    using System.Text.RegularExpressions;

    public static class CapitalLetterExtensions
    {
        /// <summary>Puts a space before each capital letter that follows a small one: "NoSpace" gives "No Space".</summary>
        public static string SplitByCapitalLetters(this string text) => Regex.Replace(text, "(?<=[a-z])(?=[A-Z])", " ");
    }
}
