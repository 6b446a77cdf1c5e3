/*
 * An immutable paragraph kind, with tag 20, that wraps a LegacyExpectedType number. Two Others are
 * equal or ordered by that number alone. Against other ParagraphType cases only tags count, so an
 * Other sorts after a Header (tag 18). The value can be written to binary serialization under a
 * fixed key and rebuilt by the private constructor. With returns modified copies and underlies the
 * static legacyType lens.
 */
namespace TorvoTor.PerfectIt.DataTypes.Documents
{
    using LanguageExt;
    using LanguageExt.ClassInstances;
    using System;
    using System.Runtime.Serialization;
    using System.Text;
    using static LanguageExt.Prelude;

    [Serializable]
    public sealed class Other : 
        _ParagraphTypeBase, 
        IEquatable<Other>, 
        IComparable<Other>,
        IComparable
    {
        /// <summary>
        /// This is the only field. It is not null-checked, so ToString and equality may see null.
        /// </summary>
        public readonly LegacyExpectedType LegacyType;

        public Other(LegacyExpectedType LegacyType) =>
            this.LegacyType = LegacyType;

        /// <summary>
        /// This reads LegacyType under the same key that GetObjectData writes, and the two must
        /// stay in step for round trips.
        /// </summary>
        Other(SerializationInfo info, StreamingContext context) :
            this( LegacyType: (LegacyExpectedType)info.GetValue("mbXmYf8sfUWCexrJsAUVrQ", typeof(LegacyExpectedType)))
        {}

        public override int Tag => 20;

        public static Other New(LegacyExpectedType LegacyType) =>
            new Other(LegacyType);

        public void Deconstruct(out LegacyExpectedType LegacyType) =>
            LegacyType = this.LegacyType;

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("mbXmYf8sfUWCexrJsAUVrQ", this.LegacyType);
        }

        /// <summary>
        /// Identical references, including both null, are equal. A null left side is otherwise
        /// never equal, and a non-null one uses Equals.
        /// </summary>
        public static bool operator == (Other x, Other y) => x != (object)y ? x?.Equals(y) ?? false : true;
        public static bool operator != (Other x, Other y) => !(x == y);
        public static bool operator >  (Other x, Other y) => x != (object)y && (object)x != null && x.CompareTo(y) >  0;
        /// <summary>
        /// A null left operand is less than any non-null right one and never greater.
        /// </summary>
        public static bool operator <  (Other x, Other y) => x != (object)y && ((object)x == null || x.CompareTo(y) <  0);
        public static bool operator >= (Other x, Other y) => x == (object)y || ((object)x != null && x.CompareTo(y) >= 0);
        public static bool operator <= (Other x, Other y) => x == (object)y || ((object)x == null || x.CompareTo(y) <= 0);
        public bool Equals(Other other)
        {
            if (isnull(other)) return false;
            if (!default(EqDefault<LegacyExpectedType>).Equals(LegacyType, other.LegacyType)) return false;
            return true;
        }
        public override bool Equals(object obj)
        {
            var other = obj as Other;
            return other == null ? false : Equals(other);
        }
        public override bool Equals(ParagraphType obj)
        {
            var other = obj as Other;
            return other == null ? false : Equals(other);
        }
        public override int CompareTo(object obj)
        {
            var other = obj as ParagraphType;
            return other == null ? 1 : CompareTo(other);
        }
        /// <summary>
        /// For a Header argument the result is 20.CompareTo(18), which is positive, so the Other
        /// ranks after it. A null argument gives 1, and another Other compares LegacyType.
        /// </summary>
        public override int CompareTo(ParagraphType obj)
        {
            var other = obj as Other;
            return other == null
                ? obj == null
                    ? 1
                    : Tag.CompareTo(obj.Tag)
                : CompareTo(other);
        }
        public int CompareTo(Other other)
        {
            if (isnull(other)) return 1;
            var rtn = 0;
            // This uses the default ordering for LegacyExpectedType, which the NumType base
            // provides.
            rtn = default(OrdDefault<LegacyExpectedType>).Compare(LegacyType, other.LegacyType);
            if (rtn != 0) return rtn;
            return 0;
        }
        public override int GetHashCode()
        {
            unchecked
            {
                // This seeds FNV-1a with the offset basis, mixes in the LegacyType hash by XOR,
                // and multiplies by the FNV prime. Unchecked allows the wraparound.
                int hash = (int)2166136261;
                var hasher = default(EqDefault<LegacyExpectedType>);
                hash = (hasher.GetHashCode(LegacyType) ^ hash) * 16777619;
                return hash;
            }
        }
        public override string ToString()
        {
            var sb = new StringBuilder("Other(");
            sb.Append(isnull(LegacyType) ? "" : $"LegacyType: {LegacyType}");
            sb.Append(')');
            return sb.ToString();
        }
        /// <summary>
        /// Passing null or nothing keeps the current LegacyType, so With() yields an equal copy.
        /// </summary>
        public Other With(LegacyExpectedType LegacyType = null) =>
            new Other(
                LegacyType: LegacyType ?? this.LegacyType);

        private static class O
        {
            /// <summary>
            /// The setter is built on With, so a null value leaves the previous LegacyType in
            /// place.
            /// </summary>
            public static readonly Lens<Other, LegacyExpectedType> legacyType =
                Lens<Other, LegacyExpectedType>.New((Other a) => a.LegacyType, (LegacyExpectedType a) => (Other x) => x.With(LegacyType: a));
        }

        public static Lens<Other, LegacyExpectedType> legacyType => O.legacyType;
    }
}
