/*
 * Stores styles and style events as files in a given directory. Events are written one per line,
 * each a Base64 string of UTF-8 JSON, and styles are written as one JSON array of definitions.
 * Each static reader and writer catches its own exceptions and returns them as a Failure in an
 * Either, with only the message kept. writeStyles2 delays the styles write on a pool thread and
 * shares a static CancellationTokenSource, so a newer call cancels a pending one. The constructor
 * that takes a StyleCache writes that cache's styles and then its events into the directory.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Styles.Repositories
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using TorvoTor.DataTypes;
    using Newtonsoft.Json;

    public partial class StyleEventFileRepository : StyleEventRepository
    {
        private static readonly string path = TriviaExt.q("-505974903");

        /// <summary>
        /// Shared by all instances and all calls to writeStyles2. It holds the source for the most
        /// recent pending write, so the next call can cancel that write.
        /// </summary>
        private static CancellationTokenSource tokenSource;

        /// <summary>
        /// Overwrites the events file in filepath with one line per event, in sequence order, and
        /// returns the same sequence on success.
        /// </summary>
        private static readonly Func<string, Seq<StyleEvent>, Either<Failure, Seq<StyleEvent>>> writeEvents = (filepath, events) =>
        {
            try
            {
                File.WriteAllLines(Path.Combine(filepath, TriviaExt.q("PIStyles.evt")), events.Map(Serialise));
                return events;
            }
            catch (Exception e)
            {
                return new Failure(e.Message);
            }
        };

        /// <summary>
        /// Reverses writeEvents line by line. A missing file or a single bad line throws inside the
        /// try, so the whole read becomes one Failure and no lines are skipped.
        /// </summary>
        private static readonly Func<string, Either<Failure, Seq<StyleEvent>>> readEvents = filepath =>
        {
            try
            {
                var lines = File.ReadAllLines(Path.Combine(filepath, TriviaExt.q("PIStyles.evt")));
                return lines.Map(x => JsonConvert.DeserializeObject<StyleEvent>(Encoding.UTF8.GetString(Convert.FromBase64String(x))))
                            .ToSeq();
            }
            catch (Exception e)
            {
                return new Failure(e.Message);
            }
        };

        /// <summary>
        /// Only the map's values are written. The keys are not stored because readStyles rebuilds
        /// them from each definition's Id.
        /// </summary>
        private static readonly Func<string, Map<StyleId, StyleDefinition>, Either<Failure, Map<StyleId, StyleDefinition>>> writeStyles = (filepath, styles) =>
        {
            try
            {
                var entries = JsonConvert.SerializeObject(styles.Values);
                File.WriteAllText(Path.Combine(filepath, TriviaExt.q("PIStyles.json")), entries);

                return styles;
            }
            catch (Exception e)
            {
                return new Failure(e.Message);
            }

        };

        /// <summary>
        /// Queues the styles write rather than doing it, so a Right result only means the write was
        /// scheduled.
        /// </summary>
        private static readonly Func<string, int, Map<StyleId, StyleDefinition>, Either<Failure, Map<StyleId, StyleDefinition>>> writeStyles2 = (filepath, delay, styles) =>
        {
            try
            {
                // Cancels the previous call's write if it is still waiting. The null check covers
                // the first call.
                tokenSource?.Cancel();

                tokenSource = new CancellationTokenSource();
                var token = tokenSource.Token;

                // This runs on a pool thread after the method has returned, so a write error here
                // never reaches the returned Either; the continuation below logs it.
                Action<object> action = obj =>
                                {
                                    // Waits up to delay milliseconds but wakes early on
                                    // cancellation. With a delay of 500 and a second call at 200
                                    // ms, the first task wakes at 200 ms and throws below without
                                    // writing, so only the last write in a quick burst reaches
                                    // disk.
                                    token.WaitHandle.WaitOne(delay);
                                    // Throwing with the task's own token marks the task Canceled
                                    // rather than Faulted, so the continuation does not log it.
                                    token.ThrowIfCancellationRequested();
                                    // The map arrives as the StartNew state argument, so it has to
                                    // be cast back.
                                    var st = (Map<StyleId, StyleDefinition>)obj;
                                    var entries = JsonConvert.SerializeObject(st.Values);
                                    File.WriteAllText(Path.Combine(filepath, TriviaExt.q("PIStyles.json")), entries);
                                };

                // The continuation runs only on cancellation or failure, so a superseded write ends
                // quietly and a failed one is logged.
                System.Threading.Tasks.Task.Factory.StartNew(action, styles, token)
                      .ContinueWith(x => { if (x.IsFaulted) logger.Error(x.Exception); }
                                   , System.Threading.Tasks.TaskContinuationOptions.NotOnRanToCompletion);

                return styles;
            }
            catch (Exception e)
            {
                return new Failure(e.Message);
            }

        };

        /// <summary>
        /// Rebuilds the map keyed by each definition's Id. If Ids repeat, AddOrUpdate keeps the
        /// later entry, so a definition A with Id 1 followed by a definition B with Id 1 gives {1:
        /// B}. An empty array gives an empty map.
        /// </summary>
        private static readonly Func<string, Either<Failure, Map<StyleId, StyleDefinition>>> readStyles = filepath =>
        {
            try
            {
                var st = File
                         .ReadAllText(Path.Combine(filepath, TriviaExt.q("PIStyles.json")))
                         .Apply(x => JsonConvert.DeserializeObject<StyleDefinition[]>(x)
                                                .Aggregate(Map<StyleId, StyleDefinition>.Empty, (m, s) => m.AddOrUpdate(s.Id, s)));

                return st;
            }
            catch (Exception e)
            {
                return new Failure(e.Message);
            }
        };

        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(StyleEventFileRepository));

        /// <summary>
        /// Writes styles and then events. The Either results are not inspected, so a failed write
        /// does not stop the constructor.
        /// </summary>
        public StyleEventFileRepository(string filepath, int delay, StyleCache cache) : this(filepath, delay)
        {
            logger.TraceEnter(TriviaExt.q("-505974785"), null, new[]{TriviaExt.q("-505975290"), TriviaExt.q("-505975273"), TriviaExt.q("-505974805")}, filepath, delay, cache);
            // This timestamp and the one taken on leaving let TraceLeave report the elapsed time.
            var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                writeStyles(filepath, cache.Styles);
                writeEvents(filepath, cache.EventLog);
            }
            catch (Exception e)
            {
                logger.TraceLeave(TriviaExt.q("-505974785"), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[]{TriviaExt.q("-505985860")}, e);
                // The exception is rethrown after tracing, so the caller still receives it.
                throw;
            }
            logger.TraceLeave(TriviaExt.q("-505974785"), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Chains with a delay of 500; the body only traces.
        /// </summary>
        public StyleEventFileRepository(string filepath) : this(filepath, 500)
        {
            logger.TraceEnter(TriviaExt.q("-505974824"), null, new string[]{TriviaExt.q("-505975290")}, filepath);
            var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
            }
            catch (Exception e)
            {
                logger.TraceLeave(TriviaExt.q("-505974824"), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[]{TriviaExt.q("-505985860")}, e);
                throw;
            }
            logger.TraceLeave(TriviaExt.q("-505974824"), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Each event goes to JSON, then UTF-8 bytes, then Base64. Base64 contains no line breaks,
        /// so each event stays on a single line for ReadAllLines.
        /// </summary>
        private static string Serialise(StyleEvent evt) =>
            evt
                .Apply(JsonConvert.SerializeObject)
                .Apply(Encoding.UTF8.GetBytes)
                .Apply(Convert.ToBase64String);

        /// <summary>
        /// Inserts one string just before the last occurrence of another. If that second string is
        /// missing, LastIndexOf returns -1 and Insert throws.
        /// </summary>
        private static string GetBackupFile(string file) =>
            file.Insert(file.LastIndexOf(TriviaExt.q("-505974933")), TriviaExt.q("-505974941"));

        /// <summary>
        /// Deletes the file named by GetBackupFile(filepath), not filepath itself. Any exception,
        /// including one from GetBackupFile, becomes a Failure.
        /// </summary>
        private static Either<Failure, Unit> DeleteStyles(string filepath)
        {
            try
            {
                File.Delete(GetBackupFile(filepath));

                return Unit.Default;
            }
            catch (Exception e)
            {
                return new Failure(e.Message);
            }
        }
    }
}
