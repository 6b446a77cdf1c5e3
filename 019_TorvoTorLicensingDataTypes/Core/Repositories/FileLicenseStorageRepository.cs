/*
 * Stores the licence and the trial expiry dates as two JSON files, License.json and Trial.json,
 * placed in the folder given to the constructor. Each public method hands its file name and a
 * lambda to Logged. Logged joins the name onto the folder, runs the lambda, and logs and rethrows
 * any exception, so callers still see every I/O or JSON failure. Trial dates pass through the
 * private TrialFile shape, which holds PowerPointTrialExpiry as a nullable DateTime on disk and
 * turns it back into an Option when read.
 */
using System;
using System.IO;
using LanguageExt;
using Newtonsoft.Json;
using TorvoTor.Licensing.Core;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging;
using static LanguageExt.Prelude;

namespace TorvoTor.Licensing.Core.Repositories
{
    /// <summary>
    /// Keeps the licence and trial dates as JSON files in a folder, such as the one the program
    /// is installed in.
    /// </summary>
    public class FileLicenseStorageRepository : ILicenseStorageRepository
    {
        private const string LicenseFileName = "License.json";
        private const string TrialFileName = "Trial.json";

        private readonly ILoggerService _logger;
        private readonly string _path;

        public FileLicenseStorageRepository(ILoggerService logger, string path)
        {
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _path = path;
        }

        /// <summary>
        /// Null when there is no licence file.
        /// </summary>
        public LicenseData ReadLicense() =>
            Logged(LicenseFileName, file => File.Exists(file)
                ? JsonConvert.DeserializeObject<LicenseData>(File.ReadAllText(file))
                : null);

        /// <summary>
        /// Overwrites License.json whole. A null license serialises to the JSON text null, which
        /// ReadLicense later deserialises back to null, the same result as a missing file.
        /// </summary>
        public void WriteLicense(LicenseData license) =>
            Logged(LicenseFileName, file =>
            {
                File.WriteAllText(file, JsonConvert.SerializeObject(license));
                // unit gives the lambda a return value, so the generic Logged<T> can also wrap
                // methods that return nothing.
                return unit;
            });

        public Option<TrialExpiryData> ReadTrial() =>
            Logged(TrialFileName, file =>
            {
                if (!File.Exists(file))
                {
                    return Option<TrialExpiryData>.None;
                }

                var trial = JsonConvert.DeserializeObject<TrialFile>(File.ReadAllText(file));
                // A file whose content is the JSON null deserialises to null and is read as None,
                // as a missing file is.
                return trial == null
                    ? Option<TrialExpiryData>.None
                    : Some(TrialExpiryData.New(trial.WordTrialExpiry, Optional(trial.PowerPointTrialExpiry)));
            });

        public void WriteTrial(TrialExpiryData trial) =>
            Logged(TrialFileName, file =>
            {
                // MatchUnsafe is needed because the None branch returns null, which Match does not
                // allow; a missing PowerPointTrialExpiry is stored as JSON null.
                File.WriteAllText(file, JsonConvert.SerializeObject(new TrialFile
                {
                    WordTrialExpiry = trial.WordTrialExpiry,
                    PowerPointTrialExpiry = trial.PowerPointTrialExpiry.MatchUnsafe(d => (DateTime?)d, () => null)
                }));
                return unit;
            });

        /// <summary>
        /// Logs a failure with the file it concerns and rethrows it.
        /// </summary>
        private T Logged<T>(string fileName, Func<string, T> action)
        {
            // The path is built before the try so that the catch block can log the full file path.
            var file = Path.Combine(_path, fileName);
            try
            {
                return action(file);
            }
            catch (Exception e)
            {
                _logger.LogError(file, e);
                // A bare throw keeps the original stack trace, where throw e would reset it.
                throw;
            }
        }

        /// <summary>
        /// The on-disk shape of Trial.json: plain settable properties that JsonConvert can fill,
        /// with null standing for no PowerPointTrialExpiry.
        /// </summary>
        private class TrialFile
        {
            public DateTime WordTrialExpiry { get; set; }
            public DateTime? PowerPointTrialExpiry { get; set; }
        }
    }
}
