using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.Spelling;
using TorvoTor.Utilities;

namespace TorvoTor.PerfectIt.Core.Checks.Abbreviations
{
	using System;
	using System.Linq;

	using TorvoTor.PerfectIt.Core.DataTypes;
	using TorvoTor.Logging.NLog.Tracer.Adapters;

	/// <summary>
	/// Handles any abbreviations being repeatedly defined later in the document.
	/// Text ==> "... correct CPM (critical path method) ... employ the critical path method (CPM) to ..."
	/// Suggestion ==> "... correct CPM ... employ the CPM to ..."
	/// </summary>
	/// <remarks>
	/// This check handles instances of the form: REGEX_UPPER(REGEX_UPPER+) - REGEX_LOWER.
	/// Examples of such cases are as follows.
	///     - congo (democratic republic of the congo, DRC)
	///     - independent component (IC) analysis
	///     - personal digital assistants (PDAs)
	///     - inspection and maintenance (I&M)
	/// </remarks>
	public class AbbreviationsDefinedTwice : AbbreviationsBase
	{
		public AbbreviationsDefinedTwice() : base(Configuration.CheckTypes.AbbrevDefinedTwice) { }

		#region Fields

		/// <summary>
		/// Represents the <see cref="LoggerAdapter" /> instance for the <see cref="AbbreviationsDefinedTwice" /> class.
		/// </summary>
		private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(AbbreviationsDefinedTwice));

		#endregion Fields

		#region Methods

