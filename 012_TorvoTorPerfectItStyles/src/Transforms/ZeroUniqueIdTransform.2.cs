/*
 * Gives fresh unique ids to the parts of a style definition whose id equals ZeroId. Transform runs
 * in a fixed order: global settings, then custom checks, then each check's rules through
 * RenewRules. RenewRules hands choices, options, custom options and fine tuning to the
 * SetFromStaticText overloads. Each matching item is removed and a copy with a new id is added,
 * and the updated definition is passed to the next step. Entry and exit are traced, including any
 * exception.
 */
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using System;
using System.Diagnostics;

#pragma warning disable CS1591
#pragma warning disable RCS1090 // Call 'ConfigureAwait(false)'.
#pragma warning disable SA1025 // Code should not contain multiple whitespace in a row
#pragma warning disable SA1402 // File may only contain a single class

namespace TorvoTor.PerfectIt.Styles.Transforms
{
    /// <summary>
    /// Sets unique ids to non-zero ids.
    /// </summary>
    public static class ZeroUniqueIdTransform
    {
        #region Fields
        /// <summary>
        /// The id every item is compared against. The static constructor sets it once from
        /// GuidHelper.Parse(0), so all comparisons share one value.
        /// </summary>
        private static readonly StyleUniqueId ZeroId;
        private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(ZeroUniqueIdTransform));
        #endregion

        #region Constructors
        static ZeroUniqueIdTransform()
        {
            ZeroId = StyleUniqueId.New(GuidHelper.Parse(0));
        }
        #endregion Constructors

        #region Delegates
        /// <summary>
        /// The item is typed as object so that one generic loop can handle options, custom options
        /// and fine tuning. Each wrapper casts the item back to its own type, and a wrong type
        /// would throw InvalidCastException.
        /// </summary>
        private delegate StyleDefinition StyleItemOperation(StyleDefinition style, CheckId checkId, object item);

        private delegate object ItemCloner(object item, StyleUniqueId uniqueId);
        #endregion Delegates

