using System;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Spelling;

namespace TorvoTor.PerfectIt.Core.Checks.ContractionsAndReplacements
{
	/// <summary>
	/// The check to locate common grammatical and typographical errors, to allow the user to replace the contraction or replcement with the correct or dominant version.
	/// </summary>
	public class CommonTypos : ContractionsAndReplacementsBase
	{
		public CommonTypos() : base(Configuration.CheckTypes.CommonTypos) { }

		#region Helpers

		/// <summary>
		/// Gets the text that should be substituted in when the US or UK replacement <paramref name="oldWord" /> is replaced.
		/// </summary>
		public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, int locationIndex)
		{
			// A main location is fixed with ReverseTextFound, and any other location goes back to
			// MainTextFound.
			string newWord = locationType.IsMain ? textResult.ReverseTextFound : textResult.MainTextFound;
			// When oldWord starts with MainTextFound and runs longer, the extra tail is kept. For
			// example, if MainTextFound is "abc" and oldWord is "abcs", newWord gets "s" appended.
			if (oldWord.Length > textResult.MainTextFound.Length && oldWord.IndexOf(textResult.MainTextFound) == 0)
			{
				// The length given equals the rest of the string, so this takes everything after
				// the MainTextFound prefix.
				string extraText = oldWord.Substring(textResult.MainTextFound.Length, oldWord.Length - textResult.MainTextFound.Length);
				newWord += extraText;
			}

			// Capitalisation is matched after the tail is added, so the whole result follows
			// oldWord.
			newWord = MatchCapitalization(oldWord, newWord);

			return newWord;

		}

		/// <summary>
		/// Gets the text for the text replacement button for the fix the document UI given <paramref name="fixWord" />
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
			// An empty summary is returned when no main text was found, so no bold markup is built
			// around nothing.
			if (string.IsNullOrEmpty(textResult.MainTextFound))
			{
				return string.Empty;
			}
			else
			{
				return "<b>" + textResult.MainTextFound + "</b> -> <b>" + textResult.ReverseTextFound + "</b>";
			}
		}

		#endregion

		#region Required Methods

		public override Issue WrapOldResult(Issue newResult, TestData oldResult, int oldArrayIndex)
		{
			// The base wrap runs first, and the button text is cleared after it.
			base.WrapOldResult(newResult, oldResult, oldArrayIndex);

			// We don't want a bottom option button. Setting this one will guarantee that there won't be one
			newResult.DefaultBottomOptionButtonText = string.Empty;

			return newResult;
		}

		#endregion
	}
}
