/*
 * Serves style lookups and applies style commands through one in-memory StyleCache that is loaded
 * from the repository at construction and replaced on every successful change. Reads of
 * definitions come from that cache, while the available and unavailable lists and the lock lookups
 * query the repository summary each time. Commands are run against the cache by
 * StyleCommandBuilder; their events and the resulting cache go to PersistStyle, which stores the
 * new cache locally and then hands both to the repository. AddStyle chains several steps: it may
 * rename the style, builds an update and an import command, runs them on a copy of the cache, and
 * only persists if the result is new. Repository failures on read paths become empty lists or None
 * rather than errors.
 */
using TorvoTor.DataTypes;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.Styles.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using LanguageExt;
using static LanguageExt.Prelude;
using TracerAttributes;

namespace TorvoTor.PerfectIt.Styles
{
    /// <inheritdoc />
    public class StyleService : IStyleReaderWriterService
    {
        /// <summary>
        /// Shared state replaced only by PersistStyle and UpdateCache; every GetStyle and
        /// GetBuiltInStyles call reads whatever cache was last assigned here.
        /// </summary>
        private StyleCache currentCache;

        private readonly IStyleRepository repository;

        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="repository">The style respository.</param>
        /// <param name="defaultCache">The cache to start with.</param>
        public StyleService(IStyleRepository repository, StyleCache defaultCache)
        {
            this.repository = repository ?? throw new ArgumentNullException(nameof(repository));
            // If the repository returns a Left, the service starts from defaultCache unchanged
            // instead of failing construction.
            this.currentCache = this.repository.GetStyles(defaultCache).IfLeft(x => defaultCache);
        }

        private static Func<IEnumerable<StyleId>, IEnumerable<StyleId>> GetOldStyleFilter(bool filterOldStyles)
        {
            // The flag is captured once, so the returned function either always filters or always
            // passes the sequence through unchanged.
            return styles => filterOldStyles ? StyleIdHelpers.FilterOldStyles(styles) : styles;
        }

        /// <inheritdoc />
        public Lst<StyleId> GetAvailableStyles(StyleLocks styleLock = StyleLocks.None, bool showHiddenStyles = false, bool filterOldStyles = true)
        {
            // Works on the repository summary, not currentCache: each entry is tested with
            // IsUnlockedByPerfectIt against styleLock, reduced to its StyleId, optionally
            // old-filtered and frozen into an Lst.
            Either<Failure, Lst<StyleId>> styles =
                from x in this.repository.GetStyleSummary(showHiddenStyles)
                select ((IEnumerable<(StyleId, StyleLocks)>)x.Where(locks => DataTypes.Extensions.StyleLocksExtensions.IsUnlockedByPerfectIt(locks, styleLock)))
                    .Select(pair => pair.Item1)
                    .Apply(GetOldStyleFilter(filterOldStyles))
                    .Freeze();

            // A repository Left yields an empty list, so callers cannot tell a failure from having
            // no styles.
            return styles.IfLeft(Lst<StyleId>.Empty);
        }

        /// <inheritdoc />
        /// <remarks>
        ///     This implementation will return an empty list if there is a problem with the style repository.
        /// </remarks>
        public Lst<StyleId> GetUnavailableStyles(StyleLocks styleLock = StyleLocks.None, bool showHiddenStyles = false, bool filterOldStyles = true)
        {
            // Exact complement of GetAvailableStyles for the same arguments: only entries failing
            // IsUnlockedByPerfectIt are kept.
            Either<Failure, Lst<StyleId>> styles =
                from x in this.repository.GetStyleSummary(showHiddenStyles)
                select ((IEnumerable<(StyleId, StyleLocks)>)x.Where(locks => !DataTypes.Extensions.StyleLocksExtensions.IsUnlockedByPerfectIt(locks, styleLock)))
                    .Select(pair => pair.Item1)
                    .Apply(GetOldStyleFilter(filterOldStyles))
                    .Freeze();

            return styles.IfLeft(Lst<StyleId>.Empty);
        }

        /// <inheritdoc />
        public Lst<StyleId> GetBuiltInStyles(bool showHiddenStyles = false)
        {
            // Answered from the cache alone, with no repository call.
            var result = this.currentCache.GetBuiltInStyles(showHiddenStyles);
            return result;
        }

