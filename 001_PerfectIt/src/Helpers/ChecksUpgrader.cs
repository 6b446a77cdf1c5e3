/*
 * Upgrades the stored check selection for the running host one version step at a time until that
 * host reaches its latest checks version. UpgradeToLatestChecks syncs and seeds the version
 * numbers, then picks the next step with GetUpgradeVersion. It rebuilds the host's selection with
 * SetSelectedChecks from the old and new version's check lists, stores the new version and calls
 * itself again. The same preferences object is changed in place and returned.
 */
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using PerfectIt.PowerPoint.Helpers;
using PerfectIt.Shared.Hosts;
using PerfectIt.Shared.Preferences;
using PerfectIt.Word.Helpers;

using System.Linq;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using static LanguageExt.Prelude;
#nullable enable

namespace PerfectIt.Helpers
{
    public static class ChecksUpgrader
    {
        private static LoggerAdapter tracer = LogManagerAdapter.GetLogger(typeof(ChecksUpgrader));

        private const int VersionOne = 1;
        private const int VersionTwo = 2;
        private const int VersionThree = 3;
        private const int VersionFour = 4;
        private const int VersionFive = 5;
        private const int LatestWordVersion = VersionFour;
        private const int LatestPowerPointVersion = VersionFive;

        public static IUserPreferences UpgradeToLatestChecks(this IUserPreferences userPreferences, HostApp hostApp)
        {
            // When both hosts hold the same non-zero version, the shared Version follows it; for
            // example, Word 4 and PowerPoint 4 set Version to 4. GetVersionForCurrentApp later
            // uses that value to seed a host whose own version is zero.
            userPreferences = UpdateVersionNumber(userPreferences);
            var version = GetVersionForCurrentApp(userPreferences, hostApp);
            var upgradeVersion = version.Match(
                v => GetUpgradeVersion(v, hostApp),
                LatestVersion(hostApp));

            // This check comes after seeding, so a host whose own version was zero but whose
            // shared Version is already the latest stops here.
            if ( hostApp.IsPowerPoint() && userPreferences.PowerPointChecksVersion == LatestPowerPointVersion
                 || hostApp.IsWord() && userPreferences.WordChecksVersion == LatestWordVersion)
            {
                return userPreferences;
            }

            if (hostApp.IsPowerPoint())
            {
                // Example for PowerPoint at version 2: the upgrade version is 3, the VersionThree
                // list is compared with the VersionTwo list, and the recursion then repeats for 3
                // to 4 and for 4 to 5.
                var newVersionAvailableChecks = GetAvailableChecksForPowerPoint(upgradeVersion);
                var currentVersionChecks = GetAvailableChecksForPowerPoint(userPreferences.PowerPointChecksVersion);

                var selectedChecks = userPreferences.SelectedChecksForPP.ToSeq();

                userPreferences.SelectedChecksForPP = SetSelectedChecks(selectedChecks, newVersionAvailableChecks, currentVersionChecks)
                                                      .ToList();
                userPreferences.PowerPointChecksVersion = upgradeVersion;
            }
            else
            {
                // Word versions below four all map to the version three list, so each step below
                // four compares that list with itself. Only the step from 3 to 4 can bring in new
                // checks.
                var newVersionAvailableChecks = GetAvailableChecksForWord(upgradeVersion);
                var currentVersionChecks = GetAvailableChecksForWord(userPreferences.WordChecksVersion);
                var selectedChecks = userPreferences.SelectedChecks.ToSeq();

                userPreferences.SelectedChecks = SetSelectedChecks(selectedChecks,
                                                                   newVersionAvailableChecks,
                                                                   currentVersionChecks)
                                                 .ToList();
                userPreferences.WordChecksVersion = upgradeVersion;
            }

            // The recursion ends once the stored version equals the host's latest. A stored Word
            // version above four, such as 7, is set to 4 in one step, and the next call returns.
            return userPreferences.UpgradeToLatestChecks(hostApp);
        }

