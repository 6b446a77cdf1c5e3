/*
 * Declares table detection: whether a paragraph lies in a table or border, and which cell it
 * occupies relative to the previous paragraph.
 */
using Aspose.Words;

namespace TorvoTor.PerfectIt.Gather.Components.Table
{
    public interface ITableGather
    {
        bool InTable(Paragraph para);
        /// <summary>
        /// Its ref parameters let one call update the results, the background colour and the
        /// first-cell flag together.
        /// </summary>
        CellLocation CheckTable(TorvoTor.PerfectIt.Core.Gather.GatherParagraph previousParagraph, TorvoTor.PerfectIt.Core.Gather.GatherParagraph currentParagraph, 
            TorvoTor.PerfectIt.Gather.Domain.GatherTables tables, Paragraph para, bool inTable, ref DocumentTextByParagraphResults results,
            ref int backgroundTableColor, ref bool isFirstParaInFirstCellInTable);
        bool GatherTables(Paragraph para, string paraText);
        bool InBorder(BorderCollection para);
        bool StartOfTable(CellLocation cell, TorvoTor.PerfectIt.Core.Gather.GatherParagraph previousParagraph);
    }
}
