/*
 * Keeps an immutable style cache up to date by applying style events and answers queries on it.
 * Process folds a sequence of events. For each event, a processor chosen from that event returns
 * either a new cache or a Failure. The add, remove, replace and update methods each return a
 * changed copy that also has the event appended to its event log. Lookups find a style by id or by
 * checksum, and list ids with or without hidden entries. Every method runs inside a trace scope of
 * the shared logger.
 */
using LanguageExt;
using LanguageExt.ClassInstances.Const;
using LanguageExt.ClassInstances;
using System;
using System.Linq;
using System.Collections.Generic;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using TorvoTor.PerfectIt.Core.Styles.Helpers;
using TorvoTor.PerfectIt.Core.Styles.DataTypes;
using static LanguageExt.Prelude;
using StyleChecksum = TorvoTor.PerfectIt.DataTypes.Styles.StyleChecksum;
using StyleDefinition = TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition;
using StyleId = TorvoTor.PerfectIt.DataTypes.Styles.StyleId;

namespace TorvoTor.PerfectIt.Core.Styles
{
    /// <summary>
    /// Holds no state of its own apart from the logger, so every result is a new StyleCache value
    /// and the input cache is left unchanged.
    /// </summary>
    public static class StyleCacheExtensions
    {
        /// <summary>
        /// Shared by all methods to open a trace scope around each call, with the arguments passed
        /// as name and value pairs.
        /// </summary>
        static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(StyleCacheExtensions));

        #region Failures

        /// <summary>
        /// Builds the failure that AddStyle returns when the id is already taken, with the message
        /// prefixed by the event's id.
        /// </summary>
        public static Failure StyleAlreadyExists(StyleEvent evt, StyleId styleId)
        {
            using (log.AsTrace("event", evt, "styleId", styleId)) { 
                Failure fail = new Failure($"{StyleEventHelpers.GetEventId(evt)}: Style {styleId} already exists");
                return fail;
            }
        }

        /// <summary>
        /// Builds the failure that UpdateStyle returns when there is no style with the given id.
        /// </summary>
        public static Failure StyleDoesNotExist(StyleEvent evt, StyleId styleId)
        {
            using (log.AsTrace("event", evt, "styleId", styleId)) { 
                Failure fail = new Failure($"{StyleEventHelpers.GetEventId(evt)}: Style {styleId} does not exist");
                return fail;
            }
        }

        #endregion

        #region StyleCache

        /// <summary>
        /// Starts from Right(cache) and binds each event in order, so a Left stops the chain. With
        /// three events where the second fails, the result is that failure and the third event is
        /// never applied.
        /// </summary>
        public static Either<Failure, StyleCache> Process(this StyleCache cache, Seq<StyleEvent> styleEvents)
        {
            using (log.AsTrace("cache", cache, "styleEvents", styleEvents)) { 
                //make sure the events are folded correctly
                return styleEvents.Fold(Right<Failure, StyleCache>(cache), (state, evt) => state.Bind(s => s.Process(evt)));
            }
        }

        /// <summary>
        /// Asks the event for its processor, a function of cache and event, and applies it to this
        /// cache. Whether the result is a new cache or a Failure is decided by that processor.
        /// </summary>
        public static Either<Failure, StyleCache> Process(this StyleCache cache, StyleEvent styleEvent)
        {
            using (log.AsTrace("cache", cache, "styleEvent", styleEvent)) { 
                //build processor for the event
                return styleEvent.GetStyleProcessor()
                    .Apply(processor => processor(cache, styleEvent));
            }
        }

        #endregion

        #region StyleDefinition

        /// <summary>
        /// Retrieve the current version of an style
        /// </summary>
        public static Option<StyleDefinition> GetStyle(this StyleCache cache, StyleId id)
        {
            // Lookup by key, so the result is None when the id is absent.
            using (log.AsTrace("cache", cache, "id", id)) { 
                return cache.Styles.Find(id); //get the current version of the id
            }
        }

        /// <summary>
        /// Retrieve the style with the style checksum
        /// </summary>
        /// <remarks>
        /// If this is a revision to a current built in style, the checksum will be different
        /// </remarks>
        public static Option<StyleDefinition> GetStyle(this StyleCache cache, StyleChecksum id)
        {
            using (log.AsTrace("cache", cache, "id", id)) { 
                // Passes the built-in style table through to the three-argument overload.
                return GetStyle(cache, id, StyleChecksumHelpers.BuiltInStyles);
            }
        }

        /// <summary>
        /// Retrieve the style with the style checksum
        /// </summary>
        /// <remarks>
        /// Generally this cache can be used which has a checksumn for all the current version of the styles
        /// But if this is a revision to a built-in style, the user may want to get the style that was built in
        /// </remarks>
        public static Option<StyleDefinition> GetStyle(this StyleCache cache, StyleChecksum id, Map<StyleId, StyleBuildData> builtInStyles)
        {
            // Scans every style in the cache and returns the first one whose checksum equals id,
            // or None if none matches. The match is made only against the styles in the cache.
            using (log.AsTrace("cache", cache, "id", id, "builtInStyles", builtInStyles)) { 
                return cache.Styles.Values.Find(s => s.Checksum == id);
            }
        }

