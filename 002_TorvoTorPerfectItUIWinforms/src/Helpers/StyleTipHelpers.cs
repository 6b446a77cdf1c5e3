/*
 * Works out what a check shows for one result: its name, its description, an optional style tip
 * and a detailed explanation. GetCheckDescriptionAndTip drives the flow. It gathers the tip, a
 * default description, instruction text from StyleInstructionsHelper and from the style
 * definition, and swaps in a bespoke message from GetBespokeDescription when needed.
 * StyleChoiceGroupsHelper can then override the name and description, and the first usable text
 * among the instruction, the override and the fallback is chosen. The tip is dropped when a
 * bespoke or instruction-based description or a detailed explanation is shown. All lookups read
 * the row at pointInFunctionOnScreen of the result arrays.
 */
using System;
using System.ComponentModel;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.Utilities;
using LanguageExt;
using StringExtensions = TorvoTor.PerfectIt.Core.Helpers.StringExtensions;

namespace TorvoTor.PerfectIt.UI.Winforms.Helpers
{
    public static class StyleTipHelpers
    {

        public static (string Name, string Description, Option<string> StyleTip, string DetailedExplanation)
            GetCheckDescriptionAndTip(StyleDefinition currentStyle, CheckType currentCheck, bool isBespoke, string[,] arrStringResults, int[,] arrCountResults, int pointInFunctionOnScreen, bool isExtra)
        {
            // Computed first because a non-empty explanation later suppresses the fallback tip.
            string detailedResult = StyleDetailedExplanationHelpers.GetDetailedExplanation(currentStyle, currentCheck, arrStringResults, arrCountResults, pointInFunctionOnScreen, isBespoke);
            // Extra locations use their own tip text.
            var styleTip = isExtra ? currentCheck.StyleTipForExtraLocations() : currentCheck.StyleTip;

            // If IntlSpelling, retrieved stored localized tip
            var currentTip = styleTip;
            if (currentCheck == CheckTypes.IntlSpelling)
            {
                // Indexes the array directly. For IntlSpelling, and for Common Typos or
                // Contractions below, arrStringResults must be non-null and contain the row, or
                // this throws. An empty cell falls back to styleTip.
                currentTip = arrStringResults[pointInFunctionOnScreen, 4].IfNullOrEmpty(styleTip);
            }
            //If Common Typos or Contractions, we override the tip to use any Misspelling found
            else if (currentCheck == CheckTypes.CommonTypos || currentCheck == CheckTypes.Contractions)
            {
                currentTip = arrStringResults[pointInFunctionOnScreen, 2].IfNullOrEmpty(styleTip);
            }

            // Bespoke checks use the bespoke plural wording as the last-resort description.
            var defaultDescription = isBespoke
                ? currentCheck.Description.PluralBespoke
                : currentCheck.Description.Plural;

            var styleInstructionWord = StyleInstructionsHelper.GetCheckStyleInstructions(currentCheck,
                arrStringResults, arrCountResults, pointInFunctionOnScreen);


            //Checks the StyleDefinition for any instructions for the supplied checkId
            var defaultStyleInstructions = (int)currentCheck.Id == 19 ? 
                GetItalicsStyleTip(arrStringResults, arrCountResults, pointInFunctionOnScreen) : 
                currentStyle.GetDefaultCheckInstructions(currentCheck.Id)
                .Bind(st => st.Value.IsNotBlank() ? st.Value : Option<string>.None)
                .IfNone(defaultDescription);

            // For id 19, non-bespoke checks keep the italics text from GetItalicsStyleTip, while
            // bespoke ones replace it through GetBespokeDescription. For other ids, blank
            // style-definition instructions count as missing and fall back to defaultDescription.
            string bespokeDescription = isBespoke
                ? GetBespokeDescription(currentCheck, defaultStyleInstructions, arrStringResults, arrCountResults, pointInFunctionOnScreen)
                : defaultStyleInstructions;

            // The description passed in is only the fallback; a matching choice group replaces
            // both the name and the description.
            var (checkName, checkDescription) = StyleChoiceGroupsHelper.GetCheckOverrides(currentCheck, bespokeDescription,
                arrStringResults, pointInFunctionOnScreen);

            // The priority is the instruction from the results array, then the choice-group
            // description, then the bespoke or default text. The first two are judged after
            // keyword removal.
            bespokeDescription = UpdateBespokeDescription(styleInstructionWord, checkDescription, bespokeDescription);
            var description = RemoveApplicationKeyWords(bespokeDescription, string.Empty);
            // Compares the raw texts, so the tip is suppressed when the chosen text equals the
            // instruction text, as happens when the instruction won the previous step. Bespoke
            // checks, and checks with a detailed explanation, never get a tip.
            var fallbackTip = GetFallBackTip(currentCheck, currentTip, isBespoke || bespokeDescription == styleInstructionWord, !string.IsNullOrEmpty(detailedResult));

            return (checkName, description, fallbackTip, detailedResult);



        }

