using System.Collections.Generic;
using System.Globalization;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.Interop.Word;

namespace PerfectIt
{
	public partial class WildcardFR
	{
		/// <summary>
		/// Finds each hit of the pattern in rng (Word wildcards when searchWild), up to
		/// maxCountResults, and keeps it in row countWhichFind of arrMainMatches, counted in column 0
		/// of arrCountResults. The first hit's text and the fix of row myCounter of the style's
		/// find/replace list name the row in arrStringResults. A hit that lacks a format the pattern
		/// asks for (patternFormats) is passed over.
		/// </summary>
		private void SearchLoop(AppName applicationName, Ranges docRanges, string strSearchPattern, int countWhichFind,
			int myCounter, string[,] patternFormats, bool allowUserVerify, int maxCountResults, Range rng)
		{
			int found = arrCountResults[countWhichFind, 0];
			int end = rng.End;
			Range search = rng.Duplicate;
			search.Find.ClearFormatting();
			while (found < maxCountResults && search.Find.Execute(findText: strSearchPattern, MatchWildcards: searchWild,
				Forward: true, Wrap: WdFindWrap.wdFindStop))
			{
				if (search.End > end)
					break;
				if (HasPatternFormats(search, patternFormats))
				{
					arrMainMatches[countWhichFind, found] = search.Duplicate;
					if (found == 0)
					{
						arrStringResults[countWhichFind, 0] = search.Text;
						arrStringResults[countWhichFind, 1] = oStyle.FindReplace[myCounter, 1];
					}
					found++;
				}

				// An empty hit moves on one character, so the search cannot stand still.
				search.SetRange(search.End > search.Start ? search.End : search.End + 1, end);
			}

			arrCountResults[countWhichFind, 0] = found;
		}

		private bool HasPatternFormats(Range hit, string[,] patternFormats)
		{
			if (patternFormats.GetLength(0) == 0)
				return true;
			string[,] hitFormats = GetCurrentFormat(hit);
			string tags = string.Empty;
			for (int i = 0; i <= hitFormats.GetUpperBound(0); i++)
				tags += hitFormats[i, 1];
			for (int i = 0; i <= patternFormats.GetUpperBound(0); i++)
			{
				if (!string.IsNullOrEmpty(patternFormats[i, 1]) && tags.IndexOf("¦" + patternFormats[i, 1] + "¦") == -1)
					return false;
			}

			return true;
		}

		/// <summary>
		/// Splits rng into runs of the same character formatting: column 0 the run's text, column 1
		/// its tag in the form ChangeRange reads ("¦b¦i¦" for bold italic), empty for plain text.
		/// </summary>
		public string[,] GetCurrentFormat(Range rng)
		{
			var runs = new List<string[]>();
			foreach (Range character in rng.Characters)
			{
				string tag = FormatTag(character);
				if (runs.Count > 0 && runs[runs.Count - 1][1] == tag)
					runs[runs.Count - 1][0] += character.Text;
				else
					runs.Add(new[] { character.Text, tag });
			}

			if (runs.Count == 0)
				runs.Add(new[] { string.Empty, string.Empty });
			var arrFormat = new string[runs.Count, 2];
			for (int i = 0; i < runs.Count; i++)
			{
				arrFormat[i, 0] = runs[i][0];
				arrFormat[i, 1] = runs[i][1];
			}

			return arrFormat;
		}

		private static string FormatTag(Range character)
		{
			var tokens = new List<string>();
			Font font = character.Font;
			if (font.Bold != 0) tokens.Add("b");
			if (font.Italic != 0) tokens.Add("i");
			if (font.Underline != WdUnderline.wdUnderlineNone) tokens.Add("u");
			if (font.DoubleStrikeThrough != 0) tokens.Add("ds");
			if (font.StrikeThrough != 0) tokens.Add("strike");
			if (font.Superscript != 0) tokens.Add("super");
			if (font.Subscript != 0) tokens.Add("sub");
			if (font.SmallCaps != 0) tokens.Add("sc");
			if (font.AllCaps != 0) tokens.Add("ac");
			if (character.HighlightColorIndex != WdColorIndex.wdNoHighlight) tokens.Add("h");
			return tokens.Count == 0 ? string.Empty : "¦" + string.Join("¦", tokens) + "¦";
		}

		/// <summary>
		/// Removes the spaces left before paragraph marks in rng (the cleanup range in a cleanup
		/// run); an error logged on the way sets hitError.
		/// </summary>
		public void RemoveTrailingSpaces(ref int iLocations, ref bool hitError, Range rng)
		{
			if (FunctionChooser == CheckTypes.Cleanup) rng.SetRange(docRange.Start, docRange.End);
			rng.Find.ClearFormatting();
			rng.Find.Forward = true;
			if (RemoveSpacesAtEndOfParagraphs(rng, selectionSearch, CultureInfo.CurrentCulture.TextInfo.ListSeparator, ref iLocations))
				hitError = true;
		}
	}
}