        #endregion

        #region Styles

        /// <summary>
        /// Get a list of the available style Ids
        /// </summary>
        public static Lst<StyleId> GetAvailableStyles(this StyleCache cache, Boolean showHiddenStyles = false)
        {
            using (log.AsTrace("cache", cache, "showHiddenStyles", showHiddenStyles)) { 
                // Hidden entries are dropped, then entries are grouped by name and only the
                // highest version of each name is kept. Names A v1, A v2 and B v1 yield the ids of
                // A v2 and B v1, sorted by id.
                if(!showHiddenStyles)
                {
                    return new Lst<StyleId>(cache.Styles
                        .Where(s => !s.Hidden)
                        .GroupBy(s => s.Item2.Name)
                        .Select(s => s.OrderBy(i => i.Item2.Version).Last())
                        .Select(s => s.Item1)
                        .OrderBy(s => s));
                }
                else
                {
                    // With hidden styles included, every id is returned, so all versions of every
                    // name are listed.
                    return new Lst<StyleId>(cache.Styles
                        .Keys
                        .OrderBy(s => s));
                }
            }
        }

        /// <summary>
        /// Get a list of the available built-in style Ids
        /// </summary>
        public static Lst<StyleId> GetBuiltInStyles(this StyleCache cache, Boolean showHiddenStyles = false)
        {
            using (log.AsTrace("cache", cache, "showHiddenStyles", showHiddenStyles)) { 
                // Same as GetAvailableStyles, except that only entries marked Editable are
                // considered.
                if (!showHiddenStyles)
                {
                    return new Lst<StyleId>(cache.Styles
                        .Where(s => !s.Hidden && s.Editable)
                        .GroupBy(s => s.Item2.Name)
                        .Select(s => s.OrderBy(i => i.Item2.Version).Last())
                        .Select(s => s.Item1)
                        .OrderBy(s => s));
                }
                else
                {
                    // Every editable entry, with all of its versions, sorted by id.
                    return new Lst<StyleId>(cache.Styles
                        .Where(s => s.Editable)
                        .Keys
                        .OrderBy(s => s));
                }
            }
        }

        #endregion

        #region Style Events

        public static Either<Failure, StyleCache> AddStyle(this StyleCache cache, StyleEvent evt, StyleDefinition style)
        {
            using (log.AsTrace("cache", cache, "event", evt, "style", style)) { 
                // The key is checked first because Map.Add throws on a duplicate key. A duplicate
                // id becomes a Left instead of an exception.
                if (!cache.Styles.ContainsKey(style.Id))
                    return cache.With(
                        styles: cache.Styles.Add(style.Id, style),
                        eventLog: cache.EventLog.Add(evt));
                else
                    return Left<Failure, StyleCache>(StyleAlreadyExists(evt, style.Id));
            }
        }

        public static Either<Failure, StyleCache> RemoveStyle(this StyleCache cache, StyleEvent evt, StyleId styleId)
        {
            using (log.AsTrace("cache", cache, "event", evt, "styleId", styleId)) { 
                // Never fails. An absent id leaves the styles unchanged, but the event is still
                // logged.
                return cache.With(
                    styles: cache.Styles.Remove(styleId),
                    eventLog: cache.EventLog.Add(evt));
            }
        }

        public static Either<Failure, StyleCache> ReplaceStyle(this StyleCache cache, StyleEvent evt, StyleDefinition style)
        {
            using (log.AsTrace("cache", cache, "event", evt, "style", style)) { 
                // Removes the id named by the event and stores the style under its own id, so the
                // key can change. If style.Id is a different id that is already present, Map.Add
                // throws.
                return cache.With(
                    styles: cache.Styles.Remove(evt.GetStyleId()).Add(style.Id, style),
                    eventLog: cache.EventLog.Add(evt));
            }
        }

        public static Either<Failure, StyleCache> UpdateStyle(this StyleCache cache, StyleEvent evt, StyleDefinition style)
        {
            using (log.AsTrace("cache", cache, "event", evt, "style", style)) { 
                // Fails when the id is unknown. When it is known, the entry is removed before Add,
                // because Map.Add throws on an existing key.
                return cache.Styles.Find(style.Id)
                    .Match(
                        Some: _ => cache.With(
                            styles: cache.Styles.Remove(style.Id).Add(style.Id, style),
                            eventLog: cache.EventLog.Add(evt)),
                        None: () => Left<Failure, StyleCache>(StyleDoesNotExist(evt, style.Id)));
            }
        }

        #endregion
    }
}
