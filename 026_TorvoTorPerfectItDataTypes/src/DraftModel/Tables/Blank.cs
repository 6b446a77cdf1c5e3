/*
 * Models the Tag 2 table cell case, which carries no data. Equals only checks for null, and
 * CompareTo gives 0 between any two instances. GetHashCode is a constant 0, so equal values share
 * a hash. Ordering across cases relies on Tag through CompareTo(TableCellType).
 */
namespace TorvoTor.PerfectIt.DataTypes.DraftModel.Tables
{
    using System;
    using System.Runtime.Serialization;
    using static LanguageExt.Prelude;

    [Serializable]
    public sealed class Blank : _TableCellTypeBase, IEquatable<Blank>, IComparable<Blank>, IComparable
    {
        public Blank()
        {
        }

        private Blank(SerializationInfo info, StreamingContext context)
        {
        }

        public override Int32 Tag => 2;

        /// <summary>
        /// Invokes only the Blank delegate with this instance; the other six delegates are never
        /// called here.
        /// </summary>
        public override RETURN Match<RETURN>(Func<BeyondBorder, RETURN> BeyondBorder, Func<Blank, RETURN> Blank, Func<Data, RETURN> Data, Func<Number, RETURN> Number, Func<Paragraph, RETURN> Paragraph, Func<Bullet, RETURN> Bullet, Func<Title, RETURN> Title) =>
            Blank(this);

        public static Blank New() => new Blank();

        public void Deconstruct()
        {
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        public static Boolean operator ==(Blank x, Blank y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static Boolean operator !=(Blank x, Blank y) => !(x == y);

        public static Boolean operator >(Blank x, Blank y) => !ReferenceEquals(x, y) && x is { } && x.CompareTo(y) > 0;

        public static Boolean operator <(Blank x, Blank y) => !ReferenceEquals(x, y) && (!(x is { }) && y is { } || x.CompareTo(y) < 0);

        public static Boolean operator >=(Blank x, Blank y) => ReferenceEquals(x, y) || (x is { }) && !(x.CompareTo(y) < 0);

        public static Boolean operator <=(Blank x, Blank y) => ReferenceEquals(x, y) || (!(x is { }) && y is { } || !(x.CompareTo(y) > 0));

        public Boolean Equals(Blank other)
        {
            if (isnull(other)) return false;

            return true;
        }

        public override Boolean Equals(Object obj) => obj is Blank item && Equals(item);

        public override Boolean Equals(TableCellType obj) => obj is Blank item && Equals(item);

        /// <summary>
        /// Returns 1 for null and for any object that is not a Blank, including other cell cases;
        /// only the TableCellType overload orders by Tag.
        /// </summary>
        public override Int32 CompareTo(Object obj)
        {
            var other = obj as Blank;
            if (other is null) return 1;

            return CompareTo(other);
        }

        public override Int32 CompareTo(TableCellType obj)
        {
            var other = obj as Blank;
            // Against another case, for example a Title with Tag 7, this yields 2.CompareTo(7) =
            // -1. A null argument yields 1, so null sorts first.
            if (other is null) return obj is { } ? Tag.CompareTo(obj.Tag) : 1;

            return CompareTo(other);
        }

        public Int32 CompareTo(Blank other)
        {
            if (isnull(other)) return 1;

            return 0;
        }

        public override Int32 GetHashCode() => 0;

        public override String ToString() => "Blank";

        /// <summary>
        /// Returns a fresh instance; since there are no fields, it equals this one.
        /// </summary>
        public Blank With() => new Blank();
    }
}
