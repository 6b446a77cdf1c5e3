using System;
using System.Collections.Generic;
using System.Diagnostics;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Core.Styles.DataTypes.Extensions;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using LanguageExt;
using LanguageExt.SomeHelp;
using static LanguageExt.Prelude;
namespace TorvoTor.PerfectIt.Core.Styles.Transforms
{
    /// <summary>
    /// This transform is important to avoid data bugs such as those that were discovered in v5.2, where a missing option had its UID set to zero in one style,
    /// and that zero UID was inherited to child styles. But each style only had one missing option, and because unique IDs must be unique within a style,
    /// it ended up causing a split personality of one missing option in one style and three missing options in the child styles that inherited the zero UID 
    /// from the original style
    /// </summary>
    public static class ZeroUniqueIdTransform
    {
        /// <summary>
        /// The single zero UID that every UniqueId is compared against; an entry whose ID equals it
        /// is given a fresh one.
        /// </summary>
        private static readonly StyleUniqueId UID_ZERO;
        private static LoggerAdapter logger;
        static ZeroUniqueIdTransform()
        {
            logger = LogManagerAdapter.GetLogger(typeof(ZeroUniqueIdTransform));

            UID_ZERO = StyleUniqueId.New(0);
        }
        public static LanguageExt.Either<Failure, StyleDefinition> Transform(StyleDefinition style)
        {
            logger.TraceEnter("ZeroUniqueIdTransform.Transform", null, new[] { "style" }, new object[] { style });
            var sw = Stopwatch.GetTimestamp();

            LanguageExt.Either<Failure, StyleDefinition> result;
            try
            {
                // Global settings, then custom checks, then rules are processed, each step
                // starting from the style returned by the previous one so that UIDs handed out
                // earlier are seen by GetNextUID later. Only the steps wrapped by Bind can
                // short-circuit on Failure; the shown steps always return a style.
                result =
                    ProcessGlobalSettings(style)
                    .Bind(ProcessCustomChecks)
                    .Bind(ProcessRules)
                    ;
            }
            catch (Exception ex)
            {
                // The exit trace is written on the exception path as well, so every TraceEnter has
                // a matching TraceLeave before the exception is rethrown unchanged.
                logger.TraceLeave("ZeroUniqueIdTransform.Transform", null, sw, Stopwatch.GetTimestamp(), new[] { "ex" }, new object[] { ex });
                throw;
            }

            logger.TraceLeave("ZeroUniqueIdTransform.Transform", null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Folding passes the updated style forward, so each zero-UID setting found takes the next
        /// free UID from the style as it stands after earlier replacements.
        /// </summary>
        private static LanguageExt.Either<Failure, StyleDefinition> ProcessGlobalSettings(StyleDefinition a) => a.GlobalSettings
            .Fold(a, (input, globalSetting) => globalSetting.UniqueId == UID_ZERO ? generateNewID(globalSetting, input) : input);
        private static LanguageExt.Either<Failure, StyleDefinition> ProcessCustomChecks(StyleDefinition a) => a.CustomChecks
            .Fold(a, (input, customCheck) => customCheck.UniqueId == UID_ZERO ? generateNewID(customCheck, input) : input);
        /// <summary>
        /// Each rule category is rebuilt in turn for every check; the style returned by one
        /// updateRule call feeds the next, so a UID taken for a choice is already counted when
        /// options for the same check are numbered.
        /// </summary>
        private static LanguageExt.Either<Failure, StyleDefinition> ProcessRules(StyleDefinition a) => ((IEnumerable<(CheckId, StyleRules)>)a.Rules)
            .Fold(a, (input, checkRules) =>
            {
                // A check's rules are split into choices, options, custom options and fine
                // tunings, each kept in its own list.
                var (checkId, rules) = checkRules;
                input = rules.Choices.Fold(input, (i, g) => updateRule(i, checkId, g.Value, (s, id, r) => s.RemoveChoice(id, g.Key, (StyleChoice)r), (s, id, r) => s.AddChoice(id, g.Key, (StyleChoice)r), (p0, p1) => ((StyleChoice)p0).With(UniqueId: p1)));
                input = updateRule(input, checkId, rules.Options, (s, id, r) => s.RemoveOption(id, (StyleOption)r), (s, id, r) => s.AddOption(id, (StyleOption)r), (p0, p1) => ((StyleOption)p0).With(UniqueId: p1));
                input = updateRule(input, checkId, rules.CustomOptions, (s, id, r) => s.RemoveCustomOption(id, (StyleCustomOption)r), (s, id, r) => s.AddCustomOption(id, (StyleCustomOption)r), (p0, p1) => ((StyleCustomOption)p0).With(UniqueId: p1));
                input = updateRule(input, checkId, rules.FineTuning, (s, id, r) => s.RemoveFineTuning(id, (StyleFineTuning)r), (s, id, r) => s.AddFineTuning(id, (StyleFineTuning)r), (p0, p1) => ((StyleFineTuning)p0).With(UniqueId: p1));
                return input;
            });
        /// <summary>
        /// The original list is folded, but each fold step works on the latest style, so every
        /// replaced rule draws its UID from GetNextUID on a style that already holds the earlier
        /// replacements. Three zero-UID rules in one list therefore receive three distinct IDs, not
        /// one shared value.
        /// </summary>
        private static StyleDefinition updateRule<T>(StyleDefinition style, CheckId checkId, Lst<T> rules, RuleUpdater updateOld, RuleUpdater updateNew, RuleRebuilder rebuilder) =>
            rules.Fold(style, (s, rule) =>
            {
                if (isZeroUid(rule))
                {
                    // The new UID is taken before the old rule is removed, so the zero-UID entry
                    // still counts when the next ID is computed.
                    var uid = StyleUniqueId.New(s.GetNextUID());
                    // The zero-UID entry is removed before its rebuilt copy is added, so the check
                    // keeps exactly one entry for this rule and not both the zero and the
                    // renumbered version.
                    s = updateOld(s, checkId, rule);
                    // The rebuilder only swaps the UID; the other fields of the rule are carried
                    // into the copy.
                    var copy = rebuilder(rule, uid);
                    s = updateNew(s, checkId, copy);
                }
                return s;
            });

        /// <summary>
        /// Check if a style rule has UID == 0
        /// This is messy. It'd be easier we had a non-generic interface for property/uid/rebuilder.
        /// </summary>
        private static bool isZeroUid(object rule)
        {
            switch (rule)
            {
                case StyleChoice styleChoice:
                    return styleChoice.UniqueId == UID_ZERO;
                case StyleOption styleOption:
                    return styleOption.UniqueId == UID_ZERO;
                case StyleCustomOption styleCustomOption:
                    return styleCustomOption.UniqueId == UID_ZERO;
                case StyleFineTuning styleFineTuning:
                    return styleFineTuning.UniqueId == UID_ZERO;
            }

            // Unmatched types, including null, fall through to false and are never renumbered.
            return false;
        }

        /// <summary>
        /// The UID is read from the style passed in before the update, and it replaces the setting.
        /// </summary>
        private static StyleDefinition generateNewID(StyleGlobalSetting setting, StyleDefinition style) => style.RemoveGlobalSetting(setting).AddGlobalSetting(setting.With(UniqueId: StyleUniqueId.New(style.GetNextUID())));
        /// <summary>
        /// Same pattern as for global settings.
        /// </summary>
        private static StyleDefinition generateNewID(StyleCustomCheck custom, StyleDefinition style) => style.RemoveCustomCheck(custom).AddCustomCheck(custom.With(UniqueId: StyleUniqueId.New(style.GetNextUID())));

        /// <summary>
        /// Builds a copy of a rule carrying the given UID; the rule is passed as object and cast
        /// inside the lambda.
        /// </summary>
        private delegate object RuleRebuilder(object rule, StyleUniqueId uid);
        /// <summary>
        /// Removes a rule from, or adds it to, the given check in a style and returns the resulting
        /// style.
        /// </summary>
        private delegate StyleDefinition RuleUpdater(StyleDefinition style, CheckId checkId, object rule);
    }
}
