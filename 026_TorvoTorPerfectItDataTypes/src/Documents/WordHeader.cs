/*
 * Represents the word-header case of the HeaderType family as an immutable value holding one
 * WordHeaderLevel. Its equality, hashing and ordering are driven only by that level through
 * LanguageExt's default Eq and Ord instances, and it orders against other header cases by Tag. New
 * values come from the constructor, New, With or the level lens, none of which change an existing
 * instance.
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
    public sealed class WordHeader : _HeaderTypeBase, IEquatable<WordHeader>
       , IComparable<WordHeader>, IComparable
    {
        /// <summary>
        /// Sole field; Equals, CompareTo, GetHashCode and ToString each read only this.
        /// </summary>
        public readonly WordHeaderLevel Level;
        public WordHeader(WordHeaderLevel Level)
        {
            this.Level = Level;
        }
        /// <summary>
        /// Used when deserializing; reads the value GetObjectData stored under "Level", so both key
        /// strings must match.
        /// </summary>
        WordHeader(SerializationInfo info, StreamingContext context)
        {
            Level = (WordHeaderLevel)info.GetValue("Level", typeof(WordHeaderLevel));
        }

        /// <summary>
        /// Tag 1 is below PerfectItDetectedHeader's 2, so against it CompareTo gives 1.CompareTo(2)
        /// = -1 and word headers sort first.
        /// </summary>
        public override int Tag =>  1;
        public static WordHeader New(WordHeaderLevel Level) =>
            new WordHeader(Level);

        public void Deconstruct(out WordHeaderLevel Level)
        {
            Level = this.Level;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Level", Level);
        }

        /// <summary>
        /// Two nulls compare equal through ReferenceEquals; a single null is unequal; otherwise
        /// Equals compares the levels.
        /// </summary>
        public static bool operator ==(WordHeader x, WordHeader y) =>
            ReferenceEquals(x, y) ||
            (!(x is null) && x.Equals(y));
        public static bool operator !=(WordHeader x, WordHeader y) =>
           !(x == y);
        public static bool operator >(WordHeader x, WordHeader y) =>
           !ReferenceEquals(x, y) && 
           !(x is null) &&
           x.CompareTo(y) > 0;

        /// <summary>
        /// With x null and y not null the result is true, keeping null lowest, in line with
        /// CompareTo(null) returning 1.
        /// </summary>
        public static bool operator <(WordHeader x, WordHeader y) => 
           !ReferenceEquals(x, y) && 
           (((x is null) && !(y is null)) ||
           x.CompareTo(y) < 0);
        /// <summary>
        /// A null left side is &gt;= only when the right side is also null, caught by the reference
        /// check.
        /// </summary>
        public static bool operator >=(WordHeader x, WordHeader y) =>
          ReferenceEquals(x, y) ||
          (!(x is null) && 
           x.CompareTo(y) >= 0);
        public static bool operator <=(WordHeader x, WordHeader y) =>
            ReferenceEquals(x, y) ||
            ((x is null) && !(y is null)) ||
            x.CompareTo(y) <= 0;

        public bool Equals(WordHeader other)
        {
            if(isnull(other))
            {
                return false;
            }
            EqDefault<WordHeaderLevel> eqDefaultWordHeaderLevel = default(EqDefault<WordHeaderLevel>);
            if (!eqDefaultWordHeaderLevel.Equals(Level, other.Level))
            {
                return false;
            }
            return true;
        }

        public override bool Equals(object obj) =>
            obj is WordHeader x && Equals(x);

        public override bool Equals(HeaderType obj) =>
            obj is WordHeader x && Equals(x);

        /// <summary>
        /// Anything that is not a HeaderType, null included, ranks below this instance and returns
        /// 1.
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is HeaderType x
                ? CompareTo(x)
                : 1;
        /// <summary>
        /// Cases other than WordHeader are ranked by Tag without looking at levels; only another
        /// WordHeader reaches the level comparison.
        /// </summary>
        public override int CompareTo(HeaderType obj)
        {
            if(!(obj is WordHeader other))
            {
                return obj is null
                    ? 1
                    : Tag.CompareTo(obj.Tag);
            }
            return CompareTo(other);
        }
        /// <summary>
        /// Ordering is the default ordering of the two Level values; a null other returns 1 so
        /// instances sort after null.
        /// </summary>
        public int CompareTo(WordHeader other)
        {
            if (isnull(other))
            {
                return 1;
            }
            int cmp = 0;
            OrdDefault<WordHeaderLevel> ordDefaultWordHeaderLevel = default(OrdDefault<WordHeaderLevel>);
            cmp = ordDefaultWordHeaderLevel.Compare(Level, other.Level);
            if (cmp != 0)
            {
                return cmp;
            }
            return 0;
        }
        /// <summary>
        /// FNV-1a style mix of the level's hash into the offset basis, so the result depends only
        /// on Level, as Equals does.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = unchecked((int)2166136261);
            EqDefault<WordHeaderLevel> eqDefaultWordHeaderLevel = default(EqDefault<WordHeaderLevel>);
            hash = (eqDefaultWordHeaderLevel.GetHashCode(Level) ^ hash) * 16777619;
            return hash;
        }

        /// <summary>
        /// Prints "WordHeader((unknown))" when Level is null.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("WordHeader(");
            sb.Append(isnull(Level) ? "(unknown)" : $"{Level}");
            sb.Append(")");
            return sb.ToString();
        }
        /// <summary>
        /// The ?? makes a missing or null argument reuse the current level, so Level can never be
        /// cleared through With.
        /// </summary>
        public WordHeader With(WordHeaderLevel Level = default(WordHeaderLevel)) =>
            new WordHeader(Level ?? this.Level);
        static class LensFields
        {
            /// <summary>
            /// Setter goes through With, so a null level passed here keeps the existing level.
            /// </summary>
            public static readonly Lens<WordHeader, WordHeaderLevel> 
                level = Lens<WordHeader, WordHeaderLevel>.New(x => x.Level, a => x => x.With(a));
        }

        public static Lens<WordHeader, WordHeaderLevel> level =>
            LensFields.level;
    }
}
