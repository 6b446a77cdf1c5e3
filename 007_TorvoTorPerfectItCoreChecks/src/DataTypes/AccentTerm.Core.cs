using System;
using System.Runtime.Serialization;
using LanguageExt;
using static LanguageExt.Prelude;
using static TorvoTor.PerfectIt.Core.Checks.DataTypes.AccentTermType;
using SP = TorvoTor.PerfectIt.DataTypes.Styles.StyleInstructions;
using DE = TorvoTor.PerfectIt.DataTypes.Styles.DetailedExplanation;
using System.Text;

namespace TorvoTor.PerfectIt.Core.Checks.DataTypes
{
	using LanguageExt.ClassInstances;

	/// <summary>
	/// A single term or phrase that is commonly misspelled using a diacritic or 
	/// that should otherwise not be misspelled
	/// </summary>
	partial class AccentTerm
	{
		public readonly string Term;

		public readonly AccentTermType TermType;

		/// <summary>
		/// If we've detected a term from a list of possible variations then this is the actual,
		/// exact word or phrase that should be checked, to be replaced, to be marked etc.
		/// </summary>
		public readonly Lst<string> ExactTerms;

		// flagged on the term with the right count to avoid double reporting it
		public readonly int Count = 0;

		/// <summary>
		/// Replicated from the Word Context to avoid requiring a full PerfectItWordContext
		/// </summary>
		public readonly SP Instructions;

		/// <summary>
		/// This overrides the automatically calculated explanation that would otherwise be used
		/// for this term when flagging an issue 
		/// </summary>
		public readonly DE DetailedExplanation;

		/// <summary>
		/// Constructor is a 1-1 mapping with the record fields
		/// </summary>
		public AccentTerm(
			string Term,
			AccentTermType TermType,
			Lst<string> ExactTerms,
			int Count,
			SP Instructions,
			DE DetailedExplanation)
		{
			// Values are stored as given with no null or range checks, so Count may be negative
			// and Term may be null.
			this.Term = Term;
			this.TermType = TermType;
			this.ExactTerms = ExactTerms;
			this.Count = Count;
			this.Instructions = Instructions;
			this.DetailedExplanation = DetailedExplanation;
		}

		/// <summary>
		/// Serialization constructor: it reads back each field under its nameof key, so a renamed
		/// field breaks data written earlier. The keys must stay the same as those written in
		/// GetObjectData.
		/// </summary>
		private AccentTerm(SerializationInfo i, StreamingContext s)
		{
			Term = (string)i.GetValue(nameof(Term), typeof(string));
			TermType = (AccentTermType)i.GetValue(nameof(TermType), typeof(AccentTermType));
			ExactTerms = (Lst<string>)i.GetValue(nameof(ExactTerms), typeof(Lst<string>));
			Count = (int)i.GetValue(nameof(Count), typeof(int));
			Instructions = (SP)i.GetValue(nameof(Instructions), typeof(SP));
			DetailedExplanation = (DE)i.GetValue(nameof(DetailedExplanation), typeof(DE));
		}

		/// <summary>
		/// A functional way to create the record
		/// </summary>
		public static AccentTerm New(
			string Term,
			AccentTermType TermType,
			Lst<string> ExactTerms,
			int Count,
			SP Instructions,
			DE DetailedExplanation) =>
				 new AccentTerm(Term, TermType, ExactTerms, Count, Instructions, DetailedExplanation);

		/// <summary>
		/// Deconstructor allows pattern-matching
		/// </summary>
		public void Deconstruct(
			out string Term,
			out AccentTermType TermType,
			out Lst<string> ExactTerms,
			out int Count,
			out SP Instructions,
			out DE DetailedExplanation)
		{
			Term = this.Term;
			TermType = this.TermType;
			ExactTerms = this.ExactTerms;
			Count = this.Count;
			Instructions = this.Instructions;
			DetailedExplanation = this.DetailedExplanation;
		}

		/// <summary>
		/// Writes the same six keys that the private serialization constructor reads. A field added
		/// to the record has to be added in both places.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue(nameof(Term), Term);
			info.AddValue(nameof(TermType), TermType);
			info.AddValue(nameof(ExactTerms), ExactTerms);
			info.AddValue(nameof(Count), Count);
			info.AddValue(nameof(Instructions), Instructions);
			info.AddValue(nameof(DetailedExplanation), DetailedExplanation);
		}

		// ----------------------------------------------------------------
		//		Overrides
		// ----------------------------------------------------------------

