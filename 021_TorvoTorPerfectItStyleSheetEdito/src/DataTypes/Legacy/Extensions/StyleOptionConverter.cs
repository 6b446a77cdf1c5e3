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
            // Each from step short-circuits on None, so an unknown check, an option key absent
            // from that check, or a preference not offered by that option all yield None rather
            // than a partial row.
            var retVal = from checkType in CheckTypes.GetById(checkId)
                from optionType in checkType.Options.Find(m => m.Key == option.Key)
                from preferenceType in optionType.Preferences.Find(m => m.Value.Key == CheckPreferenceTypeKey.New(option.Value.Value))
                select StyleItemViewModel.Empty
                    .With(
                        uniqueId: option.UniqueId,
                        checkName: checkType.DisplayName.Value,
                        checkId: (int)checkType.Id,
                        optionKey: optionType.Value,
                        preferenceKey: preferenceType.Value.Key.Value,
                        preferenceValue: preferenceType.Value.Value,
                        instructions: option.Instructions.Value,
                        section: GetSectionToDisplay(checkType),
                        annotations: option.Annotations.Value,
                        hidden: option.Hidden);

                // Logs the Option itself, so a None result is visible in the trace.
                Tracer.Leave(retVal);
                return retVal;
            }
        }

        public static string GetSectionToDisplay(CheckType checkType)
        {
            using (Tracer.Enter(nameof(GetSectionToDisplay), nameof(checkType), checkType))
            {
                // Only the Cleanup check type maps to the clean-up section; every other check,
                // including future ones, lands under Errors.
                var retVal = checkType == CheckTypes.Cleanup ? "Cleanup" : "Errors";

                Tracer.Leave(retVal);
                return retVal;
            }
        }
    }
}
