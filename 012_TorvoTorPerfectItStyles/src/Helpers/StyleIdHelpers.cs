/*
 * Derives new style identifiers from existing ones by composing names, turning a parent style into
 * a local copy, and renaming until no listed style shares the name. CreateNewStyleIdFromParent
 * feeds CreateStyleIdFromParent into IncrementStyleIdWithNewUntilUnique. Each UntilUnique loop
 * reapplies its single-step renamer. FilterOldStyles keeps one id per name.
 */
using TorvoTor.Logging.NLog.Tracer;
using LanguageExt;
using TorvoTor.PerfectIt.DataTypes.Styles;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Helpers
{
	public static class StyleIdHelpers
	{
		/// <summary>
		/// The result always gets edition 0.0m, whatever the root's edition.
		/// </summary>
		public static StyleId CreateCleanedStyleId(
			StyleId rootStyle,
			string cleanedWord = "Cleaned") =>
			new StyleId($"{rootStyle.Name} {cleanedWord}", 0.0m);

		public static StyleId CreateStyleIdFromRootAndAdditional(
			StyleId rootStyle,
			StyleId additionalStyle,
			string connectingWord = "with") =>
			new StyleId($"{rootStyle.Name} {connectingWord} {additionalStyle.Name}", 0.0m);

		public static StyleId CreateNewStyleIdFromParent(
			Lst<StyleId> availableStyles,
			StyleId parentStyleId,
			StyleId defaultMyStyle) =>

			CreateStyleIdFromParent(parentStyleId, defaultMyStyle)
				.Apply(x => IncrementStyleIdWithNewUntilUnique(availableStyles, x));

		public static StyleId CreateStyleIdFromParent(
			StyleId parentStyleId,
			StyleId defaultMyStyle)
		{
			// Empty, blank, default or already-My parents collapse to the plain My id. A name
			// containing LocalStyleName anywhere is returned as is. Any other name gets that
			// prefix and keeps the parent's edition.
			return (parentStyleId == StyleId.Empty ||
					string.IsNullOrWhiteSpace(parentStyleId.Name) ||
					parentStyleId.ToString() == defaultMyStyle.ToString() ||
					parentStyleId.Name == Constants.My)
				? new StyleId(Constants.My)
				: parentStyleId.Name.Contains(Constants.LocalStyleName)
				? parentStyleId
				: new StyleId(Constants.LocalStyleName + parentStyleId.Name, parentStyleId.Edition);
		}

		/// <summary>
		/// Only names are compared, so a built-in match of any edition triggers the prefix, and the
		/// input's edition is carried over.
		/// </summary>
		public static StyleId PrependMyIfBuiltInStyle(
			Lst<StyleId> builtInStyles,
			StyleId styleId) =>
			builtInStyles.Any(x => x.Name == styleId.Name)
				? StyleId.New(Constants.LocalStyleName + styleId.Name, styleId.Edition)
				: styleId;

		public static StyleId IncrementStyleIdWithNewUntilUnique(
			Lst<StyleId> availableStyles,
			StyleId styleId)
		{
			var curStyleId = styleId;

			// Uniqueness is by Name only, so a listed style with a different edition still counts
			// as taken.
			while (availableStyles.Any(x => x.Name == curStyleId.Name))
				curStyleId = IncrementStyleIdWithNew(curStyleId);

			return curStyleId;
		}

		public static StyleId IncrementStyleIdWithNew(
			StyleId styleId)
		{
			// Splits ToString() on spaces. New goes after a leading LocalStyleName token,
			// otherwise first, and the rebuilt id gets no edition argument.
			var newStyleName = styleId.ToString().Split(' ').Freeze();
			return newStyleName
				.Insert(newStyleName.FirstOrDefault() == Constants.LocalStyleName ? 1 : 0, Constants.New)
				.Apply(x => string.Join(" ", x))
				.Apply(x => StyleId.New(x.Trim()));
		}

		public static StyleId IncrementStyleIdWithOldUntilUnique(
			Lst<StyleId> availableStyles,
			StyleId styleId)
		{
			var curStyleId = styleId;

			while (availableStyles.Any(x => x.Name == curStyleId.Name))
				curStyleId = IncrementStyleIdWithOld(curStyleId);

			return curStyleId;
		}

		public static StyleId IncrementStyleIdWithOld(
			StyleId styleId)
		{
			var nameMatches = Regex.Matches(styleId.Name, Constants.IncrementRegex);
			// With no regex match, IncrementInitial is appended and the edition kept.
			if (nameMatches.Count <= 0) return StyleId.New(styleId.Name + Constants.IncrementInitial, styleId.Edition);

			var possibleNum = parseInt(nameMatches[0].Groups[1].Value);
			// Captured "2" gives "(3)"; an unparsable capture falls back to 1, giving "(2)".
			var currentNum = possibleNum.IfNone(1);

			var newName = styleId.Name
				.Remove(nameMatches[0].Index, nameMatches[0].Length)
				.Insert(nameMatches[0].Index, $"({currentNum + 1})");

			return StyleId.New(newName, styleId.Edition);
		}

		/// <summary>
		/// Groups by name and keeps the highest edition, so editions 1.0 and 2.0 of one name yield
		/// only 2.0.
		/// </summary>
		public static System.Collections.Generic.IEnumerable<StyleId> FilterOldStyles(
			this System.Collections.Generic.IEnumerable<StyleId> styles) =>

			styles
				.GroupBy(x => x.Name)
				.Select(x => x.OrderByDescending(y => y.Edition).First());
	}
}
