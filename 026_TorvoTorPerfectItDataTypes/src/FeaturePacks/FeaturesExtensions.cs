using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Tasks;
using TorvoTor.PerfectIt.DataTypes.Reports;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.FeaturePacks
{
	public static class FeaturesExtensions
	{
		/// <summary>
		/// Replaces the first item with the predicate match on by the second parameter and appends any new item to the
		/// end of the result.
		/// </summary>
		/// <remarks>
		/// Not the most performant way to do this.
		/// </remarks>
		private static (Seq<T> theMatches, Lst<T> results) ItemReplacedOrAdded<T>(Func<T, T, bool> predicate,
			(Seq<T> theMatches, Lst<T> results) accumulator, T itemToMatchOrAdd)
		{
			// A matched newer item is removed from the pool so it is not appended again at the
			// end.
			return accumulator
				.results
				.Find(match => predicate(match, itemToMatchOrAdd))
				.Match(
					match => (accumulator.theMatches.Add(match), accumulator.results.Remove(match)),
					() => (accumulator.theMatches.Add(itemToMatchOrAdd), accumulator.results)
				);
		}

		/// <summary>
		/// Example: input1 [A1,B1] and input2 [B2,C2] give [A1,B2,C2]. input1 keeps its order,
		/// input2 items replace same-id ones in place, and unmatched input2 items are appended.
		/// </summary>
		private static Lst<T> MergeWith<T>(Func<T, T, bool> predicate, Lst<T> input1, Lst<T> input2) =>
			input1.Fold((Theirs: Seq<T>.Empty, Ours: input2), (curr, item) => ItemReplacedOrAdded(predicate, curr, item))
				.Apply(t => t.Theirs.Concat(t.Ours))
				.Freeze();

		public static Features Merge(this Features original, Features additional) => Features.New(
			MergeWith((a, b) => a.Id == b.Id, original.Checks, additional.Checks),
			MergeWith((a, b) => a.Id == b.Id, original.CleanupTasks, additional.CleanupTasks),
			MergeWith((a, b) => a.Id == b.Id, original.Reports, additional.Reports)
		);

		/// <summary>
		/// Later sets win; an empty sequence yields Empty.
		/// </summary>
		public static Features Merge(Seq<Features> features) =>
			features.Fold(Features.Empty, (curr, next) => curr.Merge(next));
	}
}
