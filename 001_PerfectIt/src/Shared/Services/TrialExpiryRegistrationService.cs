using System;
using TorvoTor.Licensing.Core;
using TorvoTor.Licensing.DataTypes.Helpers;
using PerfectIt.DataTypes;
using PerfectIt.Shared.Hosts;
using PerfectIt.Shared.Licensing;

namespace PerfectIt.Shared.Services
{
    /// <summary>
    /// Provides services for registering trial licenses and checking trial expiry.
    /// </summary>
    public static class TrialExpiryRegistrationService
    {
        /// <summary>
        /// Checks trial registration status for the specified host application.
        /// </summary>
        /// <param name="hostApp">The host application to check trial status for.</param>
        /// <param name="licenseRegistration">The license registration service.</param>
        /// <param name="licenseModel">The license data model.</param>
        /// <returns>A tuple containing trial status information.</returns>
        public static (bool trialFoundAndStillRunning, bool isWordTrialStillActive, NagType nagType, bool isFirstRun) CheckTrialRegistration(
            HostApp hostApp,
            ILicenseRegistration licenseRegistration,
            LicenseDataModel licenseModel)
        {
            // Each host reads and installs only its own trial entry, and both branches fill the
            // same tuple shape. For PowerPoint the second element holds the PowerPoint flag
            // despite its name.
            return hostApp.Match(
                wdApp => CheckTrialForWord(licenseRegistration, licenseModel),
                ppApp => CheckTrialForPowerPoint(licenseRegistration, licenseModel));
        }

        /// <summary>
        /// Checks trial status specifically for Word.
        /// </summary>
        /// <param name="licenseRegistration">The license registration service.</param>
        /// <param name="licenseModel">The license data model.</param>
        /// <returns>A tuple containing trial status information for Word.</returns>
        private static (bool trialFoundAndStillRunning, bool isWordTrialStillActive, NagType nagType, bool isFirstRun) CheckTrialForWord(
            ILicenseRegistration licenseRegistration,
            LicenseDataModel licenseModel)
        {
            // A failed or absent read falls back to the empty trial data, so the missing-trial
            // check below decides whether to install.
            var trialData = licenseRegistration.ReadStoredTrial().IfNone(TorvoTor.Licensing.DataTypes.TrialExpiryData.Empty);
            var isWordTrialStillActive = trialData.IsWordTrialStillActive();

            // The trial is installed only when it is both inactive and missing. An expired trial
            // that is still stored is never reinstalled, so expiry cannot be reset this way.
            if (!isWordTrialStillActive && trialData.IsWordTrialMissing())
            {
                // no Word trial data, so install it now for the first time
                licenseRegistration.InstallTrial(0);
                // Read again after installing so the model and the result reflect what was
                // actually stored, not the pre-install empty data.
                trialData = licenseRegistration.ReadStoredTrial().IfNone(TorvoTor.Licensing.DataTypes.TrialExpiryData.Empty);
                isWordTrialStillActive = trialData.IsWordTrialStillActive();
                // IsFirstRun is only ever set to true here. On later runs it keeps whatever value
                // the model already held.
                licenseModel.IsFirstRun = true;
            }

            licenseModel.Trial = trialData;
            // This is true while the trial is still running (now is before expiry), and it selects
            // the Trial nag rather than TrialExpired.
            var timeExpired = DateTime.Now < licenseModel.Trial.WordTrialExpiry;
            var nagType = timeExpired ? NagType.Trial : NagType.TrialExpired;

            return (timeExpired, isWordTrialStillActive, nagType, licenseModel.IsFirstRun);
        }

        /// <summary>
        /// Checks trial status specifically for PowerPoint.
        /// </summary>
        /// <param name="licenseRegistration">The license registration service.</param>
        /// <param name="licenseModel">The license data model.</param>
        /// <returns>A tuple containing trial status information for PowerPoint.</returns>
        private static (bool trialFoundAndStillRunning, bool isWordTrialStillActive, NagType nagType, bool isFirstRun) CheckTrialForPowerPoint(
            ILicenseRegistration licenseRegistration,
            LicenseDataModel licenseModel)
        {
            var trialData = licenseRegistration.ReadStoredTrial().IfNone(TorvoTor.Licensing.DataTypes.TrialExpiryData.Empty);
            var isPowerPointTrialStillActive = trialData.IsPowerPointTrialStillActive();

            if (!isPowerPointTrialStillActive && trialData.IsPowerPointTrialMissing())
            {
                // no PowerPoint trial data, so ensure Word trial exists first, then install PowerPoint trial
                InstallWordTrialIfMissing(licenseRegistration, trialData);
                licenseRegistration.InstallPowerPointTrial(0);
                trialData = licenseRegistration.ReadStoredTrial().IfNone(TorvoTor.Licensing.DataTypes.TrialExpiryData.Empty);
                isPowerPointTrialStillActive = trialData.IsPowerPointTrialStillActive();
                licenseModel.IsFirstRun = true;
            }

            licenseModel.Trial = trialData;
            // A PowerPoint expiry that is not set counts as DateTime.MinValue, so the comparison
            // is false and the nag is TrialExpired.
            var timeExpired = DateTime.Now < licenseModel.Trial.PowerPointTrialExpiry.IfNone(DateTime.MinValue);
            var nagType = timeExpired ? NagType.Trial : NagType.TrialExpired;

            return (timeExpired, isPowerPointTrialStillActive, nagType, licenseModel.IsFirstRun);
        }

        /// <summary>
        /// Installs Word trial if it is missing.
        /// </summary>
        /// <param name="licenseRegistration">The license registration service.</param>
        /// <param name="trial">The trial data to check.</param>
        private static void InstallWordTrialIfMissing(ILicenseRegistration licenseRegistration, TorvoTor.Licensing.DataTypes.TrialExpiryData trial)
        {
            // Skip the install when a Word entry is already stored, even if it has expired.
            if (trial.IsWordTrialMissing())
            {
                licenseRegistration.InstallTrial(0);
            }
        }
    }
}
