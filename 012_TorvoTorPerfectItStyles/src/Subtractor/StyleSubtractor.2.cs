/*
 * Strips from a child style whatever it inherits unchanged from its current parent, then rebuilds
 * the remainder on top of a new parent. Subtract runs its stages in order through Either binding:
 * top-level fields, per-check-type rules, custom checks, global settings, then re-inheritance. Any
 * stage's Failure skips the rest. Each rule list is narrowed by a tuple or record key that names
 * the fields counted when matching child and parent entries. CSS global settings are reduced block
 * by block instead of as one value.
 */
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes;
using TorvoTor.PerfectIt.Styles.Comparers;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.Styles.Helpers;
using System;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Checks;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.Utilities;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Subtractor
{
    public static class StyleSubtractor
    {
        /// <summary>
        /// Treats two choices as the same only when search terms, replace terms, both
        /// case-sensitivity flags, instructions, ignore flag and annotations all agree.
        /// </summary>
        private static readonly Func<StyleChoice, StyleChoice, bool> choiceComparer = (x, y) => y.MatchSearchTerms(x) && y.MatchReplaceTerms(x) && y.CaseSensitiveFind == x.CaseSensitiveFind && y.CaseSensitiveReplace == x.CaseSensitiveReplace && y.Instructions == x.Instructions && y.Ignore == x.Ignore && y.Annotations == x.Annotations;
        /// <summary>
        /// Options match on key, value, instructions, annotations and hidden flag as one tuple.
        /// </summary>
        private static readonly Func<StyleOption, (CheckOptionTypeKey Key, CheckPreferenceTypeKey Value, StyleInstructions Instructions, StyleAnnotations Annotations, bool Hidden)> createKeyOption = x => (x.Key, x.Value, x.Instructions, x.Annotations, x.Hidden);
        private static readonly Func<StyleCustomOption, (StyleCustomOptionKey Key, CheckPreferenceTypeKey Value, StyleInstructions Instructions, StyleAnnotations Annotations, bool Hidden)> createKeyCustomOption = x => (x.Key, x.Value, x.Instructions, x.Annotations, x.Hidden);
        /// <summary>
        /// Fine-tunings are matched on a copy with detailed explanation and unique id blanked, so
        /// those two fields never count toward a match.
        /// </summary>
        private static readonly Func<StyleFineTuning, StyleFineTuning> createKeyFineTuning = x => StyleFineTuning.New(x.Key, x.Value, x.Instructions, x.Annotations, x.Hidden, DetailedExplanation.Empty, StyleUniqueId.Empty);
        /// <summary>
        /// Custom checks match on every listed field, including unique id and optional parent
        /// check.
        /// </summary>
        private static readonly Func<StyleCustomCheck, (StyleUniqueId UniqueId, Guid CheckId, CheckName Name, CustomCheckDescription Description, Option<CheckId> ParentCheck, StyleAnnotations Annotations, bool Hidden)> customCheckComparerKey = x => (x.UniqueId, x.CheckId, x.Name, x.Description, x.ParentCheck, x.Annotations, x.Hidden);
		private static readonly Func<StyleGlobalSetting, (StyleUniqueId UniqueId, CheckOptionTypeKey Key, StyleGlobalSettingValue Value, StyleInstructions Instructions, StyleAnnotations Annotations, bool Hidden)> globalSettingsKeyComparer = x => (x.UniqueId, x.Key, x.Value, x.Instructions, x.Annotations, x.Hidden);

        /// <summary>
        /// Needs both the current parent (what is removed) and the new parent (what the remainder
        /// is combined with); they may differ.
        /// </summary>
        public static Either<Failure, StyleDefinition> Subtract(
            Func<StyleDefinition, StyleDefinition, StyleId, Either<Failure, StyleDefinition>> combiner,
            Func<StyleId, Option<StyleBuildData>> findBuiltInStyle,
            StyleDefinition childStyle,
            StyleDefinition parentStyle,
            StyleDefinition newParentStyle)
        {
            var result = ThisCheckType(childStyle, parentStyle)
                .Bind(x => SubtractCheckTypeChanges(x, parentStyle))
                .Bind(x => SubtractCustomChecks(x, parentStyle))
                .Bind(x => SubtractGlobalSettingsDifferences(x, parentStyle))
                .Bind(x => CheckForFurtherInheritance(combiner, findBuiltInStyle, x, newParentStyle));
            return result;
        }

        /// <summary>
        /// When description, branding image or powered-by image equals the parent's, it is cleared
        /// so only the child's own values remain; never fails.
        /// </summary>
        private static Either<Failure, StyleDefinition> ThisCheckType(
            StyleDefinition x,
            StyleDefinition y)
        {
            if (x.Description == y.Description)
            {
                x = x.With(description: StyleDescription.Empty);
            }

            if (x.BrandingImage == y.BrandingImage)
            {
                x = x.With(brandingImage: BrandingImage.Empty);
            }

            if (x.PoweredByImage == y.PoweredByImage)
            {
                x = x.With(poweredByImage: PoweredByImage.Empty);
            }

            return x;
        }

        private static Either<Failure, StyleDefinition> SubtractCheckTypeChanges(
            StyleDefinition x,
            StyleDefinition y)
        {
            // Each check type in CheckTypes.All gets a rules entry written, even one absent from
            // both styles, since missing rules fall back to StyleRules.Empty. Reads use the
            // unmodified child x, which is sound because each step overwrites only its own check
            // type.
            return CheckTypes.All.Fold(x, (result, CheckType) =>
            {
                var xChecktype = x.Rules.Find(CheckType.Id).IfNone(StyleRules.Empty);
                var yChecktype = y.Rules.Find(CheckType.Id).IfNone(StyleRules.Empty);
                // Only the remaining choices are kept; the added and removed maps are discarded.
                var (choices, _, _) = SubtractStyleChoices(xChecktype.Choices, yChecktype.Choices);
                var options = SubtractStyleOptions(xChecktype.Options, yChecktype.Options);
                var customOptions = SubtractStyleCustomOptions(xChecktype.CustomOptions, yChecktype.CustomOptions);
                var fineTuning = SubtractStyleFineTuning(xChecktype.FineTuning, yChecktype.FineTuning);

                result = StyleDefinition.rulesForCheck(CheckType.Id).Set(StyleRules.New(choices, options, customOptions, fineTuning), result);
                return result;
            });
        }

        private static (Map<StyleChoiceGroup, Lst<StyleChoice>> Choices, Map<StyleChoiceGroup, Lst<StyleChoice>> Added, Map<StyleChoiceGroup, Lst<StyleChoice>> Removed) SubtractStyleChoices(Map<StyleChoiceGroup, Lst<StyleChoice>> x, Map<StyleChoiceGroup, Lst<StyleChoice>> y)
        {
            // If the comparer-based diff throws, the diff is retried with the identity function in
            // its place.
            return Try(() =>
                StyleChoicesMapHelpers.GetStyleChoicesChangesMap(
                    x,
                    y,
                    choiceComparer)).IfFail(() => StyleChoicesMapHelpers.GetStyleChoicesChangesMap(x, y, x => x));
        }

        private static Lst<StyleOption> SubtractStyleOptions(
            Lst<StyleOption> x,
            Lst<StyleOption> y)
        {
            return StyleChangesHelper.GetOnlyRuleDifferencesForChildList(x, y, createKeyOption);
        }

        private static Lst<StyleCustomOption> SubtractStyleCustomOptions(
            Lst<StyleCustomOption> x,
            Lst<StyleCustomOption> y)
        {
            return StyleChangesHelper.GetOnlyRuleDifferencesForChildList(x, y, createKeyCustomOption);
        }

        private static Lst<StyleFineTuning> SubtractStyleFineTuning(
            Lst<StyleFineTuning> x,
            Lst<StyleFineTuning> y)
        {
            return StyleChangesHelper.GetOnlyRuleDifferencesForChildList(x, y, createKeyFineTuning);
        }

        private static Either<Failure, StyleDefinition> SubtractCustomChecks(StyleDefinition x, StyleDefinition y)
        {
            // Only the first element of the changes triple, the differing checks, replaces the
            // child's list.
            var (customChecksChanges, _, _) = x.CustomChecks.GetChangesMap(y.CustomChecks, customCheckComparerKey);

            x = x.With(customChecks: customChecksChanges);

            return x;
        }

        private static Either<Failure, StyleDefinition> SubtractGlobalSettingsDifferences(StyleDefinition x, StyleDefinition y)
        {
            var (globalSettingsChanges, _, _) = x.GlobalSettings.GetChangesMap(y.GlobalSettings, globalSettingsKeyComparer);
            // The CSS setting is special-cased: keeping the whole value when any part differs
            // would repeat the parent's blocks, so only blocks absent from the parent are kept.
            var styleGlobalSettingCss = globalSettingsChanges.Find(x => x.Key == GlobalSettingsKeys.DetailedExplanationCSS);
            var styleGlobalSettingCssOld = y.GlobalSettings.SingleOrDefault(x => x.Key == GlobalSettingsKeys.DetailedExplanationCSS);
            // The rewrite runs only when the child's differing settings include CSS and the parent
            // has CSS of its own; otherwise the plain diff stands.
            if (styleGlobalSettingCss.IsSome && styleGlobalSettingCssOld != null)
            {
                // E.g. child ".a{x}.b{y}" with parent ".a{x}" gives ".b{y}".
                var styleGlobalSettingCssValue = GetUniqueCSSIds(x, y);
                // All CSS left after removing inherited blocks is kept; with none, the value
                // becomes empty.
                var styleGlobalSettingCssValueFirst = styleGlobalSettingCssValue ?? string.Empty;
                globalSettingsChanges = globalSettingsChanges.Find(x => x.Key == GlobalSettingsKeys.DetailedExplanationCSS).Match(styleGlobalSetting =>
                {
                    styleGlobalSetting = styleGlobalSetting.With(value: StyleGlobalSettingValue.New(styleGlobalSettingCssValueFirst));
                    // A non-empty trimmed CSS replaces the CSS setting in the change list, keeping
                    // any other differing global settings; an empty one just removes the CSS
                    // setting from the list.
                    globalSettingsChanges = StringExtensions.IsNotEmpty(styleGlobalSetting.Value.ToString())
                        ? styleGlobalSettingCss.Match(setting => globalSettingsChanges.Remove(setting).Add(styleGlobalSetting), () => globalSettingsChanges)
                        : styleGlobalSettingCss.Match(setting => globalSettingsChanges = globalSettingsChanges.Remove(setting), () => globalSettingsChanges);
                    return globalSettingsChanges;
                }, () => globalSettingsChanges);
            }
            x = x.With(globalSettings: globalSettingsChanges);

            return x;
        }

        private static string GetUniqueCSSIds(StyleDefinition x, StyleDefinition y)
        {
            // SingleOrDefault throws if a style holds more than one CSS setting.
            var styleGlobalSettingCss = x.GlobalSettings.SingleOrDefault(x => x.Key == GlobalSettingsKeys.DetailedExplanationCSS).Value?.ToString();
            var styleGlobalSettingCssOld = y.GlobalSettings.SingleOrDefault(gs => gs.Key == GlobalSettingsKeys.DetailedExplanationCSS).Value?.ToString();
            // Splitting after each "}" turns ".a{..}.b{..}" into ".a{..}" and ".b{..}", keeping
            // each block whole so rejoining the pieces gives back the original text.
            List<string> valueArrayOld = Regex.Split(styleGlobalSettingCss, @"(?<=\})").Where(piece => piece.Length > 0)
                .ToList();
            // A piece is treated as inherited when it matches one of the parent's blocks, ignoring
            // surrounding whitespace.
            var parentBlocks = Regex.Split(styleGlobalSettingCssOld, @"(?<=\})").Select(piece => piece.Trim()).Where(piece => piece.Length > 0).ToList();
            // Each kept piece is compared trimmed, so " .a{x}" in the child matches ".a{x}" in the
            // parent.
            var oldIds = valueArrayOld.Where(id => parentBlocks.Contains(id.Trim())).ToList();
            // Except also drops repeated pieces, so ".b{y}.b{y}" left over comes back as ".b{y}";
            // untrimmed pieces keep their original spacing when joined.
            return String.Join(string.Empty, valueArrayOld.Except(oldIds));
        }

        private static Either<Failure, StyleDefinition> CheckForFurtherInheritance(
            Func<StyleDefinition, StyleDefinition, StyleId, Either<Failure, StyleDefinition>> combiner,
            Func<StyleId, Option<StyleBuildData>> findBuiltInStyle,
            StyleDefinition x,
            StyleDefinition newParent)
        {
            // Combines the subtracted child onto the new parent under the child's own id. Only if
            // that succeeds is the new parent looked up as a built-in style and its id and primary
            // checksum stamped onto the result.
            return combiner(newParent, x, x.Id).Bind(x => UpdateParentStyle(x, UpdateParentStyle(findBuiltInStyle, newParent)));
        }

        private static Option<(StyleId Id, StyleChecksum Checksum)> UpdateParentStyle(
            Func<StyleId, Option<StyleBuildData>> findBuiltInStyle,
            StyleDefinition x)
        {
            // A parent not found as a built-in style yields None, which the other overload turns
            // into a Failure.
            var data = findBuiltInStyle(x.Id);

            return data.Map(x => (x.Id, x.PrimaryChecksum));
        }

        private static Either<Failure, StyleDefinition> UpdateParentStyle(StyleDefinition x, Option<(StyleId Id, StyleChecksum Checksum)> y)
        {
            // The failure carries only this method's name as its message.
            return y
                .ToEither(Failure.New(nameof(UpdateParentStyle)))
                .Bind<StyleDefinition>(parent => x.With(techniqueId: parent.Id, checksum: parent.Checksum));
        }

        private static List<SettingLine> GetTwoValuesFromString (string str)
        {
            // Singleline lets both groups span newlines; group 1 is lazy text before whitespace
            // and "{", group 2 lazy text up to the first "}". E.g. "body {color:red}" gives Key
            // "body", Value "color:red". A selector with no whitespace before "{" does not match.
            var matches = Regex.Matches(str, @"(.*?)\s+\{(.*?)\}", System.Text.RegularExpressions.RegexOptions.Singleline);
            var returnValue = new List<SettingLine>();
            foreach (Match match in matches)
            {
                returnValue.Add(new SettingLine { Key = match.Groups[1].Value.Trim(), Value = match.Groups[2].Value.Trim() });
            }
            return returnValue;
        }

        /// <summary>
        /// Holds one selector-and-declarations pair from that parse, both trimmed.
        /// </summary>
        private sealed class SettingLine
        {
            public string Key { get; set; }

            public string Value { get; set; }
        }
    }
}
