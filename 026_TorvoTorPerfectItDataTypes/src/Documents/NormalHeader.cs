/*
 * An immutable HeaderType case that holds one HeaderLevel and has the tag 1. Equality, ordering,
 * hashing and text form all follow Level alone. Against other HeaderType cases, ordering falls
 * back to comparing tags. The value can be written to binary serialization under a fixed key and
 * restored by the private constructor. Copies are made through With, which the static level lens
 * also uses.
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
    public sealed class NormalHeader : 
        _HeaderTypeBase, 
        IEquatable<NormalHeader>, 
        IComparable<NormalHeader>,
        IComparable
    {
        /// <summary>
        /// This field is not checked for null on construction. ToString prints an empty body when
        /// it is null.
        /// </summary>
        public readonly HeaderLevel Level;

        public NormalHeader(HeaderLevel Level) =>
            this.Level = Level;

        /// <summary>
        /// The key here must match the one GetObjectData writes, or previously stored NormalHeaders
        /// will no longer deserialize.
        /// </summary>
        NormalHeader(SerializationInfo info, StreamingContext context) :
            this( Level: (HeaderLevel)info.GetValue("EDQLpETPZ0e_q9v4H0be4g", typeof(HeaderLevel)))
        {}

        public override int Tag => 1;

        public static NormalHeader New(HeaderLevel Level) =>
            new NormalHeader(Level);

        public void Deconstruct(out HeaderLevel Level) =>
            Level = this.Level;

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("EDQLpETPZ0e_q9v4H0be4g", this.Level);
        }

        /// <summary>
        /// A null left operand compares equal only to null. Otherwise identity or Equals on Level
        /// decides.
        /// </summary>
        public static bool operator == (NormalHeader x, NormalHeader y) => x != (object)y ? x?.Equals(y) ?? false : true;
        public static bool operator != (NormalHeader x, NormalHeader y) => !(x == y);
        public static bool operator >  (NormalHeader x, NormalHeader y) => x != (object)y && (object)x != null && x.CompareTo(y) >  0;
        /// <summary>
        /// Ordering puts null first: for x null and y any NormalHeader, x &lt; y and x &lt;= y hold
        /// and x &gt; y does not.
        /// </summary>
        public static bool operator <  (NormalHeader x, NormalHeader y) => x != (object)y && ((object)x == null || x.CompareTo(y) <  0);
        public static bool operator >= (NormalHeader x, NormalHeader y) => x == (object)y || ((object)x != null && x.CompareTo(y) >= 0);
        public static bool operator <= (NormalHeader x, NormalHeader y) => x == (object)y || ((object)x == null || x.CompareTo(y) <= 0);
        public bool Equals(NormalHeader other)
        {
            if (isnull(other)) return false;
            if (!default(EqDefault<HeaderLevel>).Equals(Level, other.Level)) return false;
            return true;
        }
        public override bool Equals(object obj)
        {
            var other = obj as NormalHeader;
            return other == null ? false : Equals(other);
        }
        public override bool Equals(HeaderType obj)
        {
            var other = obj as NormalHeader;
            return other == null ? false : Equals(other);
        }
        public override int CompareTo(object obj)
        {
            var other = obj as HeaderType;
            return other == null ? 1 : CompareTo(other);
        }
        /// <summary>
        /// If obj is null the result is 1. If it is a different HeaderType case, the result is
        /// 1.CompareTo(its tag). If it is a NormalHeader, the levels are compared.
        /// </summary>
        public override int CompareTo(HeaderType obj)
        {
            var other = obj as NormalHeader;
            return other == null
                ? obj == null
                    ? 1
                    : Tag.CompareTo(obj.Tag)
                : CompareTo(other);
        }
        public int CompareTo(NormalHeader other)
        {
            if (isnull(other)) return 1;
            var rtn = 0;
            // This delegates to the default ordering of HeaderLevel, so each level case's
            // CompareTo determines the result.
            rtn = default(OrdDefault<HeaderLevel>).Compare(Level, other.Level);
            if (rtn != 0) return rtn;
            return 0;
        }
        public override int GetHashCode()
        {
            unchecked
            {
                // This is the FNV-1a offset basis. The unchecked block lets the cast to int and
                // the multiplication by the FNV prime wrap.
                int hash = (int)2166136261;
                var hasher = default(EqDefault<HeaderLevel>);
                hash = (hasher.GetHashCode(Level) ^ hash) * 16777619;
                return hash;
            }
        }
        public override string ToString()
        {
            var sb = new StringBuilder("NormalHeader(");
            sb.Append(isnull(Level) ? "" : $"Level: {Level}");
            sb.Append(')');
            return sb.ToString();
        }
        /// <summary>
        /// A null Level means "keep mine", so this cannot produce a NormalHeader with a null Level.
        /// </summary>
        public NormalHeader With(HeaderLevel Level = null) =>
            new NormalHeader(
                Level: Level ?? this.Level);

        private static class O
        {
            /// <summary>
            /// Setting through this lens calls With, so passing null returns a copy that still
            /// holds the old Level.
            /// </summary>
            public static readonly Lens<NormalHeader, HeaderLevel> level =
                Lens<NormalHeader, HeaderLevel>.New((NormalHeader a) => a.Level, (HeaderLevel a) => (NormalHeader x) => x.With(Level: a));
        }

        public static Lens<NormalHeader, HeaderLevel> level => O.level;
    }
}
