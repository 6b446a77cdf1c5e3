/*
 * Default move-end function for the range filters. It casts the range to PerfectItTextRange, moves
 * the end of its underlying range by the given characters and returns the new text, or None for a
 * null range or a failed move.
 */
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Interop.PowerPoint;
using PerfectIt.PowerPoint.Extensions;
using PerfectIt.PowerPoint.Vsto.DataTypes;
using LanguageExt;
using System;

namespace PerfectIt.PowerPoint.Ranges.RangeFilters
{
	public static class RangesFilterHelpers
	{
		public static Option<string> MoveEnd(IRange range, MoveCharacters characters)
		{
			return (range != null)
				? ((PerfectItTextRange)range).Range.MoveEnd(characters).Map(s => s.Text)
				: Option<string>.None;
		}
	}
}
