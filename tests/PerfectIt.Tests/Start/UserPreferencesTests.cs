/*
 * Round-trips UserPreferences through PerfectIt.cfg in a fresh temp folder per test instance.
 * Chicago is the default style, with two default checks. Read on an empty folder exposes the
 * defaults, and Write persists changes that a new instance reads back. Other tests write the file
 * by hand to show how Read treats bracketed keys and pipe-separated check ids.
 */
using System;
using System.IO;
using System.Linq;
using PerfectIt.Shared.Preferences;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using Xunit;

namespace PerfectIt.Tests.Start
{
    // The add-in's preferences file (PerfectIt.cfg), read at every start: defaults first, then what the file holds.
    public class UserPreferencesTests : IDisposable
    {
        /// <summary>
        /// Not created here. Each test creates it, and Dispose deletes it only if it exists.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "pi-prefs-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        /// <summary>
        /// Chicago is the default style and these two checks are the default selection.
        /// </summary>
        private UserPreferences New() =>
            new UserPreferences(new PreferencesRepository(folder), StyleId.New("Chicago"),
                new[] { CheckTypes.HyphenationWords, CheckTypes.PreferredSpelling });

        [Fact]
        public void FirstStartWritesTheDefaultsAndALaterStartReadsBackWhatWasChanged()
        {
            Directory.CreateDirectory(folder);
            var first = New();
            first.Read();
            Assert.Equal("Chicago", first.CurrentStyle.ToString());
            Assert.Equal(RevisionsMode.Never, first.RevMode);
            Assert.True(first.BalloonHelp);
            Assert.Equal(new[] { CheckTypes.HyphenationWords, CheckTypes.PreferredSpelling }, first.SelectedChecks);

            first.FastMode = true;
            first.CurrentStyle = StyleId.New("APA");
            first.SelectedChecks = new[] { CheckTypes.PreferredSpelling }.ToList();
            // Write returns true once the file is saved.
            Assert.True(first.Write());

            var second = New();
            second.Read();
            Assert.True(second.FastMode);
            Assert.Equal("APA", second.CurrentStyle.ToString());
            Assert.Equal(new[] { CheckTypes.PreferredSpelling }, second.SelectedChecks);
        }

        [Fact]
        public void UnknownCheckIdsAndLinesWithoutKeysAreSkipped()
        {
            Directory.CreateDirectory(folder);
            var id = CheckTypes.HyphenationWords.Id;
            // Four lines: a check list with the unknown id 99999, a PowerPoint list, a line
            // missing its opening bracket, and a well-formed Jump Error key.
            File.WriteAllLines(Path.Combine(folder, "PerfectIt.cfg"),
                new[] { $"[Checks]{id}|99999", "[ChecksForPP]" + id, "Fast Mode]True", "[Jump Error]True" });

            var preferences = New();
            preferences.Read();
            // The unknown id is dropped and the known one kept.
            Assert.Equal(new[] { CheckTypes.HyphenationWords }, preferences.SelectedChecks);
            // The Fast Mode line lacks its bracket and is skipped, so FastMode stays false. The
            // well-formed Jump Error line still applies.
            Assert.False(preferences.FastMode);
            Assert.True(preferences.JumpError);
        }

        // A user who cleared every Word check keeps the PowerPoint checks the file holds.
        [Fact]
        public void ClearedWordChecksKeepTheStoredPowerPointChecks()
        {
            Directory.CreateDirectory(folder);
            // An empty Word check list beside a PowerPoint list holding one id.
            File.WriteAllLines(Path.Combine(folder, "PerfectIt.cfg"),
                new[] { "[Checks]", "[ChecksForPP]" + CheckTypes.PreferredSpelling.Id });

            var preferences = New();
            preferences.Read();
            Assert.Equal(new[] { CheckTypes.PreferredSpelling }, preferences.SelectedChecksForPP);
        }
    }
}
