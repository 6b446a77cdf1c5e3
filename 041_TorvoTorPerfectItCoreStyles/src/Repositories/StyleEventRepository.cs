/*
 * Serves as the base for style repositories: a subclass supplies five delegates that read events,
 * read styles, save events, save styles and delete styles. The public methods chain these
 * delegates through Either, so the first Failure skips the remaining steps and is returned.
 * GetStyles reads events and then styles, SaveStyles writes events and then styles, and
 * RebuildCache clears the styles, reads back and saves again. Each public method traces entry and
 * exit, and any exception that escapes is traced and rethrown.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Styles.Repositories
{
    using System;
    using TorvoTor.DataTypes;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.DataTypes.Styles.Events;
    using LanguageExt;
    using static LanguageExt.Prelude;

    public abstract class StyleEventRepository : IStyleRepository
    {
        /// <summary>
        /// These delegates are the only storage access this class uses. They are set once, in the
        /// constructor.
        /// </summary>
        private readonly Func<Either<Failure, Seq<StyleEvent>>> readAllEvents;

        private readonly Func<Either<Failure, Map<StyleId, StyleDefinition>>> readAllStyles;

        private readonly Func<Seq<StyleEvent>, Either<Failure, Seq<StyleEvent>>> saveEvents;

        private readonly Func<Map<StyleId, StyleDefinition>, Either<Failure, Map<StyleId, StyleDefinition>>> saveStyles;

        private readonly Func<Either<Failure, Unit>> deleteStyles;

        protected StyleEventRepository(Func<Either<Failure, Seq<StyleEvent>>> readAllEvents
                                     , Func<Either<Failure, Map<StyleId, StyleDefinition>>> readAllStyles
                                     , Func<Seq<StyleEvent>, Either<Failure, Seq<StyleEvent>>> saveEvents
                                     , Func<Map<StyleId, StyleDefinition>, Either<Failure, Map<StyleId, StyleDefinition>>> saveStyles
                                     , Func<Either<Failure, Unit>> deleteStyles)
        {
            try
            {
                this.readAllEvents = readAllEvents;
                this.readAllStyles = readAllStyles;
                this.saveEvents = saveEvents;
                this.saveStyles = saveStyles;
                this.deleteStyles = deleteStyles;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(StyleEventRepository));

        public Either<Failure, StyleCache> GetStyles(StyleCache defaultCache)
        {
            logger.TraceEnter(TriviaExt.q("-505975575"), null, new[]{TriviaExt.q("-505975012")}, defaultCache);
            var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            Either<Failure, StyleCache> exp;
            try
            {
                // Map(x => x) leaves the events unchanged. Bind runs the styles read only when the
                // events read succeeded, so an events Failure is returned without reading styles.
                exp = readAllEvents().Map(x => x).Bind(events =>

                                                      {
                                                          try
                                                          {
                                                              // An empty stored map counts as no styles stored, so
                                                              // the defaults from defaultCache are used. Events
                                                              // always come from storage and never from
                                                              // defaultCache.
                                                              return readAllStyles().Map(styles => new StyleCache(events, styles.IsEmpty ? defaultCache.Styles : styles));
                                                          }
                                                          catch (Exception e)
                                                          {
                                                              return new Failure(e.Message);
                                                          }
                                                      });
            }
            catch (Exception e)
            {
                logger.TraceLeave(TriviaExt.q("-505975575"), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[]{TriviaExt.q("-505985860")}, e);
                throw;
            }
            logger.TraceLeave(TriviaExt.q("-505975575"), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, exp);
            return exp;
        }

        /// <summary>
        /// evt is passed only to the trace, so the caller must already have added it to
        /// cache.EventLog.
        /// </summary>
        public Either<Failure, StyleCache> SaveStyles(StyleEvent evt, StyleCache cache)
        {
            logger.TraceEnter(TriviaExt.q("-505975603"), null, new[]{TriviaExt.q("-505980527"), TriviaExt.q("-505974805")}, evt, cache);
            var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            Either<Failure, StyleCache> exp;
            try
            {
                // The save replaces the stored log, so the full log held by the cache is stored,
                // keeping the stored history in step with the returned cache.
                exp = SaveStyles(cache.EventLog, cache);
            }
            catch (Exception e)
            {
                logger.TraceLeave(TriviaExt.q("-505975603"), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[]{TriviaExt.q("-505985860")}, e);
                throw;
            }
            logger.TraceLeave(TriviaExt.q("-505975603"), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, exp);
            return exp;
        }

        public Either<Failure, StyleCache> SaveStyles(Seq<StyleEvent> evts, StyleCache cache)
        {
            logger.TraceEnter(TriviaExt.q("-505975623"), null, new[]{TriviaExt.q("-505975644"), TriviaExt.q("-505974805")}, evts, cache);
            var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            Either<Failure, StyleCache> exp;
            try
            {
                // Events are saved before styles. If the styles save fails, the events stay saved
                // and the Failure is returned. On success the result pairs cache.EventLog, not
                // evts, with the map the styles save returned.
                exp = saveEvents(evts)
                      .Bind(e => saveStyles(cache.Styles))
                      .Map(s => new StyleCache(cache.EventLog, s));
            }
            catch (Exception e)
            {
                logger.TraceLeave(TriviaExt.q("-505975623"), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[]{TriviaExt.q("-505985860")}, e);
                throw;
            }
            logger.TraceLeave(TriviaExt.q("-505975623"), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, exp);
            return exp;
        }

        /// <summary>
        /// After deleteStyles, GetStyles finds no stored styles and takes defaultCache.Styles, and
        /// then both are saved. For example, with stored events E1 to E3 and default styles D, the
        /// result is a cache holding E1 to E3 with D, and D is written back to storage.
        /// </summary>
        public Either<Failure, StyleCache> RebuildCache(StyleCache defaultCache)
        {
            logger.TraceEnter(TriviaExt.q("-505975659"), null, new[]{TriviaExt.q("-505975012")}, defaultCache);
            var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            Either<Failure, StyleCache> exp;
            try
            {
                exp = deleteStyles()
                      .Bind(x => GetStyles(defaultCache))
                      .Bind(cache => SaveStyles(cache.EventLog, cache));
            }
            catch (Exception e)
            {
                logger.TraceLeave(TriviaExt.q("-505975659"), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[]{TriviaExt.q("-505985860")}, e);
                throw;
            }
            logger.TraceLeave(TriviaExt.q("-505975659"), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, exp);
            return exp;
        }
    }
}
