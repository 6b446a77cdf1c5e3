/*
 * For the preferred-spelling check, drops a range whose text equals a configured personal title,
 * ignoring case, when that text extended one character right ends in a full stop. If "Dr" is a
 * configured title, a range "Dr" followed by "." is dropped. All other ranges are kept, as are
 * titles whose move gives None. Other checks pass their ranges through unchanged, and the move-end
 * function is injectable, defaulting to RangesFilterHelpers.MoveEnd.
 */
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using PerfectIt.PowerPoint.Vsto.DataTypes;
using LanguageExt;
using static LanguageExt.Prelude;
using System;
using System.Linq;
using static PerfectIt.PowerPoint.Ranges.RangeFilters.RangesFilterHelpers;
using GlobalVars = TorvoTor.PerfectIt.Core.DataTypes.GlobalVars;

namespace PerfectIt.PowerPoint.Ranges.RangeFilters
{
	public static class PersonalTitlesFilter
	{
		public static Either<Failure, Lst<IRange>> Filter(CheckType check, Lst<IRange> ranges)
		{
			return Filter(MoveEnd, check, ranges);
		}
		public static Either<Failure, Lst<IRange>> Filter(Func<IRange, MoveCharacters, Option<string>> moveEndFunc, CheckType check, Lst<IRange> ranges)
		{
			return (check == CheckTypes.PreferredSpelling) 
				? FilterPersonalTitles(moveEndFunc, ranges) 
				: Right<Failure, Lst<IRange>>(ranges);
		}

		private static Either<Failure, Lst<IRange>> FilterPersonalTitles(Func<IRange, MoveCharacters, Option<string>> moveEndFunc, Lst<IRange> ranges)
		{
			var filteredRanges = List<IRange>();

			foreach (var range in ranges)
			{
				// The title list is frozen and compared with ToUpper for every range, so "MR"
				// matches "Mr".
				if (GlobalVars.SpellingPrefs.PersonalTitles.Freeze().Any(x => x.ToUpper() == range.Text.ToUpper()))
				{
					moveEndFunc(range, MoveCharacters.ToRight(1)).Match(
						r =>
						{
							if (LastCharacterIsNotAFullStop(r))
							{
								filteredRanges = filteredRanges.Add(range);
							}
						},
						() => filteredRanges = filteredRanges.Add(range));
				}
				else
				{
					filteredRanges = filteredRanges.Add(range);
				}
			}

			return filteredRanges;
		}

		/// <summary>
		/// Needs at least one character, since Substring throws on an empty string.
		/// </summary>
		private static bool LastCharacterIsNotAFullStop(string rangeText)
		{
			return rangeText.Substring(rangeText.Length - 1, 1) != ".";
		}
	}
}
