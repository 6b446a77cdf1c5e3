using System;
using static LanguageExt.Prelude;
using static TorvoTor.PerfectIt.Core.Checks.DataTypes.AccentTermType;
using SP = TorvoTor.PerfectIt.DataTypes.Styles.StyleInstructions;
using DE = TorvoTor.PerfectIt.DataTypes.Styles.DetailedExplanation;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Checks.DataTypes
{
	/*
		TYPES:

			Term
				: string

			TermType
				: AccentTermType

			ExactTerms 
				: Lst<string>

			Count 
				: int
				DEF: 0

			Instructions 
				: SP

			DetailedExplanation
				: DE
	 */

	/// <summary>
	/// A single term or phrase that is commonly misspelled using a diacritic or 
	/// that should otherwise not be misspelled
	/// </summary>
	[Serializable]
	sealed partial class AccentTerm : IEquatable<AccentTerm>, IComparable<AccentTerm>, IComparable
	{
		// ----------------------------------------------------------------
		//		Lenses
		// ----------------------------------------------------------------

		/// <summary>
		/// Term state lens
		/// </summary>
		public static Lens<AccentTerm, string> term =>
			Lens<AccentTerm, string>.New(
				x => x.Term,
				value => x => x.With(Term: value));

		/// <summary>
		/// TermType state lens
		/// </summary>
		public static Lens<AccentTerm, AccentTermType> termType =>
			Lens<AccentTerm, AccentTermType>.New(
				x => x.TermType,
				value => x => x.With(TermType: value));

		/// <summary>
		/// ExactTerms state lens
		/// </summary>
		public static Lens<AccentTerm, Lst<string>> exactTerms =>
			Lens<AccentTerm, Lst<string>>.New(
				x => x.ExactTerms,
				value => x => x.With(ExactTerms: value));

		/// <summary>
		/// Count state lens
		/// </summary>
		public static Lens<AccentTerm, int> count =>
			Lens<AccentTerm, int>.New(
				x => x.Count,
				value => x => x.With(Count: value));

		/// <summary>
		/// Instructions state lens
		/// </summary>
		public static Lens<AccentTerm, SP> instructions =>
			Lens<AccentTerm, SP>.New(
				x => x.Instructions,
				value => x => x.With(Instructions: value));

		/// <summary>
		/// DetailedExplanation state lens
		/// </summary>
		public static Lens<AccentTerm, DE> detailedExplanation =>
			Lens<AccentTerm, DE>.New(
				x => x.DetailedExplanation,
				value => x => x.With(DetailedExplanation: value));
	}
}
