using System;
using System.Runtime.Serialization;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Gather.DataTypes
{
	[Serializable]
	public sealed class TextOnly : _ModificationStatusBase, IEquatable<TextOnly>, IComparable<TextOnly>, IComparable
	{
		public readonly Seq<TorvoTor.PerfectIt.DataTypes.Sections.ParagraphKey> ParagraphIndices;
		/// <summary>
		/// The sequence is stored as given, with no null check or validation.
		/// </summary>
		public TextOnly(Seq<TorvoTor.PerfectIt.DataTypes.Sections.ParagraphKey> ParagraphIndices)
		{
			this.ParagraphIndices = ParagraphIndices;
		}

		/// <summary>
		/// Lens for reading or replacing ParagraphIndices in nested immutable updates.
		/// </summary>
		public static LanguageExt.Lens<TextOnly, Seq<TorvoTor.PerfectIt.DataTypes.Sections.ParagraphKey>> paragraphIndices =>
			Lenses.ParagraphIndicesLens;

		private static class Lenses
		{
			public static readonly LanguageExt.Lens<TextOnly, Seq<TorvoTor.PerfectIt.DataTypes.Sections.ParagraphKey>> ParagraphIndicesLens =
				LanguageExt.Lens<TextOnly, Seq<TorvoTor.PerfectIt.DataTypes.Sections.ParagraphKey>>.New(x => x.ParagraphIndices, x => y => y.With(ParagraphIndices: x));
		}

		/// <summary>
		///  Special serialise constructor, needed for special serialisation
		/// </summary>
		/// <param name="info">Container of serialised fields</param>
		/// <param name="context">Serialisation context</param>
		private TextOnly(SerializationInfo info, StreamingContext context) : 
				this((Seq<TorvoTor.PerfectIt.DataTypes.Sections.ParagraphKey>)info.GetValue(nameof(ParagraphIndices), typeof(Seq<TorvoTor.PerfectIt.DataTypes.Sections.ParagraphKey>)))
		{
		}

		/// <summary>
		/// Tag fixes where this kind sits among the other change kinds when instances of different
		/// kinds are compared. Changing it reorders every mixed sorted collection.
		/// </summary>
		public override int Tag => 2;

		/// <summary>
		/// Case selector pattern matching function; matches this type to one of the 
		/// provided functions
		/// </summary>
		/// <param name="None">If <c>this</c> is a None, then this function is invoked</param>
		/// <param name="TextOnly">If <c>this</c> is a TextOnly, then this function is invoked</param>
		/// <param name="Added">If <c>this</c> is a Added, then this function is invoked</param>
		/// <param name="Removed">If <c>this</c> is a Removed, then this function is invoked</param>
		/// <param name="Complex">If <c>this</c> is a Complex, then this function is invoked</param>
		/// <returns>The result of the selected function invoked</returns>
		public override RETURN Match<RETURN>(
			Func<None, RETURN> None,
			Func<TextOnly, RETURN> TextOnly,
			Func<Added, RETURN> Added,
			Func<Removed, RETURN> Removed,
			Func<Complex, RETURN> Complex) =>
				TextOnly(this);

		/// <summary>
		/// Factory equivalent of the constructor, for use where a function value is needed.
		/// </summary>
		public static TextOnly New(Seq<TorvoTor.PerfectIt.DataTypes.Sections.ParagraphKey> ParagraphIndices) =>
			new TextOnly(ParagraphIndices);

		/// <summary>
		/// Special serialiser method
		/// </summary>
		/// <param name="info">Container of items to serialise</param>
		/// <param name="context">Serialisation context</param>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The key must stay nameof(ParagraphIndices), because the serialisation constructor
			// reads the value back under that same name.
			info.AddValue(nameof(this.ParagraphIndices), this.ParagraphIndices);
		}

        /// <summary>
        /// Equality operator
        /// </summary>
        /// <param name="x">Left hand side</param>
        /// <param name="y">Right hand side</param>
        public static bool operator ==(TextOnly x, TextOnly y)
        {
            // The reference check also covers both sides being null, which counts as equal.
            if (Object.ReferenceEquals(x, y))
            {
                return true;
            }
            // Here only x is null and y is not, so the two cannot be equal.
            if (x is null)
            {
                return false;
            }
            // x is known to be non-null, so calling Equals on it cannot throw. Equals then handles
            // a null y.
            return x.Equals(y);
        }

        /// <summary>
        /// Equality operator
        /// </summary>
        /// <param name="x">Left hand side</param>
        /// <param name="y">Right hand side</param>
        public static bool operator !=(TextOnly x, TextOnly y) =>
            !(x == y);

        /// <summary>
        /// Greater than operator
        /// </summary>
        /// <param name="x">Left hand side</param>
        /// <param name="y">Right hand side</param>
        public static bool operator >(TextOnly x, TextOnly y)
        {
            // The same instance, or both sides null, is never strictly greater.
            if (Object.ReferenceEquals(x, y))
            {
                return false;
            }
            // A null left side is never greater than anything.
            if (x is null)
            {
                return false;
            }
            return x.CompareTo(y) > 0;
        }

        /// <summary>
        /// Less than operator
        /// </summary>
        /// <param name="x">Left hand side</param>
        /// <param name="y">Right hand side</param>
        public static bool operator <(TextOnly x, TextOnly y)
        {
            if (Object.ReferenceEquals(x, y))
            {
                return false;
            }
            // Null sorts before any instance but is not less than another null.
            if (x is null)
            {
                if (y is null)
                {
                    return false;
                }
                return true;
            }
            return x.CompareTo(y) < 0;
        }

        /// <summary>
        /// Greater than or equal operator
        /// </summary>
        /// <param name="x">Left hand side</param>
        /// <param name="y">Right hand side</param>
        public static bool operator >=(TextOnly x, TextOnly y)
        {
            // The same instance, or both sides null, satisfies greater-or-equal.
            if (Object.ReferenceEquals(x, y))
            {
                return true;
            }
            if (x is null)
            {
                return false;
            }
            return x.CompareTo(y) >= 0;
        }

        /// <summary>
        /// Less than bor equal operator
        /// </summary>
        /// <param name="x">Left hand side</param>
        /// <param name="y">Right hand side</param>
        public static bool operator <=(TextOnly x, TextOnly y)
        {
            if (Object.ReferenceEquals(x, y))
            {
                return true;
            }
            if (x is null)
            {
                if (y is null)
                {
                    return true;
                }
                return true;
            }
            return x.CompareTo(y) <= 0;
        }

        /// <summary>
        /// Equality of this type with another 
        /// </summary>
        /// <param name="other">Other instance to compare with</param>
        /// <returns>True if equal</returns>
        public bool Equals(TextOnly other)
        {
            // A null argument is never equal to an instance.
            if (other.IsNull())
            {
                return false;
            }
            var eqParagraphIndices = default(EqDefault<Seq<TorvoTor.PerfectIt.DataTypes.Sections.ParagraphKey>>);
            // The sequences are compared with their default equality, so two instances with the
            // same keys count as equal even when they are different objects.
            if (!eqParagraphIndices.Equals(this.ParagraphIndices, other.ParagraphIndices))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Equality of this type with another 
        /// </summary>
        /// <param name="obj">Other instance to compare with</param>
        /// <returns>True if equal</returns>
        public override bool Equals(object obj=null)
        {
            // Only another TextOnly can be equal. Any other type, including other change kinds,
            // gives false.
            if(obj is TextOnly objTextOnly)
            {
                return Equals(objTextOnly);
            }
            return false;
        }

        /// <summary>
        /// Equals virtual override
        /// </summary>
        /// <param name="obj">Other instance to compare with</param>
        /// <returns>True if equal</returns>
        public override bool Equals(ModificationStatus obj)
        {
            // Another change kind is never equal, even though it shares the ModificationStatus
            // base.
            if(obj is TextOnly objTextOnly)
            {
                return Equals(objTextOnly);
            }
            return false;
        }

        /// <summary>
        /// Compare two instances (equivalent to IComparable)
        /// </summary>
        /// <param name="obj">Other instance to compare with</param>
        /// <returns>Integer result: -1 === less than, 0 == equal, 1 == greater than</returns>
        public override int CompareTo(object obj=null)
        {
            if(obj is TextOnly objTextOnly)
            {
                return CompareTo(objTextOnly);
            }
            // Anything that is not a TextOnly, including null or an unrelated type, makes this
            // instance sort after it.
            return 1;
        }

        /// <summary>
        /// Compare to virtual override
        /// </summary>
        /// <param name="obj">Other instance to compare with</param>
        /// <returns>Integer result: -1 === less than, 0 == equal, 1 == greater than</returns>
        public override int CompareTo(ModificationStatus obj)
        {
            if(obj is TextOnly objTextOnly)
            {
                return CompareTo(objTextOnly);
            }
            if(!(obj is null))
            {
                // A different change kind orders by Tag, so this kind (Tag 2) sorts after kinds
                // with a lower Tag and before those with a higher one, whatever the paragraph keys
                // hold.
                return Tag.CompareTo(obj.Tag);
            }
            // A null ModificationStatus sorts below any instance.
            return 1;
        }

		/// <summary>
		/// Strongly typed CompareTo
		/// </summary>
		/// <param name="other">Other instance</param>
		/// <returns>Integer result: -1 === less than, 0 == equal, 1 == greater than</returns>
		public int CompareTo(TextOnly other)
		{
			// A null argument sorts below this instance.
			if (other.IsNull())
			{
				return 1;
			}
			int cmp = 0;
			var ordParagraphIndices = default(OrdDefault<Seq<TorvoTor.PerfectIt.DataTypes.Sections.ParagraphKey>>);
			// Ordering is decided entirely by the default ordering of the key sequences. Two
			// instances with equal sequences compare as 0.
			cmp = ordParagraphIndices.Compare(this.ParagraphIndices, other.ParagraphIndices);
			if (cmp != 0)
			{
				return cmp;
			}
			return cmp;
		}

		/// <summary>
		/// Provide a hash-code for the instance (useful if instances are stored in hash-maps
		/// </summary>
		/// <returns>A hash code for use in System.Collections.Generic.Dictionary<TKey, TValue>, hashing,
		/// algorithms, and data structures such as a hash table.</returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // FNV-style seed and prime. The unchecked block lets the multiply wrap on overflow
                // instead of throwing, so any hash value is accepted.
                var hash = -2128831035;
				var hashParagraphIndices = default(HashableDefault<Seq<TorvoTor.PerfectIt.DataTypes.Sections.ParagraphKey>>);
				// The hash depends only on ParagraphIndices, the same field Equals compares, so
				// equal instances give equal hashes.
				hash = (hash ^ hashParagraphIndices.GetHashCode(this.ParagraphIndices)) * 16777619;
                return hash;
            }
        }

		/// <summary>
		/// Display in human readable form
		/// </summary>
		/// <returns>Human readable form</returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder("TextOnly");
			// A null sequence is shown as empty brackets rather than failing on interpolation.
			sb.Append(ParagraphIndices.IsNull() ? "()" : $"({ParagraphIndices})");
			sb.Append(')');
            return sb.ToString();
        }

		/// <summary>
		/// Construct a new instance with any number of the properties replaced
		/// </summary>
		public TextOnly With(
			Seq<TorvoTor.PerfectIt.DataTypes.Sections.ParagraphKey>? ParagraphIndices = default) =>
				new TextOnly(
					ParagraphIndices ?? this.ParagraphIndices);
	}
}
