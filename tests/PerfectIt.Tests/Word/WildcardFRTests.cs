/*
 * Checks WildcardFR's wildcard replace against a real document opened through the Word interop
 * wrapper from a two-line temporary text file. Every run of two or more spaces is replaced with
 * one space. The returned count and the resulting text are compared in a single assertion. The
 * file is removed in the finally block whether or not the assertion fails.
 */
using System;
using System.IO;
using TorvoTor.Logging.NLog;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Database.PerfectIt5;
using TorvoTor.Spelling;
using Xunit;
using Wd = TorvoTor.PerfectIt.Interop.Word;

namespace PerfectIt.Tests.Word
{
    public class WildcardFRTests
    {
        private class Speller : ISpellingService
        {
            public bool TestWord(string word) => true;
        }

        // The multiple-spaces clean-up: each run of two or more spaces becomes one space and counts
        // as one location.
        [Fact]
        public void ReplaceWildCollapsesEachRunOfSpacesOnce()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(path, new[] { "a   b  c", "d  e" });
            try
            {
                var doc = new Wd.Application(new WordHost.Application()).Documents.Open(path);
                var styles = new StyleService(new StyleEventSqlLiteRepository(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db")), StyleCache.Empty);
                var wild = new WildcardFR(new Speller(), new MemoryLoggerService(), styles) { WordApp = doc.Application, docTesting = doc };
                // Three runs are counted: two on the first line (three spaces, then two) and one
                // on the second, each counting once however long it is.
                var runs = wild.ReplaceWild(" {2,}", " ");
                Assert.Equal((3, "a b c\rd e\r"), (runs, doc.Content.Text));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
