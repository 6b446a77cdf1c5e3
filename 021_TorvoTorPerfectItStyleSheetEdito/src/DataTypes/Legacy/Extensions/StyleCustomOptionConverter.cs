/*
 * Turns a legacy custom-option style entry into an optional StyleItemViewModel. It first resolves
 * the check type from the check id, then searches that check type's preferences for one whose key
 * matches the option's value. The result is None if either lookup fails. The matched check type
 * supplies the test name, the test number and, through GetSectionToDisplay, the display section.
 * The option itself supplies the description, Word comment, annotations and hidden flag.
 */
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;

using LanguageExt;

using System;

namespace TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.Extensions
{
    public static class StyleCustomOptionConverter
    {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof (StyleCustomOptionConverter));

        public static Option<StyleItemViewModel> ToStyleItem(this StyleCustomOption option, CheckId checkId)
        {
            // Opens a trace scope that carries the argument names and values. The scope is
            // disposed when the using block ends, including on early return or exception.
            using (IDisposable __tracer = Logger.TraceMethod(null,new Object[] {                        "option",                        option,                        "checkId",                        checkId,}))
            {
                StyleCustomOption styleModelToConvert = option;
                // Bind carries the check type and the matched preference forward together as the
                // tuple (m, p), so the mapping below can read both. The preference's key is
                // compared with the option's value wrapped by CheckPreferenceTypeKey.New. Example:
                // an option whose value matches no preference key of that check yields None even
                // though the check id is valid.
                var op = CheckTypes
                    .GetById(checkId)
                    .Bind(m => StyleCustomOptionHelpers
                        .GetCheckPreferences(m)
                        .Find(preference => preference.Value.Key == CheckPreferenceTypeKey.New(styleModelToConvert.Value.Value))
                        .Map(p => (m, p)));

                // The preference's own display value and key become the preference name and id,
                // not the raw option value.
                var x = op.Map(p => StyleItemViewModel.Empty.With(
                    styleModelToConvert.UniqueId,
                    StyleRuleDescription: styleModelToConvert.Key.Value,
                    StyleRulePreferenceName: p.p.Value.Value,
                    StyleRulePreferenceId: p.p.Value.Key.Value,
                    WordComment: styleModelToConvert.Instructions.Value,
                    TestName: p.m.DisplayName.Value,
                    TestNumber: (int)p.m.Id,
                    ReportDescription: styleModelToConvert.Annotations.Value,
                    SectionToDisplay: p.m.GetSectionToDisplay(),
                    Hidden: styleModelToConvert.Hidden));

                return x;
            }
        }

        /// <summary>
        /// Chooses the section label for a check type. The comparison uses ==, so only the three
        /// listed check types get their own labels, and every other check type falls through to the
        /// default label.
        /// </summary>
        public static string GetSectionToDisplay(this CheckType checkType)
        {
            using (IDisposable __tracer = Logger.TraceMethod(null,new Object[] {                        "checkType",                        checkType,}))
            {
                if (checkType == CheckTypes.CompoundWords) return "<compound words section>";
                if (checkType == CheckTypes.Italics) return "<italics section>";
                if (checkType == CheckTypes.Superscript) return "<superscript section>";
                return "<default section>";
            }
        }
    }
}
