/*
 * Declares a check returning a font and single-style flag from first- and last-word fonts.
 */
namespace TorvoTor.PerfectIt.Gather.Components.Font
{
    public interface ISingleStyleChecker
    {
        (FontInformation font, bool singleStyleForParagraph) CheckSingleStyleForParagraph(int wordsInParagraph,
            bool inTable, FontInformation firstWordFont, FontInformation lastWordFont);
    }
}
