namespace TorvoTor.PerfectIt.Styles.Combiners;

using System;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using LanguageExt;

/// <summary>
/// Combiner implementation for simple custom options, combining the custom options of every
/// check type in <see cref="CheckTypes" />.
/// </summary>
public static partial class SimpleCustomOptionsCombiner
{
    private static LoggerAdapter logger =
        LogManagerAdapter.GetLogger(typeof(SimpleCustomOptionsCombiner));

    /// <summary>
    /// Combines the rule setting <see cref="StyleCustomOption" />.
    /// </summary>
    /// <param name="rootStyle"> The root <see cref="StyleDefinition" />. </param>
    /// <param name="additionalStyle"> The additional <see cref="StyleDefinition" />. </param>
    /// <param name="combinedStyle">
    /// The combined <see cref="StyleDefinition" />.
    /// </param>
    /// <returns> The combined <see cref="StyleDefinition" />, or a <see cref="Failure" />. </returns>
    public static Either<Failure, StyleDefinition> Combine(
        StyleDefinition rootStyle,
        StyleDefinition additionalStyle,
        StyleDefinition combinedStyle)
    {
        logger.TraceEnter(new { rootStyle, additionalStyle, combinedStyle });

        try
        {
            // Equal ids are refused before any check type is folded, so a style is never merged
            // with itself.
            if (rootStyle.Id == additionalStyle.Id)
            {
                return logger.TraceLeave(
                    Failure.New("The child and the style are the same."));
            }

            Lst<CheckType> allCheckTypes = CheckTypes.All;

            // Each step adds one check type's options to the style returned by the step before,
            // starting from combinedStyle. Every check type in CheckTypes.All is written once, in
            // list order.
            var either =
                allCheckTypes.Fold(
                    combinedStyle,
                    (x, y) => CombineCheckTypes(x, rootStyle, additionalStyle, y));

            return logger.TraceLeave(either);
        }
        catch (Exception ex)
        {
            // Records the exception on leaving, then rethrows it with its original stack trace.
            logger.TraceLeave(ex);
            throw;
        }
    }

    private static StyleDefinition CombineCheckTypes(
        this StyleDefinition combinedStyle,
        StyleDefinition rootStyle,
        StyleDefinition childStyle,
        CheckType checkType)
    {
        Lst<StyleCustomOption> rootCheckFields =
            rootStyle.FindStyleRules(checkType.Id).CustomOptions;
        Lst<StyleCustomOption> childCheckFields =
            childStyle.FindStyleRules(checkType.Id).CustomOptions;

        // When both option lists are equal, the child's list is stored as it is and no merge runs.
        return childCheckFields == rootCheckFields ?
            combinedStyle.Add(checkType.Id, childCheckFields) :
            combinedStyle.Add(
                checkType.Id,
                CombinerHelpers.CombineRules(rootCheckFields, childCheckFields, checkType,
                    (x, y, z) => CombineCheckFields(x, y, z)));
    }

    /// <summary>
    /// Builds the result by folding over checkFields one option at a time, starting from an empty
    /// list. Each option is weighed against otherCheckFields and the options already kept. If
    /// checkFields is empty, the result is empty.
    /// </summary>
    private static Lst<StyleCustomOption> CombineCheckFields(
        CheckType checkType,
        Lst<StyleCustomOption> checkFields,
        Lst<StyleCustomOption> otherCheckFields)
    {
        return
            checkFields.Fold(
                Lst<StyleCustomOption>.Empty,
                (preferredStyleCheckFields, styleCheckField) =>
                    PrefferedStyleCheckFields(
                        checkType,
                        otherCheckFields,
                        preferredStyleCheckFields,
                        styleCheckField));
    }

    /// <summary>
    /// Keeps the option only when the other list has one with the same key, and then takes the
    /// other list's option, with this option's detailed explanation if it has none.
    /// </summary>
    private static Lst<StyleCustomOption> PrefferedStyleCheckFields(
        CheckType checkType,
        Lst<StyleCustomOption> otherCheckFields,
        Lst<StyleCustomOption> preferredStyleCheckFields,
        StyleCustomOption styleCheckField) =>
        otherCheckFields.Find(x => Comparers.StyleRuleComparer.MatchStyleCustomOptionsKeys(x, styleCheckField)).Match(
            x => preferredStyleCheckFields.Add(StyleRuleHelpers.GetChosenRuleAndDetailedExplanation(x, styleCheckField)),
            () => preferredStyleCheckFields);
}
