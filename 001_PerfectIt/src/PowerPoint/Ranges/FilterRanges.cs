using System;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Utilities;
using LanguageExt;
using static LanguageExt.Prelude;

namespace PerfectIt.PowerPoint.Ranges {
	/// <summary>
	/// Filters ranges in PowerPoint
	/// </summary>
	public static class FilterRanges {
		/// <summary>
		/// Represents Range Filter.
		/// </summary>
		/// <param name="check"><see cref="CheckType"/> details for the filter.</param>
		/// <param name="ranges">
		/// The <see cref="IRange"/> to filter.
		/// </param>
		/// <returns>
		/// The ranges that pass the filter, or a failure.
		/// </returns>
		public delegate Either<TorvoTor.DataTypes.Failure, Lst<IRange>> RangesFilter(CheckType check ,Lst<IRange> ranges);

		/// <summary>
		/// Filter the range to ensure allowed matches only.
		/// </summary>
		/// <param name="filters">The filters to be applied to the range.</param>
		/// <param name="check"><see cref="CheckType"/> details for the matched range.</param>
		/// <param name="rangesToFilter">The text being checked.</param>
		/// <returns>A list of matched ranges that pass the filtering process.</returns>
		public static Either<TorvoTor.DataTypes.Failure, Lst<IRange>> Filter(Lst<RangesFilter> filters, CheckType check, Lst<IRange> rangesToFilter) {
			// Each filter receives the previous filter's output, so filter order matters; with no
			// filters the input ranges are returned unchanged.
			return filters.Count > 0 ?
				filters.Fold(Right<TorvoTor.DataTypes.Failure, Lst<IRange>>(rangesToFilter),
					(state, filter) => DoFilter(state, check, filter)) :
				Right<Lst<IRange>>(rangesToFilter);
		}

		private static Either<TorvoTor.DataTypes.Failure, Lst<IRange>> DoFilter(Either<TorvoTor.DataTypes.Failure, Lst<IRange>> state,
			CheckType check, RangesFilter filter) {

			// A filter that throws is turned into a failure rather than escaping, and once the
			// state is a failure later filters are skipped.
			return state.Bind(ranges =>
				Try(() => filter(check, ranges))
					.ToFailureEither());
		}
	}
}
