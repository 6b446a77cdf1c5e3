/*
 * Extension methods that keep stored preferences in step with the feature set. An empty or
 * unreadable PowerPoint check selection falls back to every check the features service lists. A
 * style change sets both the current and default style. Newly unlocked custom checks are added to
 * the selected checks. Each method that changes preferences calls Write afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using PerfectIt.Helpers;
using PerfectIt.Shared.Preferences;
using static LanguageExt.Prelude;

namespace PerfectIt.Shared.Extensions
{
    public static class UserPreferencesExtensions
    {
        public static IEnumerable<CheckType> GetPowerPointSelectedChecks(this IUserPreferences userPreferences,
            IFeaturesService featuresService)
            => Try(() =>
                {
                    userPreferences.Read();

                    var selectedChecks = userPreferences.SelectedChecksForPP;

                    return selectedChecks.Any()
                        ? selectedChecks.AsEnumerable()
                        : featuresService.Features.Checks;
                })
                .IfFail(featuresService.Features.Checks);

        public static Unit SetPowerPointSelectedChecks(this IUserPreferences userPreferences, IFeaturesService featuresService,
            IEnumerable<CheckType> checks)
        {
            // An empty list is never stored; it becomes every feature check, matching the getter's
            // fallback.
            userPreferences.SelectedChecksForPP = checks.Any()
                ? checks.ToList()
                : featuresService.Features.Checks.ToList();

            userPreferences.Write();

            return Unit.Default;
        }

        public static void UpdateStyle(this IUserPreferences userPreferencesService, StyleId newStyle)
        {
            userPreferencesService.CurrentStyle = newStyle;
            userPreferencesService.DefaultStyle = userPreferencesService.CurrentStyle;
            userPreferencesService.Write();

            if (userPreferencesService.CurrentStyle.ToString() != StyleListHelper.MyStyleName)
            {
                userPreferencesService.TrackedItems.Set("Ever Changed Style", true);
            }
        }

        public static Lst<CheckType> SelectNewUnlockedChecks(this IUserPreferences userPreferences,
            Lst<CheckType> previousCustomChecks, Lst<CheckType> currentCustomChecks)
        {
            // Keeps checks present now but absent before, e.g. previous [A,B] and current [A,B,C]
            // give [C]; Write is skipped when nothing is new.
            var diffChecks = currentCustomChecks.RemoveAll(previousCustomChecks.Contains);

            if (diffChecks.Count > 0)
            {
                userPreferences.SelectedChecks.AddRange(diffChecks);
                userPreferences.Write();
            }

            return diffChecks;
        }
    }
}
