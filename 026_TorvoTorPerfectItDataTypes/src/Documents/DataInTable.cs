/*
 * Represents a stateless paragraph classification in which every non-null instance equals every
 * other. Ordering inside the type is always 0. Against other ParagraphType kinds it follows the
 * integer Tag. The operators check reference identity and null before delegating to the typed
 * Equals and CompareTo, which only distinguish null from non-null.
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
    public sealed class DataInTable : _ParagraphTypeBase, IEquatable<DataInTable>, IComparable<DataInTable>, IComparable
    {
        /// <summary>
        /// Tag 7 is lower than any other kind listed here, so DataInTable sorts first among them,
        /// for example 7 against BeyondTableBorder's 8 is negative.
        /// </summary>
        public override int Tag => 7;

        /// <summary>Construct</summary>
        public DataInTable() : base()
        {
        }

        /// <summary>Factory method</summary>
        public static DataInTable New() =>
            new DataInTable();

        public void Deconstruct()
        {
        }

        /// <summary>
        /// No fields exist, so this constructor and GetObjectData neither read nor write any
        /// entries.
        /// </summary>
        private DataInTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base()
        {
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
        }

        public static bool operator ==(DataInTable x, DataInTable y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(DataInTable x, DataInTable y) =>
            !(x == y);

        public static bool operator >(DataInTable x, DataInTable y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Returns true only when x is null and y is not. Two instances compare as 0, and a
        /// non-null x against a null y gives 1.
        /// </summary>
        public static bool operator <(DataInTable x, DataInTable y) =>
            !ReferenceEquals(x, y) && ((x is null && !(y is null)) || x.CompareTo(y) < 0);

        public static bool operator >=(DataInTable x, DataInTable y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.CompareTo(y) >= 0);
        
        public static bool operator <=(DataInTable x, DataInTable y) =>
            ReferenceEquals(x, y) || ((x is null && !(y is null)) || x.CompareTo(y) <= 0);
        /// <summary>
        /// Equal to any non-null DataInTable, because there is nothing else to compare.
        /// </summary>
        public bool Equals(DataInTable other) =>
            isnull(other)
                ? false
                : true;

        public override bool Equals(object obj) =>
            obj is DataInTable x && Equals(x);

        public override bool Equals(ParagraphType obj) =>
            obj is DataInTable x && Equals(x);

        public override int CompareTo(object obj) =>
            obj is ParagraphType x
                ? CompareTo(x)
                : 1;

        /// <summary>
        /// Null ranks lower, giving 1. A different kind is ordered by comparing the two Tag values.
        /// </summary>
        public override int CompareTo(ParagraphType obj) =>
            obj is DataInTable x
                ? CompareTo(x)
                : obj is null
                    ? 1
                    : Tag.CompareTo(obj.Tag);

        public int CompareTo(DataInTable other)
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
        /// The constant 0 keeps hashing in line with all instances being equal.
        /// </summary>
        public override int GetHashCode() =>
            0;

        public override string ToString() =>
            $"DataInTable";

        /// <summary>
        /// Construct a new DataInTable type from the current one
        /// </summary>
        public DataInTable With() =>
            new DataInTable();
   }
}
