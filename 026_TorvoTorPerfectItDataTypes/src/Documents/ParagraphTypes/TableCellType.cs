/*
 * Declares the abstract base for table-cell kinds and a static factory that builds each kind as
 * this base type. JSON handles the hierarchy through a discriminated-union converter, each
 * subclass supplies Tag, Equals and CompareTo, and the base operators route through those virtual
 * members so that comparisons on base-typed values still order cases by Tag.
 */
using System;
using TorvoTor.DataTypes.Json;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Documents.ParagraphTypes
{
    [JsonConverter(typeof(JsonDiscriminatedUnionConverter<TableCellType>))]
    [Serializable]
    public abstract class TableCellType : IEquatable<TableCellType>, IComparable<TableCellType>, global::System.IComparable
    {
        public abstract TableCellType BeyondBorder();
        public abstract TableCellType Blank();
        public abstract TableCellType Data();
        public abstract TableCellType Number();
        public abstract TableCellType Paragraph();
        public abstract TableCellType Bullet();
        public abstract TableCellType Title(TextStyle style);
        /// <summary>
        /// Each subclass returns a fixed number, such as 1 for BeyondBorder and 6 for Bullet, used
        /// to order unlike cases.
        /// </summary>
        public abstract int Tag { get; }
        public abstract int CompareTo(object obj);
        public abstract int CompareTo(TableCellType other);
        public abstract bool Equals(TableCellType other);
        protected TableCellType() { }
        public override bool Equals(object obj) =>
            obj is TableCellType y && Equals(y);

        /// <summary>
        /// Hashing depends on the subclass override; calling this base version throws
        /// NotSupportedException.
        /// </summary>
        public override int GetHashCode() =>
            throw new System.NotSupportedException();

        public static bool operator ==(TableCellType x, TableCellType y) =>
            ReferenceEquals(x, y) || (x is null ? false : x.Equals(y));
        public static bool operator !=(TableCellType x, TableCellType y) =>
            !(x == y);
        public static bool operator >(TableCellType x, TableCellType y) =>
            !ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;
        /// <summary>
        /// With x typed as TableCellType, x.CompareTo(y) picks the virtual
        /// CompareTo(TableCellType), so a Blank left of a Number gives 2.CompareTo(4), which is -1,
        /// and the result is true.
        /// </summary>
        public static bool operator <(TableCellType x, TableCellType y) =>
            !ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);
        public static bool operator >=(TableCellType x, TableCellType y) =>
            ReferenceEquals(x, y) || x != null && x.CompareTo(y) >= 0;
        public static bool operator <=(TableCellType x, TableCellType y) =>
            ReferenceEquals(x, y) || x is null && !(y is null) || x.CompareTo(y) <= 0;
    }

    /// <summary>
    /// Each factory returns a new instance typed as the base, so callers can hold any case in one
    /// variable.
    /// </summary>
    public static class TableCellTypeCon
    {
        public static TableCellType BeyondBorder()
        {
            return new BeyondBorder();
        }

        public static TableCellType Blank()
        {
            return new Blank();
        }

        public static TableCellType Data()
        {
            return new Data();
        }

        public static TableCellType Number()
        {
            return new Number();
        }

        public static TableCellType Paragraph()
        {
            return new Paragraph();
        }

        public static TableCellType Bullet()
        {
            return new Bullet();
        }

        public static TableCellType Title(TextStyle style)
        {
            return new Title( style);
        }
    }
}
