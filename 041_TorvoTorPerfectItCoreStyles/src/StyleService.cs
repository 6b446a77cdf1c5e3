/*
 * Keeps a style cache in memory, answers style lookups from it, and applies style commands that
 * produce events and a replacement cache. The constructor loads the StyleCache field from the
 * repository and falls back to the supplied default cache. Every read, whether available or
 * built-in styles, a lookup by id or checksum, or per-check results and rules, goes through that
 * field, so later reads see any replacement. Writes run commands through StyleCommandBuilder;
 * SaveCacheToRepository then swaps the field and passes the events and new cache to the
 * repository. In a batch, the first failing command stops the run and nothing is saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.DataTypes;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.Styles.DataTypes;
using TorvoTor.PerfectIt.Core.Styles.Helpers;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using LanguageExt;

using static LanguageExt.Prelude;
using StyleChecksum = TorvoTor.PerfectIt.DataTypes.Styles.StyleChecksum;
using StyleDefinition = TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition;
using StyleId = TorvoTor.PerfectIt.DataTypes.Styles.StyleId;
using StyleRules = TorvoTor.PerfectIt.DataTypes.Styles.StyleRules;

namespace TorvoTor.PerfectIt.Core.Styles
{
    public partial class StyleService : IStyleService
    {
        /// <summary>
        /// Current in-memory cache that all lookups read. It is not readonly because
        /// SaveCacheToRepository and RebuildCache replace it with the cache produced by a write or
        /// rebuild.
        /// </summary>
        private TorvoTor.PerfectIt.DataTypes.Styles.StyleCache StyleCache;
        private readonly IStyleRepository _repository;

        public StyleService(IStyleRepository repository, TorvoTor.PerfectIt.DataTypes.Styles.StyleCache defaultCache)
        {
            // Same tracing pattern as the public methods: log the arguments, time the call, log
            // either the exception or the result, and rethrow with "throw;" so the original stack
            // trace is kept.
            Helper.Log.TraceEnter(nameof(repository), repository, nameof(defaultCache), defaultCache);
            var ts = new Timer();

            try
            {
                // This must be assigned before the next line, because GetStyleCacheFromRepository
                // reads _repository.
                _repository = repository ?? throw new ArgumentNullException(nameof(_repository));
                StyleCache = GetStyleCacheFromRepository(defaultCache);
            }
            catch (Exception ex)
            {
                Helper.Log.TraceLeave(ts, nameof(ex), ex);
                throw;
            }
            Helper.Log.TraceLeave(ts);
        }

        /// <summary>
        /// Get the latest style cache from the repository, if anything goes wrong (which it never should),
        /// return the backup default cache.
        /// </summary>
        /// <param name="backupDefaultCache">To return if there are any problems</param>
        /// <returns>Latest style cache from the repository</returns>
        private TorvoTor.PerfectIt.DataTypes.Styles.StyleCache GetStyleCacheFromRepository(TorvoTor.PerfectIt.DataTypes.Styles.StyleCache backupDefaultCache)
        {
            // Only a Left result falls back to the backup cache, and the failure itself is
            // discarded. An exception thrown by GetStyles is not caught here and reaches the
            // constructor's catch, which rethrows it.
            return _repository.GetStyles(backupDefaultCache).IfLeft(failure => backupDefaultCache);
        }

        /// <summary>
        /// Return a sorted list of all the styles that can be checked against, including built-in styles.
        /// Unless showHiddenStyles is true, built-in styles will not be shown.
        /// </summary>
        /// <param name="showHiddenStyles">True to include built-in styles</param>
        /// <returns>List of styles that can be checked against</returns>
        public Lst<StyleId> GetAvailableStyles(bool showHiddenStyles = false)
        {
            Helper.Log.TraceEnter(nameof(showHiddenStyles), showHiddenStyles);
            var ts = new Timer();

            Lst<StyleId> returnObject;
            try
            {
                // Reads the field at call time, so the result reflects the most recent command,
                // import or rebuild.
                returnObject = StyleCache.GetAvailableStyles(showHiddenStyles);
            }
            catch (Exception ex)
            {
                Helper.Log.TraceLeave(ts, nameof(ex), ex);
                throw;
            }
            Helper.Log.TraceLeave(ts, nameof(returnObject), returnObject);
            return returnObject;
        }

        [Obsolete]
        public List<StyleInfo> GetAvailableStyleInfo(bool showHiddenStyles = false)
        {
            Helper.Log.TraceEnter(nameof(showHiddenStyles), showHiddenStyles);
            var ts = new Timer();

            List<StyleInfo> returnObject;
            try
            {
                // Each StyleId is converted to a StyleInfo in the same order as GetAvailableStyles
                // returns them.
                var styles = GetAvailableStyles(showHiddenStyles);

                returnObject = styles
                    .Map(style => style.ToStyleInfo())
                    .ToList();
            }
            catch (Exception ex)
            {
                Helper.Log.TraceLeave(ts, nameof(ex), ex);
                throw;
            }
            Helper.Log.TraceLeave(ts, nameof(returnObject), returnObject);
            return returnObject;
        }

        /// <summary>
        /// Return a sorted list of built-in styles that can be checked against.
        /// 
        /// Unless showHiddenStyles is true, only built-in styles starring with '_' will be returned.
        /// 
        /// showHiddenStyles can be set to true if you are using style management and you want to see the official PerfectIt styles.
        /// </summary>
        /// <param name="showHiddenStyles">True to include styles starting with '_'</param>
        /// <returns>List of built-in styles that we can check against</returns>
        public Lst<StyleId> GetBuiltInStyles(bool showHiddenStyles = false)
        {
            Helper.Log.TraceEnter(nameof(showHiddenStyles), showHiddenStyles);
            var ts = new Timer();

            Lst<StyleId> returnObject;
            try
            {
                returnObject = StyleCache.GetBuiltInStyles(showHiddenStyles);
            }
            catch (Exception ex)
            {
                Helper.Log.TraceLeave(ts, nameof(ex), ex);
                throw;
            }
            Helper.Log.TraceLeave(ts, nameof(returnObject), returnObject);
            return returnObject;
        }

        /// <summary>
        /// Get the style definition for a specific style ID.
        /// </summary>
        /// <param name="styleId">Style ID to return the style for.</param>
        /// <returns>None if there is no style with that style ID, otherwise Some style</returns>
        public Option<StyleDefinition> GetStyle(StyleId styleId)
        {
            Helper.Log.TraceEnter(nameof(styleId), styleId);
            var ts = new Timer();

            Option<StyleDefinition> returnObject;
            try
            {
                // Lookup by id; the overload below looks up by checksum against the same cache.
                returnObject = StyleCache.GetStyle(styleId);
            }
            catch (Exception ex)
            {
                Helper.Log.TraceLeave(ts, nameof(ex), ex);
                throw;
            }
            Helper.Log.TraceLeave(ts, nameof(returnObject), returnObject);
            return returnObject;
        }

        /// <summary>
        /// Get the style definition for a style that has a specific checksum.
        /// </summary>
        /// <param name="checksum">Style checksum to find style for.</param>
        /// <returns>None if there is no style with that checksum, otherwise Some style.</returns>
        public Option<StyleDefinition> GetStyle(StyleChecksum checksum)
        {
            Helper.Log.TraceEnter(nameof(checksum), checksum);
            var ts = new Timer();

            Option<StyleDefinition> returnObject;
            try
            {
                returnObject = StyleCache.GetStyle(checksum);
            }
            catch (Exception ex)
            {
                Helper.Log.TraceLeave(ts, nameof(ex), ex);
                throw;
            }
            Helper.Log.TraceLeave(ts, nameof(returnObject), returnObject);
            return returnObject;
        }

        [Obsolete("Use method in StyleDefinitionLegacyExtensions")]
        public Bespoke GetBespoke(StyleId styleId, CheckType checkType)
        {
            Helper.Log.TraceEnter(nameof(styleId), styleId, nameof(checkType), checkType);
            var ts = new Timer();

            Bespoke returnObject;
            try
            {
                // A missing style gives an empty Bespoke instead of None, so callers cannot tell a
                // missing style from one with no bespoke data.
                returnObject = GetStyle(styleId)
                    .Map(styleDefinition => styleDefinition.ToBespoke(checkType))
                    .IfNone(new Bespoke());
            }
            catch (Exception ex)
            {
                Helper.Log.TraceLeave(ts, nameof(ex), ex);
                throw;
            }
            Helper.Log.TraceLeave(ts, nameof(returnObject), returnObject);
            return returnObject;
        }

        [Obsolete("Use method in StyleDefinitionLegacyExtensions")]
        public Option<StyleResults> GetStyleResultsForCheck(StyleId styleId, CheckType checkType)
        {
            Helper.Log.TraceEnter(nameof(styleId), styleId, nameof(checkType), checkType);
            var ts = new Timer();

            Option<StyleResults> returnObject;
            try
            {
                // Bind gives None when the style is missing or when it has no results for the
                // check type.
                returnObject = GetStyle(styleId)
                    .Bind(style => style.GetStyleResultsForCheckType(checkType));
            }
            catch (Exception ex)
            {
                Helper.Log.TraceLeave(ts, nameof(ex), ex);
                throw;
            }
            Helper.Log.TraceLeave(ts, nameof(returnObject), returnObject);
            return returnObject;
        }

        [Obsolete("Use method in StyleDefinitionExtensions")]
        public Option<StyleRules> GetStyleRulesForCheck(StyleId styleId, CheckType checkType)
        {
            Helper.Log.TraceEnter(nameof(styleId), styleId, nameof(checkType), checkType);
            var ts = new Timer();

            Option<StyleRules> returnObject;
            try
            {
                // The rules are narrowed to the scope in the style's own id, so two styles with
                // the same check results but different scopes can yield different rules.
                returnObject = GetStyle(styleId)
                    .Bind(style => style.GetStyleResultsForCheckType(checkType).Map(results => results.GetRulesForStyleScope(style.Id.Scope)));
            }
            catch (Exception ex)
            {
                Helper.Log.TraceLeave(ts, nameof(ex), ex);
                throw;
            }
            Helper.Log.TraceLeave(ts, nameof(returnObject), returnObject);
            return returnObject;
        }

        public Either<Failure, CheckResultsInclusion> GetCheckResultsInclusion(StyleId styleId, CheckType checkType)
        {
            Helper.Log.TraceEnter(nameof(styleId), styleId, nameof(checkType), checkType);
            var ts = new Timer();

            Either<Failure, CheckResultsInclusion> returnObject;
            try
            {
                // A missing style becomes a Left with the message "Inconsistent results". A found
                // style returns whatever Either GetCheckResultsInclusionForScope produces for its
                // own scope.
                returnObject = GetStyle(styleId)
                    .Match(style =>
                        style.GetCheckResultsInclusionForScope(style.Id.Scope, checkType),
                        () => new Failure("Inconsistent results"));
            }
            catch (Exception ex)
            {
                Helper.Log.TraceLeave(ts, nameof(ex), ex);
                throw;
            }
            Helper.Log.TraceLeave(ts, nameof(returnObject), returnObject);
            return returnObject;
        }

        /// <summary>
        /// The field is replaced before SaveStyles runs. If SaveStyles throws, the in-memory cache
        /// already holds the new state while the exception propagates.
        /// </summary>
        private StyleCache SaveCacheToRepository(ValueTuple<StyleEvent, StyleCache> styleEventWithStyleCache)
        {
            StyleCache = styleEventWithStyleCache.Item2;
            _repository.SaveStyles(styleEventWithStyleCache.Item1, StyleCache);
            return StyleCache;
        }

        /// <summary>
        /// Batch form, used by ProcessCommands and SaveCacheAndReturnValue. It swaps the field once
        /// and passes the repository all events from the batch together with the final cache.
        /// </summary>
        private StyleCache SaveCacheToRepository(ValueTuple<Seq<StyleEvent>, StyleCache> styleEventsWithStyleCache)
        {
            StyleCache = styleEventsWithStyleCache.Item2;
            _repository.SaveStyles(styleEventsWithStyleCache.Item1, StyleCache);
            return StyleCache;
        }

        private Either<Failure, StyleDefinition> WriteCacheAndReturnIdStyle(Func<StyleCache, Either<Failure, ValueTuple<StyleEvent, StyleCache>>> styleEventProducerFunc, StyleId styleId)
        {
            // The producer runs against the current field. Only a Right result is saved. The style
            // is then looked up in the saved cache by styleId, and if no style has that id the
            // result is a Left with an empty message, even though the save has already happened.
            return styleEventProducerFunc(StyleCache)
                .Map(SaveCacheToRepository)
                .Bind(cache => cache.GetStyle(styleId).ToEither(new Failure(string.Empty)));
                // NB: It is important not to return the style from db, because we want to share the document with other objects
        }

        public Either<Failure, StyleDefinition> ProcessCommand(StyleCommand cmd)
        {
            Helper.Log.TraceEnter(nameof(cmd), cmd);
            var ts = new Timer();

            Either<Failure, StyleDefinition> returnObject;
            try
            {
                // GetStyleIdFromCommand gives the id the style will have after the command, so the
                // lookup still finds it after a rename.
                returnObject = WriteCacheAndReturnIdStyle(cache => StyleCommandBuilder.ProcessCommand(cache, cmd), GetStyleIdFromCommand(cmd));
            }
            catch (Exception ex)
            {
                Helper.Log.TraceLeave(ts, nameof(ex), ex);
                throw;
            }
            Helper.Log.TraceLeave(ts, nameof(returnObject), returnObject);
            return returnObject;
        }

        public Either<Failure, Unit> ProcessCommands(IEnumerable<StyleCommand> cmds)
        {
            Helper.Log.TraceEnter(nameof(cmds), cmds);
            var ts = new Timer();

            Either<Failure, Unit> returnObject;
            try
            {
                // SaveCacheToRepository is the persistence step, so the field and repository are
                // updated once, and only after every command has succeeded.
                var events = ProcessCommands(StyleCache, cmds, SaveCacheToRepository)
                    .Map(_ => Unit.Default);

                returnObject = events;
            }
            catch (Exception ex)
            {
                Helper.Log.TraceLeave(ts, nameof(ex), ex);
                throw;
            }
            Helper.Log.TraceLeave(ts, nameof(returnObject), returnObject);
            return returnObject;
        }

        /// <summary>
        /// Static so that callers choose the starting cache and the persistence step.
        /// AddNewStyleToCache passes an identity function to build a cache without writing
        /// anything.
        /// </summary>
        public static Either<Failure, ValueTuple<Seq<StyleEvent>, StyleCache>> ProcessCommands(StyleCache cache, IEnumerable<StyleCommand> cmds, Func<ValueTuple<Seq<StyleEvent>, StyleCache>, StyleCache> persistence)
        {
            Helper.Log.TraceEnter(nameof(cache), cache, nameof(cmds), cmds, nameof(persistence), persistence);
            var ts = new Timer();

            Either<Failure, ValueTuple<Seq<StyleEvent>, StyleCache>> returnObject;
            try
            {
                // The state starts as Right with no events and the given cache, and each command
                // is bound onto it. Once the state is Left, the IsLeft predicate stops the fold
                // and Bind would short-circuit anyway. Example: with three commands where the
                // second fails, the result is the second command's Left, the third never runs, and
                // persistence is not called. With no commands, persistence still runs, receiving
                // an empty event list and the original cache.
                returnObject = cmds.FoldUntil(
                        Right<Failure, ValueTuple<Seq<StyleEvent>, StyleCache>>((Seq<StyleEvent>.Empty, cache)),
                        (e, cmd) => e.Bind(cache2 => ProcessCache(cache2, cmd)),
                        e => e.IsLeft
                    )
                    .Map(extracted => (extracted.Item1, persistence(extracted)));
            }
            catch (Exception ex)
            {
                Helper.Log.TraceLeave(ts, nameof(ex), ex);
                throw;
            }
            Helper.Log.TraceLeave(ts, nameof(returnObject), returnObject);
            return returnObject;
        }

        public static Either<Failure, ValueTuple<Seq<StyleEvent>, StyleCache>> ProcessCache(ValueTuple<Seq<StyleEvent>, StyleCache> cache, StyleCommand cmd)
        {
            Helper.Log.TraceEnter(nameof(cache), cache, nameof(cmd), cmd);
            var ts = new Timer();

            Either<Failure, ValueTuple<Seq<StyleEvent>, StyleCache>> returnObject;
            try
            {
                // The single event from this command is appended after the events already
                // collected, so the final sequence follows command order. Its new cache replaces
                // the old one.
                returnObject = StyleCommandBuilder.ProcessCommand(cache.Item2, cmd)
                    .Map(events => (cache.Item1.Add(events.Item1), events.Item2));
            }
            catch (Exception ex)
            {
                Helper.Log.TraceLeave(ts, nameof(ex), ex);
                throw;
            }
            Helper.Log.TraceLeave(ts, nameof(returnObject), returnObject);
            return returnObject;
        }

        private StyleId GetStyleIdFromCommand(StyleCommand cmd)
        {
            // Commands other than updates keep their own id. An update that renames the style
            // reports the new id, and one without NewId reports its current id.
            if (!(cmd is UpdateStyleCommand updateStyleCommand)) return cmd.GetId();

            var newIdStyleId = updateStyleCommand.NewId;
            return newIdStyleId.IfNone(updateStyleCommand.Id);
        }

        public Either<Failure, Lst<StyleId>> RebuildCache()
        {
            Helper.Log.TraceEnter();
            var ts = new Timer();

            Either<Failure, Lst<StyleId>> returnObject;
            try
            {
                // There is always a built-in style, so don't need to worry about provenance of default empty cache.
                returnObject = _repository.RebuildCache(TorvoTor.PerfectIt.DataTypes.Styles.StyleCache.Empty).Bind<Lst<StyleId>>(cache =>
                {
                    // The field is replaced, but SaveStyles is not called here. The result lists
                    // the available styles without hidden ones, read from the rebuilt cache.
                    StyleCache = cache;
                    return GetAvailableStyles();
                });
            }
            catch (Exception ex)
            {
                Helper.Log.TraceLeave(ts, nameof(ex), ex);
                throw;
            }
            Helper.Log.TraceLeave(ts, nameof(returnObject), returnObject);
            return returnObject;
        }

        public Option<StyleDefinition> GetParentStyle(StyleChecksum parentStyleChecksum, Option<StyleId> parentStyleId)
        {
            Helper.Log.TraceEnter(nameof(parentStyleChecksum), parentStyleChecksum, nameof(parentStyleId), parentStyleId);
            var ts = new Timer();

            Option<StyleDefinition> returnObject;
            try
            {
                // Lookup order: by checksum first, and if found, the result passes through
                // UpdateTransientChecksum; otherwise by exact id. Whatever is found at this stage
                // passes through StringifyColors. If that stage yields None, including when
                // UpdateTransientChecksum returns None, the fallback is a case-insensitive name
                // search, and its result is returned without StringifyColors.
                returnObject = GetStyle(parentStyleChecksum)
                    .BiBind(UpdateTransientChecksum, () => GetStyleByIdWithFullRulesSet(parentStyleId))
                    .BiBind(StringifyColors, () => GetStyleByIdWithPopulatedRulesSet(parentStyleId));
            }
            catch (Exception ex)
            {
                Helper.Log.TraceLeave(ts, nameof(ex), ex);
                throw;
            }
            Helper.Log.TraceLeave(ts, nameof(returnObject), returnObject);
            return returnObject;
        }

        private Option<StyleDefinition> GetStyleByIdWithFullRulesSet(Option<StyleId> styleId)
        {
            // A None id gives None without any lookup.
            return styleId.Bind(GetStyleByIdWithFullRulesSet);
        }

        private Option<StyleDefinition> GetStyleByIdWithPopulatedRulesSet(Option<StyleId> styleId)
        {
            var availableStyles = GetAvailableStyles(true);
            // Hidden styles are included, and names are compared only after ToLower, so "Foo"
            // matches "foo" whatever the scope. The first match is then fetched by its stored id,
            // not by the requested one.
            return styleId.Bind(id => availableStyles.Find(style => style.Name.ToLower() == id.Name.ToLower()).Bind(found => GetStyle(found)));
        }

        private Option<StyleDefinition> GetStyleByIdWithFullRulesSet(StyleId styleId)
        {
            return GetStyle(styleId);
        }

        public Either<Failure, IStyleService> AddStyle(StyleDefinition style)
        {
            Helper.Log.TraceEnter(nameof(style), style);
            var ts = new Timer();

            Either<Failure, IStyleService> returnObject;
            try
            {
                // A style whose checksum is already cached changes nothing and returns this.
                // Otherwise a new cache is built without saving. The imported style's checksum is
                // then checked against the field as it was before the import: if present, nothing
                // is saved; if absent, the events and new cache are saved. A failure from
                // AddNewStyleToCache is returned unchanged.
                returnObject = StyleCache.GetStyle(style.Checksum).Match(
                    Some: success => Right<Failure, IStyleService>(this),
                    None: () => AddNewStyleToCache(StyleCache, style)
                        .Bind(added => GetStyleFromCacheById(StyleCache, added.Item3).Match(
                            Right: existing => Right<Failure, IStyleService>(this),
                            Left: failure => SaveCacheAndReturnValue((added.Item1, added.Item2))))
                    );
            }
            catch (Exception ex)
            {
                Helper.Log.TraceLeave(ts, nameof(ex), ex);
                throw;
            }
            Helper.Log.TraceLeave(ts, nameof(returnObject), returnObject);
            return returnObject;
        }

        private Either<Failure, IStyleService> SaveCacheAndReturnValue(ValueTuple<Seq<StyleEvent>, StyleCache> styleEventsWithStyleCache)
        {
            // Apply passes the saved cache into the lambda, which ignores it and returns this as
            // Right.
            return SaveCacheToRepository(styleEventsWithStyleCache)
                .Apply(cache => Right<Failure, IStyleService>(this));
        }

        private static Either<Failure, StyleDefinition> GetStyleFromCacheById(StyleCache cache, StyleDefinition style)
        {
            // The lookup is by checksum, despite the method's name, and a miss becomes a Left with
            // an empty message.
            return cache.GetStyle(style.Checksum).ToEither(new Failure(string.Empty));
        }

        /// <summary>
        /// Adds a new style to the cache, renaming, adjusting as necessary.
        /// </summary>
        /// <param name="cache">Style cache to add a new style into.</param>
        /// <param name="style">New style to add to the cache</param>
        /// <returns>Left if failure, otherwise Right tuple containing the events, the updated cache and the style added to the cache.</returns>
        private Either<Failure, ValueTuple<Seq<StyleEvent>, StyleCache, StyleDefinition>> AddNewStyleToCache(StyleCache cache, StyleDefinition style)
        {
            // The incoming style is renamed first if needed, then its commands run against a copy
            // of the cache with an identity persistence step, so nothing is written. The result
            // carries the events, the new cache and the style found under the renamed id, or
            // StyleDefinition.Empty if that id is missing.
            return RenameIfBuiltInStyle(cache, style)
                .Apply(renamedStyle => GetUpdatedStyle(cache, renamedStyle, (updatedCache, cmds, _) =>
                    ProcessCommands(updatedCache, cmds, eventsWithCache => eventsWithCache.Item2)
                        .Map(eventsWithCache => (eventsWithCache.Item1, eventsWithCache.Item2, eventsWithCache.Item2.GetStyle(renamedStyle.Id).IfNone(StyleDefinition.Empty)))));
        }

        /// <summary>
        /// Builds the commands that give the style a unique name and import it, then passes them on.
        /// </summary>
        /// <param name="cache">Cache of styles.</param>
        /// <param name="style">Style to import.</param>
        /// <param name="processStyleNames">Function that processes the commands against the cache.</param>
        /// <returns>Result of processStyleNames.</returns>
        private static Either<Failure, T> GetUpdatedStyle<T>(StyleCache cache, StyleDefinition style, Func<StyleCache, Seq<StyleCommand>, StyleDefinition, Either<Failure, T>> processStyleNames)
        {
            // The rename command goes in before the import, so any existing style with the same id
            // is moved to a new id before the import claims it. Somes drops a None rename, leaving
            // only the import.
            var cmds = Seq<Option<StyleCommand>>();
            cmds = cmds.Add(GetCommandToEnsureUniqueName(cache, style.Id));
            cmds = cmds.Add((StyleCommand)(CreateStyleCommand)StyleCommandHelpers.NewImportStyleCommand(style, style.Id).ToOption());
            return processStyleNames(cache, cmds.Somes(), style);
        }

        private static StyleDefinition RenameIfBuiltInStyle(StyleCache cache, StyleDefinition style)
        {
            // The non-hidden built-in list and the style's id go to
            // StyleIdHelpers.PrependMyIfBuiltInStyle, and With returns the style under the id that
            // comes back.
            return cache.GetBuiltInStyles(false)
                .Apply(builtInStyles => StyleIdHelpers.PrependMyIfBuiltInStyle(builtInStyles, style.Id))
                .Apply(styleId => style.With(styleId));
        }

        /// <summary>
        /// Returns a command that updates a style with an equivalent checksum to have a unique name. The cache
        /// should be checked to ensure there are no styles with a similar checksum prior to calling this method.
        /// </summary>
        /// <param name="cache">Cache of styles.</param>
        /// <param name="styleId">Style ID to ensure is unique.</param>
        /// <returns>None if the style ID is already unique, otherwise Some of an update style command.</returns>
        private static Option<StyleCommand> GetCommandToEnsureUniqueName(StyleCache cache, StyleId styleId)
        {
            // An existing style with this id yields Some command to move it to a new id. A free id
            // yields None, since Optional of null is None. Example: importing a style whose id is
            // already cached produces one update command followed by the import; importing one
            // with a new id produces only the import.
            return StyleCacheExtensions.GetStyle(cache, styleId).BiBind(style => GetCommandToCreateUniqueStyleId(cache, style.Id), () => Optional((StyleCommand) null));
        }

        private static StyleCommand GetCommandToCreateUniqueStyleId(StyleCache cache, StyleId styleId)
        {
            // The new id is computed from the non-hidden available ids. The seven trailing None
            // arguments leave the other update fields unset, so only the id changes.
            return cache.GetAvailableStyles(false)
                .Apply(ids => StyleIdHelpers.IncrementStyleIdWithOldUntilUnique(ids, styleId))
                .Apply(newStyleId => UpdateStyleCommand.New(styleId, newStyleId, None, None, None, None, None, None, None));
        }
    }
}
