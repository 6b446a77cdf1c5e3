/*
 * Turns a saved style option into a row for the style sheet editor by looking its check, option
 * and preference up in the CheckTypes catalogue. Each lookup yields a LanguageExt Option, and the
 * query chains them so that a miss at any step gives None. GetSectionToDisplay chooses which
 * section the row appears under.
 */
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.Extensions
{
    public static class StyleOptionConverter
    {
        public static Option<StyleItemViewModel> ToStyleItem(StyleOption option, CheckId checkId)
        {
            using (Tracer.Enter(nameof(ToStyleItem), nameof(option), option, nameof(checkId), checkId))
            {
            // Each from runs only if the one before it found something, so an unknown check id, an
            // option key the check lacks, or a value matching no preference key gives None instead
            // of an exception.
            var retVal = from checkType in CheckTypes.GetById(checkId)
                from optionType in checkType.Options.Find(m => m.Key == option.Key)
                from preferenceType in optionType.Preferences.Find(m => m.Value.Key == CheckPreferenceTypeKey.New(option.Value.Value))
                select StyleItemViewModel.Empty
                    .With(
                        UniqueId: option.UniqueId,
                        TestName: checkType.DisplayName.Value,
                        TestNumber: (int)checkType.Id,
                        StyleRuleDescription: optionType.Value,
                        StyleRulePreferenceId: preferenceType.Value.Key.Value,
                        StyleRulePreferenceName: preferenceType.Value.Value,
                        WordComment: option.Instructions.Value,
                        SectionToDisplay: GetSectionToDisplay(checkType),
                        ReportDescription: option.Annotations.Value,
                        Hidden: option.Hidden);

                // Both Some and None results are logged here.
                Tracer.Leave(retVal);
                return retVal;
            }
        }

        public static string GetSectionToDisplay(CheckType checkType)
        {
            using (Tracer.Enter(nameof(GetSectionToDisplay), nameof(checkType), checkType))
            {
                // Only the Cleanup check type maps to "Cleanup", and every other check type falls
                // into "Errors".
                var retVal = checkType == CheckTypes.Cleanup ? "Cleanup" : "Errors";

                Tracer.Leave(retVal);
                return retVal;
            }
        }
    }
}
