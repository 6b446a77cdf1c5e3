/*
 * Applies style events to a StyleCache and answers queries against it. The event path runs from
 * the sequence Process, to the single-event Process that picks a processor, to the overload that
 * removes, adds or replaces a style. Each successful change goes through With, setting the Styles
 * map and appending the event to EventLog, and is returned as Right; a rule broken yields a
 * Failure as Left. The queries find a style by id or by checksum and list style ids, collapsing
 * the editions that share a name to the highest one unless hidden styles are requested.
 */
using TorvoTor.DataTypes;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using TorvoTor.PerfectIt.Styles.DataTypes;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.Utilities;
using LanguageExt;
using System.Collections.Generic;
using System.Linq;
using TracerAttributes;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles
{
    public static partial class StyleCacheExtensions
    {
        public static Failure StyleAlreadyExists(StyleEvent evt, StyleId styleId)
        {
            // The message starts with the event's id, so the event that failed can be found within
            // a longer sequence.
            var result = Failure.New($"{StyleEventHelpers.GetEventId(evt)} tried to add {styleId} but a style with that Id already exists in the cache.");
            return result;
        }

        public static Failure StyleDoesNotExist(StyleEvent evt, StyleId styleId)
        {
            var result = Failure.New($"{StyleEventHelpers.GetEventId(evt)} tried to remove {styleId} but a style with that Id doesn't exist in the cache.");
            return result;
        }

        /// <summary>
        /// Acts as a sequence of state changes on a StyleCache.  The StyleCache is passed into the first event,
        /// and the resultant StyleCache is then passed into the next event.  The final StyleCache is returned as the result.
        /// </summary>
        [NoReturnTrace]
        public static Either<Failure, StyleCache> Process([NoTrace] this StyleCache cache, Seq<StyleEvent> styleEvents)
        {
            // The fold starts from Right(cache), so an empty sequence returns the cache as given.
            // Once a step yields Left, Bind skips every later event and the first Failure becomes
            // the result.
            var result = styleEvents.Fold(Right<Failure, StyleCache>(cache), (x, y) => x.Bind(z => z.Process(y)));
            return result;
        }

        /// <summary>
        /// Given a StyleEvent argument, this method will update the cache and return the updated cache as the result.
        /// If an error occurs then a Failure object will be returned instead of an updated cache.
        /// </summary>
        [NoReturnTrace]
        public static Either<Failure, StyleCache> Process([NoTrace] this StyleCache cache, StyleEvent styleEvent)
        {
            // The processor is chosen from the event alone; Apply then hands it to the
            // three-argument overload together with the cache and event.
            var result = StyleChecksumHelpers.GetStyleProcessor(styleEvent)
                .Apply(x => cache.Process(styleEvent, x));
            return result;
        }

        /// <summary>
        /// Runs the processor on the event's style as the cache holds it. A deleted style leaves
        /// the cache, a created one is added, and any other event's result replaces its style.
        /// </summary>
        [NoReturnTrace]
        public static Either<Failure, StyleCache> Process([NoTrace] this StyleCache cache, StyleEvent styleEvent, StyleEventBuilder.StyleEventProcessor processor)
        {
            var styleId = StyleEventHelpers.GetStyleId(styleEvent);
            // A deletion never runs the processor and fails with StyleDoesNotExist unless the id
            // is present. Other events give the processor the current style as an Option, None for
            // an id not yet cached, and its result goes to AddStyle for a creation, which rejects
            // a duplicate id, or to ReplaceStyle otherwise.
            var result = styleEvent is DeletedStyleEvent
                ? cache.GetStyle(styleId).Match(x => cache.RemoveStyle(styleEvent, styleId), () => Left<Failure, StyleCache>(StyleDoesNotExist(styleEvent, styleId)))
                : processor(styleEvent, cache.GetStyle(styleId)).Bind(x => styleEvent is CreatedStyleEvent ? cache.AddStyle(styleEvent, x) : cache.ReplaceStyle(styleEvent, x));
            return result;
        }

        [NoReturnTrace]
        public static Option<StyleDefinition> GetStyle([NoTrace] this StyleCache cache, StyleId id)
        {
            var result = cache.Styles.Find(id);
            return result;
        }

        [NoReturnTrace]
        public static Option<StyleDefinition> GetStyle([NoTrace] this StyleCache cache, StyleChecksum id)
        {
            var result = cache.GetStyle(id, StyleChecksumHelpers.BuiltInStyles);
            return result;
        }

        [NoReturnTrace]
        public static Option<StyleDefinition> GetStyle([NoTrace] this StyleCache cache, StyleChecksum id, [NoTrace] Map<StyleId, StyleBuildData> builtInStyles)
        {
            // A style matches on its own checksum or on any checksum that GetEquivalentChecksums
            // links to the requested one through the built-in styles; the first match in the map's
            // value order is returned.
            var result = cache.Styles
                  .Values
                  .Find(x => StyleChecksumHelpers.GetEquivalentChecksums(builtInStyles, id).Contains(x.Checksum) || x.Checksum == id);
            return result;
        }

        public static Lst<StyleId> GetAvailableStyles([NoTrace] this StyleCache cache, StyleLocks styleLock, bool showHiddenStyles = false)
        {
            // Styles are sorted by StyleDefinition's own ordering before being projected to ids,
            // so the id order follows that comparison.
            var result = cache
                .GetStyleIterator(showHiddenStyles)
                .Where(x => x.IsUnlockedByPerfectIt(styleLock))
                .OrderBy(x => x)
                .Select(x => x.Id)
                .Freeze();
            return result;
        }

        public static Lst<StyleId> GetUnavailableStyles([NoTrace] this StyleCache cache, StyleLocks styleLock, bool showHiddenStyles = false)
        {
            // This uses the same iterator and the negated unlock test, so for equal arguments this
            // list and GetAvailableStyles split the iterated styles between them.
            var result = cache
                .GetStyleIterator(showHiddenStyles)
                .Where(x => !x.IsUnlockedByPerfectIt(styleLock))
                .OrderBy(x => x)
                .Select(x => x.Id)
                .Freeze();
            return result;
        }

        [NoReturnTrace]
        private static IEnumerable<StyleDefinition> GetStyleIterator([NoTrace] this StyleCache cache, bool showHiddenStyles)
        {
            // Hidden styles are filtered out before grouping, so only visible editions compete.
            // For example, if a name has editions 1 and 2 and edition 2 is hidden, edition 1 is
            // kept; if neither is hidden, only edition 2 is kept.
            return showHiddenStyles
                ? cache.Styles.Values
                : cache.Styles
                    .Where(x => !x.GlobalSettings.GetHiddenStyle())
                    .GroupBy(x => x.Key.Name)
                    .Select(x => x.OrderByDescending(y => y.Key.Edition).First())
                    .Select(x => x.Value);
        }

        [NoReturnTrace]
        public static Lst<StyleId> GetBuiltInStyles([NoTrace] this StyleCache cache, bool showHiddenStyles = false)
        {
            // Here the flag only decides whether every built-in edition is listed or just the
            // highest edition of each name; the hidden setting itself is never checked in this
            // method.
            if (showHiddenStyles)
            {
                var builtInStyles = cache
                    .Styles
                    .Where(x => x.IsBuiltInStyle);
                var result = new Lst<StyleId>(builtInStyles
                    .Keys
                    .OrderBy(x => x));
                return result;
            }
            else
            {
                var result = new Lst<StyleId>(cache
                    .Styles
                    .Where(x => x.IsBuiltInStyle)
                    .GroupBy(x => x.Key.Name)
                    .Select(x => x.OrderByDescending(y => y.Key.Edition).First())
                    .Select(x => x.Key)
                    .OrderBy(x => x));
                return result;
            }
        }

        [NoReturnTrace]
        public static Either<Failure, StyleCache> AddStyle([NoTrace] this StyleCache cache, StyleEvent evt, [NoTrace] StyleDefinition style)
        {
            // On a duplicate id the cache is left as it was and the event is not logged.
            var result = cache.Styles.ContainsKey(style.Id)
                            ? (Either<Failure, StyleCache>)Left(StyleAlreadyExists(evt, style.Id))
                            : cache
                                .With(Styles: cache.Styles.Add(style.Id, style), EventLog: cache.EventLog.Add(evt));
            return result;
        }

        [NoReturnTrace]
        public static Either<Failure, StyleCache> RemoveStyle([NoTrace] this StyleCache cache, StyleEvent evt, StyleId styleId)
        {
            // No existence check is made here; Process checks for the style before a deletion
            // reaches this method.
            var result = (Either<Failure, StyleCache>)cache
                                                        .With(Styles: cache.Styles.Remove(styleId), EventLog: cache.EventLog.Add(evt));
            return result;
        }

        [NoReturnTrace]
        public static Either<Failure, StyleCache> ReplaceStyle([NoTrace] this StyleCache cache, StyleEvent evt, [NoTrace] StyleDefinition style)
        {
            // The old entry is removed under the event's style id and the new one added under the
            // processed style's id, so if the processor changes the id the entry moves to the new
            // key.
            var styles = cache.Styles.Remove(StyleEventHelpers.GetStyleId(evt));
            var result = (Either<Failure, StyleCache>)cache
                                                        .With(Styles: styles.Add(style.Id, style), EventLog: cache.EventLog.Add(evt));
            return result;
        }

        [NoReturnTrace]
        public static Either<Failure, StyleCache> UpdateStyle([NoTrace] this StyleCache cache, StyleEvent evt, [NoTrace] StyleDefinition style)
        {
            // Unlike ReplaceStyle, both the lookup and the SetItem use the style's own id, and a
            // missing id gives StyleDoesNotExist instead of adding the style.
            var styleToRemove = cache.Styles.Find(style.Id);
            var result = styleToRemove
                .Match(
                    x => (Either<Failure, StyleCache>)cache
                            .With(Styles: cache.Styles.SetItem(style.Id, style), EventLog: cache.EventLog.Add(evt)),
                    () => Left<Failure, StyleCache>(StyleDoesNotExist(evt, style.Id)));
            return result;
        }
    }
}
