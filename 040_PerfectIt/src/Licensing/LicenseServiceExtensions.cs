/*
 * Migrates a license from an older storage repository. An already installed license is returned
 * unchanged; otherwise the license is read from the old repository and installed only if the
 * service verifies it.
 */
using TorvoTor.Licensing.Core;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System;
using System.Diagnostics;

namespace PerfectIt.Licensing
{
  public static class LicenseServiceExtensions
  {
    private static LoggerAdapter Logger = LogManagerAdapter
      .GetLogger(typeof(LicenseServiceExtensions));

    public static LicenseData UpgradeLicense(this ILicenseRegistration licenseService, ILicenseStorageRepository oldRepository)
    {
      Logger.TraceEnter(licenseService, oldRepository);
      long __traceStartTime = Stopwatch.GetTimestamp();
      try
      {
        LicenseData existing = licenseService.ReadInstalledLicense();
        var newLicense = existing ?? oldRepository.ReadLicense();

        // When a license is already installed, the old repository is never read; a license from
        // the old repository that fails verification is still returned, but it is not installed.
        if (existing == null && licenseService.VerifyLicense(newLicense))
        {
          licenseService.InstallLicense(newLicense);
        }

        return newLicense;
      }
      catch (Exception ex)
      {
        Logger.TraceThrow(ex);
        throw;
      }
      finally
      {
        Logger.TraceLeave(__traceStartTime);
      }
    }
  }
}