		/// <summary>
		/// Fixes the text that is found when something is spotted for PerfectIt
		/// </summary>
		/// <param name="locationType">The location type.</param>
		/// <param name="draftData">The test data.</param>
		/// <param name="textResult">The new result to retrieve the data for.</param>
		/// <param name="oldWord">The old word.</param>
		/// <param name="spellingService">The spelling service used for testing alternate spellings</param>
		/// <param name="locationIndex">A zero-indexed location in the text to check. If negative, it is assumed that no text is required.</param>
		/// <returns>
		/// The text to be shown.
		/// </returns>
		public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, int locationIndex)
		{
			string outputActual;
			string compareWord;

			// The trace scope wraps the whole body, so entry and exit are logged with every
			// argument even when oldWord is returned as is.
			using (logger.TraceEnterLeave(nameof(GetFixString), Tuple.Create(nameof(spellingService), spellingService as object), Tuple.Create(nameof(locationType), locationType as object), Tuple.Create(nameof(draftData), draftData as object), Tuple.Create(nameof(textResult), textResult as object), Tuple.Create(nameof(oldWord), oldWord as object), Tuple.Create(nameof(locationIndex), locationIndex as object)))
			{
				// The upper-cased copy is used only for matching; the returned text is built from
				// ReverseTextFound or the original oldWord, so the case of the result never comes
				// from this line.
				outputActual = oldWord.ToUpper();

				// Only a positive index takes the abbreviation from ReverseTextFound; index 0 and
				// negative values both fall through and return oldWord unchanged, not upper-cased.
				if (locationIndex > 0)
				{
					compareWord = textResult.ReverseTextFound.ToUpper();

					// Both sides are upper-cased, so a possessive such as "Cpm's" in oldWord
					// matches "CPM'S". The ASCII apostrophe is dropped and a plain "s" appended,
					// e.g. ReverseTextFound "CPM" gives "CPMs", while the curly-apostrophe
					// branches keep the apostrophe.
					if (outputActual.Contains(compareWord + "'S"))
					{
						outputActual = textResult.ReverseTextFound + "s";
					}
					else if (outputActual.Contains(compareWord + "\u2019S"))
					{
						outputActual = textResult.ReverseTextFound + "\u2019s";
					}
					else if (outputActual.Contains(compareWord + "\u2019s"))
					{
						outputActual = textResult.ReverseTextFound + "\u2019s";
					}
					else
					{
						outputActual = textResult.ReverseTextFound;
					}
				}
				else
				{
					outputActual = oldWord;
				}
			}

			return outputActual;
		}

		/// <summary>
		/// Gets the text to be used for the label in the option button section
		/// </summary>
		/// <param name="locationType">The location type.</param>
		/// <param name="draftData">The test data.</param>
		/// <param name="textResult">The new result to retrieve the data for.</param>
		/// <param name="oldWord">The old word.</param>
		/// <param name="fixWord">The suggested text for the fix</param>
		/// <returns>The label for the option button</returns>
		public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
		{
			using (logger.TraceEnterLeave(nameof(GetOptionButtonString), Tuple.Create(nameof(locationType), locationType as object), Tuple.Create(nameof(draftData), draftData as object), Tuple.Create(nameof(textResult), textResult as object), Tuple.Create(nameof(oldWord), oldWord as object), Tuple.Create(nameof(fixWord), fixWord as object)))
			{
				// No option button label is given for this check, matching the empty default texts
				// set in WrapOldResult.
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets the option instruction label string to adhere to the instruction given.
		/// </summary>
		/// <param name="locationType">The location type.</param>
		/// <param name="locationIndex">A zero-indexed location in the text to check. If negative, it is assumed that no text is required.</param>
		/// <param name="draftData">The test data.</param>
		/// <param name="textResult">The new result to retrieve the data for.</param>
		/// <param name="oldWord">The old word.</param>
		/// <param name="fixWord">The suggested text for the fix</param>
		/// <returns>The label for the option button</returns>
		public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
		{
			string outputFix;

			using (logger.TraceEnterLeave(nameof(GetOptionInstructionString), Tuple.Create(nameof(locationType), locationType as object), Tuple.Create(nameof(locationIndex), locationIndex as object), Tuple.Create(nameof(draftData), draftData as object), Tuple.Create(nameof(textResult), textResult as object), Tuple.Create(nameof(oldWord), oldWord as object), Tuple.Create(nameof(fixWord), fixWord as object)))
			{
				// The instruction follows the opposite rule from GetFixString: index 0 or negative
				// offers the replacement, and a positive index gives no suggestion.
				if (locationIndex <= 0)
				{
					outputFix = "Replace full name with subsequent occurrence of '" + fixWord + "'";
				}
				else
				{
					outputFix = "No suggestion for this instance";
				}
			}

			return outputFix;
		}

		/// <summary>
		/// Gets the result summary string based on the result that has been found
		/// </summary>
		/// <param name="textResult">The new result to retrieve the data for.</param>
		/// <returns>
		/// The left summary text
		/// </returns>
		public override string GetResultSummaryString(Issue textResult)
		{
			string outputDetails;

			using (logger.TraceEnterLeave(nameof(GetResultSummaryString), Tuple.Create(nameof(textResult), textResult as object)))
			{
				// {0} appears twice, so the abbreviation is shown both quoted and unquoted. With
				// AbbreviationText "CPM", DefinitionText "critical path method" and
				// MainLocationsCount 3, this reads: The second of two different definitions of
				// "CPM" is "critical path method". The abbreviation CPM is used 3 times.
				outputDetails = string.Format("The second of two different definitions of \"{0}\" is \"{1}\". The abbreviation {0} is used {2} times.", textResult.AbbreviationText, textResult.DefinitionText, textResult.MainLocationsCount);
			}

			return outputDetails;
		}

		/// <summary>
		/// Wraps the old result into the new result, using the old array index to transfer over the correct data from the old result.
		/// </summary>
		/// <param name="newResult">The new result.</param>
		/// <param name="oldResult">The old result.</param>
		/// <param name="oldArrayIndex">The old array index in that result to take the data from.</param>
		/// <returns>The new fixed result.</returns>
		public override Issue WrapOldResult(Issue newResult, TestData oldResult, int oldArrayIndex)
		{
			using (logger.TraceEnterLeave(nameof(WrapOldResult), Tuple.Create(nameof(newResult), newResult as object), Tuple.Create(nameof(oldResult), oldResult as object), Tuple.Create(nameof(oldArrayIndex), oldArrayIndex as object)))
			{
				// The base copies the shared fields first; the lines below then set only the
				// fields specific to this check.
				base.WrapOldResult(newResult, oldResult, oldArrayIndex);

				// Columns 1, 2 and 4 of the old row hold the abbreviation, this definition and all
				// definitions; column 3 is not carried over. ElementAtOrDefault lets a short or
				// missing row leave a default value instead of throwing.
				newResult.AbbreviationText = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 1);
				newResult.DefinitionText = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 2);
				newResult.AllDefinitions = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 4);

				// The full word cannot be removed, so no fix option texts are given.
				newResult.DefaultBottomOptionButtonText = string.Empty;
				newResult.DefaultTopOptionButtonText = string.Empty;
				newResult.StyleTip = string.Empty;
			}

			return newResult;
		}

		#endregion Methods
	}
}
