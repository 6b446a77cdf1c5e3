/*
 * Declares font gathering for one paragraph: both methods take and return a FontInformation, and
 * GetFontData also sets an out flag telling whether one style covers it.
 */
using Aspose.Words;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Gather;

namespace TorvoTor.PerfectIt.Gather.Components.Font
{
    public interface IFontGather
    {
        /// <summary>
        /// Because the first-line indent is passed by ref, the caller sees any indent value the
        /// method sets.
        /// </summary>
        FontInformation FontStyles(GatherParagraph paragraph, int paraNumber, GatherData gatherData, Paragraph para, 
            DocumentTextByParagraphResults results, FontInformation font, ref int intFirstLineIndent);

        FontInformation GetFontData(Document document, GatherParagraph paragraph, Paragraph para, FontInformation font,
            DocumentTextByParagraphResults results, int paraNumber, int locateFirstChar, int lngWordsPerParaA,
            bool fnBytInTable, bool isCertainlyNotSplit, out bool singleStyleForParagraph);
    }
}
