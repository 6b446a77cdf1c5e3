/*
 * Builds the custom checks of a combined style from a root style and an additional style, matching
 * checks by CheckId only. Combining a style with itself is rejected.
 */
using System;
using LanguageExt;
using TorvoTor.PerfectIt.Styles.Comparers;

using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.DataTypes;

namespace TorvoTor.PerfectIt.Styles.Combiners
{
	public static class StyleCustomChecksCombiner
	{
		public static Either<Failure, StyleDefinition> Combine(
			StyleDefinition rootStyle,
			StyleDefinition additionalStyle,
			StyleDefinition combinedStyle)
		{
			if (rootStyle.Id == additionalStyle.Id)
				return Failure.New("The style to combine is the same as the root style.  Selected a different combining style.");

			return
				combinedStyle
					.With(CustomChecks: GetCustomChecksChangesList(rootStyle, additionalStyle));
		}

		private static Lst<StyleCustomCheck> GetCustomChecksChangesList(
				StyleDefinition y,
				StyleDefinition z)
		{
			var yCustomChecks = y.CustomChecks;
			var zCustomChecks = z.CustomChecks;

			// When the two lists compare equal there is nothing to merge, so the additional
			// style's list is returned directly.
			if (yCustomChecks == zCustomChecks)
				return zCustomChecks;

			var comparer =
				new Func<StyleCustomCheck, StyleCustomCheck, bool>(
					(a, b) =>
						a.CheckId == b.CheckId);

			var customChecksChanges =
				Lst<StyleCustomCheck>.Empty.AddRange(
					StyleRuleComparer.GetChanges(yCustomChecks, zCustomChecks, comparer));
			customChecksChanges =
				customChecksChanges.AddRange(
					StyleRuleComparer.GetMissing(yCustomChecks, zCustomChecks, comparer));

			// The result is GetChanges of root against additional, then GetMissing in both
			// directions, appended in that order.
			return customChecksChanges.AddRange(
				StyleRuleComparer.GetMissing(zCustomChecks, yCustomChecks, comparer));
		}
	}
}
