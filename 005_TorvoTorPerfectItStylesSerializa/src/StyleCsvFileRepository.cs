/*
 * Loads style definitions from the CSV sheets in one folder and saves single styles back as CSV
 * files. The constructor hands the base repository a set of static delegates. loadEvents lists the
 * folder's sheets, reads each one through TryReadStyle and ValidateStyle, and wraps each readable
 * style in a created-style event. The lock, configuration, style-map and save-all delegates answer
 * with a Failure. SaveStyle is the only write path, and it builds file paths through the same
 * GetStylePath that loading uses.
 */
using TorvoTor.DataTypes;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using TorvoTor.PerfectIt.Styles.DataTypes;
using TorvoTor.PerfectIt.Styles.Repositories;
using LanguageExt;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Serialization.Csv
{
    public class StyleCsvFileRepository : StyleEventRepository
    {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(StyleCsvFileRepository));

        /// <summary>
        /// ".csv" is both the suffix of the search pattern in loadEvents and the extension that
        /// GetStylePath appends.
        /// </summary>
        private const string PerfectItFileExtension = ".csv";

        /// <summary>
        /// Reads the style sheets in the folder as created-style events; the other store operations
        /// are not supported and return a Failure.
        /// </summary>
        public StyleCsvFileRepository(string styleFolderPath)
            : base(() => loadEvents(styleFolderPath), OnError, getLocks, getConfiguration, recreateStyle, OnSaveNotSupportedError)
        {
            StyleFolderPath = styleFolderPath;
        }

        private Dictionary<StyleId, StyleDefinition> styles;

        private Dictionary<StyleId, StyleDefinition> Styles
        {
            // Created on first read, so the getter never returns null, even after null is
            // assigned.
            get => styles ?? (styles = new Dictionary<StyleId, StyleDefinition>());
            set => styles = value;
        }

        /// <summary>
        /// Only SaveStyle reads this property; loading keeps the folder given to the constructor,
        /// so changing it later redirects saves but not loads.
        /// </summary>
        public string StyleFolderPath { get; set; }

        public void SaveStyle(StyleDefinition style, string filename)
        {
            Logger.TraceEnter(nameof(SaveStyle), null, new[] { "style", "filename" }, new object[] { style, filename });
            long startTimestamp = Stopwatch.GetTimestamp();
            try
            {
                string path = GetStylePath(StyleFolderPath, filename);
                Either<Failure, Unit> saveResult = CsvStyleSerializer.WriteStyle(style, path);

                // A Left result becomes an exception whose message is the failure joined with
                // newlines, so the catch below traces it and rethrows it to the caller.
                saveResult.IfLeft(failure => { throw new Exception(string.Join(Environment.NewLine, failure)); });
            }
            catch (Exception exception)
            {
                // The leave trace records the exception before the rethrow; the success path
                // traces its leave after the try instead.
                Logger.TraceLeave(nameof(SaveStyle), null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { exception });
                throw;
            }
            Logger.TraceLeave(nameof(SaveStyle), null, startTimestamp, Stopwatch.GetTimestamp(), null, null);
        }

        private static string GetStylePath(string stylesLocation, string fileName)
        {
            // The test is Contains rather than an ends-with check, so "house" becomes "house.csv"
            // while "old.csv.bak" is kept unchanged.
            fileName = fileName.Contains(PerfectItFileExtension) ? fileName : fileName + PerfectItFileExtension;
            // Joined with a backslash rather than Path.Combine: folder "C:\Styles" and name
            // "house" give "C:\Styles\house.csv".
            return stylesLocation + "\\" + fileName;
        }

        private static Either<Failure, StyleDefinition> ValidateStyle(StyleDefinition style)
        {
            // A null or empty name is reported as StyleDoesNotExist, and loading then skips that
            // sheet.
            if (!string.IsNullOrEmpty(style.Id.Name))
            {
                return Right<Failure, StyleDefinition>(style);
            }

            return StylesFailure.StyleDoesNotExist;
        }

        private static Either<Failure, StyleDefinition> TryReadStyle(string fileName)
        {
            try
            {
                StyleId styleId = new StyleId(Path.GetFileNameWithoutExtension(fileName));

                // When the file name yields edition 0, the id is rebuilt with the same name and
                // edition 4.0 before the sheet is read.
                if (styleId.Edition == 0)
                {
                    styleId = new StyleId(styleId.Name, 4.0m);
                }

                return CsvStyleSerializer.ReadStyle(styleId, fileName);
            }
            catch (Exception e)
            {
                // Any exception from naming or parsing the file becomes a Failure, so one bad
                // sheet cannot abort the folder scan.
                return Failure.New("Could not read style file: " + e.Message);
            }
        }

        private static readonly Func<string, Either<Failure, Seq<StyleEvent>>> loadEvents = stylesLocation =>
        {
            try
            {
                // Full paths are cut to file names and rebuilt with GetStylePath. Each sheet that
                // reads and validates adds one created-style event in listing order, and failures
                // are dropped silently, so an empty or fully unreadable folder gives an empty
                // sequence. Only folder-level errors, such as a missing directory, become a Left.
                return Directory.GetFiles(stylesLocation, "*" + PerfectItFileExtension)
                    .Select(Path.GetFileName)
                    .Fold(LanguageExt.Seq<StyleEvent>.Empty, (state, fileName) => GetStylePath(stylesLocation, fileName)
                        .Apply(TryReadStyle)
                        .Bind(ValidateStyle)
                        .Match(style => state.Add(StyleEventCon.CreatedStyleEvent(style)), failure => state)
                    );
            }
            catch (Exception ex)
            {
                return Failure.New(ex.Message);
            }
        };

        /// <summary>
        /// Every call fails, whatever events are passed in.
        /// </summary>
        private static readonly Func<Seq<StyleEvent>, Either<Failure, Seq<StyleEvent>>> getConfiguration = _ => Failure.New("GetAllConfigurationEvents is not implemented");

        private static readonly Func<Either<Failure, Map<StyleId, StyleDefinition>>> OnError = () => Failure.New("GetStyles is not implemented");

        /// <summary>
        /// The flag is ignored; every lock lookup fails.
        /// </summary>
        private static readonly Func<bool, Either<Failure, Map<StyleId, StyleLocks>>> getLocks = illegal => Failure.New("Not implemented");

        /// <summary>
        /// Each value maps to itself, so the given map comes back unchanged as a success.
        /// </summary>
        private static readonly Func<Map<StyleId, StyleDefinition>, Either<Failure, Map<StyleId, StyleDefinition>>> recreateStyle = @events =>
            from styles in @events
            select styles;

        private static readonly Func<Either<Failure, Unit>> OnSaveNotSupportedError = () => Failure.New("SaveAllEvents is not supported.");
    }
}
