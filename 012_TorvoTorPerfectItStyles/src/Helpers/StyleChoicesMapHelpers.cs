/*
 * Compares, merges and converts maps from a style-choice group to its list of choices, mostly as
 * extension methods. The public GetStyleChoicesChangesMap overloads turn a match predicate or a
 * key function into a list differ and hand it to a private core. The core flattens both maps into
 * (group, choice) pairs, diffs them and regroups the results into additions, changes and
 * deletions. Other methods merge two maps by UniqueId, find missing or changed choices, split
 * additions into two maps, and turn a map into create, update or delete commands for one style and
 * check. LanguageExt Map and Lst are immutable, so each method builds new maps and leaves its
 * arguments unchanged.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using LanguageExt;
using System;
using System.Collections.Generic;
using System.Linq;
using static TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter;
using StyleChoicesMap = LanguageExt.Map<TorvoTor.PerfectIt.DataTypes.Styles.StyleChoiceGroup, LanguageExt.Lst<TorvoTor.PerfectIt.DataTypes.Styles.StyleChoice>>;
using MergeMap = System.ValueTuple<
    LanguageExt.Map<TorvoTor.PerfectIt.DataTypes.Styles.StyleChoiceGroup, LanguageExt.Lst<TorvoTor.PerfectIt.DataTypes.Styles.StyleChoice>>,
    LanguageExt.Map<TorvoTor.PerfectIt.DataTypes.Styles.StyleChoiceGroup, LanguageExt.Lst<TorvoTor.PerfectIt.DataTypes.Styles.StyleChoice>>,
    LanguageExt.Map<TorvoTor.PerfectIt.DataTypes.Styles.StyleChoiceGroup, LanguageExt.Lst<TorvoTor.PerfectIt.DataTypes.Styles.StyleChoice>>>;

namespace TorvoTor.PerfectIt.Styles.Helpers
{
    public static class StyleChoicesMapHelpers
    {
        /// <summary>
        /// Shared by every public method, each of which opens a TraceMethodIn scope that lasts for
        /// its using block; the private core and the match helpers do no tracing.
        /// </summary>
        static LoggerAdapter logger = GetLogger(typeof(StyleChoicesMapHelpers));

        /// <summary>
        /// Fallback for bothChangesTransform: it ignores the flattened root list and returns the
        /// changed pair as it is.
        /// </summary>
        static Func<Lst<(StyleChoiceGroup x, StyleChoice y)>,
            (StyleChoiceGroup x, StyleChoice y),
            (StyleChoiceGroup x, StyleChoice y)> defaultMergeValue()
        {
            return (x, y) => y;
        }

        /// <summary>
        /// Diffs choices with a pairwise predicate; matchFunction sees only the StyleChoice half of
        /// each pair, so a choice filed under another group can still match. A null
        /// bothChangesTransform selects defaultMergeValue in the core.
        /// </summary>
        public static MergeMap GetStyleChoicesChangesMap(
            StyleChoicesMap root,
            StyleChoicesMap additional,
            Func<StyleChoice, StyleChoice, bool> matchFunction,
            Func<Lst<(StyleChoiceGroup x, StyleChoice y)>,
                (StyleChoiceGroup x, StyleChoice y),
                (StyleChoiceGroup x, StyleChoice y)> bothChangesTransform = default(Func<Lst<(StyleChoiceGroup x, StyleChoice y)>,
                    (StyleChoiceGroup x, StyleChoice y),
                    (StyleChoiceGroup x, StyleChoice y)>))
        {
            using (logger.TraceMethodIn(new { root, additional, matchFunction, bothChangesTransform }))
            {
                return GetStyleChoicesChangesMap(root, additional,
                    (Lst<(StyleChoiceGroup x, StyleChoice y)> x, Lst<(StyleChoiceGroup x, StyleChoice y)> y) =>
                        x.GetChangesMap(y, (a, b) => matchFunction(a.y, b.y)),
                    bothChangesTransform);
            }
        }

        /// <summary>
        /// Diffs choices by a key computed from each (group, choice) pair; the transform is passed
        /// as null, so changed pairs are kept as GetChangesMap returns them.
        /// </summary>
        public static MergeMap GetStyleChoicesChangesMap<TKey>(
            StyleChoicesMap root,
            StyleChoicesMap additional,
            Func<(StyleChoiceGroup, StyleChoice), TKey> keyFunc)
        {
            using (logger.TraceMethodIn(new { root, additional, keyFunc }))
            {
                return GetStyleChoicesChangesMap(root, additional,
                    (Lst<(StyleChoiceGroup x, StyleChoice y)> x, Lst<(StyleChoiceGroup x, StyleChoice y)> y) =>
                        x.GetChangesMap<(StyleChoiceGroup x, StyleChoice y), TKey>(y, keyFunc),
                    null);
            }
        }

        /// <summary>
        /// The getChanges result is read as (additions, changes, deletions) through Item1, Item2
        /// and Item3, and each list of pairs is regrouped by its group.
        /// </summary>
        static MergeMap GetStyleChoicesChangesMap(
            StyleChoicesMap x, StyleChoicesMap y,
            Func<Lst<(StyleChoiceGroup x, StyleChoice y)>, 
            Lst<(StyleChoiceGroup x, StyleChoice y)>, 
            (Lst<(StyleChoiceGroup x, StyleChoice y)>, Lst<(StyleChoiceGroup x, StyleChoice y)>, Lst<(StyleChoiceGroup x, StyleChoice y)>)> getChanges,
            Func<Lst<(StyleChoiceGroup x, StyleChoice y)>, 
            (StyleChoiceGroup x, StyleChoice y), 
            (StyleChoiceGroup x, StyleChoice y)> bothChangesTransform)
        {
            StyleChoicesMap additions = StyleChoicesMap.Empty;
            StyleChoicesMap changes = StyleChoicesMap.Empty;
            StyleChoicesMap deletions = StyleChoicesMap.Empty;

            if (x == StyleChoicesMap.Empty)
            {
                deletions = y;
            }
            else
            {
                // Flattening turns each group's list into (group, choice) pairs, so the differ
                // compares single choices and the group travels with each choice.
                Lst<(StyleChoiceGroup x, StyleChoice y)> flatX = x.Flatten().Freeze();
                Lst<(StyleChoiceGroup x, StyleChoice y)> flatY = y.Flatten().Freeze();

                // The null check sits in this branch because the transform is only called here;
                // both public overloads may pass null.
                if (null == bothChangesTransform)
                {
                    bothChangesTransform = defaultMergeValue();
                }

                var map = getChanges(flatX, flatY);

                foreach (var add in map.Item1)
                {
                    additions = additions.AddOrAppend(add.x, add.y);
                }
                foreach (var change in map.Item2)
                {
                    // The transform receives the whole flattened root list along with the changed
                    // pair, so it can rebuild that pair from root data; its result decides both
                    // the group and the choice that are stored.
                    var key = bothChangesTransform(flatX, change);
                    changes = changes.AddOrAppend(key.x, key.y);
                }
                foreach (var deletion in map.Item3)
                {
                    deletions = deletions.AddOrAppend(deletion.x, deletion.y);
                }
            }

            return (additions, changes, deletions);
        }

        /// <summary>
        /// Groups found in only one map are copied as they are. For a shared group, parent choices
        /// whose UniqueId appears in the child's list are dropped and the child's list is appended.
        /// Example: parent G [A(1), B(2)] and child G [B'(2), C(3)] give G [A, B', C].
        /// </summary>
        public static StyleChoicesMap MergeByUniqueId(StyleChoicesMap parent, StyleChoicesMap child)
        {
            using (logger.TraceMethodIn(new { parent, child }))
            {
                StyleChoicesMap result = child.Where(x =>
                        !parent.Keys.Contains(x.Item1))
                .Concat(parent.Where(x =>
                        !child.Keys.Contains(x.Item1)))
                .ToMap();

                // Shared groups were excluded when result was built, so AddOrUpdate always takes
                // its none branch here and stores newChoices.
                foreach (var (choiceGroup, choices) in parent.Where(x => child.Keys.Contains(x.Item1)))
                {
                    var newChoices = choices.RemoveAll(r => child[choiceGroup].Find(z => z.UniqueId == r.UniqueId).IsSome);
                    newChoices = newChoices.AddRange(child[choiceGroup]);
                    result = result.AddOrUpdate(choiceGroup, x => x.AddRange(newChoices), newChoices);
                }

                return result;
            }
        }

        /// <summary>
        /// Uses MatchById, so a parent choice counts as missing only if no child choice in the same
        /// group has its UniqueId.
        /// </summary>
        public static StyleChoicesMap GetMissing(this StyleChoicesMap parent, StyleChoicesMap child)
        {
            using (logger.TraceMethodIn(new { parent, child }))
            {
                return GetMissing(parent, child, MatchById());
            }
        }

        public static StyleChoicesMap GetMissing(this StyleChoicesMap parent, StyleChoicesMap child, Func<StyleChoice, StyleChoice, bool> matchFunction)
        {
            using (logger.TraceMethodIn(new { parent, child, matchFunction }))
            {
                // A group absent from the child is missing as a whole, with every choice it holds.
                var missing = parent.Where(x => !child.Keys.Contains(x.Item1)).ToMap().ToMap();

                foreach (var (choiceGroup, choices) in parent.Where(x => child.Keys.Contains(x.Item1)))
                {
                    var newChoices = choices.Where(x => child[choiceGroup].Find(y => matchFunction(y, x)).IsNone).Freeze();
                    // A shared group with nothing missing is left out rather than stored with an
                    // empty list.
                    if (newChoices != Lst<StyleChoice>.Empty)
                    {
                        missing = missing.AddOrUpdate(choiceGroup, x => x.AddRange(newChoices), () => newChoices);
                    }
                }

                return missing;
            }
        }

        /// <summary>
        /// MatchChangedById treats a child choice as changed when a parent choice has its UniqueId
        /// but compares unequal with !=.
        /// </summary>
        public static StyleChoicesMap GetChanges(this StyleChoicesMap parent, StyleChoicesMap child)
        {
            using (logger.TraceMethodIn(new { parent, child }))
            {
                return GetChanges(parent, child, MatchChangedById());
            }
        }

        public static StyleChoicesMap GetChanges(this StyleChoicesMap parent, StyleChoicesMap child, Func<StyleChoice, StyleChoice, bool> matchFunction)
        {
            using (logger.TraceMethodIn(new { parent, child, matchFunction }))
            {
                var parentFlat = parent.Flatten();
                // Only child choices whose group exists in the parent are checked, but the match
                // is looked up across the parent's choices in every group. The first match,
                // together with the child choice, is passed to
                // GetChosenRuleAndDetailedExplanation, and the result is filed under the child's
                // group.
                return child.Flatten().Where(x =>
                    parent.Keys.Contains(x.Item1)).Fold(StyleChoicesMap.Empty, (changes, x) =>
                    parentFlat.Find(y => matchFunction(y.Item2, x.Item2)).Match(y => AddOrUpdate(changes, x.Item1, StyleRuleHelpers.GetChosenRuleAndDetailedExplanation(x.Item2, y.Item2)), () => changes));
            }
        }

        /// <summary>
        /// Appends without checking for duplicates; a group that is not yet present starts with a
        /// one-element list.
        /// </summary>
        public static StyleChoicesMap AddOrUpdate(this StyleChoicesMap styleChoices, StyleChoiceGroup group, StyleChoice choice)
        {
            using (logger.TraceMethodIn(new { styleChoices, group, choice }))
            {
                return styleChoices.AddOrUpdate(group, x => x.Add(choice), () => Lst<StyleChoice>.Empty.Add(choice));
            }
        }

        static Func<StyleChoice, StyleChoice, bool> MatchById()
        {
            return (x, y) => x.UniqueId == y.UniqueId;
        }

        /// <summary>
        /// Called as matchFunction(parent, child), so x is the parent choice and y is the child
        /// choice.
        /// </summary>
        static Func<StyleChoice, StyleChoice, bool> MatchChangedById()
        {
            return (x, y) => y.UniqueId == x.UniqueId && y != x;
        }

        public static (StyleChoicesMap moves, StyleChoicesMap changes) FindStyleChoiceGroupMoves(
            this StyleChoicesMap parent,
            StyleChoicesMap additions)
        {
            using (logger.TraceMethodIn(new { parent, additions }))
            {
                return FindStyleChoiceGroupMoves(parent, additions, MatchById());
            }
        }

        /// <summary>
        /// Each addition is looked up among parent choices in other groups. On a match it goes into
        /// the second map (changes); otherwise it goes into the first map (moves). A match inside
        /// the same group is not counted.
        /// </summary>
        public static (StyleChoicesMap moves, StyleChoicesMap changes) FindStyleChoiceGroupMoves(
            this StyleChoicesMap parent,
            StyleChoicesMap additions, Func<StyleChoice, StyleChoice, bool> matchFunction)
        {
            using (logger.TraceMethodIn(new { parent, additions, matchFunction }))
            {
                var parentStyleChoiceList = parent.Flatten();

                return additions.Flatten().Fold((moves: StyleChoicesMap.Empty, changes: StyleChoicesMap.Empty), (v, x) =>
                {
                    return parentStyleChoiceList.Find(y => y.Item1 != x.Item1 && matchFunction(y.Item2, x.Item2)).Match(y =>
                    {
                        return (v.moves, v.changes.AddOrUpdate(x.Item1, x.Item2));
                    }, () => (v.moves.AddOrUpdate(x.Item1, x.Item2), v.changes));
                });
            }
        }

        /// <summary>
        /// Builds one UpdateStyleChoiceCommand for each choice in each group, carrying that group
        /// and the given style and check ids.
        /// </summary>
        public static IEnumerable<UpdateStyleChoiceCommand> CreateUpdateStyleChoiceCommands(this StyleChoicesMap changes, StyleId styleId, CheckId checkId)
        {
            using (logger.TraceMethodIn(new { changes, styleId, checkId }))
            {
                return changes.Map(x =>
                    x.Item2.Map(y => new UpdateStyleChoiceCommand(styleId, checkId, x.Item1, y))).FlattenValues();
            }
        }

        /// <summary>
        /// Each choice in the map becomes a CreateStyleChoiceCommand under its group, made through
        /// CreateStyleChoiceCommand.New.
        /// </summary>
        public static IEnumerable<CreateStyleChoiceCommand> CreateMoveChoiceGroupCommands(this StyleChoicesMap moveChoiceGroups, StyleId styleId, CheckId checkId)
        {
            using (logger.TraceMethodIn(new { moveChoiceGroups, styleId, checkId }))
            {
                return moveChoiceGroups.Map(x => x.Item2.Map(y => CreateStyleChoiceCommand.New(styleId, checkId, x.Item1, y))).FlattenValues();
            }
        }

        /// <summary>
        /// Builds one DeleteStyleChoiceCommand for each choice in each group, made through
        /// DeleteStyleChoiceCommand.New.
        /// </summary>
        public static IEnumerable<DeleteStyleChoiceCommand> CreateDeleteStyleChoiceCommands(this StyleChoicesMap deletions, StyleId styleId, CheckId checkId)
        {
            using (logger.TraceMethodIn(new { deletions, styleId, checkId }))
            {
                return deletions.Map(x => x.Item2.Map(y => DeleteStyleChoiceCommand.New(styleId, checkId, x.Item1, y))).FlattenValues();
            }
        }
    }
}
