/*
 * Models the PerfectItDetected case of the HeaderLevel union, which wraps a non-negative
 * PerfectItHeaderLevel. It supplies value equality, ordering by that level, hashing, binary
 * serialization and a With/lens pair for copies. Match always calls its second callback. Tag 2
 * makes it sort after Word, which has Tag 1, when CompareTo(HeaderLevel) meets the other case.
 * Equals and CompareTo agree because both look only at Level.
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
    public sealed class PerfectItDetected : _HeaderLevelBase, IEquatable<PerfectItDetected>, IComparable<PerfectItDetected>, IComparable
    {
        public readonly PerfectItHeaderLevel Level;
        public PerfectItDetected(PerfectItHeaderLevel Level) { this.Level = Level; }
        PerfectItDetected(SerializationInfo info, StreamingContext context)
        {
            // The cast relies on GetObjectData having stored a PerfectItHeaderLevel under "Level";
            // a missing or different entry fails here.
            Level = (PerfectItHeaderLevel)info.GetValue(nameof(Level), typeof(PerfectItHeaderLevel));
        }
        public override Int32 Tag => 2;
        public override RETURN Match<RETURN>(Func<Word, RETURN> Word, Func<PerfectItDetected, RETURN> PerfectItDetected) =>
            PerfectItDetected(this);
        public static PerfectItDetected New(PerfectItHeaderLevel Level) =>
            new PerfectItDetected(Level);

        public void Deconstruct(out PerfectItHeaderLevel Level)
        {
            Level = this.Level;
        }
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(Level), Level);
        }
        public static bool operator ==(PerfectItDetected x, PerfectItDetected y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(PerfectItDetected x, PerfectItDetected y) =>
            !(x == y);
        public static bool operator >(PerfectItDetected x, PerfectItDetected y) =>
            !ReferenceEquals(x, y) &&
            !ReferenceEquals(x, null) &&
            x.CompareTo(y) > 0;
        /// <summary>
        /// A null x is less than any non-null y. If both are null, ReferenceEquals makes the result
        /// false before anything is dereferenced.
        /// </summary>
        public static bool operator <(PerfectItDetected x, PerfectItDetected y) =>
            !ReferenceEquals(x, y) &&
            (ReferenceEquals(x, null) || x.CompareTo(y) < 0);
        public static bool operator >=(PerfectItDetected x, PerfectItDetected y) =>
            ReferenceEquals(x, y) ||
            (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);
        public static bool operator <=(PerfectItDetected x, PerfectItDetected y) =>
            ReferenceEquals(x, y) ||
            ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) <= 0);

        public Boolean Equals(PerfectItDetected other)
        {
            if (isnull(other)) return false;
            if (!default(EqDefault<PerfectItHeaderLevel>).Equals(Level, other.Level)) return false;
            return true;
        }
        public override Boolean Equals(Object obj) => 
           obj is PerfectItDetected value &&  Equals(value);
        public override Boolean Equals(HeaderLevel obj) => 
           obj is PerfectItDetected value &&  Equals(value);
        public override Int32 CompareTo(Object obj) => 
           obj is PerfectItDetected value ? CompareTo(value) : 1;
        /// <summary>
        /// When obj is a Word, the order comes from the tags: 2.CompareTo(1) = 1, so this instance
        /// ranks after it; a null argument also gives 1.
        /// </summary>
        public override Int32 CompareTo(HeaderLevel obj) => 
           obj is PerfectItDetected value ? CompareTo(value) : obj == null ? 1 : Tag.CompareTo(obj.Tag);
        public Int32 CompareTo(PerfectItDetected other)
        {
            if (isnull(other)) return 1;
            var cmp = 0;
            // Level is the only field, so this comparison decides the whole order; for example,
            // levels 1 and 3 give a negative result.
            cmp = default(OrdDefault<PerfectItHeaderLevel>).Compare(Level, other.Level);
            if (cmp != 0) return cmp;
            return 0;
        }
        public override Int32 GetHashCode()
        {
            unchecked
            {
                // The level's hash is mixed into a fixed seed with XOR and a multiply. Unchecked
                // lets the product wrap on overflow, and two equal levels always hash alike.
                int hash = -2128831035;
                hash = (default(HashableDefault<PerfectItHeaderLevel>).GetHashCode(Level) ^ hash) * 16777619;
                return hash;
            }
        }
        public override String ToString()
        {
            var sb = new StringBuilder("PerfectItDetected(");
            // The result has the form PerfectItDetected(level), where level is the level's own
            // text, and "(null)" appears if Level was constructed as null.
            sb.Append(isnull(Level) ? "(null)" : $"{Level}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Passing null, or nothing, returns a copy with the same level, because ?? substitutes the
        /// current value.
        /// </summary>
        public PerfectItDetected With(PerfectItHeaderLevel Level = null) =>
            new PerfectItDetected(Level ?? this.Level);
        /// <summary>
        /// The setter goes through With, so assigning null through this lens leaves the old level
        /// in place.
        /// </summary>
        public static Lens<PerfectItDetected, PerfectItHeaderLevel> level { get; } =
            Lens<PerfectItDetected, PerfectItHeaderLevel>.New(
                a => a.Level, 
                a => b => b.With(Level: a));
    }
}
