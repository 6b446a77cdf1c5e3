using System.Linq;

using Aspose.Words;

using TorvoTor.Logging.NLog.Tracer.Adapters;

using LanguageExt;

using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Gather
{
    public static class Footnotes
    {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(Footnotes));

        /// <summary>
        /// Method for retrieving footnotes and endnotes text content from the document
        /// </summary>
        /// <param name="document">Document</param>
        /// <returns>Footnotes and endnotes text</returns>
        public static Option<string> FootnotesAndEndnotes(GatherOptions options, Document document)
        {
            // With IgnoreFootnotes set the result is always None; otherwise all footnote nodes
            // anywhere in the document are joined in document order.
            return (!options.IgnoreFootnotes) ? (document.GetChildNodes(NodeType.Footnote, true).Select(x => x.GetText()).Apply(string.Concat).Apply(FormatFootAndEndnoteText).NonEmpty()) : None;
        }

        /// <summary>
        /// This method formats the footnote/endnote text - to have the open brace at the beginning
        /// </summary>
        /// <param name="text">Footnote or endnote text</param>
        /// <returns>Formatted string</returns>
        public static string FormatFootAndEndnoteText(string text)
        {
            // The brace is added only to non-empty text, so no footnotes yields an empty string,
            // which NonEmpty turns into None.
            return ! string.IsNullOrEmpty(text) 
                ? ("{" + text).Replace(string.Format("{0}", (char)0x02), string.Empty) // Strip out the "control" characters that seem to be in front of some strings
                : string.Empty;
        }

        /// <summary>
        /// Both null and empty strings become None.
        /// </summary>
        private static Option<string> NonEmpty(this string x)
        {
            return string.IsNullOrEmpty(x) ? None : Some(x);
        }
    }
}
