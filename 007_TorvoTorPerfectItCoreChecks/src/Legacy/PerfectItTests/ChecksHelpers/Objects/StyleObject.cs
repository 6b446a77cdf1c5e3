/*
 * Builds per-style lookup tables indexed by each StyleTypes member's integer value: names, a case
 * flag, a preferred-option string, and a grid of regex pattern strings with five columns per
 * style. Every table is sized from the field set in the constructor, so all methods share one
 * index range. StylePointNames is also what the fine tuner uses to tell style-point rows from
 * fine-tuning rows in a settings grid. Each call allocates and returns a new array, so a caller
 * can change what it gets without affecting later calls.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
namespace TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.ChecksHelpers.Objects
{
    public partial class StyleObject
    {
        private static readonly LoggerAdapter Trace = LogManagerAdapter.GetLogger(typeof(StyleObject));
        /// <summary>
        /// Row count for every table: one more than Xfold's integer value, so Xfold is the last
        /// valid index. Any StyleTypes member that converts to a larger value would throw
        /// IndexOutOfRangeException in the methods below.
        /// </summary>
        private readonly int styles;

        public StyleObject()
        {
            this.styles = (int)StyleTypes.Xfold + 1;
        }

        #region StylePointNames
        /// <summary>
        /// Slots with no assignment stay null. These strings match the cases that
        /// StyleTypePreferences switches on, so renaming one means renaming the other.
        /// </summary>
        public string[] StylePointNames()
        {
            var stylePointNames = new string[this.styles];
            stylePointNames[(int)StyleTypes.AbbreviationFormat] = "AbbreviationFormat";
            stylePointNames[(int)StyleTypes.Currency] = "Currency";
            stylePointNames[(int)StyleTypes.Decades] = "Decades";
            stylePointNames[(int)StyleTypes.Decimals] = "Decimals";
            stylePointNames[(int)StyleTypes.Ordinals] = "Ordinals";
            stylePointNames[(int)StyleTypes.Percentages] = "Percentages";
            stylePointNames[(int)StyleTypes.ThousandSeparator] = "ThousandSeparator";
            stylePointNames[(int)StyleTypes.QuotesWithPunctuation] = "QuotesWithPunctuation";
            stylePointNames[(int)StyleTypes.SpacingAroundDashes] = "SpacingAroundDashes";
            stylePointNames[(int)StyleTypes.ConvertHyphenToEnDash] = "ConvertHyphenToEnDash";
            stylePointNames[(int)StyleTypes.DatesNonBreakingSpaces] = "DatesNonBreakingSpaces";
            stylePointNames[(int)StyleTypes.MeasurementNonBreakingSpaces] = "MeasurementNonBreakingSpaces";
            stylePointNames[(int)StyleTypes.Xfold] = "Xfold";
            return stylePointNames;
        }
        #endregion

        #region StyleIgnoreCase
        /// <summary>
        /// AbbreviationFormat is the only style flagged false; every other listed style is flagged
        /// true.
        /// </summary>
        public bool[] StyleIgnoreCase()
        {
            var styleIgnoreCase = new bool[this.styles];
            styleIgnoreCase[(int)StyleTypes.AbbreviationFormat] = false;
            styleIgnoreCase[(int)StyleTypes.Currency] = true;
            styleIgnoreCase[(int)StyleTypes.Decades] = true;
            styleIgnoreCase[(int)StyleTypes.Decimals] = true;
            styleIgnoreCase[(int)StyleTypes.Ordinals] = true;
            styleIgnoreCase[(int)StyleTypes.Percentages] = true;
            styleIgnoreCase[(int)StyleTypes.ThousandSeparator] = true;
            styleIgnoreCase[(int)StyleTypes.QuotesWithPunctuation] = true;
            styleIgnoreCase[(int)StyleTypes.SpacingAroundDashes] = true;
            styleIgnoreCase[(int)StyleTypes.ConvertHyphenToEnDash] = true;
            styleIgnoreCase[(int)StyleTypes.MeasurementNonBreakingSpaces] = true;
            styleIgnoreCase[(int)StyleTypes.DatesNonBreakingSpaces] = true;
            styleIgnoreCase[(int)StyleTypes.Xfold] = true;
            return styleIgnoreCase;
        }
        #endregion

        #region StyleTypePreferences

        /// <summary>
        /// Chooses by the style's Name string, not its index. A null style, a null Name or an
        /// unlisted name yields an empty string; a style named Decades, for example, returns
        /// PreferenceForApostrophe.
        /// </summary>
        public string StyleTypePreferences(StyleTypes currentStyle)
        {
            if (currentStyle == null || currentStyle.Name == null)
            {
                return string.Empty;
            }

            switch (currentStyle.Name)
            {
                case "AbbreviationFormat":
                    return "PreferSingleCharacter";
                case "Currency":
                    return "SuperscriptShorthandDesignators";
                case "Decades":
                    return "PreferenceForApostrophe";
                case "Decimals":
                    return "PreferenceForDigits";
                case "Ordinals":
                    return "PreferenceForSuperscript";
                case "Percentages":
                    return "PreferenceForFigures";
                case "ThousandSeparator":
                    return "BlankSpace";
                case "QuotesWithPunctuation":
                    return "WithinQuotes";
                case "SpacingAroundDashes":
                    return "UseHyphens";
                case "ConvertHyphenToEnDash":
                    return "DetectEnDash";
                case "MeasurementNonBreakingSpaces":
                    return "Millimetre";
                case "DatesNonBreakingSpaces":
                    return "Millimetre";
                case "Xfold":
                    return "PreferenceForFigures";

            }
            return string.Empty;
        }
        #endregion

        /// <summary>
        /// Column 0 is set to empty for each style, and columns from 1 on hold alternative
        /// patterns. Cells a style does not set stay null, so readers must handle nulls.
        /// acronymDigits is appended to two abbreviation patterns, while the other two parameters
        /// only reach the thousand-separator setup.
        /// </summary>
        public string[,] StyleTypePatterns(
            bool skipFullStopConversion = false,
            int acronymDigits = 3,
            int minThousandSeparator = 4)
        {
            string[,] styleTypePatterns = new string[this.styles, 5];

            // Abbreviation formatting
            styleTypePatterns[(int)StyleTypes.AbbreviationFormat, 0] = string.Empty;
            // With the default acronymDigits of 3 this gives
            // SingleCharacterAbbreviationFormat3(?=s|). The lookahead's empty alternative always
            // succeeds, so it never limits the match.
            styleTypePatterns[(int)StyleTypes.AbbreviationFormat, 1] = @"SingleCharacterAbbreviationFormat" + acronymDigits.ToString() + @"(?=s|)";
            // Alternatives are joined by '|' followed by a newline. Unless the regex ignores
            // pattern whitespace, that newline becomes the first character of the next
            // alternative.
            styleTypePatterns[(int)StyleTypes.AbbreviationFormat, 2] = @"SuperscriptDoubleCharacterAbbreviationFormat" + acronymDigits.ToString() + @"(?=s|)|" + "\n" +
                @"SuperscriptFourOrMoreCharacterAbbreviationFormat(?=s|)|" + "\n" +
                @"UnderlineTwoCharacterAbbreviationFormat(?=s|)|" + "\n" +
                @"DoubleCapitalLetterAbbreviationFormat(?=s|)";

            // currency
            styleTypePatterns[(int)StyleTypes.Currency, 0] = string.Empty;
            styleTypePatterns[(int)StyleTypes.Currency, 1] = @"SuperscriptFourUnitShorthandsWithDigit|" +
                "MillionsShorthandsWords|" +
                "ThousandsShorthandsWords";
            // The lookbehind needs a digit directly before the match, so a shorthand separated
            // from its number by a space does not match. The lookahead needs a word boundary after
            // it.
            styleTypePatterns[(int)StyleTypes.Currency, 2] = @"(?<=\d)SuperscriptFourUnitCurrencyShorthands(?=\b)";

            // decades
            styleTypePatterns[(int)StyleTypes.Decades, 0] = string.Empty;
            styleTypePatterns[(int)StyleTypes.Decades, 1] = @"ApostropheDecadesSpelledOut|AbbreviatedApostropheDecadesSpelledOut";
            styleTypePatterns[(int)StyleTypes.Decades, 2] = @"FullYearDecadesSpelledOut";

            // decimals
            styleTypePatterns[(int)StyleTypes.Decimals, 0] = string.Empty;
            styleTypePatterns[(int)StyleTypes.Decimals, 1] = @"BaseTenDecimal|" +
                "InfinityDecimals|" +
                "ExponentialDecimals";
            styleTypePatterns[(int)StyleTypes.Decimals, 2] = @"ScientificDecimals|" +
                "NaNDecimals|" +
                "LeadingZeroDecimals";

            // ordinals
            styleTypePatterns[(int)StyleTypes.Ordinals, 0] = string.Empty;
            styleTypePatterns[(int)StyleTypes.Ordinals, 1] = @"PluralOrdinalNumbersSpelledOut";
            // The lookbehind needs a single digit that starts a word but is not at the start of
            // the input. The suffix after it goes into the underline group and must end a word or
            // the input. In 'the 1ST row', ST matches; in '1ST row' and '21ST' nothing matches.
            styleTypePatterns[(int)StyleTypes.Ordinals, 2] = @"(?<=(?<!^)\b\d)(?<underline>ST|ND|RD)(?=$|\b)";
            styleTypePatterns[(int)StyleTypes.Ordinals, 3] = @"(?<=(?<!^)\b\d)(?<underline>ST|ND|RD)(?=$|\b)";

            // percentages
            styleTypePatterns[(int)StyleTypes.Percentages, 0] = string.Empty;
            styleTypePatterns[(int)StyleTypes.Percentages, 1] = @"ArabicNumbersCommonWordsPercentages|OtherArabicNumbersCommonWordsPercentages|ArabicNumbersPercentageUnits";
            styleTypePatterns[(int)StyleTypes.Percentages, 2] = @"PercentUnits(?=\b)";
            styleTypePatterns[(int)StyleTypes.Percentages, 3] = @"OverPercentageUnits(?=\b)";
            styleTypePatterns[(int)StyleTypes.Percentages, 4] = @"AreaPercentageUnits(?=\b)";

            // The grid, with the rows above it already filled, is passed in, and the returned grid
            // replaces it. Any cell written here in a row assigned below is overwritten by those
            // later assignments.
            styleTypePatterns = this.SetUpThousandsSeparator(skipFullStopConversion, minThousandSeparator, styleTypePatterns);

            // quotes with punctuation
            styleTypePatterns[(int)StyleTypes.QuotesWithPunctuation, 0] = string.Empty;
            styleTypePatterns[(int)StyleTypes.QuotesWithPunctuation, 1] = @"DoubleQuotesOutsidePunctuation|DoubleQuotesOutsideQuestionExclamationPunctuation";
            styleTypePatterns[(int)StyleTypes.QuotesWithPunctuation, 2] = @"QuotesCommaPunctuation";

            // spacing around hyphens and dashes
            styleTypePatterns[(int)StyleTypes.SpacingAroundDashes, 0] = string.Empty;
            // The lookbehind rejects a match that starts directly after a digit.
            styleTypePatterns[(int)StyleTypes.SpacingAroundDashes, 1] = @"(?<!(?<!^)$|\d)HyphenNoneOrMultipleSpaces";
            // Needs a non-whitespace character just before the match and a word boundary just
            // after it.
            styleTypePatterns[(int)StyleTypes.SpacingAroundDashes, 2] = @"(?<=\S)BackwardQuestionMarkDoubleHyphen\b";
            // Column 3 needs no word character just before the match. Column 4 instead needs a
            // word boundary after the match and no digit following it.
            styleTypePatterns[(int)StyleTypes.SpacingAroundDashes, 3] = @"(?<!\w)HyphenNoneOrMultipleSpacesMultipleHyphens";
            styleTypePatterns[(int)StyleTypes.SpacingAroundDashes, 4] = @"HyphenNoneOrMultipleSpacesMultipleHyphens\b(?!\d)";

            // hyphen to en dash conversion
            styleTypePatterns[(int)StyleTypes.ConvertHyphenToEnDash, 0] = string.Empty;
            styleTypePatterns[(int)StyleTypes.ConvertHyphenToEnDash, 1] = @"HyphenWithExceptions";
            styleTypePatterns[(int)StyleTypes.ConvertHyphenToEnDash, 2] = @"HyphenWithExceptions";

            // measurements nbsp
            styleTypePatterns[(int)StyleTypes.MeasurementNonBreakingSpaces, 0] = string.Empty;
            styleTypePatterns[(int)StyleTypes.MeasurementNonBreakingSpaces, 1] = @"MetricMeasureFollowsDigits";

            // dates nbsp
            styleTypePatterns[(int)StyleTypes.DatesNonBreakingSpaces, 0] = string.Empty;
            styleTypePatterns[(int)StyleTypes.DatesNonBreakingSpaces, 1] = @"Long24MonthNameFollowsDigit";

            // xfold
            styleTypePatterns[(int)StyleTypes.Xfold, 0] = string.Empty;
            styleTypePatterns[(int)StyleTypes.Xfold, 1] = @"FoldSingleXfolditX";
            styleTypePatterns[(int)StyleTypes.Xfold, 2] = @"FoldSingleXfolditXInclusiveRange";

            return styleTypePatterns;
        }
    }
}
