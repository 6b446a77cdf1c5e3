/*
 * On success, copies the registration and trial fields of the initialised licence into the
 * caller's existing LicenseDataModel instance. It then returns the tuple with that instance in
 * place of the one from the result, while nagType and showTrialRegistration pass through
 * unchanged. A Failure passes through untouched, and in that case licenseModel is not modified.
 */
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;

using LanguageExt;

using PerfectIt.DataTypes;
using PerfectIt.Shared.Licensing;

namespace PerfectIt.Shared.Helpers
{
    public static class LicensingSetupHelper
    {
        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(LicensingSetupHelper));

        public static Either<Failure, (LicenseDataModel licenseModel, NagType nagType, bool showTrialRegistration)> MapInitializedLicense(this Either<Failure, (LicenseDataModel licenseModel, NagType nagType, bool showTrialRegistration)> data, LicenseDataModel licenseModel)
        {
            using (var tracer = new MethodTracer(log, new() { { nameof(data), data }, { nameof(licenseModel), licenseModel } }, false))
            {
                return tracer.Return(data.Map(x =>
                    {
                        // Only these five fields are copied. Any other state on licenseModel keeps
                        // its previous value.
                        licenseModel.CurrentLicense = x.licenseModel.CurrentLicense;
                        licenseModel.Trial = x.licenseModel.Trial;
                        licenseModel.IsRegistered = x.licenseModel.IsRegistered;
                        licenseModel.TrialValid = x.licenseModel.TrialValid;
                        licenseModel.TrialInstalled = x.licenseModel.TrialInstalled;
                        return (licenseModel, x.nagType, x.showTrialRegistration);
                    }));
            }
        }
    }
}
