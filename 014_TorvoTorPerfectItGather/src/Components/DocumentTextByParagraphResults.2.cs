/*
 * A plain mutable container holding the paragraph counters, header and glossary positions, heading
 * formats and the gathered paragraph and table collections for one pass over a document's text. It
 * has no logic of its own; callers read and write every property directly.
 */
using TorvoTor.PerfectIt.Gather.Domain;

namespace TorvoTor.PerfectIt.Gather.Components
{
    public class DocumentTextByParagraphResults
    {
        public int CountHeader { get; set; }

        public int CountCurrentTable { get; set; }

        public int CheckColorForTable { get; set; }

        public int LocateAbbrevHeader { get; set; }

        public int LocateGlossary { get; set; }

        public int ReferenceHeaderParagraphNumber { get; set; }

        public int ReferenceSecondHeaderParagraphNumber { get; set; }

        public int ParagraphNumber { get; set; }

        public string[] HeadingFormats { get; set; }

        public Core.Gather.GatherParagraphs Paragraphs { get; set; }

        public GatherTables Tables { get; set; }
    }
}
