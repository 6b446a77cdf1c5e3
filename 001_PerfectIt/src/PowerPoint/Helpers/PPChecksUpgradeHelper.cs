/*
 * Moves a user's selected PowerPoint checks forward one version at a time until the stored version
 * stops changing, which happens at version 3. Each step works out the next version number and the
 * check lists for the user's current version and for that next version. It keeps every check in
 * the next version's list unless the user left it unselected in their current version. It then
 * stores the new selection and version on the same preferences object.
 */
using System;
using System.Linq;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using PerfectIt.Shared.Preferences;

namespace PerfectIt.PowerPoint.Helpers
{
	public static class PPChecksUpgradeHelper
	{
        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(PPChecksUpgradeHelper));

        /// <summary>
        /// Upgrade a user preferences object with new default checks when checks change between versions
        /// </summary>
        public static IUserPreferences UpgradeToLatestChecks(this IUserPreferences userPreferences)
        {
            // GetLatestVersion returns only the next single step, not the final version: 0 gives
            // 1, 1 gives 2, and 2 or above gives 3.
            var latestVersion = GetLatestVersion(userPreferences.Version);

            if (userPreferences.Version == latestVersion)
            {
                return userPreferences;
            }

            // Despite its name, this holds the checks of the next version, and
            // currentVersionChecks holds those of the user's version.
            var previousVersionChecks = GetChecksAvailableForVersion(latestVersion);
            var currentVersionChecks = GetChecksAvailableForVersion(userPreferences.Version);
            userPreferences.SelectedChecksForPP = GetNewlyAddedChecks(userPreferences, previousVersionChecks, currentVersionChecks).ToList();
            userPreferences.Version = latestVersion;

            // Each call raises Version until GetLatestVersion returns it unchanged. For example, 0
            // becomes 1, then 2, then 3, and the call at 3 returns.
            return userPreferences.UpgradeToLatestChecks();
        }

        private static Seq<CheckType> GetChecksAvailableForVersion(int user)
        {
            switch (user)
            {
                case < 1:
                    return PPAvailableChecksForVersionUpgrade.VersionZeroAvailableChecks;
                case < 2:
                    return PPAvailableChecksForVersionUpgrade.VersionOneAvailableChecks;
                case < 3:
                    return PPAvailableChecksForVersionUpgrade.VersionTwoAvailableChecks;

                default:
                    return PPAvailableChecksForVersionUpgrade.VersionThreeAvailableChecks;
            }
        }

        private static int GetLatestVersion(int user)
        {
            switch (user)
            {
                case < 1:
                    return 1;
                case < 2:
                    return 2;
                case < 3:
                    return 3;
                default:
                    return 3;
            }
        }

        private static Seq<CheckType> GetNewlyAddedChecks(IUserPreferences personalDictionaryResult, Seq<CheckType> earlierCheckList, Seq<CheckType> latestCheckList)
        {
            // With no saved selection, the user gets every check available in the next version.
            if (personalDictionaryResult.SelectedChecksForPP == null)
            {
                return earlierCheckList;
            }

            //Checks that were available in the user's version but not selected by the user stay deselected.
            var deselectedChecks = latestCheckList.Except(personalDictionaryResult.SelectedChecksForPP);
            // For example, if the current version offers A and B and only A is selected, then a
            // next-version list of A, B and C gives A and C.
            return earlierCheckList.Where(o => !deselectedChecks.Any(u => u == o));
        }
    }
}
