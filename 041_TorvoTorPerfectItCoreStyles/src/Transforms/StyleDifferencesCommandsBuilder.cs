/*
 * Turns a style into a list of commands describing how it differs from a parent, or from
 * StyleDefinition.Empty when there is no parent. A fold runs once per element of the supplied
 * check types. Each pass diffs custom checks and then global settings, and passes an updated style
 * and command list along. A failing pass keeps the previous pair, and any exception becomes a
 * Failure.
 */
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using LanguageExt;
using System;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Styles.Transforms
{
    public static class StyleDifferencesCommandsBuilder
    {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(StyleDifferencesCommandsBuilder));

        /// <summary>
        /// Only the commands are returned, and the style reached by the fold is discarded. The
        /// child is the starting style, and the parent, or Empty, is what it is compared with.
        /// </summary>
        public static Either<Failure, Lst<StyleCommand>> Build(StyleDefinition child, Option<StyleDefinition> parent, Func<Lst<CheckType>> checkTypes)
        {
            var result = parent
                .Match(
                    Some: defaultStyle => ProcessStyle(child, defaultStyle, checkTypes).Map(x => x.Commands),
                    None: () => ProcessStyle(child, StyleDefinition.Empty, checkTypes).Map(x => x.Commands));

            return result;
        }

        private static Either<Failure, (StyleDefinition Style, Lst<StyleCommand> Commands)> ProcessStyle(
            StyleDefinition default_style,
            StyleDefinition style,
            Func<Lst<CheckType>> checkTypes)
        {
            try
            {
                // The check type element is never read: each element reruns both diff steps on the
                // accumulated pair, so an empty list yields no commands. IfLeft(p) keeps the prior
                // pair when a step fails.
                return checkTypes()
                    .Fold((Style: default_style, Commands: Lst<StyleCommand>.Empty), (p, v) => ProcessCustomChecks(p, style)
                        .Bind(x => ProcessGlobalSettings(x, style))
                        .IfLeft(p));
            }
            catch (Exception ex)
            {
                return new Failure(ex);
            }
        }

        private static Either<Failure, (StyleDefinition Style, Lst<StyleCommand> Commands)>
        ProcessCustomChecks(
            (StyleDefinition Style, Lst<StyleCommand> Commands) state,
            StyleDefinition parent)
        {
            // The result's AdditionalB entries are added onto the working style with the +
            // operator.
            var customChecksChanges = state.Style.CustomChecks.GetChangesMap(parent.CustomChecks, (a, b) => a.Equals(b));

            state.Style = Transform(state.Style, customChecksChanges.AdditionalB, x => state.Style = state.Style + x);

            // Both is compared again with AdditionalA by options only. Its AdditionalA part
            // becomes add commands, and its AdditionalB part becomes restore commands and is
            // subtracted from the style.
            var existingCustomChecksChanges = customChecksChanges.Both.GetChangesMap(customChecksChanges.AdditionalA, (a, b) => a.OptionsEquals(b));

            state.Commands = state.Commands
                .AddRange(existingCustomChecksChanges.AdditionalA, x => StyleCommand.AddCustomCheck(x))
                .AddRange(existingCustomChecksChanges.AdditionalB, x => StyleCommand.RestoreCustomCheck(x));

            state.Style = Transform(state.Style, existingCustomChecksChanges.AdditionalB, x => state.Style = state.Style - x);

            return state;
        }

        private static Either<Failure, (StyleDefinition Style, Lst<StyleCommand> Commands)>
        ProcessGlobalSettings(
            (StyleDefinition Style, Lst<StyleCommand> Commands) state,
            StyleDefinition parent)
        {
            var globalSettingsChanges = state.Style.GlobalSettings.GetChangesMap(parent.GlobalSettings, (a, b) => a.Equals(b));

            // Here AdditionalB is subtracted, not added as in the custom-check step.
            state.Style = Transform(state.Style, globalSettingsChanges.AdditionalB, x => state.Style = state.Style - x);

            var existingGlobalSettingsChanges = globalSettingsChanges.Both.GetChangesMap(globalSettingsChanges.AdditionalA, (a, b) => a.ValuesEquals(b));

            state.Commands = state.Commands
                .AddRange(existingGlobalSettingsChanges.AdditionalA, x => StyleCommand.AddGlobalSetting(x))
                .AddRange(existingGlobalSettingsChanges.AdditionalB, x => StyleCommand.RestoreGlobalSetting(x));

            state.Style = Transform(state.Style, existingGlobalSettingsChanges.AdditionalB, x => state.Style = state.Style - x);

            return state;
        }

        /// <summary>
        /// Appends one command per item, in list order.
        /// </summary>
        private static Lst<StyleCommand> AddRange<T>(this Lst<StyleCommand> a, Lst<T> x, Func<T, StyleCommand> y)
        {
            return a.AddRange(x.Map(item => y(item)));
        }

        /// <summary>
        /// Returns the last result of y, or the input style for an empty list. The callers' lambdas
        /// also write state.Style, a field of the by-value tuple copy.
        /// </summary>
        private static StyleDefinition Transform<T>(StyleDefinition style, Lst<T> settings, Func<T, StyleDefinition> y)
        {
            foreach (var item in settings)
            {
                style = y(item);
            }

            return style;
        }
    }
}
