namespace TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.StylePoints
{
    /// <summary>
    /// Formats and character sets of the style point fixes.
    /// </summary>
    public static partial class StylePointsFixText
    {
        /// <summary>
        /// Joins the three parts of a fixed word.
        /// </summary>
        private const string ThreePartFormat = "{0}{1}{2}";

        /// <summary>
        /// Characters other than letters that can start a unit after a number, as in "20°C" or "5%".
        /// </summary>
        private const string UnitStartCharacters = "°%‰′″";

        /// <summary>
        /// Joins the two parts of a fixed word.
        /// </summary>
        private const string TwoPartFormat = "{0}{1}";

        // Currency (issue type 1): the spacing of a shorthand after the amount, as in "$5m".
        // Only the first search that the word holds is replaced.
        private const string SpacingSearchFirst = " million";
        private const string SpacingReplacementFirst = "m";
        private const string SpacingSearchSecond = " billion";
        private const string SpacingReplacementSecond = "bn";
        private const string SpacingSearchThird = " m";
        private const string SpacingReplacementThird = "m";
        private const string SpacingSearchFourth = " bn";
        private const string SpacingReplacementFourth = "bn";

        // Decades (issue type 2): a decade without an apostrophe takes one before its "s".
        private const string ApostropheSearch = "0s";
        private const string ApostropheReplacement = "0’s";

        // Percentages (issue type 5). Code 1 drops the spaces and compacts "percent" to the
        // symbol; code 2 spells the symbol out; codes 3 and 4 join "per cent" into "percent".
        private const string SymbolToRemove = " ";
        private const string SymbolText = "percent";
        private const string SymbolCompactReplacement = "%";
        private const string SymbolReplacement = "per cent";
        private const string SymbolSearchFirst = " %";
        private const string SymbolReplacementFirst = " per cent";
        private const string SymbolSearchSecond = "%";
        private const string SymbolReplacementSecond = " per cent";
        private const string SymbolPattern = @"\bper\s?cent\b";

        // Spacing around dashes (issue type 8) and hyphens to en dashes (issue type 9): the fix
        // is the dash of the chosen option, unspaced or spaced, en dash then em dash.
        private const string FirstOptionText = "\u2013";
        private const string SecondOptionText = " \u2013 ";
        private const string ThirdOptionText = "\u2014";
        private const string FourthOptionText = " \u2014 ";

        // xfold (issue type 12): a spaced multiplication sign loses its space; other forms
        // become the figure with an "x".
        private const string VariantToRemove = " ";
        private const string VariantSearchFirst = "\u00D7";
        private const string VariantReplacementFirst = "x";
        private const string VariantSearchSecond = "-fold";
        private const string VariantReplacementSecond = "x";
        private const string VariantSearchThird = "fold";
        private const string VariantReplacementThird = "x";
    }
}
