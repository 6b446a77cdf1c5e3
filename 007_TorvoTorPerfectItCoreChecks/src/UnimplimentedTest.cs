using System;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Spelling;

namespace TorvoTor.PerfectIt.Core.Checks
{
    public class UnimplimentedTest : PerfectItTest
    {
        /// <summary>
        /// The constructor only forwards the check type to PerfectItTest, so this one class can
        /// serve any check type.
        /// </summary>
        public UnimplimentedTest(CheckType checkType) : base(checkType)
        {
        }

        public override int MinSpellingVariations => 0;

        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Core.DataTypes.Issue textResult,
            string oldWord, int locationIndex)
        {
            return string.Empty;
        }

        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Core.DataTypes.Issue textResult, string oldWord, string fixWord)
        {
            return string.Empty;
        }

        public override string GetOptionInstructionString(LocationTypes locationType, Int32 locationIndex, IDraftData draftData, Core.DataTypes.Issue textResult, string oldWord,
            string fixWord)
        {
            return string.Empty;
        }

        public override string GetResultSummaryString(Core.DataTypes.Issue textResult)
        {
            return string.Empty;
        }
    }
}
