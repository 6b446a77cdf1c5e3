/*
 * Represents a paragraph classification with no fields, so instances carry identity only through
 * their type. All non-null instances compare equal and order as 0 among themselves. Against other
 * ParagraphType kinds, the integer Tag sets the order. The equality and relational operators
 * handle null and reference identity first, then defer to the typed Equals and CompareTo.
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
    public sealed class BulletInTable : _ParagraphTypeBase, IEquatable<BulletInTable>, IComparable<BulletInTable>, IComparable
    {
        /// <summary>
        /// Tag 17 sorts it before ParaInTable (18) and after ReferencesHeader (13) when kinds
        /// differ.
        /// </summary>
        public override int Tag => 17;

        /// <summary>Construct</summary>
        public BulletInTable() : base()
        {
        }

        /// <summary>Factory method</summary>
        public static BulletInTable New() =>
            new BulletInTable();

        public void Deconstruct()
        {
        }

        /// <summary>
        /// No state needs restoring, so this constructor and GetObjectData leave the
        /// SerializationInfo untouched.
        /// </summary>
        private BulletInTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base()
        {
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
        }

        public static bool operator ==(BulletInTable x, BulletInTable y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(BulletInTable x, BulletInTable y) =>
            !(x == y);

        public static bool operator >(BulletInTable x, BulletInTable y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        public static bool operator <(BulletInTable x, BulletInTable y) =>
            !ReferenceEquals(x, y) && ((x is null && !(y is null)) || x.CompareTo(y) < 0);

        public static bool operator >=(BulletInTable x, BulletInTable y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.CompareTo(y) >= 0);
        
        /// <summary>
        /// With x non-null and y non-null, CompareTo gives 0, so the result is true. With y null,
        /// CompareTo gives 1, so the result is false.
        /// </summary>
        public static bool operator <=(BulletInTable x, BulletInTable y) =>
            ReferenceEquals(x, y) || ((x is null && !(y is null)) || x.CompareTo(y) <= 0);
        /// <summary>
        /// Non-null is the only condition, as there are no fields to compare.
        /// </summary>
        public bool Equals(BulletInTable other) =>
            isnull(other)
                ? false
                : true;

        public override bool Equals(object obj) =>
            obj is BulletInTable x && Equals(x);

        public override bool Equals(ParagraphType obj) =>
            obj is BulletInTable x && Equals(x);

        /// <summary>
        /// Non-ParagraphType values, null included, are ranked below this instance by returning 1.
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is ParagraphType x
                ? CompareTo(x)
                : 1;

        /// <summary>
        /// A different kind compares by Tag, so against ParaInTable, 17 against 18 gives a negative
        /// result.
        /// </summary>
        public override int CompareTo(ParagraphType obj) =>
            obj is BulletInTable x
                ? CompareTo(x)
                : obj is null
                    ? 1
                    : Tag.CompareTo(obj.Tag);

        public int CompareTo(BulletInTable other)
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
        /// All instances hash to 0, which agrees with every instance being equal.
        /// </summary>
        public override int GetHashCode() =>
            0;

        public override string ToString() =>
            $"BulletInTable";

        /// <summary>
        /// Construct a new BulletInTable type from the current one
        /// </summary>
        public BulletInTable With() =>
            new BulletInTable();
   }
}
