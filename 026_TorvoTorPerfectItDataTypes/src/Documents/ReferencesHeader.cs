/*
 * Represents a paragraph classification without data, so instances differ only from other kinds
 * and never from each other. Equality and ordering within the type reduce to a null check. Across
 * ParagraphType kinds the integer Tag sets the order. The operators and object-level overloads
 * resolve reference identity and null first, then fall through to the typed Equals and CompareTo.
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
    public sealed class ReferencesHeader : _ParagraphTypeBase, IEquatable<ReferencesHeader>, IComparable<ReferencesHeader>, IComparable
    {
        /// <summary>
        /// Tag 13 orders it after BeyondTableBorder (8) and before BulletInTable (17) when kinds
        /// differ.
        /// </summary>
        public override int Tag => 13;

        /// <summary>Construct</summary>
        public ReferencesHeader() : base()
        {
        }

        /// <summary>Factory method</summary>
        public static ReferencesHeader New() =>
            new ReferencesHeader();

        public void Deconstruct()
        {
        }

        /// <summary>
        /// No fields exist, so deserialization restores nothing and GetObjectData adds nothing.
        /// </summary>
        private ReferencesHeader(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base()
        {
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
        }

        public static bool operator ==(ReferencesHeader x, ReferencesHeader y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(ReferencesHeader x, ReferencesHeader y) =>
            !(x == y);

        public static bool operator >(ReferencesHeader x, ReferencesHeader y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        public static bool operator <(ReferencesHeader x, ReferencesHeader y) =>
            !ReferenceEquals(x, y) && ((x is null && !(y is null)) || x.CompareTo(y) < 0);

        /// <summary>
        /// Holds for any two non-null instances, since CompareTo yields 0. It is false for a null x
        /// unless y is the same null.
        /// </summary>
        public static bool operator >=(ReferencesHeader x, ReferencesHeader y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.CompareTo(y) >= 0);
        
        public static bool operator <=(ReferencesHeader x, ReferencesHeader y) =>
            ReferenceEquals(x, y) || ((x is null && !(y is null)) || x.CompareTo(y) <= 0);
        /// <summary>
        /// Returns true for every non-null argument, as there is nothing to compare.
        /// </summary>
        public bool Equals(ReferencesHeader other) =>
            isnull(other)
                ? false
                : true;

        public override bool Equals(object obj) =>
            obj is ReferencesHeader x && Equals(x);

        public override bool Equals(ParagraphType obj) =>
            obj is ReferencesHeader x && Equals(x);

        /// <summary>
        /// Anything that is not a ParagraphType, including null, is ranked below this instance with
        /// 1.
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is ParagraphType x
                ? CompareTo(x)
                : 1;

        /// <summary>
        /// A different kind uses Tag, so against BeyondTableBorder, 13 against 8 gives a positive
        /// result.
        /// </summary>
        public override int CompareTo(ParagraphType obj) =>
            obj is ReferencesHeader x
                ? CompareTo(x)
                : obj is null
                    ? 1
                    : Tag.CompareTo(obj.Tag);

        public int CompareTo(ReferencesHeader other)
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
        /// A constant 0 hash matches the rule that all instances are equal.
        /// </summary>
        public override int GetHashCode() =>
            0;

        public override string ToString() =>
            $"ReferencesHeader";

        /// <summary>
        /// Construct a new ReferencesHeader type from the current one
        /// </summary>
        public ReferencesHeader With() =>
            new ReferencesHeader();
   }
}
