/*
 * Turns a legacy global setting into an optional StyleItemViewModel without a check id. It finds
 * the global-settings option type whose key equals the setting's key, then the preference whose
 * value text equals the setting's value. An unknown key gives None. A known key with an unmatched
 * value still yields an item.
 */
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;

using LanguageExt;

using System;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.Extensions
{
    public static class StyleGlobalSettingsConverter
    {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof (StyleGlobalSettingsConverter));

        public static Option<StyleItemViewModel> ToStyleItem(this StyleGlobalSetting option)
        {
            using (IDisposable __tracer = Logger.TraceMethod(null,new Object[] {                        "option",                        option,}))
            {
                StyleGlobalSetting toConvert = option;
                // The key lookup decides whether any item is produced. The preference lookup only
                // affects the preference name and id.
                var styleGlobalSettingOptionType = CheckOptionTypes
                    .GlobalSettingsStyleOptions.Find(o => o.Key == toConvert.Key);

                var styleGlobalSettingDisplayName = styleGlobalSettingOptionType.Map(m => m.Value);

                var styleGlobalSettingsCurrentValue = styleGlobalSettingOptionType
                        .Bind(m => m
                            .Preferences
                            .Find(x => x.Value.Value == toConvert.Value.Value));

                // Example: a setting whose value text matches no preference gets preference id 0.
                var preferenceValue = styleGlobalSettingsCurrentValue.Match(pref => pref.Value.Key.Value, () => 0);

                // This check runs after the derived values are built. Because each of them is an
                // Option or a Match default, nothing above fails when the key is unknown.
                if (styleGlobalSettingOptionType.IsNone) return None;


                // The returned view model converts implicitly to a Some option. The test name,
                // section and number 57 are fixed for every global setting.
                return StyleItemViewModel.Empty.With(
                    UniqueId: toConvert.UniqueId,
                    StyleRuleDescription: styleGlobalSettingDisplayName.Match(nm => nm, () => string.Empty),
                    StyleRulePreferenceName: styleGlobalSettingsCurrentValue.Match(m=>m.Value.Value,()=>toConvert.Value.Value),
                    StyleRulePreferenceId: preferenceValue,
                    WordComment: toConvert.Instructions.Value,
                    TestName: "Settings",
                    TestNumber: 57,
                    ReportDescription: toConvert.Annotations.Value,
                    SectionToDisplay: "Settings",
                    Hidden: toConvert.Hidden);
            }
        }
    }
}