        private static Option<string> GetFallBackTip(CheckType currentCheck, string currentTip, bool isMatchBespokeInstructions, bool hasDetailedExplanation)
        {
            if (isMatchBespokeInstructions || hasDetailedExplanation)
            {
                return Option<string>.None;
            }

            // A whitespace-only tip falls back to the check's base StyleTip, not to the
            // extra-locations tip.
            currentTip =  currentTip.IfNullOrWhiteSpace(currentCheck.StyleTip);
            
            // Only a non-blank tip becomes Some, and Map then strips application keywords from it.
            var result =  currentTip.ToOption(tip => tip.IsNotBlank());

            return result.Map(val=> RemoveApplicationKeyWords(val, string.Empty));
        }

        /// <summary>
        /// Returns a fixed, check-specific message for bespoke checks. The message is built from
        /// resources and, for some ids, from column 0 and a preference code in arrCountResults. Ids
        /// not handled here keep the incoming description.
        /// </summary>
        private static string GetBespokeDescription(CheckType currentCheck, string bespokeDescription, string[,] arrStringResults, int[,] arrCountResults, int pointInFunctionOnScreen)
        {
            var returnDescription = bespokeDescription;
            switch ((int)currentCheck.Id)
            {
                case 13:
                    return Resources.PleasePunctuateWith;

                // Id 19 ignores the italics text computed by the caller and always returns this
                // resource.
                case 19:
                    var defaultValue = Resources.IntelligentSentenceDashesNoLongerConfigured;
                    return defaultValue;

                case 42:
                    // For ids 42 and 20 the preference code is in column 3 of the count array,
                    // while id 14 below reads column 2.
                    var localizationType = (SuperscriptPreferenceTypes)arrCountResults[pointInFunctionOnScreen, 3];
                    if (localizationType == SuperscriptPreferenceTypes.Subscript)
                    {
                        return $"{Resources.PleaseChangeTo} {arrStringResults[pointInFunctionOnScreen, 0]} {Resources.ToBeSubscript}";
                    }
                    else if (localizationType == SuperscriptPreferenceTypes.Superscript)
                    {
                        // Column 0 must be non-empty, since Substring(0, 1) throws on an empty
                        // string. Text starting with a lowercase "n" gets "an" and anything else
                        // gets "a", with no space before the text.
                        if (arrStringResults[pointInFunctionOnScreen, 0].Substring(0, 1) != "n")
                        {
                            return $"{Resources.PleaseChangeTo} a{arrStringResults[pointInFunctionOnScreen, 0]} {Resources.ToBeSuperscript}";
                        }
                        return $"{Resources.PleaseChangeTo} an{arrStringResults[pointInFunctionOnScreen, 0]} {Resources.ToBeSuperscript}";
                    }
                    else if (localizationType == SuperscriptPreferenceTypes.NoSuperOrSubscript)
                    {
                        return $"{Resources.PleaseMakeTheFollowing} {arrStringResults[pointInFunctionOnScreen, 0]} {Resources.NeitherSuperNorSubscript}";
                    }
                    // An unknown superscript preference keeps the incoming description.
                    return returnDescription;

                case 20:
                    var fixType = (ItalicsPreferenceTypes)arrCountResults[pointInFunctionOnScreen, 3];
                    if (fixType == ItalicsPreferenceTypes.NoItalics)
                    {
                        return $"{Resources.PleaseMakeTheFollowing} {arrStringResults[pointInFunctionOnScreen, 0]} {Resources.NotInItalics}";
                    }
                    else if (fixType == ItalicsPreferenceTypes.AlwaysItalics)
                    {
                        return $"{Resources.PleaseEnsureAll} {arrStringResults[pointInFunctionOnScreen, 0]} {Resources.ALwaysAppearInItalics}";
                    }
                    else if (fixType == ItalicsPreferenceTypes.ItalicsFirstOnly)
                    {
                        return $"{Resources.PleaseMakeTheFollowing} {arrStringResults[pointInFunctionOnScreen, 0]} {Resources.ItalicsFirst}";
                    }
                    // Any other italics preference gets the generic consistency message.
                    return $"{Resources.MakeItalicsConsistent}";

                case 9:
                    return $"{Resources.QuickFixNoDoubleSpaceMacroExists}";

                case 8:
                    return $"{Resources.QuickFixMovePeriodAfterQuoteOrBracket}";

                case 12:
                    return ResourceStrings.GetString(-1288931965);

                case 39:
                    return ResourceStrings.GetString(-1288931900);

                case 14:
                    // Chooses the message by the numbers-and-style subtype; subtypes that are not
                    // matched keep the incoming description.
                    var numbersAndStyleType = (StyleTypes)arrCountResults[pointInFunctionOnScreen, 2];
                    if (numbersAndStyleType == StyleTypes.Decades)
                    {
                        return $"{Resources.PleaseRemoveDoubleSpacingBetweenDecadesConsolidationMacroAvailable}";
                    }
                    else if (numbersAndStyleType == StyleTypes.QuotesWithPunctuation)
                    {
                        return $"{Resources.MakePunctuationConsistentTryQuickFix}";
                    }
                    else if (numbersAndStyleType == StyleTypes.Xfold)
                    {
                        return $"{Resources.PleaseRemoveTheTransitionalSpaceBetweenFold}";
                    }
                    else if (numbersAndStyleType == StyleTypes.ThousandSeparator)
                    {
                        return $"{Resources.MakeThousandSeparatingPunctuationConsistent}";
                    }
                    else if (numbersAndStyleType == StyleTypes.Decimals)
                    {
                        return $"{Resources.MakeDecimalSeparatingPunctuationConsistentTheQuickFixSuggestsAlternativeStyle}. {Resources.SeeGeneralTabOnLanguageAndStylesPreferencesForMoreInformation}";
                    }
                    else if (numbersAndStyleType == StyleTypes.Currency)
                    {
                        return $"{Resources.MakeCurrencySymbolsConsistentTheQuickFixSuggestsAlternativeStyle}. {Resources.SeeGeneralTabForMoreInformation}";
                    }
                    else if (numbersAndStyleType == StyleTypes.Ordinals)
                    {
                        return $"{Resources.MakeOrdinalNumbersConsistentTheQuickFixSuggestsAlternativeStyle}. {Resources.SeeGeneralTabForMoreInformation}";
                    }
                    else if (numbersAndStyleType == StyleTypes.Percentages)
                    {
                        return $"{Resources.MakePercentageSymbolConsistent}";
                    }
                    else if (numbersAndStyleType == StyleTypes.AbbreviationFormat)
                    {
                        return $"{Resources.PleaseMakeTheFollowing} {Resources.Abbreviations}";
                    }
                    else if (numbersAndStyleType == StyleTypes.SpacingAroundDashes)
                    {
                        return $"{Resources.PleaseMakeNumberRangeDashesSpacingConsistent}";
                    }
                    else if (numbersAndStyleType == StyleTypes.ConvertHyphenToEnDash)
                    {
                        return $"{Resources.MakeNumberRangeConsistent} {Resources.SeeGeneralTabForMoreInformation}";
                    }
                    else if (numbersAndStyleType == StyleTypes.MeasurementNonBreakingSpaces)
                    {
                        return $"{Resources.MakeNonbreakingSpaceBeforeMeasurementUnits} {Resources.SeeGeneralTabForMoreInformation}";
                    }
                    else if (numbersAndStyleType == StyleTypes.DatesNonBreakingSpaces)
                    {
                        return $"{Resources.MakeBreakingSpaceBetweenMonthAndYearConsistent} {Resources.SeeGeneralTabForMoreInformation}";
                    }
                    return returnDescription;

                case 1:
                case 2:
                    return $"{Resources.PleaseMakeTheFollowing} {Resources.HypheninUse}";

                case 3:
                case 4:
                    return ResourceStrings.GetString(-1288932932);

                case 6:
                    return ResourceStrings.GetString(-1288932927);

                case 21:
                    return ResourceStrings.GetString(-1288933114);

                case 35:
                    // Returns the same resource as id 6.
                    return ResourceStrings.GetString(-1288932927);

                case 36:
                    return ResourceStrings.GetString(-1288933042);

                case 44:
                case 45:
                    return ResourceStrings.GetString(-1288932716);

                case 46:
                case 47:
                    return ResourceStrings.GetString(-1288932641);
            }

            // Ids without a case keep the description computed by the caller.
            return returnDescription;
        }

