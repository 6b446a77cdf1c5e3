/*
 * Serves style data for the application by passing every read, write and delete to six storage
 * functions that a subclass hands to the constructor. Each public method chains these functions as
 * Either results, so the first Failure ends the chain and is what the caller receives. Reads build
 * a StyleCache from the stored style map with an empty event sequence. Saves write the events
 * first and then the cache's style map. A rebuild replays the stored events to produce fresh
 * styles.
 */
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using LanguageExt;
using static LanguageExt.Prelude;
using TorvoTor.DataTypes;
using TorvoTor.Licensing.DataTypes;
using TracerAttributes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System;

namespace TorvoTor.PerfectIt.Styles.Repositories
{
    public abstract class StyleEventRepository : IStyleRepository
    {
        private readonly Func<Either<Failure, Seq<StyleEvent>>> _readAllEvents;
        private readonly Func<Either<Failure, Map<StyleId, StyleDefinition>>> _readAllStyles;
        private readonly Func<bool, Either<Failure, Map<StyleId, StyleLocks>>> _readStyleSummary;
        private readonly Func<Seq<StyleEvent>, Either<Failure, Seq<StyleEvent>>> _saveEvents;
        private readonly Func<Map<StyleId, StyleDefinition>, Either<Failure, Map<StyleId, StyleDefinition>>> _saveStyles;
        private readonly Func<Either<Failure, Unit>> _deleteStyles;
       
        protected StyleEventRepository(
            Func<Either<Failure, Seq<StyleEvent>>> readAllEvents,
            Func<Either<Failure, Map<StyleId, StyleDefinition>>> readAllStyles,
            Func<bool, Either<Failure, Map<StyleId, StyleLocks>>> readStyleSummary,
            Func<Seq<StyleEvent>, Either<Failure, Seq<StyleEvent>>> saveEvents,
            Func<Map<StyleId, StyleDefinition>, Either<Failure, Map<StyleId, StyleDefinition>>> saveStyles,
            Func<Either<Failure, Unit>> deleteStyles)
        {
            try
            {
                _readAllEvents = readAllEvents;
                _readAllStyles = readAllStyles;
                _readStyleSummary = readStyleSummary;
                _saveEvents = saveEvents;
                _saveStyles = saveStyles;
                _deleteStyles = deleteStyles;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(StyleEventRepository));
        /// <summary>
        /// The showHidden flag goes unchanged to the summary function, so any filtering of hidden
        /// styles depends on that function.
        /// </summary>
        public Either<Failure, Map<StyleId, StyleLocks>> GetStyleSummary(bool showHidden)
        {
            return _readStyleSummary(showHidden);
        }

        [NoReturnTrace]
        public Either<Failure, StyleCache> GetStyles([NoTrace] StyleCache defaultCache)
        {
            return _readAllStyles().Match<Either<Failure, StyleCache>>(
                styles => new StyleCache(styles, LanguageExt.Seq<StyleEvent>.Empty),
                failure => failure, null);
        }

        [NoReturnTrace]
        public Either<Failure, StyleCache> SaveStyles(StyleEvent evt, [NoTrace] StyleCache cache)
        {
            // Wraps the single event in a one-element Seq so both overloads share the same save
            // path.
            return SaveStyles(new Seq<StyleEvent>(new[] { evt }), cache);
        }

        [NoReturnTrace]
        public Either<Failure, StyleCache> SaveStyles(Seq<StyleEvent> evts, [NoTrace] StyleCache cache)
        {
            // Events are written before styles, and the styles are only written if the event save
            // succeeds. If the style save then fails, nothing here undoes the event save. On
            // success the caller gets back the same cache it passed in, not the values the save
            // functions returned.
            return _saveEvents(evts)
                 .Bind(x => _saveStyles(cache.Styles))
                 .Map(x => cache);
        }
        [NoReturnTrace]
        public Either<Failure, StyleCache> RebuildCache([NoTrace] StyleCache defaultCache)
        {
            // Deleting the stored styles comes first; the styles are then rebuilt by replaying the
            // stored events over defaultCache, and saved. If the delete fails, nothing is read or
            // saved, and that failure is returned.
            return _deleteStyles()
                  .Bind(x => _readAllEvents())
                  .Bind(defaultCache.Process)
                  .Bind(x => _saveStyles(x.Styles)
                    .Map(styles => x));
        }
    }
}
