/*
 * Represents a paragraph classification that carries no data, so every non-null instance is
 * interchangeable with every other. Within its own type all instances are equal and compare as 0.
 * Against other ParagraphType kinds, ordering falls back to the integer Tag. The typed Equals and
 * CompareTo hold the real logic, and the operators and object-level overloads route into them.
 */
#pragma warning disable CS0659 // Type overrides Object.Equals(object o) but does not override Object.GetHashCode()
#pragma warning disable RCS1110 // Declare type inside namespace.
#pragma warning disable RCS1036 // Remove redundant empty line.
namespace TorvoTor.PerfectIt.DataTypes.Documents
{
    using System;

    using static LanguageExt.Prelude;

#pragma warning restore CS0169 // The field 'x' is never used
#pragma warning restore RCS1110 // Declare type inside namespace.
#pragma warning restore IDE1006 // Naming Styles
    [Serializable]
    public sealed class BeyondTableBorder : _ParagraphTypeBase, IEquatable<BeyondTableBorder>, IComparable<BeyondTableBorder>, IComparable
    {
        /// <summary>
        /// Tag decides order against other paragraph kinds. Against DataInTable, 8 compared with 7
        /// is positive, so DataInTable sorts first.
        /// </summary>
        public override int Tag => 8;

        /// <summary>Construct</summary>
        public BeyondTableBorder() : base()
        {
        }

        /// <summary>Factory method</summary>
        public static BeyondTableBorder New() =>
            new BeyondTableBorder();

        public void Deconstruct()
        {
        }

        /// <summary>
        /// The type has no state, so the serialization constructor reads nothing and GetObjectData
        /// writes nothing.
        /// </summary>
        private BeyondTableBorder(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base()
        {
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
        }

        public static bool operator ==(BeyondTableBorder x, BeyondTableBorder y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(BeyondTableBorder x, BeyondTableBorder y) =>
            !(x == y);

        public static bool operator >(BeyondTableBorder x, BeyondTableBorder y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts below any instance. With x null and y non-null the result is true. With x
        /// non-null and y null, CompareTo returns 1, giving false.
        /// </summary>
        public static bool operator <(BeyondTableBorder x, BeyondTableBorder y) =>
            !ReferenceEquals(x, y) && ((x is null && !(y is null)) || x.CompareTo(y) < 0);

        public static bool operator >=(BeyondTableBorder x, BeyondTableBorder y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.CompareTo(y) >= 0);
        
        public static bool operator <=(BeyondTableBorder x, BeyondTableBorder y) =>
            ReferenceEquals(x, y) || ((x is null && !(y is null)) || x.CompareTo(y) <= 0);
        /// <summary>
        /// With no fields to compare, any non-null argument is equal.
        /// </summary>
        public bool Equals(BeyondTableBorder other) =>
            isnull(other)
                ? false
                : true;

        public override bool Equals(object obj) =>
            obj is BeyondTableBorder x && Equals(x);

        public override bool Equals(ParagraphType obj) =>
            obj is BeyondTableBorder x && Equals(x);

        public override int CompareTo(object obj) =>
            obj is ParagraphType x
                ? CompareTo(x)
                : 1;

        /// <summary>
        /// A null argument ranks below this instance, and a different paragraph kind is ordered by
        /// Tag alone.
        /// </summary>
        public override int CompareTo(ParagraphType obj) =>
            obj is BeyondTableBorder x
                ? CompareTo(x)
                : obj is null
                    ? 1
                    : Tag.CompareTo(obj.Tag);

        public int CompareTo(BeyondTableBorder other)
        {
            if (isnull(other))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// A constant hash agrees with the equality rule above, since all instances are equal.
        /// </summary>
        public override int GetHashCode() =>
            0;

        public override string ToString() =>
            $"BeyondTableBorder";

        /// <summary>
        /// Construct a new BeyondTableBorder type from the current one
        /// </summary>
        public BeyondTableBorder With() =>
            new BeyondTableBorder();
   }
}
