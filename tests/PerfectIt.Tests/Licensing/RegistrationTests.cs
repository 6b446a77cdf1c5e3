/*
 * Exercises Registration against real stores. Each test instance gets its own registry key under
 * the current user and its own temporary folder, and Dispose removes both afterwards. Tests seed
 * the stores directly through the repositories, then read back through a fresh Registration to
 * check trial dates, that licences failing verification come back as null, and that unreadable
 * data sets HitError. One test posts straight to a local server with WebClient, and the last
 * passes an unverified key to the add-in's licence check.
 */
using System;
using System.IO;
using System.Net;
using LanguageExt;
using LicenseServer;
using TorvoTor.Licensing.Core;
using TorvoTor.Licensing.Core.Extensions;
using TorvoTor.Licensing.Core.Models;
using TorvoTor.Licensing.Core.Repositories;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Licensing.DataTypes.Helpers;
using TorvoTor.Logging;
using Xunit;

namespace PerfectIt.Tests.Licensing
{
    public class RegistrationTests : IDisposable
    {
        /// <summary>
        /// Unique per test instance, since xUnit builds one instance per test, so repeated or
        /// parallel runs never share a registry key. The N format has no hyphens.
        /// </summary>
        private readonly string key = @"PerfectItTests\" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// Created at construction so the file repository gets an existing folder. FullName is the
        /// absolute path that Dispose deletes.
        /// </summary>
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        /// <summary>
        /// Discards every log call.
        /// </summary>
        private readonly ILoggerService log = new QuietLogger();

        /// <summary>
        /// Builds a new repository on every access, all on the same key. A test can write through
        /// one and Registration reads through another.
        /// </summary>
        private RegistryLicenseStorageRepository Store => new RegistryLicenseStorageRepository(log, key);
        /// <summary>
        /// Registration sees the registry store and the file store in this test's folder. Each call
        /// builds a new instance, so a test can seed the stores first and construct it afterwards.
        /// </summary>
        private Registration NewRegistration() => new Registration(log, Store, new FileLicenseStorageRepository(log, dir));

        public void Dispose()
        {
            // The repository key is taken here as a path under Software in the current user hive.
            // False means no exception if the key was never created.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + key, false);
            // Recursive, so any License.json a test wrote goes too.
            Directory.Delete(dir, true);
        }

        [Fact]
        public void UnlicensedFirstStartGetsAWordTrialThatUnlocksNoLockedFeature()
        {
            // A fresh key and folder hold neither a licence nor a trial.
            var registration = NewRegistration();
            Assert.Null(registration.ReadStoredLicense());
            Assert.True(registration.ReadStoredTrial().IsNone);

            // With argument 0 the stored Word expiry becomes today plus Registration.TrialDays, as
            // asserted below.
            registration.InstallTrial(0);
            var trial = registration.ReadStoredTrial().IfNone(TrialExpiryData.Empty);
            Assert.Equal(DateTime.Today.AddDays(Registration.TrialDays), trial.WordTrialExpiry);
            Assert.True(trial.IsWordTrialStillActive());

            // In PowerPoint: no product lock and no PowerPoint trial, so the start is PowerPointLocked.
            var model = new LicenseModel { Trial = trial };
            Assert.True(model.DoesNotHavePowerPointProductLock());
            Assert.True(model.IsPowerPointTrialNullOrEmpty());
            // "Format It!" needs the Word style lock, which no licence means no unlock.
            Assert.False(StyleLocks.MicrosoftOfficeWord.IsUnlockedBy(new LicenseData().GetStyleLocks()));
            // None of these reads or writes counts as an error.
            Assert.False(registration.HitError);
        }

        [Fact]
        public void PowerPointTrialKeepsTheWordTrial()
        {
            // Seeds a Word trial ending three days from today, with no PowerPoint trial, before
            // the Registration exists.
            Store.WriteTrial(TrialExpiryData.New(DateTime.Today.AddDays(3), Prelude.None));
            var registration = NewRegistration();
            // Adding the PowerPoint trial must keep the seeded Word date while making the
            // PowerPoint trial active.
            registration.InstallPowerPointTrial(0);

            var trial = registration.ReadStoredTrial().IfNone(TrialExpiryData.Empty);
            Assert.Equal(DateTime.Today.AddDays(3), trial.WordTrialExpiry);
            Assert.True(trial.IsPowerPointTrialStillActive());
        }

        [Fact]
        public void ExpiredTrialStaysExpired()
        {
            // A Word trial that ended yesterday.
            Store.WriteTrial(TrialExpiryData.New(DateTime.Today.AddDays(-1), Prelude.None));
            var registration = NewRegistration();
            // After InstallTrial the date is still yesterday. An existing expired trial is neither
            // renewed nor reported missing.
            registration.InstallTrial(0);

            var trial = registration.ReadStoredTrial().IfNone(TrialExpiryData.Empty);
            Assert.Equal(DateTime.Today.AddDays(-1), trial.WordTrialExpiry);
            Assert.False(trial.IsWordTrialStillActive());
            Assert.False(trial.IsWordTrialMissing());
        }

