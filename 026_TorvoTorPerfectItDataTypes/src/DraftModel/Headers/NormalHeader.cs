/*
 * Models the normal-header case of the HeaderType union, which carries one HeaderLevel, and gives
 * it value equality, ordering, hashing, binary serialization and copy-with-change. Match always
 * calls its first callback with this instance. Tag 1 decides order against other HeaderType cases,
 * so it sorts before ReferenceHeader's Tag 2. GetObjectData stores the level under the key
 * "Level", and the private constructor reads it back.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel.Headers
{
    [Serializable]
    public sealed class NormalHeader : _HeaderTypeBase, IEquatable<NormalHeader>, IComparable<NormalHeader>, IComparable
    {
        public readonly HeaderLevel Level;
        public NormalHeader(HeaderLevel Level) { this.Level = Level; }
        NormalHeader(SerializationInfo info, StreamingContext context)
        {
            // Reads the entry under the same key GetObjectData writes, so both sides must keep the
            // name in step.
            Level = (HeaderLevel)info.GetValue(nameof(Level), typeof(HeaderLevel));
        }
        public override Int32 Tag => 1;
        public override RETURN Match<RETURN>(Func<NormalHeader, RETURN> NormalHeader, Func<ReferenceHeader, RETURN> ReferenceHeader) =>
            NormalHeader(this);
        public static NormalHeader New(HeaderLevel Level) =>
            new NormalHeader(Level);

        public void Deconstruct(out HeaderLevel Level)
        {
            Level = this.Level;
        }
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(Level), Level);
        }
        public static bool operator ==(NormalHeader x, NormalHeader y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(NormalHeader x, NormalHeader y) =>
            !(x == y);
        /// <summary>
        /// Null ranks below every instance: &gt; is false for a null x, and CompareTo only runs
        /// once x is known to be non-null.
        /// </summary>
        public static bool operator >(NormalHeader x, NormalHeader y) =>
            !ReferenceEquals(x, y) &&
            !ReferenceEquals(x, null) &&
            x.CompareTo(y) > 0;
        public static bool operator <(NormalHeader x, NormalHeader y) =>
            !ReferenceEquals(x, y) &&
            (ReferenceEquals(x, null) || x.CompareTo(y) < 0);
        public static bool operator >=(NormalHeader x, NormalHeader y) =>
            ReferenceEquals(x, y) ||
            (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);
        /// <summary>
        /// If x and y are both null, the first ReferenceEquals test short-circuits, so x.CompareTo
        /// is only reached with a non-null x.
        /// </summary>
        public static bool operator <=(NormalHeader x, NormalHeader y) =>
            ReferenceEquals(x, y) ||
            ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) <= 0);

        public Boolean Equals(NormalHeader other)
        {
            if (isnull(other)) return false;
            if (!default(EqDefault<HeaderLevel>).Equals(Level, other.Level)) return false;
            return true;
        }
        public override Boolean Equals(Object obj) => 
           obj is NormalHeader value &&  Equals(value);
        public override Boolean Equals(HeaderType obj) => 
           obj is NormalHeader value &&  Equals(value);
        public override Int32 CompareTo(Object obj) => 
           obj is NormalHeader value ? CompareTo(value) : 1;
        /// <summary>
        /// For a different case of the union the order falls back to Tag: against a ReferenceHeader
        /// this gives 1.CompareTo(2) = -1, so normal headers sort first; a null argument gives 1.
        /// </summary>
        public override Int32 CompareTo(HeaderType obj) => 
           obj is NormalHeader value ? CompareTo(value) : obj == null ? 1 : Tag.CompareTo(obj.Tag);
        public Int32 CompareTo(NormalHeader other)
        {
            if (isnull(other)) return 1;
            var cmp = 0;
            cmp = default(OrdDefault<HeaderLevel>).Compare(Level, other.Level);
            if (cmp != 0) return cmp;
            return 0;
        }
        public override Int32 GetHashCode()
        {
            unchecked
            {
                // Starts from a fixed seed, XORs in the level's hash and multiplies by a constant.
                // Inside unchecked, overflow wraps instead of throwing, and equal levels still
                // give equal hashes, as Equals requires.
                int hash = -2128831035;
                hash = (default(HashableDefault<HeaderLevel>).GetHashCode(Level) ^ hash) * 16777619;
                return hash;
            }
        }
        public override String ToString()
        {
            var sb = new StringBuilder("NormalHeader(");
            sb.Append(isnull(Level) ? "(null)" : $"{Level}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// A null argument keeps the current level, so neither With nor the level lens below can
        /// set Level to null.
        /// </summary>
        public NormalHeader With(HeaderLevel Level = null) =>
            new NormalHeader(Level ?? this.Level);
        public static Lens<NormalHeader, HeaderLevel> level { get; } =
            Lens<NormalHeader, HeaderLevel>.New(
                a => a.Level, 
                a => b => b.With(Level: a));
    }
}
