using LanguageExt;
using TorvoTor.Licensing.DataTypes;

namespace TorvoTor.Licensing.Core
{
    /// <summary>
    /// A place the licence and the trial dates are kept. Reading an empty store gives null or None.
    /// </summary>
    public interface ILicenseStorageRepository
    {
        LicenseData ReadLicense();

        void WriteLicense(LicenseData license);

        Option<TrialExpiryData> ReadTrial();

        void WriteTrial(TrialExpiryData trial);
    }
}