        /// <inheritdoc />
        [NoReturnTrace]
        public Option<StyleDefinition> GetStyle(StyleId styleId)
        {
            var result = this.currentCache.GetStyle(styleId);
            return result;
        }

        /// <inheritdoc />
        [NoReturnTrace]
        public Option<StyleDefinition> GetStyle(StyleChecksum checksum)
        {
            var result = this.currentCache.GetStyle(checksum);
            return result;
        }

        /// <inheritdoc />
        /// <remarks>
        ///     This implementation will return None if there is a problem with the style repository.
        /// </remarks>
        public Option<(StyleDefinition style, StyleLocks @lock)> GetStyleAndLock(StyleId styleId)
        {
            // The lock comes from the summary fetched with showHiddenStyles false, while the
            // definition comes from the cache; a style missing from either, or a repository Left,
            // gives None.
            var locks = from x in this.repository.GetStyleSummary(false) select x;

            var findLocks = locks.ToOption().Bind(x => x.Find(styleId));

            var fStyleAndLock = findLocks.Bind(x => from style in this.GetStyle(styleId)
                select (
                    Style: style,
                    Lock: x));

            return fStyleAndLock;
        }

        /// <summary>
        ///     Update both the repository and the local cache to match the new cache.
        /// </summary>
        /// <param name="x">Cache to send to the backend and store locally.</param>
        /// <returns>Updated cache.</returns>
        private StyleCache PersistStyle((StyleEvent StyleEvent, StyleCache Cache) x)
        {
            // The cache is assigned before SaveStyles, and SaveStyles' return value is ignored, so
            // the local cache reflects the change whatever the repository call returns.
            this.currentCache = x.Cache;
            this.repository.SaveStyles(x.StyleEvent, this.currentCache);
            return this.currentCache;
        }

        /// <summary>
        /// Same as the single-event overload but hands the whole event sequence to the repository
        /// in one call.
        /// </summary>
        private StyleCache PersistStyle((Seq<StyleEvent> StyleEvents, StyleCache Cache) x)
        {
            this.currentCache = x.Cache;
            this.repository.SaveStyles(x.StyleEvents, this.currentCache);
            return this.currentCache;
        }

        private Either<Failure, StyleDefinition> ProcessCommand(Func<StyleCache, Either<Failure, (StyleEvent StyleEvent, StyleCache Cache)>> f, StyleId styleId)
        {
            // A Left from f skips persistence and leaves currentCache as it was; after a Right,
            // the style must be found under styleId in the new cache, otherwise
            // FailedToProcessCommand is returned even though the change is already persisted.
            return f(this.currentCache)
                .Map(commandResult => this.PersistStyle(commandResult))
                .Bind(cache => cache.GetStyle(styleId).Match(
                    style => Right<Failure, StyleDefinition>(style),
                    () => Left<Failure, StyleDefinition>(PerfectItFailure.FailedToProcessCommand)));
        }

        /// <inheritdoc />
        [NoReturnTrace]
        public Either<Failure, StyleDefinition> ProcessCommand(StyleCommand cmd)
        {
            // GetIdForRetrieving picks the id the style has after the command, so a renamed style
            // is looked up under its new id.
            var result = this.ProcessCommand(x => StyleCommandBuilder.ProcessCommand(x, cmd), this.GetIdForRetrieving(cmd));
            return result;
        }

        public Either<Failure, Unit> ProcessCommands(IEnumerable<StyleCommand> cmds)
        {
            // Uses this.PersistStyle as the persistence step and discards the events and cache on
            // success.
            var result = from commandResult in ProcessCommands(this.currentCache, cmds, this.PersistStyle)
                select Unit.Default;

            return result;
        }

        [NoReturnTrace]
        public static Either<Failure, (Seq<StyleEvent> StyleEvents, StyleCache Cache)> ProcessCommands(
            [NoTrace] StyleCache cache,
            IEnumerable<StyleCommand> cmds,
            Func<(Seq<StyleEvent> StyleEvents, StyleCache Cache), StyleCache> persistence)
        {
            // Folds from an empty event sequence and the given cache, stopping once the state is
            // Left; persistence runs once, only on a Right. Example: with three commands where the
            // second fails, the third is skipped and nothing is persisted; with no commands,
            // persistence still runs with no events and the unchanged cache.
            var result = from commandResult in cmds.FoldUntil(
                    Right<Failure, (Seq<StyleEvent> StyleEvents, StyleCache Cache)>((default(Seq<StyleEvent>), cache)),
                    (state, cmd) => state.Bind(x => ProcessCache(x, cmd)),
                    state => state.IsLeft)
                select (commandResult.StyleEvents, Cache: persistence(commandResult));
            return result;
        }

