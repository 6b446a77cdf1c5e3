namespace TorvoTor.PerfectIt.Styles.DataTypes.Legacy.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using TorvoTor.PerfectIt.Core.Checks.Configuration;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
    using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
    using TorvoTor.Utilities;
    using LanguageExt;
    using static LanguageExt.Prelude;

    /// <summary>
    /// Provides an extension class for converting from new to old structures.
    /// </summary>
    public static class StyleResultsConverter
    {
        /// <summary>
        /// Method to convert return types.
        /// </summary>
        /// <param name="style">The style definition.</param>
        /// <param name="checkType">The check to convert the rules for.</param>
        /// <returns>The legacy style results, or none if the conversion fails.</returns>
        public static Option<StyleResults> ToStyleResults(this StyleDefinition style, CheckType checkType)
        {
            if (style == null)
            {
                return None;
            }

            // Any exception during the conversion yields None instead of propagating. A null style
            // also yields None.
            try
            {
                // convert
                return GetRulesForCheck(style, checkType.Id).Apply(rules =>
                {
                    // Exclude is set here from this check's own rules and is extended further down
                    // with the related-check matches.
                    StyleResults results = new StyleResults
                    {
                        Id = style.Id.ToString(),
                        Name = style.Id.Name,
                        Exclude = rules.CreateExclude(),
                        FindReplace = rules.CreateFindReplace(checkType),
                        Settings = rules.CreateSettings(checkType),
                        TextSectionPreferences = style.GlobalSettings.CreateTextSectionPreferences(),
                    };

                    ExtraCustomization resourceMatches = CheckTypeAndStyleToCustomization(checkType, style);
                    // Bespoke is true if either this check's rules or any related check's rules
                    // hold a customization.
                    results.BespokeExists = rules.BespokeExists(checkType) || resourceMatches.BespokeExists;
                    // This is plain string concatenation. The extra matches from related checks
                    // are appended after this check's own excluded terms, so that text needs to
                    // begin with a '¬' to keep the terms apart.
                    results.Exclude = results.Exclude + resourceMatches.ExtraMatches;
                    results.PrefixesToAdd = resourceMatches.PrefixesToAdd;
                    results.RemoveHardCoding = resourceMatches.RemoveMatches;

                    // Called only after every field, including the related-check additions, has
                    // been assigned.
                    results.GetQuoteMarks();
                    return results;
                });
            }
            catch (Exception)
            {
                return None;
            }
        }

        /// <summary>
        /// Method to get the rules for a given check.
        /// </summary>
        /// <param name="value">Name.</param>
        /// <param name="checkId">Id.</param>
        /// <returns>Rules.</returns>
        public static StyleRules GetRulesForCheck(this StyleDefinition value, CheckId checkId)
        {
            // A check with no rules in the style gets StyleRules.Empty. So this never fails for a
            // missing check, and the later queries run over empty collections.
            return value.Rules.Find(checkId).IfNone(StyleRules.Empty);
        }

        private static bool BespokeExists(this StyleRules x, CheckType y)
        {
            int excludeCount = x.QueryExclude().Count();
            int findReplaceCount = x.QueryFindAndReplace(y).Count();
            // Settings whose Id is 0 have no matching preference, so they do not count as bespoke.
            // Excluded terms and find-and-replace rows count whatever their content.
            int settingsCount = x.QueryCheckOptions(y).Count(gs => gs.Id != 0)
                + x.QueryCheckPreferences(y).Count(gs => gs.Id != 0)
                + x.QueryCustomisedContent(y).Count(gs => gs.Id != 0);
            return excludeCount + findReplaceCount + settingsCount > 0;
        }

        /// <summary>
        /// Static extension method to create the exclude string.
        /// </summary>
        /// <param name="rules">The rules of the check.</param>
        /// <returns>The excluded terms, each after a '¬', as the checks split them.</returns>
        public static string CreateExclude(this StyleRules rules)
        {
            string[] exclude = rules.QueryExclude();
            // The leading '¬' is always added, so an empty exclude list still gives "¬". For the
            // terms " a", "b " the result is "¬a¬b" (StyleResultsExtensions.GetExcludeTerms).
            return "¬" + string.Join("¬", exclude.Select(x => x.Trim()));
        }

        /// <summary>
        /// Static extension method to query the excluded search terms.
        /// </summary>
        /// <param name="rules">The rules of the check.</param>
        /// <returns>The search terms of the ignored choices.</returns>
        public static string[] QueryExclude(this StyleRules rules)
        {
            return rules.Choices
                .FlattenValues()
                .Where(x => x.Ignore)
                .SelectMany(x => x.SearchTerms)
                .Select(x => x.Value)
                .ToArray();
        }

        /// <summary>
        /// Static extension method to create the find and replace.
        /// </summary>
        /// <param name="x">The rules of the check.</param>
        /// <param name="y">The check type.</param>
        /// <returns>The find and replace table.</returns>
        private static string[,] CreateFindReplace(this StyleRules x, CheckType y)
        {
            StyleFindReplace[] findReplaceBlocks = x.QueryFindAndReplace(y);
            // A null entry leaves its whole row null rather than removing it, so the row indexes
            // stay aligned with the query result.
            string[,] finalFindReplaceBlocks = new string[findReplaceBlocks.Count(), 8];

            for (int i = 0; i < findReplaceBlocks.Count(); i++)
            {
                StyleFindReplace findReplace = findReplaceBlocks[i];

                if (findReplace != null)
                {
                    finalFindReplaceBlocks[i, 0] = y.TrimSearchStrings ? findReplace.SearchFor.Trim() : findReplace.SearchFor;
                    finalFindReplaceBlocks[i, 1] = y.TrimSearchStrings ? findReplace.ReplaceWith.Trim() : findReplace.ReplaceWith;
                    finalFindReplaceBlocks[i, 2] = findReplace.Comment.Trim();
                    finalFindReplaceBlocks[i, 3] = findReplace.CaseSensitive.ToString();
                    // Column 4 is always empty. The table keeps eight columns in a fixed order
                    // that readers index by position.
                    finalFindReplaceBlocks[i, 4] = string.Empty; // this is wild match...
                    finalFindReplaceBlocks[i, 5] = findReplace.CheckNameOverride;
                    finalFindReplaceBlocks[i, 6] = findReplace.CheckDescriptionOverride;
                    finalFindReplaceBlocks[i, 7] = findReplace.DetailedExplanation;
                }
            }

            return finalFindReplaceBlocks;
        }

        /// <summary>
        /// Static extension method to create the find and replace.
        /// </summary>
        /// <param name="rules">The rules of the check.</param>
        /// <param name="checkType">The check type.</param>
        /// <returns>The find and replace entries of the choices that are not ignored.</returns>
        public static StyleFindReplace[] QueryFindAndReplace(this StyleRules rules, CheckType checkType)
        {
            return rules.Choices
               .Flatten()
               .Where(x => !x.Item2.Ignore)
               .Select(x => new StyleFindReplace
               {
                   SearchFor = string.Join(" OR ", x.Item2.SearchTerms.Select(term => checkType.TrimSearchStrings == true ? term.Value.Trim() : term.Value)),
                   ReplaceWith = string.Join(" OR ", x.Item2.ReplaceTerms.Select(term => checkType.TrimSearchStrings == true ? term.Value.Trim() : term.Value)),
                   Comment = x.Item2.Instructions.Value.Trim(),
                   CaseSensitive = x.Item2.CaseSensitiveFind || x.Item2.CaseSensitiveReplace,
                   CheckNameOverride = x.Item1.Name.Value,
                   CheckDescriptionOverride = x.Item1.Description.Value,
                   DetailedExplanation = x.Item2.DetailedExplanation.DecodedValue,
               })
               .ToArray();
        }

        /// <summary>
        /// Static extension method to create the settings.
        /// </summary>
        /// <param name="x">The rules of the check.</param>
        /// <param name="y">The check type.</param>
        /// <returns>The settings table.</returns>
        private static string[,] CreateSettings(this StyleRules x, CheckType y)
        {
            StyleSetting[] settings = new StyleSetting[0];
            // Settings are only produced for the Cleanup check or checks that set
            // GenerateStyleSettings. Otherwise the table has zero rows but still seven columns.
            if (y == CheckTypes.Cleanup || y.GenerateStyleSettings)
            {
                settings = x.QuerySettings(y);
            }

            // Columns 4 and 5 are never written and stay null. Consumers read columns by position,
            // so the column order must not change.
            string[,] finalSettings = new string[settings.Count(), 7];

            for (int i = 0; i < settings.Count(); i++)
            {
                StyleSetting setting = settings[i];

                if (setting != null)
                {
                    finalSettings[i, 0] = setting.Description.Trim();
                    finalSettings[i, 1] = setting.Id.ToString().Trim();
                    finalSettings[i, 2] = setting.Comment?.Trim();
                    finalSettings[i, 3] = setting.Name?.Trim();
                    finalSettings[i, 6] = setting.DetailedExplanation;
                }
            }

            return finalSettings;
        }

        private static StyleSetting[] QuerySettings(this StyleRules x, CheckType y)
        {
            StyleSetting[] cOptions = x.QueryCheckOptions(y);
            StyleSetting[] cPreferences = x.QueryCheckPreferences(y);
            StyleSetting[] cContent = x.QueryCustomisedContent(y);
            return cOptions.Concat(cPreferences).Concat(cContent).ToArray();
        }

        private static StyleSetting[] QueryCheckOptions(this StyleRules x, CheckType y)
        {
            // for each options in the ruleset, get the corresponding check that matches the ruleset.
            // then get the preference of that check option with the key matching the rules selected value.
            CheckType cType = y;
            // Each rule-set option is paired with the check option of the same key. Options with
            // no matching check option, or with an empty one, are dropped by the Where below. When
            // no preference matches the selected value, Id becomes 0 and Name becomes empty.
            return x.Options.Select(by => (by, cType.Options.Find(ey => ey.Key == by.Key)))
            .Select(gs => (gs.by, gs.Item2, Preference: gs.Item2.Bind(option => option.Preferences.Find(preference => preference.Value.Key == CheckPreferenceTypeKey.New(gs.by.Value.Value)))))
            .Where(gs => !string.IsNullOrEmpty(gs.Item2.Match(by => by.Value, () => string.Empty)))
            .Select(gs => new StyleSetting
            {
                Id = gs.Preference.Match(preference => preference.Value.Key.Value, () => 0),
                Name = gs.Preference.Match(preference => preference.Value.Value, () => string.Empty),
                Description = gs.Item2.Match(by => by.Value, () => string.Empty),
                Comment = gs.by.Instructions.Value,
                DetailedExplanation = gs.by.DetailedExplanation.DecodedValue,
            })
            .ToArray();
        }

        private static StyleSetting[] QueryCheckPreferences(this StyleRules x, CheckType y)
        {
            // for each option in the ruleset, get the corresponding check that matches the ruleset.
            // then get the preference with the key matching the rules selected value
            // now map.
            CheckType cType = y;
            return x.CustomOptions
            .Select(by => (by, cType.GetCheckPreferenceValue(by)))
            .Select(item => new StyleSetting
            {
                Id = item.Item2.Match(
                    preference => preference.Value.Key.Value,
                    () => 0),
                Name = item.Item2.Match(preference => preference.Value.Value, () => string.Empty),
                Description = item.by.Key.Value,
                Comment = item.by.Instructions.Value,
                DetailedExplanation = item.by.DetailedExplanation.DecodedValue,
            })
            .ToArray();
        }

        private static StyleSetting[] QueryCustomisedContent(this StyleRules x, CheckType y)
        {
            return x.FineTuning
                .Where(fineTuning => !string.IsNullOrEmpty(fineTuning.Key.Value) && CheckTypes.GetByDisplayName(fineTuning.Key.Value) != y)
                .Select(fineTuning => new StyleSetting
                {
                    Id = 0,
                    Name = fineTuning.Value.Value,
                    Description = fineTuning.Key.Value,
                    Comment = fineTuning.Instructions.Value,
                    DetailedExplanation = fineTuning.DetailedExplanation.DecodedValue,
                })
                .ToArray();
        }

        /// <summary>
        /// Only CompoundWords, Italics and Superscript have preference lists. Any other check finds
        /// nothing, so its custom options get Id 0.
        /// </summary>
        private static Option<CheckPreferenceType> GetCheckPreferenceValue(this CheckType x, StyleCustomOption y)
        {
            return x.GetCheckPreferences().Find(preference => preference.Value.Key == CheckPreferenceTypeKey.New(y.Value.Value));
        }

        private static Lst<CheckPreferenceType> GetCheckPreferences(this CheckType x)
        {
            if (x == CheckTypes.CompoundWords)
            {
                return CheckPreferenceTypes.CompoundWordsStylePreferences;
            }

            if (x == CheckTypes.Italics)
            {
                return CheckPreferenceTypes.ItalicsStylePreferences;
            }

            if (x == CheckTypes.Superscript)
            {
                return CheckPreferenceTypes.SuperscriptStylePreferences;
            }

            return Lst<CheckPreferenceType>.Empty;
        }

        /// <summary>
        /// Static extension method to create the text section preferences.
        /// </summary>
        /// <param name="globalSettings">The global settings of the style.</param>
        /// <returns>The text section preferences.</returns>
        public static TextSectionPreferences CreateTextSectionPreferences(this Lst<StyleGlobalSetting> globalSettings)
        {
            TextSectionPreferences preferences = new TextSectionPreferences();

            // With no global settings, every preference keeps its default from the constructor.
            if (globalSettings.Any())
            {
                preferences.IgnoreReferences = globalSettings.GetIgnoreReferences();
                preferences.IgnoreItalics = globalSettings.GetIgnoreItalics();
                preferences.IgnoreFootnotes = globalSettings.GetIgnoreFootnotes();
                preferences.IgnoreSectionsWithDoNotCheckSpelling = globalSettings.GetIgnoreSectionsWithDoNotCheckSpelling();
                preferences.IgnoreStraightDouble = globalSettings.GetIgnoreStraightDouble();
                preferences.IgnoreStraightSingle = globalSettings.GetIgnoreStraightSingle();
                preferences.IgnoreGuillemet = globalSettings.GetIgnoreGuillemet();
                preferences.IgnoreSmartDouble = globalSettings.GetIgnoreSmartDouble();
                preferences.IgnoreSmartSingle = globalSettings.GetIgnoreSmartSingle();
                // IgnoreQuotesOff is true only when none of the five quote kinds is ignored. It
                // must be computed after all five flags are set above.
                preferences.IgnoreQuotesOff = !preferences.IgnoreStraightDouble && !preferences.IgnoreStraightSingle && !preferences.IgnoreGuillemet && !preferences.IgnoreSmartDouble && !preferences.IgnoreSmartSingle;
                preferences.IgnoreTables = globalSettings.GetIgnoreTables();
                preferences.IgnoreTableBoxFigureTitles = globalSettings.GetIgnoreTableBoxFigureTitles();
                preferences.IgnoreAbstracts = globalSettings.GetIgnoreAbstracts();
                // A missing style name becomes an empty string, so the result is never null.
                preferences.StyleToIgnore = globalSettings.GetStyleToIgnore() ?? string.Empty;
            }

            return preferences;
        }

        /// <summary>
        /// Static extension method to combine the extra customization taken from the related checks.
        /// </summary>
        /// <param name="x">The check type.</param>
        /// <param name="y">The style definition.</param>
        /// <returns>The combined extra customization.</returns>
        private static ExtraCustomization CheckTypeAndStyleToCustomization(this CheckType x, StyleDefinition y)
        {
            // Folds over the related checks in list order. Each related check's own rules are
            // looked up in the same style. BespokeExists is OR-ed, and the three strings are
            // concatenated, so their order follows the related-check list.
            return x.GetRelatedChecks()
                .Fold(ExtraCustomization.Empty, (acc, c) => GetCustomizationForRelatedCheck(y, x, c)
                    .Apply(customization => new ExtraCustomization(
                        acc.BespokeExists || customization.BespokeExists,
                        acc.PrefixesToAdd + customization.PrefixesToAdd,
                        acc.ExtraMatches + customization.ExtraMatches,
                        acc.RemoveMatches + customization.RemoveMatches)));
        }

        private static ExtraCustomization GetCustomizationForRelatedCheck(StyleDefinition style, CheckType parentCheck, CheckType relatedCheck)
        {
            return GetRulesForCheck(style, relatedCheck.Id)
                .Apply(rules => CheckTypeAndRuleToCustomizationInternal(parentCheck, relatedCheck, rules));
        }

        private static ExtraCustomization CheckTypeAndRuleToCustomizationInternal(CheckType x, CheckType y, StyleRules rules)
        {
            if (x == CheckTypes.CompoundWords)
            {
                return Compound(rules);
            }

            if (x == CheckTypes.HyphenationSpaces)
            {
                return Hyphenation(y, rules);
            }

            if (x == CheckTypes.HyphenationWords)
            {
                return HyphenationWords(y, rules);
            }

            // Parent checks other than these three get nothing from their related checks.
            return new ExtraCustomization(false, string.Empty, string.Empty, string.Empty);
        }

        private static IEnumerable<CheckType> GetRelatedChecks(this CheckType x)
        {
            if (x == CheckTypes.CompoundWords)
            {
                // CompoundWords also picks up the rules of both hyphenation checks and both
                // en-dash checks.
                return new List<CheckType>() { CheckTypes.HyphenationSpaces, CheckTypes.HyphenationWords, CheckTypes.EnDashHyphens, CheckTypes.EnDashSpaces };
            }

            if (x == CheckTypes.HyphenationSpaces || x == CheckTypes.HyphenationWords)
            {
                // Both hyphenation checks pick up CompoundWords and StylePoints, which are handled
                // by Compound and CheckHyphenationUsage.
                return new List<CheckType>() { CheckTypes.CompoundWords, CheckTypes.StylePoints };
            }

            return new List<CheckType>();
        }

        private static ExtraCustomization HyphenationWords(CheckType x, StyleRules y)
        {
            // StylePoints contributes only through its hyphenation-spacing setting, and never adds
            // prefixes.
            if (x == CheckTypes.StylePoints)
            {
                return CheckHyphenationUsage(x, y);
            }

            bool exists = y.BespokeExists(x);
            // The removal text starts with "\r\n" even when nothing else is added. In this method
            // it never gets more lines.
            string addPrefix = "\r\n";
            string prefixes = string.Empty;
            var settings = y.QuerySettings(x);
            foreach (var setting in settings)
            {
                // Settings with Id 0 or 4 and the three word-count hyphen rules are skipped here,
                // because only the Hyphenation path handles them. Every other setting adds the
                // quoted word from its description as an upper-case prefix line.
                if (setting.Id != 0 && setting.Id != 4 && setting.Description != "CompoundUseWordsCountHyphenRule1" && setting.Description != "CompoundUseWordsCountHyphenRule2" && setting.Description != "CompoundUseWordsCountHyphenRule3")
                {
                    var US = GetCompoundWordFromDescription(setting.Description);
                    if (!string.IsNullOrEmpty(US))
                    {
                        prefixes += US.ToUpper() + "\r\n";
                    }
                }
            }

            return new ExtraCustomization(exists, prefixes, string.Empty, addPrefix);
        }

        private static ExtraCustomization Hyphenation(CheckType x, StyleRules y)
        {
            if (x == CheckTypes.StylePoints)
            {
                return CheckHyphenationUsage(x, y);
            }

            bool exists = y.BespokeExists(x);
            string addPrefix = "\r\n";
            string prefixes = string.Empty;
            var settings = y.QuerySettings(x);
            foreach (var setting in settings)
            {
                // Id 4 settings go into the removal text: the three word-count rules become flag
                // lines, and any other setting adds its quoted word there. Settings with other Ids
                // add their quoted word to the prefixes, while the three rules are never added to
                // the prefixes.
                if (setting.Id == 4)
                {
                    string prefix = setting.Description;
                    switch (prefix)
                    {
                        case "CompoundUseWordsCountHyphenRule1":
                            {
                                // Each matching setting appends one line, so repeated settings
                                // give repeated flag lines.
                                addPrefix += "@OnlyHyphenate=True\r\n";
                                break;
                            }

                        case "CompoundUseWordsCountHyphenRule2":
                            {
                                addPrefix += "@NeverHyphenate=True\r\n";
                                break;
                            }

                        case "CompoundUseWordsCountHyphenRule3":
                            {
                                addPrefix += "@Hyphenate25=True\r\n";
                                break;
                            }

                        default:
                            {
                                var US = GetCompoundWordFromDescription(setting.Description);
                                if (!string.IsNullOrEmpty(US))
                                {
                                    addPrefix += US.ToUpper() + "\r\n";
                                }

                                break;
                            }
                    }
                }
                else if (setting.Description != "CompoundUseWordsCountHyphenRule1" && setting.Description != "CompoundUseWordsCountHyphenRule2" && setting.Description != "CompoundUseWordsCountHyphenRule3")
                {
                    var US = GetCompoundWordFromDescription(setting.Description);
                    if (!string.IsNullOrEmpty(US))
                    {
                        prefixes += US.ToUpper() + "\r\n";
                    }
                }
            }

            // Prefixes and removal text are both newline-terminated lists. Prefixes may be empty,
            // but the removal text is at least "\r\n".
            return new ExtraCustomization(exists, prefixes, string.Empty, addPrefix);
        }

        /// <summary>
        /// Method to get the text between the first and the last single quote of a description.
        /// </summary>
        /// <param name="settingDescription">The setting description.</param>
        /// <returns>The quoted text, or an empty string if there is none.</returns>
        public static string GetCompoundWordFromDescription(string settingDescription)
        {
            if (settingDescription.HasValue())
            {
                var open = settingDescription.IndexOf('\'');
                var close = settingDescription.LastIndexOf('\'');
                // Takes the text between the first and last single quote. "Use 'well known' form"
                // gives "well known". A single quote alone, or none, gives an empty string. Nested
                // quotes are kept, so "'a 'b' c'" gives "a 'b' c".
                if (open >= 0 && open < close)
                {
                    return settingDescription.Substring(open + 1, close - open - 1);
                }

                return string.Empty;
            }

            return string.Empty;
        }

        private static ExtraCustomization CheckHyphenationUsage(CheckType x, StyleRules y)
        {
            string exclude = string.Empty;
            foreach (var setting in y.QuerySettings(x))
            {
                // Only a selected preference, meaning one with a non-zero Id, adds the pattern.
                // Each qualifying setting appends it again.
                if (setting.Description == "CompoundUseCorrectHyphenationSpacing" && setting.Id != 0)
                {
                    exclude += "¬@ADVIC*";
                }
            }

            return new ExtraCustomization(y.BespokeExists(x), string.Empty, exclude, string.Empty);
        }

        private static ExtraCustomization Compound(StyleRules y)
        {
            // Compound starts from the excluded terms of the related check. It then adds each
            // find-and-replace row's search and replace strings as two separate terms, so both
            // forms are excluded in the parent check. It never reports bespoke rules itself.
            string prefix = "¬";
            string exclude = y.CreateExclude() + prefix;
            // The rows are queried with the CompoundWords check type, so that check's trimming
            // setting applies whatever the related check is.
            foreach (var rule in y.QueryFindAndReplace(CheckTypes.CompoundWords))
            {
                exclude += rule.SearchFor + prefix + rule.ReplaceWith + prefix;
            }

            return new ExtraCustomization(false, string.Empty, exclude, string.Empty);
        }

        /// <summary>
        /// Extra customization.
        /// </summary>
        public class ExtraCustomization : Record<ExtraCustomization>
        {
            /// <summary>
            /// Whether bespoke rules exist.
            /// </summary>
            public readonly bool BespokeExists;

            /// <summary>
            /// The prefixes to add.
            /// </summary>
            public readonly string PrefixesToAdd;

            /// <summary>
            /// The extra matches to exclude.
            /// </summary>
            public readonly string ExtraMatches;

            /// <summary>
            /// The matches to remove.
            /// </summary>
            public readonly string RemoveMatches;

            /// <summary>
            /// Initializes a new instance of the <see cref="ExtraCustomization" /> class.
            /// </summary>
            /// <param name="bespokeExists">Whether bespoke rules exist.</param>
            /// <param name="prefixesToAdd">The prefixes to add.</param>
            /// <param name="extraMatches">The extra matches to exclude.</param>
            /// <param name="removeMatches">The matches to remove.</param>
            public ExtraCustomization(bool bespokeExists, string prefixesToAdd, string extraMatches, string removeMatches)
            {
                this.BespokeExists = bespokeExists;
                // Nulls become empty strings, so the concatenations in the fold and in the results
                // always work on non-null text.
                this.PrefixesToAdd = prefixesToAdd ?? string.Empty;
                this.ExtraMatches = extraMatches ?? string.Empty;
                this.RemoveMatches = removeMatches ?? string.Empty;
            }

            /// <summary>
            /// The empty customization.
            /// </summary>
            public static readonly ExtraCustomization Empty = new ExtraCustomization(false, string.Empty, string.Empty, string.Empty);
        }
    }
}
