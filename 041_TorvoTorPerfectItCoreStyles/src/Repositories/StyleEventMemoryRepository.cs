/*
 * Keeps the event log and the style map in static fields, so every instance in the process shares
 * one store and the last save from any instance wins. The read and save delegates only return or
 * replace these fields, so they never produce a Failure.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Styles.Repositories
{
    using System;
    using TorvoTor.DataTypes;

    public partial class StyleEventMemoryRepository : StyleEventRepository
    {
        private static Seq<StyleEvent> eventLog;

        private static Map<StyleId, StyleDefinition> styles;

        private static readonly Func<Either<Failure, Seq<StyleEvent>>> readAllEvents = () => eventLog;
        private static readonly Func<Either<Failure, Map<StyleId, StyleDefinition>>> readAllStyles = () => styles;

        private static readonly Func<Seq<StyleEvent>, Either<Failure, Seq<StyleEvent>>> saveEvents = events =>
            {
                eventLog = events;

                return events;
            };

        private static readonly Func<Map<StyleId, StyleDefinition>, Either<Failure, Map<StyleId, StyleDefinition>>> saveStyles = sm =>
            {
                styles = sm;

                return sm;
            };

        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(StyleEventMemoryRepository));

        /// <summary>
        /// Clears only the styles and keeps the event log. GetStyles then sees an empty map and
        /// falls back to the default cache's styles.
        /// </summary>
        private static Either<Failure, Unit> DeleteStyles()
        {
            styles = Map<StyleId, StyleDefinition>.Empty;

            return Unit.Default;
        }

        /// <summary>
        /// Appends a created-style event and then adds the style. LanguageExt's Map.Add throws on
        /// an existing Id, and by then the event has already been appended.
        /// </summary>
        public void Add(StyleDefinition style)
        {
            logger.TraceEnter(TriviaExt.q("-505974985"), null, new[]{TriviaExt.q("-505975210")}, style);
            var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                eventLog = eventLog.Add(StyleEventCon.CreatedStyleEvent(style));
                styles = styles.Add(style.Id, style);
            }
            catch (Exception e)
            {
                logger.TraceLeave(TriviaExt.q("-505974985"), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[]{TriviaExt.q("-505985860")}, e);
                throw;
            }
            logger.TraceLeave(TriviaExt.q("-505974985"), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
        }
    }
}
