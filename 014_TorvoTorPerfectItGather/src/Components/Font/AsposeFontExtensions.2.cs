/*
 * Copies an Aspose.Words font into the gather FontInformation type. It maps caps, underline, bold,
 * italics, size and name through FontInformation.Build.
 */
using Aspose.Words;

namespace TorvoTor.PerfectIt.Gather.Components.Font
{
    public static class AsposeFontExtensions
    {
        public static FontInformation ToGatherFont(this Aspose.Words.Font font)
        {
            return FontInformation.Build(x =>
            {
                x.SmallCaps = font.SmallCaps;
                x.AllCaps = font.AllCaps;
                // The underline enum keeps its numeric value here, unlike FontStyles, which folds
                // underline to 0 or 1.
                x.Underline = (int)font.Underline;
                x.Italics = font.Italic;
                x.Bold = font.Bold;
                // Point size is truncated, so 10.5 becomes 10.
                x.Size = (int)font.Size;
                x.Name = font.Name;
            });
        }
    }
}
