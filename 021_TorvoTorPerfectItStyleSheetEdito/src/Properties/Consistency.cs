using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    /// <summary>
    /// Message texts the dialogs show (the resx file is not in the first commit): each text is
    /// written from its name.
    /// </summary>
    internal static class Consistency
    {
        public static string BuiltInInfo => Text();

        private static string Text([CallerMemberName] string name = "")
        {
            var words = Regex.Replace(name, "(?<=[a-z])(?=[A-Z])", " ");
            return words.Substring(0, 1) + words.Substring(1).ToLowerInvariant();
        }
    }
}
