/*
 * Runs the background importer over a folder of two style files while the imported-list file
 * already holds one style's checksum. ByName builds an empty style named after each file, ignoring
 * its contents, so a style's checksum depends only on the file name. After Import only the
 * unlisted style is in the store, and the list has grown to two lines: the old checksum plus one
 * for the new style.
 */
using System;
using System.IO;
using LanguageExt;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Database.PerfectIt5;
using PerfectIt.Shared.Helpers.Styles;
using Xunit;

namespace PerfectIt.Tests.StyleUpgrade
{
    // Styles dropped into the import folder are added once: a style whose checksum is already in
    // the imported file is skipped, and the file then lists both.
    public class BackgroundCustomStyleImporterTests
    {
        class ByName : IStyleImportExportService
        {
            public Either<Failure, StyleDefinition> ImportStyle(string f) =>
                StyleDefinition.Empty.With(Id: StyleId.New(Path.GetFileNameWithoutExtension(f), 1m));
            public Either<Failure, Unit> ExportStyle(StyleDefinition s, string f, string e) => throw new NotImplementedException();
        }

        [Fact]
        public void OnlyStylesNotImportedBeforeAreAdded()
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "Old.pft"), "x");
            File.WriteAllText(Path.Combine(dir, "New.pft"), "x");
            var imported = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            // Works out the checksum Old.pft will get so the list marks it as imported; a Left
            // would write an empty line.
            var old = new ByName().ImportStyle("Old.pft").Map(s => s.Checksum.Value).IfLeft("");
            File.WriteAllLines(imported, new[] { old });
            var service = new StyleService(new StyleEventSqlLiteRepository(Path.Combine(dir, "s.db")), StyleCache.Empty);

            Assert.True(BackgroundCustomStyleImporter.Import(service, new ByName(), dir, imported).IsRight);
            Assert.True(service.GetStyle(StyleId.New("New", 1m)).IsSome);
            Assert.True(service.GetStyle(StyleId.New("Old", 1m)).IsNone);
            // One line for Old, one added for New.
            Assert.Equal(2, File.ReadAllLines(imported).Length);
        }
    }
}
