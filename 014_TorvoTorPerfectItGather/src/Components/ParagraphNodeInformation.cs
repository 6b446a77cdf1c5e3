/*
 * Carries a paragraph node's text plus field, footnote and small-caps flags.
 */
namespace TorvoTor.PerfectIt.Gather.Components
{
    public class ParagraphNodeInformation
    {
        public string Text { get; set; }
        public bool InField { get; set; }
        public bool IsFootnote { get; set; }
        public bool HasSmallCapsFont { get; set; }
    }
}
