/*
 * Wraps a PowerPoint interop Shape together with facts read from it once: whether it has text, its
 * text range if so, whether it holds a table, and a table-cell marker with a row number. New reads
 * the Office tri-state properties and builds the wrapper.
 */
using TorvoTor.PerfectIt.Interop.PowerPoint;
using LanguageExt;
using static LanguageExt.Prelude;

namespace PerfectIt.PowerPoint.DataTypes
{
  public partial class PerfectItPowerPointShape
  {
    public Shape Shape { get; private set; }

    public Option<TextRange> TextRange { get; private set; }

    /// <summary>
    /// IsTableCell is the only property with a public setter, so callers can re-mark a wrapper
    /// after it is built.
    /// </summary>
    public bool IsTableCell { get; set; }

    public bool HasText { get; private set; }

    public bool HasTable { get; private set; }

    public int RowNumber { get; private set; }

    public PerfectItPowerPointShape(
      Shape shape,
      bool hasText,
      bool hasTable,
      Option<TextRange> textRange,
      bool isTableCell,
      int rowNumber)
    {
      Shape = shape;
      IsTableCell = isTableCell;
      HasText = hasText;
      HasTable = hasTable;
      TextRange = textRange;
      RowNumber = rowNumber;
    }

    public static PerfectItPowerPointShape New(
      Shape shape,
      bool isTableCell = false,
      int rowNumber = 0)
    {
      // Text counts only when both checks return msoTrue; the && skips reading TextFrame.HasText
      // when the shape has no text frame.
      var hasText = shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue && shape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue;
      var hasTable = shape.HasTable == Microsoft.Office.Core.MsoTriState.msoTrue;
      // TextRange is Some only when hasText is true, and None otherwise.
      var textRange = hasText ? Some(shape.TextFrame.TextRange) : None;
      return new PerfectItPowerPointShape(shape, hasText, hasTable, textRange, isTableCell, rowNumber);
    }
  }
}
