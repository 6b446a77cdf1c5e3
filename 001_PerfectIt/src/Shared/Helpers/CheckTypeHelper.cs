/*
 * Turns a flat sequence of check types into display entries. Known related checks are merged into
 * named groups, and each other check stays a single entry. Results are Either values: Left holds a
 * lone CheckType and Right holds an IGrouping keyed by a category name. Order of first appearance
 * is kept. A group sits where its first member appeared, and later members are appended inside it
 * rather than added at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Pack.FormattingChecks.Checks;

using LanguageExt;

using static LanguageExt.Prelude;

namespace PerfectIt.Shared.Helpers
{
    public static class CheckTypeHelper
    {
        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(CheckTypeHelper));

        public static IEnumerable<Either<CheckType, IGrouping<string, CheckType>>> GroupBySelectionCategory(this IEnumerable<CheckType> checkTypes)
        {
            using (var tracer = new MethodTracer(log, new() { { nameof(checkTypes), checkTypes } }, false))
            {
                // seed value is an empty lst<Either<CheckType, IGrouping<string, CheckType>>>
                var items = Lst<Either<CheckType, IGrouping<string, CheckType>>>.Empty;

                // For example, [A, HyphenationWords, B, HyphenationSpaces] yields [A, Hyphenation
                // Consistency{HyphenationWords, HyphenationSpaces}, B].
                foreach (var item in checkTypes)
                {
                    // cases where we group into a type
                    if (item == CheckTypes.HyphenationWords
                        || item == CheckTypes.HyphenationSpaces)
                    {
                        items = AddOrUpdateGroup(items, "Hyphenation Consistency", item);
                    }
                    else if (item == CheckTypes.EnDashHyphens
                        || item == CheckTypes.EnDashSpaces)
                    {
                        items = AddOrUpdateGroup(items, "En Dash Consistency", item);
                    }
                    else if (item == CheckTypes.AbbrevWithTwoDefinitions
                        || item == CheckTypes.AbbrevUsedBeforeDefinition
                        || item == CheckTypes.AbbrevDefinedTwice
                        || item == CheckTypes.AbbrevWithoutDefinitions
                        || item == CheckTypes.AbbrevNotUsed
                        || item == CheckTypes.AbbrevUsedOnlyOnce)
                    {
                        items = AddOrUpdateGroup(items, "Abbreviation Definitions", item);
                    }
                    else if (item == CheckTypes.BulletPuncWithinAList
                        || item == CheckTypes.PuncWithinANoList
                        || item == CheckTypes.BulletCapWithinAList
                        || item == CheckTypes.CapWithinANoList
                        || item == BulletFormatting.CheckType
                        || item == NumberedListFormatting.CheckType)
                    {
                        items = AddOrUpdateGroup(items, "Lists", item);
                    }
                    else if (item == CheckTypes.TablePunc
                        || item == CheckTypes.CapInTbls)
                    {
                        items = AddOrUpdateGroup(items, "Tables", item);
                    }
                    else if (item == CheckTypes.TableTitlesConsistency
                        || item == CheckTypes.TableBoxFigureOrder
                        || item == CheckTypes.TableTitlesMissing)
                    {
                        items = AddOrUpdateGroup(items, "Table/Box/Figure Titles", item);
                    }
                    else
                    {
                        // other items just get their own entry
                        items = items.Add(item);
                    }
                }

                // The cast exposes the immutable list as the declared enumerable type. The
                // returned sequence is fully built at this point, not deferred.
                var entries = (IEnumerable<Either<CheckType, IGrouping<string, CheckType>>>)items;

                return tracer.Return(entries);
            }
        }

        /// <summary>
        /// Searches only the Right entries for a group with the given key. If found, the stored
        /// entry is located by IndexOf on a Right wrapping that group and replaced in place by a
        /// new grouping with checkType after the existing members, so the group keeps its position.
        /// If not found, a one-member group is added at the end of the list.
        /// </summary>
        private static Lst<Either<CheckType, IGrouping<string, CheckType>>> AddOrUpdateGroup(
            Lst<Either<CheckType, IGrouping<string, CheckType>>> items,
            string key,
            CheckType checkType) =>
            items.Rights()
                .Find(g => g.Key == key)
                .Match(
                    // find the matching index and set the item with the check type appended
                    g => items.SetItem(
                        items.IndexOf(Right<CheckType, IGrouping<string, CheckType>>(g)),
                        Right<CheckType, IGrouping<string, CheckType>>(new Grouping<string, CheckType>(key, g.Append(List(checkType))))),
                    // otherwise we just add a new item
                    () => items.Add(Right<CheckType, IGrouping<string, CheckType>>(new Grouping<string, CheckType>(key, List(checkType)))));
    }
}
