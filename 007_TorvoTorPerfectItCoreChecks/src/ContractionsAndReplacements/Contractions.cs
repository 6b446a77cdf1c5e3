using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.Spelling;

namespace TorvoTor.PerfectIt.Core.Checks.ContractionsAndReplacements
{
	/// <summary>
	/// The check to locate common grammatical and typographical errors, to allow the user to replace the contraction or replcement with the correct or dominant version.
	/// </summary>
	public class Contractions : ContractionsAndReplacementsBase
	{
		public Contractions() : base(Configuration.CheckTypes.Contractions) { }

		#region Helpers

		/// <summary>
		/// Gets the text that should be substituted in when the US or UK replacement <paramref name="oldWord" /> is replaced.
		/// </summary>
		public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, int locationIndex)
		{
			// Unlike CommonTypos, any extra text after the matched prefix of oldWord is not
			// carried over here.
			string newWord;
			if (locationType.IsMain)
			{
				// Fix with replacement word
				newWord = textResult.ReverseTextFound;
			}
			else
			{
				// Fix with replaced word
				newWord = textResult.MainTextFound;
			}

			// Set the capitalisation to match the original
			newWord = MatchCapitalization(oldWord, newWord);

			return newWord;
		}

		/// <summary>
		/// Gets the text for the text replacement button for the fix the document UI given <paramref>
		///         <name>fixWord</name>
		///     </paramref>
		/// </summary>
		public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
		{
			return fixWord;
		}

		/// <summary>
		/// Gets the hint text for the text replacement button for the fix the document UI for location <paramref name="locationIndex" />
		/// </summary>
		public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
		{
			return "Replace with the suggested hyphenated or spelling alternative";
		}

		/// <summary>
		/// Builds the html text for the drop down results section
		/// </summary>
		/// <param name="textResult"></param>
		/// <returns></returns>
		public override string GetResultSummaryString(Issue textResult)
		{
			if (string.IsNullOrEmpty(textResult.MainTextFound))
			{
				return string.Empty;
			}
			else
			{
				// The label is singular only when MainLocationsCount is 1 or less.
				string occurrencePlural = textResult.MainLocationsCount > 1 ? ", occurrences: " : ", occurrence: ";

				// The text ends with the occurrence label and no count after it, so whatever
				// follows is expected to be appended.
				return textResult.MainTextFound + ". Total: " + textResult.MainLocationsCount + occurrencePlural;
			}
		}

		/// <summary>
		/// Allows us to filter out locations that might be within quotes because that's then likely to be intentional, even if not standard.
		/// </summary>
		/// <param name="testResults"></param>
		/// <param name="oMatch"></param>
		/// <param name="strToTestUpper"></param>
		/// <param name="serverRange"></param>
		/// <param name="paragraph"></param>
		/// <param name="paragraphText"></param>
		/// <returns></returns>
		public override bool FilterLocationBeforeGroup(TestData testResults, Match oMatch, string strToTestUpper, ParagraphInfo paragraph, string paragraphText, ref ServerRangeBuilder serverRange)
		{
			// The match is judged by its whole sentence, not just the matched range.
			string sentence = serverRange.ExpandToSentence();
			// Returning true drops this location, so a sentence that SearchFunctions.IsNotAQuote
			// treats as a quote is never counted.
			if (!SearchFunctions.IsNotAQuote(sentence))
			{
				return true;
			}

			// Special case: paragraphs that start with a courier quote which is attached to the paragraph without a space like "fail...
			// but we don't expand the range because IsOutsideQuotes returns false if it matches the main text in PerfectIt, so we would get the same result again
			bool isPrecedingCr = false;
			// A straight double or single quote anywhere in the range text marks it as possibly
			// attached to a quote with no space in between.
			if (serverRange.rangeText.IndexOf("\"") > - 1)
			{
				isPrecedingCr = true;
			}
			else if(serverRange.rangeText.IndexOf("'") > -1)
			{
				isPrecedingCr = true;
			}

			// This applies only when the sentence's first straight double quote is in its last two
			// characters. With an 11-character sentence, that means index 9 or 10. A sentence with
			// no double quote gives -1 and is kept.
			if (isPrecedingCr && sentence.IndexOf("\"") >= sentence.Length - 2)
			{
				// This location is within quotes and should not be counted
				return true;
			}

			// False keeps the location, so it goes on to be grouped.
			return false;
		}

		#endregion

		#region Required Methods

		/// <summary>
		/// The steps run in this order: the base wrap, then GetMostLowercaseVersion, then clearing
		/// the bottom button text.
		/// </summary>
		public override Issue WrapOldResult(Issue newResult, TestData oldResult, int oldArrayIndex)
		{
			base.WrapOldResult(newResult, oldResult, oldArrayIndex);

			// The lowercase pass runs after the base wrap, so it works on the wrapped result.
			base.GetMostLowercaseVersion(newResult, false);

			// We don't want a bottom option button. Setting this one will guarantee that there won't be one
			newResult.DefaultBottomOptionButtonText = string.Empty;

			return newResult;
		}

		#endregion
	}
}
