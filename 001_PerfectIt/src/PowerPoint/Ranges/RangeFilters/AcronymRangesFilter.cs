/*
 * Narrows the ranges for the abbreviation-used-before-definition check so that an abbreviation
 * counts only where it ends on a boundary, not inside a longer word. Every other check gets its
 * ranges back unchanged. Each range is extended three characters right through the injectable
 * move-end function, which defaults to RangesFilterHelpers.MoveEnd.
 */
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Utilities;
using PerfectIt.PowerPoint.Vsto.DataTypes;
using LanguageExt;
using static LanguageExt.Prelude;
using System;
using System.Linq;
using static PerfectIt.PowerPoint.Ranges.RangeFilters.RangesFilterHelpers;

namespace PerfectIt.PowerPoint.Ranges.RangeFilters
{
	public static class AcronymRangesFilter
	{
		public static Either<Failure, Lst<IRange>> Filter(CheckType check, Lst<IRange> ranges)
		{
			return Filter(MoveEnd, check, ranges);
		}
		public static Either<Failure, Lst<IRange>> Filter(Func<IRange, MoveCharacters, Option<string>> moveEndFunc, CheckType check, Lst<IRange> ranges)
		{
			return (check == CheckTypes.AbbrevUsedBeforeDefinition) 
				? FilterAcronymRanges(moveEndFunc, ranges) 
				: Right<Failure, Lst<IRange>>(ranges);
		}

		private static Either<Failure, Lst<IRange>> FilterAcronymRanges(Func<IRange, MoveCharacters, Option<string>> moveEndFunc, Lst<IRange> ranges)
		{
			var filteredRanges = List<IRange>();

			// Ranges with empty text are dropped from the result, not passed through.
			foreach (var range in ranges.Where(x => x.Text.IsNotEmpty()))
			{
				int rangeLength = range.Text.Length;

				// If the move gives None, the range is kept.
				moveEndFunc(range, MoveCharacters.ToRight(3)).Match(
					rng =>
					{
						// A range is kept when the extension added nothing, when the text ends in
						// apostrophe-s, or when the next character is whitespace or closing
						// punctuation. For example, "NASA" extended to "NASA, t" has ',' at index
						// 4 and is kept, while "NASALxx" has 'L' there and is dropped.
						if (  rangeLength == rng.Length                                     ||
							  rng.EndsInApostropheAndS()                                    ||
							  (rng.Length > rangeLength && (rng[rangeLength].IsWhiteSpace() || ",.:)]}".IndexOf(rng[rangeLength]) >= 0)))
						{
							filteredRanges = filteredRanges.Add(range);
						}
					},
					() => filteredRanges = filteredRanges.Add(range));
			}

			return filteredRanges;
		}
	}
}
