/*
 * Defines the Word header level case, which wraps a WordHeaderLevel and is compared, hashed and
 * printed by that value. _HeaderLevelBase overrides the HeaderLevel factory methods Word and
 * PerfectItDetected to throw NotSupportedException, so cases derived from it do not act as
 * factories. Word values are immutable: With and the level lens build new instances rather than
 * changing Level.
 */
using TorvoTor.PerfectIt.DataTypes.Documents;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.Text;
using LanguageExt;
using LanguageExt.ClassInstances;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;

namespace TorvoTor.PerfectIt.DataTypes.Documents
{
    public abstract class _HeaderLevelBase : HeaderLevel
	{
        protected _HeaderLevelBase() { }

        public override HeaderLevel Word(WordHeaderLevel level) { throw new NotSupportedException(); }

        public override HeaderLevel PerfectItDetected(PerfectItHeaderLevel level) { throw new NotSupportedException(); }

    }

    [Serializable]
    public sealed class Word: _HeaderLevelBase, IEquatable<Word>, IComparable<Word>
    {
        public readonly WordHeaderLevel Level;
        
        public Word(WordHeaderLevel Level) 
        { 
            this.Level = Level; 
        }
        /// <summary>
        /// Reads the key "Level" written by GetObjectData, and the two names must match for a value
        /// to round-trip.
        /// </summary>
        private Word(SerializationInfo info, StreamingContext context)
        { 
            Level = (WordHeaderLevel)info.GetValue("Level", typeof(WordHeaderLevel));
        }

        public override Int32 Tag => 1;

        public static Word New(WordHeaderLevel Level) => new Word(Level);

        public void Deconstruct(out WordHeaderLevel Level) 
        { 
            Level = this.Level; 
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context) 
        { 
            info.AddValue("Level", Level); 
        }

        public static bool operator==(Word x, Word y) => Equals(x, y);
        public static bool operator!=(Word x, Word y) => !(x == y);
        public static bool operator>(Word x, Word y) => !Equals(x, y) && x != null && x.CompareTo(y) > 0;
        public static bool operator<(Word x, Word y) => !Equals(x, y) && (x == null && y != null || x.CompareTo(y) < 0);
        public static bool operator>=(Word x, Word y) => Equals(x, y) || x != null && x.CompareTo(y) >= 0;
        public static bool operator<=(Word x, Word y) => Equals(x, y) || ((x == null && y != null) || x.CompareTo(y) <= 0);

        public bool Equals(Word other)
        {
            if (other is null) return false;
            // EqDefault defers to the level type's own equality, so two Words are equal exactly
            // when their levels are.
            if (!default(EqDefault<WordHeaderLevel>).Equals(Level, other.Level)) return false;
            return true;
        }

        public override bool Equals(object obj) => obj is Word x && Equals(x);
		public override bool Equals(HeaderLevel obj) => obj is Word x && Equals(x);
		
		public override int CompareTo(object obj) => obj is HeaderLevel x ? CompareTo(x) : 1;

		/// <summary>
		/// Word against Word orders by level and against null gives 1; against another case it
		/// compares Tag 1 with that case's Tag, so a case with a higher Tag yields -1.
		/// </summary>
		public override int CompareTo(HeaderLevel obj) => obj is Word x ? CompareTo(x) : obj is null ? 1 : Tag.CompareTo(obj.Tag);

		public int CompareTo(Word other)
        {
			if (other is null) return 1;
            int __ret = 0;
            __ret = default(OrdDefault<WordHeaderLevel>).Compare(Level, other.Level);
            if (__ret != 0) return __ret;
			return 0;
        }

        public override Int32 GetHashCode()
        {
            unchecked
            {
                // FNV-style mixing XORs the 2166136261 offset with the level's hash and multiplies
                // by 16777619, wrapping silently inside unchecked.
                var hash = (Int32) 2166136261;
                hash = (default(EqDefault<WordHeaderLevel>).GetHashCode(Level) ^ hash) * 16777619;
                return hash;
            }
        }

		/// <summary>
		/// Wraps the level's string form in Word(...), printing null in its place when Level is
		/// null.
		/// </summary>
		public override string ToString() => (
			new StringBuilder("Word(")
				.Append(Level is null ? "null" : string.Format(@"{0}", Level))
				.Append(')')
		).ToString();

		/// <summary>
		/// A null argument keeps the current level, so With cannot clear Level to null, and With()
		/// alone makes a copy.
		/// </summary>
		public Word With(WordHeaderLevel Level = null) => new Word(Level ?? this.Level);

		/// <summary>
		/// Lens that reads/writes Level
		/// </summary>
		private static class LensFields
		{
			/// <summary>
			/// The setter goes through With, so setting a null level returns a Word with the old
			/// level.
			/// </summary>
			public static readonly Lens<Word, WordHeaderLevel> LevelLens =  Lens<Word, WordHeaderLevel>.New(a => a.Level, a => x => x.With(Level: a));
		}
		/// <summary>
		/// Lens that reads/writes Level
		/// </summary>
		public static Lens<Word, WordHeaderLevel> level => LensFields.LevelLens;
	}
}