        #region Methods
        public static Either<Failure, StyleDefinition> Transform(StyleDefinition style)
        {
            Log.TraceEnter(nameof(Transform), null, new[] { "style" }, new object[] { style });
            var start = Stopwatch.GetTimestamp();

            Either<Failure, StyleDefinition> result;
            try
            {
                // Folds over the original setting list and passes the definition along as state. A
                // setting with ZeroId is removed before its copy with a new id is added. Other
                // settings pass through unchanged.
                Either<Failure, StyleDefinition> renewed = style
                    .GlobalSettings.Fold(style, (x, y) => y.UniqueId == ZeroId ? x.RemoveGlobalSetting(y).AddGlobalSetting(y.With(uniqueId: StyleUniqueId.New())) : x);

                // Custom checks get the same treatment. Then each (CheckId, StyleRules) pair goes
                // to RenewRules. No step here produces a Left, so the result is always the renewed
                // definition.
                result = renewed
                    .Bind<StyleDefinition>(x => x.CustomChecks.Fold(x, (definition, check) => check.UniqueId == ZeroId ? definition.RemoveCustomCheck(check).AddCustomCheck(check.With(uniqueId: StyleUniqueId.New())) : definition))
                    .Bind<StyleDefinition>(x => ListExtensions.Fold<StyleDefinition, (CheckId, StyleRules)>(x.Rules, x, RenewRules));
            }
            catch (Exception ex)
            {
                // Logs the exception on exit, then rethrows it so callers still see it.
                Log.TraceLeave(nameof(Transform), null, start, Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }

            Log.TraceLeave(nameof(Transform), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Renews one check's four collections in turn: choices, options, custom options, fine
        /// tuning. Each call receives the definition returned by the previous one.
        /// </summary>
        private static StyleDefinition RenewRules(StyleDefinition x, (CheckId, StyleRules) y)
        {
            x = SetFromStaticText(x, y.Item1, y.Item2.Choices);
            x = SetFromStaticText(x, y.Item1, y.Item2.Options,       RemoveOption,       AddOption,       (item, uniqueId) => ((StyleOption)item).With(uniqueId: uniqueId));
            x = SetFromStaticText(x, y.Item1, y.Item2.CustomOptions, RemoveCustomOption, AddCustomOption, (item, uniqueId) => ((StyleCustomOption)item).With(uniqueId: uniqueId));
            x = SetFromStaticText(x, y.Item1, y.Item2.FineTuning,    RemoveFineTuning,   AddFineTuning,   CloneFineTuning);
            return x;
        }

        /// <summary>
        /// Walks one check's list. For each item that IsZeroId accepts, it removes the item, clones
        /// it with a fresh id and adds the clone. Example: for a list [A with ZeroId, B], A is
        /// removed and A' with a new id is added, while B is left alone.
        /// </summary>
        private static StyleDefinition SetFromStaticText<T>(StyleDefinition x, CheckId y, Lst<T> z, StyleItemOperation remove, StyleItemOperation add, ItemCloner clone)
        {
            return z.Fold(x, (state, node) =>
            {
                if (IsZeroId(node))
                {
                    // New() is called once per matching item, not once per list.
                    var setUniqueId = StyleUniqueId.New();
                    state = remove(state, y, node);
                    var node2 = clone(node, setUniqueId);
                    state = add(state, y, node2);
                }

                return state;
            });
        }

        /// <summary>
        /// Overload for choices, which are stored in groups. The group key is passed so each
        /// replacement goes back into the group it came from.
        /// </summary>
        private static StyleDefinition SetFromStaticText(StyleDefinition x, CheckId y, Map<StyleChoiceGroup, Lst<StyleChoice>> z)
        {
            return ListExtensions.Fold<StyleDefinition, (StyleChoiceGroup, Lst<StyleChoice>)>(z, x, (state, y1) =>
            {
                foreach (var y2 in y1.Item2)
                {
                    if (IsZeroId(y2))
                    {
                        var setUniqueId = StyleUniqueId.New();
                        state = state.RemoveChoice(y, y1.Item1, y2);
                        var y3 = y2.With(uniqueId: setUniqueId);
                        state = state.AddChoice(y, y1.Item1, y3);
                    }
                }

                return state;
            });
        }

        private static StyleDefinition RemoveOption(StyleDefinition x, CheckId y, object item)
        {
            return x.RemoveOption(y, (StyleOption)item);
        }

        private static StyleDefinition AddOption(StyleDefinition x, CheckId y, object item)
        {
            return x.AddOption(y, (StyleOption)item);
        }

        private static StyleDefinition RemoveCustomOption(StyleDefinition x, CheckId y, object item)
        {
            return x.RemoveCustomOption(y, (StyleCustomOption)item);
        }

        private static StyleDefinition AddCustomOption(StyleDefinition x, CheckId y, object item)
        {
            return x.AddCustomOption(y, (StyleCustomOption)item);
        }

        private static StyleDefinition RemoveFineTuning(StyleDefinition x, CheckId y, object item)
        {
            return x.RemoveFineTuning(y, (StyleFineTuning)item);
        }

        private static StyleDefinition AddFineTuning(StyleDefinition x, CheckId y, object item)
        {
            return x.AddFineTuning(y, (StyleFineTuning)item);
        }

        private static object CloneFineTuning(object item, StyleUniqueId uniqueId)
        {
            return ((StyleFineTuning)item).With(uniqueId: uniqueId);
        }

        /// <summary>
        /// Items of any other type count as not ZeroId and are left unchanged.
        /// </summary>
        private static bool IsZeroId(object node)
        {
            return node switch
            {
                StyleChoice n => n.UniqueId == ZeroId,
                StyleOption n => n.UniqueId == ZeroId,
                StyleCustomOption n => n.UniqueId == ZeroId,
                StyleFineTuning n => n.UniqueId == ZeroId,
                _ => false
            };
        }
        #endregion Methods
    }
}
