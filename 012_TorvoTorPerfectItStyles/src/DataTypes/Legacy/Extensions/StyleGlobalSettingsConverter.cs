using System;
using System.Collections.Generic;
using System.Linq;
using LanguageExt;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.Utilities;

namespace TorvoTor.PerfectIt.Styles.DataTypes.Legacy.Extensions
{
    /// <summary>
    /// Static class to allow the converting of legacy (the existing format stored on user portals) to
    /// the new style global settings format.
    /// </summary>
    public static class StyleGlobalSettingsConverter
    {
        /// <summary>
        /// An extension method that will convert legacy (the existing format stored on user portals) to
        /// the new style global settings format.
        /// </summary>
        /// <param name="styleItems">A collection of <see cref="StyleItem"/>.</param>
        /// <returns>An <see cref="Lst{StyleGlobalSetting}"/>.</returns>
        public static Lst<StyleGlobalSetting> ToStyleGlobalSettings(this IEnumerable<StyleItem> styleItems) =>
            new Lst<StyleGlobalSetting>(styleItems.Filter(IsStyleGlobalSetting).Bind(x => ToStyleGlobalSetting(x)));

        /// <summary>
        /// Indicates if the supplied <see cref="StyleItem"/> is a global setting item.
        /// </summary>
        /// <param name="styleItem">A <see cref="StyleItem"/> to test.</param>
        /// <returns>True if the supplied style item is a global setting item, false otherwise.</returns>
        /// <remarks>Public only so it can be exercised by test code.</remarks>
        public static bool IsStyleGlobalSetting(this StyleItem styleItem)
        {
            if (styleItem == null)
            {
                return false;
            }

            // A missing section stays null here, and null is accepted as the settings section.
            var sectionToDisplay = styleItem.SectionToDisplay?.ToLowerInvariant();
            var testName = styleItem.TestName?.ToLowerInvariant();

            // A record counts as a global setting only if its section is "settings" or missing,
            // its test name is one of the two global-settings names (case ignored), and it has a
            // non-blank preference name or description. ToStyleItem writes "Settings" and
            // "GlobalSettingsStyle", so its output passes this test whenever the description is
            // non-blank.
            return (sectionToDisplay == "settings" || sectionToDisplay == null) &&
                   (testName == "globalsettingsstyle" || testName == "globalsettingsmisc") &&
                   (!string.IsNullOrWhiteSpace(styleItem.StyleRulePreferenceName) ||
                    !string.IsNullOrWhiteSpace(styleItem.StyleRuleDescription));
        }

        /// <summary>
        /// An extension method that will convert from <see cref="StyleItem"/> to <see cref="StyleGlobalSetting"/>.
        /// </summary>
        /// <param name="styleItem">A <see cref="StyleItem"/>.</param>
        /// <returns>(Some <see cref="StyleGlobalSetting"/>) if the supplied item is/can be converted, (None) otherwise.</returns>
        /// <remarks>Public only so it can be exercised by test code.</remarks>
        public static Option<StyleGlobalSetting> ToStyleGlobalSetting(StyleItem? styleItem)
        {
            // A null record gives None rather than throwing.
            if (styleItem == null)
            {
                return Option<StyleGlobalSetting>.None;
            }

            // The description must equal an option's value exactly, case included. When nothing
            // matches, None is returned, and ToStyleGlobalSettings drops the record from the list
            // without raising an error.
            var styleGlobalSettingOption = CheckOptionTypes.GlobalSettingsStyleOptions.Find(x => x.Value == styleItem.StyleRuleDescription);

            if (styleGlobalSettingOption.IsNone)
            {
                return Option<StyleGlobalSetting>.None;
            }

            return StyleGlobalSetting.New(
                styleGlobalSettingOption.Match(x => x.Key, () => CheckOptionTypeKey.New(0)),
                StyleGlobalSettingValue.New(styleItem.StyleRulePreferenceName),
                StyleInstructions.New(styleItem.WordComment),
                StyleAnnotations.New(styleItem.ReportDescription),
                styleItem.Hidden,
                StyleUniqueId.New(GuidHelper.Parse(styleItem.UniqueId)));
        }

        /// <summary>
        /// An extension method that will convert from <see cref="StyleGlobalSetting"/> to <see cref="StyleItem"/>.
        /// </summary>
        /// <param name="option">A <see cref="StyleGlobalSetting"/>.</param>
        /// <returns>(Some <see cref="StyleItem"/>) if the supplied item is/can be converted, (None) otherwise.</returns>
        /// <remarks>Public to allow the saving of global settings items via existing data structures.</remarks>
        public static Option<StyleItem> ToStyleItem(this StyleGlobalSetting option)
        {
            var checkOptionTypeOption = CheckOptionTypes.GlobalSettingsStyleOptions.Find(x => x.Key == option.Key);

            // Running this before the IsNone check is harmless: when no option is found, this also
            // stays None.
            var checkPreferenceTypeOption = checkOptionTypeOption.Bind(x => x.Preferences.Find(x => x.Value.Value == option.Value.Value));

            if (checkOptionTypeOption.IsNone)
            {
                return Option<StyleItem>.None;
            }

            // If the value matches no known preference, the preference id becomes 0 and the stored
            // value is written as the name. The unique id becomes 0 when it cannot be converted to
            // a legacy value.
            return Option<StyleItem>.Some(new StyleItem()
            {
                UniqueId = GuidHelper.ToLegacyValue(option.UniqueId.Value).IfNone(0),
                TestName = "GlobalSettingsStyle",
                TestNumber = 57,
                StyleRuleDescription = checkOptionTypeOption.Match(x => x.Value, () => string.Empty),
                StyleRulePreferenceId = checkPreferenceTypeOption.Match(x => x.Value.Key.Value, () => 0),
                StyleRulePreferenceName = checkPreferenceTypeOption.Match(x => x.Value.Value, () => option.Value.Value),
                WordComment = option.Instructions.Value,
                ReportDescription = option.Annotations.Value,
                SectionToDisplay = "Settings",
                Hidden = option.Hidden
            });
        }
    }
}
