/*
 * Defines the Tag 7 table cell case, the only one carrying data: a TextStyle. Equality, ordering
 * and hashing all derive from Style through LanguageExt's default Eq, Ord and Hashable instances.
 * GetObjectData and the private constructor store and read it under the name Style. With and the
 * style lens produce new Title values instead of mutating, since the field is readonly.
 */
namespace TorvoTor.PerfectIt.DataTypes.DraftModel.Tables
{
    using System;
    using System.Runtime.Serialization;
    using System.Text;
    using LanguageExt;
    using LanguageExt.ClassInstances;
    using static LanguageExt.Prelude;
    using static LanguageExt.TypeClass;

    [Serializable]
    public sealed class Title : _TableCellTypeBase, IEquatable<Title>, IComparable<Title>, IComparable
    {
        public readonly TextStyle Style;

        public Title(
            TextStyle Style)
        {
            this.Style = Style;
        }

        private Title(SerializationInfo info, StreamingContext context)
        {
            // The key must match the one written by GetObjectData; both places use nameof(Style).
            Style = (TextStyle)info.GetValue(nameof(Style), typeof(TextStyle));
        }

        public override Int32 Tag => 7;

        public override RETURN Match<RETURN>(Func<BeyondBorder, RETURN> BeyondBorder, Func<Blank, RETURN> Blank, Func<Data, RETURN> Data, Func<Number, RETURN> Number, Func<Paragraph, RETURN> Paragraph, Func<Bullet, RETURN> Bullet, Func<Title, RETURN> Title) =>
            Title(this);

        public static Title New(TextStyle Style) => new Title(Style);

        public void Deconstruct(out TextStyle Style)
        {
            Style = this.Style;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(Style), Style);
        }

        public static Boolean operator ==(Title x, Title y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static Boolean operator !=(Title x, Title y) => !(x == y);

        public static Boolean operator >(Title x, Title y) => !ReferenceEquals(x, y) && x is { } && x.CompareTo(y) > 0;

        public static Boolean operator <(Title x, Title y) => !ReferenceEquals(x, y) && (!(x is { }) && y is { } || x.CompareTo(y) < 0);

        public static Boolean operator >=(Title x, Title y) => ReferenceEquals(x, y) || (x is { }) && !(x.CompareTo(y) < 0);

        public static Boolean operator <=(Title x, Title y) => ReferenceEquals(x, y) || (!(x is { }) && y is { } || !(x.CompareTo(y) > 0));

        public Boolean Equals(Title other)
        {
            if (isnull(other)) return false;

            // EqDefault handles the TextStyle comparison, so two Titles are equal exactly when
            // their styles are.
            if (!equals<EqDefault<TextStyle>, TextStyle>(Style, other.Style)) return false;

            return true;
        }

        public override Boolean Equals(Object obj) => obj is Title item && Equals(item);

        public override Boolean Equals(TableCellType obj) => obj is Title item && Equals(item);

        public override Int32 CompareTo(Object obj)
        {
            var other = obj as Title;
            if (other is null) return 1;

            return CompareTo(other);
        }

        public override Int32 CompareTo(TableCellType obj)
        {
            var other = obj as Title;
            // As the case with the highest Tag, 7, a Title compares greater than any other case:
            // against a Number it gives 7.CompareTo(4) = 1.
            if (other is null) return obj is { } ? Tag.CompareTo(obj.Tag) : 1;

            return CompareTo(other);
        }

        public Int32 CompareTo(Title other)
        {
            if (isnull(other)) return 1;

            var cmp = 0;

            // Style alone decides order; equal styles fall through to 0.
            cmp = compare<OrdDefault<TextStyle>, TextStyle>(Style, other.Style);
            if (cmp != 0) return cmp;

            return 0;
        }

        public override Int32 GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                // 2166136261 and 16777619 are the 32-bit FNV offset basis and prime. The single
                // step gives (hash(Style) XOR basis) times prime, wrapping on overflow.
                var hash = (int)2166136261;

                hash = (default(HashableDefault<TextStyle>).GetHashCode(Style) ^ hash) * 16777619;

                return hash;
            }
        }

        public override String ToString()
        {
            var builder = new StringBuilder("Table Title(");
            // A null style prints as Style: Null, giving Table Title(Style: Null).
            builder.Append(isnull(Style) ? "Style: Null" : $"{Style}");
            builder.Append(")");

            return builder.ToString();
        }

        /// <summary>
        /// Passing null, or omitting the argument, keeps the current Style, so With cannot clear
        /// it.
        /// </summary>
        public Title With(
            TextStyle? Style = null) =>
            new Title(Style ?? this.Style);

        /// <summary>
        /// The setter takes the new style a and the Title b and returns b.With(a), so a null a
        /// leaves b's style unchanged.
        /// </summary>
        public static Lens<Title, TextStyle> style =>
            Lens<Title, TextStyle>.New(a => a.Style, a => b => b.With(a));
    }
}