        private static string UpdateBespokeDescription(string styleInstructionsWord, string styleInstructionsOverride, string styleInstructionsDefault)
        {
            // The results-array instruction wins whenever anything is left of it after keyword
            // removal.
            if (!CheckDescriptionValid(styleInstructionsWord))
            {
                return GetDescription(styleInstructionsOverride, styleInstructionsDefault);
            }
            return styleInstructionsWord;
        }

        private static string GetDescription(string bespokeInstructions, string defaultInstructions)
        {
            // The default text is returned without its own validity check, so it can be empty.
            if (!CheckDescriptionValid(bespokeInstructions))
            {
                return defaultInstructions;
            }
            return bespokeInstructions;
        }

        private static bool CheckDescriptionValid(string styleInstructionsDefault)
        {
          // A text counts as valid when something remains after RemoveApplicationKeyWords.
          return RemoveApplicationKeyWords(styleInstructionsDefault, String.Empty).IsNotEmpty();
        }

        private static string GetItalicsStyleTip(string[,] arrStringResults, int[,] arrCountResults, int pointInFunctionOnScreen)
        {
            // Reads the italics preference from column 2 of the count array and the location text
            // from column 7, so both arrays must contain the row.
            var styleType = arrCountResults[pointInFunctionOnScreen, 2];
            var location = arrStringResults[pointInFunctionOnScreen, 7];
            
            switch (styleType)
            {
                case var _ when styleType == (int)ItalicsPreferenceTypes.NoItalics:
                    return $"{Resources.ItalicsCheckMicrosoftShouldNotAppearInItalics}.";
                case var _ when styleType == (int)ItalicsPreferenceTypes.AlwaysItalics:
                    return $"{Resources.ItalicsCheckMicrosoftShouldAlwaysAppearInItalics}.";
                case var _ when styleType == (int)ItalicsPreferenceTypes.ItalicsFirstOnly:
                    return $"{Resources.ItalicsCheckMicrosoftShouldAppearInItalicsFirstOnly}.";
                case var _ when styleType == (int)ItalicsPreferenceTypes.Consistency:
                    // Only the consistency case uses the location, lowercased and made null-safe
                    // through ?., placed between two resource strings.
                    return $"{Resources.ItalicsCheckPleaseUseConsistentItalicisationOfMicrosoft}{location?.ToLower()}{Resources.RingaIngaInR}";
            }

            // Unknown preferences get the base message without the trailing period that the cases
            // add.
            return Resources.ItalicsCheckPleaseUseConsistentItalicisationOfMicrosoft;
        }

        public static string RemoveApplicationKeyWords(string value, string alternative = "")
        {
            // Applies both removal steps in order and keeps only the string part of the second
            // step's tuple result.
            value = StringExtensions.RemoveExceptFor(value, alternative);
            value = StringExtensions.RemoveNoFixAll(value).Item1;
            return value;
        }

    }
}
