/*
 * Keeps styles in memory as two fields: a sequence of style events and a map of style definitions
 * keyed by id. Both are immutable LanguageExt collections, so each change assigns a new collection
 * to the field. Add records a creation event and inserts the definition. SaveStyles appends events
 * and replaces the map with the styles of the given cache. GetStyles builds a StyleCache from
 * these fields, and RebuildCache empties the map first so the cache is rebuilt from the events
 * alone. Every public member traces entry, exit and elapsed time, and it logs an exception before
 * rethrowing it.
 */
using System;  
using System.Diagnostics;  
using System.Linq;  
using TorvoTor.DataTypes;  
using TorvoTor.Licensing.DataTypes;  
using TorvoTor.Logging.NLog.Tracer.Adapters;  

using TorvoTor.PerfectIt.DataTypes.Styles;  
using TorvoTor.PerfectIt.DataTypes.Styles.Events;  
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;  
using LanguageExt;  
using System.Collections.Generic;

namespace TorvoTor.PerfectIt.Styles.Repositories  
{  
    public class StyleEventMemoryRepository : IStyleRepository  
    {  
        /// <summary>
        /// Static, so one logger is shared by all instances.
        /// </summary>
        private static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(StyleEventMemoryRepository));  

        /// <summary>
        /// Stores the caller's collections as the starting state; later changes assign new
        /// collections rather than altering the ones passed in.
        /// </summary>
        public StyleEventMemoryRepository(Seq<StyleEvent> events, Map<StyleId, StyleDefinition> styles)  
        {  
            var method = ResourceStringDecoder.GetString(-570886890);
            var names = new string[] { "events", "styles" };
            var values = new object[] { events, styles };
            Log.TraceEnter(method, null, names, values);  

            // The raw start tick is passed with the end tick to TraceLeave, which receives both
            // values.
            var sw = Stopwatch.GetTimestamp();  
            try  
            {  
                _events = events;  
                _styles = styles;  
            }  
            catch (Exception ex)  
            {  
                // The exception is logged under the name "err", and the bare throw keeps its
                // original stack trace.
                Log.TraceLeave(method, null, sw, Stopwatch.GetTimestamp(), new string[] { "err" }, new object[] { ex });  
                throw;  
            }  
            Log.TraceLeave(method, null, sw, Stopwatch.GetTimestamp(), null, null);  
        }  

        private Seq<StyleEvent> _events;  
        private Map<StyleId, StyleDefinition> _styles;  

        /// <summary>
        /// Appends the whole batch after the stored events but returns only the batch, converted
        /// implicitly to Right. For example, with stored [a] and x = [b, c] the field becomes [a,
        /// b, c] and the result is [b, c].
        /// </summary>
        private Either<Failure, Seq<StyleEvent>> AddEvents(Seq<StyleEvent> x)  
        {  
            _events = _events.Append(x);  
            return x;  
        }  

        /// <summary>
        /// Replaces the map wholesale with no merge and always returns Right with the new map.
        /// </summary>
        private Either<Failure, Map<StyleId, StyleDefinition>> SetStyles(Map<StyleId, StyleDefinition> x)  
        {  
            _styles = x;  
            return _styles;  
        }  

        public void Add(StyleDefinition style)  
        {  
            var method = ResourceStringDecoder.GetString(-570886872);
            var names = new string[] { "style" };
            var values = new object[] { style };
            Log.TraceEnter(method, null, names, values);  

            var sw = Stopwatch.GetTimestamp();  
            try  
            {  
                // The creation event is recorded before the definition is inserted. Map.Add throws
                // when style.Id is already a key.
                _events = _events.Add(StyleEventCon.CreatedStyleEvent(style));  
                _styles = _styles.Add(style.Id, style);  
            }  
            catch (Exception ex)  
            {  
                Log.TraceLeave(method, null, sw, Stopwatch.GetTimestamp(), new string[] { "err" }, new object[] { ex });  
                throw;  
            }  
            Log.TraceLeave(method, null, sw, Stopwatch.GetTimestamp(), null, null);  
        }  

