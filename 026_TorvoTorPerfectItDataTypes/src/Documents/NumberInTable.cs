/*
 * Represents a field-less paragraph classification whose instances are indistinguishable. Typed
 * Equals treats any non-null instance as equal, and typed CompareTo returns 0 for it, so ordering
 * only matters against null or against other ParagraphType kinds. For other kinds the integer Tag
 * decides. The operators and object-level overloads handle identity and null before routing into
 * the typed methods.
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
    public sealed class NumberInTable : _ParagraphTypeBase, IEquatable<NumberInTable>, IComparable<NumberInTable>, IComparable
    {
        /// <summary>
        /// Tag 23 is the highest among the kinds listed here, so NumberInTable sorts last, for
        /// example 23 against TitleInTable's 22 is positive.
        /// </summary>
        public override int Tag => 23;

        /// <summary>Construct</summary>
        public NumberInTable() : base()
        {
        }

        /// <summary>Factory method</summary>
        public static NumberInTable New() =>
            new NumberInTable();

        public void Deconstruct()
        {
        }

        /// <summary>
        /// Nothing is serialized, so this constructor reads no entries, just as GetObjectData
        /// writes none.
        /// </summary>
        private NumberInTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base()
        {
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
        }

        /// <summary>
        /// Two nulls are equal through ReferenceEquals. Otherwise x must be non-null, and then
        /// Equals decides by the null check on y.
        /// </summary>
        public static bool operator ==(NumberInTable x, NumberInTable y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(NumberInTable x, NumberInTable y) =>
            !(x == y);

        public static bool operator >(NumberInTable x, NumberInTable y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        public static bool operator <(NumberInTable x, NumberInTable y) =>
            !ReferenceEquals(x, y) && ((x is null && !(y is null)) || x.CompareTo(y) < 0);

        public static bool operator >=(NumberInTable x, NumberInTable y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.CompareTo(y) >= 0);
        
        public static bool operator <=(NumberInTable x, NumberInTable y) =>
            ReferenceEquals(x, y) || ((x is null && !(y is null)) || x.CompareTo(y) <= 0);
        /// <summary>
        /// Any non-null argument is equal, as no fields exist to tell instances apart.
        /// </summary>
        public bool Equals(NumberInTable other) =>
            isnull(other)
                ? false
                : true;

        public override bool Equals(object obj) =>
            obj is NumberInTable x && Equals(x);

        public override bool Equals(ParagraphType obj) =>
            obj is NumberInTable x && Equals(x);

        public override int CompareTo(object obj) =>
            obj is ParagraphType x
                ? CompareTo(x)
                : 1;

        /// <summary>
        /// A non-null argument of another kind is compared by Tag, so against BlankInTable, 23
        /// against 19 is positive.
        /// </summary>
        public override int CompareTo(ParagraphType obj) =>
            obj is NumberInTable x
                ? CompareTo(x)
                : obj is null
                    ? 1
                    : Tag.CompareTo(obj.Tag);

        public int CompareTo(NumberInTable other)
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
        /// Every instance hashes to 0, which matches the rule that all instances are equal.
        /// </summary>
        public override int GetHashCode() =>
            0;

        public override string ToString() =>
            $"NumberInTable";

        /// <summary>
        /// Construct a new NumberInTable type from the current one
        /// </summary>
        public NumberInTable With() =>
            new NumberInTable();
   }
}
