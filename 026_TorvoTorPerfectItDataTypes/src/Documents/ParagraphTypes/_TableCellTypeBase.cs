/*
 * Gives concrete table cell types a common base in which each of the seven case methods inherited
 * from TableCellType throws NotSupportedException, so calling them on an instance such as a Title
 * fails instead of producing a cell type.
 */
using LanguageExt;
using System;

namespace TorvoTor.PerfectIt.DataTypes.Documents.ParagraphTypes
{
    public abstract class _TableCellTypeBase : TableCellType
    {
        public override TableCellType BeyondBorder() =>
            throw new NotSupportedException();

        public override TableCellType Blank() =>
            throw new NotSupportedException();

        public override TableCellType Data() =>
            throw new NotSupportedException();

        public override TableCellType Number() =>
            throw new NotSupportedException();

        public override TableCellType Paragraph() =>
            throw new NotSupportedException();

        public override TableCellType Bullet() =>
            throw new NotSupportedException();

        /// <summary>
        /// The only one taking an argument; it still throws without using the style.
        /// </summary>
        public override TableCellType Title(TextStyle style) =>
            throw new NotSupportedException();
    }
}
