using LanguageExt;
using TorvoTor.Licensing.DataTypes;

namespace TorvoTor.Licensing.Core
{
    /// <summary>
    /// Reads, verifies and installs the licence and the trial dates. A storage failure is logged
    /// and raises HitError instead of throwing.
    /// </summary>
    public interface ILicenseRegistration
    {
        bool HitError { get; }

        bool VerifyLicense(LicenseData license);

        /// <summary>
        /// The licence installed for this user, or null.
        /// </summary>
        LicenseData ReadInstalledLicense();

        /// <summary>
        /// The installed licence, else the one stored beside the program, or null.
        /// </summary>
        LicenseData ReadStoredLicense();

        Option<TrialExpiryData> ReadStoredTrial();

        /// <summary>
        /// The Word trial for older callers; false, with an empty TrialData, when none is stored.
        /// </summary>
        bool ReadStoredTrial(out TrialData trialData);

        void InstallLicense(LicenseData license);

        void InstallTrial(int days);

        void InstallPowerPointTrial(int days);
    }
}
