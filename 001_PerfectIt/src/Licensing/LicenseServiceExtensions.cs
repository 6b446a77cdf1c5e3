/*
 * Moves a license into the registration service. A license that is already installed wins.
 * Otherwise the license is read from the old repository, installed only if the service verifies
 * it, and returned.
 */
using TorvoTor.Licensing.Core;
using TorvoTor.Licensing.DataTypes;

namespace PerfectIt.Licensing
{
    public static class LicenseServiceExtensions
    {
        public static LicenseData UpgradeLicense(
          this ILicenseRegistration licenseService,
          ILicenseStorageRepository oldRepository)
        {
            LicenseData license = licenseService.ReadInstalledLicense();
            if (license != null)
                return license;
            LicenseData newLicense = oldRepository.ReadLicense();
            if (licenseService.VerifyLicense(newLicense))
                licenseService.InstallLicense(newLicense);
            // This is returned even when verification failed, so callers get the old repository's
            // license either way.
            return newLicense;
        }
    }
}
