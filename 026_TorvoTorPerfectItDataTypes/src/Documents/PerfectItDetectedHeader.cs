/*
 * Represents one header case, a PerfectIt-detected header, as an immutable value within the
 * HeaderType family, carrying a single PerfectItHeaderLevel. Equality, ordering and hashing all
 * rest on that Level, using LanguageExt's default Eq and Ord instances for the level type. Against
 * a different HeaderType case the level is ignored and the two cases' Tag values decide the order.
 * Changes go through With or the level lens, each building a new instance instead of mutating this
 * one. Serialization stores and restores Level under the key "Level".
 */
namespace TorvoTor.PerfectIt.DataTypes.Documents
{
    using TorvoTor.PerfectIt.DataTypes.Documents.SimpleTypes;
    using LanguageExt;
    using LanguageExt.ClassInstances;
    using System;
    using System.Runtime.Serialization;
    using System.Text;
    using static LanguageExt.Prelude;

    [Serializable]
    public sealed class PerfectItDetectedHeader : _HeaderTypeBase, IEquatable<PerfectItDetectedHeader>
       , IComparable<PerfectItDetectedHeader>, IComparable
    {
        /// <summary>
        /// Readonly and the only state, so every comparison, hash and string built below reads just
        /// this value.
        /// </summary>
        public readonly PerfectItHeaderLevel Level;
        public PerfectItDetectedHeader(PerfectItHeaderLevel Level)
        {
            this.Level = Level;
        }
        /// <summary>
        /// Deserialization constructor; the "Level" key here must stay identical to the one
        /// GetObjectData writes, or the stored value cannot be read back.
        /// </summary>
        PerfectItDetectedHeader(SerializationInfo info, StreamingContext context)
        {
            Level = (PerfectItHeaderLevel)info.GetValue("Level", typeof(PerfectItHeaderLevel));
        }

        /// <summary>
        /// Tag ranks this case among other HeaderType cases: compared with a WordHeader (Tag 1),
        /// CompareTo yields 2.CompareTo(1) = 1, so detected headers sort after word headers.
        /// </summary>
        public override int Tag =>  2;
        public static PerfectItDetectedHeader New(PerfectItHeaderLevel Level) =>
            new PerfectItDetectedHeader(Level);

        public void Deconstruct(out PerfectItHeaderLevel Level)
        {
            Level = this.Level;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Level", Level);
        }

        public static bool operator ==(PerfectItDetectedHeader x, PerfectItDetectedHeader y) =>
            ReferenceEquals(x, y) ||
            (!(x is null) && x.Equals(y));
        public static bool operator !=(PerfectItDetectedHeader x, PerfectItDetectedHeader y) =>
           !(x == y);
        /// <summary>
        /// A null left side is never greater; a null right side reaches CompareTo, which returns 1,
        /// so any instance is greater than null.
        /// </summary>
        public static bool operator >(PerfectItDetectedHeader x, PerfectItDetectedHeader y) =>
           !ReferenceEquals(x, y) && 
           !(x is null) &&
           x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts lowest: null &lt; instance is true, while two nulls are caught by
        /// ReferenceEquals and give false.
        /// </summary>
        public static bool operator <(PerfectItDetectedHeader x, PerfectItDetectedHeader y) => 
           !ReferenceEquals(x, y) && 
           (((x is null) && !(y is null)) ||
           x.CompareTo(y) < 0);
        public static bool operator >=(PerfectItDetectedHeader x, PerfectItDetectedHeader y) =>
          ReferenceEquals(x, y) ||
          (!(x is null) && 
           x.CompareTo(y) >= 0);
        /// <summary>
        /// Both nulls pass the reference check and a null left side passes the second test, so a
        /// null on the left is always &lt;= the right side.
        /// </summary>
        public static bool operator <=(PerfectItDetectedHeader x, PerfectItDetectedHeader y) =>
            ReferenceEquals(x, y) ||
            ((x is null) && !(y is null)) ||
            x.CompareTo(y) <= 0;

        /// <summary>
        /// Null is never equal; otherwise only the two Level values are compared, through
        /// LanguageExt's default equality for the level type.
        /// </summary>
        public bool Equals(PerfectItDetectedHeader other)
        {
            if(isnull(other))
            {
                return false;
            }
            EqDefault<PerfectItHeaderLevel> eqDefaultPerfectItHeaderLevel = default(EqDefault<PerfectItHeaderLevel>);
            if (!eqDefaultPerfectItHeaderLevel.Equals(Level, other.Level))
            {
                return false;
            }
            return true;
        }

        public override bool Equals(object obj) =>
            obj is PerfectItDetectedHeader x && Equals(x);

        public override bool Equals(HeaderType obj) =>
            obj is PerfectItDetectedHeader x && Equals(x);

        public override int CompareTo(object obj) =>
            obj is HeaderType x
                ? CompareTo(x)
                : 1;
        /// <summary>
        /// A different HeaderType case is ordered by Tag alone, never by level; a null argument
        /// ranks below this instance.
        /// </summary>
        public override int CompareTo(HeaderType obj)
        {
            if(!(obj is PerfectItDetectedHeader other))
            {
                return obj is null
                    ? 1
                    : Tag.CompareTo(obj.Tag);
            }
            return CompareTo(other);
        }
        public int CompareTo(PerfectItDetectedHeader other)
        {
            if (isnull(other))
            {
                return 1;
            }
            int cmp = 0;
            OrdDefault<PerfectItHeaderLevel> ordDefaultPerfectItHeaderLevel = default(OrdDefault<PerfectItHeaderLevel>);
            cmp = ordDefaultPerfectItHeaderLevel.Compare(Level, other.Level);
            if (cmp != 0)
            {
                return cmp;
            }
            return 0;
        }
        /// <summary>
        /// One FNV-1a style step over the level's hash: start from the offset basis, XOR in the
        /// hash, multiply by the FNV prime; equal Levels therefore give equal hashes, matching
        /// Equals.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = unchecked((int)2166136261);
            EqDefault<PerfectItHeaderLevel> eqDefaultPerfectItHeaderLevel = default(EqDefault<PerfectItHeaderLevel>);
            hash = (eqDefaultPerfectItHeaderLevel.GetHashCode(Level) ^ hash) * 16777619;
            return hash;
        }

        /// <summary>
        /// A null Level prints as "PerfectItDetectedHeader((unknown))" instead of failing.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("PerfectItDetectedHeader(");
            sb.Append(isnull(Level) ? "(unknown)" : $"{Level}");
            sb.Append(")");
            return sb.ToString();
        }
        /// <summary>
        /// Because of ??, omitting the argument or passing null keeps the current level, so With
        /// can never set Level to null.
        /// </summary>
        public PerfectItDetectedHeader With(PerfectItHeaderLevel Level = default(PerfectItHeaderLevel)) =>
            new PerfectItDetectedHeader(Level ?? this.Level);
        /// <summary>
        /// The lens setter is built on With, so setting a null level through it leaves the old
        /// level in place.
        /// </summary>
        static class LensFields
        {
            public static readonly Lens<PerfectItDetectedHeader, PerfectItHeaderLevel> 
                level = Lens<PerfectItDetectedHeader, PerfectItHeaderLevel>.New(x => x.Level, a => x => x.With(a));
        }

        public static Lens<PerfectItDetectedHeader, PerfectItHeaderLevel> level =>
            LensFields.level;
    }
}
