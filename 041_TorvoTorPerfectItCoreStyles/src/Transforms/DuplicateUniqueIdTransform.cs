/*
 * Gives every global setting, custom check and per-rule choice, option, custom option and
 * fine-tuning entry a unique id: entries whose id repeats one seen earlier get a fresh one. Within
 * each collection, entries are grouped by the string form of their UniqueId. Every entry after the
 * first in a group is replaced by a copy stamped with a new id from GetNextUID and is then
 * removed. Each step threads a StyleDefinition through With/Add/Remove calls and returns the
 * updated definition, so later passes see the ids issued by earlier ones. Global settings are
 * handled first, then custom checks, then each rule in turn.
 */
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace TorvoTor.PerfectIt.Core.Styles.Transforms
{
    public static class DuplicateUniqueIdTransform
    {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(DuplicateUniqueIdTransform));

        /// <summary>
        /// Always returns Right when it returns at all, because exceptions are logged and rethrown
        /// rather than turned into a Failure.
        /// </summary>
        public static LanguageExt.Either<Failure, StyleDefinition> Transform(StyleDefinition style)
        {
            Logger.TraceEnter(nameof(Transform), null, new[] { nameof(style) }, new object[] { style });
            var start = Stopwatch.GetTimestamp();
            LanguageExt.Either<Failure, StyleDefinition> result;
            try
            {
                // The order matters because each pass reads GetNextUID from the definition
                // produced by the pass before it.
                result = LanguageExt.Prelude.Right<Failure, StyleDefinition>(style
                    .TransformGlobalSettings()
                    .TransformCustomChecks()
                    .TransformRules());
            }
            catch (Exception exception)
            {
                Logger.TraceLeave(nameof(Transform), null, start, Stopwatch.GetTimestamp(),
                    new[] { nameof(exception) }, new object[] { exception });
                // Rethrowing keeps the caller's stack trace; the leave trace above records the
                // exception as the outcome.
                throw;
            }

            Logger.TraceLeave(nameof(Transform), null, start, Stopwatch.GetTimestamp(),
                new string[] { null }, new object[] { result });
            return result;
        }

        private static StyleDefinition TransformGlobalSettings(this StyleDefinition style) =>
            GetDuplicates(style.GlobalSettings.GroupBy(s => s.UniqueId.ToString())).Transform(style);

        private static StyleDefinition TransformCustomChecks(this StyleDefinition style) =>
            GetDuplicates(style.CustomChecks.GroupBy(c => c.UniqueId.ToString())).Transform(style);

        /// <summary>
        /// Rule entries come from the original definition's Rules, but the accumulated definition d
        /// is threaded through all four sub-passes for each rule in turn.
        /// </summary>
        private static StyleDefinition TransformRules(this StyleDefinition style) =>
            style.Rules.Fold(style, (d, r) => d.TransformChoices(r).TransformOptions(r).TransformCustomOptions(r).TransformFineTuning(r));

        /// <summary>
        /// Each of these four methods passes the same three delegates to the generic Transform:
        /// build a re-id'd copy, add the copy as a one-item list, then remove the original from the
        /// rule with that CheckId.
        /// </summary>
        private static StyleDefinition TransformChoices(this StyleDefinition style,
            (CheckId Id, StyleRules Rule) entry) =>
            GetDuplicates(entry.Rule.Choices.GroupBy(c => c.UniqueId.ToString())).Transform(entry.Id, style, (c, d) => c.Transform(d),
                (d, ci, c) => d.RemoveChoice(ci, c),
                (d, ci, cs) => d.AddChoices(ci, cs));

        private static StyleDefinition TransformOptions(this StyleDefinition style,
            (CheckId Id, StyleRules Rule) entry) =>
            GetDuplicates(entry.Rule.Options.GroupBy(o => o.UniqueId.ToString())).Transform(entry.Id, style, (o, d) => o.Transform(d),
                (d, oi, o) => d.RemoveOption(oi, o),
                (d, oi, os) => d.AddOptions(oi, os));

        private static StyleDefinition TransformCustomOptions(this StyleDefinition style,
            (CheckId Id, StyleRules Rule) entry) =>
            GetDuplicates(entry.Rule.CustomOptions.GroupBy(o => o.UniqueId.ToString())).Transform(entry.Id, style, (o, d) => o.Transform(d),
                (d, co, o) => d.RemoveCustomOption(co, o),
                (d, co, os) => d.AddCustomOptions(co, os));

        private static StyleDefinition TransformFineTuning(this StyleDefinition style,
            (CheckId Id, StyleRules Rule) entry) =>
            GetDuplicates(entry.Rule.FineTuning.GroupBy(f => f.UniqueId.ToString())).Transform(entry.Id, style, (f, d) => f.Transform(d),
                (d, fi, f) => d.RemoveFineTuning(fi, f),
                (d, fi, fs) => d.AddFineTunings(fi, fs));

        private static StyleDefinition Transform(
            this IEnumerable<StyleGlobalSetting> items, StyleDefinition style)
        {
            foreach (var item in items)
            {
                // The copy is added before the original is removed. GetNextUID is therefore read
                // from a definition that already holds every copy added earlier in this loop.
                style = style.With(globalSettings: style.GlobalSettings.Add(item.Transform(style)));
                style = style.With(globalSettings: style.GlobalSettings.Remove(item));
            }

            return style;
        }

        private static StyleDefinition Transform(this IEnumerable<StyleCustomCheck> items, StyleDefinition style)
        {
            foreach (var item in items)
            {
                style = style.With(customChecks: style.CustomChecks.Add(item.Transform(style)));
                style = style.With(customChecks: style.CustomChecks.Remove(item));
            }

            return style;
        }

        /// <summary>
        /// The generator builds the copy, single adds it as a one-element list, and forward removes
        /// the original. This follows the same add-then-remove order as the non-generic overloads.
        /// </summary>
        private static StyleDefinition Transform<T>(this IEnumerable<T> items,
            CheckId checkId, StyleDefinition style, Func<T, StyleDefinition, T> generator, Func<StyleDefinition, CheckId, T, StyleDefinition> forward,
            Func<StyleDefinition, CheckId, LanguageExt.Lst<T>, StyleDefinition> single)
        {
            foreach (var item in items)
            {
                var nextItem = generator(item, style);
                // The copy's id comes from style as it stands after the previous iteration, so the
                // ids issued in one loop are not all taken from the same definition.
                style = single(style, checkId, LanguageExt.Prelude.List(nextItem, Array.Empty<T>()));
                style = forward(style, checkId, item);
            }

            return style;
        }

        /// <summary>
        /// Every field is copied unchanged except the id, so only identity differs between the copy
        /// and the entry it replaces.
        /// </summary>
        private static StyleGlobalSetting Transform(this StyleGlobalSetting setting, StyleDefinition style) =>
            new StyleGlobalSetting(setting.Key, setting.Value, setting.Comment, setting.Notes, setting.Hidden, StyleUniqueId.New(style.GetNextUID()));

        private static StyleCustomCheck Transform(this StyleCustomCheck setting, StyleDefinition style) =>
            new StyleCustomCheck(setting.CheckId, setting.Name, setting.Description, setting.ParentCheck, setting.Notes, setting.Hidden, StyleUniqueId.New(style.GetNextUID()));

        private static StyleChoice Transform(this StyleChoice choice, StyleDefinition style) =>
            new StyleChoice(choice.SearchTerms, choice.ReplaceTerms, choice.Comment, choice.CaseSensitiveFind, choice.CaseSensitiveReplace, choice.Ignore, choice.Notes, choice.Hidden, StyleUniqueId.New(style.GetNextUID()));

        private static StyleOption Transform(this StyleOption option, StyleDefinition style) =>
            new StyleOption(option.Key, option.Value, option.Comment, option.Notes, option.Hidden, StyleUniqueId.New(style.GetNextUID()));

        private static StyleCustomOption Transform(this StyleCustomOption option, StyleDefinition style) =>
            new StyleCustomOption(option.Key, option.Value, option.Comment, option.Notes, option.Hidden, StyleUniqueId.New(style.GetNextUID()));

        /// <summary>
        /// Same pattern as the other copy methods: every field carries over and only the id is
        /// freshly issued.
        /// </summary>
        private static StyleFineTuning Transform(this StyleFineTuning fat, StyleDefinition style) =>
            new StyleFineTuning(fat.Key, fat.Value, fat.Comment, fat.Notes, fat.Hidden, StyleUniqueId.New(style.GetNextUID()));

        /// <summary>
        /// Keeps the first entry of each id group and yields the rest. For example, ids A, A, B, A
        /// give groups A (3 entries) and B (1 entry), so the second and third A entries are yielded
        /// and B is skipped.
        /// </summary>
        private static IEnumerable<T> GetDuplicates<T>(this IEnumerable<IGrouping<string, T>> items) => items.Where(group => group.Count() > 1).SelectMany(group => group.Skip(1));
    }
}