        [NoReturnTrace]
        public static Either<Failure, (Seq<StyleEvent> StyleEvents, StyleCache Cache)> ProcessCache(
            [NoTrace] (Seq<StyleEvent> StyleEvents, StyleCache Cache) cache,
            StyleCommand cmd)
        {
            // Appends the new event to the accumulated sequence and carries the command's
            // resulting cache forward as the state for the next command.
            var result = from commandResult in StyleCommandBuilder.ProcessCommand(cache.Cache, cmd)
                select (cache.StyleEvents.Add(commandResult.Item1), commandResult.Item2);

            return result;
        }

        private StyleId GetIdForRetrieving(StyleCommand x)
        {
            switch (x)
            {
                case UpdateStyleCommand y:
                    // An update that supplies NewId changes the style's id, so the new id is used;
                    // otherwise the id being updated.
                    return y.NewId.IfNone(y.StyleId);
                default:
                    return StyleCommandHelpers.GetId(x);
            }
        }

        /// <summary>
        ///     Rebuilds the in-memory cache of styles.
        /// </summary>
        /// <returns>A list of the available styles.</returns>
        public Either<Failure, Lst<StyleId>> RebuildCache()
        {
            // Starts from StyleCache.Empty, so nothing from the current cache carries over; on a
            // Left, currentCache is left untouched.
            var result = this.repository.RebuildCache(StyleCache.Empty)
                .Bind(cache => this.UpdateCache(cache));

            return result;
        }

        private Either<Failure, Lst<StyleId>> UpdateCache(StyleCache cache)
        {
            this.currentCache = cache;
            // The list returned here comes from the repository summary with default arguments, not
            // from the cache just assigned.
            return this.GetAvailableStyles();
        }

        /// <inheritdoc />
        [NoReturnTrace]
        public Option<StyleDefinition> GetParentStyle(StyleChecksum parentStyleChecksum, Option<StyleId> parentStyleId)
        {
            // Three lookups in order, each tried only if the previous gave None: by checksum, by
            // exact StyleId in the cache, then by case-insensitive name among available styles.
            var parentStyle = this.GetStyle(parentStyleChecksum)
                .BiBind(
                    x => x, () => this.GetParentByStyleId(parentStyleId))
                .BiBind(
                    x => x, () => this.GetBuiltInParentByStyleId(parentStyleId));

            return parentStyle;
        }

        private Option<StyleDefinition> GetParentByStyleId(Option<StyleId> x)
        {
            return from styleId in x
                from style in this.GetStyle(styleId)
                select style;
        }

        private Option<StyleDefinition> GetBuiltInParentByStyleId(Option<StyleId> styleId)
        {
            // Includes hidden styles but keeps the default old-style filter, so filtered-out ids
            // are not matched here.
            var availableStyles = this.GetAvailableStyles(StyleLocks.None, true);

            return from x in styleId
                from style in (from y in availableStyles.Find(z => z.Name.ToLower() == x.Name.ToLower())
                               from builtIn in this.GetStyle(y)
                               select builtIn)
                select style;
        }

        /// <inheritdoc />
        [NoReturnTrace]
        public Either<Failure, IStyleReaderWriterService> AddStyle(StyleDefinition style, StyleLocks styleLocks = StyleLocks.None)
        {
            // A style whose checksum is already cached is a no-op returning this. Otherwise
            // commands run on a copy of the cache; if the resulting style's checksum already
            // exists in currentCache nothing is saved, else events and cache are persisted. A Left
            // from running the commands is returned as is.
            var result = this.currentCache.GetStyle(style.Checksum)
                .Match(
                    existing => Right<Failure, IStyleReaderWriterService>(this),
                    () => ReSubmitStyleCommands(styleLocks, this.currentCache, style)
                        .Bind(commandResult => GetStyleDefinition(this.currentCache, commandResult.StyleDef)
                            .Match(
                                cached => Right<Failure, IStyleReaderWriterService>(this),
                                failure => this.PersistAndReturn((commandResult.StyleEvents, commandResult.Cache)))));

            return result;
        }

