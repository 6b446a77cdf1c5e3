using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes;
using TorvoTor.PerfectIt.Styles.DataTypes.SimpleTypes;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Helpers
{
    /// <summary>
    /// Every method traces entry and exit and logs then rethrows any exception, so callers still
    /// see the original exception.
    /// </summary>
    public static class Validators
    {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(Validators));

        /// <summary>
        /// Checks that none of the styles in the <paramref name="stylesToImportFolder"/> directory are empty.  If any are then
        /// a <see cref="Failure"/> is returned, otherwise an empty sequence of <see cref="PftChecksum"/> is returned.
        /// </summary>
        /// <param name="stylesToImportFolder">The folder we're checking for empty .styles files.</param>
        /// <param name="readAllLinesIO">
        /// The function we use to read all lines from a file - as it's <see langword="string"/> -> <see langword="string[]"/>
        /// there's no error checking or trapping involved.
        /// </param>
        /// <param name="getFilesFunc">
        /// The function we use to get a list of the .styles files contained in <paramref name="stylesToImportFolder"/>.
        /// </param>
        /// <param name="getFileNameWithoutExtensionFunc">
        /// The function we use to access the file name without its extension from its full path.
        /// </param>
        public static Either<Failure, Seq<PftChecksum>> ValidateStylesToImportFolderNotEmpty(
            string stylesToImportFolder,
            System.Func<string, string[]> readAllLinesIO,
            System.Func<string, string[]> getFilesFunc,
            System.Func<string, string> getFileNameWithoutExtensionFunc)
        {
            Logger.TraceEnter(
                new
                {
                    stylesToImportFolder, 
                    readAllLinesIO, 
                    getFilesFunc, 
                    getFileNameWithoutExtensionFunc
                });
            using var __trace = Logger.TraceLeaveAction();

            try
            {
                // The list is built once so each file is read exactly once; an empty folder gives
                // no names and the method succeeds.
                var files = getFilesFunc(stylesToImportFolder).ToList();
                var emptyFiles = new List<string>();

                // Every file is checked rather than stopping at the first empty one, so one
                // failure can name all bad files together.
                foreach (var file in files)
                {
                    var result = ValidateStyleNotEmpty(file, readAllLinesIO, getFileNameWithoutExtensionFunc);
                    if (result.IsLeft)
                    {
                        // Names are quoted, so two empty files "a.styles" and "b.styles" are
                        // reported as "a", "b".
                        var emptyFileName = getFileNameWithoutExtensionFunc(file);
                        emptyFiles.Add($"\"{emptyFileName}\"");
                    }
                }

                if (emptyFiles.Count > 0)
                {
                    var formattedEmptyFileList = emptyFiles.Count == 1 ? emptyFiles[0] : string.Join(", ", emptyFiles);

                    // Index 0 is the noun and index 1 the pronoun; they switch on whether exactly
                    // one file is empty.
                    var formatArguments = emptyFiles.Count != 1
                        ? new List<string> { "styles", "these" }
                        : new List<string> { string.Empty, "this" };

                    return Failure.New(
                        $"PerfectIt cannot import the {formatArguments[0]} you provided as it is malformed. Please contact support to get new versions of {formatArguments[0]} {formattedEmptyFileList} {formatArguments[1]} style.",
                        FailureType.UserError);
                }
            }
            catch (Exception exception)
            {
                Logger.DebugError("Unexpected exception occurred", exception);
                throw;
            }

            // Success carries no checksums, only an empty sequence, since nothing was imported
            // here.
            return default(Seq<PftChecksum>);
        }

        /// <summary>
        /// A file counts as empty only when the read returns zero lines; the contents are not
        /// parsed.
        /// </summary>
        public static Either<Failure, StyleDefinition> ValidateStyleNotEmpty(
            string file,
            System.Func<string, string[]> readAllLinesIO,
            System.Func<string, string> getFileNameWithoutExtensionFunc)
        {
            Logger.TraceEnter(new { file, readAllLinesIO, getFileNameWithoutExtensionFunc });
            using var __trace = Logger.TraceLeaveAction();

            try
            {
                var allLinesInFile = readAllLinesIO(file);
                if (allLinesInFile.Length == 0)
                {
                    var fileName = getFileNameWithoutExtensionFunc(file);
                    return Failure.New($"Empty \"{fileName}\". Please contact support to get a new version of this style", FailureType.UserError);
                }
            }
            catch (Exception exception)
            {
                Logger.DebugError("Unexpected exception occurred", exception);
                throw;
            }

            // On success this returns the empty definition as a marker, not the style read from
            // the file.
            return StyleDefinition.Empty;
        }
    }
}
