/*
 * Rewrites a style definition so that repeated UniqueId values are replaced by fresh ones.
 * Transform runs global settings, then custom checks, then each rule entry's choices, options,
 * custom options and fine tunings, passing the updated definition from each step to the next. Each
 * step groups items by UniqueId and keeps every item after the first in any group that has more
 * than one. Each kept item is replaced: a copy with a new id is added and the original is removed,
 * so the first item of a group keeps its id. Exceptions are logged and rethrown, so the returned
 * Either is only ever Right.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Transforms
{
    public static partial class DuplicateUniqueIdTransform
    {
        private static LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(DuplicateUniqueIdTransform));

        public static Either<Failure, StyleDefinition> Transform(StyleDefinition style)
        {
            Logger.TraceEnter(nameof(Transform), argNames: new [] {nameof(style)}, args: style);

            var startTimestamp = Stopwatch.GetTimestamp();
            Either<Failure, StyleDefinition> result;

            try
            {
                // The calls nest, so global settings are handled first, then custom checks, then
                // rules, and each step sees the output of the one before.
                result = Right<Failure, StyleDefinition>(TransformRules(TransformCustomChecks(TransformGlobalSettings(style))));
            }
            catch (Exception e)
            {
                Logger.TraceLeave(nameof(Transform), null, startTimestamp, Stopwatch.GetTimestamp(), new[] { nameof(e) }, new object[] { e });
                throw;
            }

            Logger.TraceLeave(nameof(Transform), null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Folds over the rule entries as (CheckId, StyleRules) pairs. Duplicates are found in
        /// rules taken from the incoming x, while the edits build up in the folded definition. Per
        /// check, the order is choices, options, custom options, then fine tunings.
        /// </summary>
        private static StyleDefinition TransformRules(this StyleDefinition x) =>
            ((IEnumerable<(CheckId, StyleRules)>)x.Rules)
                .Fold(x, ((definition, rules) => TransformFineTunings(
                                                     TransformCustomOptions(
                                                         TransformOptions(
                                                             TransformChoices(definition, rules),
                                                             rules),
                                                         rules),
                                                     rules)));

        private static StyleDefinition TransformGlobalSettings(StyleDefinition x) =>
            x.GlobalSettings.GroupBy(a => a.UniqueId).GetDuplicates().Transform(x);

        private static StyleDefinition TransformCustomChecks(StyleDefinition x) =>
            x.CustomChecks.GroupBy(a => a.UniqueId).GetDuplicates().Transform(x);

        /// <summary>
        /// Choices are flattened to (group, choice) pairs so each duplicate keeps its group for
        /// AddChoice and RemoveChoice. Grouping spans all groups of one check: if group A holds a
        /// choice with id 5 and group B another with id 5, the one in B gets a new id.
        /// </summary>
        private static StyleDefinition TransformChoices(StyleDefinition x, (CheckId, StyleRules) rules) =>
            rules.Item2.Choices.SelectMany(g => g.Value.Map(c => (Key: g.Key, Value: c))).GroupBy(a => a.Value.UniqueId).GetDuplicates().Transform(rules.Item1, x);

        private static StyleDefinition TransformOptions(StyleDefinition x, (CheckId, StyleRules) rules) =>
            rules.Item2.Options.GroupBy(a => a.UniqueId).GetDuplicates().Transform(rules.Item1, x, (a, d) => a.NewUniqueId(), (d, c, a) => d.RemoveOption(c, a), (d, c, a) => d.AddOptions(c, a));

        private static StyleDefinition TransformCustomOptions(StyleDefinition x, (CheckId, StyleRules) rules) =>
            rules.Item2.CustomOptions.GroupBy(a => a.UniqueId).GetDuplicates().Transform(rules.Item1, x, (a, d) => a.NewUniqueId(), (d, c, a) => d.RemoveCustomOption(c, a), (d, c, a) => d.AddCustomOptions(c, a));

        private static StyleDefinition TransformFineTunings(StyleDefinition x, (CheckId, StyleRules) rules) =>
            rules.Item2.FineTuning.GroupBy(a => a.UniqueId).GetDuplicates().Transform(rules.Item1, x, (a, d) => a.NewUniqueId(), (d, c, a) => d.RemoveFineTuning(c, a), (d, c, a) => d.AddFineTunings(c, a));

        private static StyleDefinition Transform(this IEnumerable<StyleGlobalSetting> x, StyleDefinition y)
        {
            // Create a new UniqueId for any items for which the current UniqueId is duplicated
            foreach (var xx in x)
            {
                // Only UniqueId differs between item and xx. The copy is added before the original
                // is removed from the set.
                var item = xx.NewUniqueId();

                var updated = y
                              .GlobalSettings
                              .Add(item)
                              .Remove(xx);

                y = y.With(GlobalSettings: updated);
            }

            return y;
        }

        private static StyleDefinition Transform(this IEnumerable<StyleCustomCheck> x, StyleDefinition y)
        {
            // Create a new UniqueId for any items for which the current UniqueId is duplicated
            foreach (var xx in x)
            {
                var item = xx.NewUniqueId();

                var updated = y
                              .CustomChecks
                              .Add(item)
                              .Remove(xx);

                y = y.With(CustomChecks: updated);
            }

            return y;
        }

        private static StyleDefinition Transform(this IEnumerable<(StyleChoiceGroup Key, StyleChoice Value)> x, CheckId y, StyleDefinition @this)
        {
            // Create a new UniqueId for any items for which the current UniqueId is duplicated
            foreach (var xx in x)
            {
                // Same add-then-remove step as the other overloads, but both calls also need the
                // check id and the choice's group.
                var item = xx.Value.NewUniqueId();

                var definition = @this.AddChoice(y, xx.Key, item);
                @this = definition.RemoveChoice(y, xx.Key, xx.Value);
            }

            return @this;
        }

        private static StyleDefinition Transform<T>(this IEnumerable<T> x,
                                                    CheckId             y,
                                                    StyleDefinition     @this,
                                                    Func<T, StyleDefinition, T> newUniqueId,
                                                    Func<StyleDefinition, CheckId, T, StyleDefinition> removeItem,
                                                    Func<StyleDefinition, CheckId, Lst<T>, StyleDefinition> addItem)
        {
            // The duplicates are enumerated from rules captured before this loop, so replacing
            // items in @this does not change which items are visited.
            foreach (var item in x)
            {
                // The current definition is passed to the id generator. The lambdas shown here
                // ignore it and call the item's own NewUniqueId.
                var xx = newUniqueId(item, @this);
                // The add delegates take a list, so the single renamed item is wrapped in a
                // one-element List.
                @this = addItem(@this, y, List(xx));
                @this = removeItem(@this, y, item);
            }

            return @this;
        }

        /// <summary>
        /// Each NewUniqueId overload gets a value from StyleUniqueId.New and copies the item
        /// through With, changing only UniqueId.
        /// </summary>
        private static StyleGlobalSetting NewUniqueId(this StyleGlobalSetting x)
        {
            var z = StyleUniqueId.New();
            
            return x.With(UniqueId: z);
        }

        private static StyleCustomCheck NewUniqueId(this StyleCustomCheck x)
        {
            var z = StyleUniqueId.New();

            return x.With(UniqueId: z);
        }

        private static StyleChoice NewUniqueId(this StyleChoice x)
        {
            var z = StyleUniqueId.New();

            return x.With(UniqueId: z);
        }

        private static StyleOption NewUniqueId(this StyleOption x)
        {
            var z = StyleUniqueId.New();

            return x.With(UniqueId: z);
        }

        private static StyleCustomOption NewUniqueId(this StyleCustomOption x)
        {
            var z = StyleUniqueId.New();

            return x.With(UniqueId: z);
        }

        private static StyleFineTuning NewUniqueId(this StyleFineTuning x)
        {
            var z = StyleUniqueId.New();

            return x.With(UniqueId: z);
        }

        /// <summary>
        /// Example: ids [1, 2, 1, 1] form group 1 with three items and group 2 with one. Group 1
        /// yields its second and third items, and group 2 yields nothing, so two items are renamed.
        /// Count walks each group in full.
        /// </summary>
        private static IEnumerable<T> GetDuplicates<T>(this IEnumerable<IGrouping<StyleUniqueId, T>> x) =>
            x.Where(g => g.Count() > 1)
             .SelectMany(g => g.Skip(1));
    }
}
