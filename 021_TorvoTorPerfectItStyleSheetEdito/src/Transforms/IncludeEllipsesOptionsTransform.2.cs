/*
 * Makes sure a style's Ellipses check carries the option keyed "EllipsesInUse". If an option with
 * that key is already among the check's options, the style is returned untouched. Otherwise, one
 * is written in with the first ellipses preference.
 */
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Transforms
{
	public static class IncludeEllipsesOptionsTransform
	{
		/// <summary>
		/// This is resolved once, on first use of the type, from the option named "EllipsesInUse".
		/// </summary>
		private static readonly CheckOptionTypeKey includeEllipsesCheckOptionTypeKey = CheckOptionTypes.EllipsesStyleOptions.FirstOrDefault(m => m.Value == "EllipsesInUse").Key;

		public static Either<Failure, StyleDefinition> Transform(StyleDefinition style)
		{
            Either<Failure, StyleDefinition> result;
            CheckId checkId = TorvoTor.PerfectIt.Core.Checks.Ellipses.CheckType.Id;
            Option<StyleRules> styleRulesOption = style.Rules.Find(checkId);

            // A style with no rules for the check counts as having no options, so it goes to the
            // adding branch.
            if (styleRulesOption.IfNone(StyleRules.Empty).Options.OmitEllipsesFromMatch())
            {
                result = style;

            }
            else
            {
                // The check's options first pass through RemoveOption with an empty option. The
                // new option then gets a fresh unique id, and its five other settings are left
                // null.
                style = style.RemoveOption(checkId, StyleOption.Empty);
                CheckPreferenceTypeKey externalCheckType = CheckPreferenceTypes.EllipsesPreferences.First().Value.Key;
                result = style.AddOrUpdateOption(checkId, StyleOption.Empty.With(includeEllipsesCheckOptionTypeKey, externalCheckType, null, null, null, null, null, StyleUniqueId.New()));
            }
            return result;
		}

		private static bool OmitEllipsesFromMatch(this Lst<StyleOption> options)
		{
			return options.Any(m => m.Key == includeEllipsesCheckOptionTypeKey);
		}
	}
}
