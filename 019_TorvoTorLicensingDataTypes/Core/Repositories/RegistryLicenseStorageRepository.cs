/*
 * Stores the licence and the trial dates in the current user's registry hive, under Software\ plus
 * the key path given to the constructor. Licence fields are values named after the LicenseData
 * properties, and LicenseProperties goes in its own sub-key. The two trial dates sit beside them
 * as round-trip strings made by FormatDate and read back by ParseDate. Each public method runs its
 * body through Logged, which logs a failure with the operation name and the full key, then
 * rethrows it. Reads open the key read-only and treat a missing key as nothing stored; writes
 * create the key when it is absent.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using LanguageExt;
using Microsoft.Win32;
using TorvoTor.Licensing.Core;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging;
using static LanguageExt.Prelude;

namespace TorvoTor.Licensing.Core.Repositories
{
    /// <summary>
    /// Keeps the licence and trial dates under HKEY_CURRENT_USER\Software\{keyPath}; the licence
    /// properties go in a sub-key of their own.
    /// </summary>
    public class RegistryLicenseStorageRepository : ILicenseStorageRepository
    {
        private const string PropertiesKey = "LicenseProperties";
        private const string WordTrialValue = "WordTrialExpiry";
        private const string PowerPointTrialValue = "PowerPointTrialExpiry";

        private readonly ILoggerService _logger;
        private readonly string _keyPath;

        public RegistryLicenseStorageRepository(ILoggerService logger, string keyPath)
        {
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            // The Software\ prefix is added once here, so every method and every log message uses
            // the full path below HKEY_CURRENT_USER.
            _keyPath = @"Software\" + keyPath;
        }

        /// <summary>
        /// Null when the key or its licence key value is missing.
        /// </summary>
        public LicenseData ReadLicense() => Logged(nameof(ReadLicense), () =>
        {
            using (var key = Registry.CurrentUser.OpenSubKey(_keyPath))
            {
                // key is null when the key does not exist; the null-conditional makes that the
                // same case as an absent, empty or non-string Key value.
                var licenseKey = key?.GetValue(nameof(LicenseData.Key)) as string;
                if (string.IsNullOrEmpty(licenseKey))
                {
                    return null;
                }

                // GetValue with a default of 0 reads a missing type or version as 0.
                // Convert.ToInt32 turns the DWORD that WriteLicense stores back into an int before
                // the enum cast.
                var license = new LicenseData
                {
                    Name = key.GetValue(nameof(LicenseData.Name)) as string,
                    Email = key.GetValue(nameof(LicenseData.Email)) as string,
                    Key = licenseKey,
                    LicenseType = (LicenseType)Convert.ToInt32(key.GetValue(nameof(LicenseData.LicenseType), 0)),
                    LicenseVersion = (LicenseVersion)Convert.ToInt32(key.GetValue(nameof(LicenseData.LicenseVersion), 0)),
                    LicenseProperties = new Dictionary<string, string>()
                };

                using (var properties = key.OpenSubKey(PropertiesKey))
                {
                    // A missing properties sub-key gives an empty array, so the licence then gets
                    // an empty LicenseProperties dictionary, never null.
                    foreach (var name in properties?.GetValueNames() ?? new string[0])
                    {
                        // The as cast turns a value that is not a string into null.
                        license.LicenseProperties[name] = properties.GetValue(name) as string;
                    }
                }

                return license;
            }
        });

        /// <summary>
        /// Replaces the stored licence, properties included; the trial dates stay.
        /// </summary>
        public void WriteLicense(LicenseData license) => Logged(nameof(WriteLicense), () =>
        {
            using (var key = Registry.CurrentUser.CreateSubKey(_keyPath))
            {
                // Null fields are written as empty strings. Since ReadLicense treats an empty Key
                // as no licence, a licence written with a null or empty Key reads back as null.
                key.SetValue(nameof(LicenseData.Name), license.Name ?? string.Empty);
                key.SetValue(nameof(LicenseData.Email), license.Email ?? string.Empty);
                key.SetValue(nameof(LicenseData.Key), license.Key ?? string.Empty);
                key.SetValue(nameof(LicenseData.LicenseType), (int)license.LicenseType);
                key.SetValue(nameof(LicenseData.LicenseVersion), (int)license.LicenseVersion);
                // Deleting the sub-key tree first (false means no error when it is absent) stops
                // properties dropped from the licence from surviving from an earlier write.
                key.DeleteSubKeyTree(PropertiesKey, false);
                using (var properties = key.CreateSubKey(PropertiesKey))
                {
                    foreach (var property in license.LicenseProperties)
                    {
                        properties.SetValue(property.Key, property.Value ?? string.Empty);
                    }
                }
            }

            return unit;
        });

        /// <summary>
        /// None when no Word trial date is stored.
        /// </summary>
        public Option<TrialExpiryData> ReadTrial() => Logged(nameof(ReadTrial), () =>
        {
            using (var key = Registry.CurrentUser.OpenSubKey(_keyPath))
            {
                // Only the WordTrialExpiry value decides whether a trial is stored; a
                // PowerPointTrialExpiry value with no WordTrialExpiry beside it is ignored.
                var word = key?.GetValue(WordTrialValue) as string;
                if (string.IsNullOrEmpty(word))
                {
                    return Option<TrialExpiryData>.None;
                }

                var powerPoint = key.GetValue(PowerPointTrialValue) as string;
                // An empty or missing PowerPointTrialExpiry value becomes None, and any other
                // value is parsed into Some.
                return Some(TrialExpiryData.New(ParseDate(word),
                    string.IsNullOrEmpty(powerPoint) ? None : Some(ParseDate(powerPoint))));
            }
        });

        public void WriteTrial(TrialExpiryData trial) => Logged(nameof(WriteTrial), () =>
        {
            using (var key = Registry.CurrentUser.CreateSubKey(_keyPath))
            {
                key.SetValue(WordTrialValue, FormatDate(trial.WordTrialExpiry));
                // None deletes any old PowerPointTrialExpiry value (false means no error if it is
                // absent), so the next ReadTrial returns None for it.
                trial.PowerPointTrialExpiry.Match(
                    date => key.SetValue(PowerPointTrialValue, FormatDate(date)),
                    () => key.DeleteValue(PowerPointTrialValue, false));
            }

            return unit;
        });

        /// <summary>
        /// The round-trip "o" format keeps fractional seconds and the DateTimeKind, with a Z suffix
        /// for UTC and an offset for local times. ParseDate restores that Kind, so a date that is
        /// written and read back compares equal.
        /// </summary>
        private static string FormatDate(DateTime date) => date.ToString("o", CultureInfo.InvariantCulture);

        /// <summary>
        /// Uses the invariant culture so that parsing does not depend on the user's regional
        /// settings, matching how FormatDate writes.
        /// </summary>
        private static DateTime ParseDate(string text) =>
            DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);

        /// <summary>
        /// Logs a failure with the key it concerns and rethrows it.
        /// </summary>
        private T Logged<T>(string operation, Func<T> action)
        {
            try
            {
                return action();
            }
            catch (Exception e)
            {
                // The message names the operation and the full key, for example ReadTrial
                // HKCU\Software\ followed by the key path given to the constructor.
                _logger.LogError($"{operation} HKCU\\{_keyPath}", e);
                throw;
            }
        }
    }
}
