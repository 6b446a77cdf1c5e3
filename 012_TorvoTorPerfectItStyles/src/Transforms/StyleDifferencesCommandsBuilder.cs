/*
 * Turns a child style into a list of commands that rebuild it on top of a parent style. When a
 * parent is given, three diff steps run in order through Either: per-check rules, custom checks,
 * then global settings. Each step takes a (style, commands) tuple. It removes what matches the
 * parent from the style, adds delete commands and then update commands for the changes, and passes
 * the reduced style on. The reduced style becomes the creation command at the front of the list. A
 * Failure from CreateDiff stops the remaining steps.
 */
using System;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.Styles.Helpers;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Transforms
{
    public static class StyleDifferencesCommandsBuilder
    {
        public static Either<Failure, Lst<StyleCommand>> Build(
            StyleDefinition child,
            Option<StyleDefinition> parent,
            Func<Lst<CheckType>> checkTypes)
        {
            // With no parent there is nothing to compare against, so the result is a single
            // creation command holding the whole child.
            return parent.Match<Either<Failure, Lst<StyleCommand>>>(
                parentStyle =>
                {
                    return CreateDiff(child, parentStyle, checkTypes)
                        .Bind(x => CreateCustomChecksDiff(x, parentStyle))
                        .Bind(x => CreateGlobalSettingsDiff(x, parentStyle))
                        .Map(x => x.Item2.Insert(0, StyleCommandCon.CreateStyleCommand(x.Item1)));
                },
                () => List(StyleCommandCon.CreateStyleCommand(child)));
        }

        private static Either<Failure, (StyleDefinition, Lst<StyleCommand>)> CreateDiff(
            StyleDefinition x,
            StyleDefinition y,
            Func<Lst<CheckType>> checkTypes)
        {
            try
            {
                // Folding threads the reduced style from one check type to the next, so commands
                // are grouped by check in the order checkTypes returns them. An empty check list
                // leaves the child unchanged with no commands.
                return checkTypes().Fold((x, Lst<StyleCommand>.Empty),
                    (state, checkType) => DiffChoicesAndOptions(state, checkType, y));
            }
            catch (Exception ex)
            {
                // Only this step converts exceptions into a Failure, including any thrown by
                // checkTypes or by a choice command type not handled in AddRange.
                return Failure.New(ex);
            }
        }

        private static (StyleDefinition, Lst<StyleCommand>) DiffChoicesAndOptions(
            (StyleDefinition, Lst<StyleCommand>) x,
            CheckType checkType,
            StyleDefinition parent)
        {
            // A check missing from either style is compared as StyleRules.Empty.
            var childRules = x.Item1.Rules.Find(checkType.Id).IfNone(StyleRules.Empty);
            var parentRules = parent.Rules.Find(checkType.Id).IfNone(StyleRules.Empty);

            var choices = StyleChoicesMapHelpers.GetStyleChoicesChangesMap<(StyleChoiceGroup, StyleChoice)>(
                childRules.Choices, parentRules.Choices, GetTransform);
            var options = childRules.Options.GetChangesMap(parentRules.Options);
            var customOptions = childRules.CustomOptions.GetChangesMap(parentRules.CustomOptions);
            var fineTunings = childRules.FineTuning.GetChangesMap(parentRules.FineTuning);

            // The first diff's third result is compared again against its first, keyed by
            // UniqueId. That second pass decides which entries become delete commands (Item1),
            // update commands (Item2), and which stay in the style (Item3).
            var retainedChoices = StyleChoicesMapHelpers.GetStyleChoicesChangesMap<(StyleChoiceGroup, StyleUniqueId)>(
                choices.Item3, choices.Item1, GetStyleIdTransform);
            var retainedOptions = options.Item3.GetChangesMap(options.Item1, o => o.UniqueId);
            var retainedCustomOptions = customOptions.Item3.GetChangesMap(customOptions.Item1, o => o.UniqueId);
            var retainedFineTunings = fineTunings.Item3.GetChangesMap(fineTunings.Item1, f => f.UniqueId);

            var styleId = x.Item1.Id;
            var checkId = checkType.Id;

            // Within one check, all deletes come before all updates, each in the order choices,
            // options, custom options, fine tunings.
            var commands = Lst<StyleCommand>.Empty
                .AddRange(retainedChoices.Item1, styleId, checkId, typeof(DeleteStyleChoiceCommand))
                .AddRange(retainedOptions.Item1, o => DeleteStyleOptionCommand.New(styleId, checkId, o))
                .AddRange(retainedCustomOptions.Item1, o => DeleteStyleCustomOptionCommand.New(styleId, checkId, o))
                .AddRange(retainedFineTunings.Item1, f => DeleteStyleFineTuningCommand.New(styleId, checkId, f))
                .AddRange(retainedChoices.Item2, styleId, checkId, typeof(UpdateStyleChoiceCommand))
                .AddRange(retainedOptions.Item2, o => UpdateStyleOptionCommand.New(styleId, checkId, o))
                .AddRange(retainedCustomOptions.Item2, o => UpdateStyleCustomOptionCommand.New(styleId, checkId, o))
                .AddRange(retainedFineTunings.Item2, f => UpdateStyleFineTuningCommand.New(styleId, checkId, f));

            // Item1 and Item2 are fields of a tuple value held in the parameter, so these
            // assignments change only the copy that is returned.
            x.Item1 = StyleDefinition.rulesForCheck(checkId).Set(
                StyleRules.New(retainedChoices.Item3, retainedOptions.Item3, retainedCustomOptions.Item3,
                    retainedFineTunings.Item3),
                x.Item1);
            x.Item2 = x.Item2.AddRange(commands);
            return x;
        }

        private static Either<Failure, (StyleDefinition, Lst<StyleCommand>)> CreateCustomChecksDiff(
            (StyleDefinition, Lst<StyleCommand>) x,
            StyleDefinition y)
        {
            var customChecksUpdateCommands =
                x.Item1.CustomChecks.GetChangesMap(y.CustomChecks);
            // Uses the same two-pass comparison as the per-check rules, keyed by each custom
            // check's UniqueId.
            var checksToRetain = customChecksUpdateCommands.Item3.GetChangesMap(
                customChecksUpdateCommands.Item1,
                c => c.UniqueId);
            var styleId = x.Item1.Id;
            x.Item2 = x.Item2
                .AddRange(checksToRetain.Item1, c => DeleteStyleCustomCheckCommand.New(styleId, c))
                .AddRange(checksToRetain.Item2, c => UpdateStyleCustomCheckCommand.New(styleId, c));

            x.Item1 = StyleDefinition.customChecks.Set(checksToRetain.Item3, x.Item1);
            return x;
        }

        /// <summary>
        /// An identity projection, so the first choices diff compares whole (group, choice) pairs.
        /// </summary>
        private static (StyleChoiceGroup, StyleChoice) GetTransform((StyleChoiceGroup, StyleChoice) x)
            => (x.Item1, x.Item2);

        /// <summary>
        /// Projects each choice to its UniqueId, so the second pass matches choices by identity
        /// within their group.
        /// </summary>
        private static (StyleChoiceGroup, StyleUniqueId) GetStyleIdTransform((StyleChoiceGroup, StyleChoice) x)
            => (x.Item1, x.Item2.UniqueId);

        private static Either<Failure, (StyleDefinition, Lst<StyleCommand>)> CreateGlobalSettingsDiff(
            (StyleDefinition, Lst<StyleCommand>) x,
            StyleDefinition y)
        {
            var changes = x.Item1.GlobalSettings.GetChangesMap(y.GlobalSettings);
            var retainedChanges = changes.Item3.GetChangesMap(changes.Item1, a => a.UniqueId);

            var styleId = x.Item1.Id;
            var deletes = retainedChanges.Item1.Map(i => (StyleCommand) DeleteStyleGlobalSettingCommand.New(styleId, i));
            var updates = retainedChanges.Item2.Map(i => (StyleCommand) UpdateStyleGlobalSettingCommand.New(styleId, i));

            // Global setting deletes are appended before updates and come last in the whole list.
            x.Item2 = x.Item2.AddRange(deletes);
            x.Item2 = x.Item2.AddRange(updates);
            x.Item1 = StyleDefinition.globalSettings.Set(retainedChanges.Item3, x.Item1);

            return x;
        }

        /// <summary>
        /// Maps each item to a command with f and appends the results in list order.
        /// </summary>
        private static Lst<StyleCommand> AddRange<T>(this Lst<StyleCommand> x, Lst<T> y,
            Func<T, StyleCommand> f)
            => x.AddRange(y.Map(i => f(i)));

        private static Lst<StyleCommand> AddRange(this Lst<StyleCommand> x,
            Map<StyleChoiceGroup, Lst<StyleChoice>> y, StyleId z, CheckId cre, Type command)
        {
            Func<Option<StyleChoiceGroup>, StyleChoice, StyleCommand> addChoice;

            // The command kind is chosen by Type, and the style and check ids are partially
            // applied with par. Any other type throws, which CreateDiff turns into a Failure.
            if (command == typeof(DeleteStyleChoiceCommand))
                addChoice = par<StyleId, CheckId, Option<StyleChoiceGroup>, StyleChoice, StyleCommand>(
                    DeleteStyleChoiceCommand.New, z, cre);
            else if (command == typeof(UpdateStyleChoiceCommand))
                addChoice = par<StyleId, CheckId, Option<StyleChoiceGroup>, StyleChoice, StyleCommand>(
                    UpdateStyleChoiceCommand.New, z, cre);
            else
                throw new NotImplementedException($"{command.Name} not implemented");

            // Emits one command per choice, walking the groups in the map's key order. A group
            // with an empty list adds nothing.
            foreach (var (group, list) in y)
            foreach (var choice in list)
                x = x.Add(addChoice(group, choice));

            return x;
        }
    }
}
