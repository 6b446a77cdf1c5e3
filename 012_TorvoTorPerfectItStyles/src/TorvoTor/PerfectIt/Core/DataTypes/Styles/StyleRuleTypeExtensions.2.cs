/*
 * Classifies a legacy style item into a StyleRuleType by asking each converter in turn. It also
 * maps a rule type to the section label it is shown under, with the two option types deferring to
 * their converters for the given check type.
 */
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Labels;
using TorvoTor.PerfectIt.Styles.DataTypes.Legacy.Extensions;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;

namespace TorvoTor.PerfectIt.Core.DataTypes.Styles {
	public static class StyleRuleTypeExtensions {

		public static StyleRuleType GetStyleRuleType(this StyleItem item)
		{
			// The tests run in a fixed order and the first match wins. An item accepted by several
			// converters gets the earliest type, so reordering these checks changes results.
			if (StyleChoiceConverter.IsStyleChoice(item))
				return StyleRuleType.StyleChoice;

			if (StyleOptionConverter.IsStyleOption(item))
				return StyleRuleType.StyleOption;

			if (StyleCustomOptionConverter.IsStyleCustomOption(item))
				return StyleRuleType.StyleCustomOption;

			if (StyleFineTuningConverter.IsStyleFineTuning(item))
				return StyleRuleType.StyleFineTuning;

			if (StyleGlobalSettingsConverter.IsStyleGlobalSetting(item))
				return StyleRuleType.StyleGlobalSetting;

			if (StyleCustomCheckConverter.IsStyleCustomCheck(item))
				return StyleRuleType.StyleCustomCheck;

			return StyleRuleType.Unknown;
		}

		/// <summary>
		/// Some <see cref="StyleRuleType"/> types support specific <see cref="CheckType"/>.
		///
		/// This is currently used by the <see cref="StyleRuleType.StyleOption"/>
		/// and <see cref="StyleRuleType.StyleCustomOption"/> types.
		/// </summary>
		public static string GetSectionToDisplay(this StyleRuleType value, CheckType checkType)
		{
			// StyleChoice yields null, while Unknown and any unlisted value yield an empty string,
			// so callers can tell the two apart.
			switch (value) {
				case StyleRuleType.StyleChoice:
					return null;
				case StyleRuleType.StyleOption:
					return StyleOptionConverter.GetSectionToDisplay(checkType);
				case StyleRuleType.StyleCustomOption:
					return StyleCustomOptionConverter.GetSectionToDisplay(checkType);
				case StyleRuleType.StyleFineTuning:
					return LabelsPanel.FineTuningLabel;
				case StyleRuleType.StyleGlobalSetting:
					return LabelsPanel.GlobalSettingsLabel;
				// Custom checks get no section of their own and are shown under the
				// unknown-category label.
				case StyleRuleType.StyleCustomCheck:
					return LabelsPanel.UnknownCategoryLabel;
				default:
					return string.Empty;
			}
		}
	}
}