        // A licence written into the registry outside activation (made up, with the Word style lock) would unlock the
        // paid "Format It!" checks; the core hands it on as no licence, so the copy keeps an unregistered copy's checks.
        [Fact]
        public void StoredLicenseThatFailsVerificationLeavesTheFeaturesOfAnUnregisteredCopy()
        {
            var madeUp = new LicenseData
            {
                Name = "Ann", Email = "ann@example.org", Key = "ABCD-1234", LicenseVersion = LicenseVersion.V6,
                LicenseProperties = new TimedLicenseProperties { StyleLock = StyleLocks.MicrosoftOfficeWord, ProductLock = ProductLocks.PerfectItForPowerPoint }
            };
            Store.WriteLicense(madeUp);
            var registration = NewRegistration();

            // Read raw from the repository, the licence does yield custom checks. So the empty
            // result at the end comes from Registration rejecting it, not from the data itself.
            Assert.NotEmpty(global::PerfectIt.Helpers.FeatureProcessor.GetCustomChecks(Store.ReadLicense()));
            Assert.Null(registration.ReadStoredLicense());
            Assert.Null(registration.ReadInstalledLicense());
            Assert.Empty(global::PerfectIt.Helpers.FeatureProcessor.GetCustomChecks(registration.ReadStoredLicense()));
            // VerifyLicense(null) is false, and rejecting the stored licence is not counted as an
            // error.
            Assert.False(registration.VerifyLicense(null));
            Assert.False(registration.HitError);
        }

        [Fact]
        public void LicenseBesideTheProgramIsStoredButNotInstalled_BadDataSetsHitError()
        {
            // A licence with only a name and key, written to the file store in this test's folder.
            new FileLicenseStorageRepository(log, dir).WriteLicense(new LicenseData { Name = "Ann", Key = "K" });
            var registration = NewRegistration();
            // It is returned neither as installed nor as stored, and that alone does not set
            // HitError.
            Assert.Null(registration.ReadInstalledLicense());
            Assert.Null(registration.ReadStoredLicense());
            Assert.False(registration.HitError);

            // Overwrites the file with truncated JSON. Reading it on the same instance now fails
            // and sets HitError.
            File.WriteAllText(Path.Combine(dir, "License.json"), "{");
            Assert.Null(registration.ReadStoredLicense());
            Assert.True(registration.HitError);
        }

        [Fact]
        public void LicenseServerStandInRefusesActivation()
        {
            // UploadString posts the JSON body to the member's activate route. A non-success
            // status surfaces as WebException, whose Response carries the status code.
            using (var server = new RefusingLicenseServer())
            using (var client = new WebClient())
            {
                var e = Assert.Throws<WebException>(() =>
                    client.UploadString(server.BaseAddress + "/api/account/members/ann@example.org/activate", "{\"key\":\"ABCD-1234\"}"));
                Assert.Equal(HttpStatusCode.Forbidden, ((HttpWebResponse)e.Response).StatusCode);
            }
        }

        // The add-in's licence check: a subscription (timed, version 6) key that cannot be proven genuine counts as no
        // licence, so it is not valid and nags about no expiry.
        [Fact]
        public void AddinTreatsAnUnverifiedSubscriptionKeyAsUnlicensedWithoutNag()
        {
            var license = new LicenseData { Name = "A User", Email = "a@b.example", Key = "ABCD-1234", LicenseVersion = LicenseVersion.V6 };
            // Uses a fresh Registration over empty stores. The third tuple element is ignored.
            var (valid, nag, _) = global::PerfectIt.Shared.Helpers.Licensing.LicenseDataHelpers.CheckLicenseRegistration(NewRegistration(), license);
            Assert.False(valid);
            Assert.Equal(global::PerfectIt.DataTypes.NagType.None, nag);
        }

        /// <summary>
        /// Implements ILoggerService with no effects: every log call does nothing, TransferTo
        /// returns false and ToText is empty.
        /// </summary>
        private class QuietLogger : ILoggerService
        {
            public void LogCritical(object data) { }
            public void LogCritical(string category, object data) { }
            public void LogDebug(object data) { }
            public void LogDebug(string category, object data) { }
            public void LogError(object data) { }
            public void LogError(string category, object data) { }
            public void LogFatal(object data) { }
            public void LogFatal(string category, object data) { }
            public void LogInfo(object data) { }
            public void LogInfo(string category, object data) { }
            public void LogStatus(object data) { }
            public void LogStatus(string category, object data) { }
            public void LogWarning(object data) { }
            public void LogWarning(string category, object data) { }
            public bool TransferTo(ILoggerService logger) => false;
            public string ToText() => string.Empty;
        }
    }
}
