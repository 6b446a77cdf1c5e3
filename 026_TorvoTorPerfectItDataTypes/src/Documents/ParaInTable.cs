/*
 * Represents a paragraph classification that carries no fields, so all of its non-null instances
 * are equal and compare as 0. Mixed-kind comparisons through ParagraphType use the integer Tag.
 * The typed Equals and CompareTo contain the only logic, a null check, and all operators and
 * object overloads reach them after handling reference identity and null.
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
    public sealed class ParaInTable : _ParagraphTypeBase, IEquatable<ParaInTable>, IComparable<ParaInTable>, IComparable
    {
        /// <summary>
        /// Tag 18 orders it after BulletInTable (17) and before BlankInTable (19) when kinds
        /// differ.
        /// </summary>
        public override int Tag => 18;

        /// <summary>Construct</summary>
        public ParaInTable() : base()
        {
        }

        /// <summary>Factory method</summary>
        public static ParaInTable New() =>
            new ParaInTable();

        public void Deconstruct()
        {
        }

        /// <summary>
        /// With no state, the serialization constructor and GetObjectData exchange no values.
        /// </summary>
        private ParaInTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base()
        {
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
        }

        public static bool operator ==(ParaInTable x, ParaInTable y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(ParaInTable x, ParaInTable y) =>
            !(x == y);

        public static bool operator >(ParaInTable x, ParaInTable y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Null is smaller than an instance, so x null with y non-null is true. Two distinct
        /// instances compare as 0 and give false.
        /// </summary>
        public static bool operator <(ParaInTable x, ParaInTable y) =>
            !ReferenceEquals(x, y) && ((x is null && !(y is null)) || x.CompareTo(y) < 0);

        public static bool operator >=(ParaInTable x, ParaInTable y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.CompareTo(y) >= 0);
        
        public static bool operator <=(ParaInTable x, ParaInTable y) =>
            ReferenceEquals(x, y) || ((x is null && !(y is null)) || x.CompareTo(y) <= 0);
        /// <summary>
        /// Non-null is sufficient for equality, because there are no fields.
        /// </summary>
        public bool Equals(ParaInTable other) =>
            isnull(other)
                ? false
                : true;

        public override bool Equals(object obj) =>
            obj is ParaInTable x && Equals(x);

        public override bool Equals(ParagraphType obj) =>
            obj is ParaInTable x && Equals(x);

        public override int CompareTo(object obj) =>
            obj is ParagraphType x
                ? CompareTo(x)
                : 1;

        /// <summary>
        /// Against BulletInTable, 18 against 17 gives a positive result, and a null argument also
        /// gives 1.
        /// </summary>
        public override int CompareTo(ParagraphType obj) =>
            obj is ParaInTable x
                ? CompareTo(x)
                : obj is null
                    ? 1
                    : Tag.CompareTo(obj.Tag);

        public int CompareTo(ParaInTable other)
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
        /// The constant hash is consistent with every instance being equal.
        /// </summary>
        public override int GetHashCode() =>
            0;

        public override string ToString() =>
            $"ParaInTable";

        /// <summary>
        /// Construct a new ParaInTable type from the current one
        /// </summary>
        public ParaInTable With() =>
            new ParaInTable();
   }
}