        private static Either<Failure, StyleDefinition> GetStyleDefinition(StyleCache x, StyleDefinition y)
        {
            // The empty-message Failure only signals "checksum not in cache" and is consumed by
            // AddStyle's Match.
            return x.GetStyle(y.Checksum).ToEither(new Failure(string.Empty));
        }

        private static Either<Failure, (Seq<StyleEvent> StyleEvents, StyleCache Cache, StyleDefinition StyleDef)> ReSubmitStyleCommands(
            StyleLocks styleLocks,
            StyleCache cache,
            StyleDefinition style)
        {
            // Persistence here is x => x.Cache, so nothing is saved; the style is read back under
            // the possibly renamed id, falling back to StyleDefinition.Empty if absent.
            return RenameIfBuiltIn(cache, style)
                .Apply(definition => SubmitStyleCommands(
                    styleLocks,
                    cache,
                    definition,
                    (commandCache, cmds, def) => from result in ProcessCommands(commandCache, cmds, x => x.Cache)
                                                 select (result.StyleEvents, result.Cache, result.Cache.GetStyle(definition.Id).IfNone(StyleDefinition.Empty))));
        }

        private static Either<Failure, T> SubmitStyleCommands<T>(
            StyleLocks styleLocks,
            StyleCache cache,
            StyleDefinition style,
            Func<StyleCache, Seq<StyleCommand>, StyleDefinition, Either<Failure, T>> process)
        {
            // The update command for an existing style with this id is added before the import, so
            // the import runs on the cache after that style has been given another id.
            var commands = default(Seq<Option<StyleCommand>>);
            commands = commands.Add(CommandFromStyle(styleLocks, cache, style.Id));
            var importCommand = StyleCommandHelpers.NewImportStyleCommand(style, style.Id);
            // An import command that cannot be built becomes None and is dropped by Somes, as is a
            // missing update command.
            commands = commands.Add(importCommand.ToOption().Map(x => (StyleCommand)x));
            return process(cache, commands.Somes(), style);
        }

        private Either<Failure, IStyleReaderWriterService> PersistAndReturn((Seq<StyleEvent> StyleEvents, StyleCache Cache) x)
        {
            // Persists events and cache, then returns this service as the Right value.
            return this.PersistStyle(x).Apply(cache => Right<Failure, IStyleReaderWriterService>(this));
        }

        private static StyleDefinition RenameIfBuiltIn(StyleCache cache, StyleDefinition style)
        {
            // Only non-hidden built-in styles are consulted when deciding whether the id goes
            // through PrependMyIfBuiltInStyle.
            return cache.GetBuiltInStyles(false)
                .Apply(builtInStyles => StyleIdHelpers.PrependMyIfBuiltInStyle(builtInStyles, style.Id))
                .Apply(id => style.With(id));
        }

        private static Option<StyleCommand> CommandFromStyle(StyleLocks x, StyleCache y, StyleId z)
        {
            // Produces an update command only when the cache already holds a style with id z;
            // otherwise None, and no rename is needed.
            return y.GetStyle(z).BiBind(
                style => (Option<StyleCommand>)CreateUpdateStyleCommand(x, y, style.Id),
                () => None);
        }

        private static StyleCommand CreateUpdateStyleCommand(StyleLocks x, StyleCache y, StyleId styleId)
        {
            // The new id is chosen by IncrementStyleIdWithOldUntilUnique against non-hidden
            // available styles for the given lock; every other field is None, so the command
            // changes only the id.
            return y.GetAvailableStyles(x, false)
                .Apply(availableStyles => StyleIdHelpers.IncrementStyleIdWithOldUntilUnique(availableStyles, styleId))
                .Apply(newId => UpdateStyleCommand.New(
                    styleId,
                    newId,
                    Option<StyleDescription>.None,
                    Option<StyleChecksum>.None,
                    Option<StyleId>.None,
                    Option<bool>.None,
                    Option<BrandingImage>.None,
                    Option<PoweredByImage>.None,
                    Option<bool>.None));
        }
    }
}
