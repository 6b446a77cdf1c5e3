using System;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.Spelling;
using TorvoTor.Utilities;

namespace TorvoTor.PerfectIt.Core.Checks.Abbreviations
{
    /// <summary>
    /// An abbreviation written in two forms, such as "NASA" and "N.A.S.A.". The rows come from
    /// AcronymFinder: the first form in column 0, the second in 1, the comment in 2; count
    /// column 2 is 1 for a pair taken from the style sheet.
    /// </summary>
    public class AbbreviationsInTwoForms : AbbreviationsBase
    {
        public AbbreviationsInTwoForms() : base(CheckTypes.AbbrevInTwoForms)
        {
        }

        /// <summary>
        /// A main location takes the second form and a reverse location the first; an ending such
        /// as a plural "s" is kept.
        /// </summary>
        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, int locationIndex)
        {
            var found = locationType.IsMain ? textResult.MainTextFound : textResult.ReverseTextFound;
            var other = locationType.IsMain ? textResult.ReverseTextFound : textResult.MainTextFound;
            var index = oldWord.IndexOf(found ?? string.Empty, StringComparison.OrdinalIgnoreCase);
            return string.IsNullOrEmpty(found) || index < 0 ? other : oldWord.Substring(0, index) + other + oldWord.Substring(index + found.Length);
        }

        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            return locationType.IsMain ? textResult.ReverseTextFound : textResult.MainTextFound;
        }

        public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            return string.Empty;
        }

        public override string GetResultSummaryString(Issue textResult)
        {
            return $"{textResult.MainTextFound} ({textResult.MainLocationsCount}) and {textResult.ReverseTextFound} ({textResult.ReverseLocationsCount}).";
        }

        public override Issue WrapOldResult(Issue newResult, TestData oldResult, int oldArrayIndex)
        {
            newResult.Bespoke = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 2) == 1;
            return base.WrapOldResult(newResult, oldResult, oldArrayIndex);
        }
    }
}
