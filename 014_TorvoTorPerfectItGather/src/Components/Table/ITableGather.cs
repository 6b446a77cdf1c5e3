/*
 * Per-paragraph table contract: GatherTables reports whether a paragraph sits in a table cell and
 * marks bordered ones, and CheckTable tracks table numbering, cell position and shading, returning
 * the cell location and updating the ref state.
 */
using Aspose.Words;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Gather;
using TorvoTor.PerfectIt.Gather.Domain;

namespace TorvoTor.PerfectIt.Gather.Components.Table
{
    public interface ITableGather
    {
        bool GatherTables(Paragraph para, string paraText);
        CellLocation CheckTable(GatherParagraph previousParagraph,
                                      GatherParagraph currentParagraph,
                                      GatherTables tables,
                                      Paragraph para,
                                      bool inTable,
                                      ref DocumentTextByParagraphResults results,
                                      ref int backgroundTableColor,
                                      ref bool isFirstParaInFirstCellInTable);
    }
}
