/*
 * Adds a Format extension that fills a string's placeholders from the given arguments.
 */
using TorvoTor.Logging;


namespace TorvoTor.PerfectIt.StyleSheetEditor.Resources
{
    public static class TextResourceExtensions
    {

        public static string Format(this string value, params string[] args)
        {

            return string.Format(value, args);

        }
    }
}
