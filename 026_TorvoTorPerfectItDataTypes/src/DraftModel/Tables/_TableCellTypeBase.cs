/*
 * Sits between TableCellType and the seven cases and overrides each of the base's constructor-like
 * instance methods to throw NotSupportedException. The cases then only need to implement Tag,
 * Match, Equals, CompareTo and GetHashCode.
 */
namespace TorvoTor.PerfectIt.DataTypes.DraftModel.Tables
{
    using System;

    [Serializable]
    public abstract class _TableCellTypeBase : TableCellType
    {
        protected _TableCellTypeBase()
        {
        }

        /// <summary>
        /// Calling, for example, cell.Blank() on any instance throws rather than building a new
        /// cell.
        /// </summary>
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

        public override TableCellType Title(TextStyle style) =>
            throw new NotSupportedException();
    }
}
