/*
 * Copies the formatting of an Aspose.Words font into a FontInformation through its Build callback.
 */
using System;
using Aspose.Words;

namespace TorvoTor.PerfectIt.Gather.Components.Font
{
    public static class AsposeFontExtensions
    {
        /// <summary>
        /// Convert an Aspose <see cref="Aspose.Words.Font"/> to a GATHER <see cref="FontInformation"/>
        /// </summary>
        public static FontInformation ToGatherFont(this Aspose.Words.Font font)
        {
            return FontInformation.Build(x =>
            {
                x.SmallCaps = font.SmallCaps;
                x.AllCaps = font.AllCaps;
                // Stores the numeric value of the underline enum.
                x.Underline = (int)font.Underline;
                x.Italics = font.Italic;
                x.Bold = font.Bold;
                // The cast truncates, so 10.5 points becomes 10.
                x.Size = (int)font.Size;
                x.Name = font.Name;
            });
        }
    }
}
