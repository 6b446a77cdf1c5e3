/*
 * Reduces a child style to only what it changes relative to one parent, then rebuilds it on top of
 * another parent style. Subtract passes the child through an Either chain. Fields equal to the
 * parent are blanked, and each check type's rules keep only child-side differences. Custom checks
 * and global settings are then cut down, and the caller's combiner merges the result into the new
 * parent. The static projection delegates decide which properties count when two items are
 * compared, so a property left out of a projection can never make items differ.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System;
using System.Collections.Generic;
using System.Linq;
using LanguageExt;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Styles.Comparers;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.Utilities;
using static LanguageExt.Prelude;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.Styles.DataTypes;

namespace TorvoTor.PerfectIt.Styles.Subtractor
{
    public static class StyleSubtractor
    {
        private static LoggerAdapter tracer = LogManagerAdapter.GetLogger(typeof(StyleSubtractor));

        /// <summary>
        /// Match test for style choices: two choices match only when search terms, replace terms,
        /// both case-sensitivity flags, instructions, ignore flag and annotations all agree.
        /// </summary>
        private static Func<StyleChoice, StyleChoice, bool> predicate = (x, y) =>
            StyleRuleComparer.MatchSearchTerms(y, x) &&
            StyleRuleComparer.MatchReplaceTerms(y, x) &&
            y.CaseSensitiveFind == x.CaseSensitiveFind &&
            y.CaseSensitiveReplace == x.CaseSensitiveReplace &&
            y.Instructions == x.Instructions &&
            y.Ignore == x.Ignore &&
            y.Annotations == x.Annotations;

        /// <summary>
        /// Comparison key for options. An option whose key, value, instructions, annotations and
        /// hidden flag equal a parent option's counts as unchanged.
        /// </summary>
        private static Func<StyleOption, (CheckOptionTypeKey Key, CheckPreferenceTypeKey Value, StyleInstructions Instructions, StyleAnnotations Annotation, bool Hidden)> getOptionProperties =
            x => (x.Key, x.Value, x.Instructions, x.Annotations, x.Hidden);

        /// <summary>
        /// Comparison key for custom options, built from the same five properties as for plain
        /// options.
        /// </summary>
        private static Func<StyleCustomOption, (StyleCustomOptionKey Key, CheckPreferenceTypeKey Value, StyleInstructions Instructions, StyleAnnotations Annotation, bool Hidden)> getCustomOptionProperties =
            x => (x.Key, x.Value, x.Instructions, x.Annotations, x.Hidden);

        /// <summary>
        /// Rebuilds a fine tuning with an empty detailed explanation and an empty unique id, so
        /// those two fields are ignored when child and parent fine tunings are compared.
        /// </summary>
        private static Func<StyleFineTuning, StyleFineTuning> getFineTuningProperties =
            x => StyleFineTuning.New(x.Key, x.Value, x.Instructions, x.Annotations, x.Hidden, DetailedExplanation.Empty, StyleUniqueId.Empty);

        /// <summary>
        /// Unlike the option keys, this includes UniqueId, so a custom check with another id than
        /// the parent's differs even if its other properties match.
        /// </summary>
        private static Func<StyleCustomCheck, (StyleUniqueId UniqueId, Guid CheckId, CheckName Name, CustomCheckDescription Description, Option<CheckId> ParentCheck, StyleAnnotations Annotations, bool Hidden)> getCustomCheckProperties =
            x => (x.UniqueId, x.CheckId, x.Name, x.Description, x.ParentCheck, x.Annotations, x.Hidden);

        /// <summary>
        /// Comparison key for global settings, also including UniqueId.
        /// </summary>
        private static Func<StyleGlobalSetting, (StyleUniqueId UniqueId, CheckOptionTypeKey Key, StyleGlobalSettingValue Value, StyleInstructions Instructions, StyleAnnotations Annotation, bool Hidden)> getGlobalSettingProperties =
            x => (x.UniqueId, x.Key, x.Value, x.Instructions, x.Annotations, x.Hidden);

        /// <summary>
        /// parentStyle is the baseline that differences are taken against. newParentStyle is the
        /// style the result is combined into, and its build data supplies the final parent
        /// reference. Each step receives the output of the step before.
        /// </summary>
        public static Either<Failure, StyleDefinition> Subtract(
            Func<StyleDefinition, StyleDefinition, StyleId, Either<Failure, StyleDefinition>> combiner,
            Func<StyleId, Option<StyleBuildData>> findBuiltInStyle,
            StyleDefinition childStyle,
            StyleDefinition parentStyle,
            StyleDefinition newParentStyle)
        {
            return StyleDefinitionWhereChildDiffersFromParent(childStyle, parentStyle)
                            .Bind(x => SubtractRulesFromChildToParent(x, parentStyle))
                            .Bind(x => GetOnlyDifferencesToRemoveManuallyDefinedCustomChecksFromChildToParent(x, parentStyle))
                            .Bind(x => GetOnlyDifferencesToRemoveManuallyDefinedGlobalSettingsFromChildToParent(x, parentStyle))
                            .Bind(x => SubtractChildStyleFromParentStyle(combiner, findBuiltInStyle, x, newParentStyle));
        }

        /// <summary>
        /// Blanks description, branding image and powered-by image when they equal the parent's, so
        /// only child-specific values survive. Each comparison reads the child as already modified
        /// by earlier checks. Always returns Right.
        /// </summary>
        private static Either<Failure, StyleDefinition> StyleDefinitionWhereChildDiffersFromParent(StyleDefinition childStyle, StyleDefinition parentStyle)
        {
            if (childStyle.Description == parentStyle.Description)
            {
                childStyle = childStyle.With(Id: null, ParentStyle: null, ParentStyleId: null, Description: StyleDescription.Empty);
            }
            if (childStyle.BrandingImage == parentStyle.BrandingImage)
            {
                childStyle = childStyle.With(Id: null, ParentStyle: null, ParentStyleId: null, Description: null, BrandingImage: BrandingImage.Empty);
            }
            if (childStyle.PoweredByImage == parentStyle.PoweredByImage)
            {
                childStyle = childStyle.With(Id: null, ParentStyle: null, ParentStyleId: null, Description: null, BrandingImage: null, PoweredByImage: PoweredByImage.Empty);
            }

            return childStyle;
        }

        private static Either<Failure, StyleDefinition> SubtractRulesFromChildToParent(StyleDefinition childStyle, StyleDefinition parentStyle)
        {
            // Folds over every check type, starting from the child, and replaces that check's
            // rules with the child-side differences. Rules are read from the unmodified childStyle
            // rather than the accumulator, which works because each step writes a different check
            // id. A check missing on either side is treated as empty, so it is still set to rules
            // built from empty collections.
            return CheckTypes.All.Fold(childStyle, (x, y) =>
            {
                var childRules = childStyle.Rules.Find(y.Id).IfNone(StyleRules.Empty);
                var parentRules = parentStyle.Rules.Find(y.Id).IfNone(StyleRules.Empty);

                // Item1 is the left (child) map of the left/right/intersect tuple.
                var styleChoices = GetStyleChoicesChangesMap(childRules.Choices, parentRules.Choices).Item1;
                var options = GetOnlyOptionDifferences(childRules.Options, parentRules.Options);
                var customOptions = GetOnlyCustomOptionDifferences(childRules.CustomOptions, parentRules.CustomOptions);
                var fineTunings = GetOnlyFineTuningDifferences(childRules.FineTuning, parentRules.FineTuning);
                x = StyleDefinition.rulesForCheck(y.Id).Set(StyleRules.New(styleChoices, options, customOptions, fineTunings), x);

                return x;
            });
        }

        private static (Map<StyleChoiceGroup, Lst<StyleChoice>> left, Map<StyleChoiceGroup, Lst<StyleChoice>> right, Map<StyleChoiceGroup, Lst<StyleChoice>> intersect) GetStyleChoicesChangesMap(Map<StyleChoiceGroup, Lst<StyleChoice>> left, Map<StyleChoiceGroup, Lst<StyleChoice>> right)
        {
            // If the predicate-based comparison throws, the call is repeated with the overload
            // that takes an identity selector over (group, choice) pairs.
            return Try(() => StyleChoicesMapHelpers.GetStyleChoicesChangesMap(left, right, predicate))
                .IfFail(() => StyleChoicesMapHelpers.GetStyleChoicesChangesMap(left, right, ((StyleChoiceGroup, StyleChoice) x) => x));
        }

        private static Lst<StyleOption> GetOnlyOptionDifferences(Lst<StyleOption> childOptions, Lst<StyleOption> parentOptions)
        {
            // Child and parent options are compared through getOptionProperties; the helper
            // returns the child list.
            return StyleChangesHelper.GetOnlyRuleDifferencesForChildList(childOptions, parentOptions, getOptionProperties);
        }

        private static Lst<StyleCustomOption> GetOnlyCustomOptionDifferences(Lst<StyleCustomOption> childCustomOptions, Lst<StyleCustomOption> parentCustomOptions)
        {
            // Same comparison as for options, using the custom option key.
            return StyleChangesHelper.GetOnlyRuleDifferencesForChildList(childCustomOptions, parentCustomOptions, getCustomOptionProperties);
        }

        private static Lst<StyleFineTuning> GetOnlyFineTuningDifferences(Lst<StyleFineTuning> childFineTunings, Lst<StyleFineTuning> parentFineTunings)
        {
            // Fine tunings are compared as projected copies, so explanation and unique id never
            // count.
            return StyleChangesHelper.GetOnlyRuleDifferencesForChildList(childFineTunings, parentFineTunings, getFineTuningProperties);
        }

        private static Either<Failure, StyleDefinition> GetOnlyDifferencesToRemoveManuallyDefinedCustomChecksFromChildToParent(StyleDefinition childStyle, StyleDefinition parentStyle)
        {
            // add back any customChecks added to the childStyle, unless they match ones in the parent
            var customChecksToApplyToChildStyle = childStyle.CustomChecks.GetChangesMap(parentStyle.CustomChecks, getCustomCheckProperties).Item1;
            childStyle = childStyle.With(CustomChecks: customChecksToApplyToChildStyle);
            return childStyle;
        }

        private static Either<Failure, StyleDefinition> GetOnlyDifferencesToRemoveManuallyDefinedGlobalSettingsFromChildToParent(StyleDefinition childStyle, StyleDefinition parentStyle)
        {
            // add back any globalSettings added to the childStyle, unless they match ones in the parent
            var globalSettingsChangesMap = childStyle.GlobalSettings.GetChangesMap(parentStyle.GlobalSettings, getGlobalSettingProperties).Item1;
            // Some only when the child's CSS setting is among the differences from the parent.
            var detailedExplanationCSSToApplyToChildStyle = globalSettingsChangesMap.Find(x => x.Key == GlobalSettingsKeys.DetailedExplanationCSS);
            // Null when the parent has no CSS setting; SingleOrDefault throws if the parent has
            // more than one.
            var originalDetailedExplanationCSSSetting = parentStyle.GlobalSettings.SingleOrDefault(x => x.Key == GlobalSettingsKeys.DetailedExplanationCSS);
            // The CSS value is merged only when both sides have it. Otherwise a differing child
            // CSS setting is kept whole.
            if (detailedExplanationCSSToApplyToChildStyle.IsSome && originalDetailedExplanationCSSSetting != null)
            {
                // Example: child CSS "\r\na{}\r\nb{}" with parent CSS "a{}" leaves "\r\nb{}".
                var originalValueWithoutAnyMatchedChangedRules = GetDetailedExplanationCSSWithoutParentValue(childStyle, parentStyle);
                var newValue = originalValueWithoutAnyMatchedChangedRules;

                globalSettingsChangesMap = globalSettingsChangesMap
                    .Find(x => x.Key == GlobalSettingsKeys.DetailedExplanationCSS)
                    .Match(
                        setting =>
                        {
                            setting = setting.With(Value: StyleGlobalSettingValue.New(newValue));
                            // Keeps the setting, in its original position, only while some
                            // child-only CSS remains.
                            if (setting.Value.ToString().IsNotEmpty())
                            {
                                return globalSettingsChangesMap.Map(g => g.Key == GlobalSettingsKeys.DetailedExplanationCSS ? setting : g);
                            }

                            // With nothing left, the setting is removed. Removal uses x, the entry
                            // as found before its value was rewritten.
                            return detailedExplanationCSSToApplyToChildStyle.Match(
                                x => globalSettingsChangesMap.Remove(x),
                                () => globalSettingsChangesMap);
                        },
                        () => globalSettingsChangesMap);
            }

            childStyle = childStyle.With(GlobalSettings: globalSettingsChangesMap);
            return childStyle;
        }

        /// <summary>
        /// Returns the child's CSS without the lines that contain the parent's value. The caller
        /// only invokes this when both styles carry the CSS setting, so neither SingleOrDefault
        /// result is null here.
        /// </summary>
        private static string GetDetailedExplanationCSSWithoutParentValue(StyleDefinition childStyle, StyleDefinition parentStyle)
        {
            var originalValue = childStyle.GlobalSettings.SingleOrDefault(x => x.Key == GlobalSettingsKeys.DetailedExplanationCSS).Value?.ToString();
            var parentValue = parentStyle.GlobalSettings.SingleOrDefault(x => x.Key == GlobalSettingsKeys.DetailedExplanationCSS).Value?.ToString();
            // Empty segments are dropped. Each remaining line gets back its leading CRLF, so
            // joining restores the line breaks.
            var originalValueSplit = originalValue
                .Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => "\r\n" + x)
                .ToList();
            // A line is dropped when it contains the entire parent value as a substring.
            var onlyNewValues = originalValueSplit.Where(x => x.Contains(parentValue)).ToList();
            // Except also returns distinct items, so repeated identical lines collapse to one.
            return string.Join(string.Empty, originalValueSplit.Except(onlyNewValues));
        }

        private static Either<Failure, StyleDefinition> SubtractChildStyleFromParentStyle(
            Func<StyleDefinition, StyleDefinition, StyleId, Either<Failure, StyleDefinition>> combiner,
            Func<StyleId, Option<StyleBuildData>> findBuiltInStyle,
            StyleDefinition childStyle,
            StyleDefinition newParentStyle)
        {
            // The combiner gets the new parent first and the reduced child second, with the
            // child's Id as the id of the result.
            return combiner(newParentStyle, childStyle, childStyle.Id).Bind(x =>
            {
                // Build data is looked up by the new parent's id. A missing entry turns into a
                // Failure below.
                var parentDataOption = findBuiltInStyle(newParentStyle.Id);
                var childDataOption = parentDataOption.Map(y => (y.Id, Checksum: y.PrimaryChecksum));

                return childDataOption.ToEither(Failure.New("Unable to lookup build data for parent"))
                    .Bind(childData =>
                    {
                        // Points the combined style at the new parent through its primary checksum
                        // and build id.
                        return Right<Failure, StyleDefinition>(x.With(ParentStyle: childData.Checksum, ParentStyleId: childData.Id, Description: null));
                    });
            });
        }

        /// <summary>
        /// Collects one Change per regex match in the input.
        /// </summary>
        private static List<Change> ParseFromEncoded(string original)
        {
            var list = new List<Change>();

            // Group 1 takes text up to the first colon, group 2 the following whitespace, group 3
            // the value up to a semicolon, and group 4 the semicolon and spaces before at least
            // one line break. Only groups 1 and 2 are stored, each trimmed.
            foreach (Match match in Regex.Matches(original, @"^(.*?\:)([\s\r\n]*)(.*?)(;[\s\r\n]*)[\r\n]+", RegexOptions.Singleline))
            {
                list.Add(new Change
                {
                    prefix = match.Groups[1].Value.Trim(),
                    suffix = match.Groups[2].Value.Trim()
                });
            }

            return list;
        }

        /// <summary>
        /// Holds the two trimmed regex groups for one match.
        /// </summary>
        private sealed class Change
        {
            public string prefix { get; set; }
            public string suffix { get; set; }
        }
    }
}
