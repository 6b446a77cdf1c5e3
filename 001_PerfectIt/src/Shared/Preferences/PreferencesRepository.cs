/*
 * Gives reader and writer access to a preferences file with one fixed name inside a folder chosen
 * at construction. GetNewReader and GetNewWriter each create the folder if needed and open a new
 * stream on the combined path, and the caller must dispose that stream. Exists lets a caller check
 * for the file before reading, because opening a reader on a missing file throws. Each public
 * method logs its entry and exit with timestamps, and rethrows any exception after logging it.
 */
using System;
using System.IO;
using TorvoTor.Logging.NLog.Tracer.Adapters;

// ReSharper disable once CheckNamespace
namespace PerfectIt.Shared.Preferences
{
    // Semantics: Intent to read/write a set of user preferences
    public class PreferencesRepository : IPreferencesRepository
    {
        [JetBrains.Annotations.NotNull]
        public static readonly string Filename;

        private static LoggerAdapter? tracer;

        [JetBrains.Annotations.NotNull]
        private readonly string folder;

        static PreferencesRepository()
        {
            tracer = LogManagerAdapter.GetLogger(typeof(PreferencesRepository));
            Filename = @"PerfectIt.cfg";
        }

        public PreferencesRepository([JetBrains.Annotations.NotNull] string folder)
        {
            tracer.TraceEnter(".ctor(String)", null, new[] { nameof(folder) },
                new[] { (object)folder });
            var _perfID = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // Null, empty and whitespace-only folders are all rejected with
                // ArgumentNullException; no further path checks happen here, so a malformed path
                // fails later, when a stream is opened.
                if (string.IsNullOrWhiteSpace(folder)) throw new ArgumentNullException(nameof(folder));

                this.folder = folder;
            }
            catch (Exception _rt_e1)
            {
                tracer.TraceLeave(".ctor(String)", null, _perfID, System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "$exception" }, new[] { (object)_rt_e1 });
                throw;
            }

            tracer.TraceLeave(".ctor(String)", null, _perfID, System.Diagnostics.Stopwatch.GetTimestamp());
        }

        [JetBrains.Annotations.NotNull]
        public TextReader GetNewReader()
        {
            tracer.TraceEnter("GetNewReader()");
            var _perfID = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                {
                    // Creating the folder removes the missing-folder error, but a missing file
                    // inside it still makes StreamReader throw FileNotFoundException.
                    if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);

                    TextReader _rt_retval = new StreamReader(FilePath);
                    tracer.TraceLeave("GetNewReader()", null, _perfID, System.Diagnostics.Stopwatch.GetTimestamp(),
                        new string[] { null }, new[] { (object)_rt_retval });
                    return _rt_retval;
                }
            }
            catch (Exception _rt_e1)
            {
                tracer.TraceLeave("GetNewReader()", null, _perfID, System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "$exception" }, new[] { (object)_rt_e1 });
                throw;
            }
        }

        [JetBrains.Annotations.NotNull]
        public TextWriter GetNewWriter()
        {
            tracer.TraceEnter("GetNewWriter()");
            var _perfID = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                {
                    if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);

                    // StreamWriter opened on a path creates the file or truncates it, so each
                    // writer replaces the whole preferences file rather than appending.
                    TextWriter _rt_retval = new StreamWriter(FilePath);
                    tracer.TraceLeave("GetNewWriter()", null, _perfID, System.Diagnostics.Stopwatch.GetTimestamp(),
                        new string[] { null }, new[] { (object)_rt_retval });
                    return _rt_retval;
                }
            }
            catch (Exception _rt_e1)
            {
                tracer.TraceLeave("GetNewWriter()", null, _perfID, System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "$exception" }, new[] { (object)_rt_e1 });
                throw;
            }
        }

        // ReSharper disable once UnusedMember.Global
        public bool Exists => File.Exists(FilePath);

        /// <summary>
        /// For example, a folder named Settings gives Settings\PerfectIt.cfg on Windows.
        /// </summary>
        private string FilePath => Path.Combine(folder, Filename);
    }
}
