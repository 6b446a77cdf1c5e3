using TorvoTor.PerfectIt.Core.DataTypes;

namespace TorvoTor.PerfectIt.Core.Checks.Tables
{
    /// <summary>
    /// Paragraph types of the table header check, as the older code names them, as numbers of
    /// <see cref="ParagraphTypes.ExpectedType"/> of the gather: a title above is the caption, a
    /// title below is the paragraph after the table, a note is the paragraph beyond the table
    /// border, a picture is the figure and a list paragraph is the bullet.
    /// </summary>
    public enum ParagraphType
    {
        TableTitleAbove = ParagraphTypes.ExpectedType.FigureHeader,
        TableTitleBelow = ParagraphTypes.ExpectedType.Paragraph,
        TableNote = ParagraphTypes.ExpectedType.BeyondTableBorder,
        TablePicture = ParagraphTypes.ExpectedType.Figure,
        TablePictureAbove = ParagraphTypes.ExpectedType.Figure,
        ListPara = ParagraphTypes.ExpectedType.Bullet
    }
}
