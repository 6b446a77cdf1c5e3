/*
 * Checks the two style repositories: StyleEventSqlLiteRepository on a new database file per test,
 * and StyleEventFileRepository in a new temp folder. Save builds what SaveStyles receives, namely
 * one create event for the first style plus a cache holding all the given styles. Tests read
 * styles back through GetStyles and GetStyleSummary, decode the stored event JSON straight from
 * the database with Dapper, and reopen the store with a second StyleService to prove the data
 * persisted. The delayed file write is observed through an NLog MemoryTarget.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Dapper;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json;
using NLog;
using NLog.Config;
using NLog.Targets;
using LanguageExt;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles.Events;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Database.PerfectIt4;
using TorvoTor.PerfectIt.Styles.Database.PerfectIt5;
using Xunit;
using static LanguageExt.Prelude;

namespace PerfectIt.Tests.StylesDatabase
{
    // The style repositories: SQLite (022) saves, reads back, replaces and removes; the encrypted file store (027).
    public class StyleRepositoryTests
    {
        static StyleDefinition Style(string name, string text) =>
            StyleDefinition.Empty.With(Id: StyleId.New(name, 1m), Description: StyleDescription.New(text));

        /// <summary>
        /// Only styles[0] gets an event, and every other style reaches the repository through the
        /// cache alone. An empty array throws at styles[0].
        /// </summary>
        static Either<Failure, StyleCache> Save(StyleEventSqlLiteRepository repo, params StyleDefinition[] styles) =>
            repo.SaveStyles(CreatedStyleEvent.New(Guid.NewGuid(), styles[0].Id, styles[0], DateTime.Now),
                StyleCache.New(toMap(styles.Map(s => (s.Id, s))), Seq<StyleEvent>()));

        [Fact]
        public void SavedStyleIsReadBackAndListedAndItsEventStored()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            var repo = new StyleEventSqlLiteRepository(path);
            var style = Style("House", "Ours");
            Assert.True(Save(repo, style).IsRight);
            Assert.Equal("Ours", repo.GetStyles(StyleCache.Empty).Map(c => c.Styles[style.Id].Description.Value).IfLeft(""));
            Assert.True(repo.GetStyleSummary(false).Map(m => m.ContainsKey(style.Id)).IfLeft(false));
            using (var db = new SqliteConnection("Data Source=" + path))
            {
                // Single requires exactly one event row. Its Data bytes are UTF-8 JSON of a
                // StyleEventDto, which is mapped back to a domain event and must be the create
                // event for the saved style.
                var data = db.Query<byte[]>("SELECT Data FROM Events").Single();
                Assert.Equal(style.Id, ((CreatedStyleEvent)JsonConvert.DeserializeObject<StyleEventDto>(Encoding.UTF8.GetString(data)).ToDomain()).StyleId);
            }
        }

        // A style without an edition (as New or an import makes it) is read back under its own id after a restart.
        [Fact]
        public void AStyleWithoutAnEditionIsReadBackByTheNextService()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            // The id is made without an edition, and the second service looks it up with the same
            // one-argument id after reopening the file.
            var style = StyleDefinition.Empty.With(Id: StyleId.New("House"));
            Assert.True(new StyleService(new StyleEventSqlLiteRepository(path), StyleCache.Empty).ProcessCommand(StyleCommandCon.CreateStyleCommand(style)).IsRight);
            var next = new StyleService(new StyleEventSqlLiteRepository(path), StyleCache.Empty);
            Assert.Equal(style.Id, next.GetStyle(StyleId.New("House")).Map(s => s.Id).IfNone(StyleId.Empty));
            Assert.True(next.GetStyle(style.Id).Map(s => s.ParentStyleId.IsNone).IfNone(false));
        }

        // Upgrade's RebuildCache replays the stored events: the shipped built-in style and a renamed, edited style come back.
        [Fact]
        public void RebuildCacheKeepsEveryStyleWithItsEdits()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            // Starts from the database in the StyleSheets folder beside the test assembly, so that
            // file must be deployed with the tests.
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(StyleService).Assembly.Location), "StyleSheets", "PerfectIt.Styles.sdb"), path);
            var service = new StyleService(new StyleEventSqlLiteRepository(path), StyleCache.Empty);
            service.ProcessCommand(StyleCommandCon.CreateStyleCommand(StyleDefinition.Empty.With(Id: StyleId.New("House"))));
            // Renames House to Home and sets its description to "Ours". The None arguments change
            // nothing else.
            service.ProcessCommand(StyleCommandCon.UpdateStyleCommand(StyleId.New("House"), StyleId.New("Home"), StyleDescription.New("Ours"), None, None, None, None, None, None));
            Assert.True(service.RebuildCache().IsRight);
            var next = new StyleService(new StyleEventSqlLiteRepository(path), StyleCache.Empty);
            // Sorted, comma-joined names must be exactly the shipped style and Home, so the rename
            // survives the rebuild and House is gone.
            Assert.Equal("Check Consistency 6.0,Home", string.Join(",", next.GetAvailableStyles().Map(s => s.Name).OrderBy(n => n)));
            Assert.Equal("Ours", next.GetStyle(StyleId.New("Home")).Map(s => s.Description.Value).IfNone(""));
        }

        [Fact]
        public void SavingAgainReplacesChangedStylesAndDropsRemovedOnes()
        {
            var repo = new StyleEventSqlLiteRepository(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db"));
            Save(repo, Style("House", "Old"), Style("Other", "Gone"));
            // The second save's cache holds only House, now described as "New". Other is therefore
            // dropped, leaving a count of one.
            Save(repo, Style("House", "New"));
            var styles = repo.GetStyles(StyleCache.Empty).Map(c => c.Styles).IfLeft(Map<StyleId, StyleDefinition>());
            Assert.Equal(1, styles.Count);
            Assert.Equal("New", styles[StyleId.New("House", 1m)].Description.Value);
        }

        [Fact]
        public void FileRepositoryStylesAreReadBackByANewRepository()
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // The cached-styles folder path is made by appending CachedStylesLocation to the
            // folder path as a string, and the folder is created before the repository writes to
            // it.
            Directory.CreateDirectory(dir + StyleCache.CachedStylesLocation);
            var path = Path.Combine(dir, "styleset.xml");
            var style = Style("House", "Ours");
            // The repository made with a cache and the 0 argument writes the styles. A second
            // repository on the same path must read them back, and a failure shows its message in
            // the assertion.
            new StyleEventFileRepository(path, 0, StyleCache.New(Map((style.Id, style)), Seq<StyleEvent>()));
            Assert.Equal("Ours", new StyleEventFileRepository(path).GetStyles(StyleCache.Empty).Map(c => c.Styles[style.Id].Description.Value).IfLeft(f => f.Message));
        }

        // The file store writes styles after a delay, once SaveStyles has returned; a write that fails (here the
        // styles folder beside the events file is missing) is logged instead of being dropped.
        [Fact]
        public void FileRepositoryLogsADelayedStyleWriteThatFails()
        {
            // The layout "level|message" lets log lines be matched by their "Error|" prefix, and
            // the rule only captures loggers named after the repository's full type name. The
            // previous configuration is put back in finally so other tests keep their logging.
            var target = new MemoryTarget { Layout = "${level}|${message}" };
            var config = new LoggingConfiguration();
            config.AddRuleForAllLevels(target, typeof(StyleEventFileRepository).FullName);
            var previous = LogManager.Configuration;
            LogManager.Configuration = config;
            try
            {
                var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                // Only the folder itself is created, without the cached-styles folder, so the
                // delayed write fails.
                Directory.CreateDirectory(dir);
                var style = Style("House", "Ours");
                var saved = new StyleEventFileRepository(Path.Combine(dir, "styleset.xml"), 0)
                    .SaveStyles(Seq<StyleEvent>(), StyleCache.New(Map((style.Id, style)), Seq<StyleEvent>()));
                Assert.True(saved.IsRight);
                // Polls up to 100 times at 50 ms, about five seconds in all, stopping as soon as
                // an error line appears.
                for (var i = 0; i < 100 && !target.Logs.Any(l => l.StartsWith("Error|")); i++) Thread.Sleep(50);
                Assert.Contains(target.Logs, l => l.StartsWith("Error|"));
            }
            finally
            {
                LogManager.Configuration = previous;
            }
        }
    }
}
