/*
 * Creates a custom style in one SQLite store, then runs the upgrader into a second, empty store
 * with a backup path. One style must be moved, its description must arrive unchanged, and the
 * backup path must then be a folder holding at least one file.
 */
using System;
using System.IO;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Database.PerfectIt5;
using PerfectIt.Shared.Helpers.Styles;
using Xunit;

namespace PerfectIt.Tests.StyleUpgrade
{
    // A custom style of the older SQLite style store is backed up and recreated in the current store.
    public class PerfectIt5StyleUpgraderTests
    {
        [Fact]
        public void CustomStyleMovesToTheNewStoreWithABackup()
        {
            string Temp(string ext) => Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ext);
            // The backup path has no extension and is read as a directory after the upgrade.
            string oldDb = Temp(".db"), backup = Temp("");
            var id = StyleId.New("House", 1m);
            new StyleService(new StyleEventSqlLiteRepository(oldDb), StyleCache.Empty)
                .ProcessCommand(CreateStyleCommand.New(id, StyleDefinition.Empty.With(Id: id, Description: StyleDescription.New("Ours"))));
            var current = new StyleService(new StyleEventSqlLiteRepository(Temp(".db")), StyleCache.Empty);

            var result = PerfectIt5StyleUpgrader.Upgrade(current, oldDb, backup);

            // A Left is rethrown with its text so the failure shows in the test output.
            Assert.Equal(1, result.Map(l => l.Count).IfLeft(f => throw new Exception(f.ToString())));
            Assert.Equal("Ours", current.GetStyle(id).Map(s => s.Description.Value).IfNone(""));
            Assert.NotEmpty(Directory.GetFiles(backup));
        }
    }
}