        public Either<Failure, Map<StyleId, StyleLocks>> GetStyleSummary(bool showHidden)  
        {  
            var method = ResourceStringDecoder.GetString(-570887460);
            var names = new string[] { "showHidden" };
            var values = new object[] { showHidden };
            Log.TraceEnter(method, null, names, values);  

            var sw = Stopwatch.GetTimestamp();  
            Either<Failure, Map<StyleId, StyleLocks>> result;
            try  
            {  
                // When showHidden is true every style passes the filter; otherwise styles whose
                // hidden setting is set are dropped.
                IEnumerable<(StyleId, StyleDefinition)> visible = _styles  
                    .Where(x => showHidden || !x.GlobalSettings.GetHiddenStyle());
                // Each visible style maps to its partner lock setting, or to StyleLocks.None when
                // it has none. With two styles, one hidden and one without a partner setting,
                // passing false yields one entry holding None.
                result = visible
                    .Map(x => (x.Item1, 
                        x.Item2.GlobalSettings.GetPartnerStyleSettingValueAsStyleLock()  
                            .IfNone(StyleLocks.None)))  
                    .ToMap();  
            }  
            catch (Exception ex)  
            {  
                Log.TraceLeave(method, null, sw, Stopwatch.GetTimestamp(), new string[] { "err" }, new object[] { ex });  
                throw;  
            }  
            Log.TraceLeave(method, null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });  
            return result;
        }  

        public Either<Failure, StyleCache> GetStyles(StyleCache defaultCache)  
        {  
            var method = ResourceStringDecoder.GetString(-570887538);
            var names = new string[] { "defaultCache" };
            var values = new object[] { defaultCache };
            Log.TraceEnter(method, null, names, values);  

            var sw = Stopwatch.GetTimestamp();  
            Either<Failure, StyleCache> result;
            try  
            {  
                // An empty map means there are no stored definitions, so all stored events are
                // replayed onto the supplied default cache. Otherwise a cache is built from the
                // stored map plus the events. For example, a repository created with an empty map
                // and three events returns defaultCache.Process of those three events.
                result = _styles.IsEmpty ? defaultCache.Process(_events) : StyleCache.New(_styles, _events);  
            }  
            catch (Exception ex)  
            {  
                Log.TraceLeave(method, null, sw, Stopwatch.GetTimestamp(), new string[] { "err" }, new object[] { ex });  
                throw;  
            }  
            Log.TraceLeave(method, null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });  
            return result;
        }  

        public Either<Failure, StyleCache> SaveStyles(StyleEvent evt, StyleCache cache)  
        {  
            var method = ResourceStringDecoder.GetString(-570887518);
            var names = new string[] { "evt", "cache" };
            var values = new object[] { evt, cache };
            Log.TraceEnter(method, null, names, values);  

            var sw = Stopwatch.GetTimestamp();  
            Either<Failure, StyleCache> result;
            try  
            {  
                // Wraps the single event in a one-element Seq and delegates, so it behaves exactly
                // like the batch overload.
                result = SaveStyles(new Seq<StyleEvent>(new StyleEvent[] { evt }), cache);  
            }  
            catch (Exception ex)  
            {  
                Log.TraceLeave(method, null, sw, Stopwatch.GetTimestamp(), new string[] { "err" }, new object[] { ex });  
                throw;  
            }  
            Log.TraceLeave(method, null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });  
            return result;
        }  

        public Either<Failure, StyleCache> SaveStyles(Seq<StyleEvent> evts, StyleCache cache)  
        {  
            var method = ResourceStringDecoder.GetString(-570887586);
            var names = new string[] { "evts", "cache" };
            var values = new object[] { evts, cache };
            Log.TraceEnter(method, null, names, values);  

            var sw = Stopwatch.GetTimestamp();  
            Either<Failure, StyleCache> result;
            try  
            {  
                // First appends the events, then replaces the map with cache.Styles, then returns
                // the caller's cache unchanged. Each Bind runs only on Right, and both helpers
                // return Right here.
                result = AddEvents(evts)  
                    .Bind(_ => SetStyles(cache.Styles))  
                    .Map(_ => cache);  
            }  
            catch (Exception ex)  
            {  
                Log.TraceLeave(method, null, sw, Stopwatch.GetTimestamp(), new string[] { "err" }, new object[] { ex });  
                throw;  
            }  
            Log.TraceLeave(method, null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });  
            return result;
        }  

        public Either<Failure, StyleCache> RebuildCache(StyleCache defaultCache)  
        {  
            var method = ResourceStringDecoder.GetString(-570887558);
            var names = new string[] { "defaultCache" };
            var values = new object[] { defaultCache };
            Log.TraceEnter(method, null, names, values);  

            var sw = Stopwatch.GetTimestamp();  
            Either<Failure, StyleCache> result;
            try  
            {  
                // Clearing first forces GetStyles into its replay branch. The replayed styles are
                // then stored so that later GetStyles calls use the map. If GetStyles returns
                // Left, the map stays empty.
                result = ClearStyles()  
                    .Bind(_ => GetStyles(defaultCache))  
                    .Bind(x => SetStyles(x.Styles)  
                        .Map(_ => x));  
            }  
            catch (Exception ex)  
            {  
                Log.TraceLeave(method, null, sw, Stopwatch.GetTimestamp(), new string[] { "err" }, new object[] { ex });  
                throw;  
            }  
            Log.TraceLeave(method, null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });  
            return result;
        }  

        /// <summary>
        /// Always succeeds; it empties only the map and leaves the event history untouched.
        /// </summary>
        private Either<Failure, Unit> ClearStyles()  
        {  
            _styles = Map<StyleId, StyleDefinition>.Empty;  
            return Unit.Default;  
        }  
    }  
}  
