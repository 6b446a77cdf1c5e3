/*
 * Declares the abstract base of a closed set of seven table cell cases, plus the static
 * TableCellTypeCon helpers that build them. Each case supplies Tag, Equals, CompareTo and Match,
 * and the base turns Equals(Object) and the operators into calls on those abstract members. JSON
 * goes through the discriminated-union converter attached to the base type.
 */
namespace TorvoTor.PerfectIt.DataTypes.DraftModel.Tables
{
    using System;
    using TorvoTor.DataTypes.Json;
    using LanguageExt;
    using Newtonsoft.Json;
    using static LanguageExt.Prelude;

    [Serializable]
    [JsonConverter(typeof(JsonDiscriminatedUnionConverter<TableCellType>))]
    public abstract class TableCellType : IEquatable<TableCellType>, IComparable<TableCellType>, IComparable
    {
        /// <summary>
        /// _TableCellTypeBase overrides these instance methods to throw NotSupportedException, so
        /// instances are built through TableCellTypeCon or each case's New instead.
        /// </summary>
        public abstract TableCellType BeyondBorder();

        public abstract TableCellType Blank();

        public abstract TableCellType Data();

        public abstract TableCellType Number();

        public abstract TableCellType Paragraph();

        public abstract TableCellType Bullet();

        public abstract TableCellType Title(TextStyle style);

        /// <summary>
        /// Tag numbers the cases 1 to 7 in the order declared below and drives ordering between
        /// different cases.
        /// </summary>
        public abstract Int32 Tag { get; }

        public abstract Int32 CompareTo(Object obj);

        public abstract Int32 CompareTo(TableCellType other);

        public abstract Boolean Equals(TableCellType other);

        public abstract RETURN Match<RETURN>(Func<BeyondBorder, RETURN> BeyondBorder, Func<Blank, RETURN> Blank, Func<Data, RETURN> Data, Func<Number, RETURN> Number, Func<Paragraph, RETURN> Paragraph, Func<Bullet, RETURN> Bullet, Func<Title, RETURN> Title);

        protected TableCellType()
        {
        }

        public override Boolean Equals(Object obj) => obj is TableCellType item && Equals(item);

        /// <summary>
        /// Throws on the base; each case shown overrides it, so the throw is reached only by a
        /// subclass that does not.
        /// </summary>
        public override Int32 GetHashCode() =>
            throw new NotSupportedException();

        public static Boolean operator ==(TableCellType x, TableCellType y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static Boolean operator !=(TableCellType x, TableCellType y) => !(x == y);

        public static Boolean operator >(TableCellType x, TableCellType y) => !ReferenceEquals(x, y) && x is { } && x.CompareTo(y) > 0;

        public static Boolean operator <(TableCellType x, TableCellType y) => !ReferenceEquals(x, y) && (!(x is { }) && y is { } || x.CompareTo(y) < 0);

        public static Boolean operator >=(TableCellType x, TableCellType y) => ReferenceEquals(x, y) || (x is { }) && !(x.CompareTo(y) < 0);

        public static Boolean operator <=(TableCellType x, TableCellType y) => ReferenceEquals(x, y) || (!(x is { }) && y is { } || !(x.CompareTo(y) > 0));
    }

    /// <summary>
    /// Each helper returns the base type, so results compared with == or &lt; use the TableCellType
    /// operators rather than the case-specific ones.
    /// </summary>
    public static class TableCellTypeCon
    {
        public static TableCellType BeyondBorder() => new BeyondBorder();

        public static TableCellType Blank() => new Blank();

        public static TableCellType Data() => new Data();

        public static TableCellType Number() => new Number();

        public static TableCellType Paragraph() => new Paragraph();

        public static TableCellType Bullet() => new Bullet();

        public static TableCellType Title(TextStyle style) => new Title(style);
    }
}
