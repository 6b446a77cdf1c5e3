using System;
using System.IO;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Styles.DataTypes.SimpleTypes;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Helpers
{
    public static class StyleImportExportServiceExtensions
    {
        /// <summary>
        /// Imports the .pft styles in the folder whose checksums are not yet known and adds them to the
        /// service; stops at the first failure. Returns the service and the known checksums with the new ones.
        /// </summary>
        public static Either<Failure, (IStyleReaderWriterService, Seq<PftChecksum>)> ImportAndAddStylesFromDirectory(
            this IStyleImportExportService importExportService, IStyleReaderWriterService styleService,
            Seq<PftChecksum> importedChecksums, string folderPath) =>
            Directory.GetFiles(folderPath, "*.pft").FoldUntil(
                Right<Failure, (IStyleReaderWriterService, Seq<PftChecksum>)>((styleService, importedChecksums)),
                (r, filename) => r.Bind(x => importExportService.ImportStyle(filename).Bind(style =>
                    PftChecksum.New(style.Checksum.Value).Apply(checksum => x.Item2.Exists(c => c.Value == checksum.Value)
                        ? Right<Failure, (IStyleReaderWriterService, Seq<PftChecksum>)>(x)
                        : x.Item1.AddStyle(style).Map(s => (s, x.Item2.Add(checksum)))))),
                r => r.IsLeft);
    }
}
