namespace TorvoTor.PerfectIt.Core.Checks.Wildcards
{
    using TorvoTor.PerfectIt.Core.DataTypes;
    using TorvoTor.PerfectIt.Core.DataTypes.Checks;
    using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
    using TorvoTor.Utilities;
    using PerfectIt.DataTypes.Checks;
    using System;

    public abstract class WildcardsBase : PerfectItTest
    {
        public WildcardsBase(CheckType checkType) : base(checkType)
        {
        }

        public override string GetResultSummaryString(Issue textResult)
        {
            // With no main text there is nothing to summarise, so an empty string is returned
            // rather than a partial tag.
            if (String.IsNullOrEmpty(textResult.MainTextFound))
                return String.Empty;
            else if (String.IsNullOrEmpty(textResult.DescriptionOfWildcardPattern))
                return "<Alt>\"" + textResult.MainTextFound + "\" or \"" + textResult.ReverseTextFound + "\"</Alt>";
            else
                return "<Alt>\"" + textResult.MainTextFound + "\" ~ " + textResult.DescriptionOfWildcardPattern + "</Alt>";
        }

        public override Issue WrapOldResult(Issue newResult, TestData oldResult, int oldArrayIndex)
        {
            base.WrapOldResult(newResult, oldResult, oldArrayIndex);

            // The fourth slot of the legacy result row holds the pattern description; a missing
            // slot yields the default rather than throwing.
            newResult.DescriptionOfWildcardPattern = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 3);

            return newResult;
        }
    }
}
