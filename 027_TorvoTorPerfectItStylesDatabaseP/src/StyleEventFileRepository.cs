/*
 * Persists style-editing state to disk in two forms. The first is an event log holding one style
 * event per line, each serialised to JSON, encrypted with a shared key and Base64-encoded. The
 * second is a styles file holding the whole style map as one encrypted Base64 blob, at a path
 * derived from the event file path. Readers and writers return Either, turning any exception into
 * a Failure that carries its message. Style writes can be immediate or debounced through per-file
 * cancellation tokens guarded by a lock, while event writes append to the log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using TorvoTor.DataTypes;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt4.Styles;
using TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt4.Styles.Events;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.Styles.Repositories;
using LanguageExt;
using static LanguageExt.Prelude;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.Styles.Database.PerfectIt4
{
    public partial class StyleEventFileRepository : StyleEventRepository
    {
        /// <summary>
        /// Writes the cache's styles and events straight away, without the debounce; events are
        /// appended, so an existing log file keeps its earlier lines.
        /// </summary>
        public StyleEventFileRepository(string filepath, int delay, StyleCache cache) : this(filepath, delay)
        {
            SerialiseStyles(filepath, cache.Styles);
            SerialiseEvents(filepath, cache.EventLog);
        }

        public StyleEventFileRepository(string filepath) : this(filepath, 500)
        {
        }

        #region Event Methods

        /// <summary>
        /// The one key used by both the event and style encoders below; files written with one
        /// value cannot be decoded with another, since decryption uses the same value.
        /// </summary>
        private static readonly string _password = Deobfuscate.Password(0x54261e7f);
        private static readonly Func<string, Either<Failure, Seq<StyleEvent>>> _deserialiseEvents = DeserialiseEvents;
        private static readonly Func<string, Seq<StyleEvent>, Either<Failure, Seq<StyleEvent>>> _serialiseEvents = SerialiseEvents;

        /// <summary>
        /// Inverse of EventToString: Base64-decode, decrypt, parse the JSON into a DTO, then map it
        /// to the domain event. A malformed line throws, and DeserialiseEvents catches that.
        /// </summary>
        private static StyleEvent EventFromString(string s)
            => s.Apply(Convert.FromBase64String)
                .Apply(bytes => bytes.Apply(_password.Decrypt()))
                .Apply(JsonConvert.DeserializeObject<StyleEventDto>)
                .Apply(dto => dto.ToDomain());

        /// <summary>
        /// Produces one line of the log; Base64 keeps the encrypted bytes free of newlines, so
        /// AppendAllLines and ReadLines split entries correctly.
        /// </summary>
        private static string EventToString(StyleEvent @event)
            => @event
                .Apply(StyleEventDto.FromStyleEvent)
                .Apply(JsonConvert.SerializeObject)
                .Apply(_password.Encrypt())
                .Apply(Convert.ToBase64String);

        private static Either<Failure, Seq<StyleEvent>> DeserialiseEvents(string filepath)
        {
            try
            {
                // ReadLines is lazy, so ToArray forces the reading inside the try, and file and
                // decryption errors become a Failure here.
                return File.ReadLines(filepath).Map(EventFromString).ToArray().ToSeq(); // Triggers Exception if file doesn't exist.
            }
            catch (Exception e)
            {
                // One bad line fails the whole read; no partial event list is returned.
                return Failure.New(e.Message);
            }
        }

        private static Either<Failure, Seq<StyleEvent>> SerialiseEvents(string filepath, Seq<StyleEvent> events)
        {
            try
            {
                var serialisedEvents = events.Map(EventToString);
                // Appends one line per event and creates the file if it is absent.
                File.AppendAllLines(filepath, serialisedEvents);
                // Returns the input events so callers can chain on success.
                return events;
            }
            catch (Exception e)
            {
                return Failure.New(e.Message);
            }
        }

        #endregion

        #region Styles Methods

        /// <summary>
        /// The delegate types choose between the two SerialiseStyles overloads: three parameters
        /// bind the debounced write, two bind the immediate one.
        /// </summary>
        private static readonly Func<string, int, Map<StyleId, StyleDefinition>, Either<Failure, Map<StyleId, StyleDefinition>>> _serialiseStylesDelayed = SerialiseStyles;
        private static readonly Func<string, Map<StyleId, StyleDefinition>, Either<Failure, Map<StyleId, StyleDefinition>>> _serialiseStyles = SerialiseStyles;

        private static string OutputFilepath(string filepath)
        {
            // filepath must contain a directory separator; otherwise the index is -1, Insert
            // throws, and the calling methods return that as a Failure. For dir\events the result
            // is dir, then CachedStylesLocation, then \events.
            var lastSepIndex = filepath.LastIndexOf(Path.DirectorySeparatorChar);
            return filepath.Insert(lastSepIndex, StyleCache.CachedStylesLocation);
        }

        private static Either<Failure, Map<StyleId, StyleDefinition>> DeserialiseStyles(string filepath)
        {
            try
            {
                var styles = File
                    .ReadAllText(OutputFilepath(filepath))
                    .Apply(Deserialise);

                // An empty map is reported as a failure, so a file that decodes to no styles is
                // never accepted as a valid empty set.
                return styles.Count > 0
                    ? Right<Failure, Map<StyleId, StyleDefinition>>(styles)
                    : Failure.New("Styles file is invalid or in use.");
            }
            catch (Exception e)
            {
                return Failure.New(e.Message);
            }
        }

        /// <summary>
        /// Reduces the styles file to each style's lock setting; a read failure passes through
        /// unchanged.
        /// </summary>
        private static Either<Failure, Map<StyleId, StyleLocks>> DeserialiseStylesLockConfiguration(string filepath, bool allStyles)
            => DeserialiseStyles(filepath).Map(x => ApplyLocksToStyles(x, allStyles));

        /// <summary>
        /// Hidden styles are dropped unless allStyles is true; a style with no partner lock value
        /// maps to StyleLocks.NotSet.
        /// </summary>
        private static Map<StyleId, StyleLocks> ApplyLocksToStyles(Map<StyleId, StyleDefinition> styles, bool allStyles)
            => ((IEnumerable<(StyleId, StyleDefinition)>)styles
                    .Where(x => allStyles || !x.GlobalSettings.GetHiddenStyle()))
                .Map(x => (id: x.Item1, styleLock: x.Item2.GlobalSettings.GetPartnerStyleSettingValueAsStyleLock().IfNone(StyleLocks.NotSet)))
                .ToMap();

        /// <summary>
        /// The parameter holds the file's text, not a path. The trailing newline written by
        /// SerialiseStyles is whitespace, which Convert.FromBase64String skips. Each DTO value is
        /// then converted to its domain form.
        /// </summary>
        private static Map<StyleId, StyleDefinition> Deserialise(string path)
            => ((IEnumerable<(StyleId, StyleDefinitionDto)>)path
                    .Apply(Convert.FromBase64String)
                    .Apply(_password.Decrypt())
                    .Apply(JsonConvert.DeserializeObject<Map<StyleId, StyleDefinitionDto>>))
                .Map(x => (x.Item1, x.Item2.ToDomain()))
                .ToMap();

        private static Either<Failure, Map<StyleId, StyleDefinition>> SerialiseStyles(string filepath, Map<StyleId, StyleDefinition> styles)
        {
            // Mirror of Deserialise: converts each value to its DTO, then encodes the whole map as
            // JSON, encrypts it and applies Base64.
            static string Serialise(Map<StyleId, StyleDefinition> styles)
                => ((IEnumerable<(StyleId, StyleDefinition)>)styles)
                    .Map(x => (x.Item1, StyleDefinitionDto.FromDomain(x.Item2)))
                    .ToMap()
                    .Apply(m => JsonConvert.SerializeObject(m))
                    .Apply(_password.Encrypt())
                    .Apply(Convert.ToBase64String);

            try
            {
                var serialized = Serialise(styles);
                // Append is false, so any earlier file is overwritten and the file holds a single
                // snapshot; the using declaration flushes and closes the writer before returning.
                using var writer = new StreamWriter(OutputFilepath(filepath), false, System.Text.Encoding.UTF8, 65536);
                writer.WriteLine(serialized);
                return styles;
            }
            catch (Exception e)
            {
                return Failure.New(e.Message);
            }
        }

        #endregion

        #region Licenses Methods

        /// <summary>
        /// File.Delete does not throw when the file is already absent, so that case also returns
        /// Unit.
        /// </summary>
        private static Either<Failure, Unit> DeleteStylesFile(string filepath)
        {
            try
            {
                File.Delete(OutputFilepath(filepath));
                return Unit.Default;
            }
            catch (Exception e)
            {
                return Failure.New(e.Message);
            }
        }

        #endregion

        #region SerialiseStyles

        /// <summary>
        /// Holds the most recently scheduled delayed write; pending writes are tracked per file in
        /// serialiseCancellationTokens.
        /// </summary>
        private static CancellationTokenSource serialiseCancellationToken;

        private static readonly Dictionary<string, CancellationTokenSource> serialiseCancellationTokens = new Dictionary<string, CancellationTokenSource>();
        private static readonly object serialiseLock = new object();
        private static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(StyleEventFileRepository));

        /// <summary>
        /// Debounces style saves: each call cancels the pending write for the same file and schedules
        /// a new one, so only the last call within the delay is written. With a delay of 500, calls at 0, 200 and
        /// 400 ms produce one write at about 900 ms.
        /// </summary>
        private static Either<Failure, Map<StyleId, StyleDefinition>> SerialiseStyles(string filepath, int delay, Map<StyleId, StyleDefinition> styles)
        {
            // These copies are captured by the continuation below, which runs after this method
            // has returned.
            var filepathCopy = filepath;
            var stylesCopy = styles;

            CancellationToken token;
            // A null path maps to the empty-string entry, because Dictionary keys cannot be null.
            var key = filepath ?? string.Empty;
            // The lock makes cancel-and-replace atomic, so two concurrent calls for the same file
            // cannot both leave a live pending write.
            lock (serialiseLock)
            {
                if (serialiseCancellationTokens.TryGetValue(key, out var pending) && !pending.IsCancellationRequested)
                {
                    pending.Cancel();
                }

                serialiseCancellationToken = new CancellationTokenSource();
                serialiseCancellationTokens[key] = serialiseCancellationToken;
                token = serialiseCancellationToken.Token;
            }

            // The continuation runs once the delay ends or the token is cancelled.
            System.Threading.Tasks.Task.Delay(delay, token).ContinueWith(_ =>
            {
                // A cancelled delay means a newer call for this file replaced this one, so nothing
                // is written.
                if (_.IsCanceled || _.IsFaulted)
                {
                    return;
                }

                // The caller already has its result, so a failure of the delayed write is logged.
                _serialiseStyles(filepathCopy, stylesCopy).IfLeft(failure => logger.Error(failure.Message));
            });

            // Returns the input styles at once; this success says nothing about the later write.
            return styles;
        }

        #endregion
    }
}
