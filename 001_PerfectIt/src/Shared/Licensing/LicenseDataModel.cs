/*
 * Holds the license state that the rest of the add-in reads and updates: the stored license, trial
 * expiry data, registration, trial and first-run flags and the nag type.
 */
using System;
using TorvoTor.Licensing.Core.Models;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using PerfectIt.DataTypes;

namespace PerfectIt.Shared.Licensing
{
    /// <summary>
    /// Every property is a plain settable auto-property, so callers such as the activation code
    /// fill the model in place.
    /// </summary>
    public class LicenseDataModel : ILicenseModel
    {
        public LicenseData? CurrentLicense { get; set; }
        public TrialExpiryData? Trial { get; set; }
        public bool IsRegistered { get; set; }
        public bool TrialValid { get; set; }
        public bool TrialInstalled { get; set; }
        public bool IsFirstRun { get; set; }
        public NagType NagType { get; set; }

        private static readonly LoggerAdapter tracer = LogManagerAdapter.GetLogger(typeof(LicenseDataModel));

        public LicenseDataModel()
        {
            // The constructor sets nothing; its try block is empty, so the trace scope only
            // records that an instance was created.
            using var enter = tracer.Enter();
            try
            {

            }
            catch (Exception exception)
            {
                tracer.TraceError(exception);
                throw;
            }
        }
    }
}
