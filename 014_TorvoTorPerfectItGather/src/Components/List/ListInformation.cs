/*
 * Read-only struct that bundles a paragraph's number, its list-number text and the GatherParagraph
 * it describes, so list checks can pass and return them together.
 */
using TorvoTor.PerfectIt.Core.Gather;
using TorvoTor.PerfectIt.Gather.Components.List;

namespace TorvoTor.PerfectIt.Gather.Components.List
{
    /// <summary>
    /// Information about the list being checked.
    /// </summary>
    public struct ListInformation
    {
        public ListInformation(int paragraphNumber, string listNumber, GatherParagraph paragraph)
        {
            ParagraphNumber = paragraphNumber;
            ListNumber = listNumber;
            Paragraph = paragraph;
        }

        public int ParagraphNumber { get; }
        public string ListNumber { get; }
        public GatherParagraph Paragraph { get; }
    }
}
