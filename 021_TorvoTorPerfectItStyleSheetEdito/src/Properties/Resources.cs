using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Properties
{
    /// <summary>
    /// Resource texts of this assembly (the resx file is not in the first commit): each text is
    /// written from its name.
    /// </summary>
    internal static class Resources
    {
        public static string DefaultStateValue => Text();
        public static string DefaultTorroTra60Name => Text();
        public static string ReplaceWithTermHintText => Text();
        public static string SearchTermHintText => Text();
        public static string TermFindHintText => Text();
        public static string TermReplaceHintText => Text();

        private static string Text([CallerMemberName] string name = "")
        {
            var words = Regex.Replace(name, "(?<=[a-z0-9])(?=[A-Z])", " ");
            return words.Substring(0, 1) + words.Substring(1).ToLowerInvariant();
        }
    }
}
