/*
 * Each property returns display text built from its own name. CallerMemberName passes the
 * property's name to Text, which puts a space wherever a lower-case letter meets a capital and
 * then lower-cases everything after the first character. Each access reruns the regex and builds a
 * new string.
 */
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace TorvoTor.PerfectIt.UI.Winforms
{
    /// <summary>
    /// Resource texts of this assembly (the resx file is not in the first commit): each text is
    /// written from its name.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Trace: "ALwaysAppearInItalics" gains spaces only after the lower-case s, p and n, giving
        /// "ALways Appear In Italics". Lower-casing all but the first character then gives "Always
        /// appear in italics".
        /// </summary>
        public static string ALwaysAppearInItalics => Text();
        public static string Abbreviations => Text();
        public static string HypheninUse => Text();
        public static string IntelligentSentenceDashesNoLongerConfigured => Text();
        public static string ItalicsCheckMicrosoftShouldAlwaysAppearInItalics => Text();
        public static string ItalicsCheckMicrosoftShouldAppearInItalicsFirstOnly => Text();
        public static string ItalicsCheckMicrosoftShouldNotAppearInItalics => Text();
        public static string ItalicsCheckPleaseUseConsistentItalicisationOfMicrosoft => Text();
        public static string ItalicsFirst => Text();
        public static string MakeBreakingSpaceBetweenMonthAndYearConsistent => Text();
        public static string MakeCurrencySymbolsConsistentTheQuickFixSuggestsAlternativeStyle => Text();
        public static string MakeDecimalSeparatingPunctuationConsistentTheQuickFixSuggestsAlternativeStyle => Text();
        public static string MakeItalicsConsistent => Text();
        public static string MakeNonbreakingSpaceBeforeMeasurementUnits => Text();
        public static string MakeNumberRangeConsistent => Text();
        public static string MakeOrdinalNumbersConsistentTheQuickFixSuggestsAlternativeStyle => Text();
        public static string MakePercentageSymbolConsistent => Text();
        public static string MakePunctuationConsistentTryQuickFix => Text();
        public static string MakeThousandSeparatingPunctuationConsistent => Text();
        public static string NeitherSuperNorSubscript => Text();
        public static string NotInItalics => Text();
        public static string PleaseChangeTo => Text();
        public static string PleaseEnsureAll => Text();
        public static string PleaseMakeNumberRangeDashesSpacingConsistent => Text();
        public static string PleaseMakeTheFollowing => Text();
        public static string PleasePunctuateWith => Text();
        public static string PleaseRemoveDoubleSpacingBetweenDecadesConsolidationMacroAvailable => Text();
        public static string PleaseRemoveTheTransitionalSpaceBetweenFold => Text();
        public static string QuickFixMovePeriodAfterQuoteOrBracket => Text();
        public static string QuickFixNoDoubleSpaceMacroExists => Text();
        /// <summary>
        /// A lone trailing capital is also lower-cased: "RingaIngaInR" becomes "Ringa Inga In R"
        /// and then "Ringa inga in r".
        /// </summary>
        public static string RingaIngaInR => Text();
        public static string SeeGeneralTabForMoreInformation => Text();
        public static string SeeGeneralTabOnLanguageAndStylesPreferencesForMoreInformation => Text();
        public static string ToBeSubscript => Text();
        public static string ToBeSuperscript => Text();

        /// <summary>
        /// Only the properties above call Text, and the compiler always fills name with the calling
        /// property's name. So name is never empty here, and Substring(0, 1) always has a character
        /// to take.
        /// </summary>
        private static string Text([CallerMemberName] string name = "")
        {
            // The lookbehind and lookahead insert a space without consuming any letters. Runs of
            // capitals are not split, and neither are digits.
            var words = Regex.Replace(name, "(?<=[a-z])(?=[A-Z])", " ");
            // ToLowerInvariant lower-cases independently of the current culture, so the text is
            // the same on every machine. Every word after the first loses its capital, proper
            // names included.
            return words.Substring(0, 1) + words.Substring(1).ToLowerInvariant();
        }
    }
}
