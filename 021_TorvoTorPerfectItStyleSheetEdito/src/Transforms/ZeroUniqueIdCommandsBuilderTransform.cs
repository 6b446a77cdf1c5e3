/*
 * For a style that is not built in, builds commands that give a new unique id to every choice,
 * option, custom option and fine-tuning whose id equals StyleUniqueId.Empty. Transform first scans
 * all rules to see whether any such item exists. If one does, it folds over CheckTypes.All and,
 * for each check type, reads that type's items through the StyleDefinition accessors and keeps
 * those with the empty id. Each kept item becomes a delete command followed by a create command
 * carrying StyleUniqueId.New(). Built-in styles, and styles with nothing to fix, yield an empty
 * list.
 */
using LanguageExt;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Transforms
{
    public static class ZeroUniqueIdCommandsBuilderTransform
    {
        /// <summary>
        /// The one id value that every filter below compares against.
        /// </summary>
        static readonly StyleUniqueId empty = StyleUniqueId.Empty;

        static readonly LoggerAdapter LOG = LogManagerAdapter.GetLogger(typeof(ZeroUniqueIdCommandsBuilderTransform));

        public static Either<TorvoTor.DataTypes.Failure, IEnumerable<StyleCommand>> Transform(StyleDefinition style)
        {
            LOG.TraceEnter(nameof(Transform), null, new[] { nameof(style) }, new object[] { style });
            var start = Stopwatch.GetTimestamp();
            Either<TorvoTor.DataTypes.Failure, IEnumerable<StyleCommand>> result;
            try
            {
                // Built-in styles get no commands, even if their items hold the empty id.
                if (style.IsBuiltInStyle)
                {
                    result = Lst<StyleCommand>.Empty;
                }
                else
                {
                    IEnumerable<StyleRules> rules = style.Rules.Values;
                    var choices = rules.Flatten();
                    var customOptions = rules.FlattenCustomOptions();
                    var options = rules.FlattenOptions();
                    var fineTuning = rules.FlattenFineTuning();

                    // This test runs across all rules at once, so the fold over every check type
                    // happens only when at least one item needs a new id.
                    if (choices.Select(c => c.Item2).Any() || customOptions.Any() || options.Any() || fineTuning.Any())
                    {
                        // Commands are appended in check-type order, and within one type as
                        // choices, options, custom options, then fine-tunings. For example, one
                        // empty-id option and one empty-id fine-tuning under a single type give:
                        // delete option, create option, delete fine-tuning, create fine-tuning.
                        result = CheckTypes.All.Fold(Lst<StyleCommand>.Empty, (commands, checkType) =>
                        {
                            var x = commands.AddRange(Choices(style, checkType));
                            x = x.AddRange(Options(style, checkType));
                            x = x.AddRange(CustomOptions(style, checkType));
                            return x.AddRange(FineTunings(style, checkType));
                        });
                    }
                    else
                    {
                        result = Lst<StyleCommand>.Empty;
                    }
                }
            }
            catch (Exception e)
            {
                // The leave trace records the exception, and the bare throw then rethrows it with
                // its original stack.
                LOG.TraceLeave(nameof(Transform), null, start, Stopwatch.GetTimestamp(), new[] { nameof(e) }, new object[] { e });
                throw;
            }

            // The result is logged under a null name.
            LOG.TraceLeave(nameof(Transform), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Keeps a whole group with its choice list when any choice in it has the empty id. It is
        /// used only for the presence test in Transform.
        /// </summary>
        static IEnumerable<(StyleChoiceGroup, Lst<StyleChoice>)> Flatten(this IEnumerable<StyleRules> m) => m.SelectMany(r => r.Choices).Where(g => g.Item2.Any(c => c.UniqueId == empty));

        static IEnumerable<StyleOption> FlattenOptions(this IEnumerable<StyleRules> m) => m.SelectMany(r => r.Options).Where(s => s.UniqueId == empty);

        static IEnumerable<StyleFineTuning> FlattenFineTuning(this IEnumerable<StyleRules> m) => m.SelectMany(r => r.FineTuning).Where(s => s.UniqueId == empty);

        static IEnumerable<StyleCustomOption> FlattenCustomOptions(this IEnumerable<StyleRules> m) => m.SelectMany(r => r.CustomOptions).Where(s => s.UniqueId == empty);

        /// <summary>
        /// Here each pair holds a group and a single choice, so the filter checks one choice's id.
        /// Bind joins each pair's two commands into one sequence.
        /// </summary>
        static IEnumerable<StyleCommand> Choices(StyleDefinition m, CheckType s) => StyleChoiceGroupExtensions.Flatten(StyleDefinition.choices(s.Id).Get(m)).Where(c => c.Item2.UniqueId == empty).Bind(c => ReplaceChoice(m, s, c));

        static IEnumerable<StyleCommand> CustomOptions(StyleDefinition m, CheckType s) => StyleDefinition.customOptions(s.Id).Get(m).Where(o => o.UniqueId == empty).Bind(o => ReplaceCustomOption(m, s, o));

        static IEnumerable<StyleCommand> Options(StyleDefinition m, CheckType s) => StyleDefinition.options(s.Id).Get(m).Where(o => o.UniqueId == empty).Bind(o => ReplaceOption(m, s, o));

        static IEnumerable<StyleCommand> FineTunings(StyleDefinition m, CheckType s) => StyleDefinition.fineTuning(s.Id).Get(m).Where(f => f.UniqueId == empty).Bind(f => ReplaceFineTuning(m, s, f));

        static IEnumerable<StyleCommand> ReplaceChoice(StyleDefinition style, CheckType checkType, (StyleChoiceGroup, StyleChoice) choice)
        {
            // The delete command gets the unchanged choice, so the stored item with the empty id
            // is the one targeted.
            var delete = StyleCommandCon.DeleteStyleChoiceCommand(style.Id, checkType.Id, choice.Item1, choice.Item2);
            // Of With's arguments, only the last one, a fresh id, is given a value.
            var create = StyleCommandCon.CreateStyleChoiceCommand(style.Id, checkType.Id, choice.Item1, choice.Item2.With(null, null, null, null, null, null, null, null, null, null, StyleUniqueId.New()));

            // The delete comes before the create within each pair.
            return List(delete, create);
        }

        static IEnumerable<StyleCommand> ReplaceOption(StyleDefinition style, CheckType checkType, StyleOption option)
        {
            var delete = StyleCommandCon.DeleteStyleOptionCommand(style.Id, checkType.Id, option);
            // As with choices, only the final With argument, the new id, is supplied.
            var create = StyleCommandCon.CreateStyleOptionCommand(style.Id, checkType.Id, option.With(null, null, null, null, null, null, null, StyleUniqueId.New()));

            return List(delete, create);
        }

        static IEnumerable<StyleCommand> ReplaceCustomOption(StyleDefinition style, CheckType checkType, StyleCustomOption customOption)
        {
            var delete = StyleCommandCon.DeleteStyleCustomOptionCommand(style.Id, checkType.Id, customOption);
            // The same delete-then-create pattern, with a new id for the copy.
            var create = StyleCommandCon.CreateStyleCustomOptionCommand(style.Id, checkType.Id, customOption.With(null, null, null, null, null, null, null, StyleUniqueId.New()));

            return List(delete, create);
        }

        static IEnumerable<StyleCommand> ReplaceFineTuning(StyleDefinition style, CheckType checkType, StyleFineTuning fineTuning)
        {
            var delete = StyleCommandCon.DeleteStyleFineTuningCommand(style.Id, checkType.Id, fineTuning);
            // Fine-tuning's With takes one fewer argument, and the new id is again last.
            var create = StyleCommandCon.CreateStyleFineTuningCommand(style.Id, checkType.Id, fineTuning.With(null, null, null, null, null, null, StyleUniqueId.New()));

            return List(delete, create);
        }
    }
}
