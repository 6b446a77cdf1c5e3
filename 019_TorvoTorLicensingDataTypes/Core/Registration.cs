using System;
using LanguageExt;
using TorvoTor.Licensing.Core.Repositories;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Licensing.DataTypes.Helpers;
using TorvoTor.Logging;
using static LanguageExt.Prelude;

namespace TorvoTor.Licensing.Core
{
    /// <summary>
    /// The licence and the trial dates live in the user's registry; a licence may also be stored
    /// beside the program. A storage failure is logged and sets HitError, which stays set for the
    /// life of this instance.
    /// </summary>
    public class Registration : ILicenseRegistration
    {
        /// <summary>
        /// Length of a new trial; the nag screen's default text counts 30 days.
        /// </summary>
        public const int TrialDays = 30;

        private readonly ILoggerService _logger;
        private readonly RegistryLicenseStorageRepository _registryRepository;
        private readonly FileLicenseStorageRepository _fileRepository;

        public Registration(ILoggerService logger,
            RegistryLicenseStorageRepository registryRepository,
            FileLicenseStorageRepository fileRepository)
        {
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _registryRepository = registryRepository ?? throw new ArgumentNullException(nameof(registryRepository));
            _fileRepository = fileRepository ?? throw new ArgumentNullException(nameof(fileRepository));
        }

        public bool HitError { get; private set; }

        /// <summary>
        /// A licence needs a name, a valid e-mail and a key that proves genuine. Expiry is not
        /// refused here: callers nag or refuse an expired subscription themselves.
        /// </summary>
        public bool VerifyLicense(LicenseData license) => Guarded(nameof(VerifyLicense), () =>
            license != null
            && license.IsNameValid()
            && license.IsEmailValid()
            && !string.IsNullOrEmpty(license.Key)
            && IsKeyGenuine(license), false);

        /// <summary>
        /// The scheme that proves a key was issued to this name and e-mail is not part of this
        /// tree, so no key can be proven genuine and none is accepted.
        /// </summary>
        private bool IsKeyGenuine(LicenseData license)
        {
            _logger.LogWarning(nameof(VerifyLicense), "The licence key cannot be verified.");
            return false;
        }

        public LicenseData ReadInstalledLicense() =>
            Verified(Guarded(nameof(ReadInstalledLicense), () => _registryRepository.ReadLicense(), null));

        public LicenseData ReadStoredLicense() =>
            Verified(Guarded(nameof(ReadStoredLicense), () => _registryRepository.ReadLicense() ?? _fileRepository.ReadLicense(), null));

        /// <summary>
        /// Callers take a stored licence as one that activation verified, so one that fails
        /// verification is handed on as no licence and unlocks nothing.
        /// </summary>
        private LicenseData Verified(LicenseData license) => license != null && VerifyLicense(license) ? license : null;

        public Option<TrialExpiryData> ReadStoredTrial() =>
            Guarded(nameof(ReadStoredTrial), () => _registryRepository.ReadTrial(), Option<TrialExpiryData>.None);

        public bool ReadStoredTrial(out TrialData trialData)
        {
            var trial = ReadStoredTrial();
            trialData = new TrialData { Expiry = trial.Map(t => t.WordTrialExpiry).IfNone(DateTime.MinValue) };
            return trial.IsSome;
        }

        public void InstallLicense(LicenseData license) =>
            Guarded(nameof(InstallLicense), () =>
            {
                _registryRepository.WriteLicense(license);
                return unit;
            }, unit);

        /// <summary>
        /// Starts the Word trial, TrialDays plus days from today. A Word trial is installed once:
        /// a stored one, expired or not, is kept.
        /// </summary>
        public void InstallTrial(int days) =>
            Guarded(nameof(InstallTrial), () =>
            {
                var trial = _registryRepository.ReadTrial().IfNone(TrialExpiryData.Empty);
                if (trial.IsWordTrialMissing())
                {
                    _registryRepository.WriteTrial(trial.With(WordTrialExpiry: DateTime.Today.AddDays(TrialDays + days)));
                }

                return unit;
            }, unit);

        /// <summary>
        /// Starts the PowerPoint trial the same way, keeping the Word date.
        /// </summary>
        public void InstallPowerPointTrial(int days) =>
            Guarded(nameof(InstallPowerPointTrial), () =>
            {
                var trial = _registryRepository.ReadTrial().IfNone(TrialExpiryData.Empty);
                if (trial.IsPowerPointTrialMissing())
                {
                    _registryRepository.WriteTrial(trial.With(PowerPointTrialExpiry: Some(DateTime.Today.AddDays(TrialDays + days))));
                }

                return unit;
            }, unit);

        /// <summary>
        /// Runs a storage step; a failure is logged, sets HitError and gives the fallback.
        /// </summary>
        private T Guarded<T>(string operation, Func<T> action, T fallback)
        {
            try
            {
                return action();
            }
            catch (Exception e)
            {
                _logger.LogError(operation, e);
                HitError = true;
                return fallback;
            }
        }
    }
}
