/*
 * Extension methods over the style reader and writer services that look up a style definition by
 * id or checksum and turn the optional result into plain values or into Either results. The
 * boolean readers take one setting from the style's GlobalSettings and fall back to a fixed
 * default when no style is found. The Either readers attach a StylesFailure, often with the id or
 * checksum appended to its message. Parent lookups need both the style's ParentStyle checksum and
 * its ParentStyleId, and latest-version lookups resolve through BuiltInStyleUpgraderService before
 * reading the style. The writer helpers process commands and then re-read the style, or collect
 * the produced styles, stopping at the first failure.
 */
using System.Collections.Generic;
using TorvoTor.DataTypes;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.Styles.DataTypes;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using LanguageExt;
using static LanguageExt.Prelude;
using static TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes;
using TracerAttributes;

namespace TorvoTor.PerfectIt.Styles.Helpers
{
    public static class StyleServiceExtensions
    {
        private static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(StyleServiceExtensions));

        /// <summary>
        /// A style that cannot be found is treated as not read-only, so callers get false rather
        /// than an error.
        /// </summary>
        public static bool IsCurrentStyleReadOnly([NoTrace] this IStyleReaderService service, StyleId currentStyle) =>
            service.GetStyle(currentStyle).Map(x => x.GlobalSettings.GetReadOnly()).IfNone(false);

        /// <summary>
        /// A missing style reports false, the same as a user-defined style.
        /// </summary>
        public static bool IsCurrentStyleBuiltInStyle([NoTrace] this IStyleReaderService service, StyleId currentStyle) =>
            service.GetStyle(currentStyle).Map(x => x.IsBuiltInStyle).IfNone(false);

        public static bool GetCurrentStyleIgnoreReferences([NoTrace] this IStyleReaderService service, StyleId currentStyle) =>
            service.GetStyle(currentStyle).Map(x => x.GlobalSettings.GetIgnoreReferences()).IfNone(false);

        /// <summary>
        /// Unlike the neighbouring readers, this one falls back to true, so a missing style still
        /// skips sections marked do-not-check-spelling.
        /// </summary>
        public static bool GetCurrentStyleIgnoreSectionsWithDoNotCheckSpelling([NoTrace] this IStyleReaderService service, StyleId currentStyle) =>
            service.GetStyle(currentStyle).Map(x => x.GlobalSettings.GetIgnoreSectionsWithDoNotCheckSpelling()).IfNone(true);

        public static bool GetCurrentStyleIgnoreFootnotes([NoTrace] this IStyleReaderService service, StyleId currentStyle) =>
            service.GetStyle(currentStyle).Map(x => x.GlobalSettings.GetIgnoreFootnotes()).IfNone(false);

        public static bool GetCurrentStyleIgnoreItalics([NoTrace] this IStyleReaderService service, StyleId currentStyle) =>
            service.GetStyle(currentStyle).Map(x => x.GlobalSettings.GetIgnoreItalics()).IfNone(false);

        public static bool GetCurrentStyleIgnoreStraightDouble([NoTrace] this IStyleReaderService service, StyleId currentStyle) =>
            service.GetStyle(currentStyle).Map(x => x.GlobalSettings.GetIgnoreStraightDouble()).IfNone(false);

        public static bool GetCurrentStyleIgnoreStraightSingle([NoTrace] this IStyleReaderService service, StyleId currentStyle) =>
            service.GetStyle(currentStyle).Map(x => x.GlobalSettings.GetIgnoreStraightSingle()).IfNone(false);

        public static bool GetCurrentStyleIgnoreGuillemet([NoTrace] this IStyleReaderService service, StyleId currentStyle) =>
            service.GetStyle(currentStyle).Map(x => x.GlobalSettings.GetIgnoreGuillemet()).IfNone(false);

        public static bool GetCurrentStyleIgnoreSmartDouble([NoTrace] this IStyleReaderService service, StyleId currentStyle) =>
            service.GetStyle(currentStyle).Map(x => x.GlobalSettings.GetIgnoreSmartDouble()).IfNone(false);

        public static bool GetCurrentStyleIgnoreSmartSingle([NoTrace] this IStyleReaderService service, StyleId currentStyle) =>
            service.GetStyle(currentStyle).Map(x => x.GlobalSettings.GetIgnoreSmartSingle()).IfNone(false);