		/// <summary>
		/// Equality support
		/// </summary>
		public static bool operator ==(AccentTerm x, AccentTerm y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

		/// <summary>
		/// Non-equality support
		/// </summary>
		public static bool operator !=(AccentTerm x, AccentTerm y) => !(x == y);

		/// <summary>
		/// Greater-than support
		/// </summary>
		public static bool operator >(AccentTerm x, AccentTerm y) => !ReferenceEquals(x, y) && (x?.CompareTo(y) ?? -1) > 0;

		/// <summary>
		/// Less-than support
		/// </summary>
		public static bool operator <(AccentTerm x, AccentTerm y) => !ReferenceEquals(x, y) && (x?.CompareTo(y) ?? -1) < 0;

		/// <summary>
		/// Greater-than-or-equal support
		/// </summary>
		public static bool operator >=(AccentTerm x, AccentTerm y) => ReferenceEquals(x, y) || (x?.CompareTo(y) ?? -1) >= 0;

		/// <summary>
		/// Less-than-or-equal support
		/// </summary>
		public static bool operator <=(AccentTerm x, AccentTerm y) => ReferenceEquals(x, y) || (x?.CompareTo(y) ?? -1) <= 0;

		/// <summary>
		/// Equality support
		/// </summary>
		public bool Equals(AccentTerm other)
		{
			// Equality compares every field, including Count, so the same term found a different
			// number of times is a different value.
			if (isnull(other)) return false;
			if (!default(EqDefault<string>).Equals(Term, other.Term)) return false;
			if (!default(EqDefault<AccentTermType>).Equals(TermType, other.TermType)) return false;
			if (!default(EqDefault<Lst<string>>).Equals(ExactTerms, other.ExactTerms)) return false;
			if (!default(EqDefault<int>).Equals(Count, other.Count)) return false;
			if (!default(EqDefault<SP>).Equals(Instructions, other.Instructions)) return false;
			if (!default(EqDefault<DE>).Equals(DetailedExplanation, other.DetailedExplanation)) return false;

			return true;
		}

		/// <summary>
		/// Equality support
		/// </summary>
		public override bool Equals(object obj) => obj is AccentTerm objAccentTerm && Equals(objAccentTerm);

		/// <summary>
		/// Comparison support
		/// </summary>
		public int CompareTo(object obj) =>
			obj is AccentTerm objAccentTerm
				? CompareTo(objAccentTerm)
				: 1;

		/// <summary>
		/// Ord support
		/// </summary>
		public int CompareTo(AccentTerm other)
		{
			// A null other sorts before this instance, and CompareTo(object) also returns 1 for
			// non-AccentTerm values.
			if (isnull(other)) return 1;

			var cmp = 0;

			// The order is lexicographic over the fields in declaration order, with Term deciding
			// first. Reordering these steps changes how sorted collections of terms are arranged.
			cmp = default(OrdDefault<string>).Compare(Term, other.Term);
			if (cmp != 0) return cmp;

			cmp = default(OrdDefault<AccentTermType>).Compare(TermType, other.TermType);
			if (cmp != 0) return cmp;

			cmp = default(OrdDefault<Lst<string>>).Compare(ExactTerms, other.ExactTerms);
			if (cmp != 0) return cmp;

			cmp = default(OrdDefault<int>).Compare(Count, other.Count);
			if (cmp != 0) return cmp;

			cmp = default(OrdDefault<SP>).Compare(Instructions, other.Instructions);
			if (cmp != 0) return cmp;

			cmp = default(OrdDefault<DE>).Compare(DetailedExplanation, other.DetailedExplanation);
			if (cmp != 0) return cmp;

			return 0;
		}

		/// <summary>
		/// Hashing support
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				// FNV-style hashing: it starts from the offset basis and, for each field, applies
				// xor and then multiplies by the prime 16777619. Unchecked lets the multiply wrap
				// around instead of throwing. The fields mixed in here are the ones Equals
				// compares, so equal records hash alike.
				int hash = -2128831035;

				hash = (hash ^ default(HashableDefault<string>).GetHashCode(Term)) * 16777619;
				hash = (hash ^ default(HashableDefault<AccentTermType>).GetHashCode(TermType)) * 16777619;
				hash = (hash ^ default(HashableDefault<Lst<string>>).GetHashCode(ExactTerms)) * 16777619;
				hash = (hash ^ default(HashableDefault<int>).GetHashCode(Count)) * 16777619;
				hash = (hash ^ default(HashableDefault<SP>).GetHashCode(Instructions)) * 16777619;
				hash = (hash ^ default(HashableDefault<DE>).GetHashCode(DetailedExplanation)) * 16777619;

				return hash;
			}
		}

		/// <summary>
		/// Show function
		/// </summary>
		public override string ToString()
		{
			// Output takes the form "(Term, TermType, ExactTerms, Count, Instructions,
			// DetailedExplanation)", with "<null>" standing in for each missing reference.
			var sb = new StringBuilder("(");

			sb.Append(isnull(Term) ? "<null>" : $"{Term}");
			sb.Append(", ");

			sb.Append(isnull(TermType) ? $"<null>" : $"{TermType}");
			sb.Append(", ");

			sb.Append(isnull(ExactTerms) ? $"<null>" : $"{ExactTerms}");
			sb.Append(", ");

			sb.Append(isnull(Count) ? $"<null>" : $"{Count}");
			sb.Append(", ");

			sb.Append(isnull(Instructions) ? $"<null>" : $"{Instructions}");
			sb.Append(", ");

			sb.Append(isnull(DetailedExplanation) ? $"<null>" : $"{DetailedExplanation}");
			sb.Append(")");
			return sb.ToString();
		}

		/// <summary>
		/// Omitted or null arguments keep the current value, so With can never set Term,
		/// Instructions or DetailedExplanation to null. For example, With(Count: 3) copies
		/// everything else and only replaces Count.
		/// </summary>
		public AccentTerm With(
			string Term = null,
			AccentTermType? TermType = default,
			Lst<string>? ExactTerms = default,
			int? Count = default,
			SP Instructions = default,
			DE DetailedExplanation = default) =>
				AccentTerm.New(
					Term: Term != null
						? Term
						: this.Term,
					TermType: TermType.HasValue
						? TermType.GetValueOrDefault()
						: this.TermType,
					ExactTerms: ExactTerms.HasValue
						? ExactTerms.GetValueOrDefault()
						: this.ExactTerms,
					Count: Count.HasValue
						? Count.GetValueOrDefault()
						: this.Count,
					Instructions: Instructions ?? this.Instructions,
					DetailedExplanation: DetailedExplanation ?? this.DetailedExplanation
				);
	}
}
