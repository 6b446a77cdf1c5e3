using System;
using System.Collections.Generic;
using TorvoTor.Logging.NLog.Tracer.Attributes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.Utilities;

namespace TorvoTor.PerfectIt.Styles.Helpers
{
    [ClassTracer]
    public static class StyleDetailedExplanationHelpers
    {

        /// <summary>
        /// When isBespoke is true, the text comes from the results arrays for the result at
        /// pointInFunctionOnScreen. Otherwise the style default for the check is used.
        /// </summary>
        public static string GetDetailedExplanation(StyleDefinition currentStyle, CheckType checkType, string[,] resultsStrings, int[,] resultsNumbers, int pointInFunctionOnScreen, bool isBespoke)
        {
            return isBespoke
                ? GetBespokeDetailedExplanation(currentStyle, checkType, resultsStrings, resultsNumbers, pointInFunctionOnScreen)
                : GetStandardDetailedExplanation(currentStyle, checkType);
        }

        private static string GetBespokeDetailedExplanation(this StyleDefinition currentStyle, CheckType checkType, string[,] resultsStrings, int[,] resultsNumbers, int pointInFunctionOnScreen)
        {
            var stringIndex = GetDetailedExplanationIndex(checkType);

            var detailedExplanation = stringIndex
              .Match(x =>
                {
                  // The row comes from GetResultsStringIndex, and the column x comes from
                  // GetDetailedExplanationIndex. For example, check 44 at screen point 2 reads
                  // resultsStrings[resultsNumbers[2, 5], 7].
                  var resultsIndex = GetResultsStringIndex(checkType, resultsNumbers, pointInFunctionOnScreen);

                  // An out-of-range or null cell gives an empty string, not the house default.
                  return resultsStrings.ElementAtOrDefault(resultsIndex, x) ?? string.Empty;
                },
                () => GetStandardDetailedExplanation(currentStyle, checkType));


            return detailedExplanation;
        }

        /// <summary>
        /// An empty string is returned when the style defines no default for this check.
        /// </summary>
        private static string GetStandardDetailedExplanation(this StyleDefinition currentStyle, CheckType checkType)
        {
          var detailedExplanation = currentStyle
            .GetDefaultDetailedExplanation(checkType.Id)
            .Match(detailedExplanationType => detailedExplanationType.DecodedValue, 
                                         () => string.Empty);
            return detailedExplanation;
        }

        /// <summary>
        /// Maps a check id to the resultsStrings column holding its bespoke explanation. Ids not
        /// listed give None, which means the check has no per-result text.
        /// </summary>
        public static Option<int> GetDetailedExplanationIndex(CheckType checkType)
        {
            var checkValue = (int)checkType.Id;

            switch (checkValue)
            {
                // Force in hyphen to em dash:
                case 1:
                // Force in hyphen to en dash:
                case 2:
                // Force in en dash to em dash:
                case 3:
                // Force in em dash to en dash:
                case 4:
                // Force in text to smart:
                case 6:
                // Force in smart to straight:
                case 12:
                // Remove double space:
                case 14:
                // Force in special character:
                case 20:
                // Force in Symbol:
                case 21:
                // Symbol Replacement:
                case 23:
                // Force in diacritic:
                case 25:
                // Font FontName Match:
                case 27:
                // Font FontSize Consistency:
                case 29:
                // Diacritic Replacement:
                case 31:
                // Disallowed Word List:
                case 33:
                // Straight quotes:
                case 42:
                    return 5;

                // Point in BritishAmerican:
                case 8:
                // Point in MissingE:
                case 16:
                // Point in Sic:
                case 17:
                // Point in UsingSI:
                case 18:
                // Point in PossibleIncorrectMisspelledWord:
                case 35:
                // Point in PossibleIncorrectDraftWord:
                case 36:
                // Point in String Capitalisation:
                case 43:
                    return 6;

                // Point in CapitalAfterColon:
                case 9:
                // Point in LateCapitalisation:
                case 44:
                // Point in WordFrequency:
                case 45:
                // Point in LittleTitleNotCapitalised:
                case 46:
                // Point in CapitalOnly:
                case 47:
                    return 7;

                // Point in MultipleLeadersInlineTabs:
                case 7:
                // Point in De-capitalisation:
                case 13:
                    return 8;

                // Point in Double Period:
                case 19:
                    return 10;

                default:
                    return Option<int>.None;
            }
        }

        /// <summary>
        /// Only checks 44–47 redirect the row. Column 5 of resultsNumbers holds the row to use, so
        /// the text may come from a different result than the one on screen. Every other check
        /// reads the row at pointInFunctionOnScreen.
        /// </summary>
        public static int GetResultsStringIndex(CheckType checkType, int[,] resultsNumbers, int pointInFunctionOnScreen)
        {          
            var checkValue = (int)checkType.Id;

            switch (checkValue)
            {
                // Point in LateCapitalisation:
                case 44:
                // Point in WordFrequency:
                case 45:
                // Point in LittleTitleNotCapitalised:
                case 46:
                // Point in CapitalOnly:
                case 47:
                    // pointInFunctionOnScreen must be a valid row of resultsNumbers. Otherwise the
                    // plain array access throws instead of falling back to an empty string.
                    return resultsNumbers[pointInFunctionOnScreen, 5];

                default:
                    return pointInFunctionOnScreen;
            }
        }

        public static bool IsBlankUriToken(this Uri value)
        {
            // AbsoluteUri normalises the host to lower case, so the token text is normalised the
            // same way before comparing.
            return value.AbsoluteUri == new Uri("http://LabelBlankToken").AbsoluteUri;
        }

        public static bool IsExitUriToken(this Uri value)
        {
            return value.AbsoluteUri == new Uri("http://LabelExitToken").AbsoluteUri;
        }
    }
}