        /// <summary>
        /// The stored flag is inverted before it is returned: a stored true gives false and a
        /// stored false gives true. A missing style gives true, which matches a stored false.
        /// </summary>
        public static bool GetCurrentStyleIgnoreQuotesOff([NoTrace] this IStyleReaderService service, StyleId currentStyle) =>
            service.GetStyle(currentStyle).Map(x => !x.GlobalSettings.GetIgnoreQuotesOff()).IfNone(true);

        /// <summary>
        /// A null setting and a missing style both come back as an empty string, so callers never
        /// receive null.
        /// </summary>
        public static string GetCurrentStyleStyleToIgnore([NoTrace] this IStyleReaderService service, StyleId currentStyle) =>
            service.GetStyle(currentStyle).Map(x => x.GlobalSettings.GetStyleToIgnore() ?? string.Empty).IfNone(string.Empty);

        /// <summary>
        /// The failure message is the StyleDoesNotExist text followed by the id, so the log shows
        /// which lookup missed.
        /// </summary>
        [NoReturnTrace]
        public static Either<Failure, StyleDefinition> GetStyleAsEither([NoTrace] this IStyleReaderService styleService, StyleId styleId) =>
            styleService.GetStyle(styleId)
                .ToEither(Failure.New($"{StylesFailure.StyleDoesNotExist.Message} {styleId}"));

        /// <summary>
        /// This overload does the same lookup by checksum and puts the checksum in the failure
        /// message.
        /// </summary>
        [NoReturnTrace]
        public static Either<Failure, StyleDefinition> GetStyleAsEither([NoTrace] this IStyleReaderService styleService, StyleChecksum styleChecksum) =>
            styleService.GetStyle(styleChecksum)
                .ToEither(Failure.New($"{StylesFailure.StyleDoesNotExist.Message} {styleChecksum}"));

        /// <summary>
        /// The upgrader first resolves which version is latest, and Apply passes that result to
        /// GetStyle. A missing style at either step ends in the same StyleDoesNotExist failure
        /// naming the original id.
        /// </summary>
        [NoReturnTrace]
        public static Either<Failure, StyleDefinition> GetLatestVersionOfStyleAsEither([NoTrace] this IStyleReaderService styleService, StyleId styleId) =>
            BuiltInStyleUpgraderService.GetLatestVersionOfStyle(styleService, styleId)
                .Apply(styleService.GetStyle)
                .ToEither(Failure.New($"{StylesFailure.StyleDoesNotExist.Message} {styleId}"));

        /// <summary>
        /// Only a missing child style fails, and it uses StyleDoesNotExist without the id. A parent
        /// that has no checksum or cannot be loaded becomes None in the tuple, and the lock comes
        /// from the same GetStyleAndLock call as the child.
        /// </summary>
        [NoReturnTrace]
        public static Either<Failure, (StyleDefinition, StyleLocks, Option<StyleDefinition> parentStyle)>
            GetChildAndParentStylesAndLock([NoTrace] this IStyleReaderService styleService, StyleId styleId) =>
            styleService.GetStyleAndLock(styleId)
                .ToEither(StylesFailure.StyleDoesNotExist)
                .Bind<(StyleDefinition, StyleLocks, Option<StyleDefinition>)>(
                    x => x.Item1.ParentStyle
                        .Bind(checksum => styleService.GetParentStyle(checksum, x.Item1.ParentStyleId))
                        .Match(parentStyle => (x.Item1, x.Item2, Some(parentStyle)), () => (x.Item1, x.Item2, Option<StyleDefinition>.None))
                );

        /// <summary>
        /// The parent the style was built from; a style without one fails with StyleDoesNotHaveAParent.
        /// </summary>
        [NoReturnTrace]
        public static Either<Failure, StyleDefinition> GetParentStyleAsEither([NoTrace] this IStyleReaderService styleService, StyleDefinition style) =>
            style.ParentStyle
                .Bind(checksum => styleService.GetParentStyle(checksum, style.ParentStyleId))
                .ToEither(StylesFailure.StyleDoesNotHaveAParent);

        /// <summary>
        /// The latest version of the style's parent; a style without a parent id fails with StyleDoesNotHaveAParent.
        /// </summary>
        [NoReturnTrace]
        public static Either<Failure, StyleDefinition> GetLatestVersionOfParentStyleAsEither([NoTrace] this IStyleReaderService styleService, StyleDefinition style) =>
            style.ParentStyleId
                .ToEither(StylesFailure.StyleDoesNotHaveAParent)
                .Bind(styleService.GetLatestVersionOfStyleAsEither);

