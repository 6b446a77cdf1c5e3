/*
 * Declares heading gathering for one paragraph: it returns the results object and hands back the
 * punctuation ending, heading level and hidden-outline text through ref parameters.
 */
using Aspose.Words;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Gather;

namespace TorvoTor.PerfectIt.Gather.Components.Heading
{
    public interface IHeadingGather
    {
        DocumentTextByParagraphResults GatherHeadings(GatherParagraph paragraph,
            DocumentTextByParagraphResults results,
            Paragraph para,
            string originalText,
            bool inTable,
            ref int paragraphEndsWithPunctuation,
            ref int headingLevel,
            ref string checkHiddenOutline);
    }
}