        private static int LatestVersion(HostApp hostApp)
        {
            return hostApp.Match(_ => LatestWordVersion, _ => LatestPowerPointVersion);
        }

        private static IUserPreferences UpdateVersionNumber(this IUserPreferences userPreferences)
        {
            if (userPreferences.PowerPointChecksVersion > 0 &&
                userPreferences.WordChecksVersion > 0 &&
                userPreferences.PowerPointChecksVersion == userPreferences.WordChecksVersion)
            {
                userPreferences.Version = userPreferences.WordChecksVersion;
            }
            return userPreferences;
        }

        /// <summary>
        /// The seeded value is written back into the preferences, so it persists even when no
        /// upgrade follows.
        /// </summary>
        private static Option<int> GetVersionForCurrentApp(IUserPreferences userPreferences, HostApp hostApp)
        {
            return hostApp.Match(
                wdApp =>
                {
                    if (userPreferences.WordChecksVersion == 0)
                    {
                        userPreferences.WordChecksVersion = userPreferences.Version;
                    }

                    return userPreferences.WordChecksVersion;
                },
                ppApp =>
                {
                    if (userPreferences.PowerPointChecksVersion == 0)
                    {
                        userPreferences.PowerPointChecksVersion = userPreferences.Version;
                    }

                    return userPreferences.PowerPointChecksVersion;
                });
        }

        private static Seq<CheckType> GetAvailableChecksForPowerPoint(int version)
        {
            return version switch
            {
                < VersionOne => PPAvailableChecksForVersionUpgrade.VersionZeroAvailableChecks,
                < VersionTwo => PPAvailableChecksForVersionUpgrade.VersionOneAvailableChecks,
                < VersionThree => PPAvailableChecksForVersionUpgrade.VersionTwoAvailableChecks,
                < VersionFour => PPAvailableChecksForVersionUpgrade.VersionThreeAvailableChecks,
                < VersionFive => PPAvailableChecksForVersionUpgrade.VersionFourAvailableChecks,
                _ => PPAvailableChecksForVersionUpgrade.VersionFiveAvailableChecks
            };
        }

        private static Seq<CheckType> GetAvailableChecksForWord(int version)
        {
            return version < VersionFour
             ? WordChecksForUpgrade.VersionThreeAvailableChecks
             : WordChecksForUpgrade.VersionFourAvailableChecks;
        }

        /// <summary>
        /// Returns the version after the given one, so 2 gives 3. Anything from four up gives the
        /// host's latest: 4 for Word and 5 for PowerPoint.
        /// </summary>
        private static int GetUpgradeVersion(int version, HostApp hostApp)
        {
            return version switch
            {
                < VersionOne => VersionOne,
                < VersionTwo => VersionTwo,
                < VersionThree => VersionThree,
                < VersionFour => VersionFour,
                _ => LatestVersion(hostApp)
            };
        }

        /// <summary>
        /// With no selection, the whole new list is taken; otherwise checks the user cleared from
        /// the current list stay cleared and newly added checks are selected. For example, current
        /// {A,B,C}, selected {A,C} and new {A,B,C,D} give cleared {B} and the result {A,C,D}.
        /// </summary>
        private static Seq<CheckType> SetSelectedChecks(Seq<CheckType> selectedChecks,
                                                        Seq<CheckType> newVersionAvailableChecks,
                                                        Seq<CheckType> currentVersionChecks)
        {
            if (selectedChecks.Count == 0)
            {
                selectedChecks = newVersionAvailableChecks;
            }
            else
            {
                var checkUnselectedInCurrentConfig = currentVersionChecks.Except(selectedChecks);
                var upgradedChecks = newVersionAvailableChecks.Where(p => !checkUnselectedInCurrentConfig.Any(p2 => p2 == p));
                selectedChecks = upgradedChecks;
            }
            return selectedChecks;
        }
    }
}
