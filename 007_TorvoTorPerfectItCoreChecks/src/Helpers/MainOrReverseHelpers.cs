/*
 * Decides whether the reverse setting applies for numbers in sentences by reading a 2D settings
 * table. The description must equal "Summary: " followed by one of six option names.
 * GetSummaryLine then maps that name to a value from
 * CheckOptionTypes.NumberCharactersStyleOptions. The value is located in the settings grid, and
 * column 3 of its row is compared with the reverse keyword. If any step finds nothing, the
 * caller's reverseExists is returned.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.Utilities;
using LanguageExt;
using System;
using static LanguageExt.Prelude;
using Tracer = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter;

namespace TorvoTor.PerfectIt.Core.Checks.Helpers
{
    public static class MainOrReverseHelpers
    {
        private static readonly LoggerAdapter Log = Tracer.GetLogger(typeof(MainOrReverseHelpers));

        /// <summary>
        /// The stored setting decides only when a setting was found for the description; it
        /// selects reverse when it equals "Just_use_reverse_if_no_percentage". Otherwise the
        /// caller's reverseExists value is returned.
        /// </summary>
        public static bool DoesReverseExistForNumbersInSentences(this string[,] settings, string descriptionOfAnswers, bool reverseExists)
        {
            // The lookup runs before the null test; a null description can never equal "Summary: "
            // + name, so it yields None.
            var optionReverseString = GetReverseSettingsFromDescription(descriptionOfAnswers, settings);
            if (descriptionOfAnswers != null && optionReverseString.IsSome)
                return optionReverseString == "Just_use_reverse_if_no_percentage";
            return reverseExists;
        }

        private static Option<string> GetReverseSettingsFromDescription(string i, string[,] s)
        {
            var optionsSettings = s; // Suppresses warning about implicit capture into closure
            var possibleOptions = Seq(
                "NumbersInParenAndNeighbouringPercentage",
                "NumbersAfterPercentageInsideParens",
                "NumbersInParenAndNeighbouringPercentageInsideParens",
                "NumbersAfterPercentageAndFullCommaInsideParens",
                "NumbersInParenAndNeighbouringPercentageAndFullCommaInsideParens",
                "NumbersAfterPercentage");

            var summaryLine = GetSummaryLine(i, possibleOptions);
            return summaryLine.Match(
                j =>
                {
                    var optionIndex = optionsSettings.GetIndexCoordinatesOf2dArrayElement(j);
                    // The first coordinate of the element found is used as the row, and column 3
                    // of that row holds the stored reverse setting.
                    return optionIndex.Match(k => (Option<string>)optionsSettings.ElementAtOrDefault(k.Item1, 3), () => Option<string>.None);
                }, () => Option<string>.None);
        }

        private static Option<string> GetSummaryLine(string i, Seq<string> s)
        {
            // This is an exact, case-sensitive comparison: "Summary: NumbersAfterPercentage"
            // selects "NumbersAfterPercentage", but a trailing space selects nothing.
            var summaryLine = s.FirstOrDefault(j => i == "Summary: " + j);

            if (string.IsNullOrWhiteSpace(summaryLine))
                return Option<string>.None;

            // The first entry whose non-empty Value contains the option name wins. The grid is
            // then searched for that Value, not for the name itself.
            return CheckOptionTypes.NumberCharactersStyleOptions
                .FirstOrDefault(k => k != null && k.Value.IsNotEmpty() && k.Value.Contains(summaryLine)).Value;
        }
    }
}
