/*
 * Drives StyleService over its SQLite event repository and checks that commands persist. Each read
 * goes through a new service opened on the same database file with an empty cache, so results must
 * come from what was stored rather than from memory.
 */
using System;
using System.IO;
using LanguageExt;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Database.PerfectIt5;
using Xunit;
using static LanguageExt.Prelude;

namespace PerfectIt.Tests.Styles
{
    // 012's StyleService over 022's SQLite repository: create, update and delete a style, read back by a new service.
    public class StyleServiceTests
    {
        [Fact]
        public void CreatedUpdatedAndDeletedStyleIsReadBackFromTheDatabase()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            StyleService Open() => new StyleService(new StyleEventSqlLiteRepository(path), StyleCache.Empty);
            var id = StyleId.New("House", 1m);
            var style = StyleDefinition.Empty.With(Id: id, Description: StyleDescription.New("Ours"));

            Assert.True(Open().ProcessCommand(CreateStyleCommand.New(id, style)).IsRight);
            Assert.Equal("Ours", Open().GetStyle(id).Map(s => s.Description.Value).IfNone(""));

            // Only the description is given, and the None arguments leave the other fields as they
            // were.
            Assert.True(Open().ProcessCommand(UpdateStyleCommand.New(id, None, StyleDescription.New("Mine"),
                None, None, None, None, None, None)).IsRight);
            Assert.Equal("Mine", Open().GetStyle(id).Map(s => s.Description.Value).IfNone(""));

            Assert.True(Open().ProcessCommands(new StyleCommand[] { DeleteStyleCommand.New(id) }).IsRight);
            Assert.True(Open().GetStyle(id).IsNone);
        }

        [Fact]
        public void APatchThatLeavesTheStylesUnchangedIsAppliedOnce()
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            var service = new StyleService(new StyleEventSqlLiteRepository(Path.Combine(dir, "styles.db")), StyleCache.Empty);
            // Places an empty patch file in the directory, named by the checksum of the built-in
            // styles.
            File.WriteAllText(Path.Combine(dir, service.GetBuiltInStylesPatchChecksum() + ".patch"), "");
            // Runs on a separate task with a 30-second limit, so a run that never finishes fails
            // the test instead of hanging it.
            var run = System.Threading.Tasks.Task.Run(() => StylePatcher.ApplyPatchesInDirectory(service, dir).IsRight);
            Assert.True(run.Wait(TimeSpan.FromSeconds(30)) && run.Result);
        }
    }
}
