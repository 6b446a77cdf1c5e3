/*
 * Represents a data-free paragraph classification whose instances are all equal to one another and
 * differ from other kinds only by Tag. Equality and ordering within the type are decided by the
 * typed Equals and CompareTo, which look only at null. The operators and the object and
 * ParagraphType overloads all route into those two methods. Cross-kind comparisons use Tag.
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
    public sealed class BlankInTable : _ParagraphTypeBase, IEquatable<BlankInTable>, IComparable<BlankInTable>, IComparable
    {
        /// <summary>
        /// Tag 19 orders it after ParaInTable (18) and before TitleInTable (22) when kinds differ.
        /// </summary>
        public override int Tag => 19;

        /// <summary>Construct</summary>
        public BlankInTable() : base()
        {
        }

        /// <summary>Factory method</summary>
        public static BlankInTable New() =>
            new BlankInTable();

        public void Deconstruct()
        {
        }

        /// <summary>
        /// The serialization constructor has no fields to restore, matching the empty
        /// GetObjectData.
        /// </summary>
        private BlankInTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base()
        {
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
        }

        public static bool operator ==(BlankInTable x, BlankInTable y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(BlankInTable x, BlankInTable y) =>
            !(x == y);

        /// <summary>
        /// Greater-than holds only for a non-null x against a null y, because CompareTo between two
        /// instances is always 0.
        /// </summary>
        public static bool operator >(BlankInTable x, BlankInTable y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        public static bool operator <(BlankInTable x, BlankInTable y) =>
            !ReferenceEquals(x, y) && ((x is null && !(y is null)) || x.CompareTo(y) < 0);

        public static bool operator >=(BlankInTable x, BlankInTable y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.CompareTo(y) >= 0);
        
        public static bool operator <=(BlankInTable x, BlankInTable y) =>
            ReferenceEquals(x, y) || ((x is null && !(y is null)) || x.CompareTo(y) <= 0);
        /// <summary>
        /// Any two non-null instances are equal, and null is never equal.
        /// </summary>
        public bool Equals(BlankInTable other) =>
            isnull(other)
                ? false
                : true;

        public override bool Equals(object obj) =>
            obj is BlankInTable x && Equals(x);

        public override bool Equals(ParagraphType obj) =>
            obj is BlankInTable x && Equals(x);

        public override int CompareTo(object obj) =>
            obj is ParagraphType x
                ? CompareTo(x)
                : 1;

        /// <summary>
        /// When obj is another kind, 19.CompareTo(obj.Tag) gives the sign, so a BulletInTable (17)
        /// yields a positive result.
        /// </summary>
        public override int CompareTo(ParagraphType obj) =>
            obj is BlankInTable x
                ? CompareTo(x)
                : obj is null
                    ? 1
                    : Tag.CompareTo(obj.Tag);

        public int CompareTo(BlankInTable other)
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
        /// Returning 0 for every instance keeps hashing consistent with the all-equal rule.
        /// </summary>
        public override int GetHashCode() =>
            0;

        public override string ToString() =>
            $"BlankInTable";

        /// <summary>
        /// Construct a new BlankInTable type from the current one
        /// </summary>
        public BlankInTable With() =>
            new BlankInTable();
   }
}
