using System;
using System.IO;
using System.Threading;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.SimpleTypes;
using TorvoTor.PerfectIt.Styles.Helpers;
using LanguageExt;
using PerfectIt.Properties;
using static LanguageExt.Prelude;
using static TorvoTor.Utilities.StringExtensions;
using static TorvoTor.Utilities.ExceptionHelpers;


namespace PerfectIt.Shared.Helpers.Styles
{
    /// <summary>
    /// Imports custom PerfectIt styles in a folder that are not in the style database.
    /// </summary>
    /// <remarks>
    /// New styles in the import folder are added to the database and also added to the 'imported' file so they are not
    /// added again.
    /// </remarks>
    public static class BackgroundCustomStyleImporter
    {
        /// <summary>
        /// With a limit of 3 the loop runs for tryCount 0 to 3, so a locked file gets up to four
        /// reads.
        /// </summary>
        private static readonly int NumberOfRetries = 3; // Number of retries if in user

        /// <summary>
        /// Four reads with three 500 ms waits can block the calling thread for about 1.5 seconds.
        /// </summary>
        private static readonly int DelayOnRetry = 500; // ms delay before retrying

        /// <summary>
        /// Import custom PerfectIt styles in a folder that are not in the style database.
        /// </summary>
        public static Either<Failure, IStyleReaderWriterService> Import(
            IStyleReaderWriterService styleService,
            IStyleImportExportService importExportService,
            string stylesToImportFolder,
            string importedChecksumsFile)
        {
            // A missing import folder is not an error; the store is returned unchanged.
            if (!Directory.Exists(stylesToImportFolder))
                return Right(styleService);

            // The folder check runs only for its failure; its value is discarded so the checksums
            // flow on to the import.
            var result =
            TryReadImportedChecksumsFromFile(importedChecksumsFile, stylesToImportFolder, file => File.ReadAllLines(file), file => File.Create(file).Dispose())
                .Bind(_ => Validators.ValidateStylesToImportFolderNotEmpty(stylesToImportFolder, f => File.ReadAllLines(f), f => Directory.GetFiles(f), f => Path.GetFileNameWithoutExtension(f)).Map(a => _))
                .Bind(importedChecksums => importExportService.ImportAndAddStylesFromDirectory(styleService, importedChecksums, stylesToImportFolder)
                        .Map(x =>
                        {
                            // The checksums from the import result are written only after it
                            // succeeds, so a failed import leaves the file as it was.
                            SaveImportedChecksums(importedChecksumsFile, x.Item2, (@file, seq) => File.WriteAllLines(@file, seq));
                            return x.Item1;
                        }));

            return result;
        }


        internal static Either<Failure, Seq<PftChecksum>> TryReadImportedChecksumsFromFile(
            string filename,
            string stylesToImportFolder,
            Func<string, string[]> readAllLinesIO,
            Action<string> fileCreateIO)
        {
            // An empty or null file name skips reading and treats every style in the folder as
            // new.
            return filename.IsNotEmpty() ?
                RetryReadFileStrings(filename, stylesToImportFolder, readAllLinesIO, fileCreateIO).Map(right => right.Map(PftChecksum.New).ToSeq())
                : LanguageExt.Seq<PftChecksum>.Empty;
        }


        /// <summary>
        /// Sharing violations are retried with a delay and reported once the limit is reached. A
        /// missing file or folder is created and read as no lines. Other errors retry without
        /// waiting and, once exhausted, give an empty array rather than a failure.
        /// </summary>
        internal static Either<Failure, string[]> RetryReadFileStrings(
            string filename,
            string stylesToImportFolder,
            Func<string, string[]> readAllLinesIO,
            Action<string> fileCreateIO)
        {
            var returnData = new string[] { };
            var tryCount = 0;
            while (tryCount <= NumberOfRetries)
            {
                try
                {
                    returnData = readAllLinesIO(filename);

                    break;
                }
                catch (IOException ex) when (IsFileInUseException(ex) && tryCount < NumberOfRetries)
                {
                    // The file was in use. Wait and try again
                    Thread.Sleep(DelayOnRetry);
                }
                catch (IOException ex) when (IsFileInUseException(ex) && tryCount >= NumberOfRetries)
                {
                    // Return the error
                    return Failure.New(string.Format(StringResource.issue_importing_styles_to_import_message, stylesToImportFolder), FailureType.Unspecified);
                }
                catch (Exception ex) when (ex is FileNotFoundException || ex is DirectoryNotFoundException)
                {
                    // If creating the file also fails, the error becomes the same import message
                    // for the folder.
                    return Try(fun(() =>
                    {
                        fileCreateIO(filename); return returnData;
                    })).ToFailureEither()
                    .MapLeft(a => Failure.New(string.Format(StringResource.issue_importing_styles_to_import_message, stylesToImportFolder), FailureType.Unspecified));
                }
                catch (Exception)
                {
                    // Any other error: try again
                }

                tryCount += 1;
            }

            return returnData;
        }

        /// <summary>
        /// The value is the Windows sharing-violation HRESULT, raised when another process holds
        /// the file open.
        /// </summary>
        private static bool IsFileInUseException(IOException ex) => ex.HResult == -2147024864; // HResult value for the System file in use errors

        private static void SaveImportedChecksums(string filename, Seq<PftChecksum> importedChecksums, Action<string, Seq<string>> writeAllLinesIO)
        {
            // With no file name configured, nothing is recorded, so the same styles can be
            // imported again next time.
            if (!string.IsNullOrEmpty(filename))
            {
                writeAllLinesIO(filename, importedChecksums.Map(c => c.Value));
            }
        }
    }
}
