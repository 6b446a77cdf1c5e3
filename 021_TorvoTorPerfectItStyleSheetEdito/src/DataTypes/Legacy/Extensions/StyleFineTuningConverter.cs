/*
 * Turns a legacy fine-tuning style entry into an optional StyleItemViewModel for a given check id.
 * Unlike the custom-option conversion, it does no preference lookup. The preference name is taken
 * straight from the entry's value and the preference id stays null. The resolved check type
 * supplies only the test name and number.
 */
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;

using LanguageExt;

using System;

namespace TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.Extensions
{
    public static class StyleFineTuningConverter
    {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof (StyleFineTuningConverter));

        /// <summary>
        /// The fineTuning entry is never checked against the check's preferences, so any value text
        /// is accepted as it stands.
        /// </summary>
        public static Option<StyleItemViewModel> ToStyleItem(this StyleFineTuning fineTuning, CheckId checkId)
        {
            using (IDisposable __tracer = Logger.TraceMethod(null,new Object[] {                        "fineTuning",                        fineTuning,                        "checkId",                        checkId,}))
            {
                StyleFineTuning toConvert = fineTuning;
                // The result is None only when the check id matches no check type; every
                // fine-tuning item lands in the "Check by check" section with no order.
                return CheckTypes
                    .GetById(checkId)
                    .Map(m => StyleItemViewModel.Empty.With(
                        toConvert.UniqueId,
                        StyleRuleDescription: toConvert.Key.Value,
                        StyleRulePreferenceName: toConvert.Value.Value,
                        StyleRulePreferenceId: null,
                        WordComment: toConvert.Instructions.Value,
                        TestName: m.DisplayName.Value,
                        TestNumber: (int)m.Id,
                        ReportDescription: toConvert.Annotations.Value,
                        SectionToDisplay: "Check by check",
                        Hidden: toConvert.Hidden));
            }
        }
    }
}
