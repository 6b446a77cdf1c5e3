/*
 * Wraps an injected range search so that exceptions become a Failure result. It also gives a fold
 * step that copies mapped locations onto an issue and adds the issue to an accumulating list.
 */
using Ardalis.GuardClauses;
using PerfectIt.PowerPoint.Configuration;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Attributes;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.Utilities;
using LanguageExt;
using System;
using System.Collections.Generic;

namespace PerfectIt.PowerPoint.Ranges.RangesMappers
{
	public class RangesMapperHelper
	{
		/// <summary>
		/// Supplied by the caller; any exception it throws is caught in FindRange, not passed on.
		/// </summary>
		private readonly Func<Lst<string>, IEnumerable<IRange>> findRangesFunc;

		public RangesMapperHelper(Func<Lst<string>, IEnumerable<IRange>> findRangesFunc)
		{
			this.findRangesFunc = findRangesFunc;
		}

		[TraceLoggingAspect]
		public Either<Failure, IEnumerable<IRange>> FindRange(Lst<string> searchTerms)
		{
			// Try defers the call and captures any exception, which becomes a Failure whose
			// message includes the search terms.
			return Prelude.Try(() => findRangesFunc(searchTerms)).ToFailureEither($@"Failed for {nameof(FindRange)} - {searchTerms}");
		}

		[TraceLoggingAspect]
		public Lst<Issue> MapMainAndReverseLocations(Lst<Issue> state, Issue issue, (Lst<Location> main, Lst<Location> reverse) values)
		{
			var mainShouldApply = values.main.Any();
			var reverseShouldApply = values.reverse.Any();

			// When both lists are empty, the error is logged and the issue is left out of the
			// returned state.
			if (!mainShouldApply && !reverseShouldApply)
			{
				SingletonServices.Logger.LogError($"Ranges not mapped to locations for issue number {issue.ClassicGroupNumber} in issues list.");
			}

			// Only non-empty lists overwrite, so an empty main or reverse list keeps the issue's
			// existing value.
			if (mainShouldApply)
			{
				issue.MainLocations = values.main.ToList();
			}
			if (reverseShouldApply)
			{
				issue.ReverseLocations = values.reverse.ToList();
			}
			if (mainShouldApply || reverseShouldApply)
			{
				// Lst is immutable, so Add returns a new list that must be reassigned.
				state = state.Add(issue);
			}

			return state;
		}
	}
}
