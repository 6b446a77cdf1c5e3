/*
 * Imports style files from a folder into a style service, one file at a time: each file is
 * imported, renamed from its file name, added to the service, then deleted from disk. A folder
 * import stops once any file yields a Failure.
 */
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using System;
using System.IO;
using static TorvoTor.PerfectIt.Core.Styles.Helpers.StyleNameHelper;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Styles.Helpers
{
    public static class StyleImportExportServiceExtensions
    {
        public static Either<Failure, IStyleService> ImportAndAddStylesFromDirectory(this IStyleImportExportService importExportService, IStyleService styleService, string folderPath)
        {
            // Only top-level "*.algx" files are read; an empty folder returns Right of the given
            // service. Folding stops once the state is Left.
            return Directory.GetFiles(folderPath, "*.algx").FoldUntil(Right<Failure, IStyleService>(styleService), (r, filename) => ImportAndAddStyle(importExportService, styleService, filename), r => r.IsLeft);
        }

        public static Either<Failure, IStyleService> ImportAndAddStyle(this IStyleImportExportService importExportService, IStyleService styleService, string filename)
        {
            // Any Left from the delete step is replaced by the service r, so the result stays
            // Right once AddStyle succeeds.
            return importExportService.ImportStyle(filename)
            .Map(i => i.RenameStyle(styleIdFromFile(filename)))
            .Bind(styleService.AddStyle).Map(r => deleteFileAndReturn(filename, r).IfLeft(r));
        }

        static StyleId styleIdFromFile(string filename) =>
            BuildStringStyleNameFromFile(filename).Apply(name => new StyleId(name));

        static Either<Failure, IStyleService> deleteFileAndReturn(string filename, IStyleService styleService)
        {
            try
            {
                File.Delete(filename);
            }
            catch (Exception)
            {
                // Any exception from File.Delete becomes an error Failure that names the file.
                return new Failure("Unable to delete the style after moving it. Please remove '" + filename + "' as this will otherwise be imported again when loading the project.", FailureType.Error);
            }

            return Right(styleService);
        }
    }
}
