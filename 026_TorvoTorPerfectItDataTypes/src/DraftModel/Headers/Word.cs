/*
 * Models the Word case of the HeaderLevel union, which holds one WordHeaderLevel, with value
 * equality, ordering by that level, hashing, binary serialization and copy-with-change. Match
 * always calls its first callback. Tag 1 makes it sort before PerfectItDetected, which has Tag 2,
 * when CompareTo(HeaderLevel) compares across cases. The level is saved and restored under the key
 * "Level".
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
    public sealed class Word : _HeaderLevelBase, IEquatable<Word>, IComparable<Word>, IComparable
    {
        public readonly WordHeaderLevel Level;
        public Word(WordHeaderLevel Level) { this.Level = Level; }
        Word(SerializationInfo info, StreamingContext context)
        {
            // Reads back the value GetObjectData stored, so the key and the type must match what
            // was written.
            Level = (WordHeaderLevel)info.GetValue(nameof(Level), typeof(WordHeaderLevel));
        }
        public override Int32 Tag => 1;
        public override RETURN Match<RETURN>(Func<Word, RETURN> Word, Func<PerfectItDetected, RETURN> PerfectItDetected) =>
            Word(this);
        public static Word New(WordHeaderLevel Level) =>
            new Word(Level);

        public void Deconstruct(out WordHeaderLevel Level)
        {
            Level = this.Level;
        }
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(Level), Level);
        }
        public static bool operator ==(Word x, Word y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(Word x, Word y) =>
            !(x == y);
        public static bool operator >(Word x, Word y) =>
            !ReferenceEquals(x, y) &&
            !ReferenceEquals(x, null) &&
            x.CompareTo(y) > 0;
        /// <summary>
        /// Null sorts lowest: &lt; is true for a null x and a non-null y, and false when both refer
        /// to the same object or both are null.
        /// </summary>
        public static bool operator <(Word x, Word y) =>
            !ReferenceEquals(x, y) &&
            (ReferenceEquals(x, null) || x.CompareTo(y) < 0);
        public static bool operator >=(Word x, Word y) =>
            ReferenceEquals(x, y) ||
            (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);
        public static bool operator <=(Word x, Word y) =>
            ReferenceEquals(x, y) ||
            ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) <= 0);

        public Boolean Equals(Word other)
        {
            if (isnull(other)) return false;
            if (!default(EqDefault<WordHeaderLevel>).Equals(Level, other.Level)) return false;
            return true;
        }
        public override Boolean Equals(Object obj) => 
           obj is Word value &&  Equals(value);
        public override Boolean Equals(HeaderLevel obj) => 
           obj is Word value &&  Equals(value);
        public override Int32 CompareTo(Object obj) => 
           obj is Word value ? CompareTo(value) : 1;
        /// <summary>
        /// Against a PerfectItDetected the tags decide: 1.CompareTo(2) = -1, so Word sorts first;
        /// null yields 1.
        /// </summary>
        public override Int32 CompareTo(HeaderLevel obj) => 
           obj is Word value ? CompareTo(value) : obj == null ? 1 : Tag.CompareTo(obj.Tag);
        public Int32 CompareTo(Word other)
        {
            if (isnull(other)) return 1;
            var cmp = 0;
            // Level is the only field, so this comparison is the whole order; equal levels give 0,
            // matching Equals.
            cmp = default(OrdDefault<WordHeaderLevel>).Compare(Level, other.Level);
            if (cmp != 0) return cmp;
            return 0;
        }
        public override Int32 GetHashCode()
        {
            unchecked
            {
                // Unchecked lets the multiply overflow and wrap; the result depends only on Level,
                // so equal instances hash alike.
                int hash = -2128831035;
                hash = (default(HashableDefault<WordHeaderLevel>).GetHashCode(Level) ^ hash) * 16777619;
                return hash;
            }
        }
        public override String ToString()
        {
            var sb = new StringBuilder("Word(");
            // Renders as Word(level) using the level's own text, or Word((null)) if Level was
            // constructed as null.
            sb.Append(isnull(Level) ? "(null)" : $"{Level}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Null keeps the existing level, so neither With nor the level lens can clear it.
        /// </summary>
        public Word With(WordHeaderLevel Level = null) =>
            new Word(Level ?? this.Level);
        public static Lens<Word, WordHeaderLevel> level { get; } =
            Lens<Word, WordHeaderLevel>.New(
                a => a.Level, 
                a => b => b.With(Level: a));
    }
}