        /// <summary>
        /// This works like GetChildAndParentStylesAndLock without the lock. Because the child is
        /// read through GetStyleAsEither, its failure message includes the id. An absent parent is
        /// None, not a failure.
        /// </summary>
        [NoReturnTrace]
        public static Either<Failure, (StyleDefinition, Option<StyleDefinition> parentStyle)>
            GetChildAndParentStyles([NoTrace] this IStyleReaderService styleService, StyleId styleId) =>
            styleService
                .GetStyleAsEither(styleId)
                .Bind<(StyleDefinition, Option<StyleDefinition>)>(
                    x => x.ParentStyle
                        .Bind(checksum => styleService.GetParentStyle(checksum, x.ParentStyleId))
                        .Match(parentStyle => (x, Some(parentStyle)), () => (x, Option<StyleDefinition>.None))
                );

        /// <summary>
        /// Two cases fail with the same StyleDoesNotExist message: a missing style, and a style for
        /// which GetStyleRulesForCheck yields nothing. A check id unknown to GetById is looked up
        /// as CheckType.Empty instead of failing.
        /// </summary>
        [NoReturnTrace]
        public static Either<Failure, StyleRules> GetStyleRulesForCheckAsEither([NoTrace] this IStyleReaderService styleService,
            StyleId styleId, CheckId checkId)
        {
            // The lambda below captures this local rather than the parameter.
            CheckId id = checkId;
            return styleService.GetStyle(styleId)
                .Bind(x => x.GetStyleRulesForCheck(GetById(id).IfNone(CheckType.Empty)))
                .ToEither(Failure.New($"{StylesFailure.StyleDoesNotExist.Message} {styleId}"));
        }

        /// <summary>
        /// Both lists are built from the same StyleLocks with the same flag arguments, so the pair
        /// stays consistent for one set of locks.
        /// </summary>
        public static (Lst<StyleId> availableLockedStyles, Lst<StyleId> unavailableLockedStyles)
            GetAvailableAndUnavailableStyleIds([NoTrace] this IStyleReaderService styleService, StyleLocks styleLocks) =>
            (
                styleService.GetAvailableStyles(styleLocks, false, true),
                styleService.GetUnavailableStyles(styleLocks, false, true)
            );

        /// <summary>
        /// If any command fails, that failure is returned and no read is done. On success the
        /// command result is discarded and the style is read again by id, so the caller gets the
        /// stored state. If the id is absent after processing, the caller gets StyleDoesNotExist.
        /// </summary>
        [NoReturnTrace]
        public static Either<Failure, StyleDefinition> ProcessCommandsAndReturnStyle([NoTrace] this IStyleReaderWriterService styleService,
            IEnumerable<StyleCommand> cmds, StyleId styleId)
        {
            // For example, if the commands succeed but create a different style, this still
            // returns the style named by styleId, or a failure if it does not exist.
            return styleService
                .ProcessCommands(cmds)
                .Bind(x => styleService.GetStyleAsEither(styleId));
        }

        /// <summary>
        /// Processes the commands in order, stopping at the first failure, and returns the styles they produced.
        /// </summary>
        public static Either<Failure, Lst<StyleDefinition>> AddOrUpdateStyles([NoTrace] this IStyleReaderWriterService styleService,
            Lst<StyleCommand> cmds) =>
            cmds.FoldUntil(Right<Failure, Lst<StyleDefinition>>(Lst<StyleDefinition>.Empty),
                (r, cmd) => r.Bind(styles => styleService.ProcessCommand(cmd).Map(styles.Add)), r => r.IsLeft);

        /// <summary>
        /// Only the check type's Id is passed to the style. A missing style produces a
        /// StyleDoesNotExist failure that names the id.
        /// </summary>
        public static Either<Failure, CheckResultsInclusion> GetCheckResultsInclusion([NoTrace] this IStyleReaderService styleService,
            StyleId styleId, CheckType checkType)
        {
            return styleService
                .GetStyle(styleId)
                .Map(x => x.GetCheckResultsInclusion(checkType.Id))
                .ToEither(Failure.New($"{StylesFailure.StyleDoesNotExist.Message} {styleId}"));
        }
    }
}
